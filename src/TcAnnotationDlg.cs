/*
 * A dialog that edits an annotation item's title and description, writing the results back into
 * the item it was given. A save with a non-blank title first calls TcManagerMarkup's
 * tcUpdateStacks for the current page. It then overwrites the title, description, timestamp and
 * editor name, and signals a markup change. The dialog closes whether or not anything was saved.
 * Links clicked in the description are opened only when they are absolute http, https, ftp or
 * mailto addresses.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcAnnotationDlg.
	/// </summary>
	public class TcAnnotationDlg : Form
	{
		private System.Windows.Forms.Label llblTitle;
		private System.Windows.Forms.TextBox ltxtTitle;
		private System.Windows.Forms.Label llblDesc;
		private System.Windows.Forms.Button lbtnSave;
		private System.Windows.Forms.Button lbtnClear;
		private System.Windows.Forms.Button lbtnCancel;
		private TcStoreAnnotationItem lobjCurrentAnnotItem;
		public bool lbolEdit;
		private System.Windows.Forms.RichTextBox lrtfDesc;
		private System.ComponentModel.Container components = null;
		public TcAnnotationDlg(TcStoreAnnotationItem tobjAnotItem)
		{			
			InitializeComponent();
			lobjCurrentAnnotItem = tobjAnotItem;
			ltxtTitle.Text = tobjAnotItem._Title;			
			lrtfDesc.Text=tobjAnotItem._Description;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.llblTitle = new System.Windows.Forms.Label();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.llblDesc = new System.Windows.Forms.Label();
			this.lbtnSave = new System.Windows.Forms.Button();
			this.lbtnClear = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.lrtfDesc = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// llblTitle
			// 
			this.llblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblTitle.Location = new System.Drawing.Point(10, 16);
			this.llblTitle.Name = "llblTitle";
			this.llblTitle.Size = new System.Drawing.Size(64, 20);
			this.llblTitle.TabIndex = 6;
			this.llblTitle.Text = "Title";
			this.llblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.Location = new System.Drawing.Point(80, 16);
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.Size = new System.Drawing.Size(272, 20);
			this.ltxtTitle.TabIndex = 0;
			this.ltxtTitle.Text = "";
			// 
			// llblDesc
			// 
			this.llblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblDesc.Location = new System.Drawing.Point(10, 56);
			this.llblDesc.Name = "llblDesc";
			this.llblDesc.Size = new System.Drawing.Size(64, 23);
			this.llblDesc.TabIndex = 5;
			this.llblDesc.Text = "Description";
			// 
			// lbtnSave
			// 
			this.lbtnSave.Location = new System.Drawing.Point(80, 176);
			this.lbtnSave.Name = "lbtnSave";
			this.lbtnSave.Size = new System.Drawing.Size(65, 22);
			this.lbtnSave.TabIndex = 2;
			this.lbtnSave.Text = "&Add";
			this.lbtnSave.Click += new System.EventHandler(this.lbtnSave_Click);
			// 
			// lbtnClear
			// 
			this.lbtnClear.Location = new System.Drawing.Point(152, 176);
			this.lbtnClear.Name = "lbtnClear";
			this.lbtnClear.Size = new System.Drawing.Size(65, 22);
			this.lbtnClear.TabIndex = 3;
			this.lbtnClear.Text = "C&lear";
			this.lbtnClear.Click += new System.EventHandler(this.lbtnClear_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(288, 176);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.Size = new System.Drawing.Size(65, 22);
			this.lbtnCancel.TabIndex = 4;
			this.lbtnCancel.Text = "&Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// lrtfDesc
			// 
			
			this.lrtfDesc.Location = new System.Drawing.Point(80, 56);
			this.lrtfDesc.Name = "lrtfDesc";
			this.lrtfDesc.Size = new System.Drawing.Size(272, 104);
			this.lrtfDesc.TabIndex = 1;
			this.lrtfDesc.Text = "";
			this.lrtfDesc.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.lrtfDesc_LinkClicked);
			// 
			// TcAnnotationDlg
			// 
			this.AcceptButton = this.lbtnSave;
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(362, 214);
			this.Controls.Add(this.lrtfDesc);
			this.Controls.Add(this.lbtnCancel);
			this.Controls.Add(this.lbtnClear);
			this.Controls.Add(this.lbtnSave);
			this.Controls.Add(this.llblDesc);
			this.Controls.Add(this.ltxtTitle);
			this.Controls.Add(this.llblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcAnnotationDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add Annotation";
			this.ResumeLayout(false);
		}
		#endregion

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void lbtnSave_Click(object sender, System.EventArgs e)
		{
			if(ltxtTitle.Text.Trim()!="")
			{
				// This runs while the item still holds its old values. _CurrentPage is 1-based, so
				// page 3 reads index 2 of larBookAnnotation.
				TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookAnnotation[TcManagerNavigation.Instance()._CurrentPage-1],TcManagerNavigation.Instance()._CurrentPage-1,1);				
				lobjCurrentAnnotItem._Title				= ltxtTitle.Text;
				lobjCurrentAnnotItem._Description		= lrtfDesc.Text;				
				// The timestamp is stored as text in the current culture's date format.
				lobjCurrentAnnotItem._DateTime			= DateTime.Now.ToString();
				lobjCurrentAnnotItem._EditorName		= TcHandlerStatus.Instance()._MailStatus._UserName;				
				// An edit of an item marks the markup changed, as a new item does.
				TcManagerOperation.Instance().tcInformMarkupChanged();
				
			}	

			// Also reached when the title is blank, which closes the dialog without changing the
			// item or showing a message.
			Close();
		}

		private void lbtnClear_Click(object sender, System.EventArgs e)
		{
			ltxtTitle.Clear();
			lrtfDesc.Clear();
		}

		private void lrtfDesc_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{			
			Uri luriLink;
			// Relative or unparseable link text is ignored.
			if(!Uri.TryCreate(e.LinkText, UriKind.Absolute, out luriLink))
				return;

			// Only these four schemes reach Process.Start, which opens them with the system's
			// default handler. Any other scheme, such as file, is ignored.
			if(luriLink.Scheme == Uri.UriSchemeHttp ||
				luriLink.Scheme == Uri.UriSchemeHttps ||
				luriLink.Scheme == Uri.UriSchemeFtp ||
				luriLink.Scheme == Uri.UriSchemeMailto)
			{
				System.Diagnostics.Process.Start(luriLink.AbsoluteUri);
			}
		}

	}
}
