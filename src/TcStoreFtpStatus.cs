/*
 * Holds the settings of one FTP site as get/set properties with no validation: label, host type
 * and address, remote and local folders, account name and password, a remember flag, a login type
 * and a transfer type. The public constants give integer codes for three kinds of setting.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about FtpSite
	//=========================================================
	public class TcStoreFtpStatus
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		public const int NORMAL		= 1;
		public const int ANONYMOUS	= 2;
		public const int DOUBLE		= 3;
		public const int ASCII		= 1;
		public const int BINARY		= 2;
		public const int AUTO_DITECT= 3;
		/// <summary>
		/// The host type codes start at 0, unlike the other two groups, which start at 1. A new
		/// object's int fields are 0, which equals HOST_TYPE_01 and no code in the other groups.
		/// </summary>
		public const int HOST_TYPE_01 = 0;
		public const int HOST_TYPE_02 = 1;
		public const int HOST_TYPE_03 = 2;

		private string  lstrSiteLabel;
		private int     lstrHostType;
		private string  lstrHostAddress;
		private	string  lstrRemoteDir;
		private string  lstrLocalDir;
		private string  lstrAccountName;
		/// <summary>
		/// Kept as a plain string, exactly as assigned through _PassWord.
		/// </summary>
		private string  lstrPassword;
		private bool    lbolIsRemember;
		private	int     lintLoginType;
		private int     lintTransferType;

		private string     lstrTempResult = null;
		private string [ ] laryTempArray  = null;
		private char []    larySymbol     = {'='};

		public TcStoreFtpStatus()
		{
		}

		//-------------------------------------------------
		// Property 생성
		//-------------------------------------------------
		public string _SiteLabel
		{
			get	{	return lstrSiteLabel;	}
			set	{	lstrSiteLabel = value;	}
		}

		public int _HostType
		{
			get	{	return lstrHostType;		}
			set	{	lstrHostType = value;	}
		}

		public string _HostAddress
		{
			get	{	return lstrHostAddress;		}
			set	{	lstrHostAddress = value;	}
		}

		public string _RemoteDir
		{
			get	{	return lstrRemoteDir;		}
			set	{	lstrRemoteDir = value;	}
		}

		public string _LocalDir
		{
			get	{	return lstrLocalDir;		}
			set	{	lstrLocalDir = value;	}
		}

		public string _AccountName
		{
			get	{	return lstrAccountName;		}
			set	{	lstrAccountName = value;	}
		}

		public string _PassWord
		{
			get	{	return lstrPassword;		}
			set	{	lstrPassword = value;	}
		}

		public bool _IsRemember
		{
			get	{	return lbolIsRemember;		}
			set	{	lbolIsRemember = value;		}
		}

		public int _LoginType
		{
			get	{	return lintLoginType;		}
			set	{	lintLoginType = value;		}
		}

		public int _TransferType
		{
			get	{	return lintTransferType;	}
			set	{	lintTransferType = value;	}
		}
	}
}
