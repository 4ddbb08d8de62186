/*
 * Keeps at most one bookmark per page in an array indexed by page number. The set is loaded from
 * and saved to BookMarks.xml under the profile's bookmark directory. Load and save each run on a
 * new thread and return at once. Their outcome is reported only through lintErrorCode, which
 * tcGetError turns into text. The navigation methods scan the array forward or backward from a
 * page for the nearest bookmarked slot.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using mshtml;
using System.IO;
using System.Threading;
using System.Xml;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcHandlerBookMarks.
	/// </summary>
	/// 
	public class TcHandlerBookMarks  
	{

		//Error Codes
		private const int ERROR_NONE			= 0;
		/// <summary>
		/// Each code maps to one message in tcGetError. The field below holds the last code set by
		/// a load or save.
		/// </summary>
		private const int ERROR_NOFILE			= 3;
		private const int ERROR_READ 			= 4;
		private const int ERROR_EMPTY_BOOKMARK	= 1;
		private const int ERROR_WRITE_BOOKMARK	= 2;
	
		//Member Variable
		private int lintErrorCode;


		private static TcHandlerBookMarks lobjHandlerBookMarksInstance;
		/// <summary>
		/// Index equals page id; an empty slot means that page has no bookmark.
		/// </summary>
		private TcStoreBookMarkItem[] larBMKItems;
		/// <summary>
		/// Always equal to the array length and used by _Max as the bound for forward scans.
		/// </summary>
		private int lintPageCount;

		//
		//Singleton
		//
		public static TcHandlerBookMarks Instance()
		{
			if(lobjHandlerBookMarksInstance == null)
				lobjHandlerBookMarksInstance =new TcHandlerBookMarks();
			return lobjHandlerBookMarksInstance;
		}

		//
		//Retrieve Book Marks
		//
		public void tcRetrieveBookMarks(int MaxPage)
		{
			// Replaces the array with MaxPage+1 empty slots before loading, so earlier bookmarks
			// are dropped even if the file is missing. MaxPage 120 gives indices 0..120.
			lintPageCount = MaxPage +1;
			larBMKItems = new TcStoreBookMarkItem[MaxPage+1];
			// Returns immediately; the array fills in while the thread reads the file.
			Thread lobjBMKLoadingThread =new Thread(new ThreadStart(this.tcLoadBookMarks));
			lobjBMKLoadingThread.Start();
				
		}

		//
		// Save Book Marks
		//
		public void tcSaveBookMarks()
		{
			Thread lobjBMKSavingThread =new Thread(new ThreadStart(this.tcSaveAll));
			lobjBMKSavingThread.Start();
		}


		//
		// Get Array object - For list Box
		// 
		public object[] tcGetCurrentBookMarks()
		{
			// Returns "PageName : Title" strings in page order, one per filled slot, or an empty
			// array if nothing has been loaded.
			System.Collections.ArrayList lAlItems =new System.Collections.ArrayList();
			if( larBMKItems != null ) // Should not be null at all(checking just in case)
			{
				int lintCount = larBMKItems.Length;
				for(int i = 0; i < lintCount ; ++i)
				{
					if(larBMKItems[i]!= null)
						lAlItems.Add(larBMKItems[i]._PageName+" : "+larBMKItems[i]._Title);
				}
			}
			return lAlItems.ToArray();
		}

		//Load BookMark from XML file
		private void tcLoadBookMarks()
		{
			// Book Mark loading Thread
			lintErrorCode = ERROR_NONE;
			XmlTextReader lobjXmlTRBMK =null;
			// The directory text is joined directly to the file name, so _DirPathBookMarks must
			// end with a path separator.
			string lstrXMLPath = TcHandlerProfile.Instance()._DirPathBookMarks+"BookMarks.xml";

			// first check file exists or not
			if(System.IO.File.Exists(lstrXMLPath) == true)
			{
				lobjXmlTRBMK = new XmlTextReader(lstrXMLPath);
				// With no resolver, external DTDs and entities are not fetched while reading.
				lobjXmlTRBMK.XmlResolver = null;
					
				try
				{
					lobjXmlTRBMK.WhitespaceHandling = WhitespaceHandling.None;
					int lintCount =0;
							
					// Reads BookMark elements wherever they appear; the BookMarks wrapper is
					// ignored. The first failure stops the loop, and entries read before it stay
					// in the array.
					while(lobjXmlTRBMK.Read())
					{
						switch (lobjXmlTRBMK.NodeType)
						{
								case XmlNodeType.Element:
								switch(lobjXmlTRBMK.Name)
								{
									case "BookMark":
										// Book Mark number element
										int lintPageID = Convert.ToInt32(lobjXmlTRBMK.GetAttribute("PageId"));
										// PageId must parse as an int within the array. A bad
										// value raises a FormatException, OverflowException or
										// IndexOutOfRangeException, each caught below as
										// ERROR_READ. ReadString takes the element's text as the
										// title.
										larBMKItems[lintPageID] = new TcStoreBookMarkItem(Convert.ToInt32(lobjXmlTRBMK.GetAttribute("PageId")),lobjXmlTRBMK.ReadString());
										break;
									case "BookMarks":
										break;
								}
								break;
						}
					}
				
				}
				catch( XmlException )
				{
					// This function is being called inside the thread.. need to handle prpoerly
					lintErrorCode = ERROR_READ;
				}
				catch( FormatException )
				{
					lintErrorCode = ERROR_READ;
				}
				catch( OverflowException )
				{
					lintErrorCode = ERROR_READ;
				}
				catch( IndexOutOfRangeException )
				{
					lintErrorCode = ERROR_READ;
				}
				finally
				{	
					lobjXmlTRBMK.Close();
				}
			}
			else
			{
				// With no file the array stays empty and only the error code changes.
				lintErrorCode = ERROR_NOFILE;
			}

		}


		//
		// Next Book Mark
		//

		public int tcGetNextBookMark(int tintPage)
		{
			// Finds the first bookmark strictly after tintPage, or returns -1. With bookmarks on 5
			// and 9: from 5 gives 9, from 9 gives -1.
			tintPage = tintPage + 1;
			for(int i=tintPage;i < _Max ; ++i)
				if(larBMKItems[i] != null)
					return i;//Here

			return -1;//End of Book Marks
		}

		/// <summary>
		/// The same forward scan as tcGetNextBookMark, but it returns the display label or a fixed
		/// prompt when nothing follows.
		/// </summary>
		public string tcGetNextBookMarkData(int tintPage)
		{
			tintPage = tintPage + 1;
			for(int i=tintPage;i < _Max ; ++i)
				if(larBMKItems[i] != null)
					return (larBMKItems[i]._PageName+" : "+larBMKItems[i]._Title);

			return "Goto Next Book Mark";//End of Book Marks
		}


		//
		// Previous Book Mark
		//
		public int tcGetPrvBookMark(int tintPage)
		{
			// Scans down only to index 1, so a bookmark in slot 0 is never returned. From 9 with a
			// bookmark on 5, it gives 5.
			tintPage = tintPage - 1;
			for(int i= tintPage ;i > 0 ; --i)
				if(larBMKItems[i] != null)
					return i;//Here

			return -1;//End of Book Marks
		}

		/// <summary>
		/// The same backward scan, returning the label or a fixed prompt.
		/// </summary>
		public string tcGetPrvBookMarkData(int tintPage)
		{
			tintPage = tintPage - 1;
			for(int i= tintPage ;i > 0 ; --i)
				if(larBMKItems[i] != null)
					return (larBMKItems[i]._PageName+" : "+larBMKItems[i]._Title);

			return "Goto Previous Book Mark";//End of Book Marks
		}


		//Save into xml file
		private void tcSaveAll()
		{
			// The array is null only before the first tcRetrieveBookMarks call, which gives
			// ERROR_EMPTY_BOOKMARK. A successful save leaves lintErrorCode as it was.
			if(larBMKItems != null)
			{
			   	int lintBMKLEN = larBMKItems.Length;
			   	if(!System.IO.Directory.Exists(TcHandlerProfile.Instance()._DirPathBookMarks))
					System.IO.Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathBookMarks);
                  
					// save
					try
					{
						// XmlException and IO errors such as a locked file are caught here and
						// reported through tcGetError.
						XmlTextWriter lobjBMKMarkWriter = new XmlTextWriter(TcHandlerProfile.Instance()._DirPathBookMarks+"BookMarks.xml",null);
						lobjBMKMarkWriter.Formatting = Formatting.Indented;
                      
						lobjBMKMarkWriter.WriteStartDocument();
                      
						lobjBMKMarkWriter.WriteStartElement("ExtraMarkups");
                      
						lobjBMKMarkWriter.WriteAttributeString("CompatibleProfileName",TcHandlerProfile.Instance()._ProfileName);
						
						//for bookmarks
                      
						lobjBMKMarkWriter.WriteStartElement("BookMarks");
						// Count holds the array length, not the number of bookmarks written.
						lobjBMKMarkWriter.WriteAttributeString("Count",lintBMKLEN.ToString());
                      
						for(int i=0;i < lintBMKLEN; i=i+1)
						{
							if(larBMKItems[i] != null)
							{
								lobjBMKMarkWriter.WriteStartElement("BookMark");
								// PageId is written from _PageName, which the loader reads back as
								// an int index.
								lobjBMKMarkWriter.WriteAttributeString("PageId",larBMKItems[i]._PageName);
								lobjBMKMarkWriter.WriteString(larBMKItems[i]._Title);
								lobjBMKMarkWriter.WriteEndElement();
							}
						}
						lobjBMKMarkWriter.WriteEndElement();

                      
						lobjBMKMarkWriter.WriteEndElement();

						lobjBMKMarkWriter.WriteEndDocument();
						lobjBMKMarkWriter.Flush();
						lobjBMKMarkWriter.Close();
					}
					catch(XmlException )
					{
						lintErrorCode = ERROR_WRITE_BOOKMARK;
					}
					catch(IOException )
					{
						lintErrorCode = ERROR_WRITE_BOOKMARK;
					}
					catch(UnauthorizedAccessException )
					{
						lintErrorCode = ERROR_WRITE_BOOKMARK;
					}
				
			}
			else
			{
				lintErrorCode = ERROR_EMPTY_BOOKMARK;
				//No Book Marks to Save;
			}
		}
		
		/// <summary>
		/// Codes without a case fall through to an empty string.
		/// </summary>
		public string tcGetError()
		{
			switch(lintErrorCode)
			{
				case ERROR_NONE:
						return "Successfully Done";
				case ERROR_EMPTY_BOOKMARK:
						return "No Book Mark in the Book Mark Array to Save";
				case ERROR_WRITE_BOOKMARK:
						return "Error occured, while trying to write Book Mark informations";
				case ERROR_NOFILE:
						return "Error Loading Book Marks, Book Mark file not found";
				case ERROR_READ:
						return "Error occured, while trying to read Book Mark informations";
				default:
					return "";
			}
		}

		//
		//Property
		//
		/// <summary>
		/// to retrieve information of the specified page in Book Mark
		/// </summary>
		public TcStoreBookMarkItem this[int PAGE_NUMBER]
		{
			// No bounds check: the page number indexes the array directly and throws if out of
			// range or before the first load.
			get
			{
				return tcGetItem(PAGE_NUMBER);
			}
			set
			{
				tcSetItem(PAGE_NUMBER, value);
			}
		}

		private TcStoreBookMarkItem tcGetItem(int tintPage)
		{
			return larBMKItems[tintPage] ;
		}
		private void tcSetItem(int tintPage,TcStoreBookMarkItem tBMKItem)
		{
			larBMKItems[tintPage] = tBMKItem;
		}
		private int _Max
		{
			get{ return lintPageCount;}
		}
	}
}
