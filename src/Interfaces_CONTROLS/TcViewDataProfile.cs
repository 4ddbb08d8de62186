/*
 * Shows a profile's details in three stacked list boxes (profile, master book, publisher) under
 * orchid headings, filled from a Profile.xml file. tcUpdateData turns a profile name into a
 * relative path and hands it to tcSetProfileData, which walks the XML once with a forward-only
 * reader and overwrites fixed list rows by element name. Along the way it records the publisher
 * URL and logo image path, which the read-only properties expose, and appends availability
 * sentences for the ABDirPath elements to a shared string that tcUpdateData returns on success.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace ALVAZA.Interfaces_CONTROLS
{
	/// <summary>
	/// Summary description for TcViewDataProfile.
	/// </summary>
	public class TcViewDataProfile : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private System.Windows.Forms.Label lblBookInfo;
		private System.Windows.Forms.Label llblProfileHeading;
		private System.Windows.Forms.ListBox lllstMasterBook;
		private System.Windows.Forms.ListBox llstPublisher;
		private System.Windows.Forms.Label llblPublisher;
		private System.Windows.Forms.ListBox llstProfile;
		/// <summary>
		/// Availability sentences, one newline-terminated line per ABDirPath element read;
		/// tcUpdateData returns this text.
		/// </summary>
		private string lstrGeneral;
		/// <summary>
		/// Text of the PublisherWebUrl element; unlike the other two strings it is not set in the
		/// constructor, so it stays null until a file containing that element is read.
		/// </summary>
		private string lstrFilePublisherURL;
		private string lstrFilePublisherLogoImage;

		/// <summary>
		/// Constructor
		/// </summary>
		public TcViewDataProfile()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			lstrGeneral = "";
			lstrFilePublisherLogoImage = "";
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblBookInfo = new System.Windows.Forms.Label();
			this.llblProfileHeading = new System.Windows.Forms.Label();
			this.llstProfile = new System.Windows.Forms.ListBox();
			this.lllstMasterBook = new System.Windows.Forms.ListBox();
			this.llstPublisher = new System.Windows.Forms.ListBox();
			this.llblPublisher = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblBookInfo
			// 
			this.lblBookInfo.BackColor = System.Drawing.Color.Orchid;
			this.lblBookInfo.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBookInfo.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBookInfo.Name = "lblBookInfo";
			this.lblBookInfo.Size = new System.Drawing.Size(568, 32);
			this.lblBookInfo.TabIndex = 8;
			this.lblBookInfo.Text = "Profile";
			this.lblBookInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// llblProfileHeading
			// 
			this.llblProfileHeading.BackColor = System.Drawing.Color.Orchid;
			this.llblProfileHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblProfileHeading.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblProfileHeading.Location = new System.Drawing.Point(0, 136);
			this.llblProfileHeading.Name = "llblProfileHeading";
			this.llblProfileHeading.Size = new System.Drawing.Size(568, 20);
			this.llblProfileHeading.TabIndex = 7;
			this.llblProfileHeading.Text = "Master Book";
			// 
			// llstProfile
			// 
			this.llstProfile.BackColor = System.Drawing.SystemColors.Info;
			this.llstProfile.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llstProfile.Dock = System.Windows.Forms.DockStyle.Top;
			this.llstProfile.Items.AddRange(new object[] {
															 "Profile ID:",
															 "Profile Online Status:",
															 "Profile Name:",
															 "Profile Author:",
															 "Profile Created Date:",
															 "Profile Last Updated Date:",
															 "Profile Note:"});
			this.llstProfile.Location = new System.Drawing.Point(0, 32);
			this.llstProfile.Name = "llstProfile";
			this.llstProfile.Size = new System.Drawing.Size(568, 104);
			this.llstProfile.TabIndex = 14;
			// 
			// lllstMasterBook
			// 
			this.lllstMasterBook.BackColor = System.Drawing.SystemColors.Info;
			this.lllstMasterBook.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lllstMasterBook.Dock = System.Windows.Forms.DockStyle.Top;
			this.lllstMasterBook.Items.AddRange(new object[] {
																 "Master Book ID:",
																 "Book Information ID:",
																 "Book Category:",
																 "Book Title:",
																 "Book Author:",
																 "Book Author Company:"});
			this.lllstMasterBook.Location = new System.Drawing.Point(0, 156);
			this.lllstMasterBook.Name = "lllstMasterBook";
			this.lllstMasterBook.Size = new System.Drawing.Size(568, 91);
			this.lllstMasterBook.TabIndex = 15;
			// 
			// llstPublisher
			// 
			this.llstPublisher.BackColor = System.Drawing.SystemColors.Info;
			this.llstPublisher.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.llstPublisher.Dock = System.Windows.Forms.DockStyle.Top;
			this.llstPublisher.Items.AddRange(new object[] {
															   "Publisher ID:",
															   "Publisher Name:",
															   "Publisher Address:",
															   "Publisher Web Site:",
															   "Publisher ISBN:",
															   "Publisher's Copyright Note:"});
			this.llstPublisher.Location = new System.Drawing.Point(0, 267);
			this.llstPublisher.Name = "llstPublisher";
			this.llstPublisher.Size = new System.Drawing.Size(568, 91);
			this.llstPublisher.TabIndex = 17;
			// 
			// llblPublisher
			// 
			this.llblPublisher.BackColor = System.Drawing.Color.Orchid;
			this.llblPublisher.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblPublisher.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblPublisher.Location = new System.Drawing.Point(0, 247);
			this.llblPublisher.Name = "llblPublisher";
			this.llblPublisher.Size = new System.Drawing.Size(568, 20);
			this.llblPublisher.TabIndex = 16;
			this.llblPublisher.Text = "Publisher";
			// 
			// TcViewDataProfile
			// 
			this.Controls.Add(this.llstPublisher);
			this.Controls.Add(this.llblPublisher);
			this.Controls.Add(this.lllstMasterBook);
			this.Controls.Add(this.llblProfileHeading);
			this.Controls.Add(this.llstProfile);
			this.Controls.Add(this.lblBookInfo);
			this.Name = "TcViewDataProfile";
			this.Size = new System.Drawing.Size(568, 344);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// For profile name "Demo" the path is .\Demo\Profile.xml, resolved against the process's
		/// current directory; on a read failure the caller gets an empty string rather than the
		/// partly built text.
		/// </summary>
		public string tcUpdateData(string tstrProfileName)
		{
			if( tcSetProfileData(".\\"+tstrProfileName+"\\Profile.xml") )
				return lstrGeneral;
			else
				return "";
		}

		private bool tcSetProfileData(string tstrFileName)
		{
			XmlTextReader l_tcrXMLReader = null;
			// Any exception, such as a missing file or malformed XML, lands in the catch and
			// yields false; list rows already overwritten before the error keep their new values.
			try
			{
				l_tcrXMLReader = new XmlTextReader(tstrFileName);
				// A null resolver stops the reader from fetching external DTDs or entities that
				// the file refers to.
				l_tcrXMLReader.XmlResolver = null;
				l_tcrXMLReader.WhitespaceHandling = WhitespaceHandling.None;
				while( l_tcrXMLReader.Read() )
				{
					// Only start tags are matched; ReadString below consumes an element's text, so
					// the loop carries on from the node after it.
					if( l_tcrXMLReader.NodeType == XmlNodeType.Element)
					{
						string l_XMLKey = l_tcrXMLReader.Name;

						// The indexes written below match the placeholder rows added in
						// InitializeComponent (7 profile, 6 master book, 6 publisher); setting
						// Items[i] replaces that row, so a file without an element leaves its
						// placeholder label, and unknown elements are ignored.
						switch (l_XMLKey)
						{
							case "Profile": //Profile - settings
								// The comparison is exact and case-sensitive: only online="false"
								// counts as offline, while a missing attribute (null) or "False"
								// shows as online.
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									llstProfile.Items[1] = "Profile is Offline";
								else
									llstProfile.Items[1] = "Profile is Online";
								llstProfile.Items[0] = "Profile ID: "+l_tcrXMLReader.GetAttribute( "id" );
								break;
							case "ProfileName":
								llstProfile.Items[2] = "Profile Name: "+l_tcrXMLReader.ReadString();
								break;
							case "ProfileAuthor":
								llstProfile.Items[3] = "Profile Author: "+l_tcrXMLReader.ReadString();
								break;
							case "ProfileCreatedDate":
								llstProfile.Items[4] = "Profile Created Date: "+l_tcrXMLReader.ReadString();
								break;
							case "ProfileLastUpdatedDate":
								llstProfile.Items[5] = "Profile Last Updated Date: "+l_tcrXMLReader.ReadString();
								break;
							case "ProfileNote":
								llstProfile.Items[6] = "Profile Note: "+l_tcrXMLReader.ReadString();
								break;
							case "MasterBook": //MasterBook - settings
								lllstMasterBook.Items[0] = "Master Book ID: "+l_tcrXMLReader.GetAttribute("id");
								break;
							case "BookInfo": //BookInfo -settings
								lllstMasterBook.Items[1] = "Book Info ID: "+l_tcrXMLReader.GetAttribute("id");
								break;
							case "BookCategory":
								lllstMasterBook.Items[2] = "Book Category: "+l_tcrXMLReader.ReadString();
								break;
							case "BookTitle":
								lllstMasterBook.Items[3] = "Master Book Name: "+l_tcrXMLReader.ReadString();
								break;
							case "BookAuthorName":
								lllstMasterBook.Items[4] = "Author Name: "+l_tcrXMLReader.ReadString();
								break;
							case "BookAuthorCompany":
								lllstMasterBook.Items[5] = "Book Author Company: "+l_tcrXMLReader.ReadString();
								break;
							case "PublisherName":
								llstPublisher.Items[1] = "Publisher Name: "+l_tcrXMLReader.ReadString();
								break;
							case "PublisherAddress":
								llstPublisher.Items[2] = "Publisher Address: "+l_tcrXMLReader.ReadString();
								break;
							case "PublisherWebUrl":
								// Kept in a field so _PublisherURL can return the bare URL without
								// the display prefix.
								lstrFilePublisherURL = l_tcrXMLReader.ReadString();
								llstPublisher.Items[3] = "Publisher URL: "+lstrFilePublisherURL;
								break;
							case "PublisherISBN":
								llstPublisher.Items[4] = "Publisher ISBN: "+l_tcrXMLReader.ReadString();
								break;
							case "PublisherLogoImage":
								// The logo path is not shown in any list; it is only available
								// through _LogoImagePath.
								lstrFilePublisherLogoImage = l_tcrXMLReader.ReadString();
								break;
							case "PublisherCopyright":
								llstPublisher.Items[5] = "Publisher's Copyright: "+l_tcrXMLReader.ReadString();
								break;
							case "ABDirPathContent":
								// Each ABDirPath element appends one line in document order, so a
								// file with all six adds six lines; the online test works as for
								// Profile above.
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									lstrGeneral = lstrGeneral+"The Content is Offline available for saving and retrieving\n";
								else
									lstrGeneral = lstrGeneral+"The Content is Online available for saving and retrieving \n";
								break;
							case "ABDirPathSupplements":
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									lstrGeneral = lstrGeneral+"The Supplement is Offline available for saving and retrieving \n";
								else
									lstrGeneral = lstrGeneral+"The Supplement is Online available for saving and retrieving \n";
								break;
							case "ABDirPathMarkup":
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									lstrGeneral = lstrGeneral+"The Markup is Offline available for saving and retrieving \n";
								else
									lstrGeneral = lstrGeneral+"The Makrup is Online available for saving and retrieving \n";
								break;
							case "ABDirPathBookMark":
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									lstrGeneral = lstrGeneral+"The Book Mark is Offline available for saving and retrieving \n";
								else
									lstrGeneral = lstrGeneral+"The Book Mark is Online available for saving and retrieving \n";
								break;
							case "ABDirPathProfileXml":
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									lstrGeneral = lstrGeneral+"The Book Mark is Offline available for saving and retrieving \n";
								else
									lstrGeneral = lstrGeneral+"The Book Mark is Online available for saving and retrieving \n";
								break;
							case "ABDirPathDRS":
								if( l_tcrXMLReader.GetAttribute( "online") == "false" )
									lstrGeneral = lstrGeneral+"The DRS is Offline available for saving and retrieving \n";
								else
									lstrGeneral = lstrGeneral+"The DRS is Online available for saving and retrieving \n";
								break;
						}
					}
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				// Runs on success and failure alike, releasing the file before the method returns.
				if( l_tcrXMLReader!=null )
					l_tcrXMLReader.Close();
			}
			return true;
		}
		//Publisher URL
		public string _PublisherURL
		{
			get{ return lstrFilePublisherURL;}
		}

		//LogoImagePath
		public string _LogoImagePath
		{
			get{ return lstrFilePublisherLogoImage; }
		}
	}
}
