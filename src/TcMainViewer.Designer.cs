using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	public partial class TcMainViewer : Form
	{
        /// <summary>
        /// Docking runs in reverse add order, so Fill controls come first in each AddRange.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcMainViewer));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.llblSectionInfo = new System.Windows.Forms.Label();
            this.llblSupplements = new System.Windows.Forms.Label();
            this.lcmbSupplements = new System.Windows.Forms.ComboBox();
            this.lSavePanel = new System.Windows.Forms.Panel();
            this.lblCreator = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbMPage = new System.Windows.Forms.ComboBox();
            this.lNavigatePanel = new System.Windows.Forms.Panel();
            this.lbtnQuiz = new System.Windows.Forms.Button();
            this.lbtnMaplet = new System.Windows.Forms.Button();
            this.lbtnAutoFunc = new System.Windows.Forms.Button();
            this.lbtnNoteOpt = new System.Windows.Forms.Button();
            this.btnPrinter = new System.Windows.Forms.Button();
            this.lbtnNote = new System.Windows.Forms.Button();
            this.lImageList = new System.Windows.Forms.ImageList(this.components);
            this.GroupBox3 = new System.Windows.Forms.GroupBox();
            this.lblTotPages = new System.Windows.Forms.Label();
            this.ltxtPgNo = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRight = new System.Windows.Forms.Button();
            this.btnLeft = new System.Windows.Forms.Button();
            this.lbtnPrvPage = new System.Windows.Forms.Button();
            this.lbtnNxtPage = new System.Windows.Forms.Button();
            this.lpnlOffMode = new System.Windows.Forms.Panel();
            this.lbtnThreeFrame = new System.Windows.Forms.Button();
            this.lbtnTwoFrame = new System.Windows.Forms.Button();
            this.lbtnNoFrame = new System.Windows.Forms.Button();
            this.ResourcePanel = new System.Windows.Forms.Panel();
            this.ahlBtnViewPanel = new System.Windows.Forms.Panel();
            this.lpbxLink = new System.Windows.Forms.PictureBox();
            this.lchkLink = new System.Windows.Forms.CheckBox();
            this.lpbxHl = new System.Windows.Forms.PictureBox();
            this.lchkHl = new System.Windows.Forms.CheckBox();
            this.lpbxAnnot = new System.Windows.Forms.PictureBox();
            this.lchkAnnot = new System.Windows.Forms.CheckBox();
            this.ahlBtnNewPanel = new System.Windows.Forms.Panel();
            this.lbtnLinkNew = new System.Windows.Forms.Button();
            this.lbtnHlNew = new System.Windows.Forms.Button();
            this.lbtnAnnotNew = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.profileTitlePanel = new System.Windows.Forms.Panel();
            this.lpnlProfileData = new System.Windows.Forms.Panel();
            this.lblBookAuthor = new System.Windows.Forms.Label();
            this.lblProfileTitle = new System.Windows.Forms.Label();
            this.llblBookTitle = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.lnkHelp = new System.Windows.Forms.LinkLabel();
            this.Label6 = new System.Windows.Forms.Label();
            this.lnkAbout = new System.Windows.Forms.LinkLabel();
            this.lnkHome = new System.Windows.Forms.LinkLabel();
            this.lcmbBookmarks = new System.Windows.Forms.ComboBox();
            this.llblBookmarks = new System.Windows.Forms.Label();
            this.lpicPublisherLogo = new System.Windows.Forms.PictureBox();
            this.chapterSectionPanel = new System.Windows.Forms.Panel();
            this.lpnlDRSCombo = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.lcmbDRSList = new System.Windows.Forms.ComboBox();
            this.lpnlSupCombo = new System.Windows.Forms.Panel();
            this.pageToolsPanel = new System.Windows.Forms.Panel();
            this.lSCPanel = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.lCloseBtnPanel = new System.Windows.Forms.Button();
            this.lsaveBtnPanel = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbtnSaveOpt = new System.Windows.Forms.Button();
            this.markUpBtnPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lcmbMarkup = new System.Windows.Forms.ComboBox();
            this.colorPallet = new System.Windows.Forms.Panel();
            this.SpringGreen = new System.Windows.Forms.Label();
            this.Aqua = new System.Windows.Forms.Label();
            this.Pink = new System.Windows.Forms.Label();
            this.Magenta = new System.Windows.Forms.Label();
            this.Erase = new System.Windows.Forms.Label();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.pagePanel = new System.Windows.Forms.Panel();
            this.htmlViewerPanel = new System.Windows.Forms.Panel();
            this.lobjHtmlViewer = new ALVAZA.TcHtmlViewer();
            this.lpnlBottom = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.lpnlSupPad = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.lbtnHideTree = new System.Windows.Forms.Label();
            this.llstTOCicons = new System.Windows.Forms.ImageList(this.components);
            this.splitter = new System.Windows.Forms.Splitter();
            this.tabPanel = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageTreeView = new System.Windows.Forms.TabPage();
            this.ltrvTOC = new System.Windows.Forms.TreeView();
            this.lpnlTOCAdmin = new System.Windows.Forms.Panel();
            this.lbtnTOCdown = new System.Windows.Forms.Button();
            this.lbtnTOCUp = new System.Windows.Forms.Button();
            this.lbtnTOCSave = new System.Windows.Forms.Button();
            this.tabPageIndex = new System.Windows.Forms.TabPage();
            this.IndexPanel = new System.Windows.Forms.Panel();
            this.llstIndex = new System.Windows.Forms.ListBox();
            this.lpnlPageInIndex = new System.Windows.Forms.Panel();
            this.lpnlPageListInIndex = new System.Windows.Forms.Panel();
            this.llblInIndexTab2 = new System.Windows.Forms.Label();
            this.lcmbIndex = new System.Windows.Forms.ComboBox();
            this.llblInIndexTab = new System.Windows.Forms.Label();
            this.tabPageSearch = new System.Windows.Forms.TabPage();
            this.lpnlSearchInTab = new System.Windows.Forms.Panel();
            this.llstSearchResult = new System.Windows.Forms.ListBox();
            this.lpnlInSearchpnl2 = new System.Windows.Forms.Panel();
            this.lprgbarSearch = new System.Windows.Forms.ProgressBar();
            this.lblMesgInSearchpnl = new System.Windows.Forms.Label();
            this.lpnlInSearchpnl = new System.Windows.Forms.Panel();
            this.lcmbSearchOption = new System.Windows.Forms.ComboBox();
            this.lblInSearchpnl = new System.Windows.Forms.Label();
            this.llblInSearchpnl2 = new System.Windows.Forms.Label();
            this.lbtnSearch = new System.Windows.Forms.Button();
            this.lcmbSearch = new System.Windows.Forms.ComboBox();
            this.lblTopMesgInSearchpnl = new System.Windows.Forms.Label();
            this.lobjpasteMenu = new System.Windows.Forms.ContextMenu();
            this.Paste = new System.Windows.Forms.MenuItem();
            this.lobjMenuItem5 = new System.Windows.Forms.MenuItem();
            this.PreviousView = new System.Windows.Forms.MenuItem();
            this.NextView = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.GoToFirst = new System.Windows.Forms.MenuItem();
            this.GoToPrv = new System.Windows.Forms.MenuItem();
            this.GoToNext = new System.Windows.Forms.MenuItem();
            this.GoToLast = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.Search = new System.Windows.Forms.MenuItem();
            this.lmnuSearchWholeBook = new System.Windows.Forms.MenuItem();
            this.lmnuSearchCurrPage = new System.Windows.Forms.MenuItem();
            this.lmnuSearchFromCurrPage = new System.Windows.Forms.MenuItem();
            this.lmnuSearchTillCurrPage = new System.Windows.Forms.MenuItem();
            this.pageRefresh = new System.Windows.Forms.MenuItem();
            this.Print = new System.Windows.Forms.MenuItem();
            this.lobjMenuPrintWith = new System.Windows.Forms.MenuItem();
            this.lobjMenuWithout = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.ShowTool = new System.Windows.Forms.MenuItem();
            this.treeViewMenu = new System.Windows.Forms.MenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lpnlReviewSheet = new System.Windows.Forms.Panel();
            this.lsplitterRSheet_Content = new System.Windows.Forms.Splitter();
            this.lpnlSupp = new System.Windows.Forms.Panel();
            this.lSavePanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.lNavigatePanel.SuspendLayout();
            this.GroupBox3.SuspendLayout();
            this.lpnlOffMode.SuspendLayout();
            this.ResourcePanel.SuspendLayout();
            this.ahlBtnViewPanel.SuspendLayout();
            this.ahlBtnNewPanel.SuspendLayout();
            this.profileTitlePanel.SuspendLayout();
            this.lpnlProfileData.SuspendLayout();
            this.panel6.SuspendLayout();
            this.chapterSectionPanel.SuspendLayout();
            this.lpnlDRSCombo.SuspendLayout();
            this.lpnlSupCombo.SuspendLayout();
            this.pageToolsPanel.SuspendLayout();
            this.lSCPanel.SuspendLayout();
            this.panel7.SuspendLayout();
            this.lsaveBtnPanel.SuspendLayout();
            this.markUpBtnPanel.SuspendLayout();
            this.colorPallet.SuspendLayout();
            this.contentPanel.SuspendLayout();
            this.pagePanel.SuspendLayout();
            this.htmlViewerPanel.SuspendLayout();
            this.panel12.SuspendLayout();
            this.tabPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageTreeView.SuspendLayout();
            this.lpnlTOCAdmin.SuspendLayout();
            this.tabPageIndex.SuspendLayout();
            this.IndexPanel.SuspendLayout();
            this.lpnlPageInIndex.SuspendLayout();
            this.tabPageSearch.SuspendLayout();
            this.lpnlSearchInTab.SuspendLayout();
            this.lpnlInSearchpnl2.SuspendLayout();
            this.lpnlInSearchpnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 435);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(699, 5);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            this.splitter1.Visible = false;
            // 
            // llblSectionInfo
            // 
            this.llblSectionInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llblSectionInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblSectionInfo.Name = "llblSectionInfo";
            this.llblSectionInfo.Size = new System.Drawing.Size(350, 25);
            this.llblSectionInfo.TabIndex = 2;
            this.llblSectionInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llblSupplements
            // 
            this.llblSupplements.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblSupplements.Location = new System.Drawing.Point(0, -3);
            this.llblSupplements.Name = "llblSupplements";
            this.llblSupplements.Size = new System.Drawing.Size(168, 30);
            this.llblSupplements.TabIndex = 1;
            this.llblSupplements.Text = "Supplements";
            this.llblSupplements.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lcmbSupplements
            // 
            this.lcmbSupplements.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lcmbSupplements.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcmbSupplements.Location = new System.Drawing.Point(174, 2);
            this.lcmbSupplements.Name = "lcmbSupplements";
            this.lcmbSupplements.Size = new System.Drawing.Size(150, 21);
            this.lcmbSupplements.TabIndex = 0;
            this.lcmbSupplements.DropDown += new System.EventHandler(this.lcmbSupplements_DropDown);
            this.lcmbSupplements.SelectedIndexChanged += new System.EventHandler(this.lcmbSupplements_SelectedIndexChanged);
            // 
            // lSavePanel
            // 
            this.lSavePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSavePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblCreator,
            this.progressBar1});
            this.lSavePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lSavePanel.Location = new System.Drawing.Point(152, 0);
            this.lSavePanel.Name = "lSavePanel";
            this.lSavePanel.Size = new System.Drawing.Size(78, 33);
            this.lSavePanel.TabIndex = 43;
            // 
            // lblCreator
            // 
            this.lblCreator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCreator.Name = "lblCreator";
            this.lblCreator.Size = new System.Drawing.Size(74, 29);
            this.lblCreator.TabIndex = 2;
            this.lblCreator.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // progressBar1
            // 
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(74, 29);
            this.progressBar1.TabIndex = 45;
            this.progressBar1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.cmbMPage});
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(230, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(80, 33);
            this.panel1.TabIndex = 3;
            this.panel1.Visible = false;
            // 
            // cmbMPage
            // 
            this.cmbMPage.ItemHeight = 13;
            this.cmbMPage.Location = new System.Drawing.Point(7, 6);
            this.cmbMPage.Name = "cmbMPage";
            this.cmbMPage.Size = new System.Drawing.Size(66, 21);
            this.cmbMPage.TabIndex = 4;
            this.toolTip1.SetToolTip(this.cmbMPage, "Markup Pages");
            this.cmbMPage.DropDown += new System.EventHandler(this.cmbMPage_DropDown);
            this.cmbMPage.SelectedIndexChanged += new System.EventHandler(this.cmbMPage_SelectedIndexChanged);
            // 
            // lNavigatePanel
            // 
            this.lNavigatePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lNavigatePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbtnQuiz,
            this.lbtnMaplet,
            this.lbtnAutoFunc,
            this.lbtnNoteOpt,
            this.btnPrinter,
            this.lbtnNote,
            this.GroupBox3,
            this.lbtnPrvPage,
            this.lbtnNxtPage});
            this.lNavigatePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.lNavigatePanel.Location = new System.Drawing.Point(494, 0);
            this.lNavigatePanel.Name = "lNavigatePanel";
            this.lNavigatePanel.Size = new System.Drawing.Size(392, 33);
            this.lNavigatePanel.TabIndex = 36;
            // 
            // lbtnQuiz
            // 
            this.lbtnQuiz.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnQuiz.Image")));
            this.lbtnQuiz.Location = new System.Drawing.Point(239, 4);
            this.lbtnQuiz.Name = "lbtnQuiz";
            this.lbtnQuiz.Size = new System.Drawing.Size(25, 25);
            this.lbtnQuiz.TabIndex = 16;
            this.toolTip1.SetToolTip(this.lbtnQuiz, "Chapter Related Quizzes");
            this.lbtnQuiz.Click += new System.EventHandler(this.lbtnQuiz_Click);
            // 
            // lbtnMaplet
            // 
            this.lbtnMaplet.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnMaplet.Image")));
            this.lbtnMaplet.Location = new System.Drawing.Point(264, 4);
            this.lbtnMaplet.Name = "lbtnMaplet";
            this.lbtnMaplet.Size = new System.Drawing.Size(25, 25);
            this.lbtnMaplet.TabIndex = 15;
            this.toolTip1.SetToolTip(this.lbtnMaplet, "Meplets");
            this.lbtnMaplet.Click += new System.EventHandler(this.lbtnMaplet_Click);
            // 
            // lbtnAutoFunc
            // 
            this.lbtnAutoFunc.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnAutoFunc.Image")));
            this.lbtnAutoFunc.Location = new System.Drawing.Point(289, 4);
            this.lbtnAutoFunc.Name = "lbtnAutoFunc";
            this.lbtnAutoFunc.Size = new System.Drawing.Size(25, 25);
            this.lbtnAutoFunc.TabIndex = 14;
            this.toolTip1.SetToolTip(this.lbtnAutoFunc, "Automated Functions");
            this.lbtnAutoFunc.Click += new System.EventHandler(this.lbtnAutoFunc_Click);
            // 
            // lbtnNoteOpt
            // 
            this.lbtnNoteOpt.ForeColor = System.Drawing.Color.DarkGray;
            this.lbtnNoteOpt.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNoteOpt.Image")));
            this.lbtnNoteOpt.Location = new System.Drawing.Point(344, 4);
            this.lbtnNoteOpt.Name = "lbtnNoteOpt";
            this.lbtnNoteOpt.Size = new System.Drawing.Size(12, 25);
            this.lbtnNoteOpt.TabIndex = 9;
            this.lbtnNoteOpt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbtnNoteOpt_MouseDown);
            // 
            // btnPrinter
            // 
            this.btnPrinter.Image = ((System.Drawing.Bitmap)(resources.GetObject("btnPrinter.Image")));
            this.btnPrinter.Location = new System.Drawing.Point(360, 4);
            this.btnPrinter.Name = "btnPrinter";
            this.btnPrinter.Size = new System.Drawing.Size(25, 25);
            this.btnPrinter.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnPrinter, "Print content");
            this.btnPrinter.Click += new System.EventHandler(this.btnPrinter_Click);
            // 
            // lbtnNote
            // 
            this.lbtnNote.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNote.Image")));
            this.lbtnNote.ImageIndex = 0;
            this.lbtnNote.ImageList = this.lImageList;
            this.lbtnNote.Location = new System.Drawing.Point(320, 4);
            this.lbtnNote.Name = "lbtnNote";
            this.lbtnNote.Size = new System.Drawing.Size(25, 25);
            this.lbtnNote.TabIndex = 5;
            this.toolTip1.SetToolTip(this.lbtnNote, "Notes Tool");
            this.lbtnNote.Click += new System.EventHandler(this.lbtnNote_Click);
            // 
            // lImageList
            // 
            this.lImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.lImageList.ImageSize = new System.Drawing.Size(16, 18);
            this.lImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lImageList.ImageStream")));
            this.lImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // GroupBox3
            // 
            this.GroupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblTotPages,
            this.ltxtPgNo,
            this.label5,
            this.btnRight,
            this.btnLeft});
            this.GroupBox3.Location = new System.Drawing.Point(1, -4);
            this.GroupBox3.Name = "GroupBox3";
            this.GroupBox3.Size = new System.Drawing.Size(174, 35);
            this.GroupBox3.TabIndex = 7;
            this.GroupBox3.TabStop = false;
            // 
            // lblTotPages
            // 
            this.lblTotPages.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotPages.Location = new System.Drawing.Point(94, 12);
            this.lblTotPages.Name = "lblTotPages";
            this.lblTotPages.Size = new System.Drawing.Size(46, 16);
            this.lblTotPages.TabIndex = 9;
            this.lblTotPages.Text = "of 0";
            // 
            // ltxtPgNo
            // 
            this.ltxtPgNo.Location = new System.Drawing.Point(62, 10);
            this.ltxtPgNo.MaxLength = 6;
            this.ltxtPgNo.Name = "ltxtPgNo";
            this.ltxtPgNo.Size = new System.Drawing.Size(32, 20);
            this.ltxtPgNo.TabIndex = 8;
            this.ltxtPgNo.Text = "";
            this.ltxtPgNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ltxtPgNo_KeyPress);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(30, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "Page";
            // 
            // btnRight
            // 
            this.btnRight.Image = ((System.Drawing.Bitmap)(resources.GetObject("btnRight.Image")));
            this.btnRight.Location = new System.Drawing.Point(142, 8);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(25, 25);
            this.btnRight.TabIndex = 6;
            this.toolTip1.SetToolTip(this.btnRight, "Move next");
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // btnLeft
            // 
            this.btnLeft.Image = ((System.Drawing.Bitmap)(resources.GetObject("btnLeft.Image")));
            this.btnLeft.Location = new System.Drawing.Point(5, 8);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(25, 25);
            this.btnLeft.TabIndex = 5;
            this.toolTip1.SetToolTip(this.btnLeft, "Move previous");
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // lbtnPrvPage
            // 
            this.lbtnPrvPage.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnPrvPage.Image")));
            this.lbtnPrvPage.Location = new System.Drawing.Point(179, 4);
            this.lbtnPrvPage.Name = "lbtnPrvPage";
            this.lbtnPrvPage.Size = new System.Drawing.Size(25, 25);
            this.lbtnPrvPage.TabIndex = 12;
            this.lbtnPrvPage.Click += new System.EventHandler(this.lbtnPrvPage_Click);
            // 
            // lbtnNxtPage
            // 
            this.lbtnNxtPage.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNxtPage.Image")));
            this.lbtnNxtPage.Location = new System.Drawing.Point(207, 4);
            this.lbtnNxtPage.Name = "lbtnNxtPage";
            this.lbtnNxtPage.Size = new System.Drawing.Size(25, 25);
            this.lbtnNxtPage.TabIndex = 13;
            this.lbtnNxtPage.Click += new System.EventHandler(this.lbtnNxtPage_Click);
            // 
            // lpnlOffMode
            // 
            this.lpnlOffMode.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbtnThreeFrame,
            this.lbtnTwoFrame,
            this.lbtnNoFrame});
            this.lpnlOffMode.Name = "lpnlOffMode";
            this.lpnlOffMode.Size = new System.Drawing.Size(112, 35);
            this.lpnlOffMode.TabIndex = 36;
            // 
            // lbtnThreeFrame
            // 
            this.lbtnThreeFrame.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnThreeFrame.Image")));
            this.lbtnThreeFrame.Location = new System.Drawing.Point(69, 4);
            this.lbtnThreeFrame.Name = "lbtnThreeFrame";
            this.lbtnThreeFrame.Size = new System.Drawing.Size(25, 25);
            this.lbtnThreeFrame.TabIndex = 2;
            this.lbtnThreeFrame.Click += new System.EventHandler(this.lbtnThreeFrame_Click);
            // 
            // lbtnTwoFrame
            // 
            this.lbtnTwoFrame.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnTwoFrame.Image")));
            this.lbtnTwoFrame.Location = new System.Drawing.Point(42, 4);
            this.lbtnTwoFrame.Name = "lbtnTwoFrame";
            this.lbtnTwoFrame.Size = new System.Drawing.Size(25, 25);
            this.lbtnTwoFrame.TabIndex = 1;
            this.lbtnTwoFrame.Click += new System.EventHandler(this.lbtnTwoFrame_Click);
            // 
            // lbtnNoFrame
            // 
            this.lbtnNoFrame.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbtnNoFrame.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNoFrame.Image")));
            this.lbtnNoFrame.Location = new System.Drawing.Point(15, 4);
            this.lbtnNoFrame.Name = "lbtnNoFrame";
            this.lbtnNoFrame.Size = new System.Drawing.Size(25, 25);
            this.lbtnNoFrame.TabIndex = 0;
            this.lbtnNoFrame.Click += new System.EventHandler(this.lbtnNoFrame_Click);
            // 
            // ResourcePanel
            // 
            this.ResourcePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ResourcePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpnlOffMode,
            this.ahlBtnViewPanel,
            this.ahlBtnNewPanel});
            this.ResourcePanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ResourcePanel.Location = new System.Drawing.Point(310, 0);
            this.ResourcePanel.Name = "ResourcePanel";
            this.ResourcePanel.Size = new System.Drawing.Size(112, 33);
            this.ResourcePanel.TabIndex = 37;
            // 
            // ahlBtnViewPanel
            // 
            this.ahlBtnViewPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpbxLink,
            this.lchkLink,
            this.lpbxHl,
            this.lchkHl,
            this.lpbxAnnot,
            this.lchkAnnot});
            this.ahlBtnViewPanel.Location = new System.Drawing.Point(2, 0);
            this.ahlBtnViewPanel.Name = "ahlBtnViewPanel";
            this.ahlBtnViewPanel.Size = new System.Drawing.Size(112, 34);
            this.ahlBtnViewPanel.TabIndex = 2;
            this.ahlBtnViewPanel.Visible = false;
            // 
            // lpbxLink
            // 
            this.lpbxLink.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpbxLink.Image")));
            this.lpbxLink.Location = new System.Drawing.Point(89, 9);
            this.lpbxLink.Name = "lpbxLink";
            this.lpbxLink.Size = new System.Drawing.Size(16, 16);
            this.lpbxLink.TabIndex = 9;
            this.lpbxLink.TabStop = false;
            this.toolTip1.SetToolTip(this.lpbxLink, "Link Filter");
            // 
            // lchkLink
            // 
            this.lchkLink.Location = new System.Drawing.Point(76, 9);
            this.lchkLink.Name = "lchkLink";
            this.lchkLink.Size = new System.Drawing.Size(16, 16);
            this.lchkLink.TabIndex = 8;
            this.lchkLink.CheckedChanged += new System.EventHandler(this.lchkLink_CheckedChanged);
            // 
            // lpbxHl
            // 
            this.lpbxHl.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpbxHl.Image")));
            this.lpbxHl.Location = new System.Drawing.Point(54, 9);
            this.lpbxHl.Name = "lpbxHl";
            this.lpbxHl.Size = new System.Drawing.Size(16, 16);
            this.lpbxHl.TabIndex = 7;
            this.lpbxHl.TabStop = false;
            this.toolTip1.SetToolTip(this.lpbxHl, "Highlight Filter");
            // 
            // lchkHl
            // 
            this.lchkHl.Location = new System.Drawing.Point(39, 9);
            this.lchkHl.Name = "lchkHl";
            this.lchkHl.Size = new System.Drawing.Size(16, 16);
            this.lchkHl.TabIndex = 6;
            this.lchkHl.CheckedChanged += new System.EventHandler(this.lchkHl_CheckedChanged);
            // 
            // lpbxAnnot
            // 
            this.lpbxAnnot.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpbxAnnot.Image")));
            this.lpbxAnnot.Location = new System.Drawing.Point(18, 9);
            this.lpbxAnnot.Name = "lpbxAnnot";
            this.lpbxAnnot.Size = new System.Drawing.Size(16, 16);
            this.lpbxAnnot.TabIndex = 5;
            this.lpbxAnnot.TabStop = false;
            this.toolTip1.SetToolTip(this.lpbxAnnot, "Annotation Filter");
            // 
            // lchkAnnot
            // 
            this.lchkAnnot.Location = new System.Drawing.Point(4, 9);
            this.lchkAnnot.Name = "lchkAnnot";
            this.lchkAnnot.Size = new System.Drawing.Size(16, 16);
            this.lchkAnnot.TabIndex = 4;
            this.lchkAnnot.CheckedChanged += new System.EventHandler(this.lchkAnnot_CheckedChanged);
            // 
            // ahlBtnNewPanel
            // 
            this.ahlBtnNewPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbtnLinkNew,
            this.lbtnHlNew,
            this.lbtnAnnotNew});
            this.ahlBtnNewPanel.Name = "ahlBtnNewPanel";
            this.ahlBtnNewPanel.Size = new System.Drawing.Size(112, 35);
            this.ahlBtnNewPanel.TabIndex = 0;
            this.ahlBtnNewPanel.Visible = false;
            // 
            // lbtnLinkNew
            // 
            this.lbtnLinkNew.BackColor = System.Drawing.SystemColors.Control;
            this.lbtnLinkNew.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnLinkNew.Image")));
            this.lbtnLinkNew.Location = new System.Drawing.Point(68, 4);
            this.lbtnLinkNew.Name = "lbtnLinkNew";
            this.lbtnLinkNew.Size = new System.Drawing.Size(25, 25);
            this.lbtnLinkNew.TabIndex = 3;
            this.toolTip1.SetToolTip(this.lbtnLinkNew, "Insert Link Tool");
            this.lbtnLinkNew.Click += new System.EventHandler(this.lbtnLinkNew_Click);
            // 
            // lbtnHlNew
            // 
            this.lbtnHlNew.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnHlNew.Image")));
            this.lbtnHlNew.Location = new System.Drawing.Point(41, 4);
            this.lbtnHlNew.Name = "lbtnHlNew";
            this.lbtnHlNew.Size = new System.Drawing.Size(25, 25);
            this.lbtnHlNew.TabIndex = 2;
            this.toolTip1.SetToolTip(this.lbtnHlNew, "Highlight Tool");
            this.lbtnHlNew.Click += new System.EventHandler(this.lbtnHlNew_Click);
            this.lbtnHlNew.MouseEnter += new System.EventHandler(this.lbtnHlNew_MouseEnter);
            // 
            // lbtnAnnotNew
            // 
            this.lbtnAnnotNew.BackColor = System.Drawing.SystemColors.Control;
            this.lbtnAnnotNew.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnAnnotNew.Image")));
            this.lbtnAnnotNew.Location = new System.Drawing.Point(15, 4);
            this.lbtnAnnotNew.Name = "lbtnAnnotNew";
            this.lbtnAnnotNew.Size = new System.Drawing.Size(25, 25);
            this.lbtnAnnotNew.TabIndex = 1;
            this.toolTip1.SetToolTip(this.lbtnAnnotNew, "Annotation Tool");
            this.lbtnAnnotNew.Click += new System.EventHandler(this.lbtnAnnotNew_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 15;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // profileTitlePanel
            // 
            this.profileTitlePanel.BackColor = System.Drawing.Color.White;
            this.profileTitlePanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.profileTitlePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpnlProfileData,
            this.panel6,
            this.lpicPublisherLogo});
            this.profileTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.profileTitlePanel.Name = "profileTitlePanel";
            this.profileTitlePanel.Size = new System.Drawing.Size(888, 45);
            this.profileTitlePanel.TabIndex = 0;
            // 
            // lpnlProfileData
            // 
            this.lpnlProfileData.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblBookAuthor,
            this.lblProfileTitle,
            this.llblBookTitle});
            this.lpnlProfileData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpnlProfileData.Name = "lpnlProfileData";
            this.lpnlProfileData.Size = new System.Drawing.Size(439, 43);
            this.lpnlProfileData.TabIndex = 9;
            // 
            // lblBookAuthor
            // 
            this.lblBookAuthor.BackColor = System.Drawing.Color.Transparent;
            this.lblBookAuthor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBookAuthor.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBookAuthor.Location = new System.Drawing.Point(0, 20);
            this.lblBookAuthor.Name = "lblBookAuthor";
            this.lblBookAuthor.Size = new System.Drawing.Size(439, 10);
            this.lblBookAuthor.TabIndex = 8;
            this.lblBookAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblProfileTitle
            // 
            this.lblProfileTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblProfileTitle.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblProfileTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProfileTitle.Location = new System.Drawing.Point(0, 30);
            this.lblProfileTitle.Name = "lblProfileTitle";
            this.lblProfileTitle.Size = new System.Drawing.Size(439, 13);
            this.lblProfileTitle.TabIndex = 6;
            // 
            // llblBookTitle
            // 
            this.llblBookTitle.BackColor = System.Drawing.Color.Transparent;
            this.llblBookTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.llblBookTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblBookTitle.Name = "llblBookTitle";
            this.llblBookTitle.Size = new System.Drawing.Size(439, 20);
            this.llblBookTitle.TabIndex = 7;
            this.llblBookTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label2,
            this.lnkHelp,
            this.Label6,
            this.lnkAbout,
            this.lnkHome,
            this.lcmbBookmarks,
            this.llblBookmarks});
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(439, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(248, 43);
            this.panel6.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.HotTrack;
            this.label2.Location = new System.Drawing.Point(208, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(1, 19);
            this.label2.TabIndex = 17;
            // 
            // lnkHelp
            // 
            this.lnkHelp.BackColor = System.Drawing.Color.Transparent;
            this.lnkHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHelp.Location = new System.Drawing.Point(208, 17);
            this.lnkHelp.Name = "lnkHelp";
            this.lnkHelp.Size = new System.Drawing.Size(42, 21);
            this.lnkHelp.TabIndex = 16;
            this.lnkHelp.TabStop = true;
            this.lnkHelp.Text = "Help";
            this.lnkHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkHelp.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHelp_LinkClicked);
            // 
            // Label6
            // 
            this.Label6.BackColor = System.Drawing.SystemColors.HotTrack;
            this.Label6.Location = new System.Drawing.Point(168, 17);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(1, 19);
            this.Label6.TabIndex = 15;
            // 
            // lnkAbout
            // 
            this.lnkAbout.BackColor = System.Drawing.Color.Transparent;
            this.lnkAbout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkAbout.Location = new System.Drawing.Point(168, 17);
            this.lnkAbout.Name = "lnkAbout";
            this.lnkAbout.Size = new System.Drawing.Size(42, 21);
            this.lnkAbout.TabIndex = 14;
            this.lnkAbout.TabStop = true;
            this.lnkAbout.Text = "About";
            this.lnkAbout.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkAbout.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAbout_LinkClicked);
            // 
            // lnkHome
            // 
            this.lnkHome.BackColor = System.Drawing.Color.Transparent;
            this.lnkHome.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lnkHome.Location = new System.Drawing.Point(128, 17);
            this.lnkHome.Name = "lnkHome";
            this.lnkHome.Size = new System.Drawing.Size(42, 21);
            this.lnkHome.TabIndex = 12;
            this.lnkHome.TabStop = true;
            this.lnkHome.Text = "Home";
            this.lnkHome.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lnkHome.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkHome_LinkClicked);
            // 
            // lcmbBookmarks
            // 
            this.lcmbBookmarks.BackColor = System.Drawing.SystemColors.HighlightText;
            this.lcmbBookmarks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcmbBookmarks.DropDownWidth = 150;
            this.lcmbBookmarks.Items.AddRange(new object[] {
            "<Select Bookmark>"});
            this.lcmbBookmarks.Location = new System.Drawing.Point(0, 16);
            this.lcmbBookmarks.Name = "lcmbBookmarks";
            this.lcmbBookmarks.Size = new System.Drawing.Size(120, 21);
            this.lcmbBookmarks.Sorted = true;
            this.lcmbBookmarks.TabIndex = 2;
            this.lcmbBookmarks.DropDown += new System.EventHandler(this.lcmbBookmarks_DropDown);
            this.lcmbBookmarks.SelectedIndexChanged += new System.EventHandler(this.lcmbBookmarks_SelectedIndexChanged);
            // 
            // llblBookmarks
            // 
            this.llblBookmarks.BackColor = System.Drawing.Color.Transparent;
            this.llblBookmarks.Font = new System.Drawing.Font("Arial Black", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblBookmarks.Location = new System.Drawing.Point(0, 1);
            this.llblBookmarks.Name = "llblBookmarks";
            this.llblBookmarks.Size = new System.Drawing.Size(100, 16);
            this.llblBookmarks.TabIndex = 0;
            this.llblBookmarks.Text = "Bookmarks:";
            // 
            // lpicPublisherLogo
            // 
            this.lpicPublisherLogo.BackColor = System.Drawing.Color.White;
            this.lpicPublisherLogo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lpicPublisherLogo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lpicPublisherLogo.Location = new System.Drawing.Point(687, 0);
            this.lpicPublisherLogo.Name = "lpicPublisherLogo";
            this.lpicPublisherLogo.Size = new System.Drawing.Size(199, 43);
            this.lpicPublisherLogo.TabIndex = 6;
            this.lpicPublisherLogo.TabStop = false;
            this.lpicPublisherLogo.Click += new System.EventHandler(this.lpicPublisherLogo_Click);
            // 
            // chapterSectionPanel
            // 
            this.chapterSectionPanel.BackColor = System.Drawing.SystemColors.Control;
            this.chapterSectionPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chapterSectionPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.llblSectionInfo,
            this.lpnlDRSCombo,
            this.lpnlSupCombo});
            this.chapterSectionPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.chapterSectionPanel.Location = new System.Drawing.Point(0, 45);
            this.chapterSectionPanel.Name = "chapterSectionPanel";
            this.chapterSectionPanel.Size = new System.Drawing.Size(888, 27);
            this.chapterSectionPanel.TabIndex = 1;
            // 
            // lpnlDRSCombo
            // 
            this.lpnlDRSCombo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label3,
            this.lcmbDRSList});
            this.lpnlDRSCombo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lpnlDRSCombo.Location = new System.Drawing.Point(350, 0);
            this.lpnlDRSCombo.Name = "lpnlDRSCombo";
            this.lpnlDRSCombo.Size = new System.Drawing.Size(208, 25);
            this.lpnlDRSCombo.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, -3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 30);
            this.label3.TabIndex = 1;
            this.label3.Text = "Review Sheets";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lcmbDRSList
            // 
            this.lcmbDRSList.DropDownWidth = 200;
            this.lcmbDRSList.Items.AddRange(new object[] {
            "New Review Sheet",
            "Review Sheet Options (Open)",
            "Create Review Sheet from Markup"});
            this.lcmbDRSList.Location = new System.Drawing.Point(88, 2);
            this.lcmbDRSList.Name = "lcmbDRSList";
            this.lcmbDRSList.Size = new System.Drawing.Size(121, 21);
            this.lcmbDRSList.TabIndex = 0;
            this.lcmbDRSList.SelectedIndexChanged += new System.EventHandler(this.lcmbDRSList_SelectedIndexChanged);
            // 
            // lpnlSupCombo
            // 
            this.lpnlSupCombo.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.llblSupplements,
            this.lcmbSupplements});
            this.lpnlSupCombo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lpnlSupCombo.Location = new System.Drawing.Point(558, 0);
            this.lpnlSupCombo.Name = "lpnlSupCombo";
            this.lpnlSupCombo.Size = new System.Drawing.Size(328, 25);
            this.lpnlSupCombo.TabIndex = 4;
            // 
            // pageToolsPanel
            // 
            this.pageToolsPanel.BackColor = System.Drawing.SystemColors.Control;
            this.pageToolsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pageToolsPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lSavePanel,
            this.panel1,
            this.ResourcePanel,
            this.lSCPanel,
            this.lNavigatePanel,
            this.markUpBtnPanel});
            this.pageToolsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pageToolsPanel.Location = new System.Drawing.Point(0, 587);
            this.pageToolsPanel.Name = "pageToolsPanel";
            this.pageToolsPanel.Size = new System.Drawing.Size(888, 35);
            this.pageToolsPanel.TabIndex = 2;
            // 
            // lSCPanel
            // 
            this.lSCPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lSCPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel7,
            this.lsaveBtnPanel});
            this.lSCPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.lSCPanel.Location = new System.Drawing.Point(422, 0);
            this.lSCPanel.Name = "lSCPanel";
            this.lSCPanel.Size = new System.Drawing.Size(72, 33);
            this.lSCPanel.TabIndex = 44;
            this.lSCPanel.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lCloseBtnPanel});
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(40, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(28, 29);
            this.panel7.TabIndex = 7;
            // 
            // lCloseBtnPanel
            // 
            this.lCloseBtnPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lCloseBtnPanel.Image = ((System.Drawing.Bitmap)(resources.GetObject("lCloseBtnPanel.Image")));
            this.lCloseBtnPanel.Location = new System.Drawing.Point(2, 3);
            this.lCloseBtnPanel.Name = "lCloseBtnPanel";
            this.lCloseBtnPanel.Size = new System.Drawing.Size(25, 25);
            this.lCloseBtnPanel.TabIndex = 5;
            this.toolTip1.SetToolTip(this.lCloseBtnPanel, "Close Markup");
            this.lCloseBtnPanel.Click += new System.EventHandler(this.lCloseBtnPanel_Click);
            // 
            // lsaveBtnPanel
            // 
            this.lsaveBtnPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.btnSave,
            this.lbtnSaveOpt});
            this.lsaveBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lsaveBtnPanel.Name = "lsaveBtnPanel";
            this.lsaveBtnPanel.Size = new System.Drawing.Size(42, 29);
            this.lsaveBtnPanel.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Image = ((System.Drawing.Bitmap)(resources.GetObject("btnSave.Image")));
            this.btnSave.Location = new System.Drawing.Point(2, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(25, 25);
            this.btnSave.TabIndex = 4;
            this.toolTip1.SetToolTip(this.btnSave, "Save Markup");
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lbtnSaveOpt
            // 
            this.lbtnSaveOpt.ForeColor = System.Drawing.Color.DarkGray;
            this.lbtnSaveOpt.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnSaveOpt.Image")));
            this.lbtnSaveOpt.Location = new System.Drawing.Point(27, 3);
            this.lbtnSaveOpt.Name = "lbtnSaveOpt";
            this.lbtnSaveOpt.Size = new System.Drawing.Size(12, 25);
            this.lbtnSaveOpt.TabIndex = 8;
            this.lbtnSaveOpt.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbtnSaveOpt_MouseDown);
            // 
            // markUpBtnPanel
            // 
            this.markUpBtnPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.markUpBtnPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1,
            this.lcmbMarkup});
            this.markUpBtnPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.markUpBtnPanel.Name = "markUpBtnPanel";
            this.markUpBtnPanel.Size = new System.Drawing.Size(152, 33);
            this.markUpBtnPanel.TabIndex = 35;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Garamond", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Image = ((System.Drawing.Bitmap)(resources.GetObject("label1.Image")));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Location = new System.Drawing.Point(1, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 24);
            this.label1.TabIndex = 3;
            this.label1.Text = "Mark Up";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lcmbMarkup
            // 
            this.lcmbMarkup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcmbMarkup.Items.AddRange(new object[] {
            "New",
            "Open",
            "Close",
            "Import"});
            this.lcmbMarkup.Location = new System.Drawing.Point(72, 6);
            this.lcmbMarkup.Name = "lcmbMarkup";
            this.lcmbMarkup.Size = new System.Drawing.Size(72, 21);
            this.lcmbMarkup.TabIndex = 1;
            this.lcmbMarkup.SelectedIndexChanged += new System.EventHandler(this.lcmbMarkup_SelectedIndexChanged);
            // 
            // colorPallet
            // 
            this.colorPallet.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.SpringGreen,
            this.Aqua,
            this.Pink,
            this.Magenta,
            this.Erase});
            this.colorPallet.Name = "colorPallet";
            this.colorPallet.Size = new System.Drawing.Size(40, 120);
            this.colorPallet.TabIndex = 0;
            this.colorPallet.Visible = false;
            // 
            // SpringGreen
            // 
            this.SpringGreen.BackColor = System.Drawing.Color.SpringGreen;
            this.SpringGreen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SpringGreen.Location = new System.Drawing.Point(0, 24);
            this.SpringGreen.Name = "SpringGreen";
            this.SpringGreen.Size = new System.Drawing.Size(40, 20);
            this.SpringGreen.TabIndex = 4;
            this.SpringGreen.Click += new System.EventHandler(this.SpringGreen_Click);
            // 
            // Aqua
            // 
            this.Aqua.BackColor = System.Drawing.Color.Aqua;
            this.Aqua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Aqua.Location = new System.Drawing.Point(0, 48);
            this.Aqua.Name = "Aqua";
            this.Aqua.Size = new System.Drawing.Size(40, 20);
            this.Aqua.TabIndex = 3;
            this.Aqua.Click += new System.EventHandler(this.Aqua_Click);
            // 
            // Pink
            // 
            this.Pink.BackColor = System.Drawing.Color.Pink;
            this.Pink.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pink.Location = new System.Drawing.Point(0, 96);
            this.Pink.Name = "Pink";
            this.Pink.Size = new System.Drawing.Size(40, 20);
            this.Pink.TabIndex = 2;
            this.Pink.Click += new System.EventHandler(this.Pink_Click);
            // 
            // Magenta
            // 
            this.Magenta.BackColor = System.Drawing.Color.Magenta;
            this.Magenta.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Magenta.Location = new System.Drawing.Point(0, 72);
            this.Magenta.Name = "Magenta";
            this.Magenta.Size = new System.Drawing.Size(40, 20);
            this.Magenta.TabIndex = 1;
            this.Magenta.Click += new System.EventHandler(this.Magenta_Click);
            // 
            // Erase
            // 
            this.Erase.BackColor = System.Drawing.Color.White;
            this.Erase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Erase.Name = "Erase";
            this.Erase.Size = new System.Drawing.Size(40, 20);
            this.Erase.TabIndex = 0;
            this.Erase.Text = "Erase";
            this.Erase.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Erase.Click += new System.EventHandler(this.Erase_Click);
            // 
            // contentPanel
            // 
            this.contentPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.pagePanel,
            this.panel12,
            this.splitter,
            this.tabPanel});
            this.contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentPanel.Location = new System.Drawing.Point(0, 72);
            this.contentPanel.Name = "contentPanel";
            this.contentPanel.Size = new System.Drawing.Size(888, 485);
            this.contentPanel.TabIndex = 3;
            // 
            // pagePanel
            // 
            this.pagePanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.htmlViewerPanel,
            this.splitter2,
            this.lpnlSupPad});
            this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pagePanel.Location = new System.Drawing.Point(189, 0);
            this.pagePanel.Name = "pagePanel";
            this.pagePanel.Size = new System.Drawing.Size(699, 485);
            this.pagePanel.TabIndex = 2;
            this.pagePanel.Resize += new System.EventHandler(this.frmResized);
            // 
            // htmlViewerPanel
            // 
            this.htmlViewerPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lobjHtmlViewer,
            this.splitter1,
            this.lpnlBottom});
            this.htmlViewerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlViewerPanel.Name = "htmlViewerPanel";
            this.htmlViewerPanel.Size = new System.Drawing.Size(699, 464);
            this.htmlViewerPanel.TabIndex = 1;
            this.htmlViewerPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.htmlViewerPanel_MouseDown);
            // 
            // lobjHtmlViewer
            // 
            this.lobjHtmlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lobjHtmlViewer.Name = "lobjHtmlViewer";
            this.lobjHtmlViewer.Size = new System.Drawing.Size(699, 435);
            this.lobjHtmlViewer.TabIndex = 0;
            // 
            // lpnlBottom
            // 
            this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlBottom.Location = new System.Drawing.Point(0, 440);
            this.lpnlBottom.Name = "lpnlBottom";
            this.lpnlBottom.Size = new System.Drawing.Size(699, 24);
            this.lpnlBottom.TabIndex = 4;
            this.lpnlBottom.Visible = false;
            this.lpnlBottom.VisibleChanged += new System.EventHandler(this.lpnlBottom_VisibleChanged);
            this.lpnlBottom.DragEnter += new System.Windows.Forms.DragEventHandler(this.lpnlBottom_DragEnter);
            this.lpnlBottom.DragLeave += new System.EventHandler(this.lpnlBottom_DragLeave);
            this.lpnlBottom.DragDrop += new System.Windows.Forms.DragEventHandler(this.lpnlBottom_DragDrop);
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 464);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(699, 5);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            this.splitter2.Visible = false;
            // 
            // lpnlSupPad
            // 
            this.lpnlSupPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpnlSupPad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlSupPad.Location = new System.Drawing.Point(0, 469);
            this.lpnlSupPad.Name = "lpnlSupPad";
            this.lpnlSupPad.Size = new System.Drawing.Size(699, 16);
            this.lpnlSupPad.TabIndex = 2;
            this.lpnlSupPad.Visible = false;
            this.lpnlSupPad.VisibleChanged += new System.EventHandler(this.lpnlSupPad_VisibleChanged);
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.SystemColors.Control;
            this.panel12.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbtnHideTree});
            this.panel12.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel12.Location = new System.Drawing.Point(183, 0);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(6, 485);
            this.panel12.TabIndex = 4;
            // 
            // lbtnHideTree
            // 
            this.lbtnHideTree.BackColor = System.Drawing.SystemColors.Control;
            this.lbtnHideTree.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbtnHideTree.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnHideTree.Image")));
            this.lbtnHideTree.ImageIndex = 0;
            this.lbtnHideTree.ImageList = this.llstTOCicons;
            this.lbtnHideTree.Location = new System.Drawing.Point(0, 160);
            this.lbtnHideTree.Name = "lbtnHideTree";
            this.lbtnHideTree.Size = new System.Drawing.Size(6, 8);
            this.lbtnHideTree.TabIndex = 1;
            this.lbtnHideTree.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbtnHideTree.Click += new System.EventHandler(this.lbtnHideTree_Click_1);
            // 
            // llstTOCicons
            // 
            this.llstTOCicons.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.llstTOCicons.ImageSize = new System.Drawing.Size(6, 13);
            this.llstTOCicons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("llstTOCicons.ImageStream")));
            this.llstTOCicons.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // splitter
            // 
            this.splitter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter.Location = new System.Drawing.Point(180, 0);
            this.splitter.Name = "splitter";
            this.splitter.Size = new System.Drawing.Size(3, 485);
            this.splitter.TabIndex = 1;
            this.splitter.TabStop = false;
            this.splitter.Resize += new System.EventHandler(this.frmResized);
            // 
            // tabPanel
            // 
            this.tabPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabControl});
            this.tabPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.tabPanel.Name = "tabPanel";
            this.tabPanel.Size = new System.Drawing.Size(180, 485);
            this.tabPanel.TabIndex = 0;
            // 
            // tabControl
            // 
            this.tabControl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabPageTreeView,
            this.tabPageIndex,
            this.tabPageSearch});
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.HotTrack = true;
            this.tabControl.ImageList = this.lImageList;
            this.tabControl.ItemSize = new System.Drawing.Size(79, 21);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.ShowToolTips = true;
            this.tabControl.Size = new System.Drawing.Size(180, 485);
            this.tabControl.SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPageTreeView
            // 
            this.tabPageTreeView.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ltrvTOC,
            this.lpnlTOCAdmin});
            this.tabPageTreeView.ImageIndex = 2;
            this.tabPageTreeView.Location = new System.Drawing.Point(4, 46);
            this.tabPageTreeView.Name = "tabPageTreeView";
            this.tabPageTreeView.Size = new System.Drawing.Size(172, 435);
            this.tabPageTreeView.TabIndex = 0;
            this.tabPageTreeView.Text = "Contents ";
            this.toolTip1.SetToolTip(this.tabPageTreeView, "Contents");
            // 
            // ltrvTOC
            // 
            this.ltrvTOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltrvTOC.ImageIndex = -1;
            this.ltrvTOC.Name = "ltrvTOC";
            this.ltrvTOC.SelectedImageIndex = -1;
            this.ltrvTOC.Size = new System.Drawing.Size(172, 411);
            this.ltrvTOC.TabIndex = 0;
            this.ltrvTOC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltrvTOC_MouseDown);
            this.ltrvTOC.DragOver += new System.Windows.Forms.DragEventHandler(this.ltrvTOC_DragOver);
            this.ltrvTOC.DoubleClick += new System.EventHandler(this.ltrvTOC_DoubleClick);
            this.ltrvTOC.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ltrvTOC_AfterSelect);
            this.ltrvTOC.DragEnter += new System.Windows.Forms.DragEventHandler(this.ltrvTOC_DragEnter);
            this.ltrvTOC.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ltrvTOC_ItemDrag);
            this.ltrvTOC.DragDrop += new System.Windows.Forms.DragEventHandler(this.ltrvTOC_DragDrop);
            this.ltrvTOC.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ltrvTOC_GiveFeedback);
            // 
            // lpnlTOCAdmin
            // 
            this.lpnlTOCAdmin.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbtnTOCdown,
            this.lbtnTOCUp,
            this.lbtnTOCSave});
            this.lpnlTOCAdmin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlTOCAdmin.Location = new System.Drawing.Point(0, 411);
            this.lpnlTOCAdmin.Name = "lpnlTOCAdmin";
            this.lpnlTOCAdmin.Size = new System.Drawing.Size(172, 24);
            this.lpnlTOCAdmin.TabIndex = 1;
            this.lpnlTOCAdmin.Visible = false;
            // 
            // lbtnTOCdown
            // 
            this.lbtnTOCdown.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnTOCdown.Image")));
            this.lbtnTOCdown.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbtnTOCdown.Location = new System.Drawing.Point(80, 1);
            this.lbtnTOCdown.Name = "lbtnTOCdown";
            this.lbtnTOCdown.Size = new System.Drawing.Size(23, 23);
            this.lbtnTOCdown.TabIndex = 2;
            this.lbtnTOCdown.Click += new System.EventHandler(this.lbtnTOCdown_Click);
            // 
            // lbtnTOCUp
            // 
            this.lbtnTOCUp.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnTOCUp.Image")));
            this.lbtnTOCUp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbtnTOCUp.Location = new System.Drawing.Point(56, 1);
            this.lbtnTOCUp.Name = "lbtnTOCUp";
            this.lbtnTOCUp.Size = new System.Drawing.Size(23, 23);
            this.lbtnTOCUp.TabIndex = 1;
            this.lbtnTOCUp.Click += new System.EventHandler(this.lbtnTOCUp_Click);
            // 
            // lbtnTOCSave
            // 
            this.lbtnTOCSave.Location = new System.Drawing.Point(0, 1);
            this.lbtnTOCSave.Name = "lbtnTOCSave";
            this.lbtnTOCSave.Size = new System.Drawing.Size(48, 23);
            this.lbtnTOCSave.TabIndex = 0;
            this.lbtnTOCSave.Text = "Save";
            this.lbtnTOCSave.Click += new System.EventHandler(this.lbtnTOCSave_Click);
            // 
            // tabPageIndex
            // 
            this.tabPageIndex.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.IndexPanel});
            this.tabPageIndex.ImageIndex = 3;
            this.tabPageIndex.Location = new System.Drawing.Point(4, 46);
            this.tabPageIndex.Name = "tabPageIndex";
            this.tabPageIndex.Size = new System.Drawing.Size(172, 435);
            this.tabPageIndex.TabIndex = 1;
            this.tabPageIndex.Text = "Index ";
            this.toolTip1.SetToolTip(this.tabPageIndex, "Index");
            // 
            // IndexPanel
            // 
            this.IndexPanel.BackColor = System.Drawing.SystemColors.Control;
            this.IndexPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.llstIndex,
            this.lpnlPageInIndex,
            this.llblInIndexTab2,
            this.lcmbIndex,
            this.llblInIndexTab});
            this.IndexPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.IndexPanel.Name = "IndexPanel";
            this.IndexPanel.Size = new System.Drawing.Size(172, 435);
            this.IndexPanel.TabIndex = 4;
            // 
            // llstIndex
            // 
            this.llstIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llstIndex.Location = new System.Drawing.Point(0, 68);
            this.llstIndex.Name = "llstIndex";
            this.llstIndex.Size = new System.Drawing.Size(172, 316);
            this.llstIndex.TabIndex = 5;
            this.llstIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.llstIndex_MouseUp);
            this.llstIndex.SelectedIndexChanged += new System.EventHandler(this.lstIndex_SelectedIndexChanged);
            // 
            // lpnlPageInIndex
            // 
            this.lpnlPageInIndex.AutoScroll = true;
            this.lpnlPageInIndex.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lpnlPageInIndex.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpnlPageListInIndex});
            this.lpnlPageInIndex.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlPageInIndex.Location = new System.Drawing.Point(0, 394);
            this.lpnlPageInIndex.Name = "lpnlPageInIndex";
            this.lpnlPageInIndex.Size = new System.Drawing.Size(172, 41);
            this.lpnlPageInIndex.TabIndex = 7;
            this.lpnlPageInIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lpnlPageInIndex_MouseUp);
            this.lpnlPageInIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.lpnlPageInIndex_Paint);
            // 
            // lpnlPageListInIndex
            // 
            this.lpnlPageListInIndex.BackColor = System.Drawing.Color.Transparent;
            this.lpnlPageListInIndex.Name = "lpnlPageListInIndex";
            this.lpnlPageListInIndex.Size = new System.Drawing.Size(176, 25);
            this.lpnlPageListInIndex.TabIndex = 0;
            // 
            // llblInIndexTab2
            // 
            this.llblInIndexTab2.Dock = System.Windows.Forms.DockStyle.Top;
            this.llblInIndexTab2.Location = new System.Drawing.Point(0, 45);
            this.llblInIndexTab2.Name = "llblInIndexTab2";
            this.llblInIndexTab2.Size = new System.Drawing.Size(172, 23);
            this.llblInIndexTab2.TabIndex = 6;
            this.llblInIndexTab2.Text = "Index Words:";
            this.llblInIndexTab2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lcmbIndex
            // 
            this.lcmbIndex.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcmbIndex.Location = new System.Drawing.Point(0, 24);
            this.lcmbIndex.Name = "lcmbIndex";
            this.lcmbIndex.Size = new System.Drawing.Size(172, 21);
            this.lcmbIndex.TabIndex = 1;
            this.lcmbIndex.TextChanged += new System.EventHandler(this.lcmbIndex_TextChanged);
            this.lcmbIndex.SelectedIndexChanged += new System.EventHandler(this.lcmbIndex_SelectedIndexChanged);
            // 
            // llblInIndexTab
            // 
            this.llblInIndexTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.llblInIndexTab.Name = "llblInIndexTab";
            this.llblInIndexTab.Size = new System.Drawing.Size(172, 24);
            this.llblInIndexTab.TabIndex = 0;
            this.llblInIndexTab.Text = "Type the word in the box below.";
            this.llblInIndexTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabPageSearch
            // 
            this.tabPageSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpnlSearchInTab});
            this.tabPageSearch.ImageIndex = 4;
            this.tabPageSearch.Location = new System.Drawing.Point(4, 46);
            this.tabPageSearch.Name = "tabPageSearch";
            this.tabPageSearch.Size = new System.Drawing.Size(172, 435);
            this.tabPageSearch.TabIndex = 2;
            this.tabPageSearch.Text = "Search";
            // 
            // lpnlSearchInTab
            // 
            this.lpnlSearchInTab.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.llstSearchResult,
            this.lpnlInSearchpnl2,
            this.lpnlInSearchpnl,
            this.lcmbSearch,
            this.lblTopMesgInSearchpnl});
            this.lpnlSearchInTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpnlSearchInTab.Name = "lpnlSearchInTab";
            this.lpnlSearchInTab.Size = new System.Drawing.Size(172, 435);
            this.lpnlSearchInTab.TabIndex = 0;
            // 
            // llstSearchResult
            // 
            this.llstSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llstSearchResult.Location = new System.Drawing.Point(0, 159);
            this.llstSearchResult.Name = "llstSearchResult";
            this.llstSearchResult.Size = new System.Drawing.Size(172, 204);
            this.llstSearchResult.TabIndex = 6;
            this.llstSearchResult.SelectedIndexChanged += new System.EventHandler(this.llstSearchResult_SelectedIndexChanged);
            // 
            // lpnlInSearchpnl2
            // 
            this.lpnlInSearchpnl2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lprgbarSearch,
            this.lblMesgInSearchpnl});
            this.lpnlInSearchpnl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlInSearchpnl2.Location = new System.Drawing.Point(0, 363);
            this.lpnlInSearchpnl2.Name = "lpnlInSearchpnl2";
            this.lpnlInSearchpnl2.Size = new System.Drawing.Size(172, 72);
            this.lpnlInSearchpnl2.TabIndex = 5;
            // 
            // lprgbarSearch
            // 
            this.lprgbarSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lprgbarSearch.Location = new System.Drawing.Point(0, 56);
            this.lprgbarSearch.Maximum = 600;
            this.lprgbarSearch.Name = "lprgbarSearch";
            this.lprgbarSearch.Size = new System.Drawing.Size(172, 16);
            this.lprgbarSearch.TabIndex = 3;
            // 
            // lblMesgInSearchpnl
            // 
            this.lblMesgInSearchpnl.BackColor = System.Drawing.SystemColors.Control;
            this.lblMesgInSearchpnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMesgInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMesgInSearchpnl.Name = "lblMesgInSearchpnl";
            this.lblMesgInSearchpnl.Size = new System.Drawing.Size(172, 48);
            this.lblMesgInSearchpnl.TabIndex = 0;
            // 
            // lpnlInSearchpnl
            // 
            this.lpnlInSearchpnl.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lcmbSearchOption,
            this.lblInSearchpnl,
            this.llblInSearchpnl2,
            this.lbtnSearch});
            this.lpnlInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpnlInSearchpnl.Location = new System.Drawing.Point(0, 60);
            this.lpnlInSearchpnl.Name = "lpnlInSearchpnl";
            this.lpnlInSearchpnl.Size = new System.Drawing.Size(172, 99);
            this.lpnlInSearchpnl.TabIndex = 4;
            // 
            // lcmbSearchOption
            // 
            this.lcmbSearchOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lcmbSearchOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcmbSearchOption.Items.AddRange(new object[] {
            "Whole Book",
            "Current Page",
            "From Current Page",
            "Till Current Page"});
            this.lcmbSearchOption.Location = new System.Drawing.Point(0, 24);
            this.lcmbSearchOption.Name = "lcmbSearchOption";
            this.lcmbSearchOption.Size = new System.Drawing.Size(154, 20);
            this.lcmbSearchOption.TabIndex = 4;
            // 
            // lblInSearchpnl
            // 
            this.lblInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInSearchpnl.Name = "lblInSearchpnl";
            this.lblInSearchpnl.Size = new System.Drawing.Size(172, 24);
            this.lblInSearchpnl.TabIndex = 3;
            this.lblInSearchpnl.Text = "Search:";
            this.lblInSearchpnl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // llblInSearchpnl2
            // 
            this.llblInSearchpnl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llblInSearchpnl2.Location = new System.Drawing.Point(0, 84);
            this.llblInSearchpnl2.Name = "llblInSearchpnl2";
            this.llblInSearchpnl2.Size = new System.Drawing.Size(172, 15);
            this.llblInSearchpnl2.TabIndex = 2;
            this.llblInSearchpnl2.Text = "Page :  Line :  Summary of Text";
            // 
            // lbtnSearch
            // 
            this.lbtnSearch.Location = new System.Drawing.Point(66, 53);
            this.lbtnSearch.Name = "lbtnSearch";
            this.lbtnSearch.Size = new System.Drawing.Size(88, 23);
            this.lbtnSearch.TabIndex = 1;
            this.lbtnSearch.Text = "Search";
            this.lbtnSearch.Click += new System.EventHandler(this.lbtnSearch_Click);
            // 
            // lcmbSearch
            // 
            this.lcmbSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcmbSearch.Location = new System.Drawing.Point(0, 40);
            this.lcmbSearch.Name = "lcmbSearch";
            this.lcmbSearch.Size = new System.Drawing.Size(172, 20);
            this.lcmbSearch.TabIndex = 3;
            this.lcmbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lcmbSearch_KeyUp);
            // 
            // lblTopMesgInSearchpnl
            // 
            this.lblTopMesgInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopMesgInSearchpnl.Name = "lblTopMesgInSearchpnl";
            this.lblTopMesgInSearchpnl.Size = new System.Drawing.Size(172, 40);
            this.lblTopMesgInSearchpnl.TabIndex = 2;
            this.lblTopMesgInSearchpnl.Text = "Type the query in the box below to search. ";
            this.lblTopMesgInSearchpnl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lobjpasteMenu
            // 
            this.lobjpasteMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.Paste,
            this.lobjMenuItem5,
            this.PreviousView,
            this.NextView,
            this.menuItem1,
            this.GoToFirst,
            this.GoToPrv,
            this.GoToNext,
            this.GoToLast,
            this.menuItem3,
            this.Search,
            this.pageRefresh,
            this.Print,
            this.menuItem9,
            this.ShowTool,
            this.treeViewMenu});
            // 
            // Paste
            // 
            this.Paste.Index = 0;
            this.Paste.Text = "Paste";
            // 
            // lobjMenuItem5
            // 
            this.lobjMenuItem5.Index = 1;
            this.lobjMenuItem5.Text = "-";
            // 
            // PreviousView
            // 
            this.PreviousView.Enabled = false;
            this.PreviousView.Index = 2;
            this.PreviousView.Text = "Go To Previous View";
            this.PreviousView.Click += new System.EventHandler(this.PreviousView_Click);
            // 
            // NextView
            // 
            this.NextView.Enabled = false;
            this.NextView.Index = 3;
            this.NextView.Text = "Go To Next View";
            this.NextView.Click += new System.EventHandler(this.NextView_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 4;
            this.menuItem1.Text = "-";
            // 
            // GoToFirst
            // 
            this.GoToFirst.Index = 5;
            this.GoToFirst.Text = "First Page";
            this.GoToFirst.Click += new System.EventHandler(this.goFirst);
            // 
            // GoToPrv
            // 
            this.GoToPrv.Index = 6;
            this.GoToPrv.Text = "Previous Page";
            this.GoToPrv.Click += new System.EventHandler(this.btnLeft_Click);
            // 
            // GoToNext
            // 
            this.GoToNext.Index = 7;
            this.GoToNext.Text = "Next Page";
            this.GoToNext.Click += new System.EventHandler(this.btnRight_Click);
            // 
            // GoToLast
            // 
            this.GoToLast.Index = 8;
            this.GoToLast.Text = "Last Page";
            this.GoToLast.Click += new System.EventHandler(this.goLast);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 9;
            this.menuItem3.Text = "-";
            // 
            // Search
            // 
            this.Search.Index = 10;
            this.Search.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lmnuSearchWholeBook,
            this.lmnuSearchCurrPage,
            this.lmnuSearchFromCurrPage,
            this.lmnuSearchTillCurrPage});
            this.Search.Text = "Search";
            // 
            // lmnuSearchWholeBook
            // 
            this.lmnuSearchWholeBook.Index = 0;
            this.lmnuSearchWholeBook.Text = "Whole Book";
            this.lmnuSearchWholeBook.Click += new System.EventHandler(this.lmnuSearchWholeBook_Click);
            // 
            // lmnuSearchCurrPage
            // 
            this.lmnuSearchCurrPage.Index = 1;
            this.lmnuSearchCurrPage.Text = "Current Page";
            this.lmnuSearchCurrPage.Click += new System.EventHandler(this.lmnuSearchCurrPage_Click);
            // 
            // lmnuSearchFromCurrPage
            // 
            this.lmnuSearchFromCurrPage.Index = 2;
            this.lmnuSearchFromCurrPage.Text = "From Current Page";
            this.lmnuSearchFromCurrPage.Click += new System.EventHandler(this.lmnuSearchFromCurrPage_Click);
            // 
            // lmnuSearchTillCurrPage
            // 
            this.lmnuSearchTillCurrPage.Index = 3;
            this.lmnuSearchTillCurrPage.Text = "Till Current Page";
            this.lmnuSearchTillCurrPage.Click += new System.EventHandler(this.lmnuSearchTillCurrPage_Click);
            // 
            // pageRefresh
            // 
            this.pageRefresh.Index = 11;
            this.pageRefresh.Text = "Refresh";
            this.pageRefresh.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // Print
            // 
            this.Print.Index = 12;
            this.Print.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lobjMenuPrintWith,
            this.lobjMenuWithout});
            this.Print.Text = "Print";
            // 
            // lobjMenuPrintWith
            // 
            this.lobjMenuPrintWith.Index = 0;
            this.lobjMenuPrintWith.Text = "With Markup items...";
            this.lobjMenuPrintWith.Click += new System.EventHandler(this.lobjMenuPrintWith_Click);
            // 
            // lobjMenuWithout
            // 
            this.lobjMenuWithout.Index = 1;
            this.lobjMenuWithout.Text = "Without Markup items...";
            this.lobjMenuWithout.Click += new System.EventHandler(this.lobjMenuWithout_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 13;
            this.menuItem9.Text = "-";
            // 
            // ShowTool
            // 
            this.ShowTool.Checked = true;
            this.ShowTool.Index = 14;
            this.ShowTool.Text = "Tool Tip";
            this.ShowTool.Click += new System.EventHandler(this.ShowTool_Click);
            // 
            // treeViewMenu
            // 
            this.treeViewMenu.Checked = true;
            this.treeViewMenu.Index = 15;
            this.treeViewMenu.Text = "Tree view";
            this.treeViewMenu.Click += new System.EventHandler(this.treeViewMenu_Click);
            // 
            // lpnlReviewSheet
            // 
            this.lpnlReviewSheet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lpnlReviewSheet.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlReviewSheet.Location = new System.Drawing.Point(0, 562);
            this.lpnlReviewSheet.Name = "lpnlReviewSheet";
            this.lpnlReviewSheet.Size = new System.Drawing.Size(888, 25);
            this.lpnlReviewSheet.TabIndex = 4;
            this.lpnlReviewSheet.Visible = false;
            // 
            // lsplitterRSheet_Content
            // 
            this.lsplitterRSheet_Content.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsplitterRSheet_Content.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.lsplitterRSheet_Content.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lsplitterRSheet_Content.Location = new System.Drawing.Point(0, 557);
            this.lsplitterRSheet_Content.Name = "lsplitterRSheet_Content";
            this.lsplitterRSheet_Content.Size = new System.Drawing.Size(888, 5);
            this.lsplitterRSheet_Content.TabIndex = 5;
            this.lsplitterRSheet_Content.TabStop = false;
            this.lsplitterRSheet_Content.Visible = false;
            // 
            // lpnlSupp
            // 
            this.lpnlSupp.Location = new System.Drawing.Point(0, 20);
            this.lpnlSupp.Name = "lpnlSupp";
            this.lpnlSupp.Size = new System.Drawing.Size(695, 100);
            this.lpnlSupp.TabIndex = 0;
            // 
            // TcMainViewer
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(888, 622);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.colorPallet,
            this.contentPanel,
            this.lsplitterRSheet_Content,
            this.lpnlReviewSheet,
            this.pageToolsPanel,
            this.chapterSectionPanel,
            this.profileTitlePanel});
            this.Name = "TcMainViewer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adaptive Book V 1.0.1";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Resize += new System.EventHandler(this.frmResized);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TcMainViewer_Closing);
            this.Load += new System.EventHandler(this.positionlblBm);
            this.lSavePanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.lNavigatePanel.ResumeLayout(false);
            this.GroupBox3.ResumeLayout(false);
            this.lpnlOffMode.ResumeLayout(false);
            this.ResourcePanel.ResumeLayout(false);
            this.ahlBtnViewPanel.ResumeLayout(false);
            this.ahlBtnNewPanel.ResumeLayout(false);
            this.profileTitlePanel.ResumeLayout(false);
            this.lpnlProfileData.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.chapterSectionPanel.ResumeLayout(false);
            this.lpnlDRSCombo.ResumeLayout(false);
            this.lpnlSupCombo.ResumeLayout(false);
            this.pageToolsPanel.ResumeLayout(false);
            this.lSCPanel.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.lsaveBtnPanel.ResumeLayout(false);
            this.markUpBtnPanel.ResumeLayout(false);
            this.colorPallet.ResumeLayout(false);
            this.contentPanel.ResumeLayout(false);
            this.pagePanel.ResumeLayout(false);
            this.htmlViewerPanel.ResumeLayout(false);
            this.panel12.ResumeLayout(false);
            this.tabPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPageTreeView.ResumeLayout(false);
            this.lpnlTOCAdmin.ResumeLayout(false);
            this.tabPageIndex.ResumeLayout(false);
            this.IndexPanel.ResumeLayout(false);
            this.lpnlPageInIndex.ResumeLayout(false);
            this.tabPageSearch.ResumeLayout(false);
            this.lpnlSearchInTab.ResumeLayout(false);
            this.lpnlInSearchpnl2.ResumeLayout(false);
            this.lpnlInSearchpnl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
	}
}
