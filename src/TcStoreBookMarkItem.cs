/*
 * Stores a bookmark's page number and title. At construction it also builds, from the page number,
 * a page name of fixed width.
 */
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Security;
using System.Text;

namespace ALVAZA
{
	//=========================================================
	// Information about BookMark
	//=========================================================
	public class TcStoreBookMarkItem
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private int lintPage;
		private string lstrTitle;
		private string lstrPageName;
	

		public TcStoreBookMarkItem(int tintPageNo, string tstrTitle)
		{
			lintPage = tintPageNo;
			lstrTitle = tstrTitle;
			StringBuilder lstrBuf = new StringBuilder();

			lstrBuf.Append(tintPageNo);

			// Pads the name to five characters with leading zeros. Page 42 gives "42", three zeros
			// are inserted, and the name becomes "00042". A number with five or more digits gives
			// a count of zero or less, so no padding is added.
			int lintTimes = 5-lstrBuf.Length;

			for(int i=0; i<lintTimes ; i++)
				lstrBuf.Insert(0, 0);

			// The page name is fixed at construction, and _Page has no setter, so the page number
			// and page name cannot drift apart.
			lstrPageName = lstrBuf.ToString();
		}

		//-------------------------------------------------
		// Property 생성
		//-------------------------------------------------
	    public int _Page
		{
			get	{	return lintPage;	}
		}

		public string _Title
		{
			get	{	return lstrTitle;		}
			set	{	lstrTitle = value;	}
		}

		public string _PageName
		{
			get	{	return lstrPageName;	}
		}
	}
}
