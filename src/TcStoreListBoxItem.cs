/*
 * Pairs a short display text with a full text and a page list for list boxes. The fields are
 * public, and ToString returns only the display text.
 */
namespace ALVAZA
{
	public class TcStoreListBoxItem
	{
		public string strDisplayText;
		public string strFullText;
		public string strPageList;

		public TcStoreListBoxItem()
		{}

		//--------------------------------------------------------
		// Represent Member Name
		//--------------------------------------------------------
		public override string ToString()
		{
			return strDisplayText;
		}

		/// <summary>
		/// The parameter names match the field names, so this. is needed to assign the fields
		/// rather than the parameters.
		/// </summary>
		public TcStoreListBoxItem ( string strDisplayText, string strFullText, string strPageList )
		{
			this.strDisplayText = strDisplayText;
			this.strFullText = strFullText; 
			this.strPageList = strPageList;

		}
	}
}
