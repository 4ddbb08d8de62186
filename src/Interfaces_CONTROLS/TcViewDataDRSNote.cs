/*
 * A user control that lists, under a heading label, the files found in a profile's DRS and
 * ShortNotes folders, one row per file showing its name and a type column. The caller passes a
 * profile name to tcUpdateData, which builds both folder paths and fills the details-view list.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ALVAZA.Interfaces_CONTROLS
{
	public class TcViewDataDRSNote : System.Windows.Forms.UserControl
	{

		private System.Windows.Forms.ColumnHeader lcolumnHeaderName;
		private System.Windows.Forms.Label llblDRSNote;
		private System.Windows.Forms.ColumnHeader lcolumnHeaderType;
		private System.Windows.Forms.ListView llivDRSNote;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public TcViewDataDRSNote()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.llivDRSNote = new System.Windows.Forms.ListView();
			this.lcolumnHeaderName = new System.Windows.Forms.ColumnHeader();
			this.lcolumnHeaderType = new System.Windows.Forms.ColumnHeader();
			this.llblDRSNote = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// llivDRSNote
			// 
			this.llivDRSNote.BackColor = System.Drawing.SystemColors.Info;
			this.llivDRSNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llivDRSNote.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.lcolumnHeaderName,
																						  this.lcolumnHeaderType});
			this.llivDRSNote.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llivDRSNote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llivDRSNote.GridLines = true;
			this.llivDRSNote.Location = new System.Drawing.Point(0, 32);
			this.llivDRSNote.Name = "llivDRSNote";
			this.llivDRSNote.Size = new System.Drawing.Size(552, 248);
			this.llivDRSNote.TabIndex = 8;
			this.llivDRSNote.View = System.Windows.Forms.View.Details;
			// 
			// lcolumnHeaderName
			// 
			this.lcolumnHeaderName.Text = "Name";
			this.lcolumnHeaderName.Width = 150;
			// 
			// lcolumnHeaderType
			// 
			this.lcolumnHeaderType.Text = "Type";
			this.lcolumnHeaderType.Width = 150;
			// 
			// llblDRSNote
			// 
			this.llblDRSNote.BackColor = System.Drawing.Color.Orchid;
			this.llblDRSNote.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblDRSNote.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblDRSNote.Name = "llblDRSNote";
			this.llblDRSNote.Size = new System.Drawing.Size(552, 32);
			this.llblDRSNote.TabIndex = 7;
			this.llblDRSNote.Text = "DRS and Short Note";
			this.llblDRSNote.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// TcViewDataDRSNote
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.llivDRSNote,
																		  this.llblDRSNote});
			this.Name = "TcViewDataDRSNote";
			this.Size = new System.Drawing.Size(552, 280);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Rows are appended to whatever the list already holds; nothing here clears it. Each
		/// folder is read in its own try block with an empty catch, so a missing DRS folder still
		/// lets short notes be listed, and a failure keeps the rows added before it.
		/// </summary>
		public void tcUpdateData(string tstrProfileName)
		{
			string lstrPath1;
			string lstrPath2;
			string[] lstrFileName;//just a temporary variable
			string lstrName;
			int loop;
			
			// The leading .\ makes both paths relative to the process's current directory; e.g.
			// profile "P1" gives .\P1\DRS and .\P1\ShortNotes.
			lstrPath1 = ".\\" + tstrProfileName + "\\DRS";
			lstrPath2 = ".\\" + tstrProfileName + "\\ShortNotes";
			
			try
			{
				lstrFileName = Directory.GetFiles(lstrPath1);
				if(lstrFileName.Length > 0)
				{
					for(loop = 0;loop < lstrFileName.Length;loop++)
					{
						lstrName=new FileInfo(lstrFileName[loop]).Name;
						// Replace removes every occurrence of ".xml" in the name, not only a
						// trailing one; e.g. "plan.xml" becomes "plan".
						lstrName = lstrName.Replace(".xml","");
						this.llivDRSNote.Items.Add(new ListViewItem (new string[] {lstrName,"DRS"}));
					}
				}
				lstrName = "";
			}
			catch{}
			try
			{
				lstrFileName = Directory.GetFiles(lstrPath2);	
				if(lstrFileName.Length > 0)
				{
					for(loop = 0;loop < lstrFileName.Length;loop++)
					{
						lstrName=new FileInfo(lstrFileName[loop]).Name;
						// Same step for short notes, removing ".rtf" wherever it appears in the
						// file name.
						lstrName = lstrName.Replace(".rtf","");
						this.llivDRSNote.Items.Add(new ListViewItem (new string[] {lstrName,"Short Note"}));
					}
				}
			}
			catch{}
		}
	}
}
