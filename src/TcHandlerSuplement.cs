using System;
using System.Collections;
using System.Xml;

namespace ALVAZA
{
	/// <summary>
	/// This class is the playing field for all Suplements<br></br>
	/// it analyzes the XML and keeps all the Supliment data accesable<br></br>
	/// so all formsthat need to use Supliment data can use this class<br></br>
	/// 
	/// <b> note </b><br></br>
	/// This class can only have one Instance through out the whole system.
	/// </summary>
	public class TcHandlerSuplement
	{
		#region Error
		/// <summary>
		/// The enum order gives the codes 0 to 4; -1 means no load or init has run yet, and
		/// tcGetError returns an empty string for it.
		/// </summary>
		private enum ErrorTypes {ERROR_NONE, ERROR_FILE_NOTFOUND, ERROR_INVALID_XML, ERROR_LOAD_SUPPLEMENT, ERROR_PROPERTY_NOTSET}
		private int lintErrorCode = -1;
		#endregion
	
		#region Fields
		/// <summary>
		/// Counts property sets; tcLoadSupplements runs only when it equals exactly 3. Setting any
		/// property twice pushes it past 3 until InitMe resets it.
		/// </summary>
		private int lintChecker = 0;
		/// <summary>
		/// One slot per chapter, sized TotalChapters + 1: the profile counts chapters from 0, so
		/// ChapterNo N sits at index N - 1. Each filled slot holds a TcStoreSupliment[]; empty chapters
		/// stay null.
		/// </summary>
		private object[] laryChapSuplimentArray;
		/// <summary>
		/// Supplements for the whole book, appended to every chapter's list by the indexer; null
		/// when the file has no BookSupliment.
		/// </summary>
		private object[] laryBookSuplimentArray;

		private static TcHandlerSuplement lobjHandlerSuplement = null;
		private string lstrDirPathSupplement;
		private string lstrFilePathSupplementXml;
		private int lintTotalChapters = 0;
		private bool lbolSupExist = false;
		#endregion

		#region Constructor
		/// <summary>
		/// Lazily creates the shared instance; the null check has no lock, so two threads calling
		/// this at once could each create one.
		/// </summary>
		public static TcHandlerSuplement Instance()
		{
			if (lobjHandlerSuplement == null)
			{
				lobjHandlerSuplement = new TcHandlerSuplement();
			}
			return lobjHandlerSuplement;
		}
		#endregion
	
		#region Methods
		/// <summary>
		/// Initialize the Handler.<br></br>
		/// meens it clears all the values set to it before hand
		/// </summary>
		public void InitMe()
		{
			// Clears the set-count, so all three properties must be set again before the next
			// load.
			lintChecker = 0;
			lintTotalChapters = 0;
			laryChapSuplimentArray = null;
			laryBookSuplimentArray = null;
			lintErrorCode = (int)ErrorTypes.ERROR_NONE;
		}

		/// <summary>
		/// reads the xml file<br></br>
		/// and loads general information abot the Supliments
		/// </summary>
		public void tcRetrieveSupplements()
		{
			// Loads on a new thread and returns at once; _SupExist and the arrays are unset until
			// that thread finishes, and nothing here waits for it.
			System.Threading.Thread myThred = new System.Threading.Thread(new System.Threading.ThreadStart(tcLoadSupplements));
			myThred.Start();
		}

		/// <summary>
		/// The indexer of the Suppliemnts <br></br>
		/// if you need thee supplemnts for a certain chapter use this indexer <br></br>
		/// use the Chapterno as the parameter
		/// You will get an array of objects
		/// </summary>
		public object[] this[int tintChapterNo]
		{
			get
			{
				int	lintArrayPos = 0;
				// Throws if no load has sized the array or if the chapter number is outside 0 to
				// TotalChapters.
				object[] larySupArr = (object[])laryChapSuplimentArray[tintChapterNo];
				if(larySupArr != null)
					lintArrayPos = larySupArr.Length;
				if(laryBookSuplimentArray != null)
					lintArrayPos += laryBookSuplimentArray.Length;
				// Chapter items first, then book items; e.g. 2 chapter items and 3 book items give
				// 5 slots, with book items from index 2.
				object[] larySupComb = new object[lintArrayPos];

				if(larySupArr != null)
					larySupArr.CopyTo(larySupComb, 0);			
				if(laryBookSuplimentArray != null)
					laryBookSuplimentArray.CopyTo(larySupComb, lintArrayPos-laryBookSuplimentArray.Length);
				

				return larySupComb;
			} 
		} 

