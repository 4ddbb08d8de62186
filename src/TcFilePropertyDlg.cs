/*
 * Fills six value labels from the constructor's strings and titles the window after the name.
 * Nothing is edited or written back, and the one button closes it with DialogResult.OK by click,
 * Enter or Esc.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// File > Properties of the Resource Manager for a review sheet, a short note or a markup:
	/// shows what the file manager hands in, read only.
	/// </summary>
	public class TcFilePropertyDlg : System.Windows.Forms.Form
	{
		#region :: Variable Declaration ::

		private System.Windows.Forms.Label llblNameCaption;
		private System.Windows.Forms.Label llblName;
		private System.Windows.Forms.Label llblTypeCaption;
		private System.Windows.Forms.Label llblType;
		private System.Windows.Forms.Label llblAuthorCaption;
		private System.Windows.Forms.Label llblAuthor;
		private System.Windows.Forms.Label llblEditableCaption;
		private System.Windows.Forms.Label llblEditable;
		private System.Windows.Forms.Label llblModifiedCaption;
		private System.Windows.Forms.Label llblModified;
		private System.Windows.Forms.Label llblSizeCaption;
		private System.Windows.Forms.Label llblSize;
		private System.Windows.Forms.Button lbtnOK;

		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// All six values are shown as given; tstrModified and tstrSize are the list's "Last
		/// Modified Date" and "File Size (Byte)" cells.
		/// </summary>
		public TcFilePropertyDlg(string tstrName, string tstrAuthor, string tstrEditable, string tstrModified, string tstrSize, string tstrType)
		{
			// The labels exist only after InitializeComponent, so it runs before any text is set.
			InitializeComponent();
			llblName.Text = tstrName;
			llblAuthor.Text = tstrAuthor;
			llblEditable.Text = tstrEditable;
			llblModified.Text = tstrModified;
			llblSize.Text = tstrSize;
			// Type is the last argument but the second row shown.
			llblType.Text = tstrType;
			this.Text = tstrName + " Properties";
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
		
		/// <summary>
		/// Rows sit 24 pixels apart from y 16 (Name 16, Type 40, Author 64, Editable 88, Modified
		/// 112, Size 136), with captions at x 12 and values at x 104; a seventh row would go at 160
		/// and push the OK button at 168 down.
		/// </summary>
		private void InitializeComponent()
		{
			this.llblNameCaption = new System.Windows.Forms.Label();
			this.llblName = new System.Windows.Forms.Label();
			this.llblTypeCaption = new System.Windows.Forms.Label();
			this.llblType = new System.Windows.Forms.Label();
			this.llblAuthorCaption = new System.Windows.Forms.Label();
			this.llblAuthor = new System.Windows.Forms.Label();
			this.llblEditableCaption = new System.Windows.Forms.Label();
			this.llblEditable = new System.Windows.Forms.Label();
			this.llblModifiedCaption = new System.Windows.Forms.Label();
			this.llblModified = new System.Windows.Forms.Label();
			this.llblSizeCaption = new System.Windows.Forms.Label();
			this.llblSize = new System.Windows.Forms.Label();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// llblNameCaption
			// 
			this.llblNameCaption.Location = new System.Drawing.Point(12, 16);
			this.llblNameCaption.Name = "llblNameCaption";
			this.llblNameCaption.Size = new System.Drawing.Size(88, 16);
			this.llblNameCaption.TabIndex = 1;
			this.llblNameCaption.Text = "Name:";
			// 
			// llblName
			// 
			this.llblName.Location = new System.Drawing.Point(104, 16);
			this.llblName.Name = "llblName";
			this.llblName.Size = new System.Drawing.Size(216, 16);
			this.llblName.TabIndex = 2;
			this.llblName.Text = "";
			// 
			// llblTypeCaption
			// 
			this.llblTypeCaption.Location = new System.Drawing.Point(12, 40);
			this.llblTypeCaption.Name = "llblTypeCaption";
			this.llblTypeCaption.Size = new System.Drawing.Size(88, 16);
			this.llblTypeCaption.TabIndex = 3;
			this.llblTypeCaption.Text = "Type:";
			// 
			// llblType
			// 
			this.llblType.Location = new System.Drawing.Point(104, 40);
			this.llblType.Name = "llblType";
			this.llblType.Size = new System.Drawing.Size(216, 16);
			this.llblType.TabIndex = 4;
			this.llblType.Text = "";
			// 
			// llblAuthorCaption
			// 
			this.llblAuthorCaption.Location = new System.Drawing.Point(12, 64);
			this.llblAuthorCaption.Name = "llblAuthorCaption";
			this.llblAuthorCaption.Size = new System.Drawing.Size(88, 16);
			this.llblAuthorCaption.TabIndex = 5;
			this.llblAuthorCaption.Text = "Author:";
			// 
			// llblAuthor
			// 
			this.llblAuthor.Location = new System.Drawing.Point(104, 64);
			this.llblAuthor.Name = "llblAuthor";
			this.llblAuthor.Size = new System.Drawing.Size(216, 16);
			this.llblAuthor.TabIndex = 6;
			this.llblAuthor.Text = "";
			// 
			// llblEditableCaption
			// 
			this.llblEditableCaption.Location = new System.Drawing.Point(12, 88);
			this.llblEditableCaption.Name = "llblEditableCaption";
			this.llblEditableCaption.Size = new System.Drawing.Size(88, 16);
			this.llblEditableCaption.TabIndex = 7;
			this.llblEditableCaption.Text = "Editable:";
			// 
			// llblEditable
			// 
			this.llblEditable.Location = new System.Drawing.Point(104, 88);
			this.llblEditable.Name = "llblEditable";
			this.llblEditable.Size = new System.Drawing.Size(216, 16);
			this.llblEditable.TabIndex = 8;
			this.llblEditable.Text = "";
			// 
			// llblModifiedCaption
			// 
			this.llblModifiedCaption.Location = new System.Drawing.Point(12, 112);
			this.llblModifiedCaption.Name = "llblModifiedCaption";
			this.llblModifiedCaption.Size = new System.Drawing.Size(88, 16);
			this.llblModifiedCaption.TabIndex = 9;
			this.llblModifiedCaption.Text = "Last Modified:";
			// 
			// llblModified
			// 
			this.llblModified.Location = new System.Drawing.Point(104, 112);
			this.llblModified.Name = "llblModified";
			this.llblModified.Size = new System.Drawing.Size(216, 16);
			this.llblModified.TabIndex = 10;
			this.llblModified.Text = "";
			// 
			// llblSizeCaption
			// 
			this.llblSizeCaption.Location = new System.Drawing.Point(12, 136);
			this.llblSizeCaption.Name = "llblSizeCaption";
			this.llblSizeCaption.Size = new System.Drawing.Size(88, 16);
			this.llblSizeCaption.TabIndex = 11;
			this.llblSizeCaption.Text = "Size (Byte):";
			// 
			// llblSize
			// 
			this.llblSize.Location = new System.Drawing.Point(104, 136);
			this.llblSize.Name = "llblSize";
			this.llblSize.Size = new System.Drawing.Size(216, 16);
			this.llblSize.TabIndex = 12;
			this.llblSize.Text = "";
			// 
			// lbtnOK
			// 
			this.lbtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbtnOK.Location = new System.Drawing.Point(245, 168);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.TabIndex = 0;
			this.lbtnOK.Text = "OK";
			// 
			// TcFilePropertyDlg
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.lbtnOK;
			this.ClientSize = new System.Drawing.Size(332, 200);
			this.Controls.Add(this.lbtnOK);
			this.Controls.Add(this.llblName);
			this.Controls.Add(this.llblNameCaption);
			this.Controls.Add(this.llblType);
			this.Controls.Add(this.llblTypeCaption);
			this.Controls.Add(this.llblAuthor);
			this.Controls.Add(this.llblAuthorCaption);
			this.Controls.Add(this.llblEditable);
			this.Controls.Add(this.llblEditableCaption);
			this.Controls.Add(this.llblModified);
			this.Controls.Add(this.llblModifiedCaption);
			this.Controls.Add(this.llblSize);
			this.Controls.Add(this.llblSizeCaption);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcFilePropertyDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Properties";
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
