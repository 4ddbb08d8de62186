/*
 * Sits between the UI and two remote services: profile listing, version checks and file transfer
 * go through a TcHandlerSynchronizeProfile, and sign-in goes through a UserAdminService proxy.
 * Both are fields of the one shared instance that GetInstance returns. Downloading writes the
 * received bytes to a file under .\TempProfile\ and returns that relative path. Uploading reads a
 * file at the same kind of path into a byte array and hands it to the handler. Both directions
 * first check the path with tcIsInsideTempProfile and return quietly when it resolves outside that
 * folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Security;
using System.Xml.Serialization;

namespace ALVAZA
{
	public class TcManagerSynchronize
	{
		/// <summary>
		/// Created together with the instance, so every call made through the instance from
		/// GetInstance reuses this one handler and this one service proxy.
		/// </summary>
		private TcHandlerSynchronizeProfile lobjHandlerSyn = new TcHandlerSynchronizeProfile();
		private ALVAZA.UserAdminProxy.UserAdminService lobjUserAdmin = new ALVAZA.UserAdminProxy.UserAdminService();

		//*********************************************************
		// Define Singleton Pattern
		//*********************************************************

		private static TcManagerSynchronize lobjManagerSynchronize;

		//-----------------------------------------------
		// Return singleton object
		//-----------------------------------------------
		public static TcManagerSynchronize GetInstance()
		{
			// The instance is created on the first call and kept in the static field, and later
			// calls return that same object with the same fields.
			if ( lobjManagerSynchronize == null )
			{
				lobjManagerSynchronize = new TcManagerSynchronize();
			}

			return lobjManagerSynchronize;
		}

		//==================================================
		// Request to get user subscribed book profile
		//==================================================
		public ALVAZA.ContentDeliveryProxy.Profile[] tcRequestToGetUserSubscribedProfileList ( string tstrUserId )
		{
			return lobjHandlerSyn.tcGetUserSubscribedProfileList( tstrUserId );
		}

		//==========================================================
		// Request to synchronize book profile to local store
		//==========================================================
		public string tcRequestToSynchronizeMyProfile ( string tstrProfileId, string tstrUserId, string strLocation )
		{
			// The handler supplies the file's name and its content bytes. The rest of this method
			// only decides whether and where to write those bytes.
			ALVAZA.ContentAuthorProxy.FileInfomation objInfo = lobjHandlerSyn.tcSyncronizeMyProfile ( tstrProfileId, tstrUserId, strLocation );

			// An empty name is treated as nothing to store, and the caller gets an empty string
			// instead of a path.
			if ( objInfo.Name == string.Empty )
				return string.Empty;

			else
			{
				// The path stays relative: a name of "Book1.xml" gives ".\TempProfile\Book1.xml",
				// and that relative string is what the caller receives.
				string strPath = @".\TempProfile\" + objInfo.Name;

				// A name holding ..\ segments or a rooted path can resolve outside the folder.
				// Such names get an empty result and no file is written.
				if ( !tcIsInsideTempProfile ( strPath ) )
					return string.Empty;

                // File.Create overwrites an existing file of the same name. It throws if the
                // TempProfile folder does not exist, and that exception is not caught in this
                // method.
                FileStream imgFile = File.Create(strPath);

                try
                {
                    imgFile.Write(objInfo.FileContent, 0, objInfo.FileContent.Length);
                    return strPath;
                }

                catch (EndOfStreamException e)
                {
                    // Only EndOfStreamException is shown to the user and turned into an empty
                    // result. Any other exception propagates after the finally block has closed
                    // the file.
                    MessageBox.Show(e.Message, "Adaptive Book");
                    return string.Empty;
                }
                finally
                {
                    // Also runs on the success path, so the returned path names a file that has
                    // already been closed.
                    imgFile.Close();
                }
			}


			
		}

		//===========================================================
		// Request to synchroonize updated book profile back
		//===========================================================
		public void tcRequestToSynchronizeUpdatedProfileBack
			( string tstrProfileId, string tstrUserId, string tstrLocation, string tstrProfileName )
		{
			// The profile name is joined onto the temp folder in the same way as in the download
			// method, so a name received there maps to the same file here.
			string strPath = @".\TempProfile\" + tstrProfileName;

			if ( !tcIsInsideTempProfile ( strPath ) )
				return;

			// Stays null until the open succeeds, so the finally block can tell whether there is a
			// stream to close.
			FileStream imgFile = null;

			try
			{
                imgFile = new FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read);
                BinaryReader reader = new System.IO.BinaryReader(imgFile);

                // The buffer is sized to the whole file so that the upload passes the full content
                // as one array.
                Byte[] bObject = new byte[imgFile.Length];
                reader.Read(bObject, 0, bObject.Length);

                // The handler receives the bytes together with the profile id, name, user and
                // location, and nothing is returned to the caller.
                lobjHandlerSyn.tcSynchronizeUpdatedProfileBack(bObject, tstrProfileId, tstrProfileName, tstrUserId, tstrLocation);
                
			}

			catch (EndOfStreamException e)
			{
				MessageBox.Show(e.Message, "Adaptive Book");
			}
			finally
			{
				if ( imgFile != null )
					imgFile.Close();
			}
		}


		//===============================================
		// Request to check up to date of profile version
		//===============================================
		public bool tcRequestToIsProfileVersionUpToDate
			( ALVAZA.ContentDeliveryProxy.ObjectTypes tobjType, string tstrMasterId, int tintCurrentVersion )
		{
			// Passes the three values straight through, and the handler alone decides the result.
			return lobjHandlerSyn.tcIsProfileUpTODate ( tobjType, tstrMasterId, tintCurrentVersion );
		}



		//===============================================
		// Request to signin user by using id, password
		//===============================================
		public ALVAZA.UserAdminProxy.UserStatus tcRequestToSignInUser ( string tstrUserName, string tstrPassword )
		{
			return lobjUserAdmin.tcSignIn ( tstrUserName, tstrPassword );
		}

		//===============================================
		// Check that a path resolves inside TempProfile
		//===============================================
		private static bool tcIsInsideTempProfile ( string tstrPath )
		{
			// Both paths go through Path.GetFullPath, which resolves . and .. against the current
			// directory. The trailing separator on the base means a sibling folder such as
			// TempProfileX does not match the prefix.
			string strBase = Path.GetFullPath ( @".\TempProfile\" );
			string strFull = Path.GetFullPath ( tstrPath );

			// The comparison ignores case, so ".\tempprofile\x" passes the check just as
			// ".\TempProfile\x" does.
			return strFull.StartsWith ( strBase, StringComparison.OrdinalIgnoreCase );
		}
	
	}
}
