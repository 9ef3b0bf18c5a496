/*
 * Checks mail-account details for the IMAP-style destination formats, confirms the server accepts
 * them and that the destination folder exists, then starts the import on its own thread; it also
 * picks the output path for file-based formats. ConvertWorker_DoWork sends each format index to
 * GmailOption or another option method. GmailOption hands off straight to StartConversion when
 * ImapOption returns true; otherwise it probes the server with ImapClient, retrying with other
 * settings from its catch blocks, and calls StartConversion only after a probe succeeds. Failure
 * paths end by calling EnableControlsAfterRun. btnBrowse_Click builds timestamped folder or file
 * names and stores the choice in selectPathTextBox and destinationType.
 */
using Aspose.Email.Clients.Imap;
using System.IO;
using System.Threading;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Resources;
using MessageBox = System.Windows.Forms.MessageBox;

namespace OLMConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Reaches StartConversion by one of two routes: directly when ImapOption returns true, or
		/// after a successful probe connection. The probe tries up to three server settings in
		/// turn, each in a nested catch.
		/// </summary>
		public void GmailOption()
		{
			ImapClient client;
			string message;
			string targetFolder;
			string domain;
			string userName;

			// imapClientType records the route taken: 1 when ImapOption accepted the settings, 0
			// for the probing route below.
			if (ImapOption())
			{
				this.imapClientType = 1;
				this.StartConversion();
				return;
			}

			client = null;
			this.imapClientType = 0;

			try
			{
				// User name and password must both be non-blank after trimming. For a format index
				// not listed below, the message stays empty but is still shown.
				if (this.mailCursorUserNameTextBox.Text.Trim() == string.Empty || this.mailCursorPasswordTextBox.Text.Trim() == string.Empty)
				{
					message = string.Empty;

					if (this.selectedFormatIndex == 18)
					{
						message = StringTable.GetString(16606);
					}
					else if (this.selectedFormatIndex == 20)
					{
						message = StringTable.GetString(16701);
					}
					else if (this.selectedFormatIndex == 21)
					{
						message = StringTable.GetString(16796);
					}
					else if (this.selectedFormatIndex == 25)
					{
						message = StringTable.GetString(16901);
					}
					else if (this.selectedFormatIndex == 26)
					{
						message = StringTable.GetString(17000);
					}
					else if (this.selectedFormatIndex == 27)
					{
						message = StringTable.GetString(17103);
					}
					else if (this.selectedFormatIndex == 28)
					{
						message = StringTable.GetString(17218);
					}

					MessageBox.Show(message, this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					EnableControlsAfterRun();
					return;
				}

				targetFolder = this.selectPathTextBox.Text;

				// Only index 21 has two StringTable substrings in the path replaced. Folder checks
				// are skipped for 21 further down.
				if (this.selectedFormatIndex == 21)
				{
					targetFolder = this.selectPathTextBox.Text;
					targetFolder = targetFolder.Replace(StringTable.GetString(17313), StringTable.GetString(11366));
					targetFolder = targetFolder.Replace(StringTable.GetString(17316), StringTable.GetString(11366));
				}

				try
				{
					ShowProgressBar(-1);
					domain = string.Empty;

					// Each format sets a user-name suffix and a fixed server on port 993, the
					// standard IMAP-over-TLS port. For 26 and 27 the suffix is empty, so the
					// Contains check below always passes and the name is used as typed.
					if (this.selectedFormatIndex == 18 || this.selectedFormatIndex == 25)
					{
						domain = StringTable.GetString(17319);
						this.AdminCredentialServer = StringTable.GetString(17340);
						this.AdminCredentialPort = 993;
					}
					else if (this.selectedFormatIndex == 20)
					{
						domain = StringTable.GetString(17369);
						this.AdminCredentialServer = StringTable.GetString(17390);
						this.AdminCredentialPort = 993;
					}
					else if (this.selectedFormatIndex == 21)
					{
						domain = StringTable.GetString(17429);
						this.AdminCredentialServer = StringTable.GetString(17466);
						this.AdminCredentialPort = 993;
					}
					else if (this.selectedFormatIndex == 26)
					{
						domain = "";
						this.AdminCredentialServer = StringTable.GetString(17511);
						this.AdminCredentialPort = 993;
					}
					else if (this.selectedFormatIndex == 27)
					{
						domain = "";
						this.AdminCredentialServer = StringTable.GetString(17568);
						this.AdminCredentialPort = 993;
					}
					else if (this.selectedFormatIndex == 28)
					{
						// For index 28 the server and port come from notesPathTextBox and
						// notesPasswordFileTextBox. A blank server or a non-integer port aborts
						// with a message. For example, "993" gives port 993, while "abc" shows
						// message 17688. TryParse writes straight into AdminCredentialPort.
						if (this.notesPathTextBox.Text.Trim() == string.Empty || !int.TryParse(this.notesPasswordFileTextBox.Text, out this.AdminCredentialPort))
						{
							message = string.Empty;

							if (this.notesPathTextBox.Text.Trim() == string.Empty)
							{
								message = StringTable.GetString(17631);
							}
							else
							{
								message = StringTable.GetString(17688);
							}

							MessageBox.Show(message, this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							EnableControlsAfterRun();
							return;
						}

						domain = "";
						this.AdminCredentialServer = this.notesPathTextBox.Text;
						int.TryParse(this.notesPasswordFileTextBox.Text, out this.AdminCredentialPort);
					}

					this.l_strAdminCredentialEmail = this.mailCursorUserNameTextBox.Text;
					this.loginPassword = this.mailCursorPasswordTextBox.Text;
					userName = this.l_strAdminCredentialEmail;

					// If the lower-cased, trimmed entry already contains the suffix D, the name is
					// used unchanged. Otherwise D is appended, so "user" becomes "user"+D for both
					// the client and userName.
					if (this.l_strAdminCredentialEmail.ToLower().Trim().Contains(domain))
					{
						client = new ImapClient(this.AdminCredentialServer, this.AdminCredentialPort, userName, this.loginPassword);
					}
					else
					{
						client = new ImapClient(this.AdminCredentialServer, this.AdminCredentialPort, userName + domain, this.loginPassword);
						userName += domain;
					}

					// The first attempt allows 40000 ms. The retries below use 15000 ms.
					client.Timeout = 40000;
					client.ConnectionTimeout = 40000;
					// This folder query is the real credential and connection check. Any exception
					// here jumps to the fallback catch.
					client.GetFolderInfo(StringTable.GetString(17960));

					if (this.selectedFormatIndex != 21)
					{
						// A missing target folder is created. If creation throws, it is created
						// again under the StringTable 17764 prefix, and that name is saved through
						// SetTransferFolderName with isTransferFolderInInbox set.
						if (!client.ExistFolder(targetFolder))
						{
							try
							{
								client.CreateFolder(targetFolder);
							}
							catch
							{
								targetFolder = StringTable.GetString(17764) + targetFolder;
								client.CreateFolder(targetFolder);
								SetTransferFolderName(targetFolder);
								this.isTransferFolderInInbox = true;
							}
						}
					}

					client.Dispose();
					// The suffixed name is stored only after this attempt fully succeeds. The
					// retries below still use the name exactly as typed.
					this.l_strAdminCredentialEmail = userName;
				}
				catch
				{
					// In the fallback, formats 26 and 27 switch to other servers. The remaining
					// formats retry the same server and port with shorter timeouts and the
					// unsuffixed user name.
					if (this.selectedFormatIndex == 26)
					{
						this.AdminCredentialServer = StringTable.GetString(17777);
						this.AdminCredentialPort = 993;
					}
					else if (this.selectedFormatIndex == 27)
					{
						this.AdminCredentialServer = StringTable.GetString(17834);
						this.AdminCredentialPort = 993;
					}

					try
					{
						// targetFolder is reset from the text box so that a prefix added by the
						// failed attempt is not applied twice.
						targetFolder = this.selectPathTextBox.Text;
						// The client from the failed attempt is disposed before being replaced. It
						// is null if its constructor threw.
						client?.Dispose();
						client = new ImapClient(this.AdminCredentialServer, this.AdminCredentialPort, this.l_strAdminCredentialEmail, this.loginPassword);
						client.Timeout = 15000;
						client.ConnectionTimeout = 15000;
						client.GetFolderInfo(StringTable.GetString(17960));

						if (this.selectedFormatIndex != 21)
						{
							if (!client.ExistFolder(targetFolder))
							{
								try
								{
									client.CreateFolder(targetFolder);
								}
								catch
								{
									targetFolder = StringTable.GetString(17764) + targetFolder;
									client.CreateFolder(targetFolder);
									SetTransferFolderName(targetFolder);
									this.isTransferFolderInInbox = true;
								}
							}
						}

						client.Dispose();
					}
					catch
					{
						client?.Dispose();
						// Only format 27 gets a third attempt. Every other format shows its own
						// message and returns without starting the conversion.
						if (this.selectedFormatIndex != 27)
						{
							if (this.selectedFormatIndex == 18 || this.selectedFormatIndex == 25)
							{
								MessageBox.Show(StringTable.GetString(17971), this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.selectedFormatIndex == 20)
							{
								MessageBox.Show(StringTable.GetString(18411), this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.selectedFormatIndex == 21 || this.selectedFormatIndex == 26 || this.selectedFormatIndex == 27 || this.selectedFormatIndex == 28)
							{
								MessageBox.Show(StringTable.GetString(18917), this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}

							EnableControlsAfterRun();
							return;
						}

						this.AdminCredentialServer = StringTable.GetString(17897);
						this.AdminCredentialPort = 993;

						try
						{
							targetFolder = this.selectPathTextBox.Text;
							client?.Dispose();
							client = new ImapClient(this.AdminCredentialServer, this.AdminCredentialPort, this.l_strAdminCredentialEmail, this.loginPassword);
							client.Timeout = 15000;
							client.ConnectionTimeout = 15000;
							client.GetFolderInfo(StringTable.GetString(17960));

							// No index-21 check is needed here, because only format 27 reaches
							// this attempt.
							if (!client.ExistFolder(targetFolder))
							{
								try
								{
									client.CreateFolder(targetFolder);
								}
								catch
								{
									targetFolder = StringTable.GetString(17764) + targetFolder;
									client.CreateFolder(targetFolder);
									SetTransferFolderName(targetFolder);
									this.isTransferFolderInInbox = true;
								}
							}

							client.Dispose();
						}
						catch
						{
							client?.Dispose();
							if (this.selectedFormatIndex == 18 || this.selectedFormatIndex == 25)
							{
								MessageBox.Show(StringTable.GetString(17971), this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.selectedFormatIndex == 20)
							{
								MessageBox.Show(StringTable.GetString(18411), this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.selectedFormatIndex == 21 || this.selectedFormatIndex == 26 || this.selectedFormatIndex == 27 || this.selectedFormatIndex == 28)
							{
								MessageBox.Show(StringTable.GetString(18917), this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}

							EnableControlsAfterRun();
							return;
						}
					}
				}

				// This line runs only after one probe has succeeded, because each failing branch
				// above returns first.
				this.StartConversion();
			}
			catch
			{
				// Catches exceptions thrown outside the inner attempts, such as from input
				// validation or StartConversion.
				message = StringTable.GetString(16221);
				MessageBox.Show(message, this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				EnableControlsAfterRun();
			}
		}

		/// <summary>
		/// Must change controls on the UI thread. When called from another thread, it re-runs
		/// itself through Control.Invoke, which blocks until the UI thread has finished it. It then
		/// relabels the buttons, locks the credential boxes, and runs ImportToIMAPMailbox on the
		/// thread kept in gThread.
		/// </summary>
		private void StartConversion()
		{
			try
			{
				if (this.convertSourceOptionPanel.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(this.StartConversion), new object[0]);
				}
				else
				{
					this.backToSettingButton.Enabled = true;
					this.gThread = new Thread(new ThreadStart(ImportToIMAPMailbox));

					if (this.gThread != null)
					{
						this.backToSettingButton.Text = StringTable.GetString(2815);
						this.startConversionButton.Text = StringTable.GetString(2968);
						this.mailCursorUserNameTextBox.Enabled = false;
						this.mailCursorPasswordTextBox.Enabled = false;
						this.notesPathTextBox.Enabled = false;
						this.notesPasswordFileTextBox.Enabled = false;
					}

					// The thread starts only after the controls are locked. IsBackground is not
					// set, so it runs as a foreground thread.
					this.gThread.Start();
				}
			}
			catch
			{
				EnableControlsAfterRun();
			}
		}

		/// <summary>
		/// Runs on the BackgroundWorker thread and dispatches by format index: 18, 20, 21 and 25–28
		/// go to GmailOption, 19 and 22 to Office365Option, and 23 and 24 to ExchangeServerOption.
		/// Other indices do nothing, and any exception is caught and dropped here.
		/// </summary>
		private void ConvertWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				if (this.selectedFormatIndex == 18 || this.selectedFormatIndex == 20 || this.selectedFormatIndex == 21 || this.selectedFormatIndex == 25 || this.selectedFormatIndex == 26 || this.selectedFormatIndex == 27 || this.selectedFormatIndex == 28)
				{
					this.GmailOption();
				}
				else if (this.selectedFormatIndex == 19 || this.selectedFormatIndex == 22)
				{
					Office365Option();
				}
				else if (this.selectedFormatIndex == 23 || this.selectedFormatIndex == 24)
				{
					ExchangeServerOption();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Has four cases. The radio-button modes and most format indices pick a folder and create
		/// a timestamped subfolder. Index 0 and index 15 use a save-file dialog with a suggested
		/// name.
		/// </summary>
		private void btnBrowse_Click(object sender, EventArgs e)
		{
			string stamp;
			string path;
			string fileName;
			string baseName;
			int slashIndex;

			if (this.manualRadioButton.Checked || this.selectMonthRadioButton.Checked)
			{
				this.selectPathTextBox.Text = string.Empty;
				this.folderBrowserDialog.SelectedPath = string.Empty;

				if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					// For example, choosing folder F creates F + separator + prefix 11378 + stamp
					// at once, before any conversion runs.
					stamp = DateTime.Now.ToString(StringTable.GetString(2935));
					path = this.folderBrowserDialog.SelectedPath;
					path += Path.DirectorySeparatorChar + StringTable.GetString(11378) + stamp;
					Directory.CreateDirectory(path);
					this.selectPathTextBox.Text = path;
					this.destinationType = StringTable.GetString(2977);
				}
			}
			else if (this.selectedFormatIndex != 0 && this.selectedFormatIndex != 15)
			{
				// Same as the branch above, except the previous path is not cleared first.
				if (this.folderBrowserDialog.ShowDialog() == DialogResult.OK)
				{
					stamp = DateTime.Now.ToString(StringTable.GetString(2935));
					path = this.folderBrowserDialog.SelectedPath;
					path += Path.DirectorySeparatorChar + StringTable.GetString(11378) + stamp;
					Directory.CreateDirectory(path);
					this.selectPathTextBox.Text = path;
					this.destinationType = StringTable.GetString(2977);
				}
			}
			else if (this.selectedFormatIndex == 0)
			{
				fileName = string.Empty;
				stamp = DateTime.Now.ToString(StringTable.GetString(2935));

				// With exactly one source file, the suggestion is stamp + StringTable 11366 + the
				// file's base name. When useSourceDirectory is false, the last four characters are
				// dropped, so "name.ext" becomes "name". A path with no separator leaves the
				// suggestion empty.
				if (this.srcMboxFiles.Count == 1)
				{
					baseName = string.Empty;
					slashIndex = this.srcMboxFiles[0].ToString().LastIndexOf(Path.DirectorySeparatorChar);

					if (slashIndex != -1)
					{
						baseName = this.srcMboxFiles[0].ToString().Substring(slashIndex + 1);

						if (!this.useSourceDirectory)
						{
							baseName = baseName.Substring(0, baseName.Length - 4);
						}

						fileName = stamp + StringTable.GetString(11366) + baseName;
						this.saveFileDialog1.FileName = fileName;
					}
				}
				else if (this.extractedCheckBox.Checked)
				{
					fileName = stamp;
					this.saveFileDialog1.FileName = fileName;
				}
				else
				{
					fileName = StringTable.GetString(11378) + stamp;
					this.saveFileDialog1.FileName = fileName;
				}

				this.saveFileDialog1.Filter = StringTable.GetString(11013);

				if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// The chosen directory becomes InitialDirectory for the next browse, and
					// FileName is reset to the suggestion.
					slashIndex = this.saveFileDialog1.FileName.LastIndexOf(Path.DirectorySeparatorChar);

					if (slashIndex != -1)
					{
						this.saveFileDialog1.InitialDirectory = this.saveFileDialog1.FileName.Substring(0, slashIndex);
					}

					this.selectPathTextBox.Text = this.saveFileDialog1.FileName;
					this.saveFileDialog1.FileName = fileName;
					this.destinationType = StringTable.GetString(3291);
				}
			}
			else if (this.selectedFormatIndex == 15)
			{
				// Index 15 uses a different timestamp format (3230) and filter (12169) from index
				// 0, and does not remember the directory.
				stamp = DateTime.Now.ToString(StringTable.GetString(3230));
				fileName = StringTable.GetString(11378) + stamp;
				this.saveFileDialog1.FileName = fileName;
				this.saveFileDialog1.Filter = StringTable.GetString(12169);

				if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					this.selectPathTextBox.Text = this.saveFileDialog1.FileName;
					this.destinationType = StringTable.GetString(3291);
				}
			}
		}
	}
}
