using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;
using mshtml;


namespace ALVAZA
{
	/// <summary>
	/// Summary description for TCMainViewer.
	/// </summary>
	public partial class TcMainViewer : System.Windows.Forms.Form
	{
        // Opens the application according to the configured startup mode.
        private void tcManageAppliationOpen()
        {
            // First determine the load status of the application.

            // If it is not yet loaded 
            //		this is must be the first opening or the startup screen must have been disabled.

            if (TcHandlerStatus.Instance()._IsLoaded)
            {
                // Only a loaded status has a usable startup mode. A mode not listed here opens
                // nothing.
                switch (TcHandlerStatus.Instance()._GeneralStatus._Mode)
                {
                    case TcStartupStates.OPENWITHOUT:
                        TcManagerOperation.Instance().tcRequestToOpenABwithoutProfile();
                        break;
                    case TcStartupStates.OPENPREDEFINED:
                        TcManagerOperation.Instance().tcRequestToOpenInternalProfile(TcHandlerStatus.Instance()._GeneralStatus._DefaultProfileName);
                        break;
                    case TcStartupStates.OPENSELECTED:
                        TcManagerOperation.Instance().tcRequestToOpenInternalProfile(TcHandlerStatus.Instance()._GeneralStatus._SelectedProfileName);
                        break;
                    case TcStartupStates.OPENLASTVISITED:
                        TcManagerOperation.Instance().tcRequestToOpenInternalProfile(TcHandlerStatus.Instance()._GeneralStatus._LastVisitedProfileName);
                        break;
                }
            }
            else
            {
                // Before the status is loaded, the app always opens without a profile.
                TcManagerOperation.Instance().tcRequestToOpenABwithoutProfile();
            }
        }

		private void positionlblBm(object sender, System.EventArgs e)
		{            
            TcHandlerLog.Instance().tcCreateLog();
            this.WindowState = FormWindowState.Normal;
        }

		private void frmResized(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.browserScrolled();
			if (tabPanel.Width > 0)
				lbtnHideTree.Image = llstTOCicons.Images[0];
			else
				lbtnHideTree.Image = llstTOCicons.Images[1];
			// If the color Pallet is shown when the form resizes reposition the colorPallet relative to the Page tools panel
			if(colorPallet.Visible)
				colorPallet.Location = new Point(markUpBtnPanel.Width + lSavePanel.Width + lbtnHlNew.Location.X, pageToolsPanel.Location.Y-colorPallet.Height);
		}

		private void tcSetReferences()
		{
			
			lobjHtmlViewer.myMainViewer = this;

			//It's better you keep these declarations in other places likewise in MenuHandler.
			TcHandlerMarkup.lobjHtmlViewer = lobjHtmlViewer;
		}


		private void lbtnHlNew_Click(object sender, System.EventArgs e)
		{
			// The button's FlatStyle is the toggle state: Flat means highlight mode is on. Turning
			// it on resets the other two markup buttons so only one mode is active.
			if(lbtnHlNew.FlatStyle.Equals(FlatStyle.Standard))
			{
				lbtnHlNew.FlatStyle=FlatStyle.Flat;
                // Show colorPallet panel only if the btnHigLight is clicked
                colorPallet.Visible = true;
                TcHandlerHighlight.Instance()._CanHighlight = true;
                colorPallet.Location = new Point(markUpBtnPanel.Width + lSavePanel.Width + panel1.Width + lbtnHlNew.Location.X, pageToolsPanel.Location.Y - colorPallet.Height);
                lbtnAnnotNew.FlatStyle = FlatStyle.Standard;
                lbtnLinkNew.FlatStyle = FlatStyle.Standard;
			}
			else
			{
                lobjHtmlViewer.addHighlight = false;
                lobjHtmlViewer.eraseHighlight = false;
                TcHandlerHighlight.Instance()._CanHighlight = false;
                lobjHtmlViewer.tcSetCursor("normal");
                lbtnHlNew.FlatStyle = FlatStyle.Standard;
                // if the color pallet is already visiable make it invisiable                
                colorPallet.Visible = false;
			}
			// The highlight colour goes back to the default on every toggle, so a colour picked
			// earlier does not carry into the next session.
			lobjHtmlViewer.lHlColor = "#7FFFD4";
			lobjHtmlViewer.addAnnotation = false;
			lobjHtmlViewer.addLink =false;
            //Inform manger operation system to stop the capturing the annotation;
            TcHandlerAnnotater.Instance()._CanAnnotate = false;
            TcHandlerResLinker.Instance()._CanLinked = false;
		}

