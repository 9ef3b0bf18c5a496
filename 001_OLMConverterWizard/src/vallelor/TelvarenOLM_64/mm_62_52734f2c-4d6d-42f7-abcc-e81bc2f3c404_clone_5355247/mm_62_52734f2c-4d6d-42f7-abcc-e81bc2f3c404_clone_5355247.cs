using Aspose.Email.Clients.Imap;
using System.IO;
using System.Threading;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Resources;
using MessageBox = System.Windows.Forms.MessageBox;
using DString = System.String;

namespace OLMConverterWizard
{
	public partial class MainWindow : Form
	{
		public void GmailOption()
		{
			ImapClient client;
			DString message;
			DString targetFolder;
			DString domain;
			DString userName;

			if (c02720fd8549c5c20b5e8463c0998fbb1())
			{
				this.c880ba12f3a4e614aa6a414b89fb349b6 = 1;
				this.StartConversion();
				return;
			}

			client = null;
			this.c880ba12f3a4e614aa6a414b89fb349b6 = 0;

			try
			{
				if (this.c358e48030c3681bd1739c04a9124a3f7.Text.Trim() == string.Empty || this.c2945674f7bcfe6cb8b75fcd50ee03c75.Text.Trim() == string.Empty)
				{
					message = string.Empty;

					if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 18)
					{
						message = A.StringTable.GetString(16606);
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
					{
						message = A.StringTable.GetString(16701);
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
					{
						message = A.StringTable.GetString(16796);
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 25)
					{
						message = A.StringTable.GetString(16901);
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
					{
						message = A.StringTable.GetString(17000);
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
					{
						message = A.StringTable.GetString(17103);
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
					{
						message = A.StringTable.GetString(17218);
					}

					MessageBox.Show(message, this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					cc9f3fbd14583404a3e1591faa5d016b7();
					return;
				}

				targetFolder = this.c4ea954c60aa0934f12a4385b90e75bdf.Text;

				if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
				{
					targetFolder = this.c4ea954c60aa0934f12a4385b90e75bdf.Text;
					targetFolder = targetFolder.Replace(A.StringTable.GetString(17313), A.StringTable.GetString(11366));
					targetFolder = targetFolder.Replace(A.StringTable.GetString(17316), A.StringTable.GetString(11366));
				}

				try
				{
					c5d71b16b9a37eb6eb1dd73099bce2cce(-1);
					domain = string.Empty;

					if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 18 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 25)
					{
						domain = A.StringTable.GetString(17319);
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17340);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
					{
						domain = A.StringTable.GetString(17369);
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17390);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 21)
					{
						domain = A.StringTable.GetString(17429);
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17466);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
					{
						domain = "";
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17511);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
					{
						domain = "";
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17568);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
					{
						if (this.c437df424bd1471b7c8d25340f9456bfc.Text.Trim() == string.Empty || this.c23e575a76199fa2a2927ad3d1f4d93d3.Text.Trim() == string.Empty)
						{
							message = string.Empty;

							if (this.c437df424bd1471b7c8d25340f9456bfc.Text.Trim() == string.Empty)
							{
								message = A.StringTable.GetString(17631);
							}
							else
							{
								message = A.StringTable.GetString(17688);
							}

							MessageBox.Show(message, this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							cc9f3fbd14583404a3e1591faa5d016b7();
							return;
						}

						domain = "";
						this.c75ca56fb5f497acb5f734ebd66090fb2 = this.c437df424bd1471b7c8d25340f9456bfc.Text;
						int.TryParse(this.c23e575a76199fa2a2927ad3d1f4d93d3.Text, out this.ce34791d2586ff2486b4db6ae7bda6fc6);
					}

					this.c6b19ca4c7c34b151f8817a950432d758 = this.c358e48030c3681bd1739c04a9124a3f7.Text;
					this.ce398a8305da404d358de8a663e110d1d = this.c2945674f7bcfe6cb8b75fcd50ee03c75.Text;
					userName = this.c6b19ca4c7c34b151f8817a950432d758;

					if (this.c6b19ca4c7c34b151f8817a950432d758.ToLower().Trim().Contains(domain))
					{
						client = new ImapClient(this.c75ca56fb5f497acb5f734ebd66090fb2, this.ce34791d2586ff2486b4db6ae7bda6fc6, userName, this.ce398a8305da404d358de8a663e110d1d);
					}
					else
					{
						client = new ImapClient(this.c75ca56fb5f497acb5f734ebd66090fb2, this.ce34791d2586ff2486b4db6ae7bda6fc6, userName + domain, this.ce398a8305da404d358de8a663e110d1d);
						userName += domain;
					}

					client.Timeout = 40000;
					client.ConnectionTimeout = 40000;
					client.GetFolderInfo(A.StringTable.GetString(17960));

					if (this.c4ab9fc9363389c00a6f500760aa3c1a5 != 21)
					{
						if (!client.ExistFolder(targetFolder))
						{
							try
							{
								client.CreateFolder(targetFolder);
							}
							catch
							{
								targetFolder = A.StringTable.GetString(17764) + targetFolder;
								client.CreateFolder(targetFolder);
								c6f155677c18682e5f6efc38863ec3dd5(targetFolder);
								this.cd9610eb514415470077139863e9728fb = true;
							}
						}
					}

					client.Dispose();
					this.c6b19ca4c7c34b151f8817a950432d758 = userName;
				}
				catch
				{
					if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 26)
					{
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17777);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}
					else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 27)
					{
						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17834);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;
					}

					try
					{
						targetFolder = this.c4ea954c60aa0934f12a4385b90e75bdf.Text;
						client.Dispose();
						client = new ImapClient(this.c75ca56fb5f497acb5f734ebd66090fb2, this.ce34791d2586ff2486b4db6ae7bda6fc6, this.c6b19ca4c7c34b151f8817a950432d758, this.ce398a8305da404d358de8a663e110d1d);
						client.Timeout = 15000;
						client.ConnectionTimeout = 15000;
						client.GetFolderInfo(A.StringTable.GetString(17960));

						if (this.c4ab9fc9363389c00a6f500760aa3c1a5 != 21)
						{
							if (!client.ExistFolder(targetFolder))
							{
								try
								{
									client.CreateFolder(targetFolder);
								}
								catch
								{
									targetFolder = A.StringTable.GetString(17764) + targetFolder;
									client.CreateFolder(targetFolder);
									c6f155677c18682e5f6efc38863ec3dd5(targetFolder);
									this.cd9610eb514415470077139863e9728fb = true;
								}
							}
						}

						client.Dispose();
					}
					catch
					{
						if (this.c4ab9fc9363389c00a6f500760aa3c1a5 != 27)
						{
							if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 18 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 25)
							{
								MessageBox.Show(A.StringTable.GetString(17971), this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
							{
								MessageBox.Show(A.StringTable.GetString(18411), this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 21 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 26 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 27 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
							{
								MessageBox.Show(A.StringTable.GetString(18917), this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}

							cc9f3fbd14583404a3e1591faa5d016b7();
							return;
						}

						this.c75ca56fb5f497acb5f734ebd66090fb2 = A.StringTable.GetString(17897);
						this.ce34791d2586ff2486b4db6ae7bda6fc6 = 993;

						try
						{
							targetFolder = this.c4ea954c60aa0934f12a4385b90e75bdf.Text;
							client.Dispose();
							client = new ImapClient(this.c75ca56fb5f497acb5f734ebd66090fb2, this.ce34791d2586ff2486b4db6ae7bda6fc6, this.c6b19ca4c7c34b151f8817a950432d758, this.ce398a8305da404d358de8a663e110d1d);
							client.Timeout = 15000;
							client.ConnectionTimeout = 15000;
							client.GetFolderInfo(A.StringTable.GetString(17960));

							if (!client.ExistFolder(targetFolder))
							{
								try
								{
									client.CreateFolder(targetFolder);
								}
								catch
								{
									targetFolder = A.StringTable.GetString(17764) + targetFolder;
									client.CreateFolder(targetFolder);
									c6f155677c18682e5f6efc38863ec3dd5(targetFolder);
									this.cd9610eb514415470077139863e9728fb = true;
								}
							}

							client.Dispose();
						}
						catch
						{
							if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 18 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 25)
							{
								MessageBox.Show(A.StringTable.GetString(17971), this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 20)
							{
								MessageBox.Show(A.StringTable.GetString(18411), this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}
							else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 21 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 26 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 27 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
							{
								MessageBox.Show(A.StringTable.GetString(18917), this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							}

							cc9f3fbd14583404a3e1591faa5d016b7();
							return;
						}
					}
				}

				this.StartConversion();
			}
			catch
			{
				message = A.StringTable.GetString(16221);
				MessageBox.Show(message, this.c2f681c87268684a98493c611a4f9f679, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				cc9f3fbd14583404a3e1591faa5d016b7();
			}
		}

		private void StartConversion()
		{
			try
			{
				if (this.cd219254ea0795b1e104a13bfb4bc45be.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(this.StartConversion), new object[0]);
				}
				else
				{
					this.cb755b25211f9b3a679b2f7a2d7b1589f.Enabled = true;
					this.c4647487efed9d593020c520830883c59 = new Thread(new ThreadStart(c9df9c3801a323f0a14c39dea5296a9cc));

					if (this.c4647487efed9d593020c520830883c59 != null)
					{
						this.cb755b25211f9b3a679b2f7a2d7b1589f.Text = A.StringTable.GetString(2815);
						this.cfb780245324dbe759d693ae8ea8b1c4d.Text = A.StringTable.GetString(2968);
						this.c358e48030c3681bd1739c04a9124a3f7.Enabled = false;
						this.c2945674f7bcfe6cb8b75fcd50ee03c75.Enabled = false;
						this.c437df424bd1471b7c8d25340f9456bfc.Enabled = false;
						this.c23e575a76199fa2a2927ad3d1f4d93d3.Enabled = false;
					}

					this.c4647487efed9d593020c520830883c59.Start();
				}
			}
			catch
			{
				cc9f3fbd14583404a3e1591faa5d016b7();
			}
		}

		private void ConvertWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 18 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 20 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 21 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 25 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 26 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 27 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 28)
				{
					this.GmailOption();
				}
				else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 19 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 22)
				{
					Office365Option();
				}
				else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 23 || this.c4ab9fc9363389c00a6f500760aa3c1a5 == 24)
				{
					ExchangeServerOption();
				}
			}
			catch
			{
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			DString stamp;
			DString path;
			DString fileName;
			DString baseName;
			int slashIndex;

			if (this.ce75ef1dbfbc2910ddcd50f3a2e80ebac.Checked || this.c81638f17f858d3aadcf3e2ee47249229.Checked)
			{
				this.c4ea954c60aa0934f12a4385b90e75bdf.Text = string.Empty;
				this.c54f4c0cbe61d3ca588268c7660b26bed.SelectedPath = string.Empty;

				if (this.c54f4c0cbe61d3ca588268c7660b26bed.ShowDialog() == DialogResult.OK)
				{
					stamp = DateTime.Now.ToString(A.StringTable.GetString(2935));
					path = this.c54f4c0cbe61d3ca588268c7660b26bed.SelectedPath;
					path += string.Concat(A.StringTable.GetString(12476), stamp);
					Directory.CreateDirectory(path);
					this.c4ea954c60aa0934f12a4385b90e75bdf.Text = path;
					this.c3de2910496916a17f6595cc40064e467 = A.StringTable.GetString(2977);
				}
			}
			else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 != 0 && this.c4ab9fc9363389c00a6f500760aa3c1a5 != 15)
			{
				if (this.c54f4c0cbe61d3ca588268c7660b26bed.ShowDialog() == DialogResult.OK)
				{
					stamp = DateTime.Now.ToString(A.StringTable.GetString(2935));
					path = this.c54f4c0cbe61d3ca588268c7660b26bed.SelectedPath;
					path += string.Concat(A.StringTable.GetString(12476), stamp);
					Directory.CreateDirectory(path);
					this.c4ea954c60aa0934f12a4385b90e75bdf.Text = path;
					this.c3de2910496916a17f6595cc40064e467 = A.StringTable.GetString(2977);
				}
			}
			else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 0)
			{
				fileName = string.Empty;
				stamp = DateTime.Now.ToString(A.StringTable.GetString(2935));

				if (this.srcMboxFiles.Count == 1)
				{
					baseName = string.Empty;
					slashIndex = this.srcMboxFiles[0].ToString().LastIndexOf('\\');

					if (slashIndex != -1)
					{
						baseName = this.srcMboxFiles[0].ToString().Substring(slashIndex + 1);

						if (!this.c9a6ca3300101bb08d0ea5d0905f4a7f4)
						{
							baseName = baseName.Substring(0, baseName.Length - 4);
						}

						fileName = stamp + A.StringTable.GetString(11366) + baseName;
						this.c04f236a5b85e02d02da83cd3114fac39.FileName = fileName;
					}
				}
				else if (this.c6f5549779bf38b61b55a94ca8955c203.Checked)
				{
					fileName = stamp;
					this.c04f236a5b85e02d02da83cd3114fac39.FileName = fileName;
				}
				else
				{
					fileName = A.StringTable.GetString(11378) + stamp;
					this.c04f236a5b85e02d02da83cd3114fac39.FileName = fileName;
				}

				this.c04f236a5b85e02d02da83cd3114fac39.Filter = A.StringTable.GetString(11013);

				if (this.c04f236a5b85e02d02da83cd3114fac39.ShowDialog() == DialogResult.OK)
				{
					slashIndex = this.c04f236a5b85e02d02da83cd3114fac39.FileName.LastIndexOf('\\');

					if (slashIndex != -1)
					{
						this.c04f236a5b85e02d02da83cd3114fac39.InitialDirectory = this.c04f236a5b85e02d02da83cd3114fac39.FileName.Substring(0, slashIndex);
					}

					this.c4ea954c60aa0934f12a4385b90e75bdf.Text = this.c04f236a5b85e02d02da83cd3114fac39.FileName;
					this.c04f236a5b85e02d02da83cd3114fac39.FileName = fileName;
					this.c3de2910496916a17f6595cc40064e467 = A.StringTable.GetString(3291);
				}
			}
			else if (this.c4ab9fc9363389c00a6f500760aa3c1a5 == 15)
			{
				stamp = DateTime.Now.ToString(A.StringTable.GetString(3230));
				fileName = A.StringTable.GetString(11378) + stamp;
				this.c04f236a5b85e02d02da83cd3114fac39.FileName = fileName;
				this.c04f236a5b85e02d02da83cd3114fac39.Filter = A.StringTable.GetString(12169);

				if (this.c04f236a5b85e02d02da83cd3114fac39.ShowDialog() == DialogResult.OK)
				{
					this.c4ea954c60aa0934f12a4385b90e75bdf.Text = this.c04f236a5b85e02d02da83cd3114fac39.FileName;
					this.c3de2910496916a17f6595cc40064e467 = A.StringTable.GetString(3291);
				}
			}
		}
	}
}
