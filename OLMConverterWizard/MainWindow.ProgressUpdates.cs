/*
 * Shows a worker's progress on the wizard window, and loads the two mail libraries' license values
 * from the string table. Each update method checks InvokeRequired and, off the UI thread, calls
 * itself again through Invoke with the same argument; every exception is swallowed. Integer codes
 * pick the state: 0 resets for a new run, 1 marks a finished fetch or mailbox, -1 and -2 show
 * status messages, and other positive values move the progress bar. UpdateMailboxesFetching(0)
 * must run before UpdateMailboxesFetching(1), because the second call fills detailGridView by row
 * index from an empty grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
	public partial class MainWindow : Form
	{
		/// <summary>
		/// Shows the folder being copied. The path is cut to its last 50 characters with a
		/// string-table prefix, so a 70-character path loses its first 20. An empty path leaves the
		/// old text. A null path throws on Length, and the error is swallowed.
		/// </summary>
		private void UpdateFolderLabel(string folderPath)
		{
			try
			{
				// The panel and the label are checked for the UI thread separately, so each block
				// can marshal through Invoke on its own.
				if (convertSourceOptionPanel.InvokeRequired)
				{
					Invoke(new UpdateFolderLabelCallback(UpdateFolderLabel),
						new object[] { folderPath });
				}
				else
				{
					labCopyingFolder.Visible = true;
				}
			}
			catch
			{
			}

			try
			{
				if (!labCopyingFolder.InvokeRequired)
				{
					if (folderPath != "")
					{
						var displayPath = folderPath;
						var length = displayPath.Length;
						if (length > 50)
						{
							displayPath =
								displayPath.Remove(0,
									length - 50);
							displayPath = StringTable.GetString(4184) +
							              displayPath;
						}

						labCopyingFolder.Text = displayPath;
					}
				}
				else
				{
					Invoke(new UpdateFolderLabelCallback(UpdateFolderLabel),
						new object[] { folderPath });
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Applies a mailbox-fetch code. 0 clears the grid, the account list and the context menu.
		/// 1 builds the account list, fills the grid and moves to the results tab. -1 shows a
		/// message. Positive values also set the progress bar.
		/// </summary>
		private void UpdateMailboxesFetching(int progressValue)
		{
			try
			{
				if (convertSourceOptionPanel.InvokeRequired)
				{
					Invoke(new UpdateMailboxesFetchingCallback(UpdateMailboxesFetching),
						new object[] { progressValue });
				}
				else
				{
					convertProgressBar.Visible = true;
					convertTimeLabel.Visible = true;
					if (progressValue > 0)
					{
						// A value outside the bar's range throws here, and the outer catch then
						// skips the status handling below.
						convertProgressBar.Value = progressValue;
					}

					try
					{
						if (progressValue == 0)
						{
							convertTimeLabel.Visible = true;
							convertTimeLabel.Text =
								StringTable.GetString(12499);
							updateVersionButton.Enabled = false;
							detailGridView.Rows.Clear();
							accountNames.Clear();
							contextMenuStrip1.Items.Clear();
							// Sets the second grid column's header for format indexes 22, 23 and
							// 24. Other formats keep the header they already have.
							if (selectedFormatIndex == 22)
							{
								detailGridView.Columns[1].HeaderText =
									StringTable.GetString(12554);
							}
							else
							{
								if (selectedFormatIndex == 23 || selectedFormatIndex == 24)
								{
									detailGridView.Columns[1].HeaderText =
										StringTable.GetString(11144);
								}
							}
						}
						else
						{
							if (progressValue == 1)
							{
								var accountsSelected = new List<string>();
								var userNames = new List<string>();
								// The selection dialog is used only with 100 or more address-book
								// entries. Its lists are paired by index, so when one list is
								// shorter, the extra entry throws and is skipped.
								if (addressBookEntries.Length >= 100)
								{
									var searchWindow = new SearchMails(
										addressBookEntries,
										selectedFormatIndex);
									try
									{
										searchWindow.dialogCaption =
											dialogCaption;
										searchWindow.iListViewSelectedIndex =
											selectedFormatIndex;
									}
									catch
									{
									}

									searchWindow.ShowDialog();
									if (searchWindow.iButtonPressed == 2)
									{
										userNames = searchWindow.strUserName;
										accountsSelected = searchWindow.strAccountsSelected;
										for (var i = 0; i < userNames.Count; i++)
										{
											try
											{
												var entry = userNames[i] + StringTable.GetString(12587) +
												            accountsSelected[i] + StringTable.GetString(12592);
												accountNames.Add(entry);
											}
											catch
											{
											}
										}
									}
									searchWindow.Dispose();
								}

								// Fallback when the dialog was skipped, cancelled or gave nothing:
								// every address-book entry is used with its first e-mail address,
								// cut at the first comma. Entries without an address throw and are
								// dropped.
								if (accountNames.Count == 0)
								{
									for (var i = 0; i < addressBookEntries.Length; i++)
									{
										try
										{
											var address = ((Aspose.Email.MailAddress)addressBookEntries[i].EmailAddresses[0]).Address;
											var addressParts = address.Split(new char[] { ',' });
											var entry = addressBookEntries[i].DisplayName + StringTable.GetString(12587) +
											            addressParts[0] + StringTable.GetString(12592);
											accountNames.Add(entry);
										}
										catch
										{
										}
									}
								}

								// Removing the tab before inserting it at index 1 moves it to the
								// second position, or adds it if it was missing, before that tab
								// is selected.
								mainTabControl.TabPages.Remove(aboutTabPage);
								mainTabControl.TabPages.Insert(1, aboutTabPage);
								convertTimeLabel.Visible = false;
								convertTimeLabel.Text = "";
								convertProgressBar.Visible = false;
								mainTabControl.SelectedIndex = 1;
								updateVersionButton.Enabled = true;

								for (var i = 0; i < mailFileNames.Count; i++)
								{
									try
									{
										// Rows[i] assumes the grid started empty, which the
										// earlier call with code 0 makes sure of.
										detailGridView.Rows.Add();
										detailGridView.Rows[i].Cells[0].Value = mailFileNames[i];
										detailGridView.Rows[i].Cells[1].Value = StringTable.GetString(4184);
										detailGridView.Rows[i].Cells[2].Value = StringTable.GetString(11196);
									}
									catch
									{
									}
								}

								ToolStripMenuItem contextMenuItem = null;
								for (var i = 0; i < accountNames.Count; i++)
								{
									try
									{
										// Each account becomes a context-menu item. Clicking one
										// writes that account into the row named by the menu
										// strip's Tag.
										contextMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(accountNames[i]);
										contextMenuItem.Click += new EventHandler(ContextMenuItem_Click);
									}
									catch
									{
									}
								}

								// Pre-fills each row's account. An exact substring match wins and
								// stops the search, then a case-insensitive match does the same.
								// Otherwise the file name is cut at its first '@', or if there is
								// none at its first '.', so "report.pst" becomes "report". A match
								// on that shorter name is written without stopping, so a later
								// entry can overwrite it.
								for (var rowIndex = 0; rowIndex < mailFileNames.Count; rowIndex++)
								{
									try
									{
										var mailFile = mailFileNames[rowIndex];
										for (var entryIndex = 0; entryIndex < accountNames.Count; entryIndex++)
										{
											try
											{
												var entry = accountNames[entryIndex];
												// The name is reset on every entry because the
												// branch below may have shortened it.
												mailFile = mailFileNames[rowIndex];
												if (entry.Contains(mailFile))
												{
													detailGridView.Rows[rowIndex].Cells[1].Value = entry;
													break;
												}
												else if (entry.IndexOf(mailFile, 0, StringComparison.OrdinalIgnoreCase) != -1)
												{
													detailGridView.Rows[rowIndex].Cells[1].Value = entry;
													break;
												}
												else
												{
													var cutIndex = mailFile.IndexOf('@');
													if (cutIndex == -1)
													{
														cutIndex = mailFile.IndexOf('.');
													}

													if (cutIndex != -1)
													{
														mailFile = mailFile.Substring(0, cutIndex);
														if (entry.Contains(mailFile))
														{
															detailGridView.Rows[rowIndex].Cells[1].Value = entry;
														}
														else if (entry.IndexOf(mailFile, 0, StringComparison.OrdinalIgnoreCase) != -1)
														{
															detailGridView.Rows[rowIndex].Cells[1].Value = entry;
														}
													}
												}
											}
											catch
											{
											}
										}
									}
									catch
									{
									}
								}
							}
							else
							{
								if (progressValue == -1)
								{
									convertTimeLabel.Visible = true;
									convertTimeLabel.Text =
										StringTable.GetString(12595);
								}
							}
						}
					}
					catch (Exception)
					{
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows conversion progress for strCurrentMailbox. -1 and 0 show fixed messages, 1 shows a
		/// completion message, -2 changes no text, and any other value, negative values included,
		/// is shown as a number.
		/// </summary>
		private void UpdateGenericProgress(int progressValue)
		{
			try
			{
				if (convertSourceOptionPanel.InvokeRequired)
				{
					Invoke(new UpdateGenericProgressCallback(UpdateGenericProgress),
						new object[] { progressValue });
				}
				else
				{
					convertProgressBar.Visible = true;
					convertTimeLabel.Visible = true;
					labCopyingFolder.Visible = false;
					if (progressValue > 0)
					{
						convertProgressBar.Value = progressValue;
					}
				}
			}
			catch
			{
			}

			try
			{
				// This block runs again on the UI thread through Invoke, so the text update waits
				// for the visibility changes above.
				if (convertTimeLabel.InvokeRequired)
				{
					Invoke(new UpdateGenericProgressCallback(UpdateGenericProgress),
						new object[] { progressValue });
				}
				else
				{
					if (progressValue == -1)
					{
						convertTimeLabel.Visible = true;
						convertTimeLabel.Text =
							StringTable.GetString(12684);
					}
					else
					{
						if (progressValue == 0)
						{
							convertTimeLabel.Visible = true;
							convertTimeLabel.Text =
								StringTable.GetString(12743);
						}
						else
						{
							if (progressValue == 1)
							{
								convertTimeLabel.Visible = true;
								var text = string.Empty;
								text = text +
								       strCurrentMailbox + StringTable.GetString(12792) + StringTable.GetString(12799);
								convertTimeLabel.Text = text;
							}
							else
							{
								if (progressValue != -2)
								{
									convertTimeLabel.Visible = true;
									var text = string.Empty;
									text = string.Concat(text, strCurrentMailbox, StringTable.GetString(12792),
										progressValue.ToString(), StringTable.GetString(12840));
									convertTimeLabel.Text = text;
								}
							}
						}
					}
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows fetch progress. -1 and -2 show an error or status message and hide the bar. 0, 1
		/// and higher values update the message. Values below -2 only show the bar.
		/// </summary>
		private void UpdateFetchingProgress(int progressValue)
		{
			try
			{
				if (!convertSourceOptionPanel.InvokeRequired)
				{
					if (progressValue == -1)
					{
						convertTimeLabel.Visible = true;
						convertTimeLabel.Text =
							StringTable.GetString(12879);
						convertProgressBar.Visible = false;
					}
					else
					{
						if (progressValue == -2)
						{
							convertTimeLabel.Visible = true;
							convertTimeLabel.Text =
								StringTable.GetString(12958);
							convertProgressBar.Visible = false;
						}
						else
						{
							convertProgressBar.Visible = true;
							convertTimeLabel.Visible = true;
							if (progressValue > 0)
							{
								convertProgressBar.Value = progressValue;
							}
						}
					}
				}
				else
				{
					Invoke(new UpdateFetchingProgressCallback(UpdateFetchingProgress),
						new object[] { progressValue });
				}
			}
			catch
			{
			}

			// Repeats the -1 and -2 handling so that the label state is set in this block too, and
			// adds the messages for 0, 1 and higher values.
			try
			{
				if (!convertTimeLabel.InvokeRequired)
				{
					if (progressValue == -1)
					{
						convertTimeLabel.Visible = true;
						convertTimeLabel.Text =
							StringTable.GetString(12879);
						convertProgressBar.Visible = false;
					}
					else
					{
						if (progressValue == -2)
						{
							convertTimeLabel.Visible = true;
							convertTimeLabel.Text =
								StringTable.GetString(12958);
							convertProgressBar.Visible = false;
						}
						else
						{
							if (progressValue == 0)
							{
								convertTimeLabel.Visible = true;
								convertTimeLabel.Text =
									StringTable.GetString(12743);
							}
							else
							{
								if (progressValue == 1)
								{
									convertTimeLabel.Visible = true;
									var text = string.Empty;
									text = text +
									       StringTable.GetString(13033) + StringTable.GetString(13080);
									convertTimeLabel.Text = text;
								}
								else
								{
									if (progressValue > 1)
									{
										convertTimeLabel.Visible = true;
										var text = string.Empty;
										text = text +
										       StringTable.GetString(13101) + progressValue.ToString() + StringTable.GetString(13150);
										convertTimeLabel.Text = text;
									}
								}
							}
						}
					}
				}
				else
				{
					Invoke(new UpdateFetchingProgressCallback(UpdateFetchingProgress),
						new object[] { progressValue });
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Loads the license for each library in its own try, so a failure with the first does not
		/// stop the second.
		/// </summary>
		private void LoadLicense()
		{
			try
			{
				var encodedLicense =
					StringTable.GetString(13169);
				// The decoded text is turned back into UTF-8 bytes and wrapped in a stream,
				// because SetLicense is given a stream.
				var decodedBytes = Convert.FromBase64String(encodedLicense);
				var decodedLicense = System.Text.Encoding.UTF8.GetString(decodedBytes);
				var licenseBytes = System.Text.Encoding.UTF8.GetBytes(decodedLicense);
				var licenseStream =
					new MemoryStream(licenseBytes);

				var license =
					new Aspose.Email.License();
				license.SetLicense(licenseStream);
			}
			catch
			{
			}

			try
			{
				MailBee.Global.LicenseKey =
					StringTable.GetString(15779);
			}
			catch
			{
			}
		}

		private void UpdateServerFolder(string path)
		{
			try
			{
				if (!convertSourceOptionPanel.InvokeRequired)
				{
					selectPathTextBox.Text = path;
				}
				else
				{
					Invoke(new UpdateServerFolderCallback(UpdateServerFolder),
						new object[] { path });
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Resets the window after a fetch or export ends or stops. It clears the session, the
		/// running and stop flags and the path, and re-enables the controls.
		/// </summary>
		private void HideFetchingProgressBar()
		{
			try
			{
				if (convertSourceOptionPanel.InvokeRequired)
				{
					Invoke(new HideFetchingProgressBarCallback(HideFetchingProgressBar));
				}
				else
				{
					objNotesSession = null;
					selectPathTextBox.Text = string.Empty;
					updateVersionButton.Enabled = true;
					convertProgressBar.Visible = false;
					convertTimeLabel.Visible = false;
					labCopyingFolder.Visible = false;
					updateVersionButton.Text = StringTable.GetString(9628);
					backToMainButton.Text = StringTable.GetString(4367);
					bExportRunning = false;
					isStopRequested = false;
					button10.Enabled = true;
					// With either of these radio buttons checked, the method returns here. It
					// skips the picture and format handling and leaves bFetchingMailboxes
					// unchanged.
					if (manualRadioButton.Checked ||
						selectMonthRadioButton.Checked)
					{
						textBox1.Enabled = true;
						manualRadioButton.Enabled = true;
						selectMonthRadioButton.Enabled = true;
						selectPathTextBox.Enabled = true;
						showPasswordButton.Enabled = true;
						return;
					}

					// These formats hide the three pictures. Formats 18 to 28 pass through the
					// else branch here first, and the block below then hides several of the same
					// pictures again.
					if (selectedFormatIndex == 0 ||
						selectedFormatIndex == 4 ||
						selectedFormatIndex == 16 ||
						selectedFormatIndex == 13)
					{
						pictureBox22.Visible = false;
						pictureBox4.Visible = false;
						pictureBox6.Visible = false;
					}
					else
					{
						pictureBox22.Visible = true;
						if (!checkBoxAdvancedOptions.Checked) pictureBox4.Visible = true;
						pictureBox6.Visible = true;
						pictureBox22.Enabled = true;
					}

					// For format indexes 18 to 28, this branch drops Client, sets destinationType
					// from the string table and shows the label set in place of the path box.
					if (selectedFormatIndex == 18 ||
						selectedFormatIndex == 19 ||
						selectedFormatIndex == 20 ||
						selectedFormatIndex == 21 ||
						selectedFormatIndex == 22 ||
						selectedFormatIndex == 23 ||
						selectedFormatIndex == 24 ||
						selectedFormatIndex == 25 ||
						selectedFormatIndex == 26 ||
						selectedFormatIndex == 27 ||
						selectedFormatIndex == 28)
					{
						Client = null;
						destinationType =
							StringTable.GetString(2977);
						pictureBox22.Visible = false;
						pictureBox6.Visible = false;
						pictureBox18.Visible = false;
						pictureBox13.Visible = false;
						selectPathTextBox.Visible = false;
						showPasswordButton.Visible = false;
						label16.Visible = true;
						label11.Visible = true;
						label14.Visible = true;
						label8.Visible = true;
						label11.Enabled = true;
						label8.Enabled = true;
						label13.Enabled = true;
						label15.Enabled = true;
						pictureBox4.Visible = false;
					}
					else
					{
						if (selectedFormatIndex == 0)
						{
							pictureBox2.Visible = true;
						}
						else
						{
							pictureBox2.Visible = false;
						}
					}

					textBox1.Enabled = true;
					manualRadioButton.Enabled = true;
					selectMonthRadioButton.Enabled = true;
					selectPathTextBox.Enabled = true;
					showPasswordButton.Enabled = true;
					selectPathTextBox.Text = "";
					bFetchingMailboxes = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Writes the clicked menu text into the second cell of the row whose index is held in
		/// contextMenuStrip1.Tag. That Tag must hold an int, and this handler does not catch a
		/// failed cast or an index out of range.
		/// </summary>
		private void ContextMenuItem_Click(object sender,
			EventArgs e)
		{
			if (sender is ToolStripItem)
			{
				var menuItem = (ToolStripItem)sender;
				// A menu item whose text matches this string-table entry clears the cell instead
				// of writing text into it.
				if (menuItem.Text == StringTable.GetString(15858))
				{
					detailGridView.Rows[(int)contextMenuStrip1.Tag].Cells[1].Value = "";
				}
				else
					detailGridView.Rows[(int)contextMenuStrip1.Tag].Cells[1].Value =
						menuItem.Text;
			}
		}
	}
}