		private void lbtnHlNew_MouseEnter(object sender, System.EventArgs e)
		{
			//Show the ColorPallet only if the Highlight add button is Depressed
			if(lbtnHlNew.FlatStyle.Equals(FlatStyle.Flat))
			{
				// Position the colorPallet below the lbtnHlNew button
				colorPallet.Location = new Point(markUpBtnPanel.Width + panel1.Width + (lSavePanel.Width) + lbtnHlNew.Location.X, pageToolsPanel.Location.Y-colorPallet.Height);
                colorPallet.Visible = true;
			}
		}


        private void lbtnAnnotNew_Click(object sender, System.EventArgs e)
        {
            // Annotation mode is toggled in the same way; either way, highlight and link capture
            // are cleared below.
            if (lbtnAnnotNew.FlatStyle.Equals(FlatStyle.Standard))
            {
                lbtnAnnotNew.FlatStyle = FlatStyle.Flat;
                lobjHtmlViewer.tcSetCursor("annotation");
                lobjHtmlViewer.addAnnotation = true;
                lbtnHlNew.FlatStyle = FlatStyle.Standard;
                lbtnLinkNew.FlatStyle = FlatStyle.Standard;
                // Inform manage operation that you are plannig to create new markup
                TcHandlerAnnotater.Instance()._CanAnnotate = true;
            }
            else
            {
                // Inform manage operation that you are plannig to stop creating new markup
                TcHandlerAnnotater.Instance()._CanAnnotate = false;
                lbtnAnnotNew.FlatStyle = FlatStyle.Standard;
                lobjHtmlViewer.tcSetCursor("normal");
                lobjHtmlViewer.addAnnotation = false;
            }
            lobjHtmlViewer.addLink = false;
            lobjHtmlViewer.addHighlight = false;
            lobjHtmlViewer.eraseHighlight = false;
            colorPallet.Visible = false;
            //Inform manger operation system to stop the capturing the annotation;
            TcHandlerResLinker.Instance()._CanLinked = false;
            TcHandlerHighlight.Instance()._CanHighlight = false;

        }

        private void lbtnLinkNew_Click(object sender, System.EventArgs e)
        {
            // Link mode is toggled in the same way; either way, annotation and highlight capture
            // are cleared below.
            if (lbtnLinkNew.FlatStyle.Equals(FlatStyle.Standard))
            {
                lbtnLinkNew.FlatStyle = FlatStyle.Flat;
                lobjHtmlViewer.tcSetCursor("link");
                lbtnHlNew.FlatStyle = FlatStyle.Standard;
                lbtnAnnotNew.FlatStyle = FlatStyle.Standard;
                lobjHtmlViewer.addLink = true;
                // Inform manage operation that you are plannig to create a link
                TcHandlerResLinker.Instance()._CanLinked = true;
            }
            else
            {
                TcHandlerResLinker.Instance()._CanLinked = false;
                lobjHtmlViewer.tcSetCursor("normal");
                lbtnLinkNew.FlatStyle = FlatStyle.Standard;
                lobjHtmlViewer.addLink = false;
            }
            TcHandlerAnnotater.Instance()._CanAnnotate = false;
            TcHandlerHighlight.Instance()._CanHighlight = false;
            lobjHtmlViewer.addAnnotation = false;
            lobjHtmlViewer.addHighlight = false;
            lobjHtmlViewer.eraseHighlight = false;
            colorPallet.Visible = false;
        }