		public object tcGetSupplementItem(int tintChapterNo, string tstrItemText)
		{			
			// Each use of the indexer builds a new combined array, so the loop rebuilds it once
			// per item.
			int lintTotalObj = this[tintChapterNo].Length;
			for (int i = 0; i < lintTotalObj; i++)
			{
				object lobj = this[tintChapterNo][i];
				// Matches on ToString() of each item, not on _Name; the first match wins and no
				// match returns null.
				if(((TcStoreSupliment)lobj).ToString() == tstrItemText)
					return lobj;
			}
			return null;
		}
		
		/// <summary>
		/// extracts all the supliments and writes it in to a passed classes TReeView
		/// </summary>
		/// <param name="Root">The Tree View that ther supliments going to be built on</param>
		public void tcFillSuppList(System.Windows.Forms.TreeView Root)
		{
			tcGetChapSuppList(Root);
			tcGetBookSuppList(Root);
		}

		/// <summary>
		/// extracts all the Chapter supliments and writes it in to a passed classes TReeView
		/// </summary>
		/// <param name="Root">The Tree View that ther supliments going to be built on</param>
		private void tcGetChapSuppList(System.Windows.Forms.TreeView Root)
		{
			// Empty chapters are skipped through the null check; slot i holds ChapterNo i + 1.
			int lintChapCount = laryChapSuplimentArray.Length;
			for (int i=0; i<lintChapCount; i++)
			{
				object lobjChapSuppList = laryChapSuplimentArray.GetValue(i);
				if(lobjChapSuppList != null && ((TcStoreSupliment[])lobjChapSuppList).Length > 0)
				{
					// The chapter node is labelled with the heading of its first supplement; a
					// chapter element with no Supliment children is stored as an empty array and
					// gets no node.
					System.Windows.Forms.TreeNode myNode = new System.Windows.Forms.TreeNode("Chapter " + (i + 1).ToString() + " - " + ((TcStoreSupliment)((TcStoreSupliment[])lobjChapSuppList).GetValue(0))._Heading);
					Root.Nodes.Add(myNode);
					int lintChaoterSup = ((TcStoreSupliment[])lobjChapSuppList).Length;
					for (int j=0; j<lintChaoterSup; j++)
					{
						System.Windows.Forms.TreeNode myNode1 = new System.Windows.Forms.TreeNode(((TcStoreSupliment)((TcStoreSupliment[])lobjChapSuppList).GetValue(j))._Name);
						myNode1.Tag = ((TcStoreSupliment[])lobjChapSuppList).GetValue(j);
						myNode.Nodes.Add(myNode1); 
					}
				}
			}
		}

		/// <summary>
		/// extracts the Book Suplmenet
		/// </summary>
		/// <param name="Root">The Tree View that ther supliments going to be built on</param>
		private void tcGetBookSuppList(System.Windows.Forms.TreeView Root)
		{
			// Adds no node when no book supplement was loaded or it holds no items.
			if(laryBookSuplimentArray == null || laryBookSuplimentArray.Length == 0)
				return;
			int lintBook = laryBookSuplimentArray.Length;
			System.Windows.Forms.TreeNode myNode = new System.Windows.Forms.TreeNode("Book Supplement - " + ((TcStoreSupliment)laryBookSuplimentArray.GetValue(0))._Heading);
			Root.Nodes.Add(myNode);
			for (int j=0; j<lintBook; j++)
			{
				//First get the object
				object lobjBookSup = laryBookSuplimentArray.GetValue(j);
				if(lobjBookSup != null)
				{
					System.Windows.Forms.TreeNode myNode1 = new System.Windows.Forms.TreeNode(((TcStoreSupliment)lobjBookSup)._Name);
					myNode1.Tag = lobjBookSup;
					myNode.Nodes.Add(myNode1); 
				}
			}
		}
		#endregion

