/*
 * Lets the user pick a profile type, fetches that user's subscribed profiles from the server on a
 * background thread, and shows them in a checkbox list with action buttons. Choosing "My" reads
 * the logged-on user name from the web status, shows the progress form and starts a worker that
 * calls the synchronize manager. The worker passes the resulting array back to the UI thread with
 * Invoke. There the rows are built, each tagged with its Profile, and the buttons are enabled.
 * lstrUserId is written on the UI thread before the worker starts, then read by the worker and
 * later by Open, which asks the operation manager to import and open the selected profile.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using ALVAZA.Interfaces_FORMS;
using ALVAZA.ContentDeliveryProxy;

namespace ALVAZA.Interfaces_CONTROLS
{
	/// <summary>
	/// Layout is fixed in InitializeComponent: the heading panel is docked to the top and the main
	/// panel, holding the list and buttons, fills the rest.
	/// </summary>
	public class TcSynchronizerProfile : UserControl
	{
		#region "Fields Declared"
		//------------------------
		
		private System.Windows.Forms.Panel lpanHeading;
		private System.Windows.Forms.Label llblSearch;
		private System.Windows.Forms.TextBox ltxtProfileSearch;
		private System.Windows.Forms.ListView llisvProfileList;
		private System.Windows.Forms.ColumnHeader lclmCheckedState;
		private System.Windows.Forms.ColumnHeader lclmProfileName;
		private System.Windows.Forms.ColumnHeader lclmProfilePublishDate;
		private System.Windows.Forms.Label llblProfilecatagoery;
		private System.Windows.Forms.ComboBox lcmbProfileStatus;
		private System.Windows.Forms.Button lbtnSearchGo;
		private System.Windows.Forms.Button lbtnReset;
		private System.Windows.Forms.Panel lpnlMain;
		private System.Windows.Forms.ColumnHeader lclmVersionId;
		private System.Windows.Forms.ColumnHeader lclmAuthorId;
		private System.Windows.Forms.Label llblProfileList;
		private System.Windows.Forms.Button lbtnOpen;
		private System.Windows.Forms.Button lbtnImport;
		private System.Windows.Forms.Button lbtnExport;
		private System.Windows.Forms.Button lbtnDelete;
		private System.Windows.Forms.ContextMenu lconmenuListview;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		/// <summary>
		/// Of the context menu items, only Properties has a Click handler wired.
		/// </summary>
		private System.Windows.Forms.MenuItem lmenitemProperties;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// Id of the user logged on to the server
		/// </summary>
		private string lstrUserId;
		#endregion

		
		#region "Constructor and Destructor"
		//-------------------------------------

		 /// <summary>
		/// Constructer for the ProfileSynchronizer User control
		/// </summary>
		public TcSynchronizerProfile()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; base.Dispose also disposes the child
			// controls added to Controls.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		
		#region "Component Designer generated code"
		//-----------------------------------------
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcSynchronizerProfile));
            this.lpanHeading = new System.Windows.Forms.Panel();
            this.llblProfilecatagoery = new System.Windows.Forms.Label();
            this.lcmbProfileStatus = new System.Windows.Forms.ComboBox();
            this.lbtnSearchGo = new System.Windows.Forms.Button();
            this.llblSearch = new System.Windows.Forms.Label();
            this.ltxtProfileSearch = new System.Windows.Forms.TextBox();
            this.lbtnReset = new System.Windows.Forms.Button();
            this.llblProfileList = new System.Windows.Forms.Label();
            this.llisvProfileList = new System.Windows.Forms.ListView();
            this.lclmCheckedState = new System.Windows.Forms.ColumnHeader();
            this.lclmProfileName = new System.Windows.Forms.ColumnHeader();
            this.lclmAuthorId = new System.Windows.Forms.ColumnHeader();
            this.lclmProfilePublishDate = new System.Windows.Forms.ColumnHeader();
            this.lclmVersionId = new System.Windows.Forms.ColumnHeader();
            this.lconmenuListview = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.lmenitemProperties = new System.Windows.Forms.MenuItem();
            this.lpnlMain = new System.Windows.Forms.Panel();
            this.lbtnDelete = new System.Windows.Forms.Button();
            this.lbtnExport = new System.Windows.Forms.Button();
            this.lbtnImport = new System.Windows.Forms.Button();
            this.lbtnOpen = new System.Windows.Forms.Button();
            this.lpanHeading.SuspendLayout();
            this.lpnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // lpanHeading
            // 
            this.lpanHeading.Controls.Add(this.llblProfilecatagoery);
            this.lpanHeading.Controls.Add(this.lcmbProfileStatus);
            this.lpanHeading.Controls.Add(this.lbtnSearchGo);
            this.lpanHeading.Controls.Add(this.llblSearch);
            this.lpanHeading.Controls.Add(this.ltxtProfileSearch);
            this.lpanHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpanHeading.Location = new System.Drawing.Point(0, 0);
            this.lpanHeading.Name = "lpanHeading";
            this.lpanHeading.Size = new System.Drawing.Size(640, 112);
            this.lpanHeading.TabIndex = 0;
            // 
            // llblProfilecatagoery
            // 
            this.llblProfilecatagoery.Location = new System.Drawing.Point(16, 80);
            this.llblProfilecatagoery.Name = "llblProfilecatagoery";
            this.llblProfilecatagoery.Size = new System.Drawing.Size(80, 16);
            this.llblProfilecatagoery.TabIndex = 6;
            this.llblProfilecatagoery.Text = "Type of Profile";
            // 
            // lcmbProfileStatus
            // 
            this.lcmbProfileStatus.Items.AddRange(new object[] {
            "My",
            "Private",
            "All"});
            this.lcmbProfileStatus.Location = new System.Drawing.Point(104, 80);
            this.lcmbProfileStatus.Name = "lcmbProfileStatus";
            this.lcmbProfileStatus.Size = new System.Drawing.Size(121, 21);
            this.lcmbProfileStatus.TabIndex = 7;
            this.lcmbProfileStatus.SelectedIndexChanged += new System.EventHandler(this.lcmbProfileStatus_SelectedIndexChanged);
            // 
            // lbtnSearchGo
            // 
            this.lbtnSearchGo.Location = new System.Drawing.Point(296, 48);
            this.lbtnSearchGo.Name = "lbtnSearchGo";
            this.lbtnSearchGo.TabIndex = 8;
            this.lbtnSearchGo.Text = "Search";
            // 
            // llblSearch
            // 
            this.llblSearch.Location = new System.Drawing.Point(16, 48);
            this.llblSearch.Name = "llblSearch";
            this.llblSearch.Size = new System.Drawing.Size(80, 16);
            this.llblSearch.TabIndex = 1;
            this.llblSearch.Text = "Search Profile";
            // 
            // ltxtProfileSearch
            // 
            this.ltxtProfileSearch.Location = new System.Drawing.Point(104, 48);
            this.ltxtProfileSearch.Name = "ltxtProfileSearch";
            this.ltxtProfileSearch.Size = new System.Drawing.Size(176, 20);
            this.ltxtProfileSearch.TabIndex = 4;
            this.ltxtProfileSearch.Text = "";
            // 
            // lbtnReset
            // 
            this.lbtnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnReset.Enabled = false;
            this.lbtnReset.Location = new System.Drawing.Point(536, 352);
            this.lbtnReset.Name = "lbtnReset";
            this.lbtnReset.TabIndex = 11;
            this.lbtnReset.Text = "Reset";
            this.lbtnReset.Click += new System.EventHandler(this.lbtnReset_Click);
            // 
            // llblProfileList
            // 
            this.llblProfileList.Location = new System.Drawing.Point(16, 8);
            this.llblProfileList.Name = "llblProfileList";
            this.llblProfileList.Size = new System.Drawing.Size(80, 16);
            this.llblProfileList.TabIndex = 9;
            this.llblProfileList.Tag = "0";
            this.llblProfileList.Text = "Profile List";
            // 
            // llisvProfileList
            // 
            this.llisvProfileList.BackColor = System.Drawing.Color.White;
            this.llisvProfileList.CheckBoxes = true;
            this.llisvProfileList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lclmCheckedState,
            this.lclmProfileName,
            this.lclmAuthorId,
            this.lclmProfilePublishDate,
            this.lclmVersionId});
            this.llisvProfileList.ContextMenu = this.lconmenuListview;
            this.llisvProfileList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llisvProfileList.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.llisvProfileList.FullRowSelect = true;
            this.llisvProfileList.GridLines = true;
            this.llisvProfileList.Location = new System.Drawing.Point(30, 30);
            this.llisvProfileList.MultiSelect = false;
            this.llisvProfileList.Name = "llisvProfileList";
            this.llisvProfileList.Size = new System.Drawing.Size(580, 312);
            this.llisvProfileList.TabIndex = 5;
            this.llisvProfileList.View = System.Windows.Forms.View.Details;
            // 
            // lclmCheckedState
            // 
            this.lclmCheckedState.Text = "";
            this.lclmCheckedState.Width = 21;
            // 
            // lclmProfileName
            // 
            this.lclmProfileName.Text = "Profile Name";
            this.lclmProfileName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lclmProfileName.Width = 200;
            // 
            // lclmAuthorId
            // 
            this.lclmAuthorId.Text = "Profile Author";
            this.lclmAuthorId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lclmAuthorId.Width = 119;
            // 
            // lclmProfilePublishDate
            // 
            this.lclmProfilePublishDate.Text = "Last Access Date";
            this.lclmProfilePublishDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lclmProfilePublishDate.Width = 123;
            // 
            // lclmVersionId
            // 
            this.lclmVersionId.Text = "Verson";
            this.lclmVersionId.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.lclmVersionId.Width = 112;
            // 
            // lconmenuListview
            // 
            this.lconmenuListview.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.lmenitemProperties});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Open";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "Export";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "Delete";
            // 
            // lmenitemProperties
            // 
            this.lmenitemProperties.Index = 4;
            this.lmenitemProperties.Text = "Properties";
            this.lmenitemProperties.Click += new System.EventHandler(this.lmenitemProperties_Click);
            // 
            // lpnlMain
            // 
            this.lpnlMain.Controls.Add(this.lbtnDelete);
            this.lpnlMain.Controls.Add(this.lbtnExport);
            this.lpnlMain.Controls.Add(this.lbtnImport);
            this.lpnlMain.Controls.Add(this.lbtnOpen);
            this.lpnlMain.Controls.Add(this.llisvProfileList);
            this.lpnlMain.Controls.Add(this.llblProfileList);
            this.lpnlMain.Controls.Add(this.lbtnReset);
            this.lpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpnlMain.DockPadding.Bottom = 50;
            this.lpnlMain.DockPadding.Left = 30;
            this.lpnlMain.DockPadding.Right = 30;
            this.lpnlMain.DockPadding.Top = 30;
            this.lpnlMain.Location = new System.Drawing.Point(0, 112);
            this.lpnlMain.Name = "lpnlMain";
            this.lpnlMain.Size = new System.Drawing.Size(640, 392);
            this.lpnlMain.TabIndex = 2;
            // 
            // lbtnDelete
            // 
            this.lbtnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnDelete.Enabled = false;
            this.lbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("lbtnDelete.Image")));
            this.lbtnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtnDelete.Location = new System.Drawing.Point(456, 352);
            this.lbtnDelete.Name = "lbtnDelete";
            this.lbtnDelete.TabIndex = 15;
            this.lbtnDelete.Tag = "4";
            this.lbtnDelete.Text = "   Delete";
            // 
            // lbtnExport
            // 
            this.lbtnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnExport.Enabled = false;
            this.lbtnExport.Image = ((System.Drawing.Image)(resources.GetObject("lbtnExport.Image")));
            this.lbtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtnExport.Location = new System.Drawing.Point(376, 352);
            this.lbtnExport.Name = "lbtnExport";
            this.lbtnExport.TabIndex = 14;
            this.lbtnExport.Tag = "3";
            this.lbtnExport.Text = "    Export..";
            // 
            // lbtnImport
            // 
            this.lbtnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnImport.Enabled = false;
            this.lbtnImport.Image = ((System.Drawing.Image)(resources.GetObject("lbtnImport.Image")));
            this.lbtnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtnImport.Location = new System.Drawing.Point(296, 352);
            this.lbtnImport.Name = "lbtnImport";
            this.lbtnImport.TabIndex = 13;
            this.lbtnImport.Tag = "2";
            this.lbtnImport.Text = "    Import..";
            this.lbtnImport.Click += new System.EventHandler(this.lbtnImport_Click);
            // 
            // lbtnOpen
            // 
            this.lbtnOpen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbtnOpen.Enabled = false;
            this.lbtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("lbtnOpen.Image")));
            this.lbtnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtnOpen.Location = new System.Drawing.Point(216, 352);
            this.lbtnOpen.Name = "lbtnOpen";
            this.lbtnOpen.TabIndex = 12;
            this.lbtnOpen.Tag = "1";
            this.lbtnOpen.Text = "   Open";
            this.lbtnOpen.Click += new System.EventHandler(this.lbtnOpen_Click);
            // 
            // TcSynchronizerProfile
            // 
            this.Controls.Add(this.lpnlMain);
            this.Controls.Add(this.lpanHeading);
            this.Name = "TcSynchronizerProfile";
            this.Size = new System.Drawing.Size(640, 504);
            this.lpanHeading.ResumeLayout(false);
            this.lpnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		
		#region "Event Handlings"
		//-----------------------

		/// <summary>
		/// Event Handler For the ComboBox Selection Change
		/// </summary>
		private void lcmbProfileStatus_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			/*Getting the user Id from the web status*/			
			lstrUserId = TcHandlerStatus.Instance()._WebStatus._UserName;		
			string lstrSelectedItem = lcmbProfileStatus.SelectedItem.ToString();
			// Every combo item is a non-empty string, so any selection change clears the list,
			// including "Private" and "All".
			if(lstrSelectedItem != "")
			{
				llisvProfileList.Items.Clear();
			}

			//--------------------------------
			switch(lstrSelectedItem)
			{
				 //--------------------------------------
				 // Profiles the user subscribes to
				 //--------------------------------------
				case "My":
				{
					// A null user name means no one is logged on, so the user is offered the
					// settings dialog instead of a fetch.
					if(lstrUserId != null)
					{
						TcProgressFrm.Instance().tcShow();
						TcProgressFrm.Instance().tcSetText("Starting to synchronize the profile list");
						// The server call runs off the UI thread so the progress form keeps
						// repainting; lstrUserId is already set above before Start.
						Thread lthrMyProfiles = new Thread(new ThreadStart(tcGetMyprofileList));
						lthrMyProfiles.Start();	
					}
					else
					{
						DialogResult lresMessageBxQuestion = MessageBox.Show("Before you select the profiles type you must first log to the server. \n\n Would you like to log to the server? ","Adaptive Viewer",MessageBoxButtons.YesNo);
						if(lresMessageBxQuestion == DialogResult.Yes)
							TcManagerOperation.Instance().tcRequestToDisplaySettingDlg();
					}
					break;
				}
				
				//--------------------------------------
				case "Private":
				{
					break;
				}
			}

		}
		/// <summary>
		/// Matches tcShowMyprofileList so the worker can hand the array to the UI thread through
		/// Control.Invoke.
		/// </summary>
		private delegate void TcProfileListHandler(Profile[] lobjProfiles);

		/// <summary>
		/// Fetches the subscribed profiles of lstrUserId, then fills the list on the UI thread and
		/// closes the progress form on both the success and the error path.
		/// </summary>
		private void tcGetMyprofileList()
		{
			Profile[] lobjProfiles = TcManagerSynchronize.GetInstance().tcRequestToGetUserSubscribedProfileList(lstrUserId);
			// Invoke blocks the worker until tcShowMyprofileList returns, because list view items
			// may only be changed on the thread that created the control.
			this.Invoke(new TcProfileListHandler(tcShowMyprofileList), new object[]{lobjProfiles});
		}

		/// <summary>
		/// Runs on the UI thread. A null array signals failure; an empty array still counts as
		/// success.
		/// </summary>
		private void tcShowMyprofileList(Profile[] lobjProfiles)
		{
			TcProgressFrm.Instance().tcSetText("Synchronized the profile list fron the server");

			if(lobjProfiles !=null)
			{
				/*Updating the List View*/
				for(int liCounter =0; liCounter < lobjProfiles.Length;liCounter++)
				{
					// Cells follow the header order: blank checkbox column, name, author, short
					// date, version. For example, version 3 shows as "3".
					ListViewItem objListViewItem = new ListViewItem(new string[]{"",lobjProfiles[liCounter].ProfileName,lobjProfiles[liCounter].ProfileAuthor,lobjProfiles[liCounter].ProfileLastUpdatedDate.ToShortDateString(),Convert.ToString(lobjProfiles[liCounter].ProfileVersion)});
					// The Tag keeps the whole Profile so Open can read ProfileId and
					// ProfileLocation back from the selected row.
					objListViewItem.Tag = lobjProfiles[liCounter];
					TcProgressFrm.Instance().tcSetText("Adding the profile list to the User interface");
					llisvProfileList.Items.Add(objListViewItem);	 
				}
				
				// All five buttons start disabled in the designer and become usable only after a
				// non-null result, even if it holds zero profiles.
				tcEnabeldInterface();
			}
			else
			{
				MessageBox.Show("Error retrieving the Profile List from the ManGo server. please check the User credentials"); 
				TcManagerOperation.Instance().tcRequestToDisplaySettingDlg();
			}
			// Reached on both branches, so the progress form shown before the fetch is closed
			// whether rows were added or an error was reported.
			TcProgressFrm.Instance().tcClose();
		}
		private void tcEnabeldInterface()
		{
			lbtnReset.Enabled = true;
			lbtnOpen.Enabled = true;
			lbtnImport.Enabled = true;
			lbtnExport.Enabled = true;
			lbtnDelete.Enabled = true;
		}
		private void tcDisebleInterface()
		{
			lbtnReset.Enabled = false;
			lbtnOpen.Enabled = false;
			lbtnImport.Enabled = false;
			lbtnExport.Enabled = false;
			lbtnDelete.Enabled = false;
		
		}
		private void lmenitemProperties_Click(object sender, System.EventArgs e)
		{
			
		}

		private void lbtnImport_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Only clears the check marks; the rows and the selection stay.
		/// </summary>
		private void lbtnReset_Click(object sender, System.EventArgs e)
		{
			foreach(ListViewItem objListViewItem in llisvProfileList.Items)
			{
				objListViewItem.Checked =false;
			}
		}

		private void lbtnOpen_Click(object sender, System.EventArgs e)
		{
			// With an empty list it returns at once; with rows but no selection nothing happens
			// either.
			if(llisvProfileList.Items.Count > 0)
			{
				if(llisvProfileList.SelectedIndices.Count >0)
				{
					// MultiSelect is false, so index 0 is the only selected row. The cast relies
					// on every row's Tag being a Profile, as set when the list is filled.
					Profile objProfile = (Profile)llisvProfileList.SelectedItems[0].Tag;
					TcManagerOperation.Instance().tcRequestToImportAndOpenProfileFromServer(objProfile.ProfileId,lstrUserId,objProfile.ProfileLocation);
				}
			}
			else
			{
				return;
			}
		}
		#endregion

	}
}
