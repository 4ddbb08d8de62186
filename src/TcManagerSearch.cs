using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Security;


namespace ALVAZA
{
	/// <summary>
	/// Entry points for searching profiles, markup, data sheets, short notes and supplements; every
	/// method body is empty, so a call returns without doing anything.
	/// </summary>
	public class TcManagerSearch
	{
		#region Public Method

		//-------------------------------------------------------
		// Request to search for book profile
		//-------------------------------------------------------
		public static void tcRequestToSearchForProfile ( string tstrName, string tstrDomain )
		{
		}

		//-------------------------------------------------------
		// Request to search for book markup
		//-------------------------------------------------------
		public static void tcRequestToSearchForMarkup ( string tstrName, string tstrDomain )
		{
		}

		//-------------------------------------------------------
		// Request to search in book markup
		//-------------------------------------------------------
		public static void tcRequestToSearchInMarkup ( string tstrQuery, string tstrDomain )
		{
		}

		//-------------------------------------------------------
		// Request to search for data sheet
		//-------------------------------------------------------
		public static void tcRequestToSearchForDRS( string tstrName, string tstrDomain )
		{
		}

		//-------------------------------------------------------
		// Request to search for short note
		//-------------------------------------------------------
		public static void tcRequestToSearchForShortNote( string tstrName, string tstrDomain )
		{
		}

		//-------------------------------------------------------
		// Request to search for Supplement
		//-------------------------------------------------------
		public static void TcRequestToSearchForSupplement( string tstrName, string tstrDomain )
		{
		}

		#endregion

		////=========================================================
		//// END OF CLASS
		////=========================================================
	}
}
