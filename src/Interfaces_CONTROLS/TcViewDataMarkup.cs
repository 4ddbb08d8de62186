/*
 * A user control that lists the markups stored under a profile's Markups folder, one row per
 * subfolder with a name and an author column. tcUpdateData looks only at the first file in each
 * subfolder and splits that file's name at its parentheses. The text before '(' becomes the name,
 * and the text between '(' and ')' becomes the author.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ALVAZA.Interfaces_CONTROLS
{
	public class TcViewDataMarkup : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ListView llivMarkup;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.Label llblMarkupHeading;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        public TcViewDataMarkup()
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
			this.llivMarkup = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.llblMarkupHeading = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// llivMarkup
			// 
			this.llivMarkup.BackColor = System.Drawing.SystemColors.Info;
			this.llivMarkup.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llivMarkup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						  this.columnHeader1,
																						  this.columnHeader2});
			this.llivMarkup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llivMarkup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llivMarkup.GridLines = true;
			this.llivMarkup.Location = new System.Drawing.Point(0, 32);
			this.llivMarkup.Name = "llivMarkup";
			this.llivMarkup.Size = new System.Drawing.Size(512, 118);
			this.llivMarkup.TabIndex = 4;
			this.llivMarkup.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Name";
			this.columnHeader1.Width = 125;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Author";
			this.columnHeader2.Width = 125;
			// 
			// llblMarkupHeading
			// 
			this.llblMarkupHeading.BackColor = System.Drawing.Color.Orchid;
			this.llblMarkupHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblMarkupHeading.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblMarkupHeading.Name = "llblMarkupHeading";
			this.llblMarkupHeading.Size = new System.Drawing.Size(512, 32);
			this.llblMarkupHeading.TabIndex = 3;
			this.llblMarkupHeading.Text = "Markup";
			this.llblMarkupHeading.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// TcViewDataMarkup
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.llivMarkup,
																		  this.llblMarkupHeading});
			this.Name = "TcViewDataMarkup";
			this.Size = new System.Drawing.Size(512, 150);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Rows are appended to the list without clearing it first. One try block with an empty
		/// catch covers the whole scan. If the Markups folder is missing, the list is left
		/// unchanged; an error partway through keeps the rows already added.
		/// </summary>
		public void tcUpdateData(string tstrProfileName)
		{
			string	lstrPath;
			lstrPath = ".\\" + tstrProfileName + "\\Markups";

			try
			{
				string[] lstrDirList = Directory.GetDirectories(lstrPath);
				string lstrFileName;
				string[] lstrList = new string[2];
				if(lstrDirList.Length > 0)
				{
					for (int loop = 0;loop <lstrDirList.Length;loop++)
					{
						// An empty folder or a name without parentheses is skipped, so later
						// folders are still listed.
						string[] lstrMarkupList = Directory.GetFiles(lstrDirList[loop]);
						if (lstrMarkupList.Length == 0)
							continue;

						// Only the first entry that GetFiles returns is used. The order of that
						// array is not guaranteed, so when a subfolder holds several files, the
						// chosen one may vary.
						lstrFileName=new FileInfo(lstrMarkupList[0]).Name;
						lstrFileName = lstrFileName.Replace(".xml","");
						// The name is skipped when '(' is absent or when ')' does not come after
						// the first '('. This keeps the Substring calls below from being given a
						// negative length.
						if (lstrFileName.IndexOf('(') < 0 || lstrFileName.IndexOf(')') <= lstrFileName.IndexOf('('))
							continue;
						// Example: "Plan(Team).xml" becomes "Plan(Team)". '(' is at index 4, so
						// the name is "Plan". temploc is 5, ')' is at index 9, and the length is
						// 4, so the author is "Team".
						lstrList[0]= lstrFileName.Substring(0,lstrFileName.IndexOf('('));
						int temploc = lstrFileName.IndexOf('(')+1;
						int lenght = lstrFileName.IndexOf(')')-temploc;
						lstrList[1]=lstrFileName.Substring(temploc,lenght);
						ListViewItem templstItem = new ListViewItem(new string[] {lstrList[0],lstrList[1]});
						this.llivMarkup.Items.Add(templstItem);
					}
				}
				lstrFileName = "";
			
			}
			catch{}
		}
	}
}
