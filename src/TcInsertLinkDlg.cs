/*
 * A dialog that edits a resource item's title and attached file. The constructor fills the text
 * boxes from the item. Add File keeps the chosen file's full path in lstrFile and shows only its
 * name. Add checks the fields, calls tcUpdateStacks for the current page, writes title, file name,
 * time and editor onto the item, starts tcCopyFile on a new thread and closes. tcCopyFile copies
 * from lstrFile into the Resources folder under the current directory, so the item stores only a
 * bare file name.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace ALVAZA
{
	public class TcInsertLinkDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox2;
		public System.Windows.Forms.TextBox ltxtURL;
		private System.Windows.Forms.Button lbtnAddFile;
		private System.Windows.Forms.Button lbtnCancel;
		private System.Windows.Forms.Button lbtnClear;
		private System.Windows.Forms.Button lbtnSave;
		/// <summary>
		/// Full path of the picked file and the copy source; null until a file is chosen, and set
		/// to "" by Clear or by choosing the URL option.
		/// </summary>
		private string lstrFile;
		public System.Windows.Forms.RadioButton loptURL;
		public System.Windows.Forms.RadioButton loptFileAtt;
		private System.Windows.Forms.Label label2;
		public System.Windows.Forms.TextBox ltxtTitle;
		public System.Windows.Forms.TextBox ltxtFileName;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// The item passed in; Add writes its fields in place, so the caller sees the edits through
		/// its own reference.
		/// </summary>
		private TcStoreResourceItem lobjCurrentResItem;

		private System.ComponentModel.Container components = null;

		public TcInsertLinkDlg(TcStoreResourceItem tobjResItem)
		{
			InitializeComponent();
			this.lobjCurrentResItem = tobjResItem;
			
			this.ltxtTitle.Text = tobjResItem._Title;

			// A link item shows its path in both the URL and file name boxes; any other item
			// forces file attachment mode and disables the URL option.
			if(tobjResItem._Link)
			{
				if(tobjResItem._LinkPath != "")
					this.ltxtURL.Text = tobjResItem._LinkPath;

				this.ltxtFileName.Text = tobjResItem._LinkPath;
			}
			else
			{
				this.loptFileAtt.Checked = true;
				this.loptURL.Enabled = false;
				this.ltxtFileName.Text = tobjResItem._LinkPath;
			}
		}
		/// <summary>
		/// Only the title is prefilled, so the file name stays empty and Add is refused until a
		/// file is picked.
		/// </summary>
		public TcInsertLinkDlg(TcStoreResourceItem tobjResItem , bool lbolAdding)
		{
			InitializeComponent();
			this.lobjCurrentResItem = tobjResItem;
			this.ltxtTitle.Text = tobjResItem._Title;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcInsertLinkDlg));
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.loptURL = new System.Windows.Forms.RadioButton();
			this.loptFileAtt = new System.Windows.Forms.RadioButton();
			this.ltxtURL = new System.Windows.Forms.TextBox();
			this.lbtnAddFile = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.lbtnClear = new System.Windows.Forms.Button();
			this.lbtnSave = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.ltxtFileName = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(304, 32);
			this.label1.TabIndex = 10;
			this.label1.Text = "Add any type of File link you wish to have with your Profile and complete the ap" +
				"propriate steps";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox1.BackgroundImage")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 179);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(16, 17);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Visible = false;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Bitmap)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(67, 91);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(16, 16);
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			// 
			// loptURL
			// 
			this.loptURL.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loptURL.Location = new System.Drawing.Point(48, 88);
			this.loptURL.Name = "loptURL";
			this.loptURL.Size = new System.Drawing.Size(16, 24);
			this.loptURL.TabIndex = 2;
			this.loptURL.Visible = false;
			this.loptURL.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// loptFileAtt
			// 
			this.loptFileAtt.Checked = true;
			this.loptFileAtt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loptFileAtt.Location = new System.Drawing.Point(48, 88);
			this.loptFileAtt.Name = "loptFileAtt";
			this.loptFileAtt.Size = new System.Drawing.Size(16, 24);
			this.loptFileAtt.TabIndex = 1;
			this.loptFileAtt.TabStop = true;
			this.loptFileAtt.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// ltxtURL
			// 
			this.ltxtURL.Location = new System.Drawing.Point(56, 179);
			this.ltxtURL.Name = "ltxtURL";
			this.ltxtURL.Size = new System.Drawing.Size(224, 20);
			this.ltxtURL.TabIndex = 8;
			this.ltxtURL.TabStop = false;
			this.ltxtURL.Text = "http://www.";
			this.ltxtURL.Visible = false;
			this.ltxtURL.WordWrap = false;
			this.ltxtURL.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ltxtURL_KeyPress);
			// 
			// lbtnAddFile
			// 
			this.lbtnAddFile.Location = new System.Drawing.Point(269, 88);
			this.lbtnAddFile.Name = "lbtnAddFile";
			this.lbtnAddFile.TabIndex = 3;
			this.lbtnAddFile.Text = "Add File ...";
			this.lbtnAddFile.Click += new System.EventHandler(this.lbtnAddFile_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(270, 152);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.Size = new System.Drawing.Size(72, 24);
			this.lbtnCancel.TabIndex = 7;
			this.lbtnCancel.Text = "&Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// lbtnClear
			// 
			this.lbtnClear.Location = new System.Drawing.Point(192, 152);
			this.lbtnClear.Name = "lbtnClear";
			this.lbtnClear.Size = new System.Drawing.Size(72, 24);
			this.lbtnClear.TabIndex = 6;
			this.lbtnClear.Text = "C&lear";
			this.lbtnClear.Click += new System.EventHandler(this.lbtnClear_Click);
			// 
			// lbtnSave
			// 
			this.lbtnSave.Location = new System.Drawing.Point(88, 152);
			this.lbtnSave.Name = "lbtnSave";
			this.lbtnSave.Size = new System.Drawing.Size(72, 24);
			this.lbtnSave.TabIndex = 5;
			this.lbtnSave.Text = "&Add";
			this.lbtnSave.Click += new System.EventHandler(this.lbtnSave_Click);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 9;
			this.label2.Text = "Title";
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.Location = new System.Drawing.Point(48, 56);
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.Size = new System.Drawing.Size(296, 20);
			this.ltxtTitle.TabIndex = 0;
			this.ltxtTitle.Text = "";
			// 
			// ltxtFileName
			// 
			this.ltxtFileName.BackColor = System.Drawing.Color.Linen;
			this.ltxtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ltxtFileName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.ltxtFileName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ltxtFileName.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.ltxtFileName.Location = new System.Drawing.Point(48, 120);
			this.ltxtFileName.Name = "ltxtFileName";
			this.ltxtFileName.ReadOnly = true;
			this.ltxtFileName.Size = new System.Drawing.Size(296, 13);
			this.ltxtFileName.TabIndex = 4;
			this.ltxtFileName.Text = "";
			this.ltxtFileName.WordWrap = false;
			this.ltxtFileName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltxtFileName_MouseDown);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(94, 92);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(33, 15);
			this.label3.TabIndex = 9;
			this.label3.Text = "URL";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label3.Visible = false;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(94, 91);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 16);
			this.label4.TabIndex = 2;
			this.label4.Text = "File Attachment";
			// 
			// TcInsertLinkDlg
			// 
			this.AcceptButton = this.lbtnSave;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(354, 186);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.ltxtURL,
																		  this.label4,
																		  this.label3,
																		  this.pictureBox1,
																		  this.ltxtFileName,
																		  this.ltxtTitle,
																		  this.label2,
																		  this.lbtnCancel,
																		  this.lbtnClear,
																		  this.lbtnSave,
																		  this.lbtnAddFile,
																		  this.loptFileAtt,
																		  this.loptURL,
																		  this.pictureBox2,
																		  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TcInsertLinkDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  Insert Resource File";
			this.ResumeLayout(false);

		}
		#endregion
	
		private void lbtnAddFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog tobjFileDialog = new OpenFileDialog();
			tobjFileDialog.InitialDirectory = System.Environment.CurrentDirectory;
			tobjFileDialog.Filter = "Word files (*.doc)|*.doc|Power Point files (*.ppt)|*.ppt|Text files (*.txt)|*.txt|All files (*.*)|*.*";
			tobjFileDialog.RestoreDirectory = true;
			tobjFileDialog.ShowDialog();

			// A cancelled dialog leaves FileName empty, so the current selection is kept.
			if(tobjFileDialog.FileName !="")
			{
			
			// The folder is created here so that it exists as the target when tcCopyFile runs
			// later.
			string lstrResFilePath = System.Environment.CurrentDirectory + "\\Resources\\" ;
						
				if(!Directory.Exists(lstrResFilePath))
					Directory.CreateDirectory(lstrResFilePath);
			
			lstrFile = tobjFileDialog.FileName;
			
			// Only the last path segment is shown, e.g. "C:\Docs\a.doc" or "/docs/a.doc" gives
			// "a.doc"; the full path stays in lstrFile as the copy source.
			string[] pstrPath = lstrFile.Split('\\', '/');
						
			this.ltxtFileName.Text = pstrPath[pstrPath.Length - 1];
			}
		}

		private void tcCopyFile()
		{
			// This local name hides the field: it is the target, and this.lstrFile is the source.
			// An existing file with the same name means no copy at all.
			string lstrFile = System.Environment.CurrentDirectory + "\\Resources\\" + this.ltxtFileName.Text ;
			if(!File.Exists(lstrFile))
			{
				try
				{
					// Null when no file was picked in this dialog, as when only the title of an
					// existing item is edited, so nothing is copied.
					if (this.lstrFile != null)
						File.Copy(this.lstrFile,lstrFile,true);			
				}

				catch(Exception e)
				{
					MessageBox.Show("Error adding resource file!! \n\nError Identification : \n" + e.Message + "\nID: 111015","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
		}

		private void lbtnSave_Click(object sender, System.EventArgs e)
		{
			// Each of three cases shows the same warning: a blank title after trimming, the URL
			// option selected, or a blank file name.
			if(this.ltxtTitle.Text.Trim() != "")
				if(loptFileAtt.Checked)
				{ 
					if(this.ltxtFileName.Text.Trim() != "")
					{
						// _CurrentPage is taken as one-based here, so page 3 uses index 2 of
						// larBookResFile.
						TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookResFile[TcManagerNavigation.Instance()._CurrentPage-1],TcManagerNavigation.Instance()._CurrentPage-1,2);
						this.lobjCurrentResItem._Link = false;
						this.lobjCurrentResItem._Title = this.ltxtTitle.Text;
						this.lobjCurrentResItem._LinkPath = this.ltxtFileName.Text;
						this.lobjCurrentResItem._DateTime = System.DateTime.Now.ToString();
                        this.lobjCurrentResItem._EditorName = TcHandlerStatus.Instance()._MailStatus._UserName;
						// An edit of an item marks the markup changed, as a new item does.
						TcManagerOperation.Instance().tcInformMarkupChanged();

						// The copy runs on its own thread and Close does not wait for it; a copy
						// error still shows a message box from that thread.
						Thread lobjThread = new Thread(new ThreadStart(this.tcCopyFile));
						lobjThread.Start();
						Close();
					}else
					MessageBox.Show("Insufient Record Please Complete the data fields properly","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				}
				else
					MessageBox.Show("Insufient Record Please Complete the data fields properly","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Warning);
			else
				MessageBox.Show("Insufient Record Please Complete the data fields properly","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		private void lbtnClear_Click(object sender, System.EventArgs e)
		{
			this.ltxtFileName.Text = "";
			this.lstrFile = "";
			this.ltxtTitle.Clear();
			this.ltxtURL.Clear();
		}

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Choosing URL turns off file picking and drops any chosen file, so a later save has no
		/// source to copy.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
			this.lbtnAddFile.Enabled = false;
			this.ltxtURL.Enabled = true;
			this.ltxtURL.Text = "http://www.";
			this.ltxtURL.Focus();
			this.ltxtFileName.Text = "";
			this.lstrFile = "";
			this.lbtnSave.Focus();
		}

		private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
		{
			this.ltxtURL.Clear();
			this.ltxtURL.Enabled = false;
			this.lbtnAddFile.Enabled = true;
		}

		private void ltxtFileName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.ltxtFileName.Text.Trim() == "") return;
			if(this.loptURL.Checked)
			{
				System.Diagnostics.Process.Start("IExplore.exe",ltxtFileName.Text);
			}
			else
			{
				string lstrFile;
				// Outside "New" mode the markup's Resource folder is tried first, for example
				// _DirPathMarkup + _ID + "\Resource\a.doc", then the local Resources folder.
				if(TcHandlerResLinker.Instance()._MarkupMode != "New")
				{
					lstrFile = TcHandlerProfile.Instance()._DirPathMarkup + TcHandlerAnnotater.Instance()._ID + "\\Resource\\" + ltxtFileName.Text;

					if(!File.Exists(lstrFile))
						lstrFile = ".\\Resources\\" + ltxtFileName.Text;
				}
				else
				{					
					lstrFile = ".\\Resources\\" + ltxtFileName.Text;
				}

				// If neither path exists, the click does nothing.
				if(File.Exists(lstrFile))
				{
					try
					{
						System.Diagnostics.Process.Start(lstrFile);
					}
					catch(Exception lobjException)
					{
						MessageBox.Show(lobjException.Message + "\nID: 016","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
			}
		}

		private void ltxtURL_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Enter (character 13) in the URL box runs Add with null sender and arguments, which
			// the handler does not use.
			if(e.KeyChar == 13)
				lbtnSave_Click(null,null);
		}
	}
}
