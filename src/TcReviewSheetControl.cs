/*
 * A Windows Forms user control for editing one review sheet (DRS) at a time. A list pane on the
 * left pairs each entry with an item in the sheet pane, and a Summary tab builds a tree from the
 * list's data. A toolbar runs new, open, save, close, print, find and formatting actions, choosing
 * the action by button position. Every constructor links the list and the sheet to each other
 * before any data is added. Loading and saving go through the XML file at lstrDRSFilePath, whose
 * List and Sheet elements are handed to the list and sheet objects. Creating, opening and closing
 * all first pass through tcCloseCurrentDRS, which may ask the user to save.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Collections.Generic;
using ICSharpCode.SharpZipLib.Zip;
using DotNetWidgets;

namespace ALVAZA
{
	public class TcReviewSheetControl : System.Windows.Forms.UserControl
	{
		private Panel lpnlReviewSheetLeft;
		private TabPage ltabReviewList;
		private TabPage ltabReviewSummary;
		private TreeView ltrvSummaryReview;
		private Panel lpnlReviewList;
		private RadioButton lradioBtnSort;
		private Panel lpnlControl;
		private CheckBox lchkAutoHide;
		private Button lbtnNewNode;
		private TabControl ltabLeft;
		/// <summary>
		/// Sheet name, read and written through _Name; the value "Untitled" means the sheet has no
		/// name yet, so saving asks for one first.
		/// </summary>
		private string lstrCurrentReviewSheet;
		/// <summary>
		/// Path of the XML file that tcSerialize rewrites and tcDeSerialize reads; it is empty
		/// while the sheet is untitled.
		/// </summary>
		private string lstrDRSFilePath;
		private System.Windows.Forms.Panel lpnlTop;
		private Panel lpnlTopButton;
		private ContextMenu lConMenuSaveOption;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private ProgressBar lSaveProgressBar;
		/// <summary>
		/// Drives the save progress animation, ticking every 10 ms while it is enabled.
		/// </summary>
		private System.Windows.Forms.Timer timer1;
		private TcReviewList lobjReviewList;
        private Panel lpanUnder;
        private Panel lpanHide;
		/// <summary>
		/// Set to true by tcCloseDRS, which leaves the panes and most buttons disabled. While it is
		/// true, tcCloseCurrentDRS skips the save prompt. Creating or opening a sheet clears it and
		/// calls tcSetGui.
		/// </summary>
		private bool lbolIsDrsClose=false;
		private Panel lpnlReviewContent;
		private TcReviewSheet lobjReviewSheet;
		private System.Windows.Forms.MenuItem litmSave;
		private System.Windows.Forms.MenuItem litmSaveAs;
		private System.Windows.Forms.MenuItem litmSaveTo;
		/// <summary>
		/// Used only by lbtnHideShow_Click, together with lintCtrlHeight, to collapse the parent
		/// control and later restore its height.
		/// </summary>
		private bool lbolHide=false;
        private Button lbtnHide;
		private TcMainWindow lobjMain;
        private Button lbutShow;
		private System.Windows.Forms.CheckBox lchkFormat;
		private int lintCtrlHeight;
		private ToolTip lobjToolTip;		
		private DotNetToolbar lobjDRSToolbar;
		private DotNetToolbarButtonItem ltbbtnNewDRS;
		private DotNetToolbarButtonItem ltbbtnOpenDRS;
		private DotNetToolbarButtonItem ltbbtnSaveDRS;
		private DotNetToolbarButtonItem ltbbtnCloseDRS;
		private DotNetToolbarButtonItem ltbbtnPrintPrv;
		private DotNetToolbarButtonItem ltbbtnFind;
		private DotNetToolbarButtonItem ltbbtnBold;
		private DotNetToolbarButtonItem ltbbtnItalic;
		private DotNetToolbarButtonItem ltbbtnEmail;
		private DotNetToolbarButtonItem ltbbtnMerge;
		private DotNetToolbarButtonItem ltbbtnImage;
		private DotNetToolbarLabelItem ltblblFontsize;
		private DotNetToolbarComboBoxItem ltbcmbFontsize;
		private ImageList lobjImgLstDRS;
		private DotNetToolbarButtonItem ltbbtnUnderLine;


		public TcReviewSheetControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// The list and the sheet need references to each other (and the sheet needs the main
			// window) before any item is added or retrieved.
			this.lobjReviewList.tcSetReference(this.lobjReviewSheet);
			this.lobjReviewSheet.tcSetReference(this.lobjReviewList,this.lobjMain);
			this._Name = "Untitled";
			this.lstrDRSFilePath = "";
		}

		public TcReviewSheetControl(TcMainWindow tobjMain)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.lobjMain = tobjMain;
			this.lobjReviewList.tcSetReference(this.lobjReviewSheet);
			this.lobjReviewSheet.tcSetReference(this.lobjReviewList,this.lobjMain);
			this._Name = "Untitled";
			this.lstrDRSFilePath = "";
		}

		/// <summary>
		/// Loads the file right away; if loading fails, the control falls back to an untitled,
		/// empty-path state.
		/// </summary>
		public TcReviewSheetControl(TcMainWindow tobjMain,string tstrFilePath,string tstrName)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			this.lobjMain = tobjMain;
			this.lobjReviewList.tcSetReference(this.lobjReviewSheet);
			this.lobjReviewSheet.tcSetReference(this.lobjReviewList,this.lobjMain);
			this._Name = tstrName;
			this.lstrDRSFilePath = tstrFilePath;
			if(! this.tcDeSerialize())
			{
				this._Name = "Untitled";
				this.lstrDRSFilePath = "";
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) 
					components.Dispose();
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewSheetControl));
			this.lpnlReviewSheetLeft = new System.Windows.Forms.Panel();
			this.ltabLeft = new System.Windows.Forms.TabControl();
			this.ltabReviewList = new System.Windows.Forms.TabPage();
			this.lpnlReviewList = new System.Windows.Forms.Panel();
			this.lobjReviewList = new TcReviewList();
			this.lradioBtnSort = new System.Windows.Forms.RadioButton();
			this.ltabReviewSummary = new System.Windows.Forms.TabPage();
			this.ltrvSummaryReview = new System.Windows.Forms.TreeView();
			this.lpnlControl = new System.Windows.Forms.Panel();
			this.lchkFormat = new System.Windows.Forms.CheckBox();
			this.lSaveProgressBar = new System.Windows.Forms.ProgressBar();
			this.lchkAutoHide = new System.Windows.Forms.CheckBox();
			this.lbtnNewNode = new System.Windows.Forms.Button();
			this.lpnlTop = new System.Windows.Forms.Panel();
			
			this.lpnlTopButton = new System.Windows.Forms.Panel();
			this.lobjDRSToolbar = new DotNetWidgets.DotNetToolbar();
			this.ltbbtnNewDRS = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnOpenDRS = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnSaveDRS = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnCloseDRS = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnPrintPrv = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnFind = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnBold = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnItalic = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnUnderLine = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnEmail = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnMerge = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnImage = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltblblFontsize = new DotNetWidgets.DotNetToolbarLabelItem();
			this.ltbcmbFontsize = new DotNetWidgets.DotNetToolbarComboBoxItem();
			this.lobjImgLstDRS = new ImageList(this.components);
			this.lConMenuSaveOption = new System.Windows.Forms.ContextMenu();
			this.litmSave = new System.Windows.Forms.MenuItem();
			this.litmSaveAs = new System.Windows.Forms.MenuItem();
			this.litmSaveTo = new System.Windows.Forms.MenuItem();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.lpanUnder = new System.Windows.Forms.Panel();
			this.lpnlReviewContent = new System.Windows.Forms.Panel();
			this.lobjReviewSheet = new TcReviewSheet();
			this.lpanHide = new System.Windows.Forms.Panel();
			this.lbutShow = new System.Windows.Forms.Button();
			this.lbtnHide = new System.Windows.Forms.Button();
			this.lobjToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.lpnlReviewSheetLeft.SuspendLayout();
			this.ltabLeft.SuspendLayout();
			this.ltabReviewList.SuspendLayout();
			this.lpnlReviewList.SuspendLayout();
			this.ltabReviewSummary.SuspendLayout();
			this.lpnlControl.SuspendLayout();
			this.lpnlTop.SuspendLayout();
			this.lpnlTopButton.SuspendLayout();
			this.lpanUnder.SuspendLayout();
			this.lpnlReviewContent.SuspendLayout();
			this.lpanHide.SuspendLayout();
			this.SuspendLayout();
			// 
			// lpnlReviewSheetLeft
			// 
			this.lpnlReviewSheetLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.ltabLeft});
			this.lpnlReviewSheetLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpnlReviewSheetLeft.Location = new System.Drawing.Point(0, 28);
			this.lpnlReviewSheetLeft.Name = "lpnlReviewSheetLeft";
			this.lpnlReviewSheetLeft.Size = new System.Drawing.Size(180, 284);
			this.lpnlReviewSheetLeft.TabIndex = 0;
			// 
			// ltabLeft
			// 
			this.ltabLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.ltabReviewList,
																				   this.ltabReviewSummary});
			this.ltabLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ltabLeft.Name = "ltabLeft";
			this.ltabLeft.SelectedIndex = 0;
			this.ltabLeft.Size = new System.Drawing.Size(180, 284);
			this.ltabLeft.TabIndex = 0;
			this.ltabLeft.SelectedIndexChanged += new System.EventHandler(this.ltabLeft_SelectedIndexChanged);
			// 
			// ltabReviewList
			// 
			this.ltabReviewList.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lpnlReviewList,
																						 this.lradioBtnSort});
			this.ltabReviewList.Location = new System.Drawing.Point(4, 22);
			this.ltabReviewList.Name = "ltabReviewList";
			this.ltabReviewList.Size = new System.Drawing.Size(172, 258);
			this.ltabReviewList.TabIndex = 0;
			this.ltabReviewList.Text = "List";
			// 
			// lpnlReviewList
			// 
			this.lpnlReviewList.AllowDrop = true;
			this.lpnlReviewList.AutoScroll = true;
			this.lpnlReviewList.BackColor = System.Drawing.Color.White;
			this.lpnlReviewList.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlReviewList.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lobjReviewList});
			this.lpnlReviewList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlReviewList.Name = "lpnlReviewList";
			this.lpnlReviewList.Size = new System.Drawing.Size(172, 234);
			this.lpnlReviewList.TabIndex = 0;
			// 
			// lobjReviewList
			// 
			this.lobjReviewList._Chap = null;
			this.lobjReviewList._Image = ((System.Drawing.Bitmap)(resources.GetObject("lobjReviewList._Image")));
			this.lobjReviewList._Page = 0;
			this.lobjReviewList._Sec = null;
			this.lobjReviewList._Summary = "Untitled Node...";
			this.lobjReviewList.BackColor = System.Drawing.Color.White;
			this.lobjReviewList.Location = new System.Drawing.Point(-1, 0);
			this.lobjReviewList.Name = "lobjReviewList";
			this.lobjReviewList.Size = new System.Drawing.Size(150, 20);
			this.lobjReviewList.TabIndex = 0;
			// 
			// lradioBtnSort
			// 
			this.lradioBtnSort.BackColor = System.Drawing.SystemColors.Control;
			this.lradioBtnSort.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lradioBtnSort.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lradioBtnSort.ForeColor = System.Drawing.Color.Black;
			this.lradioBtnSort.Location = new System.Drawing.Point(0, 234);
			this.lradioBtnSort.Name = "lradioBtnSort";
			this.lradioBtnSort.Size = new System.Drawing.Size(172, 24);
			this.lradioBtnSort.TabIndex = 1;
			this.lradioBtnSort.Text = "Sort by Chapters";
			this.lobjToolTip.SetToolTip(this.lradioBtnSort, "Sort");
			this.lradioBtnSort.CheckedChanged += new System.EventHandler(this.lradioBtnSort_CheckedChanged);
			// 
			// ltabReviewSummary
			// 
			this.ltabReviewSummary.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.ltrvSummaryReview});
			this.ltabReviewSummary.Location = new System.Drawing.Point(4, 22);
			this.ltabReviewSummary.Name = "ltabReviewSummary";
			this.ltabReviewSummary.Size = new System.Drawing.Size(172, 258);
			this.ltabReviewSummary.TabIndex = 1;
			this.ltabReviewSummary.Text = "Summary";
			// 
			// ltrvSummaryReview
			// 
			this.ltrvSummaryReview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ltrvSummaryReview.ImageIndex = -1;
			this.ltrvSummaryReview.Name = "ltrvSummaryReview";
			this.ltrvSummaryReview.SelectedImageIndex = -1;
			this.ltrvSummaryReview.Size = new System.Drawing.Size(172, 258);
			this.ltrvSummaryReview.TabIndex = 0;
			this.ltrvSummaryReview.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ltrvSummaryReview_AfterSelect);
			// 
			// lpnlControl
			// 
			this.lpnlControl.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lchkFormat,
																					  this.lSaveProgressBar,
																					  this.lchkAutoHide,
																					  this.lbtnNewNode});
			this.lpnlControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlControl.Location = new System.Drawing.Point(0, 256);
			this.lpnlControl.Name = "lpnlControl";
			this.lpnlControl.Size = new System.Drawing.Size(492, 28);
			this.lpnlControl.TabIndex = 2;
			// 
			// lchkFormat
			// 
			this.lchkFormat.Checked = true;
			this.lchkFormat.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lchkFormat.Location = new System.Drawing.Point(61, 6);
			this.lchkFormat.Name = "lchkFormat";
			this.lchkFormat.Size = new System.Drawing.Size(88, 16);
			this.lchkFormat.TabIndex = 2;
			this.lchkFormat.Text = "Auto Format";
			this.lchkFormat.CheckedChanged += new System.EventHandler(this.lchkFormat_CheckedChanged);
			// 
			// lSaveProgressBar
			// 
			this.lSaveProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lSaveProgressBar.Location = new System.Drawing.Point(285, 6);
			this.lSaveProgressBar.Maximum = 10;
			this.lSaveProgressBar.Name = "lSaveProgressBar";
			this.lSaveProgressBar.Size = new System.Drawing.Size(200, 16);
			this.lSaveProgressBar.Step = 1;
			this.lSaveProgressBar.TabIndex = 3;
			this.lSaveProgressBar.Visible = false;
			// 
			// lchkAutoHide
			// 
			this.lchkAutoHide.Location = new System.Drawing.Point(154, 7);
			this.lchkAutoHide.Name = "lchkAutoHide";
			this.lchkAutoHide.Size = new System.Drawing.Size(104, 16);
			this.lchkAutoHide.TabIndex = 3;
			this.lchkAutoHide.Text = "Auto Hide Item";
			this.lchkAutoHide.CheckedChanged += new System.EventHandler(this.lchkAutoHide_CheckedChanged);
			// 
			// lbtnNewNode
			// 
			this.lbtnNewNode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnNewNode.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNewNode.Image")));
			this.lbtnNewNode.Location = new System.Drawing.Point(7, 2);
			this.lbtnNewNode.Name = "lbtnNewNode";
			this.lbtnNewNode.Size = new System.Drawing.Size(32, 24);
			this.lbtnNewNode.TabIndex = 1;
			this.lbtnNewNode.Tag = "NewItem";
			this.lbtnNewNode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lobjToolTip.SetToolTip(this.lbtnNewNode, "New Item");
			this.lbtnNewNode.Click += new System.EventHandler(this.button_Click);
			// 
			// lpnlTop
			// 
			this.lpnlTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lpnlTopButton});
			this.lpnlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlTop.Name = "lpnlTop";
			this.lpnlTop.Size = new System.Drawing.Size(672, 28);
			this.lpnlTop.TabIndex = 0;
			// 
			// lpnlTopButton
			// 
			this.lpnlTopButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lpnlTopButton.Controls.AddRange(new System.Windows.Forms.Control[] {
																						 this.lobjDRSToolbar});
			this.lpnlTopButton.Dock = DockStyle.Top;
			this.lpnlTopButton.ForeColor = SystemColors.Control;
			this.lpnlTopButton.Name = "lpnlTopButton";
			this.lpnlTopButton.Size = new System.Drawing.Size(672, 28);
			this.lpnlTopButton.TabIndex = 0;
			this.lpnlTopButton.Paint += new PaintEventHandler(lpnlTopButton_Paint);
			// 
			// lobjDRSToolbar
			// 
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnNewDRS);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnOpenDRS);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnSaveDRS);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnCloseDRS);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnPrintPrv);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnFind);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnBold);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnItalic);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnUnderLine);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnEmail);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnMerge);
			this.lobjDRSToolbar.Buttons.Add(this.ltbbtnImage);
			this.lobjDRSToolbar.Buttons.Add(this.ltblblFontsize);
			this.lobjDRSToolbar.Buttons.Add(this.ltbcmbFontsize);
			this.lobjDRSToolbar.ImageList = this.lobjImgLstDRS;
			this.lobjDRSToolbar.MenuProvider = null;
			this.lobjDRSToolbar.Name = "lobjDRSToolbar";
			this.lobjDRSToolbar.Size = new System.Drawing.Size(670, 27);
			this.lobjDRSToolbar.TabIndex = 0;
			this.lobjDRSToolbar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.lobjDRSToolbar_ButtonClick);
			this.lobjDRSToolbar.ButtonDropDown += new DotNetWidgets.DotNetToolbar.ButtonDropDownEventHandler(this.lobjDRSToolbar_ButtonDropDown);
			// 
			// ltbbtnNewDRS
			// 
			this.ltbbtnNewDRS.ImageIndex = 0;
			this.ltbbtnNewDRS.ToolTipText = "New DRS";
			// 
			// ltbbtnOpenDRS
			// 
			this.ltbbtnOpenDRS.ImageIndex = 1;
			this.ltbbtnOpenDRS.ToolTipText = "Open DRS";
			// 
			// ltbbtnSaveDRS
			// 
			this.ltbbtnSaveDRS.DropDown = true;
			this.ltbbtnSaveDRS.ImageIndex = 2;
			this.ltbbtnSaveDRS.ToolTipText = "Save DRS";
			// 
			// ltbbtnCloseDRS
			// 
			this.ltbbtnCloseDRS.ImageIndex = 3;
			this.ltbbtnCloseDRS.ToolTipText = "Close Current DRS";
			// 
			// ltbbtnPrintPrv
			// 
			this.ltbbtnPrintPrv.BeginGroup = true;
			this.ltbbtnPrintPrv.ImageIndex = 4;
			this.ltbbtnPrintPrv.ToolTipText = "Print Preview";
			// 
			// ltbbtnFind
			// 
			this.ltbbtnFind.ImageIndex = 5;
			this.ltbbtnFind.ToolTipText = "Find DRS";
			// 
			// ltbbtnBold
			// 
			this.ltbbtnBold.BeginGroup = true;
			this.ltbbtnBold.ImageIndex = 6;
			this.ltbbtnBold.ToolTipText = "Bold";
			// 
			// ltbbtnItalic
			// 
			this.ltbbtnItalic.ImageIndex = 7;
			this.ltbbtnItalic.ToolTipText = "Italic";
			// 
			// ltbbtnUnderLine
			// 
			this.ltbbtnUnderLine.ImageIndex = 8;
			this.ltbbtnUnderLine.ToolTipText = "Under Line";
			// 
			// ltbbtnEmail
			// 
			this.ltbbtnEmail.BeginGroup = true;
			this.ltbbtnEmail.ImageIndex = 9;
			this.ltbbtnEmail.ToolTipText = "E-mail";
			// 
			// ltbbtnMerge
			// 
			this.ltbbtnMerge.BeginGroup = true;
			this.ltbbtnMerge.ImageIndex = 10;
			this.ltbbtnMerge.ToolTipText = "Merge Notes";
			// 
			// ltbbtnImage
			// 
			this.ltbbtnImage.BeginGroup = true;
			this.ltbbtnImage.ImageIndex = 11;
			this.ltbbtnImage.ToolTipText = "Insert Image";
			// 
			// ltblblFontsize
			// 
			this.ltblblFontsize.Text = "Size";
			// 
			// ltbcmbFontsize
			// 
			this.ltbcmbFontsize.ControlWidth = 48;
			this.ltbcmbFontsize.Items.AddRange(new object[] {
																 "8",
																 "9",
																 "10",
																 "11",
																 "12",
																 "13",
																 "14",
																 "16",
																 "18",
																 "20",
																 "24",
																 "28",
																 "36",
																 "48",
																 "72"});
			this.ltbcmbFontsize.Text = "";
			this.ltbcmbFontsize.Click += new DotNetWidgets.DotNetToolbarContainerButton.ClickEventHandler(this.ltbcmbFontsize_Click);
			this.ltbcmbFontsize.SelectedIndexChanged += new DotNetWidgets.DotNetToolbarComboBoxItem.SelectedIndexChangedEventHandler(this.ltbcmbFontsize_SelectedIndexChange);
			// 
			// lobjImgLstDRS
			// 
			this.lobjImgLstDRS.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjImgLstDRS.ImageSize = new System.Drawing.Size(16, 16);
			this.lobjImgLstDRS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgLstDRS.ImageStream")));
			this.lobjImgLstDRS.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lConMenuSaveOption
			// 
			this.lConMenuSaveOption.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.litmSave,
																							   this.litmSaveAs,
																							   this.litmSaveTo});
			// 
			// litmSave
			// 
			this.litmSave.Index = 0;
			this.litmSave.Text = "Save";
			this.litmSave.Click += new System.EventHandler(this.Save_Click);
			// 
			// litmSaveAs
			// 
			this.litmSaveAs.Index = 1;
			this.litmSaveAs.Text = "Save As..";
			this.litmSaveAs.Click += new System.EventHandler(this.SaveAs_Click);
			// 
			// litmSaveTo
			// 
			this.litmSaveTo.Index = 2;
			this.litmSaveTo.Text = "Save To";
			this.litmSaveTo.Click += new System.EventHandler(this.SaveToDesk_Click);
			// 
			// timer1
			// 
			this.timer1.Interval = 10;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// lpanUnder
			// 
			this.lpanUnder.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lpnlReviewContent,
																					this.lpanHide,
																					this.lpnlControl});
			this.lpanUnder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpanUnder.Location = new System.Drawing.Point(180, 28);
			this.lpanUnder.Name = "lpanUnder";
			this.lpanUnder.Size = new System.Drawing.Size(492, 284);
			this.lpanUnder.TabIndex = 5;
			// 
			// lpnlReviewContent
			// 
			this.lpnlReviewContent.AutoScroll = true;
			this.lpnlReviewContent.BackColor = System.Drawing.Color.White;
			this.lpnlReviewContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlReviewContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.lobjReviewSheet});
			this.lpnlReviewContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlReviewContent.Location = new System.Drawing.Point(8, 0);
			this.lpnlReviewContent.Name = "lpnlReviewContent";
			this.lpnlReviewContent.Size = new System.Drawing.Size(484, 256);
			this.lpnlReviewContent.TabIndex = 1;
			// 
			// lobjReviewSheet
			// 
			this.lobjReviewSheet.BackColor = System.Drawing.Color.White;
			this.lobjReviewSheet.Dock = System.Windows.Forms.DockStyle.Top;
			this.lobjReviewSheet.Name = "lobjReviewSheet";
			this.lobjReviewSheet.Size = new System.Drawing.Size(480, 18);
			this.lobjReviewSheet.TabIndex = 0;
			// 
			// lpanHide
			// 
			this.lpanHide.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.lbutShow,
																				   this.lbtnHide});
			this.lpanHide.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpanHide.Name = "lpanHide";
			this.lpanHide.Size = new System.Drawing.Size(8, 256);
			this.lpanHide.TabIndex = 1;
			// 
			// lbutShow
			// 
			this.lbutShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbutShow.ForeColor = System.Drawing.Color.LightGray;
			this.lbutShow.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbutShow.Image")));
			this.lbutShow.Location = new System.Drawing.Point(-1, 84);
			this.lbutShow.Name = "lbutShow";
			this.lbutShow.Size = new System.Drawing.Size(10, 16);
			this.lbutShow.TabIndex = 1;
			this.lbutShow.Visible = false;
			this.lbutShow.Click += new System.EventHandler(this.lbutHide_Click);
			// 
			// lbtnHide
			// 
			this.lbtnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnHide.ForeColor = System.Drawing.Color.LightGray;
			this.lbtnHide.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnHide.Image")));
			this.lbtnHide.Location = new System.Drawing.Point(-2, 84);
			this.lbtnHide.Name = "lbtnHide";
			this.lbtnHide.Size = new System.Drawing.Size(10, 16);
			this.lbtnHide.TabIndex = 0;
			this.lbtnHide.Click += new System.EventHandler(this.lbutHide_Click);
			// 
			// TcReviewSheetControl
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpanUnder,
																		  this.lpnlReviewSheetLeft,
																		  this.lpnlTop});
			this.Name = "TcReviewSheetControl";
			this.Size = new System.Drawing.Size(672, 312);
			this.SizeChanged += new System.EventHandler(this.TcReviewSheetControl_SizeChanged);
			this.lpnlReviewSheetLeft.ResumeLayout(false);
			this.ltabLeft.ResumeLayout(false);
			this.ltabReviewList.ResumeLayout(false);
			this.lpnlReviewList.ResumeLayout(false);
			this.ltabReviewSummary.ResumeLayout(false);
			this.lpnlControl.ResumeLayout(false);
			this.lpnlTop.ResumeLayout(false);
			this.lpnlTopButton.ResumeLayout(false);
			this.lpanUnder.ResumeLayout(false);
			this.lpnlReviewContent.ResumeLayout(false);
			this.lpanHide.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Set-only; it changes only this control's field, because tcSetReference is not called
		/// again to pass the new window to the sheet.
		/// </summary>
		public TcMainWindow _MainForm
		{
			set
			{
				this.lobjMain = value;
			}
		}

		/// <summary>
		/// Reads the profile that is currently loaded, not the profile stored in any file.
		/// </summary>
		public string _CompatibleProfileID
		{
			get
			{
				return TcHandlerProfile.Instance()._ProfileID;
			}
		}

		public string _Name
		{
			get
			{
				return this.lstrCurrentReviewSheet;
			}
			// Every assignment updates the active DRS name in TcManagerOperation. Any name other
			// than "Untitled" also marks a DRS as active and builds a full name from the profile
			// folder: folder "D:\Drs" and name "Week1" give "D:\Drs\Week1.xml". Assigning
			// "Untitled" leaves those status fields as they were.
			set
			{
				this.lstrCurrentReviewSheet = value;
				TcManagerOperation.Instance()._ActiveDRS = this.lstrCurrentReviewSheet;
				if(this.lstrCurrentReviewSheet != "Untitled" )
				{
					TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive = true;
					TcHandlerStatus.Instance()._GeneralStatus._DrsName = this.lstrCurrentReviewSheet;
					TcHandlerStatus.Instance()._GeneralStatus._FullDrsName = TcHandlerProfile.Instance()._DirPathDRS +"\\" + this.lstrCurrentReviewSheet +".xml";
				}
			}


		}
		/// <summary>
		/// Does nothing if the user cancels the save prompt. Otherwise it clears both panes and
		/// adds one paired item, then scrolls both panes to their full height so the new item is in
		/// view.
		/// </summary>
		public void tcCreateNewDRS()
		{
			if(this.tcCloseCurrentDRS())
			{
				this.lobjReviewList.tcInitControl();
				this.lobjReviewSheet.tcInitControl();

				this.lobjReviewSheet.tcAddNewItem();
				//generate data Node

				this.lobjReviewList.tcAddNewItem("Untitled Node","0","0","0",false);
				this.lpnlReviewContent.AutoScrollPosition = new Point(0,this.lobjReviewSheet.Height);
				this.lpnlReviewList.AutoScrollPosition = new Point(0,this.lobjReviewList.Height);
				this._Name = "Untitled";
				this.lstrDRSFilePath = "";
				if(this.lbolIsDrsClose)
				{
					this.lbolIsDrsClose = false;
					this.tcSetGui();
				}
			}
		}

		public void tcOpenDRS(string tstrFilePath,string tstrName)
		{
			if(this.tcCloseCurrentDRS())
			{
				// The old name and path are kept so that a failed load can restore them.
				// tcDeSerialize reads lstrDRSFilePath, so the new path must be in place before the
				// call.
				string tstrOldDRSName = this.lstrCurrentReviewSheet;	
				this._Name = tstrName;
				string tstrOldFilePath = this.lstrDRSFilePath;
				this.lstrDRSFilePath = tstrFilePath;
				if(! tcDeSerialize())
				{
					this._Name = tstrOldDRSName;
					this.lstrDRSFilePath = tstrOldFilePath;

				}
				else
				{
					TcManagerOperation.Instance().tcInformDRSOpen(true);
					if(this.lbolIsDrsClose)
					{
						this.lbolIsDrsClose = false;
						this.tcSetGui();
					}
				}
			}
		}

		/// <summary>
		/// An untitled sheet opens the name dialog modally, so this call returns only after the
		/// dialog closes. A named sheet is written and the progress animation starts.
		/// </summary>
		private void tcSave()
		{
			if(this.lstrCurrentReviewSheet == "Untitled")
			{
				TcReviewNameDlg tobjNameDlg = new TcReviewNameDlg(this,this.lstrCurrentReviewSheet,false);
				tobjNameDlg.ShowDialog(this);
				tobjNameDlg = null;
			}
			else
			{   
				this.tcSerialize();
				this.tcDoSaveAnimate();
			}			
		}

		/// <summary>
		/// Drops any folder part before offering the name: "Reviews\Week1" becomes "Week1". The
		/// dialog is shown modeless, so this returns at once.
		/// </summary>
		private void tcSaveAs()
		{
			string tstrName = this.lstrCurrentReviewSheet;
			int lastlocation = tstrName.LastIndexOf("\\");
			if(lastlocation != -1)
				tstrName = tstrName.Substring(lastlocation+1);
			TcReviewNameDlg tobjNameDlg = new TcReviewNameDlg(this,tstrName,true);
			tobjNameDlg.Show();
			tobjNameDlg = null;
		}


		/// <summary>
		/// Sets the path before the name and neither loads nor saves anything.
		/// </summary>
		public void tcSetReviewSheetData(string tstrFilePath,string tstrName)
		{
			this.lstrDRSFilePath = tstrFilePath;
			this._Name = tstrName;
		}

		/// <summary>
		/// Rewrites the existing file in place, so the file at lstrDRSFilePath must already hold a
		/// ReviewSheet element with name, Profile and ProfileId attributes, plus List and Sheet
		/// elements. On any exception a message is shown and lbolChanged stays true, which
		/// tcCloseCurrentDRS reads as a failed save.
		/// </summary>
		public void tcSerialize()
		{
			try
			{
				XmlDocument m_DOM = new XmlDocument();
				// With no resolver, external DTDs and entities referenced by the file are not
				// fetched.
				m_DOM.XmlResolver = null;
								
				// This creates the profile's DRS folder, which need not be the folder that
				// lstrDRSFilePath points into.
				if( ! Directory.Exists(TcHandlerProfile.Instance()._DirPathDRS) )
					Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathDRS);


				m_DOM.Load(this.lstrDRSFilePath);
				XmlNode ReviewSheet = m_DOM.GetElementsByTagName("ReviewSheet")[0];


				((XmlElement)ReviewSheet).Attributes["name"].Value = this.lstrCurrentReviewSheet;
				((XmlElement)ReviewSheet).Attributes["Profile"].Value = TcHandlerProfile.Instance()._ProfileName;
				((XmlElement)ReviewSheet).Attributes["ProfileId"].Value = TcHandlerProfile.Instance()._ProfileID;
				

				this.lobjReviewList.tcSave(m_DOM.GetElementsByTagName("List")[0]);
				this.lobjReviewSheet.tcSave(m_DOM.GetElementsByTagName("Sheet")[0]);


				m_DOM.Save(this.lstrDRSFilePath);
				m_DOM = null;

				// The changed flag is cleared only after the save succeeds.
				this.lobjReviewSheet.lbolChanged = false;
				TcManagerOperation.Instance().tcInformDRSOpen(true);
				this.lobjMain.tcSetInterface(MODE.DRSSAVED);
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message + "\nError saving Review Sheet\nReview Sheet not SAVED!!\nID: 1035","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}		
		
		/// <summary>
		/// Returns true only when the file's Profile attribute equals the current profile name; the
		/// ProfileId is not compared. The sheet is retrieved before the list, and any exception is
		/// reported and gives false.
		/// </summary>
		public bool tcDeSerialize()
		{
			bool tbolOpenSuccess = false;
			try
			{
				XmlDocument m_DOM = new XmlDocument();
				m_DOM.XmlResolver = null;

				m_DOM.Load(this.lstrDRSFilePath);
				
				if(((XmlElement)m_DOM.GetElementsByTagName("ReviewSheet")[0]).Attributes["Profile"].Value == TcHandlerProfile.Instance()._ProfileName )
				{
					this.lobjReviewSheet.tcRetrieve(m_DOM.GetElementsByTagName("Sheet")[0]);
					this.lobjReviewList.tcRetrieve(m_DOM.GetElementsByTagName("List")[0]);
					tbolOpenSuccess = true;
				}
				else
				{
					MessageBox.Show("DRS is not compatible with the current Prfoile, Error retrieving Review Sheet\nID: 1036","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				
				
				m_DOM = null;
								
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message + "\nError retrieving Review Sheet\nReview Sheet may not appear properly!!\nID: 1036","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);

			}	
			return tbolOpenSuccess;
		}

		/// <summary>
		/// will check if there is a currently opene drs
		/// will ask to save it.
		/// </summary>
		/// <returns></returns>
		public bool tcCloseCurrentDRS()
		{
			// A sheet that is already closed has nothing to save, so the method returns true
			// without asking.
			if(! this.lbolIsDrsClose)
			{
				if(this.lobjReviewSheet.lbolChanged)
				{
					DialogResult tdlgResult = new DialogResult();
					tdlgResult = MessageBox.Show("Do you want to save the changes to the Review Sheet (DRS) before close?","Adaptive Viewer",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
					
					// Yes returns true only when the save cleared the changed flag; a failed save
					// or a cancelled name dialog stops the caller. No discards the changes, and
					// Cancel also stops the caller.
					if(tdlgResult == DialogResult.Yes)
					{
						this.tcSave();
						if(this.lobjReviewSheet.lbolChanged)
							return false;
					}
					else
					{
						if(tdlgResult == DialogResult.Cancel)
							return false;
						// Choosing No clears the flag, so later checks do not prompt again for the
						// same changes.
						this.lobjReviewSheet.lbolChanged = false;
						lobjMain.tcSetInterface(MODE.DRSSAVED);
					}
				}

			}
			return true;
		}
		
		/// <summary>
		/// Rebuilds the Summary tree from the list data, with one group per non-null array slot,
		/// named "SCO " plus the slot index. Each string needs at least five colon-separated
		/// fields. For example, "x:Intro:5:0:7" becomes node "Intro - 1" with Tag "5:0:7".
		/// </summary>
		public void tcCreateTOC()
		{
			// gather data first
			object[] tobjDataRes = this.lobjReviewList.tcGetDataArray(TcHandlerProfile.Instance()._TotalChapters);
			//clear current toc
			this.ltrvSummaryReview.Nodes.Clear();
			if(tobjDataRes != null)
			{
				for(int a1 = 0; a1 < tobjDataRes.Length;a1++)
				{
					ArrayList ltmpListData = (ArrayList)tobjDataRes[a1];
					if(ltmpListData !=null)
					{
						TreeNode ltrvGroup = new TreeNode("SCO " + a1);
						ltrvGroup.Tag = 0;
						int liNumber = 0;
						string lstrSummary = "";
						foreach(string data in ltmpListData)
						{
							liNumber++;
							TreeNode ltrvNode = new TreeNode(data.Split(':')[1]);
							ltrvNode.Tag =  data.Split(':')[2]
								+ ":" + data.Split(':')[3]
								+ ":" + data.Split(':')[4];
							// A blank summary is replaced with the chapter name looked up from the
							// third field.
							if(ltrvNode.Text.Trim() == "")
							{
								lstrSummary = TcHandlerProfile.Instance().tcGetChapterName(Convert.ToInt32(data.Split(':')[2]));
								ltrvNode.Text = lstrSummary;
							}
							ltrvNode.Text += " - " + liNumber;

							ltrvGroup.Nodes.Add(ltrvNode);
						}
						// Appends one "| " per child and then the count, so three children turn
						// "SCO 2" into "SCO 2    | | |   (3)".
						string tmp = "    ";
						for(int a2 =0; a2 < ltrvGroup.Nodes.Count;a2++)
						{
							tmp += "| ";
						}
						tmp += "  (" +ltrvGroup.Nodes.Count +")";
						ltrvGroup.Text += tmp;
						//add to tree
						this.ltrvSummaryReview.Nodes.Add(ltrvGroup);
					}
				}
			}
		}
		#region LEFT PAN
		
		#region LIST TAB
		/// <summary>
		/// The radio button unchecks itself after sorting, so it behaves like a push button. The
		/// CheckedChanged event raised by unchecking fails the if and does nothing.
		/// </summary>
		private void lradioBtnSort_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.lradioBtnSort.Checked)
			{
				this.lobjReviewList.tcSort();
				this.lradioBtnSort.Checked = false;
			}
		}
		
		private void lchkAutoHide_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
		#endregion // LIST TAB
		#endregion // LEFT PAN
		
		#region TOOLBAR BUTTONS
		private void lbtnPreview_Click(object sender, System.EventArgs e) 
		{
			this.lobjReviewSheet.tcExportToPrint(this._Name);
		}
		#region EMAIL
		private void tcCreateZip()
		{
                // The zip goes into the profile's DRS folder plus "Temp\", joined without adding a
                // separator.
                this.lobjReviewSheet.tcSaveToZip(lstrCurrentReviewSheet,
                    TcHandlerProfile.Instance()._DirPathDRS + "Temp\\");
		}

		private void tcShowMailClient()
		{
			// Builds the same folder as tcCreateZip, followed by the sheet name and ".zip".
			string tstrZipPath = TcHandlerProfile.Instance()._DirPathDRS + "Temp\\" + this.lstrCurrentReviewSheet + ".zip";
			TcEmailClientDialog tobjDlg = new TcEmailClientDialog(tstrZipPath,this.lstrCurrentReviewSheet);
			tobjDlg.ShowDialog(this.lobjMain);
		}
        private void tcEmailIt()
        {
            // The zip is written first, on the UI thread, then the mail dialog shows it.
            tcCreateZip();
            tcShowMailClient();

        }
		#endregion
		#endregion
		#region save
		private void SaveToDesk_Click(object sender, System.EventArgs e)
		{
			// The name heads the merged sheet as in print and e-mail; the file path put its
			// backslashes into the RTF as control words.
			this.lobjReviewSheet.tcSaveToLocal(lstrCurrentReviewSheet);
		}
		private void Save_Click(object sender, System.EventArgs e)
		{
			this.tcSave();
		}
		#endregion // save
		
		/// <summary>
		/// The tree is rebuilt each time the tab whose text is "Summary" is selected, so it
		/// reflects the list's current state.
		/// </summary>
		private void ltabLeft_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lstrTabName = this.ltabLeft.SelectedTab.Text;
			if(lstrTabName == "Summary")
			{
				this.tcCreateTOC();
			}
		}

		/// <summary>
		/// A Tag of "5:0:7" goes to page 5 and selects sheet item 7. Group nodes carry the int 0,
		/// so the string cast throws and the empty catch ignores those selections.
		/// </summary>
		private void ltrvSummaryReview_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			try
			{
				if(this.ltrvSummaryReview.SelectedNode.Tag != null)
				{
					string lstrtmpTag =(string)this.ltrvSummaryReview.SelectedNode.Tag;
					if(lstrtmpTag.Trim() != "")
					{
						TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(lstrtmpTag.Split(':')[0]));
						this.lobjReviewSheet.tcSelectItem(Convert.ToInt32(lstrtmpTag.Split(':')[2]));
					}
				}
			}
			catch{}
		}

		private void lcmbFontSize_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void lcmbFontSize_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		
		}

		private void SaveAs_Click(object sender, System.EventArgs e)
		{
			this.tcSaveAs();
		}
		
		
		/// <summary>
		/// After a resize, the sheet's first child is scrolled into view, if the sheet has any
		/// children.
		/// </summary>
		private void TcReviewSheetControl_SizeChanged(object sender, System.EventArgs e)
		{
			if(this.lobjReviewSheet.Controls.Count > 0)
				this.lpnlReviewContent.ScrollControlIntoView(this.lobjReviewSheet.Controls[0]);
		}
		
		/// <summary>
		/// The bar runs from 1 to 10 in steps of 1. timer1_Tick needs nine 10 ms ticks to reach 10,
		/// then hides the bar.
		/// </summary>
		public void tcDoSaveAnimate()
		{
			this.lSaveProgressBar.Visible = true;
			this.lSaveProgressBar.BringToFront();
			this.lSaveProgressBar.Minimum = 1;
			this.lSaveProgressBar.Maximum = 10;
			this.lSaveProgressBar.Step = 1;

			this.timer1.Enabled = true;
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			this.lSaveProgressBar.PerformStep();
			if(this.lSaveProgressBar.Value == 10)
			{
				this.lSaveProgressBar.Visible = false;
				this.timer1.Enabled = false;
				// Resets the bar so the next save starts again from 1.
				this.lSaveProgressBar.Value = 1;
				this.lSaveProgressBar.SendToBack();
			}
		}

		private void label3_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Both arrow buttons share this handler; it toggles the left pane and swaps which of the
		/// two arrows is visible.
		/// </summary>
		private void lbutHide_Click(object sender, System.EventArgs e)
		{
			if(this.lpnlReviewSheetLeft.Visible == true)
			{
				this.lpnlReviewSheetLeft.Visible = false;
                this.lbutShow.Visible = true;
                this.lbtnHide.Visible = false;
			}
			else
			{
				this.lpnlReviewSheetLeft.Visible = true;
                this.lbutShow.Visible = false;
                this.lbtnHide.Visible = true;
			}
			this.lpnlReviewContent.Refresh();
			this.Refresh();
		}

		/// <summary>
		/// Adds the same placeholder pair as tcCreateNewDRS, then scrolls both panes to the bottom.
		/// </summary>
		private void button_Click(object sender, System.EventArgs e)
		{
			this.lobjReviewSheet.tcAddNewItem();
			//generate data Node

			this.lobjReviewList.tcAddNewItem("Untitled Node","0","0","0",false);
			this.lpnlReviewContent.AutoScrollPosition = new Point(0,this.lobjReviewSheet.Height);
			this.lpnlReviewList.AutoScrollPosition = new Point(0,this.lobjReviewList.Height);
		}
		#region set_gui_pain

		/// <summary>
		/// Re-enables exactly the controls that tcCloseDRS disables; New and Open are never
		/// disabled.
		/// </summary>
		private void tcSetGui()
		{
			this.lpnlReviewSheetLeft.Enabled = true;
			this.lpnlReviewContent.Enabled = true;
			this.lbtnNewNode.Enabled = true;
			this.ltbbtnSaveDRS.Enabled = true;
			this.ltbbtnCloseDRS.Enabled = true;
			this.ltbbtnPrintPrv.Enabled = true;
			this.ltbbtnFind.Enabled = true;
			this.ltbbtnBold.Enabled = true;
			this.ltbbtnItalic.Enabled = true;
			this.ltbbtnUnderLine.Enabled = true;
			this.ltbbtnEmail.Enabled = true;
			this.ltbbtnMerge.Enabled = true;
			this.ltbbtnImage.Enabled = true;
			this.ltbcmbFontsize.Enabled = true;

		}
		/// <summary>
		/// Runs only if the save prompt allows it. It tells TcManagerOperation the sheet is closed,
		/// empties both panes and disables editing. Clearing lbolChanged and setting lbolIsDrsClose
		/// stop the next create or open from prompting.
		/// </summary>
		private void tcCloseDRS()
		{
			if(this.tcCloseCurrentDRS())
			{
				TcManagerOperation.Instance().tcInformDRSOpen(false);
				this.lobjReviewSheet.tcInitControl();
				this.lpnlReviewSheetLeft.Enabled = false;

				this.lobjReviewList.tcInitControl();
				this.lpnlReviewContent.Enabled = false;
				this.lbolIsDrsClose = true;
				this.lbtnNewNode.Enabled = false;
				this.ltbbtnSaveDRS.Enabled = false;
				this.ltbbtnCloseDRS.Enabled = false;
				this.ltbbtnPrintPrv.Enabled = false;
				this.ltbbtnFind.Enabled = false;
				this.ltbbtnBold.Enabled = false;
				this.ltbbtnItalic.Enabled = false;
				this.ltbbtnUnderLine.Enabled = false;
				this.ltbbtnEmail.Enabled = false;
				this.ltbbtnMerge.Enabled = false;
				this.ltbbtnImage.Enabled = false;
				this.ltbcmbFontsize.Enabled = false;
				this.lobjReviewSheet.tcInitControl();
				this.lpnlReviewSheetLeft.Enabled = false;

				this.lobjReviewList.tcInitControl();
				this.lpnlReviewContent.Enabled = false;
				this.lbolIsDrsClose = true;
				this.lobjReviewSheet.lbolChanged = false;
				lobjMain.tcSetInterface(MODE.DRSSAVED);
			}
		}

		private void lpnlTopButton_Paint(object sender, PaintEventArgs e)
		{
		
		}

        private void lbtnEmail_Click(object sender, System.EventArgs e) => MessageBox.Show("Not Implemented");

        private void lbtnMerge_Click(object sender, System.EventArgs e) => MessageBox.Show("Not Implemented");

		private void lchkFormat_CheckedChanged(object sender, System.EventArgs e)
		{
			// The handler runs only on change; the checkbox starts checked without calling it, so
			// this control never sets the sheet's initial value.
			if(this.lchkFormat.Checked )
				this.lobjReviewSheet.lbolIsFormat = true;
			else
				this.lobjReviewSheet.lbolIsFormat = false;
		}

		/// <summary>
		/// Collapses the parent to 20 pixels and stores its old height for the restore. It needs a
		/// non-null Parent.
		/// </summary>
		private void lbtnHideShow_Click(object sender, System.EventArgs e)
		{
			if(! this.lbolHide)
			{
				this.lpnlControl.Hide();
				this.lpanUnder.Hide();
				this.lpnlReviewSheetLeft.Hide();
				this.lintCtrlHeight = this.Parent.Height;
				this.Parent.Height = 20;
				this.lbolHide = true;
			}
			else
			{
				this.lpnlControl.Show();
				this.lpanUnder.Show();
				this.lpnlReviewSheetLeft.Show();
				this.Parent.Height = this.lintCtrlHeight;
				this.lbolHide = false;
			}
			
		}		

		#endregion // set_gui_pain

		#region TOOLBAR

		#region DRS_TOOLBAR
		/// <summary>
		/// defines all functions that are called from button
		/// eithig from toolbar or from save button aero menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lobjDRSToolbar_ButtonClick(object sender, DotNetWidgets.DotNetToolbarItemClickEventArgs e)
		{
			// Actions are chosen by the button's position, so the case numbers must follow the
			// order of Buttons.Add in InitializeComponent; inserting a button shifts every later
			// case.
			int i = this.lobjDRSToolbar.Buttons.IndexOf(e.Button);
			if(i >= 0 && i < this.lobjDRSToolbar.Buttons.Count)
			{
				switch(i)
				{
					case 0: // new drs
						this.tcCreateNewDRS();						
						break;
					case 1: //open drs
						TcFileManage tobjFileDlg = new TcFileManage(TcFileManage.DRS,this.lobjMain);
						tobjFileDlg.ShowDialog(this);
						break;
					case 2: //Save
						this.tcSave();
						break;
					case 3: // Close DRS
						this.tcCloseDRS();
						break;
					case 4: //print DRS
						this.lobjReviewSheet.tcExportToPrint(this.lstrCurrentReviewSheet);
						break;
					case 5://find
						this.lobjReviewSheet.tcFindShow();
						break;
					case 6://bold
						this.lobjReviewSheet.tcBoldFont();
						break;
					case 7://italic
						this.lobjReviewSheet.tcItalicFont();
						break;
					case 8://underline
						this.lobjReviewSheet.tcUnderLineFont();
						break;
					case 9://e-mail
						this.tcEmailIt();							
						break;
					case 10://merge
						MessageBox.Show("Not Implemented");						
						break;
					case 11://insert image
						// The cast expects the sheet's active control to be a RichTextBox.
						if(this.lobjReviewSheet.ActiveControl != null)
							TcShortNotePad.tcInserImage((System.Windows.Forms.RichTextBox)this.lobjReviewSheet.ActiveControl);
						break;
					case 12: //font size
						break;
					case 13: //font size combo
						break;
					default:
						break;
				}
			}
		}

		private void ltbcmbFontsize_SelectedIndexChange(object sender, System.EventArgs e)
		{
			try
			{
				// The combo text is parsed as an integer, so "14" resizes to 14; text that is not
				// a number is ignored by the empty catch.
				this.lobjReviewSheet.tcResizeFont(Convert.ToInt32(((DotNetToolbarContainerButton)this.ltbcmbFontsize).Text));
			}
			catch{}
		}

		private void ltbcmbFontsize_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Called when the drs save button contains arrow will show 
		/// a dropdown menu of the save options
		/// Save
		/// Save As
		/// Save To
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lobjDRSToolbar_ButtonDropDown(object sender, DotNetWidgets.DotNetToolbarItemDropDownEventArgs e)
		{
			// The save options menu opens at a fixed x of 53, 24 pixels below the toolbar's top
			// edge.
			this.lConMenuSaveOption.Show(
				this,
				new Point(53,24+ this.lobjDRSToolbar.Location.Y));
				
		}
		#endregion // DRS_TOOLBAR
		#endregion // TOOLBAR
	}
}
