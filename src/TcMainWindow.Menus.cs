/*
 * Event handlers for the main window's menus, toolbar buttons and docked panes. Most handlers pass
 * straight to singleton managers and handlers reached through Instance(). The index pane turns the
 * selected entry's page list into clickable page links. The context-menu search feeds the current
 * browser selection into the search pane. The four markup modes (select, annotate, link resource,
 * highlight) are kept in step across three things: the toolbar buttons' Pushed state, the viewer's
 * add/erase flags, and the _CanAnnotate, _CanLinked and _CanHighlight flags on the handler
 * singletons. Markup printing runs through tcShowMarkupPreview, which builds the dialogs with
 * tcInitPreview; the BeginPrint, PrintPage and EndPrint handlers then share m_nFirstChar across
 * the pages of one run.
 */
namespace ALVAZA{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;

using mshtml;
using System.Threading;
using Microsoft.Win32;

using System.Diagnostics;
using DockingSuite;
using ICSharpCode.SharpZipLib.Zip;
using DotNetWidgets;
using Microsoft.Ink;
using System.Security.Cryptography;
	
	
//-------------------------------------second interface---------------------------

	public partial class TcMainWindow:Form
	{
		/// <summary>
		/// The clicked label's own text is the page number, so Convert.ToInt32 throws if it is not
		/// numeric. After navigating, the full text of the entry selected in llstIndex is added to
		/// the lcmbIndex history once, skipping duplicates. This relies on an entry still being
		/// selected, which holds because the links are only built for a selected entry.
		/// </summary>
		private void mylinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Determine which link was clicked within the LinkLabel.
			string key=((LinkLabel)sender).Text.Trim();
			int SelectedPage=Convert.ToInt32(key);			
			TcManagerNavigation.Instance().tcGotoPage(SelectedPage);
			
			if (!lcmbIndex.Items.Contains(((TcStoreListBoxItem)llstIndex.SelectedItem).strFullText))
			lcmbIndex.Items.Add(((TcStoreListBoxItem)llstIndex.SelectedItem).strFullText);
		}

