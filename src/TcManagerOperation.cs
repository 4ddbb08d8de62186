namespace ALVAZA
{
	using System;
	using System.IO;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;
	using System.Collections;

	#region TC MANAGER OPERATION CLASS

	/// <summary>
	///  This Class documents the functions and variables of the Class Diagram for 
	///  MANAGER OPERATION Class.
	/// </summary>
	/// <remarks>
	///  This Class contain all variables and methods to perform different operations 
	///  such as openting and closing a profile, exporting and importing atprofile, 
	///  displaying the properties of active profile etc.
	/// <seealso cref="TcProfileManager) cref="TcShortNotePad) 
	///          cref="TcReviewSheetControl) cref="TcMarkupList) 
	///          cref="TcSupplementPad) cref="TcManagerProfile) 
	///          cref="TcManagerNavigation" />
	/// </remarks> 
	public class TcManagerOperation
	{
		#region MEMBER VARIABLES

		private TcFeatureMover lobjFeatureMover;

		internal TcShortNotePad lobjNotePad;			//when a short note is open, this shows the instance of it.

		private TcManagerProfile lobjManagerProfile;		//Reference to Profile manager that is currently opened.

		internal TcReviewSheetControl lobjDRS;		//Current DRSPad in display
	   
		internal TcMarkupList lobjMarkup;			//Current MarkupList in display

		private TcSupplementPad lobjSuppPad;		//Current Selected Supplement pad

		private static TcMainViewer lobjMain;		//Overall booleans and value holder:

		private static TcMainWindow lobjMainWindow;	/** main Application's page window */

		private static TreeView ltrvTOC;			/** this will hold the instance of the tree view to update the TOC node of it
													/** upongetting and closing an profile. */

		private bool lbolMarkupActive,				//Boolean to see if markup, 
					 lbolMarkupSaved,				//Boolean to know whether the active markup is saved or not
					 lbolShortNoteActive,			//short note / supplement / DRS  are active or not.
					 lbolSupplementActive,
					 lbolDRSActive;

		private int lintTotalPage,
					lintCurrentPage,
					lintHeight,
					lintWidth;
	
		private Point lpntLoc;
		private FormWindowState lwinState;

		private static bool lbolStatusActive;		//Boolean to know whether we have a profile open

		private bool lbolBookMarkAdded;				//Determines whether a bookmark is added for a given note or not.		
	
		private string lstrActiveShortNote = "",	//Current Active Short Note name.
					   lstrActiveDRS = "",			//Current active DRS name.
					   lstrActiveMarkup = "";		//Current Active Markup name.

		private int lintErrorCode;					//integer to store the error code that has occurred, which is basically used
													//by the manager profile for testing purpose.

		private const int ERROR_NONE = 0; 
		private const int ERROR_HANDLER_MANIFEST = 1;
		private const int ERROR_HANDLER_PROFILE = 2;						
		private const int ERROR_LOAD_INTERFACE = 3;
		private const int ERROR_IMPORT_PROFILE = 4; 
		private const int ERROR_OPENING_PROFILE = 5;
		private const int ERROR_SYNCHRONIZE_PROFILE = 6;

		private const int	EDIT=1, REMOVE=2, ADD_NEW=3 /** constants to define action code **/;
		private const int DRS=1, MARKUP=2, PROFILE=3, SHORTNOTE=4;		
		private const int CREATE=1,COPY=2;

		private static int lintChecker;							//Holds an integer to ensure if this class is initialized

		private static TcManagerOperation lobjManagerOperation;	//Singleton Object
		
		#endregion

		#region USER DEFINED METHODS

		/// <summary>
		/// This is an Instance method, which is implemented to instantiate only a single
		/// of this object, i.e. to use the the most manager operation object invoked in 
		/// out application, or is to use athroughout the application lifetime.
		/// </summary>
		/// <seealso cref="StartMeUp"  />
		/// <remarks>
		/// The appplication start up will call an Instance method of this object, to be
		/// current in use.
		/// </remarks>
		public static TcManagerOperation Instance( )
		{					
			// tcInitMe must run before the first call. Until it does, every call shows an error
			// box and returns null rather than an instance.
			if ( lintChecker != 1 )
			{
				MessageBox.Show( "Error creating the TcOperationManager class, Please contact the application Vendor", 
								 "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				return null;
			}
			// The first successful call creates the single shared instance. Every later call
			// returns that same object.
			if( lobjManagerOperation==null )	lobjManagerOperation = new TcManagerOperation( );					
			
			return lobjManagerOperation;
		}
		
		/// <summary>
		/// This method is called by our main GUI to set the initial values that are required for 
		/// this class to function properly
		/// </summary> 
		/// <seealso cref="Instance" />
		public static void tcInitMe( TcMainViewer tobjMain , TreeView ttrvTOC )
		{
			// This sets the flag Instance checks, so this overload must run before Instance is
			// used.
			lintChecker = 1;
			lobjMain = tobjMain;
			ltrvTOC = ttrvTOC;
			lbolStatusActive = false;							//By Default the status happens to be closed.
			
			TcManagerNavigation.tcInitMe( tobjMain );			//Intiate the Manager Navigation Classs
		}

		/// <summary>
		/// This overload stores the main window. Most interface methods of the class go through
		/// lobjMainWindow, so they rely on this overload having been called.
		/// </summary>
		public static void tcInitMe( TcMainWindow tobjMain , TreeView ttrvTOC )
		{
			lintChecker = 1;
			lobjMainWindow = tobjMain;
			ltrvTOC = ttrvTOC;
			lbolStatusActive = false;							//By Default the status happens to be closed.
			
			TcManagerNavigation.tcInitMe( tobjMain );			//Intiate the Manager Navigation Classs
		}

		public void tcRequestToOpenABwithoutProfile( )
		{
			try 
			{
				TcManagerNavigation.Instance().tcGotoHome();
			}
			catch( Exception e )
			{
				MessageBox.Show( "Failed to load the Application without a Profile \n\nError Identification : \n "+e.Message , 
								" Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
		}
		/// <summary>
		/// This method reopens the requested profile using its older manifest.
		/// </summary>
		public void tcRequestToRefreshProfile( string tstrProfileName )
		{
			if ( TcHandlerProfileList.tcIsProfileExist( tstrProfileName ) )
			{
				lintErrorCode = ERROR_NONE;

				// An open profile has to be closed before another is loaded. If the user declines,
				// or closing fails, the method returns with the current profile and the status
				// flag left as they were.
				if ( _StatusActive )
					if ( !tcRequestToCloseCurrentProfile( ) )
					{
						return;
					}			
							
				// A refresh rebuilds the table of contents from imsmanifestold.xml. A normal open
				// uses imsmanifest.xml instead.
				tcRequestToHideTheProfileManager();
				string _lstrManifestPath = ".\\"+tstrProfileName+"\\Abxml\\imsmanifestold.xml";
				TcHandlerManifest objCheckBefore = new TcHandlerManifest();
				// The table of contents is loaded into ltrvTOC before the profile data. If it
				// fails, tcOpenProfile is not called and the error is ERROR_HANDLER_MANIFEST.
				if ( objCheckBefore.tcRetrieveManifest( _lstrManifestPath , ltrvTOC ) )
					lintErrorCode = tcOpenProfile( tstrProfileName );
				else
					lintErrorCode = ERROR_HANDLER_MANIFEST;
				// after done, must be closed.
				objCheckBefore = null;

				// Generate Error or Successful Alert
				if ( lintErrorCode != ERROR_NONE )
					tcGenerateError();
				else
				{
					lbolStatusActive = true;
					// Options > General "Open default short note": the profile opens with a note.
					if ( TcHandlerStatus.Instance()._IsLoaded && TcHandlerStatus.Instance()._GeneralStatus._IsShortNote )
						tcRequestOpenShortNote( "", "Untitled", true );
				}
			}
			else
			{
				MessageBox.Show( "Requested Profile, named "+tstrProfileName+", Not Found within the application namespace. Please change the \"Opening Mode\" of the application, if problem persist.", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				TcManagerNavigation.Instance().tcGotoHome();
			}
		}

		public void tcRequestToOpenInternalProfile( )
		{
			if ( lobjManagerProfile!=null && lobjManagerProfile._SelectedProfileName!=null )
				tcRequestToOpenInternalProfile( lobjManagerProfile._SelectedProfileName );

			else
			{
                MessageBox.Show("hello");
			}
		}

		public void tcRequestToOpenInternalProfile( string tstrProfileName )
		{
			if ( TcHandlerProfileList.tcIsProfileExist( tstrProfileName ) )
			{
				lintErrorCode = ERROR_NONE;

				// This is the same close-first rule as the refresh path. A declined close leaves
				// lintErrorCode at ERROR_NONE, and no message is shown.
				if ( _StatusActive )
					if ( !tcRequestToCloseCurrentProfile( ) )
					{
						return;
					}			
							
				// The profile manager is hidden before loading, so the page view is not covered by
				// the profile list.
				tcRequestToHideTheProfileManager();
				string _lstrManifestPath = ".\\"+tstrProfileName+"\\Abxml\\imsmanifest.xml";
				TcHandlerManifest objCheckBefore = new TcHandlerManifest();
				if ( objCheckBefore.tcRetrieveManifest( _lstrManifestPath , ltrvTOC ) )
				{
					lintErrorCode = tcOpenProfile( tstrProfileName );
					// The server version check runs on its own thread, so opening the profile does
					// not wait on the network. It starts only after a successful open and only for
					// profiles marked online.
					if( (lintErrorCode == ERROR_NONE) && ( TcHandlerProfile.Instance()._ProfileIsOnline ) )
					new Thread( new ThreadStart( tcNotifyProfileUpdate ) ).Start();
				}
				else
					lintErrorCode = ERROR_HANDLER_MANIFEST;

				// after done, must be closed.
				objCheckBefore = null;

				// Generate Error or Successful Alert
				if ( lintErrorCode != ERROR_NONE )
					tcGenerateError();
				else
				{
					lbolStatusActive = true;
					// Options > General "Open default short note": the profile opens with a note.
					if ( TcHandlerStatus.Instance()._IsLoaded && TcHandlerStatus.Instance()._GeneralStatus._IsShortNote )
						tcRequestOpenShortNote( "", "Untitled", true );
				}
			}
			else
			{
				MessageBox.Show( "Requested Profile, named "+tstrProfileName+", Not Found within the application namespace. Please change the \"Opening Mode\" of the application, if problem persist.", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
				TcManagerNavigation.Instance().tcGotoHome();
			}
		}

		public TcStoreProfileItem tcRequestToImportAndOpenExternalProfile()
		{
			lintErrorCode			= ERROR_NONE;
			TcStoreProfileItem tobj = null;
			OpenFileDialog dig		= new OpenFileDialog();

			dig.Title				= "Import a New Profile";
			dig.RestoreDirectory	= true;
			dig.Filter				= "RenneNo Profile (*.tpl)|*.tpl";
			dig.FilterIndex			= 2;

			if ( dig.ShowDialog() == DialogResult.OK && dig.FileName!=null )
			{
				FileInfo lobjInFile = new FileInfo( dig.FileName );	//Creating the file info to access the properties.	

				//If the file already exist
				string _lstrName = lobjInFile.Name;
				// The profile name is the file name with its extension removed, for example
				// "Biology.tpl" becomes "Biology". A profile that already exists under that name
				// is not imported.
				if( !TcHandlerProfile.tcExistProfile(_lstrName.Replace( lobjInFile.Extension , "" ))) 
				{
					// The open profile is closed before the import sets the profile name and paths;
					// while its tools keep it open, nothing is imported.
					if ( _StatusActive && !tcRequestToCloseCurrentProfile( ) )
						return tobj;

					//Display the dialog to obtain file name and path.
					string _lstrPath=lobjInFile.FullName;

					TcHandlerProfile.Instance()._ProfileName				= _lstrName.Replace( lobjInFile.Extension , "" );
					TcHandlerProfile.Instance()._FilePathProfileLoad		= _lstrPath;

					// import Profile with a new name.
					if ( TcHandlerProfile.Instance().tcImportProfile() )
					{
						tcRequestToOpenInternalProfile(TcHandlerProfile.Instance()._ProfileName);
						// tcRequestToOpenInternalProfile does not return a result. _StatusActive
						// is the only sign here that the imported profile actually opened.
						if ( _StatusActive )	// if the profile is opened successfully.
						{
							tobj	 = new TcStoreProfileItem( 
								TcHandlerProfile.Instance()._ProfileName , TcHandlerProfile.Instance()._ProfileID,
								TcHandlerProfile.Instance()._ProfileMasterId, 
								TcHandlerProfile.Instance()._ProfileVersion , TcHandlerProfile.Instance()._FirstPage,  
								TcHandlerProfile.Instance()._ProfileAuthor , DateTime.Now.ToString(), 
								"No Summary Is given" , TcHandlerProfile.Instance()._ProfileIsOnline );

							// The item is shown in the profile manager only when the profile list
							// accepted it.
							if(TcHandlerProfileList.Instance().tcAddProfileData(tobj))
								tcAddNewProfileItem(tobj);
						}
						else
							lintErrorCode = ERROR_OPENING_PROFILE;
					}
					else
						lintErrorCode = ERROR_IMPORT_PROFILE;

				}
				else
					MessageBox.Show( "The profile you are trying to import is already exist.\nPlease delete it before open" , "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );

				if ( lintErrorCode != ERROR_NONE )
					tcGenerateError();
			}
			
			return tobj;
		}

		public void tcRequestToImportAndOpenFromProfile( FileInfo myInfo )	
		{
			
			string _lstrName = myInfo.Name;	//The profile name and path to import it.
			string _lstrPath = myInfo.FullName;	

			// As on the dialog path, the open profile is closed before the import; while its
			// tools keep it open, nothing is imported.
			if ( _StatusActive && !tcRequestToCloseCurrentProfile( ) )
				return;

			TcStoreProfileItem tobj = null;
			TcHandlerProfile.Instance()._ProfileName				= _lstrName.Replace( myInfo.Extension , "" );
			TcHandlerProfile.Instance()._FilePathProfileLoad		= _lstrPath;

			// import Profile with a new name.
			if ( TcHandlerProfile.Instance().tcImportProfile() )
			{
				tcRequestToOpenInternalProfile(TcHandlerProfile.Instance()._ProfileName);
				if ( _StatusActive )	// if the profile is opened successfully.
				{
					tobj	 = new TcStoreProfileItem( 
						TcHandlerProfile.Instance()._ProfileName , TcHandlerProfile.Instance()._ProfileID,
						TcHandlerProfile.Instance()._ProfileMasterId, 
						TcHandlerProfile.Instance()._ProfileVersion , TcHandlerProfile.Instance()._FirstPage,  
						TcHandlerProfile.Instance()._ProfileAuthor , DateTime.Now.ToString(), 
						"No Summary Is given" , TcHandlerProfile.Instance()._ProfileIsOnline );
					// Unlike the dialog path, this path adds the item to the manager even when
					// tcAddProfileData does not accept it.
					TcHandlerProfileList.Instance().tcAddProfileData(tobj);
					tcAddNewProfileItem(tobj);
				}
				else
					lintErrorCode = ERROR_OPENING_PROFILE;
			}
			else
				lintErrorCode = ERROR_IMPORT_PROFILE;

			if ( lintErrorCode != ERROR_NONE )
				tcGenerateError();
		}

		public void tcRequestToImportProfileFromServer(string tstrProfileId,string tstrUserId,string tstrProfileLocation)
		{
			string _lstrDwnldProfilePath;

			_lstrDwnldProfilePath = TcManagerSynchronize.GetInstance().tcRequestToSynchronizeMyProfile(tstrProfileId,tstrUserId,tstrProfileLocation );
			// An empty path from the synchronizer means the download failed. This method sets the
			// error code but shows no message, and the file is not opened.
			if( _lstrDwnldProfilePath!=string.Empty )
			{
				//we just download the profile, not to open it.
			}
			else
				lintErrorCode = ERROR_SYNCHRONIZE_PROFILE;
		}

		public void tcRequestToImportAndOpenProfileFromServer(string tstrProfileId,string tstrUserId,string tstrProfileLocation)
		{
			string _lstrDwnldProfilePath;

			_lstrDwnldProfilePath = TcManagerSynchronize.GetInstance().tcRequestToSynchronizeMyProfile(tstrProfileId,tstrUserId,tstrProfileLocation );
		
			// A downloaded file goes through the same import and open path as a file picked on
			// disk.
			if( _lstrDwnldProfilePath!=string.Empty )
			{
				FileInfo lobjInFile = new FileInfo( _lstrDwnldProfilePath);	//Creating the file info to access the properties.	
				tcRequestToImportAndOpenFromProfile(lobjInFile);
			}
			else
				lintErrorCode = ERROR_SYNCHRONIZE_PROFILE;
		}

		public TcStoreProfileItem tcRequestToImportAProfile()
		{
			lintErrorCode			= ERROR_NONE;
			TcStoreProfileItem tobj = null;
			OpenFileDialog dig		= new OpenFileDialog();

			dig.Title				= "Import a New Profile";
			dig.RestoreDirectory	= true;
			dig.Filter				= "RenneNo Profile (*.tpl)|*.tpl";
			dig.FilterIndex			= 2;

			if ( dig.ShowDialog() == DialogResult.OK && dig.FileName!=null )
			{
				FileInfo lobjInFile = new FileInfo( dig.FileName );	//Creating the file info to access the properties.	

				//If the file already exist
				string _lstrName = lobjInFile.Name;
				if( !TcHandlerProfile.tcExistProfile(_lstrName.Replace( lobjInFile.Extension , "" ))) 
				{
					//Display the dialog to obtain file name and path.
					string _lstrPath=lobjInFile.FullName;

					//Saving the previous data, so that we can restore later.
					string _lstrProfileName = TcHandlerProfile.Instance()._ProfileName;
					string _lstrProfilePath = TcHandlerProfile.Instance()._FilePathProfileLoad;

					TcHandlerProfile.Instance()._ProfileName				= _lstrName.Replace( lobjInFile.Extension , "" );
					TcHandlerProfile.Instance()._FilePathProfileLoad		= _lstrPath;

					// import Profile with a new name.
					if ( TcHandlerProfile.Instance().tcImportProfile() )
					{
						// The list item is built from the imported profile's descriptor file. The
						// profile itself is not opened.
						tobj				 = TcHandlerProfile.tcGetProfileData( TcHandlerProfile.Instance()._FilePathProfileDescriptor );
						if( tobj!=null )
						{
							TcHandlerProfileList.Instance().tcAddProfileData( tobj );
							tcAddNewProfileItem( tobj );
						}
						else
							lintErrorCode = ERROR_OPENING_PROFILE;
					}
					else
						lintErrorCode = ERROR_IMPORT_PROFILE;
					
					// The saved values are restored whether or not the import succeeded.
					TcHandlerProfile.Instance()._ProfileName				= _lstrProfileName;
					TcHandlerProfile.Instance()._FilePathProfileLoad		= _lstrProfilePath;
				}
				else
					MessageBox.Show( "The profile you are trying to import is already exist.\nPlease delete it before open" , "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );

				if ( lintErrorCode != ERROR_NONE )
					tcGenerateError();
			}
			
			return tobj;
		}

		public void tcRequestToExportProfile()
		{
			if ( lobjManagerProfile!=null )
				lobjManagerProfile.tcExportToLocal( );

		}
		public void tcRequestToSynchronizeUpdatedProfileBack()
		{
			//First we need to zip the files and folders of the profile before we synchronize the profile.
			//use the SharpZip class
			TcSharpZip zip = new TcSharpZip();
			// The profile folder is zipped first, so the synchronizer has an archive to upload.
			zip.tcZipProfile(TcHandlerProfile.Instance()._ProfileName,@".\TempProfile\" + TcHandlerProfile.Instance()._ProfileName );

			// The profile goes back to its own location on the server, as listed among the
			// user's subscribed profiles.
			string lstrLocation = "";
			foreach ( ALVAZA.ContentDeliveryProxy.Profile lobjProfile in TcManagerSynchronize.GetInstance().tcRequestToGetUserSubscribedProfileList(TcHandlerStatus.Instance()._WebStatus._UserName) )
				if ( lobjProfile.ProfileId == TcHandlerProfile.Instance()._ProfileID )
					lstrLocation = lobjProfile.ProfileLocation;

			TcManagerSynchronize.GetInstance().tcRequestToSynchronizeUpdatedProfileBack(TcHandlerProfile.Instance()._ProfileID,
				TcHandlerStatus.Instance()._WebStatus._UserName,
				lstrLocation,
				TcHandlerProfile.Instance()._ProfileName+ ".tpl");

		}

		public bool tcRequestToCloseCurrentProfile(  )
		{
			try
			{
				// Nothing is closed unless tcProfileCloseMessage reports that no editor is open.
				if ( tcProfileCloseMessage( ) )
				{
					//Close all the data associated.
					TcHandlerAnnotater.Instance().tcCloseMe(TcHandlerProfile.Instance()._CurrentPage);
					TcHandlerShortNotes.Instance().tcCloseMe();
					TcHandlerSuplement.Instance().InitMe();
					TcHandlerProfile.Instance().tcCloseMe();
					// The status flag is cleared before the interface is reset, so the title and
					// the profile manager see the profile as closed.
					_StatusActive = false;

					tcInitInterfaceForCloseProfile();
					return true;
				}
			}
			catch( Exception e )
			{
				MessageBox.Show( "Exception Occur While trying to close the Profile, \n\nError Identification : \n"+e.Message, 
								 "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
			return false;
		}

		/// <summary>
		/// This method displays the Profile Manager, showing the List of E-Bag Profiles.
		/// </summary>
		public  void tcRequestToDisplayTheProfileManager()
		{
			// The profile manager control is created once and hosted in the HTML viewer. Later
			// calls only make it visible again.
			if ( lobjManagerProfile==null )
			{
				lobjManagerProfile = new TcManagerProfile();
				lobjManagerProfile.Dock = DockStyle.Fill;
				lobjMainWindow.lobjHtmlViewer.Controls.Add( lobjManagerProfile );
				lobjManagerProfile.BringToFront();
			}
			else
				lobjManagerProfile.Visible = true;

			//Enabling and Disabling the items.
			lobjManagerProfile.lbtnExit.Enabled = _StatusActive;
		}		

		/// <summary>
		/// This method displays the Markup Manager, showing the List of Markups.
		/// </summary>
		public  void tcRequestToDisplayMarkupManager()
		{
			//Just create a markup list object, which will create all the markup list.
			//if it is already created, then just show it and update the data.
			if ( lobjMarkup==null )
			{
				// The first request creates the markup list and shows it. Later requests refresh
				// the existing list.
				lobjMarkup = new TcMarkupList();
				lobjMainWindow.tcShowMarkup( lobjMarkup );
			}
			else
			{
				lobjMainWindow.tcAddMarkup( false );
				lobjMarkup.tcLoad( );
			}
			
		}
		
		/// <summary>
		/// This method displays the Feautre mover, wich is used to select the features from 
		/// the specified directory, and import it for the respective E-bag profile.
		/// </summary>
		public  void tcRequestToDisplayTheFeatureMover()
		{
			// The feature mover is created once inside the tab panel of lobjMain. Later calls just
			// show it and bring it to the front.
			if(lobjFeatureMover==null)
			{
				lobjFeatureMover = new TcFeatureMover();
				lobjFeatureMover.Dock = DockStyle.Fill;				
				lobjMain.tabPanel.Controls.Add( lobjFeatureMover );
			}
			else
				lobjFeatureMover.Visible = true;
			lobjFeatureMover.BringToFront();
		}
		public void tcRequestToHideTheFeatureMover()
		{
			if(lobjFeatureMover!=null)
				lobjFeatureMover.Visible=false;
		}
		/// <summary>
		/// This method hides the profile manager from the view.
		/// </summary>
		public void tcRequestToHideTheProfileManager()
		{
			if ( lobjManagerProfile!=null )
			{
				// Hiding the manager switches the window interface to the profile-active mode.
				lobjManagerProfile.Visible = false;
				lobjMainWindow.tcSetInterface( MODE.PROFILEACTIVE );
			}
		}

		/// <summary>
		/// This method displays the General Applicaton Setting File.
		/// </summary>
		public void tcRequestToDisplaySettingDlg()
		{
			TcAppSetting appSetting = new TcAppSetting();
			TcSharedForm form = new TcSharedForm();
			form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			form.MaximizeBox = false;
			form.Text  = "Options";
			form.Size  = new Size(410,480);
			form.ShowInTaskbar = false;
			form.Controls.Add(appSetting);
			form.ShowDialog();
		}

		public void tcRequestToHideDockHosts()
		{
			lobjMainWindow.tcHideDocks( true );
		}

		public void tcRequestToShowDockHosts()
		{
			lobjMainWindow.tcHideDocks( false );
		}

		public void tcRequestToHideMarkupToolBar()
		{
			lobjMainWindow.tcHideMarkupToolBar( true );
		}

		public void tcRequestToShowMarkupToolBar()
		{
			lobjMainWindow.tcHideMarkupToolBar( false );
		}

		public void tcRequestToHideNavigationPanel()
		{
			lobjMainWindow.tcHideNavigationPanel( true );
		}

		public void tcRequestToShowNavigationPanel()
		{
			lobjMainWindow.tcHideNavigationPanel( false );
		}

		public void tcRequestToHideProgressBar()
		{
			lobjMainWindow.tcHideProgressBar( true );
		}

		public void tcRequestToShowProgressBar()
		{
			lobjMainWindow.tcHideProgressBar( false );
		}

		/// <summary>
		/// This method is invoked when we want to open a short note.
		/// Only a single shortnote will be open at a single instant
		/// </summary>
		/// <param name="tstrFileName">Requested file path to open.</param>
		/// <param name="tstrNoteName">Requested file name to open</param>
		/// <param name="lbolIsNew">Determine whether we want to open a new short note or an existing one.</param>
		public void tcRequestOpenShortNote( string tstrFileName , string tstrNoteName , bool lbolIsNew )
		{
			// "Untitled" is accepted without a file on disk, because a new note has no file yet.
			// Any other name needs an existing file.
			if (  tstrNoteName == "Untitled" || 
				  System.IO.File.Exists( tstrFileName ) )
			{
				if ( tstrNoteName != "" )
				{				
					//Before we display, we need to check if we already have one active.
					if ( _ActiveShortNote != "" && lobjNotePad!=null )
					{
						//close it. - save it before close.
						lobjNotePad.tcSaveCloseCurrentNote();
					}

					//Now
					if (lobjNotePad == null )
						if ( lbolIsNew )
							lobjNotePad = new TcShortNotePad( lobjMainWindow );
						else
							lobjNotePad = new TcShortNotePad( lobjMainWindow , tstrFileName );
					else
						if ( lbolIsNew )
							TcHandlerShortNotes.Instance().tcCreateNewNote( lobjNotePad.ltxtnotes,lobjNotePad.tcInkPad );
						else
							TcHandlerShortNotes.Instance().tcOpenBook( tstrFileName , tstrNoteName );
					
					lobjMainWindow.tcShowNotePad( lobjNotePad );
					if (!lobjNotePad.InterfaceEnabled)
						lobjNotePad.tcEnableInterface();

					// The active name is stored before tcInformShortNoteOpen runs, because that
					// method shows the name and treats "Untitled" as not restorable.
					lstrActiveShortNote = tstrNoteName;
					//Inform the Manager Operation that we have a Short Note Open
					tcInformShortNoteOpen( true );

				}//if name!=""
			}
		}


		/// <summary>
		/// This method invokes the respective shortnote handler to open the requested 
		/// short note.
		/// </summary>
		/// <param name="tstrFileName">Requested file path to open.</param>
		/// <param name="tstrDRSName">Requested file name to open</param>
		/// <param name="lbolIsNew">Determine whether we want to open a new short note or an existing one.</param>
		public void tcRequestOpenDRS( string tstrFileName , string tstrDRSName , bool lbolIsNew )
		{
			// As with short notes, "Untitled" stands for a new sheet with no file yet.
			if ( tstrDRSName == "Untitled" || 
				 System.IO.File.Exists( tstrFileName ) )
			{
				if ( tstrDRSName != "" )
				{
					//Before we display, we need to check if we already have one active.
					if ( lbolDRSActive )
						if ( lobjDRS!=null && !lobjDRS.tcCloseCurrentDRS( ) )
							return;

					// The review sheet control is created once and reused for later sheets.
					if ( lobjDRS == null )
						if ( lbolIsNew )
							lobjDRS = new TcReviewSheetControl( lobjMainWindow );
						else
							lobjDRS = new TcReviewSheetControl( lobjMainWindow , tstrFileName , tstrDRSName );
					else
						if ( lbolIsNew )
							lobjDRS.tcCreateNewDRS( );
						else
							lobjDRS.tcOpenDRS( tstrFileName , tstrDRSName );

					lobjMainWindow.tcShowDRS( lobjDRS );
					
					// The name is set before tcInformDRSOpen, which reads it to decide whether the
					// sheet can be restored.
					lstrActiveDRS = tstrDRSName;
					//Inform the Manager Operation that we have a Short Note Open
					lbolDRSActive = true;
					tcInformDRSOpen( true );

				}//if name!=""
			}
			else
			{
				MessageBox.Show( "Requested DRS, named "+tstrDRSName+", Not Found within the application namespace.", 
								 "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}
		}
		public void tcRequestOpenMarkup( string tstrFileName , 
										 string tstrMarkupId,
										 string tstrMarkupName ,
										 bool tbolEditMode )
		{
			// A missing markup file clears the active-markup status, so it is not reopened next
			// session, and resets the interface.
			if ( System.IO.File.Exists( tstrFileName ) )
			{
				// Only edit mode records the markup in the session status for restoring later.
				// View mode leaves the status as it is.
				if( tbolEditMode )
				{			
					TcManagerMarkup.Instance().tcRequestToOpenForEditMarkup( tstrFileName , tstrMarkupId  );
					TcHandlerStatus.Instance()._GeneralStatus._FullMarkupName	= tstrFileName;
					TcHandlerStatus.Instance()._GeneralStatus._MarkupName		= tstrMarkupName;					
					TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive	= true;
				}
				else 
					TcManagerMarkup.Instance().tcRequestToOpenForViewMarkup( tstrFileName , tstrMarkupId );
			}
			else
			{
				TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = false;
				lobjMainWindow.tcSetInterface( MODE.CLOSE );
				MessageBox.Show( "Requested Markup, named "+tstrMarkupName+", Not Found within the application namespace.", 
								 "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop );
			}				
		}

		/// <summary>
		/// MODE is one of EDIT, REMOVE or ADD_NEW. lbolBookMarkAdded is set through
		/// tcInformBookMarkAdd while the dialog is open. The indexer is keyed by the current page
		/// number.
		/// </summary>
		public void tcRequestToUpdateBM( int MODE )
		{
			TcBookMarkDlg dlg;
			switch ( MODE )
			{
				case EDIT :	dlg = new TcBookMarkDlg( TcHandlerBookMarks.Instance()[ lintCurrentPage]._Title , true );
							dlg.ShowDialog( );
							// After an edit dialog that ends without a bookmark, the page's
							// bookmark is removed and the "no bookmark" label is shown.
							if ( !lbolBookMarkAdded )
							{
								//Cleanup.
								TcHandlerBookMarks.Instance()[ lintCurrentPage] = null;

								lobjMainWindow.lobjHtmlViewer.llblBmNo.Visible = true;
								lobjMainWindow.lobjHtmlViewer.llblBmYes.Visible = false;
							}
							break;
				
				case REMOVE :  TcHandlerBookMarks.Instance()[ lintCurrentPage ] = null;
  
							   lobjMainWindow.lobjHtmlViewer.llblBmNo.Visible = true;
							   lobjMainWindow.lobjHtmlViewer.llblBmYes.Visible = false;
							   break;

				case ADD_NEW : dlg = new TcBookMarkDlg( "" , false );
							   dlg.ShowDialog( );
							   if ( lbolBookMarkAdded )
							   {
								   // As we are going to save this shortly after the operation.
								   lobjMainWindow.lobjHtmlViewer.llblBmYes.Location = lobjMainWindow.lobjHtmlViewer.llblBmNo.Location;
								   lobjMainWindow.lobjHtmlViewer.llblBmNo.Visible = false;
								   lobjMainWindow.lobjHtmlViewer.llblBmYes.Visible = true;
							   }
							   break;
			}

			dlg = null;

			// Bookmarks are saved after every action, including a cancelled dialog.
			TcHandlerBookMarks.Instance().tcSaveBookMarks();
		}

		/// <summary>
		/// This method will enable/disable the buttons and the MenuItems.
		/// </summary>
		public void tcRequestToUpdateInterface(  )
		{
			//Update the application Title accordingly
			tcUpdateApplicationTitle();

			//Navigation PANEL SECTION:
			lobjMainWindow.lbtnNextPage.Enabled		=	( lintCurrentPage == lintTotalPage ? false : true );
			lobjMainWindow.menuItemNextPage.Enabled =   lobjMainWindow.lbtnNextPage.Enabled ;
			//Previous Page Button
			lobjMainWindow.lbtnPreviousPage.Enabled = ( lintCurrentPage < 2 ? false : true );
			lobjMainWindow.menuItemPreviousPage.Enabled = lobjMainWindow.lbtnPreviousPage.Enabled ;
			
			//Previous View Button and MenuItem
			lobjMainWindow.ltbbtnPrvPage.Enabled			=	( TcManagerNavigation.Instance()._PrvStkCount > 0 ? true : false ) ;
			lobjMainWindow.menuItemPreviousView.Enabled		=	lobjMainWindow.ltbbtnPrvPage.Enabled;

			//Next View Button and MenuItem
			lobjMainWindow.ltbbtnNxtPage.Enabled			=	( TcManagerNavigation.Instance()._NxtStkCount > 0 ? true : false );
			lobjMainWindow.menuItemNextView.Enabled			=	lobjMainWindow.ltbbtnNxtPage.Enabled;

			//Last PAge Button and MenuItem
			lobjMainWindow.lbtnLastPage.Enabled		=	( lintCurrentPage == lintTotalPage ? false : true );
			lobjMainWindow.menuItemLastPage.Enabled =   lobjMainWindow.lbtnLastPage.Enabled ;

			//First PAge Button and MenuItem
			lobjMainWindow.lbtnFirstPage.Enabled = ( lintCurrentPage < 2 ? false : true );
			lobjMainWindow.menuItemFirstPage.Enabled = lobjMainWindow.lbtnFirstPage.Enabled ;			

			//TOC section..
			lobjMainWindow.tcTreeNodeSetBkColor( lintCurrentPage );

			// -1 from the annotater means there is no markup page after the current one.
			if( TcHandlerAnnotater.Instance().tcGetNextMarkupPage( lintCurrentPage ) != -1 )
			{
				lobjMainWindow.ltbbtnNxtMarkup.Enabled = true;
				lobjMainWindow.menuItemNextMarkup.Enabled = true;
			}
			else
			{
				lobjMainWindow.ltbbtnNxtMarkup.ToolTipText = "Goto Next Markup page";
				lobjMainWindow.ltbbtnNxtMarkup.Enabled = false;
				lobjMainWindow.menuItemNextMarkup.Enabled = false;
			}

			if( TcHandlerAnnotater.Instance().tcGetPrevousMarkupPage( lintCurrentPage ) != -1 )
			{
				lobjMainWindow.ltbbtnPrvMarkup.Enabled = true;
				lobjMainWindow.menuItemPrevMarkup.Enabled = true;
			}
			else
			{
				lobjMainWindow.ltbbtnPrvMarkup.ToolTipText = "Goto Previous markup page";
				lobjMainWindow.ltbbtnPrvMarkup.Enabled = false;
				lobjMainWindow.menuItemPrevMarkup.Enabled = false;
			}

			//BOOK MARK SECTION
			//LABELS WHEN VIEWING THE WORKSHEET
			if ( TcHandlerBookMarks.Instance() [lintCurrentPage]!=null )	
			{					
				// The label hidden so far may still sit where it was before the viewer was laid out.
				if ( lobjMainWindow.lobjHtmlViewer.llblBmNo.Visible )
					lobjMainWindow.lobjHtmlViewer.llblBmYes.Location = lobjMainWindow.lobjHtmlViewer.llblBmNo.Location;
				lobjMainWindow.lobjHtmlViewer.llblBmNo.Visible  = false;
				lobjMainWindow.lobjHtmlViewer.llblBmYes.Visible = true;
			}
			else
			{			
				lobjMainWindow.lobjHtmlViewer.llblBmNo.Visible  = true;
				lobjMainWindow.lobjHtmlViewer.llblBmYes.Visible = false;
			}
	
			//DROPDOWN SHOWS HOW TO GO TO A BOOK MARKED PAGE
			if( TcHandlerBookMarks.Instance().tcGetNextBookMark( lintCurrentPage ) != -1 )				//Are we on the first bookmark
			{
				lobjMainWindow.ltbbtnNxtBookMark.Enabled = true;
				lobjMainWindow.menuItemNextBookMark.Enabled = true;
			}
			else
			{
				lobjMainWindow.ltbbtnNxtBookMark.ToolTipText	= "Goto Next Book Mark";
				lobjMainWindow.ltbbtnNxtBookMark.Enabled		= false;
				lobjMainWindow.menuItemNextBookMark.Enabled		= false;
			}

			if( TcHandlerBookMarks.Instance().tcGetPrvBookMark( lintCurrentPage ) != -1 )				//Are we on the last bookmark
			{
				lobjMainWindow.ltbbtnPrvBookMark.Enabled = true;
				lobjMainWindow.menuItemPrevBookMark.Enabled = true;
			}
			else
			{
				lobjMainWindow.ltbbtnPrvBookMark.ToolTipText = "Goto Previous Book Mark";
				lobjMainWindow.ltbbtnPrvBookMark.Enabled = false;
				lobjMainWindow.menuItemPrevBookMark.Enabled = false;
			}		

			//Status Bar Update
			tcUpdateStatusBar();
		}

		/// <summary>
		/// This is an extended method to save a file and if the file exist, let the user know the problem
		/// and prompt for a new file name to save the file.
		/// </summary>
		/// <remarks>
		/// Changes in this method will be reflected in all the classes that will use this method.
		/// </remarks>
		public string tcRequestToSaveFile( string tstrOrgFilePath , string tstrDesDirPath , int tintFileType , int tintOpType)
		{
			string _lstrFileName = "";

			switch ( tintFileType )
			{
				case DRS : _lstrFileName = ("Digital Review Sheet");
						   break;

				case MARKUP: _lstrFileName = ("Markup");
							 break;

				case PROFILE: _lstrFileName = ("Profile");
							  break;

				case SHORTNOTE: _lstrFileName = ("Short Note");
								break;
			}

			//Retrieve the file name from the org path.
			FileInfo TmpInFile = new FileInfo( tstrOrgFilePath );		

			//If the file already exist
			string tstrName = TmpInFile.Name.Replace( TmpInFile.Extension , "" ),
				   tstrOrgExt = TmpInFile.Extension;

			//If the print file already exist in the destination , prompt for a new file name to store the print file.
			if( System.IO.File.Exists( tstrDesDirPath+"\\"+TmpInFile.Name ) ) 
			{
				//Display the dialog to obtain file name and path.
				DialogResult lresult = MessageBox.Show( _lstrFileName+" already exist.Proceed to overwrite the existing "+_lstrFileName+"?", 
														"Adaptive Viewer", MessageBoxButtons.YesNo, MessageBoxIcon.Information );

				if( lresult == DialogResult.Yes ) //THEN SIMPLY DELETE THE FILE AND SAVE
				{
							
					if ( tintOpType == CREATE )
					{
						System.IO.File.Create( tstrDesDirPath+"\\"+TmpInFile.Name ).Close();
						return tstrName;
					}
					else if ( tintOpType == COPY )
					{
						// Copy is called with overwrite set, because the user has already agreed
						// to replace the file.
						System.IO.File.Copy( tstrOrgFilePath , tstrDesDirPath + "\\"+TmpInFile.Name , true );
						return tstrName;
					}
				}
				else  //if the user want to enter a new file name to save the new profile
				{
					// The rename dialog keeps the original extension and destination folder; only
					// the base name changes.
					TcFileRenameDig lobjFile = new TcFileRenameDig( tstrName , tstrOrgExt, tstrDesDirPath , _lstrFileName );
					lobjFile.ShowDialog( );
					

					if( !lobjFile._CancelClick )
					{
						if ( tintOpType == CREATE )
						{
							System.IO.File.Create( tstrDesDirPath + "\\"+lobjFile._NewFileName+tstrOrgExt ).Close();
							return lobjFile._NewFileName;
						}
						else if ( tintOpType == COPY )
						{
							System.IO.File.Copy( tstrOrgFilePath , tstrDesDirPath + "\\"+lobjFile._NewFileName+tstrOrgExt , true );
							return lobjFile._NewFileName;
						}
					}
					else
						return null;
				}
			}
			else //IF THE FILE DOES NOT EXIST, THEN SIMPLY SAVE THE DATA YET TO BE SAVED..
			{
				if ( tintOpType == CREATE )
				{
					System.IO.File.Create( tstrDesDirPath + "\\"+TmpInFile.Name ).Close();
					return tstrName;
				}
				else if ( tintOpType == COPY )
				{
					System.IO.File.Copy( tstrOrgFilePath , tstrDesDirPath + "\\"+TmpInFile.Name , true);
					return tstrName;
				}

			}
			return null;
		}
		#endregion

		#region STATIC METHOD

		/// <summary>
		/// This returns the control's top-left corner in screen coordinates. A control without a
		/// parent gives (0,0). A null control throws ArgumentException.
		/// </summary>
		public static Point tcRequestAnchorPointFromControl( Control anchorControl )
		{
			if(anchorControl == null)
				throw new System.ArgumentException();
	
			Point anchorPoint = new Point();
	
			// The framework returns the current coordinates of the control from the
			// upper-left corner of the screen
			if(anchorControl.Parent != null)
			{
				anchorPoint = anchorControl.PointToScreen( anchorPoint );
			} 			
			return anchorPoint;
		}

		#endregion

		#region INFORMATION METHODS

		/// <summary>
		/// This method informs the Manager Operation class that the markup has been closed
		/// or opened.
		/// </summary>
		/// <param name="tbolStatus">True if opened, false if closed</param>
		/// <seealso cref="TcHandlerAnnotater" />
		public void tcInformMarkupOpen(  bool tbolStatus )
		{
			try
			{
				lbolMarkupActive = tbolStatus;
				TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = tbolStatus;

				if ( !tbolStatus ) 
					lstrActiveMarkup = "";
				else 
					if( TcHandlerAnnotater.Instance()._CurrentMarkupName != string.Empty )
				{
					// Markup names have the form "Name(mode)", and only the part before '(' is
					// kept, for example "Chem(Edit)" becomes "Chem". Any exception here is
					// reported in a message box and not passed on.
					lstrActiveMarkup = TcHandlerAnnotater.Instance()._CurrentMarkupName.Substring( 0, TcHandlerAnnotater.Instance()._CurrentMarkupName.IndexOf('(') );
					tcRequestToDisplayMarkupManager( );
				}

				tcUpdateStatusBar();
				lobjMainWindow.lobjHtmlViewer.tcSetCursor( "normal" );
				// "Untitled(None)" is the placeholder name set on profile open, so it is never
				// recorded as an active markup to restore.
				if( TcHandlerAnnotater.Instance()._CurrentMarkupName == "Untitled(None)" )
					TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = false;
			}
			catch( Exception e )
			{				
				MessageBox.Show ( e.Message, "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information );
			}
		}

		/// <summary>
		/// This method will inform the Manager Operation class that the markup has been saved.
		/// </summary>
		/// <param name="tbolStatus">Status of the markup (saved or not)</param>
		/// <seealso cref="TcHandlerAnnotater" />
		public void tcInformMarkupSave( bool tbolStatus )
		{			
			lbolMarkupSaved = tbolStatus;
			// The annotater's _SaveNeeded is the opposite of saved, and the title is redrawn so
			// the "*" marker matches.
			TcHandlerAnnotater.Instance()._SaveNeeded = !tbolStatus; 			
			tcUpdateApplicationTitle();

		}
		
		/// <summary>
		///  This method will inform the manager operation class that the markup stored is changed.
		/// </summary>
		/// <seealso cref="TcHandlerAnnotater" />
		public void tcInformMarkupChanged( ) 
		{
			// Any change marks the markup as needing a save before the counts and the list are
			// refreshed.
			TcHandlerAnnotater.Instance()._SaveNeeded	 =	true;
			lobjMainWindow.tcSetInterface( MODE.SAVENEED );

			tcUpdateMarkupData();
			if ( lobjMarkup!=null )
				lobjMarkup.tcLoad( );
		}
		
		public void tcInformShortNoteOpen( bool tbolStatus )
		{
			lbolShortNoteActive = tbolStatus;

			// Closing clears the name in both the window and the status. Opening copies the note
			// handler's file name and path into the session status.
			if ( !tbolStatus )
			{
				lstrActiveShortNote = "";
				lobjMainWindow.tcSetNoteName( "" );
				lobjMainWindow.tcSetInterface( MODE.NOTECLOSED );
			}
			else
			{
				lobjMainWindow.tcSetInterface( MODE.NOTEOPENED );
				TcHandlerStatus.Instance()._GeneralStatus._ShortNoteName		= TcHandlerShortNotes.Instance()._CurrentFileName;
				TcHandlerStatus.Instance()._GeneralStatus._FullShortNoteName	= TcHandlerShortNotes.Instance()._CurrentFilePath;
			}

			lobjMainWindow.tcSetNoteName( lstrActiveShortNote );

			TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive = tbolStatus;
			// A new, unsaved note is not recorded as active, so it is not reopened in a later
			// session.
			if ( lstrActiveShortNote == "Untitled") 
				TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive = false;

		}

		public void tcInformSupplementOpen( bool tbolStatus )
		{
			lbolSupplementActive = tbolStatus;
		}
		
		public void tcInformDRSOpen( bool tbolStatus )
		{
			lbolDRSActive = tbolStatus;
			if( !tbolStatus )
			{
				lstrActiveDRS = "";
				lobjMainWindow.tcSetInterface( MODE.DRSCLOSED );
			}
			else
				lobjMainWindow.tcSetInterface( MODE.DRSOPENED );

			TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive = tbolStatus;
			// The same applies to review sheets: "Untitled" is never restored.
			if ( lstrActiveDRS == "Untitled") 
				TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive = false;

		}

		public void tcInformBookMarkAdd( bool tbolStatus )
		{
			lbolBookMarkAdded = tbolStatus;
		}

		public void tcInformPageChange( int tintNewPageNumber )
		{
			// The page number is held separately by the navigator, profile handler, annotater,
			// viewer and session status. This method keeps all of them equal.
			lintCurrentPage											= tintNewPageNumber;
			TcHandlerProfile.Instance()._CurrentPage				= tintNewPageNumber;
			TcManagerNavigation.Instance()._CurrentPage				= tintNewPageNumber;
			TcHandlerAnnotater.Instance()._CurrentPage				= tintNewPageNumber;
			lobjMainWindow.lobjHtmlViewer._CurrentPage				= tintNewPageNumber;
			TcHandlerStatus.Instance()._GeneralStatus._LastVisitedPageNo = tintNewPageNumber;
		}
		#endregion
		
		#region NON PUBLIC METHODS

		private void tcNotifyProfileUpdate()
		{
			// This runs on a worker thread, and the message box is shown from that thread.
			if(!TcManagerSynchronize.GetInstance().tcRequestToIsProfileVersionUpToDate(
				ContentDeliveryProxy.ObjectTypes.PROFILE, TcHandlerProfile.Instance()._ProfileMasterId,
				Convert.ToInt32(TcHandlerProfile.Instance()._ProfileVersion )) )
				MessageBox.Show("There is a later version of the profile on the server, You can synchronize it manually");
		}

		/// <summary>
		/// This method opens or loads the profile, recognises the changes that we have introduced
		/// earlier and load the application accordingly.
		/// </summary>
		private int tcOpenProfile( string tstrProfileName )
		{
			// The name is set first. The descriptor path is read from the handler after the name
			// has been set.
			TcHandlerProfile.Instance()._ProfileName		=	tstrProfileName;
			if ( TcHandlerProfile.Instance().tcLoadProfileData( TcHandlerProfile.Instance()._FilePathProfileDescriptor ) )
			{				
				// The supplement, note, markup and bookmark state is reset for the new profile
				// before the interface is built.
				tcUpdatePropertyForNewProfile( );
				
				if ( !tcUpdateInterfaceForOpenProfile( ) )
					return ERROR_LOAD_INTERFACE;

				lobjMainWindow.tcSetInterface( MODE.PROFILEACTIVE );
				// Only in status mode 4, and only when reopening the profile visited last, does
				// navigation resume at the last page. Otherwise the profile home page is shown.
				if ( TcHandlerStatus.Instance()._IsLoaded &&
					 TcHandlerStatus.Instance()._GeneralStatus._Mode == TcStartupStates.OPENLASTVISITED &&
					 TcHandlerStatus.Instance()._GeneralStatus._LastVisitedProfileName == TcHandlerProfile.Instance()._ProfileName )
					//Retrieve the last visisted page.
					TcManagerNavigation.Instance().tcGotoPage( TcHandlerStatus.Instance()._GeneralStatus._LastVisitedPageNo );
				else
					tcNavigateToProfile( );

				//Updating the profile name.
				TcHandlerStatus.Instance()._GeneralStatus._LastVisitedProfileName = TcHandlerProfile.Instance()._ProfileName;
			}
			else
				return ERROR_HANDLER_PROFILE;
			
			return ERROR_NONE;
		}
		
		private bool tcCloseControls()
		{
			return false;
		}
		
		/// <summary>
		/// This method prompt if the user really want to close the Current profile and 
		/// open a new profile.
		/// </summary>
		private bool tcProfileCloseMessage()
		{
			// The result is false when any review sheet, markup, short note or supplement pad is
			// open. The message box is shown in every case. With nothing open it warns that the
			// profile will close; otherwise it lists the open tools and asks the user to close
			// them first.
			bool lbolResult = true;
			string _lstrMessage = "You are about to open a New E-Bag (Profile) \n";
			if ( lbolDRSActive )
			{
				_lstrMessage += "You have the DRS Edittor Open \n";
				lbolResult = false;
			}
			if ( lbolMarkupActive )
			{
				_lstrMessage += "You have the Markup Tool Active \n" ;
				lbolResult = false;
			}
			if ( lbolShortNoteActive )
			{
				_lstrMessage += "You have the Short note Pad Open \n";
				lbolResult = false;
			}
			if ( lbolSupplementActive ) 
			{
				_lstrMessage += "You have the Supplement Pad Open \n";
				lbolResult = false;
			}
			if ( lbolResult )
				_lstrMessage += "This will Close the active E-Bag (Profile)";
			else
				_lstrMessage += "Please close them using the \"Close\" button given in the toolbar of respective control, before proceed.";

			MessageBox.Show( _lstrMessage , "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information );
			return lbolResult;
		}

		/// <summary>
		/// This method inits the interface elements for the close profile call.
		/// </summary>
		private void tcInitInterfaceForCloseProfile()
		{
			tcUpdateApplicationTitle();				//Updatinng Title.			
			lobjMainWindow.tcSetInterface( MODE.PROFILEHOME );	//Updating the Menu and the buttons.
			tcRequestToDisplayTheProfileManager();  // admin option
			lobjMainWindow.tcInitBookMark();			//Clearing the book marks display
			lobjMainWindow.tcInitLeftPanel();	//Cleaning the navigation panel.
			TcManagerNavigation.Instance().tcLoadBlankPage();
		
			
		}

		/// <summary>
		/// This method enable the interface elements for the open profile call.
		/// </summary>
		private void tcEnableInterfaceForProfile()
		{
			// CLOSE is applied before PROFILEACTIVE, so the active mode is set up from a reset
			// state.
			lobjMainWindow.tcSetInterface( MODE.CLOSE );
			lobjMainWindow.tcSetInterface( MODE.PROFILEACTIVE );
		}


		/// <summary>
		/// This method will try to open the profile home page.
		/// </summary>
		private void tcNavigateToProfile()
		{
			TcManagerNavigation.Instance().tcGotoProfileHome();			
		}
		
		/// <summary>
		/// This method update the TcHanderProfile properties.
		/// </summary>
		private void tcUpdatePropertyForNewProfile( )
		{			
			//Repopulate the supplement data
			TcHandlerSuplement.Instance()._DirPathSupplement			= TcHandlerProfile.Instance()._DirPathSupplements;
			TcHandlerSuplement.Instance()._TotalChapters				= TcHandlerProfile.Instance()._TotalChapters;
			TcHandlerSuplement.Instance()._FilePathSupplementXml		= TcHandlerProfile.Instance()._FilePathSupplementXml;
			TcHandlerSuplement.Instance().tcRetrieveSupplements();

			TcHandlerShortNotes.Instance()._DirPathShortNotes			= TcHandlerProfile.Instance()._DirPathShortNotes;
			TcHandlerShortNotes.Instance()._CurrentFileName				= "Untitled";
			TcHandlerShortNotes.Instance()._CurrentFilePath 			= TcHandlerProfile.Instance()._DirPathShortNotes + "Untitled.rtf";			
			TcHandlerShortNotes.Instance()._Active						= false;
						
			TcHandlerAnnotater.Instance()._CurrentMarkupName			= "Untitled(None)";
			TcHandlerAnnotater.Instance()._MarkupMode					= "Close";
			// The annotater starts on the profile's first page, while the other page holders below
			// are set to page 1.
			TcHandlerAnnotater.Instance()._CurrentPage					= TcHandlerProfile.Instance()._FirstPage;
			TcHandlerAnnotater.Instance().InitMe(  );

			//Retrieve the book marks if any stored and synchronize to our local data
			TcHandlerBookMarks.Instance().tcRetrieveBookMarks( TcHandlerProfile.Instance()._TotalPages );
			
			// Page numbers are 1-based throughout this class.
			TcHandlerProfile.Instance()._CurrentPage = 1;
			lintCurrentPage															= 1;
			lobjMainWindow.lobjHtmlViewer._CurrentPage								= 1;
			lintTotalPage 															= TcHandlerProfile.Instance()._TotalPages;
			TcManagerNavigation.Instance()._CurrentPage 						   	= 1;
			TcManagerNavigation.Instance()._TotalPage							   	= lintTotalPage;

		}
		
		/// <summary>
		/// This method update the interface elements and members like buttons and text fields on the GUI
		/// </summary>
		/// <seealso cref="TcMainWindow.tcSetInterface" />
		private bool tcUpdateInterfaceForOpenProfile()
		{
			try
			{
				lobjMainWindow.llblTotalPageNo.Text		= "of "+TcHandlerProfile.Instance()._TotalPages;

				// This uses the same mode 4 and last-profile test as tcOpenProfile. Only then are
				// the tools from the last session reopened.
				if ( TcHandlerStatus.Instance()._IsLoaded &&
					 TcHandlerStatus.Instance()._GeneralStatus._Mode == TcStartupStates.OPENLASTVISITED &&
					 TcHandlerStatus.Instance()._GeneralStatus._LastVisitedProfileName == TcHandlerProfile.Instance()._ProfileName )
					tcLoadKnownStatus();
				else
					lobjMainWindow.tcSetInterface( MODE.CLOSE );

				tcUpdateStatusBar();
				return true;
			}
			catch ( Exception )
			{
				// Any exception while building the interface is turned into a false result, which
				// the caller reports as ERROR_LOAD_INTERFACE.
				return false;
			}
		}

		/// <summary>
		/// This method will update the status bar in terms of Chapters and Sub Chapters
		/// </summary>
		private void tcUpdateStatusBar()
		{
			lobjMainWindow.statusBarPanelChapter.Text			= "SCO-"+TcHandlerProfile.Instance()._CurrentChapterNumber;
			lobjMainWindow.statusBarPanelChapter.ToolTipText	= TcHandlerProfile.Instance()._ProfileName+" by "+TcHandlerProfile.Instance()._ProfileAuthor+": SCO - Chapter "+TcHandlerProfile.Instance()._CurrentChapterNumber;
			lobjMainWindow.statusBarPanelDescription.Text		= TcHandlerProfile.Instance()._CurrentChapterName+" : "+TcHandlerProfile.Instance()._CurrentSubChapterName;
			lobjMainWindow.statusBarPanelDescription.ToolTipText = 
				TcHandlerProfile.Instance()._MasterBookName + " (" + TcHandlerProfile.Instance()._MasterBookAuthor + "): " +
				TcHandlerProfile.Instance()._ProfileName + "\\" +  lobjMainWindow.statusBarPanelDescription.Text;
			
			tcUpdateApplicationTitle();
			tcUpdateMarkupData( );
		}

		private void tcUpdateApplicationTitle()
		{
			if ( TcHandlerAnnotater.Instance()._Active )
			{
				// The mode is shown in brackets, and "*" is added while the markup is unsaved.
				string _lstrSaveStatus = " [" + TcHandlerAnnotater.Instance()._MarkupMode + "]" + (( lbolMarkupSaved )? string.Empty : "*");

				lobjMainWindow.Text = "Adaptive Viewer - "+ 
					TcHandlerProfile.Instance()._ProfileName+"-"+TcHandlerProfile.Instance()._PublisherName+" Publishing" +
					(TcHandlerProfile.Instance()._ProfileIsOnline ? " [Online] » ":" [Offline] » ") +
					TcHandlerAnnotater.Instance()._CurrentMarkupName
					+ _lstrSaveStatus;
			}
			else if ( lbolStatusActive  )
				lobjMainWindow.Text = "Adaptive Viewer - "+ 
					TcHandlerProfile.Instance()._ProfileName+"-"+TcHandlerProfile.Instance()._PublisherName+" Publishing" +
					(TcHandlerProfile.Instance()._ProfileIsOnline ? " [Online]":" [Offline]") ;
				
			else
				lobjMainWindow.Text = "Adaptive Viewer V - 1.0.1";
		}

		private void tcUpdateMarkupData()
		{
			if ( TcHandlerAnnotater.Instance()._Active )
			{
				// The markup arrays are 0-based while pages are 1-based, so page 3 uses index 2.
				ArrayList lobjHighlights = ( ArrayList ) TcHandlerMarkup.larBookHighlight[ TcHandlerProfile.Instance()._CurrentPage-1 ];
				if ( lobjHighlights != null && lobjHighlights.Count > 0 )
				{
					lobjMainWindow.statusBarPanelHighlight.Text			= "-"+lobjHighlights.Count;
					lobjMainWindow.statusBarPanelHighlight.ToolTipText	= "Number of Highlights in this page is "+lobjHighlights.Count;
				}
				else
				{
					lobjMainWindow.statusBarPanelHighlight.Text			= "- 0";
					lobjMainWindow.statusBarPanelHighlight.ToolTipText	= "There are no Highlights.";
				}

				ArrayList lobjAnnotations = ( ArrayList ) TcHandlerMarkup.larBookAnnotation[ TcHandlerProfile.Instance()._CurrentPage-1 ];
				if ( lobjAnnotations != null && lobjAnnotations.Count > 0 )
				{
					lobjMainWindow.statusBarPanelAnnotation.Text			= "-"+lobjAnnotations.Count;
					lobjMainWindow.statusBarPanelAnnotation.ToolTipText		= "Number of Annotaions in this page is"+lobjAnnotations.Count;
				}
				else
				{
					lobjMainWindow.statusBarPanelAnnotation.Text			= "- 0";
					lobjMainWindow.statusBarPanelAnnotation.ToolTipText		= "There are no Annotations in this page.";
				}

				ArrayList	lobjResFiles , lobjResLink;
				lobjResFiles = ( ArrayList ) TcHandlerMarkup.larBookResFile[ TcHandlerProfile.Instance()._CurrentPage-1 ];
				lobjResLink  = ( ArrayList ) TcHandlerMarkup.larBookResLink[ TcHandlerProfile.Instance()._CurrentPage-1 ];
				if ( lobjResFiles != null && lobjResFiles.Count > 0 )
				{
					lobjMainWindow.statusBarPanelResFile.Text			= "-"+lobjResFiles.Count;
					lobjMainWindow.statusBarPanelResFile.ToolTipText	= "Number of Resource Files in this page is "+lobjResFiles.Count;
				}
				else
				{
					lobjMainWindow.statusBarPanelResFile.Text			= "- 0";
					lobjMainWindow.statusBarPanelResFile.ToolTipText	= "There are no Resources files in this page.";
				}
			}
			else
			{
				// "[n/a]" is shown whenever the annotater is not active.
				lobjMainWindow.statusBarPanelHighlight.Text				= "-[n/a]";
				lobjMainWindow.statusBarPanelAnnotation.Text			= "-[n/a]";
				lobjMainWindow.statusBarPanelResFile.Text				= "-[n/a]";
			}
		}

		/// <summary>
		/// This method updates the interface elements like buttons, text etc with the status information
		/// that we have stored from the earlier access session.
		/// </summary>
		private void tcLoadKnownStatus()
		{
			// The navigator's page is taken from the session before the saved tools are reopened.
			TcManagerNavigation.Instance()._CurrentPage = TcHandlerStatus.Instance()._GeneralStatus._LastVisitedPageNo;
			
			if ( TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive )
				tcRequestOpenDRS( TcHandlerStatus.Instance()._GeneralStatus._FullDrsName , TcHandlerStatus.Instance()._GeneralStatus._DrsName , false );
			if ( TcHandlerStatus.Instance()._GeneralStatus._IsQuizActive )
			{
			}
			
			if ( TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive )
				tcRequestOpenMarkup( TcHandlerStatus.Instance()._GeneralStatus._FullMarkupName , TcHandlerStatus.Instance()._GeneralStatus._MarkupId, TcHandlerStatus.Instance()._GeneralStatus._MarkupName, true  );
			else
				lobjMainWindow.tcSetInterface( MODE.CLOSE );
				
			if ( TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive )
				tcRequestOpenShortNote( TcHandlerStatus.Instance()._GeneralStatus._FullShortNoteName , TcHandlerStatus.Instance()._GeneralStatus._ShortNoteName , false );
		}
		
		private DialogResult tcCloseConfirm()
		{
			// The save warning appears only when there are unsaved changes and the markup is not
			// in "View" mode.
			if ( TcHandlerAnnotater.Instance()._SaveNeeded && TcHandlerAnnotater.Instance()._MarkupMode != "View" )
				return MessageBox.Show( "Before you close the current markup you must first save your changes. \n\n " +
					"Would you like to close the markup you are viewing and proceed? "  , "Adaptive Viewer", MessageBoxButtons.OKCancel );
			else
				return MessageBox.Show( "Would you like to close the  active markup and proceed? "  , "Adaptive Viewer", MessageBoxButtons.OKCancel );
		}

		/// <summary>
		/// This method is implemented to generate error at regular interval ( any stage of functioning )
		/// </summary>
		private void tcGenerateError()
		{
			// ERROR_SYNCHRONIZE_PROFILE has no case here, so that code produces no message.
			switch ( lintErrorCode )
			{
				case ERROR_NONE : MessageBox.Show( "Successfully Done" );
					break;
				
				case ERROR_HANDLER_MANIFEST : MessageBox.Show( "Error Creating Table of Content" );							 
					break;
				
				case ERROR_HANDLER_PROFILE : MessageBox.Show( "Error Opening the Profile\n"+TcHandlerProfile.Instance().tcGetError() );
					break;
				
				case ERROR_IMPORT_PROFILE : MessageBox.Show( "Error Importing the Profile." );
					break;
				
				case ERROR_LOAD_INTERFACE : MessageBox.Show( "Error Loading changes to the new profile" );
					break;
					
				case ERROR_OPENING_PROFILE : MessageBox.Show( "Error opening the selected Profile" );
					break;

				
			}
		}
		
		/// <summary>
		/// The method adds a new profile to the list of profile.
		/// </summary>
		private void tcAddNewProfileItem( TcStoreProfileItem tobjItem )
		{
			// An item is added only when the profile manager has been created; before that, the
			// item is dropped.
			if ( lobjManagerProfile!=null && tobjItem!=null )
				lobjManagerProfile.tcAddNewItem( tobjItem );
		}

		#endregion

		#region PROPERTIES

		/// <summary>
		/// Property to store and retrive the boolean state of the status bar.
		/// </summary>
		public static bool _StatusActive 
		{
			get { return lbolStatusActive; }
			set { lbolStatusActive = value; }
		}

		/// <summary>
		/// Property to store and retrive the current page that we are in.
		/// </summary>
		public int	_CurrentPage
		{
			get { return lintCurrentPage; }
		}

		/// <summary>
		/// Property to store and retrive the current active Short Note.
		/// </summary>		  
		public string _ActiveShortNote
		{
			get { return lstrActiveShortNote; }
			set { lstrActiveShortNote = value; }
		}

		/// <summary>
		/// Property to store and retrive the current active DRS Sheet.
		/// </summary>
		public string _ActiveDRS
		{	   
			get { return lstrActiveDRS;}
			set { lstrActiveDRS = value;}
		}

		/// <summary>
		/// Property to store and retrive the current active Markup.
		/// </summary>
		public string _ActiveMarkup
		{
			get { return lstrActiveMarkup;}
			set { lstrActiveMarkup = value ; }
		}

		public int _Height
		{
			get { return lintHeight; }
			set { lintHeight = value; }
		}

		public int _Width
		{
			get { return lintWidth; }
			set { lintWidth = value; }
		}

		public Point _Loc
		{
			get { return lpntLoc; }
			set { lpntLoc = value; }
		}

		public FormWindowState _WinState
		{
			get { return lwinState; }
			set { lwinState = value; }
		}

		
		#endregion

		public void tcRequestToShowProperty()
		{
			string _lstrPath = string.Empty;			
			// The profile selected in the manager takes priority. Otherwise the open profile is
			// used. With neither one, no dialog is shown.
			if ( lobjManagerProfile!=null && lobjManagerProfile._SelectedProfileName!=null &&
				lobjManagerProfile._SelectedProfileName!=string.Empty )
				_lstrPath = lobjManagerProfile._SelectedProfileName;			
			else
				_lstrPath = TcHandlerProfile.Instance()._ProfileName;
      
			if (_lstrPath !=null && _lstrPath != string.Empty)
			{			
				TcPropertyFrm lobjProp = new TcPropertyFrm( _lstrPath );
				lobjProp.ShowDialog( );
			}
		}
	}
	#endregion
 }
