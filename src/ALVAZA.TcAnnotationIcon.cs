/*
 * A small draggable marker sits on a viewer's browser component and holds a list of annotation
 * items for one page. Hovering rebuilds a popup panel with one label per item. Each label's Tag is
 * the item's 1-based number and is used as an index into sannotList, so the numbers must stay
 * consecutive. Adding, deleting or moving first calls tcUpdateStacks with the page's entry in
 * TcHandlerMarkup.larBookAnnotation, then reports the markup change and raises the save flag. The
 * icon image switches between single-item and multi-item by count.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using mshtml;
using ALVAZA;

namespace ALVAZA
{	
	/// <summary>
	/// Annotation marker shown on a page, holding a list of annotation items.
	/// </summary>
	public class TcAnnotationIcon : System.Windows.Forms.UserControl
	{
		#region "Declarations"
		private int lintIconID;
        /// <summary>
        /// This count is kept by hand beside sannotList and changed with every add or remove; it
        /// drives the panel height and the icon choice.
        /// </summary>
        private int lintNumberofItems ;
		private TcHtmlViewer lobjHtmlViewer;
		/// <summary>
		/// This is the stored position in document coordinates, meaning the control location plus
		/// the body scroll offsets taken at mouse down, as opposed to the control's own Location.
		/// </summary>
		private System.Drawing.Point lpntXY;
		private int lintPage;
		private string  lstrImageName;
		private System.Windows.Forms.Label llblAnnot;
		/// <summary>
		/// A new tooltip is made on each label hover, and it is closed on mouse leave or mouse down
		/// only while the markup manager's _ShowTool is set.
		/// </summary>
		private TcToolTip labeltip;

		/// <summary>
		/// This drag flag is set by a left mouse down, read by MouseMove and cleared on mouse up.
		/// </summary>
		private bool lbolIsMDown;
		private int lintChapter;
		private int lintPageHeight;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// The panel is created on the first hover and added to this icon's parent, not to the icon
		/// itself.
		/// </summary>
		public System.Windows.Forms.Panel sobjAnnotListPanel;
		public System.Collections.ArrayList sannotList;
		private System.Windows.Forms.ImageList lobjImgListAnnot;
		/// <summary>
		/// These hold the body scrollLeft and scrollTop read at each mouse down, and mouse up adds
		/// them to lpntXY.
		/// </summary>
		private int x1;
		private int y1;
		private int lintPageWidth;
		private string lstrSubChapter;
		#endregion


		#region "Constructor"
		public TcAnnotationIcon()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// The count stays zero and tcSetIcon is not called, so the resource background image
			// is kept.
			sannotList = new System.Collections.ArrayList();
		}

		/// <summary>
		/// The count is set before tcSetIcon so the icon matches it, but the list stays empty, so
		/// the caller must add the same number of items.
		/// </summary>
		public TcAnnotationIcon(int itemCount)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			sannotList = new System.Collections.ArrayList();
			lintNumberofItems=itemCount ;
			tcSetIcon();
		}
		#endregion

		#region "Component Designer generated code"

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
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcAnnotationIcon));
			this.lobjImgListAnnot = new System.Windows.Forms.ImageList(this.components);
			// 
			// lobjImgListAnnot
			// 
			this.lobjImgListAnnot.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjImgListAnnot.ImageSize = new System.Drawing.Size(24, 24);
			this.lobjImgListAnnot.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgListAnnot.ImageStream")));
			this.lobjImgListAnnot.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TcAnnotationIcon
			// 
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Name = "TcAnnotationIcon";
			this.Size = new System.Drawing.Size(18, 21);
			this.LocationChanged += new System.EventHandler(this.TcAnnotationIcon_LocationChanged);
			this.MouseEnter += new System.EventHandler(this.annotIcon_MouseEnter);
			this.DoubleClick += new System.EventHandler(this.TcAnnotationIcon_DoubleClick);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AnnotationIcon_MouseMove);
		}
		#endregion

		#region "Events"

		private void annotLbl_MouseEnter(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label lobjLabel=(System.Windows.Forms.Label)sender;
			lobjLabel.BackColor=System.Drawing.Color.Beige;
		}
		private void annotLbl_MouseLeave(object sender, System.EventArgs e)
		{
			System.Windows.Forms.Label lobjLabel=(System.Windows.Forms.Label)sender;
			lobjLabel.BackColor=System.Drawing.Color.AntiqueWhite;
			if (TcManagerMarkup.Instance()._ShowTool && labeltip!=null)
				labeltip.Close(sobjAnnotListPanel);
		}	

		/// <summary>
		/// In "View" mode only the title and description are shown in a TcNewAnnotDlg; in any other
		/// mode the item object itself goes to TcAnnotationDlg.
		/// </summary>
		private void showDialog(TcStoreAnnotationItem annotItem)
		{
			if(TcHandlerAnnotater.Instance()._MarkupMode=="View")
			{
				TcNewAnnotDlg objDlg=new TcNewAnnotDlg(annotItem._Title,annotItem._Description);
				objDlg.ShowDialog();
			}
			else
			{
				TcAnnotationDlg objDlg=new TcAnnotationDlg(annotItem);
				objDlg.ShowDialog();
			}
		}
		/// <summary>
		/// A left click hides the panel and opens the item's dialog. Outside "View" mode, a right
		/// click attaches a Delete menu to the label, so deleteAnnotItem can later find the label
		/// through the menu's SourceControl.
		/// </summary>
		private void annotLbl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs mea)
		{
			if(mea.Button == MouseButtons.Left)
			{
				if (TcManagerMarkup.Instance()._ShowTool && labeltip!=null)
					labeltip.Close(sobjAnnotListPanel);
				
				sobjAnnotListPanel.Visible=	false;
				sobjAnnotListPanel.ForeColor=Color.Red;
				// The Tag holds the 1-based item number, so Tag 3 reads index 2.
				TcStoreAnnotationItem objAnnotItem=(TcStoreAnnotationItem)sannotList[(int)((System.Windows.Forms.Label)sender).Tag-1];
				showDialog(objAnnotItem);
			}
			else if (mea.Button == MouseButtons.Right)
			{
				if(TcHandlerAnnotater.Instance()._MarkupMode!="View")
				{
					MenuItem deleteAnnItem = new MenuItem("Delete", new EventHandler(this.deleteAnnotItem)); 
					ContextMenu lobjCMenu = new ContextMenu(); 
					lobjCMenu.MenuItems.Add(deleteAnnItem); 
					((System.Windows.Forms.Label)sender).ContextMenu= lobjCMenu; 
				}
			}
		}

		/// <summary>
		/// Other icons' list panels are removed first, so only one popup is open at a time.
		/// </summary>
		private void annotIcon_MouseEnter(object sender, System.EventArgs e)
		{
			TcHandlerAnnotater.Instance().tcRemoveItemListPanels();

			if (sobjAnnotListPanel==null)
				sobjAnnotListPanel=new System.Windows.Forms.Panel();
			sobjAnnotListPanel.Controls.Clear();
			// Each label is 15 pixels tall, so three items give a 120 x 45 panel.
			int panelHt=_NumberOfItems*15;
			sobjAnnotListPanel.Visible=	false;	
			sobjAnnotListPanel.Size=new System.Drawing.Size(120,panelHt);
			int i=0;
			// The panel is reused between hovers; its labels are rebuilt each time.
			foreach(TcStoreAnnotationItem annotItem in sannotList)
			{
				llblAnnot=new System.Windows.Forms.Label();
				llblAnnot.Location=new System.Drawing.Point(0,i*15);
				llblAnnot.Dock=System.Windows.Forms.DockStyle.Top;
				llblAnnot.Size=new System.Drawing.Size(120,15);
				llblAnnot.BackColor=System.Drawing.Color.AntiqueWhite;
				llblAnnot.Text=annotItem._Title;
				llblAnnot.Tag = annotItem._ItemNumber;
				llblAnnot.BorderStyle=BorderStyle.FixedSingle;
				llblAnnot.MouseEnter+=new EventHandler(this.annotLbl_MouseEnter);
				llblAnnot.MouseHover+=new EventHandler(this.annotLbl_MouseHover);
				llblAnnot.MouseLeave+=new EventHandler(this.annotLbl_MouseLeave);
				llblAnnot.MouseDown+=new MouseEventHandler(this.annotLbl_MouseDown);
				sobjAnnotListPanel.Controls.Add(llblAnnot);
				i++;
			}
			Parent.Controls.Add(this.sobjAnnotListPanel);	
			// The panel opens 15 pixels right of and below the icon's top-left corner, and
			// BringToFront puts it over the page content.
			sobjAnnotListPanel.Location=new System.Drawing.Point(this.Location.X+15,this.Location.Y+15);
			sobjAnnotListPanel.Visible=	true;	
			sobjAnnotListPanel.BringToFront();
		}

		private void annotLbl_MouseHover(object sender, System.EventArgs e)
		{
			if (TcManagerMarkup.Instance()._ShowTool)
			{
				labeltip = new TcToolTip();
				TcStoreAnnotationItem annotItem=(TcStoreAnnotationItem)sannotList[(int)((System.Windows.Forms.Label)sender).Tag-1];
				labeltip.SetWrapLength(45);
				// The tooltip joins title, description, editor and timestamp on separate lines,
				// wrapped at 45.
				labeltip.SetText(sobjAnnotListPanel,annotItem._Title+"\n"+annotItem._Description+"\nEdited by "+annotItem._EditorName+", On "+annotItem._DateTime);
			}
		}
		/// <summary>
		/// Event Listener to delete an annotation icon.
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void deleteAnnot(object sender,System.EventArgs e)
		{
			// The stacks are updated with the page's list before anything is removed.
			TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookAnnotation[_Page-1],_Page-1,1);
			this.lobjHtmlViewer.browserComp.Controls.Remove(this.sobjAnnotListPanel);
			this.lobjHtmlViewer.browserComp.Controls.Remove(this);
			((ArrayList)TcHandlerMarkup.larBookAnnotation[this.lintPage-1]).Remove(this);
			// A page with no icons left gets a null entry rather than an empty list.
			if (((ArrayList)TcHandlerMarkup.larBookAnnotation[this.lintPage-1]).Count==0)
				TcHandlerMarkup.larBookAnnotation[this.lintPage-1]=null;
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerAnnotater.Instance()._SaveNeeded=true;
		}
		private void	tcShiftAnnotItems()
		{			
			// This renumbers items 1..n after a removal so Tag-1 indexing stays valid; deleting
			// item 2 of [1,2,3] leaves [1,3], which becomes [1,2].
			for (int i=0;i<sannotList.Count;i++)
				((TcStoreAnnotationItem)sannotList[i])._ItemNumber=i+1;
		}
		/// <summary>
		/// Event Listener to delete an Annotation Item
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">EventArgs</param>
		private void deleteAnnotItem(object sender,System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookAnnotation[_Page-1],_Page-1,1);
			// The item is found by going from the menu item to its context menu, then to the label
			// that opened it, then to that label's Tag.
			TcStoreAnnotationItem annotItem=(TcStoreAnnotationItem)sannotList[(int)((System.Windows.Forms.Label)((System.Windows.Forms.MenuItem) sender).GetContextMenu().SourceControl).Tag-1];
			sannotList.Remove(annotItem);
			_NumberOfItems=_NumberOfItems-1;
			// Removing the last item takes the whole icon off the page, just as deleteAnnot does.
			if (_NumberOfItems==0)
			{
				this.lobjHtmlViewer.browserComp.Controls.Remove(this.sobjAnnotListPanel);					
				((ArrayList)TcHandlerMarkup.larBookAnnotation[this.lintPage-1]).Remove(this);
				if (((ArrayList)TcHandlerMarkup.larBookAnnotation[this.lintPage-1]).Count==0)
					TcHandlerMarkup.larBookAnnotation[this.lintPage-1]=null;
				this.lobjHtmlViewer.browserComp.Controls.Remove(this);
			}
			else
			{
				tcShiftAnnotItems();
				sobjAnnotListPanel.Visible=false;
			}
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerAnnotater.Instance()._SaveNeeded=true;
			tcSetIcon();
		}		
		#region Annotation Icon Events

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs mea)
		{
			mshtml.IHTMLElement2 lobjElement;
			lobjElement=(mshtml.IHTMLElement2)lobjHtmlViewer.HTMLDocument.body;
			// The scroll offsets are read on every mouse down, whatever the button, before any
			// drag starts.
			y1=lobjElement.scrollTop;
			x1=lobjElement.scrollLeft;

			if(mea.Button == MouseButtons.Left)
				lbolIsMDown = true;
			else if (mea.Button == MouseButtons.Right)
			{
				if(TcHandlerAnnotater.Instance()._MarkupMode!="View")
				{
					MenuItem menuAnnDelete = new MenuItem("Delete", new EventHandler(this.deleteAnnot)); 
					MenuItem menuAnnSeperator = new MenuItem("-");
					// "Add an Item" reuses the double-click handler, so it opens the same new-item
					// dialog.
					MenuItem menuAnnNew = new MenuItem("Add an Item", new EventHandler(this.TcAnnotationIcon_DoubleClick));
					ContextMenu lobjCMenu = new ContextMenu(); 
					lobjCMenu.MenuItems.AddRange(new MenuItem[]{menuAnnNew,menuAnnSeperator,menuAnnDelete});
					this.ContextMenu=lobjCMenu; 
				}
			}
		}

		private void AnnotationIcon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.lbolIsMDown)
				this.Location = new System.Drawing.Point(this.Location.X + (e.X - this.Height / 2), this.Location.Y + (e.Y - this.Width / 2));
		}

		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			this.lbolIsMDown = false;
			// Mono shows the context menu before the mouse-up, so its Delete may already have taken
			// the icon off the page.
			if(Parent == null) return;
			// The icon is clamped into the browser's client area. With a width of 800, X = 780 is
			// past 770 and so becomes 740. Y is kept between 0 and height - 50.
			if(this.Location.X < 0)
				this.Location = new System.Drawing.Point(0,this.Location.Y);  
			else if(this.Location.X > lobjHtmlViewer.browserComp.ClientRectangle.Width - 30)
				this.Location = new System.Drawing.Point(lobjHtmlViewer.browserComp.ClientRectangle.Width - 60, this.Location.Y);

			if(this.Location.Y < 0)
				this.Location = new System.Drawing.Point(this.Location.X,0);
			else if(this.Location.Y >lobjHtmlViewer.browserComp.ClientRectangle.Height - 50)
				this.Location = new System.Drawing.Point(this.Location.X, lobjHtmlViewer.browserComp.ClientRectangle.Height - 50);

			// The stacks are updated only when the clamped location differs from the stored point.
			if (lpntXY!=this.Location)
				TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookAnnotation[_Page-1],_Page-1,1);

			// The stored point is the client location plus the scroll taken at mouse down;
			// Location (100,50) with scrollTop 300 stores (100,350).
			lpntXY	=	this.Location;
			lpntXY.X+=x1;
			lpntXY.Y+=y1;
			// The change is reported and the save flag set on every mouse up, even without a move.
			// The item panel is then shown again.
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerAnnotater.Instance()._SaveNeeded=true;
			annotIcon_MouseEnter(this,e);	
		}

		private void TcAnnotationIcon_LocationChanged(object sender, System.EventArgs e)
		{
			// Hiding the panel on any move keeps it from staying at the icon's old offset.
			if (this.sobjAnnotListPanel!=null)
				sobjAnnotListPanel.Visible=	false;	
		}

		private void TcAnnotationIcon_DoubleClick(object sender, System.EventArgs e)
		{
			TcStoreAnnotationItem tobjAnotItem=new TcStoreAnnotationItem();
			TcAnnotationDlg lobjAnnotDialog=new TcAnnotationDlg(tobjAnotItem);
			lobjAnnotDialog.ShowDialog();
			// The new item is added only if the dialog leaves a non-empty title, so an empty title
			// throws it away.
			if (tobjAnotItem._Title!="")
				tcAddNewAnnot(tobjAnotItem);
		}

		private void tcAddNewAnnot(TcStoreAnnotationItem tobjAnotItem)
		{
			TcManagerMarkup.Instance().tcUpdateStacks(TcHandlerMarkup.larBookAnnotation[_Page-1],_Page-1,1);
			// The count goes up first and then becomes the new 1-based item number, which matches
			// its list position while the numbering is consecutive.
			_NumberOfItems=_NumberOfItems+1;
			tobjAnotItem._ItemNumber=_NumberOfItems;
			sannotList.Add(tobjAnotItem);
			TcManagerOperation.Instance().tcInformMarkupChanged();
			TcHandlerAnnotater.Instance()._SaveNeeded=true;
			tcSetIcon();			
		}
		#endregion
		#endregion

		#region "Functions"

		private void tcSetIcon()
		{
			// More than one item shows Images[1] at 24x24; zero or one shows Images[0] at 18x21.
			if (this._NumberOfItems>1)
			{
				this.BackgroundImage = lobjImgListAnnot.Images[1]; 
				this.Size=new System.Drawing.Size (24,24);
			}
			else
			{
				this.BackgroundImage = lobjImgListAnnot.Images[0]; 
				this.Width=18;
				this.Height=21;
			}
		}
		#endregion

		#region "Properties"

		/// <summary>
		/// _X, _Y and _Location read and write the stored document point, not the control's
		/// Location.
		/// </summary>
		public int _X
		{
			get { return lpntXY.X; }
			set { lpntXY.X=value; }
		}

		public int _Y
		{
			get { return lpntXY.Y; }
			set { lpntXY.Y=value; }
		}

		public System.Drawing.Point _Location
		{
			get	{return lpntXY; }
			set	{lpntXY=value;	}
		}
		public int _PageHeight
		{
			get	{return lintPageHeight; }
			set	{lintPageHeight=value;	}
		}

		public int _PageWidth
		{
			get	{return lintPageWidth; }
			set	{lintPageWidth=value;	}
		}

		public int _NumberOfItems
		{
			get	{return lintNumberofItems; }
			// The setter changes neither sannotList nor the icon image.
			set	{lintNumberofItems=value;	}
		}

		public int _Chapter
		{
			get	{return lintChapter; }
			set	{lintChapter=value;	}
		}

		public string _SubChapter
		{
			get	{return lstrSubChapter; }
			set	{lstrSubChapter=value;	}
		}

		public int _Page
		{
			get	{return lintPage; }
			// Pages are 1-based; every larBookAnnotation access uses _Page - 1.
			set	{lintPage=value;	}
		}

		public TcHtmlViewer _HtmlViewer
		{
			get	{return lobjHtmlViewer; }
			set	{lobjHtmlViewer=value;	}
		}

		public int _IconId
		{
			get	{return lintIconID; }
			set	{lintIconID=value;	}
		}

		public string _ImageId
		{
			get	{return lstrImageName; }
			set	{lstrImageName=value;	}
		}

		#endregion
	}
}