		/// <summary>
		/// Places one page link on the index page panel at a horizontal offset derived from its
		/// position id. For id 0, x is 5. For id &gt; 0, x is 5*id+5 plus id*25. So id 1 lands at
		/// 35 and id 2 at 65, a 30-pixel step that matches the panel width set by
		/// llstIndex_SelectedIndexChanged.
		/// </summary>
		private void tcAddPageList(string page,int id)
		{
			LinkLabel m_lblPageLink=GetLinkLblForIndexPages();
			int x;
			if(id!=0)
				x=(5*id)+5;
			else
				x=5;
			
			m_lblPageLink.Location=new System.Drawing.Point(x+(id*25),0);				
			m_lblPageLink.Text=page;
			lpnlPageListInIndex.Controls.Add(m_lblPageLink);


		}
		/// <summary>
		/// Rebuilds the page links for the selected index entry. Old links are cleared first, so
		/// they disappear even when nothing is selected or the entry has no pages.
		/// </summary>
		private void llstIndex_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			lpnlPageListInIndex.Controls.Clear();
			if(llstIndex.SelectedItem!=null)
			{
				string pageStr=((TcStoreListBoxItem)llstIndex.SelectedItem).strPageList;
				
				if(pageStr!="")
				{

					// The loop stops before the last split element. For "3,7,12," the split gives
					// four pieces, the empty tail is skipped, three links are made, and the panel
					// width becomes 30*3+5 = 95.
					string[] pages=pageStr.Split(new char[]{','});
					int pageCount=pages.Length;					
					for(int i=0;i<pageCount-1;i++)
						tcAddPageList(pages[i].ToString(),i);
		
					lpnlPageListInIndex.Width=(30*(pageCount-1))+5;
				}
				
			}
			
		}
		/// <summary>
		/// The index data is filled on a background thread the first time the pane is entered, that
		/// is, while lArIndexInfo is still null. The menu check mark is set on every entry.
		/// </summary>
		private void ldcIndex_Enter(object sender, System.EventArgs e)
		{
			if(lArIndexInfo==null)
			{
				Thread dd=new Thread(new ThreadStart(tcFillIndexInfo));
				dd.Start();
			}
			
			menuItemIndex.Checked=true;
		}
		//Going first
		private void GoToFirst_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoFirstPage();
		}

		//going prevoius
		private void GoToPrv_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPrevPage();
		}

		//going next
		private void GoToNext_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextPage();
		}

		//going last
		private void GoToLast_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoLastPage();
		}

		//going backward
		private void PreviousView_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoPreviousView();
		}

		//going forward
		private void NextView_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoNextView();
		}

		/// <summary>
		/// Keeps only the text before the earliest line break. A break at index 0 counts as not
		/// found because the tests use &gt; 0. "word\r\nmore" gives "word", while "\nabc\rdef"
		/// gives "\nabc". Both blocks cut at the same earlier break, so running the second after
		/// the first leaves the result unchanged.
		/// </summary>
		private string tcCleanSearchQuery(string GarbageQuery)
		{
			int nIndexSlash_R=GarbageQuery.IndexOf('\r');
			int nIndexSlash_N=GarbageQuery.IndexOf('\n');
			
			if(nIndexSlash_R>0)
			{
				if(nIndexSlash_N>0)
				{
					if(nIndexSlash_R<nIndexSlash_N)
						GarbageQuery=GarbageQuery.Substring(0,nIndexSlash_R);
					else
						GarbageQuery=GarbageQuery.Substring(0,nIndexSlash_N);					
				}
				else
					GarbageQuery=GarbageQuery.Substring(0,nIndexSlash_R);
			}
			
			
			if(nIndexSlash_N>0)
			{
				if(nIndexSlash_R>0)
				{
					if(nIndexSlash_R<nIndexSlash_N)
						GarbageQuery=GarbageQuery.Substring(0,nIndexSlash_R);
					else
						GarbageQuery=GarbageQuery.Substring(0,nIndexSlash_N);					
				}
				else
					GarbageQuery=GarbageQuery.Substring(0,nIndexSlash_N);
			
				
			}

			return GarbageQuery;


		}
		/// <summary>
		/// Brings the search tab forward if it is docked in the left pane. It then copies the
		/// browser selection, trimmed to its first line, into the search box and selects the scope
		/// option. The four context-menu handlers pass 0 to 3. tcSearch runs before the browser
		/// selection is emptied.
		/// </summary>
		private void tcSearchFromContextMenu(int SelectOption)
		{
			if(ldpLeft.Contains(ldcSearch))
				ldpLeft.SelectedTab=ldcSearch;
			
			IHTMLSelectionObject curSelection=lobjHtmlViewer.HTMLDocument.selection;				
			IHTMLTxtRange htr=(IHTMLTxtRange)curSelection.createRange();
					
			string selectedText=htr.text;
					
			lcmbSearch.Text=tcCleanSearchQuery(selectedText);
			lcmbSearchOption.SelectedIndex=SelectOption;
			tcSearch();
					
			lobjHtmlViewer.HTMLDocument.selection.empty();
			
		}
		private void lmnuSearchWholeBook_Click(object sender, System.EventArgs e)
		{
			tcSearchFromContextMenu(0);
			
		}

		private void lmnuSearchCurrPage_Click(object sender, System.EventArgs e)
		{
			tcSearchFromContextMenu(1);
		}

		private void lmnuSearchFromCurrPage_Click(object sender, System.EventArgs e)
		{
			tcSearchFromContextMenu(2);
			
		}

		private void lmnuSearchTillCurrPage_Click(object sender, System.EventArgs e)
		{
			tcSearchFromContextMenu(3);			
		}

		/// <summary>
		/// Reloads the browser control directly, whereas menuItemRefresh_Click goes through the
		/// navigation manager.
		/// </summary>
		private void pageRefresh_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.browserComp.Refresh();			
		}

		/// <summary>
		/// Flips the menu check mark and mirrors the new state into TcManagerMarkup._ShowTool.
		/// </summary>
		private void ShowTool_Click(object sender, System.EventArgs e)
		{

			if(ShowTool.Checked)
			{
				ShowTool.Checked=false;
				TcManagerMarkup.Instance()._ShowTool=false;
				
			}
			else
			{
				TcManagerMarkup.Instance()._ShowTool=true;
				ShowTool.Checked=true;
			}
		}
		//fire when we we expand the nodes from the TOC
		private void ltrvTOC_BeforeExpand(object sender, TreeViewCancelEventArgs e)
		{

		}
		
		//color button
		private void HighlightColrs_Click(object sender, System.EventArgs e)
		{
			// The menu item's text picks both the toolbar image and the highlight colour. Text
			// matching none of the cases leaves both unchanged, but that text is still written
			// onto the button.
			string sendercolor=((MenuItem)sender).Text;
			switch(sendercolor)
			{
				case "(important)":
					ltbbtnHighlightColor.ImageIndex=36;
					TcManagerMarkup.Instance()._hlColor = "#43FE6F";
					break;
				case "(less important)":
					ltbbtnHighlightColor.ImageIndex=37;
					TcManagerMarkup.Instance()._hlColor = "#82FEB6";
					break;
				case "(FAQ)":
					ltbbtnHighlightColor.ImageIndex=38;
					TcManagerMarkup.Instance()._hlColor = "#4689FE";
					break;
				case "(keywords)":
					ltbbtnHighlightColor.ImageIndex=39;
					TcManagerMarkup.Instance()._hlColor = "#E6E6E6";
					break;
				case "(concepts)":
					ltbbtnHighlightColor.ImageIndex=40;
					TcManagerMarkup.Instance()._hlColor = "#FF00A8";
					break;
				case "(definitions)":
					ltbbtnHighlightColor.ImageIndex=41;
					TcManagerMarkup.Instance()._hlColor = "#FFF701";
					break;
			}
					 
				

			ltbbtnHighlightColor.Text=sendercolor;

			// Choosing a colour turns highlight mode on if it is off. Unlike
			// menuItemSelectHighlighter_Click, it never turns highlight mode off when it is
			// already on.
			if(!ltbbtnHighlight.Pushed)
			{			
  				
				lobjHtmlViewer.tcSetCursor("highlight");

				lobjHtmlViewer.addHighlight = true;
				ltbbtnAddAnnotation.Pushed = false;
				ltbbtnAddResource.Pushed = false;
				ltbbtnEraseMarkup.Pushed = false;
				ltbbtnHighlight.Pushed = true;
				ltbbtnSelectMarkup.Pushed = false;

				TcHandlerHighlight.Instance()._CanHighlight=true;
			}

			// The colour is copied to the viewer only after the switch, so the viewer gets the
			// colour just chosen.
			lobjHtmlViewer.lHlColor = TcManagerMarkup.Instance()._hlColor;

			// The other drawing modes are cleared on every colour pick, whether or not highlight
			// mode was already on.
			lobjHtmlViewer.addAnnotation = false;
			lobjHtmlViewer.addLink = false;
			lobjHtmlViewer.eraseHighlight = false;

			TcHandlerAnnotater.Instance()._CanAnnotate = false;
			TcHandlerResLinker.Instance()._CanLinked=false;

		}

		/// <summary>
		/// A checked menu item means the full-screen form is open, so the click closes it;
		/// otherwise a new TcFullScreen is created with this window and shown.
		/// tcSetInterface(MODE.FULLSCREEN) is called in both cases.
		/// </summary>
		private void menuItemFullScreen_Click(object sender, System.EventArgs e)
		{
			if(menuItemFullScreen.Checked)	//close the full screen window
			{
				
				lfrmFullScreen.Close();
			}
			else						//open the full screen window
			{
				
				lfrmFullScreen = new TcFullScreen(this);
				lfrmFullScreen.Show();

			}
			tcSetInterface(MODE.FULLSCREEN);
		}

		private void TcMainWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			//ask a user if he/she wants to save the changed annotations or abort it before exit
		
			try
			{
				// The save prompt and registry restore only run while an operation is active.
				// ltbbtnSaveMarkup being enabled is taken as the sign of unsaved markup.
				if(TcManagerOperation._StatusActive)
				{
					if ( ltbbtnSaveMarkup.Enabled ) 
					{
						DialogResult drResult = DialogResult.No;
						// No closes the log and lets the window close. Yes saves and plays the
						// save animation, but cancels the close if tcSave returns false. Cancel
						// always cancels the close.
						drResult = MessageBox.Show("Do you want to save the changes to this markup before close?","Adaptive Viewer",MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
						if( drResult == DialogResult.No )
							TcHandlerLog.Instance().tcCloseLog();
						else 
							if( drResult == DialogResult.Yes)
						{
							if(TcHandlerAnnotater.Instance().tcSave())
								tcDoSaveAnimate();
							else
								e.Cancel = true;
						}
						else //cancel
							e.Cancel = true;
				
					}
				
					//restore the IE page setup footer
					try
					{
						// Writes a fixed footer value back under the current user's Internet
						// Explorer page-setup key. OpenSubKey returns null when the key is absent,
						// and the resulting exception is swallowed by the empty catch. This step
						// also runs when the close was cancelled above.
						string strProfileSetting = @"Software\Microsoft\Internet Explorer\PageSetup";
						bool bWritable = true;
						string strValueName="footer";
						object objValue="&u&b&d";
						RegistryKey regKey=Registry.CurrentUser.OpenSubKey(strProfileSetting,bWritable);
						regKey.SetValue(strValueName,objValue);
						regKey.Close();
					}
					catch{}
					
				}
				// The status is saved whenever it is loaded, even if the close was cancelled. Any
				// exception in this method is only reported and does not cancel the close.
				if(TcHandlerStatus.Instance()._IsLoaded)	
					TcHandlerStatus.Instance().tcSave();
			}
			catch(Exception X){MessageBox.Show("Error Occured While Closing The Application \n"+X.Message);}
		}

		/// <summary>
		/// Each tick advances the bar by its Step. Only when Value equals _TotalPages exactly does
		/// the bar go back to 1 and the timer stop.
		/// </summary>
		private void timerMain_Tick(object sender, System.EventArgs e)
		{
			this.progressBarMain.PerformStep ();
			
			if(progressBarMain.Value==TcHandlerProfile.Instance()._TotalPages)
			{
				progressBarMain.Value=1;					
				timerMain.Enabled = false;
			}
		}
		
		
		
		private void tcDoOtherUIUpdate()
		{
			// Rebuilds the recent-profiles and external-tools menus.
			tcRecentProfilesMenuUpdate();
			tcExtToolMenuUpdate();
		}

		private void tcShowMarkupPreview()
		{
			try
			{
			// A preview is only shown when a markup is open and no preview dialog currently
			// exists. Because the dialog is disposed and set to null after the modal ShowDialog
			// returns, the next call builds a fresh one. If tcMergeMarkupForPrinting returns
			// false, nothing is shown.
			if ((TcManagerOperation.Instance().lobjMarkup != null) && (printPreviewDialog1 == null))
			{
				if (TcManagerOperation.Instance().lobjMarkup.tcMergeMarkupForPrinting())
				{
					tcInitPreview();
					printPreviewDialog1.ShowDialog(this);
					
					printPreviewDialog1.Dispose();
					printPreviewDialog1 = null;
				}
			}
			}
			catch(Exception e) 
			{
				MessageBox.Show("Cannot continue with the operation, "+e.Message,"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Creates a new preview dialog, print document, print dialog and page-setup dialog on each
		/// call. All three dialogs point at the same printDocument1, so preview, print and page
		/// setup share one document and one set of print handlers. The icon is read from
		/// TcReviewSheet's resources.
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
			// printDocument1
			// 
			this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
			this.printDocument1.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_EndPrint);
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.printDocument1;
		

		}

		/// <summary>
		/// Called at the start of every preview or print run, so each run restarts from the first
		/// character rather than where the previous run stopped.
		/// </summary>
		private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			//start at the beginning of the text
			m_nFirstChar = 0;
		}
		/// <summary>
		/// m_nFirstChar carries the page boundary from one PrintPage call to the next. For example,
		/// with 5000 characters and 1800 fitting per page, it goes 1800, 3600, then 5000 or more,
		/// and the third page ends the run.
		/// </summary>
		private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			e.Graphics.DrawRectangle(Pens.Blue, e.MarginBounds);
			
			// Print as much text as can fit on a page. The 
			// return value is the index of the first character
			// on the next page. Check  e.HasMorePages.
			m_nFirstChar = TcManagerOperation.Instance().lobjMarkup._RTF.FormatRange(false, e,m_nFirstChar, TcManagerOperation.Instance().lobjMarkup._RTF.TextLength  );
			
			//Check for more pages
			if (m_nFirstChar < TcManagerOperation.Instance().lobjMarkup._RTF.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}
		/// <summary>
		/// Runs once per print or preview run, after its last page.
		/// </summary>
		private void printDocument1_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			//Clean up cached Information
			TcManagerOperation.Instance().lobjMarkup._RTF.FormatRangeDone();
		}

		/// <summary>
		/// The menu item's text is the profile name. When the profile no longer exists, the item is
		/// removed from the menu and the name text is removed from the stored recent-profiles
		/// string with String.Replace.
		/// </summary>
		private void RecentProfile_Click(object sender, System.EventArgs e)
		{
			string profilename=((MenuItem)sender).Text;
			if(TcHandlerProfile.tcExistProfile(profilename))
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile(profilename);
			else
			{
				MessageBox.Show("The selected profile is not available under the application domain. \nError opening the Profile","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				menuItemRecentProfiles.MenuItems.Remove((MenuItem)sender);

				TcHandlerStatus.Instance()._GeneralStatus._RecentProfiles = TcHandlerStatus.Instance()._GeneralStatus._RecentProfiles.Replace(profilename,"");				
				
			}
			
			
			
		}

		private void menuItemExternalTools_Click(object sender, System.EventArgs e)
		{
			TcExternalDlg dlgExternal = new TcExternalDlg();
			dlgExternal.ShowDialog();
			// Removes Count-5 items, all at position 2, so the first two and last three items
			// stay. With 10 items, _count is 7, the loop runs for i = 2 to 6, and five tool items
			// go. With 5 or fewer items, nothing is removed. tcExtToolMenuUpdate then adds the
			// current tools back.
			int _count=menuItemTool.MenuItems.Count-3;
			for(int i=2;i<_count;i++)
				menuItemTool.MenuItems.RemoveAt(2);
			
			tcExtToolMenuUpdate();
		
		}


		private void ExternalTool_Click(object sender, System.EventArgs e)
		{
			try
			{

			// Tool items start at menu position 2 and are listed in the reverse of their order in
			// _ExternalToolStatus. With three tools, the item at menu index 2 maps to 0 and then
			// to 3-1-0 = 2, the last stored tool. An out-of-range index or a failed Process.Start
			// both end in the catch's message box.
			int index=((MenuItem)sender).Index-2;

			index=TcHandlerStatus.Instance()._ExternalToolStatus.Count-1-index;
			TcStoreExternalToolItem ToolItem = (TcStoreExternalToolItem)TcHandlerStatus.Instance()._ExternalToolStatus[index];				
		
					System.Diagnostics.Process procTool = new  System.Diagnostics.Process();
					procTool.StartInfo.FileName=ToolItem._ToolCommand;
					procTool.StartInfo.Arguments=ToolItem._ToolArgum;
					procTool.Start();	
			}
			catch{MessageBox.Show("Error Executing the External Tool. Please check your arguments and the command again","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);}			
			
		}

		private void ltbcmbSupplements_Click(object sender, System.EventArgs e)
		{
			// The list is rebuilt on every click from the supplements of the current chapter.
			this.ltbcmbSupplements.Items.Clear();
			this.ltbcmbSupplements.Items.AddRange(TcHandlerSuplement.Instance()[TcHandlerProfile.Instance()._CurrentChapterNumber]);
		}

		private void ltbcmbSupplements_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			uint dwflags = 32;
			TcSharedForm WebForm ;
			// Looks up the supplement by current chapter and the selected combo text.
			TcStoreSupItem[] SupElement=((TcStoreSupliment)TcHandlerSuplement.Instance().tcGetSupplementItem(TcHandlerProfile.Instance()._CurrentChapterNumber,ltbcmbSupplements.Text))._ItemList;
			// A quiz item opens the exam pane alone: no online check and no supplement pad.
			if(SupElement.Length > 0 && SupElement[0]._Internal && SupElement[0]._ItemPath=="quiz")
			{
				TcExamPane WebPane = new TcExamPane(this,"");
				WebForm = new TcSharedForm(WebPane);
				WebForm.Show();
				return;

			}
			// Web supplements need a connection. When InternetGetConnectedState reports none, the
			// user is warned and nothing opens.
			if(!InternetGetConnectedState(ref dwflags, 0))
			{
				 MessageBox.Show("Currently you are not Online. Please check your Internet Conntection.\nYou must be online to access to web supplements","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}

		
			TcSupplementPad WebSupplementPad = new TcSupplementPad((TcStoreSupliment)TcHandlerSuplement.Instance().tcGetSupplementItem(TcHandlerProfile.Instance()._CurrentChapterNumber,ltbcmbSupplements.Text));
			WebForm = new TcSharedForm(WebSupplementPad);
			// The operation manager is told a supplement is open before the form is shown.
			TcManagerOperation.Instance().tcInformSupplementOpen(true);


			WebForm.Show();
		
		
		}

		private void menuItemUndo_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToUndoMarkup();
		}

		private void menuItemRedo_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToRedoMarkup();
		}

		private void menuItemStatusBar_Click(object sender, System.EventArgs e)
		{
			// The status bar, navigation panel and progress bar are shown and hidden together,
			// following the check mark.
			if(menuItemStatusBar.Checked)
			{
				menuItemStatusBar.Checked=false;
				this.statusBarMain.Visible=false;
				lpnlNavigation.Visible=false;
				progressBarMain.Visible=false;
				
	
			}
			else
			{
				menuItemStatusBar.Checked=true;
				this.statusBarMain.Visible=true;
				lpnlNavigation.Visible=true;
				progressBarMain.Visible=true;
				
			}
			
			
		}

		private void menuItemStandardTool_Click(object sender, System.EventArgs e)
		{
			// Hiding the toolbar hides both pictures and makes menuItemToolStandard visible.
			// Showing it again shows only the still picture and does not change
			// menuItemToolStandard.
			if(menuItemStandardTool.Checked)
			{
				menuItemStandardTool.Checked=false;
				lobjStandardToolbar.Visible=false;
				menuItemToolStandard.Visible=true;
				lpicMainAnimation.Visible=false;
				lpicMainStil.Visible=false;
	
			}
			else
			{
				menuItemStandardTool.Checked=true;
				lobjStandardToolbar.Visible=true;
				lpicMainAnimation.Visible=false;
				lpicMainStil.Visible=true;
				
			}
		}

		private void menuItemMarkupTool_Click(object sender, System.EventArgs e)
		{
			if(menuItemMarkupTool.Checked)
			{
				menuItemMarkupTool.Checked=false;
				lobjMarkupToolbar.Visible=false;
	
			}
			else
			{
				menuItemMarkupTool.Checked=true;
				lobjMarkupToolbar.Visible=true;
				
			}
		}

		private void menuItemAbout_Click(object sender, System.EventArgs e)
		{
			TcAboutDlg	dlgAbout	= new TcAboutDlg();
			dlgAbout.ShowDialog(this);	
		}

		private void lobjStandardToolbar_SizeChanged(object sender, System.EventArgs e)
		{
			// While an operation is active, a toolbar narrower than 765 pixels hides the still
			// picture. Otherwise the still picture shows only when the animation is hidden, so
			// this handler never makes both visible.
			if(TcManagerOperation._StatusActive && lobjStandardToolbar.Width<765)
				lpicMainStil.Visible=false;			
			else
				lpicMainStil.Visible=(lpicMainAnimation.Visible)?false:true;
		}

		private void menuItemExportProfile_Click(object sender, System.EventArgs e)
		{
			TcManagerOperation.Instance().tcRequestToExportProfile();
		}
		private void menuItemExportProfileAs_Click(object sender, System.EventArgs e)
		{

		}
        
		private void ldcSupplement_Enter(object sender, System.EventArgs e)
		{
			
			menuItemSupplementPad.Checked=true;
			// The supplement tree is filled once: only when supplements exist and the tree is
			// still empty. BeginUpdate and EndUpdate stop the tree from redrawing while nodes are
			// added.
			if((TcHandlerSuplement.Instance()._SupExist) && (ltrvSupplements.Nodes.Count<1))
			{	
				ltrvSupplements.BeginUpdate();

				int z=TcHandlerProfile.Instance()._TotalChapters+1;
				TcHandlerSuplement.Instance().tcFillSuppList(ltrvSupplements);
				
				ltrvSupplements.EndUpdate();
			
			}
		}

		private void ldcSupplement_Closed(object sender, ControlClosedEventArgs e)
		{
			menuItemSupplementPad.Checked=false;
		}

		private void ldcSupplement_Closing(object sender, CancelEventArgs e)
		{
			// Focus is moved to the left pane while the supplement pane closes; the Closed handler
			// then clears the menu check mark.
			base.ActiveControl=ldpLeft;
		}

		private void ltrvSupplements_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			// Only leaf nodes open a supplement, and each leaf's Tag holds its TcStoreSupliment.
			// Selecting a node with children does nothing here.
			if(ltrvSupplements.SelectedNode.Nodes.Count==0)
			{
				uint dwflags = 32;
				TcSharedForm WebForm ;
				TcStoreSupliment SupElement=(TcStoreSupliment)ltrvSupplements.SelectedNode.Tag;
				if(!InternetGetConnectedState(ref dwflags, 0))
				{
					MessageBox.Show("Currently you are not Online. Please check your Internet Conntection.\nYou must be online to access to web supplements","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					return;
				}
				TcSupplementPad WebSupplementPad = new TcSupplementPad(SupElement);
				WebForm = new TcSharedForm(WebSupplementPad);
				TcManagerOperation.Instance().tcInformSupplementOpen(true);


				WebForm.Show();

			
			}


		}
		//-----------show and hide supplementary material pad ----------------
		private void menuItemSupplementPad_Click(object sender, System.EventArgs e)
		{
			// The check mark flips first. tcAddSupPad gets true when the item was checked before
			// the click and false otherwise.
			if(menuItemSupplementPad.Checked)
			{
				menuItemSupplementPad.Checked=false;
				tcAddSupPad(true);
			}
			else
			{
				menuItemSupplementPad.Checked=true;
				tcAddSupPad(false);
			}

		}

		private void menuItemStop_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcStopNavigation();
		}
		private void menuItemRefresh_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcRefreshPage();
		}	

		private void menuItemPrevBookMark_Click(object sender, System.EventArgs e)
		{	
			// A successful jump needs no action here. When tcGotoPrvBookMark returns false, the
			// toolbar button is disabled and its tooltip reset; this handler never enables it
			// again.
			if(TcManagerNavigation.Instance().tcGotoPrvBookMark())
			{
			}
			else
			{
				ltbbtnPrvBookMark.ToolTipText=("Goto Previous Book Mark");
				ltbbtnPrvBookMark.Enabled=false;
			}
		}

		private void menuItemNextBookMark_Click(object sender, System.EventArgs e)
		{
			// Same pattern as the previous-bookmark handler, driven by tcGotoNextBookMark.
			if(TcManagerNavigation.Instance().tcGotoNextBookMark())
			{
			}
			else
			{
				ltbbtnNxtBookMark.ToolTipText=("Goto Next Book Mark");
				ltbbtnNxtBookMark.Enabled=false;
			}
		}
		
		private void menuItemPrevMarkup_Click(object sender, System.EventArgs e)
		{
			// Same pattern for markup pages: a false result from the navigation manager disables
			// the matching toolbar button.
			if(TcManagerNavigation.Instance().tcGotoPrvMarkupedPage())
			{
			}
			else
			{
				ltbbtnPrvMarkup.ToolTipText=("Goto Previous markup page");
				ltbbtnPrvMarkup.Enabled=false;
			}
		}

		private void menuItemNextMarkup_Click(object sender, System.EventArgs e)
		{
			if(TcManagerNavigation.Instance().tcGotoNxtMarkupedPage())
			{
			}
			else
			{				
				ltbbtnNxtMarkup.ToolTipText=("Goto Next Markup page");
				ltbbtnNxtMarkup.Enabled=false;
			}
		}

		//file operation related to Note

		private void menuItemNewDRS_Click(object sender, System.EventArgs e)
		{			
			TcManagerOperation.Instance().tcRequestOpenDRS("","Untitled",true);
		}

		private void menuItemOpenDRS_Click(object sender, System.EventArgs e)
		{			
			// This opens the same file-management dialog as menuItemOpenNote_Click; the only
			// difference is the first argument, DRS here and NOTE there.
			TcFileManage fm = new TcFileManage(DRS,this);
			fm.ShowDialog(this);			
		}

		private void menuItemNewNote_Click(object sender, System.EventArgs e)
		{			
			TcManagerOperation.Instance().tcRequestOpenShortNote("","Untitled",true);
		}

		private void menuItemOpenNote_Click(object sender, System.EventArgs e)
		{			
			TcFileManage fm = new TcFileManage(NOTE,this);
			fm.ShowDialog(this);
		}

		private void menuItemOpenTest_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemNewMarkup_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToCreateNewMarkup();
			
		}

		private void menuItemOpenMarkup_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToOpenMarkup();
		}

		private void menuItemSaveMarkup_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToSaveCurrentMarkup();
		}

		private void menuItemCloseMarkup_Click(object sender, System.EventArgs e)
		{
			// The current page of the loaded profile is passed along when closing the markup.
			TcManagerMarkup.Instance().tcRequestToCloseCurrentMarkup(TcHandlerProfile.Instance()._CurrentPage);
		}

		private void menuItemPrintPreviewMarkup_Click(object sender, System.EventArgs e)
		{
			this.tcShowMarkupPreview();
		}

		private void menuItemFindInMarkup_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToFind();		
		}
		private void menuItemSelectMarkup_Click(object sender, System.EventArgs e)
		{
			// Entering select mode restores the normal cursor and leaves only the select button
			// pushed. It clears every viewer mode flag and all three handler flags. Clicking again
			// only releases the button and leaves the other flags as they are. The annotation
			// item-list panels are removed in both cases.
			if(!ltbbtnSelectMarkup.Pushed)
			{	
				lobjHtmlViewer.tcSetCursor("normal");
					
				ltbbtnAddAnnotation.Pushed = false;
				ltbbtnAddResource.Pushed = false;
				ltbbtnEraseMarkup.Pushed = false;
				ltbbtnHighlight.Pushed = false;
				ltbbtnSelectMarkup.Pushed = true;

				lobjHtmlViewer.addAnnotation = false;
				lobjHtmlViewer.addLink= false;
				lobjHtmlViewer.addHighlight = false;
				lobjHtmlViewer.eraseHighlight = false;

				TcHandlerAnnotater.Instance()._CanAnnotate = false;
				TcHandlerResLinker.Instance()._CanLinked = false;
				TcHandlerHighlight.Instance()._CanHighlight=false;
			}
			else
				ltbbtnSelectMarkup.Pushed = false;

			TcHandlerAnnotater.Instance().tcRemoveItemListPanels();	

		}

		private void menuItemAddAnnotation_Click(object sender, System.EventArgs e)
		{
			// Annotation mode toggles on the button's Pushed state. Turning it on pushes only its
			// own button of the five. Turning it off restores the normal cursor.
			if(!ltbbtnAddAnnotation.Pushed)
			{

				lobjHtmlViewer.tcSetCursor("annotation");

				lobjHtmlViewer.addAnnotation= true;
				ltbbtnAddAnnotation.Pushed = true;
				ltbbtnAddResource.Pushed = false;
				ltbbtnEraseMarkup.Pushed = false;
				ltbbtnHighlight.Pushed = false;
				ltbbtnSelectMarkup.Pushed = false;

				TcHandlerAnnotater.Instance()._CanAnnotate = true;
			}
			else
			{
				TcHandlerAnnotater.Instance()._CanAnnotate = false;
				lobjHtmlViewer.addAnnotation = false;
				ltbbtnAddAnnotation.Pushed = false;
				lobjHtmlViewer.tcSetCursor("normal");
			}
			
			// These run in both branches, so link, highlight and erase are always off after this
			// handler.
			lobjHtmlViewer.addLink = false;
			lobjHtmlViewer.addHighlight = false;
			lobjHtmlViewer.eraseHighlight = false;

			TcHandlerResLinker.Instance()._CanLinked = false;
			TcHandlerHighlight.Instance()._CanHighlight=false;
		}

		private void menuItemAddResource_Click(object sender, System.EventArgs e)
		{			

			// Same toggle pattern as annotation mode, applied to resource links through addLink
			// and _CanLinked.
			if(!ltbbtnAddResource.Pushed)
			{
				lobjHtmlViewer.tcSetCursor("link");

				lobjHtmlViewer.addLink= true;
				ltbbtnAddAnnotation.Pushed = false;
				ltbbtnAddResource.Pushed = true;
				ltbbtnEraseMarkup.Pushed = false;
				ltbbtnHighlight.Pushed = false;
				ltbbtnSelectMarkup.Pushed = false;

				TcHandlerResLinker.Instance()._CanLinked=true;
			}
			else
			{
				TcHandlerResLinker.Instance()._CanLinked=false;
				lobjHtmlViewer.addLink= false;
				ltbbtnAddResource.Pushed = false;
				lobjHtmlViewer.tcSetCursor("normal");
			}

			lobjHtmlViewer.addAnnotation= false;
			lobjHtmlViewer.addHighlight = false;
			lobjHtmlViewer.eraseHighlight = false;

			TcHandlerAnnotater.Instance()._CanAnnotate = false;
			TcHandlerHighlight.Instance()._CanHighlight=false;

		}
		private void menuItemSelectHighlighter_Click(object sender, System.EventArgs e)
		{
			// Same toggle pattern for highlighting. The viewer's colour is refreshed from
			// TcManagerMarkup in both branches, so a colour chosen earlier through
			// HighlightColrs_Click carries over.
			if(!ltbbtnHighlight.Pushed)
			{					
  				
				lobjHtmlViewer.tcSetCursor("highlight");

				lobjHtmlViewer.addHighlight = true;
				ltbbtnAddAnnotation.Pushed = false;
				ltbbtnAddResource.Pushed = false;
				ltbbtnEraseMarkup.Pushed = false;
				ltbbtnHighlight.Pushed = true;
				ltbbtnSelectMarkup.Pushed = false;

				TcHandlerHighlight.Instance()._CanHighlight=true;
			}
			else
			{
				TcHandlerHighlight.Instance()._CanHighlight=false;
				lobjHtmlViewer.addHighlight = false;
				ltbbtnHighlight.Pushed = false;
				lobjHtmlViewer.tcSetCursor("normal");
			}

			lobjHtmlViewer.lHlColor = TcManagerMarkup.Instance()._hlColor;

			lobjHtmlViewer.addAnnotation = false;
			lobjHtmlViewer.addLink = false;
			lobjHtmlViewer.eraseHighlight = false;

			TcHandlerAnnotater.Instance()._CanAnnotate = false;
			TcHandlerResLinker.Instance()._CanLinked=false;
		
		}
	}
}
