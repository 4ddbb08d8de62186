using System;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using Microsoft.Win32;

namespace ALVAZA
{
	public partial class TcMainViewer : System.Windows.Forms.Form
	{
		//Changes the Panel visibility according to mode for Mark Up
		public void tcSetControlMode(string tstrMode)
		{
			switch (tstrMode)
			{
				case "Close":
					lpnlOffMode.Visible			   =  true;
					ahlBtnViewPanel.Visible		   =  false;
					ahlBtnNewPanel.Visible		   =  false;
					lsaveBtnPanel.Visible		   =  true;
					panel7.Visible				   =  true;
					lSCPanel.Width				   =  72;
					lSCPanel.Visible			   =  false;
					panel1.Visible				   =  false;
					lbtnNoFrame.FlatStyle		   =  FlatStyle.Flat;
					lbtnTwoFrame.FlatStyle		   =  FlatStyle.Standard;
					lbtnThreeFrame.FlatStyle	   =  FlatStyle.Standard;
					lbtnHlNew.FlatStyle			   =  FlatStyle.Standard;
					lblCreator.Text				   =  "Close Mode";
					break;
				case "New":
					lpnlOffMode.Visible			   =  false;
					ahlBtnViewPanel.Visible		   =  false;
					ahlBtnNewPanel.Visible		   =  true;
					lsaveBtnPanel.Visible		   =  true;
					panel7.Visible				   =  true;
					lSCPanel.Width				   =  72;
					lSCPanel.Visible			   =  true;
					panel1.Visible				   =  true;
					lblCreator.Text				   =  "Untitled Markup";
					lbtnAnnotNew.FlatStyle		   =  FlatStyle.Standard;
					lbtnHlNew.FlatStyle			   =  FlatStyle.Standard;
					lbtnLinkNew.FlatStyle		   =  FlatStyle.Standard;
					break;
				case "View":
					lpnlOffMode.Visible			   =  false;
					ahlBtnViewPanel.Visible		   =  true;
					ahlBtnNewPanel.Visible		   =  false;
					lsaveBtnPanel.Visible		   =  false;
					panel7.Visible				   =  true;
					// View mode has no save buttons, so the shortcut panel narrows from 72 to 32
					// px.
					lSCPanel.Width				   =  32;
					lSCPanel.Visible			   =  true;
					panel1.Visible				   =  true;
					lblCreator.Text				   =  "Author: " + TcHandlerAnnotater.Instance()._Author + "\r\nName: " + TcHandlerAnnotater.Instance()._CurrentMarkupName;
					lchkAnnot.Checked			   =  true;
					lchkHl.Checked				   =  true;
					lchkLink.Checked			   =  true;
					break;

				case "Edit":
					lpnlOffMode.Visible			   =  false;
					ahlBtnViewPanel.Visible		   =  false;
					ahlBtnNewPanel.Visible		   =  true;
					lsaveBtnPanel.Visible		   =  true;
					panel7.Visible				   =  true;
					lSCPanel.Width				   =  72;
					lSCPanel.Visible			   =  true;
					panel1.Visible				   =  true;
					lblCreator.Text				   =  "Author: " + TcHandlerAnnotater.Instance()._Author + "\r\nName: " + TcHandlerAnnotater.Instance()._CurrentMarkupName;
					lbtnAnnotNew.FlatStyle		   =  FlatStyle.Standard;
					lbtnHlNew.FlatStyle			   =  FlatStyle.Standard;
					lbtnLinkNew.FlatStyle		   =  FlatStyle.Standard;
					break;
				default:
					break;
			} 
			// Every mode change hides the colour palette and resets the cursor to normal, so no
			// pending markup tool carries over into the next mode.
			colorPallet.Visible				       =  false;
			lobjHtmlViewer.tcSetCursor("normal");
		}


		#region Mark Up Interface Functions

