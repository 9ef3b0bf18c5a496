/*
 * Event handlers for the main window that pick a source folder, spread check marks through a tree
 * view and open web pages from link labels. The browse handler stores the chosen folder in both a
 * text box and a field, and sets two flags based on the mailbox-to-PST option. Checking or
 * unchecking a tree node copies that state to its direct children. Setting a child's Checked
 * raises AfterCheck again, which carries the state further down the tree. Most of the other
 * handlers have empty bodies.
 */
using OLMConverterWizard;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Download;
using MailChecker;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
        private void licenseTextLabel_1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void siteLicenseLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void emailAuthorLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
        }
        private void selectSourceBrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The folder list is cleared before the dialog opens, so it ends up empty even if
                // the user cancels.
                lstAllFolders.Clear();
                OLMConverterWizard.FolderSelect.FolderSelectDialog folderDialog = new OLMConverterWizard.FolderSelect.FolderSelectDialog();
                // This ShowDialog returns a bool. When it is false, the path, the text box and
                // both flags keep their previous values.
                if (folderDialog.ShowDialog())
                {
                    // With the mailbox-to-PST option checked, the output location is marked as the
                    // same as the source and three controls are hidden. Browsing again with the
                    // option unchecked clears the flag, but this handler does not show those
                    // controls again.
                    if (convertMailboxToPstCheckBox.Checked == true)
                    {
                        bIsOutPutLocSame = true;
                        mailCursorUserNameLabel.Visible = false;
                        selectPathTextBox.Visible = false;
                        showPasswordButton.Visible = false;
                        
                    }
                    else
                        bIsOutPutLocSame = false;
                    // The selected path is written both to the visible text box and to
                    // strSourceDirectory, which keeps the two in step after each successful
                    // browse.
                    notesIdPathTextBox.Text = folderDialog.FileName;
                    bIsOutputAfterFeature = false;
                    strSourceDirectory = folderDialog.FileName;
                }
            }
            catch
            {
                // Any exception from the dialog or the updates above is swallowed, and the only
                // visible reaction is hiding groupBox3.
                groupBox3.Visible = false;
            }
        }
        private void ExportSampleButton_Click(object sender, EventArgs eventArgs)
        {
        }
        private void TreeViewWhat_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // The node and all its descendants are expanded on every check change, so the user can
            // see the result of the cascade.
            e.Node.ExpandAll();
            // Leaf nodes have no children to update, so only nodes with children go on to
            // propagation.
            if (e.Node.Nodes.Count != 0)
            {
                if (e.Node.Checked == true)
                {
                    CheckAllChildTreeNodes(e.Node);
                }
                else
                {
                    UnCheckAllChildTreeNodes(e.Node);
                }
            }
        }

        /// <summary>
        /// Copies the parent's Checked value to each direct child. Each assignment raises
        /// AfterCheck for that child, which re-enters TreeViewWhat_AfterCheck and pushes the state
        /// one level deeper, down to the leaves.
        /// </summary>
        private void CheckAllChildTreeNodes(TreeNode treeNode)
        {
            foreach (System.Windows.Forms.TreeNode node in treeNode.Nodes)
            {
                node.Checked = treeNode.Checked;
            }
        }

        /// <summary>
        /// Does the same copy as CheckAllChildTreeNodes. It is reached only when the parent has
        /// just been unchecked, so every direct child becomes unchecked.
        /// </summary>
        private void UnCheckAllChildTreeNodes(TreeNode treeNode)
        {
            foreach (System.Windows.Forms.TreeNode node in treeNode.Nodes)
            {
                node.Checked = treeNode.Checked;
            }
        }

        private void label3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void button3_Click(object sender, EventArgs e)
        {

        }

        private void label1_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void buttonExport_Click(object sender, EventArgs e)
        {

        }

        private void treeViewWhat_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label3_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void richTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void label4_Paint(object sender, PaintEventArgs e)
        {

        }

        private void groupBox3_Enter(object sender, EventArgs e)
        {

        }

        private void treeViewWhat_Paint_1(object sender, PaintEventArgs e)
        {

        }

        private void label2_Paint(object sender, PaintEventArgs e)
        {

        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label3_Click(object sender, EventArgs e)
        {

        }

        private void label4_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void label8_Click(object sender, EventArgs e)
        {

        }

        private void label9_Click(object sender, EventArgs e)
        {

        }

        private void label10_Click(object sender, EventArgs e)
        {

        }

        private void label11_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void button4_Click(object sender, EventArgs e)
        {

        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        private void emailAuthorLinkLabel_LinkClicked_1(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Hands a web address to Process.Start so the system opens it.
            Process.Start(new ProcessStartInfo("https://github.com/caltanix"));
        }

        /// <summary>
        /// Despite its CheckedChanged name, this handler takes link-click arguments and opens an
        /// article page.
        /// </summary>
        private void onTopCheckBox_1_CheckedChanged(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(new ProcessStartInfo("https://olmconverter.wordpress.com/2019/08/02/convert-ost-to-pst/"));
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens a help page through Process.Start.
            Process.Start(new ProcessStartInfo("https://help.example/"));
        }

        private void label12_Click(object sender, EventArgs e)
        {

        }

        private void sameLocationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }
    }
}
