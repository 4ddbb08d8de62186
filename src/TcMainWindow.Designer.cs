namespace ALVAZA
{
	using System;
	using System.Threading;
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DotNetWidgets;

	public partial class TcMainWindow : System.Windows.Forms.Form
	{
		#region components and fields
		public TcMainWindow()
		{
			TcStartUp objStart = new TcStartUp();
			objStart.Show();
			InitializeComponent();
			lcmbSearchOption.SelectedIndex = 0;

			ltrvNodeChapter = new TreeNode();
			ltrvNodeSubChapter = new TreeNode();

			tcAnimateForLoading(false);
			tcSetReferences();

			TcManagerOperation.tcInitMe(this, ltrvTOC);
			TcManagerMarkup.tcInitMe(this);

			objStart.Close();
            objStart = null;
			TcHandlerStatus.Instance().tcRetrieveStatus();
			if (TcHandlerStatus.Instance()._IsLoaded)
				tcDoOtherUIUpdate();
			tcManageAppliationOpen();
		}
		public TcMainWindow(System.IO.FileInfo myInfo)
		{
			TcStartUp objStart = new TcStartUp();
			objStart.Show();
			InitializeComponent();
			Environment.CurrentDirectory = System.Windows.Forms.Application.StartupPath;

			lcmbSearchOption.SelectedIndex = 0;

			ltrvNodeChapter = new TreeNode();
			ltrvNodeSubChapter = new TreeNode();

			tcAnimateForLoading(false);
			tcSetReferences();

			TcManagerOperation.tcInitMe(this, ltrvTOC);
			TcManagerMarkup.tcInitMe(this);

			objStart.Close();
            objStart = null;
			TcHandlerStatus.Instance().tcRetrieveStatus();
			if (TcHandlerStatus.Instance()._IsLoaded)
				tcDoOtherUIUpdate();

			string lstrName = myInfo.Name.Replace(myInfo.Extension, "");
			if (TcHandlerProfileList.tcIsProfileExist(lstrName))
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile(lstrName);
			else
				TcManagerOperation.Instance().tcRequestToImportAndOpenFromProfile(myInfo);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private System.Windows.Forms.MainMenu lobjMainMenu;
		private System.Windows.Forms.MenuItem menuItemFile;
		private System.Windows.Forms.MenuItem menuItemNewProfile;
		private System.Windows.Forms.MenuItem menuItemOpenProfile;
		private System.Windows.Forms.MenuItem menuItemCloseProfile;
		private System.Windows.Forms.MenuItem menuItemSep;
        private System.Windows.Forms.MenuItem menuItemImportProfile;
		private System.Windows.Forms.MenuItem menuItemImportOpenProfile;
		private System.Windows.Forms.MenuItem menuItemSaveAll;
		private System.Windows.Forms.MenuItem menuItemSep11;		
		private System.Windows.Forms.MenuItem menuItemSep111;		private System.Windows.Forms.MenuItem menuItemPrintProfile;		
		private System.Windows.Forms.MenuItem menuItemSep1111;
		private System.Windows.Forms.MenuItem menuItemRecentProfiles;
		private System.Windows.Forms.MenuItem menuItem11111;
		private System.Windows.Forms.MenuItem menuItemExit;
		private System.Windows.Forms.MenuItem menuItemEdit;
		internal System.Windows.Forms.MenuItem menuItemUndo;
		internal System.Windows.Forms.MenuItem menuItemRedo;
		private System.Windows.Forms.MenuItem menuItemSep2;
		private System.Windows.Forms.MenuItem menuItemSelectAll;
		private System.Windows.Forms.MenuItem menuItemSep22;
		private System.Windows.Forms.MenuItem menuItemFind;
		private System.Windows.Forms.MenuItem menuItemFindinProfile;
		private System.Windows.Forms.MenuItem menuItemFindinDRS;
		private System.Windows.Forms.MenuItem menuItemFindinNote;
		private System.Windows.Forms.MenuItem menuItemFindinAll;
		private System.Windows.Forms.MenuItem menuItemGoto;
		private System.Windows.Forms.MenuItem menuItemView;
		private System.Windows.Forms.MenuItem menuItemToolBars;
		private System.Windows.Forms.MenuItem menuItemStatusBar;
		private System.Windows.Forms.MenuItem menuItemSep31;
		private System.Windows.Forms.MenuItem menuItemNavigateTo;
		internal System.Windows.Forms.MenuItem menuItemPreviousPage;		internal System.Windows.Forms.MenuItem menuItemNextView;
		internal System.Windows.Forms.MenuItem menuItemPreviousView;		private System.Windows.Forms.MenuItem menuItemSep32;
		private System.Windows.Forms.MenuItem menuItemDigitalreviewSheetpad;
		private System.Windows.Forms.MenuItem menuItemShortNotePad;
		private System.Windows.Forms.MenuItem menuItemSupplementPad;		private System.Windows.Forms.MenuItem menuItemShowOtherPanel;
		private System.Windows.Forms.MenuItem menuItemProfileManager;
		private System.Windows.Forms.MenuItem menuItemProfileProperties;
		private System.Windows.Forms.MenuItem menuItemSep11111;
		private System.Windows.Forms.MenuItem menuItemHome;
        internal System.Windows.Forms.MenuItem menuItemLastPage;
		private System.Windows.Forms.MenuItem menuItemFullScreen;
		private System.Windows.Forms.MenuItem menuItemSpe33;
		private System.Windows.Forms.MenuItem menuItemTool;
		private System.Windows.Forms.MenuItem menuItemStartupSetting;
		private System.Windows.Forms.MenuItem menuItemSpe23;
		private System.Windows.Forms.MenuItem menuItemStartProfile;
		private System.Windows.Forms.MenuItem menuItemStartMarkup;
		private System.Windows.Forms.MenuItem menuItemStartNote;
		private System.Windows.Forms.MenuItem menuItemStartDRS;
		private System.Windows.Forms.MenuItem menuItemStartProfileManager;
		private System.Windows.Forms.MenuItem menuItemOption;
		private System.Windows.Forms.MenuItem menuItemResourceManager;
		private System.Windows.Forms.MenuItem menuItemExternalTools;
	                                                                                                                                               
		private System.Windows.Forms.MenuItem menuItemSep42;
		private System.Windows.Forms.MenuItem menuItemSep41;
		private System.Windows.Forms.MenuItem menuItemAddBookMark;
		private System.Windows.Forms.MenuItem menuItemStandardTool;
		private System.Windows.Forms.MenuItem menuItemMarkupTool;
		private System.Windows.Forms.MenuItem menuItemEditTOCTool;
		private System.Windows.Forms.MenuItem menuItemMarkups;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItemWindows;
		private System.Windows.Forms.MenuItem menuItemHelp;
		private System.Windows.Forms.StatusBar statusBarMain;
		private System.Windows.Forms.ProgressBar progressBarMain;
		internal System.Windows.Forms.StatusBarPanel statusBarPanelDescription;
		internal System.Windows.Forms.StatusBarPanel statusBarPanelAnnotation;
		internal System.Windows.Forms.StatusBarPanel statusBarPanelHighlight;
		internal System.Windows.Forms.StatusBarPanel statusBarPanelChapter;
		private System.Windows.Forms.Panel lpnlNavigation;
		internal System.Windows.Forms.TextBox ltxtPageNo;
		internal System.Windows.Forms.Label llblTotalPageNo;
		internal System.Windows.Forms.Button lbtnFirstPage;
		internal System.Windows.Forms.Button lbtnLastPage;
		private System.Windows.Forms.PictureBox lpicMainAnimation;
		private DockingSuite.DockControl ldcTOC;
		private System.Windows.Forms.TreeNode ltrvNodeChapter;
		private System.Windows.Forms.TreeNode ltrvNodeSubChapter;
		internal System.Collections.ArrayList lArIndexInfo;
		private DockingSuite.DockHost ldhLeft;
		private DockingSuite.DockHost ldhRight;
		public DockingSuite.DockControl ldcContent;
		private System.Windows.Forms.Panel lpnlContainer;
		private System.Windows.Forms.Panel htmlViewerPanel;		private System.Windows.Forms.Panel lpnlTOCAdmin;
        private System.Windows.Forms.Button lbtnTOCdown;
        private System.Windows.Forms.Button lbtnTOCUp;
        private System.Windows.Forms.Button lbtnTOCSave;
        private System.Windows.Forms.TreeView ltrvTOC;
		internal DockingSuite.DockControl ldcSearch;
		private DockingSuite.DockPanel ldpLeft;
		private DockingSuite.DockPanel ldpBottom;
		internal DockingSuite.DockControl ldcDRS;
		internal DockingSuite.DockControl ldcMarkup;
		internal DockingSuite.DockControl ldcNote;
		internal DockingSuite.DockControl ldcExam;
		internal DockingSuite.DockControl ldcIndex;		private System.Windows.Forms.Label llblInIndexTab;
		internal System.Windows.Forms.ComboBox lcmbIndex;
		private System.Windows.Forms.Label llblInIndexTab2;
		private System.Windows.Forms.Panel lpnlPageInIndex;
		internal System.Windows.Forms.Panel lpnlPageListInIndex;
		private System.Windows.Forms.Panel lpnlInSearchpnl2;
		private System.Windows.Forms.ProgressBar lprgbarSearch;
		internal System.Windows.Forms.Label lblMesgInSearchpnl;
		internal System.Windows.Forms.ListBox llstIndex;
		private System.Windows.Forms.Label lblTopMesgInSearchpnl;
		internal System.Windows.Forms.ComboBox lcmbSearch;
		internal System.Windows.Forms.ListBox llstSearchResult;
		private System.Windows.Forms.Label llblInSearchpnl2;
		private System.Windows.Forms.Label lblInSearchpnl;
		private System.Windows.Forms.ComboBox lcmbSearchOption;
		private System.Windows.Forms.Button lbtnSearch;
		private System.Windows.Forms.Panel lpnlInSearchpnl;
		private DockingSuite.DockHost ldhBottom;
		internal System.Windows.Forms.ContextMenu lobjpasteMenu;		internal System.Windows.Forms.MenuItem PreviousView;
 		internal System.Windows.Forms.MenuItem NextView;
		private System.Windows.Forms.MenuItem menuItem1;		private System.Windows.Forms.MenuItem GoToFirst;
		private System.Windows.Forms.MenuItem GoToPrv;
		private System.Windows.Forms.MenuItem GoToNext;
		private System.Windows.Forms.MenuItem GoToLast;
		private System.Windows.Forms.MenuItem menuItem7;		private System.Windows.Forms.MenuItem Search;
		private System.Windows.Forms.MenuItem lmnuSearchWholeBook;
		private System.Windows.Forms.MenuItem lmnuSearchCurrPage;
		private System.Windows.Forms.MenuItem lmnuSearchFromCurrPage;
		private System.Windows.Forms.MenuItem lmnuSearchTillCurrPage;
		private System.Windows.Forms.MenuItem pageRefresh;
		private System.Windows.Forms.MenuItem Print;
		private System.Windows.Forms.MenuItem lobjMenuPrintWith;
		private System.Windows.Forms.MenuItem lobjMenuWithout;
		private System.Windows.Forms.MenuItem menuItem9;		private System.Windows.Forms.MenuItem ShowTool;
		private System.Windows.Forms.MenuItem lmnuDockable;
		private System.Windows.Forms.MenuItem lmnuHide;
		private System.Windows.Forms.MenuItem lmnuFloating;
		private System.Windows.Forms.MenuItem lmnuAutoHide;
		private System.Windows.Forms.MenuItem menuItem13;
		private System.Windows.Forms.MenuItem lmnuAutoHideAll;		private DotNetWidgets.DotNetToolbarComboBoxItem ltbcmbMarkupPages;		private DotNetWidgets.DotNetToolbar lobjStandardToolbar;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnNewProfile;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnOpenProfile;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnProfilePrint;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnNewDRS;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnOpenDRS;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnNewNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnOpenNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnOpenTest;
		private DotNetWidgets.DotNetToolbarLabelItem ltblblSupplement;
		private DotNetWidgets.DotNetToolbarComboBoxItem ltbcmbSupplements;
		private DotNetWidgets.DotNetToolbarLabelItem ltblblBookMark;
		private DotNetWidgets.DotNetToolbarComboBoxItem ltbcmbBookMark;
		private DotNetWidgets.DotNetToolbar lobjMarkupToolbar;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnNewMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnOpenMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnSaveMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnPrintMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnFindMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnSelectMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnAddAnnotation;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnAddResource;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnEraseMarkup;
		private System.Text.RegularExpressions.Regex lRegex;
		private System.IO.StreamReader lobjSearchFileReader;
		private bool lbolStopSearch;
		internal bool lbolSearchLoad;
		internal System.Windows.Forms.Button lbtnNextPage;		internal System.Windows.Forms.Button lbtnPreviousPage;

		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnViewAnnot;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnViewResLink;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnViewHighlight;		private DotNetWidgets.DotNetToolbarLabelItem ltblblMarkupPages;
		public System.Windows.Forms.ImageList lobjImgLstMarkup;
		internal DotNetWidgets.DotNetToolbarButtonItem ltbbtnUndo;
		internal DotNetWidgets.DotNetToolbarButtonItem ltbbtnRedo;
		internal DotNetWidgets.DotNetToolbarButtonItem ltbbtnPrvPage;
		internal DotNetWidgets.DotNetToolbarButtonItem ltbbtnNxtPage;
		internal System.Windows.Forms.StatusBarPanel statusBarPanelResFile;
		private System.Windows.Forms.ToolTip lobjPanalPage;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnCloseMarkup;
		private System.Windows.Forms.MenuItem menuItemAddWindow;
		private System.Windows.Forms.MenuItem menuItemTOC;
		private System.Windows.Forms.MenuItem menuItemIndex;
		private System.Windows.Forms.MenuItem menuItemSearch;
		private System.Windows.Forms.MenuItem menuItemExamPad;
		private System.Windows.Forms.MenuItem menuItemMarkupManager;
		private System.Windows.Forms.MenuItem menuItemBookMarkList;
		private System.Windows.Forms.MenuItem menuItem332;
		private System.Windows.Forms.MenuItem menuItem331;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnStopNav;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnRefresh;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnHomeNav;
		private System.Windows.Forms.ContextMenu lcmnuHighlightColors;
		public Chris.Beckett.MenuImageLib.MenuImage lobjMenuImage;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnHighlight;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnHighlightColor;

		private System.Windows.Forms.ImageList lobjImgListTrv;
		public DotNetWidgets.DotNetToolbarButtonItem ltbbtnPrvBookMark;
		public DotNetWidgets.DotNetToolbarButtonItem ltbbtnNxtBookMark;
		public DotNetWidgets.DotNetToolbarButtonItem ltbbtnPrvMarkup;
		public DotNetWidgets.DotNetToolbarButtonItem ltbbtnNxtMarkup;
		private System.Windows.Forms.MenuItem lmnuLessImportant;
		private System.Windows.Forms.MenuItem lmnuFAQ;
		private System.Windows.Forms.MenuItem lmnuKeywords;
		private System.Windows.Forms.MenuItem lmnuConcepts;
		private System.Windows.Forms.MenuItem lmnuDefinitions;
		private System.Windows.Forms.PictureBox lpicMainStil;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timerMain;

		private System.Windows.Forms.MenuItem menuItemExportProfile;
		private System.Windows.Forms.MenuItem menuItemExportProfileAs;
		private System.Windows.Forms.MenuItem menuItemSep122;
		private System.Windows.Forms.MenuItem menuItemABHelp;
		private System.Windows.Forms.MenuItem menuItemAbout;
		private TcFullScreen lfrmFullScreen;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private DockingSuite.DockControl ldcSupplement;
		private System.Windows.Forms.TreeView ltrvSupplements;		private System.Windows.Forms.MenuItem menuItemMainToolBars;
		private System.Windows.Forms.MenuItem sepNavigateTo1;
		private System.Windows.Forms.MenuItem menuItemStop;
		private System.Windows.Forms.MenuItem menuItemRefresh;
		private System.Windows.Forms.MenuItem sepNavigateTo2;
		internal System.Windows.Forms.MenuItem menuItemPrevBookMark;
		internal System.Windows.Forms.MenuItem menuItemNextBookMark;
		private System.Windows.Forms.MenuItem sepNavigateTo3;
		internal System.Windows.Forms.MenuItem menuItemPrevMarkup;
		internal System.Windows.Forms.MenuItem menuItemNextMarkup;


		private System.Windows.Forms.MenuItem sepStandard1;
		private System.Windows.Forms.MenuItem sepStandard2;
		private System.Windows.Forms.MenuItem menuItemNewDRS;
		private System.Windows.Forms.MenuItem menuItemOpenDRS;
		private System.Windows.Forms.MenuItem menuItemNewNote;
		private System.Windows.Forms.MenuItem menuItemOpenNote;
		private System.Windows.Forms.MenuItem menuItemOpenTest;
		private System.Windows.Forms.MenuItem menuItemNewMarkup;
		private System.Windows.Forms.MenuItem menuItemOpenMarkup;
		private System.Windows.Forms.MenuItem menuItemSaveMarkup;
		private System.Windows.Forms.MenuItem menuItemCloseMarkup;
		private System.Windows.Forms.MenuItem sepMarkups1;
		private System.Windows.Forms.MenuItem menuItemPrintPreviewMarkup;
		private System.Windows.Forms.MenuItem menuItemFindInMarkup;
		private System.Windows.Forms.MenuItem sepMarkups2;
		private System.Windows.Forms.MenuItem menuItemSelectMarkup;
		private System.Windows.Forms.MenuItem menuItemAddAnnotation;
		private System.Windows.Forms.MenuItem menuItemAddResource;
		private System.Windows.Forms.MenuItem menuItemSelectHighlighter;
		private System.Windows.Forms.MenuItem menuItemEraseHighlight;
		private System.Windows.Forms.MenuItem sepMarkups3;
		private System.Windows.Forms.MenuItem menuItemShowAnnotations;
		private System.Windows.Forms.MenuItem menuItemShowResources;
		private System.Windows.Forms.MenuItem menuItemShowHighlights;


		private System.Windows.Forms.MenuItem lmnuImportant;
		private System.Windows.Forms.MenuItem menuItemImportant;
		private System.Windows.Forms.MenuItem menuItemLessImportant;
		private System.Windows.Forms.MenuItem menuItemFAQ;
		private System.Windows.Forms.MenuItem menuItemKeywords;
		private System.Windows.Forms.MenuItem menuItemConcepts;
		private System.Windows.Forms.MenuItem menuItemDefinitions;


		internal TcHtmlViewer lobjHtmlViewer;
		

		private System.Windows.Forms.MenuItem menuItemToolStandard;
		private System.Windows.Forms.MenuItem menuItemToolMarkup;
		private System.Windows.Forms.ContextMenu lobjContextMenuMarkupSaveOpt;
		private System.Windows.Forms.MenuItem menuItemMarkupSave;
		private System.Windows.Forms.MenuItem menuItemMarkupSaveAs;
		internal System.Windows.Forms.MenuItem menuItemNextPage;
		internal System.Windows.Forms.MenuItem menuItemFirstPage;
		private System.Windows.Forms.MenuItem sepMarkup4;
		
		private System.Windows.Forms.MenuItem menuItemEmailMarkup;
		private System.Windows.Forms.MenuItem sepMarkup5;
		private System.Windows.Forms.MenuItem menuItemExportMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnEmailMarkup;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnExportMarkup;
		private System.Windows.Forms.MenuItem menuItemSynchronize;
		private System.Windows.Forms.MenuItem menuItemSynchronizeBack;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private bool readText = false; 
		#endregion

        #region declaration
        [System.Runtime.InteropServices.DllImport("wininet.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool InternetGetConnectedState(
           ref uint Connected,     // Flags
           uint dwReserved
           );
		internal string lstrTextToSearch = "";
		
		private TreeNode lnodCurrent = null;
		private int lintSelectedIndex = -1;
		private TreeNode lnodTempDestination = null;
		private string lobjFileName = "";

		private int DRS = 1;
		private int MARKUP = 2;
		private int NOTE = 3;
		private bool lbolAdminMode = false;
		private int	m_nFirstChar = 0;
        #endregion

	}
}
