using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace OLMConverterWizard
{

    public static class TreeViewExtensions
    {
        const int TVIF_STATE = 0x8;
        const int TVIS_STATEIMAGEMASK = 0xF000;
        const int TV_FIRST = 0x1100;
        const int TVM_SETITEM = TV_FIRST + 63;

        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, ref TreeItemInfo lp);


        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 8)]
        private struct TreeItemInfo
        {
            public int Mask;
            public IntPtr ItemHandle;
            public int State;
            public int StateMask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string Text;

            public int TextMax;
            public int ImageIndex;
            public int SelectedImageIndex;
            public int ChildCount;
            public IntPtr LParam;
        }

        public static void HideCheckBox(this TreeNode node)
        {
            TreeItemInfo tvi = new TreeItemInfo();
            tvi.ItemHandle = node.Handle;
            tvi.Mask = TVIF_STATE;
            tvi.StateMask = TVIS_STATEIMAGEMASK;
            tvi.State = 0;
            SendMessage(node.TreeView.Handle, TVM_SETITEM, IntPtr.Zero, ref tvi);
        }
    }
}
