/*
 * Asks the user for a replacement file name. The constructor fills the message, the name box and
 * the extension label from the clashing name, and OK checks the typed name before storing it. The
 * result stays in two fields that the read-only properties expose after the form closes; Cancel,
 * Escape or the window's close box leaves the cancel flag true and the name empty.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Asks for another name when a file of the same name already exists in the destination
	/// folder. The caller reads _CancelClick and, when it is false, _NewFileName (without the
	/// extension) and writes destination folder + "\" + name + extension.
	/// </summary>
	public class TcFileRenameDig : System.Windows.Forms.Form
	{
		#region :: Variable Declaration ::

		private System.Windows.Forms.Label llblMessage;
		private System.Windows.Forms.Label llblName;
		private System.Windows.Forms.TextBox ltxtName;
		private System.Windows.Forms.Label llblExtension;
		private System.Windows.Forms.Button lbtnOK;
		private System.Windows.Forms.Button lbtnCancel;

		private string lstrExtension;		//extension the caller appends to the new name
		private string lstrDesDirPath;		//folder the file goes to
		private string lstrFileType;		//"Digital Review Sheet", "Markup", "Profile" or "Short Note"
		private string lstrNewFileName = "";
		private bool lbolCancelClick = true;	//stays true unless OK accepts a name

		private System.ComponentModel.Container components = null;

		#endregion

		public TcFileRenameDig(string tstrName, string tstrExtension, string tstrDesDirPath, string tstrFileType)
		{
			InitializeComponent();
			lstrExtension = tstrExtension;
			lstrDesDirPath = tstrDesDirPath;
			lstrFileType = tstrFileType;
			// For example, the name "Notes", the extension ".mrk" and the type "Markup" give: A
			// Markup named "Notes.mrk" already exists.
			llblMessage.Text = "A " + tstrFileType + " named \"" + tstrName + tstrExtension + "\" already exists. Enter another name:";
			llblExtension.Text = tstrExtension;
			ltxtName.Text = tstrName;
			this.Text = "Save " + tstrFileType + " As";
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			this.llblMessage = new System.Windows.Forms.Label();
			this.llblName = new System.Windows.Forms.Label();
			this.ltxtName = new System.Windows.Forms.TextBox();
			this.llblExtension = new System.Windows.Forms.Label();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// llblMessage
			// 
			this.llblMessage.Location = new System.Drawing.Point(8, 8);
			this.llblMessage.Name = "llblMessage";
			this.llblMessage.Size = new System.Drawing.Size(316, 30);
			this.llblMessage.TabIndex = 3;
			this.llblMessage.Text = "";
			// 
			// llblName
			// 
			this.llblName.Location = new System.Drawing.Point(8, 46);
			this.llblName.Name = "llblName";
			this.llblName.Size = new System.Drawing.Size(64, 16);
			this.llblName.TabIndex = 4;
			this.llblName.Text = "File Name:";
			// 
			// ltxtName
			// 
			this.ltxtName.Location = new System.Drawing.Point(72, 44);
			this.ltxtName.Name = "ltxtName";
			this.ltxtName.Size = new System.Drawing.Size(200, 20);
			this.ltxtName.TabIndex = 0;
			this.ltxtName.Text = "";
			// 
			// llblExtension
			// 
			this.llblExtension.Location = new System.Drawing.Point(276, 46);
			this.llblExtension.Name = "llblExtension";
			this.llblExtension.Size = new System.Drawing.Size(48, 16);
			this.llblExtension.TabIndex = 5;
			this.llblExtension.Text = "";
			// 
			// lbtnOK
			// 
			this.lbtnOK.Location = new System.Drawing.Point(168, 76);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.TabIndex = 1;
			this.lbtnOK.Text = "OK";
			this.lbtnOK.Click += new System.EventHandler(this.lbtnOK_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(249, 76);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.TabIndex = 2;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// TcFileRenameDig
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.lbtnCancel;
			this.ClientSize = new System.Drawing.Size(332, 108);
			this.Controls.Add(this.lbtnCancel);
			this.Controls.Add(this.lbtnOK);
			this.Controls.Add(this.llblExtension);
			this.Controls.Add(this.ltxtName);
			this.Controls.Add(this.llblName);
			this.Controls.Add(this.llblMessage);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcFileRenameDig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Save As";
			this.ResumeLayout(false);
		}
		
		#endregion

		/// <summary>
		/// Rejects blank names, the characters Windows forbids in file names, and a name whose
		/// file already exists in the destination folder.
		/// </summary>
		private void lbtnOK_Click(object sender, System.EventArgs e)
		{
			// The text is trimmed, so " Notes " is checked and stored as "Notes", and a name of
			// only spaces becomes "" and is rejected.
			string lstrName = ltxtName.Text.Trim();
			if (lstrName == "" || lstrName.IndexOfAny(new char[] {'*', '?', '<', '>', '|', ':', '"', '\\', '/'}) != -1)
			{
				MessageBox.Show("Invalid Name", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The path is built the same way the caller builds it.
			if (File.Exists(lstrDesDirPath + "\\" + lstrName + lstrExtension))
			{
				MessageBox.Show(lstrFileType + " \"" + lstrName + lstrExtension + "\" also exists. Enter another name.", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			// Both fields are set before Close, so the caller finds them filled when the dialog
			// returns.
			lstrNewFileName = lstrName;
			lbolCancelClick = false;
			this.Close();
		}

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			// Neither field is touched here, so _CancelClick stays true and _NewFileName stays "".
			this.Close();
		}

		public bool _CancelClick
		{
			get	{	return lbolCancelClick;	}
		}

		public string _NewFileName
		{
			get	{	return lstrNewFileName;	}
		}
	}
}