		#region Supplements
		#region Loading
		/// <summary>
		/// Load all Supliments from the xml file
		/// 
		/// <b>Xml Structure</b><br></br>
		/// &lt;?xml version="1.0" encoding="utf-8" ?&gt;<br></br>
		/// &lt;SuplimentList <br></br>
		/// 	ProfileId=""<br></br>
		/// 	ProfileName=""<br></br>
		/// 	Author=""<br></br>
		/// 	UserID=""<br></br>
		/// 	Version=""&gt;<br></br>
		/// elemenets <br></br>
		/// &lt;/SuplimentList&gt;<br></br>
		/// <br></br>
		/// <b>Elements</b><br></br>
		/// &lt;ChapterSupliment ChapterNo="1[Chapter no we are considering]"&gt; Chapter Specefic supliment items will be here<br></br>
		/// &lt;/ChapterSupliment&gt;<br></br>
		/// OR ---------------<br></br>
		/// &lt;BookSupliment&gt; the supliment items for the whole book<br></br>
		/// &lt;/BookSupliment&gt;<br></br>
		/// <br></br>
		/// Each &lt;BookSupliment&gt; or &lt;ChapterSupliment&gt; will contain &lt;Supliment&gt; items.<br></br>
		/// &lt;Supliment Author="" IsDirect="False"&gt;it will hold a certain item and will be the standerd supliment item<br></br>
		/// &lt;/Supliment&gt;
		/// </summary>
		public void tcLoadSupplements()
		{
			// 3 means all three setters have run since the last InitMe.
			if (lintChecker == 3)
			{
				// Recreated on every load, so chapter data from an earlier load is dropped; the
				// book array is not reset here.
				laryChapSuplimentArray = new object[lintTotalChapters + 1];
				if(System.IO.File.Exists(lstrFilePathSupplementXml))
				{
					bool lbolLoaded;
					try
					{
						lbolLoaded = tcLoadSupData();
					}
					catch(XmlException)
					{
						lbolSupExist = false;
						lintErrorCode = (int)ErrorTypes.ERROR_INVALID_XML;
						return;
					}
					if(lbolLoaded)
					{	
						lbolSupExist = true;
						lintErrorCode = (int)ErrorTypes.ERROR_NONE;
					}
					else
					{
						lbolSupExist = false;
						lintErrorCode = (int)ErrorTypes.ERROR_LOAD_SUPPLEMENT;
					}
				}
				else
				{
					lbolSupExist = false;
					lintErrorCode = (int)ErrorTypes.ERROR_FILE_NOTFOUND;
				}
			}
			else
			{
				lbolSupExist = false;
				lintErrorCode = (int)ErrorTypes.ERROR_PROPERTY_NOTSET;
			}
		}
		
