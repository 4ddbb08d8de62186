using System;

namespace ALVAZA
{
	/// <summary>
	/// How the application opens, as held in TcStoreGeneralStatus._Mode and set on the general
	/// tab of TcAppSetting.
	/// </summary>
	public class TcStartupStates
	{
		public const int OPENWITHOUT		= 1;	//open without a profile
		public const int OPENPREDEFINED		= 2;	//open the default profile
		public const int OPENSELECTED		= 3;	//open the last selected profile
		public const int OPENLASTVISITED	= 4;	//open the last visited profile
	}
}
