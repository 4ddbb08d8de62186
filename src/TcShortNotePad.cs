/*
 * Hosts a two-tab note editor: a rich text pad with a toolbar and context menus, and an ink pad,
 * both registered with the shared TcHandlerShortNotes singleton when the control is built. Toolbar
 * clicks arrive in one handler that dispatches on the button's position in the toolbar, so the
 * order in which InitializeComponent adds the buttons is part of the contract. Saving, closing and
 * new-note requests use the singleton's _IsSaveNeeded flag and _CurrentFileName, where the name
 * "Untitled" means no file has been chosen yet and brings up the TcNewShortNote naming dialog.
 * Every text change sets that flag and tells the main window. Printing walks the text page by page
 * through the m_nFirstChar cursor.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using DotNetWidgets;
using ALVAZA;

namespace ALVAZA
{
	/// <summary>
	/// Short note pad with a rich text note tab and an ink pad tab.
	/// </summary>
	public class TcShortNotePad : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ContextMenu contextNodeMenu;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuPaste;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuUndo;
		private System.Windows.Forms.MenuItem menuRedo;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuInsImage;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuSelectAll;
		/// <summary>
		/// Receives interface mode changes (NOTESAVED, NOTESAVENEEDED) from the save and
		/// text-change paths; the parameterless constructor leaves it null.
		/// </summary>
		private ALVAZA.TcMainWindow lobjMainWindow;
		/// <summary>
		/// Symbol picker built around ltxtnotes and laid over NotesPanel. It starts hidden, is
		/// toggled by the Symbol button and is hidden again on any mouse press in the text.
		/// </summary>
		private ALVAZA.TcSymbolBoard lobjSymbolBrd;
		private System.Windows.Forms.ContextMenu lcontextSaveOpt;
		private System.Windows.Forms.MenuItem lmenuSave;
		private System.Windows.Forms.MenuItem lmenuSaveAs;
		private System.Windows.Forms.MenuItem lmenuExport;
		/// <summary>
		/// These four printing objects are not created in InitializeComponent; tcInitPreview builds
		/// fresh ones each time a preview is requested.
		/// </summary>
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolTip lobjToolTip;
		private System.Windows.Forms.ImageList lobjImgLstNote;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel NotesPanel;
		public ALVAZA.RichTextBoxEx ltxtnotes;
		private System.Windows.Forms.Panel lpnlNotePadTopBar;
		private DotNetWidgets.DotNetToolbar lobjNoteToolbar;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnNewNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnOpenNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnSaveNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnCloseNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnPrintPrv;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnEmailNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnUndoNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnRedoNote;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnBold;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnItalic;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnUnderLine;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnLeftAlign;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnAlignMid;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnAlignRight;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnBullet;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnLeftInt;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnRightInt;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnSuperScr;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnSubScr;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnImage;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnFont;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnSymbol;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnZoomIn;
		private DotNetWidgets.DotNetToolbarButtonItem ltbbtnZoomOut;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabControl tabControl1;
		public ALVAZA.Interfaces_CONTROLS.TcInkPad tcInkPad;
		private string data;
		/// <summary>
		/// Character index where the next printed page starts. BeginPrint sets it back to 0 and
		/// each PrintPage advances it.
		/// </summary>
		int m_nFirstChar = 0;
		/// <summary>
		/// Cleared when a note is closed. tcCreateNewNote checks it to decide whether the editor
		/// and toolbar must be switched back on.
		/// </summary>
		public bool InterfaceEnabled = true;
		private System.ComponentModel.IContainer components;
		#region Constructor And Deconstructor

		/// <summary>
		/// Registers the editor and ink pad with the handler but sets neither lobjMainWindow nor
		/// lobjSymbolBrd. The TextChanged, MouseDown and save paths reach those fields, so those
		/// paths need an instance built by one of the other constructors.
		/// </summary>
		public TcShortNotePad()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must come after InitializeComponent, because ltxtnotes and tcInkPad only exist once
			// it has run.
			ALVAZA.TcHandlerShortNotes.Instance().tcSetReference(ltxtnotes,tcInkPad);
		}
		/// <summary>
		/// Main constructor: wires the controls to the handler and the main window, then adds the
		/// hidden symbol board to NotesPanel so it can float over the text.
		/// </summary>
		public TcShortNotePad(ALVAZA.TcMainWindow tobjMainWindow)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			ALVAZA.TcHandlerShortNotes.Instance().tcSetReference(ltxtnotes,tcInkPad);
			tcInkPad.tcSetReference(tobjMainWindow);
			lobjMainWindow = tobjMainWindow;
			lobjSymbolBrd = new ALVAZA.TcSymbolBoard(ltxtnotes);
			this.NotesPanel.Controls.Add(lobjSymbolBrd);
			// The board is added visible and hidden at once, so the first Symbol click is the one
			// that shows it.
			lobjSymbolBrd.Visible = false;
		}

		/// <summary>
		/// Builds the pad like the two-argument constructor, then opens the given file through the
		/// handler, passing the bare file name as the note's name.
		/// </summary>
		public TcShortNotePad(ALVAZA.TcMainWindow tobjMainWindow, string tstrFilePath)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			ALVAZA.TcHandlerShortNotes.Instance().tcSetReference(ltxtnotes,tcInkPad);
            tcInkPad.tcSetReference(tobjMainWindow);
			lobjMainWindow = tobjMainWindow;
			lobjSymbolBrd = new ALVAZA.TcSymbolBoard(ltxtnotes);
			this.NotesPanel.Controls.Add(lobjSymbolBrd);
			lobjSymbolBrd.Visible = false;
			// The name runs from just after the last backslash to the last dot. For
			// "C:\Notes\Week1.rtf", count is 9 and the dot is at 14, so Substring(9, 5) gives
			// "Week1". A path with no dot gives a negative length, and Substring throws.
			int count = tstrFilePath.LastIndexOf('\\') + 1;
			ALVAZA.TcHandlerShortNotes.Instance().tcOpenBook(	tstrFilePath,
															tstrFilePath.Substring(count,tstrFilePath.LastIndexOf('.')-count));
		}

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
		#endregion
		#region Auto Generated InitializeComponent
		/// <summary>
		/// Builds the control tree: the tab control holds the Note Pad page (toolbar bar docked on
		/// top, editor filling the rest) and the Ink Pad page. The order of the Buttons.Add calls
		/// fixes the indexes 0 to 23 that lobjNoteToolbar_ButtonClick switches on, so moving a
		/// button here changes which action it runs. Text changes are wired to
		/// ltxtnotes_TextChanged_1, and the Undo menu item to menuItem6_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcShortNotePad));
			this.contextNodeMenu = new System.Windows.Forms.ContextMenu();
			this.menuCopy = new System.Windows.Forms.MenuItem();
			this.menuCut = new System.Windows.Forms.MenuItem();
			this.menuPaste = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuUndo = new System.Windows.Forms.MenuItem();
			this.menuRedo = new System.Windows.Forms.MenuItem();
			this.menuItem7 = new System.Windows.Forms.MenuItem();
			this.menuInsImage = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuSelectAll = new System.Windows.Forms.MenuItem();
			this.lobjImgLstNote = new System.Windows.Forms.ImageList(this.components);
			this.lcontextSaveOpt = new System.Windows.Forms.ContextMenu();
			this.lmenuSave = new System.Windows.Forms.MenuItem();
			this.lmenuSaveAs = new System.Windows.Forms.MenuItem();
			this.lmenuExport = new System.Windows.Forms.MenuItem();
			this.lobjToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.NotesPanel = new System.Windows.Forms.Panel();
			this.ltxtnotes = new ALVAZA.RichTextBoxEx();
			this.lpnlNotePadTopBar = new System.Windows.Forms.Panel();
			this.lobjNoteToolbar = new DotNetWidgets.DotNetToolbar();
			this.ltbbtnNewNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnOpenNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnSaveNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnCloseNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnPrintPrv = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnEmailNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnUndoNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnRedoNote = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnBold = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnItalic = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnUnderLine = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnLeftAlign = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnAlignMid = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnAlignRight = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnBullet = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnLeftInt = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnRightInt = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnSuperScr = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnSubScr = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnImage = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnFont = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnSymbol = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnZoomIn = new DotNetWidgets.DotNetToolbarButtonItem();
			this.ltbbtnZoomOut = new DotNetWidgets.DotNetToolbarButtonItem();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.tcInkPad = new ALVAZA.Interfaces_CONTROLS.TcInkPad();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1.SuspendLayout();
			this.NotesPanel.SuspendLayout();
			this.lpnlNotePadTopBar.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextNodeMenu
			// 
			this.contextNodeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuCopy,
																							this.menuCut,
																							this.menuPaste,
																							this.menuItem5,
																							this.menuUndo,
																							this.menuRedo,
																							this.menuItem7,
																							this.menuInsImage,
																							this.menuItem10,
																							this.menuSelectAll});
			// 
			// menuCopy
			// 
			this.menuCopy.Index = 0;
			this.menuCopy.Text = "Copy";
			this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
			// 
			// menuCut
			// 
			this.menuCut.Index = 1;
			this.menuCut.Text = "Cut";
			this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
			// 
			// menuPaste
			// 
			this.menuPaste.Index = 2;
			this.menuPaste.Text = "Paste";
			this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 3;
			this.menuItem5.Text = "-";
			// 
			// menuUndo
			// 
			this.menuUndo.Index = 4;
			this.menuUndo.Text = "Undo";
			this.menuUndo.Click += new System.EventHandler(this.menuItem6_Click);
			// 
			// menuRedo
			// 
			this.menuRedo.Index = 5;
			this.menuRedo.Text = "Redo";
			this.menuRedo.Click += new System.EventHandler(this.menuRedo_Click);
			// 
			// menuItem7
			// 
			this.menuItem7.Index = 6;
			this.menuItem7.Text = "-";
			// 
			// menuInsImage
			// 
			this.menuInsImage.Index = 7;
			this.menuInsImage.Text = "Insert Image...";
			this.menuInsImage.Click += new System.EventHandler(this.menuInsImage_Click);
			// 
			// menuItem10
			// 
			this.menuItem10.Index = 8;
			this.menuItem10.Text = "-";
			// 
			// menuSelectAll
			// 
			this.menuSelectAll.Index = 9;
			this.menuSelectAll.Text = "Select All";
			this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
			// 
			// lobjImgLstNote
			// 
			this.lobjImgLstNote.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjImgLstNote.ImageSize = new System.Drawing.Size(16, 16);
			this.lobjImgLstNote.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgLstNote.ImageStream")));
			this.lobjImgLstNote.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// lcontextSaveOpt
			// 
			this.lcontextSaveOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.lmenuSave,
																							this.lmenuSaveAs,
																							this.lmenuExport});
			// 
			// lmenuSave
			// 
			this.lmenuSave.Index = 0;
			this.lmenuSave.Text = "Save";
			this.lmenuSave.Click += new System.EventHandler(this.lmenuSave_Click);
			// 
			// lmenuSaveAs
			// 
			this.lmenuSaveAs.Index = 1;
			this.lmenuSaveAs.Text = "Save As..";
			this.lmenuSaveAs.Click += new System.EventHandler(this.lmenuSaveAs_Click);
			// 
			// lmenuExport
			// 
			this.lmenuExport.Index = 2;
			this.lmenuExport.Text = "Export Note ..";
			this.lmenuExport.Click += new System.EventHandler(this.lmenuExport_Click);
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				this.NotesPanel});
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(728, 278);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Note Pad";
			// 
			// NotesPanel
			// 
			this.NotesPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.ltxtnotes,
																					 this.lpnlNotePadTopBar});
			this.NotesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.NotesPanel.Name = "NotesPanel";
			this.NotesPanel.Size = new System.Drawing.Size(728, 278);
			this.NotesPanel.TabIndex = 5;
			// 
			// ltxtnotes
			// 
			this.ltxtnotes.AllowDrop = true;
			this.ltxtnotes.ContextMenu = this.contextNodeMenu;
			this.ltxtnotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ltxtnotes.Location = new System.Drawing.Point(0, 24);
			this.ltxtnotes.Name = "ltxtnotes";
			this.ltxtnotes.Size = new System.Drawing.Size(728, 254);
			this.ltxtnotes.TabIndex = 1;
			this.ltxtnotes.Text = "";
			this.ltxtnotes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltxtnotes_MouseDown);
			this.ltxtnotes.DragDrop += new System.Windows.Forms.DragEventHandler(this.rtf_DragDrop);
			this.ltxtnotes.TextChanged += new System.EventHandler(this.ltxtnotes_TextChanged_1);
			this.ltxtnotes.DragEnter += new System.Windows.Forms.DragEventHandler(this.rtf_DragEnter);
			// 
			// lpnlNotePadTopBar
			// 
			this.lpnlNotePadTopBar.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlNotePadTopBar.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.lobjNoteToolbar});
			this.lpnlNotePadTopBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlNotePadTopBar.ForeColor = System.Drawing.Color.Black;
			this.lpnlNotePadTopBar.Name = "lpnlNotePadTopBar";
			this.lpnlNotePadTopBar.Size = new System.Drawing.Size(728, 24);
			this.lpnlNotePadTopBar.TabIndex = 0;
			// 
			// lobjNoteToolbar
			// 
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnNewNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnOpenNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnSaveNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnCloseNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnPrintPrv);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnEmailNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnUndoNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnRedoNote);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnBold);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnItalic);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnUnderLine);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnLeftAlign);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnAlignMid);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnAlignRight);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnBullet);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnLeftInt);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnRightInt);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnSuperScr);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnSubScr);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnImage);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnFont);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnSymbol);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnZoomIn);
			this.lobjNoteToolbar.Buttons.Add(this.ltbbtnZoomOut);
			this.lobjNoteToolbar.DrawSeparator = true;
			this.lobjNoteToolbar.ImageList = this.lobjImgLstNote;
			this.lobjNoteToolbar.MenuProvider = null;
			this.lobjNoteToolbar.Name = "lobjNoteToolbar";
			this.lobjNoteToolbar.Size = new System.Drawing.Size(728, 26);
			this.lobjNoteToolbar.TabIndex = 0;
			this.lobjNoteToolbar.ButtonDropDown += new DotNetWidgets.DotNetToolbar.ButtonDropDownEventHandler(this.lobjNoteToolbar_ButtonDropDown);
			this.lobjNoteToolbar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.lobjNoteToolbar_ButtonClick);
			// 
			// ltbbtnNewNote
			// 
			this.ltbbtnNewNote.ImageIndex = 0;
			this.ltbbtnNewNote.ToolTipText = "New Note";
			// 
			// ltbbtnOpenNote
			// 
			this.ltbbtnOpenNote.ImageIndex = 1;
			this.ltbbtnOpenNote.ToolTipText = "Open Note";
			// 
			// ltbbtnSaveNote
			// 
			this.ltbbtnSaveNote.DropDown = true;
			this.ltbbtnSaveNote.ImageIndex = 2;
			this.ltbbtnSaveNote.ToolTipText = "Save Note";
			// 
			// ltbbtnCloseNote
			// 
			this.ltbbtnCloseNote.ImageIndex = 3;
			this.ltbbtnCloseNote.ToolTipText = "Close Note";
			// 
			// ltbbtnPrintPrv
			// 
			this.ltbbtnPrintPrv.BeginGroup = true;
			this.ltbbtnPrintPrv.ImageIndex = 4;
			this.ltbbtnPrintPrv.ToolTipText = "Print Preview ";
			// 
			// ltbbtnEmailNote
			// 
			this.ltbbtnEmailNote.BeginGroup = true;
			this.ltbbtnEmailNote.ImageIndex = 5;
			this.ltbbtnEmailNote.ToolTipText = "Email";
			// 
			// ltbbtnUndoNote
			// 
			this.ltbbtnUndoNote.BeginGroup = true;
			this.ltbbtnUndoNote.ImageIndex = 6;
			this.ltbbtnUndoNote.ToolTipText = "Undo";
			// 
			// ltbbtnRedoNote
			// 
			this.ltbbtnRedoNote.ImageIndex = 7;
			this.ltbbtnRedoNote.ToolTipText = "redo";
			// 
			// ltbbtnBold
			// 
			this.ltbbtnBold.BeginGroup = true;
			this.ltbbtnBold.ImageIndex = 8;
			this.ltbbtnBold.ToolTipText = "Bold";
			// 
			// ltbbtnItalic
			// 
			this.ltbbtnItalic.ImageIndex = 9;
			this.ltbbtnItalic.ToolTipText = "Italic";
			// 
			// ltbbtnUnderLine
			// 
			this.ltbbtnUnderLine.ImageIndex = 10;
			this.ltbbtnUnderLine.ToolTipText = "UnderLine";
			// 
			// ltbbtnLeftAlign
			// 
			this.ltbbtnLeftAlign.BeginGroup = true;
			this.ltbbtnLeftAlign.ImageIndex = 11;
			this.ltbbtnLeftAlign.ToolTipText = "Align Left";
			// 
			// ltbbtnAlignMid
			// 
			this.ltbbtnAlignMid.ImageIndex = 12;
			this.ltbbtnAlignMid.ToolTipText = "Align Middle";
			// 
			// ltbbtnAlignRight
			// 
			this.ltbbtnAlignRight.ImageIndex = 13;
			this.ltbbtnAlignRight.ToolTipText = "Align Right";
			// 
			// ltbbtnBullet
			// 
			this.ltbbtnBullet.BeginGroup = true;
			this.ltbbtnBullet.ImageIndex = 14;
			this.ltbbtnBullet.ToolTipText = "Add Bullet";
			// 
			// ltbbtnLeftInt
			// 
			this.ltbbtnLeftInt.ImageIndex = 16;
			this.ltbbtnLeftInt.ToolTipText = "Left Intend";
			// 
			// ltbbtnRightInt
			// 
			this.ltbbtnRightInt.ImageIndex = 15;
			this.ltbbtnRightInt.ToolTipText = "Right Intend";
			// 
			// ltbbtnSuperScr
			// 
			this.ltbbtnSuperScr.BeginGroup = true;
			this.ltbbtnSuperScr.ImageIndex = 17;
			this.ltbbtnSuperScr.ToolTipText = "Add Super Script";
			// 
			// ltbbtnSubScr
			// 
			this.ltbbtnSubScr.ImageIndex = 18;
			this.ltbbtnSubScr.ToolTipText = "Add Sub Script";
			// 
			// ltbbtnImage
			// 
			this.ltbbtnImage.BeginGroup = true;
			this.ltbbtnImage.ImageIndex = 19;
			this.ltbbtnImage.ToolTipText = "Insert Image";
			// 
			// ltbbtnFont
			// 
			this.ltbbtnFont.BeginGroup = true;
			this.ltbbtnFont.ImageIndex = 20;
			this.ltbbtnFont.ToolTipText = "Set Font";
			// 
			// ltbbtnSymbol
			// 
			this.ltbbtnSymbol.BeginGroup = true;
			this.ltbbtnSymbol.ImageIndex = 21;
			this.ltbbtnSymbol.ToolTipText = "Insert Symbol";
			// 
			// ltbbtnZoomIn
			// 
			this.ltbbtnZoomIn.BeginGroup = true;
			this.ltbbtnZoomIn.ImageIndex = 22;
			this.ltbbtnZoomIn.ToolTipText = "Zoom In";
			// 
			// ltbbtnZoomOut
			// 
			this.ltbbtnZoomOut.ImageIndex = 23;
			this.ltbbtnZoomOut.ToolTipText = "Zoom Out";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.tcInkPad});
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(728, 278);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Ink Pad";
			// 
			// tcInkPad
			// 
			this.tcInkPad._BackColor = System.Drawing.SystemColors.Control;
			this.tcInkPad._DesktopColor = System.Drawing.SystemColors.Desktop;
			this.tcInkPad._InkPadPages = null;
			this.tcInkPad._IsSaved = false;
			this.tcInkPad._Title = "Ink Pad - Untitled.xml";
			this.tcInkPad.AutoScroll = true;
			this.tcInkPad.BackColor = System.Drawing.SystemColors.Control;
			this.tcInkPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcInkPad.Name = "tcInkPad";
			this.tcInkPad.Size = new System.Drawing.Size(728, 278);
			this.tcInkPad.TabIndex = 0;
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.tabPage1,
																					  this.tabPage2});
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.ItemSize = new System.Drawing.Size(57, 18);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(736, 304);
			this.tabControl1.TabIndex = 2;
			// 
			// TcShortNotePad
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tabControl1});
			this.Name = "TcShortNotePad";
			this.Size = new System.Drawing.Size(736, 304);
			this.tabPage1.ResumeLayout(false);
			this.NotesPanel.ResumeLayout(false);
			this.lpnlNotePadTopBar.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Loads a file straight into the editor without going through the handler. Any failure is
		/// shown in a message box and swallowed, so callers cannot tell whether the load worked.
		/// </summary>
		public void tcLoadNotes(string tstrFilePath)
		{
			try
			{
				// The single-argument LoadFile reads the file as RTF, so a plain text or corrupt
				// file ends in the catch below.
				ltxtnotes.LoadFile(tstrFilePath);
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Loading Short Notes \n\nError Identification : \n" + ex.Message,"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}

		private void rtf_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// HTML drags are moved in; file drags are copied in and go to the image branch in DragDrop.
			if (e.Data.GetDataPresent(DataFormats.Html))
				e.Effect = DragDropEffects.Move;					// Allow Drop operation
			else if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.Copy;					// A file is copied in, never moved
			else
				e.Effect = DragDropEffects.None;					// Do not allow Drop
		}

		/// <summary>
		/// Drops go through the clipboard, so a drop replaces whatever the user had copied. File
		/// drops are loaded as a bitmap and pasted as an image; anything else is pasted as text.
		/// </summary>
		private void rtf_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))		// The dropped data is a file, taken as an image
			{														// So we grab the filename and transfer the bitmap to the textbox
				// Only the first of several dropped files is used. A file that is not an image
				// makes the Bitmap constructor throw, and this handler does not catch that.
				string[] astrFiles = (string[])e.Data.GetData(DataFormats.FileDrop);
				string strFile = astrFiles[0];
				Bitmap PastImage = new Bitmap(strFile);
				// The editor pastes only from the clipboard, so the bitmap is placed there first
				// and then pasted in the Bitmap format.
				System.Windows.Forms.Clipboard.SetDataObject(PastImage);
				DataFormats.Format TarFormat = DataFormats.GetFormat(DataFormats.Bitmap);
				if (ltxtnotes.CanPaste(TarFormat))
				{
					ltxtnotes.Paste(TarFormat);
				}
				else
				{
					MessageBox.Show("The data format that you attempted ste is not supported by this control.","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			else													// Data is in text format
			{
				// Passing true asks for conversion, so HTML data accepted in DragEnter arrives
				// here as a string before it is pasted.
				System.Windows.Forms.Clipboard.SetDataObject(e.Data.GetData(DataFormats.StringFormat,true));
				ltxtnotes.Paste();
			}
			ltxtnotes.Focus();
		}

		/// <summary>
		/// Any click in the text closes the symbol board. With the parameterless constructor the
		/// board is null and this line throws.
		/// </summary>
		private void ltxtnotes_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lobjSymbolBrd.Visible = false;
		}

		/// <summary>
		/// Steps the zoom by whole units between 1 and 50; from 1.0 one click gives 2.0, which is
		/// 200 percent.
		/// </summary>
		private void lbtnZoomIn_Click(object sender, System.EventArgs e)
		{
			if (ltxtnotes.ZoomFactor < 50)
				ltxtnotes.ZoomFactor += 1;
		}

		private void lbtnZoomOut_Click(object sender, System.EventArgs e)
		{
			if (ltxtnotes.ZoomFactor > 1)
				ltxtnotes.ZoomFactor -= 1;
		}
		#region Export Operation
		/// <summary>
		/// Writes the editor content as RTF into a folder the user picks, always under the fixed
		/// name MyShortNotes.rtf. The handler's current file path is not used or changed.
		/// </summary>
		public void Export(object sender, System.EventArgs e)
		{
			try
			{
				OpenFolderDialog objOpenFolder = new OpenFolderDialog("Save the markup here");
				string strSaveToFolder = objOpenFolder.GetFolder();	// Get the Directory from the FolderNameEditor

				if(strSaveToFolder!=null)							// If the User don//t cancel the OpenFolder
				{			
					string strSaveToFile = strSaveToFolder + "\\MyShortNotes.rtf";
					// SaveFile with only a path writes RTF and replaces any earlier
					// MyShortNotes.rtf in that folder.
					ltxtnotes.SaveFile(strSaveToFile);				// Save the File
					MessageBox.Show("File Succesfully Created with the name \"MyShortNotes.rtf\"","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error Creating RTF .. " + ex.Message + "\nID: 028","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}

		}
		#endregion
		/// <summary>
		/// Toggles the symbol board and places it under the clicked control. The sender must be a
		/// Button, or the cast throws.
		/// </summary>
		private void lbtnSysmbol_Click(object sender, System.EventArgs e)
		{
			if(lobjSymbolBrd.Visible==true)
				lobjSymbolBrd.Visible = false;
			else
			{
				Button tempButton = (Button)sender;
				// Places the board 2 pixels right of the button's left edge and 4 pixels below its
				// bottom; a button at (100, 0) that is 22 high gives (102, 26).
				lobjSymbolBrd.Location = new System.Drawing.Point(tempButton.Location.X+2,tempButton.Location.Y + tempButton.Height + 4);
				lobjSymbolBrd.Visible = true;
				lobjSymbolBrd.BringToFront();	
			}
		}

		/// <summary>
		/// Same toggle as toolbar case 8. With a selection the whole selection follows the style of
		/// its start; with none, only the typing font at the caret flips.
		/// </summary>
		private void lbtnBold_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(ltxtnotes.SelectedText!="")
					if(ltxtnotes.SelectionFont.Bold)
						RemoveFontStyle(FontStyle.Bold);
					else
						AddFontStyle(FontStyle.Bold);
				else if(ltxtnotes.SelectionFont.Bold)
					ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style & ~FontStyle.Bold);
				else
					ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style | FontStyle.Bold );
			}
			catch
			{
				// Any failure, such as a null SelectionFont, is dropped silently, and focus still
				// goes back to the editor.
				;
			}
			ltxtnotes.Focus();
		}

		private void lbtnItalic_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(ltxtnotes.SelectedText!="")
					if(ltxtnotes.SelectionFont.Italic)
						RemoveFontStyle(FontStyle.Italic);
					else
						AddFontStyle(FontStyle.Italic);
				else if(ltxtnotes.SelectionFont.Italic)
					ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style & ~FontStyle.Italic);
				else
					ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style | FontStyle.Italic );
			}
			catch
			{
				;
			}
			ltxtnotes.Focus();
		}

		private void lbtnUnderLine_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(ltxtnotes.SelectedText!="")
					if(ltxtnotes.SelectionFont.Underline)
						RemoveFontStyle(FontStyle.Underline);
					else
						AddFontStyle(FontStyle.Underline);
				else if(ltxtnotes.SelectionFont.Underline)
					ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style & ~FontStyle.Underline);
				else
					ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style | FontStyle.Underline);
			}
			catch
			{
				;
			}
			ltxtnotes.Focus();
		}

		/// <summary>
		/// Public entry to the shared save logic, for callers outside the control.
		/// </summary>
		public void tcSaveCurrentNote()
		{
			lbtnSaveNotes();
		}


		/// <summary>
		/// Saves, then empties the editor. If the text was not already empty, clearing it raises
		/// TextChanged, which sets _IsSaveNeeded again after the save cleared it.
		/// </summary>
		public void tcSaveCloseCurrentNote()
		{
			lbtnSaveNotes();
			ltxtnotes.Text = "";
		}
		#region Save
		/// <summary>
		/// Saves only when there are unsaved changes. A new note is first named through
		/// TcNewShortNote, then the book is written to _CurrentFilePath, the flag is cleared and
		/// the main window switches to NOTESAVED.
		/// </summary>
		private void lbtnSaveNotes()
		{
			if(TcHandlerShortNotes.Instance()._IsSaveNeeded)												// If There are Changes in the notes..
			{
				if(TcHandlerShortNotes.Instance()._CurrentFileName=="Untitled")							// If the short note is a new one..
				{
					ALVAZA.TcNewShortNote NewShortNote = new ALVAZA.TcNewShortNote();
					NewShortNote.ShowDialog();
				}
				// The name is read again after the dialog. If it is still "Untitled", nothing is
				// saved and the note stays marked as changed.
				if(TcHandlerShortNotes.Instance()._CurrentFileName!="Untitled")							// If this is not a new One
				{
					TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
					TcHandlerShortNotes.Instance()._IsSaveNeeded = false;
					lobjMainWindow.tcSetInterface(MODE.NOTESAVED);
				}
			}
		}
		#endregion
		/// <summary>
		/// Save As from the save drop-down menu.
		/// </summary>
		private void lmenuSaveAs_Click(object sender, System.EventArgs e)
		{
			tcSaveAs();
		}

		/// <summary>
		/// Handler for the context menu's Undo item.
		/// </summary>
		private void menuItem6_Click(object sender, System.EventArgs e)
		{
			ltxtnotes.Undo();
		}

		private void menuCopy_Click(object sender, System.EventArgs e)
		{
			ltxtnotes.Copy();
		}

		private void menuCut_Click(object sender, System.EventArgs e)
		{
			ltxtnotes.Cut();
		}

		private void menuPaste_Click(object sender, System.EventArgs e)
		{
			ltxtnotes.Paste();
		}

		private void menuRedo_Click(object sender, System.EventArgs e)
		{
			ltxtnotes.Redo();
		}

		private void menuInsImage_Click(object sender, System.EventArgs e)
		{
			TcInserImage();
		}

		private void menuSelectAll_Click(object sender, System.EventArgs e)
		{
			TcSelectAll();
		}

		/// <summary>
		/// Same body as ltxtnotes_TextChanged_1, which is the one InitializeComponent attaches to
		/// the editor.
		/// </summary>
		private void ltxtnotes_TextChanged(object sender, System.EventArgs e)
		{
			TcHandlerShortNotes.Instance()._IsSaveNeeded = true;
			lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);
		}
		private void ltxtnotes_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
		{
			// Hands the link text to the shell, which opens it with whatever program is registered
			// for that kind of link.
			Process.Start(e.LinkText);
		}

		#region Save As..
		/// <summary>
		/// Always shows the naming dialog and then saves to _CurrentFilePath, whatever the dialog's
		/// result. Unlike lbtnSaveNotes, it does not check that a name was given or that changes
		/// exist.
		/// </summary>
		private void tcSaveAs()
		{		
			TcNewShortNote NewShortNote = new TcNewShortNote();
			NewShortNote.ShowDialog();
			TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
			TcHandlerShortNotes.Instance()._IsSaveNeeded = false;
			lobjMainWindow.tcSetInterface(MODE.NOTESAVED);
			return;
		}
		#endregion
		#region Font Style and Selection
		/// <summary>
		/// Applies the style one character at a time where the selection mixes fonts, so each keeps its
		/// own family and size; setting SelectionFont on such a range would give every character the first
		/// one's font. A selection of one font takes it at once: Mono reads a run of one character back in
		/// the font before it.
		/// </summary>
		private void AddFontStyle(FontStyle style)
		{
			int iStart, iLength;
			iStart = ltxtnotes.SelectionStart;
			iLength = ltxtnotes.SelectionLength;
			// For a 5-character selection in one font, iStep is 5 and the loop runs once over all
			// of it. If the fonts are mixed, SelectionFont is null, iStep is 1 and the loop runs 5
			// times, one character each.
			int iStep = ltxtnotes.SelectionFont != null ? iLength : 1;
			for(int i = 0; i < iLength; i += iStep)
			{
				ltxtnotes.Select(iStart + i, iStep);
				Font currentFont = ltxtnotes.SelectionFont;
				FontStyle newFontStyle = currentFont.Style;
				newFontStyle |= style;
				ltxtnotes.SelectionFont = new Font(currentFont.FontFamily,currentFont.Size,newFontStyle);
			}
			// Restores the user's selection after the loop.
			ltxtnotes.Select(iStart, iLength);
		}

		/// <summary>
		/// Mirror of AddFontStyle: it clears the style bits instead of setting them, and then
		/// restores the selection in the same way.
		/// </summary>
		private void RemoveFontStyle(FontStyle style)
		{
			int iStart, iLength;
			iStart = ltxtnotes.SelectionStart;
			iLength = ltxtnotes.SelectionLength;
			int iStep = ltxtnotes.SelectionFont != null ? iLength : 1;
			for(int i = 0; i < iLength; i += iStep)
			{
				ltxtnotes.Select(iStart + i, iStep);
				// SelectionFont is null over mixed text, so such a selection is walked a character
				// at a time, and a single character always has one font.
				Font currentFont = ltxtnotes.SelectionFont;
				FontStyle newFontStyle = currentFont.Style;
				newFontStyle &= ~style;
				ltxtnotes.SelectionFont = new Font(currentFont.FontFamily,currentFont.Size,newFontStyle);
			}
			ltxtnotes.Select(iStart, iLength);
		}

		/// <summary>
		/// Opens a font dialog that also offers color. On any result except Cancel, both the font
		/// and the color are applied to the selection, or to the caret if nothing is selected.
		/// </summary>
		public void TcMoreFontStyle()
		{
			FontDialog dlg = new FontDialog();
			dlg.ShowColor = true ;
			if (dlg.ShowDialog() != DialogResult.Cancel )
			{
				ltxtnotes.SelectionFont = dlg.Font ;
				ltxtnotes.SelectionColor = dlg.Color ;
			}
			ltxtnotes.Focus();
		}

		public void TcSelectAll()
		{
			ltxtnotes.SelectAll();
		}
		#endregion

		/// <summary>
		/// Lets the user pick a JPEG, BMP or PNG and pastes it at the caret. As with drag and drop,
		/// this goes through the clipboard and overwrites its contents.
		/// </summary>
		private void TcInserImage()
		{
			OpenFileDialog dlg	= new OpenFileDialog();
			dlg.Filter			= "JPEG (*.jpg)|*.jpg|BMP (*.bmp)|*.bmp|PNG (*.png)|*.png";
			dlg.RestoreDirectory= true;
			if(dlg.ShowDialog() == DialogResult.Cancel)
				return;
			string strPath		= dlg.FileName;
			// A file that is not a valid image makes this constructor throw, and nothing here
			// catches it.
			Bitmap image		= new Bitmap(strPath);
			Clipboard.SetDataObject(image);
			DataFormats.Format format = DataFormats.GetFormat(DataFormats.Bitmap);
			if (ltxtnotes.CanPaste(format))
			{
				ltxtnotes.Paste(format);
			}
			else
			{
				MessageBox.Show("The data format that you attempted ste is not supported by this control.","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			ltxtnotes.Focus();
		}
		/// <summary>
		/// Static copy of TcInserImage that works on any RichTextBox passed in, so other editors
		/// can reuse the image insert.
		/// </summary>
		public static void  tcInserImage(RichTextBox myNotes)
		{
			OpenFileDialog dlg	= new OpenFileDialog();
			dlg.Filter			= "JPEG (*.jpg)|*.jpg|BMP (*.bmp)|*.bmp|PNG (*.png)|*.png";
			dlg.RestoreDirectory= true;
			if(dlg.ShowDialog() == DialogResult.Cancel)
				return;
			string strPath		= dlg.FileName;
			Bitmap image		= new Bitmap(strPath);
			Clipboard.SetDataObject(image);
			DataFormats.Format format = DataFormats.GetFormat(DataFormats.Bitmap);
			if (myNotes.CanPaste(format))
			{
				myNotes.Paste(format);
			}
			else
			{
				MessageBox.Show("The data format that you attempted ste is not supported by this control.","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			myNotes.Focus();
		}
		#region Close Current Note
		/// <summary>
		/// Asks a different question depending on unsaved changes. A changed note gets Yes (save
		/// and close), No (discard) or Cancel. An unchanged note gets OK or Cancel.
		/// </summary>
		private System.Windows.Forms.DialogResult tcCloseConfirm()
		{
			if(TcHandlerShortNotes.Instance()._IsSaveNeeded)
				return MessageBox.Show("Before you close the current Short Note you must first save your changes. \n\n Would you like to Save and Close the Short Note? ","Adaptive Viewer",MessageBoxButtons.YesNoCancel);
			else
				return MessageBox.Show("Would you like to close the  active Short Note and proceed? ","Adaptive Viewer",MessageBoxButtons.OKCancel);
		}
		/// <summary>
		/// Returns true when the note was closed, with or without saving, and false on Cancel or on
		/// any exception. Callers use the result to decide whether to disable the interface.
		/// </summary>
		private bool tcCloseNote()
		{
			try
			{
				System.Windows.Forms.DialogResult tobjResult = tcCloseConfirm();
				if(tobjResult == DialogResult.OK || tobjResult == DialogResult.No)			// Simply Close
				{
					// Clearing non-empty text raises TextChanged, which marks the note as changed.
					// tcCloseMe runs after that.
					ltxtnotes.Text = "";													// Empty Notes
					tcInitInterface();
					TcHandlerShortNotes.Instance().tcCloseMe(); 
					TcManagerOperation.Instance().tcInformShortNoteOpen(false);
					return true;
				}
				else if(tobjResult == DialogResult.Yes)										// Save and Close
				{
					// Only a new note is named first. The save below runs even if the naming
					// dialog left the name as "Untitled".
					if(TcHandlerShortNotes.Instance()._CurrentFileName=="Untitled")			// If the short note is a new one..
					{
						ALVAZA.TcNewShortNote NewShortNote = new ALVAZA.TcNewShortNote();
						NewShortNote.ShowDialog();
					}
					TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
					ltxtnotes.Text = "";													// Empty Notes
					tcInitInterface();
					TcHandlerShortNotes.Instance().tcCloseMe(); 
					TcManagerOperation.Instance().tcInformShortNoteOpen(false);
					return true;
				}
				else																		// Cancel
					return false;
			}
			catch
			{
				return false;
			}
		}
		#endregion
		#region Create & Open New Note
		/// <summary>
		/// Empties the editor and turns the interface back on if a close had turned it off, then
		/// lets the handler set up the new note on both the text and ink controls.
		/// </summary>
		private void tcCreateNewNote()
		{
			ltxtnotes.Text = "";														// Empty Notes
			if(InterfaceEnabled==false)													// Enable 
				tcEnableInterface();
			TcHandlerShortNotes.Instance().tcCreateNewNote(ltxtnotes, tcInkPad);
		}
		private void tcOpenNewNote()
		{
			TcFileManage tobjFileManager = new TcFileManage(TcFileManage.NOTES,lobjMainWindow);
			// Show is not modal, so this returns at once; the file manager window takes over the
			// opening of the note.
			tobjFileManager.Show();
		}
		#endregion
		/// <summary>
		/// Runs on every change to the editor text, including changes from code, and flags the note
		/// as needing a save.
		/// </summary>
		private void ltxtnotes_TextChanged_1(object sender, System.EventArgs e)
		{
			TcHandlerShortNotes.Instance()._IsSaveNeeded = true;
			lobjMainWindow.tcSetInterface(MODE.NOTESAVENEEDED);
		}
		#region Print Preview
		/// <summary>
		/// Builds new print objects for each preview and hooks the print events to this control's
		/// handlers. The preview and page setup dialogs share the one PrintDocument.
		/// </summary>
		private void tcInitPreview()
		{
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			// The preview icon is read from the resources of TcReviewSheet, not of this control,
			// so that entry must exist there.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewSheet));
			// 
			// printPreviewDialog1
			// 
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Document = this.printDocument1;
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Location = new System.Drawing.Point(8, 8);
			this.printPreviewDialog1.MaximumSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Opacity = 1;
			this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog1.Visible = false;
			// 
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.printDocument1;
		}

		/// <summary>
		/// Resets the cursor so that every print or preview run starts at the first character.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			m_nFirstChar = 0;
		}

		/// <summary>
		/// Prints one page: it outlines the margin area in blue, lets the editor lay out text from
		/// m_nFirstChar into the page, and keeps the returned position as the start of the next
		/// page.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			Rectangle rectBounds = e.MarginBounds;

			e.Graphics.DrawRectangle(Pens.Blue, rectBounds);


			// to print the rest of the text if there are more pages
			m_nFirstChar = ltxtnotes.FormatRange(false, e, m_nFirstChar, ltxtnotes.TextLength);
			// More pages are requested while the position is below TextLength. Empty text ends
			// after the first page.
			if(m_nFirstChar < ltxtnotes.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}

		/// <summary>
		/// Tells the editor that the page-by-page layout is finished once printing ends.
		/// </summary>
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			ltxtnotes.FormatRangeDone();
		}

		#endregion
		/// <summary>
		/// Copies the handler's current note name and full path into the general status and marks a
		/// short note as active.
		/// </summary>
		private void lblFileName_TextChanged(object sender, System.EventArgs e)
		{
			TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive = true;
			TcHandlerStatus.Instance()._GeneralStatus._ShortNoteName = ALVAZA.TcHandlerShortNotes.Instance()._CurrentFileName;
			TcHandlerStatus.Instance()._GeneralStatus._FullShortNoteName = ALVAZA.TcHandlerShortNotes.Instance()._CurrentFilePath;
		}

		/// <summary>
		/// Unlike toolbar case 3, a successful close here disables only the editor and leaves the
		/// toolbar buttons enabled.
		/// </summary>
		private void lbtnCloseThis_Click(object sender, System.EventArgs e)
		{
			if(tcCloseNote())	
			{
				ltxtnotes.Enabled = false;
				InterfaceEnabled = false;
			}		
		}

		/// <summary>
		/// Re-enables exactly the 22 buttons that toolbar case 3 disables (Save through Zoom Out)
		/// and the editor. New Note and Open Note are never disabled.
		/// </summary>
		public void tcEnableInterface()
		{
			ltxtnotes.Enabled					= true;
			this.InterfaceEnabled				= true;
			this.ltbbtnSaveNote.Enabled			= true;
			this.ltbbtnCloseNote.Enabled		= true;
			this.ltbbtnPrintPrv.Enabled			= true;
			this.ltbbtnEmailNote.Enabled		= true;
			this.ltbbtnUndoNote.Enabled			= true;
			this.ltbbtnRedoNote.Enabled			= true;
			this.ltbbtnBold.Enabled				= true;
			this.ltbbtnItalic.Enabled			= true;
			this.ltbbtnUnderLine.Enabled		= true;
			this.ltbbtnLeftAlign.Enabled		= true;
			this.ltbbtnAlignMid.Enabled			= true;
			this.ltbbtnAlignRight.Enabled		= true;
			this.ltbbtnBullet.Enabled			= true;
			this.ltbbtnLeftInt.Enabled			= true;
			this.ltbbtnRightInt.Enabled			= true;
			this.ltbbtnSuperScr.Enabled			= true;
			this.ltbbtnSubScr.Enabled			= true;
			this.ltbbtnImage.Enabled			= true;
			this.ltbbtnFont.Enabled				= true;
			this.ltbbtnSymbol.Enabled			= true;
			this.ltbbtnZoomIn.Enabled			= true;
			this.ltbbtnZoomOut.Enabled			= true;
			ltxtnotes.Enabled= true;
			this.InterfaceEnabled = true;
		}

		/// <summary>
		/// Routes each toolbar click by its index in Buttons, which follows the Add order in
		/// InitializeComponent.
		/// </summary>
		private void lobjNoteToolbar_ButtonClick(object sender, DotNetWidgets.DotNetToolbarItemClickEventArgs e)
		{
			int index = lobjNoteToolbar.Buttons.IndexOf(e.Button);
			if(index>=0 && index < lobjNoteToolbar.Buttons.Count)
				switch(index)
				{
					case 0 /*ltbbtnNewNote*/:
						// The new note goes through TcManagerOperation with an empty path and the
						// name "Untitled". The flag true selects creating rather than opening.
						ALVAZA.TcManagerOperation.Instance().tcRequestOpenShortNote("","Untitled",true/*CREATE NOTE - OPEN NOTE FALSE*/);
						break;
					case 1/*ltbbtnOpenNote*/:
						tcOpenNewNote();
						break;
					case 2 /*ltbbtnSaveNote*/:
						// Same save logic as lbtnSaveNotes and lmenuSave_Click.
						if(TcHandlerShortNotes.Instance()._IsSaveNeeded)												// If There are Changes in the notes..
						{
							if(TcHandlerShortNotes.Instance()._CurrentFileName=="Untitled")							// If the short note is a new one..
							{
								ALVAZA.TcNewShortNote NewShortNote = new ALVAZA.TcNewShortNote();
								NewShortNote.ShowDialog();
							}
							if(TcHandlerShortNotes.Instance()._CurrentFileName!="Untitled")								// If this is not a new One
							{
								TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
								TcHandlerShortNotes.Instance()._IsSaveNeeded = false;
								lobjMainWindow.tcSetInterface(MODE.NOTESAVED);
							}
						}
						break;
					case 3/*ltbbtnCloseNote*/:
						// After a close the toolbar, apart from New and Open, and the editor are
						// disabled until tcEnableInterface runs.
						if(tcCloseNote())	
						{
							ltbbtnSaveNote.Enabled		= false;
							ltbbtnCloseNote.Enabled		= false;
							ltbbtnPrintPrv.Enabled		= false;
							ltbbtnEmailNote.Enabled		= false;
							ltbbtnUndoNote.Enabled		= false;
							ltbbtnRedoNote.Enabled		= false;
							ltbbtnBold.Enabled			= false;
							ltbbtnItalic.Enabled		= false;
							ltbbtnUnderLine.Enabled		= false;
							ltbbtnLeftAlign.Enabled		= false;
							ltbbtnAlignMid.Enabled		= false;
							ltbbtnAlignRight.Enabled	= false;
							ltbbtnBullet.Enabled		= false;
							ltbbtnLeftInt.Enabled		= false;
							ltbbtnRightInt.Enabled		= false;
							ltbbtnSuperScr.Enabled		= false;
							ltbbtnSubScr.Enabled		= false;
							ltbbtnImage.Enabled			= false;
							ltbbtnFont.Enabled			= false;
							ltbbtnSymbol.Enabled		= false;
							ltbbtnZoomIn.Enabled		= false;
							ltbbtnZoomOut.Enabled		= false;
							ltxtnotes.Enabled			= false;
							InterfaceEnabled			= false;
						}
						break;
					case 4/*ltbbtnPrintPrv*/:
						// Showing the preview runs the BeginPrint, PrintPage and EndPrint
						// handlers, so the pages are built when it opens.
						tcInitPreview();
						printPreviewDialog1.ShowDialog();
						break;
					case 5/*ltbbtnEmailNote*/:
						// The email dialog gets the file path of the current note, not the
						// editor's text, and is shown modal to the main window.
						TcEmailClientDialog e5 = new TcEmailClientDialog(ALVAZA.TcHandlerShortNotes.Instance()._CurrentFilePath);
						e5.ShowDialog(this.lobjMainWindow);
						break;
					case 6/*ltbbtnUndoNote*/:
						ltxtnotes.Undo();
						break;
					case 7/*ltbbtnRedoNote*/:
						ltxtnotes.Redo();
						break;
					case 8/*ltbbtnBold*/:
						try
						{
							// Pushed is flipped on every click and does not read the font, so it
							// can disagree with the style the text ends up with. Only this case
							// shows errors; Italic and Underline swallow them.
							if(ltbbtnBold.Pushed!=true)
								ltbbtnBold.Pushed = true;
							else
								ltbbtnBold.Pushed = false;
							// With a selection the style is added to or taken from all of it, based
							// on the style at the selection start; with no selection only the typing
							// font at the caret changes.
							if(ltxtnotes.SelectedText!="")
								if(ltxtnotes.SelectionFont.Bold)
									RemoveFontStyle(FontStyle.Bold);
								else
									AddFontStyle(FontStyle.Bold);
							else if(ltxtnotes.SelectionFont.Bold)
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style & ~FontStyle.Bold);
							else
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style | FontStyle.Bold );
						}
						catch(Exception ex)
						{
							MessageBox.Show(ex.Message,"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
						}
						ltxtnotes.Focus();
						break;
					case 9/*ltbbtnItalic*/:
						try
						{
							if(ltbbtnItalic.Pushed!=true)
								ltbbtnItalic.Pushed = true;
							else
								ltbbtnItalic.Pushed = false;
							if(ltxtnotes.SelectedText!="")
								if(ltxtnotes.SelectionFont.Italic)
									RemoveFontStyle(FontStyle.Italic);
								else
									AddFontStyle(FontStyle.Italic);
							else if(ltxtnotes.SelectionFont.Italic)
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style & ~FontStyle.Italic);
							else
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style | FontStyle.Italic );
						}
						catch
						{
							;
						}
						ltxtnotes.Focus();
						break;
					case 10/*ltbbtnUnderLine*/:
						try
						{	
							if(ltbbtnUnderLine.Pushed!=true)
								ltbbtnUnderLine.Pushed = true;
							else
								ltbbtnUnderLine.Pushed = false;
							if(ltxtnotes.SelectedText!="")
								if(ltxtnotes.SelectionFont.Underline)
									RemoveFontStyle(FontStyle.Underline);
								else
									AddFontStyle(FontStyle.Underline);
							else if(ltxtnotes.SelectionFont.Underline)
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style & ~FontStyle.Underline);
							else
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont, ltxtnotes.SelectionFont.Style | FontStyle.Underline);
						}
						catch
						{
							;
						}
						ltxtnotes.Focus();
						break;
					case 11/*ltbbtnLeftAlign*/:
						// The clicked alignment button toggles, while the other two are always
						// released. The alignment is set either way, so a second click leaves the
						// text aligned.
						if(ltbbtnLeftAlign.Pushed!=true)
							ltbbtnLeftAlign.Pushed = true;
						else
							ltbbtnLeftAlign.Pushed = false;
						ltbbtnAlignMid.Pushed = false;
						ltbbtnAlignRight.Pushed = false;
						ltxtnotes.SelectionAlignment = HorizontalAlignment.Left;
						ltxtnotes.Focus();
						break;
					case 12/*ltbbtnAlignMid*/:
						if(ltbbtnAlignMid.Pushed!=true)
							ltbbtnAlignMid.Pushed = true;
						else
							ltbbtnAlignMid.Pushed = false;
						ltbbtnLeftAlign.Pushed = false;
						ltbbtnAlignRight.Pushed = false;
						ltxtnotes.SelectionAlignment = HorizontalAlignment.Center;
						ltxtnotes.Focus();
						break;
					case 13/*ltbbtnAlignRight*/:
						if(ltbbtnAlignRight.Pushed!=true)
							ltbbtnAlignRight.Pushed = true;
						else
							ltbbtnAlignRight.Pushed = false;
						ltbbtnLeftAlign.Pushed = false;
						ltbbtnAlignMid.Pushed = false;
						ltxtnotes.SelectionAlignment = HorizontalAlignment.Right;
						ltxtnotes.Focus();
						break;
					case 14/*ltbbtnBullet*/:
						// Turns the bullet on or off for the paragraphs in the selection.
						if(ltxtnotes.SelectionBullet)
							ltxtnotes.SelectionBullet = false;
						else
							ltxtnotes.SelectionBullet = true;
						ltxtnotes.Focus();
						break;
					case 15/*ltbbtnLeftInt*/:
						// Moves the indent 10 pixels left while it is above 0, so 20 goes to 10
						// and then 0, where it stops.
						if(ltxtnotes.SelectionIndent>0)
							ltxtnotes.SelectionIndent = ltxtnotes.SelectionIndent - 10;
						ltxtnotes.Focus();
						break;
					case 16/*ltbbtnRightInt*/:
						// Moves the indent 10 pixels right while it is below the editor's width.
						if(ltxtnotes.SelectionIndent < ltxtnotes.Width)
							ltxtnotes.SelectionIndent = ltxtnotes.SelectionIndent + 10;
						ltxtnotes.Focus();
						break;
					case 17/*ltbbtnSuperScr*/: 
						try
						{
							// A positive offset means superscript is on, so the size goes back up
							// by 3/2 and the offset returns to 0. A negative offset (subscript) is
							// left alone.
							if(ltxtnotes.SelectionCharOffset > 0)
							{
								// The two-argument Font constructor gives a regular style, so
								// bold, italic and underline are dropped here and in the other
								// size changes below.
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont.FontFamily,ltxtnotes.SelectionFont.Size/2 * 3);
								ltxtnotes.SelectionCharOffset = 0;
							}
							else
								if(ltxtnotes.SelectionCharOffset == 0)
							{
								// Shrinks the text to 2/3 size, so 12 point becomes 8; the 3/2
								// step above turns 8 back into 12.
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont.FontFamily,ltxtnotes.SelectionFont.Size/3 * 2);
								// Raises the text by half the new font's pixel height, in integer
								// division; if that font is 13 pixels high, the offset is 6.
								ltxtnotes.SelectionCharOffset = ltxtnotes.SelectionFont.Height/2;
							}
						}
						catch
						{
							;
						}
						ltxtnotes.Focus();
						break;
					case 18/*ltbbtnSubScr*/:
						try
						{
							// Same as superscript but in the other direction: a negative offset
							// means subscript is on, and a positive one is left alone.
							if(ltxtnotes.SelectionCharOffset < 0)
							{
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont.FontFamily,ltxtnotes.SelectionFont.Size/2 * 3);
								ltxtnotes.SelectionCharOffset = 0;
							}
							else
								if(ltxtnotes.SelectionCharOffset == 0)
							{
								ltxtnotes.SelectionFont = new Font(ltxtnotes.SelectionFont.FontFamily,ltxtnotes.SelectionFont.Size/3 * 2);
								// Lowers the text by half the smaller font's height.
								ltxtnotes.SelectionCharOffset = -ltxtnotes.SelectionFont.Height/2;
							}
						}
						catch
						{
							;
						}
						ltxtnotes.Focus();
						break;
					case 19/*ltbbtnImage*/:
						TcInserImage();
						break;
					case 20/*ltbbtnFont*/:
						TcMoreFontStyle();
						break;
					case 21/*ltbbtnSymbol*/: 
						if(lobjSymbolBrd.Visible==true)
							lobjSymbolBrd.Visible = false;
						else
						{
							// The board lives in NotesPanel, so this point is in its coordinates.
							// X is fixed at 581, and Y is 24 pixels below the toolbar's top, the
							// height of the top bar.
							lobjSymbolBrd.Location = new System.Drawing.Point(581,lobjNoteToolbar.Location.Y + 24);
							lobjSymbolBrd.Visible = true;
							lobjSymbolBrd.BringToFront();	
						}
						break;
					case 22/*ltbbtnZoomIn*/ :
						// Same 1 to 50 zoom steps as lbtnZoomIn_Click and lbtnZoomOut_Click.
						if (ltxtnotes.ZoomFactor < 50)
							ltxtnotes.ZoomFactor += 1;
						break;
					case 23/*ltbbtnZoomOut*/:
						if (ltxtnotes.ZoomFactor > 1)
							ltxtnotes.ZoomFactor -= 1;
						break;
				}
		}

		/// <summary>
		/// Releases the formatting buttons and resets indent, bullet and alignment at the caret, so
		/// a closed note's formatting does not carry over to the next one.
		/// </summary>
		private void tcInitInterface()
		{
			this.ltbbtnBold.Pushed				= false;
			this.ltbbtnItalic.Pushed			= false;
			this.ltbbtnUnderLine.Pushed			= false;
			this.ltbbtnLeftAlign.Pushed			= false;
			this.ltbbtnAlignMid.Pushed			= false;
			this.ltbbtnAlignRight.Pushed		= false;
			this.ltbbtnBullet.Pushed			= false;
			ltxtnotes.SelectionIndent			= 0;
			ltxtnotes.SelectionBullet			= false;
			ltxtnotes.SelectionAlignment		= HorizontalAlignment.Left;
			ltxtnotes.Focus();
		}

		/// <summary>
		/// Only the Save button is marked DropDown, so this event opens the Save, Save As and
		/// Export menu.
		/// </summary>
		private void lobjNoteToolbar_ButtonDropDown(object sender, DotNetWidgets.DotNetToolbarItemDropDownEventArgs e)
		{
			// The menu is placed in this control's coordinates, 53 pixels from the left and 24
			// pixels below the toolbar's top.
			lcontextSaveOpt.Show(this,new System.Drawing.Point(53,(24+lobjNoteToolbar.Location.Y)));

		}

		#region Save
		/// <summary>
		/// Save from the drop-down menu. It has the same logic as lbtnSaveNotes, including the
		/// second name check after the dialog.
		/// </summary>
		private void lmenuSave_Click(object sender, System.EventArgs e)
		{
			if(TcHandlerShortNotes.Instance()._IsSaveNeeded)												// If There are Changes in the notes..
			{
				if(TcHandlerShortNotes.Instance()._CurrentFileName=="Untitled")							// If the short note is a new one..
				{
					ALVAZA.TcNewShortNote NewShortNote = new ALVAZA.TcNewShortNote();
					NewShortNote.ShowDialog();
				}
				if(TcHandlerShortNotes.Instance()._CurrentFileName!="Untitled")								// If this is not a new One
				{
					TcHandlerShortNotes.Instance().tcSaveBook(TcHandlerShortNotes.Instance()._CurrentFilePath);
					TcHandlerShortNotes.Instance()._IsSaveNeeded = false;
					lobjMainWindow.tcSetInterface(MODE.NOTESAVED);
				}
			}
		}
		#endregion

		/// <summary>
		/// Unlike Export, this does not write the editor text. It asks TcManagerOperation to copy
		/// the note's current file into the chosen folder, and a cancelled folder choice does
		/// nothing.
		/// </summary>
		private void lmenuExport_Click(object sender, System.EventArgs e)
		{
			OpenFolderDialog objOpenFolder = new OpenFolderDialog("Save the Short Note here");
			string strSaveToFolder = objOpenFolder.GetFolder();		// Get the Directory from the FolderNameEditor

			if(strSaveToFolder!=null)								// If the User don//t cancel the OpenFolder
				ALVAZA.TcManagerOperation.Instance().tcRequestToSaveFile(ALVAZA.TcHandlerShortNotes.Instance()._CurrentFilePath/*Source*/,
																		strSaveToFolder/*Target*/,
																		4 /*TYPE SHORT NOTE*/,
																		2 /*EXPORT*/);
		}
		#region Open Folder Dialog Class
		/// <summary>
		/// Wraps a folder browser so callers get a path, or null on cancel. The design-time
		/// FolderNameEditor.FolderBrowser throws NotImplementedException under Mono, so the
		/// FolderBrowserDialog of Windows Forms is shown instead.
		/// </summary>
		public class OpenFolderDialog : System.Windows.Forms.Design.FolderNameEditor 
		{ 
			/// <summary>
			/// One browser per instance, created with the caller's description text.
			/// </summary>
			private System.Windows.Forms.FolderBrowserDialog theFolderBrowser; 
			public OpenFolderDialog(string desc) 
			{ 
				theFolderBrowser = new System.Windows.Forms.FolderBrowserDialog(); 
				theFolderBrowser.Description = desc;
			} 

			/// <summary>
			/// Returns the chosen path only when the user confirms with OK; any other way of
			/// closing the dialog gives null, which callers treat as cancel.
			/// </summary>
			public string GetFolder() 
			{ 
				if(theFolderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK) 
					return theFolderBrowser.SelectedPath; 
				else return null; 
			} 
		}
		#endregion
	}
}
