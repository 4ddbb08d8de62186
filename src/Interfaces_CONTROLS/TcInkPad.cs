/*
 * Lets the user write ink on a multi-page pad, using a Microsoft.Ink InkCollector bound to a
 * drawing panel, with modes for inking, lasso selection, stroke erasing and moving a selection.
 * Each page is a TcInkPage in sArlistPageDetails, holding its ink as Base64-serialized text and
 * its text images tied to stroke Ids. Only the current page lives in the collector, so every page
 * change first writes the collector's ink into the current page's slot, then changes the page
 * number, then loads the new page. Undo and redo store snapshots of the collector ink plus the
 * page's image list; they are reset on each page change, and the bottom entry is the page's
 * starting state. Save, close, open and email requests go to TcHandlerShortNotes,
 * TcManagerOperation and the main window set through tcSetReference.
 */
using System;
using System.IO;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;
using System.Collections;
using Microsoft.Ink;
using DotNetWidgets;
using ALVAZA.Sources_STORES;

namespace ALVAZA.Interfaces_CONTROLS
{
	/// <summary>
	/// Summary description for TcInkPad.
	/// </summary>
	public partial class TcInkPad : System.Windows.Forms.UserControl
	{
		#region Private Enums
		/// <summary>
		/// Offsets inside one packet of InkCollector packet data. Packet i starts at i *
		/// PacketSize, so its X is at that start and its Y is one place after it.
		/// </summary>
		private const int X_PACKET_INDEX = 0;
		private const int Y_PACKET_INDEX = 1;
		/// <summary>
		/// Added to a selected stroke's width for the dark pass in tcDrawStrokes. The white pass at
		/// the original width then goes on top, so a selected stroke shows as an outline.
		/// </summary>
		private const int SELECTED_INK_WIDTH_INCREASE = 105;
		/// <summary>
		/// Pixels added to each side of the selection rectangle. tcCopyInkToClipboard adds it back
		/// to the rectangle's corner to recover the strokes' own top-left point.
		/// </summary>
		private const int SELECTION_RECT_BUFFER = 8;
		/// <summary>
		/// Diameter in pixels of each lasso dot. tcDrawSelectionInkDot subtracts half of it so the
		/// dot is centred on its point.
		/// </summary>
		private const int DOTSIZE = 4;
		private const float LASSOPERCENT = 50;
		/// <summary>
		/// Pixel gap between lasso dots. The text-drop handler also uses it as the width of the
		/// window it searches for a space when wrapping text.
		/// </summary>
		private const int DOTSPACING = 10;
		#endregion

		#region Controls

		private Panel lpnlBottom;
		private Panel lpnlMain;
		private Panel lpnlDrawing;
		private Splitter splitter1;
		private Label llblPageMessage;
		private Button lbtnGotoNextPage;
		private Button lbtnGotoPrevPage;
		private TextBox ltxtPageNumber;
		private ToolTip ltoolTipNextPage;
		private ToolTip toolTipPrevPage;
		private DotNetWidgets.DotNetToolbar lobjdotNetToolbarMain;
		private ImageList lobjimageListMain;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnNew;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnOpen;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnSave;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnClose;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnNewPage;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnClear;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnColor;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnPreview;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnEmail;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnUndo;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnRedo;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnSelect;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnInk;

		private System.ComponentModel.IContainer components;

		private DotNetWidgets.DotNetToolbarButtonItem lobjdotNetToolbarBtnErase;
		private ContextMenu lcontextMenuMenu;
		private MenuItem lmenuItemNew;
		private MenuItem lmenuItemOpen;
		private MenuItem lmenuItemSave;
		private MenuItem lmenuItemSaveAs;
		private MenuItem lmenuItemClose;
		private MenuItem lmenuItemNewPage;
		private MenuItem lmenuItemClear;
		private MenuItem lmenuItemSetColor;
		private MenuItem lmenuItemPreview;
		private MenuItem lmenuItemEmail;
		private MenuItem lmenuItemUndo;
		private MenuItem lmenuItemRedo;
		private MenuItem lmenuItemSelect;
		private MenuItem lmenuItemInk;
		private MenuItem lmenuItemErase;
		private MenuItem lmenuItemEdit;
		private MenuItem lmenuItemCut;
		private MenuItem lmenuItemCopy;
		private MenuItem lmenuItemPaste;
		private MenuItem lmenuItemDelete;
		private MenuItem lmenuItemSeperator1;
		private MenuItem lmenuItemSeperator2;
		private MenuItem lmenuItemSeperator3;
		private MenuItem lmenuItemSeperator4;
		private MenuItem lmenuItemSeperator5;
		private MenuItem lmenuItemSeperator6;
		private MenuItem lmenuItemSeperator7;
		private ContextMenu lcontextMenuSubMenu;
		private MenuItem lmenuItemSubCut;
		private MenuItem lmenuItemSubCopy;
		private MenuItem lmenuItemSubPaste;
		private MenuItem lmenuItemSubDelete;

		#endregion

		#region Private Variables

		/// <summary>
		/// Number of pages. Page numbers are 1-based, so page n lives at sArlistPageDetails[n - 1],
		/// and every page-indexed access depends on this staying in step with the list.
		/// </summary>
		private int lintPageCount			= 0;
		private TcMainWindow lobjMainWindow;
		/// <summary>
		/// Attached to lpnlDrawing's window handle. Its Ink holds the strokes of the current page
		/// only.
		/// </summary>
		private InkCollector  sobjInkCollector;
		/// <summary>
		/// TcInkPage objects in page order. Each holds serialized ink text and an image list.
		/// </summary>
		private ArrayList sArlistPageDetails;
		/// <summary>
		/// Current page, 1-based. It is changed only through tcIncPageNumber, tcDecPageNumber and
		/// tcSetPageNumber, or by a reset to 1.
		/// </summary>
		private int sintCurrPage;
		private int sintThisPage;
		/// <summary>
		/// Last mouse position in panel pixels, recorded on every move. Paste uses it as its target
		/// point.
		/// </summary>
		private int sintMousePosition_X;
		private int sintMousePosition_Y;
		/// <summary>
		/// Snapshots of type TcInkPadUndoRedoObject, with the displayed state on top. Undo is
		/// enabled only while more than the page's starting snapshot is present.
		/// </summary>
		private Stack sobjUndoStack;
		private Stack sobjRedoStack;
		/// <summary>
		/// Index of the page that the next PrintPage call renders. It carries across the calls that
		/// make up one print run.
		/// </summary>
		private int sintPrintPages;
		private bool lboolIsSaved				= true;
		private string lstrTitle;
		
		/// <summary>
		/// Set by tcWritePageDataToBuffer to the same list object as sArlistPageDetails, and
		/// exposed through _InkPadPages.
		/// </summary>
		private ArrayList lArstrPages;
		private string sstrCurrFile				= "";

		/// <summary>
		/// Lasso points for the current selection stroke, in panel pixels clamped to the panel
		/// bounds.
		/// </summary>
		private ArrayList sArlistLassoPoints	= null;
		/// <summary>
		/// Selected strokes; null or empty means no selection. tcSetSelection keeps it in step with
		/// srectSelectionRect and the collector's AutoRedraw.
		/// </summary>
		private Strokes	  sstrokesSelectedStrokes = null;
		/// <summary>
		/// Position of the last lasso dot drawn. New dots are laid out in steps of DOTSPACING from
		/// it.
		/// </summary>
		private Point	  sobjLastDrawnLassoDot = Point.Empty;
		/// <summary>
		/// Mouse position at the previous move step while in Move mode. Each step moves the
		/// selection by the difference from it.
		/// </summary>
		private Point	  spointStartMoveLocation = Point.Empty;
		/// <summary>
		/// Selection bounds in panel pixels, or Rectangle.Empty when nothing is selected. Hovering
		/// inside it disables ink collection so a drag can move the selection.
		/// </summary>
		private Rectangle srectSelectionRect    = Rectangle.Empty;
		private Color	  sobjDotEdgeColor      = Color.Blue;
		private Color	  sobjDotColor          = Color.Black;
		private Color	  sobjConnectorColor    = Color.Blue;
		private Pen		  sobjConnectorPen		= null;
		private Pen		  sobjDotEdgePen		= null;
		private Pen		  sobjDotPen			= null;
		/// <summary>
		/// Images captured by the last cut or copy, each stored with its offset from the selected
		/// strokes' top-left point.
		/// </summary>
		private ArrayList sArlistCutImages		= null;
		/// <summary>
		/// Bitmap made from dropped text. It waits here until the next mouse move over the panel
		/// places it.
		/// </summary>
		private Image	  simageDraggedData		= null;
		/// <summary>
		/// Gates all image handling (paint, delete, move, copy, erase) for the current page. It is
		/// set when a page is known to hold images.
		/// </summary>
		private bool	  sboolIsImage			= false;
		/// <summary>
		/// True when the last cut or copy captured images, so that paste recreates them.
		/// </summary>
		private bool	  sboolHasImage			= false;
		/// <summary>
		/// Set by any cut or copy, and cleared on close. It drives whether Paste is enabled.
		/// </summary>
		private bool	  lboolCanPaste			= false;
		private ApplicationMode 
					senumApplicationMode		= ApplicationMode.Ink;
		/// <summary>
		/// One background bitmap per page, built before a preview and cleared after the last page
		/// prints.
		/// </summary>
		private ArrayList sArlistPrintImage		= null;
		/// <summary>
		/// Folder under the working directory that holds page.gif, the background for printed
		/// pages.
		/// </summary>
		private string	path					= null;
		#endregion

		#region Constructor
		public TcInkPad()
		{
			//
			// Required for designer support.
			//
			InitializeComponent();	
			
			// The collector needs the panel's window handle, so it is created only after
			// InitializeComponent has built the panel.
			sobjInkCollector = new InkCollector(lpnlDrawing.Handle);
			sobjInkCollector.Enabled = true;
			sobjInkCollector.Stroke += new InkCollectorStrokeEventHandler(this.sobjInkCollector_Stroke);
			senumApplicationMode = ApplicationMode.Ink;
			tcSetMode(senumApplicationMode);
			// The page list must exist and contain the current page before any code indexes
			// sArlistPageDetails[sintCurrPage - 1], as tcAddToUndoStack does at the end of this
			// constructor.
			sArlistPageDetails = new ArrayList();
			lintPageCount = 1;
			sintCurrPage = 1;
			ltxtPageNumber.Text= "1";
			
			//set Page navigation button status
			tcSetNavButtons();
			//set Title
			tcSetTitle();
			//set Total Pages
			tcSetTotalPages(lintPageCount);

			sArlistCutImages	 = new ArrayList();

			sobjUndoStack = new Stack();
			sobjRedoStack = new Stack();

			sArlistPrintImage = new ArrayList();
			// page.gif is looked up relative to the process's current directory at construction
			// time, not relative to the executable.
			path			   = Path.Combine(Path.Combine(Environment.CurrentDirectory, "Config"), "Images");

			//Create First Page
			TcInkPage	lobjTcInkPage = new TcInkPage();
			// The first page is numbered 1 to match sintCurrPage. The list index it goes into is
			// page number minus one.
			lobjTcInkPage._PageNo = sintCurrPage;
			sArlistPageDetails.Add(lobjTcInkPage);

			#region LassoEvent Initialisation
			sArlistLassoPoints		= new ArrayList();
			sstrokesSelectedStrokes	= null;
			srectSelectionRect		= new Rectangle();
			// The dashed connector pen draws both the lasso connector colour and the selection
			// rectangle painted in lpnlDrawing_Paint.
			sobjConnectorPen		= new Pen(sobjConnectorColor);
			sobjConnectorPen.DashStyle		= DashStyle.Dash;
			sobjDotEdgePen			= new Pen(sobjDotEdgeColor);
			sobjDotPen				= new Pen(sobjDotColor);
			#endregion

			//Add to undo stack
			tcAddToUndoStack();
		}
		#endregion

