/*
 * Collects the full paths of checked tree nodes, releases form components on dispose, and chains a
 * certificate validation callback onto the process-wide ServicePointManager hook, which the
 * button1 handler registers after two preparation steps.
 */
using System;
using System.Net;
using System.Net.Security;
using System.Collections.Generic;
using System.Windows.Forms;

namespace OLMConverterWizard
{
	/// <summary>
	/// Summary description for MainWindow.
	/// </summary>
	public partial class MainWindow : System.Windows.Forms.Form
	{
        /// <summary>
        /// Walks the tree depth-first in pre-order, so a checked node's path comes before its
        /// descendants' paths; a checked child under an unchecked parent is still collected, and a
        /// null collection yields an empty list.
        /// </summary>
        private List<string> getCheckedFolders(TreeNodeCollection nodes)
        {
            var checkedPaths = new List<string>();

            if (nodes != null)
            {
                foreach (TreeNode node in nodes)
                {
                    if (node.Checked)
                    {
                        checkedPaths.Add(node.FullPath);
                    }
                    checkedPaths.AddRange(getCheckedFolders(node.Nodes));
                }

            }

            return checkedPaths;
        }



        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void buttonConvert_Click(object sender, EventArgs e)
        {
        }

        public static void AddCertificateValidation()
        {
            RemoteCertificateValidationCallback serverCertificateValidationCallback = ServicePointManager.ServerCertificateValidationCallback;
            // The delegate is created once and reused on later calls.
            if (validCertificateCallback == null)
            {
                validCertificateCallback = new RemoteCertificateValidationCallback(AcceptValidCertificate);
            }
            // Combine appends to whatever callback is already installed; when a multicast delegate
            // returning bool is invoked, the last callback's result is the one returned, and each
            // call appends another copy.
            ServicePointManager.ServerCertificateValidationCallback = (RemoteCertificateValidationCallback)Delegate.Combine(serverCertificateValidationCallback, validCertificateCallback);
        }
        
        private void button1_Click(object sender, EventArgs e)
        {
            IgnoreMyDocs();

            PrepareConversion();

            AddCertificateValidation();
        }
	}
}
