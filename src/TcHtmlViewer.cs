/*
 * Hosts an embedded web browser showing one page of a document, with markup icons, highlights and
 * bookmark labels on top of it. When each page finishes loading, the document-complete handler
 * records the page's document, routes the body's mouse, keyboard and scroll events and the
 * document's context-menu event back to this control, then applies search or range highlights,
 * markups and any pending scroll. The browser raises those events by calling the control's default
 * dispatch method, which passes the window's current event object to two delegate chains. Icons
 * added to the browser are cleared when a download begins and moved again on scroll and resize.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using mshtml;
using SHDocVw;
namespace ALVAZA
{
	public partial class TcHtmlViewer : System.Windows.Forms.UserControl
	{
		public Panel pnlWeb;
		public AxSHDocVw.AxWebBrowser browserComp;
		/// <summary>
		/// The same loaded document is also held in myDocument through the HTMLDocument class; both
		/// are set together in tcViewerPane_DocumentComplete.
		/// </summary>
		public mshtml.IHTMLDocument2 HTMLDocument;
		public HTMLDocument myDocument;
		public IHTMLWindow2 window2;
		public TcMainViewer myMainViewer;
		public TcMainWindow myMainWindow;
		TcBookMarkDlg bmDlg;
		public TcAnnotationIcon sobjAnnotIcon;
		public ArrayList annotList;
		public ArrayList urlList;
		public ArrayList fileList;
		TcAnnotationDlg annotDlg;
		TcInsertLinkDlg linkDlg;
		public Label llblBmNo;
		public Label llblBmYes;
		public ArrayList llstBmList;
		public Point lpoint;
		public string lHlColor;
		public Panel lpnlIconPanel;
		private int lintIconPanelCol = 0;
		IHTMLElementCollection myHlCollection;
		IHTMLElementCollection myElementCollection;
		public ContextMenu lobjpasteMenu;
		public MenuItem Paste;
		private MenuItem lobjMenuItem5;
		private MenuItem PreviousView;
		private MenuItem NextView;
        private MenuItem menuItem1;
        private MenuItem GoToFirst;
		private MenuItem GoToLast;
        public MenuItem GoToNextPage;
		private MenuItem GoToPrv;
        private MenuItem pageRefresh;
		private MenuItem Print;
        private MenuItem menuItem3;
        private MenuItem ShowTool;
        private MenuItem menuItem9;
		private MenuItem treeViewMenu;
		private MenuItem lobjMenuWithout;
		private MenuItem lobjMenuPrintWith;
        private MenuItem menuItem7;

		#region Class Members

		public bool addAnnotation = false;
		public bool addLink = false;
		public bool addHighlight = false;
		public bool eraseHighlight = false;

		private htmlViewerEventHandler lobjViewerEvent;
		private htmlViewerEventHandler2 lobjViewerEvent2;
		private string lstrCursor;
		public String MeltariaID;

		private int lintTempIndex;
		private int lintTemp;
        public bool lbolNavigated = false;
		public TcStoreHighLightItem lobjHighlightRangeItem;
		public bool lbolHighlightRange = false;
		private bool lbolResizing = false;
		private IHTMLElement2 lobjEle;
		/// <summary>
		/// Add and remove are synchronized, so subscribers added from different threads do not
		/// overwrite each other in lobjViewerEvent.
		/// </summary>
		public event htmlViewerEventHandler htmlViewerEvent
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lobjViewerEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lobjViewerEvent -= value;
			}
		}
		public event htmlViewerEventHandler2 htmlViewerEvent2
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				lobjViewerEvent2 += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				lobjViewerEvent2 -= value;
			}
		}
		#endregion	
	
		#region HTML VIEWER EVENTS
		/// <summary>
		/// The body and window event properties are set to this object, so the browser calls its
		/// dispatch member 0 for every routed event. Both delegate chains are invoked with the
		/// window's current event object; they are filled in tcViewerPane_DocumentComplete before
		/// any handler property points here.
		/// </summary>
		[DispId(0)]
		public void DefaultMethod()
		{
			lobjViewerEvent(this, HTMLDocument.parentWindow.@event);
			lobjViewerEvent2(this, myDocument.parentWindow.@event);
		}
		#endregion
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TcHtmlViewer()
		{                                 
			llstBmList = new ArrayList();
			InitializeComponent();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if( components != null )
					components.Dispose();

			base.Dispose( disposing );
		}
		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcHtmlViewer));
            this.browserComp = new AxSHDocVw.AxWebBrowser();
            this.pnlWeb = new System.Windows.Forms.Panel();
            this.lpnlIconPanel = new System.Windows.Forms.Panel();
            this.llblBmNo = new System.Windows.Forms.Label();
            this.llblBmYes = new System.Windows.Forms.Label();
            this.lobjpasteMenu = new System.Windows.Forms.ContextMenu();
            this.Paste = new System.Windows.Forms.MenuItem();
            this.lobjMenuItem5 = new System.Windows.Forms.MenuItem();
            this.PreviousView = new System.Windows.Forms.MenuItem();
            this.NextView = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.GoToFirst = new System.Windows.Forms.MenuItem();
            this.GoToPrv = new System.Windows.Forms.MenuItem();
            this.GoToNextPage = new System.Windows.Forms.MenuItem();
            this.GoToLast = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.pageRefresh = new System.Windows.Forms.MenuItem();
            this.Print = new System.Windows.Forms.MenuItem();
            this.lobjMenuPrintWith = new System.Windows.Forms.MenuItem();
            this.lobjMenuWithout = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.ShowTool = new System.Windows.Forms.MenuItem();
            this.treeViewMenu = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.browserComp)).BeginInit();
            this.pnlWeb.SuspendLayout();
            this.SuspendLayout();
            // 
            // browserComp
            // 
            this.browserComp.ContainingControl = this;
            this.browserComp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserComp.Enabled = true;
            this.browserComp.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("browserComp.OcxState")));
            this.browserComp.Size = new System.Drawing.Size(176, 168);
            this.browserComp.TabIndex = 0;
            this.browserComp.Resize += new System.EventHandler(this.browserComp_Resize);
            this.browserComp.DownloadBegin += new System.EventHandler(this.browserComp_DownloadBegin);
            this.browserComp.DownloadComplete += new System.EventHandler(this.browserComp_DownloadComplete);
            this.browserComp.SizeChanged += new System.EventHandler(this.browserComp_SizeChanged);
            this.browserComp.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.browserComp_NavigateComplete2);
            this.browserComp.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(this.tcViewerPane_DocumentComplete);
            // 
            // pnlWeb
            // 
            this.pnlWeb.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.lpnlIconPanel,
                                                                                 this.llblBmNo,
                                                                                 this.llblBmYes,
                                                                                 this.browserComp});
            this.pnlWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWeb.Name = "pnlWeb";
            this.pnlWeb.Size = new System.Drawing.Size(176, 168);
            this.pnlWeb.TabIndex = 1;
            // 
            // lpnlIconPanel
            // 
            this.lpnlIconPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.lpnlIconPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lpnlIconPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.lpnlIconPanel.Name = "lpnlIconPanel";
            this.lpnlIconPanel.Size = new System.Drawing.Size(0, 168);
            this.lpnlIconPanel.TabIndex = 2;
            // 
            // llblBmNo
            // 
            this.llblBmNo.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.llblBmNo.BackColor = System.Drawing.Color.Transparent;
            this.llblBmNo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llblBmNo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.llblBmNo.Image = ((System.Drawing.Bitmap)(resources.GetObject("llblBmNo.Image")));
            this.llblBmNo.Location = new System.Drawing.Point(124, 4);
            this.llblBmNo.Name = "llblBmNo";
            this.llblBmNo.Size = new System.Drawing.Size(30, 30);
            this.llblBmNo.TabIndex = 1;
            this.llblBmNo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBm_Click);
            // 
            // llblBmYes
            // 
            this.llblBmYes.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.llblBmYes.BackColor = System.Drawing.Color.Transparent;
            this.llblBmYes.Cursor = System.Windows.Forms.Cursors.Hand;
            this.llblBmYes.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.llblBmYes.Image = ((System.Drawing.Bitmap)(resources.GetObject("llblBmYes.Image")));
            this.llblBmYes.Location = new System.Drawing.Point(124, 4);
            this.llblBmYes.Name = "llblBmYes";
            this.llblBmYes.Size = new System.Drawing.Size(30, 30);
            this.llblBmYes.TabIndex = 0;
            this.llblBmYes.Visible = false;
            this.llblBmYes.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblBm_Click);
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
                                                                                          this.GoToNextPage,
                                                                                          this.GoToLast,
                                                                                          this.menuItem3,
                                                                                          this.pageRefresh,
                                                                                          this.Print,
                                                                                          this.menuItem9,
                                                                                          this.ShowTool,
                                                                                          this.treeViewMenu});
            // 
            // Paste
            // 
            this.Paste.Enabled = false;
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
            // 
            // NextView
            // 
            this.NextView.Enabled = false;
            this.NextView.Index = 3;
            this.NextView.Text = "Go To Next View";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 4;
            this.menuItem1.Text = "";
            // 
            // GoToFirst
            // 
            this.GoToFirst.Index = 5;
            this.GoToFirst.Text = "First Page";
            // 
            // GoToPrv
            // 
            this.GoToPrv.Index = 6;
            this.GoToPrv.Text = "Previous Page";
            // 
            // GoToNextPage
            // 
            this.GoToNextPage.Index = 7;
            this.GoToNextPage.Text = "Next Page";
            // 
            // GoToLast
            // 
            this.GoToLast.Index = 8;
            this.GoToLast.Text = "Last Page";
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 9;
            this.menuItem3.Text = "-";
            // 
            // pageRefresh
            // 
            this.pageRefresh.Index = 10;
            this.pageRefresh.Text = "Refresh";
            // 
            // Print
            // 
            this.Print.Index = 11;
            this.Print.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.lobjMenuPrintWith,
                                                                                  this.lobjMenuWithout});
            this.Print.Text = "Print";
            // 
            // lobjMenuPrintWith
            // 
            this.lobjMenuPrintWith.Index = 0;
            this.lobjMenuPrintWith.Text = "With Markup items...";
            // 
            // lobjMenuWithout
            // 
            this.lobjMenuWithout.Index = 1;
            this.lobjMenuWithout.Text = "Without Markup items...";
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 12;
            this.menuItem9.Text = "-";
            // 
            // ShowTool
            // 
            this.ShowTool.Checked = true;
            this.ShowTool.Index = 13;
            this.ShowTool.Text = "Tool Tip";
            // 
            // treeViewMenu
            // 
            this.treeViewMenu.Checked = true;
            this.treeViewMenu.Index = 14;
            this.treeViewMenu.Text = "Tree view";
            // 
            // menuItem7
            // 
            this.menuItem7.Index = -1;
            this.menuItem7.Text = "-";
            // 
            // TcHtmlViewer
            // 
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.pnlWeb});
            this.Name = "TcHtmlViewer";
            this.Size = new System.Drawing.Size(176, 168);
            ((System.ComponentModel.ISupportInitialize)(this.browserComp)).EndInit();
            this.pnlWeb.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion
		#region TcMarkup Methods
		/// <summary>
		/// Displays/Hides TcMarkup images on the viewer.
		/// </summary>
		private void TcDisplayMarkups()
		{
			TcHandlerAnnotater.Instance().tcDisplayAnnotationIcons(lintCurrentPage);	
			TcHandlerResLinker.Instance().tcDisplayResourceIcons(lintCurrentPage);
		}	
		#endregion
			
		#region Mouse Down Event
		public void mouseEvent(object sender, IHTMLEventObj e)
		{
			handleEvent(e);    
			
		}
		#endregion	
		/// <summary>
		/// Setting returnValue to false on a contextmenu event stops the browser from showing its
		/// own context menu; all other event types are ignored here.
		/// </summary>
		public void mouseEvent2(object sender, IHTMLEventObj e)
		{
			if(e.type == "contextmenu")
				e.returnValue = false;
		}


		/// <summary>
		/// this method is used to reposition the Icons
		/// eventhough the window is scrolled.
		/// </summary>
		public void browserScrolled()
		{
			// While browserComp_SizeChanged is moving the icons, scroll events raised by the
			// resize are skipped, so the two handlers do not reposition the same icons at the same
			// time.
			if(lbolResizing==true)return;
			
			IHTMLElement2 element = (IHTMLElement2)myDocument.body;
			if((myDocument!=null)&&(browserComp.Controls.Count>0))
			{
				// A copy is walked, because adding an icon again moves it within the collection.
				foreach(Control con in new ArrayList(browserComp.Controls))
				{
					// Each icon keeps its page coordinates in _X and _Y together with the page
					// size it was placed on; tcGetNewPoint turns them into a location for the
					// current view. Controls of any other type are left where they are.
					switch(con.GetType().Name)
					{
						case "TcURLIcon":
							TcURLIcon icon = (TcURLIcon)con;
							icon.Location=TcHandlerMarkup.tcGetNewPoint(new Point(icon._X,icon._Y),icon._PageWidth,icon._PageHeight);
							browserComp.Controls.Add(icon);
							break;
						case "TcAnnotationIcon":
							TcAnnotationIcon annotIcon = (TcAnnotationIcon)con;
							annotIcon.Location=TcHandlerMarkup.tcGetNewPoint(new Point(annotIcon._X,annotIcon._Y),annotIcon._PageWidth,annotIcon._PageHeight);
							browserComp.Controls.Add(annotIcon);
							break;
						case "TcFileIcon":
							TcFileIcon fileIcon = (TcFileIcon)con;
							fileIcon.Location=TcHandlerMarkup.tcGetNewPoint(new Point(fileIcon._X,fileIcon._Y),fileIcon._PageWidth,fileIcon._PageHeight);
							browserComp.Controls.Add(fileIcon);
							break;
					}									
				}
			}
		}

		#region DocumentComplete Event of the browser control
		private void tcViewerPane_DocumentComplete(object sender, AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEvent e)
		{
			// The document is read again after every load, because each navigation replaces it,
			// and the window, the markup manager and the scroll element all follow the new one.
			HTMLDocument = (mshtml.IHTMLDocument2)browserComp.Document;
			myDocument = (HTMLDocument)HTMLDocument;
			window2 = HTMLDocument.parentWindow;

			// Each handler is removed before it is added. Removing a delegate that is not in the
			// chain does nothing, so after any number of loads each chain holds mouseEvent or
			// mouseEvent2 exactly once.
			lobjViewerEvent2 -= new htmlViewerEventHandler2(mouseEvent2);
			lobjViewerEvent2 += new htmlViewerEventHandler2(mouseEvent2);
			lobjViewerEvent -= new htmlViewerEventHandler(this.mouseEvent);
			lobjViewerEvent += new htmlViewerEventHandler(this.mouseEvent);
			HTMLDocument.body.onmouseup = this;
			HTMLDocument.body.onclick = this;
			HTMLDocument.body.onkeydown = this;
			HTMLDocument.body.onselectstart = this;
			HTMLDocument.body.onmousedown = this;
			HTMLDocument.body.onmousemove = this;
			HTMLDocument.body.ondragstart = this; 
			HTMLDocument.body.onmouseout = this;
			myDocument.oncontextmenu = this;
			window2.onscroll = this;
		
			lobjEle = (IHTMLElement2)myDocument.body;			
			TcManagerMarkup.Instance().HTMLDOCUMENT = HTMLDocument;
			// lintCurrentPage must be set through _CurrentPage before navigating, since the page
			// box and the markups both read it here.
			myMainWindow.ltxtPageNo.Text = lintCurrentPage.ToString();

			TcManagerOperation.Instance().tcRequestToUpdateInterface();

			// The cursor chosen before the load is applied again, because the new body has its own
			// style.
			tcSetCursor(lstrCursor);
			if(myMainWindow.lbolSearchLoad == true)
			{								
				TcHandlerHighlight.Instance().tcSetDocumentTextRange(HTMLDocument);
				tcHighlightSearchResult();				
			}
			if(lbolHighlightRange == true)
			{
				TcHandlerHighlight.Instance().tcSetDocumentTextRange(HTMLDocument);
				TcHandlerHighlight.Instance().tcHighlightByValues(this.lobjHighlightRangeItem._LengthToStart,
					this.lobjHighlightRangeItem._LengthToEnd,
					this.lobjHighlightRangeItem._HighlightColor);
				// The range highlight is a one-shot request: the flag is cleared once it has been
				// drawn, so later loads do not repeat it.
				lbolHighlightRange = false;
			}
			//if everything is ok Show TcMarkups here.
			if(TcHandlerAnnotater.Instance()._Active == true)
			{
				TcHandlerHighlight.Instance().tcSetDocumentTextRange(HTMLDocument);
				TcDisplayMarkups();		
				TcHandlerHighlight.Instance().tcPageHighlight(this.lintCurrentPage);		
			}
			// The scroll is posted to this control's message queue, so it runs on the UI thread
			// once this load has finished, and clears lbolScrollToPoint when it is done.
			if(lbolScrollToPoint)
			{
				this.BeginInvoke(new MethodInvoker(tcDoScroll));
			}
			// lbolNavigated stays true after the first completed load; nothing in this control
			// resets it.
			lbolNavigated = true;
			myMainWindow.tcAnimateForLoading(false);
		}
		#endregion
		#region Messing with Highlight Methods
		void tcHighlightSearchResult()
		{
			// Clearing lbolSearchLoad makes the search term highlight only on the first load that
			// follows a search.
			if(myMainWindow.lbolSearchLoad == true)
			{
				TcHandlerHighlight.Instance().tcHighligtWord(myMainWindow.lstrTextToSearch);
				myMainWindow.lbolSearchLoad = false;
			}
		}
		public void tcHighlightDraggedContent(String Content)
		{
			// The document is read from the browser here and not from the myDocument field, so
			// this works on whatever page is currently shown.
			HTMLDocument myDocument = (HTMLDocument)browserComp.Document;

			// Every occurrence of Content in the text of the body markup is wrapped in a
			// white-on-blue FONT element; one followed by a '>' before any '<' sits inside a tag
			// and is left alone. The whole body is rebuilt from the new HTML.
			myDocument.body.innerHTML = System.Text.RegularExpressions.Regex.Replace(myDocument.body.innerHTML, System.Text.RegularExpressions.Regex.Escape(Content) + "(?![^<]*>)", "<FONT color='white' style='BACKGROUND-COLOR: blue'>$0</FONT>");
		}
		#endregion
		#region Set Cursor Styles
		public void tcSetCursor(string Cursor)
		{  
			// The custom cursor file is looked up under the Icons folder of the current directory,
			// for example "erase" with C:\App gives file:\C:\App\Icons\erase.cur.
			string lstrCursorPath = "file:\\" + Environment.CurrentDirectory + @"\Icons\" + Cursor + ".cur";
			try
			{

				// A name with no case leaves the style unchanged. Exceptions, such as one thrown
				// when no document has loaded yet, are ignored, and lstrCursor is still stored so
				// the next load applies it.
				switch(Cursor)
				{
					case "normal":    
						HTMLDocument.body.style.cursor = "default";
						break;
					case "highlight":
						HTMLDocument.body.style.cursor = "url(" + lstrCursorPath + ")";
						break;
					case "annotation":
						HTMLDocument.body.style.cursor = "url(" + lstrCursorPath + ")";
						break;
					case "link":
						HTMLDocument.body.style.cursor = "url(" + lstrCursorPath + ")";
						break;
					case "erase":
						HTMLDocument.body.style.cursor = "url(" + lstrCursorPath + ")";
						break;
					case "busy":
						HTMLDocument.body.style.cursor = "busy";
						break;

					case "drag":
						HTMLDocument.body.style.cursor = "url(" + lstrCursorPath + ")";
						break;
				}
			}
			catch{}
			lstrCursor = Cursor;
		}
		#endregion
		#region Disabling Enabling Buttons on ToolBar
		private void tcDisableEnableBtn()
		{
			// With page 1 of 1, both the next and previous buttons are disabled; with page 3 of 5,
			// both are enabled.
			if(lintCurrentPage == TcHandlerProfile.Instance()._TotalPages)
				myMainViewer.btnRight.Enabled = false;
			else 
				myMainViewer.btnRight.Enabled = true;

			if(lintCurrentPage < 2)
				myMainViewer.btnLeft.Enabled = false;
			else 
				myMainViewer.btnLeft.Enabled = true;

			// The history buttons follow the navigation manager's previous and next stack counts,
			// so they are disabled only when the matching stack is empty.
			if(TcManagerNavigation.Instance()._PrvStkCount > 0)
				myMainViewer.lbtnPrvPage.Enabled = true;
			else 
				myMainViewer.lbtnPrvPage.Enabled = false;

			if(TcManagerNavigation.Instance()._NxtStkCount > 0)
				myMainViewer.lbtnNxtPage.Enabled = true;
			else 
				myMainViewer.lbtnNxtPage.Enabled = false;

			myMainViewer.lbtnThreeFrame.Enabled = true;
			myMainViewer.lbtnTwoFrame.Enabled = true;
			myMainViewer.lbtnNoFrame.Enabled = true;			
		}
		#endregion
		#region BookMark Stuff
		/// <summary>
		/// if the page is not bookmarked yet a new bookmark is added,
		/// if the page is already bookmarked its bookmark is edited.
		/// </summary>
		public void tcBookMarkCurrentPage()
		{
			// Only one of the two labels is expected to be visible. If neither is, nothing
			// happens.
			if(llblBmNo.Visible) tcAddNewBookMark(null,null);
			else if(llblBmYes.Visible) tcEditBookMark(null,null);			
		} 
		public void tcPrintCurrentPage()
		{
			// An empty footer is written to the page setup before the print dialog opens, and
			// Missing.Value fills both optional ExecWB arguments.
			object paraFooter=  ""; 
			object Nothing= System.Reflection.Missing.Value; 
			tcPrintPageSetup(paraFooter);				
			browserComp.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref Nothing, ref Nothing);  

		}

		private void tcPrintPageSetup(object footervalue)
		{
			string regkey = @"Software\Microsoft\Internet Explorer\PageSetup";
			bool writable = true;
			string valuename="footer";
			// CreateSubKey opens the key under the current user, or creates it if it is missing,
			// and the footer value is overwritten each time a page is printed.
			Microsoft.Win32.RegistryKey LocalMachine =Microsoft.Win32.Registry.CurrentUser.CreateSubKey(regkey);
			LocalMachine.SetValue(valuename, footervalue);
			LocalMachine.Close();
		}
		/// <summary>
		/// handles mouse clicks on the bookmark labels of the Current Screen.
		/// </summary>
		private void lblBm_Click(object sender,MouseEventArgs mea)
		{			
			// A left click adds or edits the bookmark. A right click rebuilds the label's context
			// menu from the current state, so only the actions that apply to that state are
			// enabled.
			if(mea.Button == MouseButtons.Left)
				tcBookMarkCurrentPage();
			if(mea.Button == MouseButtons.Right)			
			{
				if(llblBmNo.Visible)
				{				
					MenuItem add = new MenuItem("Bookmark",new EventHandler(this.tcAddNewBookMark));
					MenuItem remove = new MenuItem("Remove");
					MenuItem edit = new MenuItem("Edit");
					remove.Enabled = false;
					edit.Enabled = false;
					ContextMenu lmenu = new ContextMenu(new MenuItem[]{add,remove,edit});
					llblBmNo.ContextMenu = lmenu;
				}
				else if (llblBmYes.Visible)
				{					
					MenuItem add = new MenuItem("Bookmark");
					MenuItem remove = new MenuItem("Remove",new EventHandler(this.tcRemoveBookMark));
					MenuItem edit = new MenuItem("Edit",new EventHandler(this.tcEditBookMark));
					add.Enabled = false;
					ContextMenu lmenu = new ContextMenu(new MenuItem[]{add,remove,edit});
					llblBmYes.ContextMenu = lmenu;
				}
	
			}
			
		}
		#endregion	
		#region Mouse Handlers
		void mouseOver(Object sender,IHTMLEventObj e)
		{

		}
		void mouseUp(IHTMLEventObj e)
		{
		}
		#endregion
		#region Bookmark Menu item events
		//adding a new bookmark
		void tcAddNewBookMark(object sender,System.EventArgs e)
		{		
			// The request passes 3 to the operation manager; the remove and edit handlers below
			// pass 2 and 1.
			TcManagerOperation.Instance().tcRequestToUpdateBM(3);
		}

		//remove bookmark
		void tcRemoveBookMark(object sender, System.EventArgs e)
		{						
			TcManagerOperation.Instance().tcRequestToUpdateBM(2);			
		}

		//edit the bookmark
		void  tcEditBookMark(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToUpdateBM(1);			
		}
		#endregion

		/// <summary>
		/// This value is write-only from outside; the document-complete handler reads it for the
		/// page number box, the markups and the highlights.
		/// </summary>
		int lintCurrentPage;
		public int _CurrentPage 
		{
			set { lintCurrentPage = value; }
		}

		private void browserComp_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
		{
			
			// The frame is looked up by the name "one". The context menu of that frame is routed
			// to this object in the same way as the main document. The item is the frame's window,
			// which holds its document; a page without a frame of that name has nothing to route.
			object x = "one";
			if(myDocument!=null && myDocument.frames!=null)
			{
				try
				{
					HTMLDocument myFrame = (HTMLDocument)((IHTMLWindow2)((IHTMLFramesCollection2)myDocument.frames).item(ref x)).document;
					myFrame.oncontextmenu = this;
				}
				catch(COMException) {}
			}
		}

		/// <summary>
		/// Icons from the previous page are dropped here. This runs on every DownloadBegin, so
		/// markups must be shown again after each load.
		/// </summary>
		public void tcRemoveControls()
		{
			//remove the controls present on the viewer 
			if(browserComp.Controls.Count>0)
				browserComp.Controls.Clear();
		}

		private void browserComp_DownloadBegin(object sender, System.EventArgs e)
		{
			tcRemoveControls();
		}
		
		/// <summary>
		/// The scroll values are set by callers before navigation and used once, after the load, by
		/// tcDoScroll.
		/// </summary>
		bool lbolScrollToPoint = false;
		public bool _ScrollToPoint 
		{
			set
			{
				lbolScrollToPoint = value;
			}
		}
		int lintScrollX;
		public int _ScrollX
		{
			set { lintScrollX = value; }
		}
		int lintScrollY;
		public int _ScrollY
		{
			set { lintScrollY = value; }
		}
		/// <summary>
		/// These read and write the body element stored in lobjEle, which is assigned only in
		/// tcViewerPane_DocumentComplete, so they refer to the last loaded page.
		/// </summary>
		public int _ScrollHeight
		{
			get
			{
				return lobjEle.scrollHeight;
			}
		}
		public int _ScrollWidth
		{
			get
			{
				return lobjEle.scrollWidth;
			}
		}
		public int _ScrollTop
		{
			get
			{
				return lobjEle.scrollTop;
			}
			set
			{
				lobjEle.scrollTop = value;
			}
		}
		public int _ScrollLeft
		{
			get
			{
				return lobjEle.scrollLeft;
			}
			set
			{
				lobjEle.scrollLeft = value;
			}
		}
		private void browserComp_DownloadComplete(object sender, System.EventArgs e)
		{
		}
		void tcDoScroll()
		{
			// The target point is kept 20 pixels in from the top left corner: a target of (300,
			// 500) gives scrollLeft 280 and scrollTop 480. Clearing the flag keeps later loads
			// from scrolling again.
			this._ScrollTop = lintScrollY - 20;
			this._ScrollLeft = lintScrollX - 20;
			lbolScrollToPoint = false;
			

		}
		private void browserComp_Resize(object sender, System.EventArgs e)
		{
		}

        private void browserComp_SizeChanged(object sender, System.EventArgs e)
        {
            // lbolResizing is set for the whole move, so browserScrolled stays out of the way
            // until the icons are placed.
            lbolResizing = true;
			
            if((myDocument!=null)&&(browserComp.Controls.Count>0))
            {
                // A copy is walked, because adding an icon again moves it within the collection.
                foreach(Control con in new ArrayList(browserComp.Controls))
                {
                    switch(con.GetType().Name)
                    {
                        case "TcURLIcon":
                            TcURLIcon icon = (TcURLIcon)con;                           
                            // Unlike browserScrolled, the new location is computed from the icon's
                            // stored _Location and not from _X and _Y, scaled against the page
                            // size it was placed on.
                            icon.Location=TcHandlerMarkup.tcGetNewPoint(icon._Location,icon._PageWidth,icon._PageHeight);
                            browserComp.Controls.Add(icon);
                            break;
                        case "TcAnnotationIcon":
                            TcAnnotationIcon annotIcon = (TcAnnotationIcon)con;                            
                            annotIcon.Location=TcHandlerMarkup.tcGetNewPoint(annotIcon._Location,annotIcon._PageWidth,annotIcon._PageHeight);
                            browserComp.Controls.Add(annotIcon);
                            break;
                        case "TcFileIcon":
                            TcFileIcon fileIcon = (TcFileIcon)con;                           
                            fileIcon.Location=TcHandlerMarkup.tcGetNewPoint(fileIcon._Location,fileIcon._PageWidth,fileIcon._PageHeight);
                            browserComp.Controls.Add(fileIcon);
                            break;
                    }									
                }
            }
            lbolResizing = false;

        }
	}
}
