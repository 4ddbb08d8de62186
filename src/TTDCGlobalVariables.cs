using System;
using System.Collections;
using ALVAZA.ContentAuthorProxy;
using ALVAZA.ContentDeliveryProxy;
using ALVAZA.UserAdminProxy;
using System.Windows.Forms;

namespace ALVAZA
{/// <summary>
	/// class contains project wide globals.
	/// </summary>
  internal class GlobalVariables
  {	
	 #region Globals

	 /// <summary>
	 /// Needed for isolation/unloading purposes
	 /// Marshal by reference 
	 /// </summary>
	  internal  static Hashtable MarshalByRefObjects = new Hashtable();

	 /// <summary>
	 /// All Delegate methos are stored in this hashtable.To avoid the direct call 
	 /// from Subscriber domain to Holder Domain
	 /// </summary>
	 internal static Hashtable DelegateTable = new Hashtable();

	 #endregion Globals

	

	}
	/// <summary>
	/// This enum is used to maintain the application mode
	/// </summary>
	public enum MODE
	{
		/// <summary>
		/// Close
		/// </summary>
		CLOSE = 0,

		/// <summary>
		/// New
		/// </summary>
		NEW = 1,

		/// <summary>
		/// Edit
		/// </summary>
		EDIT = 2,

		/// <summary>
		/// View
		/// </summary>
		VIEW = 3,

		/// <summary>
		/// Saved
		/// </summary>
		SAVED = 4,

		/// <summary>
		/// Save Needed
		/// </summary>
		SAVENEED = 5,

		/// <summary>
		/// Profile Home
		/// </summary>
		PROFILEHOME = 6,

		/// <summary>
		/// Profile Active
		/// </summary>
		PROFILEACTIVE = 7,

		/// <summary>
		/// Full Screen Mode
		/// </summary>
		FULLSCREEN = 8,

		/// <summary>
		/// DRS is open
		/// </summary>
		DRSOPENED = 9,

		/// <summary>
		/// DRS is closed
		/// </summary>
		DRSCLOSED = 10,

		/// <summary>
		/// DRS is saved
		/// </summary>
		DRSSAVED = 11,

		/// <summary>
		/// DRS save needed
		/// </summary>
		DRSSAVENEEDED = 12,

		/// <summary>
		/// Shortnote is opened
		/// </summary>
		NOTEOPENED = 13,

		/// <summary>
		/// Shortnote is closed
		/// </summary>
		NOTECLOSED = 14,

		/// <summary>
		/// Shortnote saved
		/// </summary>
		NOTESAVED = 15,

		/// <summary>
		///Shortnote save needed
		/// </summary>
		NOTESAVENEEDED = 16,
	}//enum MODE

	
	/// <summary>
	/// delegate event for htmlViewer
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void htmlViewerEventHandler(object sender, mshtml.IHTMLEventObj e);

	/// <summary>
	/// Delegate event type for DHTMLControl MouseDown Event mostly
	/// To show Context Menu
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	public delegate void htmlViewerEventHandler2(object sender, mshtml.IHTMLEventObj e);


	#region ContentDeliveryEnums
	namespace ContentDeliveryProxy
	{

