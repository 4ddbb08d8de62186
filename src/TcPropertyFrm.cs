/*
 * Shows one profile's properties, with a navigator list on the left that switches among four data
 * views stacked in a content panel. The constructor that takes a profile name fills the header and
 * every view. The profile view is updated first, and the string it returns is passed on to the
 * general data view. Clicking the logo hands the profile view's publisher value to Process.Start.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using ALVAZA.Interfaces_CONTROLS;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcPropertyFrm.
	/// </summary>
	public class TcPropertyFrm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel lpnlTop;
		private System.Windows.Forms.Panel lpnlBottom;
		private System.Windows.Forms.ListBox llstNavigator;
		private System.Windows.Forms.Panel lpnlContent;
		private TcViewDataProfile				lobjViewDataProfile;
		private TcViewDataDRSNote				lobjViewDataDRSNote;
		private TcViewDataMarkup				lobjViewDataMarkup;
		private TcViewGeneralData				lobjViewGeneralData;

		private System.Windows.Forms.Label llblProfileHeading;
		private System.Windows.Forms.PictureBox lpicProfileLogo;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only runs the designer setup, so the views stay unfilled and the heading keeps its
		/// designer text "Program Book".
		/// </summary>
		public TcPropertyFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		public TcPropertyFrm(string tstrProfileName)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			string strXMLServer;
			// This call must come before the general data update, which takes its return value as
			// input.
			strXMLServer=lobjViewDataProfile.tcUpdateData(tstrProfileName);
			llblProfileHeading.Text=tstrProfileName;
			// Backslashes are turned into the platform's directory separator. Image.FromFile
			// throws if the file can't be loaded, and nothing here catches it.
			lpicProfileLogo.Image=Image.FromFile(lobjViewDataProfile._LogoImagePath.Replace('\\', System.IO.Path.DirectorySeparatorChar));
			lpicProfileLogo.Width=lpicProfileLogo.Image.Width;
			// The parent is lpnlTop, so the header band takes the logo's height, and the heading
			// label, docked Fill, gets the width left over.
			lpicProfileLogo.Parent.Height=lpicProfileLogo.Image.Height; 
			lobjViewGeneralData.tcUpdateData(strXMLServer);
			lobjViewDataMarkup.tcUpdateData(tstrProfileName);
			lobjViewDataDRSNote.tcUpdateData(tstrProfileName);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lpnlTop = new System.Windows.Forms.Panel();
			this.llstNavigator = new System.Windows.Forms.ListBox();
			this.lpnlBottom = new System.Windows.Forms.Panel();
			this.lpnlContent = new System.Windows.Forms.Panel();
			this.lobjViewDataProfile = new ALVAZA.Interfaces_CONTROLS.TcViewDataProfile();
			this.lobjViewGeneralData = new ALVAZA.Interfaces_CONTROLS.TcViewGeneralData();
			this.lobjViewDataDRSNote = new ALVAZA.Interfaces_CONTROLS.TcViewDataDRSNote();
			this.lobjViewDataMarkup = new ALVAZA.Interfaces_CONTROLS.TcViewDataMarkup();
			this.llblProfileHeading = new System.Windows.Forms.Label();
			this.lpicProfileLogo = new System.Windows.Forms.PictureBox();
			this.lpnlTop.SuspendLayout();
			this.lpnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// lpnlTop
			// 
			this.lpnlTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.llblProfileHeading,
																				   this.lpicProfileLogo});
			this.lpnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlTop.Name = "lpnlTop";
			this.lpnlTop.Size = new System.Drawing.Size(688, 64);
			this.lpnlTop.TabIndex = 0;			
			// 
			// llstNavigator
			// 
			this.llstNavigator.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llstNavigator.Cursor = System.Windows.Forms.Cursors.Hand;
			this.llstNavigator.Dock = System.Windows.Forms.DockStyle.Left;
			this.llstNavigator.Font = new System.Drawing.Font("Times New Roman", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.llstNavigator.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.llstNavigator.ItemHeight = 15;
			this.llstNavigator.Items.AddRange(new object[] {
															   "",
															   "",
															   "",
															   "  Profile Data",
															   "",
															   "  Markup Data",
															   "",
															   "  DRS and Short Note",
															   "",
															   "  General Data"});
			this.llstNavigator.Location = new System.Drawing.Point(0, 64);
			this.llstNavigator.Name = "llstNavigator";
			this.llstNavigator.Size = new System.Drawing.Size(128, 330);
			this.llstNavigator.TabIndex = 0;
			this.llstNavigator.SelectedIndexChanged += new System.EventHandler(this.llstNavigator_SelectedIndexChanged);
			// 
			// lpnlBottom
			// 
			this.lpnlBottom.BackColor = System.Drawing.Color.Navy;
			this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlBottom.Location = new System.Drawing.Point(0, 396);
			this.lpnlBottom.Name = "lpnlBottom";
			this.lpnlBottom.Size = new System.Drawing.Size(688, 16);
			this.lpnlBottom.TabIndex = 2;			
			// 
			// lpnlContent
			// 
			this.lpnlContent.AutoScroll = true;
			this.lpnlContent.BackColor = System.Drawing.Color.Navy;
			this.lpnlContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lobjViewDataProfile,
																					  this.lobjViewGeneralData,
																					  this.lobjViewDataDRSNote,
																					  this.lobjViewDataMarkup});
			this.lpnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlContent.Location = new System.Drawing.Point(128, 64);
			this.lpnlContent.Name = "lpnlContent";
			this.lpnlContent.Size = new System.Drawing.Size(560, 332);
			this.lpnlContent.TabIndex = 4;			
			// 
			// lobjViewDataProfile
			// 
			this.lobjViewDataProfile.Location = new System.Drawing.Point(8, 0);
			this.lobjViewDataProfile.Name = "lobjViewDataProfile";
			this.lobjViewDataProfile.Size = new System.Drawing.Size(544, 350);
			this.lobjViewDataProfile.TabIndex = 0;			
			// 
			// lobjViewGeneralData
			// 
			this.lobjViewGeneralData.Location = new System.Drawing.Point(8, 0);
			this.lobjViewGeneralData.Name = "lobjViewGeneralData";
			this.lobjViewGeneralData.Size = new System.Drawing.Size(544, 350);
			this.lobjViewGeneralData.TabIndex = 3;			
			// 
			// lobjViewDataDRSNote
			// 
			this.lobjViewDataDRSNote.Location = new System.Drawing.Point(8, 0);
			this.lobjViewDataDRSNote.Name = "lobjViewDataDRSNote";
			this.lobjViewDataDRSNote.Size = new System.Drawing.Size(544, 350);
			this.lobjViewDataDRSNote.TabIndex = 2;			
			// 
			// lobjViewDataMarkup
			// 
			this.lobjViewDataMarkup.Location = new System.Drawing.Point(8, 0);
			this.lobjViewDataMarkup.Name = "lobjViewDataMarkup";
			this.lobjViewDataMarkup.Size = new System.Drawing.Size(544, 350);
			this.lobjViewDataMarkup.TabIndex = 1;			
			// 
			// llblProfileHeading
			// 
			this.llblProfileHeading.BackColor = System.Drawing.Color.Navy;
			this.llblProfileHeading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llblProfileHeading.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.llblProfileHeading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.llblProfileHeading.Name = "llblProfileHeading";
			this.llblProfileHeading.Size = new System.Drawing.Size(376, 64);
			this.llblProfileHeading.TabIndex = 0;
			this.llblProfileHeading.Text = "Program Book";
			this.llblProfileHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lpicProfileLogo
			// 
			this.lpicProfileLogo.BackColor = System.Drawing.Color.Navy;
			this.lpicProfileLogo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lpicProfileLogo.Dock = System.Windows.Forms.DockStyle.Right;
			this.lpicProfileLogo.Location = new System.Drawing.Point(376, 0);
			this.lpicProfileLogo.Name = "lpicProfileLogo";
			this.lpicProfileLogo.Size = new System.Drawing.Size(312, 64);
			this.lpicProfileLogo.TabIndex = 2;
			this.lpicProfileLogo.TabStop = false;
			this.lpicProfileLogo.Click += new System.EventHandler(this.lpicProfileLogo_Click);
			// 
			// TcPropertyFrm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.ClientSize = new System.Drawing.Size(688, 412);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlContent,
																		  this.llstNavigator,
																		  this.lpnlBottom,
																		  this.lpnlTop});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcPropertyFrm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Profile Property";
			this.Load += new System.EventHandler(this.TcPropertyFrm_Load);
			this.lpnlTop.ResumeLayout(false);
			this.lpnlContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void llstNavigator_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(llstNavigator.SelectedIndex!=-1)
			{
				// Only the rows at indices 3, 5, 7 and 9 hold labels. The blank spacer rows match
				// no case, so selecting one leaves the current view as it is.
				switch(llstNavigator.SelectedIndex)
				{
					case 3:
						lobjViewDataDRSNote.Visible=false;
						lobjViewDataMarkup.Visible=false;
						lobjViewGeneralData.Visible=false;
						lobjViewDataProfile.Visible=true;
						// All four views sit at (8,0) in lpnlContent, so z-order decides which one
						// is drawn on top.
						lobjViewDataProfile.BringToFront();
						break;
					case 5:
						lobjViewDataDRSNote.Visible=false;
						lobjViewGeneralData.Visible=false;
						lobjViewDataProfile.Visible=false;
						lobjViewDataMarkup.Visible=true;
						lobjViewDataMarkup.BringToFront(); 
						break;
					case 7:
						lobjViewGeneralData.Visible=false;
						lobjViewDataProfile.Visible=false;
						lobjViewDataMarkup.Visible=false;
						lobjViewDataDRSNote.Visible=true;
						lobjViewDataDRSNote.BringToFront(); 
						break;
						case 9:
						lobjViewDataProfile.Visible=false;
						lobjViewDataMarkup.Visible=false;
						lobjViewDataDRSNote.Visible=false;
						lobjViewGeneralData.Visible=true;
						lobjViewGeneralData.BringToFront(); 
						break;
				}
			}	
		}

		private void TcPropertyFrm_Load(object sender, System.EventArgs e)
		{
		
		}

		private void lpicProfileLogo_Click(object sender, System.EventArgs e)
		{
			// Any exception from Process.Start is swallowed, so a bad value fails silently.
			try
			{
				Process.Start(lobjViewDataProfile._PublisherURL);
			}
			catch(Exception)
			{
				//do absolutely nothing.
			}
		}

	}
}
