/*
 * Holds one address-book entry: a display name, a list of e-mail addresses and a flag marking the
 * entry as a group. ToString returns the name, so a list control shows entries by their name.
 */
namespace ALVAZA
{
	public class TcStoreAddressItem
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private string lstrName;
		private bool   lbolIsGroupItem;
		private string[] laryEmailList;

		public TcStoreAddressItem ()
		{
		}

		/// <summary>
		/// The array is stored by reference, so later changes to the caller's array show through
		/// _EmailList.
		/// </summary>
		public TcStoreAddressItem(string tstrName, string[] taryEmail, bool tbolIsGroupItem )
		{
			this.lstrName = tstrName;
			this.laryEmailList = taryEmail;
			this.lbolIsGroupItem = tbolIsGroupItem;
		}

		//Property
		public string _Name
		{
			get {return lstrName;}
			set {lstrName = value;}
		}

		public bool _IsGoupItem
		{
			get {return lbolIsGroupItem;}
			set {lbolIsGroupItem = value;}
		}

		public string[] _EmailList
		{
			get {return laryEmailList;}
			set {laryEmailList = value;}
		}
		
		public override string ToString()
		{
			return this.lstrName;
		}
	}
}