		/// <summary> Seelcts the node at the level of page no "tintPageNo"
		/// </summary>
		/// <param name="tintPageNo"> Must be an integer</param>
		public void tcSelectTOCNode(int tintPageNo)
		{
			int lintPageNo;
			int lintCurPageNo = -1;
            int lintTOCPageNo = -1;
			TreeNode lnodTemp = new TreeNode();
			TreeNode lnodParentTemp = new TreeNode();
            foreach (TreeNode tvnParent in ltrvTOC.Nodes)
            {
                tvnParent.BackColor = ltrvTOC.BackColor;
                // Tags read "href:page:identifier:identifierref", as ltrvTOC_AfterSelect expects;
                // the page is the second field. A top-level node without a Tag is passed over.
                lintPageNo = (tvnParent.Tag == null) ? -1 : Convert.ToInt32(tvnParent.Tag.ToString().Split(':')[1]);
                // Keeps the top-level entry with the highest start page not past the requested
                // page. Example: parents at pages 1, 5 and 9 with page 7 requested selects the one
                // at 5.
                if (lintPageNo <= tintPageNo && lintPageNo > lintCurPageNo)
                {
                    lintCurPageNo = lintPageNo;
                    lnodParentTemp = tvnParent;
                }
                foreach (TreeNode lChild in tvnParent.Nodes)
                {
                    lChild.BackColor = ltrvTOC.BackColor;
                }
            }
            // The child search starts from the chosen parent's page, so a child that starts on
            // that same page (>=) still wins over the parent.
            lintTOCPageNo = lintCurPageNo;
            TreeNode tvnCurr = new TreeNode();
            // lnodParentTemp is a fresh, untagged node when no parent qualified, so it has no
            // children and this loop is skipped.
            if (lnodParentTemp.Nodes.Count != 0)
			{
				foreach (TreeNode tvnChild in lnodParentTemp.Nodes)
				{
					lintPageNo = Convert.ToInt32(tvnChild.Tag.ToString().Split(':')[1]);

					if (lintPageNo <= tintPageNo && lintPageNo >= lintTOCPageNo)
					{
						lintTOCPageNo = lintPageNo;
						tvnCurr = tvnChild;
					}
				}
			}
			// A null Tag means no parent page was at or before the requested page; the selection
			// is then left unchanged.
			if (lnodParentTemp.Tag != null)
			{
				// tvnCurr keeps a null Tag unless some child matched, which decides between
				// selecting the child and selecting the parent.
				if (tvnCurr.Tag != null)
				{      
					lnodTemp = tvnCurr;
                    lnodParentTemp.Expand();
				}
				else
					lnodTemp = lnodParentTemp;
				// Setting SelectedNode raises AfterSelect, which navigates to the node's page
				// again.
				ltrvTOC.SelectedNode = lnodTemp;
			}
		}

		private void ltrvTOC_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
            string[] lstrNodeDetails;
            string lstrText = "";

            try
            {
                if (ltrvTOC.SelectedNode == null)
                    return;

                // A node without a Tag takes the Tag of its first child; if it has no children,
                // the exception is caught below and shown as an invalid selection.
                if (ltrvTOC.SelectedNode.Tag == null)
                    lstrText = ltrvTOC.SelectedNode.Nodes[0].Tag.ToString();
                else
                    lstrText = ltrvTOC.SelectedNode.Tag.ToString();

                if (lstrText != null)
                {
                    // AfterSelect expects a Tag of the form "x:page" and goes to the part after
                    // the first colon. A Tag with no colon fails on the index and ends in the
                    // error message.
                    lstrNodeDetails = lstrText.Split(':');
                    TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(lstrNodeDetails[1]));
                }

