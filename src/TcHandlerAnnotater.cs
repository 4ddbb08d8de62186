/*
 * Keeps page annotations as icon controls laid over the HTML viewer. It stores them in the static
 * per-page array larBookAnnotation, which it shares with TcHandlerMarkup. A new annotation comes
 * from a modal dialog and the click position, is filed under its page, and is added as a child
 * control of the browser component. Display, scroll and remove calls later move those same
 * controls in and out of that control collection. tcRetrieveAnnotationsFromXml rebuilds icons from
 * "Annotation" nodes, and tcAddAllAnnotationsToXmlWriter writes them back in the attribute formats
 * the reader parses.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using mshtml;
using System.Xml;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcHandlerAnnotater.
	/// </summary>
	public class TcHandlerAnnotater:TcHandlerMarkup
	{
		public string lstrTitle = "";
		public string lstrDesc = "";
		
		/// <summary>
		/// Created lazily by Instance(); every caller then works with this one object.
		/// </summary>
		private static TcHandlerAnnotater lobjAnnotaterInstance;

		/// <summary>
		/// Defaults to false, so tcAddNewAnnot adds nothing until _CanAnnotate is set to true.
		/// </summary>
		private bool lbolCanAnnotate;

		////////////////
		/// METHODS ////
		////////////////

		public TcHandlerAnnotater()
		{
			
		}

		/// <summary>
		/// The first call also replaces the shared larBookAnnotation with a fresh array sized to
		/// the profile's page count, dropping whatever InitMe or a load had put there. The profile
		/// must therefore know its page total before this first call. Later calls return the same
		/// instance and leave the array alone.
		/// </summary>
		public static TcHandlerAnnotater Instance()//Singleton
		{
			if(lobjAnnotaterInstance==null)
			{
				lobjAnnotaterInstance = new TcHandlerAnnotater();
				TcHandlerAnnotater.larBookAnnotation = new object[TcHandlerProfile.Instance()._TotalPages];
			}

			return lobjAnnotaterInstance;
		}


		/// <summary>
		/// Does nothing unless the markup is active. An empty title after the dialog closes counts
		/// as a cancel. The event's x/y are relative to the visible area, so the body scroll
		/// offsets are added to get document coordinates: a click at y=100 with scrollTop 300 is
		/// stored as y=400.
		/// </summary>
		public void tcShowNewAnnotDlg(IHTMLEventObj e,int tintChapter,string lstrSubChapter,int tintPage)
		{
			if(this._Active)
			{

				//show the new annotation dialog

				TcStoreAnnotationItem anotItem = new TcStoreAnnotationItem();

				// The scroll offsets on this body are read only after the modal dialog returns,
				// when the arguments for tcAddNewAnnot are built.
				IHTMLElement2 htmlEle2= (IHTMLElement2)((DispHTMLDocument)lobjHtmlViewer.myDocument).body;    
				
				TcAnnotationDlg  dlgNewAnnot = new TcAnnotationDlg(anotItem);
				dlgNewAnnot.ShowDialog();
				
				


				//something added..
				if(anotItem._Title != "")
				{
					//add new annotation
					tcAddNewAnnot(anotItem,tintChapter,lstrSubChapter,tintPage,
								e.x + htmlEle2.scrollLeft,e.y + htmlEle2.scrollTop);
				}
			}	
		}


		/// <summary>
		/// Each node becomes one icon holding its items. A missing required attribute or a
		/// non-numeric value throws out of this method; only SubChapter is optional and falls back
		/// to "Lesson Unknown".
		/// </summary>
		public void tcRetrieveAnnotationsFromXml(XmlNodeList tobjNodes)
		{
			
			
			

			foreach(XmlNode  Mydoc in tobjNodes)
			{
				
					// The icon is built with the stored item count, while the items themselves are
					// added from the child nodes below.
					TcAnnotationIcon lobjAnnotIcon;
					//create icon
					lobjAnnotIcon = new TcAnnotationIcon(Convert.ToInt32(Mydoc.Attributes["NumberOfItems"].Value));
				
				
				//get attribute IconId
				lobjAnnotIcon._IconId = Convert.ToInt32(Mydoc.Attributes["IconId"].Value);

				lobjAnnotIcon._HtmlViewer = TcHandlerMarkup.lobjHtmlViewer;

				//get attribute Location
				//Location = "{X=760,Y=199}"
				string lstrLoc = Mydoc.Attributes["Location"].Value;
				// Location is stored as Point.ToString(), such as "{X=760,Y=199}". Stripping "X="
				// and "Y=" leaves "{760,199}", where the comma is at 4 and the brace at 8. That
				// gives Substring(1,3) = "760" and Substring(5,3) = "199".
				lstrLoc = lstrLoc.Replace("X=","").Replace("Y=","");
				int lintFrom = lstrLoc.LastIndexOf(',');
				int lintTo = lstrLoc.LastIndexOf('}');
				
				lobjAnnotIcon._Location = new Point(
					Convert.ToInt32(lstrLoc.Substring(1,lintFrom-1)),
					Convert.ToInt32(lstrLoc.Substring(lintFrom+1,lintTo-lintFrom-1)));
			
				//get attribute pagesize
				string lstrPgSize = Mydoc.Attributes["PageSize"].Value;
				string[] larTemp;
				// "(1200,800)" splits into "", "1200", "800", "", so index 1 is the height and
				// index 2 the width, in the order the writer emits them.
				larTemp = lstrPgSize.Split(new Char[]{'(',',',')'});
				lobjAnnotIcon._PageHeight = Convert.ToInt32(larTemp[1]);
				lobjAnnotIcon._PageWidth = Convert.ToInt32(larTemp[2]);
				
				//get attribute chapter
				lobjAnnotIcon._Chapter = Convert.ToInt32(Mydoc.Attributes["Chapter"].Value);
				if(Mydoc.Attributes["SubChapter"]!= null)
					lobjAnnotIcon._SubChapter = Mydoc.Attributes["SubChapter"].Value;
				else
					lobjAnnotIcon._SubChapter = "Lesson Unknown";

				//get attribute page
				lobjAnnotIcon._Page = Convert.ToInt32(Mydoc.Attributes["Page"].Value);

				//get attribute imageID
				lobjAnnotIcon._ImageId = Mydoc.Attributes["ImageId"].Value;
				

				//process annotation items
				int lintItemNumber = 1;
				// Items are numbered 1, 2, 3… in document order, not from any stored ItemNumber.
				// Each child needs Title, Description, Editor and DateTime elements, or
				// SelectSingleNode yields null and InnerText throws.
				foreach (XmlNode  Mydoc2 in Mydoc.ChildNodes)
				{
					//child nodes are the items
					TcStoreAnnotationItem lobjAnnotationItem = new TcStoreAnnotationItem();
					lobjAnnotationItem._ItemNumber = lintItemNumber;
					lobjAnnotationItem._Title = (Mydoc2.SelectSingleNode((@"Title"))).InnerText;
					lobjAnnotationItem._Description = (Mydoc2.SelectSingleNode((@"Description"))).InnerText;
					lobjAnnotationItem._EditorName = (Mydoc2.SelectSingleNode((@"Editor"))).InnerText;
					lobjAnnotationItem._DateTime = (Mydoc2.SelectSingleNode((@"DateTime"))).InnerText;
					lintItemNumber = lintItemNumber +1;

					lobjAnnotIcon.sannotList.Add(lobjAnnotationItem);
				}
				
				// Filed under the Page attribute (1-based). tcAddIconToArray also sets the shared
				// save-needed flag and notifies the operation manager for each icon loaded.
				tcAddIconToArray(ref TcHandlerMarkup.larBookAnnotation,lobjAnnotIcon._Page,lobjAnnotIcon);
				
			}
			
		}

		/// <summary>
		/// Writes one Annotation element per stored icon, walking page slots in order. The caller
		/// must already have opened the enclosing element.
		/// </summary>
		public void tcAddAllAnnotationsToXmlWriter(ref XmlTextWriter tw)
		{
			ArrayList tItemArray;
			for(int i=0;i<TcHandlerProfile.Instance()._TotalPages;i++)
			{
				tItemArray = (ArrayList)TcHandlerMarkup.larBookAnnotation[i];

				if(tItemArray != null)
				{
					foreach(TcAnnotationIcon lobjAnnotIcon in tItemArray)
					{
						tw.WriteStartElement("Annotation");

						tw.WriteAttributeString("Chapter",Convert.ToString(lobjAnnotIcon._Chapter));
						tw.WriteAttributeString("SubChapter",lobjAnnotIcon._SubChapter);
						// The page comes from the slot index, since slot i holds page i+1, not
						// from the icon's own _Page.
						tw.WriteAttributeString("Page",Convert.ToString(i+1));
						// Point.ToString() produces the "{X=..,Y=..}" text that the loader parses.
						tw.WriteAttributeString("Location",Convert.ToString(lobjAnnotIcon._Location.ToString()));
						tw.WriteAttributeString("PageSize","(" + Convert.ToString(lobjAnnotIcon._PageHeight)+
							"," + Convert.ToString(lobjAnnotIcon._PageWidth)+")");
						tw.WriteAttributeString("NumberOfItems",Convert.ToString(lobjAnnotIcon._NumberOfItems));
						tw.WriteAttributeString("IconId",Convert.ToString(lobjAnnotIcon._IconId));
						tw.WriteAttributeString("ImageId",lobjAnnotIcon._ImageId);
						
						TcStoreAnnotationItem anotItem;
						// The loop is bounded by _NumberOfItems but indexes sannotList directly,
						// so that count must not exceed the list's length or the lookup throws.
						for(int j=0;j<lobjAnnotIcon._NumberOfItems ;j++)
						{
							anotItem = (TcStoreAnnotationItem)lobjAnnotIcon.sannotList[j];
							tw.WriteStartElement("AnnotationItem");
							tw.WriteAttributeString("ItemNumber",Convert.ToString(anotItem._ItemNumber));
							tw.WriteElementString("Title",anotItem._Title);
							tw.WriteElementString("Description",anotItem._Description);
							tw.WriteElementString("Editor",anotItem._EditorName);
							tw.WriteElementString("DateTime",anotItem._DateTime);
							tw.WriteEndElement();
						}
						tw.WriteEndElement();
					}	
				}
				 
			}

		}



		/// <summary>
		/// Does nothing when _CanAnnotate is false. Otherwise it builds a one-item icon, files it
		/// under the page and places it on the browser component.
		/// </summary>
		private void tcAddNewAnnot(TcStoreAnnotationItem tobjAnotItem,int tintChapter,string lstrSubChapter,
									int tintPage,int tintX,int tintY)
		{
			if(lbolCanAnnotate)
			{
				// The icon's id is one above the number of icons already on the page, so a page
				// holding two icons gives id 3. The single item is numbered 1 and stamped with the
				// current time and the status user name before being added.
				TcAnnotationIcon lobjAnnotIcon = new TcAnnotationIcon();
				//no need to parametrize this.. since annotation icon generates the icon itself

				//configure  NumberOfItems
				lobjAnnotIcon._NumberOfItems = lobjAnnotIcon._NumberOfItems +1;

				//configure IconID
				lobjAnnotIcon._IconId = tcGetMarkupIconNumber(ref TcHandlerMarkup.larBookAnnotation,tintPage)+1;

				//configure HtmlViewer 
				lobjAnnotIcon._HtmlViewer = TcHandlerMarkup.lobjHtmlViewer;

				//configure Location
				lobjAnnotIcon._Location = new Point(tintX,tintY);

				//get pagesize from the html body
				IHTMLElement2 htmlEle2= (IHTMLElement2)((DispHTMLDocument)lobjHtmlViewer.myDocument).body;    
            
				// The body's scroll size at creation is saved so that tcGetNewPoint can rescale
				// the y position when the page later renders at another height.
				lobjAnnotIcon._PageHeight = htmlEle2.scrollHeight;	
				lobjAnnotIcon._PageWidth = htmlEle2.scrollWidth;					


				//configure chapter
				lobjAnnotIcon._Chapter = tintChapter;

				lobjAnnotIcon._SubChapter = lstrSubChapter;

				//configure Page
				lobjAnnotIcon._Page = tintPage;

				//configure Image ID
				lobjAnnotIcon._ImageId ="";


				///////////////////////////
				/// PROCESS ANNOTATION ItemS
				/////////////////////////////
				//configure itemNumber
				tobjAnotItem._ItemNumber = 1; 
				
				//configure DateTime
				tobjAnotItem._DateTime = System.DateTime.Now.ToString();

				//configure Editor
				tobjAnotItem._EditorName = TcHandlerStatus.Instance()._MailStatus._UserName;


				//annotation item is ready
				//add the item to the annotation icon
				lobjAnnotIcon.sannotList.Add(tobjAnotItem);

				//add the icon to the Profile
				tcAddIconToArray(ref TcHandlerMarkup.larBookAnnotation,tintPage,lobjAnnotIcon);
				
				//Let the border reset
				htmlEle2.scrollTop-=1;

				// _Location keeps the document coordinates saved to XML, and the control's own
				// Location is set from the same values before it is added.
				lobjAnnotIcon.Location = new Point(tintX,tintY);
				lobjHtmlViewer.browserComp.Controls.Add(lobjAnnotIcon);
			}
			
		}

		/// <summary>
		/// The page is 1-based. Icons and any visible item-list panels leave the browser's controls
		/// but stay in larBookAnnotation, so tcDisplayAnnotationIcons can show them again.
		/// </summary>
		public void tcRomoveAllAnnotationIcons(int tintPage)
		{
			ArrayList lobjAnnotList = (ArrayList)TcHandlerMarkup.larBookAnnotation[tintPage-1];

			if(lobjAnnotList != null)
			{
				foreach(TcAnnotationIcon lobjAnnotIcon in lobjAnnotList)
				{
					// A panel that exists but is hidden is left in the control collection.
					if(lobjAnnotIcon.sobjAnnotListPanel != null && lobjAnnotIcon.sobjAnnotListPanel.Visible)
						lobjHtmlViewer.browserComp.Controls.Remove(lobjAnnotIcon.sobjAnnotListPanel);
					lobjHtmlViewer.browserComp.Controls.Remove(lobjAnnotIcon);
				}
			}
		}


		/// <summary>
		/// Records the current page even when annotations are hidden.
		/// </summary>
		public void tcDisplayAnnotationIcons(int tintPage)
		{
			lintCurrentPage = tintPage;

			if(this._DisplayAnnotation)
			{			
				ArrayList lobjAnnotList = (ArrayList)TcHandlerMarkup.larBookAnnotation[tintPage-1];

				if(lobjAnnotList!=null)
				{

					IHTMLElement2 htmlEle2 = (IHTMLElement2)lobjHtmlViewer.HTMLDocument.body;	
            	          

					// The body is scrolled to the top before icons are placed through
					// tcGetNewPoint, which subtracts the viewer's scroll offsets.
					if(htmlEle2.scrollTop!=0)
						htmlEle2.scrollTop = 0;

					foreach(TcAnnotationIcon lobjAnnotIcon in lobjAnnotList)
					{
						// Rescales the saved position from the page size recorded with the icon to
						// the viewer's current size.
						lobjAnnotIcon.Location = tcGetNewPoint(lobjAnnotIcon._Location,lobjAnnotIcon._PageWidth,lobjAnnotIcon._PageHeight);
						lobjHtmlViewer.browserComp.Controls.Add(lobjAnnotIcon);
					}
				}
			}
		}



		/// <summary>
		/// Shifts each icon by the given scroll offsets: _Y 400 with scrollTop 300 puts the control
		/// at y=100. The page is 1-based.
		/// </summary>
		public void tcScrollIcons(int tintPage,int tintScrollTop,int tintScrollLeft)
		{
			ArrayList lobjAnnotList = (ArrayList)TcHandlerMarkup.larBookAnnotation[tintPage-1];

			if(lobjAnnotList!=null)
			{
				
				foreach(TcAnnotationIcon lobjAnnotIcon in lobjAnnotList)
				{
					//adjust the Icon location only if..
					int lintx = lobjAnnotIcon._X - tintScrollLeft;
					int linty = lobjAnnotIcon._Y - tintScrollTop;
										
					lobjAnnotIcon.Location = new Point(lintx,linty);
										
					lobjHtmlViewer.browserComp.Controls.Add(lobjAnnotIcon);
										
				}
			}
		}

		/// <summary>
		/// Empties every page slot but keeps the array. The array must be at least _TotalPages
		/// long.
		/// </summary>
		public void tcInitAnnotationData()
		{
			for(int i=0;i<TcHandlerProfile.Instance()._TotalPages;i++)
					TcHandlerMarkup.larBookAnnotation[i] = null;
			

		}



		////////////////
		/// PROPERTIES/
		////////////////		

		public bool _CanAnnotate
		{
			get
			{
				return lbolCanAnnotate;
			}
			set
			{
				lbolCanAnnotate = value;
			}
		}
		
	}
}
