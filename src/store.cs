/*
 * Holds plain data objects: resource list entries, screen size and mode, a heading with a growable
 * list of sub-items, supplement records that carry arrays of item structs, and web login settings.
 * Most types are simple property bags over private fields. The sheet item keeps its entries in an
 * ArrayList. Its typed property adds to that list when set and builds a new typed array when read.
 */
using System.Web;
using System.Web.Services;
using System.Collections;
namespace ALVAZA{
	public class TcStoreResourceItem{
		private string lstrTitle;
		private int lintItemNum;
		private bool lbolLink;
		private string lstrPath;
		private string lstrEditorName;
		public string lstrDateTime;

		/// <summary>
		/// Title and path start empty and the link flag starts true. Editor name and date-time stay
		/// null until they are set.
		/// </summary>
		public TcStoreResourceItem(){
			lstrTitle = "";
			lintItemNum=0;
			lbolLink = true;
			lstrPath = "";
		}

		public string _Title{
			get{
				return lstrTitle;
			}
			set{
				lstrTitle = value;
			}
		}

		public int _ItemNumber{
			get{
				return lintItemNum;
			}
			set{
				lintItemNum = value;
			}
		}

		public bool _Link{
			get{
				return lbolLink;
			}
			set{
				lbolLink= value;
			}
		}

		public string _LinkPath{
			get{
				return lstrPath;
			}
			set{
				lstrPath = value;
			}
		}
		public string _EditorName{
			get{
				return lstrEditorName;
			}
			set{
				lstrEditorName = value;
			}
		}

		public string _DateTime{
			get{
				return lstrDateTime;
			}
			set{
				lstrDateTime = value;
			}
		}
	}

	public class TcStoreScreenStatus
	{
		private bool lbolIsFullSreenMode;
		private int lintWidth;
		private int lintHeight;
		private string lstrTempResult = null;
		private string[]  laryTempArray = null;
		private char[] larySymbol = {'='};

		public TcStoreScreenStatus()
		{

		}
		
		public bool _IsFullScreenMode
		{
			get{
				return lbolIsFullSreenMode;
			}
			set{
				lbolIsFullSreenMode = value;
			}
		}
		public int _Width
		{
			get{
				return lintWidth;
			}
			set{
				lintWidth = value;
			}
		}
		
		public int _Height{
			get
			{
				return lintHeight;
			}
			set{
				lintHeight = value;
			}
		}
	}

	/// <summary>
	/// Any code can reach the heading and list fields directly as well as through the properties.
	/// </summary>
	public class TcStoreSheetItem{
		public string lstrHeading;
		public ArrayList larItems ;

		public TcStoreSheetItem(){
			larItems = new ArrayList();
		}

		/// <summary>
		/// The list must exist before the _SubItems setter runs, since that setter adds to it.
		/// </summary>
		public TcStoreSheetItem(string Heading, TcStoreListItem[] Items){
			larItems = new ArrayList();
			_Heading = Heading;
			_SubItems = Items;
		}

		public string _Heading{
			get{
				return lstrHeading;
			}
			set{
				lstrHeading = value;
			}
		}

		/// <summary>
		/// Setting this property appends to the current entries and does not replace them. A null
		/// array makes AddRange throw. Reading copies the list into a new array, so changes to that
		/// array's slots do not reach the stored list. Reading throws InvalidCastException if the
		/// public list holds an element of another type.
		/// </summary>
		public TcStoreListItem[] _SubItems{
			get{
				//convert array list to tcstorelistitem array then return
				return (TcStoreListItem[])larItems.ToArray(typeof(TcStoreListItem));
			}
			set{
				
				larItems.AddRange(value);
			}
		}
	}

	/// <summary>
	/// A struct, so assigning one to another copies all five fields, while elements changed in
	/// place inside an array stay changed in that array.
	/// </summary>
	public struct TcStoreSupItem{
		private string lstrName;
		private string lstrLoader;
		private string lstrPath;
		private bool lbolIsWebRef;
		private bool lbolInternal;

		public string _ItemName{
			get{
				return lstrName;
			}
			set{
				lstrName = value;
			}
		}

		public string _ItemLoader{
			get{
				return lstrLoader;
			}
			set{
				lstrLoader = value;
			}
		}

		public string _ItemPath{
			get{
				return lstrPath;
			}
			set{
				lstrPath = value;
			}
		}

		public bool _IsWebReference{
			get{
				return lbolIsWebRef;
			}
			set{
				lbolIsWebRef= value;
			}
		}

		public bool _Internal{
			get{
				return lbolInternal;
			}
			set{
				lbolInternal = value;
			}
		}
	}


	public class TcStoreSupliment{
		private string lstrAuthor;
		private string lstrHeading;
		private string lstrName;
		private int lintChapterNumber;
		private bool lbolIsDirect;

		private TcStoreSupItem[] laryTcStoreSupItem;

		public TcStoreSupliment(){
				

		}

		/// <summary>
		/// The name doubles as the display text, so this returns null until _Name is set.
		/// </summary>
		public override string ToString(){
			return lstrName;
		}

		public string _Heading{
			get{
				return lstrHeading;
			}
			set{
				lstrHeading = value;
			}
		}

		public string _Name{
			get{
				return lstrName;
			}
			set{
				lstrName = value;
			}
		}

		public int _ChapterNo{
			get{
				return lintChapterNumber;
			}
			set{
				lintChapterNumber = value;
			}
		}

		public string _Author{
			get{
				return lstrAuthor;
			}
			set{
				lstrAuthor = value;
			}
		}

		public bool _IsDirect{
			get{
				return lbolIsDirect;
			}
			set{
				lbolIsDirect = value;
			}
		}

		/// <summary>
		/// The getter returns the stored array reference, so element changes made through it change
		/// this record's items.
		/// </summary>
		public TcStoreSupItem[] _ItemList{
			get{
				return laryTcStoreSupItem;
			}
			set{
				laryTcStoreSupItem = value;
			}
		}
	}

	public class TcStoreWebStatus{
		private string lstrBaseUrl;
		private string lstrUserName;
		private string lstrPassWord;
		/// <summary>
		/// The login flag starts false, and only the _IsLogged setter changes it.
		/// </summary>
		private bool lbolIsLogged= false;

		public TcStoreWebStatus(){

		}
		public string _BaseUrl{
			get{
				return lstrBaseUrl;
			}
			set{
				lstrBaseUrl = value;
			}
		}

		public string _UserName{
			get{
				return lstrUserName;
			}
			set{
				lstrUserName = value;
			}
		}

		public string _PassWord{
			get{
				return lstrPassWord;
			}
			set{
				lstrPassWord = value;
			}
		}


		public bool _IsLogged{
			get{
				return lbolIsLogged;
			}
			set{
				lbolIsLogged = value;
			}
		}
			
	}
}//End of ALVAZA