                // Record the selected node's Tag Index
                lnodCurrent = ltrvTOC.SelectedNode;
                // The index is taken within the node's own parent collection, not across the whole
                // tree.
                lintSelectedIndex = ltrvTOC.SelectedNode.Index;
                tcSetUpDownButtons(ltrvTOC.SelectedNode);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Invalid Selection !!!" + ex.Message + "\nID: 018", "Adaptive Viewer",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }


		private void ltrvTOC_ItemDrag(object sender, ItemDragEventArgs e)
		{
			//Set the drag node and initiate the DragDrop
			ltrvTOC.DoDragDrop(e.Item,DragDropEffects.Move);
		}


        private void ltrvTOC_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            //Target node under the mouse pointer
            Point lobjPoint = ((TreeView)sender).PointToClient(new Point(e.X, e.Y));
            TreeNode lnodOver = ((TreeView)sender).GetNodeAt(lobjPoint);
            if (lnodOver != null)
            {
                //Expand the node over, which the mouse is currently hover.
                if (!lnodOver.IsExpanded)
                    lnodOver.Expand();
                //If the NodeOver is not the target node
                //and Temp which stores the previous known target node is not itself already
                if (lnodOver != lnodTempDestination)
                {
                    if (lnodTempDestination != null)//If the Temp is initialized
                        //clear the highlighting which was done in the previous loop
                        lnodTempDestination.BackColor = Color.Empty;
                    //Make the TempSource as the NodeOver
                    lnodTempDestination = lnodOver;
                    
                    //Highlight this target node.
                    lnodTempDestination.BackColor = Color.LightGray;
                }
            }
        }


        private void ltrvTOC_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            TreeNode tnode = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // The drag cursor image is sized to the trimmed node text, plus one pixel of width and
            // two of height for the border.
            SizeF stringSize = this.CreateGraphics().MeasureString(tnode.Text.Trim(), this.Font);

            Bitmap bmp = new Bitmap(Convert.ToInt32(stringSize.Width) + 1, this.Font.Height + 2);
            Graphics g = Graphics.FromImage(bmp);
            SolidBrush black = new SolidBrush(Color.LightYellow);

            g.DrawRectangle(new Pen(Color.Black), 0, 0, stringSize.Width, stringSize.Height);
            g.FillRectangle(black, 1, 1, stringSize.Width - 2, stringSize.Height - 1);
            g.DrawString(tnode.Text.Trim(), this.Font, Brushes.Black, RectangleF.Empty, StringFormat.GenericDefault);
            // The cursor is built from an icon handle taken from the bitmap, so the label shows as
            // the cursor for the whole drag. GiveFeedback turns off the default cursors so this
            // one stays.
            IntPtr ptr = bmp.GetHicon();
            ltrvTOC.Cursor = new Cursor(ptr);

