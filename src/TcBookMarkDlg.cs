using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Adds a book mark to the current page, or edits the title of its book mark. The dialog
	/// stores the book mark itself and tells TcManagerOperation through tcInformBookMarkAdd
	/// whether the page keeps a book mark, on every way out.
	/// </summary>
	public class TcBookMarkDlg : System.Windows.Forms.Form
	{
		#region :: Variable Declaration ::

		private System.Windows.Forms.Label llblPage;
		private System.Windows.Forms.Label llblTitle;
		private System.Windows.Forms.TextBox ltxtTitle;
		private System.Windows.Forms.Button lbtnOK;
		private System.Windows.Forms.Button lbtnCancel;

		private bool lbolEdit;			//true when the page already has a book mark
		private int lintPage;			//page the book mark belongs to

		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// tstrTitle is the current title in edit mode and "" for a new book mark.
		/// </summary>
		public TcBookMarkDlg(string tstrTitle, bool tbolEdit)
		{
			InitializeComponent();
			lbolEdit = tbolEdit;
			lintPage = TcHandlerProfile.Instance()._CurrentPage;
			ltxtTitle.Text = tstrTitle;
			llblPage.Text = "Page : " + lintPage;
			if (lbolEdit)
				this.Text = "Edit Book Mark";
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
			this.llblPage = new System.Windows.Forms.Label();
			this.llblTitle = new System.Windows.Forms.Label();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// llblPage
			// 
			this.llblPage.Location = new System.Drawing.Point(8, 10);
			this.llblPage.Name = "llblPage";
			this.llblPage.Size = new System.Drawing.Size(272, 16);
			this.llblPage.TabIndex = 3;
			this.llblPage.Text = "Page :";
			// 
			// llblTitle
			// 
			this.llblTitle.Location = new System.Drawing.Point(8, 36);
			this.llblTitle.Name = "llblTitle";
			this.llblTitle.Size = new System.Drawing.Size(40, 16);
			this.llblTitle.TabIndex = 4;
			this.llblTitle.Text = "Title:";
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.Location = new System.Drawing.Point(56, 34);
			this.ltxtTitle.MaxLength = 100;
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.Size = new System.Drawing.Size(224, 20);
			this.ltxtTitle.TabIndex = 0;
			this.ltxtTitle.Text = "";
			// 
			// lbtnOK
			// 
			this.lbtnOK.Location = new System.Drawing.Point(126, 66);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.TabIndex = 1;
			this.lbtnOK.Text = "OK";
			this.lbtnOK.Click += new System.EventHandler(this.lbtnOK_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.lbtnCancel.Location = new System.Drawing.Point(207, 66);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.TabIndex = 2;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// TcBookMarkDlg
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.lbtnCancel;
			this.ClientSize = new System.Drawing.Size(292, 98);
			this.Controls.Add(this.ltxtTitle);
			this.Controls.Add(this.llblTitle);
			this.Controls.Add(this.llblPage);
			this.Controls.Add(this.lbtnCancel);
			this.Controls.Add(this.lbtnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcBookMarkDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add a Book Mark";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TcBookMarkDlg_Closing);
			this.ResumeLayout(false);
		}
		
		#endregion

		/// <summary>
		/// A title stores the book mark of the page (a new item, or the new title of the present
		/// one). An empty title leaves the page without a book mark, so in edit mode the caller
		/// removes it.
		/// </summary>
		private void lbtnOK_Click(object sender, System.EventArgs e)
		{
			string lstrTitle = ltxtTitle.Text.Trim();
			if (lstrTitle != "")
			{
				if (lbolEdit && TcHandlerBookMarks.Instance()[lintPage] != null)
					TcHandlerBookMarks.Instance()[lintPage]._Title = lstrTitle;
				else
					TcHandlerBookMarks.Instance()[lintPage] = new TcStoreBookMarkItem(lintPage, lstrTitle);
			}
			TcManagerOperation.Instance().tcInformBookMarkAdd(lstrTitle != "");
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Cancel keeps what the page had: its book mark in edit mode, none in add mode.
		/// </summary>
		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void TcBookMarkDlg_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK)
				TcManagerOperation.Instance().tcInformBookMarkAdd(lbolEdit);
		}
	}
}
