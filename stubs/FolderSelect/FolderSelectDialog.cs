// Stand-in for FolderSelectDialog (a small helper of the original program, not in the tree): a wrapper over
// FolderBrowserDialog.
using System.Windows.Forms;

namespace OLMConverterWizard.FolderSelect
{
    public class FolderSelectDialog
    {
        public string InitialDirectory { get; set; }
        public string FileName { get; private set; } = string.Empty;

        public bool ShowDialog()
        {
            using (var dialog = new FolderBrowserDialog())
            {
                if (!string.IsNullOrEmpty(InitialDirectory))
                {
                    dialog.SelectedPath = InitialDirectory;
                }
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                FileName = dialog.SelectedPath;
                return true;
            }
        }
    }
}
