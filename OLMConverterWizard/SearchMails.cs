using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OLMConverterWizard
{
    // Picks accounts from a long address book: iButtonPressed is 2 when the user pressed OK.
    public class SearchMails : Form
    {
        public string dialogCaption;
        public int iListViewSelectedIndex;
        public int iButtonPressed;
        public List<string> strUserName = new List<string>();
        public List<string> strAccountsSelected = new List<string>();

        private Aspose.Email.PersonalInfo.Contact[] entries;
        private ListView listView = new ListView();
        private Button okButton = new Button();

        public SearchMails(Aspose.Email.PersonalInfo.Contact[] addressBookEntries, int selectedIndex)
        {
            entries = addressBookEntries;
            iListViewSelectedIndex = selectedIndex;
            listView.View = View.List;
            listView.CheckBoxes = true;
            listView.Dock = DockStyle.Fill;
            foreach (Aspose.Email.PersonalInfo.Contact entry in entries)
                listView.Items.Add(entry.DisplayName + (entry.EmailAddresses.Count == 0 ? "" : " <" + ((Aspose.Email.MailAddress)entry.EmailAddresses[0]).Address + ">"));
            okButton.Text = "OK";
            okButton.Dock = DockStyle.Bottom;
            okButton.Click += new EventHandler(OkButton_Click);
            Controls.Add(listView);
            Controls.Add(okButton);
            Load += delegate { Text = dialogCaption; };
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in listView.CheckedItems)
            {
                if (entries[item.Index].EmailAddresses.Count == 0)
                    continue;
                strUserName.Add(entries[item.Index].DisplayName);
                strAccountsSelected.Add(((Aspose.Email.MailAddress)entries[item.Index].EmailAddresses[0]).Address);
            }
            iButtonPressed = 2;
            Close();
        }
    }
}