		private void lcmbMarkup_SelectedIndexChanged(object sender, System.EventArgs e) 
		{
			switch (lcmbMarkup.Text)
			{
				case "Close":
					tcSetMarkupMode("Close");
					break;

				case "New":
					tcSetMarkupMode("New");
					break;

				case "Open":
					// The "Open" entry in the combo opens existing markup in Edit mode.
					tcSetMarkupMode("Edit");
					break;

				case "Import":
					tcSetMarkupMode("Import");
					break;
			}
		}


		//this function is used to create label for the index page links(big links that look like buttons)
		private System.Windows.Forms.LinkLabel GetLinkLblForIndexPages()
		{
			System.Windows.Forms.LinkLabel mylinkLabel = new System.Windows.Forms.LinkLabel();
			mylinkLabel.BackColor  =  System.Drawing.Color.White;
			mylinkLabel.LinkBehavior  =  System.Windows.Forms.LinkBehavior.NeverUnderline;
			mylinkLabel.BorderStyle  =  System.Windows.Forms.BorderStyle.FixedSingle;
			mylinkLabel.LinkColor  =  System.Drawing.Color.FromArgb(64,0,64);
			mylinkLabel.Name  =  "linkLabel";
			mylinkLabel.Size  =  new System.Drawing.Size(25,25);
			mylinkLabel.TextAlign  =  System.Drawing.ContentAlignment.MiddleCenter;
			mylinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(mylinkLabel_LinkClicked);
			return mylinkLabel;
		}

		private void mylinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			//should get the page number from the caption, take the index_text add page numbers to the list so that the page name will appear
			int linkPgNo = Convert.ToInt32(((LinkLabel)(sender)).Text.Trim());

			//goto specifed page in the browser
			TcManagerNavigation.Instance().tcGotoPage(linkPgNo);
			if(lcmbIndex.Items.Contains((llstIndex.SelectedItem as TcStoreListBoxItem).strFullText)== false)lcmbIndex.Items.Add((llstIndex.SelectedItem as TcStoreListBoxItem).strFullText);
		}

		//tcAddPageList : Function to load the page list in the index page
		private void tcAddPageList(string page, int id)
		{
			System.Windows.Forms.LinkLabel luLinkLabel = this.GetLinkLblForIndexPages();
			int x;
			if(id!=0) x = (5 * id) + 5;
			else x=5;
			// Link k is placed at x = 30*k + 5: k=0 gives 5, k=1 gives 35, k=2 gives 65. This
			// matches the 25 px size plus a 5 px gap.
			luLinkLabel.Location  =	 new System.Drawing.Point(x + (id * 25), 0);
			luLinkLabel.Text	  =  page;
			lpnlPageListInIndex.Controls.Add(luLinkLabel);
		}


