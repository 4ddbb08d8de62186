/*
 * Runs a modal manager window over three kinds of stored files: markups, review sheets (DRS) and
 * short notes. It lists the selected kind and can open, delete, e-mail, export, import, merge,
 * show properties of, or convert to DRS the selected entry. The current mode in lintCurrentMode
 * decides which folder is listed and which branch every action takes; the mode buttons change it
 * and reload the list. Each row's Tag holds "fullpath*foldername", which the selection handler
 * splits into the _SelectedItem* properties that every action reads. Opening, saving and mailing
 * are handed to singleton managers, while merges are built here with XmlDocument and appended to
 * the list. Temporary archives go to a TempMarkup folder under the working directory, which is
 * deleted and recreated before each archive is built.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Ink;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms.Design;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for FileManager.
	/// </summary>
	public class TcFileManage : Form
	{
		/// <summary>
		/// Mode values kept in lintCurrentMode. They are also passed as type arguments to
		/// tcRequestToSaveFile.
		/// </summary>
		public const int DRS = 1;
		public const int MARKUP = 2;
		public const int NOTES = 3;
		private MainMenu lmenMainMenu;
		private MenuItem lmenOpen;
		private MenuItem lmenDelete;
		private MenuItem lmenEmail;
		private MenuItem lmenSave;
		private MenuItem lmenMerge;
		private MenuItem lmenExit;
		private MenuItem lmenMarkup;
		private MenuItem lmenDrs;
		private MenuItem lmenNotes;
		private Button lbutOpen;
		private Button lbutSave;
		private Button lbutEmail;
		private Button lbutDelete;
		private Button lbutMerge;
		private Button lbutExit;
		private Button lbutNotes;
		private Button lbutDrs;
		private Button lbutMarkup;
		private Panel lpanTools;
		/// <summary>
		/// Holds one of DRS, MARKUP or NOTES. tcLoadList and every action switch on it. Any other
		/// value makes the list empty and the actions do nothing.
		/// </summary>
		private int lintCurrentMode;
		private string lstrMarkupPath;
		private string lstrDrsPath;
		private string lstrNotesPath;
		private ContextMenu lconContextMenu;
		private ListView llstListView;
		private ColumnHeader lclmFile;
		private ColumnHeader lclmSize;
		private ColumnHeader lclmModified;
		private MenuItem lmenFile;
		private MenuItem lmenSeperator1;
		private MenuItem lmenViiw;
		private Label lblMesg;
		private TcMainWindow lobjMain;
		/// <summary>
		/// The merge code resets lstrNewName (and lstrAuthor for markups) to null, then shows
		/// TcMergeDataDlg with this form. It reads these public fields after the dialog closes, and
		/// a null afterwards means no merge is done.
		/// </summary>
		public bool lbolEditable;
        public string lstrName1;
		public string lstrName2;
		public string lstrNewName;
		public string lstrId;
		public string lstrAuthor;
		/// <summary>
		/// The column number is set on each header click before Sort is called.
		/// </summary>
		private TcColumnSorter lobjColumnSorter = new TcColumnSorter();
		internal System.Windows.Forms.Button lbtnOpenOpt;
		private System.Windows.Forms.ContextMenu lConOpenOpt;
		private System.Windows.Forms.MenuItem menuItemEditMode;
		private System.Windows.Forms.MenuItem menuItemViewMode;
		private System.Windows.Forms.MenuItem lmenuProperty;
		private System.Windows.Forms.Button lbtnImport;
		private System.Windows.Forms.MenuItem lmenuSpecial;
		private System.Windows.Forms.MenuItem lmenuConvert;
		private System.Windows.Forms.ColumnHeader lclmAuthor;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private string lstrSelectedItemFullPath;
		private string lstrSelectedItemFolderName;
		private string lstrSelectedItemName;
		/// <summary>
		/// A five-slot buffer that is reused for every row tcLoadList builds: [0] name, [1] size,
		/// [2] date, [3] the "fullpath*foldername" tag, [4] author. tcAddViewItem builds a fresh
		/// array from it, so refilling the buffer does not change rows that are already added.
		/// </summary>
		private string[] lstrArItemInfo = new string[5];
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Leaves the folder paths null and the mode 0. With mode 0, tcLoadList matches no case and
		/// the list stays empty.
		/// </summary>
		public TcFileManage()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The three folder paths are read from the profile once, so a later change to the profile
		/// is not seen by this window. The starting mode's button is painted SkyBlue, the colour
		/// the hover handlers leave alone. Only markup mode enables the open-options arrow. The
		/// list is filled later, by the Load handler.
		/// </summary>
		public TcFileManage(int tintMode, TcMainWindow tobjMain)
		{
			InitializeComponent();
			lstrMarkupPath = TcHandlerProfile.Instance()._DirPathMarkup;
			lstrDrsPath = TcHandlerProfile.Instance()._DirPathDRS;
			lstrNotesPath = TcHandlerProfile.Instance()._DirPathShortNotes;
			
			// First set the current mode
			_CurrentMode = tintMode;
			
			switch(tintMode)
			{		
			    case TcFileManage.MARKUP:
					// Only the constructor sets FlatStyle to Popup. Later mode switches in
					// lbutDrs_Click_1 change only the colours.
					lbutMarkup.FlatStyle = FlatStyle.Popup;
					lbtnOpenOpt.Enabled = true; 
					lbutMarkup.BackColor = Color.SkyBlue;
					break;
				case TcFileManage.DRS:
					lbutDrs.FlatStyle = FlatStyle.Popup;
					lbutDrs.BackColor = Color.SkyBlue;
					break;
				case TcFileManage.NOTES:
					lbutNotes.FlatStyle = FlatStyle.Popup;
					lbutNotes.BackColor = Color.SkyBlue;
					break;
					
			}
            
			lobjMain = tobjMain;
			// The sorter is attached once here. llstListView_ColumnClick then only changes its
			// column and calls Sort.
			llstListView.ListViewItemSorter = lobjColumnSorter;

		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only disposing is true when managed components may be released; a finalizer call
			// skips them.
			if( disposing )
			{
				if(components != null)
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcFileManage));
            this.lmenMainMenu = new System.Windows.Forms.MainMenu();
            this.lmenFile = new System.Windows.Forms.MenuItem();
            this.lmenOpen = new System.Windows.Forms.MenuItem();
            this.lmenDelete = new System.Windows.Forms.MenuItem();
            this.lmenEmail = new System.Windows.Forms.MenuItem();
            this.lmenSave = new System.Windows.Forms.MenuItem();
            this.lmenMerge = new System.Windows.Forms.MenuItem();
            this.lmenuProperty = new System.Windows.Forms.MenuItem();
            this.lmenSeperator1 = new System.Windows.Forms.MenuItem();
            this.lmenExit = new System.Windows.Forms.MenuItem();
            this.lmenuSpecial = new System.Windows.Forms.MenuItem();
            this.lmenuConvert = new System.Windows.Forms.MenuItem();
            this.lmenViiw = new System.Windows.Forms.MenuItem();
            this.lmenMarkup = new System.Windows.Forms.MenuItem();
            this.lmenDrs = new System.Windows.Forms.MenuItem();
            this.lmenNotes = new System.Windows.Forms.MenuItem();
            this.lbutExit = new System.Windows.Forms.Button();
            this.lbutMerge = new System.Windows.Forms.Button();
            this.lbutDelete = new System.Windows.Forms.Button();
            this.lbutEmail = new System.Windows.Forms.Button();
            this.lbutSave = new System.Windows.Forms.Button();
            this.lbutOpen = new System.Windows.Forms.Button();
            this.lconContextMenu = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.lbutNotes = new System.Windows.Forms.Button();
            this.lbutDrs = new System.Windows.Forms.Button();
            this.lbutMarkup = new System.Windows.Forms.Button();
            this.lpanTools = new System.Windows.Forms.Panel();
            this.llstListView = new System.Windows.Forms.ListView();
            this.lclmFile = new System.Windows.Forms.ColumnHeader();
            this.lclmSize = new System.Windows.Forms.ColumnHeader();
            this.lclmModified = new System.Windows.Forms.ColumnHeader();
            this.lclmAuthor = new System.Windows.Forms.ColumnHeader();
            this.lblMesg = new System.Windows.Forms.Label();
            this.lbtnOpenOpt = new System.Windows.Forms.Button();
            this.lConOpenOpt = new System.Windows.Forms.ContextMenu();
            this.menuItemEditMode = new System.Windows.Forms.MenuItem();
            this.menuItemViewMode = new System.Windows.Forms.MenuItem();
            this.lbtnImport = new System.Windows.Forms.Button();
            this.lpanTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // lmenMainMenu
            // 
            this.lmenMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lmenFile,
            this.lmenuSpecial,
            this.lmenViiw});
            // 
            // lmenFile
            // 
            this.lmenFile.Index = 0;
            this.lmenFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lmenOpen,
            this.lmenDelete,
            this.lmenEmail,
            this.lmenSave,
            this.lmenMerge,
            this.lmenuProperty,
            this.lmenSeperator1,
            this.lmenExit});
            this.lmenFile.Text = "&File";
            // 
            // lmenOpen
            // 
            this.lmenOpen.Index = 0;
            this.lmenOpen.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.lmenOpen.Text = "Open";
            this.lmenOpen.Click += new System.EventHandler(this.lmenOpen_Click);
            // 
            // lmenDelete
            // 
            this.lmenDelete.Index = 1;
            this.lmenDelete.Shortcut = System.Windows.Forms.Shortcut.Del;
            this.lmenDelete.Text = "Delete";
            this.lmenDelete.Click += new System.EventHandler(this.lmenDelete_Click);
            // 
            // lmenEmail
            // 
            this.lmenEmail.Index = 2;
            this.lmenEmail.Text = "E-Mail it..";
            this.lmenEmail.Click += new System.EventHandler(this.lmenEmail_Click);
            // 
            // lmenSave
            // 
            this.lmenSave.Index = 3;
            this.lmenSave.Text = "Export ..";
            this.lmenSave.Click += new System.EventHandler(this.lmenSave_Click);
            // 
            // lmenMerge
            // 
            this.lmenMerge.Index = 4;
            this.lmenMerge.Text = "Merge Two ..";
            this.lmenMerge.Click += new System.EventHandler(this.lmenMerge_Click);
            // 
            // lmenuProperty
            // 
            this.lmenuProperty.Index = 5;
            this.lmenuProperty.Text = "Properties..";
            this.lmenuProperty.Click += new System.EventHandler(this.lmenuProperty_Click);
            // 
            // lmenSeperator1
            // 
            this.lmenSeperator1.Index = 6;
            this.lmenSeperator1.Text = "-";
            // 
            // lmenExit
            // 
            this.lmenExit.Index = 7;
            this.lmenExit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.lmenExit.Text = "Exit";
            this.lmenExit.Click += new System.EventHandler(this.lmenExit_Click);
            // 
            // lmenuSpecial
            // 
            this.lmenuSpecial.Index = 1;
            this.lmenuSpecial.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lmenuConvert});
            this.lmenuSpecial.Text = "Special";
            // 
            // lmenuConvert
            // 
            this.lmenuConvert.Enabled = false;
            this.lmenuConvert.Index = 0;
            this.lmenuConvert.Text = "Convert To DRS ..";
            this.lmenuConvert.Click += new System.EventHandler(this.lmenuConvert_Click);
            // 
            // lmenViiw
            // 
            this.lmenViiw.Index = 2;
            this.lmenViiw.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.lmenMarkup,
            this.lmenDrs,
            this.lmenNotes});
            this.lmenViiw.Text = "&View     ";
            // 
            // lmenMarkup
            // 
            this.lmenMarkup.Index = 0;
            this.lmenMarkup.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            this.lmenMarkup.Text = "Markup";
            this.lmenMarkup.Click += new System.EventHandler(this.lmenMarkup_Click);
            // 
            // lmenDrs
            // 
            this.lmenDrs.Index = 1;
            this.lmenDrs.Shortcut = System.Windows.Forms.Shortcut.CtrlD;
            this.lmenDrs.Text = "DRS";
            this.lmenDrs.Click += new System.EventHandler(this.lmenDrs_Click);
            // 
            // lmenNotes
            // 
            this.lmenNotes.Index = 2;
            this.lmenNotes.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.lmenNotes.Text = "Notes";
            this.lmenNotes.Click += new System.EventHandler(this.lmenNotes_Click);
            // 
            // lbutExit
            // 
            this.lbutExit.Image = ((System.Drawing.Image)(resources.GetObject("lbutExit.Image")));
            this.lbutExit.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbutExit.Location = new System.Drawing.Point(592, 363);
            this.lbutExit.Name = "lbutExit";
            this.lbutExit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbutExit.Size = new System.Drawing.Size(70, 23);
            this.lbutExit.TabIndex = 8;
            this.lbutExit.Text = "Exit";
            this.lbutExit.Click += new System.EventHandler(this.lbutExit_Click);
            this.lbutExit.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbutExit.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lbutMerge
            // 
            this.lbutMerge.Image = ((System.Drawing.Image)(resources.GetObject("lbutMerge.Image")));
            this.lbutMerge.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbutMerge.Location = new System.Drawing.Point(515, 363);
            this.lbutMerge.Name = "lbutMerge";
            this.lbutMerge.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbutMerge.Size = new System.Drawing.Size(70, 23);
            this.lbutMerge.TabIndex = 7;
            this.lbutMerge.Text = "   Merge";
            this.lbutMerge.Click += new System.EventHandler(this.lbutMerge_Click);
            this.lbutMerge.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbutMerge.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lbutDelete
            // 
            this.lbutDelete.Image = ((System.Drawing.Image)(resources.GetObject("lbutDelete.Image")));
            this.lbutDelete.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbutDelete.Location = new System.Drawing.Point(211, 363);
            this.lbutDelete.Name = "lbutDelete";
            this.lbutDelete.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbutDelete.Size = new System.Drawing.Size(70, 23);
            this.lbutDelete.TabIndex = 3;
            this.lbutDelete.Text = "  Delete";
            this.lbutDelete.Click += new System.EventHandler(this.lbutDelete_Click);
            this.lbutDelete.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbutDelete.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lbutEmail
            // 
            this.lbutEmail.Image = ((System.Drawing.Image)(resources.GetObject("lbutEmail.Image")));
            this.lbutEmail.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbutEmail.Location = new System.Drawing.Point(287, 363);
            this.lbutEmail.Name = "lbutEmail";
            this.lbutEmail.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbutEmail.Size = new System.Drawing.Size(70, 23);
            this.lbutEmail.TabIndex = 4;
            this.lbutEmail.Text = "   Email";
            this.lbutEmail.Click += new System.EventHandler(this.lbutEmail_Click);
            this.lbutEmail.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbutEmail.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lbutSave
            // 
            this.lbutSave.Image = ((System.Drawing.Image)(resources.GetObject("lbutSave.Image")));
            this.lbutSave.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbutSave.Location = new System.Drawing.Point(439, 363);
            this.lbutSave.Name = "lbutSave";
            this.lbutSave.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbutSave.Size = new System.Drawing.Size(70, 23);
            this.lbutSave.TabIndex = 6;
            this.lbutSave.Text = "     Export";
            this.lbutSave.Click += new System.EventHandler(this.lbutSave_Click);
            this.lbutSave.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbutSave.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lbutOpen
            // 
            this.lbutOpen.Image = ((System.Drawing.Image)(resources.GetObject("lbutOpen.Image")));
            this.lbutOpen.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbutOpen.Location = new System.Drawing.Point(123, 363);
            this.lbutOpen.Name = "lbutOpen";
            this.lbutOpen.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbutOpen.Size = new System.Drawing.Size(70, 23);
            this.lbutOpen.TabIndex = 1;
            this.lbutOpen.Text = "Open";
            this.lbutOpen.Click += new System.EventHandler(this.lbutOpen_Click);
            this.lbutOpen.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbutOpen.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lconContextMenu
            // 
            this.lconContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem2,
            this.menuItem3,
            this.menuItem4,
            this.menuItem5,
            this.menuItem6});
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "Open          Ctrl+O";
            this.menuItem1.Click += new System.EventHandler(this.lmenOpen_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 1;
            this.menuItem2.Text = "Delete";
            this.menuItem2.Click += new System.EventHandler(this.lmenDelete_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 2;
            this.menuItem3.Text = "E - Mail it ..";
            this.menuItem3.Click += new System.EventHandler(this.lmenEmail_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 3;
            this.menuItem4.Text = "Export ..";
            this.menuItem4.Click += new System.EventHandler(this.lmenSave_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 4;
            this.menuItem5.Text = "Merge Two ..";
            this.menuItem5.Click += new System.EventHandler(this.lmenMerge_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 5;
            this.menuItem6.Text = "Properties ..";
            this.menuItem6.Click += new System.EventHandler(this.lmenuProperty_Click);
            // 
            // lbutNotes
            // 
            this.lbutNotes.BackColor = System.Drawing.Color.White;
            this.lbutNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbutNotes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbutNotes.Image = ((System.Drawing.Image)(resources.GetObject("lbutNotes.Image")));
            this.lbutNotes.Location = new System.Drawing.Point(0, 196);
            this.lbutNotes.Name = "lbutNotes";
            this.lbutNotes.Size = new System.Drawing.Size(106, 88);
            this.lbutNotes.TabIndex = 2;
            this.lbutNotes.Click += new System.EventHandler(this.lbutDrs_Click_1);
            this.lbutNotes.MouseEnter += new System.EventHandler(this.lbutDrs_MouseEnter);
            this.lbutNotes.MouseLeave += new System.EventHandler(this.lbutDrs_MouseLeave);
            // 
            // lbutDrs
            // 
            this.lbutDrs.BackColor = System.Drawing.Color.White;
            this.lbutDrs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbutDrs.Image = ((System.Drawing.Image)(resources.GetObject("lbutDrs.Image")));
            this.lbutDrs.Location = new System.Drawing.Point(-1, 93);
            this.lbutDrs.Name = "lbutDrs";
            this.lbutDrs.Size = new System.Drawing.Size(108, 97);
            this.lbutDrs.TabIndex = 1;
            this.lbutDrs.Click += new System.EventHandler(this.lbutDrs_Click_1);
            this.lbutDrs.MouseEnter += new System.EventHandler(this.lbutDrs_MouseEnter);
            this.lbutDrs.MouseLeave += new System.EventHandler(this.lbutDrs_MouseLeave);
            // 
            // lbutMarkup
            // 
            this.lbutMarkup.BackColor = System.Drawing.Color.White;
            this.lbutMarkup.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbutMarkup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbutMarkup.Image = ((System.Drawing.Image)(resources.GetObject("lbutMarkup.Image")));
            this.lbutMarkup.Name = "lbutMarkup";
            this.lbutMarkup.Size = new System.Drawing.Size(106, 87);
            this.lbutMarkup.TabIndex = 0;
            this.lbutMarkup.Click += new System.EventHandler(this.lbutDrs_Click_1);
            this.lbutMarkup.MouseEnter += new System.EventHandler(this.lbutDrs_MouseEnter);
            this.lbutMarkup.MouseLeave += new System.EventHandler(this.lbutDrs_MouseLeave);
            // 
            // lpanTools
            // 
            this.lpanTools.BackColor = System.Drawing.Color.Gray;
            this.lpanTools.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lpanTools.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbutDrs,
            this.lbutMarkup,
            this.lbutNotes});
            this.lpanTools.Location = new System.Drawing.Point(6, 59);
            this.lpanTools.Name = "lpanTools";
            this.lpanTools.Size = new System.Drawing.Size(110, 288);
            this.lpanTools.TabIndex = 10;
            // 
            // llstListView
            // 
            this.llstListView.AutoArrange = false;
            this.llstListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.lclmFile,
            this.lclmSize,
            this.lclmModified,
            this.lclmAuthor});
            this.llstListView.ContextMenu = this.lconContextMenu;
            this.llstListView.FullRowSelect = true;
            this.llstListView.GridLines = true;
            this.llstListView.HideSelection = false;
            this.llstListView.HoverSelection = true;
            this.llstListView.Location = new System.Drawing.Point(130, 59);
            this.llstListView.MultiSelect = false;
            this.llstListView.Name = "llstListView";
            this.llstListView.Size = new System.Drawing.Size(534, 288);
            this.llstListView.TabIndex = 0;
            this.llstListView.View = System.Windows.Forms.View.Details;
            this.llstListView.DoubleClick += new System.EventHandler(this.llstListView_DoubleClick);
            this.llstListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.llstListView_KeyUp);
            this.llstListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.llstListView_ColumnClick);
            this.llstListView.SelectedIndexChanged += new System.EventHandler(this.llstListView_SelectedIndexChanged);
            // 
            // lclmFile
            // 
            this.lclmFile.Text = "File Name";
            this.lclmFile.Width = 190;
            // 
            // lclmSize
            // 
            this.lclmSize.Text = "File Size (Byte)";
            this.lclmSize.Width = 90;
            // 
            // lclmModified
            // 
            this.lclmModified.Text = "Last Modified Date";
            this.lclmModified.Width = 130;
            // 
            // lclmAuthor
            // 
            this.lclmAuthor.Text = "Author";
            this.lclmAuthor.Width = 120;
            // 
            // lblMesg
            // 
            this.lblMesg.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMesg.Name = "lblMesg";
            this.lblMesg.Size = new System.Drawing.Size(674, 48);
            this.lblMesg.TabIndex = 9;
            this.lblMesg.Text = "This is the dynamic AB Resource Manager. You will have the facility of managing a" +
                "ll type of files with the AB Resource Manager. Initially the Resource Manger wil" +
                "l start with the selected file list and you can click on each option button to a" +
                "ccess other file lists such as Markup, DRS and Short Notes.";
            this.lblMesg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbtnOpenOpt
            // 
            this.lbtnOpenOpt.ContextMenu = this.lConOpenOpt;
            this.lbtnOpenOpt.Enabled = false;
            this.lbtnOpenOpt.ForeColor = System.Drawing.Color.DarkGray;
            this.lbtnOpenOpt.Image = ((System.Drawing.Image)(resources.GetObject("lbtnOpenOpt.Image")));
            this.lbtnOpenOpt.Location = new System.Drawing.Point(192, 363);
            this.lbtnOpenOpt.Name = "lbtnOpenOpt";
            this.lbtnOpenOpt.Size = new System.Drawing.Size(12, 23);
            this.lbtnOpenOpt.TabIndex = 2;
            this.lbtnOpenOpt.Click += new System.EventHandler(this.lbtnOpenOpt_Click);
            this.lbtnOpenOpt.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbtnOpenOpt.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // lConOpenOpt
            // 
            this.lConOpenOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemEditMode,
            this.menuItemViewMode});
            // 
            // menuItemEditMode
            // 
            this.menuItemEditMode.Index = 0;
            this.menuItemEditMode.Text = "Open Edit Mode";
            this.menuItemEditMode.Click += new System.EventHandler(this.menuItemEditMode_Click);
            // 
            // menuItemViewMode
            // 
            this.menuItemViewMode.Index = 1;
            this.menuItemViewMode.Text = "Open View Mode";
            this.menuItemViewMode.Click += new System.EventHandler(this.menuItemEditMode_Click);
            // 
            // lbtnImport
            // 
            this.lbtnImport.Image = ((System.Drawing.Image)(resources.GetObject("lbtnImport.Image")));
            this.lbtnImport.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lbtnImport.Location = new System.Drawing.Point(363, 363);
            this.lbtnImport.Name = "lbtnImport";
            this.lbtnImport.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lbtnImport.Size = new System.Drawing.Size(70, 23);
            this.lbtnImport.TabIndex = 5;
            this.lbtnImport.Text = "   Import";
            this.lbtnImport.Click += new System.EventHandler(this.lbtnImport_Click);
            this.lbtnImport.MouseEnter += new System.EventHandler(this.buttonMouseEnter);
            this.lbtnImport.MouseLeave += new System.EventHandler(this.buttonMouseLeave);
            // 
            // TcFileManage
            // 
            this.AcceptButton = this.lbutOpen;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(674, 401);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lbtnImport,
            this.lbtnOpenOpt,
            this.lblMesg,
            this.llstListView,
            this.lbutOpen,
            this.lbutDelete,
            this.lbutEmail,
            this.lbutSave,
            this.lbutMerge,
            this.lbutExit,
            this.lpanTools});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.MaximizeBox = false;
            this.Menu = this.lmenMainMenu;
            this.MinimizeBox = false;
            this.Name = "TcFileManage";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resource Manager";
            this.Load += new System.EventHandler(this.TcFileManager_Load);
            this.lpanTools.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// BeginInvoke queues tcLoadList on the window's message loop, so the list is filled after
		/// this handler returns.
		/// </summary>
		private void TcFileManager_Load(object sender, EventArgs e)
		{
			// Filled on the UI thread once the window shows: a list filled from another thread while
			// Mono shows the window breaks the window's control collection.
			BeginInvoke(new MethodInvoker(tcLoadList));
		}

		/// <summary>
		/// The setter only stores the value. It neither reloads the list nor recolours the buttons,
		/// so a caller that changes it must call tcLoadList itself.
		/// </summary>
		public int _CurrentMode
		{
			get
			{
				return lintCurrentMode;
			}

			set
			{
				lintCurrentMode = value;
			}
		}
		
		/// <summary>
		/// Clears the list and refills it from the current mode's folder. A folder that does not
		/// exist leaves the list empty.
		/// </summary>
		private void tcLoadList()
		{
			llstListView.Items.Clear();
			
			switch(lintCurrentMode)
			{
				case TcFileManage.MARKUP:
					DirectoryInfo ldirMarkupDir;
					FileInfo[] larFiles;
					// Each subfolder of the markup folder is one markup. Only the first file
					// GetFiles returns is read, and empty subfolders add no row.
					if (Directory.Exists( lstrMarkupPath))
					{		
						ldirMarkupDir = new DirectoryInfo(lstrMarkupPath);
    			
						// Get the array of the directories with the guids
						DirectoryInfo[] ldirGuids = ldirMarkupDir.GetDirectories();

						// For each directory get the name out
						foreach ( DirectoryInfo ldirTemp in ldirGuids)
						{
							// Now get the first file
							larFiles = ldirTemp.GetFiles();
							if ( larFiles.Length > 0)
							{
								// The file name must contain '('. For "Plan(Ann).xml" the
								// extension is removed and the text before index 4 is kept, giving
								// "Plan".
								lstrArItemInfo[0] = larFiles[0].Name.Replace(larFiles[0].Extension.ToString(), "").Substring(0, larFiles[0].Name.IndexOf('('));
								// The length is cast to int, and the size column shows that as
								// text.
								lstrArItemInfo[1] = ((int) larFiles[0].Length).ToString();
								lstrArItemInfo[2] = larFiles[0].LastWriteTime.ToShortDateString();
								// The '*' separator is what llstListView_SelectedIndexChanged and
								// tcMergeMarkup split on to get the path and the folder name back.
								lstrArItemInfo[3] = larFiles[0].FullName + "*" + larFiles[0].Directory.Name;

								// The author is read from between the brackets. For
								// "Plan(Ann).xml", '(' is at 4 so lintIndex is 5, and ')' is at 8,
								// so 3 characters give "Ann".
								int lintIndex = larFiles[0].Name.IndexOf('(')+1;
								lstrArItemInfo[4] = larFiles[0].Name.Substring( lintIndex, larFiles[0].Name.IndexOf(')')-lintIndex);
								
								tcAddViewItem(lstrArItemInfo);
							}
						}
						// Conversion to DRS is enabled only once a markup folder exists.
						lmenuConvert.Enabled = true;
					}
					break;
				case TcFileManage.DRS:
					if (Directory.Exists(lstrDrsPath))
					{
						// Every file in the DRS folder becomes a row. The author column shows the
						// current mail user name, not a value read from the file.
						larFiles = new DirectoryInfo(lstrDrsPath).GetFiles();
						foreach (FileInfo lfileTemp in larFiles)
						{
							
							lstrArItemInfo[0] = lfileTemp.Name.Replace(lfileTemp.Extension.ToString(), "");
							lstrArItemInfo[1] = ((int) lfileTemp.Length).ToString();
							lstrArItemInfo[2] = lfileTemp.LastWriteTime.ToShortDateString();
							lstrArItemInfo[3] = lfileTemp.FullName + "*" + lfileTemp.Directory.Name;
							lstrArItemInfo[4] = TcHandlerStatus.Instance()._MailStatus._UserName;
							tcAddViewItem(lstrArItemInfo);
						}
					}
					break;
				case TcFileManage.NOTES :
					if (Directory.Exists(lstrNotesPath))
					{
						// Notes are listed the same way as DRS files, with the current mail user
						// name in the author column.
						larFiles = new DirectoryInfo(lstrNotesPath).GetFiles();
						foreach (FileInfo lfileTemp in larFiles)
						{
							
							lstrArItemInfo[0] = lfileTemp.Name.Replace(lfileTemp.Extension.ToString(), "");
							lstrArItemInfo[1] = ((int) lfileTemp.Length).ToString();
							lstrArItemInfo[2] = lfileTemp.LastWriteTime.ToShortDateString();
							lstrArItemInfo[3] = lfileTemp.FullName + "*" + lfileTemp.Directory.Name;
							lstrArItemInfo[4] = TcHandlerStatus.Instance()._MailStatus._UserName;
							tcAddViewItem(lstrArItemInfo);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Slots 0, 1, 2 and 4 become the visible columns (name, size, date, author). Slot 3 goes
		/// only into Tag, where the selection handler and the markup merge read it.
		/// </summary>
		private void tcAddViewItem(string[] lstrArItems)
		{
			ListViewItem litvItem;
			litvItem = new ListViewItem(
				new string[]{lstrArItems[0],
								lstrArItems[1],																
								lstrArItems[2],
								lstrArItems[4]});
			litvItem.Tag = lstrArItems[3];
			llstListView.Items.Add(litvItem);
		}

		/// <summary>
		/// Forwards to the mode button with PerformClick, so the menu and the button share
		/// lbutDrs_Click_1.
		/// </summary>
		private void lmenMarkup_Click(object sender, EventArgs e)
		{
			lbutMarkup.PerformClick();
		}

		private void lmenDrs_Click(object sender, EventArgs e)
		{
			lbutDrs.PerformClick();
		}

		private void lmenNotes_Click(object sender, EventArgs e)
		{
			lbutNotes.PerformClick();
		}

		/// <summary>
		/// The three mode buttons share these hover handlers. A button already SkyBlue (the current
		/// mode) keeps its colour on hover.
		/// </summary>
		private void lbutDrs_MouseEnter(object sender, System.EventArgs e)
		{
			if(((Button)sender).BackColor != Color.SkyBlue)
				((Button)sender).BackColor = Color.AliceBlue;
		}

		/// <summary>
		/// Only the AliceBlue hover tint is undone, so the SkyBlue selected button stays marked
		/// after the pointer leaves.
		/// </summary>
		private void lbutDrs_MouseLeave(object sender, System.EventArgs e)
		{
			if(((Button)sender).BackColor == Color.AliceBlue)
				((Button)sender).BackColor = Color.White;
		}

		/// <summary>
		/// Shared by all three mode buttons and, through PerformClick, by the View menu. The case
		/// is chosen by the control's Name, so these strings must match the Name values set in
		/// InitializeComponent. All three buttons are reset to White first, so only the chosen one
		/// ends up SkyBlue. The list is reloaded at the end.
		/// </summary>
		private void lbutDrs_Click_1(object sender, System.EventArgs e)
		{
			string lstrButtonName = ((Button)sender).Name;

			lbutDrs.BackColor = Color.White;
			lbutMarkup.BackColor = Color.White;
			lbutNotes.BackColor = Color.White;

			switch(lstrButtonName)
			{
				case "lbutDrs" :
					// The edit/view open options and Convert To DRS apply only to markups, so they
					// are turned off for DRS and notes.
					lbtnOpenOpt.Enabled = false;
					lbutDrs.BackColor = Color.SkyBlue;
					lintCurrentMode = TcFileManage.DRS;
					lmenuConvert.Enabled = false;
					break;

				case "lbutMarkup" :
				    lintCurrentMode = TcFileManage.MARKUP;
					lbutMarkup.BackColor = Color.SkyBlue;
					lbtnOpenOpt.Enabled = true;
					lmenuConvert.Enabled = true;
					break;

				case "lbutNotes" :
					lbtnOpenOpt.Enabled = false;
					lintCurrentMode = TcFileManage.NOTES;
					lbutNotes.BackColor = Color.SkyBlue;
					lmenuConvert.Enabled = false;
					break;
			}
			tcLoadList();
		}

		/// <summary>
		/// Called from the Delete button, the File menu's Delete (also bound to the Del shortcut),
		/// the context menu and the list's Delete key handler. It asks for confirmation first. It
		/// refuses when the selected entry's displayed name equals the item of the same kind that
		/// is currently open.
		/// </summary>
		public void tcDelete()
		{
  			Cursor.Current = Cursors.WaitCursor;
            if (llstListView.SelectedIndices.Count > 0)
			{
                DialogResult lresAnswer = MessageBox.Show("Are you sure you want to delete?", "Adaptive Viewer", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if (lresAnswer.Equals(DialogResult.Yes))
				{
				    // The path comes from the last selection recorded by
				    // llstListView_SelectedIndexChanged.
				    string lstrCompleteFileName = _SelectedItemFullPath;
					switch(lintCurrentMode)
					{
						case TcFileManage.DRS:
							// The comparison uses the displayed name, the first column, against
							// the manager's active DRS name.
							if (llstListView.SelectedItems[0].Text == TcManagerOperation.Instance()._ActiveDRS)
							{
								MessageBox.Show("DRS is already Open, Access vialation Please Close the DRS before Delete");
								return;
							}
							break;
						case TcFileManage.NOTES:
							if (llstListView.SelectedItems[0].Text == TcManagerOperation.Instance()._ActiveShortNote)
							{
								MessageBox.Show("Short Note is already Open, Access vialation Please Close the Short Note before Delete");
								return;
							}
							break;
						case TcFileManage.MARKUP:
							if (llstListView.SelectedItems[0].Text == TcManagerOperation.Instance()._ActiveMarkup)
							{
								MessageBox.Show("Markup is already Open, Access vialation Please Close the Markup before Delete");
								return;
							}
							
							break;
					}
					// Removes the file itself. In markup mode its whole folder is removed right
					// after.
					File.Delete(lstrCompleteFileName);

					if ( lintCurrentMode == TcFileManage.MARKUP)
					{              
						// The folder is the path up to the last separator. "...\abc\Plan(Ann).xml"
						// gives "...\abc", and the recursive delete also removes its Resource
						// subfolder.
						string lstrMarkupDir = lstrCompleteFileName.Substring(0, lstrCompleteFileName.LastIndexOf(Path.DirectorySeparatorChar));
						Directory.Delete(lstrMarkupDir, true);
					}
					// The index is taken before the removal, so the next row moves into it and is
					// selected. If the last row was removed, nothing is selected.
					int lintSelectedIndex = llstListView.SelectedIndices[0];
					llstListView.Items.Remove(llstListView.SelectedItems[0]);

					// Set the next item on the same index numner as selected one
					if ( llstListView.Items.Count > lintSelectedIndex)
						llstListView.Items[lintSelectedIndex].Selected = true;
				}
			}
			else
                MessageBox.Show("Please select an Item to proceed", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
  			Cursor.Current = Cursors.Arrow;
			
		}

		/// <summary>
		/// Shared by the Open button, a double-click, the File menu and the context menu. In markup
		/// mode it always opens editable (true); DRS and notes pass false. The window closes after
		/// the request.
		/// </summary>
		private void openFileName()
		{
			if ( llstListView.SelectedIndices.Count > 0)
			{
 				Cursor.Current = Cursors.WaitCursor;
 				string lstrCompleteFileName;
 				// For markups this is "Title(Author)", as rebuilt by the selection handler. For
 				// other modes it is the plain name.
 				string lstrProfileName = _SelectedItemName;
				lstrCompleteFileName = _SelectedItemFullPath;
				  
				switch( lintCurrentMode)
				{
					case TcFileManage.MARKUP :       
						TcManagerOperation.Instance().tcRequestOpenMarkup( _SelectedItemFullPath, _SelectedItemFolderName, _SelectedItemName, true);
						FindForm().Close();
						break;
					case TcFileManage.DRS :
						TcManagerOperation.Instance().tcRequestOpenDRS( lstrCompleteFileName, lstrProfileName, false);
						FindForm().Close();
						break;
					case TcFileManage.NOTES :
						TcManagerOperation.Instance().tcRequestOpenShortNote( lstrCompleteFileName, lstrProfileName, false);
						FindForm().Close();
						break;
				}
  				Cursor.Current = Cursors.Arrow;
			}
			else
                MessageBox.Show("Please select an Item to proceed", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Markups are handed to the markup manager. A note's file is attached as it is. A DRS is
		/// zipped first and the zip is attached. The default branch runs only for a mode other than
		/// the three.
		/// </summary>
		private void tcEmailIt()
		{	
            if (llstListView.SelectedIndices.Count > 0)
			{
				Cursor.Current = Cursors.WaitCursor;
				switch (lintCurrentMode)
				{
					case TcFileManage.MARKUP:
						TcManagerMarkup.Instance().tcRequestToEmailMarkup( _SelectedItemFullPath, _SelectedItemName, _SelectedItemFolderName);
						break;

					case TcFileManage.NOTES:
						TcEmailClientDialog email = new TcEmailClientDialog( _SelectedItemFullPath);
						email.ShowDialog(lobjMain);
						break;

					case TcFileManage.DRS:
						// A null result means zipping failed, and the user is told instead of a
						// dialog being shown.
						string tresult = tcCreateDRSZip();
						if (tresult != null)
						{
							// Call the attach document with the zip file name
							TcEmailClientDialog lobjEmail = new TcEmailClientDialog( tresult, _SelectedItemName, true);
							lobjEmail.ShowDialog(lobjMain);
						}
						else
                            MessageBox.Show("Error Creating the DRS File for sending", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;

					default:
						tcShowMailClient( tcCreateZip());
						break;
				}
			}
			else
                MessageBox.Show("Please select an Item to proceed", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Recreates an empty TempMarkup folder, then zips the selected DRS XML into
		/// TempMarkup\&lt;name&gt;.zip with the entry name &lt;name&gt;.xml. It returns that zip
		/// path, or null if TcZipFile reports failure. The folder "TempMarkup" and _DIRTEMP name
		/// the same relative folder.
		/// </summary>
		private string tcCreateDRSZip()
		{
			string tresult;
			if (Directory.Exists("TempMarkup") == true)
			{
 				Directory.Delete("TempMarkup", true);
			}
			Directory.CreateDirectory("TempMarkup");
			TcSharpZip lobjZipper =  new TcSharpZip();
			if (lobjZipper.TcZipFile(_SelectedItemName + ".xml", _SelectedItemFullPath, _DIRTEMP + _SelectedItemName + ".zip", 6, 512))
			{		
				tresult = _DIRTEMP + _SelectedItemName + ".zip";
				return tresult;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Expects the selected name as "Title(Author)". Splitting on '(' gives ["Title",
		/// "Author)"], and the ')' is removed: "Plan(Ann)" becomes "Plan" and "Ann". The size
		/// passed on is that of TempMarkup\&lt;name&gt;.tml, and the date is taken from the third
		/// column.
		/// </summary>
		private void tcShowMailClient( string tstrFileName)
		{
			if (tstrFileName != null)
			{
				// Calculate the file properties
				// Get the profilename and form it
				string[] larstrMarkupSplitName = _SelectedItemName.Split( new Char[]{'('});
				String lstrCompleteFileName = _DIRTEMP + _SelectedItemName + ".tml";
				FileInfo lfiTemp = new FileInfo(lstrCompleteFileName);

				// Creat the email dialog box and call it
				TcEmailClientDialog lobjEmail = new TcEmailClientDialog( tstrFileName, lfiTemp.Length.ToString(), larstrMarkupSplitName[0], larstrMarkupSplitName[1].Replace(")", ""), llstListView.SelectedItems[0].SubItems[2].Text);
				lobjEmail.ShowDialog(lobjMain);
				
			}
			else
                MessageBox.Show("Error Creating the Markup File for sending", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Recreates TempMarkup and packs the selected markup's whole folder toward
		/// TempMarkup\&lt;name&gt;. It returns that path with ".tml" appended, or null when
		/// TcZipMarkupDirectory reports failure.
		/// </summary>
		private string tcCreateZip()
		{
			string tresult;
			if (Directory.Exists("TempMarkup") == true)
			{
 				Directory.Delete("TempMarkup", true);
			}
			Directory.CreateDirectory("TempMarkup");
			TcSharpZip lobjZipper =  new TcSharpZip();
			if (lobjZipper.TcZipMarkupDirectory(TcHandlerProfile.Instance()._DirPathMarkup + _SelectedItemFolderName, _DIRTEMP + _SelectedItemName))
			{		
				tresult = _DIRTEMP + _SelectedItemName + ".tml";
				return tresult;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Markups and DRS files are packed first and then handed to the manager with the chosen
		/// folder. Notes pass their file as it is. Cancelling the folder dialog (GetFolder returns
		/// null) does nothing.
		/// </summary>
		private void tcSaveIt()
		{
			if ( llstListView.SelectedIndices.Count > 0)
			{
 				Cursor.Current = Cursors.WaitCursor;

				switch(lintCurrentMode)
				{
					case TcFileManage.MARKUP :
						string tprofilePath = tcCreateZip();
						if (tprofilePath != null)
						{
							OpenFolderDialog dialog = new OpenFolderDialog("Save the markup here");
							string tfolder = dialog.GetFolder();
							if(tfolder != null)
							{
								TcManagerOperation.Instance().tcRequestToSaveFile( tprofilePath, tfolder, TcFileManage.MARKUP, TcFileManage.MARKUP);
							}
						}
						else
                            MessageBox.Show("Error Creating the Markup File for saving", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;

					case TcFileManage.DRS :
						string tprofilePath1 = tcCreateDRSZip();
						if (tprofilePath1 != null)
						{
							OpenFolderDialog dialog = new OpenFolderDialog("Save the Review Sheet here");
							string tfolder1 = dialog.GetFolder();
							if(tfolder1 != null)
							{
								TcManagerOperation.Instance().tcRequestToSaveFile(tprofilePath1, tfolder1, TcFileManage.DRS, TcFileManage.MARKUP);
							}
						}
						else
                            MessageBox.Show("Error Creating the Review Sheet File for saving", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
					case TcFileManage.NOTES :
						OpenFolderDialog dialog2 = new OpenFolderDialog("Save the Short Note here");
						string tfolder2 = dialog2.GetFolder();
						if(tfolder2 != null)
						{
							// The note file itself is handed over with 4 as the type argument, and
							// no archive is built.
							TcManagerOperation.Instance().tcRequestToSaveFile(_SelectedItemFullPath, tfolder2, 4, TcFileManage.MARKUP);
						}	
						break;

					default:
						// Copies the .tml archive straight into the chosen folder. If the file
						// already exists, only a Yes answer replaces it; No and Cancel keep the
						// existing file.
						string tprofilePath2 = tcCreateZip();   //does not support for "Digital Review Sheets,Short Notes"
						if (tprofilePath2 != null)
						{
							OpenFolderDialog dialog = new OpenFolderDialog("Save the markup here");
							string tfolder = dialog.GetFolder();
							if(tfolder != null)
							{
								string tpath = tfolder + "\\" + _SelectedItemName + ".tml";
								if (File.Exists(tpath))
								{
									DialogResult result = MessageBox.Show("This folder already contains a file with this name.\n Would you like t replace the existing file?", "Adaptive Viewer", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
									if (result == DialogResult.Yes)
										tcCopyTmlToLocal(tprofilePath2, tpath);
								}
								else
								{
									tcCopyTmlToLocal( tprofilePath2, tpath);
								}
							}
						}
						else
                            MessageBox.Show("Error Creating the Markup File for saving", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
						break;
				}
			}
			else
                MessageBox.Show("Please select an Item to proceed", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Markup import is left wholly to the markup manager, so the file dialog built here goes
		/// unused in that case. A DRS is unzipped and saved into the DRS folder, and a note's RTF
		/// file is saved into the notes folder. The list is reloaded in every mode so new files
		/// appear.
		/// </summary>
		private void tcImport()
		{
			OpenFileDialog ofn = new OpenFileDialog();
			ofn.Title = "Open a New Markup";
			ofn.RestoreDirectory = true;
			Cursor.Current = Cursors.WaitCursor;
			switch(lintCurrentMode)
			{
				case TcFileManage.MARKUP :
					TcManagerMarkup.Instance().tcRequestToImportMarkup();
					break;
				case TcFileManage.DRS:
					ofn.Filter = "RenneNo Markup Language (*.zip)|*.zip";
					ofn.FilterIndex = 2;
					if (ofn.ShowDialog() == DialogResult.OK && ofn.FileName != null)
					{
						TcSharpZip lobjUnzipper =  new TcSharpZip();
						// The path returned by tcUnZipFile is what gets saved into the DRS folder.
						string tsaveAs = lobjUnzipper.tcUnZipFile(ofn.FileName);
						TcManagerOperation.Instance().tcRequestToSaveFile(tsaveAs, TcHandlerProfile.Instance()._DirPathDRS, TcFileManage.DRS, TcFileManage.MARKUP);
					}
					break;
				case TcFileManage.NOTES :
					ofn.Filter = "RenneNo Markup Language (*.rtf)|*.rtf";
					ofn.FilterIndex = 2;	
					if (ofn.ShowDialog() == DialogResult.OK && ofn.FileName != null)
					{
						TcManagerOperation.Instance().tcRequestToSaveFile(ofn.FileName, TcHandlerProfile.Instance()._DirPathShortNotes, 4, TcFileManage.MARKUP);
					}	
					break;
			}
			tcLoadList();
		}

		/// <summary>
		/// Copies with overwrite. Only an IOException is caught and shown; other exceptions, such
		/// as UnauthorizedAccessException, reach the caller.
		/// </summary>
		public static void tcCopyTmlToLocal(string lstrSrcFile, string lstrDesFile)
		{
			try
			{
				// First try existing file
				File.Copy(lstrSrcFile, lstrDesFile, true);
			}
			catch(IOException e)
			{
                MessageBox.Show("Error saving Markup\n\nError Identification : \n" + e.Message + "\nMarkup not created\nID: 1035", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		/// <summary>
		/// Nothing is shown when no row is selected. Markups open a preview window. DRS files and
		/// notes show fixed "TRUE" editability and the Windows user name, with size and date from
		/// columns 1 and 2. The branch that reads the XML root runs only for a mode other than the
		/// three.
		/// </summary>
		private void tcShowProperty()
		{   			
			if (llstListView.SelectedIndices.Count > 0)
			{
				if (lintCurrentMode == TcFileManage.MARKUP)
				{             					
					TcPreview lobjPreviewWindow = new TcPreview(_SelectedItemFullPath);
					lobjPreviewWindow.ShowDialog();
				}	
				else if ( lintCurrentMode == TcFileManage.DRS )
				{
					TcFilePropertyDlg llstPropertyDialog = new TcFilePropertyDlg( _SelectedItemName, Environment.UserName, "TRUE", llstListView.SelectedItems[0].SubItems[2].Text,  llstListView.SelectedItems[0].SubItems[1].Text, "Digital Review Sheet");
					llstPropertyDialog.ShowDialog();
				}
				else if ( lintCurrentMode == TcFileManage.NOTES)
				{
					TcFilePropertyDlg llstPropertyDialog = new TcFilePropertyDlg( _SelectedItemName, Environment.UserName, "TRUE", llstListView.SelectedItems[0].SubItems[2].Text,  llstListView.SelectedItems[0].SubItems[1].Text, "Short Note");
					llstPropertyDialog.ShowDialog();
				}
				else
				{
					// Read the author and the editable flag from the markup root
					XmlTextReader lxmlReader = new XmlTextReader(_SelectedItemFullPath);
					lxmlReader.XmlResolver = null;
					lxmlReader.MoveToContent();
					TcFilePropertyDlg llstPropertyDialog = new TcFilePropertyDlg( _SelectedItemName, lxmlReader.GetAttribute("AuthorName"), lxmlReader.GetAttribute("Editable"), llstListView.SelectedItems[0].SubItems[2].Text,  llstListView.SelectedItems[0].SubItems[1].Text, "RenneNo Markup");
					llstPropertyDialog.ShowDialog();
					lxmlReader.Close();
				}
			}
		}

		/// <summary>
		/// Takes the same four sections as tcMergeFile but without renumbering IconId or rewriting
		/// the root attributes.
		/// </summary>
		private void tcMergeXml(string lstrFirstFile, string lstrSecondFile, string lstrTargetFile)
		{
			String lstrOffSetValue = "";
			String lstrCurrentValue = "";

			XmlDocument xmldfirst = new XmlDocument();
			XmlDocument xmldSecond = new XmlDocument();
			xmldfirst.XmlResolver = null;
			xmldSecond.XmlResolver = null;

			// Load the XML files
			xmldfirst.Load(lstrFirstFile);  //XmlDocument
			xmldSecond.Load(lstrSecondFile);

			string[] larResStrings = {"Highlights", "Annotations", "ResLinks", "ResFiles"};
			for (int i=0; i < larResStrings.Length; i++)
			{
				// Same concatenation as tcMergeFile: the first file's section content comes first,
				// then the second's. The result is saved to the target and the sources are left as
				// they are. A section missing from a file adds nothing.
				lstrOffSetValue = "";
				lstrCurrentValue = "";
				XmlNodeList lobjnodelist = xmldfirst.GetElementsByTagName(larResStrings[i]);
				//Check if the offset string is available in DRS1
				if (lobjnodelist.Count > 0)
					lstrOffSetValue = lobjnodelist[0].InnerXml;

				//Check if the offset string is available in DRS2
				XmlNodeList lobjCurrentnodelist = xmldSecond.GetElementsByTagName(larResStrings[i]);
				if (lobjCurrentnodelist.Count > 0)
					lstrCurrentValue = lobjCurrentnodelist[0].InnerXml;

				// With first "<a/>" and second "<b/>", the section becomes "<a/><b/>". Setting
				// InnerXml parses the joined text again as child nodes.
				String lstrInternalValue = lstrOffSetValue + lstrCurrentValue;

				//Copy the internal value of the interested string in DRS1
				lobjnodelist[0].InnerXml = lstrInternalValue;
			}
			xmldfirst.Save(lstrTargetFile);
			xmldfirst = null;
			xmldSecond = null;
		}

		/// <summary>
		/// Shared by the Merge button, the File menu and the context menu. It passes to the merge
		/// routine for the current mode.
		/// </summary>
		private void tcMergIt()
		{
			Cursor.Current = Cursors.WaitCursor;
            switch (lintCurrentMode)
			{
				case TcFileManage.DRS:
					tcMergeDRS();
					break;
				case TcFileManage.MARKUP:
					tcMergeMarkup();
					break;
				case TcFileManage.NOTES:
					tcMergeNote();
					break;
			}
		}

		/// <summary>
		/// Needs at least two rows. All displayed names are offered to TcMergeDataDlg, which fills
		/// lstrName1, lstrName2 and lstrNewName. The files &lt;DRS folder&gt;&lt;name&gt;.xml are
		/// merged. On success a row for the new file is added without reloading the list.
		/// </summary>
		private void tcMergeDRS()
		{
			if (llstListView.Items.Count > 1)
			{
				object[] aobjDRSList = new object[llstListView.Items.Count];

				for (int i=0; i < llstListView.Items.Count; i++)
				{
					aobjDRSList[i] = llstListView.Items[i].SubItems[0].Text;
				}

				if (aobjDRSList.Length > 1)
				{
					lstrNewName = null;
					TcMergeDataDlg lobjMergeDRSDlg = new TcMergeDataDlg(aobjDRSList, this);
					lobjMergeDRSDlg.ShowDialog();
					if ( ( lstrNewName != null) && tcMergeDRSFile(TcHandlerProfile.Instance()._DirPathDRS + lstrName1 + ".xml", TcHandlerProfile.Instance()._DirPathDRS + lstrName2 + ".xml", TcHandlerProfile.Instance()._DirPathDRS + lstrNewName + ".xml"))
					{
						string nfile = TcHandlerProfile.Instance()._DirPathDRS + lstrNewName + ".xml";
						FileInfo tinfo = new FileInfo(nfile);
						ListViewItem item = new ListViewItem(
							new string[]{lstrNewName,
										((int) tinfo.Length).ToString(),															
										tinfo.LastWriteTime.ToShortDateString(),
										TcHandlerStatus.Instance()._MailStatus._UserName});
						// The Tag uses the same "path*folder" form as tcLoadList, so the new row
						// can be selected and acted on at once.
						item.Tag = nfile + "*" + tinfo.Directory.Name;
						llstListView.Items.Add(item);
					}
				}
			}
			else
                MessageBox.Show("Not enough valid files for Merging. You need to have more than two valid Digital Review Sheets for Merging", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Works like tcMergeDRS but on .rtf names in the notes folder, merged by tcMergeNoteFile.
		/// </summary>
		private void tcMergeNote()
		{
			if (llstListView.Items.Count > 1)
			{
				object[] aobjDRSList = new object[llstListView.Items.Count];

				for (int i=0; i < llstListView.Items.Count; i++)
				{
					aobjDRSList[i] = llstListView.Items[i].SubItems[0].Text;
				}

				if (aobjDRSList.Length > 1)
				{
					lstrNewName = null;
					TcMergeDataDlg lobjMergeDRSDlg = new TcMergeDataDlg(aobjDRSList, this);
					lobjMergeDRSDlg.ShowDialog();
					if ( ( lstrNewName != null) && tcMergeNoteFile(TcHandlerProfile.Instance()._DirPathShortNotes + lstrName1 + ".rtf", TcHandlerProfile.Instance()._DirPathShortNotes + lstrName2 + ".rtf", TcHandlerProfile.Instance()._DirPathShortNotes + lstrNewName + ".rtf"))
					{
						string nfile = TcHandlerProfile.Instance()._DirPathShortNotes + lstrNewName + ".rtf";
						FileInfo tinfo = new FileInfo(nfile);
						ListViewItem item = new ListViewItem(
							new string[]{lstrNewName,
											((int) tinfo.Length).ToString(),															
											tinfo.LastWriteTime.ToShortDateString(),
											TcHandlerStatus.Instance()._MailStatus._UserName});
						item.Tag = nfile + "*" + tinfo.Directory.Name;
						llstListView.Items.Add(item);
					}
				}
			}
			else
                MessageBox.Show("Not enough valid files for Merging. You need to have more than two valid Digital Review Sheets for Merging", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Any exception, including a missing TextPage element, is shown and turns into false, so
		/// no row is added.
		/// </summary>
		private bool tcMergeNoteFile(string file1, string file2, string des)
		{
			try
			{
				int index;
				RichTextBox content1 = new RichTextBox();
				// A note is saved as XML (TcHandlerShortNotes.tcSaveBook); its text is the RTF in TextPage.
				XmlDocument lobjNote = new XmlDocument();
				lobjNote.Load(file1);
				string s1 = lobjNote.GetElementsByTagName("TextPage")[0].InnerText;

				lobjNote.Load(file2);
				string s2 = lobjNote.GetElementsByTagName("TextPage")[0].InnerText;

				// The second note's RTF is inserted right after the last "par" in the first. If
				// "...\par }" has "par" at p, s2 goes in at p+3. With no "par" at all, LastIndexOf
				// gives -1 and the insert lands at 2.
				index = s1.LastIndexOf("par") + 3;
				s1=s1.Insert(index,s2);

				// The joined text is loaded into a RichTextBox, and its Rtf is read back for
				// saving, so the RTF written is the one the control produces.
				content1.Rtf = s1;
				// Written in the note format so the merged note opens in the note pad.
				XmlTextWriter lobjWriter = new XmlTextWriter(des, System.Text.Encoding.UTF8);
				lobjWriter.WriteStartDocument();
				lobjWriter.WriteStartElement("SerializedData");
				lobjWriter.WriteElementString("TextPage", content1.Rtf);
				lobjWriter.WriteEndDocument();
				lobjWriter.Close();
				return true;
			}
			catch (Exception e)
			{
                MessageBox.Show("Error Creating RTF .. \n\nError Identification : \n" + e.Message + "\nID: 028", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// The children of the second file's first List and Sheet are appended to the first file's,
		/// and the result is saved to des. Only an XmlException is caught and reported; other
		/// exceptions reach the caller. Every child needs an "id" attribute for the renumbering.
		/// </summary>
		private bool tcMergeDRSFile(string file1, string file2, string des)
		{
			bool lbolIsMergeSuccessful = false;

			try
			{
				XmlDocument xd1 = new XmlDocument();
				XmlDocument xd2 = new XmlDocument();
				xd1.XmlResolver = null;
				xd2.XmlResolver = null;
				xd1.Load(file1); 
				xd2.Load(file2);

				XmlNode item;
				item = xd1.GetElementsByTagName("List")[0];
				XmlNode dieT = xd2.GetElementsByTagName("List")[0];                                
				item.InnerXml += dieT.InnerXml;

				item = xd1.GetElementsByTagName("Sheet")[0];
				dieT = xd2.GetElementsByTagName("Sheet")[0];
				item.InnerXml += dieT.InnerXml;

				// List rows are renumbered from 1: merging 2 and 3 rows gives ids 1 to 5.
				int i = 1;
                foreach (XmlNode row in xd1.GetElementsByTagName("List")[0].ChildNodes )
				{
					row.Attributes["id"].Value = i.ToString();
					i++;
				}
				// Sheet rows are renumbered from 0, so the same five rows get ids 0 to 4.
				i = 0;
				foreach (XmlNode row in xd1.GetElementsByTagName("Sheet")[0].ChildNodes )
				{
					row.Attributes["id"].Value = i.ToString();
					i++;
				}

				xd1.Save(des);
				lbolIsMergeSuccessful = true;
			}
			catch( XmlException e)
			{
                MessageBox.Show("Error Merging files. \nPlease Try to merge them again \nError Identification: \n" + e.Message + "ID: 438291", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return lbolIsMergeSuccessful;

		}

		/// <summary>
		/// TcMergeDataDlg is given the name list twice. A merge runs only when both lstrAuthor and
		/// lstrNewName come back non-null. On success the new row is added, and the two source
		/// resource folders are copied into the new markup's folder.
		/// </summary>
		private void tcMergeMarkup()
		{
			if (llstListView.Items.Count > 1)
			{
				object[] aobjMarkupList = new object[llstListView.Items.Count];

				for (int i=0; i < llstListView.Items.Count; i++)
				{
					aobjMarkupList[i] = llstListView.Items[i].SubItems[0].Text;
				}

				if (aobjMarkupList.Length > 1)
				{
					lstrAuthor = null;
					lstrNewName = null;
					TcMergeDataDlg lobjMergeMarkupDlg = new TcMergeDataDlg(aobjMarkupList, aobjMarkupList, this);
					lobjMergeMarkupDlg.ShowDialog();
					if (( lstrAuthor != null) && ( lstrNewName != null))
					{
						// Get the tag which has teh complte path to merge the markup
						char[] lobjDelim = {'*'};
						// Each source row is found by its displayed title and its Tag is split:
						// [0] is the XML path and [1] the folder name used for resources.
						string[] lstrFirstMarkup = ((string)llstListView.Items[tcGetNameItemIndex(lstrName1)].Tag).Split(lobjDelim);
						string[] lstrSecondMarkup = ((string)llstListView.Items[tcGetNameItemIndex(lstrName2)].Tag).Split(lobjDelim);

						// The new markup goes in a folder named lstrId under the markup folder, as
						// <lstrNewName>.xml.
						string lstrMarkupFilePath = TcHandlerProfile.Instance()._DirPathMarkup + this.lstrId + "\\" + this.lstrNewName + ".xml";

						if (tcMergeFile(lstrFirstMarkup[0], lstrSecondMarkup[0], lstrMarkupFilePath, this.lbolEditable))
						{
							FileInfo tinfo = new FileInfo(lstrMarkupFilePath);
							string lstrModifiedDate = tinfo.LastWriteTime.ToShortDateString();
							long llngLength = tinfo.Length;
							int lintLength = (int) llngLength;
							string lstrAuthorName = this.lstrAuthor;
							// lstrNewName must contain '('. Only the part before it is shown, as
							// tcLoadList does, so "Plan(Ann)" shows as "Plan".
							ListViewItem item = new ListViewItem(
								new string[]{this.lstrNewName.Substring(0, this.lstrNewName.IndexOf('(')),
												lintLength.ToString(),
												lstrModifiedDate,
												lstrAuthorName});

							item.Tag = lstrMarkupFilePath +"*" + tinfo.Directory.Name;
							llstListView.Items.Add( item);
							tcMergeResources( TcHandlerProfile.Instance()._DirPathMarkup + lstrFirstMarkup[1] + _DIRRESOURCE,  TcHandlerProfile.Instance()._DirPathMarkup + lstrSecondMarkup[1] + _DIRRESOURCE, TcHandlerProfile.Instance()._DirPathMarkup + this.lstrId + _DIRRESOURCE);
						}
					}
				}
				else
				{
                    MessageBox.Show("Not enough valid files (Editable) for Merging. You need to have more than two valid (Editable) markup files for Merging", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else
			{
                MessageBox.Show("Not enough valid files for Merging. You need to have more than two valid markup files for Merging", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Returns the index of the first row whose first column equals myItem, or -1 when none
		/// does. When two rows share a title, the first one wins.
		/// </summary>
		private int tcGetNameItemIndex(string myItem)
		{
			int lintIndex = 0;
			foreach ( System.Windows.Forms.ListViewItem litvItem in llstListView.Items)
			{  
				if ( litvItem.SubItems[0].Text == myItem) 
				{
					return lintIndex;
				}
				lintIndex++;
			}
			return -1;
		}
		/// <summary>
		/// Merges two markup files into lstrTargetFile. Any exception is shown and gives false, so
		/// the caller adds no row and copies no resources.
		/// </summary>
		private bool tcMergeFile(string lstrFirstFile, string lstrSecondFile, string lstrTargetFile, bool lbolIsEditable)
		{
			bool result = false;
			try
			{
				String lstrOffSetValue = "";
				String lstrCurrentValue = "";

				XmlDocument xmldfirst = new XmlDocument();  //first markup xml file
				XmlDocument xmldSecond = new XmlDocument();  //second markup xml file
				xmldfirst.XmlResolver = null;
				xmldSecond.XmlResolver = null;

				xmldfirst.Load(lstrFirstFile);
				xmldSecond.Load(lstrSecondFile);

				string[] larResStrings = {"Highlights", "Annotations", "ResLinks", "ResFiles"};
				for (int i=0; i < larResStrings.Length; i++)
				{
					// For each section, the first file's content is followed by the second's, and
					// the result replaces the section in the first document. A section missing
					// from the second file adds nothing.
					lstrOffSetValue = "";
					lstrCurrentValue = "";
					XmlNodeList lobjnodelist = xmldfirst.GetElementsByTagName(larResStrings[i]);
					//Check if the offset string is available in the first markup
					if (lobjnodelist.Count > 0)
						lstrOffSetValue = lobjnodelist[0].InnerXml;

					//Check if the offset string is available in the second markup
					XmlNodeList lobjCurrentnodelist = xmldSecond.GetElementsByTagName(larResStrings[i]);
					if (lobjCurrentnodelist.Count > 0)
						lstrCurrentValue = lobjCurrentnodelist[0].InnerXml;

					String lstrInternalValue = lstrOffSetValue + lstrCurrentValue;

					//Copy the internal value of the interested string into the first markup
					lobjnodelist[0].InnerXml = lstrInternalValue;

					// Renumber the icons of the resource links and files
					int j = 1;
					// Only sections 2 and 3 (ResLinks and ResFiles) are renumbered. Each starts at
					// 1, so a merged ResFiles with 2 + 3 children gets IconId 1 to 5. Every child
					// there needs an IconId attribute.
					if (i > 1)
					{
						foreach (XmlNode lobjXmlNode in lobjnodelist[0].ChildNodes)
						{
							lobjXmlNode.Attributes["IconId"].Value = j.ToString();
							j++;
						}
					}
				}
	
				XmlAttributeCollection lobjattrColl = xmldfirst.GetElementsByTagName("Markup")[0].Attributes;
				// bool.ToString writes "True" or "False". The root's Editable attribute is what
				// tcShowProperty reads back for markups.
				lobjattrColl["Editable"].Value = lbolIsEditable.ToString();
				lobjattrColl["AuthorName"].Value = this.lstrAuthor;
				lobjattrColl["CurrentMarkupName"].Value = this.lstrNewName;

				// The merged markup is stamped with the current profile's name and id.
				lobjattrColl["CompatibleProfileName"].Value = TcHandlerProfile.Instance()._ProfileName;
				lobjattrColl["CompatibleProfileId"].Value = TcHandlerProfile.Instance()._ProfileID;

				// The target folder is created before the save; CreateDirectory does nothing if it
				// already exists.
				Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathMarkup + this.lstrId);

				xmldfirst.Save(lstrTargetFile);
				result = true;
			}
			catch(Exception)
			{
                MessageBox.Show("Error Merging files. \nPlease Try to merge them again \nID: 438290", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}	
			return result;
		}

		/// <summary>
		/// Copies the top-level files of both folders into the target, overwriting. When both hold
		/// a file of the same name, the second folder's copy stays. A folder that does not exist is
		/// skipped. An IOException stops the remaining copies and shows a message.
		/// </summary>
		private void tcMergeResources(string lstrFirstDir, string lstrSecondDir, string lstrTargetDir)
		{
			Directory.CreateDirectory(lstrTargetDir);
			try
			{				
				if ( Directory.Exists( lstrFirstDir))
				{
					string[] larResource = Directory.GetFiles(lstrFirstDir);
					for (int i=0; i < larResource.Length; i++)
					{
						FileInfo lfiTemp = new FileInfo( larResource[i]);
						File.Copy( larResource[i], lstrTargetDir  + "\\" + lfiTemp.Name, true);
					}
				}
				if ( Directory.Exists( lstrSecondDir))
				{
					string[] larResource = Directory.GetFiles(lstrSecondDir);
					for (int i=0; i < larResource.Length; i++)
					{
						FileInfo lfiTemp = new FileInfo( larResource[i]);
						File.Copy( larResource[i], lstrTargetDir  + "\\" + lfiTemp.Name, true);
					}
				}
			}
			catch(IOException)
			{
                MessageBox.Show("Error Copying Resource Files. \nSome of the Resource File Appeared to be Invalid\n ID: 001234", "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		private void lbutOpen_Click(object sender, EventArgs e)
		{
			openFileName();
		}

		private void llstListView_DoubleClick(object sender, EventArgs e)
		{
			openFileName();
		}

		private void lmenOpen_Click(object sender, EventArgs e)
		{
			openFileName();
		}

		private void lbutDelete_Click(object sender, EventArgs e)
		{
			tcDelete();
		}

		private void lmenDelete_Click(object sender, EventArgs e)
		{
			tcDelete();
		}

		private void lbutEmail_Click(object sender, EventArgs e)
		{
			tcEmailIt();
		}

		private void lbutExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void lbutSave_Click(object sender, EventArgs e)
		{
			tcSaveIt();
		}

		private void lbutMerge_Click(object sender, EventArgs e)
		{
			tcMergIt();
		}
		
		private void llstListView_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			// Only the sort column is set here; the order itself comes from TcColumnSorter.
			lobjColumnSorter._ColumnNo = e.Column;
			llstListView.Sort();
		}

		private void lbtnOpenOpt_Click(object sender, System.EventArgs e)
		{
			Button lbtn = (Button) sender;
			// Opens the edit/view choice at the arrow button's right edge, level with its top.
			lConOpenOpt.Show( lbtn, new Point(lbtn.Width, 0));
		}

		/// <summary>
		/// Both "Open Edit Mode" and "Open View Mode" use this handler and are told apart by Text,
		/// so these strings must match the designer's Text values. The annotater's markup folder is
		/// set before the open request, and edit mode opens editable.
		/// </summary>
		private void menuItemEditMode_Click(object sender, System.EventArgs e)
		{
            if (llstListView.SelectedIndices.Count > 0)
			{
				if (((MenuItem) sender).Text == "Open Edit Mode")
				{
					TcHandlerAnnotater.Instance()._DirectoryOfMarkup = TcHandlerProfile.Instance()._DirPathMarkup + _SelectedItemFolderName;
					TcManagerOperation.Instance().tcRequestOpenMarkup( _SelectedItemFullPath, _SelectedItemFolderName, _SelectedItemName, true);
				}
				else
				{
					TcHandlerAnnotater.Instance()._DirectoryOfMarkup = TcHandlerProfile.Instance()._DirPathMarkup + _SelectedItemFolderName;
					TcManagerOperation.Instance().tcRequestOpenMarkup( _SelectedItemFullPath, _SelectedItemFolderName, _SelectedItemName, false);
				}
				FindForm().Close();
			}
			else
                MessageBox.Show("Please select an Item to proceed", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void lmenuProperty_Click(object sender, System.EventArgs e)
		{
			tcShowProperty();
		}

		private void lmenExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		//Directory for storing temporary data during markup savings
		private string _DIRTEMP
		{
			// A path relative to the working directory. It names the same folder that the zip
			// helpers delete and recreate as "TempMarkup".
			get
			{
				return ".\\TempMarkup\\";
			}
		}

		private string _DIRRESOURCE
		{
			get
			{
				// Starts with a backslash so it can be added straight after a markup folder name:
				// "<markup dir>abc" + "\Resource".
				return "\\Resource";
			}
		}

		/// <summary>
		/// Applies .\Config\MU2DRS.xslt (relative to the working directory) to the markup and
		/// writes the result to resultDRSFile. It then reloads that file and gives each
		/// /ReviewSheet/List/Item and /ReviewSheet/Sheet/Item an "id" counting from 0. Any
		/// exception is shown in a message box.
		/// </summary>
		private void tcMarkupToDRS( string markupFile, string resultDRSFile)
		{
			try
			{
				// Create the XSL Transform objects
				XmlTextReader lobjReader = new XmlTextReader(markupFile);
				lobjReader.XmlResolver = null;
				// The reader is closed right after the XPathDocument has read the markup, so the
				// file is not held open during the transform.
				System.Xml.XPath.XPathDocument temp = new System.Xml.XPath.XPathDocument(lobjReader);
				lobjReader.Close();
				System.Xml.Xsl.XslTransform lobjT = new System.Xml.Xsl.XslTransform();
	
				// Load the passed file
				lobjT.Load( ".\\Config\\MU2DRS.xslt");

				// Create the TCXML file
				System.Xml.XmlTextWriter lobjXMW = new System.Xml.XmlTextWriter(resultDRSFile, null);

				// And do the transfrom
				lobjT.Transform( temp, null, lobjXMW);
				// The writer must be closed before the file is loaded again below, or the XML
				// would not be complete.
				lobjXMW.Close();

				// Put the Id for List items and Sheet items
				System.Xml.XmlDocument lobjXml = new System.Xml.XmlDocument();
				lobjXml.XmlResolver = null;

				// Load the created DRS
				lobjXml.Load( resultDRSFile);

				// Iterate through the nodes add the ID field
				int i=0;
				foreach ( XmlNode lobjNode in lobjXml.SelectNodes("/ReviewSheet/List/Item"))
				{
					XmlAttribute lobjAttribute = lobjXml.CreateAttribute("id");
					lobjAttribute.Value = i.ToString();
					lobjNode.Attributes.Append( lobjAttribute);
					i++;
				}

				// Iterate through the nodes add the ID field
				int j=0;
				foreach ( XmlNode lobjNode in lobjXml.SelectNodes("/ReviewSheet/Sheet/Item"))
				{
					XmlAttribute lobjAttribute = lobjXml.CreateAttribute("id");
					lobjAttribute.Value = j.ToString();
					lobjNode.Attributes.Append( lobjAttribute);
					j++;
				}
				lobjXml.Save( resultDRSFile);
				MessageBox.Show("File Successfully Converted", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch(Exception e1)
			{
                MessageBox.Show( "Exception: {0} \n\nError Identification : \n" + e1.Message, "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}				
		}

		/// <summary>
		/// Acts only in markup mode. The manager first saves the selected markup into the DRS
		/// folder and returns a name; null means nothing was saved and no transform runs. Otherwise
		/// the transform writes &lt;DRS folder&gt;&lt;name&gt;.xml.
		/// </summary>
		private void lmenuConvert_Click(object sender, System.EventArgs e)
		{
			if (_CurrentMode == TcFileManage.MARKUP)
			{
                if (llstListView.SelectedIndices.Count > 0)
				{   
					string parentName =TcManagerOperation.Instance().tcRequestToSaveFile( _SelectedItemFullPath,
						TcHandlerProfile.Instance()._DirPathDRS, TcFileManage.DRS, 	TcFileManage.DRS);
					if (parentName != null)
						tcMarkupToDRS( _SelectedItemFullPath,
							TcHandlerProfile.Instance()._DirPathDRS + parentName + ".xml");
				} 
				else
                    MessageBox.Show("Please select an Item to proceed", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Cursor.Current = Cursors.Arrow;						
			}
		}

		private void buttonMouseEnter(object sender, System.EventArgs e)
		{
			((Button) sender).ForeColor = Color.Blue;
		}

		private void buttonMouseLeave(object sender, System.EventArgs e)
		{
			((Button) sender).ForeColor = Color.Black;
		}

		private void lbtnImport_Click(object sender, System.EventArgs e)
		{
			tcImport();
		}

		/// <summary>
		/// Delete goes to tcDelete only when a row is selected, so a stray key press shows no
		/// message.
		/// </summary>
		private void llstListView_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete item
			if ( e.KeyData == Keys.Delete)
				if ( llstListView.SelectedIndices.Count > 0)
					tcDelete();
		}

		private void lmenMerge_Click(object sender, System.EventArgs e)
		{
			tcMergIt();
		}

		private void lmenSave_Click(object sender, System.EventArgs e)
		{
			tcSaveIt();
		}

		private void lmenEmail_Click(object sender, System.EventArgs e)
		{
			tcEmailIt();
		}


		/// <summary>
		/// Used by tcSaveIt to ask for an export folder.
		/// </summary>
		public class OpenFolderDialog : FolderNameEditor
		{
			FolderBrowserDialog theFolderBrowser;

			/// <summary>
			/// The editor's own FolderBrowser is not implemented under Mono, so the folder is
			/// asked with a FolderBrowserDialog.
			/// </summary>
			public OpenFolderDialog(string desc)
			{
				theFolderBrowser = new FolderBrowserDialog();
				theFolderBrowser.Description = desc;
			}
			public string GetFolder()
			{
				// Returns null on any result other than OK. Callers take null as a cancel.
				if(theFolderBrowser.ShowDialog() == DialogResult.OK)
					return theFolderBrowser.SelectedPath;
				else
					return null;
			}
		}

		private void llstListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			// When the selection is cleared, the fields keep the last values. The actions check
			// SelectedIndices themselves before using them. With HoverSelection set, hovering over
			// a row also selects it and runs this handler.
			if (llstListView.SelectedItems.Count > 0)
			{
				string ltag = llstListView.SelectedItems[0].Tag.ToString();
				char[] lobjDelim = {'*'};
				// Splits the Tag written by tcLoadList or the merge code into [0] the full path
				// and [1] the folder name.
				string[] larItem = ltag.Split(lobjDelim);
				lstrSelectedItemFullPath = larItem[0];
				lstrSelectedItemFolderName = larItem[1];

				// In markup mode the name is rebuilt as "Title(Author)" from columns 0 and 3:
				// "Plan" and "Ann" give "Plan(Ann)". This is the form tcShowMailClient splits and
				// the open and zip calls pass on.
				if (_CurrentMode == TcFileManage.MARKUP)
					lstrSelectedItemName = llstListView.SelectedItems[0].SubItems[0].Text + "(" + llstListView.SelectedItems[0].SubItems[3].Text + ")"; 
				else
					lstrSelectedItemName = llstListView.SelectedItems[0].SubItems[0].Text; 
			}
		}

		/// <summary>
		/// These three read-only properties return what the last selection recorded, and every
		/// action uses them.
		/// </summary>
		public string _SelectedItemFullPath
		{
			get
			{
				return lstrSelectedItemFullPath;
			}
		}

		public string _SelectedItemFolderName
		{
			get
			{
				return lstrSelectedItemFolderName;
			}
		}

		public string _SelectedItemName
		{
			get
			{
				return lstrSelectedItemName;
			}
		}
	}
}