		/// <summary>
		/// the method the does the actual parsing of all data<br></br>
		/// it is called by the tcLoadSuppliments method
		/// </summary>
		private bool tcLoadSupData()
		{
			bool lboolIsSuccessfull = false;

			int lintChapterNo = -1;//This will hold the loacl chapter no
			// Reads sequentially; the nested helpers advance this same reader, so the position
			// after each call decides what this loop sees next.
			XmlTextReader reader =new XmlTextReader(lstrFilePathSupplementXml);
			// No resolver, so external DTD and entity references are not fetched.
			reader.XmlResolver = null;
			
			ArrayList alstLocSupStore = new ArrayList();
			ArrayList alstLocArrayStore = new ArrayList();

			// The last Heading read carries into every later Supliment, including those in
			// following sections, until another Heading appears.
			string lstrLocHeading = "";
			TcStoreSupliment sloc = new TcStoreSupliment();
			while (reader.Read())
			{
				switch (reader.NodeType)
				{
					case XmlNodeType.Element:
						switch(reader.Name)
						{
							case "ChapterSupliment":
								alstLocSupStore = new ArrayList();
								try
								{
									// A missing or non-numeric ChapterNo becomes -1, and that
									// chapter's items are then discarded at the end tag.
									lintChapterNo = int.Parse(reader.GetAttribute("ChapterNo"));
								}
								catch(Exception)
								{
									lintChapterNo = -1;
								}
								break;
							case "BookSupliment":
								alstLocSupStore = new ArrayList();
								lintChapterNo = -1;	//This actully have no Chapter no
								break;
							case "Heading":
								lstrLocHeading = reader.ReadInnerXml();
								break;
							case "Supliment":
								// tcGetSupliment reads up to and through Items, so the Supliment
								// end tag that follows adds this item.
								sloc = tcGetSupliment(reader, lstrLocHeading, lintChapterNo);
								// Without Items the reader already stands on the Supliment end tag.
								if(reader.NodeType == XmlNodeType.EndElement && reader.Name == "Supliment")
									alstLocSupStore.Add(sloc);
								break;
						}
						break;
					case XmlNodeType.EndElement:
						switch(reader.Name)
						{
							case "SuplimentList":
								// Success only when the root's end tag is reached; reaching end of
								// stream without it reports invalid XML.
								return true;
							case "Supliment":
								alstLocSupStore.Add(sloc);
								break;
							case "ChapterSupliment":
								// Chapter numbers must be 1 to TotalChapters + 1 (chapter N is the
								// profile's chapter N - 1); others, including 0, are dropped silently.
								if(lintChapterNo > 0 && lintChapterNo <= laryChapSuplimentArray.Length)
									laryChapSuplimentArray[lintChapterNo - 1] = (TcStoreSupliment[])(alstLocSupStore.ToArray(typeof(TcStoreSupliment)));
								break;
							case "BookSupliment":
								// A second BookSupliment replaces the first.
								laryBookSuplimentArray = (TcStoreSupliment[])(alstLocSupStore.ToArray(typeof(TcStoreSupliment)));
								break;
						}
						break;
				}
			}
			lintErrorCode = (int)ErrorTypes.ERROR_INVALID_XML;
			return lboolIsSuccessfull;
		}
		
		/// <summary>
		/// call this method to get a supplemenet imglicit <br></br>
		/// This is more of an internal mehtod, so therefore it is private
		/// </summary>
		/// <param name="txmlReader">The auther type objec pointing to the xml supliment file</param>
		/// <returns>will return a supliment type structure holding the supliment that is loaded</returns>
		private TcStoreSupliment tcGetSupliment(XmlTextReader txmlReader, string tstrHeading, int tintChapterNo)
		{
			TcStoreSupliment slocSup = new TcStoreSupliment();
			slocSup._Heading = tstrHeading;
			slocSup._Author = txmlReader.GetAttribute("Author");
			try
			{
				// A missing or non-boolean attribute falls back to false.
				slocSup._IsDirect = Convert.ToBoolean(txmlReader.GetAttribute("IsDirect"));
			}
			catch(Exception)
			{
				slocSup._IsDirect = false;
			}
			slocSup._ChapterNo = tintChapterNo;
			// A Supliment without Items holds an empty list.
			slocSup._ItemList = new TcStoreSupItem[0];
			while(txmlReader.Read())
			{
				switch (txmlReader.NodeType)
				{
					case XmlNodeType.Element:
						switch(txmlReader.Name)
						{
							case "Title":
								slocSup._Name = txmlReader.ReadInnerXml();
								break;
							case "Items":
								slocSup._ItemList = tcGetItem(txmlReader);
								// Returns at Items so the Supliment end tag is left for the caller
								// to see; a Title after Items is not read.
								return slocSup; 
						}
						break;
					case XmlNodeType.EndElement:
						if(txmlReader.Name == "Supliment")
							return slocSup;
						break;
				}
			}
			return slocSup;
		}

