/*
 * Manages short notes through one shared handler instance. Plain notes are stored as RTF files,
 * and "books" as XML files that hold the rich-text page plus ink pages with embedded images.
 * Callers hand over the rich text box and ink pad through tcSetReference, or pass the box to the
 * retrieve methods, and then open, save or create notes. The handler tracks the current file name
 * and path, whether a note is active, whether unsaved changes exist, and the last error code.
 * Saving and closing report the note's open state to the operation manager, and the short-notes
 * directory comes from the profile handler.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Drawing;
using System.Drawing.Imaging;

using ICSharpCode.SharpZipLib.Zip;

using ALVAZA.Sources_STORES;
using ALVAZA.Interfaces_CONTROLS;

namespace ALVAZA
{
	public class TcHandlerShortNotes
	{
		
		#region Constants
		private const int ERROR_NONE=0;
		private const int ERROR_RETRIEVE=1;
		private const int ERROR_FILENOT_EXIST=2;
		private const int ERROR_SAVING_NOTES=3;
		#endregion
		
		#region Variables
		private int			lintErrorCode;
		
		private static	TcHandlerShortNotes		lobjHandlerShortNotesInstance	= null;
		private RichTextBoxEx					lobjNotePad;
		private TcInkPad						lobjInkPad;
		
		private bool		lbolActive;
		private string		lstrDirPathShortNotes;
		private	string		lstrCurrentFileName;
		private string		lstrCurrentFilePath;
		private bool		lbolIsSaveNeeded;
		#endregion

		#region Static methods
		/// <summary>
		/// Creates the instance lazily on the first call, so every caller shares the same fields.
		/// </summary>
		public static TcHandlerShortNotes Instance()
		{
			if(lobjHandlerShortNotesInstance==null)
			{
				lobjHandlerShortNotesInstance	=	new TcHandlerShortNotes();
			}
			return lobjHandlerShortNotesInstance;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Reads a book written by tcSaveBook. The RTF text is restored only when exactly one
		/// TextPage element exists, and the ink pad receives every Page element found anywhere in
		/// the document. Both controls must have been supplied by tcSetReference first.
		/// </summary>
		public void tcOpenBook(string tstrFilePath,string tstrFileName)
		{
			XmlDocument				objDoc			= new XmlDocument();
			objDoc.Load(tstrFilePath);

			if(objDoc!=null)
			{
				XmlNodeList objTextNodeList	= objDoc.GetElementsByTagName("TextPage");
				XmlNodeList objInkNodeList	= objDoc.GetElementsByTagName("Page");
				if(objTextNodeList.Count==1)
				{
					lobjNotePad.Rtf = objTextNodeList[0].InnerText;
				}
				if(objInkNodeList.Count!=0)
				{
					lobjInkPad.tcOpenFile(objInkNodeList);
				}
				lstrCurrentFileName	= tstrFileName;
				lstrCurrentFilePath	= tstrFilePath;
			}
		}

		public void tcSetReference(RichTextBoxEx tobjNote,TcInkPad tobjInk)
		{
			lobjInkPad	= tobjInk;
			lobjNotePad	= tobjNote;
		}

		public bool tcHaveNotes()
		{
			string[] laryFileList	= Directory.GetFiles(lstrDirPathShortNotes);
			if(laryFileList.Length> 0)
				return	true;
			return false;
		}

		public void tcSaveBook(string lstrFilePath)
		{
			if(!Directory.Exists(TcHandlerProfile.Instance()._DirPathShortNotes))
				Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathShortNotes);

			// Asks the ink pad to write its page data to its buffer before _InkPadPages is walked,
			// so the pages saved are whatever that collection holds after this call.
			lobjInkPad.tcWritePageDataToBuffer();

			// The layout written is SerializedData, then TextPage, then InkPages. Each Page
			// carries an id attribute and holds an Ink element and Image elements with id, X and Y
			// attributes.
			XmlTextWriter objTextWrite	=	new XmlTextWriter(lstrFilePath,Encoding.UTF8);
			objTextWrite.WriteStartDocument();


			objTextWrite.WriteStartElement("SerializedData");
			objTextWrite.WriteElementString("TextPage",lobjNotePad.Rtf);

			if(lobjInkPad._InkPadPages!=null)
			{
				objTextWrite.WriteStartElement("InkPages");
				foreach(TcInkPage objInkPage in lobjInkPad._InkPadPages)
				{
					objTextWrite.WriteStartElement("Page");
					objTextWrite.WriteAttributeString("id",objInkPage._PageNo.ToString());

					objTextWrite.WriteElementString("Ink",objInkPage._InkData);


					foreach(TcInkImage objInkImage in objInkPage._ImageData)
					{
						objTextWrite.WriteStartElement("Image");
						objTextWrite.WriteAttributeString("id",objInkImage._ImageId.ToString());
						objTextWrite.WriteAttributeString("X",objInkImage._X.ToString());
						objTextWrite.WriteAttributeString("Y",objInkImage._Y.ToString());
						// Each image is encoded as BMP bytes and then as base64, so the binary
						// data fits in the element's text.
						MemoryStream mtemp=new MemoryStream();
						objInkImage._Image.Save(mtemp,ImageFormat.Bmp);
						byte[] barrayData = mtemp.ToArray();	
						string base64Data= Convert.ToBase64String(barrayData);
						mtemp.Close();
						objTextWrite.WriteString(base64Data);	
						objTextWrite.WriteEndElement();
					}
					objTextWrite.WriteEndElement();
				}
				objTextWrite.WriteEndElement();
			}
			
			// WriteEndDocument also closes the still-open SerializedData root element.
			objTextWrite.WriteEndDocument();
			objTextWrite.Close();
		}

		public void tcCloseMe()
		{
			lbolActive				= false;
			lintErrorCode			= ERROR_NONE;
			// After this, tcHaveNotes, tcRetrieveNotes and tcSaveNotes build their paths from an
			// empty string until tcCreateNewNote or the setter supplies a directory again.
			lstrDirPathShortNotes	= "";
			lbolIsSaveNeeded		= false;
		}

		public bool tcRetrieveNotes(RichTextBoxEx trtfShortNotes)
		{
			lstrCurrentFileName	= "Default";
			// The path is built by plain concatenation, so the directory must end with a
			// separator.
			string	lstrPath	= lstrDirPathShortNotes+"Default.rtf";
			// A missing default file is created from the box's current contents, so the load below
			// has a file to read.
			if(!File.Exists(lstrPath))
				trtfShortNotes.SaveFile(lstrPath);
			return	tcRetrieveNotes(trtfShortNotes,lstrPath);
		}
		
		public bool tcRetrieveNotes(RichTextBoxEx trtfShortNotes, string tstrFilePath)
		{
			lintErrorCode			= ERROR_NONE;
			lstrCurrentFilePath		= tstrFilePath;

			// The name is the text between the last backslash and the last dot. For example,
			// "C:\Notes\Default.rtf" gives "Default"; with no backslash the start is 0. The path
			// needs a dot after its last backslash.
			int		lintPos			= tstrFilePath.LastIndexOf('\\')+1;
			lstrCurrentFileName		= tstrFilePath.Substring(lintPos,tstrFilePath.LastIndexOf('.')-lintPos);
			// This box becomes the notepad used by tcLoadNote and later by tcOpenBook.
			lobjNotePad				= trtfShortNotes;
			
			if(!tcLoadNote())
			{
				lbolActive = false;
				return false;
			}
			else
			{
				lbolActive = true;
				return true;
			}
		}

		/// <summary>
		/// Any exception while loading yields false and leaves the save flag unchanged.
		/// </summary>
		private bool tcLoadNote()
		{
			try
			{
				lobjNotePad.LoadFile(lstrCurrentFilePath);
				lbolIsSaveNeeded	= false;
				return true;
			}
			catch(Exception objEx)
			{
				return false;
			}
		}

		public void	tcSaveNotes(RichTextBoxEx trtfShortNotes)
		{
			string	lstrShortNoteFilePath;
			// Notes named "Untitled" by tcCreateNewNote are saved to Default.rtf instead of their
			// .xml path.
			if(Instance()._CurrentFileName!="Untitled")
				lstrShortNoteFilePath	= Instance()._CurrentFilePath;
			else
				lstrShortNoteFilePath	= lstrDirPathShortNotes+"Default.rtf";
			tcSaveNotes(trtfShortNotes,lstrShortNoteFilePath);
		}

		public void tcSaveNotes(RichTextBoxEx trtfShortNotes, string tstrFilePath)
		{
			try
			{
				// Ensures the profile's directory exists, whatever folder tstrFilePath points to.
				if(!Directory.Exists(TcHandlerProfile.Instance()._DirPathShortNotes))
					Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathShortNotes);

				trtfShortNotes.SaveFile(tstrFilePath);
				TcManagerOperation.Instance().tcInformShortNoteOpen(true);
			}
			catch(IOException objEx)
			{
				lintErrorCode		= ERROR_SAVING_NOTES;
				return;
			}
		}

		public void	tcSaveCurrentNote(RichTextBoxEx trtfShortNotes)
		{
			
			// The extension check ignores case, so ".XML" is also saved as a book with ink pages;
			// any other path gets RTF only.
			if(_CurrentFilePath.ToLower().EndsWith(".xml"))
				tcSaveBook(_CurrentFilePath);
			else
				trtfShortNotes.SaveFile(_CurrentFilePath);
		}

		public void tcCloseCurrentNote(RichTextBoxEx trtfShortNotes)
		{
			if(lbolIsSaveNeeded)
			{
				// Cancel returns before the manager is told the note closed, so the note stays
				// open. No discards the changes by clearing the flag.
				DialogResult objResult=DialogResult.None;
				objResult	= MessageBox.Show("Do you want to save the changes to the Short Note before close?","Adaptive Viewer",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Warning);
				
				if(objResult==DialogResult.Yes)
				{
					tcSaveCurrentNote(trtfShortNotes);
				}
				else if(objResult==DialogResult.Cancel)
				{
					return;
				}
				else
				{
					lbolIsSaveNeeded	= false;
				}
			}
			TcManagerOperation.Instance().tcInformShortNoteOpen(false);
		}

		public void tcCreateNewNote(RichTextBoxEx trtfShortNotes,TcInkPad tobjInkPad)
		{
			// For a profile directory "C:\Notes\", the path becomes "C:\Notes\Untitled.xml". The
			// ink pad is closed without saving, and the rich text box is left as it is.
			lstrCurrentFileName		= "Untitled";
			lstrDirPathShortNotes	= TcHandlerProfile.Instance()._DirPathShortNotes;
			lstrCurrentFilePath		= TcHandlerProfile.Instance()._DirPathShortNotes+lstrCurrentFileName+".xml";
			lbolActive				= true;
			tobjInkPad.tcCloseFileWOSaving();
			return;
		}

		public string tcGetError()
		{
			// Any unknown code yields an empty string.
			switch(lintErrorCode)
			{
				case ERROR_NONE:
					return "Successfully Done";
				case ERROR_RETRIEVE:
					return "Error, Loading Short Note";
				case ERROR_FILENOT_EXIST:
					return "Error, Requested Short Note file not found";
				case ERROR_SAVING_NOTES:
					return "Error, Saing Short Note File";
				default:
					return "";
			}
		}
		#endregion

		#region Access methods
		public bool _Active
		{
			get
			{
				return lbolActive;
			}
			set
			{
				lbolActive		= value;
			}
		}

		public string _DirPathShortNotes
		{
			get
			{
				return lstrDirPathShortNotes;
			}
			set
			{
				lstrDirPathShortNotes	= value;
			}
		}

		public string _CurrentFileName
		{
			get
			{
				return lstrCurrentFileName;
			}
			set
			{
				lstrCurrentFileName		= value;
			}
		}
		
		public string	_CurrentFilePath
		{
			get
			{
				return lstrCurrentFilePath;
			}
			set
			{
				lstrCurrentFilePath		= value;
			}
		}

		/// <summary>
		/// Nothing in this class sets the flag to true; it is raised only through this setter.
		/// </summary>
		public bool		_IsSaveNeeded
		{
			get
			{
				return	lbolIsSaveNeeded;
			}
			set
			{
				lbolIsSaveNeeded	= value;
			}
		}
		#endregion
	}
}
