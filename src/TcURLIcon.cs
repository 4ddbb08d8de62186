/*
 * A small draggable icon placed on an HTML viewer page that holds a list of link items. Hovering
 * shows a panel with one label per item. Left-clicking a label opens a view dialog in View mode or
 * an edit dialog otherwise, and right-clicking offers Delete outside View mode. Double-clicking,
 * or the icon's own Add an Item menu entry, adds an item through a dialog. Dragging moves the
 * icon; on release it is clamped to the browser area and its position is stored in document
 * coordinates by adding the scroll offsets captured on mouse-down. Adding or deleting first calls
 * tcUpdateStacks, then reports the markup as changed and sets _SaveNeeded.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;

namespace ALVAZA
{
	/// <summary>
	/// Allows us to store an icon in a Tc2002 file that launches a URL
	/// </summary>
	public class TcURLIcon : System.Windows.Forms.UserControl
	{

		int lintIconID;	//Icon ID
		/// <summary>
		/// This item count is kept separately from surlList. It sizes the hover panel and numbers
		/// new items, so it has to stay equal to surlList.Count.
		/// </summary>
		int lintNumberofItems;
		/// <summary>
		/// This is a 1-based page number. Minus one, it indexes TcHandlerMarkup.larBookResLink,
		/// whose entry is the ArrayList of icons on that page, or null once that list is emptied
		/// here.
		/// </summary>
		int lintIconPage;
		TcHtmlViewer lobjHtmlViewer;
		/// <summary>
		/// Stored position in document coordinates, read and written through _X, _Y and _Location
		/// and set in OnMouseUp.
		/// </summary>
		Point lpntXY;
		int lintPage;
		string lstrImageName;	//Name of image associated with icon
		int lintChapter;
		public string sstrIconEleId;
		
		bool lbolIsMDown;
		public System.Windows.Forms.Panel sobjURLListPanel;

		/// <summary>
		/// Reassigned for every label built in urlIcon_MouseEnter, so it only refers to the last
		/// one.
		/// </summary>
		System.Windows.Forms.Label llblURL;
		public System.Collections.ArrayList surlList;
		public int sintURLNum = 0;
		public TcHtmlViewer sobjHtmlViewer;

		string itemNum;
		TcToolTip labeltip;
	    /// <summary>
	    /// x1 and y1 are captured in OnMouseDown and added to the location in OnMouseUp.
	    /// </summary>
	    int x1;   //scorll left position 
		int y1;   //scorll top position 

		int lintPageHeight;		//Store the height of the page so that we will be able to change the icon
						//size if the user decides to resize the page
		int lintPageWidth;		//Store the width of the page for same reason above

		private System.ComponentModel.IContainer components = null;
		string lstrSubChapter;

		public TcURLIcon()
		{
			InitializeComponent();
			surlList = new System.Collections.ArrayList ( 1 ) ;
		}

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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcURLIcon));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "TcURLIcon";
			this.Size = new System.Drawing.Size(16, 17);
			this.LocationChanged += new System.EventHandler(this.TcURLIcon_LocationChanged);
			this.MouseEnter += new System.EventHandler(this.urlIcon_MouseEnter);
			this.DoubleClick += new System.EventHandler(this.TcURLIcon_DoubleClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.URLIcon_MouseMove);

		}
		#endregion
         
		/// <summary>
		/// Rebuilds the hover panel from scratch each time: other item panels are removed first,
		/// and then one 15-pixel label docked to the top is added per item. Each label's Tag holds
		/// the item's 1-based _ItemNumber, which the hover, click and delete handlers turn into a
		/// surlList index.
		/// </summary>
		void urlIcon_MouseEnter(object sender, System.EventArgs e)
		{	
			TcHandlerAnnotater.Instance().tcRemoveItemListPanels();
			if(sobjURLListPanel == null)
				sobjURLListPanel = new System.Windows.Forms.Panel();
			sobjURLListPanel.Visible = false;
			sobjURLListPanel.Controls.Clear();
				
			// The height comes from _NumberOfItems, not surlList.Count; e.g. 3 items give a 120 by
			// 45 panel.
			int n = this._NumberOfItems * 15;
			sobjURLListPanel.Size = new System.Drawing.Size(120,n);
			int loop=0;
			foreach(TcStoreResourceItem o in surlList)
			{
				this.llblURL = new System.Windows.Forms.Label();
				this.llblURL.Location = new System.Drawing.Point(0,loop*15);
				this.llblURL.Dock = System.Windows.Forms.DockStyle.Top;
				this.llblURL.Size = new System.Drawing.Size(120,15);     
				this.llblURL.BackColor = System.Drawing.Color.AntiqueWhite;
				this.llblURL.Text = ((TcStoreResourceItem)o)._Title;
				this.llblURL.Tag = ((TcStoreResourceItem) o)._ItemNumber;
				this.llblURL.Name = ((TcStoreResourceItem)o)._ItemNumber.ToString();
				this.llblURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
				this.llblURL.MouseEnter += new System.EventHandler(urlLbl_MouseEnter);
				this.llblURL.MouseLeave += new System.EventHandler(urlLbl_MouseLeave);
				this.llblURL.MouseDown += new System.Windows.Forms.MouseEventHandler(urlLbl_MouseDown);
				this.llblURL.MouseHover += new System.EventHandler(urlLbl_MouseHover);
				sobjURLListPanel.Controls.Add(this.llblURL);
				loop++;
			}
			this.Parent.Controls.Add(sobjURLListPanel);
			// The panel is added to the icon's parent and placed 80 pixels left of and 16 pixels
			// below the icon's top-left corner.
			sobjURLListPanel.Location = new System.Drawing.Point(this.Location.X-80,this.Location.Y+16);
			sobjURLListPanel.BringToFront();
			sobjURLListPanel.Visible = true;
        }

		void urlLbl_MouseEnter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label lblTemp = (System.Windows.Forms.Label) sender;
			lblTemp.BackColor = System.Drawing.Color.Beige;
		}

		void urlLbl_MouseLeave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label lblTemp = (System.Windows.Forms.Label) sender;
			lblTemp.BackColor = System.Drawing.Color.AntiqueWhite;
			if (TcManagerMarkup.Instance()._ShowTool)
				if(this.labeltip != null)
					this.labeltip.Close(sobjURLListPanel);
		}
		/// <summary>
		/// In View mode, a ViewURLDlg gets only the title and the link path. In any other mode, the
		/// item itself is passed to TcInsertLinkDlg. Either dialog is modal.
		/// </summary>
		private void showDialog(TcStoreResourceItem Item)
		{
			if(TcHandlerResLinker.Instance()._MarkupMode == "View")
			{
				ViewURLDlg lobjURLDlg = new ViewURLDlg(Item._Title,Item._LinkPath);
				lobjURLDlg.ShowDialog();
			}
			else
			{
				TcInsertLinkDlg lobjURLDlg = new TcInsertLinkDlg(Item);
				lobjURLDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Tag-1 converts the 1-based item number to a list index; e.g. Tag 2 reads surlList[1]. A
		/// new tooltip is created on each hover and kept in labeltip so that MouseLeave and
		/// MouseDown can close it.
		/// </summary>
		void urlLbl_MouseHover(object sender, System.EventArgs e)
		{
			if(TcManagerMarkup.Instance()._ShowTool)
			{
				System.Windows.Forms.Label llblTemp = (System.Windows.Forms.Label)sender;
				
				this.labeltip = new TcToolTip();
				
				TcStoreResourceItem resitem = (TcStoreResourceItem)surlList[(int)llblTemp.Tag-1];
				this.labeltip.SetWrapLength(45);
				this.labeltip.SetText(this.sobjURLListPanel,resitem._Title+"\n"+"\n"+resitem._LinkPath);
			}
		}

		/// <summary>
		/// A left click closes any tooltip and hides the panel before opening the modal dialog. A
		/// right click outside View mode only attaches a fresh Delete context menu to that label;
		/// deleteURLItem later finds the label again through the menu's SourceControl.
		/// </summary>
		void urlLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs mea)
		{
			if (mea.Button == MouseButtons.Left)
			{
				if(TcManagerMarkup.Instance()._ShowTool)
					if(this.labeltip != null)
						this.labeltip.Close(sobjURLListPanel);
             
				sobjURLListPanel.Visible = false;
				System.Windows.Forms.Label llblTemp = (System.Windows.Forms.Label)sender;

				TcStoreResourceItem resitem = (TcStoreResourceItem)surlList[(int)llblTemp.Tag-1];
				this.showDialog(resitem);
			}
			if (mea.Button == MouseButtons.Right)
			{
				if(TcHandlerResLinker.Instance()._MarkupMode != "View")
				{
					System.Windows.Forms.MenuItem lmnuItem = new System.Windows.Forms.MenuItem("Delete",new System.EventHandler(this.deleteURLItem));
					System.Windows.Forms.ContextMenu lcmnuContext = new System.Windows.Forms.ContextMenu();
					lcmnuContext.MenuItems.Add(lmnuItem);
					
					System.Windows.Forms.Label lblTemp = (System.Windows.Forms.Label)sender;
					lblTemp.ContextMenu = lcmnuContext;
				}
			}
		}

		/// <summary>
		/// The body's scroll offsets are read before anything else so that OnMouseUp can add them
		/// to the control location. The left button starts a drag through lbolIsMDown. The right
		/// button, outside View mode, gives the icon a menu of Add an Item, a separator and Delete.
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mea)
		{
			mshtml.IHTMLElement2 ihscrollAttrib = (mshtml.IHTMLElement2) this.lobjHtmlViewer.HTMLDocument.body;
			this.y1 = ihscrollAttrib.scrollTop;
			this.x1 = ihscrollAttrib.scrollLeft;

			if(mea.Button == MouseButtons.Left)
				this.lbolIsMDown = true;
			if (mea.Button == MouseButtons.Right)
			{

				if(TcHandlerResLinker.Instance()._MarkupMode != "View")
				{
					System.Windows.Forms.MenuItem lmnuItem = new System.Windows.Forms.MenuItem("Delete",new System.EventHandler(this.deleteURL));
					System.Windows.Forms.MenuItem lmnuItemsep = new System.Windows.Forms.MenuItem("-");				
					System.Windows.Forms.MenuItem lmnuItemAdd = new System.Windows.Forms.MenuItem("Add an Item",new System.EventHandler(this.TcURLIcon_DoubleClick));							
					System.Windows.Forms.ContextMenu lcmnuContext = new System.Windows.Forms.ContextMenu();
					lcmnuContext.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{lmnuItemAdd,lmnuItemsep,lmnuItem});
					this.ContextMenu = lcmnuContext;
				}
			}
		}

		/// <summary>
		/// Removes the whole icon with all its items. Its panel and the icon itself are taken off
		/// the browser control, the icon is removed from its page's list, and a list left empty is
		/// replaced by null.
		/// </summary>
		void deleteURL(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcUpdateStacks((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1],(this.lintIconPage-1),3);
			
			lobjHtmlViewer.browserComp.Controls.Remove(this.sobjURLListPanel);
			lobjHtmlViewer.browserComp.Controls.Remove(this);
			((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1]).Remove(this);
			if(((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1]).Count == 0)
				TcHandlerMarkup.larBookResLink[this.lintIconPage-1] = null;

			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerResLinker.Instance()._SaveNeeded = true;

		}
		/// <summary>
		/// Renumbers the items 1..Count so that each item's _ItemNumber again equals its index plus
		/// one; e.g. after item 2 of 3 is deleted, the old item 3 becomes item 2.
		/// </summary>
		private void tcShiftAnnotItems()
		{
			for(int i=0; i<surlList.Count;i++)
			{
				TcStoreResourceItem lobjRItem = (TcStoreResourceItem)surlList[i]; 
				lobjRItem._ItemNumber = i+1;
			}
		}
		/// <summary>
		/// The right-clicked label's Tag picks the item to remove. When the last item goes, the
		/// icon itself is removed exactly as in deleteURL. Otherwise, the items are renumbered and
		/// the panel is hidden, so it is rebuilt with matching Tags on the next hover.
		/// </summary>
		void deleteURLItem(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcUpdateStacks((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1],(this.lintIconPage-1),3);

			System.Windows.Forms.MenuItem lmnuItem = (System.Windows.Forms.MenuItem)sender;
			System.Windows.Forms.ContextMenu lcmnuContext = (System.Windows.Forms.ContextMenu)lmnuItem.GetContextMenu();
			System.Windows.Forms.Label llblTemp = (System.Windows.Forms.Label)lcmnuContext.SourceControl;
			TcStoreResourceItem resitem = (TcStoreResourceItem)surlList[(int)llblTemp.Tag-1];
			surlList.Remove(resitem);
			_NumberOfItems -= 1;
			if(_NumberOfItems == 0)
			{
				this.lobjHtmlViewer.browserComp.Controls.Remove(this.sobjURLListPanel);
				this.lobjHtmlViewer.browserComp.Controls.Remove(this);
				((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1]).Remove(this);
				if(((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1]).Count == 0)
					TcHandlerMarkup.larBookResLink[this.lintIconPage-1] = null;
			}else
			{
				this.tcShiftAnnotItems();
				sobjURLListPanel.Visible =false;
			}
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerResLinker.Instance()._SaveNeeded = true;
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs mea)
		{
			
			this.lbolIsMDown = false;
			// Mono shows the context menu before the mouse-up, so its Delete may already have taken
			// the icon off the page.
			if(Parent == null) return;

			//keep icon within page boundaries.
			if(this.Location.X < 0)		
					this.Location = new System.Drawing.Point(0,this.Location.Y);
				else if(this.Location.X > (this.lobjHtmlViewer.browserComp.ClientRectangle.Width - 30))
					this.Location = new System.Drawing.Point(this.lobjHtmlViewer.browserComp.ClientRectangle.Width - (20+30),this.Location.Y);				
			// Y is kept between 0 and height-50. The X test above uses width-30 but moves the icon
			// to width-50; e.g. with a width of 600, an X of 590 ends at 550.
			if(this.Location.Y < 0)
					this.Location = new System.Drawing.Point(this.Location.X,0);
				else
					if (this.Location.Y > (this.lobjHtmlViewer.browserComp.ClientRectangle.Height - 50))
						this.Location = new System.Drawing.Point(this.Location.X,this.lobjHtmlViewer.browserComp.ClientRectangle.Height - 50);
				

		//XY has changed by nature of moving the icon
			if(this.lpntXY != this.Location)
				TcManagerMarkup.Instance().tcUpdateStacks((ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1],(this.lintIconPage-1),3);
			this.lpntXY = this.Location;

			// Adding the scroll offsets from OnMouseDown turns the control location into document
			// coordinates; e.g. Location (100,40) with scrollTop 300 is stored as (100,340).
			this.lpntXY.X = this.lpntXY.X + x1;
			this.lpntXY.Y = this.lpntXY.Y + y1;

			TcManagerOperation.Instance().tcInformMarkupChanged();
			// Reopens the hover panel at the new position, since LocationChanged hid it during the
			// drag.
			this.urlIcon_MouseEnter(this,mea);
		}

		/// <summary>
		/// While the left button is held, the icon moves so that the cursor stays near its centre,
		/// using e.X minus half the height and e.Y minus half the width. For the 16x17 control, a
		/// cursor at (12,3) moves it by (4,-5).
		/// </summary>
		private void URLIcon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(lbolIsMDown)
					this.Location = new System.Drawing.Point(this.Location.X+(e.X-this.Height/2) ,this.Location.Y+(e.Y-this.Width/2));
		}

		private void TcURLIcon_LocationChanged(object sender, System.EventArgs e)
		{

			if(sobjURLListPanel != null)
				sobjURLListPanel.Visible = false;
		}

		/// <summary>
		/// Also used by the Add an Item menu entry. A blank item with _Link set is filled in by
		/// TcInsertLinkDlg and is kept only if its title is not empty once the dialog closes.
		/// </summary>
		private void TcURLIcon_DoubleClick(object sender, System.EventArgs e)
		{
			//Add link
			TcStoreResourceItem lstrtempLinks = new TcStoreResourceItem();
			lstrtempLinks._Link = true;
			TcInsertLinkDlg lobjResLinkerDlg = new TcInsertLinkDlg(lstrtempLinks,true);
			lobjResLinkerDlg.ShowDialog();
		   
			if(lstrtempLinks._Title!="")
				tcAddNewResLink(lstrtempLinks);

		}

		public int _X
		{
			get{return this.lpntXY.X;}
			set{this.lpntXY.X = value;}
		}

		public int _Y
		{
			get{return this.lpntXY.Y;}
			set{this.lpntXY.Y = value;}
		}
		public Point _Location
		{
			get{return this.lpntXY;}
			set{this.lpntXY = value;}
		}
		public int _PageHeight
		{
			get{return this.lintPageHeight;}
			set{this.lintPageHeight = value;}
		}
		public int _PageWidth
		{
			get{return this.lintPageWidth;}
			set{this.lintPageWidth = value;}
		}
		public int _NumberOfItems
		{
			get{return this.lintNumberofItems;}
			set{this.lintNumberofItems = value;}
		}
		public int _Chapter
		{
			get{return this.lintChapter;}
			set{this.lintChapter = value;}
		}
		public string _SubChapter
		{
			get{return this.lstrSubChapter;}
			set{this.lstrSubChapter = value;}
		}
		public int _Page
		{
			get{return this.lintIconPage;}
			set{this.lintIconPage = value;}
		}
		public TcHtmlViewer _HtmlViewer
		{
			get{return this.lobjHtmlViewer;}
			set{this.lobjHtmlViewer = value;}
		}
		public int _IconId
		{
			get{return this.lintIconID;}
			set{this.lintIconID = value;}
		}
		public string _ImageId
		{
			get{return this.lstrImageName;}
			set{this.lstrImageName = value;}
		}
		/// <summary>
		/// The new item is numbered one past the current count, so items stay numbered 1..N in list
		/// order; e.g. the third item gets _ItemNumber 3 and its label reaches it as surlList[2].
		/// The current time string and the user name from TcHandlerStatus are also recorded.
		/// </summary>
		void tcAddNewResLink(TcStoreResourceItem tobjResItem)
		{
			TcManagerMarkup.Instance().tcUpdateStacks((System.Collections.ArrayList)TcHandlerMarkup.larBookResLink[this.lintIconPage-1],(this.lintIconPage-1),3);
			this._NumberOfItems = this._NumberOfItems + 1;
			tobjResItem._ItemNumber = this._NumberOfItems;
			tobjResItem._DateTime = System.DateTime.Now.ToString();
			tobjResItem._EditorName = TcHandlerStatus.Instance()._MailStatus._UserName;
			this.surlList.Add(tobjResItem);
			
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerResLinker.Instance()._SaveNeeded = true;
		}
	}
}