		/// <summary>
		/// Enum for Manago Errors
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
		public enum ManGoErrors
		{
			/// <summary>
			/// Members have no explicit values, so each one's number is its position. The first
			/// member, INVALID_USER, is 0 and is also default(ManGoErrors). An unset field or a
			/// zeroed value therefore reads as INVALID_USER, not as ERROR_NONE.
			/// </summary>
			INVALID_USER, 
			INVALID_OPERATION, 
			ERROR_ADD_MASTERBOOK,
			ERROR_SUBSCRIBE_FOR_MASTERBOOK, 
			ERROR_GET_MASTERBOOK_INFO, 
			ERROR_SET_MASTERBOOK_INFO,
			ERROR_NAVIGATE_MASTERBOOK, 	
			ERROR_NAVIGATE_MASTERBOOK_PREVIEW, 
			ERROR_GET_MASTERBOOK_LIST, 
			ERROR_DELETE_MASTERBOOK, 
			ERROR_ADD_PROFILE, 
			ERROR_SYNCHRONIZE_PROFILE,
			ERROR_SYNCHRONIZE_BACK_PROFILE,
			ERROR_EDIT_PROFILE, 
			ERROR_DELETE_PROFILE, 
			ERROR_DELETE_CONTENT,
			ERROR_DELETE_SUBSCRIBED_OBJECT,	
			ERROR_GET_PROFILE_INFO,
			ERROR_SET_PROFILE_VERSION,
			ERROR_SET_PROFILE_INFO, 
			ERROR_ASSIGN_PROFILE, 
			ERROR_UNSUBSCRIBE_FOR_PROFILE,
			ERROR_NAVIGATE_PROFILE, 
			ERROR_NAVIGATE_PROFILE_PREVIEW, 
			ERROR_GET_PROFILE_LIST, 
			ERROR_NOT_FOUND_PROFILE,
			ERROR_ALREADY_EXIST_PROFILE, 	
			ERROR_NO_PROFILES_TO_APPROVE,
			ERROR_UNZIP_FILE, 
			ERROR_INVALID_PROFILE,
			ERROR_MOVE_PROFILE, 	
			ERROR_SYNCHRONIZE_RESOURCE, 
			ERROR_SYNCHRONIZE_BACK_RESOURCE,
			ERROR_ASSIGN_RESOURCE, 
			ERROR_ADD_RESOURCE,
			ERROR_DELETE_RESOURCE, 
			ERROR_GET_RESOURCE_INFO,
			ERROR_ALREADY_EXIST_RESOURCE, 
			ERROR_SET_RESOURCE_INFO, 
			ERROR_SET_RESOURCE_VERSION, 
			ERROR_GET_RESOURCE_LIST,
			ERROR_SYNCHRONIZE_ASSET,
			ERROR_SYNCHRONIZE_BACK_ASSET, 
			ERROR_ADD_ASSET,
			ERROR_GET_ASSET_LIST, 
			ERROR_SUBSCRIBE_ASSET,
			ERROR_DELETE_ASSET, 	
			ERROR_GET_ASSET_INFO, 
			ERROR_SET_ASSET_INFO,
			ERROR_IO, 
			ERROR_FAIL_TO_MAP_PATH, 
			ERROR_CONNECT_TO_DB,
			ERROR_GET_DB_DATA, 	
			ERROR_UNKNOWN, 
			ERROR_GET_PERMISSIONID, 
			ERROR_ALREADY_EXIST_USER,
			ERROR_NOT_FOUND_USER, 	
			ERROR_USER_NOTSUBSCRIBED, 	
			/// <summary>
			/// ERROR_NONE is last, so its value is 58. Any check for success must compare against
			/// the name and not against 0. Adding a code before it moves it up by one.
			/// </summary>
			ERROR_NONE
		}//enum ManGoErrors
		
