using System;
using System.Net;
using System.IO;
using Aspose.Email.Storage.Pst;
using Aspose.Email.Mapi;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using Aspose.Email;
using Aspose.Email.Clients.Pop3;
using Aspose.Email.Clients.Exchange;
using Aspose.Email.Clients;
using MailBee.ImapMail;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Clients.Exchange.WebService;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        #region For Office365(Admin) Account

        public void Office365Option()
        {
            try
            {

                if ((c358e48030c3681bd1739c04a9124a3f7.Text.Trim().Equals(System.String.Empty)) || (c2945674f7bcfe6cb8b75fcd50ee03c75.Text.Trim().Equals(System.String.Empty)))
                {
                    string message = "Please enter the valid EmailAddress and Password for Azure Active Directory"; ;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                    EnableAzureOption();
                    return;
                }
                NetworkCredential nc;

                try
                {
                    if (c87f985b5541be9e23a432620b0291b9d.Checked)
                        WriteIntoDebuggerTextFile(0);
                    else
                        UpdateDebuggerState(-1);

                    nc = new NetworkCredential(c358e48030c3681bd1739c04a9124a3f7.Text, c2945674f7bcfe6cb8b75fcd50ee03c75.Text, "");

                    try
                    {
                        Client = EWSClient.GetEWSClient("https://outlook.office365.com/EWS/Exchange.asmx", nc);
                    }
                    catch
                    {
                        Client = EWSClient.GetEWSClient("https://outlook.office365.com/API/v1.0/", nc);
                    }

                    Client.UseSlashAsFolderSeparator = true;

                    c6463b31cf7f5924dedfe3549492056b3 = Client.GetMailboxInfo(c358e48030c3681bd1739c04a9124a3f7.Text);

                    if (Client == null)
                    {
                        string message = "Invalid EmailAddress and Password for Azure Active Directory"; ;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                        EnableAzureOption();
                        return;
                    }

                    c544b9eb32b57cf70086dacd6ddc2add9 = c6463b31cf7f5924dedfe3549492056b3;

                    //If it is a admin account and has active azure id

                    if (c87f985b5541be9e23a432620b0291b9d.Checked)
                    {
                        try
                        {
                            c48aa34f3e74dcf4a0af224fa2c80491e = Client.GetMailboxes();
                            cdc71694d7f6c6104e0c96b3d3081530f = true;
                            WriteIntoDebuggerTextFile(1);
                            return;
                        }
                        catch
                        {
                        }
                    }
                    else
                        cdc71694d7f6c6104e0c96b3d3081530f = false;

                }
                catch
                {
                    if (Client == null)
                    {
                        string message = "Invalid EmailAddress and Password for Azure Active Directory"; ;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                        EnableAzureOption();
                        return;
                    }

                }

                AzureImportOptions();
            }
            catch (Exception ex)
            {
                string message = "Unable to login with Mailbox ID and Password.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                EnableAzureOption();
            }

        }

        private void AzureImportOptions()
        {
            try
            {
                if (!cd219254ea0795b1e104a13bfb4bc45be.InvokeRequired)
                {

                    cb755b25211f9b3a679b2f7a2d7b1589f.Enabled = true;

                    c4647487efed9d593020c520830883c59 = new Thread(new ThreadStart(AzureToPST));
                    if (c4647487efed9d593020c520830883c59 != null)
                    {
                        cb755b25211f9b3a679b2f7a2d7b1589f.Text = "Cancel";
                        cfb780245324dbe759d693ae8ea8b1c4d.Text = "Importing...";
                        c14c8035397392557ecb7495f8af1479f.Enabled = false;
                        c358e48030c3681bd1739c04a9124a3f7.Enabled = false;
                        c2945674f7bcfe6cb8b75fcd50ee03c75.Enabled = false;
                    }


                    c4647487efed9d593020c520830883c59.Start();

                }
                else
                {
                                        MethodInvoker moveProgressBarDelegate = new MethodInvoker(AzureImportOptions);
                                        this.Invoke(moveProgressBarDelegate);
                }
            }
            catch
            {
                EnableAzureOption();

            }
        }

        public void ExchangeServerOption()
        {
            try
            {
                if ((c358e48030c3681bd1739c04a9124a3f7.Text.Trim().Equals(System.String.Empty)) || (c2945674f7bcfe6cb8b75fcd50ee03c75.Text.Trim().Equals(System.String.Empty)) || (c437df424bd1471b7c8d25340f9456bfc.Text.Trim().Equals(System.String.Empty)))
                {
                    string message = "Invalid EmailAddress , Password or User address for Exchange 2007/2010"; ;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                    EnableAzureOption();
                    return;
                }
                else
                {
                    NetworkCredential nc;

                    try
                    {

                        if (c87f985b5541be9e23a432620b0291b9d.Checked)
                            WriteIntoDebuggerTextFile(0);
                        else
                            UpdateDebuggerState(-1);

                        String servurl = "https://" + c437df424bd1471b7c8d25340f9456bfc.Text + "/Ews/exchange.asmx";
                        int val = c358e48030c3681bd1739c04a9124a3f7.Text.IndexOf(@"\");

                        if (val == -1)
                        {
                            val = c358e48030c3681bd1739c04a9124a3f7.Text.IndexOf(@"/");
                        }

                        string username = string.Empty;
                        string domain = string.Empty;
                        if (val != -1)
                        {
                            domain = c358e48030c3681bd1739c04a9124a3f7.Text.Substring(0, val);
                            username = c358e48030c3681bd1739c04a9124a3f7.Text.Substring(val + 1);
                        }
                        else
                        {
                            username = c358e48030c3681bd1739c04a9124a3f7.Text;
                        }

                        try
                        {
                            domain = domain.Trim();
                            username = username.Trim();
                        }
                        catch { }

                        Client = Aspose.Email.Clients.Exchange.WebService.EWSClient.GetEWSClient(servurl, username, c2945674f7bcfe6cb8b75fcd50ee03c75.Text, domain);

                        Client.UseSlashAsFolderSeparator = true;

                        c6463b31cf7f5924dedfe3549492056b3 = Client.GetMailboxInfo();

                        if (Client == null)
                        {
                            string message = "Invalid EmailAddress , Password or User address for Exchange 2007/2010"; ;
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                            EnableAzureOption();
                            return;
                        }

                        c544b9eb32b57cf70086dacd6ddc2add9 = c6463b31cf7f5924dedfe3549492056b3;

                        //If it is a admin account and has active azure id                       

                        if (c87f985b5541be9e23a432620b0291b9d.Checked)
                        {
                            try
                            {
                                c48aa34f3e74dcf4a0af224fa2c80491e = Client.GetMailboxes();
                                cdc71694d7f6c6104e0c96b3d3081530f = true;
                                WriteIntoDebuggerTextFile(1);
                                return;
                            }
                            catch
                            {
                            }
                        }
                        else
                            cdc71694d7f6c6104e0c96b3d3081530f = false;

                    }
                    catch
                    {
                        if (Client == null)
                        {
                            string message = "Invalid EmailAddress , Password or User address for Exchange 2007/2010"; ;
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                            EnableAzureOption();
                            return;
                        }

                    }

                    ExchangeImportOptions();
                }
            }
            catch (Exception ex)
            {
                string message = "Unable to login with Mailbox ID and Password."; ;
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                EnableAzureOption();
            }
        }

        private void ExchangeImportOptions()
        {
            try
            {
                if (!cd219254ea0795b1e104a13bfb4bc45be.InvokeRequired)
                {
                    cb755b25211f9b3a679b2f7a2d7b1589f.Enabled = true;

                    c4647487efed9d593020c520830883c59 = new Thread(new ThreadStart(ExchangeToPST));
                    if (c4647487efed9d593020c520830883c59 != null)
                    {
                        cb755b25211f9b3a679b2f7a2d7b1589f.Text = "Cancel"; ;
                        cfb780245324dbe759d693ae8ea8b1c4d.Text = "Importing..."; ;
                        c14c8035397392557ecb7495f8af1479f.Enabled = false;
                        c358e48030c3681bd1739c04a9124a3f7.Enabled = false;
                        c2945674f7bcfe6cb8b75fcd50ee03c75.Enabled = false;

                    }

                    c4647487efed9d593020c520830883c59.Start();

                }
                else
                {
                                        MethodInvoker moveProgressBarDelegate = new MethodInvoker(ExchangeImportOptions);

                                        this.Invoke(moveProgressBarDelegate);
                }
            }
            catch
            {
                EnableAzureOption();

            }
        }

        private bool ImapOption()
        {
            Imap imap = null;
            bool isError = false;
            if ((c358e48030c3681bd1739c04a9124a3f7.Text.Trim().Equals(System.String.Empty)) || (c2945674f7bcfe6cb8b75fcd50ee03c75.Text.Trim().Equals(System.String.Empty)))
            {
                string message = string.Empty;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 18)
                    message = "Please enter the valid email account and password for MS Outlook"; ;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
                    message = "Please enter the valid email account and password for Any email server"; ;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
                    message = "Please enter the valid email account and password for Exchange Server"; ;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 25)
                    message = "Please enter the valid email account and password for Gmail"; ;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
                    message = "Please enter the valid email account and password for Yahoo Mail"; ;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
                    message = "Please enter the valid email account and password for Hotmail"; ;
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
                    message = "Please enter the valid email account and password for Zoho Mail"; ;

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                EnableAzureOption();
                return false;
            }

            String transferFolderName = c4ea954c60aa0934f12a4385b90e75bdf.Text;

            if (c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
            {
                transferFolderName = c4ea954c60aa0934f12a4385b90e75bdf.Text;
                transferFolderName = transferFolderName.Replace("Top of Personal Folders\\", "");
                transferFolderName = transferFolderName.Replace("Top of Personal Folder\\", "");

            }


            try
            {
                UpdateDebuggerState(-1);
                string loginSuffix = string.Empty;

                if ((c4ab9fc9363389c00a6f500760aa3c1a5 == 18) || (c4ab9fc9363389c00a6f500760aa3c1a5 == 25))
                {
                    loginSuffix = "@mail1.example";
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap.gmail.com";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
                {
                    loginSuffix = "@mail2.example";
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap.mailhost.example";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
                {
                    loginSuffix = "@mail3.example";
                    c75ca56fb5f497acb5f734ebd66090fb2 = "mail.exchange-host.example";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
                {
                    loginSuffix = "";
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap-mail.outlook.com";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
                {
                    loginSuffix = "";
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap-mail.outlook.com";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
                {
                    if (c437df424bd1471b7c8d25340f9456bfc.Text.Trim() == string.Empty || c23e575a76199fa2a2927ad3d1f4d93d3.Text.Trim() == string.Empty)
                    {
                        string message = string.Empty;
                        if (c437df424bd1471b7c8d25340f9456bfc.Text.Trim() == string.Empty)
                            message = "Incorrect IMAP server details entered.";
                        else
                            message = "Incorrect IMAP port details entered.";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        DialogResult dr = MessageBox.Show(message, c2f681c87268684a98493c611a4f9f679, buttons, MessageBoxIcon.Warning);
                        EnableAzureOption();
                        return false;
                    }
                    loginSuffix = "";
                    c75ca56fb5f497acb5f734ebd66090fb2 = c437df424bd1471b7c8d25340f9456bfc.Text;
                    int.TryParse(c23e575a76199fa2a2927ad3d1f4d93d3.Text, out ce34791d2586ff2486b4db6ae7bda6fc6);

                }

                c6b19ca4c7c34b151f8817a950432d758 = c358e48030c3681bd1739c04a9124a3f7.Text;
                ce398a8305da404d358de8a663e110d1d = c2945674f7bcfe6cb8b75fcd50ee03c75.Text;

                string tempMail = c6b19ca4c7c34b151f8817a950432d758;

                imap = new Imap();
                if (imap.Connect(c75ca56fb5f497acb5f734ebd66090fb2, ce34791d2586ff2486b4db6ae7bda6fc6))
                {
                    bool isLogin = false;
                    if (c6b19ca4c7c34b151f8817a950432d758.ToLower().Trim().Contains(loginSuffix))
                        isLogin = imap.Login(tempMail, ce398a8305da404d358de8a663e110d1d);
                    else
                    {
                        isLogin = imap.Login(tempMail + loginSuffix, ce398a8305da404d358de8a663e110d1d);
                        tempMail += loginSuffix;
                    }

                    if (isLogin)
                    {
                        bool selected = imap.SelectFolder("INBOX");
                        if (c4ab9fc9363389c00a6f500760aa3c1a5 != 21)
                        {
                            var folders = imap.DownloadFolders(false, null, transferFolderName);
                            if (folders.Count == 0)
                            {
                                if (!imap.CreateFolder(transferFolderName))//Not Yet Created Transfer Folder
                                {
                                    isError = true;
                                }
                                if (!isError)
                                {
                                    transferFolderName = "INBOX." + transferFolderName;
                                    if (imap.CreateFolder(transferFolderName))
                                    {
                                        isError = false;
                                        SetTransferFolderName(transferFolderName);
                                        cd9610eb514415470077139863e9728fb = true;
                                    }

                                }
                            }
                        }
                        if (!isError)
                            c6b19ca4c7c34b151f8817a950432d758 = tempMail;

                    }
                    else
                    {
                        isError = true;

                    }

                    imap.Disconnect();
                }


            }
            catch (Exception imapexception)
            {
                isError = true;
            }

            if (isError)
            {
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
                {
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap.mail.yahoo.com";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                else if (c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
                {
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap.mailhost-2.example";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                isError = false;

                try
                {
                    transferFolderName = c4ea954c60aa0934f12a4385b90e75bdf.Text;

                    imap = new Imap();
                    if (imap.Connect(c75ca56fb5f497acb5f734ebd66090fb2, ce34791d2586ff2486b4db6ae7bda6fc6))
                    {
                        bool isLogin = false;
                        isLogin = imap.Login(c6b19ca4c7c34b151f8817a950432d758, ce398a8305da404d358de8a663e110d1d);
                        if (isLogin)
                        {
                            bool selected = imap.SelectFolder("INBOX");
                            if (c4ab9fc9363389c00a6f500760aa3c1a5 != 21)
                            {

                                var folders = imap.DownloadFolders(false, null, transferFolderName);
                                if (folders.Count == 0)
                                {
                                    if (!imap.CreateFolder(transferFolderName))//Not Yet Created Transfer Folder
                                    {
                                        isError = true;
                                    }
                                    if (!isError)
                                    {
                                        transferFolderName = "INBOX." + transferFolderName;
                                        if (imap.CreateFolder(transferFolderName))
                                        {
                                            isError = false;
                                            SetTransferFolderName(transferFolderName);
                                            cd9610eb514415470077139863e9728fb = true;
                                        }

                                    }
                                }
                            }


                        }
                        else
                        {
                            isError = true;

                        }

                        imap.Disconnect();
                    }


                }
                catch (Exception imapexception)
                {
                    isError = true;
                }
            }
            if (isError && c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
            {
                if (c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
                {
                    c75ca56fb5f497acb5f734ebd66090fb2 = "imap-mail.outlook.com";
                    ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
                }
                isError = false;

                try
                {
                    transferFolderName = c4ea954c60aa0934f12a4385b90e75bdf.Text;

                    imap = new Imap();
                    if (imap.Connect(c75ca56fb5f497acb5f734ebd66090fb2, ce34791d2586ff2486b4db6ae7bda6fc6))
                    {
                        bool isLogin = false;
                        isLogin = imap.Login(c6b19ca4c7c34b151f8817a950432d758, ce398a8305da404d358de8a663e110d1d);
                        if (isLogin)
                        {
                            bool selected = imap.SelectFolder("INBOX");

                            var folders = imap.DownloadFolders(false, null, transferFolderName);
                            if (folders.Count == 0)
                            {
                                if (!imap.CreateFolder(transferFolderName))//Not Yet Created Transfer Folder
                                {
                                    isError = true;
                                }
                                if (!isError)
                                {
                                    transferFolderName = "INBOX." + transferFolderName;
                                    if (imap.CreateFolder(transferFolderName))
                                    {
                                        isError = false;
                                        SetTransferFolderName(transferFolderName);
                                        cd9610eb514415470077139863e9728fb = true;
                                    }

                                }
                            }


                        }
                        else
                        {
                            isError = true;

                        }

                        imap.Disconnect();
                    }


                }
                catch (Exception imapexception)
                {
                    isError = true;
                }
            }
            if (isError)
            {
                return false;
            }

            return true;

        }
        #endregion
    }
}
