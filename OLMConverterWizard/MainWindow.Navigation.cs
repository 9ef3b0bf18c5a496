/*
 * Moves a multi-step form forward and back, and starts the chosen conversion job. The Next handler
 * checks the current step. At the folder step it turns the checked tree paths into the source file
 * list. At the output step it either asks whether to stop a running job or starts the job that
 * selectedFormatIndex picks, on processWorker or on a new gThread. The handlers share currentStep,
 * srcMboxFiles, mailFileNames, gThread and isStopRequested. The two button labels set when a job
 * starts are what later clicks compare to tell a running job from an idle one. InitTvOntargetPanel
 * rebuilds the source tree root and hands the preview step to the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
    public partial class MainWindow : Form
    {
	/// <summary>
	/// At the Source step with an empty path, Next does nothing but warn. The folder step rebuilds
	/// the source lists and then falls through to the step increment. The output step or later does
	/// its work and returns before the increment. Any other step just moves forward.
	/// </summary>
	private void btnNext_Click(object sender, EventArgs e)
	{
					// Only the tab caption changes and a warning appears here. Every other path
					// sits in the else branch, so the step does not move.
					if (currentStep == (int)WizardStep.Source && this.notesIdPathTextBox.Text.Length == 0)
					{
						this.mainTabControl.SelectedTab.Text = StringTable.GetString(2453);
						string message = StringTable.GetString(2572);
                                            MessageBoxButtons buttons = MessageBoxButtons.OK;
                                            MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Warning);
					}
					else
					{
					if (currentStep == (int)WizardStep.Folders)
					{
						List<string> checkedFolders = getCheckedFolders(this.mailCursorTreeView.Nodes);
						// If no folder is checked, Next returns before the lists are cleared or
						// the step increments.
						if (checkedFolders.Count == 0)
						{
						string message = StringTable.GetString(2647);
                                                MessageBoxButtons buttons = MessageBoxButtons.OK;
                                                MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Warning);

							return;
						}
						// Both lists are rebuilt from scratch each time this step is left. Going
						// back and pressing Next again therefore never keeps entries from an
						// earlier selection.
						srcMboxFiles.Clear();
                                        mailFileNames.Clear();
						this.strSourceDirectory = this.notesIdPathTextBox.Text;
						this.ListSelectedPath = checkedFolders;
						// In automatic mode each checked path is cut back, one segment at a time,
						// until a prefix exists as a file. For example, C:\a\box.mbox\Inbox\Sub
						// fails the check, C:\a\box.mbox\Inbox fails, and C:\a\box.mbox exists, so
						// that file becomes the source. A path with no such prefix is dropped once
						// no separator is left.
						if (!ManuallySelectFilesChecked)
						{
							for (int pathIndex = 0; pathIndex < ListSelectedPath.Count; pathIndex++)
							{
								string SelectedPath = ListSelectedPath[pathIndex];
								bool pathExist = true, pathExistsAsFile = false;
								while (pathExist)
								{
									if (File.Exists(SelectedPath))
									{
										pathExistsAsFile = true;
										break;
									}
									else
									{
										int lastIndex = SelectedPath.LastIndexOf(Path.DirectorySeparatorChar);
										if (lastIndex == -1)
										{
											pathExist = false;
											break;
										}
										else
											SelectedPath = SelectedPath.Substring(0, lastIndex);
									}
								}
								// Several checked folders inside the same file reach the same
								// prefix. The file is added only once, compared with
								// case-sensitive string equality.
								if (pathExistsAsFile == true)
								{
									bool pathAlreadyExists = false;
									for (int j = 0; j < srcMboxFiles.Count; j++)
									{
										if (SelectedPath == srcMboxFiles[j].ToString())
										{
											pathAlreadyExists = true;
											break;
										}
									}
									if (pathAlreadyExists == false)
									{
										srcMboxFiles.Add(SelectedPath);
									}

									// Only the part after the last separator is kept, and it is
									// compared ignoring case. So "Box.mbox" and "box.mbox" in
									// different directories count as one name. Any exception here
									// is swallowed, and the next path is still processed.
									try
									{
										string mailFileName = string.Empty;
										int lastIndex = SelectedPath.LastIndexOf(Path.DirectorySeparatorChar);
										if (lastIndex != -1)
										{
											mailFileName = SelectedPath.Substring(lastIndex + 1);
											bool match = false;
											for (int cnt = 0; cnt < mailFileNames.Count; cnt++)
											{
												try
												{
													if (string.Equals(mailFileName, mailFileNames[cnt], StringComparison.OrdinalIgnoreCase))
													{
														match = true;
														break;
													}
												}
												catch { }
											}
											if (match == false)
												mailFileNames.Add(mailFileName);
										}
									}
									catch { }
								}
							}
						}
						else
						{
							// In manual mode the checked entries are added as they are, with no
							// existence check and no check for duplicates.
							for (int pathIndex = 0; pathIndex < ListSelectedPath.Count; pathIndex++)
							{
								string SelectedPath = ListSelectedPath[pathIndex];
								srcMboxFiles.Add(SelectedPath);
							}


							try
							{
								// mailFileNames gets one entry here: the last segment of the
								// source directory text. For example, C:\data\export gives
								// "export". Text with no separator adds nothing.
								string mailFileName = strSourceDirectory;
								int lastIndex = mailFileName.LastIndexOf(Path.DirectorySeparatorChar);
								if (lastIndex != -1)
								{
									mailFileName = mailFileName.Remove(0, lastIndex + 1);
									mailFileNames.Add(mailFileName);
								}
							}
							catch { }
						}
					}
					else if (currentStep >= (int)WizardStep.Output)
					{
						try
						{
							// The back button carries the label that this handler sets when it
							// starts a job. A match means a job is running, so Next becomes a
							// request to stop it rather than a new start.
							if (this.backToSettingButton.Text == StringTable.GetString(2815))
							{
								// The worker thread is paused while the Yes/No box is open and
								// resumed after the answer is stored in isStopRequested.
								if (gThread != null) gThread.Suspend();
								string message = StringTable.GetString(2824);
                                                MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                                DialogResult result = MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Question);
								if (result == System.Windows.Forms.DialogResult.Yes)
									isStopRequested = true;
								else
									isStopRequested = false;
								if (gThread != null) gThread.Resume();
							}
							else
							{
							mySourcePath = strSourceDirectory;
							// The progress bar gets one unit per source file. An empty list is
							// refused before anything starts.
							convertProgressBar.Maximum = srcMboxFiles.Count;
							if (srcMboxFiles.Count == 0)
							{

								string message = StringTable.GetString(2887);
                                                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                                                    MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Warning);
								return;
							}
							else
							{
								// The formats listed here run on processWorker, not on a dedicated
								// thread. Before it starts, the output path box is overwritten
								// with the current time. One format formats that time with a
								// different string-table pattern from the rest.
								if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2NSF_WITHOUT_EXTN ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_UXMSG2NSF_WITHOUT_EXTN ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2PST ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2PST_WITHOUT_EXTN ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MSG2NSF_WITHOUT_TYPE ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MSG2ODB_WITHOUT_TYPE ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MSG2PST_WITHOUT_TYPE ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_UXMSG2ODB_WITHOUT_EXTN ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_UXMSG2PST_WITHOUT_EXTN ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2ODB ||
								selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2ODB_WITHOUT_EXTN)
								{
									string convDate = string.Empty;
									if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2PST_WITHOUT_EXTN)
									{
										convDate = System.DateTime.Now.ToString(StringTable.GetString(2924));
									}
									else
									{
										convDate = System.DateTime.Now.ToString(StringTable.GetString(2935));
									}


									selectPathTextBox.Text = convDate;
									// The controls that shape the output are disabled, and the
									// buttons get their running labels. Later Next and Back clicks
									// rely on those labels to see that a job is active.
									showPasswordButton.Enabled = false;
									rdbTargetFolder.Enabled = false;
									rdbTargetFile.Enabled = false;

									backToSettingButton.Text = StringTable.GetString(2815);
									startConversionButton.Text = StringTable.GetString(2968);
									mailCursorUserNameTextBox.Enabled = false;
									notesPathTextBox.Enabled = false;
									Client = null;
									try
									{
										// The two text inputs are trimmed before the worker
										// starts. Any failure while trimming is ignored.
										mailCursorUserNameTextBox.Text = mailCursorUserNameTextBox.Text.Trim();
										notesPathTextBox.Text = notesPathTextBox.Text.Trim();

									}
									catch { }

									processWorker.RunWorkerAsync();
								}
								else
								{
									// Every remaining format needs a non-blank output path.
									// Otherwise a warning appears and nothing starts.
									if (selectPathTextBox.Text.Trim() != string.Empty)
									{
										// With either target radio button checked, ConvertFiles
										// runs whatever the format is. If the path does not exist
										// as a directory, one is created. When destinationType
										// matches string 3291 its parent is created, so
										// D:\out\result creates D:\out; otherwise D:\out\result
										// itself is created.
										if (rdbTargetFolder.Checked || rdbTargetFile.Checked)
										{
											if (!Directory.Exists(selectPathTextBox.Text))
												Directory.CreateDirectory(destinationType == StringTable.GetString(3291) ? Path.GetDirectoryName(selectPathTextBox.Text) : selectPathTextBox.Text);
											gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(ConvertFiles));
											// The labels change and navigation is disabled just
											// before the thread starts. Later clicks read these
											// labels to detect the running job.
											if (gThread != null)
											{
												backToSettingButton.Text = StringTable.GetString(2815);
												startConversionButton.Text = StringTable.GetString(2968);
												prevbutton.Enabled = false;
												showPasswordButton.Enabled = false;
												rdbTargetFolder.Enabled = false;
												rdbTargetFile.Enabled = false;
												mrgnxt.Enabled = false;
												mrgprev.Enabled = false;
											}
											gThread.Start();
										}
										else
										{
											// For this destination type, one thread entry point is
											// picked for each format through two separate if
											// chains, tested one after the other.
											if (destinationType == StringTable.GetString(2977))
											{
												// The target directory is created for every format
												// in this branch except CUBEXLOGS, which builds its
												// own working folder below.
												if (!Directory.Exists(selectPathTextBox.Text) && selectedFormatIndex != (int)CONTENTS_INFO.CONTENTS_CONVERT_CUBEXLOGS)
													Directory.CreateDirectory(selectPathTextBox.Text);

												if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2NSF ||
													selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_UXMSG2NSF)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(ConvertFiles));
												}
												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2UXMSG)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(MboxConversion));
												}
												else if(selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2EML)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(MBOX2EML));
												}
												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX2HTML ||
													selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_UXMSG2HTML)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(MBOX2HTML));
												}

												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_METAOUTLOOKMAILBOX2NSF)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(MboxWithoutExtnConversion));
												}
												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_NSF2MBOX)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(ConvertNSF2MBOX));
												}
												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_NSF2NSF)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(ConvertNSF2NSF));
												}

												if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_HTML2NSF)
												{
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(ConvertFiles));
												}
                                                                else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_NSF2ODB)
                                                                {
                                                                    gThread = new System.Threading.Thread(new System.Threading.ThreadStart(ConvertNSF2ODB));
                                                                }
                                                                else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_NSF2PST)
                                                                {
                                                                    gThread = new System.Threading.Thread(new System.Threading.ThreadStart(ConvertNSF2PST));
                                                                }
                                                                else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_BACKUP)
                                                                {
                                                                    // The backup report path is the chosen folder, a
                                                                    // separator, a timestamp and a table suffix. The
                                                                    // output itself goes into a subfolder that is
                                                                    // created and written back into the text box. For
                                                                    // example, with D:\bk the report is
                                                                    // D:\bk\<stamp><suffix> and the data goes to
                                                                    // D:\bk\<subfolder>.
                                                                    string strDate = System.DateTime.Now.ToString(StringTable.GetString(2994));
                                                                    strBackupReportPath = selectPathTextBox.Text;
                                                                    strBackupReportPath = strBackupReportPath + Path.DirectorySeparatorChar + strDate + StringTable.GetString(3018);
                                                                    selectPathTextBox.Text = Path.Combine(selectPathTextBox.Text, StringTable.GetString(3027));
                                                                    Directory.CreateDirectory(selectPathTextBox.Text);
                                                                    gThread = new System.Threading.Thread(new System.Threading.ThreadStart(BackupFunctionality));
                                                                }
												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_CUBEXLOGS)
												{
													// The log branch hides mrgnxt and its label. If no
													// logs were found, it warns and returns before any
													// file or thread is created.
													mrgnxt.Visible = false;
													mrgLabel.Visible = false;
													if (!bLogsFound)
													{
														string message = StringTable.GetString(3042);
														MessageBoxButtons buttons = MessageBoxButtons.OK;
														MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Warning);
														return;
													}
													// A file named LogFolder plus prefix plus timestamp
													// is created empty and closed. Then a directory is
													// created whose name is that same path followed by a
													// second table suffix. That directory becomes the
													// output path shown in the box.
													string strDate = System.DateTime.Now.ToString(StringTable.GetString(3230));
													strTempWorkingFolder = LogFolder + Path.DirectorySeparatorChar + StringTable.GetString(3263) + strDate;
													FileStream f = File.Create(strTempWorkingFolder);
													f.Close();
													string[] strArr = { LogFolder, Path.DirectorySeparatorChar.ToString(), StringTable.GetString(3263), strDate, StringTable.GetString(3282) };
													strTempWorkingFolder = string.Concat(strArr);
													Directory.CreateDirectory(strTempWorkingFolder);
													selectPathTextBox.Text = strTempWorkingFolder;
													gThread = new System.Threading.Thread(new
											System.Threading.ThreadStart(ConvertTelvarenLogs));
												}

												// Navigation is disabled and the running labels are
												// set only when a thread object exists. Start is
												// called right after.
												if (gThread != null)
												{
													backToSettingButton.Text = StringTable.GetString(2815);
													startConversionButton.Text = StringTable.GetString(2968);
													prevbutton.Enabled = false;
													mrgnxt.Enabled = false;
													mrgprev.Enabled = false;
												}
												gThread.Start();
											}
											else if (destinationType == StringTable.GetString(3291))
											{

												// For the other destination type only two formats
												// have an entry point: MBOX starts ClientBackUpLogic
												// and DOMINO starts DominoBakupLogic.
												if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_MBOX)
													gThread = new
											System.Threading.Thread(new
											System.Threading.ThreadStart(ClientBackUpLogic));
												else if (selectedFormatIndex == (int)CONTENTS_INFO.CONTENTS_CONVERT_DOMINO)
													gThread = new
											System.Threading.Thread(new System.Threading.ThreadStart(DominoBakupLogic));

												if (gThread != null)
												{
													backToSettingButton.Text = StringTable.GetString(2815);
													startConversionButton.Text = StringTable.GetString(2968);
													mrgnxt.Enabled = false;
													mrgprev.Enabled = false;
												}


												gThread.Start();
											}
										}

									}
									else
									{
										string message = StringTable.GetString(3304);
										MessageBoxButtons buttons = MessageBoxButtons.OK;
										MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Warning);
										return;
									}
								}
							}
							}
						}
						catch (Exception x)
						{
							MessageBox.Show(x.ToString());
						}
					// This return keeps the output step from reaching the increment below, so
					// repeated clicks stay on that step.
					return;
					}

					currentStep++;
					// Moving into the folder step with the checkbox on and restore-from-archive
					// set starts an archive restore instead of the normal step update.
					if (checkbox1.Checked && bRestoreFromArchive && currentStep == (int)WizardStep.Folders)
					{

						string strFolderToRestore = textbox1.Text;
						// If the restore folder is empty, the increment is undone, so the wizard
						// stays where it was.
						if (strFolderToRestore.Length == 0)
						{

							string message = StringTable.GetString(3357);
							System.Windows.Forms.MessageBox.Show(message, this.dialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
							currentStep--;
						}
						else
						{

							// Only the first file picked in openFileDialog1 is checked. FileNames
							// must hold at least one entry here.
							String[] files = openFileDialog1.FileNames;
							string fileInZipName = files[0];
							string strArchiveFileName = string.Empty;
							int lastindex = fileInZipName.LastIndexOf('\\');
							if (lastindex != -1)
							{
								strArchiveFileName = fileInZipName.Substring(lastindex + 1);
							}


							// The restore needs free space of at least four times the archive size
							// on the drive named by the first three characters of the folder. For
							// example, with "D:\restore" the drive is "D:\", and a 2 GB archive
							// needs 8 GB free. If the archive is empty or the check throws, the
							// check is skipped and the restore goes on.
							long filesize = 0;
							try
							{
								filesize = new FileInfo(fileInZipName).Length;
								if (filesize > 0)
								{
									filesize = filesize * 4;

									string drivename = strFolderToRestore.Substring(0, 3);

									long freediskspace = GetDriveFreeSpace(drivename);

									if (freediskspace < filesize)
									{
										string message = StringTable.GetString(3495);
										System.Windows.Forms.MessageBox.Show(message, this.dialogCaption,
											MessageBoxButtons.OK, MessageBoxIcon.Error);
										currentStep--;
										return;
									}
								}
							}
							catch
							{
							}



							// Both trees are emptied before mainWorker runs, so the restore loads
							// into empty trees.
							g_backup = false;
							if (archiveRootNode != null)
								archiveRootNode.Nodes.Clear();
							if (mailCursorTreeView != null)
								mailCursorTreeView.Nodes.Clear();
							initConfigGroupBox.Visible = true;
							line.Visible = true;
							initConfigGroupBox.BringToFront();
							mainWorker.RunWorkerAsync();
						}
					}
					else
					{
						// This is the normal path. Entering the folder step resets the trees and
						// the name list and starts mainWorker to fill the folder tree again. That
						// tree is what getCheckedFolders reads on the next click.
						UpdateWizardStep(currentStep);
						if (currentStep == (int)WizardStep.Folders)
						{
							g_backup = false;
							if (archiveRootNode != null)
								archiveRootNode.Nodes.Clear();
							if (mailCursorTreeView != null)
								mailCursorTreeView.Nodes.Clear();
							mailFileNames.Clear();
							initConfigGroupBox.Visible = true;
							line.Visible = true;
							mainWorker.RunWorkerAsync();
						}
					}
					}
        }

        /// <summary>
        /// There are three cases. If the start button shows its running label, the thread is paused
        /// while the user is asked whether to stop, and the answer goes into isStopRequested.
        /// Otherwise, while gThread holds any thread, even one that has finished, Back only shows a
        /// warning and the step stays. With no thread it asks for confirmation and then steps back
        /// one step.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
	{
					if (startConversionButton.Text == StringTable.GetString(2968))
					{
						if (gThread != null) gThread.Suspend();
						string message = StringTable.GetString(3753);
                                            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                            DialogResult result = MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
							isStopRequested = true;
						else
							isStopRequested = false;
						if (gThread != null) gThread.Resume();
					}
					else if (gThread != null)
					{
						// The thread is paused only while the warning is open, and only if it is
						// still alive.
						if (gThread.IsAlive) gThread.Suspend();
						string message = StringTable.GetString(3848);
						MessageBoxButtons buttons = MessageBoxButtons.OK;
						MessageBox.Show(message, this.dialogCaption, buttons, MessageBoxIcon.Warning);
						if (gThread.IsAlive) gThread.Resume();
					}
					else
					{
						string strBackMesg = StringTable.GetString(4030);
                                            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
                                            DialogResult result = MessageBox.Show(strBackMesg, this.dialogCaption, buttons, MessageBoxIcon.Question);
						if (result == DialogResult.Yes)
						{
							currentStep--;
							UpdateWizardStep(currentStep);
						}
					}
        }

        private void lnkWebsite_Click(object sender, EventArgs e)
	{
			try
			{
				Process.Start(new ProcessStartInfo(StringTable.GetString(4125)));
			}
			catch { } // no browser to open it: the window stays up
	}

        private void InitTvOntargetPanel()
	{
			// A new root named after the machine replaces any earlier one on each call. It uses
			// image 0, and the source node uses image 2.
			archiveRootNode = new TreeNode(System.Environment.MachineName, 0, 0);
			TreeNode sourceNode = null;

			sourceNode = new System.Windows.Forms.TreeNode(notesIdPathTextBox.Text, 2, 2);

			// The source node keeps the path in both Tag and Text. The single string-table child
			// gives it a child node, so the tree shows it as expandable.
			sourceNode.Tag = notesIdPathTextBox.Text;
			sourceNode.Text = notesIdPathTextBox.Text;
			sourceNode.Nodes.Add(StringTable.GetString(4184));
			archiveRootNode.Nodes.Add(sourceNode);

			// Invoke runs AddPreviewTreeNode on the form's UI thread and waits until it finishes.
			// That lets this method be called from a worker thread.
			Invoke(new System.Windows.Forms.MethodInvoker(AddPreviewTreeNode));
	}
	
}
}
