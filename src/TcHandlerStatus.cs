/*
 * Loads and saves the program's last-used settings from a sectioned text file under .\Config, and
 * keeps them in one shared instance obtained through Instance(). tcRetrieveStatus reads the file
 * line by line. On each known section header it creates a fresh storage object and hands the same
 * reader to a section parser, which pulls a fixed number of "key = value" lines through
 * tcGetNextResult. Values are matched by position, not by key, so each parser and its matching
 * tcSave writer must keep the same line order. tcSave truncates the file and rewrites every
 * section, and tcSaveLastVisitedStatus reloads first, changes the last-visited fields, then saves.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// This class is for handling current status of the tOfficeBreak. This will save
	/// recent status of tOfficeBreak, which has been used at last.
	/// </summary>
	public class TcHandlerStatus
	{
		#region Variables
		/// <summary>
		/// Filled by tcRetrieveGeneralStatus through the _GeneralStatus property, so it must be
		/// assigned before that parser runs.
		/// </summary>
		private	TcStoreGeneralStatus		lobjGeneralStatus;
		private TcStoreMailStatus			lobjMailStatus;
		private	TcStoreFtpStatus			lobjFtpStatus;
		private	TcStoreWebStatus			lobjWebStatus;
		/// <summary>
		/// Holds TcStoreExternalToolItem entries; it is replaced with an empty list each time an
		/// "[External Tool]" header is read.
		/// </summary>
		private ArrayList					lobjExternalToolStatus;
		/// <summary>
		/// The single shared instance, created lazily by Instance().
		/// </summary>
		private	static TcHandlerStatus		lobjHandlerStatus		= null;
		/// <summary>
		/// Cleared at the start of every tcRetrieveStatus call and set again only when the whole
		/// file has been read without a section failing.
		/// </summary>
		private	bool						lbolIsLoaded;
		#endregion

		#region Static methods
		/// <summary>
		/// Creates the instance on the first call; every later call returns that same object, so
		/// all callers share one set of loaded values.
		/// </summary>
		public	static TcHandlerStatus	Instance()
		{
			if(lobjHandlerStatus==null)
				lobjHandlerStatus = new TcHandlerStatus();
			return	lobjHandlerStatus;
		}
		#endregion

		#region Access methods
		/// <summary>
		/// The section parsers and writers go through these properties, so replacing an object here
		/// changes what the next tcSave writes.
		/// </summary>
		public TcStoreGeneralStatus _GeneralStatus
		{
			get
			{   
				return	lobjGeneralStatus;
			}
			set
			{   
				lobjGeneralStatus	= value;
			}
		}
		
		public TcStoreMailStatus _MailStatus
		{
			get
			{   
				return	lobjMailStatus;
			}
			set
			{   
				lobjMailStatus	= value;
			}
		}

		public TcStoreFtpStatus _FtpStatus
		{
			get
			{   
				return	lobjFtpStatus;
			}
			set
			{   
				lobjFtpStatus	= value;
			}
		}

		public TcStoreWebStatus _WebStatus
		{
			get
			{   
				return	lobjWebStatus;
			}
			set
			{   
				lobjWebStatus	= value;
			}
		}

		public ArrayList _ExternalToolStatus
		{
			get
			{   
				return	lobjExternalToolStatus;
			}
			set
			{   
				lobjExternalToolStatus	= value;
			}
		}

		public bool		_IsLoaded
		{
			get
			{
				return lbolIsLoaded;
			}
			set
			{
				lbolIsLoaded	= value;
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Returns true only when the file was read to its end; any section parser returning false
		/// stops the read at once, with _IsLoaded left false.
		/// </summary>
		public bool	tcRetrieveStatus()
		{
			bool				lbolResult	= false;
			string				lstrInput		= null;
			StreamReader		lobjStreamReaderIn			= null;
			_IsLoaded=false;
			try
			{
				// Opens the file relative to the current working directory, not the executable's
				// folder.
				lobjStreamReaderIn		= File.OpenText(@".\Config\status.ini");
				for(;(lstrInput = lobjStreamReaderIn.ReadLine())!=null;)
				{
					// Header lines are trimmed before matching, and any line that is not one of
					// the five headers falls to default and is skipped.
					switch(lstrInput.Trim())
					{
						case "[Mode]":
							// A new object is created before parsing, because the parser writes
							// into it through the property; sections absent from the file keep
							// whatever object an earlier call left.
							lobjGeneralStatus		= new TcStoreGeneralStatus();
							lbolResult				= tcRetrieveGeneralStatus(lobjStreamReaderIn);
							if(lbolResult==false)
								return false;
							break;
						case "[Mail Server]":
							lobjMailStatus		= new TcStoreMailStatus();
							lbolResult			= tcRetrieveMailStatus(lobjStreamReaderIn);
							if(lbolResult==false)
								return false;
							break;
						case "[FTP Server]":
							lobjFtpStatus		= new TcStoreFtpStatus();
							lbolResult			= tcRetrieveFtpStatus(lobjStreamReaderIn);
							if(lbolResult==false)
								return	false;
							break;
						case "[WebService]":
							lobjWebStatus		= new TcStoreWebStatus();
							lbolResult			= tcRetrieveWebStatus(lobjStreamReaderIn);
							if(lbolResult==false)
								return false;
							break;
						case "[External Tool]":
							lobjExternalToolStatus	= new ArrayList();
							lbolResult			= tcRetrieveExtToolStatus(lobjStreamReaderIn);
							if(lbolResult==false)
								return	false;
							break;
						default:
							break;
					}
				}
				lbolResult	= true;
				_IsLoaded	= true;
			}
			catch(Exception lobjException)
			{
				// Any exception not handled inside a section parser, such as a missing file, is
				// shown to the user and turns the result into false.
				MessageBox.Show(lobjException.ToString());
				lbolResult	= false;
			}
			finally
			{
				// Runs on the early returns inside the loop too, so the reader is closed on every
				// path.
				if(lobjStreamReaderIn!=null)
					lobjStreamReaderIn.Close();
			}
			return lbolResult;                
		}
		
		/// <summary>
		/// Reads four fixed values right after the "[Mode]" header, then scans the named
		/// subsections until the end of the "[Recent]" block.
		/// </summary>
		private bool	tcRetrieveGeneralStatus(StreamReader tobjStreamReader)
		{
			//PRE-CONDITION: reading the "[Mode]" section status from initialization file
			bool		lbolResult			= false;
			string		lstrInput			= null;
			bool		lbolAgainRecent		= false;
			try
			{      
				//OpenShortNote
				this._GeneralStatus._IsShortNote		= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
				//Open in mode
				this._GeneralStatus._Mode				= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
				//PageLength
				this._GeneralStatus._MaxPageLength		= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
				//NoHomePage
				this._GeneralStatus._NoHomePage			= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));

				// The loop goes on while the line is non-empty or "[Recent]" has not been seen
				// yet, so blank lines between subsections are passed over. After "[Recent]" sets
				// the flag, the next empty line ends the scan. If no "[Recent]" header appears,
				// the scan runs to end of file, and later section headers fall to default and are
				// ignored.
				for(;(lstrInput = tobjStreamReader.ReadLine())!="" || lbolAgainRecent ==false;)
				{
					// End of file ends the scan.
					if(lstrInput==null)
					{
						break;
					}
					// Unlike the top-level switch, these headers are compared untrimmed, so they
					// must match exactly.
					switch(lstrInput)
					{
						case "[Blank]":
							break;

						case "[Default]":
							_GeneralStatus._DefaultProfileName		= tcGetNextResult(tobjStreamReader);
							break;

						case "[UserSelected]":
							this._GeneralStatus._SelectedProfileName	= tcGetNextResult(tobjStreamReader);
							this._GeneralStatus._SelectedOpeningMode	= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
							this._GeneralStatus._SelectedPageNo			= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
							break;
						case "[LastVisited]":
							// Fifteen value lines follow "[LastVisited]" in exactly the order
							// tcSaveGeneralStatus writes them; a missing or reordered line shifts
							// every later value.
							this._GeneralStatus._LastVisitedProfileName = tcGetNextResult(tobjStreamReader);
							this._GeneralStatus._LastVisitedPageNo		= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
							this._GeneralStatus._IsMarkupActive			= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
							this._GeneralStatus._FullMarkupName			= tcGetNextResult(tobjStreamReader);
							this._GeneralStatus._MarkupName				= tcGetNextResult(tobjStreamReader);
							this._GeneralStatus._MarkupMode				= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
					
							this._GeneralStatus._IsShortNoteActive		= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
							this._GeneralStatus._FullShortNoteName		= tcGetNextResult(tobjStreamReader);
							this._GeneralStatus._ShortNoteName			= tcGetNextResult(tobjStreamReader);
							
							this._GeneralStatus._IsDrsActive			= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
							this._GeneralStatus._FullDrsName			= tcGetNextResult(tobjStreamReader);
							this._GeneralStatus._DrsName				= tcGetNextResult(tobjStreamReader);
							
							this._GeneralStatus._IsQuizActive			= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
							this._GeneralStatus._QuizName				= tcGetNextResult(tobjStreamReader);

							this._GeneralStatus._IsTocVisible			= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
							break;
						case "[Recent]":
							// This flag only changes the loop test; the "[Recent]" block holds a
							// single Profiles line.
							lbolAgainRecent							= true;
							this._GeneralStatus._RecentProfiles		= tcGetNextResult(tobjStreamReader);
							break;
						default:
							break;
					}
				}
				lbolResult	= true;
			}
			catch(Exception lobjException)
			{
				// A conversion failure or an end-of-file inside a fixed read lands here, and
				// tcRetrieveStatus then returns false.
				lbolResult	= false;
			}
			return	lbolResult;
		}

		/// <summary>
		/// Reads nine value lines in the order tcSaveMailStatus writes them; with the remember flag
		/// off, the Password line holds an empty string.
		/// </summary>
		private bool	tcRetrieveMailStatus(StreamReader tobjStreamReader)
		{
			//PRE-CONDITION: reading the "[Mail Server]" section status from initialization file
			bool	lbolResult		= false;
			try
			{            
				_MailStatus._IpAddress		= tcGetNextResult(tobjStreamReader);
				_MailStatus._PortNo			= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
				_MailStatus._AccountName	= tcGetNextResult(tobjStreamReader);
				_MailStatus._PassWord		= tcGetNextResult(tobjStreamReader);
				_MailStatus._IsRemember		= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
				_MailStatus._UserName		= tcGetNextResult(tobjStreamReader);
				_MailStatus._OranizationName= tcGetNextResult(tobjStreamReader);
				_MailStatus._EmailAddress	= tcGetNextResult(tobjStreamReader);
				_MailStatus._ReplyAddress	= tcGetNextResult(tobjStreamReader);
				lbolResult					= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}

		/// <summary>
		/// Reads ten value lines in the order tcSaveFtpStatus writes them.
		/// </summary>
		private bool	tcRetrieveFtpStatus(StreamReader tobjStreamReader)
		{
			bool	lbolResult		= false;
			try
			{            
				_FtpStatus._SiteLabel		= tcGetNextResult(tobjStreamReader);
				_FtpStatus._HostType		= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
				_FtpStatus._HostAddress		= tcGetNextResult(tobjStreamReader);
				_FtpStatus._RemoteDir		= tcGetNextResult(tobjStreamReader);
				_FtpStatus._LocalDir		= tcGetNextResult(tobjStreamReader);
				_FtpStatus._AccountName		= tcGetNextResult(tobjStreamReader);
				_FtpStatus._PassWord		= tcGetNextResult(tobjStreamReader);
				_FtpStatus._IsRemember		= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
				_FtpStatus._LoginType		= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
				_FtpStatus._TransferType	= Convert.ToInt32(tcGetNextResult(tobjStreamReader));
				lbolResult					= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}

		/// <summary>
		/// Reads four value lines in the order tcSaveWebStatus writes them.
		/// </summary>
		private	bool	tcRetrieveWebStatus(StreamReader tobjStreamReader)
		{
			//PRE-CONDITION: reading the "[WebService]" section status from initialization file
			bool	lbolResult		= false;
			try
			{            
				_WebStatus._BaseUrl			= tcGetNextResult(tobjStreamReader);
				_WebStatus._IsLogged		= Convert.ToBoolean(tcGetNextResult(tobjStreamReader));
				_WebStatus._UserName		= tcGetNextResult(tobjStreamReader);
				_WebStatus._PassWord		= tcGetNextResult(tobjStreamReader);
				lbolResult					= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}

		/// <summary>
		/// Each line up to the next empty line or end of file becomes one tool entry.
		/// </summary>
		private	bool	tcRetrieveExtToolStatus(StreamReader tobjStreamReader)
		{
			try
			{
				for(lstrTempResult=tobjStreamReader.ReadLine();lstrTempResult!=null && lstrTempResult!="";lstrTempResult = tobjStreamReader.ReadLine())
				{
					// Splits on both '=' and ','. For example, "Editor=notepad.exe,/a" gives
					// "Editor", "notepad.exe" and "/a". An argument that holds a comma is cut at
					// that comma, and pieces after the third are dropped.
					laryTempArray	= lstrTempResult.Trim().Split(laryToolSymble);
					lobjExternalToolStatus.Add(new TcStoreExternalToolItem(laryTempArray[0].Trim(),laryTempArray[1],laryTempArray[2]));
				}
				return true;
			}
			catch(IOException objException)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns the trimmed text between the first and second '=' of the next line. For example,
		/// "Port = 25" splits into "Port " and " 25" and yields "25". A value that itself contains
		/// '=' is cut at that sign, a line without '=' throws, and so does end of file; the
		/// callers' catch blocks turn these into a false result.
		/// </summary>
		private string	tcGetNextResult(StreamReader tobjSteamReader)
		{
			lstrTempResult		= tobjSteamReader.ReadLine();
			laryTempArray		= lstrTempResult.Trim().Split(larySymbol);
			return laryTempArray[1].Trim();
		}

		/// <summary>
		/// Reloads the file first, so any in-memory changes not yet saved are replaced by the
		/// stored values before the last-visited fields are overwritten.
		/// </summary>
		public bool tcSaveLastVisitedStatus(string tstrLastProfileName,int tintLastPageNo,
			bool tbolIsMarkupActive, string tstrFullMarkupName, string tstrMarkupName,int tintMarkupMode,
			bool tbolIsShortNoteActive,string tstrFullShortNoteName,string tstrShortNoteName,
			bool tbolIsDrsActive,string tstrFullDrsName,string tstrDrsName,
			bool tbolIsQuizActive,string tstrQuizName,
			bool tbolIsTocOpen
			)
		{
			if(tcRetrieveStatus()==false || _GeneralStatus==null)
				return	false;
			_GeneralStatus._LastVisitedProfileName	= tstrLastProfileName;
			_GeneralStatus._LastVisitedPageNo		= tintLastPageNo;

			_GeneralStatus._IsMarkupActive			= tbolIsMarkupActive;
			_GeneralStatus._FullMarkupName			= tstrFullMarkupName;
			_GeneralStatus._MarkupName				= tstrMarkupName;
			_GeneralStatus._MarkupMode				= tintMarkupMode;
					
			_GeneralStatus._IsShortNoteActive		= tbolIsShortNoteActive;
			_GeneralStatus._FullShortNoteName		= tstrFullShortNoteName;
			_GeneralStatus._ShortNoteName			= tstrShortNoteName;
							
			_GeneralStatus._IsDrsActive				= tbolIsDrsActive;
			_GeneralStatus._FullDrsName				= tstrFullDrsName;
			_GeneralStatus._DrsName					= tstrDrsName;
							
			_GeneralStatus._IsQuizActive			= tbolIsQuizActive;
			_GeneralStatus._QuizName				= tstrQuizName;

			_GeneralStatus._IsTocVisible			= tbolIsTocOpen;
			// The result of tcSave is not checked, so this method returns true even if writing
			// fails.
			tcSave();
			return	true;
		}

		/// <summary>
		/// Writes every section in the order Mode, Mail Server, FTP Server, WebService, External
		/// Tool, the same order tcRetrieveStatus meets them.
		/// </summary>
		public bool tcSave()
		{
			bool			lbolResult		= false;
			StreamWriter	lobjStreamWriter= null;
			try
			{
				// FileMode.Truncate needs the file to exist already; if it is missing, the
				// constructor throws and the method returns false.
				FileStream		lobjFileStream = new FileStream(@".\Config\Status.ini" ,FileMode.Truncate ,FileAccess.Write); 
				lobjStreamWriter		= new StreamWriter(lobjFileStream);
				lobjStreamWriter.AutoFlush = true;

				// The section writers' results are ignored. A null section object throws inside
				// its writer, possibly after the header is written, and the remaining sections are
				// still written.
				tcSaveGeneralStatus(lobjStreamWriter);
				tcSaveMailStatus(lobjStreamWriter);
				tcSaveFtpStatus(lobjStreamWriter);
				tcSaveWebStatus(lobjStreamWriter);
				tcSaveExtTool(lobjStreamWriter);
				lbolResult	= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			finally
			{
				if(lobjStreamWriter!=null)
				{
					lobjStreamWriter.Flush();
					lobjStreamWriter.Close();
				}
			}
			return	lbolResult;
		}

		/// <summary>
		/// Writes "key = value" lines with a blank line after each block. The "[Recent]" block must
		/// end with that blank line, because the reader's scan stops at the first empty line after
		/// "[Recent]".
		/// </summary>
		private	bool		tcSaveGeneralStatus(StreamWriter tobjStreamWriter)
		{
			bool	lbolResult		= false;
			try
			{       
				tobjStreamWriter.WriteLine("[Mode]");
				// bool.ToString yields "True" or "False", which Convert.ToBoolean accepts when
				// reading back.
				tobjStreamWriter.WriteLine("OpenShortNote = "+this._GeneralStatus._IsShortNote.ToString());
				tobjStreamWriter.WriteLine("OpenMode = "+this._GeneralStatus._Mode.ToString());
				tobjStreamWriter.WriteLine("PageLength = "+this._GeneralStatus._MaxPageLength.ToString());
				tobjStreamWriter.WriteLine("NoHomePage = "+this._GeneralStatus._NoHomePage.ToString());
				tobjStreamWriter.WriteLine();

				tobjStreamWriter.WriteLine("[Blank]");
				tobjStreamWriter.WriteLine();
				
				// Each header stands alone on its line, so the reader's untrimmed comparison
				// matches it.
				tobjStreamWriter.WriteLine("[Default]");
				tobjStreamWriter.WriteLine("ProfileName = "+this._GeneralStatus._DefaultProfileName);
				tobjStreamWriter.WriteLine();

				tobjStreamWriter.WriteLine("[UserSelected]");
				tobjStreamWriter.WriteLine("ProfileName = "+		this._GeneralStatus._SelectedProfileName);
				tobjStreamWriter.WriteLine("OpenWith = "+			this._GeneralStatus._SelectedOpeningMode.ToString());
				tobjStreamWriter.WriteLine("SelectedPageNo = "+		this._GeneralStatus._SelectedPageNo.ToString());
				tobjStreamWriter.WriteLine();

				tobjStreamWriter.WriteLine("[LastVisited]");
				tobjStreamWriter.WriteLine("ProfileName = "+		this._GeneralStatus._LastVisitedProfileName);
				tobjStreamWriter.WriteLine("LastVisitedPage = "+	this._GeneralStatus._LastVisitedPageNo.ToString());

				tobjStreamWriter.WriteLine("IsMarkupActive = "+		this._GeneralStatus._IsMarkupActive.ToString());
				tobjStreamWriter.WriteLine("FullMarkupName = "+		this._GeneralStatus._FullMarkupName);
				tobjStreamWriter.WriteLine("MarkupName = "+			this._GeneralStatus._MarkupName);
				tobjStreamWriter.WriteLine("MarkupMode = "+			this._GeneralStatus._MarkupMode.ToString());

				tobjStreamWriter.WriteLine("IsShortNoteActive = "+	this._GeneralStatus._IsShortNoteActive.ToString());
				tobjStreamWriter.WriteLine("FullShortNoteName = "+	this._GeneralStatus._FullShortNoteName);
				tobjStreamWriter.WriteLine("ShortNoteName = "+		this._GeneralStatus._ShortNoteName);
							
				tobjStreamWriter.WriteLine("IsDRSActive = "+		this._GeneralStatus._IsDrsActive.ToString());
				tobjStreamWriter.WriteLine("FullDRSName = "+		this._GeneralStatus._FullDrsName);
				tobjStreamWriter.WriteLine("DRSName = "+			this._GeneralStatus._DrsName);
							
				tobjStreamWriter.WriteLine("IsQuizActive = "+		this._GeneralStatus._IsQuizActive.ToString());
				tobjStreamWriter.WriteLine("QuizName = "+			this._GeneralStatus._QuizName);

				tobjStreamWriter.WriteLine("IsTocOpen = "+			this._GeneralStatus._IsTocVisible.ToString());
				tobjStreamWriter.WriteLine();

				tobjStreamWriter.WriteLine("[Recent]");
				tobjStreamWriter.WriteLine("Profiles = "+		this._GeneralStatus._RecentProfiles);
				tobjStreamWriter.WriteLine();
				lbolResult	= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}
		
		private bool	tcSaveMailStatus(StreamWriter tobjStreamWriter)
		{
			bool	lbolResult		= false;
			try
			{            
				tobjStreamWriter.WriteLine("[Mail Server]");
				tobjStreamWriter.WriteLine("IpAddress = "+this._MailStatus._IpAddress);
				tobjStreamWriter.WriteLine("Port = "+this._MailStatus._PortNo.ToString());
				tobjStreamWriter.WriteLine("AccountName = "+this._MailStatus._AccountName);
				// The password is kept in the file only when Remember Password is checked.
				tobjStreamWriter.WriteLine("Password = "+(this._MailStatus._IsRemember ? this._MailStatus._PassWord : ""));
				tobjStreamWriter.WriteLine("RememberPassword = "+this._MailStatus._IsRemember.ToString());
				tobjStreamWriter.WriteLine("UserName = "+this._MailStatus._UserName);
				tobjStreamWriter.WriteLine("OrganizationName = "+this._MailStatus._OranizationName);      
				tobjStreamWriter.WriteLine("E-mailAddress = "+this._MailStatus._EmailAddress);      
				tobjStreamWriter.WriteLine("ReplyAddress = "+this._MailStatus._ReplyAddress);      
				tobjStreamWriter.WriteLine();
				lbolResult	= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}

		private bool	tcSaveFtpStatus(StreamWriter tobjStreamWriter)
		{
			bool	lbolResult		= false;
			try
			{      
				tobjStreamWriter.WriteLine("[FTP Server]");
				tobjStreamWriter.WriteLine("SiteLabel = "+this._FtpStatus._SiteLabel);
				tobjStreamWriter.WriteLine("HostType = "+this._FtpStatus._HostType.ToString());
				tobjStreamWriter.WriteLine("HostAddress = "+this._FtpStatus._HostAddress);
				tobjStreamWriter.WriteLine("RemoteDirectory = "+this._FtpStatus._RemoteDir);
				tobjStreamWriter.WriteLine("LocalDirectory = "+this._FtpStatus._LocalDir);
				tobjStreamWriter.WriteLine("AccountName = "+this._FtpStatus._AccountName);
				// Mirrors the mail section: the password is written only when RememberPassword is
				// true.
				tobjStreamWriter.WriteLine("Password = "+(this._FtpStatus._IsRemember ? this._FtpStatus._PassWord : ""));
				tobjStreamWriter.WriteLine("RememberPassword = "+this._FtpStatus._IsRemember.ToString());
				tobjStreamWriter.WriteLine("LoginType = "+this._FtpStatus._LoginType.ToString());
				tobjStreamWriter.WriteLine("TransferType = "+this._FtpStatus._TransferType.ToString());
				tobjStreamWriter.WriteLine();
				lbolResult	= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}

		private	bool	tcSaveWebStatus(StreamWriter tobjStreamWriter)
		{
			bool	lbolResult		= false;
			try
			{      
				tobjStreamWriter.WriteLine("[WebService]");
				tobjStreamWriter.WriteLine("BaseUrl = "+this._WebStatus._BaseUrl);
				tobjStreamWriter.WriteLine("Logged = "+this._WebStatus._IsLogged.ToString());
				tobjStreamWriter.WriteLine("UserName = "+this._WebStatus._UserName);
				// This password is written whatever the login flag says.
				tobjStreamWriter.WriteLine("Password = "+this._WebStatus._PassWord);
				tobjStreamWriter.WriteLine();
				lbolResult	= true;
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;
		}

		/// <summary>
		/// Returns false and writes only the header when no tool list was ever loaded.
		/// </summary>
		private bool	tcSaveExtTool(StreamWriter tobjStreamWriter)
		{
			bool	lbolResult		= false;
			try
			{
				tobjStreamWriter.WriteLine("[External Tool]");
				if(lobjExternalToolStatus!=null)
				{
					foreach(TcStoreExternalToolItem lobjExternalToolItem in lobjExternalToolStatus)
					{
						// Written as "Title=command,arguments" so that tcRetrieveExtToolStatus can
						// split it on '=' and ','.
						tobjStreamWriter.WriteLine(lobjExternalToolItem._ToolTitle+"="+lobjExternalToolItem._ToolCommand+","+lobjExternalToolItem._ToolArgum);
					}
					// This blank line ends the tool list for the reader's loop.
					tobjStreamWriter.WriteLine();
					lbolResult	= true;
				}
			}
			catch(Exception lobjException)
			{
				lbolResult	= false;
			}
			return	lbolResult;            
		}
		#endregion

		#region data members
		/// <summary>
		/// Scratch values shared by tcGetNextResult and tcRetrieveExtToolStatus; each holds only
		/// the line and split from the latest read.
		/// </summary>
		private string	    lstrTempResult	= null;
		private string[]	laryTempArray	= null;

		private char[]		larySymbol		= new char[]{'='};
		/// <summary>
		/// Separators for tool lines: '=' between title and command, ',' between command and
		/// arguments.
		/// </summary>
		private char[]		laryToolSymble	= new char[]{'=',','};
		#endregion		
	}
}
