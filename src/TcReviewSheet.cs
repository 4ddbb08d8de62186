/*
 * Builds a review sheet: a vertical stack of item panels, each holding a rich text box, a bullet
 * picture and a thin separator, into which the user drops text or image files taken from the main
 * window's document. Each drop fills the item it lands on, closes it to further drops and reports
 * it to the TcReviewList. A drop on the bottom item, at child index 0, also adds a fresh empty
 * item. Items are reordered by dragging a bullet, with larrLocIndex caching positions for hit
 * tests, and deleted from the bullet menu; both changes go to the review list by index, so the two
 * collections must stay in the same order. Items save to and load from XML Item elements and merge
 * into one RTF for a file, a zip or a print preview. Each text box keeps a Point in its Tag, which
 * tcSave stores as selStr and selEnd and tcHighlightTheContent passes to the main window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Drawing.Printing;
using System.IO;
using System.Xml;

namespace ALVAZA
{
	/// <summary>
	/// Every child of the sheet is an item panel whose Controls are [0] the RichTextBox, [1] the
	/// bullet PictureBox and [2] the separator Panel; many methods index these positions directly,
	/// so new items must be built in that order.
	/// </summary>
	public class TcReviewSheet : System.Windows.Forms.UserControl
	{	
		/// <summary>
		/// The first item's text box. It carries the gray placeholder text that MouseDown and
		/// DragDrop clear, and tcAddNewReviewSheet rebinds it to the new sheet's only item.
		/// </summary>
		private System.Windows.Forms.RichTextBox lrtfMid;
		public System.Windows.Forms.Panel lpnlItem;
		private System.Windows.Forms.PictureBox lpicBullet;
		private TcReviewList lobjReviewList;
		/// <summary>
		/// The text box entered most recently; lrtfMid_Enter sends its text to the review list when
		/// another box is entered, and tcResizeFont falls back to it when the sheet has no active
		/// control.
		/// </summary>
		private System.Windows.Forms.RichTextBox lobjOldRtf;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem Delete;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		/// <summary>
		/// Holds the merged RTF built by tcMergeRtf; saving, zipping and printing read it
		/// afterwards, so it is only meaningful after a merge.
		/// </summary>
		private RichTextBoxEx lrtfReviewSheet;
		
		/// <summary>
		/// Child index of the item highlighted by tcSelectItem, or -1 for none.
		/// </summary>
		int itemOld = -1;

		/// <summary>
		/// Search options read by find to choose the RichTextBoxFinds flags.
		/// </summary>
		public bool lbolMatchWord;
		public bool lbolMatchCase;
		/// <summary>
		/// Character offset in the current item where the next find starts.
		/// </summary>
		private int lintStrIndex;
		/// <summary>
		/// 1-based count of items searched from the end of Controls: 1 means the last child, and -1
		/// means the search has passed child 0.
		/// </summary>
		private int lintRtfIndex;
		public TcMainWindow lobjMain;
		/// <summary>
		/// Set on every text change in an item, together with telling the main window a save is
		/// needed.
		/// </summary>
		public bool lbolChanged;
		/// <summary>
		/// Chooses, on a text drop, whether the box takes the dropped RTF or only the plain text.
		/// </summary>
		public bool lbolIsFormat;

		/// <summary>
		/// True between a left press on a bullet and its release.
		/// </summary>
		private bool lbolDrag;
		/// <summary>
		/// Child index of the item being dragged and the index it would land on; a new index of -1
		/// makes the release move the item to index 0.
		/// </summary>
		private int lintOldIndex, lintNewIndex;
		/// <summary>
		/// Height of Controls[0] when tcUpdateLocations last ran; the drag hit test uses it for the
		/// bottom slot.
		/// </summary>
		private int lintZerothHeight;
		/// <summary>
		/// Top Y of each child in Controls order, refreshed by tcUpdateLocations; tcFindIndex reads
		/// it as descending.
		/// </summary>
		private System.Collections.ArrayList larrLocIndex;
		private System.Windows.Forms.Panel lpnlSeperator;
		private mshtml.IHTMLDocument2 HTMLDocument;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only; tcSetReference must supply the review list and main window
		/// before any handler that uses them runs.
		/// </summary>
		public TcReviewSheet()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			larrLocIndex = new System.Collections.ArrayList();
			
		}

		/// <summary>
		/// Takes the review list and main window at once; lobjOldRtf stays unset until
		/// tcSetReference or the first Enter into a box.
		/// </summary>
		public TcReviewSheet(TcReviewList lobjRLst, TcMainWindow tobjMain)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.lobjReviewList = lobjRLst;
			this.lobjMain = tobjMain;
			larrLocIndex = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewSheet));
			this.lrtfMid = new ALVAZA.RichTextBoxEx();
			this.lpnlItem = new System.Windows.Forms.Panel();
			this.lpicBullet = new System.Windows.Forms.PictureBox();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.Delete = new System.Windows.Forms.MenuItem();
			this.lpnlSeperator = new System.Windows.Forms.Panel();
			this.lpnlItem.SuspendLayout();
			this.SuspendLayout();
			// 
			// lrtfMid
			// 
			this.lrtfMid.AllowDrop = true;
			this.lrtfMid.AutoSize = true;
			this.lrtfMid.BackColor = System.Drawing.Color.White;
			this.lrtfMid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lrtfMid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lrtfMid.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lrtfMid.Location = new System.Drawing.Point(48, 3);
			this.lrtfMid.Name = "lrtfMid";
			this.lrtfMid.Size = new System.Drawing.Size(464, 29);
			this.lrtfMid.TabIndex = 0;
			this.lrtfMid.Tag = new System.Drawing.Point(0, 0);
			this.lrtfMid.Text = "Select text and drag it here to create your review sheet";
			this.lrtfMid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseDown);
			this.lrtfMid.ContentsResized += new System.Windows.Forms.ContentsResizedEventHandler(this.lrtfMid_ContentsResized);
			this.lrtfMid.DragDrop += new System.Windows.Forms.DragEventHandler(this.rtf_DragDrop);
			this.lrtfMid.TextChanged += new System.EventHandler(this.lrtfMid_TextChanged);
			this.lrtfMid.DragEnter += new System.Windows.Forms.DragEventHandler(this.rtf_DragEnter);
			this.lrtfMid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseMove);
			this.lrtfMid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseUp);
			this.lrtfMid.Enter += new System.EventHandler(this.lrtfMid_Enter);
			// 
			// lpnlItem
			// 
			this.lpnlItem.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.lrtfMid,
																				   this.lpicBullet,
																				   this.lpnlSeperator});
			this.lpnlItem.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlItem.Name = "lpnlItem";
			this.lpnlItem.Size = new System.Drawing.Size(512, 32);
			this.lpnlItem.TabIndex = 1;
			// 
			// lpicBullet
			// 
			this.lpicBullet.ContextMenu = this.contextMenu1;
			this.lpicBullet.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpicBullet.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpicBullet.Image")));
			this.lpicBullet.Location = new System.Drawing.Point(0, 3);
			this.lpicBullet.Name = "lpicBullet";
			this.lpicBullet.Size = new System.Drawing.Size(48, 29);
			this.lpicBullet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.lpicBullet.TabIndex = 0;
			this.lpicBullet.TabStop = false;
			this.lpicBullet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lpicBullet_MouseUp);
			this.lpicBullet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lpicBullet_MouseMove);
			this.lpicBullet.MouseLeave += new System.EventHandler(this.lpicBullet_MouseLeave);
			this.lpicBullet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lpicBullet_MouseDown);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.Delete});
			// 
			// Delete
			// 
			this.Delete.Index = 0;
			this.Delete.Text = "Delete";
			this.Delete.Click += new System.EventHandler(this.Delete_Click);
			this.Delete.Select += new System.EventHandler(this.Delete_Select);
			// 
			// lpnlSeperator
			// 
			this.lpnlSeperator.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlSeperator.Name = "lpnlSeperator";
			this.lpnlSeperator.Size = new System.Drawing.Size(512, 3);
			this.lpnlSeperator.TabIndex = 1;
			// 
			// TcReviewSheet
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlItem});
			this.Name = "TcReviewSheet";
			this.Size = new System.Drawing.Size(512, 40);
			this.lpnlItem.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		# region Collection of Review Sheet
		
		/// <summary>
		/// Also makes the first item the previous box and the active control, so lrtfMid_Enter has
		/// a box to report and tcResizeFont has a target.
		/// </summary>
		public void tcSetReference(TcReviewList lobjRLst, TcMainWindow tobjMain)
		{
			lobjReviewList = lobjRLst;
			lobjMain = tobjMain;

			lobjOldRtf = lrtfMid;
			this.ActiveControl = lrtfMid;
		}

		/// <summary>
		/// Builds an empty item with the same three-control layout and handlers as the designer's
		/// first item and places it at the bottom of the sheet.
		/// </summary>
		public void tcAddNewItem()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewSheet));
			System.Windows.Forms.RichTextBox lobjNewRTB = new RichTextBoxEx();
			System.Windows.Forms.Panel		 lpnlItem = new Panel();
			System.Windows.Forms.PictureBox	 lpicBullet = new PictureBox();
			System.Windows.Forms.Panel		 lpnlSeperator = new Panel();

			lobjNewRTB.AutoSize = true;
			lobjNewRTB.BackColor = System.Drawing.Color.White;
			lobjNewRTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lobjNewRTB.Dock = System.Windows.Forms.DockStyle.Fill;
			lobjNewRTB.Location = new System.Drawing.Point(48, 3);
			lobjNewRTB.AllowDrop = true;
			lobjNewRTB.Name = "";
			// The zero Point marks an item with no source range yet; tcSave writes it as selStr
			// and selEnd of 0.
			lobjNewRTB.Tag = new System.Drawing.Point(0, 0);
			lobjNewRTB.Size = new System.Drawing.Size(464, 48);
			lobjNewRTB.TabIndex = 0;
			lobjNewRTB.Text = "";
			lobjNewRTB.ContentsResized     += new ContentsResizedEventHandler(lrtfMid_ContentsResized);
			lobjNewRTB.TextChanged		   += new System.EventHandler(this.lrtfMid_TextChanged);
			lobjNewRTB.MouseDown		   += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseDown);
			lobjNewRTB.Enter			   += new System.EventHandler(this.lrtfMid_Enter);
			lobjNewRTB.MouseMove		   += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseMove);
			lobjNewRTB.DragDrop			   += new System.Windows.Forms.DragEventHandler(this.rtf_DragDrop);
			lobjNewRTB.DragEnter		   += new System.Windows.Forms.DragEventHandler(this.rtf_DragEnter);
			lobjNewRTB.MouseUp			   += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseUp);
	
			lpnlItem.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  lobjNewRTB,
																		  lpicBullet,
																		  lpnlSeperator});
			lpnlItem.Dock = System.Windows.Forms.DockStyle.Top;
			lpnlItem.Name = "lpnlItem";
			lpnlItem.Size = new System.Drawing.Size(512, 48);
			lpnlItem.TabIndex = 1;

			// All bullets share one context menu; Delete_Click finds the item from the active text
			// box, which lpicBullet_MouseDown sets from the pressed bullet, right clicks included.
			lpicBullet.ContextMenu = contextMenu1;
			lpicBullet.Dock = System.Windows.Forms.DockStyle.Left;
			lpicBullet.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpicBullet.Image")));
			lpicBullet.Name = "lpicBullet";
			lpicBullet.Size = new System.Drawing.Size(48, 48);
			lpicBullet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			lpicBullet.TabIndex = 0;
			lpicBullet.TabStop = false;
			lpicBullet.MouseMove			+= new MouseEventHandler(lpicBullet_MouseMove);
			lpicBullet.MouseLeave			+= new EventHandler(lpicBullet_MouseLeave);
			lpicBullet.MouseDown			+= new MouseEventHandler(lpicBullet_MouseDown);
			lpicBullet.MouseUp				+= new MouseEventHandler(lpicBullet_MouseUp);

			lpnlSeperator.Dock = System.Windows.Forms.DockStyle.Top;
			lpnlSeperator.Name = "lpnlSeperator";
			lpnlSeperator.Size = new System.Drawing.Size(512, 3);
			lpnlSeperator.TabIndex = 1;

			// Add Item - Review Item Collections
			this.Controls.Add(lpnlItem);
			// Index 0 puts the new panel first in Controls; Top-docked children stack with index 0
			// lowest, so it shows at the bottom and tcFind, tcMergeRtf and tcFindIndex treat the
			// highest index as the top.
			this.Controls.SetChildIndex(lpnlItem, 0);
			// The sheet reaches down to the new item: Mono raises no ContentsResized to fit it.
			this.Height = lpnlItem.Bottom;

			// update locations
			tcUpdateLocations();
		}

		/// <summary>
		/// Rebuilds one saved item from tcSave's values: RTF text, height, drop state and source
		/// range. The panel is appended after the existing children, so items loaded in order come
		/// back at their saved indexes.
		/// </summary>
		public void tcAddNewItem(string strText, int intHeight, string state, int selStr, int selEnd)
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcReviewSheet));
			// RichTextBoxEx keeps the RTF set below when Mono makes the box's window.
			System.Windows.Forms.RichTextBox lobjNewRTB = new RichTextBoxEx();
			System.Windows.Forms.Panel		 lpnlItem = new Panel();
			System.Windows.Forms.PictureBox	 lpicBullet = new PictureBox();
			System.Windows.Forms.Panel		 lpnlSeperator = new Panel();

			lobjNewRTB.AutoSize = true;
			lobjNewRTB.BackColor = System.Drawing.Color.White;
			lobjNewRTB.BorderStyle = System.Windows.Forms.BorderStyle.None;
			lobjNewRTB.Dock = System.Windows.Forms.DockStyle.Fill;
			lobjNewRTB.Location = new System.Drawing.Point(48, 3);
			lobjNewRTB.AllowDrop = true;
			lobjNewRTB.Name = "lrtfMid";
			// Restores the source range tcSave wrote from this Tag.
			lobjNewRTB.Tag = new System.Drawing.Point(selStr, selEnd);
			lobjNewRTB.Size = new System.Drawing.Size(464, intHeight);
			lobjNewRTB.TabIndex = 0;
			// Rtf is set before the handlers are attached, so loading raises no TextChanged or
			// ContentsResized into this sheet.
			lobjNewRTB.Rtf = strText;
			lobjNewRTB.ContentsResized     += new ContentsResizedEventHandler(lrtfMid_ContentsResized);
			lobjNewRTB.TextChanged		   += new EventHandler(lrtfMid_TextChanged);
			lobjNewRTB.MouseDown		   += new MouseEventHandler(lrtfMid_MouseDown);
			lobjNewRTB.Enter			   += new System.EventHandler(this.lrtfMid_Enter);
			lobjNewRTB.MouseMove		   += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseMove);
			lobjNewRTB.DragDrop			   += new System.Windows.Forms.DragEventHandler(this.rtf_DragDrop);
			lobjNewRTB.DragEnter		   += new System.Windows.Forms.DragEventHandler(this.rtf_DragEnter);
			lobjNewRTB.MouseUp			   += new System.Windows.Forms.MouseEventHandler(this.lrtfMid_MouseUp);
		
			// tcSave writes AllowDrop with bool.ToString, so a filled item comes back as "False"
			// and stays closed to drops; any other value leaves drops allowed.
			if(state == "False")
				lobjNewRTB.AllowDrop = false;

			lpnlItem.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  lobjNewRTB,	
																		  lpicBullet,
																		  lpnlSeperator});
			lpnlItem.Dock = System.Windows.Forms.DockStyle.Top;
			lpnlItem.Name = "lpnlItem";
			lpnlItem.Size = new System.Drawing.Size(512, intHeight);
			lpnlItem.TabIndex = 1;

			lpicBullet.ContextMenu = contextMenu1;
			lpicBullet.Dock = System.Windows.Forms.DockStyle.Left;
			lpicBullet.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpicBullet.Image")));
			lpicBullet.Name = "lpicBullet";
			lpicBullet.Size = new System.Drawing.Size(48, intHeight);
			lpicBullet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			lpicBullet.TabIndex = 2;
			lpicBullet.TabStop = false;
			lpicBullet.MouseMove			+= new MouseEventHandler(lpicBullet_MouseMove);
			lpicBullet.MouseLeave			+= new EventHandler(lpicBullet_MouseLeave);
			lpicBullet.MouseDown			+= new MouseEventHandler(lpicBullet_MouseDown);
			lpicBullet.MouseUp				+= new MouseEventHandler(lpicBullet_MouseUp);

			lpnlSeperator.Dock = System.Windows.Forms.DockStyle.Top;
			lpnlSeperator.Name = "lpnlSeperator";
			lpnlSeperator.Size = new System.Drawing.Size(512, 3);
			lpnlSeperator.TabIndex = 1;

			// Add Item - Review Item Collections
			this.Controls.Add(lpnlItem);
			// Grows the sheet by the saved height; the separator lies inside that height, because
			// the panel itself is sized to intHeight.
			this.Height += intHeight;

			// update locations
			tcUpdateLocations();
		}

		# endregion
		# region Internal Updates

		/// <summary>
		/// Writes one Item element per child, in Controls order. The id is the child index. The
		/// state, height and source range are attributes, and the RTF is the inner text. Every child
		/// must be a panel whose first control is a RichTextBox with a Point Tag.
		/// </summary>
		public void tcSave(XmlNode tobjXmlNode)
		{
			// Clearing InnerXml first drops the elements of an earlier save, so the node holds
			// only the current items.
			tobjXmlNode.InnerXml = "";
			int count = this.Controls.Count;
			for (int i = 0; i < count; i++) 
			{
				XmlElement newElement = tobjXmlNode.OwnerDocument.CreateElement("Item");
				newElement.SetAttribute("id", i.ToString());
				newElement.SetAttribute("state", this.Controls[i].Controls[0].AllowDrop.ToString());
				newElement.SetAttribute("height", this.Controls[i].Controls[0].Height.ToString());
				Point posit =(Point)this.Controls[i].Controls[0].Tag;
				newElement.SetAttribute("selStr", posit.X.ToString());
				newElement.SetAttribute("selEnd", posit.Y.ToString());
				// RTF is set as InnerText, so XML special characters in it are escaped.
				newElement.InnerText  =  (string)((RichTextBox)this.Controls[i].Controls[0]).Rtf.Clone();
				tobjXmlNode.AppendChild(newElement);
			}
		}

		/// <summary>
		/// Empties the sheet, which keeps a height of 5 with no items. tcUpdateLocations must not
		/// run until an item is added again, because it reads Controls[0].
		/// </summary>
		public void tcInitControl()
		{
			this.Controls.Clear();
			this.Height = 5;
		}

		/// <summary>
		/// Replaces all items with those under the node. Each child needs height, state, selStr and
		/// selEnd attributes parseable as tcSave wrote them, or an exception stops the load partway
		/// through.
		/// </summary>
		public void tcRetrieve(XmlNode tobjXmlNode)
		{
			this.Controls.Clear();
			this.Height = 5;

			foreach (XmlNode lobjItem in tobjXmlNode.ChildNodes)
				tcAddNewItem(lobjItem.InnerText, 
					Convert.ToInt32(lobjItem.Attributes["height"].Value), 
					lobjItem.Attributes["state"].Value, 
					Convert.ToInt32(lobjItem.Attributes["selStr"].Value), 
					Convert.ToInt32(lobjItem.Attributes["selEnd"].Value));
		}
		# endregion
		# region Review Item Updates
		
		/// <summary>
		/// Clears the previous highlight, paints the item's box light blue and scrolls it into
		/// view; the sheet's parent must be a Panel for the cast.
		/// </summary>
		public void tcSelectItem(int itemID)
		{
			if (itemOld != -1)
			{
				this.Controls[itemOld].Controls[0].BackColor = System.Drawing.Color.White;
				itemOld = -1;
			}
			
			itemOld = itemID;
			((RichTextBox)this.Controls[itemID].Controls[0]).BackColor = System.Drawing.Color.LightBlue ;
			((System.Windows.Forms.Panel)this.Parent).ScrollControlIntoView(this.Controls[itemID]);
		}

		/// <summary>
		/// Passes the item's Tag range to the main window, X as start and Y as end.
		/// </summary>
		public void tcHighlightTheContent(int tintItemID)
		{
			lobjMain.tcHighlightRange
				(((System.Drawing.Point)this.Controls[tintItemID].Controls[0].Tag).X,
				  ((System.Drawing.Point)this.Controls[tintItemID].Controls[0].Tag).Y);
        }

		/// <summary>
		/// Removes the panel, shrinks the sheet by its height and keeps itemOld on the same item:
		/// with itemOld 4, deleting item 2 makes it 3, deleting item 4 makes it -1, and deleting
		/// item 6 leaves it 4.
		/// </summary>
		public void tcDeleteItem(int itemID)
		{
			int lintHeight = this.Controls[itemID].Height;
			this.Controls.RemoveAt(itemID);
			Height -=  lintHeight;
			if (itemOld == itemID)
				itemOld = -1;
			else if (itemOld > itemID)
				itemOld--;
			// tcUpdateLocations reads Controls[0], so it is skipped once the last item is gone.
			if (this.Controls.Count > 0)
				tcUpdateLocations();
		}

		/// <summary>
		/// Moves only this sheet's child; the review list is not told here, unlike the private
		/// tcMoveItem overload.
		/// </summary>
		public void tcMoveItem(int oldIndex, int newIndex)
		{
			this.Controls.SetChildIndex(this.Controls[oldIndex], newIndex);
			tcSelectItem(newIndex);
		}

		/// <summary>
		/// Collapses an item to 18 pixels and blacks out its text, saving the full panel height in
		/// the panel's Tag for tcShowItem.
		/// </summary>
		private void tcHideItem(int itemID)
		{
			this.Controls[itemID].Tag = this.Controls[itemID].Height;
			this.Controls[itemID].Height = 18;
			this.Controls[itemID].Controls[0].Height = 18;
			this.Controls[itemID].Controls[1].Height = 18;
			((RichTextBox)this.Controls[itemID].Controls[0]).ScrollBars = RichTextBoxScrollBars.None;
			((RichTextBox)this.Controls[itemID].Controls[0]).BackColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Restores heights from the panel Tag written by tcHideItem, so the item must have been
		/// hidden first; neither method sets the sheet's own Height.
		/// </summary>
		public void tcShowItem(int itemID)
		{
			this.Controls[itemID].Height = Convert.ToInt32(this.Controls[itemID].Tag);
			this.Controls[itemID].Controls[0].Height = Convert.ToInt32(this.Controls[itemID].Tag);
			this.Controls[itemID].Controls[1].Height = Convert.ToInt32(this.Controls[itemID].Tag);
			((RichTextBox)this.Controls[itemID].Controls[0]).ScrollBars = RichTextBoxScrollBars.Both;
			((RichTextBox)this.Controls[itemID].Controls[0]).BackColor = System.Drawing.Color.White;
		}

		public void tcHideAll()
		{
			for (int i = 0; i < this.Controls.Count; i++) 
				tcHideItem(i);
		}

		public void tcShowAll()
		{
			for (int i = 0; i < this.Controls.Count; i++) 
				tcShowItem(i);
		}
		# endregion
		# region Text Area External Updates
		/// <summary>
		/// Resets the search to the top item and opens a modeless find dialog seeded with the
		/// active box's selected text; an empty sheet does nothing.
		/// </summary>
		public void tcFindShow()
		{
			if (this.Controls.Count > 0)
			{
				this.tcInitFind();
				string lstrSelText = "";
				if	(this.ActiveControl != null)
					lstrSelText = ((RichTextBox)this.ActiveControl).SelectedText;

				TcFindTextDlg lobjFind = new TcFindTextDlg(this, lstrSelText);
				lobjFind.Show();
			}
		}

		/// <summary>
		/// The next search starts at offset 0 of the last child, the top item.
		/// </summary>
		public void tcInitFind()
		{
			lintRtfIndex = 1;
			lintStrIndex = 0;
		}

		/// <summary>
		/// Searches items one at a time from the last child toward index 0, continuing from
		/// lintStrIndex. With 3 items, lintRtfIndex 1 reads Controls[2]; when it has no further
		/// match, lintRtfIndex becomes 2 and the call repeats on Controls[1]; once Controls[0] is
		/// exhausted it becomes -1 and the next call shows the end message.
		/// </summary>
		public void tcFind(string tstrText)
		{
			if (lintRtfIndex < 0)
				MessageBox.Show("Cannot Find \"" + tstrText + "\" !!\nFind Reache to the end of the document",
					"Adaptive Book (DRS)", MessageBoxButtons.OK, MessageBoxIcon.Information );
			else if (lintRtfIndex < this.Controls.Count+1)
			{	
				int intCount = this.Controls.Count;	
				RichTextBox lobjremyRtf = (RichTextBox)this.Controls[intCount-lintRtfIndex].Controls[0];

				int pos=0;
				if (tstrText.Length>0 && lintStrIndex >=0)
				{
					pos = find(lobjremyRtf, tstrText);

					// A match ending before the end of the text keeps the search in this item,
					// resuming right after it; a miss, or a match that ends at the last character,
					// moves on to the next item.
					if (pos>=0 && pos+tstrText.Length < lobjremyRtf.Text.Length)
						lintStrIndex = pos + tstrText.Length;
					else 
						if (lintRtfIndex < intCount)
					{
						lintStrIndex = 0;
						lintRtfIndex ++;
						tcFind(tstrText);
					}	
						else lintRtfIndex = -1;
				}
				// Focus makes the selection find made in this box visible.
				if (pos != -1)
					lobjremyRtf.Focus();
			}
		}

		/// <summary>
		/// Toggles bold according to whether the current SelectionFont is bold. With a selection,
		/// AddFontStyle or RemoveFontStyle changes the style across it; with none, the caret font
		/// changes and applies to text typed next. Any exception, such as an active control that is
		/// not a text box, is swallowed.
		/// </summary>
		public void tcBoldFont()
		{
			if (this.Controls.Count > 0)
			{
				try 
				{
					FontStyle lFontStyle = new FontStyle();
					if (((RichTextBox)this.ActiveControl).SelectedText != "")
						if (((RichTextBox)this.ActiveControl).SelectionFont.Bold)
						this.RemoveFontStyle(FontStyle.Bold);
					else 
						this.AddFontStyle(FontStyle.Bold);
					else 
						if (((RichTextBox)this.ActiveControl).SelectionFont.Bold)
						((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(((RichTextBox)this.ActiveControl).SelectionFont, 
							(((RichTextBox)this.ActiveControl).SelectionFont.Style & ~FontStyle.Bold));
					else
						((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(((RichTextBox)this.ActiveControl).SelectionFont, 
							(((RichTextBox)this.ActiveControl).SelectionFont.Style | FontStyle.Bold));
					this.ActiveControl.Focus();
				}
				catch {;}
			}
		}

		/// <summary>
		/// Same toggle as tcBoldFont, for italic.
		/// </summary>
		public void tcItalicFont()
		{
			if (this.Controls.Count > 0)
			{
				try 
				{
					FontStyle lFontStyle = new FontStyle();
					if (((RichTextBox)this.ActiveControl).SelectedText != "")
						if (((RichTextBox)this.ActiveControl).SelectionFont.Italic)
						this.RemoveFontStyle(FontStyle.Italic);
					else 
						this.AddFontStyle(FontStyle.Italic);
					else 
						if (((RichTextBox)this.ActiveControl).SelectionFont.Italic)
						((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(((RichTextBox)this.ActiveControl).SelectionFont, 
							(((RichTextBox)this.ActiveControl).SelectionFont.Style & ~FontStyle.Italic));
					else
						((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(((RichTextBox)this.ActiveControl).SelectionFont, 
							(((RichTextBox)this.ActiveControl).SelectionFont.Style | FontStyle.Italic));
					this.ActiveControl.Focus();
				}
				catch {;}
			}
		}
        
		/// <summary>
		/// Same toggle as tcBoldFont, for underline.
		/// </summary>
		public void tcUnderLineFont()
		{
			if (this.Controls.Count > 0)
			{
				try 
				{
					FontStyle lFontStyle = new FontStyle();
					if (((RichTextBox)this.ActiveControl).SelectedText != "")
						if (((RichTextBox)this.ActiveControl).SelectionFont.Underline)
						this.RemoveFontStyle(FontStyle.Underline);
					else 
						this.AddFontStyle(FontStyle.Underline);
					else 
						if (((RichTextBox)this.ActiveControl).SelectionFont.Underline)
						((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(((RichTextBox)this.ActiveControl).SelectionFont, 
							(((RichTextBox)this.ActiveControl).SelectionFont.Style & ~FontStyle.Underline));
					else
						((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(((RichTextBox)this.ActiveControl).SelectionFont, 
							(((RichTextBox)this.ActiveControl).SelectionFont.Style | FontStyle.Underline));
					this.ActiveControl.Focus();
				}
				catch {;}
			}
		}

		/// <summary>
		/// Keeps the selection's font family but builds the Font from family and size alone, so the
		/// new font is Regular and any bold, italic or underline in the selection is dropped.
		/// </summary>
		public void tcResizeFont(int tintSize)
		{
			// Under Mono the sheet loses its active item when the size box takes the focus; the
			// item entered last is the one being edited.
			if (this.ActiveControl == null)
				this.ActiveControl = this.lobjOldRtf;
			this.ActiveControl.Focus();
			string lstrFnt = ((RichTextBox)this.ActiveControl).SelectionFont.FontFamily.Name;
			Font f1 = new Font(lstrFnt,tintSize);
			((RichTextBoxEx)this.ActiveControl).SelectionFont = f1;
		}
		# endregion
		/// <summary>
		/// The four branches pass MatchCase and WholeWord as the two options ask, starting at
		/// lintStrIndex; Find returns -1 when nothing is found.
		/// </summary>
		private int find(RichTextBox myRtf, string tstrText)
		{
            int pos=-1;
			if (lbolMatchCase && lbolMatchWord)
				pos = myRtf.Find(tstrText, lintStrIndex , RichTextBoxFinds.MatchCase|RichTextBoxFinds.WholeWord);
			else if (lbolMatchCase) 
				pos = myRtf.Find(tstrText, lintStrIndex , RichTextBoxFinds.MatchCase);
			else if (lbolMatchWord) 
				pos = myRtf.Find(tstrText, lintStrIndex , RichTextBoxFinds.WholeWord);
			else 
				pos = myRtf.Find(tstrText, lintStrIndex , RichTextBoxFinds.None);
			// Mono's Find returns the place without selecting it, as .NET's does.
			if (pos >= 0)
				myRtf.Select(pos, tstrText.Length);
			
			return pos;
		}

		/// <summary>
		/// Applies the style one character at a time where the selection mixes fonts, because
		/// assigning SelectionFont over a mixed-font range would flatten it to one font. A selection
		/// of one font takes it at once: Mono reads a run of one character back in the font before
		/// it. The original selection is restored at the end.
		/// </summary>
		private void AddFontStyle(FontStyle style)
		{
			// Store the initial selection position for later restoration
			int initialStart = ((RichTextBox)this.ActiveControl).SelectionStart;
			int initialLength = ((RichTextBox)this.ActiveControl).SelectionLength;
			// A non-null SelectionFont means one font across the selection, so the loop runs once
			// over all of it; null means mixed fonts and a step of 1. Five mixed characters take
			// five passes, and an empty selection takes none.
			int lintStep = ((RichTextBox)this.ActiveControl).SelectionFont != null ? initialLength : 1;

			// Assign our new font to the selection
			// The OR operation adds the new style to the selection
			// This differs from a straight assignment which removes any existing style
			for (int i = 0; i < initialLength; i += lintStep)
			{
				((RichTextBox)this.ActiveControl).Select(initialStart + i, lintStep);

				// Each pass reads the font of the range just selected, so every character keeps
				// its own family and size and only the style bit changes.
				Font font = ((RichTextBox)this.ActiveControl).SelectionFont;
				FontStyle newStyle = font.Style;

				newStyle |= style;

				((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(font.FontFamily, font.Size, newStyle);
			}

			// Restore the selection
			((RichTextBox)this.ActiveControl).Select(initialStart, initialLength);
		}

		/// <summary>
		/// Same walk as AddFontStyle, but it clears the style bit instead.
		/// </summary>
		private void RemoveFontStyle(FontStyle style)
		{
			// Store the initial selection position for later restoration
			int initialStart = ((RichTextBox)this.ActiveControl).SelectionStart;
			int initialLength = ((RichTextBox)this.ActiveControl).SelectionLength;
			int lintStep = ((RichTextBox)this.ActiveControl).SelectionFont != null ? initialLength : 1;

			// Assign our new font to the selection
			// The AND NOT operation removes the given style from the font
			// This differs from a straight assignment which removes any existing style
			for (int i = 0; i < initialLength; i += lintStep)
			{
				((RichTextBox)this.ActiveControl).Select(initialStart + i, lintStep);

				Font font = ((RichTextBox)this.ActiveControl).SelectionFont;
				FontStyle newStyle = font.Style;

				newStyle &= ~style;

				((RichTextBoxEx)this.ActiveControl).SelectionFont = new Font(font.FontFamily, font.Size, newStyle);
			}

			// Restore the selection
			((RichTextBox)this.ActiveControl).Select(initialStart, initialLength);
		}

		/// <summary>
		/// Measures the box's plain text in its base Font with no width limit and returns that
		/// size.
		/// </summary>
		private SizeF tcGetSize(System.Drawing.Graphics g, RichTextBox sender)
		{
			string text = sender.Text;
			int xPos = sender.Width;
			System.Drawing.Font font = sender.Font;
			StringFormat sfTrimming = new StringFormat();
			StringFormat sfMeasureTrailingSpaces = new StringFormat();

			sfMeasureTrailingSpaces.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.DisplayFormatControl | StringFormatFlags.MeasureTrailingSpaces;
			sfMeasureTrailingSpaces.Trimming = StringTrimming.EllipsisCharacter;

			sfTrimming.FormatFlags = StringFormatFlags.DirectionVertical;

			SizeF lSize = new SizeF();
			
			lSize = g.MeasureString(text, font);

			return lSize;
		}

		/// <summary>
		/// Every edit in any item, typed or dropped, puts the main window into its save-needed
		/// mode.
		/// </summary>
		private void lrtfMid_TextChanged(object sender, System.EventArgs e)
		{
			lbolChanged = true;
			lobjMain.tcSetInterface(MODE.DRSSAVENEEDED);
		}

		/// <summary>
		/// Sizes the item panel to the box's content height plus 5, then sets the sheet to the sum
		/// of all panel heights: content 40 high in one of two items, the other panel 48, gives a
		/// panel of 45 and a sheet of 93.
		/// </summary>
		private void lrtfMid_ContentsResized(object sender, ContentsResizedEventArgs e)
		{
			((RichTextBox)sender).Parent.Height = e.NewRectangle.Height+5;
			int intOldHeight = 0;
			for (int i = 0; i < this.Controls.Count; i++) 
				intOldHeight += this.Controls[i].Height;
			Height = intOldHeight;
		}

		/// <summary>
		/// Clears lrtfMid's placeholder text, whichever box was clicked, and drops the tcSelectItem
		/// highlight.
		/// </summary>
		private void lrtfMid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			string strTemp = "Select text and drag it here to create your review sheet";
			string strTemp2 = lrtfMid.Text;
			if (strTemp == strTemp2)
			{
				lrtfMid.Text = "";
				lrtfMid.ForeColor = System.Drawing.Color.Black;
			}
			if (itemOld != -1)
			{
				this.Controls[itemOld].Controls[0].BackColor = System.Drawing.Color.White;
				itemOld = -1;
			}
		}

		#region Moving Items Invoker Sectioin
		/// <summary>
		/// Maps a Y in sheet coordinates to the child whose band holds it, reading larrLocIndex as
		/// descending tops. With tops [90, 45, 0]: 95 gives 0, 60 gives 1 and 10 gives 2; a value
		/// in no band returns currentIndex.
		/// </summary>
		private int tcFindIndex(int newPosition, int currentIndex)
		{
			this.larrLocIndex.TrimToSize();
			foreach(int i in this.larrLocIndex)
			{
				int intTemp = this.larrLocIndex.IndexOf(i);
				if (intTemp == 0)
				{
					if (newPosition >= i)
						return intTemp;
				}
				else if (intTemp == this.larrLocIndex.Count - 1)
				{
					if ( ((int)this.larrLocIndex[this.larrLocIndex.Count-2]) > newPosition && newPosition >= ((int)this.larrLocIndex[this.larrLocIndex.Count-1]))
						return this.larrLocIndex.Count-1;
				}
				else if(  ((int)this.larrLocIndex[intTemp]) <= newPosition &&   newPosition < ((int)this.larrLocIndex[intTemp-1]) )
					return intTemp;
			}
			return currentIndex;
		}

		/// <summary>
		/// Caches each child's top Y in Controls order and the height of Controls[0]; it needs at
		/// least one child and must run again after any add, delete or move so drag hit tests see
		/// current positions.
		/// </summary>
		private void tcUpdateLocations()
		{
			larrLocIndex.Clear();
			lintZerothHeight = this.Controls[0].Height;
			foreach (Control ctrl in this.Controls)
				larrLocIndex.Add(ctrl.Location.Y);
		}

		/// <summary>
		/// Deletes the active text box's item from the review list first, then from the sheet, both
		/// at the same index.
		/// </summary>
		private void Delete_Click(object sender, System.EventArgs e)
		{
			if (this.ActiveControl != null)
			{
				// Get Current Control Index
				int currentIndex =this.Controls.GetChildIndex(this.ActiveControl.Parent);
				if (currentIndex != -1)
				{
					// Remove Item - Review List Items
					lobjReviewList.tcDeleteItem(currentIndex);

					// Remove Item - Review Item Collections
					tcDeleteItem(currentIndex);
					// Invalidate - ActiveControl
					this.ActiveControl = null;
				}
			}
		}


		/// <summary>
		/// Highlights the active item while the Delete menu entry is selected.
		/// </summary>
		private void Delete_Select(object sender, System.EventArgs e)
		{
			if (this.ActiveControl != null)
				this.ActiveControl.BackColor = Color.LightBlue;
		}

		/// <summary>
		/// Before switching, sends the text of the previously entered box to the review list at its
		/// current index; any error there, such as no previous box yet, is ignored.
		/// </summary>
		private void lrtfMid_Enter(object sender, System.EventArgs e)
		{
			// Need to update old reference text. [When some one drag and drops into item]			
			try{

				this.lobjReviewList.tcChangeItem(
					this.Controls.GetChildIndex(this.lobjOldRtf.Parent),
					this.lobjOldRtf.Text); }
			catch{}
			
			// Mono raises Enter again when the control being entered is set active again.
			if (this.ActiveControl != sender)
				this.ActiveControl = (RichTextBox)sender;
			// Recorded so the next Enter reports this box's text.
			this.lobjOldRtf = (RichTextBox)sender;
		}
		private void rtf_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Image files come as FileDrop alone; DragDrop has a branch for them.
			if (e.Data.GetDataPresent(DataFormats.Html) || e.Data.GetDataPresent(DataFormats.FileDrop)) 
				e.Effect = DragDropEffects.Copy;
			else 
				e.Effect = DragDropEffects.None;
		}

		/// <summary>
		/// Fills the box that received the drop: image files become a captioned picture, other data
		/// becomes blue protected text placed before any text already there. The box then gets its
		/// source range Tag, is reported to the review list and stops accepting drops; a drop on
		/// the bottom item also adds a new empty item.
		/// </summary>
		private void rtf_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Fill the docTextRange  text but no body part . []
			TcHandlerHighlight.Instance().tcSetDocumentTextRange(lobjMain.lobjHtmlViewer.HTMLDocument);

			this.ActiveControl = (RichTextBox)sender;
			string strTemp = "Select text and drag it here to create your review sheet";
			string strTemp2 = lrtfMid.Text;
			if (strTemp == strTemp2)
			{
				lrtfMid.Text = "";
				lrtfMid.ForeColor = System.Drawing.Color.Black;
			}
			// Define Layout for Drag and Drop [Start]
			RichTextBox lobjCurrentRtf = (RichTextBox) sender;
			string myRtfText = (string)e.Data.GetData(DataFormats.Html);
            // Reads the ten characters that follow the colon after "StartSelection" and
            // "EndSelection" in the dropped HTML clipboard text. These numbers are parsed, but the
            // Tag is then set from the highlight handler instead. A file drop has no HTML.
            if (myRtfText != null) {
            int myStart = System.Convert.ToInt32(myRtfText.Substring(myRtfText.IndexOf(":", myRtfText.IndexOf("StartSelection"))+1, 10));
			int myEnd =	System.Convert.ToInt32(myRtfText.Substring(myRtfText.IndexOf(":", myRtfText.IndexOf("EndSelection"))+1, 10));
            }
			// The return of tcHighlightBySelection becomes the Tag, which tcSave and
			// tcHighlightTheContent cast to Point.
			lobjCurrentRtf.Tag = TcHandlerHighlight.Instance().tcHighlightBySelection("LightBlue");
			// Define the Layout for D&D [End] 

			// Define the Layout for D&D [Start]
			if (e.Data.GetDataPresent("FileDrop"))
			{
				try
				{
					// Each file must be an image that Bitmap can open; the first failure ends the
					// loop and shows the error message.
					string[] filelist = (string[]) e.Data.GetData("FileDrop");
					foreach(string s in filelist)
					{
						string strFile = s;
						System.Drawing.Bitmap bmp = new Bitmap(strFile);
						// The picture reaches the box through the clipboard and Paste, so the
						// clipboard's previous contents are replaced.
						System.Windows.Forms.Clipboard.SetDataObject(bmp);
						System.Windows.Forms.DataFormats.Format myFormat = System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Bitmap);

						if (lobjCurrentRtf.CanPaste(myFormat))
						{
							string strText="";
							bool boFlag = false;
							// Existing content is set aside and the box cleared so the caption and
							// picture come first; the old RTF is then inserted after the last
							// "par" of the new RTF.
							if (lobjCurrentRtf.Text != "")
							{
								strText = lobjCurrentRtf.Rtf;
								lobjCurrentRtf.Text = "";
								boFlag = true;
							}
							// The caption records the page current in the profile.
							string strFigText = "Fig. from Page-" + TcHandlerProfile.Instance()._CurrentPage.ToString() + "  ";
							lobjCurrentRtf.AppendText(strFigText);
							lobjCurrentRtf.Paste(myFormat);
							lobjCurrentRtf.SelectAll();
							lobjCurrentRtf.SelectionProtected = true;
							if (boFlag)
								lobjCurrentRtf.Rtf = lobjCurrentRtf.Rtf.Insert(lobjCurrentRtf.Rtf.LastIndexOf("par")+3, strText);
							// Change Content - Update to Backup ;
							// Update the review sheet - additional text
							int lintIndex = this.Controls.GetChildIndex(this.ActiveControl.Parent);
							// The list entry gets the caption, not the picture, with the profile's
							// page, sub-chapter and chapter.
							lobjReviewList.tcChangeItem(lintIndex, strFigText, 
								TcHandlerProfile.Instance()._CurrentPage.ToString(),
								TcHandlerProfile.Instance()._CurrentSubChapterName,
								TcHandlerProfile.Instance()._CurrentChapterNumber.ToString());

							// Add new text area
							if (lintIndex == 0)
							{
								// Index 0 is the bottom item, kept empty for the next drop, so
								// filling it adds a new empty item to both the sheet and the list.
								this.tcAddNewItem();
								lobjReviewList.tcAddNewItem("Untitled Node", "0", "0", "0", false);

							}

							// A filled item takes no more drops; tcSave stores this as its state.
							lobjCurrentRtf.AllowDrop = false;
						}
						else
							MessageBox.Show("The data format that you attempted ste is " +
								"not supported by this control.","Adaptive Viewer",
								MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				catch(System.Exception ee)
				{
					MessageBox.Show("Failed to drop the obect crrectly\n\n" +
						"Error Identification : \n" +
						ee.Message + "\nID: 00121",
						"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Stop);
				}
			}
			else  // Text Data Format is dropping on this object.
			{
				// Text already in the box is kept, as plain text, after the dropped content.
				string oldStr = lobjCurrentRtf.Text;
				if (lbolIsFormat)
					lobjCurrentRtf.Rtf = (string)e.Data.GetData(DataFormats.Rtf);
				else
					lobjCurrentRtf.Text = (string)e.Data.GetData(DataFormats.Text);
					
				lobjCurrentRtf.AppendText(oldStr);

				lobjCurrentRtf.SelectionStart = 0;
				// Selecting everything colours and protects the dropped text and the kept text
				// alike.
				lobjCurrentRtf.Select( 0,lobjCurrentRtf.Text.Length);						
				lobjCurrentRtf.SelectionColor = Color.Blue;			

				lobjCurrentRtf.SelectionProtected = true;
				// Change Content - Update to Backup ;
				// Update the review sheet - additional text
				int lintIndex = this.Controls.GetChildIndex(this.ActiveControl.Parent);
				lobjReviewList.tcChangeItem(lintIndex, lobjCurrentRtf.Text, 
					TcHandlerProfile.Instance()._CurrentPage.ToString(),
					TcHandlerProfile.Instance()._CurrentSubChapterName,
					TcHandlerProfile.Instance()._CurrentChapterNumber.ToString());

				// Add new text area
				if (lintIndex == 0)
				{
					this.tcAddNewItem();
					lobjReviewList.tcAddNewItem("Untitled Node", "0", "0", "0", false);
					
				}
				lobjCurrentRtf.AllowDrop = false;
				
			}//Finish Drag and Drop filepath or text or html
			
			// Define the Layout for D&D [End]
			lobjCurrentRtf.SelectionStart = lobjCurrentRtf.Text.Length;
			lobjCurrentRtf.Focus();
		}


		# region PreView Section

		/// <summary>
		/// Creates the preview, print and page setup dialogs on one PrintDocument whose events
		/// print lrtfReviewSheet.
		/// </summary>
		private void tcInitPreview()
		{
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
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
			this.printPreviewDialog1.Location = new System.Drawing.Point(25, 25);
			this.printPreviewDialog1.MaximumSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Opacity = 1;
			this.printPreviewDialog1.TransparencyKey = System.Drawing.Color.Empty;
			this.printPreviewDialog1.Visible = false;
			// 
			// printDocument1  - PrintDocument Event Handles
			// 
			this.printDocument1.BeginPrint		+=new PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.EndPrint		+=new PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.PrintPage		+=new PrintPageEventHandler(this.printDocument1_PrintPage);
	
			this.printDialog1.Document = this.printDocument1;
			this.pageSetupDialog1.Document = this.printDocument1;
		}

		private void printDocument1_BeginPrint(object sender, PrintEventArgs e)
		{
			// Each print job starts at the first character.
			m_nFirstChar = 0;
		}

		private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			e.Graphics.DrawRectangle(Pens.Blue, e.MarginBounds);
			// FormatRange renders from m_nFirstChar into this page, and its return is used as the
			// first character of the next page; pages continue until that reaches TextLength.
			m_nFirstChar = lrtfReviewSheet.FormatRange(false, e, m_nFirstChar, lrtfReviewSheet.TextLength);
			if (m_nFirstChar < lrtfReviewSheet.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}

		private void printDocument1_EndPrint(object sender, PrintEventArgs e)
		{
			lrtfReviewSheet.FormatRangeDone();
		}
		private int m_nFirstChar = 0;
		/// <summary>
		/// Builds lrtfReviewSheet from the non-blank items, top item first, each preceded by the
		/// bullet picture, with a title line naming tstrName before the first. The bullet goes
		/// through the clipboard, replacing its contents. On an error a message is shown and
		/// lrtfReviewSheet keeps only the pasted bullet.
		/// </summary>
		public void tcMergeRtf(string tstrName)
		{
			try
			{
				bool boPassed = true;
				int intRtfIndex;
				string strOldRtf = "";
				lrtfReviewSheet = new RichTextBoxEx();
				int rtVreRtfCount = this.Controls.Count;
				Clipboard.SetDataObject(this.lpicBullet.Image);
				System.Windows.Forms.DataFormats.Format myFormat = System.Windows.Forms.DataFormats.GetFormat(System.Windows.Forms.DataFormats.Bitmap);
				// lrtfReviewSheet.Rtf now holds a line break and the bullet picture; this RTF is
				// copied before each item.
				lrtfReviewSheet.AppendText("\n");
				lrtfReviewSheet.Paste(myFormat);
				for (int i = 0; i < rtVreRtfCount; i++)
				{
					// Walks from the last child to index 0, top to bottom: with 3 items, i of 0,
					// 1, 2 reads children 2, 1, 0.
					int  intNewPos = (rtVreRtfCount-1) - i;
					if (((RichTextBox)this.Controls[intNewPos].Controls[0]).Text.Trim() != "")
						if (boPassed)
					{
						// The first non-blank item seeds the result: the bullet RTF, the item's
						// RTF inserted after its last "par", and the title inserted one character
						// before the first "par" so it opens the document.
						strOldRtf = strOldRtf.Insert(0, lrtfReviewSheet.Rtf);
						intRtfIndex = strOldRtf.LastIndexOf("par")+3;
						strOldRtf = strOldRtf.Insert(intRtfIndex, ((RichTextBox)this.Controls[intNewPos].Controls[0]).Rtf);
						intRtfIndex = strOldRtf.IndexOf("par")-1;
						strOldRtf = strOldRtf.Insert(intRtfIndex, @"\fs20 Digital Review Sheet - " + tstrName + @"\par\par");
						boPassed = false;
					}
						else
					{
						// Later items add the bullet and then the item, each inserted after the
						// last "par" so far.
						intRtfIndex = strOldRtf.LastIndexOf("par")+3;								
						strOldRtf = strOldRtf.Insert(intRtfIndex,lrtfReviewSheet.Rtf);
						intRtfIndex = strOldRtf.LastIndexOf("par")+3;								
						strOldRtf = strOldRtf.Insert(intRtfIndex, ((RichTextBox)this.Controls[intNewPos].Controls[0]).Rtf);
					}
				}
				lrtfReviewSheet.Rtf = strOldRtf;
			}
			catch(Exception ee)
			{
				MessageBox.Show("Error Creating RTF .. \n\nError Identification : \n" +
					ee.Message + "\nID: 028",
					"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Stop);
			}
		}

		/// <summary>
		/// Merges, then asks where to save, starting on the desktop; a name without the ".rtf"
		/// ending gets it added.
		/// </summary>
		public void tcSaveToLocal(string tstrName)
		{
			tcMergeRtf(tstrName);
			SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog1.RestoreDirectory = true;
			saveFileDialog1.Filter = "rtf files (*.rtf)|*.rtf|" + "All files (*.*)|*.*";
			saveFileDialog1.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.DesktopDirectory);
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				if(saveFileDialog1.FileName.EndsWith(".rtf"))
					(lrtfReviewSheet).SaveFile(saveFileDialog1.FileName);
                else
					(lrtfReviewSheet).SaveFile(saveFileDialog1.FileName + ".rtf");	
				MessageBox.Show("File Succesfully Created","Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

        
		/// <summary>
		/// Empties tstrDesName, writes the merged RTF there, then zips the file found under the
		/// profile's DRS Temp folder and returns the zip path; tstrDesName must be that Temp folder
		/// with its trailing separator, or the zipped file is not the one just written.
		/// </summary>
		public string tcSaveToZip(string tstrName, string tstrDesName)
		{
			tcMergeRtf(tstrName);
			string tempFileName =  tstrDesName + tstrName + ".rtf";
			tcClearDir(tstrDesName);
			(lrtfReviewSheet).SaveFile(tempFileName);
			TcSharpZip lobjZip = new TcSharpZip();
			lobjZip.TcZipFile
				(tstrName + ".rtf",
				TcHandlerProfile.Instance()._DirPathDRS + "Temp\\" + tstrName + ".rtf", 
				TcHandlerProfile.Instance()._DirPathDRS + "Temp\\" + tstrName + ".zip", 
				6, 
				512);

			return TcHandlerProfile.Instance()._DirPathDRS + "Temp\\" + tstrName + ".zip";

		}

		public void tcExportToPrint(string tstrName)
		{
			tcMergeRtf(tstrName);
			// The preview runs modally on this thread. The dialog is created, shown and disposed
			// there, then set to null so the next export builds a new one.
			this.tcShowPreview();
		}

		/// <summary>
		/// Creates the folder if needed, otherwise deletes its files; subfolders are left.
		/// </summary>
		private void tcClearDir(string tstrDesName)
		{
	
			if (	!System.IO.Directory.Exists(tstrDesName)) 
				System.IO.Directory.CreateDirectory(tstrDesName);
			else
			{
				string[] filelist = System.IO.Directory.GetFiles(tstrDesName);
				foreach(string s in filelist)
				{
					System.IO.File.Delete(s);
				}
			}
		}

		/// <summary>
		/// A null dialog means no preview is open; the dialogs are built fresh, shown modally over
		/// the main window, then disposed and the field reset so the next call passes the check.
		/// </summary>
		private void tcShowPreview()
		{
			if (this.printPreviewDialog1 == null)
			{
				this.tcInitPreview();
				printPreviewDialog1.ShowDialog(this.lobjMain);
				this.printPreviewDialog1.Dispose();
				this.printPreviewDialog1 = null;
			}
		}
		#endregion
		# endregion

		/// <summary>
		/// Filled items, those closed to drops, show the cursor loaded from Icons under the working
		/// directory.
		/// </summary>
		private void lrtfMid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!((RichTextBox)sender).AllowDrop)
				((RichTextBox) sender).Cursor=new Cursor(".\\Icons\\drs.cur");
		}

		/// <summary>
		/// A click in a filled item without "[" adds an empty bracket pair once and puts the caret
		/// between them: "abc" becomes "abc    []" with the caret before "]".
		/// </summary>
		private void lrtfMid_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!((RichTextBox)sender).AllowDrop && ((RichTextBox)sender).Text.IndexOf("[")==-1)
			{
				((RichTextBox)sender).AppendText("    []");
				((RichTextBox)sender).SelectionStart = ((RichTextBox)sender).TextLength-1;
			}
		}
		/// <summary>
		/// The review list is told the item's current index before moving, since that index changes
		/// once SetChildIndex runs.
		/// </summary>
		private void tcMoveItem(System.Windows.Forms.Control item, int newIndex)
		{
			lobjReviewList.tcMoveItem(this.Controls.GetChildIndex(item), newIndex);
			this.Controls.SetChildIndex(item, newIndex);
		}

		/// <summary>
		/// Starts a new sheet with one empty item showing the gray placeholder and makes that box
		/// lrtfMid.
		/// </summary>
		public void tcAddNewReviewSheet()
		{
			this.Controls.Clear();
			this.tcAddNewItem();
			lrtfMid = (RichTextBox) ((Panel)this.Controls[0]).Controls[0];
			lrtfMid.Text = "Select text and drag it here to create your review sheet";
			lrtfMid.ForeColor = SystemColors.GrayText;
		}

		public mshtml.IHTMLDocument2 HTMLDOCUMENT
		{
			set{HTMLDocument = value;}
		}
		
		#region LPicBullet Events
		/// <summary>
		/// Selects the item in the review list and makes its box active, so Delete_Click and the
		/// font commands act on it; a left press also starts a drag from this item's index.
		/// </summary>
		private void lpicBullet_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			lobjReviewList.tcSelectItem(this.Controls.GetChildIndex(((PictureBox) sender).Parent));
			this.ActiveControl = (RichTextBox)((PictureBox)sender).Parent.Controls[0];
			if (e.Button == MouseButtons.Left)
			{
				this.lbolDrag = true;
				this.lintOldIndex = this.Controls.GetChildIndex(((PictureBox) sender).Parent);
				this.lintNewIndex = this.lintOldIndex;
			}
		}

		/// <summary>
		/// Ends a drag: clears the target's separator mark and moves the item. A target below the
		/// start index moves it to target+1, any other to the target: from 3 to target 1 it lands
		/// at 2, from 1 to -1 at 0, from 1 to 3 at 3.
		/// </summary>
		private void lpicBullet_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(this.lbolDrag)
			{
				this.lbolDrag = false;
				if (this.lintNewIndex >= 0)
				{
					((Panel)this.Controls[lintNewIndex].Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.None;
					((Panel)this.Controls[lintNewIndex].Controls[2]).BackColor = System.Drawing.Color.White;
				}
				if (this.lintNewIndex < 0)
				{
					((Panel)this.Controls[0].Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.None;
					((Panel)this.Controls[0].Controls[2]).BackColor = System.Drawing.Color.White;
				}
				if ( this.lintOldIndex != this.lintNewIndex)
					if (this.lintNewIndex < this.lintOldIndex)
						this.tcMoveItem(this.Controls[this.lintOldIndex], this.lintNewIndex+1);
					else
						this.tcMoveItem(this.Controls[this.lintOldIndex], this.lintNewIndex);
			}
			// Positions are cached again on every release, drag or not.
			tcUpdateLocations();
		}

		/// <summary>
		/// Marks the hovered item and, while dragging, finds the target under the pointer,
		/// darkening that item's separator and clearing every other one.
		/// </summary>
		private void lpicBullet_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			
			((RichTextBox)((PictureBox)sender).Parent.Controls[0]).BackColor = Color.LightBlue;
			if(lbolDrag)
			{
				int intTempY = ((PictureBox) sender).Parent.Location.Y;
				int	intTempH = ((PictureBox) sender).Parent.Height;
				int intTempY2 = e.Y;
				// e.Y is relative to the bullet, so adding the panel's top gives the pointer's Y
				// in sheet coordinates, offset by the bullet's place in the panel.
				int intTempPos = intTempY + intTempY2;
				// Dragging the item at index 1 well below its middle targets -1, shown on
				// Controls[0]'s separator; tcFindIndex may still replace it when the pointer is
				// inside the sheet.
				if (this.lintOldIndex == 1 && e.Y > intTempH/2 + this.lintZerothHeight)
				{
					this.lintNewIndex = -1;
					((Panel)this.Controls[0].Controls[2]).BackColor = System.Drawing.SystemColors.ControlDarkDark;
					((Panel)this.Controls[0].Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
				}
				if (intTempPos > 0 && intTempPos < this.Height)
					lintNewIndex = this.tcFindIndex(intTempPos, lintOldIndex);
				if (lintNewIndex >= 0)
				{
					if (lintNewIndex != lintOldIndex)
					{
						Cursor.Current = Cursors.Hand;
						((Panel)this.Controls[lintNewIndex].Controls[2]).BackColor = System.Drawing.SystemColors.ControlDarkDark;
						((Panel)this.Controls[lintNewIndex].Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
											
						foreach(Control ctrl in this.Controls)
						if (this.Controls.IndexOf(ctrl) != lintNewIndex)
						{
							((Panel)ctrl.Controls[2]).BackColor = System.Drawing.Color.White;
							((Panel)ctrl.Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.None;
						} 
					}
					else
					{
						foreach(Control ctrl in this.Controls)
							if (this.Controls.IndexOf(ctrl) != lintNewIndex)
						{
							((Panel)ctrl.Controls[2]).BackColor = System.Drawing.Color.White;
							((Panel)ctrl.Controls[2]).BorderStyle = System.Windows.Forms.BorderStyle.None;
						}
					}
				}
			}
		}

		/// <summary>
		/// Undoes the hover highlight set by MouseMove.
		/// </summary>
		private void lpicBullet_MouseLeave(object sender, System.EventArgs e)
		{
			((RichTextBox)((PictureBox)sender).Parent.Controls[0]).BackColor = Color.White;
		}

		#endregion

	}
}
