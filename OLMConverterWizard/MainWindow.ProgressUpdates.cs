using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Resources;

namespace OLMConverterWizard
{
	public partial class MainWindow : Form
	{
		private void UpdateFolderLabel(string folderPath)
		{
			// Try-Catch
			try
			{
				// InvokeRequired
				var r = convertSourceOptionPanel.InvokeRequired;
				if (r)
				{
					// Invoke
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

			// Try-Catch
			try
			{
				// InvokeRequired
				var r = !labCopyingFolder.InvokeRequired;
				if (r)
				{
					if (folderPath != "")
					{
						// String
						var displayPath = folderPath;
						// Length
						var length = displayPath.Length;
						if (length > 50)
						{
							// Remove
							displayPath =
								displayPath.Remove(0,
									length - 50);
							displayPath = StringTable.GetString(4184) +
							              displayPath;
						}

						// Text
						labCopyingFolder.Text = displayPath;
					}
				}
				else
				{
					// Invoke
					Invoke(new UpdateFolderLabelCallback(UpdateFolderLabel),
						new object[] { folderPath });
				}
			}
			catch
			{
			}
		}

		private void UpdateMailboxesFetching(int progressValue)
		{
			// Try-Catch
			try
			{
				// InvokeRequired
				var r = convertSourceOptionPanel.InvokeRequired;
				if (r)
				{
					// Invoke
					Invoke(new UpdateMailboxesFetchingCallback(UpdateMailboxesFetching),
						new object[] { progressValue });
				}
				else
				{
					// Visible
					convertProgressBar.Visible = true;
					// Visible
					convertTimeLabel.Visible = true;
					// <=
					r = progressValue <= 0;
					if (!r)
					{
						// Value
						convertProgressBar.Value = progressValue;
					}

					// Try-Catch
					try
					{
						// ==
						r = progressValue == 0;
						if (r)
						{
							// Visible
							convertTimeLabel.Visible = true;
							// Text
							convertTimeLabel.Text =
								StringTable.GetString(12499);
							// Enabled
							updateVersionButton.Enabled = false;
							// Rows
							detailGridView.Rows.Clear();
							// Clear
							arayaccnamesforIBMnotes4564.Clear();
							// Items
							contextMenuStrip1.Items.Clear();
							// ==
							r = selectedFormatIndex == 22;
							if (r)
							{
								// HeaderText
								detailGridView.Columns[1].HeaderText =
									StringTable.GetString(12554);
							}
							else
							{
								// ==
								r = selectedFormatIndex == 23 || selectedFormatIndex == 24;
								if (r)
								{
									// HeaderText
									detailGridView.Columns[1].HeaderText =
										StringTable.GetString(11144);
								}
							}
						}
						else
						{
							// ==
							r = progressValue == 1;
							if (r)
							{
								// strAccountsAvailable
								var accountsSelected = new List<string>();
								// strNames
								var userNames = new List<string>();
								// Length
								r = addressBookEntries.Length < 100;
								if (!r)
								{
									// window
									var searchWindow = new SearchMails(
										addressBookEntries,
										selectedFormatIndex);
									// Try-Catch
									try
									{
										// dialogCaption
										searchWindow.dialogCaption =
											dialogCaption;
										// iListViewSelectedIndex
										searchWindow.iListViewSelectedIndex =
											selectedFormatIndex;
									}
									catch
									{
									}

									// Show
									searchWindow.ShowDialog();
									// ==
									r = searchWindow.iButtonPressed == 2;
									if (r)
									{
										userNames = searchWindow.strUserName;
										accountsSelected = searchWindow.strAccountsSelected;
										for (var i = 0; i < userNames.Count; i++)
										{
											try
											{
												var entry = userNames[i] + StringTable.GetString(12587) +
												            accountsSelected[i] + StringTable.GetString(12592);
												arayaccnamesforIBMnotes4564.Add(entry);
											}
											catch
											{
											}
										}
									}
									searchWindow.Dispose();
								}

								// Count
								r = arayaccnamesforIBMnotes4564.Count == 0;
								if (r)
								{
									for (var i = 0; i < addressBookEntries.Length; i++)
									{
										try
										{
											var address = ((Aspose.Email.MailAddress)addressBookEntries[i].EmailAddresses[0]).Address;
											var addressParts = address.Split(new char[] { ',' });
											var entry = addressBookEntries[i].DisplayName + StringTable.GetString(12587) +
											            addressParts[0] + StringTable.GetString(12592);
											arayaccnamesforIBMnotes4564.Add(entry);
										}
										catch
										{
										}
									}
								}

								// Remove
								mainTabControl.TabPages.Remove(aboutTabPage);
								// Insert
								mainTabControl.TabPages.Insert(1, aboutTabPage);
								// Visible
								convertTimeLabel.Visible = false;
								// Text
								convertTimeLabel.Text = "";
								// Visible
								convertProgressBar.Visible = false;
								// SelectedIndex
								mainTabControl.SelectedIndex = 1;
								// Enabled
								updateVersionButton.Enabled = true;

								for (var i = 0; i < mailFileNames.Count; i++)
								{
									try
									{
										detailGridView.Rows.Add();
										detailGridView.Rows[i].Cells[0].Value = mailFileNames[i];
										detailGridView.Rows[i].Cells[1].Value = StringTable.GetString(4184);
										detailGridView.Rows[i].Cells[2].Value = StringTable.GetString(11196);
									}
									catch
									{
									}
								}

								// contextMenuItem
								ToolStripMenuItem contextMenuItem = null;
								for (var i = 0; i < arayaccnamesforIBMnotes4564.Count; i++)
								{
									try
									{
										contextMenuItem = (ToolStripMenuItem)contextMenuStrip1.Items.Add(arayaccnamesforIBMnotes4564[i]);
										contextMenuItem.Click += new EventHandler(ContextMenuItem_Click);
									}
									catch
									{
									}
								}

								for (var rowIndex = 0; rowIndex < mailFileNames.Count; rowIndex++)
								{
									try
									{
										var mailFile = mailFileNames[rowIndex];
										for (var entryIndex = 0; entryIndex < arayaccnamesforIBMnotes4564.Count; entryIndex++)
										{
											try
											{
												var entry = arayaccnamesforIBMnotes4564[entryIndex];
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
								// ==
								r = progressValue == -1;
								if (r)
								{
									// Visible
									convertTimeLabel.Visible = true;
									// Text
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

		private void UpdateGenericProgress(int progressValue)
		{
			// Try-Catch
			try
			{
				// InvokeRequired
				var r = convertSourceOptionPanel.InvokeRequired;
				if (r)
				{
					// Invoke
					Invoke(new UpdateGenericProgressCallback(UpdateGenericProgress),
						new object[] { progressValue });
				}
				else
				{
					// Visible
					convertProgressBar.Visible = true;
					// Visible
					convertTimeLabel.Visible = true;
					// Visible
					labCopyingFolder.Visible = false;
					// <=
					r = progressValue <= 0;
					if (!r)
					{
						// Value
						convertProgressBar.Value = progressValue;
					}
				}
			}
			catch
			{
			}

			// Try-Catch
			try
			{
				// InvokeRequired
				var r = convertTimeLabel.InvokeRequired;
				if (r)
				{
					// Invoke
					Invoke(new UpdateGenericProgressCallback(UpdateGenericProgress),
						new object[] { progressValue });
				}
				else
				{
					// ==
					r = progressValue == -1;
					if (r)
					{
						// Visible
						convertTimeLabel.Visible = true;
						// Text
						convertTimeLabel.Text =
							StringTable.GetString(12684);
					}
					else
					{
						// ==
						r = progressValue == 0;
						if (r)
						{
							// Visible
							convertTimeLabel.Visible = true;
							// Text
							convertTimeLabel.Text =
								StringTable.GetString(12743);
						}
						else
						{
							// ==
							r = progressValue == 1;
							if (r)
							{
								// Visible
								convertTimeLabel.Visible = true;
								// t
								var text = string.Empty;
								// t
								text = text +
								       strCurrentMailbox + StringTable.GetString(12792) + StringTable.GetString(12799);
								// Text
								convertTimeLabel.Text = text;
							}
							else
							{
								// ==
								r = progressValue == -2;
								if (!r)
								{
									// Visible
									convertTimeLabel.Visible = true;
									// t
									var text = string.Empty;
									// t
									text = string.Concat(text, strCurrentMailbox, StringTable.GetString(12792),
										progressValue.ToString(), StringTable.GetString(12840));
									// Text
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

		private void UpdateFetchingProgress(int progressValue)
		{
			// Try-Catch
			try
			{
				// InvokeRequired
				var r = !convertSourceOptionPanel.InvokeRequired;
				if (r)
				{
					// ==
					r = progressValue == -1;
					if (r)
					{
						// Visible
						convertTimeLabel.Visible = true;
						// Text
						convertTimeLabel.Text =
							StringTable.GetString(12879);
						// Visible
						convertProgressBar.Visible = false;
					}
					else
					{
						// ==
						r = progressValue == -2;
						if (r)
						{
							// Visible
							convertTimeLabel.Visible = true;
							// Text
							convertTimeLabel.Text =
								StringTable.GetString(12958);
							// Visible
							convertProgressBar.Visible = false;
						}
						else
						{
							// Visible
							convertProgressBar.Visible = true;
							// Visible
							convertTimeLabel.Visible = true;
							// <=
							r = progressValue <= 0;
							if (!r)
							{
								// Value
								convertProgressBar.Value = progressValue;
							}
						}
					}
				}
				else
				{
					// Invoke
					Invoke(new UpdateFetchingProgressCallback(UpdateFetchingProgress),
						new object[] { progressValue });
				}
			}
			catch
			{
			}

			// Try-Catch
			try
			{
				// InvokeRequired
				var r = !convertTimeLabel.InvokeRequired;
				if (r)
				{
					// ==
					r = progressValue == -1;
					if (r)
					{
						// Visible
						convertTimeLabel.Visible = true;
						// Text
						convertTimeLabel.Text =
							StringTable.GetString(12879);
						// Visible
						convertProgressBar.Visible = false;
					}
					else
					{
						// ==
						r = progressValue == -2;
						if (r)
						{
							// Visible
							convertTimeLabel.Visible = true;
							// Text
							convertTimeLabel.Text =
								StringTable.GetString(12958);
							// Visible
							convertProgressBar.Visible = false;
						}
						else
						{
							// ==
							r = progressValue == 0;
							if (r)
							{
								// Visible
								convertTimeLabel.Visible = true;
								// Text
								convertTimeLabel.Text =
									StringTable.GetString(12743);
							}
							else
							{
								// ==
								r = progressValue == 1;
								if (r)
								{
									// Visible
									convertTimeLabel.Visible = true;
									// t
									var text = string.Empty;
									// t
									text = text +
									       StringTable.GetString(13033) + StringTable.GetString(13080);
									// Text
									convertTimeLabel.Text = text;
								}
								else
								{
									// >
									r = progressValue > 1;
									if (r)
									{
										// Visible
										convertTimeLabel.Visible = true;
										// t
										var text = string.Empty;
										// t
										text = text +
										       StringTable.GetString(13101) + progressValue.ToString() + StringTable.GetString(13150);
										// Text
										convertTimeLabel.Text = text;
									}
								}
							}
						}
					}
				}
				else
				{
					// Invoke
					Invoke(new UpdateFetchingProgressCallback(UpdateFetchingProgress),
						new object[] { progressValue });
				}
			}
			catch
			{
			}
		}

		private void LoadLicense()
		{
			// Try-Catch
			try
			{
				// cEncoded
				var encodedLicense =
					StringTable.GetString(13169);
				// decodedBytes
				var decodedBytes = Convert.FromBase64String(encodedLicense);
				// cDecoded
				var decodedLicense = System.Text.Encoding.UTF8.GetString(decodedBytes);
				// bytes
				var licenseBytes = System.Text.Encoding.UTF8.GetBytes(decodedLicense);
				// stream
				var licenseStream =
					new MemoryStream(licenseBytes);

				// license
				var license =
					new Aspose.Email.License();
				// SetLicense
				license.SetLicense(licenseStream);
			}
			catch
			{
			}

			// Try-Catch
			try
			{
				// Mime
				MailBee.Global.LicenseKey =
					StringTable.GetString(15779);
			}
			catch
			{
			}
		}

		private void UpdateServerFolder(string path)
		{
			// Try-Catch
			try
			{
				// InvokeRequired
				var r = !convertSourceOptionPanel.InvokeRequired;
				if (r)
				{
					// Text
					selectPathTextBox.Text = path;
				}
				else
				{
					// Invoke
					Invoke(new UpdateServerFolderCallback(UpdateServerFolder),
						new object[] { path });
				}
			}
			catch
			{
			}
		}

		private void HideFetchingProgressBar()
		{
			// Try-Catch
			try
			{
				// InvokeRequired
				var r = convertSourceOptionPanel.InvokeRequired;
				if (r)
				{
					// Invoke
					Invoke(new HideFetchingProgressBarCallback(HideFetchingProgressBar));
				}
				else
				{
					objNotesSession = null;
					// Text
					selectPathTextBox.Text = string.Empty;
					// Enabled
					updateVersionButton.Enabled = true;
					// Visible
					convertProgressBar.Visible = false;
					// Visible
					convertTimeLabel.Visible = false;
					// Visible
					labCopyingFolder.Visible = false;
					// Text
					updateVersionButton.Text = StringTable.GetString(9628);
					// Text
					backToMainButton.Text = StringTable.GetString(4367);
					bExportRunning = false;
					isStopRequested = false;
					// Enabled
					button10.Enabled = true;
					// ==
					r =
						!manualRadioButton.Checked &&
						!selectMonthRadioButton.Checked;
					if (!r)
					{
						// Enabled
						textBox1.Enabled = true;
						// Enabled
						manualRadioButton.Enabled = true;
						// Enabled
						selectMonthRadioButton.Enabled = true;
						// Enabled
						selectPathTextBox.Enabled = true;
						// Enabled
						showPasswordButton.Enabled = true;
						return;
					}

					// ==
					r =
						selectedFormatIndex != 0 &&
						selectedFormatIndex != 4 &&
						selectedFormatIndex != 16 &&
						selectedFormatIndex != 13;
					if (!r)
					{
						// Visible
						pictureBox22.Visible = false;
						// Visible
						pictureBox4.Visible = false;
						pictureBox6.Visible = false;
					}
					else
					{
						// Visible
						pictureBox22.Visible = true;
						// ==
						r = checkBoxAdvancedOptions.Checked;
						if (!r) pictureBox4.Visible = true;
						pictureBox6.Visible = true;
						// Enabled
						pictureBox22.Enabled = true;
					}

					// ==
					r =
						selectedFormatIndex != 18 &&
						selectedFormatIndex != 19 &&
						selectedFormatIndex != 20 &&
						selectedFormatIndex != 21 &&
						selectedFormatIndex != 22 &&
						selectedFormatIndex != 23 &&
						selectedFormatIndex != 24 &&
						selectedFormatIndex != 25 &&
						selectedFormatIndex != 26 &&
						selectedFormatIndex != 27 &&
						selectedFormatIndex != 28;
					if (!r)
					{
						// Client
						Client = null;
						// destinationType
						destinationType =
							StringTable.GetString(2977);
						// Visible
						pictureBox22.Visible = false;
						// Visible
						pictureBox6.Visible = false;
						// Visible
						pictureBox18.Visible = false;
						// Visible
						pictureBox13.Visible = false;
						// Visible
						selectPathTextBox.Visible = false;
						// Visible
						showPasswordButton.Visible = false;
						// Visible
						label16.Visible = true;
						// Visible
						label11.Visible = true;
						// Visible
						label14.Visible = true;
						// Visible
						label8.Visible = true;
						// Enabled
						label11.Enabled = true;
						// Enabled
						label8.Enabled = true;
						// Enabled
						label13.Enabled = true;
						// Enabled
						label15.Enabled = true;
						// Visible
						pictureBox4.Visible = false;
					}
					else
					{
						// ==
						r = selectedFormatIndex == 0;
						if (r)
						{
							// Visible
							pictureBox2.Visible = true;
						}
						else
						{
							// Visible
							pictureBox2.Visible = false;
						}
					}

					// Enabled
					textBox1.Enabled = true;
					// Enabled
					manualRadioButton.Enabled = true;
					// Enabled
					selectMonthRadioButton.Enabled = true;
					// Enabled
					selectPathTextBox.Enabled = true;
					// Enabled
					showPasswordButton.Enabled = true;
					// Text
					selectPathTextBox.Text = "";
					bFetchingMailboxes = false;
				}
			}
			catch
			{
			}
		}

		private void ContextMenuItem_Click(object sender,
			EventArgs e)
		{
			// ==
			var r = sender is ToolStripItem;
			if (r)
			{
				// tssi
				var menuItem = (ToolStripItem)sender;
				// ==
				r = menuItem.Text == StringTable.GetString(15858);
				if (r)
				{
					// Rows
					detailGridView.Rows[(int)contextMenuStrip1.Tag].Cells[1].Value = "";
				}
				else
					// Value
					detailGridView.Rows[(int)contextMenuStrip1.Tag].Cells[1].Value =
						menuItem.Text;
			}
		}
	}
}
