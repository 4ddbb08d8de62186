using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace ALVAZA
{
	public class TcManagerNavigation
	{

		#region Memebers

        private int lintFirstPage = 1;
		private int lintTotalPage;
        private int lintMode = TcGlobalState.const_i_SINGLEPANEVIEW;
        private int lintCurrentPage;
		private int lintErrorCode;
        private string lstrCurrentURL;
		private const int ERROR_PAGE_NOTFOUND = 3;
		private const int ERROR_PAGE_OUTOFBOUND = 1;
		private const int ERROR_NONE = 0;
		private const int ERROR_PAGE_NAVIGATION = 2;

		private static TcMainViewer lobjMain;
		private static TcMainWindow lobjMainWindow;

		private static int lintChecker = 0;
		private static Stack lstkPrvView;
		private static Stack lstkNxtView;

		//Make this singleton
		private static TcManagerNavigation lobjManagerNavigation;

		#endregion Memebers

		#region Functions

		#region GetInstance

		/// <summary>
		/// Returns null after showing an error box unless tcInitMe has run first, so callers must
		/// initialise before calling this.
		/// </summary>
		public static TcManagerNavigation Instance()
		{
			if(lintChecker != 1)
			{ 
			    MessageBox.Show("Error creating the TcManagerNavigation class, Please contact the application Vendor","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
                return null;
			}
			else
			{
			    if( lobjManagerNavigation == null)
				    lobjManagerNavigation = new TcManagerNavigation();
 			    return lobjManagerNavigation;
			}
		}
		#endregion GetInstance

		#region InitMe

		/// <summary>
		/// Either overload marks the class as ready and replaces both history stacks. Only the
		/// viewer reference passed in is set; the other keeps its previous value.
		/// </summary>
		public static void tcInitMe(TcMainViewer tobjMain)
		{
			lintChecker = 1;
            lobjMain = tobjMain;
			lstkPrvView = new Stack();
			lstkNxtView = new Stack();
		}

		public static void tcInitMe(TcMainWindow tobjMain)
		{
			lintChecker = 1;
			lobjMainWindow = tobjMain;
			lstkPrvView = new Stack();
			lstkNxtView = new Stack();
		}
		
		#endregion InitMe

		
		#region GoTo doc pages

		public void tcGotoFirstPage()
		{ 
			string tstrPath;

			tstrPath = TcHandlerProfile.Instance().tcGetFirstPageFilePath();

			// No error code is set when the path is empty here, unlike tcGotoLastPage.
			if(tstrPath != "")
			{  
				tcUpdateStacks( lintFirstPage);
			    TcManagerOperation.Instance().tcInformPageChange(lintFirstPage);
			    tcNavigateToFile(lintFirstPage, tstrPath);  
			}
		}

		/// <summary>
		/// Navigates to the first page of the current profile.
		/// </summary>
		public void tcGotoProfileHome()
		{
			tcGotoFirstPage();
		}

		/// <summary>
		/// Shows the profile manager and switches the interface to the profile home.
		/// </summary>
		public void tcGotoHome()
		{
			TcManagerOperation.Instance().tcRequestToDisplayTheProfileManager();
			lobjMainWindow.tcSetInterface(MODE.PROFILEHOME);
		}

		/// <summary>
		/// Navigates to the last page of the profile and loads the file into the Browser.
		/// </summary>
		public void tcGotoLastPage()
		{ 
			string tstrPath;

			tstrPath = TcHandlerProfile.Instance().tcGetLastPageFilePath();

			if(tstrPath != "")
			{  
				tcUpdateStacks(lintTotalPage);
				TcManagerOperation.Instance().tcInformPageChange(lintTotalPage);
				tcNavigateToFile(lintTotalPage,tstrPath);			
			}
			else
				lintErrorCode = ERROR_PAGE_NOTFOUND;
		}

		/// <summary>
		/// Refreshes the current loaded page
		/// </summary>
		public void tcGotoCurrentPage()
		{  
			string tstrPath;

			tstrPath = TcHandlerProfile.Instance().tcGetFilePath(_CurrentPage); 

			if(tstrPath != "")
			   tcNavigateToFile(_CurrentPage,tstrPath);
			else
				lintErrorCode = ERROR_PAGE_NOTFOUND;
		}

        /// <summary>
        /// Refreshes the current loaded page
        /// </summary>
        public void tcRefreshPage()
        {
            // This goes through tcGotoPage, which also informs the operation manager.
            // tcUpdateStacks adds no history because the page is unchanged.
            tcGotoPage(_CurrentPage);
        }

        /// <summary>
        /// Stops the loading of current page
        /// </summary>
        public void tcStopNavigation()
        {
            lobjMainWindow.lobjHtmlViewer.browserComp.Stop();
            lobjMainWindow.tcAnimateForLoading(false);
        }

		/// <summary>
		/// Navigates to the Next Bookmark and loads the file into the Browser.
		/// </summary>
		public bool tcGotoNextBookMark()
		{ 
			int tintPageNumber;
			 
			// A result of 0 or below means there is no bookmark in that direction, and the method
			// returns false.
			tintPageNumber = TcHandlerBookMarks.Instance().tcGetNextBookMark(_CurrentPage);

			if(tintPageNumber > 0 )
			{
			   tcGotoPage(tintPageNumber);
			   return true;
			} 

			return false;
		}
	
		/// <summary>
		/// Navigates to the Previous Bookmark and loads the file into the Browser.
		/// </summary>
		public bool tcGotoPrvBookMark()
		{
            int tintPageNumber;

            tintPageNumber = TcHandlerBookMarks.Instance().tcGetPrvBookMark(_CurrentPage);

			if(tintPageNumber > 0 )
			{
				tcGotoPage(tintPageNumber);
				return true;
			} 

			return false;
		}

		/// <summary>
		/// Navigates to the Next marked-up page and loads the file into the Browser.
		/// </summary>
		public bool tcGotoNxtMarkupedPage()
		{
            int tintPageNumber;

            tintPageNumber = TcHandlerAnnotater.Instance().tcGetNextMarkupPage(_CurrentPage);

			if(tintPageNumber > 0 )
			{
				tcGotoPage(tintPageNumber);
				return true;
			} 

			return false;
		}
	
		/// <summary>
		/// Navigates to the Previous marked-up page and loads the file into the Browser.
		/// </summary>
		public bool tcGotoPrvMarkupedPage()
		{
            int tintPageNumber;

            tintPageNumber = TcHandlerAnnotater.Instance().tcGetPrevousMarkupPage(_CurrentPage);

			if(tintPageNumber > 0 )
			{
				tcGotoPage(tintPageNumber);
				return true;
			} 

			return false;
		}

		/// <summary>
		/// Navigates to the passed Page number, scrolls to the passed location and loads the file into the Browser.
		/// </summary>
		public void tcGotoPage(int tintPageNumber, Point tpntLocation)
		{
			lobjMainWindow.lobjHtmlViewer._ScrollToPoint = true;
			lobjMainWindow.lobjHtmlViewer._ScrollX = tpntLocation.X;
			lobjMainWindow.lobjHtmlViewer._ScrollY = tpntLocation.Y ;

			// The scroll target is stored before the bounds check, so it stays set even when the
			// page number is rejected.
			if(tintPageNumber >= lintFirstPage && tintPageNumber <= lintTotalPage)
			{
			  	string tstrPath =  TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber);

			  if(tstrPath != "")
			    {
					tcUpdateStacks(tintPageNumber);
				    TcManagerOperation.Instance().tcInformPageChange(tintPageNumber);
				    tcNavigateToFile(tintPageNumber, tstrPath);  
			    }
			  else
				lintErrorCode = ERROR_PAGE_NOTFOUND;
			}	
			else
			   	lintErrorCode = ERROR_PAGE_OUTOFBOUND;  
		}
	
		/// <summary>
		/// Navigates to the passed Page number and loads the file into the Browser.
		/// </summary>
		public void tcGotoPage(int tintPageNumber)
		{
			// Valid pages run from lintFirstPage to lintTotalPage inclusive. Until _TotalPage is
			// set, lintTotalPage is 0, so every page is out of bounds.
			if(tintPageNumber >= lintFirstPage && tintPageNumber <= lintTotalPage)
			{
			  	string tstrPath =  TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber);

			  if(tstrPath != "")
			    {
				    tcUpdateStacks(tintPageNumber);
				    TcManagerOperation.Instance().tcInformPageChange(tintPageNumber);
				    tcNavigateToFile(tintPageNumber, tstrPath);  
			    }
				else
					lintErrorCode = ERROR_PAGE_NOTFOUND;
			}	
			else
				lintErrorCode = ERROR_PAGE_OUTOFBOUND;  
		}

		/// <summary>
		/// Navigates to the Next page or finds the next page in the profile and loads the file into the Browser.
		/// </summary>
		public void tcGotoNextPage()
		{	 
			// Going past the last page is not clamped; it ends in ERROR_PAGE_OUTOFBOUND and no
			// navigation. The same applies to going below the first page in tcGotoPrevPage.
			tcGotoPage(lintCurrentPage+1);
		}

		/// <summary>
		/// Navigates to the Previous page or finds the Previous page in the profile and loads the file into the Browser.
		/// </summary>
		public void tcGotoPrevPage()
		{
			tcGotoPage(lintCurrentPage-1);
		}

		/// <summary>
		/// Loads a blank page and resets the navigation state.
		/// </summary>
		public void tcLoadBlankPage()
		{
			// The boxed 0 and "" fill the by-ref optional arguments of the COM Navigate call.
			object lobjEmpty = 0;
			object strLang = "";

			try
			{
				lobjMain.lobjHtmlViewer.browserComp.Navigate("about:blank", ref lobjEmpty,ref lobjEmpty,ref strLang, ref strLang);
			}
			catch{}

			lintCurrentPage = 1;
			lintErrorCode = ERROR_NONE;
			lintFirstPage = 1;
			lintMode = TcGlobalState.const_i_SINGLEPANEVIEW;
			lintTotalPage = 1;
			lstkPrvView.Clear();
			lstkNxtView.Clear();
		}

		#endregion GoTo doc pages

		#region Back and Forth

		/// <summary>
		/// Goes to the previos viewd page and Loads the file into the browser
		/// </summary>
		public void tcGotoPreviousView()
		{
		    // Pop throws InvalidOperationException when the back stack is empty, so callers should
		    // check _PrvStkCount > 0 first. The page is popped and the current page pushed even
		    // when the path lookup then returns "".
		    int    tintPageNumber = (int)lstkPrvView.Pop();

			// lintCurrentPage is not changed here; it only moves if something assigns
			// _CurrentPage, so the value pushed is whatever that setter last received.
			lstkNxtView.Push(lintCurrentPage);
            string tstrPath = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber);

			if(tstrPath != "")
			   {
				 TcManagerOperation.Instance().tcInformPageChange(tintPageNumber);
				 tcNavigateToFile(tintPageNumber, tstrPath);  
			   }
		}
     
		/// <summary>
		/// Goes to the Next page in the back and forth navigation and Loads the file into the browser
		/// </summary>
		public void tcGotoNextView()
		{
			// Pop throws InvalidOperationException when the forward stack is empty; check
			// _NxtStkCount > 0 first.
			int    tintPageNumber = (int)lstkNxtView.Pop();

			lstkPrvView.Push(lintCurrentPage);
			string tstrPath = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber);

			if(tstrPath != "")
			{
				TcManagerOperation.Instance().tcInformPageChange(tintPageNumber);
				tcNavigateToFile(tintPageNumber, tstrPath);  
			}
		}

		#endregion Back and Forth

		#region Navigation section

        /// <summary>
        /// Navigation by URL; does nothing.
        /// </summary>
        /// <param name="url">full URL</param>
        /// <param name="wait">Blocking navigation</param>
        private void tcNavigateToFile(string url, bool wait)
        {
        }

        /// <summary>
        /// Navigates to the particular page using a file path of the page
        /// </summary>
        /// <param name="tintPageNumber">index of the page</param>
        /// <param name="tstrFilePath">filenamer to the page, relative path from current progect directory</param>
        private void tcNavigateToFile(int tintPageNumber, string tstrFilePath)
		{  
		    lobjMainWindow.tcAnimateForLoading(true);
            
            // The URL is recorded before navigation, so it holds this path even if navigation
            // fails.
            _CurentURl = tstrFilePath;

            try
            {  
			    string tstrPath2 = "";
                string tstrpath3 = "";

               // Single-pane navigation goes through lobjMainWindow's viewer, while the multi-pane
               // cases use lobjMain's viewer in tcNavigate(string, object). Both references must
               // be set through tcInitMe for every mode to work.
               switch (lintMode)
               {
	         	    case TcGlobalState.const_i_MULTIPANEVIEW :

                        tcSetFilePath(tintPageNumber, ref tstrPath2);

                        // && short-circuits: if pane one fails, pane two is never navigated.
                        if (tcNavigate(tstrFilePath,"one") && tcNavigate(tstrPath2, "two"))
                            lintErrorCode = ERROR_NONE;
                        else
                            lintErrorCode = ERROR_PAGE_NAVIGATION;

		                break;

	            	case TcGlobalState.const_i_TRIPLEPANEVIEW :

		                tcSetFilePath(tintPageNumber,ref tstrPath2,ref tstrpath3);

                        if (tcNavigate(tstrFilePath, "one") && tcNavigate(tstrPath2, "two") && tcNavigate(tstrpath3, "three"))
		                    lintErrorCode = ERROR_NONE;
		                else
                            lintErrorCode = ERROR_PAGE_NAVIGATION;

		                break;

		            // The result of tcNavigate is ignored here, so lintErrorCode keeps its earlier
		            // value in single-pane mode.
		            case TcGlobalState.const_i_SINGLEPANEVIEW :

			            tcNavigate(tstrFilePath);

		                break;
                }
            }
            catch (Exception)
            {
                lintErrorCode = ERROR_PAGE_NAVIGATION;
            }
        }
           
        /// <summary>
		/// sets the next page in the profile to the pass by the passed page number depending on the current page
     	/// returns false when sets the current page itself as the tstrPath2;
        /// </summary>
		private bool tcSetFilePath(int tintPageNumber, ref string tstrPath2)
		{ 		
			// When the page is the last one, the second pane repeats it and false is returned.
			// Example: with 10 pages, page 10 shows 10 and 10, and page 9 shows 9 and 10.
			if(tintPageNumber+1 > lintTotalPage)
			{
				tstrPath2 = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber);
				return false;
			}
			else
			{
				tstrPath2 = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber+1);
				return true;
			}
		}

		/// <summary>
		/// sets the two next pages in the profile to the pass by the passed page number depending on the current page 
		/// </summary>
		private void tcSetFilePath(int tintPageNumber, ref string tstrPath2,ref string tstrPath3)
		{ 		
			// Triple pane fills the gaps by repeating pages. With 10 pages, page 8 gives 8, 9, 10;
			// page 9 gives 9, 10, 10; page 10 gives 10, 10, 10.
			if(tcSetFilePath(tintPageNumber, ref tstrPath2))
			 {
				if(tintPageNumber+2 > lintTotalPage)
					tstrPath3 = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber+ 1);
				else
					tstrPath3 = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber+ 2);
			 }
			  else
				tstrPath3 = TcHandlerProfile.Instance().tcGetFilePath(tintPageNumber);
		} 

		/// <summary>
		/// Navigates to the Webpage of the passed html path.
		/// </summary>
		private bool tcNavigate(string htmlPath)
		{  
			object Flags = 0;
			object Empty = "";
		
			try
			{
				// For local content, a file that does not exist is swapped for error.htm under the
				// working directory. That path depends on Environment.CurrentDirectory at call
				// time.
				if (!TcHandlerProfile.Instance()._IsWebContent)
					if (System.IO.File.Exists(htmlPath) == false)
						htmlPath = "file:\\" + System.Environment.CurrentDirectory + "\\Abhtml\\error.htm";

				lobjMainWindow.lobjHtmlViewer.browserComp.Navigate(htmlPath, ref Flags, ref Flags, ref Empty, ref Empty);

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Navigates to the passed html path on the passed Frame.
		/// </summary>
		private bool tcNavigate(string htmlPath, object Frame)
		{	
			object Flags = 0;
			object Empty = "";
		
			try
			{	
				lobjMain.lobjHtmlViewer.browserComp.Navigate(htmlPath , ref Flags , ref Frame, ref Empty , ref Empty);
				return true;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// Records the page being left on the back stack before a jump. Nothing happens when the
        /// target equals the current page, so a refresh adds no history entry. Any real jump clears
        /// the forward stack.
        /// </summary>
        private void tcUpdateStacks(int setpreviouspage)
        {
            if (setpreviouspage != lintCurrentPage)
            {
                try
                {
                    // Peek throws InvalidOperationException on an empty stack; that case lands in
                    // the catch below. The Peek comparison stops the same page from being pushed
                    // twice in a row.
                    if ((int)lstkPrvView.Peek() != lintCurrentPage)
                        lstkPrvView.Push(lintCurrentPage);
                }
                catch(System.InvalidOperationException tobjException)
                {
                    // The push here depends on matching the exception message text exactly. If the
                    // message differs, for example under another UI culture, the first page left
                    // is not recorded.
                    if (tobjException.Message == "Stack empty.")
                        lstkPrvView.Push(lintCurrentPage);
                }

                lstkNxtView.Clear();
            }
        }

		#endregion Navigation section

		#endregion Functions

		#region Properties

		public int _TotalPage
		{
			set{lintTotalPage = value;}
		}

		public int _FirstPage
		{
			set{lintFirstPage = value;}
		}

		public int _CurrentPage
		{
			get{return lintCurrentPage;}
			set{lintCurrentPage = value;}
		}

		public int _Mode
		{
			set{lintMode = value;}
		}

		public string _CurentURl
		{
			get{return lstrCurrentURL;}
			set{lstrCurrentURL = value;}
		}

		public int _NxtStkCount
		{
			get{return lstkNxtView.Count;}
		}

		public int _PrvStkCount
		{
			get{return lstkPrvView.Count;}
		}

		#endregion Properties
	}
}
