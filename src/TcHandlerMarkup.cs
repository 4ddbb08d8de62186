/*
 * Holds the markup session in static fields, so this class and the TcHandlerAnnotater subclass
 * read the same name, path, flags and four per-page arrays. tcSave writes highlights, annotations
 * and resources into one XML file by calling each handler's writer. tcRetrieve reloads them only
 * if the file's profile name and id match the current profile. The close methods clear each
 * category's data, reset the session fields and then navigate. The page queries report which pages
 * hold markup of any category.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using mshtml;
using System.IO;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcHandlerMarkup.
	/// </summary>
	/// 
	public class TcHandlerMarkup 
	{
		
		public TcHandlerMarkup()
		{
			
		}


		
		////////////////
		/// METHODS ////
		////////////////

		public void tcCloseMe(int tintPage)
		{
			
			// Data is cleared and state reset before tcGotoPage, so the target page is loaded with
			// the markup already closed.
			TcHandlerAnnotater.Instance().tcInitAnnotationData();
			TcHandlerResLinker.Instance().tcInitResourceData();
			TcHandlerHighlight.Instance().tcInitHighlightData();

			tcUpdateDataForClose();

			//inform Operation manager - markup is now closed
			TcManagerOperation.Instance().tcInformMarkupOpen(false);

			//dir of the markup
			TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml = "";
			TcHandlerAnnotater.Instance()._DirectoryOfMarkup = "";

			//active or not
			TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = false;

			//go to start page
			TcManagerNavigation.Instance().tcGotoPage(tintPage);
		}

		/// <summary>
		/// Allocates one slot per page for each category, where slot i is page i+1.
		/// TcHandlerAnnotater.Instance() reallocates the annotation array on its first call.
		/// </summary>
		public void InitMe()
		{
			//arrays that will hold the markup data of pages
			larBookResFile = new object[TcHandlerProfile.Instance()._TotalPages];
			larBookResLink = new object[TcHandlerProfile.Instance()._TotalPages];
			larBookAnnotation = new object[TcHandlerProfile.Instance()._TotalPages];
			larBookHighlight = new object[TcHandlerProfile.Instance()._TotalPages];
		}

		/// <summary>
		/// Unlike tcCloseMe, this keeps the markup file path and directory and leaves the status's
		/// _IsMarkupActive unchanged.
		/// </summary>
		public void tcCloseMeForClose_Opening(int tintPage)
		{
			
			TcHandlerAnnotater.Instance().tcInitAnnotationData();
			TcHandlerResLinker.Instance().tcInitResourceData();
			TcHandlerHighlight.Instance().tcInitHighlightData();

			tcUpdateDataForClose();

			//inform Operation manager - markup is now closed
			TcManagerOperation.Instance().tcInformMarkupOpen(false);

			//go to start page
			TcManagerNavigation.Instance().tcGotoPage(tintPage);
		}

		/// <summary>
		/// The id is built from the current time. The dialog is expected to move _MarkupMode away
		/// from "New" on confirmation; if it stays "New", that is treated as a cancel and false is
		/// returned.
		/// </summary>
		private bool tcSetMarkupData()
		{
			//calculate the markup id
			lstrMarkupID = DateTime.Now.ToString("ddMMyyyyHHmmsstt");

			//get the MarkupName / Author name from the user
			TcNewMarkupDlg dlgNewMarkup = new TcNewMarkupDlg();
			dlgNewMarkup.ShowDialog();

			//done
			if(_MarkupMode!="New")
			{
				lbolSaveNeeded = true;

				//turn on all categories
				lbolAnnot = true;
				lbolHighlight = true;
				lbolResLink = true;

				return true;
			}
			else
			{
				return false;
			}


		}

		/// <summary>
		/// Status becomes "Close", which tcGetMarkupPages and the next/previous queries treat as
		/// having no markup.
		/// </summary>
		private void tcUpdateDataForClose()
		{
			//name of the markup
			lstrName = "";

			//save is needed?
			lbolSaveNeeded = false;

			//can the markup be edited?
			lbolEditable = false;

			//annotation status
			lbolAnnot = false;
			lbolHighlight = false;

			//resource link status
			lbolResLink= false;

			lstrStatus = "Close";

			lstrAuthor = "";
			lstrMarkupID = "";
			lstrDir = "";
			lstrProfile = "";
			lbolActive = false;
		}

		/// <summary>
		/// A new markup first needs tcSetMarkupData to succeed. If nothing changed, only the
		/// interface is switched to saved and false is returned. Any failure while writing shows an
		/// error box and also returns false.
		/// </summary>
		public bool tcSave()
		{
			
			//if markup is new... then don't save untill user has clicked no the "Save" Dlg.. if user clicked cancel.. return
			if(lstrStatus=="New" && tcSetMarkupData()==false)
			{
				return false;
			}





			bool lbolDone = false;
			if(lbolSaveNeeded)
			{
				XmlTextWriter tw;
					
					
				string lstrXmlPath = "";
				
				lstrXmlPath = lstrFullPath;
				
				try
				{
					
					
					
					tw = new XmlTextWriter(lstrXmlPath, null);
					tw.Formatting = Formatting.Indented;
			
					tw.WriteStartDocument();
				
					// The stylesheet instruction is written raw right after the XML declaration,
					// with an href relative to the markup file.
					tw.WriteRaw("<?xml-stylesheet type=\"text/xsl\" href=\"..\\..\\..\\Config\\Markup.xsl\"?>" );
				
				
					//opening Markup element
					tw.WriteStartElement("Markup");
			
					tw.WriteAttributeString("MarkupId",lstrMarkupID);
					tw.WriteAttributeString("AuthorName",lstrAuthor);
					tw.WriteAttributeString("CurrentMarkupName",lstrName);
					tw.WriteAttributeString("Editable",lbolEditable.ToString());
					tw.WriteAttributeString("CompatibleProfileName",TcHandlerProfile.Instance()._ProfileName);
					// Profile name and id are stored so tcRetrieve can refuse a markup made for
					// another profile.
					tw.WriteAttributeString("CompatibleProfileId",TcHandlerProfile.Instance()._ProfileID);
			
					
					//opening Highlights element
					tw.WriteStartElement("Highlights");
					// Each handler writes its own child elements inside the wrapper opened here.
					TcHandlerHighlight.Instance().tcAddAllHighlightsToXmlWriter(ref tw);
					tw.WriteEndElement();
					//closing Highlights element
					
					//opening Annotations element
					tw.WriteStartElement("Annotations");
					TcHandlerAnnotater.Instance().tcAddAllAnnotationsToXmlWriter(ref tw);
					tw.WriteEndElement();
					//closing Annotations element

					//opening Resource Links element
					tw.WriteStartElement("Resources");
					
					//resLinks
					tw.WriteStartElement("ResLinks");					
					TcHandlerResLinker.Instance().tcAddAllResLinksToXmlWriter(ref tw);
					tw.WriteEndElement();//closing ResLinks element

					//resFiles
					tw.WriteStartElement("ResFiles");
					// The resource-file list returned by the writer is passed on so the files are
					// copied into the markup directory during the save.
					TcHandlerResLinker.Instance().tcCopyResourceFiles(TcHandlerResLinker.Instance().tcAddAllResFilesToXmlWriter(ref tw),lstrDir);
					tw.WriteEndElement();//closing ResFiles element
					
					
					tw.WriteEndElement();//closing Resources element
		
				
					tw.WriteEndElement();//closing Markup element
			
					tw.WriteEndDocument();
					tw.Flush();
					tw.Close();

					
					


					lbolSaveNeeded = false;
					
					// A "Close" status means the save was part of closing, so the markup is closed
					// on the current page.
					if(lstrStatus=="Close")
					{
						tcCloseMe(TcHandlerProfile.Instance()._CurrentPage);
					}
					else
					{
						_SaveNeeded = false;
						lobjHtmlViewer.myMainWindow.tcSetInterface(MODE.SAVED);
					}

					lbolDone = true;
					TcManagerOperation.Instance().tcInformMarkupSave(true);
				}
				catch(Exception)
				{
					MessageBox.Show("Error Saving Markup\nID: 960","Adaptive Viewer", MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}
			else
				lobjHtmlViewer.myMainWindow.tcSetInterface(MODE.SAVED);

			return lbolDone;
		}


		

		/// <summary>
		/// Loads lstrFullPath and reads the first Markup element. On a profile mismatch it clears
		/// the compatible name and returns false; any exception also returns false.
		/// </summary>
		public bool tcRetrieve()
		{
			try
			{
				
				XmlDocument Mydoc = new XmlDocument();
				Mydoc.XmlResolver = null;
				Mydoc.Load(lstrFullPath);

				XmlNode markupNode = Mydoc.GetElementsByTagName("Markup")[0];

				TcHandlerAnnotater.Instance()._CompatibleProfileName = markupNode.Attributes["CompatibleProfileName"].Value;
				string lstrProfileID = markupNode.Attributes["CompatibleProfileId"].Value;

				if(TcHandlerProfile.Instance()._ProfileName == TcHandlerAnnotater.Instance()._CompatibleProfileName &&
					TcHandlerProfile.Instance()._ProfileID == lstrProfileID)
				{
					//get attribute is editable
					if(markupNode.Attributes["Editable"].Value == "False")
						TcHandlerAnnotater.Instance()._Editable = false;
					else
						TcHandlerAnnotater.Instance()._Editable = true;
				
					// CurrentMarkupName
					TcHandlerAnnotater.Instance()._CurrentMarkupName = markupNode.Attributes["CurrentMarkupName"].Value;;

					//author name
					TcHandlerAnnotater.Instance()._Author = markupNode.Attributes["AuthorName"].Value;

					// Set before the categories load, while tcAddIconToArray sets the flag again
					// for each annotation added.
					TcHandlerAnnotater.Instance()._SaveNeeded = false;

					//process Annotations
					TcHandlerAnnotater.Instance().tcRetrieveAnnotationsFromXml(Mydoc.GetElementsByTagName("Annotation"));

					//process resource links
					TcHandlerResLinker.Instance().tcRetrieveResourcesLinksFromXml(Mydoc.GetElementsByTagName("ResLink"));

					//process resource files
					TcHandlerResLinker.Instance().tcRetrieveResourcesFilesFromXml(Mydoc.GetElementsByTagName("ResFile"));

					//process highlights
					TcHandlerHighlight.Instance().tcRetrieveHighlightsFromXml(Mydoc.GetElementsByTagName("Highlight"));

					return true;
				}
				
				TcHandlerAnnotater.Instance()._CompatibleProfileName = "";
			}
			catch(Exception)
			{
				return false;
			}

			return false;
		}

		/// <summary>
		/// Returns 1-based labels such as "Page: 4" for every page holding markup in any category,
		/// or none when the status is "Close".
		/// </summary>
		public object[] tcGetMarkupPages()
		{
			ArrayList lAList = new ArrayList();
			
			if(_MarkupMode!="Close")
			{
				for(int i=0;i<TcHandlerProfile.Instance()._TotalPages;i++)
				{
					if(larBookAnnotation[i]!=null || larBookHighlight[i]!=null || larBookResFile[i]!=null || larBookResLink[i]!=null)
					{
						int li = i+1;
						lAList.Add("Page: "+li);
					}
				}
			}

			return lAList.ToArray(); 
		}

		/// <summary>
		/// PageNo is the 1-based current page, and index PageNo is the next page, so the search
		/// starts strictly after it. From page 3 with markup on page 5, indices 3 and 4 are checked
		/// and 5 is returned; -1 means none.
		/// </summary>
		public int tcGetNextMarkupPage(int PageNo)
		{
			if(_MarkupMode!="Close")
			{
				for(int i=PageNo;i<TcHandlerProfile.Instance()._TotalPages;i++)
				{
					if(larBookAnnotation[i]!=null || larBookHighlight[i]!=null || larBookResFile[i]!=null || larBookResLink[i]!=null)
						return i+1;
					
				}
			}
			
			return -1;
		}

		public int tcGetPrevousMarkupPage( int PageNo)
		{
			// Index PageNo-2 is the page before the current one: page 3 starts at index 1 (page
			// 2). From page 1 the start is -1 and the method returns -1.
			PageNo = PageNo -2;

			if(PageNo>=0 && _MarkupMode!="Close")
			{
				for(int i=PageNo;i>=0;i--)
				{
					if(larBookAnnotation[i]!=null || larBookHighlight[i]!=null || larBookResFile[i]!=null || larBookResLink[i]!=null)
						return i+1;
				}
			}
			
			return -1;
		}

		/// <summary>
		/// Returns the number of items stored for the 1-based page, or 0 when its slot is empty.
		/// </summary>
		protected int tcGetMarkupIconNumber(ref object[] tarBookMarkup,int tintPage)
		{
			if(tarBookMarkup[tintPage-1] != null)
				return ((ArrayList)tarBookMarkup[tintPage-1]).Count;
			else
				return 0;
		}

		/// <summary>
		/// Creates the page's list on first use. Every addition marks the markup as needing a save
		/// and tells the operation manager it changed.
		/// </summary>
		protected void tcAddIconToArray(ref object[] tarBookMarkup,int tintPage,object tobjIco)
		{
			if(tarBookMarkup[tintPage-1] == null)
				tarBookMarkup[tintPage-1] = new ArrayList();
			((ArrayList)tarBookMarkup[tintPage-1]).Add(tobjIco);
			lbolSaveNeeded = true;

			TcManagerOperation.Instance().tcInformMarkupChanged();
		}

		//on profile change.. this is called
		public void tcInitMarkupProperties()
		{
			tcUpdateDataForClose();
			
		}

		/// <summary>
		/// Hides rather than removes child controls whose runtime type name is exactly "Panel", and
		/// only while the markup is active.
		/// </summary>
		public void tcRemoveItemListPanels()
		{
			if(this._Active)
			{
				foreach(Control c in lobjHtmlViewer.browserComp.Controls)
				{
					if(c.GetType().Name=="Panel")
						c.Visible = false;
				}
			}

			
		}

		/// <summary>
		/// Only y is rescaled, by the current scroll height over the saved height; x is kept as
		/// stored. Both then have the viewer's scroll offsets subtracted. With a saved height of
		/// 1000, a current height of 1500, y=200 and scrollTop 0, the new y is 300.
		/// </summary>
		public static Point tcGetNewPoint(Point tpntXY, int tintW, int tintH)
		{
			int lintNewWidth = lobjHtmlViewer._ScrollWidth;
			float lfltWidthRat = (float)lintNewWidth/(float)tintW;
			
			float lfltX = tpntXY.X;
				
			int lintNewHeight = lobjHtmlViewer._ScrollHeight;
			float lfltHeightRat = (float)lintNewHeight/(float)tintH; 
			
			float lfltY = lfltHeightRat*tpntXY.Y;


			int lintX_Return = (int)lfltX-lobjHtmlViewer._ScrollLeft;

			int lintY_Return = (int)lfltY-lobjHtmlViewer._ScrollTop;
			
			return new Point(lintX_Return,lintY_Return);
		}

		////////////////
		/// PROPERTIES/
		////////////////

		public string _CurrentMarkupName
		{
			get
			{
				return lstrName;
			}
			set
			{
				lstrName = value;
			}
		}

		public bool _Editable
		{
			get
			{
				return lbolEditable;
			}
			set
			{
				lbolEditable = value;
			}
		}

		public string _FullFilePathToMarkupXml
		{
			get
			{
				return lstrFullPath;
			}
			set
			{
				lstrFullPath = value;
			}
		}
		
		public string _DirectoryOfMarkup
		{
			get
			{
				return lstrDir;
			}
			set
			{
				lstrDir = value;
			}
		}

		public bool _SaveNeeded
		{
			get
			{
				return lbolSaveNeeded;
			}
			set
			{
				lbolSaveNeeded = value;
			}
		}

		public string _CompatibleProfileName
		{
			get
			{
				return lstrProfile;
			}
			set
			{
				lstrProfile = value;
			}
		}

		/// <summary>
		/// Returns the current profile's id; no stored value backs this property.
		/// </summary>
		public string _CompatibleProfileID
		{
			get
			{
				return TcHandlerProfile.Instance()._ProfileID;
			}
			
		}

		public bool _DisplayHighlight
		{
			get
			{
				return lbolHighlight;
			}
			set
			{
				lbolHighlight = value;
			}
		}

		public bool _DisplayAnnotation
		{
			get
			{
				return lbolAnnot;
			}
			set
			{
				lbolAnnot = value;
			}
		}

		public bool _DisplayResLink
		{
			get
			{
				return lbolResLink;
			}
			set
			{
				lbolResLink = value;
			}
		}

		/// <summary>
		/// Write-only; it only sets the shared document field.
		/// </summary>
		public IHTMLDocument2 _HtmlDocument
		{
			set
			{
				ldocHtmlDocument = value;
			}
		}

		/// <summary>
		/// This code tests for "New" and "Close", and tcUpdateDataForClose sets "Close".
		/// </summary>
		public string _MarkupMode
		{
			get
			{
				return lstrStatus;
			}
			set
			{
				lstrStatus = value;
			}
		}

		public string _Author
		{
			get
			{
				return lstrAuthor;
			}
			set
			{
				lstrAuthor = value;
			}
		}

		public string _ID
		{
			get
			{
				return lstrMarkupID;
			}
			set
			{
				lstrMarkupID = value;
			}
		}

		public bool _Active
		{
			get
			{
				return lbolActive;
			}
			set
			{
				lbolActive = value;
			}
		}


		/// <summary>
		/// Write-only; unlike the session fields, it sets an instance field, so each handler keeps
		/// its own page.
		/// </summary>
		public int _CurrentPage
		{
			set
			{
				lintCurrentPage = value;
			}
		}
		//member variables
		private static string lstrName;//current markup name
		/// <summary>
		/// Static fields like these are shared by every instance and subclass, so a change through
		/// one handler is seen by all.
		/// </summary>
		private static string lstrFullPath;
		private static string lstrDir;
		private static string lstrProfile;
		private static string lstrAuthor;
		private static string lstrMarkupID;
		
		private static bool lbolSaveNeeded;
		private static bool lbolEditable;
		private static bool lbolActive; //is the current markup active
		
		//highlights - annotations - resources links
			private static bool lbolAnnot;
			private static bool lbolHighlight;
			private static bool lbolResLink;

		
		
		//HTML document & Path to HTML
		protected static IHTMLDocument2 ldocHtmlDocument;
		

		//Status
			private static string lstrStatus;
		/// <summary>
		/// Must be set before any save, positioning or control handling, since all of those go
		/// through it.
		/// </summary>
		public static TcHtmlViewer lobjHtmlViewer;
		
		//markup pages (arrays that hold arraylists)
		public static object[] larBookResLink; 
		/// <summary>
		/// Each slot, for page i+1, holds null or an ArrayList of that page's items.
		/// </summary>
		public static object[] larBookResFile;
		public static object[] larBookAnnotation;
		public static object[] larBookHighlight;

		protected int lintCurrentPage;
		
	}
}
