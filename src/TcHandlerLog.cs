using System;
using System.IO;
using System.Windows.Forms;


namespace ALVAZA
{
	/// <summary>
	/// Class to handle User Log
	/// </summary>
	public class TcHandlerLog
	{
		// This is a singleton. 

		// Create 1 instance of myself and store it in my private member
	static TcHandlerLog lobjLoggerInstance   ;
		/// <summary>
		/// Stays false until the log file has been opened; every write, tracking and close call
		/// checks it first, so nothing is written before tcCreateLog succeeds or after it fails.
		/// </summary>
		bool lbolFileCreated;
		StreamWriter w;

		DateTime ldatetimeAppStart;
		DateTime ldatetimeAppStop;
		DateTime ldatetimeTrackStart;
		DateTime ldatetimeTrackStop;

		// Private member variables
		string lstrDateTime;
		string lstrAuthorName;
		string lstrAppName;
		string lstrLogId;
		string lstrLogDir;
		private FileStream lflstmLogStream;

		//Public method to get the interface.
		/// <summary>
		/// Method to Instantiate Instance and retrieve the variable.
		/// </summary>
		/// <returns></returns>
		public static TcHandlerLog Instance()
		{
			// If I don't have instance yet then create one.
			if ( lobjLoggerInstance == null ) 
				lobjLoggerInstance = new TcHandlerLog();

			// Now return the instance that I created.
			return lobjLoggerInstance;
		}


