/*
 * Shows a list of review items and lets the user reorder them by dragging; moves and context-menu
 * deletes are reported to a TcReviewSheet. Each item is a panel with three children: a label with
 * truncated text, a bullet panel and a thin separator panel. The item's data is kept in those
 * controls. The label's Tag holds the full name and its Name the tooltip text, the bullet's Name
 * holds the page, the item panel's Name the chapter and its Tag the lesson, so every method
 * reaches these values by child index 0, 1 and 2. The control's Height is kept by hand at 5 plus
 * 20 per item. tcSave and tcRetrieve write the items as Item XML elements and rebuild them in the
 * same index order.
 */
#region using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

#endregion

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcReviewList.
	/// </summary>
	public class TcReviewList : UserControl
	{
		Panel lpnlBullet;
		Label lblListItem;
		/// <summary>
		/// True from a non-right MouseDown on an item until the next MouseUp; while it is set,
		/// MouseEnter does not change the selection.
		/// </summary>
		bool lbolDrag;
		/// <summary>
		/// Records which branch of MouseMove last chose the drop target; MouseUp uses it to drop at
		/// lintTemp or at lintTemp + 1.
		/// </summary>
		bool lbolDragDown;
		/// <summary>
		/// Set by a right-button press, so that the next left press or separator press clears every
		/// selection first.
		/// </summary>
		bool lbolRightDown;
		/// <summary>
		/// Child index of the item where the current drag started.
		/// </summary>
		public int lintOldIndex;
		/// <summary>
		/// Child index of the current drop target during a drag; its separator is the one
		/// highlighted.
		/// </summary>
		public int lintTemp;
		Panel lpnlReviewListItem;
		Panel lpnlitemSeperater;
		/// <summary>
		/// Last item panel selected by hover or by index; the context menu's Delete acts on it.
		/// </summary>
		Control litemSelected;
		ToolTip toolTip1;
		ContextMenu lcontextMenuReviewList;
		MenuItem Delete;
		/// <summary>
		/// Receives moves, deletes, selections and highlights. It is set only by the second
		/// constructor or by tcSetReference, and it must be set before any item is moved, deleted
		/// or double-clicked.
		/// </summary>
		TcReviewSheet lobjReviewSheet;
		
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components;

		public TcReviewList()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// "Untitled Node" has 13 characters, so the label shows "Untitled Node..." and page,
			// lesson and chapter are all "0".
			this.tcSetText("Untitled Node","0","0","0");
		}
		public TcReviewList(TcReviewSheet lobjRSht)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			lobjReviewSheet = lobjRSht;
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
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewList));
			this.lpnlBullet = new System.Windows.Forms.Panel();
			this.lblListItem = new System.Windows.Forms.Label();
			this.lpnlReviewListItem = new System.Windows.Forms.Panel();
			this.lpnlitemSeperater = new System.Windows.Forms.Panel();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.lcontextMenuReviewList = new System.Windows.Forms.ContextMenu();
			this.Delete = new System.Windows.Forms.MenuItem();
			this.lpnlReviewListItem.SuspendLayout();
			this.SuspendLayout();
			// 
			// lpnlBullet
			// 
			this.lpnlBullet.BackColor = System.Drawing.Color.White;
			this.lpnlBullet.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("lpnlBullet.BackgroundImage")));
			this.lpnlBullet.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpnlBullet.Location = new System.Drawing.Point(0, 5);
			this.lpnlBullet.Name = "lpnlBullet";
			this.lpnlBullet.Size = new System.Drawing.Size(20, 15);
			this.lpnlBullet.TabIndex = 0;
			this.lpnlBullet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseUp);
			this.lpnlBullet.MouseEnter += new System.EventHandler(this.lblListItem_MouseEnter);
			this.lpnlBullet.MouseHover += new System.EventHandler(this.lblListItem_MouseHover);
			this.lpnlBullet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseMove);
			this.lpnlBullet.MouseLeave += new System.EventHandler(this.lblListItem_MouseLeave);
			this.lpnlBullet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseDown);
			// 
			// lblListItem
			// 
			this.lblListItem.BackColor = System.Drawing.Color.White;
			this.lblListItem.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblListItem.ForeColor = System.Drawing.Color.Blue;
			this.lblListItem.Location = new System.Drawing.Point(20, 5);
			this.lblListItem.Name = "lblListItem";
			this.lblListItem.Size = new System.Drawing.Size(130, 15);
			this.lblListItem.TabIndex = 1;
			this.lblListItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblListItem.MouseEnter += new System.EventHandler(this.lblListItem_MouseEnter);
			this.lblListItem.MouseHover += new System.EventHandler(this.lblListItem_MouseHover);
			this.lblListItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseUp);
			this.lblListItem.DoubleClick += new System.EventHandler(this.lblListItem_DoubleClick);
			this.lblListItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseMove);
			this.lblListItem.MouseLeave += new System.EventHandler(this.lblListItem_MouseLeave);
			this.lblListItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseDown);
			// 
			// lpnlReviewListItem
			// 
			this.lpnlReviewListItem.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.lblListItem,
																							  this.lpnlBullet,
																							  this.lpnlitemSeperater});
			this.lpnlReviewListItem.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlReviewListItem.Name = "lpnlReviewListItem";
			this.lpnlReviewListItem.Size = new System.Drawing.Size(150, 20);
			this.lpnlReviewListItem.TabIndex = 2;
			// 
			// lpnlitemSeperater
			// 
			this.lpnlitemSeperater.BackColor = System.Drawing.Color.White;
			this.lpnlitemSeperater.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlitemSeperater.Name = "lpnlitemSeperater";
			this.lpnlitemSeperater.Size = new System.Drawing.Size(150, 5);
			this.lpnlitemSeperater.TabIndex = 2;
			this.lpnlitemSeperater.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lpnlitemSeperater_MouseDown);
			// 
			// lcontextMenuReviewList
			// 
			this.lcontextMenuReviewList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																								   this.Delete});
			// 
			// Delete
			// 
			this.Delete.Index = 0;
			this.Delete.Text = "Delete";
			this.Delete.Click += new System.EventHandler(this.Delete_Click);
			this.Delete.Select += new System.EventHandler(this.Delete_Select);
			// 
			// TcReviewList
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ContextMenu = this.lcontextMenuReviewList;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlReviewListItem});
			this.Name = "TcReviewList";
			this.Size = new System.Drawing.Size(150, 20);
			this.lpnlReviewListItem.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
				/// <summary>
				/// Sets the reference of the ReviewSheet
				/// </summary>
				/// <param name="lobjRSht">Reference of the ReviewSheet</param>
		public void tcSetReference(TcReviewSheet lobjRSht)
		{
			lobjReviewSheet = lobjRSht;
		}
		/// <summary>
		/// Add a new item
		/// </summary>
		/// <param name="tstrName">Name to be added to the object</param>
		/// <param name="tstrPage">Page # of the Node</param>
		/// <param name="tstrLesson">Lesson of the Node</param>
		/// <param name="tstrChap">Chapter of the Node</param>
		/// <param name="tbolUp">If set to true new object will be added AFTER the selected object and if set to false it will be added before children</param>
		/// <returns>The current height of the object</returns>
		public int tcAddNewItem(string tstrName,string tstrPage,string tstrLesson,string tstrChap,bool tbolUp)
		{
			// Builds the same three-child layout that InitializeComponent builds for the first
			// item, because every other method reads the children by index: 0 is the label, 1 is
			// the bullet, 2 is the separator.
			Panel listItemNew = new Panel();
			Label labelNew = new Label();
			Panel pbulletNew = new Panel();
			Panel pseperatorNew = new Panel();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewList));

			pbulletNew.BackColor = System.Drawing.Color.White;
			pbulletNew.BackgroundImage = ((System.Drawing.Bitmap)(resources.GetObject("lpnlBullet.BackgroundImage")));
			pbulletNew.Dock = System.Windows.Forms.DockStyle.Left;
			pbulletNew.Location = new System.Drawing.Point(0, 5);
			// The page is stored as the bullet's Name; tcSort, tcGetDataArray and the double-click
			// handler parse it as an integer.
			pbulletNew.Name = tstrPage;
			pbulletNew.Size = new System.Drawing.Size(20, 15);
			pbulletNew.TabIndex = 0;
			pbulletNew.MouseHover += new System.EventHandler(this.lblListItem_MouseHover);
			pbulletNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseUp);
			pbulletNew.MouseEnter += new System.EventHandler(this.lblListItem_MouseEnter);
			pbulletNew.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseMove);
			pbulletNew.MouseLeave += new System.EventHandler(this.lblListItem_MouseLeave);
			pbulletNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseDown);
											
			labelNew.BackColor = System.Drawing.Color.White;
			labelNew.Dock = System.Windows.Forms.DockStyle.Top;
			labelNew.ForeColor = System.Drawing.Color.Blue;
			labelNew.Location = new System.Drawing.Point(20, 5);
			labelNew.Name = "Node belong to the Chapter \"" + tstrChap + "\", Lession \"" + tstrLesson + "\" and Page " + tstrPage;
			// The full, untruncated name goes in Tag, and tcSave writes it from there.
			labelNew.Tag =tstrName;
 
			// Names longer than 21 characters are cut to 20 plus "...", so a 25-character name
			// shows as 23 characters. Shorter names keep their full text and still get "...", so a
			// 21-character name shows as 24 characters.
			if(tstrName.Length>21)
				tstrName = tstrName.Substring(0,20) + "...";
			else
				tstrName +="...";


			labelNew.Text = tstrName;
			labelNew.Size = new System.Drawing.Size(130, 15);
			labelNew.TabIndex = 1;
			labelNew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			labelNew.MouseHover += new System.EventHandler(this.lblListItem_MouseHover);
			labelNew.MouseEnter += new System.EventHandler(this.lblListItem_MouseEnter);
			labelNew.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseUp);
			labelNew.DoubleClick += new System.EventHandler(this.lblListItem_DoubleClick);
			labelNew.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseMove);
			labelNew.MouseLeave += new System.EventHandler(this.lblListItem_MouseLeave);
			labelNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblListItem_MouseDown);

			listItemNew.Controls.AddRange (new System.Windows.Forms.Control[] {
																				  labelNew,
																				  pbulletNew,
																				  pseperatorNew});
			listItemNew.Dock = System.Windows.Forms.DockStyle.Top;
			listItemNew.Name = tstrChap;
			listItemNew.Tag = tstrLesson;
			listItemNew.Size = new System.Drawing.Size(130, 20);
			listItemNew.TabIndex = 2;

			pseperatorNew.Dock = System.Windows.Forms.DockStyle.Top;
			pseperatorNew.Name = "lpnlitemSeperater";
			pseperatorNew.Size = new System.Drawing.Size(150, 5);
			pseperatorNew.TabIndex = 2;
			pseperatorNew.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lpnlitemSeperater_MouseDown);

			// Controls.Add puts the item at the highest child index, so items loaded in order keep
			// that order as their indexes.
			this.Controls.Add(listItemNew);
			this.Size = new System.Drawing.Size(150, this.Height + 20);

			// When tbolUp is false the item is moved to child index 0 instead.
			if (tbolUp == false)
				this.Controls.SetChildIndex(listItemNew,0);
			
			return this.Height;
		}
		/// <summary>
		/// Get the height of the Control
		/// </summary>
		/// <returns>height of the control</returns>
		public int tcGetHeight()
		{
			return this.Height;
		}
		/// <summary>
		/// Sets the Text of the current Node
		/// </summary>
		/// <param name="tstrText">Name of the current Node</param>
		/// <param name="tstrPage">Page # of the Node</param>
		/// <param name="tstrLesson">Lesson of the Node</param>
		/// <param name="tstrChap">Chapter of the Node</param>
		public void tcSetText(string tstrText,string tstrPage,string tstrLesson,string tstrChap)
		{
			// Same truncation rule as tcAddNewItem, applied to the item created in
			// InitializeComponent.
			lblListItem.Tag = tstrText;

			if(tstrText.Length > 21)
				lblListItem.Text = tstrText.Substring(0,20) + "...";
			else
				lblListItem.Text = tstrText + "...";

			lpnlBullet.Name = tstrPage;
			lpnlReviewListItem.Tag = tstrLesson;
			lpnlReviewListItem.Name = tstrChap;
			this.lblListItem.Name = "Node belong to the Chapter \"" + tstrChap + "\", Lession \"" + tstrLesson + "\" and Page " + tstrPage;
			
		}
		/// <summary>
		/// Sets the Text of the Node
		/// </summary>
		/// <param name="itemID">ItemID of the Node</param>
		/// <param name="tstrText">Name of the Node</param>
		public void tcSetText(int itemID,string tstrText)
		{
			((System.Windows.Forms.Label)this.Controls[itemID].Controls[0]).Tag = tstrText;

			// itemID is a child index; nothing checks its range here, unlike tcChangeItem.
			if(tstrText.Length > 21)
				((System.Windows.Forms.Label)this.Controls[itemID].Controls[0]).Text = tstrText.Substring(0,20) + "...";
			else
				((System.Windows.Forms.Label)this.Controls[itemID].Controls[0]).Text = tstrText + "...";

		}
		/// <summary>
		/// Changes and Item's Text,Page and Node number
		/// </summary>
		/// <param name="itemID">Identity of the item</param>
		/// <param name="tstrText">Text to be set for the item</param>
		/// <param name="tstrPage">Page # of the Node</param>
		/// <param name="tstrLesson">Lesson of the Node</param>
		/// <param name="tstrChap">Chapter of the Node</param>
		public void tcChangeItem(int itemID,string tstrText,string tstrPage,string tstrLesson,string tstrChap)
		{
			// An itemID at or beyond the item count, or equal to -1, changes nothing.
			if(this.Controls.Count <= itemID)
				return;

			if(itemID != -1)
			{
				((System.Windows.Forms.Label)this.Controls[itemID].Controls[0]).Tag = tstrText;

				if(tstrText.Length > 21)
					((System.Windows.Forms.Label)this.Controls[itemID].Controls[0]).Text = tstrText.Substring(0,20) + "...";
				else
					((System.Windows.Forms.Label)this.Controls[itemID].Controls[0]).Text = tstrText + "...";
    
				// Keeps the tooltip text in the label's Name in step with the new chapter, lesson
				// and page.
				this.Controls[itemID].Controls[1].Name = tstrPage;
				this.Controls[itemID].Name = tstrChap;
				this.Controls[itemID].Tag = tstrLesson;
				this.Controls[itemID].Controls[0].Name = "Node belong to the Chapter \"" + tstrChap + "\", Lession \"" + tstrLesson + "\" and Page " + tstrPage;
			}
		}
		/// <summary>
		/// Change the Text of an item
		/// </summary>
		/// <param name="tstrText">Text to be set for the item</param>
		/// <param name="itemID">Identity of the item</param>
		public void tcChangeItem(int itemID,string tstrText)
		{
			if(this.Controls.Count <= itemID)
				return;

			if(itemID != -1)
			{
				((System.Windows.Forms.Label)(Controls[itemID].Controls[0])).Tag = tstrText;

				if(tstrText.Length > 21)
					((System.Windows.Forms.Label)(Controls[itemID].Controls[0])).Text = tstrText.Substring(0,20) + "...";
				else
					((System.Windows.Forms.Label)(Controls[itemID].Controls[0])).Text = tstrText + "...";
			}
		}
		/// <summary>
		/// Delete an Item
		/// </summary>
		/// <param name="itemID">Identity of the item to be Deleted</param>
		public void tcDeleteItem(int itemID)
		{
			// Removes the item only from this control; unlike Delete_Click, this does not tell the
			// review sheet.
			this.Controls.RemoveAt(itemID);
			this.Height -= 20;
		}

		/// <summary>
		/// Move an Item
		/// </summary>
		/// <param name="oldIndex">Old Index of the Item</param>
		/// <param name="newIndex">New Index of the Item</param>
		public void tcMoveItem(int oldIndex,int newIndex)
		{
			// The item is moved first and the sheet is told afterwards; both receive the same pair
			// of indexes.
			this.Controls.SetChildIndex(this.Controls[oldIndex],newIndex);

			//call the parent
			this.lobjReviewSheet.tcMoveItem(oldIndex,newIndex);
		}

		/// <summary>
		/// Sort the Control items
		/// </summary>
		public void tcSort()
		{
			// Selection sort on page number. Each pass moves the lowest page among the first count
			// items to index count - 1, so the lowest page ends at the highest index. Example:
			// pages [3,1,2] become [3,2,1] after the first pass, and the second pass leaves them
			// unchanged.
			int count = this.Controls.Count;

			if(count>1)
			{
				int[,] array = new int[1,2];

				while(count>1)
				{
					try
					{
						// The page number is stored as the bullet panel's Name, so sorting depends
						// on every bullet Name parsing as an integer; one bad name throws, shows
						// the message box and ends the sort.
						array[0,0] = Convert.ToInt32(((System.Windows.Forms.Panel)Controls[0].Controls[1]).Name.Trim());
						array[0,1] = 0;
		
						for(int i=1;i<count;i++)
						{
							int thisItem = Convert.ToInt32(((System.Windows.Forms.Panel)Controls[i].Controls[1]).Name.Trim());

							// The comparison is strict, so among equal pages the one with the
							// lowest index is the one moved.
							if(array[0,0] > thisItem)
							{
								array[0,0]=thisItem;
								array[0,1]=i;
							}
						}

						// The private overload reports the move to the review sheet before
						// reordering, so both stay in step.
						tcMoveItem(Controls[array[0,1]],count-1);
			
						// The decrement sits inside the try; a pass that fails is not repeated,
						// because the catch ends the sort.
						count--;
					}
					catch(Exception ex)
					{
						MessageBox.Show("Error Sorting Nodes\n" + "\n" + "Error Identification : " + "\n" + ex.Source,
							"Adaptive Viewer",
							MessageBoxButtons.OK,
							MessageBoxIcon.Error); 
						break;
					}
				}
			}
		}

		/// <summary>
		/// Save Current node as the Systax DOM object
		/// </summary>
		/// <param name="tobjXmlNode">DOM Object</param>
		public void tcSave(XmlNode tobjXmlNode)
		{
			int count = this.Controls.Count;
			string lxmlString ="";

			for(int i=0;i<count;i++)
			{
				// Only the name is passed through SecurityElement.Escape; the page, lesson and
				// chapter are inserted as they are stored.
				string nodeName = System.Security.SecurityElement.Escape((string)((Label)Controls[i].Controls[0]).Tag);
				string pg = Controls[i].Controls[1].Name;
				string nodeLesson = (string)Controls[i].Tag;
				string nodeChap = Controls[i].Name;

				lxmlString +="<Item id=\"" + i + "\"><Name>" + nodeName + "</Name><Page>" + pg + "</Page><Lesson>" + nodeLesson + "</Lesson><Chap>" + nodeChap + "</Chap></Item>";
			}
			// Setting InnerXml replaces all existing children of the node with the new Item
			// elements. The id attribute is the child index and is not read back by tcRetrieve.
			tobjXmlNode.InnerXml = lxmlString;
		}
		/// <summary>
		/// Initialise the Controls to Empty
		/// </summary>
		public void tcInitControl()
		{
			this.Controls.Clear();
			// 5 is the height with no items; each added item adds 20 to it.
			this.Height = 5;
		}
		/// <summary>
		/// Restore the Control
		/// </summary>
		/// <param name="tobjXmlNode">DOM object</param>
		public void tcRetrieve(XmlNode tobjXmlNode)
		{
			this.Controls.Clear();
			this.Height = 5;
			
			XmlNodeList nodeList = tobjXmlNode.ChildNodes;

			// Items are appended in document order with tbolUp true, so a list saved with tcSave
			// comes back in the same index order. Each child must have Name, Page, Lesson and Chap
			// elements; if one is missing, SelectSingleNode returns null and reading InnerText
			// throws.
			foreach(XmlNode node in nodeList)
				this.tcAddNewItem(node.SelectSingleNode("Name").InnerText,node.SelectSingleNode("Page").InnerText,node.SelectSingleNode("Lesson").InnerText,node.SelectSingleNode("Chap").InnerText,true);
		}
		/// <summary>
		/// Select an Item
		/// </summary>
		/// <param name="itemID">Identity of the Item</param>
		public void tcSelectItem(int itemID)
		{
			tcUnselectAll();
			tcSelectItem((Panel)this.Controls[itemID]);
		}
		/// <summary>
		/// Get the Object as an Array
		/// </summary>
		/// <param name="tintMax">( Progess count )</param>
		/// <returns></returns>
		public object[] tcGetDataArray(int tintMax)
		{
			// Groups items into buckets indexed by chapter number, so the array has tintMax + 2
			// slots. A chapter that does not parse, or that falls outside the array, throws inside
			// the try, and that item is skipped.
			object[] objects = new object[tintMax + 2];

			for(int i=0;i<this.Controls.Count;i++)
			{
				int p =0;
				int newvalue=0; 
				int startvalue = 0;

				try
				{
					p = Convert.ToInt32(this.Controls[i].Name);
					startvalue = Convert.ToInt32(this.Controls[i].Controls[1].Name);

					// Items with page 0 are left out.
					if(startvalue != 0)
					{
						if(objects[p]==null)
						{
							objects[p] = new System.Collections.ArrayList();
						}
					
						int newMeta = 0;

						// Finds the sorted position by page, the third field of each entry.
						// Example: with pages 3 and 9 already in the bucket, page 7 is inserted at
						// position 1. An equal page is placed before the existing entry.
						foreach(string vals in (System.Collections.ArrayList)objects[p])
						{	
							newvalue = Convert.ToInt32(vals.Split(':')[2]);

							if(startvalue > newvalue)
								newMeta ++;
							else
								break;
						}

						((System.Collections.ArrayList)objects[p]).Insert(newMeta,this.Controls[i].Name + ":" + this.Controls[i].Tag + ":" + this.Controls[i].Controls[1].Name  + ":" + this.Controls[i].Controls[0].Name + ":" + i);
					}
				}
				catch{}
			}
			for(int i=0;i<tintMax+2;i++)
				if(objects[i]!=null)
					((System.Collections.ArrayList)objects[i]).TrimToSize();

			return objects;
		}
		void lblListItem_MouseEnter(object sender, EventArgs e)
		{
			if(lbolDrag == false)
				this.tcSelectItem((Panel)((Control)sender).Parent);
		}
		void lblListItem_MouseLeave(object sender, EventArgs e)
		{
			// Mono rebuilds a label's window when its border changes and raises Leave and Enter
			// for it; only a real leave unselects, else the item flickers and takes no clicks.
			if(!((Control)sender).ClientRectangle.Contains(((Control)sender).PointToClient(Cursor.Position)))
				this.tcUnSelectItem((Panel)((Control)sender).Parent);
		}
		void lpnlitemSeperater_MouseDown(object sender, MouseEventArgs e)
		{
			this.tcUnselectAll();
			this.lbolRightDown = false;
		}
		void lblListItem_MouseDown(object sender, MouseEventArgs e)
		{
			// A right press only records the flag; it starts no drag.
			if(e.Button == MouseButtons.Right)
			{
				this.lbolRightDown = true;
			}
			else
			{
				lbolDrag = true;
				// The drag starts with the origin and the target at the same index, so releasing
				// without moving reorders nothing.
				lintOldIndex = this.Controls.GetChildIndex(((Control)sender).Parent);
				lintTemp = lintOldIndex;

				if(this.lbolRightDown == true)
				{
					this.tcUnselectAll();
					this.lbolRightDown = false;
				}
			}
		}
		/// <summary>
		/// Raised by both the label and the bullet of any item; it does nothing unless a drag is
		/// active.
		/// </summary>
		void lblListItem_MouseUp(object sender, MouseEventArgs e)
		{
			if(lbolDrag == true)
			{
				lbolDrag = false;
				((Panel)Controls[lintTemp].Controls[2]).BorderStyle = BorderStyle.None;
				((Panel)Controls[lintTemp].Controls[2]).BackColor = Color.White;	

				if(lintOldIndex != lintTemp)
				{
					if(lbolDragDown == false)
						tcMoveItem(this.Controls[lintOldIndex],lintTemp);
					else
						tcMoveItem(this.Controls[lintOldIndex],lintTemp+1);
				}
			}
		}
		/// <summary>
		/// The sheet is told first because GetChildIndex must read the item's index before
		/// SetChildIndex changes it.
		/// </summary>
		void tcMoveItem(Control item,int newIndex)
		{
			this.lobjReviewSheet.tcMoveItem(this.Controls.GetChildIndex(item),newIndex);

			this.Controls.SetChildIndex(item,newIndex);
		}
		void tcSelectItem(Panel pnl)
		{
			this.litemSelected = pnl;

			((Label)pnl.Controls[0]).BorderStyle=BorderStyle.FixedSingle;
			((Label)pnl.Controls[0]).BackColor = Color.DarkBlue;
			((Label)pnl.Controls[0]).ForeColor = Color.LightBlue;	

			((Panel)pnl.Controls[1]).BorderStyle=BorderStyle.FixedSingle;
			((Panel)pnl.Controls[2]).BorderStyle=BorderStyle.None;

			((Panel)Parent).ScrollControlIntoView(pnl);
		}
		void tcUnSelectItem(Panel pnl)
		{
			((Label)pnl.Controls[0]).BorderStyle=BorderStyle.None;
			((Label)pnl.Controls[0]).BackColor = Color.White;
			((Label)pnl.Controls[0]).ForeColor = Color.Blue;	

			((Panel)pnl.Controls[1]).BorderStyle=BorderStyle.None;
			((Panel)pnl.Controls[2]).BorderStyle=BorderStyle.None;
		}
		void tcUnselectAll()
		{
			// Every child must be an item panel, since each is cast to Panel and its three
			// children are indexed.
			foreach(Panel p in this.Controls)
			{
				this.tcUnSelectItem(p);
				((Panel)p.Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.None;
				p.Controls[2].BackColor = System.Drawing.Color.White;
			}
		}

		void lblListItem_MouseMove(object sender, MouseEventArgs e)
		{
			// The drop target is only recalculated once the pointer leaves the sender's vertical
			// bounds. e.Y / Parent.Height is integer division. Example: at child index 3 with e.Y
			// 45 and item height 20, the target is 3 - 2 = 1 and the drop goes after it.
			this.ActiveControl = (Control)sender;
			int currentItem = 0;

			if(this.lbolDrag == true)
			{
				if(e.Y > ((Control)sender).Height || e.Y < 0)
				{
					if(e.Y >0 && e.Y<this.Height)
					{
						lbolDragDown = true;
						currentItem = this.Controls.GetChildIndex(((Control)sender).Parent) - Convert.ToInt32( Math.Ceiling((double)(e.Y /((Control)sender).Parent.Height)));
					}
					else
					{
						lbolDragDown = false;
						// Example: at child index 1 with e.Y -30 and item height 20, the target is
						// 1 + 1 + 1 = 3.
						currentItem = this.Controls.GetChildIndex(((Control)sender).Parent) + Math.Abs(e.Y)/((Control)sender).Parent.Height + 1;
					}

					int posY = ((Control)sender).Parent.Location.Y + e.Y;

					// Targets are ignored when the pointer is outside this control. Otherwise they
					// are clamped to the valid index range before the separator highlight moves
					// from lintTemp to the new target.
					if(posY >0 && posY < this.Height)
					{
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Hand;

						int newItem = currentItem;

						if(newItem<0)
							newItem = 0;
						else if(newItem >= this.Controls.Count)
							newItem=this.Controls.Count - 1;

						if(lintTemp != newItem)
						{
							((Panel)Controls[newItem].Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
							((Panel)Controls[newItem].Controls[2]).BackColor = System.Drawing.Color.DarkBlue;
							((Panel)Controls[lintTemp].Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.None;
							((Panel)Controls[lintTemp].Controls[2]).BackColor = System.Drawing.Color.White;
						}
						lintTemp = newItem;
					}
				}
			}
		}
		public void tcSetDropState(bool state)
		{

		}
				private void lblListItem_DoubleClick(object sender, System.EventArgs e)
				{
					// The italic font is set before anything that can fail, and any error is
					// swallowed. So a page that does not parse still selects the item on the
					// sheet, but it skips navigation and highlighting.
					try
					{
						((Label)sender).Font = new Font("Microsoft Sans Serif",8.25f,System.Drawing.FontStyle.Italic,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
						int index = this.Controls.GetChildIndex(((Label)sender).Parent);
						this.lobjReviewSheet.tcSelectItem(index);
						int pgNum = Convert.ToInt32(((Panel)((Panel)((Control)sender).Parent).Controls[1]).Name);

						TcManagerNavigation.Instance().tcGotoPage(pgNum);

						this.lobjReviewSheet.tcHighlightTheContent(index);
					}
					catch{}
				}

		private void lblListItem_MouseHover(object sender, System.EventArgs e)
		{
			// The tooltip is the label's Name, so hovering the label or the bullet shows the same
			// chapter, lesson and page text.
			toolTip1.SetToolTip((Control)sender,((Control)sender).Parent.Controls[0].Name);
		}

				//Context Menu Events...
				private void Delete_Click(object sender, System.EventArgs e)
				{
					// The index must be read before Remove, because it is lost once the item
					// leaves the collection.
					this.lobjReviewSheet.tcDeleteItem(this.Controls.GetChildIndex(this.litemSelected));
					this.Controls.Remove(this.litemSelected);
					this.Height -= 20;
				}
				private void Delete_Select(object sender, EventArgs e)
				{
					// Reapplies the selected look to the item the menu will delete while the menu
					// item is highlighted.
					this.tcSelectItem((Panel)this.litemSelected);
				}

		public string _Summary
		{
			// Reads and writes the label created in InitializeComponent, even after Clear has
			// removed its item from the list.
			get{return this.lblListItem.Text;}
			set{this.lblListItem.Text = value;}
		}
		private int lintPage ;
		public int _Page
		{
			get{return lintPage;}
			set{lintPage = value;}
		}
		private string lstrSec;
		public string _Sec
		{
			get{return lstrSec;}
			set{lstrSec = value;}
		}
		private string lstrChap;
		public string _Chap
		{
			get{return lstrChap;}
			set{lstrChap = value;}
		}
		/// <summary>
		/// Gets and sets the background image of the bullet created in InitializeComponent; bullets
		/// added later take their image from resources.
		/// </summary>
		public System.Drawing.Image _Image
		{
			get
			{
				if(this.lpnlBullet.BackgroundImage != null)
					return this.lpnlBullet.BackgroundImage;
				else
					return null;
			}
			set{this.lpnlBullet.BackgroundImage  = value;}
		}
	}
}