		#region Component Destructor
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Win Designer

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcInkPad));
			this.lmenuItemNew = new System.Windows.Forms.MenuItem();
			this.lmenuItemOpen = new System.Windows.Forms.MenuItem();
			this.lmenuItemSave = new System.Windows.Forms.MenuItem();
			this.lmenuItemClose = new System.Windows.Forms.MenuItem();
			this.lmenuItemNewPage = new System.Windows.Forms.MenuItem();
			this.lmenuItemClear = new System.Windows.Forms.MenuItem();
			this.lmenuItemSetColor = new System.Windows.Forms.MenuItem();
			this.lmenuItemPreview = new System.Windows.Forms.MenuItem();
			this.lmenuItemEmail = new System.Windows.Forms.MenuItem();
			this.lmenuItemUndo = new System.Windows.Forms.MenuItem();
			this.lmenuItemRedo = new System.Windows.Forms.MenuItem();
			this.lcontextMenuMenu = new System.Windows.Forms.ContextMenu();
			this.lmenuItemSaveAs = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator1 = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator2 = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator3 = new System.Windows.Forms.MenuItem();
			this.lmenuItemSelect = new System.Windows.Forms.MenuItem();
			this.lmenuItemInk = new System.Windows.Forms.MenuItem();
			this.lmenuItemErase = new System.Windows.Forms.MenuItem();
			this.lmenuItemEdit = new System.Windows.Forms.MenuItem();
			this.lmenuItemCut = new System.Windows.Forms.MenuItem();
			this.lmenuItemCopy = new System.Windows.Forms.MenuItem();
			this.lmenuItemPaste = new System.Windows.Forms.MenuItem();
			this.lmenuItemDelete = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator4 = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator5 = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator6 = new System.Windows.Forms.MenuItem();
			this.lmenuItemSeperator7 = new System.Windows.Forms.MenuItem();
			this.lobjimageListMain = new System.Windows.Forms.ImageList(this.components);
			this.lpnlBottom = new System.Windows.Forms.Panel();
			this.llblPageMessage = new System.Windows.Forms.Label();
			this.lbtnGotoNextPage = new System.Windows.Forms.Button();
			this.lbtnGotoPrevPage = new System.Windows.Forms.Button();
			this.ltxtPageNumber = new System.Windows.Forms.TextBox();
			this.lpnlMain = new System.Windows.Forms.Panel();
			this.lpnlDrawing = new System.Windows.Forms.Panel();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.lobjdotNetToolbarMain = new DotNetWidgets.DotNetToolbar();
			this.lobjdotNetToolbarBtnNew = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnOpen = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnSave = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnClose = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnPreview = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnEmail = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnUndo = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnRedo = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnNewPage = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnClear = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnErase = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnColor = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnInk = new DotNetWidgets.DotNetToolbarButtonItem();
			this.lobjdotNetToolbarBtnSelect = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltoolTipNextPage = new System.Windows.Forms.ToolTip(this.components);
			this.toolTipPrevPage = new System.Windows.Forms.ToolTip(this.components);
			this.lcontextMenuSubMenu = new System.Windows.Forms.ContextMenu();
			this.lmenuItemSubCut = new System.Windows.Forms.MenuItem();
			this.lmenuItemSubCopy = new System.Windows.Forms.MenuItem();
			this.lmenuItemSubPaste = new System.Windows.Forms.MenuItem();
			this.lmenuItemSubDelete = new System.Windows.Forms.MenuItem();
			this.lpnlBottom.SuspendLayout();
			this.lpnlMain.SuspendLayout();
			this.lpnlDrawing.SuspendLayout();
			this.SuspendLayout();
			// 
			// lmenuItemNew
			// 
			this.lmenuItemNew.Index = 0;
			this.lmenuItemNew.Text = "New";
			this.lmenuItemNew.Click += new System.EventHandler(this.lmenuItemNew_Click);
			// 
			// lmenuItemOpen
			// 
			this.lmenuItemOpen.Index = 1;
			this.lmenuItemOpen.Text = "Open...";
			this.lmenuItemOpen.Click += new System.EventHandler(this.lmenuItemOpen_Click);
			// 
			// lmenuItemSave
			// 
			this.lmenuItemSave.Enabled = false;
			this.lmenuItemSave.Index = 2;
			this.lmenuItemSave.Text = "Save";
			this.lmenuItemSave.Click += new System.EventHandler(this.lmenuItemSave_Click);
			// 
			// lmenuItemClose
			// 
			this.lmenuItemClose.Index = 4;
			this.lmenuItemClose.Text = "Close";
			this.lmenuItemClose.Click += new System.EventHandler(this.lmenuItemClose_Click);
			// 
			// lmenuItemNewPage
			// 
			this.lmenuItemNewPage.Index = 6;
			this.lmenuItemNewPage.ShowShortcut = false;
			this.lmenuItemNewPage.Text = "New Page";
			this.lmenuItemNewPage.Click += new System.EventHandler(this.lmenuItemNewPage_Click);
			// 
			// lmenuItemClear
			// 
			this.lmenuItemClear.Enabled = false;
			this.lmenuItemClear.Index = 7;
			this.lmenuItemClear.Text = "Clear";
			this.lmenuItemClear.Click += new System.EventHandler(this.lmenuItemClear_Click);
			// 
			// lmenuItemSetColor
			// 
			this.lmenuItemSetColor.Index = 9;
			this.lmenuItemSetColor.Text = "Set Color";
			this.lmenuItemSetColor.Click += new System.EventHandler(this.lmenuItemSetColor_Click);
			// 
			// lmenuItemPreview
			// 
			this.lmenuItemPreview.Index = 16;
			this.lmenuItemPreview.Text = "Preview";
			this.lmenuItemPreview.Click += new System.EventHandler(this.lmenuItemPreview_Click);
			// 
			// lmenuItemEmail
			// 
			this.lmenuItemEmail.Index = 18;
			this.lmenuItemEmail.Text = "Email";
			this.lmenuItemEmail.Click += new System.EventHandler(this.lmenuItemEmail_Click);
			// 
			// lmenuItemUndo
			// 
			this.lmenuItemUndo.Enabled = false;
			this.lmenuItemUndo.Index = 20;
			this.lmenuItemUndo.Text = "Undo";
			this.lmenuItemUndo.Click += new System.EventHandler(this.lmenuItemUndo_Click);
			// 
			// lmenuItemRedo
			// 
			this.lmenuItemRedo.Enabled = false;
			this.lmenuItemRedo.Index = 21;
			this.lmenuItemRedo.Text = "Redo";
			this.lmenuItemRedo.Click += new System.EventHandler(this.lmenuItemRedo_Click);
			// 
			// lcontextMenuMenu
			// 
			this.lcontextMenuMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.lmenuItemNew,
																							 this.lmenuItemOpen,
																							 this.lmenuItemSave,
																							 this.lmenuItemSaveAs,
																							 this.lmenuItemClose,
																							 this.lmenuItemSeperator1,
																							 this.lmenuItemNewPage,
																							 this.lmenuItemClear,
																							 this.lmenuItemSeperator2,
																							 this.lmenuItemSetColor,
																							 this.lmenuItemSeperator3,
																							 this.lmenuItemSelect,
																							 this.lmenuItemInk,
																							 this.lmenuItemErase,
																							 this.lmenuItemEdit,
																							 this.lmenuItemSeperator4,
																							 this.lmenuItemPreview,
																							 this.lmenuItemSeperator5,
																							 this.lmenuItemEmail,
																							 this.lmenuItemSeperator6,
																							 this.lmenuItemUndo,
																							 this.lmenuItemRedo,
																							 this.lmenuItemSeperator7});
			this.lcontextMenuMenu.Popup += new System.EventHandler(this.lmenuItemEdit_Popup);
			// 
			// lmenuItemSaveAs
			// 
			this.lmenuItemSaveAs.Enabled = false;
			this.lmenuItemSaveAs.Index = 3;
			this.lmenuItemSaveAs.Text = "Save As...";
			this.lmenuItemSaveAs.Click += new System.EventHandler(this.lmenuItemSaveAs_Click);
			// 
			// lmenuItemSeperator1
			// 
			this.lmenuItemSeperator1.Index = 5;
			this.lmenuItemSeperator1.Text = "-";
			// 
			// lmenuItemSeperator2
			// 
			this.lmenuItemSeperator2.Index = 8;
			this.lmenuItemSeperator2.Text = "-";
			// 
			// lmenuItemSeperator3
			// 
			this.lmenuItemSeperator3.Index = 10;
			this.lmenuItemSeperator3.Text = "-";
			// 
			// lmenuItemSelect
			// 
			this.lmenuItemSelect.Index = 11;
			this.lmenuItemSelect.Text = "Select";
			this.lmenuItemSelect.Click += new System.EventHandler(this.lmenuItemSelect_Click);
			// 
			// lmenuItemInk
			// 
			this.lmenuItemInk.Index = 12;
			this.lmenuItemInk.Text = "Ink";
			this.lmenuItemInk.Click += new System.EventHandler(this.lmenuItemInk_Click);
			// 
			// lmenuItemErase
			// 
			this.lmenuItemErase.Index = 13;
			this.lmenuItemErase.Text = "Erase";
			this.lmenuItemErase.Click += new System.EventHandler(this.lmenuItemErase_Click);
			// 
			// lmenuItemEdit
			// 
			this.lmenuItemEdit.Index = 14;
			this.lmenuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						   this.lmenuItemCut,
																						   this.lmenuItemCopy,
																						   this.lmenuItemPaste,
																						   this.lmenuItemDelete});
			this.lmenuItemEdit.Text = "Edit";
			// 
			// lmenuItemCut
			// 
			this.lmenuItemCut.Index = 0;
			this.lmenuItemCut.MdiList = true;
			this.lmenuItemCut.Text = "Cut";
			this.lmenuItemCut.Click += new System.EventHandler(this.lmenuItemCut_Click);
			// 
			// lmenuItemCopy
			// 
			this.lmenuItemCopy.Index = 1;
			this.lmenuItemCopy.Text = "Copy";
			this.lmenuItemCopy.Click += new System.EventHandler(this.lmenuItemCopy_Click);
			// 
			// lmenuItemPaste
			// 
			this.lmenuItemPaste.Index = 2;
			this.lmenuItemPaste.Text = "Paste";
			this.lmenuItemPaste.Click += new System.EventHandler(this.lmenuItemPaste_Click);
			// 
			// lmenuItemDelete
			// 
			this.lmenuItemDelete.Index = 3;
			this.lmenuItemDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.lmenuItemDelete.ShowShortcut = false;
			this.lmenuItemDelete.Text = "Delete";
			this.lmenuItemDelete.Visible = false;
			this.lmenuItemDelete.Click += new System.EventHandler(this.lmenuItemDelete_Click);
			// 
			// lmenuItemSeperator4
			// 
			this.lmenuItemSeperator4.Index = 15;
			this.lmenuItemSeperator4.Text = "-";
			// 
			// lmenuItemSeperator5
			// 
			this.lmenuItemSeperator5.Index = 17;
			this.lmenuItemSeperator5.Text = "-";
			// 
			// lmenuItemSeperator6
			// 
			this.lmenuItemSeperator6.Index = 19;
			this.lmenuItemSeperator6.Text = "-";
			// 
			// lmenuItemSeperator7
			// 
			this.lmenuItemSeperator7.Index = 22;
			this.lmenuItemSeperator7.Text = "-";
			// 
			// lobjimageListMain
			// 
			this.lobjimageListMain.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjimageListMain.ImageSize = new System.Drawing.Size(16, 16);
			this.lobjimageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjimageListMain.ImageStream")));
			this.lobjimageListMain.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lpnlBottom
			// 
			this.lpnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.llblPageMessage,
																					 this.lbtnGotoNextPage,
																					 this.lbtnGotoPrevPage,
																					 this.ltxtPageNumber});
			this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlBottom.Location = new System.Drawing.Point(0, 320);
			this.lpnlBottom.Name = "lpnlBottom";
			this.lpnlBottom.Size = new System.Drawing.Size(720, 24);
			this.lpnlBottom.TabIndex = 1;
			// 
			// llblPageMessage
			// 
			this.llblPageMessage.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.llblPageMessage.Location = new System.Drawing.Point(652, 5);
			this.llblPageMessage.Name = "llblPageMessage";
			this.llblPageMessage.Size = new System.Drawing.Size(40, 16);
			this.llblPageMessage.TabIndex = 16;
			// 
			// lbtnGotoNextPage
			// 
			this.lbtnGotoNextPage.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbtnGotoNextPage.Enabled = false;
			this.lbtnGotoNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnGotoNextPage.ForeColor = System.Drawing.SystemColors.Control;
			this.lbtnGotoNextPage.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnGotoNextPage.Image")));
			this.lbtnGotoNextPage.Location = new System.Drawing.Point(696, 4);
			this.lbtnGotoNextPage.Name = "lbtnGotoNextPage";
			this.lbtnGotoNextPage.Size = new System.Drawing.Size(24, 16);
			this.lbtnGotoNextPage.TabIndex = 13;
			this.ltoolTipNextPage.SetToolTip(this.lbtnGotoNextPage, "Next Page");
			this.lbtnGotoNextPage.Click += new System.EventHandler(this.lbtnGotoNextPage_Click);
			// 
			// lbtnGotoPrevPage
			// 
			this.lbtnGotoPrevPage.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbtnGotoPrevPage.Enabled = false;
			this.lbtnGotoPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnGotoPrevPage.ForeColor = System.Drawing.SystemColors.Control;
			this.lbtnGotoPrevPage.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnGotoPrevPage.Image")));
			this.lbtnGotoPrevPage.Location = new System.Drawing.Point(584, 5);
			this.lbtnGotoPrevPage.Name = "lbtnGotoPrevPage";
			this.lbtnGotoPrevPage.Size = new System.Drawing.Size(24, 16);
			this.lbtnGotoPrevPage.TabIndex = 12;
			this.toolTipPrevPage.SetToolTip(this.lbtnGotoPrevPage, "Previous Page");
			this.lbtnGotoPrevPage.Click += new System.EventHandler(this.lbtnGotoPrevPage_Click);
			// 
			// ltxtPageNumber
			// 
			this.ltxtPageNumber.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.ltxtPageNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ltxtPageNumber.Location = new System.Drawing.Point(616, 2);
			this.ltxtPageNumber.Name = "ltxtPageNumber";
			this.ltxtPageNumber.Size = new System.Drawing.Size(32, 20);
			this.ltxtPageNumber.TabIndex = 11;
			this.ltxtPageNumber.Text = "1";
			this.ltxtPageNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.ltxtPageNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ltxtPageNumber_KeyPress);
			// 
			// lpnlMain
			// 
			this.lpnlMain.AutoScroll = true;
			this.lpnlMain.BackColor = System.Drawing.SystemColors.Desktop;
			this.lpnlMain.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.lpnlDrawing});
			this.lpnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlMain.Location = new System.Drawing.Point(0, 26);
			this.lpnlMain.Name = "lpnlMain";
			this.lpnlMain.Size = new System.Drawing.Size(720, 294);
			this.lpnlMain.TabIndex = 2;
			this.lpnlMain.Resize += new System.EventHandler(this.lpnlMain_Resize);
			// 
			// lpnlDrawing
			// 
			this.lpnlDrawing.AllowDrop = true;
			this.lpnlDrawing.BackColor = System.Drawing.SystemColors.Desktop;
			this.lpnlDrawing.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("lpnlDrawing.BackgroundImage")));
			this.lpnlDrawing.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.splitter1});
			this.lpnlDrawing.Location = new System.Drawing.Point(8, 8);
			this.lpnlDrawing.Name = "lpnlDrawing";
			this.lpnlDrawing.Size = new System.Drawing.Size(750, 1016);
			this.lpnlDrawing.TabIndex = 0;
			this.lpnlDrawing.Click += new System.EventHandler(this.lpnlDrawing_Click);
			this.lpnlDrawing.DragEnter += new System.Windows.Forms.DragEventHandler(this.lpnlDrawing_DragEnter);
			this.lpnlDrawing.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lpnlDrawing_MouseUp);
			this.lpnlDrawing.Paint += new System.Windows.Forms.PaintEventHandler(this.lpnlDrawing_Paint);
			this.lpnlDrawing.DragDrop += new System.Windows.Forms.DragEventHandler(this.lpnlDrawing_DragDrop);
			this.lpnlDrawing.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lpnlDrawing_MouseMove);
			this.lpnlDrawing.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lpnlDrawing_MouseDown);
			// 
			// splitter1
			// 
			this.splitter1.BackColor = System.Drawing.SystemColors.Desktop;
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.splitter1.Size = new System.Drawing.Size(3, 1016);
			this.splitter1.TabIndex = 0;
			this.splitter1.TabStop = false;
			// 
			// lobjdotNetToolbarMain
			// 
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnNew);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnOpen);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnSave);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnClose);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnPreview);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnEmail);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnUndo);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnRedo);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnNewPage);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnClear);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnErase);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnColor);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnInk);
			this.lobjdotNetToolbarMain.Buttons.Add(this.lobjdotNetToolbarBtnSelect);
			this.lobjdotNetToolbarMain.ContextMenu = this.lcontextMenuMenu;
			this.lobjdotNetToolbarMain.ImageList = this.lobjimageListMain;
			this.lobjdotNetToolbarMain.MenuProvider = null;
			this.lobjdotNetToolbarMain.Name = "lobjdotNetToolbarMain";
			this.lobjdotNetToolbarMain.Size = new System.Drawing.Size(720, 26);
			this.lobjdotNetToolbarMain.TabIndex = 0;
			// 
			// lobjdotNetToolbarBtnNew
			// 
			this.lobjdotNetToolbarBtnNew.ImageIndex = 1;
			this.lobjdotNetToolbarBtnNew.MenuInvoke = this.lmenuItemNew;
			this.lobjdotNetToolbarBtnNew.ToolTipText = "New Note";
			// 
			// lobjdotNetToolbarBtnOpen
			// 
			this.lobjdotNetToolbarBtnOpen.ImageIndex = 5;
			this.lobjdotNetToolbarBtnOpen.MenuInvoke = this.lmenuItemOpen;
			this.lobjdotNetToolbarBtnOpen.ToolTipText = "Open Note";
			// 
			// lobjdotNetToolbarBtnSave
			// 
			this.lobjdotNetToolbarBtnSave.DropDown = true;
			this.lobjdotNetToolbarBtnSave.Enabled = false;
			this.lobjdotNetToolbarBtnSave.ImageIndex = 2;
			this.lobjdotNetToolbarBtnSave.MenuInvoke = this.lmenuItemSave;
			this.lobjdotNetToolbarBtnSave.ToolTipText = "Save Note";
			// 
			// lobjdotNetToolbarBtnClose
			// 
			this.lobjdotNetToolbarBtnClose.ImageIndex = 0;
			this.lobjdotNetToolbarBtnClose.MenuInvoke = this.lmenuItemClose;
			this.lobjdotNetToolbarBtnClose.ToolTipText = "Close Note";
			// 
			// lobjdotNetToolbarBtnPreview
			// 
			this.lobjdotNetToolbarBtnPreview.BeginGroup = true;
			this.lobjdotNetToolbarBtnPreview.ImageIndex = 6;
			this.lobjdotNetToolbarBtnPreview.MenuInvoke = this.lmenuItemPreview;
			this.lobjdotNetToolbarBtnPreview.ToolTipText = "Print Preview";
			// 
			// lobjdotNetToolbarBtnEmail
			// 
			this.lobjdotNetToolbarBtnEmail.BeginGroup = true;
			this.lobjdotNetToolbarBtnEmail.ImageIndex = 7;
			this.lobjdotNetToolbarBtnEmail.MenuInvoke = this.lmenuItemEmail;
			this.lobjdotNetToolbarBtnEmail.ToolTipText = "Email";
			// 
			// lobjdotNetToolbarBtnUndo
			// 
			this.lobjdotNetToolbarBtnUndo.BeginGroup = true;
			this.lobjdotNetToolbarBtnUndo.Enabled = false;
			this.lobjdotNetToolbarBtnUndo.ImageIndex = 3;
			this.lobjdotNetToolbarBtnUndo.MenuInvoke = this.lmenuItemUndo;
			this.lobjdotNetToolbarBtnUndo.ToolTipText = "Undo";
			// 
			// lobjdotNetToolbarBtnRedo
			// 
			this.lobjdotNetToolbarBtnRedo.Enabled = false;
			this.lobjdotNetToolbarBtnRedo.ImageIndex = 4;
			this.lobjdotNetToolbarBtnRedo.MenuInvoke = this.lmenuItemRedo;
			this.lobjdotNetToolbarBtnRedo.ToolTipText = "Redo";
			// 
			// lobjdotNetToolbarBtnNewPage
			// 
			this.lobjdotNetToolbarBtnNewPage.BeginGroup = true;
			this.lobjdotNetToolbarBtnNewPage.ImageIndex = 10;
			this.lobjdotNetToolbarBtnNewPage.MenuInvoke = this.lmenuItemNewPage;
			this.lobjdotNetToolbarBtnNewPage.ToolTipText = " Add New Page";
			// 
			// lobjdotNetToolbarBtnClear
			// 
			this.lobjdotNetToolbarBtnClear.Enabled = false;
			this.lobjdotNetToolbarBtnClear.ImageIndex = 8;
			this.lobjdotNetToolbarBtnClear.MenuInvoke = this.lmenuItemClear;
			this.lobjdotNetToolbarBtnClear.ToolTipText = "Clear Page";
			// 
			// lobjdotNetToolbarBtnErase
			// 
			this.lobjdotNetToolbarBtnErase.ImageIndex = 13;
			this.lobjdotNetToolbarBtnErase.MenuInvoke = this.lmenuItemErase;
			this.lobjdotNetToolbarBtnErase.ToolTipText = "Erase Stroke";
			// 
			// lobjdotNetToolbarBtnColor
			// 
			this.lobjdotNetToolbarBtnColor.BeginGroup = true;
			this.lobjdotNetToolbarBtnColor.ImageIndex = 9;
			this.lobjdotNetToolbarBtnColor.MenuInvoke = this.lmenuItemSetColor;
			this.lobjdotNetToolbarBtnColor.ToolTipText = "Color Selection";
			// 
			// lobjdotNetToolbarBtnInk
			// 
			this.lobjdotNetToolbarBtnInk.BeginGroup = true;
			this.lobjdotNetToolbarBtnInk.ImageIndex = 12;
			this.lobjdotNetToolbarBtnInk.MenuInvoke = this.lmenuItemInk;
			this.lobjdotNetToolbarBtnInk.ToolTipText = "Ink";
			// 
			// lobjdotNetToolbarBtnSelect
			// 
			this.lobjdotNetToolbarBtnSelect.ImageIndex = 11;
			this.lobjdotNetToolbarBtnSelect.MenuInvoke = this.lmenuItemSelect;
			this.lobjdotNetToolbarBtnSelect.ToolTipText = "Lasso";
			// 
			// ltoolTipNextPage
			// 
			this.ltoolTipNextPage.ShowAlways = true;
			// 
			// toolTipPrevPage
			// 
			this.toolTipPrevPage.ShowAlways = true;
			// 
			// lcontextMenuSubMenu
			// 
			this.lcontextMenuSubMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								this.lmenuItemSubCut,
																								this.lmenuItemSubCopy,
																								this.lmenuItemSubPaste,
																								this.lmenuItemSubDelete});
			this.lcontextMenuSubMenu.Popup += new System.EventHandler(this.lcontextMenuSubMenu_Popup);
			// 
			// lmenuItemSubCut
			// 
			this.lmenuItemSubCut.Index = 0;
			this.lmenuItemSubCut.Text = "Cut";
			this.lmenuItemSubCut.Click += new System.EventHandler(this.lmenuItemCut_Click);
			// 
			// lmenuItemSubCopy
			// 
			this.lmenuItemSubCopy.Index = 1;
			this.lmenuItemSubCopy.Text = "Copy";
			this.lmenuItemSubCopy.Click += new System.EventHandler(this.lmenuItemCopy_Click);
			// 
			// lmenuItemSubPaste
			// 
			this.lmenuItemSubPaste.Index = 2;
			this.lmenuItemSubPaste.Text = "Paste";
			this.lmenuItemSubPaste.Click += new System.EventHandler(this.lmenuItemPaste_Click);
			// 
			// lmenuItemSubDelete
			// 
			this.lmenuItemSubDelete.Index = 3;
			this.lmenuItemSubDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
			this.lmenuItemSubDelete.ShowShortcut = false;
			this.lmenuItemSubDelete.Text = "Delete";
			this.lmenuItemSubDelete.Click += new System.EventHandler(this.lmenuItemDelete_Click);
			// 
			// TcInkPad
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlMain,
																		  this.lpnlBottom,
																		  this.lobjdotNetToolbarMain});
			this.Name = "TcInkPad";
			this.Size = new System.Drawing.Size(720, 344);
			this.lpnlBottom.ResumeLayout(false);
			this.lpnlMain.ResumeLayout(false);
			this.lpnlDrawing.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Events

		#region Save,Save As,Open,Close,Preview,Options,Email,Undo,Redo,New,Clear,Color,Erase,Ink,Select,Delete
		
		/// <summary>
		/// This event New shortnote is selected 
		/// </summary>
		private void lmenuItemNew_Click(object sender, System.EventArgs e)
		{	
			// Asks the operation manager to open a new note named Untitled. This control builds no
			// pages itself here.
			TcManagerOperation.Instance()
				.tcRequestOpenShortNote("","Untitled",true);
			
		}
		private void lmenuItemOpen_Click(object sender, System.EventArgs e)
		{
			// Opens the file-management window without blocking, passing the main window, which
			// must already be set through tcSetReference.
			ALVAZA.TcFileManage lobjInterface= new ALVAZA.TcFileManage(3,lobjMainWindow);
			lobjInterface.Show();
		}

		/// <summary>
		/// Saves only when the handler reports pending changes. An Untitled note first gets the
		/// naming dialog. If the name is still Untitled after it, for example when the dialog is
		/// dismissed, the second check skips the save.
		/// </summary>
		private void lmenuItemSave_Click(object sender, System.EventArgs e)
		{
			if(TcHandlerShortNotes.Instance()._IsSaveNeeded)
			{
				if(TcHandlerShortNotes.Instance()._CurrentFileName=="Untitled")
				{
					ALVAZA.TcNewShortNote lobjSaveDialog= new 
						ALVAZA.TcNewShortNote();
					lobjSaveDialog.ShowDialog();
				}
				if(TcHandlerShortNotes.Instance()._CurrentFileName!="Untitled")
				{
					TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
					TcHandlerShortNotes.Instance()._IsSaveNeeded=false;
					lobjMainWindow.tcSetInterface(MODE.NOTESAVED);
				}
			}
		}

		/// <summary>
		/// Always shows the naming dialog and then saves to whatever path the handler holds
		/// afterwards, marking the note saved.
		/// </summary>
		private void lmenuItemSaveAs_Click(object sender, System.EventArgs e)
		{
			string lstrPrevFileName					= TcHandlerShortNotes.Instance()._CurrentFileName;
			ALVAZA.TcNewShortNote
						lobjSaveDialog				= new 
				ALVAZA.TcNewShortNote();
			lobjSaveDialog.ShowDialog();			
			TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
			TcHandlerShortNotes.Instance()._IsSaveNeeded=false;
			lobjMainWindow.tcSetInterface(MODE.NOTESAVED);			
		}

		/// <summary>
		/// tcCloseConfirm returns OK or Cancel when nothing is unsaved, and Yes, No or Cancel
		/// otherwise. OK and No close without saving; Yes names the note if it is still Untitled,
		/// saves, then closes; Cancel does nothing.
		/// </summary>
		private void lmenuItemClose_Click(object sender, System.EventArgs e)
		{
			DialogResult tobjResult=tcCloseConfirm();
			if(tobjResult==DialogResult.OK || tobjResult==DialogResult.No)
			{
				TcHandlerShortNotes.Instance().tcCloseMe();		
				TcManagerOperation.Instance().tcInformShortNoteOpen(false);
			}					
			else if(tobjResult==DialogResult.Yes)
			{
				if(TcHandlerShortNotes.Instance()._CurrentFileName=="Untitled")
				{
					ALVAZA.TcNewShortNote lobjSaveDialog= new 
						ALVAZA.TcNewShortNote();
					lobjSaveDialog.ShowDialog();
				}
	
				TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
				TcHandlerShortNotes.Instance().tcCloseMe();		
				TcManagerOperation.Instance().tcInformShortNoteOpen(false);

			}
		}

		/// <summary>
		/// The current page's ink must be written out before the page number changes, because
		/// tcWritePageDataToBuffer writes into the slot of sintCurrPage. The undo history belongs
		/// to a single page, so it is reset.
		/// </summary>
		private void lmenuItemNewPage_Click(object sender, System.EventArgs e)
		{
			sboolIsImage = false;
			lintPageCount ++;
			tcWritePageDataToBuffer();
			sobjUndoStack.Clear();
			sobjRedoStack.Clear();

			tcIncPageNumber();
			tcInitDrawingArea();
			tcSetTotalPages(lintPageCount);

			tcSetNavButtons();

			senumApplicationMode = ApplicationMode.Ink;
			
			TcInkPage lobjTcInkPage = new TcInkPage();
			lobjTcInkPage._PageNo = sintCurrPage;
			// The new page is inserted directly after the page being left. From page 2 of 3,
			// sintCurrPage becomes 3, the new page goes to index 2, and the old third page moves
			// to index 3.
			sArlistPageDetails.Insert(lobjTcInkPage._PageNo-1, lobjTcInkPage);
			tcSetMode(senumApplicationMode);
			// Takes the base snapshot of the new, empty page.
			tcAddToUndoStack();			
		}

		/// <summary>
		/// Removes both the strokes and the images of the current page. It then records an undo
		/// snapshot and marks the note unsaved, enabling both save commands.
		/// </summary>
		private void lmenuItemClear_Click(object sender, System.EventArgs e)
		{
			tcInitDrawingArea();
			TcInkPage lobjCurrentPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
			lobjCurrentPage._ImageData.Clear();
			senumApplicationMode = ApplicationMode.Ink;
			tcSetMode(senumApplicationMode);
			tcAddToUndoStack();
			sboolIsImage		= false;
			_IsSaved			= false;
			lobjdotNetToolbarBtnSave.Enabled = true;
			lmenuItemSave.Enabled = true;
			lmenuItemSaveAs.Enabled = true;
		}

		private void lmenuItemSetColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog lobjcolorDialog = new ColorDialog();
			lobjcolorDialog.AllowFullOpen = false;
			// Only the collector's default attributes change, so the new colour applies to strokes
			// drawn from now on and existing strokes keep theirs.
			if(lobjcolorDialog.ShowDialog() == DialogResult.OK)
				sobjInkCollector.DefaultDrawingAttributes.Color = lobjcolorDialog.Color;
		}

		private void lmenuItemPreview_Click(object sender, System.EventArgs e)
		{
			// Printing restarts at the first page. The current page is written to the buffer first
			// so its latest ink is printed, and the background bitmaps for all pages are built
			// before the dialog requests any page.
			sintPrintPages = 0;
			tcWritePageDataToBuffer();
			tcDrawPrintImage();
			PrintDocument lobjprintDocument = new PrintDocument();
			lobjprintDocument.PrintPage += new PrintPageEventHandler(lprintDocumentPrintDoc_PrintPage);
			PrintPreviewDialog lobjprintPreviewDialog = new PrintPreviewDialog();
			lobjprintPreviewDialog.Document = lobjprintDocument;
			lobjprintPreviewDialog.ShowDialog();
		}

		private void lmenuItemEmail_Click(object sender, System.EventArgs e)
		{
			ALVAZA.TcEmailClientDialog	lobjClientDialog;
			
			// The email dialog is given the path of the current note file, as held by the handler.
			lobjClientDialog=new ALVAZA.TcEmailClientDialog(
				TcHandlerShortNotes.Instance()._CurrentFilePath);
			lobjClientDialog.ShowDialog(lobjMainWindow);	
		}

		/// <summary>
		/// Undo moves the displayed snapshot to the redo stack and shows the snapshot beneath it.
		/// For example, with [base, A, B] showing B, B goes to redo and A is shown, leaving [base,
		/// A]. Peek leaves A on top because it is now the displayed state.
		/// </summary>
		private void lmenuItemUndo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Clearing the selection first restores AutoRedraw and empties the selection
				// rectangle before the ink is swapped out.
				tcSetSelection(null);
				TcInkPadUndoRedoObject tundoobject = (TcInkPadUndoRedoObject)sobjUndoStack.Pop();

				//Add to RedoStack
				sobjRedoStack.Push(tundoobject);

				TcInkPadUndoRedoObject tundoobject1 = (TcInkPadUndoRedoObject)sobjUndoStack.Peek();

				// Clones are displayed so that later edits to the collector's ink cannot change
				// the snapshot stored on the stack.
				Ink tobjInk = tundoobject1._UndoInk.Clone();
				ArrayList tArlistImages =(ArrayList) tundoobject1._UndoImages.Clone();
				tcReplaceInk(tobjInk,tArlistImages);

				//Enable Undo/Redo buttons
				lobjdotNetToolbarBtnUndo.Enabled = (sobjUndoStack.Count > 1);
				lmenuItemUndo.Enabled = lobjdotNetToolbarBtnUndo.Enabled;
				lobjdotNetToolbarBtnRedo.Enabled = (sobjRedoStack.Count > 0);
				lmenuItemRedo.Enabled = (sobjUndoStack.Count > 0);
				
				//to save changes
				TcHandlerShortNotes.Instance()._IsSaveNeeded = true;
				lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);				
			}
			catch(Exception e1)
			{
				MessageBox.Show("Error occurs during undo","Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}					
		}

		/// <summary>
		/// Redo shows a clone of the popped snapshot and then pushes that snapshot back onto undo,
		/// so it becomes the displayed top again.
		/// </summary>
		private void lmenuItemRedo_Click(object sender, System.EventArgs e)
		{
			try
			{
				TcInkPadUndoRedoObject tundoobject = (TcInkPadUndoRedoObject)sobjRedoStack.Pop();
				
				Ink tobjInk = tundoobject._UndoInk.Clone();
				ArrayList tArlistImages =(ArrayList) tundoobject._UndoImages.Clone();
				tcReplaceInk(tobjInk,tArlistImages);
				sobjUndoStack.Push(tundoobject);

				//Enable Undo/Redo buttons
				lobjdotNetToolbarBtnUndo.Enabled = (sobjUndoStack.Count > 1);
				lmenuItemUndo.Enabled = (sobjUndoStack.Count > 1);
				lobjdotNetToolbarBtnRedo.Enabled = (sobjRedoStack.Count > 0);
				lmenuItemRedo.Enabled = (sobjRedoStack.Count > 0);

				//to save changes
				TcHandlerShortNotes.Instance()._IsSaveNeeded = true;
				lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);								
			}
			catch(Exception e1)
			{   
				MessageBox.Show("Error occurs during redo","Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}		
		}

		private void lmenuItemSelect_Click(object sender, System.EventArgs e)
		{
			if(ApplicationMode.Selection  != senumApplicationMode)
			{
				senumApplicationMode = ApplicationMode.Selection;
				tcSetMode(senumApplicationMode);
				tcSetSelection(null);
				// The handler is removed and then added so it is attached exactly once, even if
				// erase mode had already attached it.
				sobjInkCollector.NewPackets -= new InkCollectorNewPacketsEventHandler(this.sobjInkCollector_NewPackets);
				sobjInkCollector.NewPackets += new InkCollectorNewPacketsEventHandler(this.sobjInkCollector_NewPackets);
			}
		}

		private void lmenuItemInk_Click(object sender, System.EventArgs e)
		{
			if(ApplicationMode.Ink != senumApplicationMode)
			{
				senumApplicationMode = ApplicationMode.Ink;
				tcSetMode(senumApplicationMode);
				tcSetSelection(null);							
				// Ink mode needs no packet handling. AutoRedraw is turned back on so the collector
				// draws its strokes itself again.
				sobjInkCollector.NewPackets -= new InkCollectorNewPacketsEventHandler(this.sobjInkCollector_NewPackets);
				if(!sobjInkCollector.AutoRedraw)
					sobjInkCollector.AutoRedraw = true;
			}
		}

		private void lmenuItemErase_Click(object sender, System.EventArgs e)
		{
			if(ApplicationMode.StrokeErase != senumApplicationMode)
			{
				senumApplicationMode = ApplicationMode.StrokeErase;
				tcSetMode(senumApplicationMode);
				tcSetSelection(null);	
				Cursor = Cursors.Default;
				// Same single-attachment pattern as in selection mode. The packet handler is what
				// performs the erasing.
				sobjInkCollector.NewPackets -= new InkCollectorNewPacketsEventHandler(this.sobjInkCollector_NewPackets);
				sobjInkCollector.NewPackets += new InkCollectorNewPacketsEventHandler(this.sobjInkCollector_NewPackets);
			}
		}

		private void lmenuItemCut_Click(object sender, System.EventArgs e)
		{
			if(null != sstrokesSelectedStrokes)
			{																			
				// Cut mode makes the Ink clipboard call remove the strokes from the ink as well.
				// The selection is then cleared because its strokes no longer exist.
				tcCopyInkToClipboard(sstrokesSelectedStrokes, 
					InkClipboardFormats.CopyMask,
					InkClipboardModes.Cut);
				tcSetSelection(null);
			}
		}

		private void lmenuItemCopy_Click(object sender, System.EventArgs e)
		{			
			// Copy leaves the strokes and the selection as they are. Captured images are
			// remembered in sArlistCutImages.
			tcCopyInkToClipboard(sstrokesSelectedStrokes, InkClipboardFormats.CopyMask, InkClipboardModes.Copy);
		}

		private void lmenuItemPaste_Click(object sender, System.EventArgs e)
		{
			if( sobjInkCollector.Ink.CanPaste() )
			{
				Point ptMouse = new Point(sintMousePosition_X,sintMousePosition_Y);										
				Graphics g = lpnlDrawing.CreateGraphics();
				// The mouse point is in pixels, but ClipboardPaste places the pasted ink at an
				// ink-space point, so the point is converted first.
				sobjInkCollector.Renderer.PixelToInkSpace(g, ref ptMouse);
					
				Strokes		objnewInkStrokes = sobjInkCollector.Ink.ClipboardPaste(ptMouse);
				if(null != objnewInkStrokes)
				{
					if(sboolHasImage)
					{
						//Get Reference of Current Page
						TcInkPage tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
						// The point is converted back to pixels because image positions are stored
						// in pixels. Each image goes at the mouse position plus its stored offset:
						// mouse (200,150) with offset (5,3) gives (205,153).
						sobjInkCollector.Renderer.InkSpaceToPixel(g, ref ptMouse);
						foreach(TcInkPadCutCopyObject tobjCutCopyObj in sArlistCutImages)
						{
							//Calculate Start point
							Point		lobjstartPt = new Point(ptMouse.X + tobjCutCopyObj._X, ptMouse.Y + tobjCutCopyObj._Y);
							TcInkImage	lobjtempInkImage = new TcInkImage();
							lobjtempInkImage._Image	= tobjCutCopyObj._Image;
							lobjtempInkImage._X		= lobjstartPt.X;
							lobjtempInkImage._Y		= lobjstartPt.Y;	
							// An image is linked to the pasted stroke whose first point, in
							// pixels, equals the image's start point exactly. That link is what
							// later paint and move code follow.
							foreach(Stroke tobjStroke in objnewInkStrokes)
							{
								Point tobjPt = tobjStroke.GetPoint(0);		
								sobjInkCollector.Renderer.InkSpaceToPixel(g, ref tobjPt);
								if(tobjPt == lobjstartPt)
								{
									lobjtempInkImage._ImageId = tobjStroke.Id;
									break;
								}
							}
							tobjCurrPage._ImageData.Add(lobjtempInkImage);
							if(tobjCurrPage._ImageData.Count >= 1 && !sboolIsImage)
								sboolIsImage = true;
						}
					} 
					tcSetSelection(objnewInkStrokes);		
					tcAddToUndoStack();
					
					lpnlDrawing.Refresh();
				}
			}
			else
				MessageBox.Show("Unable to paste ink","Error",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);			
		}

		/// <summary>
		/// Images linked to selected strokes are removed first. The list is walked backwards so
		/// removing an entry does not shift the entries still to be visited. The strokes are then
		/// deleted and a snapshot is recorded.
		/// </summary>
		private void lmenuItemDelete_Click(object sender, System.EventArgs e)
		{
			if(null != sstrokesSelectedStrokes)
			{
				if(sboolIsImage)
				{
					//Get Current Page
					TcInkPage tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
					ArrayList tobjImageArr = tobjCurrPage._ImageData;
					for(int iterator = tobjImageArr.Count - 1; iterator >= 0; iterator--)
					{
						TcInkImage tobjInkImage = (TcInkImage)tobjImageArr[iterator];
						foreach(Stroke tobjStroke in sstrokesSelectedStrokes)
						{
							if(tobjStroke.Id == tobjInkImage._ImageId)
							{
								tobjCurrPage._ImageData.Remove(tobjInkImage);
								break;
							}	
						}
					}					
				}
				sobjInkCollector.Ink.DeleteStrokes(sstrokesSelectedStrokes);
				tcSetSelection(null);
				tcAddToUndoStack();
				// tcDrawStrokes moves focus to the page box while a selection is shown. After the
				// delete, focus goes back to the drawing panel.
				if(ltxtPageNumber.Focused)
					lpnlDrawing.Focus();
			}
		}

		private void lmenuItemEdit_Popup(object sender, System.EventArgs e)
		{
			// Cut, copy and delete need a non-empty selection. Paste depends only on whether a cut
			// or copy has happened.
			lmenuItemCut.Enabled = tcHasSelection();
			lmenuItemCopy.Enabled = tcHasSelection();	
			lmenuItemPaste.Enabled = lboolCanPaste;	
			lmenuItemDelete.Enabled = tcHasSelection();
		}

		private void lcontextMenuSubMenu_Popup(object sender, System.EventArgs e)
		{
			// Same enabling rules as the Edit submenu, applied to the separate context menu.
			lmenuItemSubCut.Enabled = tcHasSelection();
			lmenuItemSubCopy.Enabled = tcHasSelection();	
			lmenuItemSubPaste.Enabled = lboolCanPaste;	
			lmenuItemSubDelete.Enabled = tcHasSelection();
		}
		#endregion

		#region Page Event

		/// <summary>
		/// The order matters: write the current page, reset the per-page undo history, advance the
		/// number, load that page, then take its base snapshot. The button is enabled only when a
		/// later page exists.
		/// </summary>
		private void lbtnGotoNextPage_Click(object sender, System.EventArgs e)
		{
			//write current page settings to buffer
			tcWritePageDataToBuffer();
			//Reset undo/redo stack
			sobjUndoStack.Clear();
			sobjRedoStack.Clear();

			//goto next page
			tcIncPageNumber();

			//read next pages data from buffer
			tcReadPageDataFromBuffer();
			tcSetNavButtons();
			tcAddToUndoStack();
		}

		/// <summary>
		/// Mirrors next-page handling with a decrement. The button is enabled only above page 1.
		/// </summary>
		private void lbtnGotoPrevPage_Click(object sender, System.EventArgs e)
		{
			//write current page settings to buffer
			tcWritePageDataToBuffer();
			//Reset undo/redo stack
			sobjUndoStack.Clear();
			sobjRedoStack.Clear();

			//goto  Prev page
			tcDecPageNumber();
			
			//read previous pages data from buffer
			tcReadPageDataFromBuffer();
			tcSetNavButtons();
			tcAddToUndoStack();
		}

		/// <summary>
		/// This event marks the note as changed when the drawing area is clicked
		/// </summary>
		private void lpnlDrawing_Click(object sender, System.EventArgs e)
		{
			// Any click on the drawing area counts as a change, whether or not ink was added.
			lobjdotNetToolbarBtnClear.Enabled = true;
			lmenuItemClear.Enabled = true;
			lobjdotNetToolbarBtnSave.Enabled = true;
			lmenuItemSave.Enabled = true;
			lmenuItemSaveAs.Enabled = true;
			TcHandlerShortNotes.Instance()._IsSaveNeeded = true;
			lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);
		}

		private void ltxtPageNumber_KeyPress(object sender, KeyPressEventArgs e)
		{
			try
			{
				if(e.KeyChar == '\r')
				{  
					// Enter jumps to the typed page. A number below 1 or above the page count
					// restores the current number. Text that is not a number throws
					// FormatException, which the catch below handles.
					sintThisPage=int.Parse(ltxtPageNumber.Text);				  			
					// The nested ifs pair their else branches from the inside out. The first else
					// handles a number above the page count, the second handles zero or below.
					if(sintThisPage>0) 
					if(sintThisPage<=lintPageCount)
					{
						//write current page settings to buffer
						tcWritePageDataToBuffer();
						
						//Reset undo/redo stack
						sobjUndoStack.Clear();
						sobjRedoStack.Clear();

						//goto page number repected to enter value
						tcSetPageNumber(sintThisPage);

						//read selected pages data from buffer
						tcReadPageDataFromBuffer();
						tcSetNavButtons();
						tcAddToUndoStack();
					}
					else
					{
						MessageBox.Show("Invalid Page No. Please Enter Valid Page No","Adaptive Book",
							MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						sintThisPage=sintCurrPage;
						tcSetPageNumber(sintThisPage);
					}
					else
					{
						MessageBox.Show("Invalid Page No. Please Enter Valid Page No","Adaptive Book",
							MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
						sintThisPage=sintCurrPage;
						tcSetPageNumber(sintThisPage);
					}
				}
				else
					if(e.KeyChar == (char)27) //Escape Key
				{
					// Escape deletes the current selection. The page box holds focus while a
					// selection is drawn, so this is where that key arrives.
					if(srectSelectionRect != Rectangle.Empty)
						lmenuItemDelete_Click(sender,e);
				}
						
			}
			catch (FormatException ex)
			{
				MessageBox.Show("Please Enter a Valid Number","Adaptive Book",
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
				sintThisPage=sintCurrPage;
				tcSetPageNumber(sintThisPage);
			}
			
		}
		#endregion

		#region Paint Events
		/// <summary> 
		/// This method gets called when someone starts to write ink on sobjInkCollector.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void sobjInkCollector_NewPackets(object sender, InkCollectorNewPacketsEventArgs e)
		{						
			//Check for Erase Stroke
			if(lmenuItemErase.Checked)
			{
				// Erase mode hit-tests each new packet point in ink space. With PacketSize 3,
				// packet 2 reads its X from index 6 and its Y from index 7.
				int iPacketDataSize = e.Stroke.PacketSize;
				for (int i=0; i<e.PacketCount; i++)
				{
					Point pt = new Point(e.PacketData[i*iPacketDataSize + X_PACKET_INDEX],e.PacketData[i*iPacketDataSize + Y_PACKET_INDEX]);
					tcEraseInkStrokes(pt,e.Stroke);
				}					
			}
			//Check for Lasso
			else if(lmenuItemSelect.Checked)
			{
				int iPacketDataSize = e.Stroke.PacketSize;
				// Index of the first point of this batch. tcDrawLasso draws dots only from here on
				// instead of redrawing the whole lasso.
				int oldPacketIndex = sArlistLassoPoints.Count;
				Point pt;
				{
					using(Graphics graphics = lpnlDrawing.CreateGraphics())
					{
						for (int i=0; i<e.PacketCount; i++)
						{
							pt = new Point(e.PacketData[i*iPacketDataSize + X_PACKET_INDEX],
								e.PacketData[i*iPacketDataSize + Y_PACKET_INDEX]);
							// Lasso points are kept in panel pixels and clamped to the panel,
							// because drawing and the reversible connector both work in pixel
							// coordinates.
							sobjInkCollector.Renderer.InkSpaceToPixel(graphics, ref pt);
							//Check range
							pt.X = pt.X < 0 ? 0: pt.X;
							pt.X = pt.X > lpnlDrawing.Width ? lpnlDrawing.Width: pt.X;
							pt.Y = pt.Y < 0 ? 0: pt.Y;
							pt.Y = pt.Y > lpnlDrawing.Height ? lpnlDrawing.Height: pt.Y;
							sArlistLassoPoints.Add(pt);
						}
						tcDrawLasso(graphics,oldPacketIndex);						
					}
				}
			}			
		}

		/// <summary>
		/// This event is callled when Mouse is moving over Drawing Panel
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lpnlDrawing_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Recorded on every move so that paste always targets the latest cursor position.
			sintMousePosition_X = e.X;
			sintMousePosition_Y = e.Y;

			// A dropped text image is placed at the first mouse move after the drop, at the
			// cursor. It is linked to the Id returned by tcDrawImageOutline, added to the page,
			// and recorded as an undoable step in Ink mode.
			if(null != simageDraggedData)
			{
				TcInkImage tobjInkImage = new TcInkImage();
				tobjInkImage._Image = simageDraggedData;
				tobjInkImage._X = sintMousePosition_X;
				tobjInkImage._Y = sintMousePosition_Y;
				int intimgId = tcDrawImageOutline(tobjInkImage);
				tobjInkImage._ImageId = intimgId;
				TcInkPage tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
				tobjCurrPage._ImageData.Add(tobjInkImage);
				simageDraggedData = null;
				senumApplicationMode = ApplicationMode.Ink;
				tcSetMode(senumApplicationMode);
				tcAddToUndoStack();
				lpnlDrawing.Refresh();			
			}
			//Check if we are moving lasso
			if(senumApplicationMode == ApplicationMode.Move && tcHasSelection() )
			{
				//Move the selection
				Point ptMoveLocation = new Point(e.X - spointStartMoveLocation.X, e.Y - spointStartMoveLocation.Y);
				using (Graphics g = lpnlDrawing.CreateGraphics())
				{
					sobjInkCollector.Renderer.PixelToInkSpace(g, ref ptMoveLocation);
				}
				sstrokesSelectedStrokes.Move((float)ptMoveLocation.X, (float)ptMoveLocation.Y);	

				// Images follow their linked strokes by taking the stroke's first point, converted
				// to pixels, as their new position.
				if(sboolIsImage)
				{
					TcInkPage tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
					ArrayList tobjImageData = tobjCurrPage._ImageData ;
					foreach(TcInkImage objimage in tobjImageData)
					{
						foreach(Stroke strk in sstrokesSelectedStrokes)
						{
							if(strk.Id == objimage._ImageId)
							{
								Point p = strk.GetPoint(0);
								Graphics g = lpnlDrawing.CreateGraphics();
								sobjInkCollector.Renderer.InkSpaceToPixel(g,ref p);
								objimage._X = p.X;
								objimage._Y = p.Y;
							}
						}
					}				
				}

				//Store the location of the mouse
				spointStartMoveLocation.X = e.X;
				spointStartMoveLocation.Y = e.Y;	
				//Set Selection
				tcSetSelection(sstrokesSelectedStrokes);	
			}
			else		//Check if we are outside a selection and change ink collector modality
			{
				try
				{                        
					// Over the selection, the collector is turned off so a press starts a move
					// rather than a new stroke. Leaving the selection turns it back on. An
					// InvalidOperationException from toggling Enabled is ignored.
					if (srectSelectionRect.Contains(e.X, e.Y))
					{
						if(sobjInkCollector.Enabled)
						{
							sobjInkCollector.Enabled=false;
							this.Cursor = Cursors.SizeAll;
						}
					}
					else
					{
						if(!sobjInkCollector.Enabled )
						{
							sobjInkCollector.Enabled=true;
							this.Cursor = Cursors.Arrow;							
						}
					}

				}catch(InvalidOperationException)
				{
				}
				
			} 
		}

		/// <summary>
		/// Releasing the mouse after a move records the moved state. The mode is then taken back
		/// from whichever menu item is checked.
		/// </summary>
		private void lpnlDrawing_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(senumApplicationMode == ApplicationMode.Move)
			{
				tcAddToUndoStack();
				if(lmenuItemSelect.Checked)
					senumApplicationMode = ApplicationMode.Selection;
				else if(lmenuItemInk.Checked)
					senumApplicationMode = ApplicationMode.Ink;
				else
					senumApplicationMode = ApplicationMode.StrokeErase;	
			}
		}

		/// <summary>
		/// Each image is drawn only if a stroke with its Id still exists. Before drawing, its
		/// stored position is brought in line with that stroke's first point in pixels, so images
		/// follow strokes moved by undo, redo or paste.
		/// </summary>
		private void lpnlDrawing_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{		
			if(sboolIsImage)
			{
				TcInkPage tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1];
				ArrayList tobjImageArr = tobjCurrPage._ImageData;				
				for(int i = 0; i < tobjImageArr.Count; i++)
				{
					TcInkImage		tobjInkImage = (TcInkImage)tobjImageArr[i]; 
					foreach(Stroke tobjStroke in sobjInkCollector.Ink.Strokes)
					{
						if(tobjInkImage._ImageId == tobjStroke.Id)
						{
							Point tobjStartPt = tobjStroke.GetPoint(0);
							sobjInkCollector.Renderer.InkSpaceToPixel(e.Graphics, ref tobjStartPt);
							if((tobjStartPt.X != tobjInkImage._X) || (tobjStartPt.Y != tobjInkImage._Y))
							{
								tobjCurrPage._ImageData.RemoveAt(i);
								tobjInkImage._X = tobjStartPt.X;
								tobjInkImage._Y = tobjStartPt.Y;
								tobjCurrPage._ImageData.Insert(i , tobjInkImage);
							}
							e.Graphics.DrawImage(tobjInkImage._Image , tobjInkImage._X , tobjInkImage._Y);
						}
					}
						
				}
			}

			// AutoRedraw is off only while a selection exists. The control then draws all strokes
			// itself, with the selection highlighted, and adds the dashed selection rectangle.
			if(false == sobjInkCollector.AutoRedraw)
			{
				tcDrawStrokes(e.Graphics);
				e.Graphics.DrawRectangle(sobjConnectorPen, srectSelectionRect);
			}

			// In selection mode, a repaint redraws the lasso from its first point, because the
			// repaint has erased the dots drawn while the stroke was in progress.
			if(ApplicationMode.Selection == senumApplicationMode)
				tcDrawLasso(e.Graphics, 0);							
		}
		#endregion

		#region Drag and Drop Event
		private void lpnlDrawing_DragEnter(object s, System.Windows.Forms.DragEventArgs e)
		{
			// Only Unicode text can be dropped, and it is always taken as a copy.
			if(e.Data.GetDataPresent(DataFormats.UnicodeText))
				e.Effect = DragDropEffects.Copy;
			else
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Text is wrapped by searching 10-character windows for a space, starting at character 90,
		/// and inserting a line break after the first space found. With a space at 95, the break
		/// goes after 95 and the next window starts at 185. A window without a space moves the
		/// search on by 10.
		/// </summary>
		private void lpnlDrawing_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if(e.Data.GetDataPresent(DataFormats.UnicodeText))
			{
				try
				{
					string tstrText = (string)e.Data.GetData("UnicodeText");

					int iFrom = 90 ;
					int iTo = iFrom + DOTSPACING;

					while(iTo <= tstrText.Length)
					{
						int pixel = tstrText.IndexOf(" ", iFrom, DOTSPACING);
						if(pixel < 0)
						{
							iFrom = iFrom + DOTSPACING;
							iTo = iFrom + DOTSPACING;
							continue;
						}
						tstrText = tstrText.Insert(pixel+1,"\r\n");
						iFrom = pixel + 90;
						iTo = iFrom + DOTSPACING;
					}

					//create image & update
					Image objimage = tcCreateImage(tstrText);
					simageDraggedData = objimage;
					if(!sboolIsImage)
						sboolIsImage = true;
					//update to file
					lmenuItemSave.Enabled=true;
					lmenuItemSaveAs.Enabled=true;
					lobjdotNetToolbarBtnSave.Enabled=true;
					TcHandlerShortNotes.Instance()._IsSaveNeeded=true;
					lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.StackTrace);
				}
			}	
		}
		#endregion

		#region Print Event
		/// <summary>
		/// Called once per printed page. sintPrintPages selects both the background bitmap and the
		/// page whose ink is drawn into the margin rectangle.
		/// </summary>
		private void lprintDocumentPrintDoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			try
			{
				e.Graphics.PageUnit = GraphicsUnit.Display;
				e.Graphics.PageScale = 1;
				Rectangle rectangle =  e.MarginBounds;
				e.Graphics.DrawRectangle(new Pen(Color.Blue),rectangle);
				if(sArlistPrintImage.Count>0)
					e.Graphics.DrawImage((Image)sArlistPrintImage[sintPrintPages],rectangle); 
				// now we are deserializing inktext here.
				UTF8Encoding encoding = new UTF8Encoding();
				byte[] objRetrievedWebPage=null;
				TcInkPage   tobjCurrPage = (TcInkPage)sArlistPageDetails[sintPrintPages] ;
				// The stored ink text is Base64-serialized ink. Turning it back into bytes lets
				// Ink.Load rebuild the strokes.
				objRetrievedWebPage = encoding.GetBytes(tobjCurrPage._InkData);
				Ink	objink		 = new Ink();
				objink.Load(objRetrievedWebPage);
	
				Matrix m = new Matrix();
				// Margin bounds are in hundredths of an inch, so multiplying by DPI/100 gives
				// device pixels. A 100 margin at 96 DPI gives 96 pixels, which is then converted
				// to ink space.
				Point p = new Point((int)(e.MarginBounds.Left* e.Graphics.DpiX/100),(int)(e.MarginBounds.Top * e.Graphics.DpiY/100));
				sobjInkCollector.Renderer.PixelToInkSpace(e.Graphics,ref p);
				m.Translate(p.X,p.X);
				m.Scale(0.83f,0.849f);
				sobjInkCollector.Renderer.SetViewTransform(m);
				sobjInkCollector.Renderer.Draw(e.Graphics, objink.Strokes); 
				// The view transform is reset so that screen rendering through the same renderer
				// is not left scaled or shifted.
				sobjInkCollector.Renderer.SetViewTransform(new Matrix ());

				// Asks for another page until the last index is reached. After the last page, the
				// counter and background bitmaps are reset so the next preview starts afresh.
				if(sintPrintPages<lintPageCount-1)
				{								
					e.HasMorePages= true;
					sintPrintPages++;
				}
				else
				{
					e.HasMorePages= false;				
					sintPrintPages=0;
					sArlistPrintImage.Clear();
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error is occured while trying to print the document " + ex.Message,"Adaptive Book",MessageBoxButtons.OK,MessageBoxIcon.Error);				
			}		   
		}
		#endregion

		/// <summary>
		/// Centres the page horizontally in the main panel. A 900-pixel panel and a 750-pixel page
		/// give a left of 450 - 375 = 75; a panel narrower than the page uses a fixed left of 8.
		/// </summary>
		private void lpnlMain_Resize(object sender, System.EventArgs e)
		{
			int iLeft = lpnlMain.Width/2;
			int iRight = lpnlDrawing.Width/2;
			int iDiff = iLeft > iRight ? (iLeft - iRight) : 8;
			lpnlDrawing.Left = iDiff;
		}		
		#endregion	

		#region Public

		/// <summary>
		/// This method opens an existing Inkpad file.
		/// </summary>
		/// <param name="tobjXmlNodeList"></param>
		public void tcOpenFile(XmlNodeList tobjXmlNodeList)
		{
			try
			{
				//Reset Page count & Display
				sArlistPageDetails.Clear();
				sintCurrPage			= 1;
				ltxtPageNumber.Text		= "1";

				sobjUndoStack.Clear();
				sobjRedoStack.Clear();

				//clear the print image
				sArlistPrintImage.Clear();

				tcLoadToBuffer(tobjXmlNodeList);
				lintPageCount			= sArlistPageDetails.Count;
				ltxtPageNumber.Text		= "1";
				tcReadPageDataFromBuffer();

				tcSetTotalPages(lintPageCount);
				tcSetTitle();
				tcSetNavButtons();
				tcAddToUndoStack();													
			}
			catch(IOException ex)
			{
				MessageBox.Show("File error","Adaptive Book",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}						
			catch (Exception ex) 
			{
				MessageBox.Show("An error occured while loading ink from the specified file.\n Please verify that the file contains valid serialized ink and try again.","Adaptive Book",
					MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
			}

		}

		#endregion

		#region Private Methods

		#region Set VisualApperance

		/// <summary>
		/// This method sets Navigation buttons on toolbar
		/// </summary>
		private void tcSetNavButtons()
		{		
			// The three checks can each apply. Page 2 of 3 enables next and previous and disables
			// New Page; page 1 of 1 disables next and previous and enables New Page. New Page on
			// the toolbar is enabled only on the last page.
			if (sintCurrPage == lintPageCount)				//Last Page
			{
				lbtnGotoNextPage.Enabled = false;
				lobjdotNetToolbarBtnNewPage.Enabled = true;
				if(sintCurrPage > 1)
					lbtnGotoPrevPage.Enabled = true;
			}
			if(sintCurrPage < lintPageCount)	//Not Last Page
			{
				lobjdotNetToolbarBtnNewPage.Enabled = false;
				lbtnGotoNextPage.Enabled = true;
				if(sintCurrPage > 1)
					lbtnGotoPrevPage.Enabled = true;
			}
			if(sintCurrPage == 1)						//First Page
			{
				lbtnGotoPrevPage.Enabled = false;
				if(lintPageCount == 1)
					lobjdotNetToolbarBtnNewPage.Enabled = true;
			}							
		}

		/// <summary>
		/// This method sets title of user control according to file Name
		/// </summary>
		private void tcSetTitle()
		{
			//Set Title
			_Title = "Ink Pad";	
			// An empty current file name shows as Untitled.xml; otherwise only the file name part
			// of the path is shown.
			if( "" == sstrCurrFile)
				_Title = "Ink Pad - Untitled.xml";
			else
				_Title = "Ink Pad - " + Path.GetFileName(sstrCurrFile);
		}

		/// <summary>
		/// This method sets total page count
		/// </summary>
		/// <param name="tintPgCount"></param>
		private void tcSetTotalPages(int tintPgCount)
		{
			llblPageMessage.Text = "of " + tintPgCount.ToString();
		}
		#endregion
		
		#region WritePageData

		/// <summary>
		/// This method writes page details to page wise buffer
		/// </summary>
		public void tcWritePageDataToBuffer()
		{
			// The selection is cleared first so the collector is back to normal drawing. The ink
			// is saved in Base64 serialized format, whose bytes are text, so UTF-8 decoding yields
			// a string that tcReadPageDataFromBuffer and printing turn back with GetBytes and
			// Ink.Load.
			tcSetSelection(null);
			//Save InkData
			UTF8Encoding encoding		= new UTF8Encoding(); 
			byte[] objWebpageasbytes	= sobjInkCollector.Ink.Save(PersistenceFormat.Base64InkSerializedFormat);
			string sdata				= encoding.GetString(objWebpageasbytes);

			//Get Reference of Current Page
			TcInkPage   tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
			// Updating InkPadPage.
			tobjCurrPage._InkData = sdata;
			// Images are edited in place in the page's own list, so only the ink string needs
			// writing here.
			_InkPadPages = sArlistPageDetails;			
		}

		/// <summary>
		/// This method reads current pages detail from the pages wise buffer
		/// </summary>
		private void tcReadPageDataFromBuffer()
		{						
			//serialization here
			UTF8Encoding encoding = new UTF8Encoding();

			//clear the ink board
			tcInitDrawingArea();
			
			//Get Referce of Current Page
			TcInkPage		tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1] ;
			Ink				tobjInk = new Ink();
			tobjInk.Load(encoding.GetBytes(tobjCurrPage._InkData));
			// The collector is disabled while its Ink is replaced, then re-enabled.
			sobjInkCollector.Enabled=false;
			sobjInkCollector.Ink=tobjInk;
			sobjInkCollector.Enabled=true;

			// The image flag is set only when this page has images. A page without images leaves
			// whatever value it had before.
			if(tobjCurrPage._ImageData.Count != 0)
				sboolIsImage = true;

			lpnlDrawing.Invalidate();
		}

		#endregion

		/// <summary>
		/// This method clears the inkdrawing .
		/// </summary>
		private void tcInitDrawingArea()
		{
			// The selection is cleared before the strokes are deleted, so no selection refers to
			// removed strokes. Page images are left alone.
			tcSetSelection(null);
			sobjInkCollector.Ink.DeleteStrokes();
			lpnlDrawing.Invalidate();
		}

		/// <summary>
		/// This method closes the file currently loaded without saving changes
		/// </summary>
		public void tcCloseFileWOSaving()
		{
			// Resets the pad to one empty page in Ink mode with a fresh base snapshot. It also
			// clears the paste state and disables the clear and save commands.
			sstrCurrFile				= "";
			sintCurrPage				= 1;
			lintPageCount				= 1;
			ltxtPageNumber.Text			= "1";
			sArlistPageDetails.Clear();
			sobjUndoStack.Clear();
			sobjRedoStack.Clear();

			sArlistPrintImage.Clear();

			sboolIsImage				= false;
			TcInkPage   tobjCurrPage	= new TcInkPage ();
			tobjCurrPage._PageNo		= sintCurrPage;
			sArlistPageDetails.Add(tobjCurrPage);

			tcInitDrawingArea();
			tcSetTitle();
			tcSetTotalPages(lintPageCount);
			tcSetNavButtons();
			senumApplicationMode = ApplicationMode.Ink;
			tcSetMode(senumApplicationMode);
			tcAddToUndoStack();

			lboolCanPaste		= false;

			lobjdotNetToolbarBtnClear.Enabled	= false;
			lobjdotNetToolbarBtnSave.Enabled	= false;
			lmenuItemClear.Enabled				= false;
			lmenuItemSave.Enabled				= false;
			lmenuItemSaveAs.Enabled				= false;
		}

		#region PageNumber Related
		/// <summary>
		/// These helpers only change the number and the page box. Callers must write out the old
		/// page before calling and load the new one afterwards, and they keep the number within 1
		/// to lintPageCount.
		/// </summary>
		private void tcIncPageNumber()
		{
			sintCurrPage++ ;
			ltxtPageNumber.Text= sintCurrPage.ToString() ;
		}

		private void tcDecPageNumber()
		{
			sintCurrPage--;
			ltxtPageNumber.Text = sintCurrPage.ToString() ;
		}

		private void tcSetPageNumber(int tintPgNo)
		{
			sintCurrPage = tintPgNo;
			ltxtPageNumber.Text = sintCurrPage.ToString() ;
		}
		#endregion

		/// <summary>
		/// This method handles message for unsaved changes
		/// </summary>
		/// <returns></returns>
		private DialogResult tcSaveMessage()
		{
			DialogResult	opt;
			// Returns Yes, No or Cancel from the unsaved-changes prompt, leaving the decision to
			// the caller.
			opt = MessageBox.Show("There are some unsaved changes in the current document.\n Do you want to save the changes?","Adaptive Book",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Information);
		
			return opt;			
		}

		#region Draw
		/// <summary>
		/// This helper method draws the lasso. 
		/// </summary>
		/// <param name="g"></param>
		private void tcDrawLasso(Graphics g, int tintnewPacketIndex)
		{			
			// Erase the previously drawn connector.
			tcDrawLassoConnector(0, tintnewPacketIndex - 1);

			// Define variables to be used in the for loop.
			int dx, dy;
			double d, directionAngle, dxNormalized, dyNormalized;
			int numberOfDotsToDisplay;


			for (int iCounter = tintnewPacketIndex; iCounter < sArlistLassoPoints.Count; iCounter++)
			{
				//Check if newly added packet is the first point of the lasso. It it is, it needs special cooddinates handling.
				if (0 == iCounter)
				{
					// The first lasso point has no previous dot, so a dot is drawn exactly at it.
					sobjLastDrawnLassoDot.X = ((Point)sArlistLassoPoints[iCounter]).X;
					sobjLastDrawnLassoDot.Y = ((Point)sArlistLassoPoints[iCounter]).Y;
					tcDrawSelectionInkDot(g, sobjLastDrawnLassoDot.X, sobjLastDrawnLassoDot.Y);
				}
				else // We have a previous point that we can use to calculate lasso position.
				{
					// Calculate the distance between the last drawn lasso dot and
					// the newly added lasso dot.
					dx= ((Point)sArlistLassoPoints[iCounter]).X - sobjLastDrawnLassoDot.X;
					dy = ((Point)sArlistLassoPoints[iCounter]).Y - sobjLastDrawnLassoDot.Y;
					d = Math.Sqrt(dx * dx + dy * dy);

					// If the distance from the last drawn ball is less than the spacing
					// away from this ball, then don't draw this one either, and move on to
					// the next point in the event.
					if (DOTSPACING <= d)
					{
						// Determine the angle of the line that is connecting this new ink point
						// and the last ball that was drawn.
						directionAngle = Math.Atan2(dy, dx);

						// Determine the number of balls to display along this path.
						dxNormalized = DOTSPACING * Math.Cos(directionAngle);
						dyNormalized = DOTSPACING * Math.Sin(directionAngle);
						numberOfDotsToDisplay = (int)(d / DOTSPACING);

						for (int j = 0; j < numberOfDotsToDisplay; j++)
						{
							sobjLastDrawnLassoDot.X = (int)(sobjLastDrawnLassoDot.X + dxNormalized);
							sobjLastDrawnLassoDot.Y = (int)(sobjLastDrawnLassoDot.Y + dyNormalized);
							tcDrawSelectionInkDot(g, sobjLastDrawnLassoDot.X, sobjLastDrawnLassoDot.Y);
						}
					}
				}				
			}
			tcDrawLassoConnector(0,sArlistLassoPoints.Count - 1);
		}

		/// <summary>
		/// This helper method that draws the selection ink.
		/// </summary>
		/// <param name="tintX"></param>
		/// <param name="tintY"></param>
		private void tcDrawSelectionInkDot(Graphics g, int tintX, int tintY)
		{
			// Moves the top-left corner back by half the dot size so the dot is centred on the
			// given point.
			tintX -= (DOTSIZE/2);
			tintY -= (DOTSIZE/2);
			g.FillEllipse(sobjDotPen.Brush, tintX, tintY, DOTSIZE, DOTSIZE);
			g.DrawEllipse(sobjDotEdgePen, tintX, tintY, DOTSIZE, DOTSIZE);
		}

		/// <summary>
		/// This helper method draws the selection connector between the 
		/// starting lasso dot and the newly added lasso dot.
		/// </summary>
		/// <param name="tintStart"></param>
		/// <param name="tintEnd"></param>
		private void tcDrawLassoConnector(int tintStart, int tintEnd)
		{
			// Draws only when both indexes exist and the end comes after the start. Calls with
			// index -1, as from Paint with a start of 0, do nothing.
			if (tintEnd > tintStart && sArlistLassoPoints.Count > 1 &&
				tintEnd < sArlistLassoPoints.Count)
			{
				// Draw the connector reversibly with ControlPaint (or the ink will flicker).
				Point start = (Point)sArlistLassoPoints[tintStart];
				Point end = (Point)sArlistLassoPoints[tintEnd];

				// Convert the coordinates to screen coordinates for ControlPaint.DrawReversibleLine().
				start = lpnlDrawing.PointToScreen(start);
				end = lpnlDrawing.PointToScreen(end);
				// The reversible line inverts screen pixels, so drawing the same line twice erases
				// it, and it needs screen coordinates.
				ControlPaint.DrawReversibleLine(start, end, BackColor);
			}
		}

		/// <summary>
		/// This method sets the selection and the selection bounding rectangle
		/// </summary>
		/// <param name="tobjStrokes"></param>
		private void tcSetSelection(Strokes tobjStrokes)
		{
			// Sets the selection and the pixel rectangle around it. Ink-space bounds are converted
			// to pixels and grown by 8 on each side, so (100,50,40,20) becomes (92,42,56,36).
			// AutoRedraw is off while a selection exists so Paint draws the highlight.
			bool fHaveSelection = false;
			sstrokesSelectedStrokes = tobjStrokes;
			if (!tcHasSelection() )
			{
				srectSelectionRect = Rectangle.Empty;
			}
			else
			{
				fHaveSelection = true;
				//Gets the ink selection and draws the selection box.
				srectSelectionRect = sstrokesSelectedStrokes.GetBoundingBox();
				using (Graphics g = lpnlDrawing.CreateGraphics())
				{
					tcInkSpaceToPixel(g, ref srectSelectionRect);
				}
				srectSelectionRect.Inflate(SELECTION_RECT_BUFFER, SELECTION_RECT_BUFFER);
			}
			sobjInkCollector.AutoRedraw = !fHaveSelection;
			lpnlDrawing.Refresh();
		}

		/// <summary>
		/// This helper method determines if there is currently a selection.
		/// </summary>
		/// <returns></returns>
		private bool tcHasSelection()
		{
			// A Strokes collection with no strokes counts as no selection, just as null does.
			return (sstrokesSelectedStrokes != null && sstrokesSelectedStrokes.Count > 0);
		}

		/// <summary>
		/// This helper method draws the strokes in the ink collector's buffer. 
		/// </summary>
		/// <param name="g"></param>
		private void tcDrawStrokes(Graphics g)
		{
			//Gets all Strokes of current ink
			Strokes ink_strokes = sobjInkCollector.Ink.Strokes;
			// Removing the selection from this collection leaves the ink itself unchanged. It only
			// keeps selected strokes out of the normal drawing pass.
			ink_strokes.Remove(sstrokesSelectedStrokes);
			sobjInkCollector.Renderer.Draw(g, ink_strokes);
			//draw selected ink differently
			DrawingAttributes da;
			// Each selected stroke is drawn wide in the window-text colour and then at normal
			// width in white, which leaves a dark outline around a white stroke.
			foreach (Stroke s in sstrokesSelectedStrokes)
			{
				da = s.DrawingAttributes.Clone();
				da.Color = SystemColors.WindowText;
				da.Width += SELECTED_INK_WIDTH_INCREASE;
				sobjInkCollector.Renderer.Draw(g, s, da);
				da.Color = Color.White;
				da.Width -= SELECTED_INK_WIDTH_INCREASE;
				sobjInkCollector.Renderer.Draw(g, s, da);
			}
			// Focus goes to the page box so that an Escape key press reaches its KeyPress handler,
			// which deletes the selection.
			ltxtPageNumber.Focus();
		}
		#endregion

		#region Conversion of Coordinates

		/// <summary>
		/// This method converts given Rectangle coordinates from Pixel Space to Ink Space Coordinates
		/// </summary>
		/// <param name="g"></param>
		/// <param name="trectR"></param>
		private void tcPixelToInkSpace(Graphics g, ref Rectangle trectR)
		{
			// Width and height are converted as if they were a point, so the size scales with the
			// same renderer factor as the location.
			Point p = new Point(trectR.X, trectR.Y), q = new Point(trectR.Width, trectR.Height);

			sobjInkCollector.Renderer.PixelToInkSpace(g, ref p);
			sobjInkCollector.Renderer.PixelToInkSpace(g, ref q);
			trectR.Location = p;
			trectR.Size = new Size(q);
		}

		/// <summary>
		/// This method converts given Rectangle coordinates from Ink Space to Screen Space Coordinates
		/// </summary>
		/// <param name="g"></param>
		/// <param name="trectR"></param>
		private void tcInkSpaceToPixel(Graphics g, ref Rectangle trectR)
		{
			// Same approach in reverse, using the renderer's ink-to-pixel mapping on both location
			// and size.
			Point p = new Point(trectR.X, trectR.Y), q = new Point(trectR.Width, trectR.Height);

			sobjInkCollector.Renderer.InkSpaceToPixel(g, ref p);
			sobjInkCollector.Renderer.InkSpaceToPixel(g, ref q);
			trectR.Location = p;
			trectR.Size = new Size(q);
		}
		#endregion

		#region Clipboard Functions
		/// <summary>
		/// This helper method copies the specified ink to the clipboard. 
		/// </summary>
		/// <param name="tstrokesSelection"></param>
		/// <param name="tobjFormat"></param>
		/// <param name="tobjModes"></param>
		private void tcCopyInkToClipboard(Strokes tstrokesSelection, InkClipboardFormats tobjFormat,InkClipboardModes tobjModes)
		{			
			//Check if there are images associated with the ink being copied and cut
			if(sboolIsImage)
			{
				//Clear the List
				sArlistCutImages.Clear();				
				//Get the reference to current page
				TcInkPage		tobjCurrPage		= (TcInkPage)sArlistPageDetails[sintCurrPage - 1];
				// For each image linked to a selected stroke, its offset from the strokes'
				// top-left point is stored. A rectangle left of 92 gives a corner at 100, so an
				// image at X 105 gets offset 5. A cut also removes the image from the page; the
				// backward walk keeps removal from disturbing the entries still to be visited.
				ArrayList		tArlistImages		= tobjCurrPage._ImageData;
				for(int iCntr = tArlistImages.Count - 1; iCntr >= 0 ; iCntr --)
				{
					TcInkImage curImage = (TcInkImage)tArlistImages[iCntr];
					for(int i = 0 ; i < sstrokesSelectedStrokes.Count ; i++)
					{
						Stroke tStroke = sstrokesSelectedStrokes[i];
						if(tStroke.Id == curImage._ImageId)
						{
							//Calculate offset from Selection starting point
							Point tstartPt	= new Point(srectSelectionRect.Left + SELECTION_RECT_BUFFER,
								srectSelectionRect.Top + SELECTION_RECT_BUFFER);
							int	  iXDiff	= curImage._X - tstartPt.X;
							int	  iYDiff	= curImage._Y - tstartPt.Y;
							
							TcInkPadCutCopyObject		tobjCutCopyImage;
							tobjCutCopyImage		= new TcInkPadCutCopyObject();
							tobjCutCopyImage._Image = curImage._Image;
							tobjCutCopyImage._X		= iXDiff;
							tobjCutCopyImage._Y		= iYDiff; 
							sArlistCutImages.Add(tobjCutCopyImage);
							if(!sboolHasImage)
								sboolHasImage = true;
							//Check for Cut in cut Mode remove the images from ArrayList
							if(tobjModes == InkClipboardModes.Cut)
								tArlistImages.Remove(curImage);
							break;
						}
					}
				}
			}
			else
			{
				// With no images on the page, paste is told not to restore any images.
				sboolHasImage = false;		
			}
			// The Ink clipboard call copies the strokes. In Cut mode it also removes them, which
			// is why a cut then records an undo snapshot.
			sobjInkCollector.Ink.ClipboardCopy(tstrokesSelection, tobjFormat, tobjModes);
			lboolCanPaste = true;

			//Cut Operation so Add to Undo Stack
			if(tobjModes == InkClipboardModes.Cut)
				tcAddToUndoStack();
		}

		#endregion

		#region tcEraseInkStrokes

		/// <summary>
		/// This helper method erases strokes from packet data
		/// </summary>
		/// <param name="pt"></param>
		private void tcEraseInkStrokes(Point pt, Stroke tstrokesCurrentStroke)
		{
			// Collects the strokes within 10 ink-space units of the packet point. Strokes linked
			// to images are taken out of that set, so an image's anchor stroke is never erased.
			float flAperture = 10.0f;
			Strokes strokesEraseSelection       
				= sobjInkCollector.Ink.HitTest(pt, flAperture);

			//Remove the hit strokes with image Ids from the selection
			if(sboolIsImage)
			{
				TcInkPage		tobjCurrPage		= (TcInkPage)sArlistPageDetails[sintCurrPage - 1];
				ArrayList		tArlistImages		= tobjCurrPage._ImageData;
				//For each image test if that image is hit and remove the stroke from hit test strokes
				for(int iCntr = 0; iCntr < tArlistImages.Count ; iCntr ++)
				{
					TcInkImage		tobjCurrImage		= (TcInkImage)tArlistImages[iCntr];
					for(int strkCtr = 0 ; strkCtr < strokesEraseSelection.Count ; strkCtr++)
					{
						Stroke tobjCurrStroke = strokesEraseSelection[strkCtr];
						if(tobjCurrStroke.Id == tobjCurrImage._ImageId)
						{
							strokesEraseSelection.Remove(tobjCurrStroke);
						}
					}
				}
			}
			sobjInkCollector.Ink.DeleteStrokes(strokesEraseSelection);
			// A snapshot and repaint happen only when something was actually erased, so moving the
			// eraser over empty space adds no undo steps.
			if(strokesEraseSelection.Count > 0)
			{
				tcAddToUndoStack();
				lpnlDrawing.Invalidate();
			}
		}

		#endregion

		#region Public enums
		// Now we determine what mode we are in.
		public enum ApplicationMode
		{
			/// <summary>
			/// Move has no case in tcSetMode. MouseUp takes the mode back from whichever menu item
			/// is checked.
			/// </summary>
			Ink,
			Selection,
			StrokeErase,
			Move
		}
		#endregion
		
		#region Set Navigation Mode
		/// <summary>
		/// This method sets application mode (Erase/Select/Ink)
		/// </summary>
		/// <param name="tenumMode"></param>
		private void tcSetMode(ApplicationMode tenumMode)
		{
			// Transparency 255 makes the strokes the collector records in selection and erase
			// modes invisible, so lasso and eraser paths do not show as ink. Ink mode sets it back
			// to 0.
			switch(tenumMode)
			{
				case ApplicationMode.Ink:
					lmenuItemInk.Checked				= true;
					lmenuItemSelect.Checked				= false;
					lmenuItemErase.Checked				= false;
					sobjInkCollector.DefaultDrawingAttributes.Transparency = 0;
					break;
				case ApplicationMode.Selection:
					lmenuItemInk.Checked				= false;
					lmenuItemSelect.Checked				= true;
					lmenuItemErase.Checked				= false;
					sobjInkCollector.DefaultDrawingAttributes.Transparency = 255;
					break;
				case ApplicationMode.StrokeErase:
					lmenuItemInk.Checked				= false;
					lmenuItemSelect.Checked				= false;
					lmenuItemErase.Checked				= true;
					sobjInkCollector.DefaultDrawingAttributes.Transparency = 255;
					break;	
			}
		}
		#endregion

		/// <summary>
		/// Create an image to draw on the ink collector, based on the
		/// drawn object.
		/// </summary>
		/// <param name="tstrData"></param>
		/// <returns></returns>
		private Image tcCreateImage(string tstrData)
		{			
			// The bitmap is sized from the text measured in 12-point Times New Roman, plus 1 pixel
			// of width and 2 of height. It gets a black border, a light-yellow fill and black
			// text. The empty layout rectangle draws the text without wrapping, so only the
			// inserted line breaks split lines.
			Font fnt = new Font("Times New Roman", 12, FontStyle.Regular);	
			SizeF objsizeF = this.CreateGraphics().MeasureString(tstrData, fnt) ;

			Bitmap bmp = new Bitmap( Convert.ToInt32(objsizeF.Width) + 1 , (int)objsizeF.Height + 2) ;
			//create a graphics context for the bitmap
			Graphics g = Graphics.FromImage( bmp ) ;
			SolidBrush myBrush =  new SolidBrush(Color.LightYellow);
			
			g.DrawRectangle(new Pen(Color.Black),0,0,objsizeF.Width,objsizeF.Height);
			g.FillRectangle(myBrush,1f,1f,objsizeF.Width-2f,objsizeF.Height-1f);
			g.DrawString(tstrData,fnt,Brushes.Black,RectangleF.Empty,StringFormat.GenericDefault);
			
			// Return the bitmap
			return bmp ;
		}

		/// <summary>
		/// This method is used to replace the Ink and Image Array for the current page
		/// </summary>
		/// <param name="tInkDisplay"></param>
		/// <param name="tArlistDisplay"></param>
		private void tcReplaceInk(Ink tInkDisplay, ArrayList tArlistDisplay)
		{
			Ink tobjInk = new Ink();
			tobjInk = tInkDisplay;
			// The collector must be disabled while its Ink is replaced.
			sobjInkCollector.Enabled=false;
			sobjInkCollector.Ink = tobjInk;
			sobjInkCollector.Enabled=true;
				
			TcInkPage  tobjCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1];
			// The page's image list is refilled in place rather than replaced, so other references
			// to it see the restored images.
			tobjCurrPage._ImageData.Clear();
			foreach(TcInkImage tobjInkImage in tArlistDisplay)
				tobjCurrPage._ImageData.Add(tobjInkImage);
			
			if(tobjCurrPage._ImageData.Count != 0)
				sboolIsImage = true;

			lpnlDrawing.Refresh();
		}

		/// <summary>
		/// This method adds the current image to the undo stack
		/// </summary>
		private void tcAddToUndoStack()
		{
			// In erase mode the collector still records the eraser's path as a stroke, drawn with
			// Transparency 255. Except for a page's base snapshot, the snapshot drops the newest
			// stroke, on the rule that it is that eraser path.
			if(lmenuItemErase.Checked && sobjUndoStack.Count > 0)
			{
				TcInkPadUndoRedoObject tundoObject;
				tundoObject = new TcInkPadUndoRedoObject();
				Ink tobjFinalTempInk = new Ink();
				int iStrokesCount = sobjInkCollector.Ink.Strokes.Count;
				tobjFinalTempInk = sobjInkCollector.Ink.Clone();
				// With 5 strokes, the copy drops the stroke at index 4, the newest one.
				if(iStrokesCount > 0)
					tobjFinalTempInk.DeleteStroke(tobjFinalTempInk.Strokes[iStrokesCount-1]);
				tundoObject._UndoInk = tobjFinalTempInk;
				TcInkPage tCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1];
				ArrayList tobjImageArraytemp = (ArrayList)tCurrPage._ImageData.Clone();
				tundoObject._UndoImages = tobjImageArraytemp;
				sobjUndoStack.Push(tundoObject);
				sobjRedoStack.Clear();
				//Set Undo/Redo Properties
				lobjdotNetToolbarBtnUndo.Enabled = (sobjUndoStack.Count > 1);
				lmenuItemUndo.Enabled = (sobjUndoStack.Count > 1);
				lobjdotNetToolbarBtnRedo.Enabled = (sobjRedoStack.Count > 0);
				lmenuItemRedo.Enabled = (sobjRedoStack.Count > 0);
			}
			else
			{
				TcInkPadUndoRedoObject tundoObject;
				tundoObject = new TcInkPadUndoRedoObject();
				Ink tobjFinalTempInk = new Ink();

				// A full clone of the ink plus a copy of the image list forms the snapshot. Redo
				// is cleared because a new change ends the redo history.
				tobjFinalTempInk = sobjInkCollector.Ink.Clone();
				tundoObject._UndoInk = tobjFinalTempInk;
				TcInkPage tCurrPage = (TcInkPage)sArlistPageDetails[sintCurrPage - 1];
				ArrayList tobjImageArraytemp = (ArrayList)tCurrPage._ImageData.Clone();
				tundoObject._UndoImages = tobjImageArraytemp;
				sobjUndoStack.Push(tundoObject);
				sobjRedoStack.Clear();
				//Set Undo/Redo Properties
				lobjdotNetToolbarBtnUndo.Enabled = (sobjUndoStack.Count > 1);
				lmenuItemUndo.Enabled = (sobjUndoStack.Count > 1);
				lobjdotNetToolbarBtnRedo.Enabled = (sobjRedoStack.Count > 0);
				lmenuItemRedo.Enabled = (sobjRedoStack.Count > 0);
			}
		}

		#region Print Functions
		/// <summary>
		/// Builds one 750 by 1016 bitmap per page, the same size as the drawing panel. page.gif is
		/// stretched over it and the page's images are drawn at their stored pixel positions; ink
		/// is drawn later in PrintPage.
		/// </summary>
		private void tcDrawPrintImage()
		{
			for(int iCntr = 0 ; iCntr < sArlistPageDetails.Count ; iCntr ++)
			{
				TcInkPage objpage = (TcInkPage) sArlistPageDetails[iCntr];
				Bitmap mybmpw = new Bitmap(750,1016);
				Graphics gbmpw = Graphics.FromImage(mybmpw);
				gbmpw.DrawImage(Image.FromFile(Path.Combine(path, "page.gif")) , 0 , 0, mybmpw.Width, mybmpw.Height); 
				foreach(TcInkImage reqobj in objpage._ImageData)
					gbmpw.DrawImage(reqobj._Image , reqobj._X , reqobj._Y); 		
				sArlistPrintImage.Add(mybmpw);
			}
		}
		#endregion

		#region Deserialize Pages
		private void tcLoadToBuffer(XmlNodeList tobjXmlNodeList)
		{
			try
			{
				foreach(XmlNode reqPage in tobjXmlNodeList )
				{
					TcInkPage objpage= new TcInkPage();
					// Each page node carries its 1-based number in an id attribute. Its first
					// child holds the ink text, and any further children are images with id, X and
					// Y attributes and Base64 image bytes.
					objpage._PageNo = Convert.ToInt32(reqPage.Attributes["id"].Value);
					XmlNodeList reqXmlNodelist = reqPage.ChildNodes;
					objpage._InkData = reqXmlNodelist[0].InnerText;
					// The insert position must already exist. Pages numbered 1, 2 and 3 in order
					// fill the list, while an id beyond the current count throws and the catch
					// below ends loading with the pages read so far.
					sArlistPageDetails.Insert(objpage._PageNo-1, objpage);

					//if there are images then add it to arraylist of the page			
					if(reqXmlNodelist.Count > 1)
					{
						for(int iImgCntr = 1; iImgCntr < reqXmlNodelist.Count; iImgCntr ++ )
						{
							XmlNode reqImgData = reqXmlNodelist[iImgCntr];	
							TcInkImage  tinkimage = new TcInkImage();
							tinkimage._ImageId = Convert.ToInt32(reqImgData.Attributes["id"].Value);
							tinkimage._X = Convert.ToInt32(reqImgData.Attributes["X"].Value);
							tinkimage._Y = Convert.ToInt32(reqImgData.Attributes["Y"].Value);
						
							byte[] img = Convert.FromBase64String(reqImgData.InnerText);
							MemoryStream ms = new MemoryStream(img);
							Bitmap myimage=new Bitmap((Bitmap)Image.FromStream(ms));
							tinkimage._Image	= myimage;	
							objpage._ImageData.Add(tinkimage);
						}
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.StackTrace);
			}
			// Releases spare list capacity once loading has finished or stopped.
			sArlistPageDetails.TrimToSize();
		}
		#endregion

		#region TcMainWindow to access parent
		/// <summary>
		/// This method gets the current TcMainwindow instance
		/// </summary>
		/// <param name="tobjMainWindow"></param>
		public void tcSetReference(TcMainWindow tobjMainWindow)
		{
			// Must be called before any handler that uses the main window runs, such as save,
			// undo, redo, email or a click on the drawing area.
			lobjMainWindow = tobjMainWindow;
		}



		#region tcCloseConfirm
		/// <summary>
		/// This method is checking for unsaved ink books
		/// </summary>
		/// <returns></returns>
		private DialogResult tcCloseConfirm()
		{
			// Offers Yes, No or Cancel when there are unsaved changes and OK or Cancel otherwise.
			// lmenuItemClose_Click treats OK and No alike as close without saving.
			if(TcHandlerShortNotes.Instance()._IsSaveNeeded)
				return (MessageBox.Show(
					"Before you close the current Short Note you must first save your changes. \n\n " +
					"Would you like to Save and Close the Short Note? ",
					"Adaptive Viewer",MessageBoxButtons.YesNoCancel));
			else
				return (MessageBox.Show(
					"Would you like to close the  active Short Note and proceed? ",
					"Adaptive Viewer",MessageBoxButtons.OKCancel));
		}
		#endregion
									
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Wraps the control's own BackColor. The reversible lasso connector is drawn against this
		/// colour.
		/// </summary>
		public Color _BackColor
		{
			get
			{
				return BackColor;
			}
			set
			{
				BackColor=value;
			}
		}

		/// <summary>
		/// Background of the main panel that surrounds the page.
		/// </summary>
		public Color _DesktopColor
		{
			get
			{
				return lpnlMain.BackColor;
			}
			set
			{
				lpnlMain.BackColor=value;
			}
		}

		/// <summary>
		/// Filled in by tcSetTitle from the current file name.
		/// </summary>
		public string _Title
		{
			get
			{
				return lstrTitle;
			}
			set
			{
				lstrTitle=value;
			}
		}

		/// <summary>
		/// Read-only; pages are added only through the pad's own commands or by loading a file.
		/// </summary>
		public int _PageCount
		{
			get
			{
				return lintPageCount;
			}
		}

		/// <summary>
		/// After tcWritePageDataToBuffer, this is the live page list itself, so changes made
		/// through it affect the pad.
		/// </summary>
		public ArrayList _InkPadPages
		{
			get
			{
				return lArstrPages;
			}
			set
			{
				lArstrPages = value;
			}
		}

		#region _IsSaved
		/// <summary>
		/// Sets and Gets the lboolIsSaved variable
		/// </summary>
		public bool _IsSaved
		{
			set
			{
				lboolIsSaved = value;
			}
			get
			{
				return lboolIsSaved;
			}
		}
		#endregion
		#endregion
	}
}
