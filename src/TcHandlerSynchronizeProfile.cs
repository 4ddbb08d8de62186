using System;
using ALVAZA.ContentDeliveryProxy;
using ALVAZA.ContentAuthorProxy;

namespace ALVAZA
{
	/// <summary>
	/// This class has the functions to work with the synchronizing profiles<br />
	/// It is going to work completly with the web services api. e.g : synchronizing users profiles
	/// </summary>
	public class TcHandlerSynchronizeProfile
	{
		#region Fields
		private static TcHandlerSynchronizeProfile lobjHandlerSynProfile = null;
		/// <summary>
		/// Both service proxies are created with the handler, so the single instance reuses them
		/// for every call.
		/// </summary>
		private ALVAZA.ContentDeliveryProxy.ContentDeliverService		lobjContentDel = new ALVAZA.ContentDeliveryProxy.ContentDeliverService();
		private ALVAZA.ContentAuthorProxy.ContentAuthorService		lobjContentAut = new ALVAZA.ContentAuthorProxy.ContentAuthorService();
		/// <summary>
		/// Only stored here; none of the calls in this class read it.
		/// </summary>
		private bool			lboolIsUserChecked;
		private string			lstrWebSerBaseUrl;
		private string			lstrUserName;
		/// <summary>
		/// Held as plain text for the life of the shared instance.
		/// </summary>
		private string			lstrPassword;
		#endregion

		#region Properties
		/// <summary>
		/// a falg to denote wather the user has been checked for a logging in
		/// </summary>
		public bool _IsUserCheked
		{
			get {return lboolIsUserChecked;}
			set {lboolIsUserChecked = value;}
		}

		/// <summary>
		/// the web service base url
		/// </summary>
		public string _WebSerBaseUrl
		{
			get {return lstrWebSerBaseUrl;}
			set {lstrWebSerBaseUrl = value;}
		}
		
		/// <summary>
		/// the user name
		/// </summary>
		public string _UserName
		{
			get {return lstrUserName;}
			set {lstrUserName = value;}
		}
	
		/// <summary>
		/// the password
		/// </summary>
		public string _Password
		{
			get {return lstrPassword;}
			set {lstrPassword = value;}
		}		
		#endregion
		
		#region Constructor
		/// <summary>
		/// this will create a shared instance of this class
		/// </summary>
		/// <returns></returns>
		public static TcHandlerSynchronizeProfile Instance()
		{
			// Same unlocked lazy creation as the supplement handler.
			if (lobjHandlerSynProfile == null)
			{
				lobjHandlerSynProfile = new TcHandlerSynchronizeProfile();
			}
			return lobjHandlerSynProfile;
		}
		#endregion

		#region Mehobds
		#region Synchronize Profile
		/// <summary>
		/// this will get a list of profiles that a user subscribes
		/// </summary>
		/// <param name="tstrUserId">the user id for whos to get the profile list </param>
		/// <returns>the list profiles that the user has access</returns>
		public ALVAZA.ContentDeliveryProxy.Profile[] tcGetUserSubscribedProfileList(string tstrUserId)
		{
			// Forwards straight to the delivery service; exceptions from the service call reach
			// the caller unhandled.
			return lobjContentDel.tcRequestToGetSubscribedProfileList(tstrUserId);
		}

		/// <summary>
		/// The actual download of the user selected profile id
		/// </summary>
		/// <param name="tstrProfileId">the profile master id</param>
		/// <param name="tstrUserId">the user id who this profile will download to</param>
		/// <param name="tstrLocation">the web service address</param>
		/// <returns>the file binary of a profile info class</returns>
		public ALVAZA.ContentAuthorProxy.FileInfomation tcSyncronizeMyProfile(string tstrProfileId, string tstrUserId, string tstrLocation)
		{
			// Runs synchronously on the calling thread, so a call from the UI thread blocks it
			// until the service replies.
			return lobjContentAut.tcRequestToSynchronizeMyProfileFromManGo(tstrProfileId, tstrUserId,  tstrLocation);
		}

		/// <summary>
		/// this method will be called to update the profile back to the man go database
		/// </summary>
		/// <param name="tbyteData">the profile zip file binary</param>
		/// <param name="tstrProfileId">the profile master id</param>
		/// <param name="tstrProfileName">the name of the profile</param>
		/// <param name="tstrUserId">the user id who the profile belong to</param>
		/// <param name="tstrLocation">the upload address</param>
		public void tcSynchronizeUpdatedProfileBack(byte[] tbyteData, string tstrProfileId, string tstrProfileName, string tstrUserId, string tstrLocation)
		{
			// No return value; failures surface only as exceptions from the proxy.
			lobjContentAut.tcRequestToSynchronizeUpdatedProfileToManGo(tbyteData, tstrProfileId, tstrProfileName, tstrUserId,  tstrLocation);
		}
		#endregion

		#region Version Check
		public bool tcIsProfileUpTODate(ALVAZA.ContentDeliveryProxy.ObjectTypes tobjType, string tstrMasterId, int tintCurrentVersion)
		{
			// Delegates the comparison to the delivery service; whether newer counts as up to date
			// is decided there.
			return lobjContentDel.tcIsVersionUptoDate(tobjType, tstrMasterId, tintCurrentVersion);
		}
		#endregion

		#endregion
	}
}
