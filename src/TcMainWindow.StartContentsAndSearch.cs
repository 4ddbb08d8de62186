/*
 * Handles the main window's startup, its table-of-contents tree, dock and toolbar visibility, and
 * a plain-text search over the page files of the open profile. Main starts the window, optionally
 * with a .tpl file, and tcManageAppliationOpen picks which profile to open from the stored startup
 * mode. The TOC tree navigates by the page number held in each node's Tag. In admin mode its nodes
 * can be dragged, reordered and saved back to the manifest. Search runs on a worker thread that
 * reads page files, strips markup and posts "page : count : text" entries to the result list
 * through Invoke. Meanwhile the UI thread can raise a stop flag that the worker checks between
 * pages.
 */
namespace ALVAZA
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Windows.Forms;
    using System.Threading;
	using System.Text.RegularExpressions;
    using System.IO;
	using DotNetWidgets;
	using DockingSuite;
	using Chris.Beckett.MenuImageLib;
    using Microsoft.Win32;
	
	public partial class TcMainWindow : Form
	{
		/// <summary>
		/// Windows Forms controls need a single-threaded apartment on the UI thread, hence
		/// STAThread on the entry point.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
            try
            {
                // Only the first argument is looked at. The extension test is an exact string
                // comparison, so "book.tpl" opens but "BOOK.TPL" is reported as incompatible.
                if (args.Length > 0)
                    {
                        FileInfo lFileInfo = new FileInfo(args[0]);
                        if (lFileInfo.Extension == ".tpl")
                            Application.Run(new TcMainWindow(lFileInfo));
                        else
                            MessageBox.Show("File Format is not compatible " + lFileInfo.FullName);
                    }
                    else
                        // normal case
                        Application.Run(new TcMainWindow());
            }
            catch (Exception lobjException)
            {
                // Any exception escaping Application.Run lands here, so the user gets a message
                // box before the process ends.
                MessageBox.Show("Application Error: " + lobjException.Message + "Please contact the application vendor with the fallowing ID number.\nID: 047", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

		}
		
		/// <summary>
		/// Gives the HTML viewer a link back to this window and hands the same viewer to the static
		/// markup handler; both links must be set before either side uses the other.
		/// </summary>
		private void tcSetReferences()
		{
			lobjHtmlViewer.myMainWindow = this;
            TcHandlerMarkup.lobjHtmlViewer = lobjHtmlViewer;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// The page panel lies over the status bar; keep it in front once the window is built.
			lpnlNavigation.BringToFront();
		}

		/// <summary>
		/// A mode that matches none of the four cases opens nothing. When the status handler is not
		/// loaded, the viewer falls back to opening without a profile, the same as OPENWITHOUT.
		/// </summary>
		private void tcManageAppliationOpen()
		{
			//Basic stuff
			if (TcHandlerStatus.Instance()._IsLoaded)
			{
				switch (TcHandlerStatus.Instance()._GeneralStatus._Mode)
				{
					case TcStartupStates.OPENWITHOUT:// NONE 
						TcManagerOperation.Instance().tcRequestToOpenABwithoutProfile();
						break;
					case TcStartupStates.OPENPREDEFINED:// DEFAULT PROFILE
						TcManagerOperation.Instance().tcRequestToOpenInternalProfile(TcHandlerStatus.Instance()._GeneralStatus._DefaultProfileName);
						break;
					case TcStartupStates.OPENSELECTED:// LAST SELECTED PROFILE
						TcManagerOperation.Instance().tcRequestToOpenInternalProfile(TcHandlerStatus.Instance()._GeneralStatus._SelectedProfileName);
						break;
					case TcStartupStates.OPENLASTVISITED://LAST VISTED PROFILE
						TcManagerOperation.Instance().tcRequestToOpenInternalProfile(TcHandlerStatus.Instance()._GeneralStatus._LastVisitedProfileName);
						break;
				}
			}
			else // without installation. Enter None Mode
			{
				TcManagerOperation.Instance().tcRequestToOpenABwithoutProfile();
			}

		}

		//------------------------------------
		// UI manipulations
		//------------------------------------
		public void tcHideDocks(bool hide)
		{
			// Each dock host is shown exactly when hide is false, so one call toggles all three
			// together.
			ldhBottom.Visible = !hide;
			ldhLeft.Visible = !hide;
			ldhRight.Visible = !hide;
		}
		
		public void tcAutoHideDocks(bool hide)
		{
			// Only DockHost children of the form are visited, and every control inside them is
			// cast to DockPanel, so a dock host must hold only DockPanel controls.
			foreach (Control lobjControl in this.Controls)
			{
				if (lobjControl is DockingSuite.DockHost)
				{
					foreach (DockingSuite.DockPanel ldpAny in lobjControl.Controls)
					{
						ldpAny.AutoHide = hide;
					}
				}
			}
		}

		public void tcHideNavigationPanel(bool hide)
		{
			lpnlNavigation.Visible = !hide;
		}
		public void tcHideProgressBar(bool hide)
		{
			progressBarMain.Visible = !hide;
		}
		public void tcHideMarkupToolBar(bool hide)
		{
			lobjMarkupToolbar.Visible = !hide;
		}
		public void tcHideStandardToolBar(bool hide)
		{
            // Only the status bar's panels are switched off here; the status bar itself stays
            // visible.
            statusBarMain.ShowPanels = !hide;
		}
		public void tcHideStatusbarMain(bool hide)
		{
			statusBarMain.Visible = !hide;
		}

        public void tcHighlightRange(int tintStr, int tintEnd)
        {
            // A range of (0, 0) means cancel and leaves the viewer untouched. Any other pair
            // records a highlight item and raises the flag the viewer checks.
            if (tintStr != 0 || tintEnd != 0) // not the cancel operation
            {
                //highlight the selection
                lobjHtmlViewer.lobjHighlightRangeItem = new TcStoreHighLightItem(tintStr, tintEnd, 0, "#6DDEF6", TcHandlerProfile.Instance()._CurrentChapterNumber, TcHandlerProfile.Instance()._CurrentSubChapterName,
                    "", TcManagerMarkup.Instance()._DownX + TcManagerMarkup.Instance()._DownScrollLeft,
                    TcManagerMarkup.Instance()._DownY + TcManagerMarkup.Instance()._DownScrollTop, TcHandlerStatus.Instance()._MailStatus._UserName, System.DateTime.Now.ToString());
                // The item's position adds the mouse-down point to the scroll offset captured with
                // it. For example, a down point of Y 40 with scroll top 300 stores Y 340, a
                // position in the whole page rather than the visible area.
                lobjHtmlViewer.lbolHighlightRange = true;
            }
        }

		private void ltrvTOC_DoubleClick(object sender, EventArgs e)
		{
			// AllowDrop doubles as the admin-mode marker: the first double-click turns on
			// dragging, the admin flag and the admin panel, and later double-clicks do nothing
			// until Save turns it off.
			if(!ltrvTOC.AllowDrop)
			{
				ltrvTOC.AllowDrop = true;
				_AdminMode = true;
				lpnlTOCAdmin.Visible = true;
			}
		}
		public bool _AdminMode
		{
			get{return lbolAdminMode;}
			set{lbolAdminMode = value;}
		}

		private void ltrvTOC_ItemDrag(object sender, ItemDragEventArgs e)
		{
			ltrvTOC.DoDragDrop(e.Item, DragDropEffects.Move);
		}

		private void ltrvTOC_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// A node's Tag is expected as "text:page", for example "c2:14" navigates to page 14. A
			// node without a Tag borrows its first child's Tag, and a node with neither ends in
			// the catch below.
			string str = "";
			try
			{
				if (ltrvTOC.SelectedNode == null)
				{
					return;
				}
				if(ltrvTOC.SelectedNode.Tag == null)
				{
					str = ltrvTOC.SelectedNode.Nodes[0].Tag.ToString(); 
				}
				else
				{
					str = ltrvTOC.SelectedNode.Tag.ToString();
				}
				
				if (str != null)
				{
					string[] strTemp = str.Split(':');
					
					TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(strTemp[1]));
				}

                // The selected node and its index are kept for the Up and Down buttons, which work
                // on lnodCurrent's sibling collection at lintSelectedIndex.
                lnodCurrent = ltrvTOC.SelectedNode;
				lintSelectedIndex = ltrvTOC.SelectedNode.Index;
				tcSetUpDownButtons(ltrvTOC.SelectedNode);
			}

			catch (Exception lobjException)
			{
				MessageBox.Show("Invalid Selection !!! \n\nError Identification : \n" + lobjException.Message + "\nID: 018",
					"Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}


		private void ltrvTOC_DragDrop(object sender, DragEventArgs e)
		{
			int childLength = 0;
			int parentLength = 0;

			// Check that there is a TreeNode present
			if (e.Data.GetDataPresent("System.Windows.Forms.TreeNode", false) == true)
			{
				// Drop coordinates arrive in screen space and are converted to the tree's client
				// space before hit-testing; a drop on empty space yields a null destination.
				Point pt = ((TreeView)(sender)).PointToClient(new Point(e.X, e.Y));
				TreeNode destinationNode = ((TreeView)sender).GetNodeAt(pt);

				// Obtain the TreeNode being dragged from the 
				// DragEventArgs e parameter 
				TreeNode nodeMoving = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				
				childLength = tcGetChildLength(nodeMoving);
				parentLength = tcGetParentLength(destinationNode);
				
				// Limits nesting to three levels. childLength counts levels below the moving node
				// and parentLength is the target's depth. A node with children (1) onto a
				// second-level node (2) gives 3 and is accepted, while onto a third-level node (3)
				// it gives 4 and is refused.
				if(childLength + parentLength < 4)
				{
					// A node may not be dropped on itself or on anything inside its own subtree. A
					// TreeNode can belong to only one collection, so a clone is added and the
					// original is removed.
					if ((nodeMoving != destinationNode) && (destinationNode != null) && !tcIsDescendant(destinationNode, nodeMoving))
					{
						destinationNode.Nodes.Add((TreeNode)nodeMoving.Clone());
						destinationNode.Expand();
						nodeMoving.Remove();
					}
						
					// A drop on empty space (parentLength 0) moves the node to the root level.
					if(destinationNode == null)
					{
                        ltrvTOC.BeginUpdate();
						ltrvTOC.Nodes.Add((TreeNode)nodeMoving.Clone());
						ltrvTOC.EndUpdate();
						nodeMoving.Remove() ;
					}
				}
				// Remove the drop node highlighting
				if (lnodTempDestination != null) lnodTempDestination.BackColor = Color.Empty;
				lnodTempDestination = null;
			}
			// Restores the normal cursor after DragEnter replaced it with the node-name image.
			ltrvTOC.Cursor = Cursors.Arrow;
		}


		private void ltrvTOC_DragEnter(object sender, DragEventArgs e)
		{
			// Drags that carry no TreeNode are refused here, so DragOver and DragDrop only see
			// tree-node drags that were accepted.
			TreeNode tmpTreeNode = (TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
			if (tmpTreeNode == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			// Builds a small bitmap with a light-yellow box holding the node's trimmed text and
			// turns it into the cursor. Its width is the measured text width plus one pixel and
			// its height is the font height plus two.
			SizeF lsizeNodeName = CreateGraphics().MeasureString(tmpTreeNode.Text.Trim(), this.Font);
			Bitmap lobjBmp = new Bitmap(Convert.ToInt32(lsizeNodeName.Width) +1, this.Font.Height + 2);
			Graphics lobjGraphics = Graphics.FromImage(lobjBmp);
			SolidBrush lobjBBrush = new SolidBrush(Color.LightYellow);
			
			lobjGraphics.DrawRectangle(new Pen(Color.Black), 0, 0,
				lsizeNodeName.Width, lsizeNodeName.Height);
			
			lobjGraphics.FillRectangle(lobjBBrush, 1, 1,
				lsizeNodeName.Width - 2, lsizeNodeName.Height -1);
			
			lobjGraphics.DrawString(tmpTreeNode.Text.Trim(), this.Font,
				Brushes.Black, new RectangleF(), StringFormat.GenericDefault);

			// GetHicon gives a native icon handle, which the Cursor constructor wraps so the drag
			// shows the node's name.
			IntPtr ip = lobjBmp.GetHicon();
			ltrvTOC.Cursor = new Cursor(ip);
			e.Effect = DragDropEffects.Move;
		}
		
		private void ltrvTOC_DragOver(object sender, DragEventArgs e)
		{
			// As the mouse moves over nodes, provide feedback to the user
			// by highlighting the node that is the current drop target
			Point pt = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
			// Hovering expands collapsed nodes so deeper targets become reachable. Only one node
			// is grayed at a time, tracked in lnodTempDestination, which DragDrop clears when the
			// drop ends.
			TreeNode destinationNode = ((TreeView)sender).GetNodeAt(pt);
			
			if (destinationNode != null)
			{
				if(!destinationNode.IsExpanded)
				{
					destinationNode.Expand();
				}
				if(destinationNode != lnodTempDestination)
				{
					if (lnodTempDestination != null) lnodTempDestination.BackColor = Color.Empty;
					lnodTempDestination = destinationNode;
					lnodTempDestination.BackColor = Color.LightGray;
				}
			}
		}

		private void ltrvTOC_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			// Turning off the default drag cursors keeps the custom cursor set in DragEnter on
			// screen during the drag.
			e.UseDefaultCursors = false;
		}

		private void ltrvTOC_MouseDown(object sender, MouseEventArgs e)
		{
			// Each right-click builds a new three-item menu and assigns it to the tree, which then
			// shows it for that click.
			if (e.Button == MouseButtons.Right)
			{
				MenuItem item1 = new MenuItem("Hide tree view", new EventHandler(hideTreeView));
				MenuItem item2 = new MenuItem("Shrink all nodes", new EventHandler(collapseTreeView));
				MenuItem item3 = new MenuItem("Expand all nodes", new EventHandler(expandTreeView));
				
				// Create a new ContextMenu with the items
				// created above.
				ContextMenu contextMenu1 = new ContextMenu();
				contextMenu1.MenuItems.Add(item1);
				contextMenu1.MenuItems.Add(item2);
				contextMenu1.MenuItems.Add(item3);
			
				ltrvTOC.ContextMenu = contextMenu1;

				Point p = new Point(e.X,e.Y);
			}
		}
		
		//===========================================
		// Set the back ground color of the currently displaying node and 
		// its parent node other than that of the others
		public void tcTreeNodeSetBkColor (int tintPgNo)
        {
			// Highlights the current chapter node and its current sub-chapter node, first clearing
			// whichever nodes were highlighted before. ltrvNodeChapter and ltrvNodeSubChapter must
			// already refer to nodes because both are dereferenced unconditionally.
			foreach(TreeNode lobjMainNode in ltrvTOC.Nodes)
			{
				if(lobjMainNode.Text == TcHandlerProfile.Instance()._CurrentChapterName)
				{
					ltrvNodeChapter.BackColor = ltrvTOC.BackColor;
					lobjMainNode.BackColor = Color.LightGray;
					ltrvNodeChapter = lobjMainNode;
					// When the current chapter is collapsed, its sub-chapter highlight is cleared
					// and the search stops, since no child row would be visible.
					if(!lobjMainNode.IsExpanded)
					{
						ltrvNodeSubChapter.BackColor = ltrvTOC.BackColor;
						return;
					}
				}
				// The sub-chapter name is sought under every top-level node, not just the matching
				// chapter, and the first node whose text matches gets the highlight.
				foreach(TreeNode lobjSubNode in lobjMainNode.Nodes)
				{
					ltrvNodeSubChapter.BackColor = ltrvTOC.BackColor;
					if(lobjSubNode.Text == TcHandlerProfile.Instance()._CurrentSubChapterName)
					{
						lobjSubNode.BackColor = Color.LightGray;
						ltrvNodeSubChapter = lobjSubNode;
						return;
					}
				}
			}
        }
		//===================================================

		//===================================================
		// Recent Profile menu Item
		//===================================================
		public void tcRecentProfilesMenuUpdate()
        {
            // The list is rebuilt from scratch on every call, so stale entries never pile up.
            menuItemRecentProfiles.MenuItems.Clear()    ;
			string lstrRecentProfiles = TcHandlerStatus.Instance()._GeneralStatus._RecentProfiles;
			// Split with a limit of four, so "a,b,c,d,e" gives "a", "b", "c" and "d,e". Blank
			// pieces such as those from ",," are skipped, and each item shows the piece untrimmed.
			string[] arRecentProfiles = lstrRecentProfiles.Split(new char[] {','}, 4);
			for(int i =0; i < arRecentProfiles.Length; i ++)
			{
				if(arRecentProfiles[i].Trim() != "")
				{
					MenuItem lmnuProfile = new MenuItem(arRecentProfiles[i], new EventHandler(RecentProfile_Click));
					menuItemRecentProfiles.MenuItems.Add(lmnuProfile);
				}
			}
		}

		#region External Menu Items
        // External Tool menu Item
		//==================================================
		private void tcExtToolMenuUpdate()
		{
			MenuItem lobjMiExternalTool;
            // A null tool list leaves the Tool menu as it is.
            if (TcHandlerStatus.Instance()._ExternalToolStatus != null)
            {
                foreach (TcStoreExternalToolItem lobjEntry in TcHandlerStatus.Instance()._ExternalToolStatus)
                {
                    lobjMiExternalTool = new MenuItem(lobjEntry._ToolTitle, new EventHandler(ExternalTool_Click));
                    lobjMenuImage.SetMenuImage(lobjMiExternalTool, (string)null);
                    // Every tool is inserted at position 2, so each later tool lands above the
                    // earlier ones. Tools T1 then T2 end up as T2 at 2 and T1 at 3.
                    menuItemTool.MenuItems.Add(2, lobjMiExternalTool); 
                }
            }
		}
		#endregion

		//==================================================
		private void lbtnTOCSave_Click(object sender, System.EventArgs e)
		{
			// Admin mode ends and the profile is reloaded only when the manifest save reports
			// success; on failure the tree stays editable.
			if(TcHandlerManifest.tcSaveManifest(TcHandlerProfile.Instance()._FilePathManifestXml, ltrvTOC))
			{
				lpnlTOCAdmin.Visible = false;
				ltrvTOC.AllowDrop = false;
				this._AdminMode = false;
				TcManagerOperation.Instance().tcRequestToRefreshProfile(TcHandlerProfile.Instance()._ProfileName);
			}
		}

		// Up and Down swap the selected node with its sibling through a clone of that sibling.
		private void lbtnTOCUp_Click(object sender, System.EventArgs e)
		{
			// Swap trace with the selected node S at index k: a clone A' of the node above is
			// inserted at k+1, then the original A at k-1 is removed. S ends at k-1 with A' at k,
			// and the stored index follows S. tcSetUpDownButtons disables Up at the top, so k-1
			// always exists.
			TreeNodeCollection lobjNodes = (lnodCurrent.Parent == null) ? ltrvTOC.Nodes : lnodCurrent.Parent.Nodes;
			lobjNodes.Insert(lintSelectedIndex+1, (TreeNode) lobjNodes[lintSelectedIndex-1].Clone());
			lobjNodes.Remove(lobjNodes[lintSelectedIndex-1]);
			ltrvTOC.Select();
			lintSelectedIndex--;
			tcSetUpDownButtons(lobjNodes[lintSelectedIndex]);
		}

		private void lbtnTOCdown_Click(object sender, System.EventArgs e)
		{
			TreeNodeCollection lobjNodes = (lnodCurrent.Parent == null) ? ltrvTOC.Nodes : lnodCurrent.Parent.Nodes;
			// Mirror of Up: a clone B' of the node below is inserted at k, pushing S to k+1, then
			// the original B, now at k+2, is removed. S ends at k+1.
			lobjNodes.Insert(lintSelectedIndex, (TreeNode) lobjNodes[lintSelectedIndex+1].Clone());
			lobjNodes.Remove(lobjNodes[lintSelectedIndex+2]);
			ltrvTOC.Select();
			lintSelectedIndex++;
			tcSetUpDownButtons(lobjNodes[lintSelectedIndex]);
		}

		//==================================================
		private void tcSetUpDownButtons(TreeNode tnodTreeNode)
		{
			// Both buttons start enabled and are then disabled where no sibling exists, which
			// keeps Up and Down from indexing past either end of the sibling list.
			lnodCurrent = tnodTreeNode;
			lbtnTOCUp.Enabled = true;
			lbtnTOCdown.Enabled = true;
			
			if(tnodTreeNode.NextNode == null)
			{
				lbtnTOCdown.Enabled = false;
			}
			if(tnodTreeNode.PrevNode == null)
			{
				lbtnTOCUp.Enabled = false;
			}
		}
		
		private int tcGetChildLength(TreeNode tobjNode)
		{
			// Returns the number of levels below the node: a leaf gives 0, and a node with
			// children gives 1 plus the deepest child's value. Node, child and grandchild give 2.
			int lintLength = 0;		
			int lintMax = 0;		
			int lintCount = -1;
			TreeNodeCollection lobjChilderenNodes = tobjNode.Nodes;
			
			if (lobjChilderenNodes.Count>0)
			{
				lintLength ++;
				foreach(TreeNode lobjEach in tobjNode.Nodes)
				{
					lintCount = tcGetChildLength(lobjEach);
					if(lintCount > lintMax)
					{
						lintMax = lintCount;
					}
				}
				lintLength = lintLength + lintMax;
			}
			return lintLength;
		}
		
		private int tcGetParentLength(TreeNode tobjNode)
		{
			// Returns the node's depth, with a root-level node at 1 and a null node (empty space)
			// at 0, so a node two parents down gives 3.
			if(tobjNode != null)
			{
				int intParentLength = 1;
				TreeNode tmpTN = tobjNode.Parent;
			
				while(tmpTN !=null)
				{
					intParentLength ++;
					tmpTN = tmpTN.Parent;
				}
				return intParentLength;
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary>
		/// Returns true when tobjAncestor lies on the parent chain above tobjNode.
		/// </summary>
		private bool tcIsDescendant(TreeNode tobjNode, TreeNode tobjAncestor)
		{
			// The walk starts at the parent, so a node is not its own descendant; DragDrop checks
			// that case on its own.
			TreeNode tmpTN = tobjNode.Parent;
			while(tmpTN != null)
			{
				if(tmpTN == tobjAncestor)
				{
					return true;
				}
				tmpTN = tmpTN.Parent;
			}
			return false;
		}
		
		private void hideTreeView(object sender, System.EventArgs e)
		{
			// Hides the container that holds the contents dock control rather than the tree alone.
			ldcContent.Parent.Hide();
		}
		private void collapseTreeView(object sender, System.EventArgs e)
		{
			ltrvTOC.CollapseAll();
		}
		private void expandTreeView(object sender, System.EventArgs e)
		{
			ltrvTOC.ExpandAll();
		}
		
		private void lmnuAutoHideAll_Click(object sender, System.EventArgs e)
		{
			tcAutoHideDocks(true);
		}
		
		private void ldpAny_Enter(object sender, System.EventArgs e)
		{
		}
		private void ldpAny_Leave(object sender, System.EventArgs e)
		{
		}
		private void lmnuAutoHide_Click(object sender, System.EventArgs e)
		{
			// Toggles auto-hide on the dock panel that holds the focused dock control and mirrors
			// the new state in the menu check mark; with other controls focused nothing happens.
			if (ActiveControl is DockControl)
			{
				((DockPanel)ActiveControl.Parent).AutoHide = !((DockPanel)ActiveControl.Parent).AutoHide;
				lmnuAutoHide.Checked = ((DockPanel)ActiveControl.Parent).AutoHide;
			}
		}
		private void ldpBottom_DockChanged(object sender, System.EventArgs e)
		{
			// Keeps the menu check mark in step with the bottom dock panel's auto-hide state
			// whenever its docking changes.
			lmnuAutoHide.Checked = ((DockPanel)sender).AutoHide;
		}

		private void lobjStandardToolbar_ButtonClick(object sender, DotNetToolbarItemClickEventArgs e)
		{
			// Buttons are told apart by position in the toolbar, so reordering buttons changes
			// which case runs. Of the cases below, only index 1, open profile, performs an action.
			int lintButtonIndex = lobjStandardToolbar.Buttons.IndexOf(e.Button);
			if(lintButtonIndex < 0 || lintButtonIndex >= lobjStandardToolbar.Buttons.Count)
			{
				return;
			}
			switch(lintButtonIndex)
			{
				case 0:		// Back button
					break;
				case 1:		// Open profile
                    TcManagerOperation.Instance().tcRequestToOpenInternalProfile();
					break;
				case 2:		// Add favourite
					break;
				case 3:		// Open favourite
					break;
				case 4:		// Help
					break;
				case 5:		// Copy
					break;
				case 6:		// Increae font
					break;
				case 7:		// decrease font
					break;
				case 8:		// Increase zoom factor
					break;
				case 9:		// Decrease zoom factor
					break;
				case 10:	// TIF up
					break;
				case 11:	// TIF down
					break;
				case 12:	// Zoom slider
					break;
				case 13:	// Next Page
					break;
				case 14:	// First Page
					break;
				case 15:	// Previous page
					break;
				case 16:	// Last Page
					break;
				case 17:	// Forward button
					break;
				case 18:	// TIF mode
					break;
			}
		}

        #region Search
        //--------------------------------------------
        //Operation of Search
        //--------------------------------------------
        private void tcSearchInFile(string tstrFile, string txt, int pageNo)
        {
            // Runs on the search worker thread. Every UI change goes through Invoke, and the
            // reader is kept in a field so the caller's finally block can close the last file
            // opened.
            try
            {
                string str="";
                int lineNO = 1;
                int count = 0;
                // The query is matched as plain text: characters such as '.' or '(' stand for
                // themselves.
                lRegex = new Regex(Regex.Escape(txt), RegexOptions.IgnoreCase);
                // Closes the previous page's reader before opening the next, so at most one page
                // file is held open at a time.
                if(lobjSearchFileReader != null) lobjSearchFileReader.Close();
                lobjSearchFileReader = new StreamReader(tstrFile);
                lobjFileName = tstrFile;
                bool bookmark = false; 
                String line = lobjSearchFileReader.ReadLine( );
                while ( line!=null)
                {
                    // Matching starts at the first line holding "/head>" after its first
                    // character, that line included. Everything before it, including the page
                    // title, is never searched.
                    if ( line.IndexOf( "/head>" ) > 0 ) bookmark=true;
                    if ( bookmark )
                    {
                        string strT = tcCleantheLine(line);
                        if(strT.Trim()!= "")
                        {
                            // count numbers only non-blank text lines after the head, so an entry
                            // reads as the Nth text line of that page, for example "3 : 17 : some
                            // text..." on page 3.
                            count ++;
                            if ( lRegex.IsMatch(strT))
                            {
                                if(strT.Trim('"')!= "")
                                {
                                    // The result format "page : count : text" is what
                                    // llstSearchResult_SelectedIndexChanged splits on ':' to get
                                    // the page back.
                                    str = pageNo + " : " + count + " : " + strT.TrimStart(' ') +"...";
                                    if(str!= "")
                                        this.Invoke((MethodInvoker)delegate { llstSearchResult.Items.Add(str); });
                                }
                            }
                        }
                    }
                    line = lobjSearchFileReader.ReadLine( );
                    lineNO ++;
                }
            }
            catch(Exception le)
            {
                MessageBox.Show("Error Search in the file. Please contact System verdors \n\nError Identification : \n" + le.Message + ".\nID: 431", 
                    "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Replaces each complete &lt;...&gt; tag with one space and restarts the scan from the
        /// beginning after every removal; i = -1 becomes 0 on the next pass. Example: "ab
        /// &lt;b&gt;cd&lt;/b&gt;" becomes "ab  cd " and, after trimming, "ab  cd". &amp;nbsp; is
        /// dropped without a space.
        /// </summary>
        private string tcCleantheLine(string line)
        {
            int endTag = 0;
            int startTag = 0;
            int htmltag = line.IndexOf( ">" );
            for(int i=0; i < line.Length;i++)
            {
                if(line[i] == '<')
                {
                    // readText is a field and keeps its value between calls, so a tag left open at
                    // the end of one line affects the following lines.
                    readText = false;
                    endTag = i;
                }
                if(line[i] == '>')
                {
                    startTag = i;
                    if(!readText)
                        line=line.Remove(endTag, startTag - endTag + 1);
                    else
                        line=line.Remove(endTag, startTag - endTag + 1);
                    line=line.Insert(endTag,  " ");
                    endTag    = 0;
                    startTag    = 0;
                    i = -1;
                    readText = true;
                }
            }
            // A '<' with no closing '>' cuts the line from that point to its end; a line with no
            // tags at all that arrives while a tag is still open is removed completely.
            if(!readText)
                line=line.Remove(endTag, line.Length - endTag);

            line=line.Replace("&nbsp;", "");
            line=line.Trim(' ');
            return line;
        }

        private void tcExitSearch()
        {
            // Called from the worker thread, so the button and progress bar are reset on the UI
            // thread. Incrementing by minus Maximum drops the bar back to its minimum, because
            // ProgressBar clamps its value to its range.
            this.Invoke((MethodInvoker)delegate
            {
                lbtnSearch.Text="Search";       
                lprgbarSearch.Increment(-lprgbarSearch.Maximum);
            });
        }

        private void tcBookSearch()
        {
            // The query is read from the combo on the UI thread and trimmed here, whereas the
            // range and page variants use the text untrimmed.
            this.Invoke((MethodInvoker)delegate { lstrTextToSearch = lcmbSearch.Text.Trim(); });
            int pageEnd = TcHandlerProfile.Instance()._TotalPages;
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    lprgbarSearch.Step = 1;
                    lprgbarSearch.Increment(-pageEnd);
                    llstSearchResult.Items.Clear();
                    lblMesgInSearchpnl.Text = "";
                });
                // Pages 1 to TotalPages are searched one after another, with the stop flag checked
                // before each page, so Stop takes effect only between pages and never midway
                // through a file.
                for(int i=1; i<= pageEnd;i++)
                {
                    if(lbolStopSearch)
                    {
                        tcExitSearch();
                        // Returning inside try still runs the finally block, so the open reader is
                        // closed after tcExitSearch resets the UI.
                        return;
                    }
                    tcSearchInFile(TcHandlerProfile.Instance().tcGetFilePath(i), lstrTextToSearch, i);
                    this.Invoke((MethodInvoker)delegate { lprgbarSearch.PerformStep(); });
                }
            }
            catch(Exception ex)
            {			
                MessageBox.Show(ex.Message + "\nID: 31",
                    "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The reader from the last file searched is closed here.
                if(lobjSearchFileReader != null) lobjSearchFileReader.Close();
            }
            // Reached after a complete pass or after an error message, so the button always
            // returns to "Search".
            tcExitSearch();
        }


        private void tcBookSearch(int start, int end)
        {
            // The step spreads the bar over the range: Maximum 100 and pages 5 to 9 give a step of
            // 25. The five pages then reach 125, which the bar clamps to 100. Both callers only
            // use this when end is greater than start, so the division never sees zero.
            this.Invoke((MethodInvoker)delegate { lstrTextToSearch = lcmbSearch.Text; });
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    lprgbarSearch.Step = lprgbarSearch.Maximum/(end-start);
                    lprgbarSearch.Increment(-lprgbarSearch.Maximum);
                    llstSearchResult.Items.Clear();
                    lblMesgInSearchpnl.Text = "";
                });
                for(int i=start; i<= end;i++)
                {
                    if(lbolStopSearch)
                    {
                        tcExitSearch();
                        return;
                    }
                    tcSearchInFile(TcHandlerProfile.Instance().tcGetFilePath(i),  lstrTextToSearch, i);
                    this.Invoke((MethodInvoker)delegate { lprgbarSearch.PerformStep(); });
                }
            }
            catch(Exception ex)
            {			
                MessageBox.Show(ex.Message + "\nID: 32",
                    "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if(lobjSearchFileReader != null) lobjSearchFileReader.Close();
            }
            tcExitSearch();
        }

        private void tcPageSearch()
        {
            this.Invoke((MethodInvoker)delegate { lstrTextToSearch = lcmbSearch.Text; });
            try
            {
                this.Invoke((MethodInvoker)delegate
                {
                    lprgbarSearch.Step = 1;
                    lprgbarSearch.Increment(-lprgbarSearch.Maximum);
                    llstSearchResult.Items.Clear();
                    lblMesgInSearchpnl.Text = "";
                });
                // Stop is checked once before the single page is read; the bar then jumps straight
                // to full.
                if(lbolStopSearch)
                {
                    tcExitSearch();
                    return;
                }
                int lintPageNo = TcHandlerProfile.Instance()._CurrentPage;
                tcSearchInFile(TcHandlerProfile.Instance().tcGetFilePath(lintPageNo), lstrTextToSearch, lintPageNo);
                this.Invoke((MethodInvoker)delegate { lprgbarSearch.Increment(lprgbarSearch.Maximum); });
            }
            catch(Exception ex)
            {			
                MessageBox.Show(ex.Message + "\nID: 33",
                    "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if(lobjSearchFileReader != null) lobjSearchFileReader.Close();
            }
            tcExitSearch();
        }

        private void tcSearch()
        {
			string lstrOption = "";
			// The option is read on the UI thread through Invoke because this method runs on the
			// search thread.
			this.Invoke((MethodInvoker)delegate { lstrOption = lcmbSearchOption.SelectedItem.ToString(); });
			switch(lstrOption)
			{
				case "Whole Book":
					tcBookSearch();
					break;

				case "Current Page":	
					tcPageSearch();
					break;

				case "From Current Page":
					int lintStartPage = TcHandlerProfile.Instance()._CurrentPage;
					int lintEndPage = TcHandlerProfile.Instance()._TotalPages;

					// With only one page left, the current page is searched instead, which also
					// keeps the range search from dividing by zero.
					if(lintEndPage - lintStartPage > 0)
						tcBookSearch(lintStartPage, lintEndPage);
					else
						tcPageSearch();
					break;
				case "Till Current Page":
					int lintStart = TcHandlerProfile.Instance()._CurrentPage;

					// At or before the first page, only the current page is searched.
					if(lintStart > TcHandlerProfile.Instance()._FirstPage)
						tcBookSearch(TcHandlerProfile.Instance()._FirstPage, lintStart);
					else
						tcPageSearch();

					break;
			}
            // Shown after every run, including a stopped run or an option matching no case; the
            // count is the number of result entries, not pages.
            this.Invoke((MethodInvoker)delegate { MessageBox.Show("Search is complete. There are " + llstSearchResult.Items.Count + " items found", "Adaptive Viewer", MessageBoxButtons.OK); });
        }

		private void lbtnSearch_Click(object sender, System.EventArgs e)
		{
				// ---------------------------
				// Check the profile mode and inform
				// the user
				//----------------------------		

			if(!TcHandlerProfile.Instance()._IsWebContent) // normal local content
			{
				{
					// The button's text serves as the search state. "Search" starts a background
					// thread and turns into "Stop"; clicking "Stop" raises lbolStopSearch, which
					// the worker reads between pages. tcExitSearch later restores the text.
					if(lcmbSearch.Text.Trim() == "")
						MessageBox.Show("Empty Query!!! Please type a query to search", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					else
					{
						if(((Button) sender).Text == "Search")
						{
							lbtnSearch.Text = "Stop";
							lbolStopSearch=false;
							Thread objSearchThread = new Thread(new ThreadStart(tcSearch));
							// The query is added to the combo's list only once, so repeated
							// searches leave no duplicates.
							objSearchThread.Start();
							//add the text to the auto complete
							if(!lcmbSearch.Items.Contains(lcmbSearch.Text))
								lcmbSearch.Items.Add(lcmbSearch.Text);
						}
						else if(((Button) sender).Text == "Stop")
							lbolStopSearch=true;
					}
				}
			}
			else
			{
				MessageBox.Show("This version not support query searching in Online Profile", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);

			}

		}

        private void llstSearchResult_SelectedIndexChanged(object sender, System.EventArgs e)
        {
			if (llstSearchResult.SelectedItem == null)
				return;
			string str = llstSearchResult.SelectedItem.ToString();
			// An entry "3 : 17 : text" splits into "3 ", " 17 " and " text". Convert.ToInt32
			// accepts the surrounding spaces and returns 3. Text that itself contains ':' shows
			// only its part before that colon.
			string[] strTemp = str.Split(':');
			lblMesgInSearchpnl.Text = strTemp[2];
			try
			{
                // lbolSearchLoad is set before navigating so it is already true while the page
                // loads.
                lbolSearchLoad = true;
                TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(strTemp[0]));
			}
			catch(Exception ex)
			{
				MessageBox.Show("Error : " + ex.Message + "Invalid Number.\nID: 34", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}        
        }

        private void lcmbSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter acts exactly like clicking the button, so it either starts a search or stops
            // the one running.
            if(e.KeyCode == Keys.Enter) lbtnSearch.PerformClick();
        }
        #endregion

        private void lcmbIndex_TextChanged(object sender, System.EventArgs e)
        {
            // Reacts only while the combo has focus, so text placed by code, as in
            // llstIndex_MouseUp, doesn't move the list selection again.
            if(lcmbIndex.Focused)
            {
                string frmDate = lcmbIndex.Text.Trim().ToUpper();
                string str = "";
                if(frmDate != "")
                {
                    // Case-insensitive prefix match: typing "ap" selects the first item starting
                    // with "AP" and scrolls it to the top, no match clears the selection, and
                    // empty text leaves it as it was.
                    for(int i = 0; i < llstIndex.Items.Count; i ++)
                    {
                        str = llstIndex.Items[i].ToString().ToUpper();
                        if(str.StartsWith(frmDate))
                        {
                            llstIndex.SelectedItem = llstIndex.Items[i];
                            llstIndex.TopIndex = i;
                            return;
                        }
                    }
                    llstIndex.SelectedItem = null;
                }
            }
        }

        private void lpnlPageInIndex_Paint(object sender, PaintEventArgs e)
        {
            int wt = lpnlPageInIndex.Width;

            // Draw a rectangle.
            e.Graphics.FillRectangle(Brushes.LightGray, 0, 25, wt, 16);
        }

        private void llstIndex_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The list holds TcStoreListBoxItem entries, and their full text is copied into the
            // combo.
            if(llstIndex.Items.Count > 0 && llstIndex.SelectedItem != null)
                lcmbIndex.Text = ((TcStoreListBoxItem)llstIndex.SelectedItem).strFullText;
        }

        private void lcmbIndex_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Selects the first list item whose full text equals the chosen entry exactly, case
            // included.
            string str = lcmbIndex.SelectedItem.ToString();
            for (int i = 0; i<llstIndex.Items.Count;i++)
            {
                if(str == ((TcStoreListBoxItem)llstIndex.Items[i]).strFullText)
                {
                    llstIndex.SelectedItem = llstIndex.Items[i];
                    break;
                }
            }
        }
	}
}
