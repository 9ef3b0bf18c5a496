/*
 * Checks the account details typed into the wizard and opens a connection to the chosen target
 * mailbox before an import runs. For EWS targets, Office365Option and ExchangeServerOption build
 * the shared Client and fill mailboxInfo and targetMailboxInfo. When sourceNsfExtractedCheckBox is
 * checked they fetch the mailbox list and stop; otherwise AzureImportOptions or
 * ExchangeImportOptions starts the import on gThread from the UI thread. ImapOption instead probes
 * an IMAP server, makes sure the transfer folder exists, and leaves the server, port and login
 * address in shared fields. Failure paths show a warning box and call EnableControlsAfterRun so
 * the form can be used again.
 */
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

        /// <summary>
        /// Signs in to the hosted Exchange service with the typed address and password, then either
        /// lists mailboxes or starts the import. Errors are reported with a warning box and
        /// EnableControlsAfterRun; nothing is rethrown to the caller.
        /// </summary>
        public void Office365Option()
        {
            try
            {

                // Input made only of whitespace counts as empty, so "   " in either box stops here
                // before any network call.
                if ((mailCursorUserNameTextBox.Text.Trim().Equals(System.String.Empty)) || (mailCursorPasswordTextBox.Text.Trim().Equals(System.String.Empty)))
                {
                    string message = "Please enter the valid EmailAddress and Password for Azure Active Directory"; ;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                    EnableControlsAfterRun();
                    return;
                }
                NetworkCredential nc;

                try
                {
                    // With the checkbox on, progress goes through UpdateMailboxesFetching, with 0
                    // at the start and 1 once the list is ready; otherwise ShowProgressBar is
                    // called with -1.
                    if (sourceNsfExtractedCheckBox.Checked)
                        UpdateMailboxesFetching(0);
                    else
                        ShowProgressBar(-1);

                    // The domain is passed as an empty string, so the address alone identifies the
                    // account.
                    nc = new NetworkCredential(mailCursorUserNameTextBox.Text, mailCursorPasswordTextBox.Text, "");

                    try
                    {
                        // If creating the client against the first endpoint throws, the second URL
                        // is tried. An exception there falls to the catch below, which reports
                        // invalid credentials.
                        Client = EWSClient.GetEWSClient("https://outlook.office365.com/EWS/Exchange.asmx", nc);
                    }
                    catch
                    {
                        Client = EWSClient.GetEWSClient("https://outlook.office365.com/API/v1.0/", nc);
                    }

                    // Makes '/' the separator for folder paths used with this client.
                    Client.UseSlashAsFolderSeparator = true;

                    // This is the first request that needs a working login. If it throws, control
                    // goes to the catch below, which reports bad credentials.
                    mailboxInfo = Client.GetMailboxInfo(mailCursorUserNameTextBox.Text);

                    if (Client == null)
                    {
                        string message = "Invalid EmailAddress and Password for Azure Active Directory"; ;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                        EnableControlsAfterRun();
                        return;
                    }

                    // The signed-in mailbox also becomes the import target.
                    targetMailboxInfo = mailboxInfo;

                    //If it is a admin account and has active azure id

                    if (sourceNsfExtractedCheckBox.Checked)
                    {
                        // If the list arrives, the method returns without starting an import and
                        // the entries wait in addressBookEntries. If GetMailboxes throws, the
                        // empty catch lets control fall through to AzureImportOptions, so the
                        // import still runs against the signed-in mailbox.
                        try
                        {
                            addressBookEntries = Client.GetMailboxes();
                            isMailboxListFetched = true;
                            UpdateMailboxesFetching(1);
                            return;
                        }
                        catch
                        {
                        }
                    }
                    else
                        isMailboxListFetched = false;

                }
                catch
                {
                    // Failures in client creation, the separator setting or the info lookup land
                    // here. Client is cleared so no half-built connection is left in the shared
                    // field.
                    Client = null;
                    if (Client == null)
                    {
                        string message = "Invalid EmailAddress and Password for Azure Active Directory"; ;
                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                        EnableControlsAfterRun();
                        return;
                    }

                }

                // Reached only when the login worked and no mailbox list was returned above.
                AzureImportOptions();
            }
            catch (Exception)
            {
                // Outer guard for anything thrown outside the inner block, including from
                // AzureImportOptions.
                string message = "Unable to login with Mailbox ID and Password.";
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                EnableControlsAfterRun();
            }

        }

        /// <summary>
        /// Starts ImportToExchange on a new worker thread and switches the form into its running
        /// state. Controls may only be changed on the thread that owns them. When called from
        /// another thread, the method runs itself again on the UI thread through Invoke and does
        /// the work there.
        /// </summary>
        private void AzureImportOptions()
        {
            try
            {
                if (!convertSourceOptionPanel.InvokeRequired)
                {

                    // The back button stays enabled and is relabelled Cancel, so the user has a
                    // way to stop the running import.
                    backToSettingButton.Enabled = true;

                    // gThread is a shared field; each start replaces the earlier thread reference
                    // with a new one.
                    gThread = new Thread(new ThreadStart(ImportToExchange));
                    if (gThread != null)
                    {
                        backToSettingButton.Text = "Cancel";
                        startConversionButton.Text = "Importing...";
                        showPasswordButton.Enabled = false;
                        mailCursorUserNameTextBox.Enabled = false;
                        mailCursorPasswordTextBox.Enabled = false;
                    }


                    // The thread starts only after the controls are updated, so the worker begins
                    // with the form already locked.
                    gThread.Start();

                }
                else
                {
                                        // Invoke waits until the UI thread has run this method, so
                                        // the caller returns only after the thread has started or
                                        // the catch has restored the form.
                                        MethodInvoker importOptionsDelegate = new MethodInvoker(AzureImportOptions);
                                        this.Invoke(importOptionsDelegate);
                }
            }
            catch
            {
                // If starting fails, the form is restored rather than left showing "Importing...".
                EnableControlsAfterRun();

            }
        }

        public void ExchangeServerOption()
        {
            try
            {
                // All three fields are needed: the user, the password and the server host.
                if ((mailCursorUserNameTextBox.Text.Trim().Equals(System.String.Empty)) || (mailCursorPasswordTextBox.Text.Trim().Equals(System.String.Empty)) || (notesPathTextBox.Text.Trim().Equals(System.String.Empty)))
                {
                    string message = "Invalid EmailAddress , Password or User address for Exchange 2007/2010"; ;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                    EnableControlsAfterRun();
                    return;
                }
                else
                {
                    try
                    {

                        if (sourceNsfExtractedCheckBox.Checked)
                            UpdateMailboxesFetching(0);
                        else
                            ShowProgressBar(-1);

                        String serviceUrl = "https://" + notesPathTextBox.Text + "/Ews/exchange.asmx";
                        // A backslash is preferred as the domain separator. A forward slash is
                        // looked for only when the text has no backslash.
                        int separatorIndex = mailCursorUserNameTextBox.Text.IndexOf(@"\");

                        if (separatorIndex == -1)
                        {
                            separatorIndex = mailCursorUserNameTextBox.Text.IndexOf(@"/");
                        }

                        string username = string.Empty;
                        string domain = string.Empty;
                        if (separatorIndex != -1)
                        {
                            domain = mailCursorUserNameTextBox.Text.Substring(0, separatorIndex);
                            username = mailCursorUserNameTextBox.Text.Substring(separatorIndex + 1);
                        }
                        else
                        {
                            username = mailCursorUserNameTextBox.Text;
                        }

                        try
                        {
                            // Spaces around the separator, as in "CORP \ user1", are removed from
                            // both parts.
                            domain = domain.Trim();
                            username = username.Trim();
                        }
                        catch { }

                        // The password is passed as typed, while the user and domain are trimmed.
                        Client = Aspose.Email.Clients.Exchange.WebService.EWSClient.GetEWSClient(serviceUrl, username, mailCursorPasswordTextBox.Text, domain);

                        Client.UseSlashAsFolderSeparator = true;

                        // Called without an address, this asks for the signed-in account's own
                        // info. If the login is rejected and this throws, control goes to the
                        // catch below.
                        mailboxInfo = Client.GetMailboxInfo();

                        if (Client == null)
                        {
                            string message = "Invalid EmailAddress , Password or User address for Exchange 2007/2010"; ;
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                            EnableControlsAfterRun();
                            return;
                        }

                        // As with the Office 365 path, the signed-in mailbox is also the import
                        // target.
                        targetMailboxInfo = mailboxInfo;

                        //If it is a admin account and has active azure id                       

                        if (sourceNsfExtractedCheckBox.Checked)
                        {
                            // Same contract as in Office365Option: a list that arrives ends the
                            // method early, and a failed listing falls through to start the
                            // import.
                            try
                            {
                                addressBookEntries = Client.GetMailboxes();
                                isMailboxListFetched = true;
                                UpdateMailboxesFetching(1);
                                return;
                            }
                            catch
                            {
                            }
                        }
                        else
                            isMailboxListFetched = false;

                    }
                    catch
                    {
                        // Clearing Client here keeps a failed connection out of the shared field
                        // before the warning is shown.
                        Client = null;
                        if (Client == null)
                        {
                            string message = "Invalid EmailAddress , Password or User address for Exchange 2007/2010"; ;
                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                            MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                            EnableControlsAfterRun();
                            return;
                        }

                    }

                    // Reached when the login worked and either the checkbox is off or listing
                    // failed.
                    ExchangeImportOptions();
                }
            }
            catch (Exception)
            {
                string message = "Unable to login with Mailbox ID and Password."; ;
                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                EnableControlsAfterRun();
            }
        }

        /// <summary>
        /// Works like AzureImportOptions, but the worker thread runs ImportToExchangeProfile
        /// instead of ImportToExchange.
        /// </summary>
        private void ExchangeImportOptions()
        {
            try
            {
                // Checks whether the caller is already on the UI thread before touching any
                // control.
                if (!convertSourceOptionPanel.InvokeRequired)
                {
                    backToSettingButton.Enabled = true;

                    gThread = new Thread(new ThreadStart(ImportToExchangeProfile));
                    if (gThread != null)
                    {
                        backToSettingButton.Text = "Cancel"; ;
                        startConversionButton.Text = "Importing..."; ;
                        showPasswordButton.Enabled = false;
                        mailCursorUserNameTextBox.Enabled = false;
                        mailCursorPasswordTextBox.Enabled = false;

                    }

                    gThread.Start();

                }
                else
                {
                                        // Moves the call to the UI thread and runs this same
                                        // method there.
                                        MethodInvoker importOptionsDelegate = new MethodInvoker(ExchangeImportOptions);

                                        this.Invoke(importOptionsDelegate);
                }
            }
            catch
            {
                EnableControlsAfterRun();

            }
        }

        /// <summary>
        /// Checks the IMAP login for the selected provider and prepares the transfer folder; it
        /// returns false when the attempts that ran ended in error. A first attempt uses a host
        /// picked by selectedFormatIndex. If it fails, a second attempt uses a fallback host and
        /// the address as typed, and for index 27 a third attempt follows. Each later attempt runs
        /// only when the one before set isError. The server, port, address and password are left in
        /// shared fields.
        /// </summary>
        private bool ImapOption()
        {
            Imap imap = null;
            bool isError = false;
            // The warning text is chosen by selectedFormatIndex. For an index not listed here the
            // message stays empty, but the box is still shown.
            if ((mailCursorUserNameTextBox.Text.Trim().Equals(System.String.Empty)) || (mailCursorPasswordTextBox.Text.Trim().Equals(System.String.Empty)))
            {
                string message = string.Empty;
                if (selectedFormatIndex == 18)
                    message = "Please enter the valid email account and password for MS Outlook"; ;
                if (selectedFormatIndex == 20)
                    message = "Please enter the valid email account and password for Any email server"; ;
                if (selectedFormatIndex == 21)
                    message = "Please enter the valid email account and password for Exchange Server"; ;
                if (selectedFormatIndex == 25)
                    message = "Please enter the valid email account and password for Gmail"; ;
                if (selectedFormatIndex == 26)
                    message = "Please enter the valid email account and password for Yahoo Mail"; ;
                if (selectedFormatIndex == 27)
                    message = "Please enter the valid email account and password for Hotmail"; ;
                if (selectedFormatIndex == 28)
                    message = "Please enter the valid email account and password for Zoho Mail"; ;

                MessageBoxButtons buttons = MessageBoxButtons.OK;
                MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                EnableControlsAfterRun();
                return false;
            }

            String transferFolderName = selectPathTextBox.Text;

            // For index 21, every occurrence of the personal-folder root prefix is removed, so
            // "Top of Personal Folders\Inbox" becomes "Inbox".
            if (selectedFormatIndex == 21)
            {
                transferFolderName = selectPathTextBox.Text;
                transferFolderName = transferFolderName.Replace("Top of Personal Folders\\", "");
                transferFolderName = transferFolderName.Replace("Top of Personal Folder\\", "");

            }


            try
            {
                ShowProgressBar(-1);
                string loginSuffix = string.Empty;

                // Each branch sets a login suffix, host and port. Indexes 18 and 25 share one
                // setting, and 26 and 27 share a host with an empty suffix. An index not listed
                // keeps whatever server and port the fields already hold.
                if ((selectedFormatIndex == 18) || (selectedFormatIndex == 25))
                {
                    loginSuffix = "@mail1.example";
                    AdminCredentialServer = "imap.gmail.com";
                    AdminCredentialPort = 993;
                }
                else if (selectedFormatIndex == 20)
                {
                    loginSuffix = "@mail2.example";
                    AdminCredentialServer = "imap.mailhost.example";
                    AdminCredentialPort = 993;
                }
                else if (selectedFormatIndex == 21)
                {
                    loginSuffix = "@mail3.example";
                    AdminCredentialServer = "mail.exchange-host.example";
                    AdminCredentialPort = 993;
                }
                else if (selectedFormatIndex == 26)
                {
                    loginSuffix = "";
                    AdminCredentialServer = "imap-mail.outlook.com";
                    AdminCredentialPort = 993;
                }
                else if (selectedFormatIndex == 27)
                {
                    loginSuffix = "";
                    AdminCredentialServer = "imap-mail.outlook.com";
                    AdminCredentialPort = 993;
                }
                else if (selectedFormatIndex == 28)
                {
                    // Index 28 takes the host and port from the form. An empty host is checked
                    // first, so the port is parsed only when a host was given. Port text "abc"
                    // fails and shows the port warning, while "993" passes and sets
                    // AdminCredentialPort.
                    if (notesPathTextBox.Text.Trim() == string.Empty || !int.TryParse(notesPasswordFileTextBox.Text, out AdminCredentialPort))
                    {
                        string message = string.Empty;
                        if (notesPathTextBox.Text.Trim() == string.Empty)
                            message = "Incorrect IMAP server details entered.";
                        else
                            message = "Incorrect IMAP port details entered.";

                        MessageBoxButtons buttons = MessageBoxButtons.OK;
                        MessageBox.Show(message, dialogCaption, buttons, MessageBoxIcon.Warning);
                        EnableControlsAfterRun();
                        return false;
                    }
                    loginSuffix = "";
                    AdminCredentialServer = notesPathTextBox.Text;
                    int.TryParse(notesPasswordFileTextBox.Text, out AdminCredentialPort);

                }

                // The typed address and password go into shared fields. The address is replaced
                // below by the suffixed form only if this attempt fully succeeds.
                l_strAdminCredentialEmail = mailCursorUserNameTextBox.Text;
                loginPassword = mailCursorPasswordTextBox.Text;

                string loginAddress = l_strAdminCredentialEmail;

                imap = new Imap();
                if (imap.Connect(AdminCredentialServer, AdminCredentialPort))
                {
                    bool isLogin = false;
                    if (l_strAdminCredentialEmail.ToLower().Trim().Contains(loginSuffix))
                        isLogin = imap.Login(loginAddress, loginPassword);
                    else
                    {
                        isLogin = imap.Login(loginAddress + loginSuffix, loginPassword);
                        loginAddress += loginSuffix;
                    }

                    if (isLogin)
                    {
                        // INBOX is selected before the folder lookup. Index 21 skips the folder
                        // lookup and creation.
                        imap.SelectFolder("INBOX");
                        if (selectedFormatIndex != 21)
                        {
                            // If no folder matches the transfer name, it is created at the top
                            // level. If that fails, it is created under INBOX with a dot, so
                            // "Backup" becomes "INBOX.Backup". That name is then saved through
                            // SetTransferFolderName and marked in isTransferFolderInInbox.
                            var folders = imap.DownloadFolders(false, null, transferFolderName);
                            if (folders.Count == 0)
                            {
                                if (!imap.CreateFolder(transferFolderName))//Not Yet Created Transfer Folder
                                {
                                    isError = true;
                                }
                                if (isError)
                                {
                                    transferFolderName = "INBOX." + transferFolderName;
                                    if (imap.CreateFolder(transferFolderName))
                                    {
                                        isError = false;
                                        SetTransferFolderName(transferFolderName);
                                        isTransferFolderInInbox = true;
                                    }

                                }
                            }
                        }
                        // Only a fully successful attempt commits the suffixed address to
                        // l_strAdminCredentialEmail.
                        if (!isError)
                            l_strAdminCredentialEmail = loginAddress;

                    }
                    else
                    {
                        isError = true;

                    }

                    // The probe connection is closed whether or not the login worked.
                    imap.Disconnect();
                }


            }
            catch (Exception)
            {
                // Disconnect is wrapped because imap may still be null or unconnected when the
                // exception was thrown.
                try { imap.Disconnect(); } catch { }
                isError = true;
            }

            // Second attempt: indexes 26 and 27 switch to a fallback host, and other indexes retry
            // the same host and port. The login uses l_strAdminCredentialEmail, which still holds
            // the address as typed because the first attempt failed. No suffix is added this time.
            if (isError)
            {
                if (selectedFormatIndex == 26)
                {
                    AdminCredentialServer = "imap.mail.yahoo.com";
                    AdminCredentialPort = 993;
                }
                else if (selectedFormatIndex == 27)
                {
                    AdminCredentialServer = "imap.mailhost-2.example";
                    AdminCredentialPort = 993;
                }
                isError = false;

                try
                {
                    // The folder name is read again from the path box, which drops any "INBOX."
                    // prefix added by the first attempt.
                    transferFolderName = selectPathTextBox.Text;

                    imap = new Imap();
                    if (imap.Connect(AdminCredentialServer, AdminCredentialPort))
                    {
                        bool isLogin = false;
                        // A failed login sets isError, which leads to the third attempt for index
                        // 27 or to a false result otherwise.
                        isLogin = imap.Login(l_strAdminCredentialEmail, loginPassword);
                        if (isLogin)
                        {
                            imap.SelectFolder("INBOX");
                            if (selectedFormatIndex != 21)
                            {

                                var folders = imap.DownloadFolders(false, null, transferFolderName);
                                if (folders.Count == 0)
                                {
                                    if (!imap.CreateFolder(transferFolderName))//Not Yet Created Transfer Folder
                                    {
                                        isError = true;
                                    }
                                    if (isError)
                                    {
                                        transferFolderName = "INBOX." + transferFolderName;
                                        if (imap.CreateFolder(transferFolderName))
                                        {
                                            isError = false;
                                            SetTransferFolderName(transferFolderName);
                                            isTransferFolderInInbox = true;
                                        }

                                    }
                                }
                            }


                        }
                        else
                        {
                            isError = true;

                        }

                        // The fallback connection is closed once the check is done.
                        imap.Disconnect();
                    }


                }
                catch (Exception)
                {
                    // As in the first attempt, Disconnect is wrapped because imap may be null or
                    // half-connected.
                    try { imap.Disconnect(); } catch { }
                    isError = true;
                }
            }
            // Third attempt, for index 27 only, back on the first attempt's host with the address
            // as typed. Unlike the earlier attempts, it checks and creates the transfer folder
            // without an exception for index 21.
            if (isError && selectedFormatIndex == 27)
            {
                if (selectedFormatIndex == 27)
                {
                    AdminCredentialServer = "imap-mail.outlook.com";
                    AdminCredentialPort = 993;
                }
                isError = false;

                try
                {
                    // The folder name is reset again, so a prefix added by the second attempt is
                    // not doubled into "INBOX.INBOX.".
                    transferFolderName = selectPathTextBox.Text;

                    imap = new Imap();
                    if (imap.Connect(AdminCredentialServer, AdminCredentialPort))
                    {
                        bool isLogin = false;
                        isLogin = imap.Login(l_strAdminCredentialEmail, loginPassword);
                        if (isLogin)
                        {
                            imap.SelectFolder("INBOX");

                            var folders = imap.DownloadFolders(false, null, transferFolderName);
                            if (folders.Count == 0)
                            {
                                if (!imap.CreateFolder(transferFolderName))//Not Yet Created Transfer Folder
                                {
                                    isError = true;
                                }
                                if (isError)
                                {
                                    transferFolderName = "INBOX." + transferFolderName;
                                    if (imap.CreateFolder(transferFolderName))
                                    {
                                        isError = false;
                                        SetTransferFolderName(transferFolderName);
                                        isTransferFolderInInbox = true;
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
                catch (Exception)
                {
                    // Disconnect is wrapped here as well, so a failure while closing cannot escape
                    // the method.
                    try { imap.Disconnect(); } catch { }
                    isError = true;
                }
            }
            // False means the last attempt that ran ended in error; the caller is not told which
            // step failed.
            if (isError)
            {
                return false;
            }

            return true;

        }
        #endregion
    }
}