		private TcStoreSupItem[] tcGetItem(XmlTextReader txmlReader)
		{
			try
			{	
				// The array is sized from Count; more Item elements than Count throw, the catch
				// returns null, and the outer parse goes on from wherever the reader stopped.
				// Fewer leave trailing nulls.
				TcStoreSupItem[] laryItems = new TcStoreSupItem[int.Parse(txmlReader.GetAttribute("Count"))];
				
				TcStoreSupItem lobjSupItems = new TcStoreSupItem();
				int lintItemCount = -1;
				while(txmlReader.Read())
				{
					switch (txmlReader.NodeType)
					{
						case XmlNodeType.Element:
							switch(txmlReader.Name)
							{
								case "Item":
									lintItemCount++;
									lobjSupItems = new TcStoreSupItem();
									lobjSupItems._ItemPath = txmlReader.GetAttribute("href");
									try
									{
										lobjSupItems._IsWebReference = System.Convert.ToBoolean(txmlReader.GetAttribute("IsWebReference"));
									}
									catch(Exception)
									{
										lobjSupItems._IsWebReference = false;
									}
									break;
								case "ItemName":
									lobjSupItems._ItemName = txmlReader.ReadInnerXml();
									break;
								case "Loader":
									// Not guarded like the other booleans; a bad Internal value
									// makes the whole item list null.
									lobjSupItems._Internal = Convert.ToBoolean(txmlReader.GetAttribute("Internal"));
									lobjSupItems._ItemLoader = txmlReader.ReadInnerXml();
									break;
							}
							break;
						case XmlNodeType.EndElement:
							switch(txmlReader.Name)
							{
								case "Item":
									laryItems[lintItemCount] = lobjSupItems;
									break;
								case "Items":
									return laryItems;
							}
							break;
					}
				}
				return laryItems;
			}
			catch(Exception)
			{
				return null;
			}
		}		
		#endregion
		public string tcGetSuplimentHeading(int tintChapterNo)
		{
			if( laryChapSuplimentArray != null)
				return laryChapSuplimentArray[tintChapterNo] != null && ((TcStoreSupliment[])laryChapSuplimentArray[tintChapterNo]).Length > 0 ? ((TcStoreSupliment[])laryChapSuplimentArray[tintChapterNo])[0]._Heading + " :" : "Supplements :";
			else
				return "Supplements :";
		}

		#endregion

		#region Error
		/// <summary>
		/// Get the error string<br></br>
		/// the error will be had if there is an error otherwise it is empty
		/// </summary>
		/// <returns></returns>
		private string tcGetError()
		{
			switch (lintErrorCode)
			{
				case (int)ErrorTypes.ERROR_NONE:
					return "No Error has found ";
				case (int)ErrorTypes.ERROR_FILE_NOTFOUND:
					return "Supliment xml does not exist or file name is incorrect";
				case (int)ErrorTypes.ERROR_INVALID_XML :
					return "Supliment xml is not a valid xml file";
				case (int)ErrorTypes.ERROR_LOAD_SUPPLEMENT:
					return "Supplement Failed to Load";
				case (int)ErrorTypes.ERROR_PROPERTY_NOTSET :
					return "Set the properties before calling the Load method";
				default: 
					return "";
			}
		}
		#endregion

	
		#region Properties
		public string _DirPathSupplement
		{
			set 
			{
				lstrDirPathSupplement = value;
				// Counts calls, not distinct properties.
				lintChecker++; 
			}
		}

		public string _FilePathSupplementXml
		{
			set
			{
				lstrFilePathSupplementXml = value;
				lintChecker++; 
			}
		}

		public int _TotalChapters
		{
			set
			{
				lintTotalChapters = value;
				lintChecker++; 
			}
		}

		public bool _SupExist
		{
			get {return lbolSupExist;}
		}
		#endregion
	}
}
