/*
 * Handles the main viewer form's side panels: text search, the index list, table-of-contents
 * editing, review sheets, supplements and the page navigation buttons. The Search button starts a
 * worker thread that runs tcSearch, which reads the chosen scope and either searches the current
 * page itself or hands a page range to tcBookSearch. Results land in llstSearchResult, and picking
 * one jumps to that page. Double-clicking the table of contents turns on admin mode; the up and
 * down buttons then reorder sibling nodes using lnodCurrent and lintSelectedIndex, and Save writes
 * the tree to the manifest. The worker and the UI share lbolStopSearch, lstrTextToSearch and the
 * result list.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using AxSHDocVw;
using Microsoft.Ink;
using mshtml;
using ICSharpCode.SharpZipLib.Zip;


namespace ALVAZA
{
	public partial class TcMainViewer : System.Windows.Forms.Form
	{
		#region Search Tab
		/// <summary>
		/// Searches only the current page. It clears the old results and resets the progress bar,
		/// quits early if Stop was already pressed, and fills the bar once the page is searched.
		/// </summary>
		private void tcPageSearch() 
		{
			// The search runs on a worker thread; the controls are read and changed on the UI thread.
			this.Invoke((MethodInvoker)delegate { lstrTextToSearch = lcmbSearch.Text; });
			try
			{
				this.Invoke((MethodInvoker)delegate
				{
					lprgbarSearch.Step=1;
					// Incrementing by minus Maximum pulls the bar back to its minimum, since
					// Increment keeps the value within Minimum and Maximum.
					lprgbarSearch.Increment(-(lprgbarSearch.Maximum));
					llstSearchResult.Items.Clear();
					lblMesgInSearchpnl.Text = "";
				});
				// A Stop click that lands before the page search starts skips the search but still
				// runs tcExitSearch.
				if(lbolStopSearch)
				{
					tcExitSearch();
					return;
				}

				int lintPageNumber = TcHandlerProfile.Instance()._CurrentPage;
				tcSearchInFile(TcHandlerProfile.Instance().tcGetFilePath(lintPageNumber), lstrTextToSearch, lintPageNumber);
				this.Invoke((MethodInvoker)delegate { lprgbarSearch.Increment(lprgbarSearch.Maximum); });
			}
			catch(Exception exc)
			{
				MessageBox.Show(exc.Message + "\nID: 33", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// The reader used for the page is closed even when the search throws, so the file
				// is not left open.
				if(lobjSearchFileReader != null)
					lobjSearchFileReader.Close();
			}
			tcExitSearch();			
		}

		/// <summary>
		/// Reads the scope from lcmbSearchOption on the UI thread and dispatches to a page or range
		/// search. It reports the final result count whether or not the search was stopped.
		/// </summary>
		private void tcSearch() 
		{
			string lstrOption = "";
			// When this runs on the UI thread, as it does from the context menu, Invoke runs the
			// delegate directly.
			this.Invoke((MethodInvoker)delegate { lstrOption = lcmbSearchOption.SelectedItem.ToString(); });
			switch(lstrOption)
			{
				case "Whole Book":
					tcBookSearch();
					break;
				case "Current Page":
					
					tcPageSearch();
					break;
				// Searches from the current page to the last one. For example, current page 5 of
				// 10 searches 5 to 10, while current page 10 of 10 leaves nothing after it, so
				// only that page is searched.
				case "From Current Page":
					int lintPageNumberCp_Fcp = TcHandlerProfile.Instance()._CurrentPage;
					int lintTotPage_Fcp = TcHandlerProfile.Instance()._TotalPages;
					if(lintTotPage_Fcp - lintPageNumberCp_Fcp > 0)
						tcBookSearch(lintPageNumberCp_Fcp,lintTotPage_Fcp);
					else
						tcPageSearch();
					break;
				// Searches from the first page up to the current one. When the current page is
				// already the first, only that page is searched.
				case "Till Current Page":
					int lintPageNumberCp_Tcp = TcHandlerProfile.Instance()._CurrentPage;
					if(lintPageNumberCp_Tcp > TcHandlerProfile.Instance()._FirstPage)
						tcBookSearch(TcHandlerProfile.Instance()._FirstPage, lintPageNumberCp_Tcp);
					else
						tcPageSearch();
					break;

				
			}
			this.Invoke((MethodInvoker)delegate { MessageBox.Show("Search is complete. There are " + llstSearchResult.Items.Count + " items found", "Adaptive Viewer", MessageBoxButtons.OK); });
		}

		/// <summary>
		/// One button both starts and stops a search, and its caption decides which. Starting sets
		/// the caption to Stop and clears the stop flag before the thread begins. Stopping only
		/// raises the flag for the running search to notice.
		/// </summary>
		private void lbtnSearch_Click(object sender, System.EventArgs e)
		{
			if(!TcHandlerProfile.Instance()._IsWebContent)
			{
				if(lcmbSearch.Text.Trim() =="")
				{
					MessageBox.Show("Empty Query!!! Please type a query to search", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
				else if(((Button)sender).Text == "Search")
				{
					lbtnSearch.Text = "Stop";
					lbolStopSearch = false;
					Thread lobjSearchThread = new Thread(new ThreadStart(tcSearch));
					lobjSearchThread.Start();
					// Each distinct query is added once to the combo box history.
					if(!lcmbSearch.Items.Contains(lcmbSearch.Text))
						lcmbSearch.Items.Add(lcmbSearch.Text);
				}
				else if(((Button)sender).Text == "Stop")
				{
					lbolStopSearch = true;
				}
			}
			else
				MessageBox.Show("This version not support query searching in Online Profile", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			
		}

		/// <summary>
		/// A result line is split on colons: field 0 is the page id passed to navigation and field
		/// 2 is shown in the label. For example, "12:x:34" shows 34 and goes to page 12. A line
		/// with fewer than three fields throws before the try block.
		/// </summary>
		private void llstSearchResult_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lstrPageText = llstSearchResult.SelectedItem.ToString();
			string[] larrPageInfo = lstrPageText.Split(new char[]{':'});
			lblMesgInSearchpnl.Text = larrPageInfo[2] ;//pageNumber
			try
			{
				// This flag is set before navigating so the page load can tell it came from a
				// search result.
				lbolSearchLoad = true;
				TcManagerNavigation.Instance().tcGotoPage(System.Convert.ToInt32(larrPageInfo[0])); //pageId
			}
			catch(Exception exc)
			{
				MessageBox.Show("Error : " + exc.Message + "Invalid Number.\nID: 34", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
		}
		
		/// <summary>
		/// Enter acts like a button click, so it stops a running search as well as starting one.
		/// </summary>
		private void lcmbSearch_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter) 
				lbtnSearch.PerformClick();
		}
		#endregion
		
		#region Index Tab
				
		/// <summary>
		/// Works only while the combo box has focus, so code that sets its text, such as
		/// llstIndex_MouseUp, does not start a lookup. It does a case-insensitive prefix match,
		/// selects the first matching entry and scrolls it to the top. When nothing matches it
		/// clears the selection, and empty text leaves the selection alone.
		/// </summary>
		private void lcmbIndex_TextChanged(object sender, System.EventArgs e)
		{
			if(lcmbIndex.Focused)
			{
				string lstrText = lcmbIndex.Text.Trim().ToUpper();
				string lstrItemText = "";
				if(lstrText != "")
				{
					for(int i=0;i<llstIndex.Items.Count;i++)
					{
						lstrItemText = llstIndex.Items[i].ToString().ToUpper();
						if(lstrItemText.StartsWith(lstrText))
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

		private void lpnlPageInIndex_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int lintWidth = lpnlPageInIndex.Width;
			// Draws a light gray band 16 pixels tall at y 25 across the whole panel width.
			e.Graphics.FillRectangle(Brushes.LightGray,0,25, lintWidth, 16);
			
		}

		/// <summary>
		/// Copies the full text of the chosen entry into the combo box. The cast expects each index
		/// item to be a TcStoreListBoxItem.
		/// </summary>
		private void llstIndex_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(llstIndex.Items.Count>0 && llstIndex.SelectedItem != null)
				lcmbIndex.Text = ((TcStoreListBoxItem)llstIndex.SelectedItem).strFullText;
		}		

		/// <summary>
		/// Selects the first index entry whose full text equals the chosen combo item exactly. If
		/// none matches, the current selection stays.
		/// </summary>
		private void lcmbIndex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
			string lstrSelItemFullText = lcmbIndex.SelectedItem.ToString();
			
			for(int i=0;i<llstIndex.Items.Count;i++)
			{
				if(lstrSelItemFullText == ((TcStoreListBoxItem)llstIndex.Items[i]).strFullText)
				{
					llstIndex.SelectedItem = llstIndex.Items[i];
					break;
				}
			}
			
		}
		#endregion
		#region supplement

		/// <summary>
		/// Keeps splitter2 shown or hidden along with the supplement panel.
		/// </summary>
		private void lpnlSupPad_VisibleChanged(object sender, EventArgs e)
		{
			if(((Panel)sender).Visible)
				splitter2.Visible = true;
				
			else
				splitter2.Visible = false;
		}
		#endregion
		#region Bottom

		/// <summary>
		/// Keeps splitter1 shown or hidden along with the bottom panel.
		/// </summary>
		private void lpnlBottom_VisibleChanged(object sender, EventArgs e)
		{
			if(((Panel)sender).Visible)
				splitter1.Visible = true;
				 
			else
				splitter1.Visible = false;
		}

		
		#endregion
		//Navigation Bar Events
		
		private void lbtnLastPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoLastPage();
		}

		private void lbtnFirstPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoFirstPage();
		}

		/// <summary>
		/// Previous and Next move by view through tcGotoPreviousView and tcGotoNextView, unlike
		/// First and Last, which go to a page.
		/// </summary>
		private void lbtnPrvPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPreviousView();
		}

		private void lbtnNxtPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextView();				
		}

        #region Hyperlink Method

        /// <summary>
        /// Highlights the current selection, reads its start and end offsets from the highlight
        /// handler, and then clears the selection. The offsets are read only after
        /// tcHighlightBySelection has set them.
        /// </summary>
        public Point tcHighlightSelectedRange()
        {
            TcHandlerHighlight.Instance().tcHighlightBySelection("#6DDEF6");
            Point lpntRange = new Point(TcHandlerHighlight.Instance().sintSelectionStart, TcHandlerHighlight.Instance().sintSelectionEnd);
            lobjHtmlViewer.HTMLDocument.selection.empty();
            return lpntRange;
        }

        public void tcHighlightRange(int tintStr, int tintEnd)
        {
            // A start and end of both zero means no range, and nothing is queued.
            if ((tintStr != 0) || (tintEnd != 0))
            {
                // The stored position adds the scroll offsets to the mouse-down point, so it is
                // relative to the document and not the visible area.
                lobjHtmlViewer.lobjHighlightRangeItem = new TcStoreHighLightItem(tintStr,
                    tintEnd,
                    0,
                    "#6DDEF6",
                    TcHandlerProfile.Instance()._CurrentChapterNumber,
                    TcHandlerProfile.Instance()._CurrentSubChapterName,
                    "",
                    TcManagerMarkup.Instance()._DownX + TcManagerMarkup.Instance()._DownScrollLeft,
                    TcManagerMarkup.Instance()._DownY + TcManagerMarkup.Instance()._DownScrollTop,
                    TcHandlerStatus.Instance()._MailStatus._UserName,
                    DateTime.Now.ToString());

                // This flag tells the viewer a pending highlight item is waiting to be applied.
                lobjHtmlViewer.lbolHighlightRange = true;

            }
        }

        #endregion
        #region Review Sheet

        /// <summary>
        /// Hides the review sheet and its splitter, clears the sheet name and tells the operation
        /// manager that no sheet is open.
        /// </summary>
        public void tcCloseDRS() 
		{
			lpnlReviewSheet.Visible = false;
			lsplitterRSheet_Content.Visible = false;
			lstrDRSName = "";
			TcManagerOperation.Instance().tcInformDRSOpen(false);
		}

		public void tcOpenDRS(string tstrFileName, string tstrDRSName) 
		{
			
		}

		public void tcNewDRS() 
		{
			
			
		}

		private void lcmbDRSList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lstrSelectedText = ((ComboBox)sender).Text;

			switch(lstrSelectedText)
			{
				case "New Review Sheet":
					
					// An open sheet must agree to close first. If tcCloseCurrentDRS returns false,
					// the new sheet is not created.
					if(lpnlReviewSheet.Visible && lobjDRS != null)
					{
						if(!lobjDRS.tcCloseCurrentDRS())
							return;
					}
					lstrDRSName = "";
					// A new sheet is requested with no file name and the title "Untitled".
					TcManagerOperation.Instance().tcRequestOpenDRS("","Untitled", true);
					break;
				case "Review Sheet Options (Open)":
					break;
				case "Create Review Sheet from Markup":
					break;
			}
		}

		#endregion
		/// <summary>
		/// The markup page list is rebuilt every time the list opens, so it shows the pages that
		/// exist at that moment.
		/// </summary>
		private void cmbMPage_DropDown(object sender, System.EventArgs e)
		{
			cmbMPage.Items.Clear();
			cmbMPage.Items.AddRange(TcHandlerAnnotater.Instance().tcGetMarkupPages());
		}
		
		
		private void lpnlBottom_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			
		}

		private void lpnlBottom_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			
		}

		/// <summary>
		/// Leaving the bottom panel during a drag hides both the panel and its splitter.
		/// </summary>
		private void lpnlBottom_DragLeave(object sender, System.EventArgs e)
		{
			{
				lpnlBottom.Visible = false;
				splitter1.Visible = false;
				return;
			}
		}

		#region Supplement

		/// <summary>
		/// Toggles the supplement pad. Opening it clears its controls and sets its height to 215
		/// before showing it.
		/// </summary>
		private void lbtnQuiz_Click(object sender, System.EventArgs e)
		{
			if(!lpnlSupPad.Visible)
			{
				lpnlSupPad.Controls.Clear();
				splitter2.Visible = true;
				lpnlSupPad.Height = 215;
				lpnlSupPad.Visible = true;
			}

			else
			{
				lpnlSupPad.Visible = false;
				splitter2.Visible = false;
			}

		}

		private void lbtnMaplet_Click(object sender, System.EventArgs e)
		{

			try
			{
				// The path is built from the process's current working directory, which need not
				// be the application folder. Any failure to start shows the Maple message.
				Process.Start(System.Environment.CurrentDirectory + "\\" + "Supplements" + "\\Maplets1.MWS");
			}
			catch
			{
				MessageBox.Show("System cannot find Maple to open the file specified.\r\nYou need to install Maple or if you have already installed Maple!,\r\nPlease make sure that the file extension (.mws) is associated with Maple", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		private void lbtnAutoFunc_Click(object sender, System.EventArgs e)
		{
			try
			{
				Process.Start(System.Environment.CurrentDirectory + "\\" + "Supplements" + "\\AF1.mws");
			}
			catch
			{
				MessageBox.Show("System cannot find Maple to open the file specified.\r\nYou need to install Maple or if you have already installed Maple!,\r\nPlease make sure that the file extension (.mws) is associated with Maple", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		
		private void lpicPublisherLogo_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Errors opening the publisher URL are ignored.
				System.Diagnostics.Process.Start(TcHandlerProfile.Instance()._PublisherURL);
			}
			catch(Exception)
			{
			}
		}
		#endregion

		private void lcmbSupplements_DropDown(object sender, System.EventArgs e)
		{
			lcmbSupplements.Items.Clear();
			// Repopulates the supplements using the current chapter number as the index into the
			// supplement handler.
			lcmbSupplements.Items.AddRange(TcHandlerSuplement.Instance()[TcHandlerProfile.Instance()._CurrentChapterNumber]);
		}

		private void TcLoadData()
		{
			
		}
		
		public void Export(Object sender,EventArgs e)
		{
			MessageBox.Show("Fuction Disabled here, and use the File Manager for Exporting");
		}
		
		private void tcRefreshSupplements()
		{
			// Restores the three fixed supplement categories and the prompt text.
			lcmbSupplements.Items.Clear();
			lcmbSupplements.Items.AddRange(new string[]{"Lectures","Code","Assignments"});
			lcmbSupplements.Text = ">>Select Supplement<<";
		}

		private void lnkHelp_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			MessageBox.Show("Not Implemented");
		}

		#region ***** TOC Admin Panel *****

		private void ltrvTOC_DoubleClick(object sender, System.EventArgs e)
		{
			// AllowDrop also marks admin mode, so a double-click only turns on editing and never
			// turns it off.
			if(ltrvTOC.AllowDrop == false)
			{
				ltrvTOC.AllowDrop  = true;
				_AdminMode = true;
				lpnlTOCAdmin.Visible = true;
			}
		}

		public bool _AdminMode
		{
			get 
			{
				return lbolAdminMode;
			}
			set
			{
				lbolAdminMode = value;
			}
		}

		private void lbtnTOCSave_Click(object sender, System.EventArgs e)
		{
			// Admin mode ends and the profile reloads only when the manifest is saved. If saving
			// fails, the panel stays open for editing.
			if(TcHandlerManifest.tcSaveManifest(TcHandlerProfile.Instance()._FilePathManifestXml, ltrvTOC))
			{
				lpnlTOCAdmin.Visible = false;
				ltrvTOC.AllowDrop = false;
				this._AdminMode = false;
				TcManagerOperation.Instance().tcRequestToRefreshProfile(TcHandlerProfile.Instance()._ProfileName);
			}
		}

		/// <summary>
		/// Moves the selected node up among its siblings by cloning the node above it, inserting
		/// the clone after the selected node and removing the original. For [A,B,C] with B at index
		/// 1, this gives [A,B,A',C] and then [B,A',C], and the index becomes 0. tcSetUpDownButtons
		/// disables Up for the first sibling, which keeps index-1 valid.
		/// </summary>
		private void lbtnTOCUp_Click(object sender, System.EventArgs e)
		{
			if (lnodCurrent.Parent == null)
			{
				TreeNode lnodCloneTreeNode = (TreeNode) ltrvTOC.Nodes[lintSelectedIndex-1].Clone();       
				ltrvTOC.Nodes.Insert(lintSelectedIndex+1, lnodCloneTreeNode);    
				ltrvTOC.Nodes.Remove(ltrvTOC.Nodes[lintSelectedIndex-1]);
				ltrvTOC.Select();
				lintSelectedIndex--;
				tcSetUpDownButtons(ltrvTOC.Nodes[lintSelectedIndex]);        
			}
			else
			{
				TreeNode lnodCloneTreeNode = (TreeNode) lnodCurrent.Parent.Nodes[lintSelectedIndex-1].Clone();            
				lnodCurrent.Parent.Nodes.Insert(lintSelectedIndex+1, lnodCloneTreeNode);   
				lnodCurrent.Parent.Nodes.Remove(lnodCurrent.Parent.Nodes[lintSelectedIndex-1]); 
				ltrvTOC.Select();
				lintSelectedIndex--;
				tcSetUpDownButtons(lnodCurrent.Parent.Nodes[lintSelectedIndex]);
			}
		}

		/// <summary>
		/// Records the node as current, enables both buttons, and then disables Up when there is no
		/// previous sibling and Down when there is no next one.
		/// </summary>
		private void tcSetUpDownButtons(TreeNode tnodTreeNode)
		{
			lnodCurrent = tnodTreeNode;
			lbtnTOCUp.Enabled = true;
			lbtnTOCdown.Enabled = true;
			if (tnodTreeNode.NextNode == null) 
				lbtnTOCdown.Enabled= false;
			if (tnodTreeNode.PrevNode == null) 
				lbtnTOCUp.Enabled= false;
		}

		#endregion

		private void lmnuSearchWholeBook_Click(object sender, System.EventArgs e)
		{
			TcSearchFromContextMenu(0);	
		}

		private void lmnuSearchCurrPage_Click(object sender, System.EventArgs e)
		{
			TcSearchFromContextMenu(1);	
		}

		private void lmnuSearchFromCurrPage_Click(object sender, System.EventArgs e)
		{
			TcSearchFromContextMenu(2);	
		}

		private void lmnuSearchTillCurrPage_Click(object sender, System.EventArgs e)
		{
			TcSearchFromContextMenu(3);	
		}

		/// <summary>
		/// Shows tab 2, uses the first line of the page's selected text as the query, sets the
		/// scope index and runs tcSearch on the UI thread. The selection is cleared afterward.
		/// </summary>
		private void TcSearchFromContextMenu(int SelectOption)
		{
			tabControl.SelectedIndex = 2;

			IHTMLSelectionObject objCurrentSelection = lobjHtmlViewer.HTMLDocument.selection;
					
			IHTMLTxtRange objCurrentRange = (IHTMLTxtRange)objCurrentSelection.createRange();
			string QueryText = objCurrentRange.text;
			
			lcmbSearch.Text = TcCleanSearchQuery(QueryText);
			lcmbSearchOption.SelectedIndex = SelectOption;
			tcSearch();
			lobjHtmlViewer.HTMLDocument.selection.empty();
			

		}

		/// <summary>
		/// Cuts the text at the first line break. For "abc\r\ndef", CrPos is 3 and CnPos is 4, so
		/// the result is "abc". Only positions above zero count, so a break at index 0 leaves the
		/// text unchanged.
		/// </summary>
		private string TcCleanSearchQuery(string GarbageQuery)
		{
			int CrPos = GarbageQuery.IndexOf('\r');
			int CnPos = GarbageQuery.IndexOf('\n');

			if ((CrPos > 0) && (CnPos > 0))
				if (CrPos < CnPos) //\r\n
					GarbageQuery = GarbageQuery.Substring(0, CrPos);
				else //\n\r
					GarbageQuery = GarbageQuery.Substring(0, CnPos);
			else
			{
				if (CrPos > 0)
				{
					GarbageQuery = GarbageQuery.Substring(0, CrPos);
				}
				if (CnPos > 0)
				{
					GarbageQuery = GarbageQuery.Substring(0, CnPos);
				}
			}

			return GarbageQuery;
		}

        /// <summary>
        /// This mirrors the up move. The node below is cloned into the selected node's slot and its
        /// original is removed. For [A,B,C] with B at index 1, this gives [A,C',B,C] and then
        /// [A,C',B], and the index becomes 2.
        /// </summary>
        private void lbtnTOCdown_Click(object sender, System.EventArgs e)
        {
            if (lnodCurrent.Parent == null)
            {
                TreeNode lnodCloneTreeNode = (TreeNode) ltrvTOC.Nodes[lintSelectedIndex+1].Clone();
                ltrvTOC.Nodes.Insert(lintSelectedIndex, lnodCloneTreeNode);
                ltrvTOC.Nodes.Remove(ltrvTOC.Nodes[lintSelectedIndex+2]);
                ltrvTOC.Select();
                lintSelectedIndex++;
                tcSetUpDownButtons(ltrvTOC.Nodes[lintSelectedIndex]);
            }
            else
            {
                TreeNode lnodCloneTreeNode = (TreeNode) lnodCurrent.Parent.Nodes[lintSelectedIndex+1].Clone();          
                lnodCurrent.Parent.Nodes.Insert(lintSelectedIndex, lnodCloneTreeNode);
                lnodCurrent.Parent.Nodes.Remove(lnodCurrent.Parent.Nodes[lintSelectedIndex+2]);      
                ltrvTOC.Select();
                lintSelectedIndex++;
                tcSetUpDownButtons(lnodCurrent.Parent.Nodes[lintSelectedIndex]);
            }
        }

        private void lpnlPageInIndex_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
        }
	}
}
