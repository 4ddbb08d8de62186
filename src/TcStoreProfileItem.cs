/*
 * Holds the listing data of one book profile: name, id, master id, version, first page, author,
 * last access date, summary, an online flag and a synchronize-needed flag. ToString returns the
 * profile name, so list controls show profiles by name.
 */
namespace ALVAZA
{
	public class TcStoreProfileItem
	{
		private string lstrProfileName;
		/// <summary>
		/// The version is a string here, while tcRequestToIsProfileVersionUpToDate takes the
		/// current version as an int, so a caller passing this value must convert it first.
		/// </summary>
		private string lstrProfileVersion;
		private string lstrProfileMasterId;
		private string lstrProfileId;
		private int lintFirstPage;
		private string lstrAuthorName;
		private string lstrLastAccessDate;
		private string lstrSummary;
		private bool lbolOnlineStatus;
		/// <summary>
		/// Starts false on every object, and neither constructor sets it. Only an explicit
		/// assignment to _SynchronizeNeeded marks a profile for synchronizing.
		/// </summary>
		private bool lbolSynchronizeNeeded = false;

		/// <summary>
		/// Leaves every string null, the first page 0 and both flags false.
		/// </summary>
		public TcStoreProfileItem()
		{
		}

		/// <summary>
		/// The argument order differs from the field order: id comes before master id and version,
		/// and first page comes before author. Calls must follow this signature, not the field
		/// list.
		/// </summary>
		public TcStoreProfileItem
			(string tstrName, string tstrId, string tstrMasterId, string tstrVersion, int tintFirstPage, string tstrAuthor, string tstrDate, string tstrSummary, bool tbolOnlineStatus)
		{
			this.lstrProfileName = tstrName;
			this.lstrProfileId = tstrId;
			this.lstrProfileMasterId = tstrMasterId;
			this.lstrProfileVersion = tstrVersion;
			this.lstrAuthorName = tstrAuthor;
			this.lintFirstPage = tintFirstPage;
			this.lstrLastAccessDate = tstrDate;
			this.lstrSummary = tstrSummary;
			this.lbolOnlineStatus = tbolOnlineStatus;
		}


		public override string ToString()
		{
			return lstrProfileName;
		}

		public string _ProfileName
		{
			get {return lstrProfileName;}
			set { lstrProfileName = value;}
		}

		public string _ProfileVersion
		{
			get {return lstrProfileVersion;}
			set { lstrProfileVersion = value;}
		}

		public string _ProfileMasterId
		{
			get {return lstrProfileMasterId;}
			set {lstrProfileMasterId = value;}
		}

		public string _ProfileId
		{
			get {return lstrProfileId;}
			set {lstrProfileId = value;}
		}

		public int _FirstPage
		{
			get {return lintFirstPage;}
			set {lintFirstPage = value;}
		}

		public string _AuthorName  
		{
			get {return lstrAuthorName;}
			set {lstrAuthorName = value;}
		}

		public string _LastAccessDate
		{
			get {return lstrLastAccessDate;}
			set {lstrLastAccessDate = value;}
		}

		public string _Summary
		{
			get {return lstrSummary;}
			set {lstrSummary = value;}
		}

		public bool _Online
		{
			get
			{
				return lbolOnlineStatus;
			}
			set
			{
				lbolOnlineStatus = value;
			}
		}

		public bool _SynchronizeNeeded
		{
			get
			{
				return lbolSynchronizeNeeded;
			}
			set
			{
				lbolSynchronizeNeeded = value;
			}
		}
	}
}
