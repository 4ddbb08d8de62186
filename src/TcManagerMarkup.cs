namespace ALVAZA
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Windows.Forms;
	using mshtml;
	using DotNetWidgets;
 
	/// <summary>
	/// Coordinates the reader's markup set: opening, importing, exporting, emailing, saving and
	/// closing it, and the undo and redo stacks for page markups. One shared instance is created
	/// through Instance().
	/// </summary>
	public class TcManagerMarkup
	{
		//------------------------------------------------------------------------------------------
		#region "Variable Declaration"

		private const int HLT = 0;
		/// <summary>
		/// Markup type codes stored in each undo and redo entry; they select which per-page array
		/// in TcHandlerMarkup an entry belongs to.
		/// </summary>
		private const int ANT = 1;
		private const int FLE = 2;
		private const int LNK = 3;

		// Programmers flag to protect the class from reinitialization
		private static int lintChecker = 0;
 
		// A collection to remenber markups for undo or for redo
		private static Stack lstkPrvMarkUp;
		/// <summary>
		/// Redo stack. It is filled only by undo and emptied by every new change.
		/// </summary>
		private static Stack lstkNxtMarkUp;

		// A instance of this class
		private static TcManagerMarkup lobjManagerMarkup;
		private static TcMainViewer lobjMain;
		private static TcMainWindow lobjMainWindow;

		/// <summary>
		/// Passed to TcFileManage so its dialog opens in markup mode.
		/// </summary>
		private int MARKUP = 2;   // Used by the TcFileManage unit

		private bool lbolShowTool = true;

		private string lstrHlColor = "#43FE6F";

		private int lintDownY;
		private int lintDownX;
		private int lintDownScrollTop;
		private int lintDownScrollLeft;

		private int lintUpY;
		private int lintUpX;

		private IHTMLDocument2 HTMLDocument = null;


		#endregion
		//------------------------------------------------------------------------------------------
		#region "Class Initializations"

		// A factory method, which creates an instance of this class
		//
		public static TcManagerMarkup Instance()
		{
			// tcInitMe must run first; until then every caller gets null back and the user sees an
			// error box.
			if (lintChecker != 1)
			{
				MessageBox.Show("Error creating the TcManagerMarkup class, Please contact the application Vendor",
					"Adaptive Viewer", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return null;
			}

			if(lobjManagerMarkup==null)
				lobjManagerMarkup = new TcManagerMarkup();

			return lobjManagerMarkup;
		}

		// A factory method, which initializes this calss
		//
		public static void tcInitMe(TcMainViewer tobjMain)
		{
			// Both overloads reset the undo and redo stacks, so calling either again drops all
			// undo history.
			lobjMain = tobjMain;

			lintChecker = 1;
			
			lstkPrvMarkUp = new Stack();
			lstkNxtMarkUp = new Stack();
		}

		// A factory method, which initializes this calssm overloaded
		//
		public static void tcInitMe(TcMainWindow tobjMain)
		{
			// Most methods here use lobjMainWindow, so this overload is the one they need.
			lobjMainWindow = tobjMain;

			lintChecker = 1;
			
			lstkPrvMarkUp = new Stack();
			lstkNxtMarkUp = new Stack();
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Open Markup"

		// This method allows to create a new markup in the project (scenario 1)
		//
		public void tcRequestToCreateNewMarkup()
		{
			// Disable all the tools before start cretating a new markup 
			TcHandlerResLinker.Instance()._CanLinked = false;
			TcHandlerHighlight.Instance()._CanHighlight = false;
			TcHandlerAnnotater.Instance()._CanAnnotate = false;

			// default values, TcHandlerHighlight doesnt support multisegment documents, is that shoudnt register
			TcHandlerAnnotater.Instance()._Editable = true;
			TcHandlerHighlight.Instance().tcSetDocumentTextRange(this.HTMLDocument);
				

			// Check if any other markup active, if so ask to save and complete the full process
			//the return value is used to detemind if an operation has to be continue after the creation , ex save as
			if (TcHandlerAnnotater.Instance()._Active)
				if (tcCloseConfirm() == DialogResult.OK)
				{
					this.tcCloseCurrentMarkup();
					// on close, get back to the profile default page, otherwise view,s 
					//should get back the page visible on creation
					TcManagerNavigation.Instance().tcGotoPage(TcHandlerProfile.Instance()._CurrentPage);
				}
				else return;
			
			// The new markup keeps the name "Untitled(None)" until it is saved; export and email
			// refuse while the mode is "New".
			lobjMainWindow.tcSetInterface(MODE.NEW);
			TcHandlerAnnotater.Instance()._MarkupMode = "New";
			TcHandlerAnnotater.Instance()._CurrentMarkupName="Untitled(None)";
			TcHandlerAnnotater.Instance()._Active=true;
			TcManagerOperation.Instance().tcInformMarkupOpen(true);

			// allow to annotate, highlight and add resources
			TcHandlerAnnotater.Instance()._DisplayAnnotation = true;
			TcHandlerAnnotater.Instance()._DisplayHighlight = true;
			TcHandlerAnnotater.Instance()._DisplayResLink = true;

			// A new markup starts with no undo or redo history.
			lstkPrvMarkUp.Clear();
			lstkNxtMarkUp.Clear();
		}

		// This method allows to open markup for view (scenario 2)
		//
		public void tcRequestToOpenForViewMarkup(string tstrFilePath, string tstrMarkupId)
		{
			// Check if any other markup active, if so ask to save and complete the full process
			//the return value is used to detemind if an operation has to be continue after the creation , ex save as
			if (TcHandlerAnnotater.Instance()._Active)
				if (tcCloseConfirm() == DialogResult.OK) tcCloseCurrentMarkup();
				else return;

			// The markup directory is the profile markup folder plus the ID, joined with no
			// separator. For example, "C:\\M\\" with "42" gives "C:\\M\\42", so _DirPathMarkup
			// must end with a separator.
			TcHandlerAnnotater.Instance()._ID = tstrMarkupId;
			TcHandlerAnnotater.Instance()._DirectoryOfMarkup = TcHandlerProfile.Instance()._DirPathMarkup + tstrMarkupId;
			TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml = tstrFilePath;

			// Retreve the markups form the source
			if(TcHandlerAnnotater.Instance().tcRetrieve())
			{	
				TcHandlerAnnotater.Instance()._MarkupMode = "View";
				TcHandlerAnnotater.Instance()._Active=true;

				TcHandlerAnnotater.Instance()._DisplayAnnotation = true;
				TcHandlerAnnotater.Instance()._DisplayHighlight = true;
				TcHandlerAnnotater.Instance()._DisplayResLink = true;

				// Disable all the tools, the markup is only viewed
				TcHandlerAnnotater.Instance()._CanAnnotate = false;
				TcHandlerHighlight.Instance()._CanHighlight = false;
				TcHandlerResLinker.Instance()._CanLinked = false;

				// The undo and redo stacks are not cleared here, unlike edit mode.
				lobjMainWindow.tcSetInterface(MODE.VIEW);
				TcManagerNavigation.Instance().tcGotoPage(TcManagerNavigation.Instance()._CurrentPage);

				// Loading the markup must not count as an unsaved change.
				TcHandlerAnnotater.Instance()._SaveNeeded=false;
			}
			else
				MessageBox.Show("Markup is Not Compatible");
		}

		// This method allows to open markup for edit (scenario 2)
		//
		public void tcRequestToOpenForEditMarkup(string tstrFilePath, string tstrMarkupId)
		{
			// Check if any other markup active, if so ask to save and complete the full process
			if (TcHandlerAnnotater.Instance()._Active)
				if (tcCloseConfirm() == DialogResult.OK) tcCloseCurrentMarkup();
				else return;


			TcHandlerAnnotater.Instance()._ID = tstrMarkupId;
			TcHandlerAnnotater.Instance()._DirectoryOfMarkup = TcHandlerProfile.Instance()._DirPathMarkup + tstrMarkupId;
			TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml = tstrFilePath;

			// Retreve the markups form the source
			if(TcHandlerAnnotater.Instance().tcRetrieve())
			{
				TcHandlerAnnotater.Instance()._MarkupMode = "Edit";
				TcHandlerAnnotater.Instance()._Active=true;


				TcHandlerAnnotater.Instance()._DisplayAnnotation = true;
				TcHandlerAnnotater.Instance()._DisplayHighlight = true;
				TcHandlerAnnotater.Instance()._DisplayResLink = true;

				// Allow for full fetures of this application
				TcHandlerAnnotater.Instance()._CanAnnotate = true;
				TcHandlerHighlight.Instance()._CanHighlight = true;
				TcHandlerResLinker.Instance()._CanLinked = true;

				lobjMainWindow.tcSetInterface(MODE.EDIT);
				TcManagerOperation.Instance().tcInformMarkupOpen(true);
				TcManagerNavigation.Instance().tcGotoPage(TcManagerNavigation.Instance()._CurrentPage);	

				// Loading the markup must not count as an unsaved change.
				TcHandlerAnnotater.Instance()._SaveNeeded=false;

				
				// Clear only after a successful load, so history from another markup cannot be
				// applied to this one.
				lstkPrvMarkUp.Clear();
				lstkNxtMarkUp.Clear();

			}
			else
			{
				MessageBox.Show("Markup is Not Compatible");
				this.tcCloseCurrentMarkup();
			}
		}

		// This method allows to open markup from a local drive (scenario 3)
		//
		public void tcRequestToImportMarkup()
		{
			if (TcHandlerAnnotater.Instance()._Active)
				if (tcCloseConfirm() == DialogResult.OK) tcCloseCurrentMarkup();
				else return;

			OpenFileDialog lobjOpenFileDialog = new OpenFileDialog();

			lobjOpenFileDialog.Title = "Open a New Markup";
			lobjOpenFileDialog.RestoreDirectory = true;
			lobjOpenFileDialog.Filter = "RenneNo Markup Language (*.tml)|*.tml";
			lobjOpenFileDialog.FilterIndex = 2;

			if (lobjOpenFileDialog.ShowDialog() == DialogResult.OK)
			{
				if (lobjOpenFileDialog.FileName != null)
				{
					// tcOpenMarkupTML fills in the XML path and the directory that tcRetrieve
					// reads, so it must succeed first.
					if (tcOpenMarkupTML(lobjOpenFileDialog.FileName))
					{				
						if (TcHandlerAnnotater.Instance().tcRetrieve())
						{
							TcHandlerAnnotater.Instance()._Active=true;
							TcManagerOperation.Instance().tcInformMarkupOpen(true);

							TcHandlerAnnotater.Instance()._DisplayAnnotation = true;
							TcHandlerAnnotater.Instance()._DisplayHighlight = true;
							TcHandlerAnnotater.Instance()._DisplayResLink = true;

							// default values, TcHandlerHighlight doesnt support multisegment documents, is that shoudnt register
							TcHandlerHighlight.Instance().tcSetDocumentTextRange(this.HTMLDocument);
				
							// _Editable is read from the imported file by tcRetrieve. An editable
							// import uses mode "New", so it must be saved before it can be
							// exported or emailed.
							if (TcHandlerAnnotater.Instance()._Editable)
							{
								lstkPrvMarkUp.Clear();
								lstkNxtMarkUp.Clear();
								TcHandlerAnnotater.Instance()._MarkupMode = "New";
								lobjMainWindow.tcSetInterface(MODE.EDIT);
								// Allow for full fetures of this application
								TcHandlerAnnotater.Instance()._CanAnnotate = true;
								TcHandlerHighlight.Instance()._CanHighlight = true;
								TcHandlerResLinker.Instance()._CanLinked = true;
							}
							else
							{
								TcHandlerAnnotater.Instance()._MarkupMode = "View";
								lobjMainWindow.tcSetInterface(MODE.VIEW);
								// Disable all the tools, the markup is only viewed
								TcHandlerAnnotater.Instance()._CanAnnotate = false;
								TcHandlerHighlight.Instance()._CanHighlight = false;
								TcHandlerResLinker.Instance()._CanLinked = false;
							}

							TcManagerNavigation.Instance().tcGotoPage(TcManagerNavigation.Instance()._CurrentPage);
						}
						else
							MessageBox.Show("Markup is not compatible with this Profile");
					}
					else
						MessageBox.Show("Fail to open the markup");
				}
			}
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Export Markup"

		// This method allows to export a markup to a local drive (scenario 1))
		//
		public void tcRequestToExportMarkup(string tstrFilePath, string tstrMarkupName)
		{
			// copy to temp and zip it first
			string lstrMarkupTML = this.tcCreateMarkupZip(tstrMarkupName);
			
			if (lstrMarkupTML!="")
			{	
				// get the desination first					
				TcFileManage.OpenFolderDialog lobjFolderDlg = new TcFileManage.OpenFolderDialog("Save the markup here");

				// A null folder means the user cancelled the dialog.
				string lstrFolderPath = lobjFolderDlg.GetFolder();
			
				if (lstrFolderPath != null)
				{
					string lstrNewMarkupPath = lstrFolderPath + "\\" + tstrMarkupName+".tml";

					if (File.Exists(lstrNewMarkupPath))
					{
						// Only Yes overwrites; No and Cancel both leave the existing file and skip
						// the export.
						if (MessageBox.Show("This folder already contains a file with this name.\n Would you like t replace the existing file?", "Adaptive Viewer", MessageBoxButtons.YesNoCancel,	MessageBoxIcon.Question) == DialogResult.Yes)
							TcFileManage.tcCopyTmlToLocal(lstrMarkupTML, lstrNewMarkupPath);
					}
					else
						TcFileManage.tcCopyTmlToLocal(lstrMarkupTML, lstrNewMarkupPath);
				}
			}
			else
				MessageBox.Show("Failed to compress the Markup for exporting");
		}

		// This method allows to export a markup to a local drive (scenario 2))
		//
		public void tcRequestToExportCurrentMarkup(string tstrFilePath, string tstrMarkupID)
		{
			// A "New" markup has no folder under the profile markup path yet, so there is nothing
			// to zip.
			if (TcHandlerAnnotater.Instance()._MarkupMode == "New")
			{
				// dont know how to get here but coding for external calls to this is a must
				MessageBox.Show("You have to save the current markup inorder to export it","Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			// When changes are pending, the user may still go on, but the export holds only the
			// last saved state.
			if (TcHandlerAnnotater.Instance()._SaveNeeded)
			{
				if (DialogResult.OK == MessageBox.Show("The Current markup need saving to fully update with the latest changes. \nClick OK to continue with this operation","Adaptive Viewer", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
					this.tcRequestToExportMarkup(tstrFilePath, tstrMarkupID);
			}
			else
				this.tcRequestToExportMarkup(tstrFilePath, tstrMarkupID);
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Email Markup"

		// This method allows to open email client with current markup (scenario 1)
		//
		public void tcRequestToEmailCurrentMarkup(string tstrMarkupFilePath, string tstrMarkupName, string tstrFolderName)
		{
			// dont entertain new markupsd
			if (TcHandlerAnnotater.Instance()._MarkupMode == "New")
			{
				// dont know how to get here but coding for external calls to this is a must
				MessageBox.Show("You have to save the current markup inorder to send it","Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}
			
			
			// Same rule as export: unsaved changes are not in the mailed file.
			if (TcHandlerAnnotater.Instance()._SaveNeeded)
			{
				if (DialogResult.OK == MessageBox.Show("The Current markup need saving to fully update with the latest changes. \nClick OK to continue with this operation","Adaptive Viewer", MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
					this.tcRequestToEmailMarkup(tstrMarkupFilePath, tstrMarkupName, tstrFolderName);
			}
			else
				this.tcRequestToEmailMarkup(tstrMarkupFilePath, tstrMarkupName, tstrFolderName);
		}

		// This method allows to open email client with current markup (scenario 2)
		//
		public void tcRequestToEmailMarkup(string tstrMarkupFilePath, string tstrMarkupName, string tstrFolderName)
		{
			this.tcShowEmailClient(tstrMarkupFilePath, tstrMarkupName, tstrFolderName);
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Temporary: Markup Operations"

		// This method allows to open a markup in the project (scenario 1)
		//
		public void tcRequestToOpenMarkup()
		{
			
			// Disable all the tools before start cretating a new markup 
			TcHandlerResLinker.Instance()._CanLinked = false;
			TcHandlerHighlight.Instance()._CanHighlight = false;
			TcHandlerAnnotater.Instance()._CanAnnotate = false;

			// The file dialog itself opens or imports the chosen markup through this class.
			TcFileManage  lobjFileManage = new TcFileManage(MARKUP, lobjMainWindow);		
			lobjFileManage.ShowDialog(lobjMainWindow);
		}

		// This method allows to save the currnet markup in the project, after save is successfull
		// Title changed to current saved markup
		public void tcRequestToSaveCurrentMarkup()
		{
			// Taken before tcSave, because a failed save overwrites _MarkupMode and it has to be
			// put back.
			string lstrMarkupMode = TcHandlerAnnotater.Instance()._MarkupMode;

			try
			{
				// if tcSave() fail, MarkupMode is set to Exception heance the temp variables
				if (TcHandlerAnnotater.Instance().tcSave())	
					lobjMainWindow.tcDoSaveAnimate();
				else	
					TcHandlerAnnotater.Instance()._MarkupMode = lstrMarkupMode;

				// The mode is "Close" only when no markup is open. The interface then goes back to
				// the closed state with adding markups allowed.
				if (TcHandlerAnnotater.Instance()._MarkupMode == "Close")
				{
					// this will close the editing with markups enablebelly
					lobjMainWindow.tcSetInterface(MODE.CLOSE);
					lobjMainWindow.tcAddMarkup(true);
				}
			}
			catch(Exception lobjex)
			{
				MessageBox.Show("Error Saving Markup.\nYou may need to close the application and start it again.\nIf the problem persist please contact the System VendorsError Identification : \n" + lobjex.Message+"\nID: 961",
					"Adaptive Viewer", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		// This method allows to save the markup, the given mode is restored if saving fails
		public void tcRequestForSaveAsMarkup(string mode)
		{
			try
			{
				// if tcSave() fail, MarkupMode is set to Exception heance the temp variables
				if (TcHandlerAnnotater.Instance().tcSave())
					lobjMainWindow.tcDoSaveAnimate();
				else	
					TcHandlerAnnotater.Instance()._MarkupMode = mode;

				if (TcHandlerAnnotater.Instance()._MarkupMode == "Close")
				{
					// this will close the editing with markups enablebelly
					lobjMainWindow.tcSetInterface(MODE.CLOSE);
					lobjMainWindow.tcAddMarkup(true);
				}
			}
			catch(Exception lobjex)
			{
				MessageBox.Show("Error Saving Markup."+ lobjex.TargetSite +"\nYou may need to close the application and start it again.\nIf the problem persist please contact the System Vendors with the following ID.\nID: 961",
					"Adaptive Viewer", 
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}
		}

		// This method allows to close the currently Open markup in the project
		//
		public void tcRequestToCloseCurrentMarkup(int tintPageNo)
		{
			// Disable all the tools  
			TcHandlerResLinker.Instance()._CanLinked = false;
			TcHandlerHighlight.Instance()._CanHighlight = false;
			TcHandlerAnnotater.Instance()._CanAnnotate = false;

			// A markup already in "Close" mode has nothing to close. Tools are still turned off
			// above.
			if (TcHandlerAnnotater.Instance()._MarkupMode != "Close")
				if (tcCloseConfirm() == DialogResult.OK)
				{
					this.tcCloseCurrentMarkup();

					lobjMainWindow.tcSetInterface(MODE.CLOSE);
					// tintPageNo is the page to show after closing; it is the same 1-based number
					// used by tcGotoPage.
					TcManagerNavigation.Instance().tcGotoPage(tintPageNo);
			
					// History belongs to the closed markup and must not carry over.
					lstkPrvMarkUp.Clear();
					lstkNxtMarkUp.Clear();

					lobjMainWindow.tcAddMarkup(true);
				}
			
		}

		// This method allows to show the property form of the currently Open markup in the project
		//
		public void tcRequestToDisplayCurrentMarkupProperty()
		{
		}

		public void tcInformAnnotatonDelete(){}
		public void tcInformResLinkDelete(){}
		public void tcInformResFileDelete(){}
		public void tInformHighlightDelete(){}


		#endregion
		//------------------------------------------------------------------------------------------
		#region"Annotation (scenario 1)"
		
		//
		// This method is called by the HTML DOM browser argument, intena this Mouse
		// Click event is called via a Browser argument, a class which impoerted from the
		// HTM viewer assembly
		//
		public void tcAddNewAnnoation(IHTMLEventObj e, int tintChapter, string lstrSubChapter, int tintPage)
		{
			// Both flags are needed: an open markup and edit rights. View mode clears
			// _CanAnnotate, so clicks there do nothing.
			if (TcHandlerAnnotater.Instance()._Active && TcHandlerAnnotater.Instance()._CanAnnotate)
				TcHandlerAnnotater.Instance().tcShowNewAnnotDlg(e, tintChapter, lstrSubChapter, tintPage);
		}

		//
		//This method is called by events to add new annotations to current, if active 
		//
		public void tcShowAnnotions()
		{
			TcHandlerAnnotater.Instance()._DisplayAnnotation = true;
			// Icons are drawn for the profile's current page only.
			TcHandlerAnnotater.Instance().tcDisplayAnnotationIcons(TcHandlerProfile.Instance()._CurrentPage);
		}

		//
		//This method is called by events to remove annotations from Document
		//
		public void tcHideAnnotations()
		{
			TcHandlerAnnotater.Instance()._DisplayAnnotation = false;
			TcHandlerAnnotater.Instance().tcRomoveAllAnnotationIcons(TcHandlerProfile.Instance()._CurrentPage);
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region"Highlight (scenario 2)"
		
		//
		// This method is called by the HMTL viewer embeded in the main window, intend this 
		//method is called when the main window sends an instruction from tools
		//
		public void tcAddNewHighlight(int tintChapter, int tintCurrentPage, string tstrHighlightColor)
		{
			// The chapter, sub-chapter and page come from the profile, not from the arguments, so
			// the arguments have no effect here.
			if (TcHandlerAnnotater.Instance()._Active && TcHandlerHighlight.Instance()._CanHighlight)
				TcHandlerHighlight.Instance().tcAddHighlight(TcHandlerProfile.Instance()._CurrentChapterNumber,
					TcHandlerProfile.Instance()._CurrentSubChapterName,
					TcHandlerProfile.Instance()._CurrentPage,tstrHighlightColor);
		}

		//
		// This method is called by the HMTL viewer embeded in the main window, intend this 
		//method is called when the main window sends an instruction from tools
		//
		public void tcEraseHighlight(int index, int tintCurrentPage) // Page No passed
		{
			// Removes the selection colour before the item is dropped. tintCurrentPage is 1-based
			// and the handler uses 0-based indexes: page 3 becomes index 2.
			TcHandlerHighlight.Instance().tcRemoveSelBkColor();
			TcHandlerHighlight.Instance().tcRemoveHighlightItem(index, tintCurrentPage-1);
		}
		
		//
		// This method is called by events to show Highlights on the current document
		//
		public void tcShowHighlights()
		{
			TcHandlerHighlight.Instance()._DisplayHighlight = true;
			TcHandlerHighlight.Instance().tcPageHighlight(TcHandlerProfile.Instance()._CurrentPage);
		}

		//
		// This method is called by events to hide Highlights from the current document
		//
		public void tcHideHighlights()
		{
			TcHandlerHighlight.Instance()._DisplayHighlight = false;
			TcHandlerHighlight.Instance().tcClearThePage(TcHandlerProfile.Instance()._CurrentPage);
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region"Res Link (scenario 3)"

		//This method is called by the HTM wviewer, the compiler implements these
		//via a browser control extended from the Html viewer  control, the mouse
		//click calls this mehod, the request is intened to add a new Resource link
		//to the document, this request is for a new Res Link passed as so to store
		//in the markup for later call backs
		//
		public void tcAddNewResLink(IHTMLEventObj e, int tintChapter, int tintPage)
		{
			// The dialog gets the profile's chapter and sub-chapter, and tintPage as passed.
			if (TcHandlerAnnotater.Instance()._Active && TcHandlerResLinker.Instance()._CanLinked)
				TcHandlerResLinker.Instance().tcShowNewResDlg(e, TcHandlerProfile.Instance()._CurrentChapterNumber,
					TcHandlerProfile.Instance()._CurrentSubChapterName, tintPage);
		}

		//
		//This method is called by events to show ResLnk icons on the current document
		//
		public void tcShowResLinks()
		{		
			TcHandlerResLinker.Instance()._DisplayResLink = true;
			TcHandlerResLinker.Instance().tcDisplayResourceIcons(TcHandlerProfile.Instance()._CurrentPage);
		}

		//
		// This method is called by events to hide ResLInk items from the current document
		//
		public void tcHideResLinks()
		{
			TcHandlerResLinker.Instance()._DisplayResLink = false;
			TcHandlerResLinker.Instance().tcRemoveAllResourceIcons(TcHandlerProfile.Instance()._CurrentPage);
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Markup Stack"

		//
		// To update the stack with lastest changes to undo - redo
		//
		public void tcUpdateStacks(Object tobjMarkUp, int tintPage, int tintType)
		{
			TcStorePageMarkup lobjStorePageMarkup = new TcStorePageMarkup(tobjMarkUp, tintPage, tintType);
			lstkPrvMarkUp.Push(lobjStorePageMarkup);
			lobjMainWindow.ltbbtnUndo.Enabled = true;
			lobjMainWindow.menuItemUndo.Enabled = true; 
			lobjMainWindow.ltbbtnRedo.Enabled = false;
			lobjMainWindow.menuItemRedo.Enabled = false;
			lstkNxtMarkUp.Clear();
		}

		//
		public void tcRequestToUndoMarkup()
		{
			// Needs at least one undo entry. Stack.Peek throws InvalidOperationException on an
			// empty stack, so callers rely on Undo being disabled when the stack is empty.
			int lintPageOfMarkup = ((TcStorePageMarkup)lstkPrvMarkUp.Peek())._PageNumber;

			// Saves the page's present markup of the same type on the redo stack before it is
			// replaced, so redo can bring it back.
			switch(((TcStorePageMarkup)lstkPrvMarkUp.Peek())._MarkupType)
			{
				case HLT:
					TcStorePageMarkup lobjRefreshObj1 = new TcStorePageMarkup(TcHandlerMarkup.larBookHighlight[lintPageOfMarkup], lintPageOfMarkup, HLT);
					lstkNxtMarkUp.Push(lobjRefreshObj1);
					break;
				case ANT:
					TcStorePageMarkup lobjRefreshObj2 = new TcStorePageMarkup(TcHandlerMarkup.larBookAnnotation[lintPageOfMarkup], lintPageOfMarkup, ANT);
					lstkNxtMarkUp.Push(lobjRefreshObj2);
					break;
				case FLE:
					TcStorePageMarkup lobjRefreshObj3 = new TcStorePageMarkup(TcHandlerMarkup.larBookResFile[lintPageOfMarkup], lintPageOfMarkup, FLE);
					lstkNxtMarkUp.Push(lobjRefreshObj3);
					break;
				case LNK:
					TcStorePageMarkup lobjRefreshObj4 = new TcStorePageMarkup(TcHandlerMarkup.larBookResLink[lintPageOfMarkup], lintPageOfMarkup, LNK);
					lstkNxtMarkUp.Push(lobjRefreshObj4);
					break;
			}
			                                                                                                      
			// Pop comes after the redo push; the entry still on top is the one being restored.
			tcRetrieveMarkup(lstkPrvMarkUp.Pop());

			// The enabled state of the buttons and menu items always follows the stack counts
			// after the move.
			if (lstkPrvMarkUp.Count>0)
			{
				lobjMainWindow.menuItemUndo.Enabled = true;
				lobjMainWindow.ltbbtnUndo.Enabled = true;
			}
			else
			{
				lobjMainWindow.ltbbtnUndo.Enabled = false;
				lobjMainWindow.menuItemUndo.Enabled = false;
			}

			if (lstkNxtMarkUp.Count>0)
			{
				lobjMainWindow.ltbbtnRedo.Enabled = true;
				lobjMainWindow.menuItemRedo.Enabled = true;
			}
			else
			{
				lobjMainWindow.menuItemRedo.Enabled = false;
				lobjMainWindow.ltbbtnRedo.Enabled = false;
			}

			// Lets the rest of the application know the markup changed after undo.
			TcManagerOperation.Instance().tcInformMarkupChanged();
		}

		//
		//
		public void tcRequestToRedoMarkup()
		{
			// Mirror of undo: needs a redo entry, and saves the current page state on the undo
			// stack first.
			int lintPageOfMarkup = ((TcStorePageMarkup)lstkNxtMarkUp.Peek())._PageNumber;

			switch(((TcStorePageMarkup)lstkNxtMarkUp.Peek())._MarkupType)
			{
				case HLT:
					TcStorePageMarkup lobjRefreshObj1 = new TcStorePageMarkup(TcHandlerMarkup.larBookHighlight[lintPageOfMarkup], lintPageOfMarkup, HLT);
					lstkPrvMarkUp.Push(lobjRefreshObj1);
					break;
				case ANT:
					TcStorePageMarkup lobjRefreshObj2 = new TcStorePageMarkup(TcHandlerMarkup.larBookAnnotation[lintPageOfMarkup], lintPageOfMarkup, ANT);
					lstkPrvMarkUp.Push(lobjRefreshObj2);
					break;
				case FLE:
					TcStorePageMarkup lobjRefreshObj3 = new TcStorePageMarkup(TcHandlerMarkup.larBookResFile[lintPageOfMarkup], lintPageOfMarkup, FLE);
					lstkPrvMarkUp.Push(lobjRefreshObj3);
					break;
				case LNK:
					TcStorePageMarkup lobjRefreshObj4 = new TcStorePageMarkup(TcHandlerMarkup.larBookResLink[lintPageOfMarkup], lintPageOfMarkup, LNK);
					lstkPrvMarkUp.Push(lobjRefreshObj4);
					break;
			}

			tcRetrieveMarkup(lstkNxtMarkUp.Pop());

			if (lstkPrvMarkUp.Count>0)
			{
				lobjMainWindow.menuItemUndo.Enabled = true;
				lobjMainWindow.ltbbtnUndo.Enabled = true;
			}
			else
			{
				lobjMainWindow.ltbbtnUndo.Enabled = false;
				lobjMainWindow.menuItemUndo.Enabled = false;
			}

			if (lstkNxtMarkUp.Count>0)
			{
				lobjMainWindow.ltbbtnRedo.Enabled = true;
				lobjMainWindow.menuItemRedo.Enabled = true;
			}
			else
			{
				lobjMainWindow.menuItemRedo.Enabled = false;
				lobjMainWindow.ltbbtnRedo.Enabled = false;
			}

			// Lets the rest of the application know the markup changed after redo.
			TcManagerOperation.Instance().tcInformMarkupChanged();
		}

		//
		//
		private void tcRetrieveMarkup(Object MarkupObj)
		{
			// _PageNumber is a 0-based array index.
			int lintPageID = ((TcStorePageMarkup)MarkupObj)._PageNumber;

			// The entry's object replaces the whole per-page array slot; it is not merged with it.
			switch(((TcStorePageMarkup)MarkupObj)._MarkupType)
			{
				case HLT:
					TcHandlerMarkup.larBookHighlight[lintPageID] = ((TcStorePageMarkup)MarkupObj)._PageMarkup;
					break;
				case ANT:
					TcHandlerMarkup.larBookAnnotation[lintPageID] = ((TcStorePageMarkup)MarkupObj)._PageMarkup;
					break;
				case FLE:
					TcHandlerMarkup.larBookResFile[lintPageID] = ((TcStorePageMarkup)MarkupObj)._PageMarkup;
					break;
				case LNK:
					TcHandlerMarkup.larBookResLink[lintPageID] = ((TcStorePageMarkup)MarkupObj)._PageMarkup;
					break;
			}
			
			// Navigation is 1-based: an entry for index 4 shows page 5, so the change becomes
			// visible.
			TcManagerNavigation.Instance().tcGotoPage(lintPageID + 1);
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Mirror Methods"

		//
		//
		private DialogResult tcCloseConfirm()
		{
			// The warning about unsaved changes is only shown for editable modes. Both messages
			// return OK or Cancel, and callers go on only on OK.
			if (TcHandlerAnnotater.Instance()._SaveNeeded && TcHandlerAnnotater.Instance()._MarkupMode!="View")
				return MessageBox.Show("Before you close the current markup you must first save your changes. \n\n Would you like to close the markup you are viewing and proceed? ",
					"Adaptive Viewer", MessageBoxButtons.OKCancel);
			else
				return MessageBox.Show("Would you like to close the  active markup and proceed? ",
					"Adaptive Viewer", MessageBoxButtons.OKCancel);
		}

		//
		//
		private void tcCloseCurrentMarkup()
		{
			TcHandlerAnnotater.Instance().tcInitAnnotationData();
			TcHandlerResLinker.Instance().tcInitResourceData();
			TcHandlerHighlight.Instance().tcInitHighlightData();

			//init params
			TcHandlerAnnotater.Instance()._CurrentMarkupName = "";
			TcHandlerAnnotater.Instance()._SaveNeeded=false;
			TcHandlerAnnotater.Instance()._Editable = false;

			//disable options
			TcHandlerAnnotater.Instance()._CanAnnotate = false;
			TcHandlerHighlight.Instance()._CanHighlight = false;
			TcHandlerResLinker.Instance()._CanLinked = false;

			//Close Mode
			TcHandlerAnnotater.Instance()._MarkupMode = "Close";
			TcHandlerAnnotater.Instance()._Author = "";
			TcHandlerAnnotater.Instance()._ID = "";
			TcHandlerAnnotater.Instance()._DirectoryOfMarkup = "";
			TcHandlerAnnotater.Instance()._CompatibleProfileName = "";
			TcHandlerAnnotater.Instance()._Active=false;
			TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml = "";

			TcManagerOperation.Instance().tcInformMarkupOpen(false);

			// Clears any pending click actions in the viewer, so a later click adds nothing.
			lobjMainWindow.lobjHtmlViewer.addAnnotation=false;
			lobjMainWindow.lobjHtmlViewer.addLink=false;
			lobjMainWindow.lobjHtmlViewer.addHighlight=false;
			lobjMainWindow.lobjHtmlViewer.eraseHighlight = false;

			lobjMainWindow.tcSetInterface(MODE.SAVED);
		}

		//
		//
		private bool tcOpenMarkupTML(string filePath)
		{
			try
			{
				// "Temp" is relative to the working directory and is deleted with all its contents
				// each time a file is imported.
				if (Directory.Exists("Temp"))
					Directory.Delete("Temp", true);	//clear the old one
				TcSharpZip lobjZipper = new TcSharpZip();
				
				TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml = lobjZipper.tcUnZipMarkupFile(filePath);
				// The unzipped folder becomes the markup directory until the markup is saved
				// somewhere else.
				TcHandlerAnnotater.Instance()._DirectoryOfMarkup = ".\\Temp";
		
				// Copy Resouces to user resource folder
				if (Directory.Exists(".\\Temp\\Resource\\"))
				{
					string[] lstrFiles = Directory.GetFiles(".\\Temp\\Resource\\");

					foreach(string lstrFileName in lstrFiles)
					{
						FileInfo lobjInfo = new FileInfo(lstrFileName);
						// Imported resources overwrite files of the same name in .\\Resources.
						File.Copy(lstrFileName, ".\\Resources\\" + lobjInfo.Name, true); 
					}
				}

				return true;
			}
			catch(Exception)
			{
				// Any IO or unzip error is reported as false; the callers show the message.
				return false;
			}
		}

		#endregion
		//------------------------------------------------------------------------------------------
		# region "Email Client Related Methods"

		//
		private void tcShowEmailClient(string tstrMarkupFilePath, string tstrMarkupName, string tstrFolderName)
		{
			// The archive is built from the folder name; the markup name is used only for display.
			string lstrMarkupTML = this.tcCreateMarkupZip(tstrFolderName);
			
			if (lstrMarkupTML!="")
			{	
				// The name is expected as "Name(Folder)". For example, "Notes(Ch1)" splits into
				// "Notes" and "Ch1)", and then ")" is removed. A name without "(" makes lstrArr[1]
				// throw IndexOutOfRangeException.
				string[] lstrArr = tstrMarkupName.Split('(');
				string lstrMarkupPath = tstrMarkupFilePath;
				// The size and date shown come from the markup file path, not from the zip.
				FileInfo lobjFileInfo = new FileInfo(lstrMarkupPath);
				
				TcEmailClientDialog lobjMessageDialog = new TcEmailClientDialog(lstrMarkupTML, lobjFileInfo.Length.ToString(),
					lstrArr[0], lstrArr[1].Replace(")",""), lobjFileInfo.LastWriteTime.ToShortDateString());

				// Owned by lobjMain, which only the TcMainViewer overload of tcInitMe sets.
				lobjMessageDialog.ShowDialog(lobjMain);
			}
			else
				MessageBox.Show("Error Creating the Markup File for sending", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information); 

		}

		//
		private string _DIRTEMP{get{return ".\\TempMarkup\\";}}

		//
		private string tcCreateMarkupZip(string tstrMarkupName)
		{
			try
			{
				// TempMarkup is wiped on every export or email, so only the latest archive is kept
				// there.
				if (Directory.Exists("TempMarkup"))
					Directory.Delete("TempMarkup", true);

				Directory.CreateDirectory("TempMarkup");

				TcSharpZip lobjZipper = new TcSharpZip();

				// The zipper is given the target path without an extension; the returned path
				// assumes it adds ".tml". For example, "Notes" becomes ".\\TempMarkup\\Notes.tml".
				lobjZipper.TcZipMarkupDirectory(TcHandlerProfile.Instance()._DirPathMarkup+tstrMarkupName, ".\\TempMarkup\\"+tstrMarkupName);
		
				return ".\\TempMarkup\\"+tstrMarkupName +".tml";
			}
			catch
			{
				// "" is the failure signal that the export and email callers check.
				return "";
			}

		}

		# endregion
		//------------------------------------------------------------------------------------------
		#region "Properties"

		//
		//
		public bool _ShowTool
		{
			get{return lbolShowTool;}
			set{lbolShowTool=value;}
		}

		//
		//
		public int _DownY
		{
			get{return lintDownY;}
			set{lintDownY=value;}
		}

		//
		//
		public int _DownX
		{
			get{return lintDownX;}
			set{lintDownX=value;}
		}

		//
		//
		public int _DownScrollTop
		{
			get{return lintDownScrollTop;}
			set{lintDownScrollTop=value;}
		}

		//
		//
		public int _DownScrollLeft
		{
			get{return lintDownScrollLeft;}
			set{lintDownScrollLeft=value;}
		}

		//
		//
		public int _UpY
		{
			// Write-only; the value is stored but never read in this class.
			set{lintUpY=value;}
		}

		//
		//
		public int _UpX
		{
			set{lintUpX=value;}
		}

		//
		//
		public IHTMLDocument2 HTMLDOCUMENT
		{
			// The document handed to the highlight handler when a markup is created or imported.
			// It must be set before those calls.
			set{this.HTMLDocument=value;}
		}

		//
		//
		public string _hlColor
		{	
			get{return lstrHlColor;}
			set{lstrHlColor=value;}
		}

		#endregion
		//------------------------------------------------------------------------------------------
		#region "Extension"

		//
		//
		public void tcRequestToFind()
		{
			TcFindInMarkups lobjFindMarkups = new TcFindInMarkups();
			lobjFindMarkups.ShowDialog();
		}

		#endregion
		//------------------------------------------------------------------------------------------
	}
}
