/*
 * Implements a 24x24 draggable page icon that holds a list of resource items (sfileList) and sits
 * on an HTML viewer's browser component. Hovering or releasing the icon rebuilds a panel beside it
 * with one label per item. Clicking a label opens a view or edit dialog, and right-clicking one
 * offers Delete. Mouse down, move and up drag the icon, clamp it to the browser area and store its
 * position plus the scroll offset. Each change first calls TcManagerMarkup.tcUpdateStacks with the
 * page's entry in TcHandlerMarkup.larBookResFile, then sets the save-needed flags.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;



namespace ALVAZA
{
	public class TcFileIcon : System.Windows.Forms.UserControl
	{
		int lintIconID;
		string itemNum;
		int lintNumberofItems;
		int lintIconPage;
		TcHtmlViewer lobjHtmlViewer;
		Point lpntXY;
		bool lbolIsMDown;
		string lstrImageName;
		TcToolTip labeltip;
		int lintChapter;
		string lstrSubChapter;
		public string sstrIconEleId;

		/// <summary>
		/// Scroll offsets read from the document body on mouse down and added to Location on mouse
		/// up.
		/// </summary>
		int x1, y1;//for remove annot icon after scroll action

		int lintPageHeight, lintPageWidth;

		public Panel sobjFileListPanel;
		Label llblFile;
		/// <summary>
		/// Holds TcStoreResourceItem objects; the item at index i carries _ItemNumber i+1, which
		/// the label Tag lookups (Tag - 1) rely on.
		/// </summary>
		public ArrayList sfileList;
		public TcHtmlViewer sobjHtmlViewer;

		public int sintFileNum = 0;
		private System.Windows.Forms.ImageList lobjImgListFile;
		private System.ComponentModel.IContainer components;

		public TcFileIcon()
		{
			InitializeComponent();

			sfileList = new ArrayList();
			
		}	
		
		/// <summary>
		/// The count is set before tcSetIcon so the matching image is chosen, though sfileList
		/// still starts empty.
		/// </summary>
		public TcFileIcon(int itemCount)
		{
			InitializeComponent();
			sfileList = new ArrayList();
			lintNumberofItems = itemCount;
			tcSetIcon();

		}	

		#region Component Designer generated code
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


		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcFileIcon));
			this.lobjImgListFile = new System.Windows.Forms.ImageList(this.components);
			// 
			// lobjImgListFile
			// 
			this.lobjImgListFile.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjImgListFile.ImageSize = new System.Drawing.Size(24, 24);
			this.lobjImgListFile.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgListFile.ImageStream")));
			this.lobjImgListFile.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TcFileIcon
			// 
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "TcFileIcon";
			this.Size = new System.Drawing.Size(24, 24);
			this.LocationChanged += new System.EventHandler(this.TcFileIcon_LocationChanged);
			this.MouseEnter += new EventHandler(fileIcon_MouseEnter);
			this.DoubleClick += new EventHandler(TcFileIcon_DoubleClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.FileIcon_MouseMove);

		}

		/// <summary>
		/// Rebuilds the panel on every entry: it clears the old labels and sizes the panel at 15 px
		/// per item from _NumberOfItems, so 3 items give a 120x45 panel.
		/// </summary>
		void fileIcon_MouseEnter(Object sender, EventArgs e)
		{
			TcHandlerAnnotater.Instance().tcRemoveItemListPanels();
			if(sobjFileListPanel == null)
						sobjFileListPanel = new Panel();
			
			sobjFileListPanel.Visible = false;
			sobjFileListPanel.Controls.Clear();
			int panelHeight = _NumberOfItems * 15;
			sobjFileListPanel.Size = new Size(120, panelHeight);
			int panel_y = 0;
			foreach(TcStoreResourceItem Item in sfileList)
			{
				llblFile = new System.Windows.Forms.Label();
				llblFile.Location = new Point(0, panel_y * 15);

				llblFile.Dock = DockStyle.Top;
				llblFile.Size = new Size(120, 15);
				llblFile.BackColor = Color.AntiqueWhite ;

				llblFile.Text = Item._Title;
				// Tag holds the 1-based item number; the handlers subtract 1 to index sfileList.
				llblFile.Tag = Item._ItemNumber;
				llblFile.Name = Item._ItemNumber.ToString();
				llblFile.BorderStyle = BorderStyle.FixedSingle;

				llblFile.MouseEnter +=new EventHandler(this.fileLbl_MouseEnter);
				llblFile.MouseHover +=new EventHandler(this.fileLbl_MouseHover);
				llblFile.MouseLeave +=new EventHandler(this.fileLbl_MouseLeave);
				llblFile.MouseDown +=new MouseEventHandler(this.fileLbl_MouseDown);
				
				sobjFileListPanel.Controls.Add(llblFile);

				panel_y ++;
			}

			

			// The panel is added to the icon's parent, 81 px left and 22 px below the icon, so its
			// 120 px width ends 15 px past the icon's 24 px right edge.
			Parent.Controls.Add(sobjFileListPanel);
			
			sobjFileListPanel.Location = new Point(Location.X -81, Location.Y + 22);

			sobjFileListPanel.BringToFront();
			sobjFileListPanel.Visible = true;
		}

		// When the mouse is over file label
		// show the detail info of chosen file
		void fileLbl_MouseHover(Object sender, EventArgs e)
		{
			// Only when _ShowTool is set, a new tooltip is attached to the whole panel and kept in
			// labeltip so MouseLeave and MouseDown can close it.
			if(TcManagerMarkup.Instance()._ShowTool == true)
			{
				labeltip = new TcToolTip();
			
				TcStoreResourceItem file = (TcStoreResourceItem)sfileList[(int)((Label)sender).Tag - 1];
				labeltip.SetWrapLength(45);
				labeltip.SetText(sobjFileListPanel, file._Title+"\n"
					+file._LinkPath+"\n"
					+"Edited by " + file._EditorName+", On "+file._DateTime);
			
			}
		}

		void fileLbl_MouseEnter(Object sender, EventArgs e)
		{
			Label llblFile = (Label)sender;
			llblFile.BackColor = Color.Beige;

		}

		void fileLbl_MouseLeave(Object sender, EventArgs e)
		{
			Label llblFile = (Label)sender;
			llblFile.BackColor = Color.AntiqueWhite ;
			if(TcManagerMarkup.Instance()._ShowTool == true && labeltip != null)
				labeltip.Close(sobjFileListPanel);
			
		}

		// Remove the panel
		// when the panel lose the focus(mouse leaves the panel)
		void panel_LostFocus(Object sender, EventArgs e)
		{
			Panel panel = (Panel)sender;
			panel.Dispose();
		}
	

		// Open the file
		private void showDialog(TcStoreResourceItem Item)
		{
			// In "View" mode the item's title and link path open in ViewFileDlg; any other mode
			// opens TcInsertLinkDlg on the item for editing.
			if(TcHandlerResLinker.Instance()._MarkupMode == "View")
			{
				ViewFileDlg dlg
					= new ViewFileDlg(Item._Title, Item._LinkPath, lobjHtmlViewer.myMainViewer);
				dlg.ShowDialog();
			}
			else
			{
				TcInsertLinkDlg dlg = new TcInsertLinkDlg(Item);
				dlg.ShowDialog();
			}
		}

		/// <summary>
		/// A left click hides the panel and opens the item's dialog. A right click outside "View"
		/// mode gives the label a Delete menu, and deleteFileItem finds that label again through
		/// SourceControl.
		/// </summary>
		void fileLbl_MouseDown(Object sender, MouseEventArgs mea)
		{
			//Left button
			if(mea.Button == MouseButtons.Left)
			{
				if(TcManagerMarkup.Instance()._ShowTool == true && labeltip != null)
					labeltip.Close(sobjFileListPanel);
				
				sobjFileListPanel.Visible = false;
				TcStoreResourceItem Item = 
					(TcStoreResourceItem)sfileList[(int)((Label)sender).Tag - 1];
				showDialog(Item);

			}

			//Right button
			else if(mea.Button == MouseButtons.Right)
			{
				if(TcHandlerResLinker.Instance()._MarkupMode != "View")
				{
					MenuItem delMenuItem = new MenuItem("Delete",  new EventHandler(this.deleteFileItem));
					
					ContextMenu contextMenu = new ContextMenu();
					
					contextMenu.MenuItems.Add(delMenuItem);
					
					((Label)sender).ContextMenu = contextMenu;
				}
			}

			
			
		}

		protected override void OnMouseDown(MouseEventArgs mea)
		{
			// Scroll offsets are captured before any drag so OnMouseUp can turn the client
			// position into a document position.
			mshtml.IHTMLElement2 body = (IHTMLElement2)lobjHtmlViewer.HTMLDocument.body;
			y1 = body.scrollTop;
			x1 = body.scrollLeft;


		
			//Left button
			if(mea.Button == MouseButtons.Left)
			{
				// Lets FileIcon_MouseMove drag the icon until OnMouseUp clears the flag.
				lbolIsMDown = true;
				
			}

			//Right button
			else if(mea.Button == MouseButtons.Right)
			{
				if(TcHandlerResLinker.Instance()._MarkupMode != "View")
				{
					MenuItem delMenuItem = new MenuItem("Delete",  new EventHandler(this.deleteFile));
					MenuItem entermenu = new MenuItem("-");
					// "Add an Item" reuses the double-click handler, so it opens the same new-item
					// dialog.
					MenuItem addMenuItem = new MenuItem("Add an Item", new EventHandler(this.TcFileIcon_DoubleClick));

					ContextMenu contextMenu = new ContextMenu();
				
					contextMenu.MenuItems.AddRange(new MenuItem[] {addMenuItem, entermenu, delMenuItem});
				
					ContextMenu = contextMenu;
				}
			}
		}

		/// <summary>
		/// Takes the whole icon and its panel off the page, and nulls the page's slot once that
		/// page has no icons left.
		/// </summary>
		private void deleteFile(Object sender, EventArgs e)
		{
			TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookResFile[lintIconPage -1], lintIconPage - 1, 2);
			
			lobjHtmlViewer.browserComp.Controls.Remove(sobjFileListPanel);
			lobjHtmlViewer.browserComp.Controls.Remove(this);
			((ArrayList)TcHandlerMarkup.larBookResFile[lintIconPage -1]).Remove(this);
			if(((ArrayList)TcHandlerMarkup.larBookResFile[lintIconPage -1]).Count == 0)
				TcHandlerMarkup.larBookResFile[lintIconPage - 1] = null;
			
			TcManagerOperation.Instance().tcInformMarkupChanged();

			TcHandlerResLinker.Instance()._SaveNeeded = true;
		}
	
		/// <summary>
		/// Renumbers the items 1..n in list order; for example, removing item 2 of 3 makes the old
		/// item 3 number 2.
		/// </summary>
		private void tcShiftAnnotItems()
		{
			for(int i = 0 ; i < sfileList.Count; i++)
			{
				((TcStoreResourceItem)sfileList[i])._ItemNumber = i+1;
			}		
		}

		private void deleteFileItem(Object sender, EventArgs e)
		{	//Update
			TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookResFile[lintIconPage -1], 
				lintIconPage - 1, 2);
				
			TcStoreResourceItem Item = (TcStoreResourceItem)sfileList[(int)((Label)((MenuItem)sender).GetContextMenu().SourceControl).Tag - 1];
			sfileList.Remove(Item);
			// The count is kept in step by hand because _NumberOfItems is not derived from
			// sfileList.
			_NumberOfItems--;
		
			// Removing the last item takes the icon off the page the same way deleteFile does.
			if(_NumberOfItems == 0)
			{
				lobjHtmlViewer.browserComp.Controls.Remove(sobjFileListPanel);
				lobjHtmlViewer.browserComp.Controls.Remove(this);
				((ArrayList)TcHandlerMarkup.larBookResFile[lintIconPage -1]).Remove(this);
				if(((ArrayList)TcHandlerMarkup.larBookResFile[lintIconPage -1]).Count == 0)
					TcHandlerMarkup.larBookResFile[lintIconPage - 1] = null;
			}
			else
			{
				// The panel is hidden because its labels still carry the old numbers until the
				// next MouseEnter rebuilds them.
				tcShiftAnnotItems(); // for renewing position of annot item Label
				sobjFileListPanel.Visible = false;
			}
		
			lobjHtmlViewer.myMainWindow.tcSetInterface(MODE.SAVENEED);
			TcHandlerResLinker.Instance()._SaveNeeded = true;
			// Updates the image; for example, going from 2 items to 1 switches to the single-item
			// image.
			tcSetIcon();
		}
	
		protected override void OnMouseUp(MouseEventArgs mea)
		{
			lbolIsMDown = false;
			// Mono shows the context menu before the mouse-up, so its Delete may already have taken
			// the icon off the page.
			if(Parent == null) return;
			//Validate bounds

			if(Location.X < 0) Location = new Point(0, Location.Y);
			else if(Location.X > lobjHtmlViewer.browserComp.ClientRectangle.Width - 30)
			{
				// Past width-30 the icon is set back to width-60; in an 800 px wide area, X 790
				// becomes 740.
				Location = new Point(lobjHtmlViewer.browserComp.ClientRectangle.Width - 60, Location.Y);
			}

			// Y is kept between 0 and height-50.
			if(Location.Y < 0) Location = new Point(Location.X, 0);
			else if(Location.Y > lobjHtmlViewer.browserComp.ClientRectangle.Height - 50)
			{
				Location = new Point(Location.X, lobjHtmlViewer.browserComp.ClientRectangle.Height - 50);
			}


			//For undo action
			if(lpntXY != Location)
			{
				// The undo state is pushed only when the stored point differs from the new
				// Location.
				TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookResFile[lintIconPage -1], lintIconPage - 1, 2);
			}

			// The stored point is Location plus the mouse-down scroll offset; Location (100,50)
			// with scrollTop 200 stores (100,250).
			lpntXY = Location;
			lpntXY.X = lpntXY.X + x1;
			lpntXY.Y = lpntXY.Y + y1;
			
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerResLinker.Instance()._SaveNeeded = true;
			// Reopens the item panel at the icon's new position.
			fileIcon_MouseEnter(this, mea);
		}

		private void FileIcon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(lbolIsMDown) 
			{
				// Shifts the icon so the cursor stays at its centre; with a 24x24 icon, a cursor
				// at (20,5) moves it by (+8,-7).
				Location = new Point(Location.X + (e.X - Height / 2), Location.Y + (e.Y - Width / 2));
			}
		}

		private void TcFileIcon_LocationChanged(object sender, System.EventArgs e)
		{
			// The panel was placed relative to the old location, so it is hidden while the icon
			// moves.
			if(sobjFileListPanel != null)
				sobjFileListPanel.Visible = false;
		}

		//Add new Item
		//Open dialog box
		private void TcFileIcon_DoubleClick(object sender, System.EventArgs e)
		{
			TcStoreResourceItem tobjResItem = new TcStoreResourceItem();
			tobjResItem._Link = false;
			

			TcInsertLinkDlg resDlg = new TcInsertLinkDlg(tobjResItem, true);
			resDlg.ShowDialog();

			//save the resourceItem
			if(tobjResItem._Title != "")
			{
				this.tcAddNewResFile(tobjResItem);
			}
		}

		//  Save the new ResourceItem as a annotation
		private void tcAddNewResFile(TcStoreResourceItem tobjResItem)	
		{

			//Update
			TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookResFile[lintIconPage -1], 
				lintIconPage - 1, 2);

			// The number is assigned after the increment, so it equals the new item's 1-based
			// position in sfileList.
			_NumberOfItems++;
			tobjResItem._ItemNumber = _NumberOfItems; // order of point list
			tobjResItem._DateTime = System.DateTime.Now.ToString(); // set Time
			tobjResItem._EditorName = TcHandlerStatus.Instance()._MailStatus._UserName; // set userName
			sfileList.Add(tobjResItem); // set FileItem to temporary FilePool
			lobjHtmlViewer.myMainWindow.tcSetInterface(MODE.SAVENEED);//Save Need on
			TcHandlerResLinker.Instance()._SaveNeeded = true;
			tcSetIcon(); // set icon bitmap
		}


		/// <summary>
		/// Image 1 is used for more than one item and image 0 otherwise, including zero items.
		/// </summary>
		private void tcSetIcon()
		{
			if(lintNumberofItems > 1)
				BackgroundImage = lobjImgListFile.Images[1]; //Multiple icon
			else
				BackgroundImage = lobjImgListFile.Images[0]; //one item icon
			
		}

		/// <summary>
		/// _X, _Y and _Location expose the stored document position, not the current Location.
		/// </summary>
		public int _X
		{
			get {	return lpntXY.X; }
			set {	lpntXY.X = value; }	
		}

		public int _Y
		{
			get {	return lpntXY.Y; }
			set {	lpntXY.Y = value; }	
		}

		public Point _Location
		{
			get {	return lpntXY; }
			set {	lpntXY = value; }
		}

		public int _PageHeight
		{
			get {	return lintPageHeight; }
			set {	lintPageHeight = value; }
		}

		public int _PageWidth
		{
			get {	return lintPageWidth; }
			set {	lintPageWidth = value; }
		}

		/// <summary>
		/// Panel height comes from this value, so callers that set it must keep it equal to
		/// sfileList.Count.
		/// </summary>
		public int _NumberOfItems
		{
			get {	return lintNumberofItems; }
			set {	lintNumberofItems = value; }
		}

		
		/// <summary>
		/// 1-based page number; page - 1 indexes TcHandlerMarkup.larBookResFile.
		/// </summary>
		public int _Page
		{
			get {	return lintIconPage; }
			set {	lintIconPage = value; }
		}

		public int _Chapter
		{
			get {	return lintChapter; }
			set {	lintChapter = value; }
		}

		public string _SubChapter
		{
			get {	return lstrSubChapter; }
			set {	lstrSubChapter = value; }
		}

		public TcHtmlViewer _HtmlViewer
		{
			get {	return lobjHtmlViewer; }
			set {	lobjHtmlViewer = value; }
		}

		public int _IconId
		{
			get {	return lintIconID; }
			set {	lintIconID = value; }
		}


		public string _ImageId
		{
			get {	return lstrImageName; }
			set {	lstrImageName = value; }
		}
		
	}


}
