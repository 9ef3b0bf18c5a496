using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using MailBee.Outlook;
using NReco.PdfGenerator;
using Resources;
using Aspose.Email.Mapi;
using Aspose.Email.Tools.Search;
using Aspose.Email.Tools.Verifications;
using Aspose.Email.Mime;
using Aspose.Email.Rtf;
using Aspose.Email;
using Type = System.Type;
using System.Collections.Generic;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private void UpdateWizardStep(int step)
        {
            try
            {
                if (!cc85361fb9a67f13e849e3f9fee765311.InvokeRequired)
                {
                    switch (step)
                    {
                        case (int)cf3228c0524309f37c005546d5a3edb01.cf364cc18ba4b2406f3f05c3bb731e8b1:

                            cc85361fb9a67f13e849e3f9fee765311.TabPages[0].Text = StringTable.GetString(2438);
                            cc85361fb9a67f13e849e3f9fee765311.TabPages.Remove(ce0a3ff2ab3f87c3032aad945e2bdcc87);
                            c5757d04e2c4817798327a6aef85a7f0a.Visible = true;
                            cfb780245324dbe759d693ae8ea8b1c4d.Visible = false;
                            cd09b03124b631962388686e51bd048e7.Visible = false;
                            c790b677837f2f0bba76eabfe41e244ea.Visible = false;
                            c5a0d53c884069b5cc0e3f1f11c84a026.Visible = false;
                            c392aab3129c3c951b060b5ad5f834108.Visible = false;
                            cf6fda80520e7ce4665079e5015c1bada.Visible = false;
                            ce382de4e9f1c2ca7749c7d692ed520c3.Visible = false;
                            c3c9b3d40f627985bb89e95deeddd9100.Visible = false;
                            caa81960cc1102986e0e46e3d0902040e.Visible = false;
                            c7a65217917d98d5790da6b4491fd570c.Visible = false;
                            c533ceefc929c4f758277e4af4deb2ffb.Visible = false;
                            ca7dce0a59e26f6d3dba4da1080b7204f.Visible = false;
                            c059f031cb8e5128620489630c0674841.Visible = false;
                            cd219254ea0795b1e104a13bfb4bc45be.Visible = false;
                            cbfdb0d994c8b895b71254809b17b235f.Visible = false;
                            c76cbc94782a3f76cd614433ccd9b5636.Visible = false;
                            break;
                        case (int)cf3228c0524309f37c005546d5a3edb01.cf216d82e7b882f9a74261a4fe32b680c:
                            cc85361fb9a67f13e849e3f9fee765311.TabPages[0].Text = StringTable.GetString(2453);
                            cc85361fb9a67f13e849e3f9fee765311.TabPages.Remove(ce0a3ff2ab3f87c3032aad945e2bdcc87);
                            ca7dce0a59e26f6d3dba4da1080b7204f.Visible = true;
                            c790b677837f2f0bba76eabfe41e244ea.Visible = true;
                            c5a0d53c884069b5cc0e3f1f11c84a026.Visible = true;
                            c392aab3129c3c951b060b5ad5f834108.Visible = true;
                            cf6fda80520e7ce4665079e5015c1bada.Visible = false;
                            ce382de4e9f1c2ca7749c7d692ed520c3.Visible = false;
                            c3c9b3d40f627985bb89e95deeddd9100.Visible = false;
                            cfb780245324dbe759d693ae8ea8b1c4d.Visible = false;

                            if (c392aab3129c3c951b060b5ad5f834108.Checked == true)
                            {
                                if (c9a6ca3300101bb08d0ea5d0905f4a7f4 == true && cc28002fcf346fd12a241645ae0459df0.Length > 0)
                                {
                                    c5ee1417741be86894bff547d10d649b6 = true;
                                    c9a6ca3300101bb08d0ea5d0905f4a7f4 = false;
                                    string[] selectedFiles = c4d7fb2141ec29cc29278ecd9a8bbd6fe.FileNames;
                                    int fileCount = selectedFiles.Length;
                                    if (fileCount > 0)
                                    {
                                        int lastSlashIndex = selectedFiles[0].ToString().LastIndexOf('\\');
                                        if (lastSlashIndex != -1)
                                        {
                                            string folderPath = selectedFiles[0].Substring(0, lastSlashIndex);
                                            c790b677837f2f0bba76eabfe41e244ea.Text = folderPath;
                                        }
                                    }
                                }

                                if (c5ee1417741be86894bff547d10d649b6 == true)
                                {
                                    cf6fda80520e7ce4665079e5015c1bada.Visible = true;
                                    ce382de4e9f1c2ca7749c7d692ed520c3.Visible = true;
                                    c3c9b3d40f627985bb89e95deeddd9100.Visible = true;
                                }
                            }

                            caa81960cc1102986e0e46e3d0902040e.Visible = true;
                            c7a65217917d98d5790da6b4491fd570c.Visible = true;
                            c533ceefc929c4f758277e4af4deb2ffb.Visible = true;
                            cd09b03124b631962388686e51bd048e7.Visible = true;
                            c5757d04e2c4817798327a6aef85a7f0a.Visible = false;
                            c059f031cb8e5128620489630c0674841.Visible = false;
                            cd219254ea0795b1e104a13bfb4bc45be.Visible = false;
                            cbfdb0d994c8b895b71254809b17b235f.Visible = false;
                            c76cbc94782a3f76cd614433ccd9b5636.Visible = false;
                            break;
                        case (int)cf3228c0524309f37c005546d5a3edb01.c755857c5ec444a1bb8817a09081d3241:
                            if (c5ee1417741be86894bff547d10d649b6 == true)
                            {
                                cf6fda80520e7ce4665079e5015c1bada.Visible = true;
                                ce382de4e9f1c2ca7749c7d692ed520c3.Visible = true;
                                c3c9b3d40f627985bb89e95deeddd9100.Visible = true;
                            }
                            cc85361fb9a67f13e849e3f9fee765311.TabPages[0].Text = StringTable.GetString(2482);
                            cc85361fb9a67f13e849e3f9fee765311.TabPages.Remove(ce0a3ff2ab3f87c3032aad945e2bdcc87);
                            c059f031cb8e5128620489630c0674841.Visible = true;
                            cfb780245324dbe759d693ae8ea8b1c4d.Visible = true;
                            ca7dce0a59e26f6d3dba4da1080b7204f.Visible = true;
                            c790b677837f2f0bba76eabfe41e244ea.Visible = false;
                            c5a0d53c884069b5cc0e3f1f11c84a026.Visible = false;
                            c392aab3129c3c951b060b5ad5f834108.Visible = false;
                            cf6fda80520e7ce4665079e5015c1bada.Visible = false;
                            ce382de4e9f1c2ca7749c7d692ed520c3.Visible = false;
                            c3c9b3d40f627985bb89e95deeddd9100.Visible = false;
                            caa81960cc1102986e0e46e3d0902040e.Visible = false;
                            c7a65217917d98d5790da6b4491fd570c.Visible = false;
                            c533ceefc929c4f758277e4af4deb2ffb.Visible = false;
                            c5757d04e2c4817798327a6aef85a7f0a.Visible = false;
                            cd09b03124b631962388686e51bd048e7.Visible = false;
                            cd219254ea0795b1e104a13bfb4bc45be.Visible = false;
                            cb755b25211f9b3a679b2f7a2d7b1589f.Text = StringTable.GetString(2511);
                            break;
                        case (int)cf3228c0524309f37c005546d5a3edb01.cf36239e3a004059e48cbf2b3f174a84e:
                            cc85361fb9a67f13e849e3f9fee765311.TabPages[0].Text = StringTable.GetString(2526);
                            cd219254ea0795b1e104a13bfb4bc45be.Visible = true;
                            c059f031cb8e5128620489630c0674841.Visible = false;
                            cb755b25211f9b3a679b2f7a2d7b1589f.Text = StringTable.GetString(2555);
                            bool af = ce65ea120e4a848cf2b71867873d57103();
                            break;
                    }
                }
                else
                {
                    MainWindow.c99d09814c4422533fd345b85d5b8a257 d = new MainWindow.c99d09814c4422533fd345b85d5b8a257(this.UpdateWizardStep);
                    object[] o = { step };
                    object result = this.Invoke(d, o);
                }
            }
            catch { }
        }

        //Function to check the drive freespace
        private long GetDriveFreeSpace(string driveName)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && drive.Name == driveName)
                {
                    return drive.TotalFreeSpace;
                }
            }
            return -1;
        }
    }
}
