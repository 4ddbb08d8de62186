/*
 * Keeps an in-memory list of profile records, loads it from an XML file and writes it back, and
 * records the outcome of the last load or save as an error code that tcGetError turns into a
 * message. Instance returns one shared handler, so every caller works on the same list.
 * tcRetrieveProfileList replaces the list with what the file holds. The add and remove methods
 * change the list under a lock and then rewrite the whole file through tcSaveProfileList; the add
 * path does this on a new thread.
 */
using System;
using System.Collections;
using System.Xml;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcHandlerProfileList.
	/// This class helps in handling the Profiles list such as Profile addition,
	/// Profile removal and more importantly saving the profile list.
	/// The Profile list consists of TcStoreProfileItem (name of Profile to be found, the id of the Profile)
	/// </summary>
	public class TcHandlerProfileList
	{
		/// <summary>
		/// Codes stored in lintErrorCode; tcGetError and tcGenerateError report whichever code was
		/// set last.
		/// </summary>
		private const int ERROR_NONE = 0;
		private const int ERROR_READ = 1;
		private const int ERROR_NOFILE = 2;
		private const int ERROR_CONVERT = 3;
		private const int ERROR_WRITE_LIST = 4;
		private const int ERROR_EMPTY_LIST = 5;
		private int lintErrorCode;
		/// <summary>
		/// False until tcRetrieveProfileList has run once; tcAddProfileData checks it to load the
		/// file before its first addition.
		/// </summary>
		private bool lbolStatus;
		private ArrayList lArProfileList;
		private static TcHandlerProfileList lobjHandlerProfileList;
		private readonly object lobjListLock = new object();
		
		/// <summary>
		/// Relative path, so it resolves against the process's current working directory.
		/// </summary>
		private string PROFILESXML = @".\Config\ProfileList.xml";
		/// <summary>
		/// Creates the handler on the first call and returns that same object on every later call.
		/// </summary>
		public static TcHandlerProfileList Instance()
		{
			if(lobjHandlerProfileList == null)
				lobjHandlerProfileList = new TcHandlerProfileList();
			return lobjHandlerProfileList;
		}

		/// <summary>
		/// Method: tcRetrieveProfileList()
		/// Action: To Retrieve the profile info from the ProfileList.xml.
		/// </summary>
		public Object[] tcRetrieveProfileList()
		{
			string lstrXmlFilePath = PROFILESXML;
			return tcRetrieveProfileList(lstrXmlFilePath);
		}

		public Object[] tcRetrieveProfileList(string tstrXmlFilePath)
		{
			lbolStatus = true;
			// Only a load clears the code, so a failed save stays reported until the next load.
			lintErrorCode = ERROR_NONE;
			XmlTextReader reader = null;
			string lstrXmlFilePath = tstrXmlFilePath;
			// The old list is dropped before the file is checked, so a missing file yields an
			// empty list, and an XML error keeps only the profiles whose end tag was read before
			// it.
			lArProfileList = new ArrayList();
			
			if(System.IO.File.Exists(lstrXmlFilePath))
			{
				try
				{
					TcStoreProfileItem objProfile = null;
					reader = new XmlTextReader(lstrXmlFilePath);
					reader.WhitespaceHandling = WhitespaceHandling.Significant;
					int i = 0;
					while(reader.Read())
					{
						// IsInterned returns the interned copy of the name, or null when the name
						// is not interned, in which case no case matches; names equal to the case
						// literals are found because literals are interned.
						switch(String.IsInterned(reader.Name))
						{
							case "Profile":
								// A Profile start tag opens a new record from its id, masterid and
								// version attributes, and its end tag appends that record, so the
								// child elements in between fill the record that is still open.
								if(reader.IsStartElement())
								{
									objProfile = new TcStoreProfileItem();
									objProfile._ProfileId = reader.GetAttribute("id");
									objProfile._ProfileMasterId = reader.GetAttribute("masterid");
									objProfile._ProfileVersion = reader.GetAttribute("version");
								}
								else
								{
									lArProfileList.Add(objProfile);
								}
								break;
							case "Name":
								objProfile._ProfileName = reader.ReadString();
								break;
							case "FirstPage":
								try
								{
									// A FirstPage that is not an integer leaves the field unset
									// and records ERROR_CONVERT, but reading goes on.
									objProfile._FirstPage = Convert.ToInt32(reader.ReadString());
								}
								catch(Exception e)
								{
									lintErrorCode=ERROR_CONVERT;
								}
								break;
							case "Author":
								objProfile._AuthorName = reader.ReadString();
								break;
							case "LastAccessDate":
								objProfile._LastAccessDate = reader.ReadString();
								break;
							case "Summary":
								objProfile._Summary = reader.ReadString();
								break;
							case "Online":
								// Only the exact text "True", as bool.ToString writes it in the
								// save, gives true; "true" or any other text gives false.
								objProfile._Online = (reader.ReadString() == "True" ? true:false);
								break;
						}
					}//while loop ends
				}
				catch(XmlException e)
				{
					// Malformed XML ends the read; profiles already appended stay in the list and
					// are returned.
					lintErrorCode = ERROR_READ;
				}
				finally
				{
					if(reader != null)
						reader.Close();
				}
			}
			else
			{
				lintErrorCode=ERROR_NOFILE;
			}
			// ToArray gives a new array, so later changes to the list do not alter what the caller
			// holds.
			return lArProfileList.ToArray();
		}

		public bool tcAddProfileData(object tobjProfileItem)
		{
			// Loads the file first on the first call, so an addition is merged into the saved
			// profiles instead of replacing them.
			if(!lbolStatus)
				tcRetrieveProfileList();

			lock(lobjListLock)
			{
				if(lArProfileList != null)
				{
					// Names must be unique: a profile whose name is already listed is refused with
					// false and nothing is saved. The cast throws if the argument is not a
					// TcStoreProfileItem.
					if(!tcIsProfileContains(lArProfileList,((TcStoreProfileItem)tobjProfileItem)._ProfileName))
						lArProfileList.Add(tobjProfileItem);
					else 
						return false;
				}
				else
				{
					lArProfileList = new ArrayList();
					lArProfileList.Add(tobjProfileItem);
				}
			}

			// Saving runs on a new thread; changes to the list and saves are serialised by a lock.
			System.Threading.Thread writeProfileListThread = new System.Threading.Thread( new System.Threading.ThreadStart(tcSaveProfileList));
			// The method returns true before the file is written, so a write failure shows up only
			// later in lintErrorCode.
			writeProfileListThread.Start();
			return true;
		}
		
		public void tcRemoveProfileData(string tstrName)
		{
			if(lArProfileList != null)
			{
				// Removes the first profile with that name, then saves at once on the calling
				// thread; returning straight after the removal stops the foreach from going on
				// over the changed list.
				foreach(TcStoreProfileItem lObjStore in lArProfileList)
				{
					if(lObjStore._ProfileName==tstrName)
					{
						tcRemoveProfileData(lObjStore);
						tcSaveProfileList();
						return;
					}
				}
			}
		}

		public void tcRemoveProfileData(object tobjProfileItem)
		{
			lock(lobjListLock)
			{
				// Contains and Remove match by Equals, and only the first equal item is removed.
				if(lArProfileList!=null && lArProfileList.Contains(tobjProfileItem))
					lArProfileList.Remove(tobjProfileItem);
			}
		}

		public void tcSaveProfileList()
		{
			tcSaveProfileList(PROFILESXML);
		}

		public void tcSaveProfileList(string tstrFilePath)
		{
			// Holding the lock for the whole write stops additions and removals from changing the
			// list mid-write, and stops two saves from writing the file at the same time.
			lock(lobjListLock)
			{
			// A null list writes nothing and sets ERROR_EMPTY_LIST; an empty list still writes a
			// ProfilesList root with no profiles.
			if(lArProfileList!=null)
			{
				int count = lArProfileList.Count;
				XmlTextWriter writer = null;
				try
				{
					writer = new XmlTextWriter(tstrFilePath, null);
					writer.Formatting = System.Xml.Formatting.Indented;
					writer.WriteStartDocument();
					writer.WriteStartElement("ProfilesList");

					// Uses the same element and attribute names the reader matches, so a saved
					// file loads back into the same records.
					for(int counter = 0; counter < lArProfileList.Count; counter++)
					{
						writer.WriteStartElement("Profile");
						TcStoreProfileItem lObjTemp = (TcStoreProfileItem)this[counter];

						writer.WriteAttributeString("id",lObjTemp._ProfileId);
						writer.WriteAttributeString("masterid",lObjTemp._ProfileMasterId);
						writer.WriteAttributeString("version",lObjTemp._ProfileVersion);

						writer.WriteElementString("Name",lObjTemp._ProfileName);
						writer.WriteElementString("FirstPage",lObjTemp._FirstPage.ToString());
						writer.WriteElementString("Author",lObjTemp._AuthorName);
						writer.WriteElementString("LastAccessDate",lObjTemp._LastAccessDate);
						writer.WriteElementString("Summary",lObjTemp._Summary);
						writer.WriteElementString("Online",lObjTemp._Online.ToString());
						writer.WriteEndElement();
					}
					writer.WriteEndElement();
					writer.WriteEndDocument();
					writer.Flush();
					writer.Close();
				}
				catch(Exception e)
				{
					// Any failure while writing is recorded as ERROR_WRITE_LIST and not rethrown.
					lintErrorCode=ERROR_WRITE_LIST;
				}
			}
			else
				lintErrorCode=ERROR_EMPTY_LIST;
			}
		}

		/// <summary>
		/// Function to Get a specific error occured
		/// </summary>
		/// <returns>a string relating to the error</returns>
		public string tcGetError()
		{
			switch(lintErrorCode)
			{
				case ERROR_NONE:
					return "Successfully Done";
				case ERROR_READ:
					return "Error occured, while reading the Profile List";
				case ERROR_NOFILE:
					return "Error occured, File not found";
				case ERROR_CONVERT:
					return "Error occured, while trying to convert the content";
				case ERROR_WRITE_LIST:
					return "Error occured, while trying to write the Profile List";
				case ERROR_EMPTY_LIST:
					return "Error occured, empty List of Profiles";
			}
			// A code outside the six constants gives an empty string.
			return "";
		}

		public object this[int index]
		{
			get
			{
				// An index past the end gives null instead of throwing.
				if(lArProfileList!=null && lArProfileList.Count>index)
					return lArProfileList[index];
				else
					return null;
			}
			set
			{
				lock(lobjListLock)
				{
					lArProfileList.Add(value);
				}
			}
		}

		public int _Count
		{
			get
			{
				// Zero before any load has created the list.
				if(lArProfileList==null)
					return 0;
				else
					return lArProfileList.Count;
			}
		}

		public string tcGenerateError()
		{
			// Returns the raw numeric code, for example "2" after a load found no file.
			return lintErrorCode.ToString();
		}

		public static bool tcIsProfileExist(string tstrProfileName)
		{
			// A profile counts as existing when a directory with its name sits in the current
			// working directory; the list is not consulted.
			if(System.IO.Directory.Exists(@".\"+tstrProfileName))
				return true;
			else
				return false;
		}

		private bool tcIsProfileContains(System.Collections.ArrayList lobjPfsLst,string tstrName)
		{
			// Names are compared exactly, so the match is case-sensitive.
			foreach(TcStoreProfileItem objProfileItem in lobjPfsLst)
			{
				if(objProfileItem._ProfileName==tstrName)
					return true;
			}
			return false;
		}
		
	}
}
