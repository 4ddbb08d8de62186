/*
 * Sets up the main window: each constructor shows a startup splash, builds the controls, hands
 * this form to the operation and markup managers, closes the splash, then retrieves saved status
 * before anything is opened. The three constructors differ only in their last step. The
 * parameterless one calls tcManageAppliationOpen. The FileInfo one opens the profile named after
 * the file, or imports the file when no such profile exists. The string one opens the named
 * profile only if it already exists. Many fields are public or internal, so code outside this
 * class can read and change these controls and flags directly.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Drawing.Printing;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcMainViewer.
	/// </summary>
	public partial class TcMainViewer : System.Windows.Forms.Form    
	{
		public string lstrBookID;
		private string FilePath1;
		public System.Windows.Forms.Panel profileTitlePanel;
		internal System.Windows.Forms.Panel chapterSectionPanel;
		internal System.Windows.Forms.Panel pageToolsPanel;
		private System.Windows.Forms.Panel contentPanel;
		internal System.Windows.Forms.Panel tabPanel;
		private TcSharpZip lobjTcSharpZip;
		private System.Windows.Forms.Splitter splitter;
		private System.Windows.Forms.Panel pagePanel;
		private System.Windows.Forms.Panel htmlViewerPanel;
		public System.Windows.Forms.Panel colorPallet;
		private System.Windows.Forms.Label Erase;
		private System.Windows.Forms.Label Magenta;
		private System.Windows.Forms.Label Pink;
		private System.Windows.Forms.Label Aqua;
		private System.Windows.Forms.Label SpringGreen;
		internal System.Windows.Forms.Panel ahlBtnNewPanel;
		internal System.Windows.Forms.Button lbtnAnnotNew;
		public System.Windows.Forms.Button lbtnHlNew;
		internal System.Windows.Forms.Button lbtnLinkNew;
		public TcHtmlViewer lobjHtmlViewer;
		private System.Windows.Forms.Panel markUpBtnPanel;
		internal System.Windows.Forms.ComboBox lcmbSupplements;
		public System.Windows.Forms.Label llblSupplements;
		public System.Windows.Forms.Label llblSectionInfo;
		private System.Windows.Forms.Panel ResourcePanel;
		private TreeNode ltrvNodeChapter;
		private TreeNode ltrvNodeSubChapter;
		public int intCurrentPage;
		internal System.Windows.Forms.Panel lNavigatePanel;
		internal System.Windows.Forms.Button btnPrinter;
		internal System.Windows.Forms.Button lbtnNote;
		private Label lbtnHideTree;
		internal GroupBox GroupBox3;
		internal TextBox ltxtPgNo;
		internal Label label5;
		internal Button btnRight;
		internal Button btnLeft;
		private ImageList llstTOCicons;
		internal System.Windows.Forms.Panel lSavePanel;
		private System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.ComboBox cmbMPage;
		internal System.Windows.Forms.Label lblCreator;
		private System.Windows.Forms.Timer timer1;
		internal Splitter splitter1;
		private System.Windows.Forms.Panel panel12;
		public ContextMenu lobjpasteMenu;
		public MenuItem Paste;
		private MenuItem lobjMenuItem5;
		internal MenuItem PreviousView;
		internal MenuItem NextView;
		private MenuItem menuItem1;
		private MenuItem GoToFirst;
		private MenuItem GoToPrv;
		private MenuItem GoToNext;
		private MenuItem GoToLast;
		private MenuItem menuItem3;
		private MenuItem pageRefresh;
		private MenuItem Print;
		private MenuItem lobjMenuPrintWith;
		private MenuItem lobjMenuWithout;
		private MenuItem menuItem9;
		private MenuItem ShowTool;
		private MenuItem treeViewMenu;
		internal Button lbtnSaveOpt;
		protected System.Windows.Forms.ImageList lImageList;
		internal System.Windows.Forms.Panel ahlBtnViewPanel;
		internal System.Windows.Forms.CheckBox lchkLink;
		internal System.Windows.Forms.CheckBox lchkHl;
		internal System.Windows.Forms.CheckBox lchkAnnot;
		internal System.Windows.Forms.PictureBox lpbxLink;
		internal System.Windows.Forms.PictureBox lpbxHl;
		internal System.Windows.Forms.PictureBox lpbxAnnot;
		internal System.Windows.Forms.Label lblTotPages;
		private System.Windows.Forms.Panel panel6;
		internal System.Windows.Forms.Label Label6;
        internal System.Windows.Forms.LinkLabel lnkAbout;
		internal System.Windows.Forms.LinkLabel lnkHome;
		internal System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.Panel lSCPanel;
		internal System.Windows.Forms.Button lCloseBtnPanel;
		private System.Windows.Forms.Panel lsaveBtnPanel;
		private ProgressBar progressBar1;
		private System.Windows.Forms.Panel panel7;
		public System.Windows.Forms.ComboBox lcmbMarkup;
        private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Label llblBookTitle;
		public System.Windows.Forms.Label lblProfileTitle;
		private System.Windows.Forms.Label llblBookmarks;	
		public System.Windows.Forms.ComboBox lcmbBookmarks;
		private TcShortNotePad lobjNotePad;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.LinkLabel lnkHelp;
		internal System.Windows.Forms.Button lbtnNoteOpt;
		public System.Windows.Forms.Label lblBookAuthor;
		private System.Windows.Forms.Panel lpnlOffMode;
		public System.Windows.Forms.Button lbtnNoFrame;
		public System.Windows.Forms.Button lbtnTwoFrame;
		public System.Windows.Forms.Button lbtnThreeFrame;
		public bool lbolIsIndexPanel=false;
		public bool lIsIndexItemClk=false;
		public bool lIsEditClicked=false;
		public bool lIsViewClicked=false;
		public bool lIsCancelChange=false;
		public bool IsEditMarkupLoad=false;
		public bool IsSavaAs=false;
		public bool lbolTempEdit=false;
		public bool lbolTempNew=false;
		private System.Windows.Forms.ToolTip toolTip1;
		/// <summary>
		/// Created at declaration, so this list is never null, even before any constructor body
		/// runs.
		/// </summary>
		ArrayList lalstIndex=new ArrayList();
		public bool lbolNewMarkUp=false;
		public bool lbolEditMarkUp=false;
		public bool lbolViewMarkUp=false;
		public bool lbolShowTool=true;
		public bool lbolOpenMarkUp=false;
		public bool lIssaveClicked = false;
		public bool lbolViewAnnot=false;
		public bool lbolViewHl=false;
		public bool lbolViewLink=false;
		public bool lIsOpenClicked=false;
		ContextMenu myMenu = new ContextMenu();
		internal TabControl tabControl;
		private TabPage tabPageTreeView;
		private TabPage tabPageIndex;
		private TreeView ltrvTOC;
		internal Panel IndexPanel;
		public string lstrFrame="1";
		ArrayList lstrTreeList=new ArrayList();
		private TabPage tabPageSearch;
		internal System.Windows.Forms.Panel lpnlSearchInTab;
		private Button lbtnSearch;
		internal string lstrTextToSearch="";
		private Label lblTopMesgInSearchpnl;
		private Panel lpnlInSearchpnl;
		private Panel lpnlInSearchpnl2;
		internal ListBox llstSearchResult;
		internal Label lblMesgInSearchpnl;
		private Label llblInSearchpnl2;
		internal ComboBox lcmbSearch;
		private StreamReader lobjSearchFileReader;
		private ProgressBar lprgbarSearch;	
		private bool lbolStopSearch;
		public bool lbolSearchLoad;
		private System.ComponentModel.IContainer components;		
		private Label lblInSearchpnl;
		private ComboBox lcmbSearchOption;
		internal ListBox llstIndex;
		private Label llblInIndexTab;
		internal ComboBox lcmbIndex;
		private Label llblInIndexTab2;
		private Panel lpnlPageInIndex;
		internal Panel lpnlPageListInIndex;
		/// <summary>
		/// Has no initializer, so it stays null until code elsewhere assigns it.
		/// </summary>
		internal ArrayList lArIndexInfo;
		Regex lRegex;

		internal System.Windows.Forms.Panel lpnlBottom;
		internal System.Windows.Forms.Panel lpnlReviewSheet;
		public string lstrDRSFileName;
		public string lstrDRSName="";
		internal Splitter lsplitterRSheet_Content;
		private Panel lpnlSupp;
		public Panel lpnlSupPad;
		private Splitter splitter2;
		public Button lbtnPrvPage;
		public Button lbtnNxtPage;
		private Panel lpnlSupCombo;	
		private Panel lpnlDRSCombo;
		private System.Windows.Forms.ComboBox lcmbDRSList;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel lpnlProfileData;
		private TcSupplementPad lobjSuppPad ;
		public Button lbtnQuiz;
		public Button lbtnMaplet;
		public Button lbtnAutoFunc;
		public PictureBox lpicPublisherLogo;
		private Panel lpnlTOCAdmin;
		private Button lbtnTOCSave;
		private Button lbtnTOCUp;
		private Button lbtnTOCdown;
		private TcReviewSheetControl lobjDRS;
		private MenuItem Search;
		private MenuItem lmnuSearchWholeBook;
		private MenuItem lmnuSearchCurrPage;
		private MenuItem lmnuSearchFromCurrPage;
		private MenuItem lmnuSearchTillCurrPage;
		private bool readText=false;
		/// <summary>
		/// Win32 wininet import: returns true when the machine reports an internet connection and
		/// writes the connection flags into Connected; dwReserved is passed as zero by convention.
		/// </summary>
		[DllImport("wininet.dll", EntryPoint="InternetGetConnectedState", CharSet=CharSet.Auto)]
		public extern static bool InternetGetConnectedState( ref UInt32 Connected, UInt32 dwReserved);
		/// <summary>
		/// Starts as an empty detached node rather than null, so reading it before any selection
		/// does not throw.
		/// </summary>
		TreeNode ltrnSelectedNode = new TreeNode();
		string lobjFileName="";
		TreeNode lnodTempDestination=null;
		/// <summary>
		/// Starts at -1, which matches no zero-based index until a real selection is stored.
		/// </summary>
		int lintSelectedIndex=(-1);
		TreeNode lnodCurrent=null;
		int DRS=1;
		int MARKUP=2;
		int NOTE=3;
		bool lbolAdminMode=false;

		/// <summary>
		/// Parameterless start-up path: after the shared setup it leaves the choice of what to open
		/// to tcManageAppliationOpen.
		/// </summary>
		public TcMainViewer()
		{
			// The splash is shown before InitializeComponent so it stays visible during control
			// creation and manager setup, and it is closed only after both managers are
			// initialized.
			TcStartUp lobjStartUp=new TcStartUp();
			lobjStartUp.Show();

			InitializeComponent();
			// Must follow InitializeComponent, which creates the combo box; selecting index 0 also
			// needs at least one item in the list, otherwise ComboBox throws
			// ArgumentOutOfRangeException.
			lcmbSearchOption.SelectedIndex=0;			
			ltrvNodeChapter=new TreeNode();
			ltrvNodeSubChapter=new TreeNode();
			tcSetReferences();
            // Runs after tcSetReferences and receives this form and the table-of-contents tree;
            // the markup manager is then given the same form.
            TcManagerOperation.tcInitMe(this, ltrvTOC);
			TcManagerMarkup.tcInitMe(this);

			// Dropping the reference once the splash is closed lets it be collected; it is not
			// used again.
			lobjStartUp.Close();
			lobjStartUp=null;

			// Status is retrieved only after both managers have been handed this form, and before
			// any profile is opened.
			TcHandlerStatus.Instance().tcRetrieveStatus();

			tcManageAppliationOpen();


		}
		/// <summary>
		/// Entry used when a file is supplied: the profile name is taken from the file name, and
		/// the file is imported when that profile is unknown.
		/// </summary>
		public TcMainViewer(FileInfo myInfo)
		{
			TcStartUp lobjStartUp=new TcStartUp();
			lobjStartUp.Show();

			InitializeComponent();
			// set the current directory to App start up
			Environment.CurrentDirectory=Application.StartupPath;
			

			// Because the current directory was just reset, relative paths used by the setup calls
			// below resolve against the executable's folder rather than the directory the process
			// started in; the parameterless constructor does not reset it.
			lcmbSearchOption.SelectedIndex=0;			
			ltrvNodeChapter=new TreeNode();
			ltrvNodeSubChapter=new TreeNode();
			tcSetReferences();
            TcManagerOperation.tcInitMe(this, ltrvTOC);
			TcManagerMarkup.tcInitMe(this);

			lobjStartUp.Close();
			lobjStartUp=null;

			TcHandlerStatus.Instance().tcRetrieveStatus();

			// Strips the extension text from the file name, e.g. a file named Physics.abc has
			// Extension ".abc" and yields the profile name Physics.
			string lstrProfile=myInfo.Name.Replace(myInfo.Extension,"");
			// An existing profile is opened from the internal list; otherwise the whole FileInfo,
			// not just the name, is passed on so the file itself can be imported and then opened.
			if(TcHandlerProfileList.tcIsProfileExist(lstrProfile))
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile(lstrProfile);
			else
				TcManagerOperation.Instance().tcRequestToImportAndOpenFromProfile(myInfo);

		}

		/// <summary>
		/// Named-profile entry: apart from the existing-profile check at the end, it repeats the
		/// same setup as the FileInfo constructor.
		/// </summary>
		public TcMainViewer(string tstrProfile)
		{
			TcStartUp lobjStartUp=new TcStartUp();
			lobjStartUp.Show();

			InitializeComponent();
			
			// set the current directory to App start up
			Environment.CurrentDirectory=Application.StartupPath;
			

			lcmbSearchOption.SelectedIndex=0;			
			ltrvNodeChapter=new TreeNode();
			ltrvNodeSubChapter=new TreeNode();
			tcSetReferences();
            TcManagerOperation.tcInitMe(this, ltrvTOC);
			TcManagerMarkup.tcInitMe(this);

			lobjStartUp.Close();
			lobjStartUp=null;

			TcHandlerStatus.Instance().tcRetrieveStatus();

			// When the name is not in the profile list, nothing is opened and no fallback runs, so
			// the form shows with no profile loaded.
			if(TcHandlerProfileList.tcIsProfileExist(tstrProfile))
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile(tstrProfile);

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose call; on the finalizer
			// path, where disposing is false, they are left alone.
			if( disposing )
			{
				// The container is null when no component was registered in it, so the check
				// avoids a NullReferenceException.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs on both paths so the base Form can release its window handle and its child
			// controls.
			base.Dispose( disposing );
		}

	}
}