		/// <summary>
		/// It is an enum for permission Ids
        /// it is duplicated in the contentdeliveryproxy and 
        /// the contentauthorproxy.
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public enum ObjectPermissionIds
        {
            /// <summary>
            /// Each name is four two-character slots, and each slot is one of R_, _W, RW or __. The
            /// members run in that order, with the last slot changing fastest, so the value is
            /// 64a+16b+4c+d where R_=0, _W=1, RW=2 and __=3. For example, RWR_R_R_ = 2*64 = 128,
            /// _W______ = 64+16*3+4*3+3 = 127, and ________ = 255, which is the last of the 256
            /// members.
            /// </summary>
            R_R_R_R_, R_R_R__W, R_R_R_RW, R_R_R___, R_R__WR_, R_R__W_W,
            R_R__WRW, R_R__W__, R_R_RWR_, R_R_RW_W, R_R_RWRW, R_R_RW__,
            R_R___R_, R_R____W, R_R___RW, R_R_____, R__WR_R_, R__WR__W,
            R__WR_RW, R__WR___, R__W_WR_, R__W_W_W, R__W_WRW, R__W_W__,
            R__WRWR_, R__WRW_W, R__WRWRW, R__WRW__, R__W__R_, R__W___W,
            R__W__RW, R__W____, R_RWR_R_, R_RWR__W, R_RWR_RW, R_RWR___,
            R_RW_WR_, R_RW_W_W, R_RW_WRW, R_RW_W__, R_RWRWR_, R_RWRW_W,
            R_RWRWRW, R_RWRW__, R_RW__R_, R_RW___W, R_RW__RW, R_RW____,
            R___R_R_, R___R__W, R___R_RW, R___R___, R____WR_, R____W_W,
            R____WRW, R____W__, R___RWR_, R___RW_W, R___RWRW, R___RW__,
            R_____R_, R______W, R_____RW, R_______, _WR_R_R_, _WR_R__W,
            _WR_R_RW, _WR_R___, _WR__WR_, _WR__W_W, _WR__WRW, _WR__W__,
            _WR_RWR_, _WR_RW_W, _WR_RWRW, _WR_RW__, _WR___R_, _WR____W,
            _WR___RW, _WR_____, _W_WR_R_, _W_WR__W, _W_WR_RW, _W_WR___,
            _W_W_WR_, _W_W_W_W, _W_W_WRW, _W_W_W__, _W_WRWR_, _W_WRW_W,
            _W_WRWRW, _W_WRW__, _W_W__R_, _W_W___W, _W_W__RW, _W_W____,
            _WRWR_R_, _WRWR__W, _WRWR_RW, _WRWR___, _WRW_WR_, _WRW_W_W,
            _WRW_WRW, _WRW_W__, _WRWRWR_, _WRWRW_W, _WRWRWRW, _WRWRW__,
            _WRW__R_, _WRW___W, _WRW__RW, _WRW____, _W__R_R_, _W__R__W,
            _W__R_RW, _W__R___, _W___WR_, _W___W_W, _W___WRW, _W___W__,
            _W__RWR_, _W__RW_W, _W__RWRW, _W__RW__, _W____R_, _W_____W,
            _W____RW, _W______, RWR_R_R_, RWR_R__W, RWR_R_RW, RWR_R___,
            RWR__WR_, RWR__W_W, RWR__WRW, RWR__W__, RWR_RWR_, RWR_RW_W,
            RWR_RWRW, RWR_RW__, RWR___R_, RWR____W, RWR___RW, RWR_____,
            RW_WR_R_, RW_WR__W, RW_WR_RW, RW_WR___, RW_W_WR_, RW_W_W_W,
            RW_W_WRW, RW_W_W__, RW_WRWR_, RW_WRW_W, RW_WRWRW, RW_WRW__,
            RW_W__R_, RW_W___W, RW_W__RW, RW_W____, RWRWR_R_, RWRWR__W,
            RWRWR_RW, RWRWR___, RWRW_WR_, RWRW_W_W, RWRW_WRW, RWRW_W__,
            RWRWRWR_, RWRWRW_W, RWRWRWRW, RWRWRW__, RWRW__R_, RWRW___W,
            RWRW__RW, RWRW____, RW__R_R_, RW__R__W, RW__R_RW, RW__R___,
            RW___WR_, RW___W_W, RW___WRW, RW___W__, RW__RWR_, RW__RW_W,
            RW__RWRW, RW__RW__, RW____R_, RW_____W, RW____RW, RW______,
            __R_R_R_, __R_R__W, __R_R_RW, __R_R___, __R__WR_, __R__W_W,
            __R__WRW, __R__W__, __R_RWR_, __R_RW_W, __R_RWRW, __R_RW__,
            __R___R_, __R____W, __R___RW, __R_____, ___WR_R_, ___WR__W,
            ___WR_RW, ___WR___, ___W_WR_, ___W_W_W, ___W_WRW, ___W_W__,
            ___WRWR_, ___WRW_W, ___WRWRW, ___WRW__, ___W__R_, ___W___W,
            ___W__RW, ___W____, __RWR_R_, __RWR__W, __RWR_RW, __RWR___,
            __RW_WR_, __RW_W_W, __RW_WRW, __RW_W__, __RWRWR_, __RWRW_W,
            __RWRWRW, __RWRW__, __RW__R_, __RW___W, __RW__RW, __RW____,
            ____R_R_, ____R__W, ____R_RW, ____R___, _____WR_, _____W_W,
            _____WRW, _____W__, ____RWR_, ____RW_W, ____RWRW, ____RW__,
            ______R_, _______W, ______RW, ________
        }

		/// <summary>
		/// Current Status of the object
		/// Enum for Permission Ids
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
		public enum ObjectStatusIds
		{
			/// <summary>
			/// NONE is 0 and is therefore the default status of any object whose status was never
			/// set. Adding a status in front of it would change that default.
			/// </summary>
			NONE, 
			PUBLIC, 
			PRIVATE, 
			SHARED, 
			INACTIVE,
			/// <summary>
			/// NOTAPPROVED is 5. Like the other members of this enum, it is serialized by name, so
			/// renaming any of them breaks the exchange with the service.
			/// </summary>
			NOTAPPROVED
		}//enum ObjectStatusIds
		
		/// <summary>
        /// This enum is used for different object types.
		/// Enum is used to maintain Object Types
        /// it is duplicated in contentdeliveryproxy and the
        /// contentauthorproxy.
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
		public enum ObjectTypes
		{
            /// <summary>
            /// Unknown object type
            /// </summary>
            UNKNOWN,

            /// <summary>
            /// Profile object 
            /// </summary>
            PROFILE,

            /// <summary>
            /// Mark up Object
            /// </summary>
            MARKUP,

            /// <summary>
            /// Drs Object
            /// </summary>
            DRS,

