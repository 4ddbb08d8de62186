/*
 * Holds one tree-view entry as strings with get/set properties: title, page, section, chapter and
 * description.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about TreeViewer
	//=========================================================
	public class TcStoreListItem
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private string lstrTitle;
		private string lstrPage;
		private string lstrSec;
		private string lstrChap;
		private string lstrDesc;

		public TcStoreListItem()
		{
		}

		/// <summary>
		/// Description comes second in the argument list but is stored last. The other four
		/// arguments keep the same order as in the shorter overload.
		/// </summary>
		public TcStoreListItem( string Text, string Description, string Page, string Sec, string Chap)
		{
			lstrTitle = Text;
			lstrPage  = Page;
			lstrSec   = Sec;
			lstrChap  = Chap;
			lstrDesc  = Description;
		}

		/// <summary>
		/// Without a description the field is set to "", so _Description never returns null for
		/// items built this way. The parameterless constructor leaves every field null.
		/// </summary>
		public TcStoreListItem( string Text, string Page, string Sec, string Chap)
		{
			lstrTitle = Text;
			lstrPage  = Page;
			lstrSec   = Sec;
			lstrChap  = Chap;
			lstrDesc  = "";
		}


		public string _Title
		{
			get	{	return lstrTitle;	}
			set	{	lstrTitle = value;	}
		}

		public string _Page
		{
			get	{	return lstrPage;	}
			set	{	lstrPage = value;	}	
		}

		public string _Sec
		{
			get	{	return lstrSec;		}
			set	{	lstrSec = value;	}	
		}	

		public string _Chap
		{
			get	{	return lstrChap;	}
			set	{	lstrChap = value;	}
		}

		public string _Description
		{
			get	{	return lstrDesc;	}
			set	{	lstrDesc = value;	}
		}
	}
}
