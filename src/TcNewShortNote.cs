/*
 * Dialog that asks for a short-note file name. On OK it points TcHandlerShortNotes at a matching
 * .rtf file in the short-notes folder and marks that note active.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms; 
 
namespace ALVAZA
{
	/// <summary>
	/// Summary description for NewShortNote.
	/// </summary>
	public class TcNewShortNote : System.Windows.Forms.Form
	{
		#region :: Variable Declaration ::
		
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ltxtName;
		private System.Windows.Forms.Button lbtnOK;
		private System.Windows.Forms.Button lbtnCancel;
		
		private System.ComponentModel.Container components = null;
		
		#endregion

		public TcNewShortNote()
		{
			InitializeComponent();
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
			this.lbtnOK = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.ltxtName = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbtnOK
			// 
			this.lbtnOK.Location = new System.Drawing.Point(126, 62);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.TabIndex = 1;
			this.lbtnOK.Text = "OK";
			this.lbtnOK.Click += new System.EventHandler(this.lbtnOK_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(207, 62);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.TabIndex = 2;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 16);
			this.label1.TabIndex = 3;
			this.label1.Text = "File Name:";
			// 
			// ltxtName
			// 
			this.ltxtName.Location = new System.Drawing.Point(72, 22);
			this.ltxtName.Name = "ltxtName";
			this.ltxtName.Size = new System.Drawing.Size(208, 20);
			this.ltxtName.TabIndex = 0;
			this.ltxtName.Text = "";
			// 
			// TcNewShortNote
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 94);
			this.Controls.Add(this.ltxtName);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lbtnCancel);
			this.Controls.Add(this.lbtnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcNewShortNote";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Create a New Short Note";
			this.ResumeLayout(false);
		}
		
		#endregion

		private bool tcNameIsValid()
		{
			// Rejects a name that is blank after trimming or that holds any of * < > | \ / ? : "
			// which are the characters Windows forbids in file names. The untrimmed text is what
			// lbtnOK_Click stores, so leading or trailing spaces stay in the name.
			if (ltxtName.Text.Trim() != "" && ltxtName.Text.IndexOf("*") == -1 && 
				ltxtName.Text.IndexOf("<") == -1 && ltxtName.Text.IndexOf(">") == -1 &&
				ltxtName.Text.IndexOf("|") == -1 && ltxtName.Text.IndexOf("\\") == -1 &&
				ltxtName.Text.IndexOf("/") == -1 && ltxtName.Text.IndexOf("?") == -1 &&
				ltxtName.Text.IndexOf(":") == -1 && ltxtName.Text.IndexOf("\"") == -1) 
			{
				return true;
			}
			else 
				return false;
		}

		private void lbtnOK_Click(object sender, System.EventArgs e)
		{
			if (tcNameIsValid()) 
			{
				TcHandlerShortNotes.Instance()._CurrentFileName = ltxtName.Text;
				TcManagerOperation.Instance()._ActiveShortNote = ltxtName.Text;
				// For the name Notes, this path is _DirPathShortNotes followed directly by
				// Notes.rtf, with no separator added.
				TcHandlerShortNotes.Instance()._CurrentFilePath = TcHandlerProfile.Instance()._DirPathShortNotes + ltxtName.Text + ".rtf";

				TcHandlerShortNotes.Instance()._Active = true;
				
				this.Close();
			}
			else 			
				MessageBox.Show("Invalid Name");
		}

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
