using System;
using System.Collections.Generic;
using System.IO;
using System.Security.AccessControl;
using System.Windows.Forms;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients.Exchange.WebService;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Storage.Pst;
using MailBeeImap = MailBee.ImapMail;
using System.Diagnostics;

namespace OLMConverterWizard
{
    public partial class MainWindow : global::System.Windows.Forms.Form
    {
        private void ImportToExchange()
        {
            try
            {
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (cd75169175bc1f8519f4cd2d349886dd7)
                            break;

                        string mailboxName = string.Empty;
                        int indexNo;
                        if (c9a6ca3300101bb08d0ea5d0905f4a7f4)
                        {
                            indexNo = strSourceDirectory.ToString().LastIndexOf('\\');
                            if (indexNo != -1)
                            {
                                mailboxName = strSourceDirectory.ToString().Substring(indexNo + 1);
                            }
                        }
                        else
                        {
                            indexNo = srcMboxFiles[i].ToString().LastIndexOf('\\');
                            if (indexNo != -1)
                            {
                                mailboxName = srcMboxFiles[i].ToString().Substring(indexNo + 1);
                                cedcd36b082f8f4e55c0dd8eb563a2521 = mailboxName;
                                mailboxName = mailboxName.Substring(0, mailboxName.Length - 4);
                            }
                        }

                        string folderName = c4ea954c60aa0934f12a4385b90e75bdf.Text.ToString() + "\\" + mailboxName;
                        ccabb0d3bdfd775dbdea50f8752871b28 = folderName;

                        if (!c87f985b5541be9e23a432620b0291b9d.Checked)
                        {
                            string rootUri = c6463b31cf7f5924dedfe3549492056b3.RootUri;
                            if (c26d541bae125605586ffe4de2a954b62.Checked)
                                c4c0572dc37e1b11fd427ae3974d7de64 = Client.GetFolderInfo(rootUri);
                            else
                                c4c0572dc37e1b11fd427ae3974d7de64 = Client.CreateFolder(rootUri, folderName);
                        }
                        else
                        {
                            try
                            {
                                string userAddress = string.Empty;
                                string outFileName = srcMboxFiles[i].ToString();
                                if (c9a6ca3300101bb08d0ea5d0905f4a7f4)
                                {
                                    outFileName = cdf399073a18f61f6705fbf094612ef17[0];
                                }
                                else
                                {
                                    outFileName = outFileName.Substring(strSourceDirectory.Length + 1);
                                    int index = outFileName.IndexOf('\\');
                                    if (index != -1)
                                    {
                                        outFileName = outFileName.Substring(0, index);
                                    }
                                }

                                for (int j = 0; j < cdf399073a18f61f6705fbf094612ef17.Count; j++)
                                {
                                    try
                                    {
                                        if (outFileName.IndexOf(cdf399073a18f61f6705fbf094612ef17[j], 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0
                                            || cdf399073a18f61f6705fbf094612ef17[j].IndexOf(outFileName, 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            userAddress = c6c62ef533bbb182695d0d34d7191ae52[j];
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (userAddress == string.Empty)
                                    continue;

                                try
                                {
                                    try
                                    {
                                        Client.ImpersonateUser(ItemChoice.SmtpAddress, userAddress);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    c6463b31cf7f5924dedfe3549492056b3 = Client.GetMailboxInfo(userAddress);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                string rootUri = c6463b31cf7f5924dedfe3549492056b3.RootUri;
                                if (c26d541bae125605586ffe4de2a954b62.Checked)
                                {
                                    c4c0572dc37e1b11fd427ae3974d7de64 = Client.GetFolderInfo(rootUri);
                                }
                                else
                                {
                                    Client.FolderExists(rootUri, folderName, out c4c0572dc37e1b11fd427ae3974d7de64);

                                    if (c4c0572dc37e1b11fd427ae3974d7de64 == null)
                                        c4c0572dc37e1b11fd427ae3974d7de64 = Client.CreateFolder(rootUri, folderName);
                                }
                            }
                            catch
                            {
                            }
                        }

                        c70a40b2f6f33920cfce94cb442ea6980 = srcMboxFiles[i].ToString();
                        ReadFolderStructure(11, null, "", srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception ex)
                    {
                        DialogResult result = MessageBox.Show(ex.Message);
                        StopWindowAnimation();
                        return;
                    }
                }

                string strMessage;

                if (cd75169175bc1f8519f4cd2d349886dd7)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";
                string singleOrMulti = "";

                singleOrMulti = c4ea954c60aa0934f12a4385b90e75bdf.Text.Trim();

                if (c26d541bae125605586ffe4de2a954b62.Checked)
                    singleOrMulti = string.Empty;

                strMessage += "\n\nOutPut Exchange Mailbox:\n" + singleOrMulti;
                StopWindowAnimation();
                DialogResult tt = TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                if (cb65ca86b51a4a186603b1f567df0baa2)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    DialogResult ttSSS = TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
                StopWindowAnimation();
            }
        }


        private void ImportToExchangeProfile()
        {
            try
            {
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (cd75169175bc1f8519f4cd2d349886dd7)
                            break;

                        string mailboxName = string.Empty;
                        int indexNo;
                        if (c9a6ca3300101bb08d0ea5d0905f4a7f4)
                        {
                            indexNo = strSourceDirectory.ToString().LastIndexOf('\\');
                            if (indexNo != -1)
                            {
                                mailboxName = strSourceDirectory.ToString().Substring(indexNo + 1);
                            }
                        }
                        else
                        {
                            indexNo = srcMboxFiles[i].ToString().LastIndexOf('\\');
                            if (indexNo != -1)
                            {
                                mailboxName = srcMboxFiles[i].ToString().Substring(indexNo + 1);
                                cedcd36b082f8f4e55c0dd8eb563a2521 = mailboxName;
                                mailboxName = mailboxName.Substring(0, mailboxName.Length - 4);
                            }
                        }

                        string folderName = c4ea954c60aa0934f12a4385b90e75bdf.Text.ToString() + "\\" + mailboxName;
                        ccabb0d3bdfd775dbdea50f8752871b28 = folderName;

                        if (!c87f985b5541be9e23a432620b0291b9d.Checked)
                        {
                            string rootUri = c6463b31cf7f5924dedfe3549492056b3.RootUri;
                            if (c26d541bae125605586ffe4de2a954b62.Checked)
                                c4c0572dc37e1b11fd427ae3974d7de64 = Client.GetFolderInfo(rootUri);
                            else
                                c4c0572dc37e1b11fd427ae3974d7de64 = Client.CreateFolder(rootUri, folderName);
                        }
                        else
                        {
                            try
                            {
                                string userAddress = string.Empty;
                                string outFileName = srcMboxFiles[i].ToString();
                                if (c9a6ca3300101bb08d0ea5d0905f4a7f4)
                                {
                                    outFileName = cdf399073a18f61f6705fbf094612ef17[0];
                                }
                                else
                                {
                                    outFileName = outFileName.Substring(strSourceDirectory.Length + 1);
                                    int index = outFileName.IndexOf('\\');
                                    if (index != -1)
                                    {
                                        outFileName = outFileName.Substring(0, index);
                                    }
                                }

                                for (int j = 0; j < cdf399073a18f61f6705fbf094612ef17.Count; j++)
                                {
                                    try
                                    {
                                        if (outFileName.IndexOf(cdf399073a18f61f6705fbf094612ef17[j], 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0
                                            || cdf399073a18f61f6705fbf094612ef17[j].IndexOf(outFileName, 0, outFileName.Length, StringComparison.OrdinalIgnoreCase) == 0)
                                        {
                                            userAddress = c6c62ef533bbb182695d0d34d7191ae52[j];
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }

                                if (userAddress == string.Empty)
                                    continue;

                                try
                                {
                                    try
                                    {
                                        Client.ImpersonateUser(ItemChoice.SmtpAddress, userAddress);
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    c6463b31cf7f5924dedfe3549492056b3 = Client.GetMailboxInfo(userAddress);
                                }
                                catch (Exception)
                                {
                                    continue;
                                }

                                string rootUri = c6463b31cf7f5924dedfe3549492056b3.RootUri;
                                if (c26d541bae125605586ffe4de2a954b62.Checked)
                                {
                                    c4c0572dc37e1b11fd427ae3974d7de64 = Client.GetFolderInfo(rootUri);
                                }
                                else
                                {
                                    Client.FolderExists(rootUri, folderName, out c4c0572dc37e1b11fd427ae3974d7de64);

                                    if (c4c0572dc37e1b11fd427ae3974d7de64 == null)
                                        c4c0572dc37e1b11fd427ae3974d7de64 = Client.CreateFolder(rootUri, folderName);
                                }
                            }
                            catch
                            {
                            }
                        }

                        c70a40b2f6f33920cfce94cb442ea6980 = srcMboxFiles[i].ToString();
                        ReadFolderStructure(24, null, "", srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch (Exception exx)
                    {
                        DialogResult result = MessageBox.Show(exx.Message);
                        StopWindowAnimation();
                        return;
                    }
                }
                string strMessage;

                if (cd75169175bc1f8519f4cd2d349886dd7)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";
                string singleOrMulti = "";
                singleOrMulti = c4ea954c60aa0934f12a4385b90e75bdf.Text.Trim();

                if (c26d541bae125605586ffe4de2a954b62.Checked)
                    singleOrMulti = string.Empty;

                strMessage += "\n\nOutPut Exchange Mailbox:\n" + singleOrMulti;
                StopWindowAnimation();
                DialogResult tt = TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                if (cb65ca86b51a4a186603b1f567df0baa2)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                StopWindowAnimation();
            }

        }

        private void ImportToIMAPMailbox()
        {
            try
            {
                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        ImapClient clienttt = null;
                        MailBeeImap.Imap clientMailbee = new MailBeeImap.Imap();
                        if (c880ba12f3a4e614aa6a414b89fb349b6 == 0)
                        {
                            clienttt = new ImapClient(c75ca56fb5f497acb5f734ebd66090fb2, ce34791d2586ff2486b4db6ae7bda6fc6, c6b19ca4c7c34b151f8817a950432d758, ce398a8305da404d358de8a663e110d1d);
                            clienttt.Timeout = 400000;
                        }

                        else
                        {
                            try
                            {
                                clientMailbee = new MailBeeImap.Imap();
                                if (clientMailbee.Connect(c75ca56fb5f497acb5f734ebd66090fb2, ce34791d2586ff2486b4db6ae7bda6fc6))
                                {
                                    if (clientMailbee.Login(c6b19ca4c7c34b151f8817a950432d758, ce398a8305da404d358de8a663e110d1d))
                                    {
                                        try
                                        {
                                            if (ce827c92050f06ba56d0849b709c0b706 == true)
                                            {
                                                clientMailbee.Log.Enabled = true;
                                                clientMailbee.Log.Filename = c64efcc36291c077df072e7ddd6044468 + ".txt";
                                                clientMailbee.Log.MaxSize = (1024 * 1024) * 5; // 5 MB
                                            }

                                        }
                                        catch
                                        {

                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }

                        string outPstFileName = c4ea954c60aa0934f12a4385b90e75bdf.Text.ToString();

                        if (cd75169175bc1f8519f4cd2d349886dd7)
                            break;

                        string mailboxName = string.Empty;
                        int indexNo;
                        if (c9a6ca3300101bb08d0ea5d0905f4a7f4)
                        {
                            indexNo = strSourceDirectory.ToString().LastIndexOf('\\');
                            if (indexNo != -1)
                            {
                                mailboxName = strSourceDirectory.ToString().Substring(indexNo + 1);
                            }
                        }
                        else
                        {
                            indexNo = srcMboxFiles[i].ToString().LastIndexOf('\\');
                            if (indexNo != -1)
                            {
                                mailboxName = srcMboxFiles[i].ToString().Substring(indexNo + 1);
                                cedcd36b082f8f4e55c0dd8eb563a2521 = mailboxName;
                                mailboxName = mailboxName.Substring(0, mailboxName.Length - 4);
                            }
                        }

                        try
                        {
                            outPstFileName = outPstFileName + "\\" + mailboxName;

                            if (c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
                                outPstFileName = c4ea954c60aa0934f12a4385b90e75bdf.Text.ToString();
                            else
                            {
                                if (c880ba12f3a4e614aa6a414b89fb349b6 == 0)
                                {
                                    if (!clienttt.ExistFolder(outPstFileName))
                                    {
                                        clienttt.CreateFolder(outPstFileName);
                                    }
                                }
                                else
                                {
                                    MailBeeImap.FolderCollection folders = clientMailbee.DownloadFolders(false, null, outPstFileName);

                                    if (folders.Count == 0)
                                    {
                                        var tw = clientMailbee.CreateFolder(outPstFileName);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        ReadFolderStructure(13, null, outPstFileName, srcMboxFiles[i].ToString(), "", clienttt, clientMailbee);

                        try
                        {
                            if (c880ba12f3a4e614aa6a414b89fb349b6 == 0)
                            {
                                clienttt.Dispose();
                            }
                            else
                            {
                                clientMailbee.Disconnect();
                            }
                        }
                        catch
                        {
                        }
                    }
                    catch (Exception ex1)
                    {
                        DialogResult result = MessageBox.Show(ex1.Message);
                        StopWindowAnimation();
                        return;
                    }
                }

                if (cb99f986266a8d8701915083b89eeabd9 != null)
                    cb99f986266a8d8701915083b89eeabd9.Dispose();

                string strMessage;

                if (cd75169175bc1f8519f4cd2d349886dd7)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";

                string outputMailbox = c4ea954c60aa0934f12a4385b90e75bdf.Text.Trim();

                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 18)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 25)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
                    strMessage += "\n\nOutPut Mailbox:\n" + outputMailbox;

                StopWindowAnimation();
                TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);

                if (cb65ca86b51a4a186603b1f567df0baa2)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    DialogResult ttSSS = TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                }
            }
            catch (Exception ex)
            {
                DialogResult result = MessageBox.Show(ex.Message);
                StopWindowAnimation();
            }
        }

        private void ImportToPST()
        {
            try
            {
                cb99f986266a8d8701915083b89eeabd9 = null;
                if (!c6f5549779bf38b61b55a94ca8955c203.Checked)
                {
                    cb99f986266a8d8701915083b89eeabd9 = Aspose.Email.Storage.Pst.PersonalStorage.Create(c4ea954c60aa0934f12a4385b90e75bdf.Text.Trim(),
                                                                                  Aspose.Email.Storage.Pst.
                                                                                      FileFormatVersion.Unicode);
                    cb99f986266a8d8701915083b89eeabd9.Store.ChangeDisplayName(c04f236a5b85e02d02da83cd3114fac39.FileName);
                }

                for (int i = 0; i < srcMboxFiles.Count; i++)
                {
                    try
                    {
                        if (cd75169175bc1f8519f4cd2d349886dd7)
                            break;

                        string pstMailFolder = string.Empty;
                        int slashIndex = srcMboxFiles[i].ToString().LastIndexOf('\\');
                        if (slashIndex != -1)
                        {
                            pstMailFolder = srcMboxFiles[i].ToString().Substring(slashIndex + 1);
                            if (!c9a6ca3300101bb08d0ea5d0905f4a7f4)
                                pstMailFolder = pstMailFolder.Substring(0, pstMailFolder.Length - 4);
                        }

                        Aspose.Email.Storage.Pst.FolderInfo folderInf = null;
                        if (c6f5549779bf38b61b55a94ca8955c203.Checked)
                        {
                            if (cb99f986266a8d8701915083b89eeabd9 != null) cb99f986266a8d8701915083b89eeabd9.Dispose();

                            string destinationStoreFileName = c4ea954c60aa0934f12a4385b90e75bdf.Text.Substring(0, c4ea954c60aa0934f12a4385b90e75bdf.Text.Length - 4);

                            destinationStoreFileName = destinationStoreFileName + " - " + pstMailFolder + ".pst";
                            if (File.Exists(destinationStoreFileName))
                            {
                                for (int j = 0; j < 100; j++)
                                {
                                    destinationStoreFileName = c4ea954c60aa0934f12a4385b90e75bdf.Text.Substring(0,
                                                                                                   c4ea954c60aa0934f12a4385b90e75bdf.
                                                                                                       Text.Length - 4);

                                    pstMailFolder = pstMailFolder + " - " + j.ToString();
                                    destinationStoreFileName = destinationStoreFileName + " - " + pstMailFolder +
                                                               ".pst";
                                    if (File.Exists(destinationStoreFileName) == false)
                                        break;
                                }
                            }
                            string newStoreFileDisplayName = c04f236a5b85e02d02da83cd3114fac39.FileName + " - " + pstMailFolder;

                            cb99f986266a8d8701915083b89eeabd9 = Aspose.Email.Storage.Pst.PersonalStorage.Create(destinationStoreFileName.Trim(),
                                                                                          Aspose.Email.Storage.Pst.
                                                                                              FileFormatVersion.Unicode);
                            cb99f986266a8d8701915083b89eeabd9.Store.ChangeDisplayName(newStoreFileDisplayName);
                            folderInf = cb99f986266a8d8701915083b89eeabd9.RootFolder;
                        }
                        else
                        {
                            if (c9a6ca3300101bb08d0ea5d0905f4a7f4)
                            {
                                try
                                {
                                    folderInf = cb99f986266a8d8701915083b89eeabd9.RootFolder;
                                }
                                catch { }
                            }
                            else
                            {
                                try
                                {
                                    folderInf = cb99f986266a8d8701915083b89eeabd9.RootFolder.AddSubFolder(pstMailFolder);
                                }
                                catch
                                {
                                    pstMailFolder = pstMailFolder + " - " + i.ToString();
                                    folderInf = cb99f986266a8d8701915083b89eeabd9.RootFolder.AddSubFolder(pstMailFolder);
                                }
                            }
                        }

                        ReadFolderStructure(0, folderInf, "", srcMboxFiles[i].ToString(), "", null, null);
                    }
                    catch
                    {
                    }
                }
                if (cb99f986266a8d8701915083b89eeabd9 != null)
                    cb99f986266a8d8701915083b89eeabd9.Dispose();

                string strMessage;
                if (cd75169175bc1f8519f4cd2d349886dd7)
                    strMessage = "Conversion completed successfully.";
                else
                    strMessage = "Conversion completed successfully.";

                string singlePSTFileOutPath = c4ea954c60aa0934f12a4385b90e75bdf.Text.Trim();
                if (c6f5549779bf38b61b55a94ca8955c203.Checked)
                {
                    singlePSTFileOutPath = singlePSTFileOutPath.Substring(0, singlePSTFileOutPath.Length - 4);
                    singlePSTFileOutPath = singlePSTFileOutPath + " - [Date].pst";
                }
                strMessage = strMessage + "\n\nOutPut PST File:\n" + singlePSTFileOutPath;


                string outFilePath = "";
                int lastIndx = c4ea954c60aa0934f12a4385b90e75bdf.Text.LastIndexOf('\\');
                if (lastIndx != -1)
                {
                    outFilePath = c4ea954c60aa0934f12a4385b90e75bdf.Text.Substring(0);
                    outFilePath = outFilePath.Remove(lastIndx + 1);
                }
                StopWindowAnimation();
                DialogResult tt = TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                if (cb65ca86b51a4a186603b1f567df0baa2)
                {
                    strMessage = "Do you want to open the converted file(s) folder?";
                    DialogResult ttSSS = TopMostMessageBox.Show(strMessage, c2f681c87268684a98493c611a4f9f679);
                }
                if (Directory.Exists(outFilePath))
                {
                    Process.Start("explorer.exe", outFilePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                StopWindowAnimation();
            }
        }

    }
}
