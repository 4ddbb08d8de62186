/*
 * Holds authoring-mail settings: server IP address and port, account name and password, a remember
 * flag, and the sender's user name, organization, e-mail address and reply address. Each is a
 * plain get/set property that checks nothing on assignment. A new object has port 0 and null
 * strings.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about Authoring Mail
	//=========================================================
	public class TcStoreMailStatus
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private string lstrIpAddress;
		private int    lintPortNo;
		private string lstrAccountName;
		/// <summary>
		/// The password is kept as a plain string in memory for as long as the object lives.
		/// </summary>
		private string lstrPassword;
		private bool   lbolIsRemember;
		private string lstrUserName;
		private string lstrOrganizationName;
		private string lstrEmailAddress;
		private string lstrReplyAddress;

		private string lstrTempResult     = null;
		private string [ ] laryTempArray  = null;
		private char[ ] larySymbol        = {'='};

		public TcStoreMailStatus()
		{
		}

		//-------------------------------------------------
		// Property 생성
		//-------------------------------------------------
		public string _IpAddress
		{
			get	{	return lstrIpAddress;	}
			set	{	lstrIpAddress = value;	}
		}

		public int _PortNo
		{
			get	{	return lintPortNo;	}
			set	{	lintPortNo = value;	}	
		}

		public string _AccountName
		{
			get	{	return lstrAccountName;	}
			set	{	lstrAccountName = value;	}
		}

		public string _PassWord
		{
			get	{	return lstrPassword;	}
			set	{	lstrPassword = value;	}
		}

		public bool _IsRemember
		{
			get	{	return lbolIsRemember;	}
			set	{	lbolIsRemember = value;	}
		}

		public string _UserName
		{
			get	{	return lstrUserName;	}
			set	{	lstrUserName = value;	}
		}

		/// <summary>
		/// The property is spelled _OranizationName, and callers must use that spelling.
		/// </summary>
		public string _OranizationName
		{
			get	{	return lstrOrganizationName;	}
			set	{	lstrOrganizationName = value;	}
		}

		public string _EmailAddress
		{
			get	{	return lstrEmailAddress;	}
			set	{	lstrEmailAddress = value;	}
		}

		public string _ReplyAddress
		{
			get	{	return lstrReplyAddress;	}
			set	{	lstrReplyAddress = value;	}
		}

	}
}
