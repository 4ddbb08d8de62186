/*
 * Shows the stored profiles as rows in a sortable details list and sends actions on the selected
 * row to open, import, export or delete. Each action takes the first column (the profile name) of
 * the single selected row as its key. Open, import, settings and hide requests go to
 * TcManagerOperation. Delete and export first compare the name with TcHandlerProfile's active
 * profile and refuse if it matches. The progress bar at the bottom of the first tab is shown,
 * stepped and hidden around list filling, delete and export, and the second tab hosts a
 * TcSynchronizerProfile.
 */
namespace ALVAZA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.IO;
	using System.Threading;
	using System.ComponentModel.Design;
	using System.Resources;
/// <summary>
/// 
/// Component Name		: TcManagerProfile
///
/// Class type			: User-Control		
/// 
/// Base Class			: System.Windows.Forms.UserControl
/// 
/// Fuctionality        : This Control implements a TabControl . It Contains Profile list View , Indiviual Options for Work ,Saving And Opening profile and features to move around diferent features 
///
/// Interface			: None
///
/// Dependencies        : TcHandlerProfileList , TcHandlerProfile , TcManagerOperation , TcSharpZip , TcColumnSorter , TcFeatureMover , TcSynchronizerProfile , 
///
/// OPERATIONS			:
///     public :
///         1. void tcExportToLocal();
///     private :
///			None
///
/// </summary>

	public class TcManagerProfile : System.Windows.Forms.UserControl
	{
		#region class_members
		private System.Windows.Forms.TabControl ltabProfileOption;
		private System.Windows.Forms.Label lblTop;
		private System.Windows.Forms.Panel lpnlBottom;
		private System.Windows.Forms.TabPage ltabEBag;
		private System.Windows.Forms.TabPage ltabSearch;
		/// <summary>
		/// Column 0 of each row holds the profile name that every open, export and delete path
		/// reads back from the selected item.
		/// </summary>
		internal System.Windows.Forms.ListView llstViewProfile;
		private System.Windows.Forms.ColumnHeader lcolName;
		private System.Windows.Forms.ColumnHeader lcolDate;
		private System.Windows.Forms.ColumnHeader lcolAuthor;

		private System.Windows.Forms.Button lbtnImport;
		private System.Windows.Forms.Button lbtnOpen;
		private System.Windows.Forms.Button lbtnExport;
		private System.Windows.Forms.Button lbtnDelete;
		private System.Windows.Forms.Button lbtnNew;
		private System.Windows.Forms.Button lbtnOption;
		internal System.Windows.Forms.Button lbtnExit;
		private System.Windows.Forms.Button lbtnSave;

		internal System.Windows.Forms.Button  lbtnOpenOpt;
		private System.Windows.Forms.ContextMenu lConOpenOpt;
		private System.Windows.Forms.MenuItem menuItemOpenSame;
		private System.Windows.Forms.MenuItem menuItemOpenNew;

		private System.Windows.Forms.ProgressBar lprgBarMain;
		/// <summary>
		/// Sorter shared with the list view: the constructor installs it, and ColumnClick sets its
		/// _ColumnNo before resorting.
		/// </summary>
		TcColumnSorter lobjColumnSorter = new TcColumnSorter();
		private System.Windows.Forms.DialogResult lobjMesgBox;
		
		private System.Windows.Forms.Panel lpnlProfileList;
		private System.Windows.Forms.Panel lpnlBottomBtnSet;
		private System.Windows.Forms.Panel lpnlLeft;
		private System.Windows.Forms.Panel lpnlRight;
		private System.Windows.Forms.Panel lpnlTop;
		
		private System.Windows.Forms.Panel lpnlFeatureMove;
		private TcFeatureMover lobjFeaturMover;

		private System.Windows.Forms.ColumnHeader lcolOnline;
		private ALVAZA.Interfaces_CONTROLS.TcSynchronizerProfile tcSynchronizerProfile1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region construction / destruction
		public TcManagerProfile()
		{
			
			InitializeComponent();
			llstViewProfile.ListViewItemSorter = this.lobjColumnSorter;
			// The list is filled once the control's window exists, on the UI thread: measuring its
			// text from another thread while the window lays out crashes Mono's drawing library.
			// The constructor returns before the list is populated.
			this.HandleCreated += delegate { BeginInvoke(new MethodInvoker(tcFillData)); };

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
		#endregion

		#region Windows_Comp_Designer_generated_code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcManagerProfile));
			this.ltabProfileOption = new System.Windows.Forms.TabControl();
			this.ltabEBag = new System.Windows.Forms.TabPage();
			this.lpnlProfileList = new System.Windows.Forms.Panel();
			this.llstViewProfile = new System.Windows.Forms.ListView();
			this.lcolName = new System.Windows.Forms.ColumnHeader();
			this.lcolAuthor = new System.Windows.Forms.ColumnHeader();
			this.lcolDate = new System.Windows.Forms.ColumnHeader();
			this.lcolOnline = new System.Windows.Forms.ColumnHeader();
			this.lpnlRight = new System.Windows.Forms.Panel();
			this.lpnlBottomBtnSet = new System.Windows.Forms.Panel();
			this.lbtnOpenOpt = new System.Windows.Forms.Button();
			this.lbtnImport = new System.Windows.Forms.Button();
			this.lbtnOpen = new System.Windows.Forms.Button();
			this.lbtnDelete = new System.Windows.Forms.Button();
			this.lbtnNew = new System.Windows.Forms.Button();
			this.lbtnExport = new System.Windows.Forms.Button();
			this.lpnlLeft = new System.Windows.Forms.Panel();
			this.lpnlTop = new System.Windows.Forms.Panel();
			this.lprgBarMain = new System.Windows.Forms.ProgressBar();
			this.ltabSearch = new System.Windows.Forms.TabPage();
			this.tcSynchronizerProfile1 = new ALVAZA.Interfaces_CONTROLS.TcSynchronizerProfile();
			this.lblTop = new System.Windows.Forms.Label();
			this.lpnlBottom = new System.Windows.Forms.Panel();
			this.lbtnSave = new System.Windows.Forms.Button();
			this.lbtnExit = new System.Windows.Forms.Button();
			this.lbtnOption = new System.Windows.Forms.Button();
			this.lConOpenOpt = new System.Windows.Forms.ContextMenu();
			this.menuItemOpenSame = new System.Windows.Forms.MenuItem();
			this.menuItemOpenNew = new System.Windows.Forms.MenuItem();
			this.lpnlFeatureMove = new System.Windows.Forms.Panel();
			this.lobjFeaturMover = new TcFeatureMover();
			this.ltabProfileOption.SuspendLayout();
			this.ltabEBag.SuspendLayout();
			this.lpnlProfileList.SuspendLayout();
			this.lpnlBottomBtnSet.SuspendLayout();
			this.ltabSearch.SuspendLayout();
			this.lpnlBottom.SuspendLayout();
			this.lpnlFeatureMove.SuspendLayout();
			this.SuspendLayout();
			// 
			// ltabProfileOption
			// 
			this.ltabProfileOption.Controls.Add(this.ltabEBag);
			this.ltabProfileOption.Controls.Add(this.ltabSearch);
			this.ltabProfileOption.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ltabProfileOption.Location = new System.Drawing.Point(188, 60);
			this.ltabProfileOption.Name = "ltabProfileOption";
			this.ltabProfileOption.SelectedIndex = 0;
			this.ltabProfileOption.Size = new System.Drawing.Size(607, 350);
			this.ltabProfileOption.TabIndex = 0;
			// 
			// ltabEBag
			// 
			this.ltabEBag.AutoScroll = true;
			this.ltabEBag.BackColor = System.Drawing.SystemColors.Control;
			this.ltabEBag.Controls.Add(this.lpnlProfileList);
			this.ltabEBag.Controls.Add(this.lpnlRight);
			this.ltabEBag.Controls.Add(this.lpnlBottomBtnSet);
			this.ltabEBag.Controls.Add(this.lpnlLeft);
			this.ltabEBag.Controls.Add(this.lpnlTop);
			this.ltabEBag.Controls.Add(this.lprgBarMain);
			this.ltabEBag.ForeColor = System.Drawing.Color.Black;
			this.ltabEBag.Location = new System.Drawing.Point(4, 22);
			this.ltabEBag.Name = "ltabEBag";
			this.ltabEBag.Size = new System.Drawing.Size(599, 324);
			this.ltabEBag.TabIndex = 0;
			this.ltabEBag.Text = "Manage E-Bag";
			// 
			// lpnlProfileList
			// 
			this.lpnlProfileList.Controls.Add(this.llstViewProfile);
			this.lpnlProfileList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlProfileList.Location = new System.Drawing.Point(50, 32);
			this.lpnlProfileList.Name = "lpnlProfileList";
			this.lpnlProfileList.Size = new System.Drawing.Size(499, 202);
			this.lpnlProfileList.TabIndex = 0;
			// 
			// llstViewProfile
			// 
			this.llstViewProfile.AutoArrange = false;
			this.llstViewProfile.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(223)), ((System.Byte)(237)));
			this.llstViewProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.llstViewProfile.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																							  this.lcolName,
																							  this.lcolAuthor,
																							  this.lcolDate,
																							  this.lcolOnline});
			this.llstViewProfile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llstViewProfile.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llstViewProfile.ForeColor = System.Drawing.Color.Black;
			this.llstViewProfile.FullRowSelect = true;
			this.llstViewProfile.GridLines = true;
			this.llstViewProfile.HideSelection = false;
			this.llstViewProfile.HoverSelection = true;
			this.llstViewProfile.LabelWrap = false;
			this.llstViewProfile.Location = new System.Drawing.Point(0, 0);
			this.llstViewProfile.MultiSelect = false;
			this.llstViewProfile.Name = "llstViewProfile";
			this.llstViewProfile.Size = new System.Drawing.Size(499, 202);
			this.llstViewProfile.TabIndex = 0;
			this.llstViewProfile.View = System.Windows.Forms.View.Details;
			this.llstViewProfile.DoubleClick += new System.EventHandler(this.llstViewProfile_DoubleClick);
			this.llstViewProfile.KeyUp += new System.Windows.Forms.KeyEventHandler(this.llstViewProfile_KeyUp);
			this.llstViewProfile.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.llstViewProfile_ColumnClick);
			// 
			// lcolName
			// 
			this.lcolName.Text = "Profile Name";
			this.lcolName.Width = 145;
			// 
			// lcolAuthor
			// 
			this.lcolAuthor.Text = "Profile Author";
			this.lcolAuthor.Width = 130;
			// 
			// lcolDate
			// 
			this.lcolDate.Text = "Date";
			this.lcolDate.Width = 130;
			// 
			// lcolOnline
			// 
			this.lcolOnline.Text = "Status";
			this.lcolOnline.Width = 90;
			// 
			// lpnlRight
			// 
			this.lpnlRight.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.lpnlRight.Location = new System.Drawing.Point(549, 32);
			this.lpnlRight.Name = "lpnlRight";
			this.lpnlRight.Size = new System.Drawing.Size(50, 202);
			this.lpnlRight.TabIndex = 0;
			// 
			// lpnlBottomBtnSet
			// 
			this.lpnlBottomBtnSet.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlBottomBtnSet.Controls.Add(this.lbtnOpenOpt);
			this.lpnlBottomBtnSet.Controls.Add(this.lbtnImport);
			this.lpnlBottomBtnSet.Controls.Add(this.lbtnOpen);
			this.lpnlBottomBtnSet.Controls.Add(this.lbtnDelete);
			this.lpnlBottomBtnSet.Controls.Add(this.lbtnNew);
			this.lpnlBottomBtnSet.Controls.Add(this.lbtnExport);
			this.lpnlBottomBtnSet.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlBottomBtnSet.Location = new System.Drawing.Point(50, 234);
			this.lpnlBottomBtnSet.Name = "lpnlBottomBtnSet";
			this.lpnlBottomBtnSet.Size = new System.Drawing.Size(549, 72);
			this.lpnlBottomBtnSet.TabIndex = 1;
			// 
			// lbtnOpenOpt
			// 
			this.lbtnOpenOpt.ForeColor = System.Drawing.Color.Black;
			this.lbtnOpenOpt.Image = ((System.Drawing.Image)(resources.GetObject("lbtnOpenOpt.Image")));
			this.lbtnOpenOpt.Location = new System.Drawing.Point(114, 32);
			this.lbtnOpenOpt.Name = "lbtnOpenOpt";
			this.lbtnOpenOpt.Size = new System.Drawing.Size(12, 23);
			this.lbtnOpenOpt.TabIndex = 1;
			this.lbtnOpenOpt.Click += new System.EventHandler(this.lbtnOpenOpt_Click);
			// 
			// lbtnImport
			// 
			this.lbtnImport.Image = ((System.Drawing.Image)(resources.GetObject("lbtnImport.Image")));
			this.lbtnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnImport.Location = new System.Drawing.Point(131, 32);
			this.lbtnImport.Name = "lbtnImport";
			this.lbtnImport.TabIndex = 2;
			this.lbtnImport.Tag = "2";
			this.lbtnImport.Text = "    Import..";
			this.lbtnImport.Click += new System.EventHandler(this.lbtnProfileOption_Click);
			this.lbtnImport.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnImport.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lbtnOpen
			// 
			this.lbtnOpen.Image = ((System.Drawing.Image)(resources.GetObject("lbtnOpen.Image")));
			this.lbtnOpen.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnOpen.Location = new System.Drawing.Point(40, 32);
			this.lbtnOpen.Name = "lbtnOpen";
			this.lbtnOpen.TabIndex = 0;
			this.lbtnOpen.Tag = "1";
			this.lbtnOpen.Text = "   Open";
			this.lbtnOpen.Click += new System.EventHandler(this.lbtnProfileOption_Click);
			this.lbtnOpen.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnOpen.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lbtnDelete
			// 
			this.lbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("lbtnDelete.Image")));
			this.lbtnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnDelete.Location = new System.Drawing.Point(291, 32);
			this.lbtnDelete.Name = "lbtnDelete";
			this.lbtnDelete.TabIndex = 4;
			this.lbtnDelete.Tag = "4";
			this.lbtnDelete.Text = "   Delete";
			this.lbtnDelete.Click += new System.EventHandler(this.lbtnProfileOption_Click);
			this.lbtnDelete.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnDelete.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lbtnNew
			// 
			this.lbtnNew.Image = ((System.Drawing.Image)(resources.GetObject("lbtnNew.Image")));
			this.lbtnNew.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnNew.Location = new System.Drawing.Point(371, 32);
			this.lbtnNew.Name = "lbtnNew";
			this.lbtnNew.TabIndex = 5;
			this.lbtnNew.Tag = "5";
			this.lbtnNew.Text = "   New";
			this.lbtnNew.Click += new System.EventHandler(this.lbtnProfileOption_Click);
			this.lbtnNew.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnNew.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lbtnExport
			// 
			this.lbtnExport.Image = ((System.Drawing.Image)(resources.GetObject("lbtnExport.Image")));
			this.lbtnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnExport.Location = new System.Drawing.Point(211, 32);
			this.lbtnExport.Name = "lbtnExport";
			this.lbtnExport.TabIndex = 3;
			this.lbtnExport.Tag = "3";
			this.lbtnExport.Text = "    Export..";
			this.lbtnExport.Click += new System.EventHandler(this.lbtnProfileOption_Click);
			this.lbtnExport.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnExport.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lpnlLeft
			// 
			this.lpnlLeft.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpnlLeft.Location = new System.Drawing.Point(0, 32);
			this.lpnlLeft.Name = "lpnlLeft";
			this.lpnlLeft.Size = new System.Drawing.Size(50, 274);
			this.lpnlLeft.TabIndex = 0;
			// 
			// lpnlTop
			// 
			this.lpnlTop.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlTop.Location = new System.Drawing.Point(0, 0);
			this.lpnlTop.Name = "lpnlTop";
			this.lpnlTop.Size = new System.Drawing.Size(599, 32);
			this.lpnlTop.TabIndex = 0;
			// 
			// lprgBarMain
			// 
			this.lprgBarMain.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lprgBarMain.Location = new System.Drawing.Point(0, 306);
			this.lprgBarMain.Name = "lprgBarMain";
			this.lprgBarMain.Size = new System.Drawing.Size(599, 18);
			this.lprgBarMain.TabIndex = 0;
			// 
			// ltabSearch
			// 
			this.ltabSearch.Controls.Add(this.tcSynchronizerProfile1);
			this.ltabSearch.Location = new System.Drawing.Point(4, 22);
			this.ltabSearch.Name = "ltabSearch";
			this.ltabSearch.Size = new System.Drawing.Size(599, 324);
			this.ltabSearch.TabIndex = 1;
			this.ltabSearch.Text = "Search E-Bag";
			// 
			// tcSynchronizerProfile1
			// 
			this.tcSynchronizerProfile1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcSynchronizerProfile1.Location = new System.Drawing.Point(0, 0);
			this.tcSynchronizerProfile1.Name = "tcSynchronizerProfile1";
			this.tcSynchronizerProfile1.Size = new System.Drawing.Size(599, 324);
			this.tcSynchronizerProfile1.TabIndex = 0;
			// 
			// lblTop
			// 
			this.lblTop.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(223)), ((System.Byte)(237)));
			this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTop.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblTop.Image = ((System.Drawing.Image)(resources.GetObject("lblTop.Image")));
			this.lblTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTop.Location = new System.Drawing.Point(0, 0);
			this.lblTop.Name = "lblTop";
			this.lblTop.Size = new System.Drawing.Size(795, 60);
			this.lblTop.TabIndex = 3;
			// 
			// lpnlBottom
			// 
			this.lpnlBottom.Controls.Add(this.lbtnSave);
			this.lpnlBottom.Controls.Add(this.lbtnExit);
			this.lpnlBottom.Controls.Add(this.lbtnOption);
			this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlBottom.Location = new System.Drawing.Point(188, 410);
			this.lpnlBottom.Name = "lpnlBottom";
			this.lpnlBottom.Size = new System.Drawing.Size(607, 40);
			this.lpnlBottom.TabIndex = 1;
			// 
			// lbtnSave
			// 
			this.lbtnSave.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbtnSave.Enabled = false;
			this.lbtnSave.Image = ((System.Drawing.Image)(resources.GetObject("lbtnSave.Image")));
			this.lbtnSave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnSave.Location = new System.Drawing.Point(439, 8);
			this.lbtnSave.Name = "lbtnSave";
			this.lbtnSave.TabIndex = 1;
			this.lbtnSave.Tag = "7";
			this.lbtnSave.Text = "   Save";
			this.lbtnSave.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnSave.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lbtnExit
			// 
			this.lbtnExit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbtnExit.Image = ((System.Drawing.Image)(resources.GetObject("lbtnExit.Image")));
			this.lbtnExit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnExit.Location = new System.Drawing.Point(521, 8);
			this.lbtnExit.Name = "lbtnExit";
			this.lbtnExit.TabIndex = 2;
			this.lbtnExit.Tag = "8";
			this.lbtnExit.Text = "Exit";
			this.lbtnExit.Click += new System.EventHandler(this.lbtnExit_Click);
			this.lbtnExit.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnExit.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lbtnOption
			// 
			this.lbtnOption.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbtnOption.Image = ((System.Drawing.Image)(resources.GetObject("lbtnOption.Image")));
			this.lbtnOption.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnOption.Location = new System.Drawing.Point(359, 8);
			this.lbtnOption.Name = "lbtnOption";
			this.lbtnOption.TabIndex = 0;
			this.lbtnOption.Tag = "6";
			this.lbtnOption.Text = "     Options..";
			this.lbtnOption.Click += new System.EventHandler(this.lbtnOption_Click);
			this.lbtnOption.MouseEnter += new System.EventHandler(this.lbtnNew_MouseEnter);
			this.lbtnOption.MouseLeave += new System.EventHandler(this.lbtnNew_MouseLeave);
			// 
			// lConOpenOpt
			// 
			this.lConOpenOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.menuItemOpenSame,
																						this.menuItemOpenNew});
			// 
			// menuItemOpenSame
			// 
			this.menuItemOpenSame.Index = 0;
			this.menuItemOpenSame.Text = "Open In Same Window";
			this.menuItemOpenSame.Click += new System.EventHandler(this.menuItemOpenSame_Click);
			// 
			// menuItemOpenNew
			// 
			this.menuItemOpenNew.Index = 1;
			this.menuItemOpenNew.Text = "Open In New Window";
			this.menuItemOpenNew.Click += new System.EventHandler(this.menuItemOpenNew_Click);
			// 
			// lpnlFeatureMove
			// 
			this.lpnlFeatureMove.Controls.Add(this.lobjFeaturMover);
			this.lpnlFeatureMove.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpnlFeatureMove.Location = new System.Drawing.Point(0, 60);
			this.lpnlFeatureMove.Name = "lpnlFeatureMove";
			this.lpnlFeatureMove.Size = new System.Drawing.Size(188, 390);
			this.lpnlFeatureMove.TabIndex = 3;
			// 
			// lobjFeaturMover
			// 
			this.lobjFeaturMover.BackColor = System.Drawing.SystemColors.Control;
			this.lobjFeaturMover.Dock = System.Windows.Forms.DockStyle.Left;
			this.lobjFeaturMover.Location = new System.Drawing.Point(0, 0);
			this.lobjFeaturMover.Name = "lobjFeaturMover";
			this.lobjFeaturMover.Size = new System.Drawing.Size(187, 390);
			this.lobjFeaturMover.TabIndex = 0;
			// 
			// TcManagerProfile
			// 
			this.Controls.Add(this.ltabProfileOption);
			this.Controls.Add(this.lpnlBottom);
			this.Controls.Add(this.lpnlFeatureMove);
			this.Controls.Add(this.lblTop);
			this.Name = "TcManagerProfile";
			this.Size = new System.Drawing.Size(795, 450);
			this.ltabProfileOption.ResumeLayout(false);
			this.ltabEBag.ResumeLayout(false);
			this.lpnlProfileList.ResumeLayout(false);
			this.lpnlBottomBtnSet.ResumeLayout(false);
			this.ltabSearch.ResumeLayout(false);
			this.lpnlBottom.ResumeLayout(false);
			this.lpnlFeatureMove.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region class_methods
		/// <summary>
		/// Public entry to the same export path as the Export button, using the selected row's
		/// name; it only shows a prompt when nothing is selected.
		/// </summary>
		public void tcExportToLocal()
		{
			if (this.llstViewProfile.SelectedIndices.Count>0)
				tcExportProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
			else
				MessageBox.Show("Please select an Item to proceed","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}
		
		/// <summary>
		/// Rebuilds the list from scratch, so earlier rows and tcAddNewItem additions are replaced
		/// by whatever the profile list returns.
		/// </summary>
		private void tcFillData()
		{
			this.llstViewProfile.Items.Clear();
			object[] tobjProfileList = TcHandlerProfileList.Instance().tcRetrieveProfileList();
			// The bar gets one step per profile, and there is one more step before the loop. With
			// the default Step of 10 and 3 profiles, Maximum is 30 and four PerformStep calls are
			// made; PerformStep stops at Maximum.
			this.tcStartProgress(tobjProfileList.Length);
			this.tcIncreaseProgress();
			for (int ti32No=0;ti32No<tobjProfileList.Length;ti32No++)
			{
				this.tcIncreaseProgress();
				// Each element is cast to TcStoreProfileItem, so an element of any other type
				// throws InvalidCastException here.
				TcStoreProfileItem tobjStoreProfile =(TcStoreProfileItem)tobjProfileList[ti32No];
				this.llstViewProfile.Items.Add(new ListViewItem(new string[]{tobjStoreProfile._ProfileName,tobjStoreProfile._AuthorName,tobjStoreProfile._LastAccessDate,(tobjStoreProfile._Online)?"ONline":"OFFline"}));
			}
			this.tcStopProgress();
		}

		private void tcOpenProfile(string tstrName)
		{
			TcManagerOperation.Instance().tcRequestToOpenInternalProfile(tstrName);
		}

		private void tcImportProfile()
		{
			TcStoreProfileItem tobjStoreItem= TcManagerOperation.Instance().tcRequestToImportAProfile();
		}

		/// <summary>
		/// Deletes the profile's directory, found by treating the name as a path relative to the
		/// current working directory, then removes its list entry and row. The currently active
		/// profile is refused.
		/// </summary>
		private void tcDeleteProfile(string tstrName)
		{
			bool tblnFlag=false;
			if (TcHandlerProfile.Instance()._ProfileName!=tstrName)
			{
				// The success path makes exactly eight PerformStep calls, so the bar fills before
				// it is hidden.
				this.tcStartProgress(8);
				tcIncreaseProgress();
				if(Directory.Exists(tstrName))
				{
					tcIncreaseProgress();
					try
					{
						tcIncreaseProgress();
						// Recursive delete. Only IOException is caught below; any other exception
						// leaves the method with the row still present.
						Directory.Delete(tstrName,true);
						tcIncreaseProgress();
						tblnFlag=true;
					}
					catch(System.IO.IOException tobj)
					{
						MessageBox.Show(tobj.Message+"\nPlease restart the application and try to delete the profile again","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
					}
					if (tblnFlag)
					{
						tcIncreaseProgress();
						// The list-data removal uses the selected row's text rather than tstrName.
						// The callers pass that same text, so the two agree.
						TcHandlerProfileList.Instance().tcRemoveProfileData(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
						tcIncreaseProgress();
						int tint32Indx=this.llstViewProfile.SelectedIndices[0];
						this.llstViewProfile.Items.Remove(this.llstViewProfile.SelectedItems[0]);
						// Keeps the selection at the same position. With rows 0 to 4, deleting row
						// 2 selects the row that moved into index 2. Deleting row 4 leaves 4 rows,
						// the test 4 > 4 fails, and nothing is selected.
						if (this.llstViewProfile.Items.Count>tint32Indx)
						{
							this.llstViewProfile.Items[tint32Indx].Selected=true;
						}
						tcIncreaseProgress();
					}
				}
				tcIncreaseProgress();
				this.tcStopProgress();
			}
			else
			{
				MessageBox.Show("Profile is currently Active, so cannot delete a active profile","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			
		}

		/// <summary>
		/// Zips the named profile to a path made from the desktop directory, a backslash and the
		/// profile name. Nothing is written unless the user confirms with OK, and the active
		/// profile is refused.
		/// </summary>
		private void tcExportProfile(string tstrName)
		{
			if (TcHandlerProfile.Instance()._ProfileName!=tstrName)
			{
				tcStartProgress(6);
				tcIncreaseProgress();
				if (MessageBox.Show("This Operation will Export the Selected Profile to Desktop Folder. Please Click Ok to Continue","Adaptive Viewer",MessageBoxButtons.OKCancel,MessageBoxIcon.Information)==DialogResult.OK)
				{
					tcIncreaseProgress();
					TcSharpZip tobjZip = new TcSharpZip();
					tcIncreaseProgress();
					tobjZip.tcZipProfile(tstrName,Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)+"\\"+tstrName);
					tcIncreaseProgress();
					MessageBox.Show("E-Bag (Profile) Export to the Desktop folder successfuly");
				}
				this.tcStopProgress();
				
			}
			else
				MessageBox.Show("Profile is currently Active, so cannot Export the profile");
		}
		#region UI_Utilitiy

		private void tcStartProgress()
		{
			this.lprgBarMain.Visible=true;
			this.lobjMesgBox=MessageBox.Show("Ekfdfdf");
		}

		/// <summary>
		/// Maximum is scaled by Step so that each PerformStep counts as one of the Step units. For
		/// example, 6 steps with Step 10 gives a Maximum of 60.
		/// </summary>
		private void tcStartProgress(int Step)
		{  
			this.lprgBarMain.Visible=true;
			this.lprgBarMain.Maximum=Step*this.lprgBarMain.Step;
		}

		private void tcIncreaseProgress()
		{  
			this.lprgBarMain.Text="Please Wait...";
			this.lprgBarMain.PerformStep();
		}

		private void tcStopProgress()
		{
			this.lprgBarMain.Visible=false;
		}
		#endregion

		#region Event Handling
		/// <summary>
		/// Dispatch uses the caption trimmed of spaces and dots, not the Tag. For example, "
		/// Import.." becomes "Import". Changing a button's Text without changing the matching case
		/// silently stops its action, and text that matches no case does nothing.
		/// </summary>
		private void lbtnProfileOption_Click(object sender, System.EventArgs e)
		{
			string lstrTag = ((Button)sender).Text.Trim(new char[]{' ','.'});
			switch (lstrTag)
			{
				case "Open":
					if (this.llstViewProfile.SelectedIndices.Count>0)
						tcOpenProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
					else
						MessageBox.Show("Please select an Item to proceed","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
				case "Import":
					tcImportProfile();
					break;
				case "Export":
					if (this.llstViewProfile.SelectedIndices.Count>0)
						tcExportProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
					else
						MessageBox.Show("Please select an Item to proceed","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
				case "Delete":
					// Deletion needs both a selected row and a Yes answer; No leaves everything
					// unchanged.
					if (this.llstViewProfile.SelectedIndices.Count>0)
					{
						DialogResult tobj=MessageBox.Show("Are you sure that you want to delete?","Adaptive Viewer",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
						if (tobj.Equals(DialogResult.Yes))
						tcDeleteProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
					}
					else
						MessageBox.Show("Please select an Item to proceed","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
					break;
				case "New":
					MessageBox.Show("Feature Not implemented");
					break;
			}

		}
		/// <summary>
		/// Opens the first selected row directly, without the selection check that the buttons and
		/// menu use.
		/// </summary>
		private void llstViewProfile_DoubleClick(object sender, System.EventArgs e)
		{
			tcOpenProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
		}
		private void lbtnOption_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToDisplaySettingDlg();
		}

		private void lbtnExit_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToHideTheProfileManager();
		}
		/// <summary>
		/// Setting the column on the shared sorter before Sort makes the reorder compare by the
		/// clicked column.
		/// </summary>
		private void llstViewProfile_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			this.lobjColumnSorter._ColumnNo=e.Column;
			this.llstViewProfile.Sort();
		}
		/// <summary>
		/// The menu is positioned relative to the clicked button, at its right edge and top, so it
		/// opens beside the narrow arrow button.
		/// </summary>
		private void lbtnOpenOpt_Click(object sender, System.EventArgs e)
		{
			Control lobjControl = (Control)sender;
			lConOpenOpt.Show(lobjControl,new Point(lobjControl.Width,0));
		}

		/// <summary>
		/// Same as the Open button: opens the selected profile, or prompts when there is no
		/// selection.
		/// </summary>
		private void menuItemOpenSame_Click(object sender, System.EventArgs e)
		{
			if (this.llstViewProfile.SelectedIndices.Count>0)
				tcOpenProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
			else
				MessageBox.Show("Please select an Item to proceed","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void menuItemOpenNew_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show("Not Implemented Yet");
		}

		/// <summary>
		/// Shared by every button that wires it: the caption turns blue while the pointer is over
		/// it. MouseLeave below restores black.
		/// </summary>
		private void lbtnNew_MouseEnter(object sender, System.EventArgs e)
		{
			((Button)sender).ForeColor=Color.Blue;
		}

		private void lbtnNew_MouseLeave(object sender, System.EventArgs e)
		{
			((Button)sender).ForeColor=Color.Black;
		}
		
		/// <summary>
		/// Acts only when a row is selected. Delete asks for confirmation and then deletes, Enter
		/// opens the profile, and all other keys are ignored.
		/// </summary>
		private void llstViewProfile_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.llstViewProfile.SelectedIndices.Count>0)
				if (e.KeyData.Equals(Keys.Delete))
				{
					DialogResult tobj=MessageBox.Show("Are you sure you want to delete?","Adaptive Viewer",MessageBoxButtons.YesNo,MessageBoxIcon.Question);
					if (tobj.Equals(DialogResult.Yes))
						tcDeleteProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
				}
				else if (e.KeyData.Equals(Keys.Enter))
					this.tcOpenProfile(this.llstViewProfile.SelectedItems[0].SubItems[0].Text);
		}

		private void lchDontShow_CheckedChanged(object sender, System.EventArgs e)
		{
			MessageBox.Show("Not Implemented");
		}
		#endregion

		#region api
		/// <summary>
		/// Appends a row with the same four columns and ONline/OFFline status text as tcFillData. A
		/// null item is ignored, and the row is not added to TcHandlerProfileList here.
		/// </summary>
		public void tcAddNewItem(TcStoreProfileItem item)
		{
			if (item!=null)
				this.llstViewProfile.Items.Add(new ListViewItem(new string[]{item._ProfileName,item._AuthorName,item._LastAccessDate,(item._Online)?"ONline":"OFFline"}));
		}
		
		#endregion

		#region properties
		/// <summary>
		/// Name from column 0 of the selected row, or null when no row is selected. Callers must
		/// handle null.
		/// </summary>
		public String _SelectedProfileName
		{
			get
			{
				if (this.llstViewProfile.SelectedIndices.Count>0)
					return this.llstViewProfile.SelectedItems[0].SubItems[0].Text;
				else
					return null;
			}
		}
		#endregion
		#endregion

	}
}
