/*
 * Builds and tears down the form's docked side and bottom panes, and passes menu, toolbar and
 * page-box events to the navigation, operation and annotation singletons. The index, search and
 * supplement tabs live in ldpLeft inside the host ldhLeft. The review sheet, note and markup tabs
 * live in ldpBottom inside ldhBottom. Each tcAdd method takes one flag: true closes the tab, and
 * false builds it on first use or re-adds the kept instance, putting the panel back in its host
 * when the host is empty. Menu handlers flip their Checked mark before calling these methods, and
 * the Closed handlers clear the mark when a tab is closed from the pane, so mark and tab stay in
 * step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using mshtml;
using AxSHDocVw;
using SHDocVw;

namespace ALVAZA
{
	public partial class TcMainWindow : System.Windows.Forms.Form
	{

        #region Methodss
		/// <summary>
		/// Shows or hides the Index tab in the left pane; tbolRemove true closes it, false shows
		/// it. The same DockControl is kept in ldcIndex after closing, so later shows reuse it and
		/// its child controls instead of building new ones.
		/// </summary>
		public void tcAddIndexTab(bool tbolRemove)
		{
			// When the tab's parent holds no controls, the parent is disposed before the tab is
			// closed; otherwise only the tab is closed.
			if(tbolRemove)
				if(ldcIndex.Parent.Controls.Count==0)
				{
					ldcIndex.Parent.Dispose();
					ldcIndex.Close();
				}
				else ldcIndex.Close();
			else
				if(ldcIndex==null)
				{
					// First show: the existing index list, page panel, labels and combo are moved
					// into a new tab at 156 by 351 pixels, placed 20 pixels down, and added to
					// ldpLeft.
					ldcIndex = new DockingSuite.DockControl();
					ldcIndex.Controls.AddRange(new Control[] {llstIndex,lpnlPageInIndex,llblInIndexTab2,lcmbIndex,llblInIndexTab});
					ldcIndex.DockPadding.All = 1;
					ldcIndex.Location = new System.Drawing.Point(0, 20);
					ldcIndex.Name = "ldcIndex";
					ldcIndex.Size = new System.Drawing.Size(156, 351);
					ldcIndex.Text = "Index";
					ldpLeft.Controls.Add(ldcIndex);
				}
				else
				{
					// Later shows re-add the kept tab. If ldhLeft is empty, ldpLeft is put back
					// into it so the tab can be seen again.
					ldpLeft.Controls.Add(ldcIndex);
					if(ldhLeft.Controls.Count==0)
						ldhLeft.Controls.Add(ldpLeft);
				}
		}
		/// <summary>
		/// Shows or hides the Search tab with the same close, build-once and re-add steps as the
		/// Index tab, wrapping the search result list, both search panels, the combo and the
		/// message label.
		/// </summary>
		public void tcAddSearchTab(bool tbolRemove)
		{
			if(tbolRemove)if(ldcSearch.Parent.Controls.Count==0)
							{
								ldcSearch.Parent.Dispose();
								ldcSearch.Close();
							}
							else  ldcSearch.Close();
			else{
				if(ldcSearch==null)
				{
					ldcSearch = new DockingSuite.DockControl();
					ldcSearch.Controls.AddRange(new Control[] {llstSearchResult,lpnlInSearchpnl2,lpnlInSearchpnl,lcmbSearch,lblTopMesgInSearchpnl});
					ldcSearch.DockPadding.All = 1;
					ldcSearch.Location = new System.Drawing.Point(0, 20);
					ldcSearch.Name = "ldcSearch";
					ldcSearch.Size = new System.Drawing.Size(156, 351);
					ldcSearch.Text = "Search";
					ldpLeft.Controls.Add(ldcSearch);
				}
				else
				{
					ldpLeft.Controls.Add(ldcSearch);
					if(ldhLeft.Controls.Count==0)
						ldhLeft.Controls.Add(ldpLeft);
				}
			}
		}
		/// <summary>
		/// Shows or hides the Supplements tab, which holds only the supplements tree. Unlike Index
		/// and Search, this tab is made the selected tab whenever it is shown.
		/// </summary>
		public void tcAddSupPad(bool tbolRemove)
		{
			if(tbolRemove)
				if(ldcSupplement.Parent.Controls.Count==0)
				{
					ldcSupplement.Parent.Dispose();
					ldcSupplement.Close();
				}
				else  ldcSupplement.Close();
			else
				if(ldcSupplement==null)
				{
					ldcSupplement = new DockingSuite.DockControl();
					ldcSupplement.Controls.AddRange(new Control[] {ltrvSupplements});
					ldcSupplement.DockPadding.All = 1;
					ldcSupplement.Location = new System.Drawing.Point(0, 20);
					ldcSupplement.Name = "ldcSupplement";
					ldcSupplement.Size = new System.Drawing.Size(156, 351);
					ldcSupplement.Text = "Supplements";
					ldpLeft.Controls.Add(ldcSupplement);
					ldpLeft.SelectedTab = ldcSupplement;
				}
				else
				{
					ldpLeft.Controls.Add(ldcSupplement);
					if(ldhLeft.Controls.Count==0)
						ldhLeft.Controls.Add(ldpLeft);
					ldpLeft.SelectedTab = ldcSupplement;
				}
		}
		/// <summary>
		/// Shows or hides the Digital Review Sheet tab in the bottom pane. Nothing happens while
		/// the operation manager holds no review sheet control, whatever the flag.
		/// </summary>
		public void tcAddDRS(bool tbolRemove)
		{
			if(TcManagerOperation.Instance().lobjDRS != null)
				if(tbolRemove)
				{
					// Focus moves to the bottom panel before the tab closes, through a call that
					// ignores any error.
					tcSetActiveControl();
					if(ldcDRS.Parent.Controls.Count==0)
					{
						ldcDRS.Parent.Dispose();
						ldcDRS.Close();
					}
					else  ldcDRS.Close();
				}
				else
					if(ldcDRS==null)
					{
						ldcDRS = new DockingSuite.DockControl();
						// The Closed and Closing handlers are wired only when the tab is built, so
						// they are attached once per instance. Tag 1 lets
						// ltdcBottomControls_Closed uncheck the matching menu item.
						ldcDRS.Closed +=new DockingSuite.DockControl.ControlClosedEventHandler(ltdcBottomControls_Closed);
						ldcDRS.Closing +=new System.ComponentModel.CancelEventHandler(ldcBottomControls_Closing);
						ldcDRS.Controls.Add(TcManagerOperation.Instance().lobjDRS);
						ldcDRS.DockPadding.All = 1;
						ldcDRS.Location = new System.Drawing.Point(0, 20);
						ldcDRS.Name = "ldcDRS";
						ldcDRS.Size = new System.Drawing.Size(156, 351);
						ldcDRS.Text = "Digital Review Sheet - ";
						ldcDRS.Tag = 1;
						ldpBottom.Controls.Add(ldcDRS);
						ldpBottom.SelectedTab = ldcDRS;
					}
					else
					{
						ldpBottom.Controls.Add(ldcDRS);
						if(ldhBottom.Controls.Count==0)
							ldhBottom.Controls.Add(ldpBottom);
						ldpBottom.SelectedTab = ldcDRS;
					}
		}
		/// <summary>
		/// Shows or hides the Short Note tab. It follows the same steps as the review sheet tab,
		/// uses Tag 3, and does nothing while the operation manager holds no notepad.
		/// </summary>
		public void tcAddNote(bool tbolRemove)
		{
			if(TcManagerOperation.Instance().lobjNotePad !=null)
				if(tbolRemove)
				{
					tcSetActiveControl();
					if(ldcNote.Parent.Controls.Count==0)
					{
						ldcNote.Parent.Dispose();
						ldcNote.Close();
					}
					else  ldcNote.Close();
				}
				else
				
					if(ldcNote==null)
					{
						ldcNote = new DockingSuite.DockControl();
						ldcNote.Closed +=new DockingSuite.DockControl.ControlClosedEventHandler(ltdcBottomControls_Closed);
						ldcNote.Closing +=new System.ComponentModel.CancelEventHandler(ldcBottomControls_Closing);
						ldcNote.Controls.Add(TcManagerOperation.Instance().lobjNotePad);
						ldcNote.DockPadding.All = 1;
						ldcNote.Location = new System.Drawing.Point(0, 20);
						ldcNote.Name = "ldcNote";
						ldcNote.Size = new System.Drawing.Size(156, 351);
						ldcNote.Text = "Short Note";
						ldcNote.Tag = 3;
						ldpBottom.Controls.Add(ldcNote);
						ldpBottom.SelectedTab = ldcNote;
					}
					else
					{
						ldpBottom.Controls.Add(ldcNote);
						if(ldhBottom.Controls.Count==0)
							ldhBottom.Controls.Add(ldpBottom);
						ldpBottom.SelectedTab = ldcNote;
					}
		}
		/// <summary>
		/// Makes the bottom dock panel the form's active control and discards any exception from
		/// that assignment, so closing a bottom tab never fails on a focus change.
		/// </summary>
		private void tcSetActiveControl()
		{
			try
			{
				this.ActiveControl = ldpBottom;
			}
			catch
			{
			}
		}

		/// <summary>
		/// Shows or hides the Markup Manager tab (Tag 2). Removal also needs an existing tab. When
		/// tbolRemove is true but ldcMarkup is still null, control falls through to the else branch
		/// and the tab is built and shown.
		/// </summary>
		public void tcAddMarkup(bool tbolRemove)
		{
			if(TcManagerOperation.Instance().lobjMarkup !=null)
				if(tbolRemove &&ldcMarkup!=null )
				{
					tcSetActiveControl();
					// The Parent null test lets the close go ahead for a tab that is no longer
					// attached to a panel.
					if(ldcMarkup.Parent != null && ldcMarkup.Parent.Controls.Count==0)
					{
						ldcMarkup.Parent.Dispose();
						ldcMarkup.Close();
					}
					else  ldcMarkup.Close();
				}
				else
					if(ldcMarkup==null)
				{
					ldcMarkup = new DockingSuite.DockControl();
					ldcMarkup.Closed +=new DockingSuite.DockControl.ControlClosedEventHandler(ltdcBottomControls_Closed);
					ldcMarkup.Closing +=new System.ComponentModel.CancelEventHandler(ldcBottomControls_Closing);
					ldcMarkup.Controls.Add(TcManagerOperation.Instance().lobjMarkup);
					ldcMarkup.DockPadding.All = 1;
					ldcMarkup.Location = new System.Drawing.Point(0, 20);
					ldcMarkup.Name = "ldcMarkup";
					ldcMarkup.Size = new System.Drawing.Size(156, 351);
					ldcMarkup.Text = "Markup Manager - " + TcHandlerAnnotater.Instance()._CurrentMarkupName;
					ldcMarkup.Tag = 2;
					ldpBottom.Controls.Add(ldcMarkup);
					ldpBottom.SelectedTab = ldcMarkup;
				}
				else
				{
					ldpBottom.Controls.Add(ldcMarkup);
					// The caption is set again on each re-show, so it carries the annotater's
					// current markup name and not the one from when the tab was built.
					ldcMarkup.Text = "Markup Manager - " + TcHandlerAnnotater.Instance()._CurrentMarkupName;
					if(ldhBottom.Controls.Count==0)
						ldhBottom.Controls.Add(ldpBottom);
					ldpBottom.SelectedTab = ldcMarkup;
				}
		}

		/// <summary>
		/// Resets the viewer's bookmark labels to the not-bookmarked state: the "no" label is shown
		/// but disabled, and the "yes" label is hidden.
		/// </summary>
		public void tcInitBookMark()
		{
			lobjHtmlViewer.llblBmNo.Visible = true;
			lobjHtmlViewer.llblBmNo.Enabled = false;
			lobjHtmlViewer.llblBmYes.Visible = false;
		}
		/// <summary>
		/// Clears everything the left panes show for a profile (TOC, index list and cached index
		/// copy, index page links, search text and results, supplements) and selects the Contents
		/// tab.
		/// </summary>
		public void tcInitLeftPanel()
		{
			ldpLeft.SelectedTab = ldcContent;
			ltrvTOC.Nodes.Clear();
			lArIndexInfo = null;
			llstIndex.Items.Clear();
			lpnlPageListInIndex.Controls.Clear();
			lcmbIndex.Text = "";
			lstrTextToSearch = "";
			lblMesgInSearchpnl.Text = "";
			llstSearchResult.Items.Clear();
			ltrvSupplements.Nodes.Clear();
		}
		/// <summary>
		/// Swaps the two main pictures, so exactly one of the animated and still images is visible.
		/// </summary>
		public void tcAnimateForLoading(bool tbolAnimate)
		{
			lpicMainAnimation.Visible = tbolAnimate;
			lpicMainStil.Visible = !tbolAnimate;
		}
        #endregion


		#region GUI EVENTS

		/// <summary>
		/// Only button 12 acts. It opens the highlight colour menu under its own button, and every
		/// other index falls to an empty case.
		/// </summary>
		private void lobjMarkupToolbar_ButtonClick(object sender, DotNetWidgets.DotNetToolbarItemClickEventArgs e)
		{
			int intIndex = lobjMarkupToolbar.Buttons.IndexOf(e.Button);
			if(intIndex >=0 && intIndex < lobjMarkupToolbar.Buttons.Count)
			{
				switch(intIndex)
				{
					case 0:
						break;
					case 1:
						break;
					case 2:
						break;
					case 3:
						break;
					case 4:
						break;
					case 5:
						break;
					case 6:
						break;
					case 7:
						break;
					case 8:
						break;
					case 9:
						break;
					case 10:
						break;
					case 11:
						break;
					case 12: //highlight
						ltbbtnHighlightColor.ToolTipText = "Highlight Color";
						// The menu point is the button's bounds offset by the toolbar's location,
						// relative to the form. Example: a button at (240, 2) with height 22 on a
						// toolbar at (0, 48) opens the menu at (240, 72), just below the button.
						lcmnuHighlightColors.Show(this, new Point(ltbbtnHighlightColor.ButtonBounds.Location.X + lobjMarkupToolbar.Location.X ,ltbbtnHighlightColor.ButtonBounds.Location.Y + ltbbtnHighlightColor.ButtonBounds.Height + lobjMarkupToolbar.Location.Y));
						break;
					case 13:
						break;
					case 14:
						break;
					case 15:
						break;
					case 16:
						break;
					case 17:
						break;
					case 18:
						break;
					case 19:
						break;
					case 20:
						break;
				}
			}
		}

		private void lbtnNextPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextPage();
		}

		private void lbtnPreviousPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPrevPage();
		}

		private void lbtnLastPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoLastPage();
		}

		private void lbtnFirstPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoFirstPage();
		}
		
		
		/// <summary>
		/// Moves to the typed page when Enter is pressed in a non-empty page box; other keys pass
		/// through unchanged.
		/// </summary>
		private void ltxtPageNo_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// The current page is captured before any checks so that every rejected entry can put
			// it back in the box.
			string lstrPageNo = TcHandlerProfile.Instance()._CurrentPage.ToString();
			int lintPageNo;
			if(e.KeyChar=='\r' && ltxtPageNo.Text!="")
			{
				ltxtPageNo.Text = ltxtPageNo.Text.Trim();
				// IsNumeric accepts only digits, so a minus sign or decimal point is refused here;
				// TryParse then refuses an empty or too long digit string.
				if(IsNumeric(ltxtPageNo.Text) && int.TryParse(ltxtPageNo.Text, out lintPageNo))
				{
					// Accepts 1 to _TotalPages inclusive. With 120 pages, 0 or 121 shows a warning
					// and restores the current page, while 120 navigates.
					if(lintPageNo > TcHandlerProfile.Instance()._TotalPages|| lintPageNo < 1)
					{
						MessageBox.Show("Invalid Page No. Please Enter Valid Page No","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Warning);
						ltxtPageNo.Text = lstrPageNo;
					}
					else TcManagerNavigation.Instance().tcGotoPage(lintPageNo);
				}
				else
				{
					MessageBox.Show("Please enter a valid number ","Invalid Entry",MessageBoxButtons.OK,MessageBoxIcon.Information);
					ltxtPageNo.Text = lstrPageNo;
				}
			}
		}

		/// <summary>
		/// Recomputes the page context menu each time it is called. All four page items are enabled
		/// first, then disabled by position. A one-page document has all four turned off, since
		/// page 1 is both first and last.
		/// </summary>
		public void TcSetContextMenu()
		{
			GoToFirst.Enabled = true;
			GoToLast.Enabled = true;
			GoToNext.Enabled = true;
			GoToPrv.Enabled = true;
			// Back and forward view items follow the navigation manager's stack counts, so each is
			// enabled only while its stack holds an entry.
			if(TcManagerNavigation.Instance()._PrvStkCount > 0)
				PreviousView.Enabled = true;
			else PreviousView.Enabled = false;
			if(TcManagerNavigation.Instance()._NxtStkCount > 0)
				NextView.Enabled = true;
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
			// Search is offered only while the HTML document's selection is of type "Text",
			// meaning some text is highlighted.
			if(lobjHtmlViewer.HTMLDocument.selection.type=="Text")
				Search.Enabled = true;
			else Search.Enabled = false;
		}
		/// <summary>
		/// Returns true when every character passes Char.IsNumber, which also accepts Unicode
		/// numerals such as '²' or '½'. An empty string returns true because the loop never runs.
		/// </summary>
		public bool IsNumeric(string lstrText)
		{
			foreach(char lchrChar in lstrText.ToCharArray())
			{
				if(!Char.IsNumber(lchrChar))
					return false;
			}
			return true;
		}
		/// <summary>
		/// Hosts a given review sheet control in the bottom pane. The panel and tab are built on
		/// demand when missing, and then the control, caption and panel are added and the tab is
		/// selected. A null argument does nothing.
		/// </summary>
		public void tcShowDRS(TcReviewSheetControl tobjDRS)
		{
			if(tobjDRS != null)
			{
				tobjDRS.Dock=DockStyle.Fill;
				if(ldpBottom == null)
					ldpBottom = new DockingSuite.DockPanel();
				if(ldcDRS ==null)
				{
					ldcDRS = new DockingSuite.DockControl();
					// The tab built here gets the same Tag and handlers as in tcAddDRS, so closing
					// it unchecks the review sheet menu item either way.
					ldcDRS.Tag = 1;
					ldcDRS.Closed +=new DockingSuite.DockControl.ControlClosedEventHandler(ltdcBottomControls_Closed);
					ldcDRS.Closing +=new System.ComponentModel.CancelEventHandler(ldcBottomControls_Closing);
				}	
				ldcDRS.Controls.Add(tobjDRS);
				tcSetDRSName(tobjDRS._Name);
				ldpBottom.Controls.Add(ldcDRS);
				ldhBottom.Controls.Add(ldpBottom);
				ldpBottom.SelectedTab = ldcDRS;				
			}
		}
		/// <summary>
		/// Captions the review sheet tab as "DRS - " plus the name, or just "DRS" for an empty
		/// name. A null name passes the empty test and gives "DRS - ".
		/// </summary>
		public void tcSetDRSName(string Name)
		{
			if(ldcDRS != null && Name!="")
				ldcDRS.Text="DRS - " + Name;
			else if(ldcDRS != null) ldcDRS.Text="DRS";
		}
		/// <summary>
		/// Hosts a markup list in the bottom pane, checks the Markup Manager menu item and selects
		/// the tab. The list's tcLoad runs last, once the control is inside its docked tab.
		/// </summary>
		public void tcShowMarkup(TcMarkupList tobjMarkup)
		{
			if(tobjMarkup != null)
			{
				tobjMarkup.Dock=DockStyle.Fill;
				if(ldpBottom == null)
					ldpBottom = new DockingSuite.DockPanel();
				if(ldcMarkup ==null)
				{
					ldcMarkup = new DockingSuite.DockControl();
					ldcMarkup.Tag =2;
					ldcMarkup.Closed +=new DockingSuite.DockControl.ControlClosedEventHandler(ltdcBottomControls_Closed);
					ldcMarkup.Closing +=new System.ComponentModel.CancelEventHandler(ldcBottomControls_Closing);
				}	
				ldcMarkup.Controls.Add(tobjMarkup);
				ldcMarkup.Text = "Markup Manager - " + TcHandlerAnnotater.Instance()._CurrentMarkupName;
				ldpBottom.Controls.Add(ldcMarkup);
				ldhBottom.Controls.Add(ldpBottom);
				menuItemMarkupManager.Checked = true;
				ldpBottom.SelectedTab = ldcMarkup;
				tobjMarkup.tcLoad();
			}
		}
		/// <summary>
		/// Hosts a short notepad in the bottom pane the same way. The caption comes from the
		/// short-notes handler's current file name.
		/// </summary>
		public void tcShowNotePad(TcShortNotePad tobjNotePad)
		{
			if(tobjNotePad != null)
			{
				tobjNotePad.Dock=DockStyle.Fill;
				if(ldpBottom == null)
					ldpBottom = new DockingSuite.DockPanel();
				if(ldcNote == null)
				{
					ldcNote = new DockingSuite.DockControl();
					ldcNote.Tag = 3;
					ldcNote.Closed +=new DockingSuite.DockControl.ControlClosedEventHandler(ltdcBottomControls_Closed);
					ldcNote.Closing +=new System.ComponentModel.CancelEventHandler(ldcBottomControls_Closing);
				}	
				ldcNote.Controls.Add(tobjNotePad);
				tcSetNoteName(TcHandlerShortNotes.Instance()._CurrentFileName);
				ldpBottom.Controls.Add(ldcNote);
				ldhBottom.Controls.Add(ldpBottom);
				ldpBottom.SelectedTab = ldcNote;
			}
		}
		/// <summary>
		/// Captions the note tab as "Note - " plus the name, or "Note" when the name is empty.
		/// </summary>
		public void tcSetNoteName(string Name)
		{
			if(ldcNote!= null && Name!="")
				ldcNote.Text="Note - " + Name;
			else if(ldcNote != null) ldcNote.Text="Note";
		}
		/// <summary>
		/// Sets the progress bar to span page 1 to the total page count and starts the main timer.
		/// Step is a tenth of the total by integer division: 57 pages give a step of 5, and fewer
		/// than 10 pages give 0.
		/// </summary>
		public void tcDoSaveAnimate()
		{
			progressBarMain.Minimum = 1;
			progressBarMain.Maximum = TcHandlerProfile.Instance()._TotalPages;
			progressBarMain.Step = progressBarMain.Maximum / 10;

			timerMain.Enabled = true;
		}

		/// <summary>
		/// The page list is cleared and refilled from the annotater on each click, so it reflects
		/// the markup pages at that moment.
		/// </summary>
		private void ltbcmbMarkupPages_Click(object sender, System.EventArgs e)
		{
			ltbcmbMarkupPages.Items.Clear();
			ltbcmbMarkupPages.Items.AddRange(TcHandlerAnnotater.Instance().tcGetMarkupPages());
		}

		/// <summary>
		/// Takes the page number after the first colon in the selected text. For "Page:12", the
		/// split gives "12" and then 12. It navigates only when that differs from the current page.
		/// </summary>
		private void ltbcmbMarkupPages_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lstrPageInfo="";
			string lstrPageNo = ltbcmbMarkupPages.Text;
			string[] lstrTempStr = lstrPageNo.Split(':');
			if(lstrTempStr[1]!=null)
				lstrPageInfo = lstrTempStr[1];
			if(Convert.ToInt32(lstrPageInfo) != TcHandlerProfile.Instance()._CurrentPage)
				TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(lstrPageInfo));
		}

		private void menuItemOpenProfile_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoHome();
		}

		private void menuItemProfileManager_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoHome();
		}

		private void menuItemCloseProfile_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToCloseCurrentProfile();
		}

		private void menuItemImportProfile_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToImportAProfile();
		}

		private void menuItemImportOpenProfile_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToImportAndOpenExternalProfile();
		}

		private void menuItemGoto_Click(object sender, System.EventArgs e)
		{
		
		}

		private void menuItemAddBookMark_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcBookMarkCurrentPage();
		}

		private void menuItemNextPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextPage();
		}

		private void menuItemPreviousPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPrevPage();
		}

		private void menuItemNextView_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextView();
		}

		private void menuItemPreviousView_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPreviousView();
		}

		private void menuItemHome_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoProfileHome();
		}

		private void menuItemLastPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoLastPage();
		}

		private void menuItemProfileProperties_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToShowProperty();
		}
		/// <summary>
		/// The Checked mark is flipped first, and the old state decides the call: a checked item
		/// removes the TOC, an unchecked one adds it.
		/// </summary>
		private void menuItemTOC_Click(object sender, System.EventArgs e)
		{
			if(menuItemTOC.Checked)
			{
				menuItemTOC.Checked = false;
				tcAddTOC(true);
			}
			else
			{
				menuItemTOC.Checked = true;
				tcAddTOC(false);
			}
		}

		private void menuItemIndex_Click(object sender, System.EventArgs e)
		{
			if(menuItemIndex.Checked)
			{
				menuItemIndex.Checked = false;
				tcAddIndexTab(true);
			}
			else
			{
				menuItemIndex.Checked = true;
				tcAddIndexTab(false);
			}
		}

		private void menuItemSearch_Click(object sender, System.EventArgs e)
		{
			if(menuItemSearch.Checked)
			{
				menuItemSearch.Checked = false;
				tcAddSearchTab(true);
			}
			else
			{
				menuItemSearch.Checked = true;
				tcAddSearchTab(false);
			}
		}
		/// <summary>
		/// These Closed handlers clear the menu mark when a left tab is closed from its own close
		/// button, so the next menu click shows it again.
		/// </summary>
		private void ldcContent_Closed(object sender, DockingSuite.ControlClosedEventArgs e)
		{
			menuItemTOC.Checked = false;
		}

		private void ldcSearch_Closed(object sender, DockingSuite.ControlClosedEventArgs e)
		{
			menuItemSearch.Checked = false;
		}
		private void ldcIndex_Closed(object sender, DockingSuite.ControlClosedEventArgs e)
		{
			menuItemIndex.Checked = false;
		}

		/// <summary>
		/// Focus moves to the left panel before the tab closes, and any error from the assignment
		/// is ignored.
		/// </summary>
		private void ldcContent_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				this.ActiveControl = ldpLeft;
			}
			catch
			{
			}
		}

		private void ldcSearch_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				this.ActiveControl = ldpLeft;
			}
			catch
			{
			}
		}

		private void ldcIndex_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				this.ActiveControl = ldpLeft;
			}
			catch
			{
			}
		}
		private void ldcBottomControls_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			tcSetActiveControl();
		}

		/// <summary>
		/// Maps the closed tab's Tag (1, 2 or 3, set when the tab was built) to the menu item to
		/// uncheck. A tab with any other Tag changes nothing.
		/// </summary>
		private void ltdcBottomControls_Closed(object sender, DockingSuite.ControlClosedEventArgs e)
		{
			switch(((DockingSuite.DockControl)sender).Tag.ToString())
			{
				case "1":
					menuItemDigitalreviewSheetpad.Checked = false;
					break;
				case "2":
					menuItemMarkupManager.Checked = false;
					break;
				case "3":
					menuItemShortNotePad.Checked = false;
					break;
			}
		}

		/// <summary>
		/// The bookmark list is refilled from the bookmarks handler on each click.
		/// </summary>
		private void ltbcmbBookMark_Click(object sender, System.EventArgs e)
		{
			ltbcmbBookMark.Items.Clear();
			ltbcmbBookMark.Items.AddRange(TcHandlerBookMarks.Instance().tcGetCurrentBookMarks());
		}
		/// <summary>
		/// The page is the trimmed text before the first colon, so "12 : Intro" goes to page 12.
		/// </summary>
		private void ltbcmbBookMark_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string lstrPageNo = ltbcmbBookMark.Text;
			string[] lstrTempStr = lstrPageNo.Split(':');

			TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(lstrTempStr[0].Trim()));
		}

		private void menuItemOption_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToDisplaySettingDlg();
		}

		private void menuItemResourceManager_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToOpenMarkup();
		}

		private void menuItemExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Toggles the review sheet tab only while the operation manager names an active review
		/// sheet; otherwise the click changes neither the mark nor the pane.
		/// </summary>
		private void menuItemDigitalreviewSheetpad_Click(object sender, System.EventArgs e)
		{
			if(TcManagerOperation.Instance()._ActiveDRS!="")
			{
				if(menuItemDigitalreviewSheetpad.Checked )
				{
					menuItemDigitalreviewSheetpad.Checked = false;
					tcAddDRS(true);
				}
				else
				{
					menuItemDigitalreviewSheetpad.Checked = true;
					tcAddDRS(false);
				}
			}
		}

		private void menuItemShortNotePad_Click(object sender, System.EventArgs e)
		{
			if(TcManagerOperation.Instance()._ActiveShortNote!="")
			{
				if(menuItemShortNotePad.Checked)
				{
					menuItemShortNotePad.Checked = false;
					tcAddNote(true);
				}
				else
				{
					menuItemShortNotePad.Checked = true;
					tcAddNote(false);
				}
			}
		}

		private void menuItemExamPad_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Toggles the Markup Manager tab only while the annotater reports itself active.
		/// </summary>
		private void menuItemMarkupManager_Click(object sender, System.EventArgs e)
		{
			if(TcHandlerAnnotater.Instance()._Active)
			{
				if(menuItemMarkupManager.Checked)
				{
					menuItemMarkupManager.Checked = false;
					tcAddMarkup(true);
				}
				else
				{
					menuItemMarkupManager.Checked = true;
					tcAddMarkup(false);
				}
			}
		}

		private void menuItemBookMarkList_Click(object sender, System.EventArgs e)
		{
				
		}
		/// <summary>
		/// Loads the index entries into the list through Invoke, which runs the delegate on the
		/// form's thread and returns only when it has finished. A copy of the list items is kept in
		/// lArIndexInfo, which tcInitLeftPanel clears.
		/// </summary>
		private void tcFillIndexInfo()
		{
			TcHandlerIndex lobjHandlerIndex = new TcHandlerIndex();
			// The list box belongs to the UI thread, so it is filled there.
			this.Invoke((MethodInvoker)delegate
			{
				lobjHandlerIndex.tcRetrieveIndex(llstIndex);
				lArIndexInfo = new System.Collections.ArrayList(llstIndex.Items);
			});
			lobjHandlerIndex = null;
		}
		private void ldcIndex_BeforeFirstShown(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// Makes one 25 by 25 white, bordered link label for an index page number. Every label it
		/// returns sends its click to mylinkLabel_LinkClicked.
		/// </summary>
		private System.Windows.Forms.LinkLabel GetLinkLblForIndexPages()
		{
			System.Windows.Forms.LinkLabel llblPages=new System.Windows.Forms.LinkLabel();
			llblPages.BackColor = System.Drawing.Color.White; 
			llblPages.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			llblPages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			llblPages.LinkColor = System.Drawing.Color.FromArgb(64,0,64);
			llblPages.Name = "linkLabel";
			llblPages.Size = new System.Drawing.Size(25, 25);
			// Left-aligned: a centred link text is drawn outside the small box under Mono.
			llblPages.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			llblPages.LinkClicked +=new System.Windows.Forms.LinkLabelLinkClickedEventHandler(mylinkLabel_LinkClicked);
			return llblPages;
		}	
		#endregion
	}
}