		/// <summary>
		/// Method for Logger to access for creation of log files
		/// </summary>
		/// <param name="tstrFileName">Name of the file to be saved</param>
		private void tcCreateLog(string tstrFileName)
		{
			// Only IOException is caught here; other failures from the path or file calls reach
			// the caller with lbolFileCreated still false.
			try
			{
				if(File.Exists(tstrFileName))
				{
					FileInfo lobjFileInfo = new FileInfo(tstrFileName);
					// File.Move throws if the destination already exists, so any older backup is
					// deleted first. Only one previous log is kept, as "<name>.bak".
					if(File.Exists(lobjFileInfo.DirectoryName + "\\" + lobjFileInfo.Name + ".bak"))
						File.Delete(lobjFileInfo.DirectoryName + "\\" + lobjFileInfo.Name + ".bak");
					File.Move(tstrFileName, lobjFileInfo.DirectoryName + "\\" + lobjFileInfo.Name + ".bak");
				}
				
				_FileStream=File.Create(tstrFileName);
				w = new StreamWriter (_FileStream);
				// Each line is flushed as it is written, so the log stays readable on disk even if
				// the application ends without tcCloseLog.
				w.AutoFlush = true;
				lbolFileCreated = true;
				// Start time is taken once the file exists; tcCloseLog measures the session from
				// this value.
				ldatetimeAppStart = System.DateTime.Now;
				tcInitiateLog();
			}
			catch(IOException lobjExpception)
			{
				// A failure is reported to the user but not rethrown. The application keeps
				// running with logging switched off.
				MessageBox.Show( lobjExpception.Message,
					"Adaptive Viewer",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				lbolFileCreated = false;
			}
		}


		/// <summary>
		/// Initiate the log file
		/// </summary>
		private void tcInitiateLog()
		{
			// Application, author and profile names must be set through their properties before
			// tcCreateLog, or these header lines are written with empty values.
			this.tcLog("User Tracking System");
			this.tcLog("Name of the Application: "+ lstrAppName);
			this.tcLog("Name of the Author: "+ lstrAuthorName);
			this.tcLog("Name of the Profile: "+ lstrLogId);
			this.tcLog("Application Start Time: "+ldatetimeAppStart);
		}
		/// <summary>
		/// Method to create log files
		/// </summary>
		public void tcCreateLog(string tstrDirectory,string tstrFileName)
		{			
			// CreateDirectory does nothing if the folder already exists. The file path is built
			// relative to the current working directory, for example ".\UserLog\Data.log".
			Directory.CreateDirectory(tstrDirectory);
			this.tcCreateLog( "."+"\\" + tstrDirectory + "\\" +tstrFileName);
		}

		/// <summary>
		/// Method to create log files
		/// </summary>
		public void tcCreateLog()
		{
			this.tcCreateLog( "UserLog","Data.log");
		}

		/// <summary>
		/// Method to close log files
		/// </summary>
		public void tcCloseLog()
		{
			if( lbolFileCreated == true )
			{
				ldatetimeAppStop = System.DateTime.Now;
				this.tcLog("Application closing time: "+ldatetimeAppStop);
				// tcCalculatedGab already ends in a space, so the text reads like "The user worked
				// with the Application for 12 Minutes Period of time".
				this.tcLog("The user worked with the Application for "+ this.tcCalculatedGab(ldatetimeAppStop,ldatetimeAppStart) +"Period of time");
				// Closing the writer also closes the underlying file stream.
				w.Close();
			} 
		}

		/// <summary>
		/// Method to write to log file
		/// </summary>
		/// <param name="tstrLogString">string to write to log file</param>
		/// /// <param name="tintTypeId">type of log</param>
		/// <remarks>Type: 1.Start Page  2.Concept Page 3.Example Page</remarks>
		public void tcLog(string tstrLogString, int tintTypeId)
		{
			if(this.lbolFileCreated == true)
			{
				// No case writes anything, so this overload produces no log output whatever the
				// type id.
				switch(tintTypeId)
				{
					case 1:
						break;
					case 2:
						break;
					case 3:
						break;
					
				} // End switch
			} // End if
		}

		/// <summary>
		/// Method to write string
		/// </summary>
		/// <param name="tstrLogString">string to write to log file</param>
		public void tcLog(string tstrLogString)
		{
			if(this.lbolFileCreated == true)
				w.WriteLine( tstrLogString);
		}

		/// <summary>
		///  Method To Log, Process The Time.
		/// </summary>
		public void tcStartTracking()
		{
			// Only the latest start is kept, so nested or overlapping tracking intervals are not
			// supported.
			if(this.lbolFileCreated == true)
				ldatetimeTrackStart = System.DateTime.Now;
		}

		/// <summary>
		/// Method To Log, Process The Time again.
		/// </summary>
		public void tcStopTracking()
		{
			if(this.lbolFileCreated == true)
			{
				ldatetimeTrackStop =  System.DateTime.Now;
				this.tcLog("This process continued for "+ tcCalculatedGab(ldatetimeTrackStop,ldatetimeTrackStart) +"of period.");
			}
			else
			{
				tcLog("Error Timing the process.");
			}

		}

		/// <summary>
		/// Method to calculate the time track.
		/// </summary>
		/// <param name="TimeEnd">Here, End Value, Pass to parameter </param>
		/// <param name="TimeStr">Here, Start Value, Pass to Parameter.</param>
		/// <returns></returns>
		private string tcCalculatedGab (DateTime TimeEnd,DateTime TimeStr) 
		{
			// Variable for process calculation.
			int intMinCalc;
			string strDiffCalculated ;
			// Calculations.
			intMinCalc =  (int)(TimeEnd - TimeStr).TotalMinutes;
			// String Passed.
			strDiffCalculated = intMinCalc.ToString() + " Minutes " ;
			// Return the value;
			return strDiffCalculated;
		}

		/// <summary>
		/// Property for the DateTime
		/// </summary>
		public string _DateTime
		{
			set
			{
				lstrDateTime = value;
			}
		}

		/// <summary>
		/// Property for the Author's name
		/// </summary>
		public string _AuthorName
		{
			set
			{
				lstrAuthorName = value;
			}
		}

		/// <summary>
		/// Property for the Application Name of the log
		/// </summary>
		public string _ApplicationName
		{
			set
			{
				lstrAppName = value;
			}
		}

		/// <summary>
		/// Property for the Log's Identifier
		/// </summary>
		public string _LogIdentifier
		{
			set
			{
				lstrLogId = value;
			}
		}

		/// <summary>
		/// Property for the Log Directory Path
		/// </summary>
		public string _LogDirPath
		{
			set
			{  
				lstrLogDir = value;
			}
		}

		/// <summary>
		/// Property for the File Stream of the log
		/// </summary>
		private FileStream _FileStream
		{
			get
			{
				return lflstmLogStream;
			}
			set
			{
				lflstmLogStream = value;
			}
		}
	}
}