            /// <summary>
            /// ShortNote Object
            /// </summary>
            SHORTNOTE,

            /// <summary>
            /// Bookmark Object
            /// </summary>
            BOOKMARK,

            /// <summary>
            /// Maniest Object
            /// </summary>
            MANIFEST,

            /// <summary>
            /// Template object type
            /// </summary>
            TEMPLATE,

            /// <summary>
            /// Asset Object Type
            /// </summary>
            ASSET,

            /// <summary>
            /// Html file path.
            /// </summary>
            HTML
		}//enum ObjectTypes

	}//namespace ContentDeliveryProxy

	#endregion ContentDeliveryEnums

	#region ContentAuthorEnums
	namespace ContentAuthorProxy
	{
		/// <summary>
        /// This enum is used for different object types .
        /// it is duplicated in the  contentauthorproxy and the 
        /// contentdeliveryProxy.
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
		public enum ObjectTypes
		{
            /// <summary>
            /// Unknown Object type
            /// </summary>
            UNKNOWN,

            /// <summary>
            /// Profile Object Type
            /// </summary>
            PROFILE,
            
            /// <summary>
            /// Mark up Object Type
            /// </summary>
            MARKUP,

            /// <summary>
            /// Drs Object Type
            /// </summary>
            DRS,
            
            /// <summary>
            /// ShortNote Object Type
            /// </summary>
            SHORTNOTE,

            /// <summary>
            /// Bookmark Object Type
            /// </summary>
            BOOKMARK,

            /// <summary>
            /// Manifest Object type
            /// </summary>
            MANIFEST ,

            /// <summary>
            /// Template Object Type
            /// </summary>
            TEMPLATE ,

            /// <summary>
            /// Asset Object Type
            /// </summary>
            ASSET ,

            /// <summary>
            /// Html Object Type
            /// </summary>
            HTML 
        }//enum ObjectTypes

	}//namespace ContentAuthorProxy

	#endregion ContentAuthorEnums

	#region UserManagementEnums
	namespace UserAdminProxy
	{
		/// <summary>
		/// Current Status of the user
		/// Enum for Status
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
		public enum UserStatus
		{
			/// <summary>
			/// Members have no explicit values. ALREADYSIGNIN is 0, so an uninitialized UserStatus
			/// reads as an existing sign-in rather than a failure. Keep that in mind before testing
			/// the value against the default.
			/// </summary>
			ALREADYSIGNIN, 
			NEEDTOSIGNIN, 
			ERRORSIGNIN, 
			SUCCESSFULLYSIGNIN, 
			INVALIDCREDENTIALS, 
			UNAUTHORIZEDACCESS,
			AUTHORIZEDACCEESS, 
			/// <summary>
			/// Success and failure results come in adjacent pairs from here to the end, such as 7
			/// and 8 or 15 and 16. Inserting a member between a pair shifts every number after it.
			/// </summary>
			VALIDATIONSUCCESSFULL, 
			VALIDATIONUNSUCCESSFULL,
			INACTIVEUSER, 
			ACTIVEUSER, 
			DISCONTINUEDUSER, 
			CONTINUEDUSER, 
			ALREADYEXISTINGUSER,
			NONEXISTINGUSER, 
			INACTIVATIONSUCCESSFULL, 
			INACTIVATIONUNSUCCESSFULL,
			ACTIVATIONSUCCESSFULL, 
			ACTIVATIONUNSUCCESSFULL, 
			DISCONTINUESUCCESSFULL,
			DISCONTINUEUNSUCCESSFULL, 
			CONTINUESUCCESSFULL, 
			CONTINUEUNSUCCESSFULL,
			CREATIONSUCCESSFULL, 
			CREATIONUNSUCCESSFULL, 
			UPDATIONSUCCESSFULL,
			/// <summary>
			/// UPDATIONUNSUCCESSFULL is the last member, with value 26.
			/// </summary>
			UPDATIONUNSUCCESSFULL
		}//enum UserStatus

		/// <summary>
		/// Enum for Users
        /// it is duplicated in the contentauthorproxy
		/// </summary>
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
		public enum UserTypes
		{
            /// <summary>
            /// Super User type
            /// </summary>
            SUPERUSER,
            
            /// <summary>
            /// Admin user type
            /// </summary>
            ADMIN,

            /// <summary>
            /// Author user type
            /// </summary>
            AUTHOR,

            /// <summary>
            /// Publisher user type
            /// </summary>
            PUBLISHER,

            /// <summary>
            /// Student user type
            /// </summary>
            STUDENT
		}//enum Type
	}//namespace UserAdminProxy

	#endregion UserManagementEnums
}//namespace ALVAZA
