/*
 * A WinForms user control that shows a summary of one profile folder under the process's current
 * directory. tcSetProfileData stores the profile name, shows the control and calls tcLoadFile.
 * tcLoadFile clears the summary box and the three list views, then fills the header labels from
 * values read through TcHandlerProfile.Instance(). It then scans the profile's subfolders to build
 * the summary text and the Markup, DRS and Short Note lists. Each scan sits in its own try with an
 * empty catch, so a missing folder or an unexpected file name only skips that section.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;


namespace ALVAZA
{
	public class TcProfileProperty : System.Windows.Forms.UserControl
	{	
		/// <summary>
		/// Folder name of the profile being shown, relative to the current directory; tcLoadFile
		/// builds every path from it.
		/// </summary>
		private	string				 		 lstrSelectedProfile;	

		private System.Windows.Forms.RichTextBox lrtfProfileSum;
		private System.Windows.Forms.Label		 llblMarkupHeding;
		private System.Windows.Forms.PictureBox	 lpicMarkupLogo;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel lpnlTop;
		private System.Windows.Forms.Panel lpnlContent;
		private System.Windows.Forms.Panel lpnlMarkup;
		private System.Windows.Forms.Label llblMarkupHeading;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ListBox llibProfileInfo;
		private System.Windows.Forms.Label lblBookInfo;
		private System.Windows.Forms.Panel lpanGeneral;
		private System.Windows.Forms.ListView llivMarkup;
		private System.Windows.Forms.Panel lpanProfile;
		private System.Windows.Forms.Label llblProfileName;
		private System.Windows.Forms.Label llblProfileAuthor;
		private System.Windows.Forms.Label llblDRS;
		private System.Windows.Forms.ListView llivDRS;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Label llblSortNote;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ListView llivSortNote;
		private System.Windows.Forms.Label llblGeneral;
		private System.Windows.Forms.Label lblBookPublisher;
		private System.Windows.Forms.Label lblBookAuthor;
		private System.Windows.Forms.Label lblBookName;
		private System.Windows.Forms.Label llblProfileHeading;
		public TcProfileProperty()
		{
			InitializeComponent();	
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
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lrtfProfileSum = new System.Windows.Forms.RichTextBox();
			this.llblMarkupHeding = new System.Windows.Forms.Label();
			this.lpicMarkupLogo = new System.Windows.Forms.PictureBox();
			this.lpnlTop = new System.Windows.Forms.Panel();
			this.lpnlContent = new System.Windows.Forms.Panel();
			this.llivSortNote = new System.Windows.Forms.ListView();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.llblSortNote = new System.Windows.Forms.Label();
			this.llivDRS = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.llblDRS = new System.Windows.Forms.Label();
			this.lpnlMarkup = new System.Windows.Forms.Panel();
			this.llivMarkup = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.llblMarkupHeading = new System.Windows.Forms.Label();
			this.lpanProfile = new System.Windows.Forms.Panel();
			this.llblProfileAuthor = new System.Windows.Forms.Label();
			this.llblProfileName = new System.Windows.Forms.Label();
			this.lblBookInfo = new System.Windows.Forms.Label();
			this.lpanGeneral = new System.Windows.Forms.Panel();
			this.llblGeneral = new System.Windows.Forms.Label();
			this.llibProfileInfo = new System.Windows.Forms.ListBox();
			this.lblBookPublisher = new System.Windows.Forms.Label();
			this.lblBookAuthor = new System.Windows.Forms.Label();
			this.lblBookName = new System.Windows.Forms.Label();
			this.llblProfileHeading = new System.Windows.Forms.Label();
			this.lpnlTop.SuspendLayout();
			this.lpnlContent.SuspendLayout();
			this.lpnlMarkup.SuspendLayout();
			this.lpanProfile.SuspendLayout();
			this.lpanGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// lrtfProfileSum
			// 
			this.lrtfProfileSum.BackColor = System.Drawing.SystemColors.Info;
			this.lrtfProfileSum.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lrtfProfileSum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lrtfProfileSum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lrtfProfileSum.ForeColor = System.Drawing.Color.Black;
			this.lrtfProfileSum.Location = new System.Drawing.Point(0, 20);
			this.lrtfProfileSum.Name = "lrtfProfileSum";
			this.lrtfProfileSum.ReadOnly = true;
			this.lrtfProfileSum.Size = new System.Drawing.Size(568, 84);
			this.lrtfProfileSum.TabIndex = 0;
			this.lrtfProfileSum.Text = "";
			// 
			// llblMarkupHeding
			// 
			this.llblMarkupHeding.BackColor = System.Drawing.Color.Navy;
			this.llblMarkupHeding.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblMarkupHeding.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.llblMarkupHeding.Name = "llblMarkupHeding";
			this.llblMarkupHeding.Size = new System.Drawing.Size(304, 45);
			this.llblMarkupHeding.TabIndex = 0;
			this.llblMarkupHeding.Click += new System.EventHandler(this.llblMarkupHeding_Click);
			// 
			// lpicMarkupLogo
			// 
			this.lpicMarkupLogo.BackColor = System.Drawing.Color.Navy;
			this.lpicMarkupLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lpicMarkupLogo.Dock = System.Windows.Forms.DockStyle.Right;
			this.lpicMarkupLogo.Location = new System.Drawing.Point(368, 0);
			this.lpicMarkupLogo.Name = "lpicMarkupLogo";
			this.lpicMarkupLogo.Size = new System.Drawing.Size(200, 45);
			this.lpicMarkupLogo.TabIndex = 2;
			this.lpicMarkupLogo.TabStop = false;
			this.lpicMarkupLogo.Click += new System.EventHandler(this.lpicMarkupLogo_Click);
			// 
			// lpnlTop
			// 
			this.lpnlTop.BackColor = System.Drawing.Color.Navy;
			this.lpnlTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.lpicMarkupLogo,
																				  this.llblMarkupHeding});
			this.lpnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlTop.Name = "lpnlTop";
			this.lpnlTop.Size = new System.Drawing.Size(568, 45);
			this.lpnlTop.TabIndex = 3;
			// 
			// lpnlContent
			// 
			this.lpnlContent.BackColor = System.Drawing.Color.Navy;
			this.lpnlContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lpanGeneral,
																					  this.llivSortNote,
																					  this.llblSortNote,
																					  this.llivDRS,
																					  this.llblDRS,
																					  this.lpnlMarkup,
																					  this.lpanProfile,
																					  this.lblBookPublisher,
																					  this.lblBookAuthor,
																					  this.lblBookName,
																					  this.llblProfileHeading});
			this.lpnlContent.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlContent.Location = new System.Drawing.Point(0, 45);
			this.lpnlContent.Name = "lpnlContent";
			this.lpnlContent.Size = new System.Drawing.Size(568, 501);
			this.lpnlContent.TabIndex = 4;
			// 
			// llivSortNote
			// 
			this.llivSortNote.BackColor = System.Drawing.SystemColors.Info;
			this.llivSortNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llivSortNote.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							this.columnHeader4});
			this.llivSortNote.Dock = System.Windows.Forms.DockStyle.Top;
			this.llivSortNote.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llivSortNote.GridLines = true;
			this.llivSortNote.Location = new System.Drawing.Point(0, 326);
			this.llivSortNote.Name = "llivSortNote";
			this.llivSortNote.Size = new System.Drawing.Size(568, 68);
			this.llivSortNote.TabIndex = 6;
			this.llivSortNote.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Name";
			this.columnHeader4.Width = 125;
			// 
			// llblSortNote
			// 
			this.llblSortNote.BackColor = System.Drawing.Color.Lavender;
			this.llblSortNote.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblSortNote.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblSortNote.Location = new System.Drawing.Point(0, 306);
			this.llblSortNote.Name = "llblSortNote";
			this.llblSortNote.Size = new System.Drawing.Size(568, 20);
			this.llblSortNote.TabIndex = 5;
			this.llblSortNote.Text = "Short Note";
			// 
			// llivDRS
			// 
			this.llivDRS.BackColor = System.Drawing.SystemColors.Info;
			this.llivDRS.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llivDRS.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.columnHeader3});
			this.llivDRS.Dock = System.Windows.Forms.DockStyle.Top;
			this.llivDRS.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llivDRS.GridLines = true;
			this.llivDRS.Location = new System.Drawing.Point(0, 238);
			this.llivDRS.Name = "llivDRS";
			this.llivDRS.Size = new System.Drawing.Size(568, 68);
			this.llivDRS.TabIndex = 4;
			this.llivDRS.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Name";
			this.columnHeader3.Width = 125;
			// 
			// llblDRS
			// 
			this.llblDRS.BackColor = System.Drawing.Color.Lavender;
			this.llblDRS.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblDRS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblDRS.Location = new System.Drawing.Point(0, 218);
			this.llblDRS.Name = "llblDRS";
			this.llblDRS.Size = new System.Drawing.Size(568, 20);
			this.llblDRS.TabIndex = 3;
			this.llblDRS.Text = "DRS";
			// 
			// lpnlMarkup
			// 
			this.lpnlMarkup.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.llivMarkup,
																					 this.llblMarkupHeading});
			this.lpnlMarkup.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlMarkup.Location = new System.Drawing.Point(0, 130);
			this.lpnlMarkup.Name = "lpnlMarkup";
			this.lpnlMarkup.Size = new System.Drawing.Size(568, 88);
			this.lpnlMarkup.TabIndex = 2;
			// 
			// llivMarkup
			// 
			this.llivMarkup.BackColor = System.Drawing.SystemColors.Info;
			this.llivMarkup.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llivMarkup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.columnHeader1,
																						 this.columnHeader2});
			this.llivMarkup.Dock = System.Windows.Forms.DockStyle.Top;
			this.llivMarkup.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llivMarkup.GridLines = true;
			this.llivMarkup.Location = new System.Drawing.Point(0, 30);
			this.llivMarkup.Name = "llivMarkup";
			this.llivMarkup.Size = new System.Drawing.Size(568, 68);
			this.llivMarkup.TabIndex = 2;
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
			this.llblMarkupHeading.BackColor = System.Drawing.Color.Lavender;
			this.llblMarkupHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblMarkupHeading.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblMarkupHeading.Name = "llblMarkupHeading";
			this.llblMarkupHeading.Size = new System.Drawing.Size(568, 30);
			this.llblMarkupHeading.TabIndex = 1;
			this.llblMarkupHeading.Text = "Markup";
			this.llblMarkupHeading.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// lpanProfile
			// 
			this.lpanProfile.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.llblProfileAuthor,
																					  this.llblProfileName,
																					  this.lblBookInfo});
			this.lpanProfile.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpanProfile.Location = new System.Drawing.Point(0, 74);
			this.lpanProfile.Name = "lpanProfile";
			this.lpanProfile.Size = new System.Drawing.Size(568, 56);
			this.lpanProfile.TabIndex = 7;
			// 
			// llblProfileAuthor
			// 
			this.llblProfileAuthor.BackColor = System.Drawing.Color.Lavender;
			this.llblProfileAuthor.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblProfileAuthor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblProfileAuthor.Location = new System.Drawing.Point(0, 38);
			this.llblProfileAuthor.Name = "llblProfileAuthor";
			this.llblProfileAuthor.Size = new System.Drawing.Size(568, 18);
			this.llblProfileAuthor.TabIndex = 5;
			this.llblProfileAuthor.Text = "Author Name";
			this.llblProfileAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblProfileName
			// 
			this.llblProfileName.BackColor = System.Drawing.Color.Lavender;
			this.llblProfileName.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblProfileName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblProfileName.Location = new System.Drawing.Point(0, 20);
			this.llblProfileName.Name = "llblProfileName";
			this.llblProfileName.Size = new System.Drawing.Size(568, 18);
			this.llblProfileName.TabIndex = 4;
			this.llblProfileName.Text = "Profile Name";
			this.llblProfileName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBookInfo
			// 
			this.lblBookInfo.BackColor = System.Drawing.Color.Orchid;
			this.lblBookInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBookInfo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblBookInfo.Name = "lblBookInfo";
			this.lblBookInfo.Size = new System.Drawing.Size(568, 20);
			this.lblBookInfo.TabIndex = 3;
			this.lblBookInfo.Text = "Profile";
			// 
			// lpanGeneral
			// 
			this.lpanGeneral.BackColor = System.Drawing.Color.Navy;
			this.lpanGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lrtfProfileSum,
																					   this.llblGeneral});
			this.lpanGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpanGeneral.Location = new System.Drawing.Point(0, 394);
			this.lpanGeneral.Name = "lpanGeneral";
			this.lpanGeneral.Size = new System.Drawing.Size(568, 108);
			this.lpanGeneral.TabIndex = 4;
			// 
			// llblGeneral
			// 
			this.llblGeneral.BackColor = System.Drawing.Color.Lavender;
			this.llblGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblGeneral.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblGeneral.Name = "llblGeneral";
			this.llblGeneral.Size = new System.Drawing.Size(568, 20);
			this.llblGeneral.TabIndex = 3;
			this.llblGeneral.Text = "General";
			// 
			// llibProfileInfo
			// 
			this.llibProfileInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.llibProfileInfo.Name = "llibProfileInfo";
			this.llibProfileInfo.Size = new System.Drawing.Size(544, 69);
			this.llibProfileInfo.TabIndex = 1;
			// 
			// lblBookPublisher
			// 
			this.lblBookPublisher.BackColor = System.Drawing.Color.Lavender;
			this.lblBookPublisher.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBookPublisher.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblBookPublisher.Location = new System.Drawing.Point(0, 56);
			this.lblBookPublisher.Name = "lblBookPublisher";
			this.lblBookPublisher.Size = new System.Drawing.Size(568, 18);
			this.lblBookPublisher.TabIndex = 6;
			this.lblBookPublisher.Text = "Publisher";
			this.lblBookPublisher.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBookAuthor
			// 
			this.lblBookAuthor.BackColor = System.Drawing.Color.Lavender;
			this.lblBookAuthor.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBookAuthor.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblBookAuthor.Location = new System.Drawing.Point(0, 38);
			this.lblBookAuthor.Name = "lblBookAuthor";
			this.lblBookAuthor.Size = new System.Drawing.Size(568, 18);
			this.lblBookAuthor.TabIndex = 5;
			this.lblBookAuthor.Text = "Book Author";
			this.lblBookAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblBookName
			// 
			this.lblBookName.BackColor = System.Drawing.Color.Lavender;
			this.lblBookName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBookName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lblBookName.Location = new System.Drawing.Point(0, 20);
			this.lblBookName.Name = "lblBookName";
			this.lblBookName.Size = new System.Drawing.Size(568, 18);
			this.lblBookName.TabIndex = 4;
			this.lblBookName.Text = "Book Name";
			this.lblBookName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblProfileHeading
			// 
			this.llblProfileHeading.BackColor = System.Drawing.Color.Orchid;
			this.llblProfileHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblProfileHeading.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.llblProfileHeading.Name = "llblProfileHeading";
			this.llblProfileHeading.Size = new System.Drawing.Size(568, 20);
			this.llblProfileHeading.TabIndex = 0;
			this.llblProfileHeading.Text = "Master Book";
			// 
			// TcProfileProperty
			// 
			this.BackColor = System.Drawing.Color.Navy;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlContent,
																		  this.lpnlTop});
			this.Name = "TcProfileProperty";
			this.Size = new System.Drawing.Size(568, 560);
			this.lpnlTop.ResumeLayout(false);
			this.lpnlContent.ResumeLayout(false);
			this.lpnlMarkup.ResumeLayout(false);
			this.lpanProfile.ResumeLayout(false);
			this.lpanGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Setting this only stores the name and does not refresh the views; only tcSetProfileData
		/// reloads them.
		/// </summary>
		public	string			_SelectedProfile
		{
			get
			{
				return lstrSelectedProfile;
			}
			set
			{
				lstrSelectedProfile = value;
			}
		}

		/// <summary>
		/// The name must be stored before tcLoadFile runs, because that method builds every path
		/// from lstrSelectedProfile.
		/// </summary>
		public	void tcSetProfileData(string tstrProfileName)
		{
		
			this.Visible = true;
			lstrSelectedProfile = tstrProfileName;		
			tcLoadFile();	

		}
	
		private void tcLoadFile()
		{
			// The summary box stays hidden while text is appended and is shown again at the end,
			// whichever sections fail.
			lrtfProfileSum.Visible	   = false;
			lrtfProfileSum.Text		   = "";
			llivMarkup.Items.Clear();
			llivDRS.Items.Clear();
			llivSortNote.Items.Clear();
			// Paths resolve against the current directory, so a profile named "Law" gives
			// ".\Law\Markups".
			string	lstrCurrentProfile = ".\\" + lstrSelectedProfile;
			string	lstrMarkupPath	   = lstrCurrentProfile + "\\Markups";
			string	lstrABPath		   = lstrCurrentProfile + "\\Abxml";
			string	lstrDRSPath		   = lstrCurrentProfile + "\\DRS";
			string	lstrNotePath	   = lstrCurrentProfile + "\\ShortNotes";
			string	lstrSupPath		   = lstrCurrentProfile + "\\Supplements";
			string	lstrContentPath	   = lstrCurrentProfile + "\\Contents";

			try
			{
				// If the folder is missing, the labels keep their earlier text, and later GetFiles
				// calls throw and are swallowed. If loading the logo image throws, none of the
				// label assignments after it in this block run.
				if(Directory.Exists(lstrCurrentProfile) == true)
				{
					lpicMarkupLogo.Image	= Image.FromFile(TcHandlerProfile.Instance()._FilePublisherLogoImage);
					llblMarkupHeding.Text	= TcHandlerProfile.Instance()._MasterBookName;
					llblProfileName.Text	= "Name : "   + lstrSelectedProfile;
					llblProfileAuthor.Text	= "Author : " + TcHandlerProfile.Instance()._ProfileAuthor;	

					lblBookName.Text		= "Name : "   + TcHandlerProfile.Instance()._MasterBookName;
					lblBookAuthor.Text		= "Author : " + TcHandlerProfile.Instance()._MasterBookAuthor;
					lblBookPublisher.Text	= "Publisher : "+ TcHandlerProfile.Instance()._PublisherName;


				}
			}
			catch
			{}
			try
			{
				// GetFiles counts only files directly inside Contents. If Contents is missing, the
				// exception also skips the manifest check in this block.
				int	lintFilesAmount = Directory.GetFiles(lstrContentPath).Length;
				lrtfProfileSum.AppendText(" Amount: The Profile has " + lintFilesAmount + " Files \r\n");
					
				if(File.Exists(lstrABPath + "\\imsmanifest.xml") == true)
					lrtfProfileSum.AppendText(" Manifest is offline available\r\n");
			}
			catch
			{}		
			try
			{						
				if(File.Exists(lstrABPath + "\\Index.xml") == true)
					lrtfProfileSum.AppendText(" Index is offline available\r\n");
			}
			catch
			{}		
			try
			{	if(Directory.GetFiles(lstrCurrentProfile + "\\BookMarks").Length > 0)
					lrtfProfileSum.AppendText(" There are book marks in the profile\r\n");
			}
			catch
			{}
		
			string[]		lstrDirectoryArr = null;
			string			lstrFileName	 = "";


			// For Markup Sum Field

			try
			{
				// Each subfolder of Markups gives one row, built from its first file as GetFiles
				// returns them. That file's name must look like "Name(Author).xml", so
				// "Notes(Team).xml" gives the row ["Notes", "Team"].
				lstrDirectoryArr	= Directory.GetDirectories(lstrMarkupPath);
				if(lstrDirectoryArr.Length > 0)
				{	
					for(int llngArrayCounter = 0; llngArrayCounter < lstrDirectoryArr.Length; llngArrayCounter++)
					{
						string[]	lstrFilesInfo  = Directory.GetFiles(lstrDirectoryArr[llngArrayCounter]);
						// A subfolder with no files, or a name without '(' and ')', throws here or
						// below. That ends the whole markup loop, but rows already added stay.
						lstrFileName	= new FileInfo(lstrFilesInfo[0]).Name.Replace(".xml", "");
						string[]	lstrSplitName  = new string[2];
						lstrSplitName[0]	= lstrFileName.Substring(0, lstrFileName.IndexOf('('));
						int			llngStartInd	= lstrFileName.IndexOf('(') + 1;
						lstrSplitName[1]	= lstrFileName.Substring(llngStartInd, lstrFileName.IndexOf(')') - llngStartInd);

						ListViewItem	lLviItem		= new ListViewItem(lstrSplitName);
						llivMarkup.Items.Add(lLviItem);
					}
				}
				lstrFileName	 = "";		
			}
			catch
			{}


			// For DRS Sum Field
								
			try
			{
				
				// Each file in DRS becomes a one-column row holding its name with ".xml" removed.
				lstrDirectoryArr	= Directory.GetFiles(lstrDRSPath);
				if(lstrDirectoryArr.Length > 0)
				{	
					for(int llngArrayCounter = 0; llngArrayCounter < lstrDirectoryArr.Length; llngArrayCounter++)
					{
						lstrFileName	= new FileInfo(lstrDirectoryArr[llngArrayCounter]).Name.Replace(".xml", "");
						llivDRS.Items.Add(lstrFileName);
					}
				}
				lstrFileName	 = "";		
			}
			catch
			{}

			
			try
			{
				// Short notes are listed the same way, with ".rtf" removed from each file name.
				lstrDirectoryArr	= Directory.GetFiles(lstrNotePath);
				if(lstrDirectoryArr.Length > 0)
				{	
					for(int llngArrayCounter = 0; llngArrayCounter < lstrDirectoryArr.Length; llngArrayCounter++)
					{
						lstrFileName	= new FileInfo(lstrDirectoryArr[llngArrayCounter]).Name.Replace(".rtf", "");
						llivSortNote.Items.Add(lstrFileName);
					}
				}
			}
			catch
			{}
			
			try
			{
				// This text has no trailing line break because it is the last line appended.
				if(Directory.GetFiles(lstrSupPath).Length > 0)
					lrtfProfileSum.AppendText(" There are offline supplements");
			}
			catch
			{}						

			lrtfProfileSum.Visible = true;					
		}

		/// <summary>
		/// Gives the summary box focus when it scrolls.
		/// </summary>
		private void lrtfProfileSum_VScroll(object sender, System.EventArgs e)
		{
			lrtfProfileSum.Focus();
		}

		/// <summary>
		/// Wired to the title label's Click event in InitializeComponent. Clicking the label
		/// currently does nothing.
		/// </summary>
		private void llblMarkupHeding_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Wired to the logo's Click event, which has a hand cursor. The handler has no body, so
		/// clicking does nothing.
		/// </summary>
		private void lpicMarkupLogo_Click(object sender, System.EventArgs e)
		{
		
		}
		
		
	}
}