            // The default value for the argument e.Effect is DragDropEffect.None
            // Which is equivalent to returning forbidden -'O'-symbol as a mouse cursor.
            // So in order for Drag and Drop to take place the allowedEffecets
            // which is passed as a parameter to the DoDragDrop must be set to something which is
            // NOT none and here we set it to DragDropEffects.Move -a Four Panned symbol as MouseCurosr.
            e.Effect = DragDropEffects.Move;
        }


		private void ltrvTOC_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
		{
			// Disable the default cursor provided by Windows.
			e.UseDefaultCursors = false;
		}

		private void ltrvTOC_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			//Check whether the Data being carried by the Drag and Drop operation is TreeNode or not
			if(e.Data.GetDataPresent("System.Windows.Forms.TreeNode",false))
			{
				//Target node under mouse pointer
				System.Drawing.Point lobjPoint = ((TreeView)sender).PointToClient(new System.Drawing.Point(e.X, e.Y));
				TreeNode lnodChild;
				TreeNode lnodTemp= ((TreeView)sender).GetNodeAt(lobjPoint);
				int lintLength=0;
				int lintParentLength=0;
				//Data being carried by the Drag and Drop operation must be an TreeNode object
				// Which is the Drag Source.
				lnodChild=(TreeNode)e.Data.GetData("System.Windows.Forms.TreeNode");
				// Depth check for the drop: the levels below the dragged node plus the target's
				// own level must add up to less than 4. Example: a node with two levels of
				// children (2) dropped on a second-level target (2) gives 4 and is refused.
				lintLength=tcGetChildLength(lnodChild);	//get the childNode length
				lintParentLength=tcGetParentLength(lnodTemp);	//get the parent nodes length
				// When the drop is refused, nothing is moved, but the highlight and cursor are
				// still reset below.
				if((lintLength+lintParentLength)<4)		//Max tree length is 4.
				{
					//'Clone' creates an exact copy of TreeNode we carried by Drag and Drop operation
					if(lnodTemp!=lnodChild && lnodTemp!=null && !tcIsDescendant(lnodChild, lnodTemp))
					{
						// The clone is added to the new place before the original is removed, so
						// the entry is never missing from the tree. Dropping a node on itself does
						// nothing.
						lnodTemp.Nodes.Add((TreeNode)lnodChild.Clone());	//add node 
						lnodTemp.Expand();
						lnodChild.Remove(); // Remove/delete the node(TreeNode) from TreeView
					}
					// A drop on empty space (no node under the pointer) moves the node to the top
					// level.
					if(lnodTemp==null)
					{
						ltrvTOC.BeginUpdate();
						ltrvTOC.Nodes.Add((TreeNode)lnodChild.Clone()); //add node 
						ltrvTOC.EndUpdate(); 
						lnodChild.Remove();
					}
				}
				//Clear/disable the highlighting of target Node since our mouse pointer is no longer
				//over it.
				if(lnodTempDestination!=null)
					lnodTempDestination.BackColor=Color.Empty;
				//Now this the drop operation has been done. 
				//So make TempTartet as null.This disables the highlighting of target Node completely.
				lnodTempDestination=null;
			}
			//Finaly make the arrow Cursor as the Drag Operation feedback Cursor
			ltrvTOC.Cursor = Cursors.Arrow;
		}


		//This method gets the child node length
		private int tcGetChildLength (TreeNode tobjNode)
		{
			// Returns how many levels lie below the node: 0 for a leaf, 1 plus the deepest child's
			// result otherwise.
			int recursiveChildValue=0;
			int recursiveGreatestChildValue=0;
			int greatestChildValue=-1;
			TreeNodeCollection childNodes=tobjNode.Nodes;	//get child nodes
			if(childNodes.Count>0)
			{
				recursiveChildValue++;
				foreach(TreeNode tmpNode in tobjNode.Nodes)	// recursivly check child node
				{
					greatestChildValue=tcGetChildLength(tmpNode);
					if(greatestChildValue>recursiveGreatestChildValue)
						recursiveGreatestChildValue=greatestChildValue;
				}
				recursiveChildValue+=recursiveGreatestChildValue;
			}
			return recursiveChildValue;		//retrun the no of child node
		}

		//This method gets the parent node length
		private int tcGetParentLength (TreeNode tobjNode)
		{
			if(tobjNode!=null)
			{
				// Returns the node's depth counting itself: 1 for a top-level node, 0 for null, so
				// a drop on empty space adds no depth.
				int tempValue=1;
				TreeNode tmp;
				for (tmp = tobjNode.Parent;tmp!= null ;tempValue++ ){tmp=tmp.Parent;} //recurvisely count
				return tempValue;
			}
			else
				return 0;
		}

		//This method checks whether tobjNode lies below tobjAncestor
		private bool tcIsDescendant (TreeNode tobjAncestor, TreeNode tobjNode)
		{
			for (TreeNode tmp = tobjNode.Parent; tmp != null; tmp = tmp.Parent)
			{
				if (tmp == tobjAncestor)
					return true;
			}
			return false;
		}


		private void btnRight_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextPage();
		}

		private void ltxtPgNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			string lstrOldPageNo = TcHandlerProfile.Instance()._CurrentPage.ToString();
			int lintPgNo;

			// Only Enter with a non-empty box triggers navigation; other keys pass through to the
			// text box unchanged.
			if( e.KeyChar=='\r' && ltxtPgNo.Text!="")
			{
				ltxtPgNo.Text = ltxtPgNo.Text.Trim();
				// IsNumeric also accepts non-ASCII numeric characters; TryParse then rejects
				// anything int cannot hold, including values too large for an int.
				if(IsNumeric(ltxtPgNo.Text) && int.TryParse(ltxtPgNo.Text, out lintPgNo))
				{
					// Pages are 1-based and end at _TotalPages. An out-of-range entry puts the
					// current page number back in the box.
					if( lintPgNo > TcHandlerProfile.Instance()._TotalPages || lintPgNo < 1)
					{
						MessageBox.Show("Invalid Page No. Please Enter Valid Page No", "Adaptive Viewer", 
							MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						ltxtPgNo.Text = lstrOldPageNo;
					}
					else
					{
						TcManagerNavigation.Instance().tcGotoPage(lintPgNo);
					}
				}
				else
				{
					MessageBox.Show("Please enter a valid number ", "Invalid Entry", 
						MessageBoxButtons.OK, MessageBoxIcon.Information);
					ltxtPgNo.Text = lstrOldPageNo;
				}
			}
		}


		private void btnLeft_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPrevPage();
		}

		private void PreviousView_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPreviousView();
		}

		private void NextView_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextView();			
		}

		private void lcmbBookmarks_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lotextTemp = lcmbBookmarks.SelectedItem.ToString();
			// Bookmark items are expected as "page: text"; the page is the part before the first
			// colon.
			string[] lostrSplit = lotextTemp.Split(':');
			TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(lostrSplit[0].Trim()));
		}

		private void cmbMPage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lstrPNo = "";
			string lstrComboText = cmbMPage.Text;
			string[] lstrText;
			lstrText = lstrComboText.Split(':');
			// The combo text must contain a colon; without one, lstrText[1] is out of range and
			// throws. The page number is the part after the first colon.
			if (lstrText[1] != null)
				lstrPNo = lstrText[1];
			if (Convert.ToInt32(lstrPNo) != TcHandlerProfile.Instance()._CurrentPage)
				TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(lstrPNo));
		}
        

		private void lcmbSupplements_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TcStoreSupItem[] larrSupItems = ((TcStoreSupliment)lcmbSupplements.SelectedItem)._ItemList;
		}

		private void timer1_Tick(object sender, System.EventArgs e )
		{
			progressBar1.PerformStep();
			// The timer steps the bar until its value equals _TotalPages, then hides and resets
			// the bar. PerformStep clamps at Maximum, so this exact comparison is reached.
			if (progressBar1.Value == TcHandlerProfile.Instance()._TotalPages)
			{
				progressBar1.Value = 1;
				progressBar1.Visible = false;
				timer1.Enabled = false;
				lIssaveClicked = false;
				progressBar1.SendToBack();
			}
		}


		private void lbtnClose_Click(object sender, System.EventArgs e)
		{
			// make it disappear
			lpnlBottom.Visible = false;
			// The height is set to 0 as well as hiding the panel, so the panel stops taking up
			// layout space.
			lpnlBottom.Height = 0;
			// make the button look unpressed
			lbtnNote.FlatStyle = FlatStyle.Standard;
		}


		private void btnPrinter_Click(object sender, System.EventArgs e)
		{
				// Missing.Value is passed for both the input and output arguments of ExecWB. The
				// PROMPTUSER option makes the print dialog show.
				object lobjDontPromptforDialog=System.Reflection.Missing.Value;
				lobjHtmlViewer.browserComp.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT,SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER,ref lobjDontPromptforDialog,ref lobjDontPromptforDialog);
		}

		private void Erase_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcSetCursor("erase");
			// Erasing paints in the document's background colour, so an erased highlight matches
			// the page.
			lobjHtmlViewer.lHlColor = lobjHtmlViewer.HTMLDocument.bgColor.ToString();
			colorPallet.Visible = false;
			lobjHtmlViewer.addHighlight = false;
			lobjHtmlViewer.eraseHighlight = true;
		}

		private void SpringGreen_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcSetCursor("highlight");
			lobjHtmlViewer.lHlColor = "#00FF7F";
			colorPallet.Visible = false;
			lobjHtmlViewer.addHighlight = true;
			lobjHtmlViewer.eraseHighlight = false;
		}

		private void Aqua_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcSetCursor("highlight");
			lobjHtmlViewer.lHlColor = "#00FFFF";
			colorPallet.Visible = false;
			lobjHtmlViewer.addHighlight = true;
			lobjHtmlViewer.eraseHighlight = false;
		}

		private void Magenta_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcSetCursor("highlight");
			lobjHtmlViewer.lHlColor = "#FF00FF";
			colorPallet.Visible = false;
			lobjHtmlViewer.addHighlight = true;
			lobjHtmlViewer.eraseHighlight = false;
		}

		private void Pink_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcSetCursor("highlight");
			lobjHtmlViewer.lHlColor = "#FFC0CB";
			colorPallet.Visible = false;
			lobjHtmlViewer.addHighlight = true;
			lobjHtmlViewer.eraseHighlight = false;
		}

		private void lchkAnnot_CheckedChanged(object sender, System.EventArgs e)
		{
			if(lchkAnnot.Checked)			
				TcManagerMarkup.Instance().tcShowAnnotions();				
			else			
				TcManagerMarkup.Instance().tcHideAnnotations();			
		}

		private void lchkHl_CheckedChanged(object sender, System.EventArgs e)
		{
			if(lchkHl.Checked)			
				TcManagerMarkup.Instance().tcShowHighlights();				
			else			
				TcManagerMarkup.Instance().tcHideHighlights();			
		}

		private void lchkLink_CheckedChanged(object sender, System.EventArgs e)
		{
			if(lchkLink.Checked)			
				TcManagerMarkup.Instance().tcShowResLinks();								
			else			
				TcManagerMarkup.Instance().tcHideResLinks();			
		}


		private void lbtnNote_Click(object sender, System.EventArgs e)
		{
			//Tranlates to> User Request to open a Notes File
			TcManagerOperation.Instance().tcRequestOpenShortNote(
				TcHandlerShortNotes.Instance()._CurrentFilePath, 
				TcHandlerShortNotes.Instance()._CurrentFileName,true);
		}

		private void lnkHome_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoHome(); //AB_CA10
		}

		private void lnkAbout_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			TcAboutDlg frmAboutDlg = new TcAboutDlg();
			frmAboutDlg.ShowDialog(this);
		}

		public bool IsNumeric(string lstrText)
		{
			// Returns true for an empty string. Callers must check for empty text first, as the
			// key handler does.
			foreach(char ch in lstrText.ToCharArray())
			{
				if(!char.IsNumber(ch))
					return false;
			}
			return true;
		}


		public void save(Object sender, EventArgs e)
		{
			tcMarkupSave(TcHandlerAnnotater.Instance()._MarkupMode);
		}

		public void saveAs(Object sender, EventArgs e)
		{
			// saveAs sets the mode to "New" before saving, so the save is written as a new markup.
			// If the save fails, tcMarkupSave puts the previous mode back.
			string lstrTemp = TcHandlerAnnotater.Instance()._MarkupMode;
			TcHandlerAnnotater.Instance()._MarkupMode = "New";
			tcMarkupSave(lstrTemp);
		}

		public void tcDoSaveAnimate()
		{					
			this.progressBar1.Visible = true; 
			progressBar1.BringToFront();
			// Minimum is 1, so with 10 pages or fewer the step is 1. Example: with 250 pages, Step
			// = 25 and the bar fills in 10 ticks.
			progressBar1.Minimum = 1;
			progressBar1.Maximum = TcHandlerProfile.Instance()._TotalPages;
			progressBar1.Step = Math.Max(1, progressBar1.Maximum/10);				
			timer1.Enabled = true;			
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{			
			tcMarkupSave(TcHandlerAnnotater.Instance()._MarkupMode);
		}

		private void tcMarkupSave(string mode)
		{
			try
			{
				if(TcHandlerAnnotater.Instance().tcSave())
					tcDoSaveAnimate();				
				else
					TcHandlerAnnotater.Instance()._MarkupMode = mode;

                //To check whether the markup is saved before closing the markups
                if (TcHandlerAnnotater.Instance()._MarkupMode == "Close")
                    tcSetControlMode("Close");
			}	
			catch(Exception )
			{
				MessageBox.Show("Error saving Markup.\nYou may need to close the application and start it again.\n" +
					"If the problem persist please contact the System Vendors\n" + "ID: 961", "Adaptive Viewer", 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void lCloseBtnPanel_Click(object sender, System.EventArgs e)
		{
			tcSetMarkupMode("Close");
		}
 
		#region Functions

		//User Confirmation to close the markup or to stop working on it
		private DialogResult tcCloseConfirm()
		{
			// The warning about unsaved changes appears only for unsaved work outside "View" mode.
			if(TcHandlerAnnotater.Instance()._SaveNeeded && TcHandlerAnnotater.Instance()._MarkupMode!="View")
				return MessageBox.Show("Before you close the current markup you must first save your changes. \n\n" +
					" Would you like to close the markup you are viewing and proceed? ", "Adaptive Viewer", MessageBoxButtons.OKCancel);
			else
				return MessageBox.Show("Would you like to close the  active markup and proceed? ", "Adaptive Viewer", MessageBoxButtons.OKCancel);
		}
            

		private string[] tcGetMarkupFiles()
		{
			string[] LarrFolders=null;
			try
			{
				// Each subfolder of the markup directory is taken as one markup. Its file path is
				// built as folder\folderName.xml.
				LarrFolders = Directory.GetDirectories(TcHandlerProfile.Instance()._DirPathMarkup);
				for(int i=0;i<LarrFolders.Length;i++)
				{
					DirectoryInfo LobjFolder = new DirectoryInfo(LarrFolders[i]);
		
					// Each markup folder holds an xml file named after the folder itself
					LarrFolders[i] = LarrFolders[i] + "\\" + LobjFolder.Name + ".xml";
				}
			}
			catch(Exception ex)
			{
				// On failure, the error is shown and null is returned, so callers must handle
				// null.
				MessageBox.Show(ex.Message);
			}
			return LarrFolders;
		}

        public void tcSetMarkupMode(string tstrMode)
        {
            // All capture flags are cleared before any mode change, so no highlight, annotation or
            // link capture carries over into the new mode.
            TcHandlerResLinker.Instance()._CanLinked = false;
            TcHandlerHighlight.Instance()._CanHighlight = false;
            TcHandlerAnnotater.Instance()._CanAnnotate = false;

            switch (tstrMode)
            {
                case "Close":
                    // Asking to close a markup that is already closed does nothing.
                    if (TcHandlerAnnotater.Instance()._MarkupMode != "Close") 
                        TcManagerMarkup.Instance().tcRequestToCloseCurrentMarkup(TcManagerNavigation.Instance()._CurrentPage);
                    break;
                case "New":
                    TcManagerMarkup.Instance().tcRequestToCreateNewMarkup();
                    break;

                case "Edit":

                    break;

                case "Import":
                    TcManagerMarkup.Instance().tcRequestToImportMarkup();
                    break;

            }
        }
 
		#endregion
	}
}