		//lstIndex_SelectedIndexChanged : Function triggered when an item in the index page is selected
		private void lstIndex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lpnlPageListInIndex.Controls.Clear();
			if(llstIndex.SelectedItem!=null)
			{
				toolTip1.SetToolTip(llstIndex,llstIndex.SelectedItem.ToString());
				string aPage = (llstIndex.SelectedItem as TcStoreListBoxItem).strPageList;
				if(aPage!="")
				{
					string[] pageNoArr;
					int n, k;
					pageNoArr  =  aPage.Split(new char[] {','});
					n  =  pageNoArr.Length;
					// The loop stops at n-1, so the last split piece is never shown. This means
					// the page list is expected to end with a trailing comma: "3,7,12," splits
					// into four pieces, and three links are added.
					for(k = 0; k < n-1; k = k + 1)
					{
						this.tcAddPageList(pageNoArr[k].ToString(),k);
					}
					// Each link is 25 px wide with a 5 px gap, so for the example above the panel
					// becomes 30*3+5 = 95 px wide.
					lpnlPageListInIndex.Width  =  30*(n - 1) + 5;
				}
			}
		}
	

		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is loaded only once, on the first switch to the Index tab, while
			// lArIndexInfo is still null. The load runs on a separate thread.
			if(tabControl.SelectedTab.Text.Trim()  ==  "Index"&& lArIndexInfo  ==  null)
			{
				System.Threading.Thread myFillIndex = new System.Threading.Thread(new System.Threading.ThreadStart(tcFillIndexInfo));
				myFillIndex.Start();
			}
		}

		//Function To access methods in index handler
		private void tcFillIndexInfo()
		{
			TcHandlerIndex objIndexHandler = new TcHandlerIndex();
			// The list box belongs to the UI thread, so it is filled there.
			this.Invoke((MethodInvoker)delegate { objIndexHandler.tcRetrieveIndex(llstIndex); });
			objIndexHandler = null;
		}

		//tcAddItemsToList : This is getting a string which has indexed entries, and parsing it to add TcListBoxItems
		private void tcAddItemsToList(ArrayList tArrayItems)
		{
			string aStrLine;
			TcStoreListBoxItem objlstItem;
			string[] tArray;

			foreach (string adLineObj in tArrayItems)
			{
				objlstItem  =  new TcStoreListBoxItem();
				aStrLine  =  adLineObj.ToString();
				// Each entry must be "display:full:pages". An entry with fewer than two colons
				// throws IndexOutOfRange, and any text after a third colon is dropped.
				tArray  =  aStrLine.Split(new Char[] {':'});
				objlstItem.strDisplayText  =  tArray[0];
				objlstItem.strFullText  =  tArray[1];
				objlstItem.strPageList  =  tArray[2];
				llstIndex.Items.Add(objlstItem);
			}
		}




		//this BookMark will reload all the current bookmarks when dropped down by clearing earlier items and loading new.
		private void lcmbBookmarks_DropDown(object sender, System.EventArgs e)
		{
			lcmbBookmarks.Items.Clear();
			lcmbBookmarks.Items.AddRange(TcHandlerBookMarks.Instance().tcGetCurrentBookMarks());
		}

		#endregion




		//close dialog when user exits adaptive viewer, ensures that markup is saved
		private void TcMainViewer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (TcManagerOperation._StatusActive)
				{
					// The save prompt appears only when there are unsaved markup changes, which
					// the enabled Save button signals. Cancel, or a save that fails, keeps the
					// window open.
					if (btnSave.Enabled)
					{
						DialogResult result = new DialogResult();
						result = MessageBox.Show("Do you want to save the changes to this markup before close?","Adaptive Viewer", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
						// Choosing No closes the log and returns early, so the mode 4 status save
						// below is skipped on this path.
						if (result == DialogResult.No)
						{
							TcHandlerLog.Instance().tcCloseLog();
							return;
						}
						else
						{
							if (result == DialogResult.Yes)
							{
								if(TcHandlerAnnotater.Instance().tcSave())
								{
									tcDoSaveAnimate();
								}
								else
								{
									e.Cancel = true;
								}
							}
							else
								e.Cancel = true;
						}
					}
					// Status is saved on close only when the general status mode is 4.
					if(TcHandlerStatus.Instance()._GeneralStatus._Mode == TcStartupStates.OPENLASTVISITED)
						TcHandlerStatus.Instance().tcSave();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error Closing Application \n" + ex.Message);
			}
		}

		private void lbtnHideTree_Click_1(object sender, System.EventArgs e)
		{
			if(tabPanel.Width > 0)
			{
				tabPanel.Width  =  0;
				lbtnHideTree.Image  =  llstTOCicons.Images[1];
			}
			else
			{
				tabPanel.Width  =  180;
				lbtnHideTree.Image  =  llstTOCicons.Images[0];
			}
		}

		private void htmlViewerPanel_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Page 0 means no book page is loaded yet, so clicks are ignored until one is.
			if (TcHandlerProfile.Instance()._CurrentPage != 0)
			{
				colorPallet.Visible = false;
				lcmbBookmarks.Text = ">>Select Book Mark<<";
				lcmbSupplements.Text = ">>Select Supplement<<";
				TcHandlerResLinker.Instance().tcRemoveItemListPanels();
				if (e.Button == MouseButtons.Left)
				{
				}
			}
		}

		//This function is used to enable/disable icons when it pop up.
		public void TcSetContextMenu()
		{
			GoToFirst.Enabled = true;
			GoToLast.Enabled  = true;
			GoToNext.Enabled = true;
			GoToPrv.Enabled = true;
      
			// The back and forward entries are enabled only while the navigation history stacks
			// hold entries.
			if(TcManagerNavigation.Instance()._PrvStkCount > 0)PreviousView.Enabled = true;
			else PreviousView.Enabled = false;
			if(TcManagerNavigation.Instance()._NxtStkCount > 0)NextView.Enabled = true;
			else NextView.Enabled = false;
			if(TcHandlerProfile.Instance()._CurrentPage == 1)
			{
				GoToFirst.Enabled = false;
				GoToPrv.Enabled = false;
			}
			if(TcHandlerProfile.Instance()._CurrentPage == TcHandlerProfile.Instance()._TotalPages)
			{
				GoToLast.Enabled = false;
				GoToNext.Enabled = false;
			}

      
			// Search is offered only when the current HTML selection is text.
			if(lobjHtmlViewer.HTMLDocument.selection.type == "Text")
				Search.Enabled = true;   
			else
				Search.Enabled = false;

			// The tree counts as visible only when it is wider than 5 px, so a width of 0 means
			// hidden.
			if(tabPanel.Width > 5)
				treeViewMenu.Checked = true;
			else
				treeViewMenu.Checked = false;
		}

		private void ltrvTOC_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{

				MenuItem menuItem1 = new MenuItem("Hide tree view", new EventHandler(hideTreeView));
				MenuItem menuItem2 = new MenuItem("Shrink all nodes", new EventHandler(collapseTreeView));
				MenuItem menuItem3 = new MenuItem("Expand all nodes", new EventHandler(expandTreeView));     
				ContextMenu contextMenu1 = new ContextMenu();
				contextMenu1.MenuItems.Add(menuItem1);
				contextMenu1.MenuItems.Add(menuItem2);
				contextMenu1.MenuItems.Add(menuItem3);
				ltrvTOC.ContextMenu = contextMenu1;

				System.Drawing.Point cursorLocation = new Point(e.X, e.Y);
			}
		}

		private void hideTreeView(object sender, EventArgs e)
		{
			tabPanel.Size = new Size(0, tabPanel.Size.Height);
		}

		private void collapseTreeView(object sender, EventArgs e)
		{
			if(tabControl.SelectedTab.Name == "tabPageTreeView")
				ltrvTOC.CollapseAll();
		}

		private void expandTreeView(object sender, EventArgs e)
		{
			
			if(tabControl.SelectedTab.Name == "tabPageTreeView")
				ltrvTOC.ExpandAll();
		}

		private void goFirst(object sender, EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoFirstPage();
		}

		private void goLast(object sender, EventArgs e)
		{
			 TcManagerNavigation.Instance().tcGotoLastPage();
		}

		// Refresh the HTML page.
		private void Refresh_Click(object sender, EventArgs e)
		{
			lobjHtmlViewer.browserComp.Refresh();
		}

		// Visible/unvisible  for the Tool bar.
		private void ShowTool_Click(object sender, EventArgs e)
		{
			if (ShowTool.Checked)
			{
				ShowTool.Checked=false;
				lbolShowTool=false;
			}
			else 
			{
				lbolShowTool=true;
				ShowTool.Checked=true;
			}
		}


		// Visible or unvisible the Tree View Part.
		private void treeViewMenu_Click(object sender, EventArgs e)
		{
			
			if(tabPanel.Width > 5)
			{
				tabPanel.Width = 0;
				treeViewMenu.Checked = false;
			}
			else
			{
				tabPanel.Width = 200;
				treeViewMenu.Checked = true;
			}

		}

		// Calls the print methods
		private void lobjMenuPrintWith_Click(object sender, System.EventArgs e)
		{
			printWithM(sender, e);
		}

		// calls the print methods
		private void lobjMenuWithout_Click(object sender, System.EventArgs e)
		{
			printWithoutM(sender, e);
		}

		// issues an message : you are not allowed to print this page
		private void printWithM(object sender, System.EventArgs e)
		{
			MessageBox.Show("You are not allowed to print these contents", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		// checks for the Full Version and calls the print procedure if Full version is installed
		private void printWithoutM(object sender, System.EventArgs e)
		{
			// Printing is refused in both branches. Only the message differs, depending on whether
			// a "Contents" folder exists under the working directory.
			if (Directory.Exists("Contents"))
			{
				printWithM(sender, e);
			}
			else
			{
				MessageBox.Show("Printing is allowed in the full version of installation only", "Adaptive Viewer", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		// Left click on the save button opens a context menu with two options(save and save as)
		private void lbtnSaveOpt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{
				MenuItem menuItem1 = new MenuItem("Save", new EventHandler(save));
				MenuItem menuItem2 = new MenuItem("Save As...", new EventHandler(saveAs));     
				ContextMenu contextMenu1 = new ContextMenu();
				contextMenu1.MenuItems.Add(menuItem1);
				contextMenu1.MenuItems.Add(menuItem2);
				lbtnSaveOpt.ContextMenu = contextMenu1;

				// Show the context menu near the button.

				System.Drawing.Point cursorLocation = new Point(lbtnSaveOpt.Location.X-100, lbtnSaveOpt.Location.Y-50);

				// "Save" is greyed out unless there are unsaved changes, while "Save As" is always
				// available.
				if(!btnSave.Enabled)
					menuItem1.Enabled = false;
				else
					menuItem1.Enabled = true;

				lbtnSaveOpt.ContextMenu.Show(lbtnSaveOpt, cursorLocation);

			}
			else lbtnSaveOpt.ContextMenu  =  null;
		}

		// Left click on the note button opens a context menu with the export option
		private void lbtnNoteOpt_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if (e.Button == MouseButtons.Left)
			{
				MenuItem menuItem1 = new MenuItem("Export All Notes to Desktop as a RTF", new EventHandler(Export));
				ContextMenu contextMenu1 = new ContextMenu();
				contextMenu1.MenuItems.Add(menuItem1);
				lbtnNoteOpt.ContextMenu = contextMenu1;

				// Show the context menu near the button.

				System.Drawing.Point cursorLocation = new Point(lbtnNoteOpt.Location.X-100, lbtnNoteOpt.Location.Y-30);

				lbtnNoteOpt.ContextMenu.Show(lbtnNoteOpt, cursorLocation);

			}
			else 
			{
				lbtnNoteOpt.ContextMenu  =  null;
			}
		}

		//TcTreeNodeSetBkColor(int tintPgNo): Sets the background color for nodes in the treeview.
		public void tcTreeNodeSetBkColor(int tintPgNo)
		{
			foreach (TreeNode lNd in ltrvTOC.Nodes)
			{
				if(lNd.Text == TcHandlerProfile.Instance()._CurrentChapterName)
				{
					ltrvNodeChapter.BackColor = ltrvTOC.BackColor;
					lNd.BackColor  =  System.Drawing.Color.LightGray;
					ltrvNodeChapter  =  lNd;
					//This displayes the subchapter names only for the chapter (when chapter is expanded)
					if(!lNd.IsExpanded)
					{
						ltrvNodeSubChapter.BackColor = ltrvTOC.BackColor;
						return;
					}
				}
				foreach (TreeNode lSubNd in lNd.Nodes)
				{
					ltrvNodeSubChapter.BackColor = ltrvTOC.BackColor;
					if(lSubNd.Text == TcHandlerProfile.Instance()._CurrentSubChapterName)
					{
						lSubNd.BackColor  =  System.Drawing.Color.LightGray;
						ltrvNodeSubChapter  =  lSubNd;
						return;
					}
				}
			}
		}




		#region Frames Implementation
		private void lbtnNoFrame_Click(object sender, System.EventArgs e)
		{
			if(lbtnNoFrame.FlatStyle != FlatStyle.Flat)
			{
				//to avoid multiple clicks
				lbtnThreeFrame.Enabled  =  false;
				lbtnTwoFrame.Enabled  =  false;
				lbtnNoFrame.Enabled  =  false;
				lbtnNoFrame.FlatStyle = FlatStyle.Flat;
				lbtnTwoFrame.FlatStyle = FlatStyle.Standard;
				lbtnThreeFrame.FlatStyle = FlatStyle.Standard;
				// lstrFrame holds "1", "2" or "3", one for each frame layout.
				lstrFrame = "1"; //1 means commb only
				TcManagerNavigation.Instance().tcGotoPage(TcHandlerProfile.Instance()._CurrentPage);
			}
      else TcManagerNavigation.Instance().tcGotoPage(TcHandlerProfile.Instance()._CurrentPage);
		}

		private void lbtnTwoFrame_Click(object sender, System.EventArgs e)
		{
			if(lbtnTwoFrame.FlatStyle != FlatStyle.Flat)
			{
				//to avoid multiple clicks
				lbtnThreeFrame.Enabled  =  false;
				lbtnTwoFrame.Enabled  =  false;
				lbtnNoFrame.Enabled  =  false;
				lbtnNoFrame.FlatStyle = FlatStyle.Standard;
				lbtnTwoFrame.FlatStyle = FlatStyle.Flat;
				lbtnThreeFrame.FlatStyle = FlatStyle.Standard;
				lstrFrame = "2"; //load frame with 2 browsers			
				System.Threading.Thread frame2Thread = new System.Threading.Thread(new System.Threading.ThreadStart(TcLoadFrameTwo));
				frame2Thread.Start();
			}
		}

		private void lbtnThreeFrame_Click(object sender, System.EventArgs e)
		{
			if(lbtnThreeFrame.FlatStyle != FlatStyle.Flat)
			{
				//to avoid multiple clicks
				lbtnThreeFrame.Enabled  =  false;
				lbtnTwoFrame.Enabled  =  false;
				lbtnNoFrame.Enabled  =  false;
				lbtnNoFrame.FlatStyle = FlatStyle.Standard;
				lbtnTwoFrame.FlatStyle = FlatStyle.Standard;
				lbtnThreeFrame.FlatStyle = FlatStyle.Flat;
				lstrFrame = "3";
				System.Threading.Thread frame3Thread = new System.Threading.Thread(new System.Threading.ThreadStart(TcLoadFrameThree));
				frame3Thread.Start();
			}
		}

		/// <summary>
		/// will be called by a thread
		/// </summary>
		private void TcLoadFrameTwo()
		{
			try
			{
				object URL = "file:\\" + Environment.CurrentDirectory + "\\Abhtml\\frame2.htm" ;
				object Empty = 0;
				object noHeader = "";
				// The browser, the page and the message box belong to the UI thread, so this
				// thread hands them to it and only waits.
				this.Invoke((MethodInvoker)delegate { lobjHtmlViewer.browserComp.Navigate2(ref URL, ref Empty, ref Empty, ref noHeader, ref noHeader); });
				//blocking any other operation on this document while it doesn't complete and give navigated completed signal.
				while(!lobjHtmlViewer.lbolNavigated)
					lobjHtmlViewer.lbolNavigated  =  false;
				Thread.Sleep(500);
				//reload the current page as frame reloaded will goto page 1 default
				this.Invoke((MethodInvoker)delegate { TcManagerNavigation.Instance().tcGotoPage(TcHandlerProfile.Instance()._CurrentPage); });
			}
			catch (Exception nvgtnExcp)
			{
				this.Invoke((MethodInvoker)delegate { MessageBox.Show("Error : " + nvgtnExcp.Message + "\nID: 029", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error); });
				// On failure the layout falls back to the single-frame value, but the buttons
				// disabled by the click handler are not re-enabled here.
				lstrFrame = "1";
			}
		}

		/// <summary>
		/// will be called by a thread
		/// </summary>
		private void TcLoadFrameThree()
		{
			try
			{
				object URL = "file:\\" + Environment.CurrentDirectory + "\\Abhtml\\frame3.htm" ;
				object Empty = 0;
				object noHeader = "";
				// As in TcLoadFrameTwo, the UI thread navigates, loads the page and shows the message.
				this.Invoke((MethodInvoker)delegate { lobjHtmlViewer.browserComp.Navigate2(ref URL, ref Empty, ref Empty, ref noHeader, ref noHeader); });
				//blocking any other operation on this document while it doesn't complete and give navigated completed signal.
				while(!lobjHtmlViewer.lbolNavigated)
					lobjHtmlViewer.lbolNavigated  =  false;
				Thread.Sleep(500);
				//reload the current page as frame reloaded will goto page 1 default
				this.Invoke((MethodInvoker)delegate { TcManagerNavigation.Instance().tcGotoPage(TcHandlerProfile.Instance()._CurrentPage); });
			}
			catch (Exception nvgtnExcp)
			{
				this.Invoke((MethodInvoker)delegate { MessageBox.Show("Error : " + nvgtnExcp.Message + "\nID: 030", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error); });
				lstrFrame = "1";
			}
		}

		#endregion

    //tcSearchInFile : Function to search in a file and record the match
    private void tcSearchInFile(string tstrFile, string txt, int pageNo)
    {
      try
      {
        string str = "";
        int lineNo = 1;
        int cntr = 0;

        // The query is matched as plain text: characters such as '.' or '(' stand for themselves.
        lRegex = new Regex(Regex.Escape(txt), RegexOptions.IgnoreCase);

        // The reader is kept in a field so the caller's finally block can close it. The reader of
        // the previous page is closed before the next one is opened.
        if(lobjSearchFileReader != null)
          lobjSearchFileReader.Close();
        lobjSearchFileReader  =  new StreamReader(tstrFile);
        lobjFileName  =  tstrFile;
        bool bodyFlag  =  false;
        string line  =  lobjSearchFileReader.ReadLine();
        while(line!=null)
        {
          // Lines are only searched after the line holding the closing head tag, so titles and
          // scripts in the head never match. IndexOf must be greater than 0, so a tag that starts
          // the line at column 0 does not switch searching on.
          if(line.IndexOf("/head>") > 0)
            bodyFlag = true;
          if(bodyFlag)
          {
            line = tcCleantheLine(line);
            if(line.Trim()!="")
            {
              cntr++;
              if(lRegex.IsMatch(line))
              {
                if(line.Trim(new char[]{'"'})!="")
                {
                  // Each hit is recorded as "page : counter : text...", where the counter is the
                  // number of non-empty cleaned body lines read so far on this page, not the raw
                  // file line. For example, the third non-empty body line on page 12 gives "12 : 3
                  // : matched text...".
                  str = pageNo + " : " + cntr + " : " + line.TrimStart(new char[]{' '}) + "...";
                  if(str != "")
                    this.Invoke((MethodInvoker)delegate { llstSearchResult.Items.Add(str); });
                }
              }
            }
          }

          line  =  lobjSearchFileReader.ReadLine();
          lineNo = lineNo + 1;
        } //end of while(line!=null)
      }
      catch(Exception)
      {
        MessageBox.Show("Error Search in the file. Please contact System verdors.\nID: 431", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    public string tcCleantheLine(string line)
    {
      int start = 0;
      int end = 0;
      int num = line.IndexOf(">");

      // Each time a '>' is found, the tag from the last '<' up to it is replaced by one space and
      // the scan restarts at index 0. This repeats until no complete tag is left, so the work
      // grows with the number of tags on the line.
      for(int i = 0; i<line.Length; i++)
      {
        if(line[i] == '<')
        {
          readText = false;
          start = i;
        }
        if(line[i] == '>')
        {
          end = i;
          if(!readText)
            line = line.Remove(start, end-start+1);
          else
            line = line.Remove(start, end-start+1);
          line  =  line.Insert(start, " ");
          start = end = 0;
          // Setting -1 makes the loop's i++ start the rescan at index 0 of the shortened line.
          i = -1;
          readText = true;
        }
      }
      // A '<' with no closing '>' on the same line means the rest of the line is an unfinished
      // tag, so everything from that '<' onward is dropped.
      if(!readText)
      {
        line  =  line.Remove(start, line.Length-start);
      }

      // "&nbsp;" is removed without leaving a space, so words joined by it run together in the
      // cleaned text.
      line = line.Replace("&nbsp;", "");
      line = line.Trim(new char[]{' '});

      return line;
    }

		private void tcExitSearch()
		{
      // The search runs on a worker thread; the controls are changed on the UI thread.
      this.Invoke((MethodInvoker)delegate
      {
        lbtnSearch.Text = "Search";
        // Subtracting Maximum always brings the bar back to its minimum, whatever the step count.
        lprgbarSearch.Increment(-lprgbarSearch.Maximum);
      });
		}

    private void tcBookSearch()
    {
      this.Invoke((MethodInvoker)delegate { lstrTextToSearch = lcmbSearch.Text.Trim(); });
      int end = TcHandlerProfile.Instance()._TotalPages;

      try
      {
        this.Invoke((MethodInvoker)delegate
        {
          lprgbarSearch.Step = 1;
          // Adding -total resets the bar toward its minimum before counting up one step per page.
          // This assumes the bar's range was sized to the page count elsewhere.
          lprgbarSearch.Increment(-end);
          llstSearchResult.Items.Clear();
          lblMesgInSearchpnl.Text="";
        });
        for(int j = 1; j <= end; j++)
        {
          // The stop flag is only checked between pages, so a stop request takes effect after the
          // current file has been fully searched.
          if(lbolStopSearch)
          {
            tcExitSearch();
            return;
          }
          tcSearchInFile(TcHandlerProfile.Instance().tcGetFilePath(j), lstrTextToSearch, j);
          this.Invoke((MethodInvoker)delegate { lprgbarSearch.PerformStep(); });
        }
      }
      catch(Exception ex)
      {
        MessageBox.Show(ex.Message + "\nID: 31", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
        if(lobjSearchFileReader != null)
          lobjSearchFileReader.Close();
      }
      tcExitSearch();
    }

    private void tcBookSearch(int start, int end)
    {
      this.Invoke((MethodInvoker)delegate { lstrTextToSearch = lcmbSearch.Text; });
      try
      {
        // Step is worked out so that covering the range fills the bar. With Maximum 100 and pages
        // 5..9, the step is 100/4 = 25. Because the loop is inclusive, it runs five steps, so the
        // bar is clamped at its maximum. Math.Max keeps the divisor at least 1 when start equals
        // end.
        this.Invoke((MethodInvoker)delegate
        {
          lprgbarSearch.Step = lprgbarSearch.Maximum / Math.Max(end-start, 1);
          lprgbarSearch.Increment(-lprgbarSearch.Maximum);
          llstSearchResult.Items.Clear();
          lblMesgInSearchpnl.Text="";
        });
        for(int j = start; j <= end; j++)
        {
          if(lbolStopSearch)
          {
            tcExitSearch();
            return;
          }
          tcSearchInFile(TcHandlerProfile.Instance().tcGetFilePath(j), lstrTextToSearch, j);
          this.Invoke((MethodInvoker)delegate { lprgbarSearch.PerformStep(); });
        }
      }
      catch(Exception ex)
      {
        MessageBox.Show(ex.Message + "\nID: 32", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      finally
      {
          if(lobjSearchFileReader != null)
              lobjSearchFileReader.Close();
      }
      tcExitSearch();
    }
	}
}
