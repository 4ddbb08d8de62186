/*
 * Manages resource icons, both links and files, placed on book pages shown in an HTML viewer. Each
 * page has a slot in two static arrays inherited from TcHandlerMarkup, one for file icons and one
 * for link icons; both are allocated when the first instance is created. Icons enter the slots
 * either from XML nodes through the two retrieve methods or from a click through tcShowNewResDlg.
 * The two XmlTextWriter methods write them back in the same attribute format the readers parse,
 * and the display and remove methods put them on or take them off the browser control one page at
 * a time. tcCopyResourceFiles keeps a directory's Resource folder in step with a list of file
 * names drawn from a shared folder.
 */
using System;
using mshtml;
using DotNetWidgets;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcHandlerResLinker.
	/// </summary>
	public class TcHandlerResLinker : TcHandlerMarkup
	{
		private static TcHandlerResLinker lobjResLinkerInstance;
		/// <summary>
		/// Gate set through _CanLinked; while it is false, clicks open no dialog.
		/// </summary>
		private bool lbolCanLinked;

		/// <summary>
		/// Creates the shared linker on the first call and sizes both arrays to the profile's page
		/// count at that moment; later calls return the same object and keep those arrays.
		/// </summary>
		public static TcHandlerResLinker Instance()
		{
			if(lobjResLinkerInstance == null)
			{
				TcHandlerResLinker.lobjResLinkerInstance = new TcHandlerResLinker();
				
				// One slot per page, with page n in slot n-1, which is how tcDisplayResourceIcons
				// and tcRemoveAllResourceIcons index them.
				TcHandlerMarkup.larBookResFile = new object[TcHandlerProfile.Instance()._TotalPages];
				TcHandlerMarkup.larBookResLink = new object[TcHandlerProfile.Instance()._TotalPages];
			}
			return lobjResLinkerInstance;
		}
		
		public void tcCopyResourceFiles(System.Collections.ArrayList tArFiles, string tstrDir)
		{
			
			// Both paths are relative: the Resource folder under tstrDir belongs to that
			// directory, while .\Resources\ under the working directory is the shared folder files
			// move to and from.
			string lstrResDir = tstrDir + @"\Resource\";
			// An existing Resource folder is first emptied back into the shared folder and
			// deleted, so files not named in tArFiles end up only in the shared folder.
			if(Directory.Exists(lstrResDir))
			{
				string[] files = Directory.GetFiles(lstrResDir);
				foreach(string strf in files)
				{
					FileInfo fi = new FileInfo(strf);
					File.Move(fi.FullName, @".\Resources\" + fi.Name);
				}
				Directory.Delete(lstrResDir,true);
			}

			// The folder is recreated empty, so the existence check below only skips a name that
			// appears more than once in tArFiles.
			Directory.CreateDirectory(lstrResDir);
			if(tArFiles.Count > 0)
			{
				for(int i=0; i<tArFiles.Count; i++)
				{
					if(!File.Exists(tstrDir + @"\Resource\" + tArFiles[i]))
					{
						try
						{
							// Moving rather than copying takes each named file out of the shared
							// folder. A missing source raises FileNotFoundException, which derives
							// from IOException, so it is reported in the message box and the loop
							// goes on.
							File.Move(@".\Resources\" + tArFiles[i], tstrDir + @"\Resource\" + tArFiles[i]);
						}
						catch(IOException e)
						{
							MessageBox.Show("Error Adding Resource File \n\nError Identification : \n" + e.Message + "\nID: 12114","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
					}
				}
			}
		}
		
		public void tcRetrieveResourcesLinksFromXml(System.Xml.XmlNodeList tobjNodes)
		{
			foreach(System.Xml.XmlNode tobjCurNode in tobjNodes)
			{
				TcURLIcon lobjLink = new TcURLIcon();
				// Each node must carry NumberOfItems, IconId, Location, PageSize, Chapter, Page
				// and ImageId attributes; only SubChapter may be absent.
				lobjLink._NumberOfItems = System.Convert.ToInt32(tobjCurNode.Attributes["NumberOfItems"].Value);
				lobjLink._IconId = System.Convert.ToInt32(tobjCurNode.Attributes["IconId"].Value);
				lobjLink._HtmlViewer = lobjHtmlViewer;
				string location = tobjCurNode.Attributes["Location"].Value;
				// Location holds Point.ToString text. Example: "{X=10,Y=20}" becomes "{10,20}",
				// coma is 3 and brak is 6, so X is Substring(1,2) = "10" and Y is Substring(4,2) =
				// "20"; a minus sign stays with its number.
				location = location.Replace("X=","").Replace("Y=","");
				int coma = location.LastIndexOf(',');
				int brak = location.LastIndexOf('}');
				lobjLink._Location = new Point(Convert.ToInt32(location.Substring(1,coma-1)),Convert.ToInt32(location.Substring(coma+1,brak-coma-1)));
				string temp = tobjCurNode.Attributes["PageSize"].Value;
				// Example: "(800,600)" splits into "", "800", "600", "", giving height 800 and
				// width 600, the order the writers use.
				string[] values = temp.Split('(',',',')');
				lobjLink._PageHeight = Convert.ToInt32(values[1]);
				lobjLink._PageWidth = Convert.ToInt32(values[2]);
				lobjLink._Chapter = Convert.ToInt32(tobjCurNode.Attributes["Chapter"].Value);
				if(tobjCurNode.Attributes["SubChapter"] != null)
					lobjLink._SubChapter = tobjCurNode.Attributes["SubChapter"].Value;
				else
					lobjLink._SubChapter = "Lesson Unknown";
				lobjLink._Page = Convert.ToInt32(tobjCurNode.Attributes["Page"].Value);
				lobjLink._ImageId = tobjCurNode.Attributes["ImageId"].Value;
				// Items are numbered 1, 2, ... in document order. Any saved ItemNumber is ignored,
				// and the Link flag is forced to true here.
				int index = 1;
				foreach(System.Xml.XmlNode tCurNode in tobjCurNode.ChildNodes)
				{
					TcStoreResourceItem lobjLinkItem = new TcStoreResourceItem();
					lobjLinkItem._ItemNumber = index++;
					lobjLinkItem._Link = true;
					// Each child must hold Title, LinkPath, DateTime and Editor elements.
					// SelectSingleNode gives null for a missing one, and reading InnerText then
					// throws.
					lobjLinkItem._Title = tCurNode.SelectSingleNode("Title").InnerText;
					lobjLinkItem._LinkPath = tCurNode.SelectSingleNode("LinkPath").InnerText;
					lobjLinkItem._DateTime = tCurNode.SelectSingleNode("DateTime").InnerText;
					lobjLinkItem._EditorName = tCurNode.SelectSingleNode("Editor").InnerText;
					lobjLink.surlList.Add(lobjLinkItem);
				}
				tcAddIconToArray(ref TcHandlerMarkup.larBookResLink, lobjLink._Page,lobjLink);
			}
		}

		public void tcRetrieveResourcesFilesFromXml(System.Xml.XmlNodeList tobjNodes)
		{
			foreach(System.Xml.XmlNode tobjCurNode in tobjNodes)
			{
				// Same format as the link reader, except that the item count goes to the
				// TcFileIcon constructor and every item is marked as a file.
				TcFileIcon lobjFile = new TcFileIcon(System.Convert.ToInt32(tobjCurNode.Attributes["NumberOfItems"].Value));
				lobjFile._IconId = System.Convert.ToInt32(tobjCurNode.Attributes["IconId"].Value);
				lobjFile._HtmlViewer = lobjHtmlViewer;
				string location = tobjCurNode.Attributes["Location"].Value;
				location = location.Replace("X=","").Replace("Y=","");
				int coma = location.LastIndexOf(',');
				int brak = location.LastIndexOf('}');
				lobjFile._Location = new Point(Convert.ToInt32(location.Substring(1,coma-1)),Convert.ToInt32(location.Substring(coma+1,brak-coma-1)));

				string temp = tobjCurNode.Attributes["PageSize"].Value;
				string[] values = temp.Split('(',',',')');
				lobjFile._PageHeight = Convert.ToInt32(values[1]);
				lobjFile._PageWidth = Convert.ToInt32(values[2]);
				lobjFile._Chapter = Convert.ToInt32(tobjCurNode.Attributes["Chapter"].Value);
				//Edited for 1261: Unable to link resource with a Toolbox Activity
				if(tobjCurNode.Attributes["SubChapter"] != null)
					lobjFile._SubChapter = tobjCurNode.Attributes["SubChapter"].Value;
				else
					lobjFile._SubChapter = "Lesson Unknown";
				lobjFile._Page = Convert.ToInt32(tobjCurNode.Attributes["Page"].Value);
				lobjFile._ImageId = tobjCurNode.Attributes["ImageId"].Value;
				int index = 1;
				foreach(System.Xml.XmlNode tCurNode in tobjCurNode.ChildNodes)
				{
					TcStoreResourceItem lobjFileItem = new TcStoreResourceItem();
					lobjFileItem._ItemNumber = index++;
					lobjFileItem._Link = false;
					lobjFileItem._Title = tCurNode.SelectSingleNode("Title").InnerText;
					lobjFileItem._LinkPath = tCurNode.SelectSingleNode("LinkPath").InnerText;
					lobjFileItem._EditorName = tCurNode.SelectSingleNode("Editor").InnerText;
					lobjFileItem._DateTime = tCurNode.SelectSingleNode("DateTime").InnerText;
					lobjFile.sfileList.Add(lobjFileItem);
				}
				tcAddIconToArray(ref TcHandlerMarkup.larBookResFile, lobjFile._Page,lobjFile);
			}
		}

		public System.Collections.ArrayList tcAddAllResFilesToXmlWriter(ref XmlTextWriter tw)
		{
			ArrayList lArColl;
			ArrayList larRetVal = new ArrayList();
			// Pages are written in slot order. The Page attribute is the slot index plus one, not
			// the icon's own _Page.
			for(int i = 0; i < TcHandlerProfile.Instance()._TotalPages; i++)
			{
				lArColl = (ArrayList)TcHandlerMarkup.larBookResFile[i];
				if(lArColl != null)
				{
					foreach(TcFileIcon temp in lArColl)
					{
						tw.WriteStartElement("ResFile");
						tw.WriteAttributeString("Chapter", Convert.ToString(temp._Chapter));
						tw.WriteAttributeString("SubChapter", temp._SubChapter);
						tw.WriteAttributeString("Page", Convert.ToString(i+1));
						tw.WriteAttributeString("Location", Convert.ToString(temp._Location.ToString()));
						tw.WriteAttributeString("PageSize","(" + Convert.ToString(temp._PageHeight) + "," + Convert.ToString(temp._PageWidth) + ")");
						tw.WriteAttributeString("NumberOfItems", Convert.ToString(temp._NumberOfItems));
						tw.WriteAttributeString("IconId", Convert.ToString(temp._IconId));
						tw.WriteAttributeString("ImageId", temp._ImageId);
						// Writes _NumberOfItems entries from sfileList. That count must not exceed
						// the list's length, or the indexer throws; list entries beyond it are not
						// written.
						for(int j=0; j<temp._NumberOfItems;j++)
						{
							TcStoreResourceItem titem = (TcStoreResourceItem)temp.sfileList[j];

							tw.WriteStartElement("ResFileItem");
							tw.WriteAttributeString("Link", titem._Link.ToString());
							tw.WriteAttributeString("ItemNumber", Convert.ToString(titem._ItemNumber));
							tw.WriteElementString("Title",titem._Title);
							tw.WriteElementString("LinkPath",titem._LinkPath);
							// Every LinkPath written is collected, duplicates included, and
							// returned in write order.
							larRetVal.Add(titem._LinkPath);
							tw.WriteElementString("Editor",titem._EditorName);
							tw.WriteElementString("DateTime",titem._DateTime);
							tw.WriteEndElement();
						}
						tw.WriteEndElement();
					}
				}
			}
			return larRetVal;
		}

		public void tcAddAllResLinksToXmlWriter(ref XmlTextWriter tw)
		{
			ArrayList lArColl;
			// Mirrors the file writer with ResLink and ResLinkItem elements, but returns nothing.
			for(int i = 0; i < TcHandlerProfile.Instance()._TotalPages; i++)
			{
				lArColl = (ArrayList)TcHandlerMarkup.larBookResLink[i];
				if(lArColl != null)
				{
					foreach(TcURLIcon temp in lArColl)
					{
						tw.WriteStartElement("ResLink");
						tw.WriteAttributeString("Chapter", Convert.ToString(temp._Chapter));
						tw.WriteAttributeString("SubChapter", temp._SubChapter);
						tw.WriteAttributeString("Page", Convert.ToString(i+1));
						tw.WriteAttributeString("Location", Convert.ToString(temp._Location.ToString()));
						tw.WriteAttributeString("PageSize","(" + Convert.ToString(temp._PageHeight) + "," + Convert.ToString(temp._PageWidth) + ")");
						tw.WriteAttributeString("NumberOfItems", Convert.ToString(temp._NumberOfItems));
						tw.WriteAttributeString("IconId", Convert.ToString(temp._IconId));
						tw.WriteAttributeString("ImageId", temp._ImageId);
						for(int j=0; j<temp._NumberOfItems;j++)
						{
							TcStoreResourceItem titem = (TcStoreResourceItem)temp.surlList[j];

							tw.WriteStartElement("ResLinkItem");
							tw.WriteAttributeString("Link", titem._Link.ToString());
							tw.WriteAttributeString("ItemNumber", Convert.ToString(titem._ItemNumber));
							tw.WriteElementString("Title",titem._Title);
							tw.WriteElementString("LinkPath",titem._LinkPath);
							tw.WriteElementString("Editor",titem._EditorName);
							tw.WriteElementString("DateTime",titem._DateTime);
							tw.WriteEndElement();
						}
						tw.WriteEndElement();
					}
				}
			}
		}
		
		public void tcShowNewResDlg(IHTMLEventObj e, int tintChapter, string tstrSubChapter, int tintPage)
		{
			// Does nothing unless linking is enabled and the inherited _Active flag is set.
			if(lbolCanLinked && _Active)
			{
				IHTMLElement2 objElt = TcHandlerMarkup.lobjHtmlViewer.myDocument.body as IHTMLElement2;
				TcStoreResourceItem lobjItem = new TcStoreResourceItem();
				TcInsertLinkDlg lobjFrmResLinker = new TcInsertLinkDlg(lobjItem);
				// The dialog fills lobjItem directly; if the title is left empty, nothing is
				// added.
				lobjFrmResLinker.ShowDialog();
				if(lobjItem._Title != "")
				{				
					// The item's Link flag picks a link icon or a file icon. Adding the body's
					// scroll offsets turns the click's client position into a page position: a
					// click at y 100 with the body scrolled by 250 is stored at y 350.
					if(lobjItem._Link)
						tcAddNewResLink(lobjItem, tintChapter, tstrSubChapter, tintPage, e.x+objElt.scrollLeft, e.y+objElt.scrollTop);
					else
						tcAddNewResFile(lobjItem, tintChapter, tstrSubChapter, tintPage, e.x+objElt.scrollLeft, e.y+objElt.scrollTop);
				}
			}
		}

		private void tcAddNewResLink(TcStoreResourceItem tobjResItem, int tintChapter, string tstrSubChapter, int tintPage, int tintX, int tintY)
		{
			IHTMLElement2 objElt = TcHandlerMarkup.lobjHtmlViewer.myDocument.body as IHTMLElement2;
			TcURLIcon tobjLink = new TcURLIcon();
			tobjLink._NumberOfItems = tobjLink._NumberOfItems + 1;
			// The new icon's id is one more than the number tcGetMarkupIconNumber gives for that
			// page.
			tobjLink._IconId = tcGetMarkupIconNumber(ref larBookResLink, tintPage) + 1;
			tobjLink._HtmlViewer = lobjHtmlViewer;
			tobjLink._Location = new Point(tintX, tintY);
			// The page's scroll size at creation is stored beside the location, and
			// tcDisplayResourceIcons passes both to tcGetNewPoint when the icon is shown again.
			tobjLink._PageHeight = objElt.scrollHeight;
			tobjLink._PageWidth = objElt.scrollWidth;
			tobjLink._Chapter = tintChapter;
			tobjLink._SubChapter = tstrSubChapter;
			tobjLink._Page = tintPage;
			tobjLink._ImageId = "";
			// The dialog's item becomes the icon's single entry, stamped with the current time and
			// the user name from TcHandlerStatus.
			tobjResItem._ItemNumber = 1;
			tobjResItem._DateTime = DateTime.Now.ToString();
			tobjResItem._EditorName = TcHandlerStatus.Instance()._MailStatus._UserName;
			tobjLink.surlList.Add(tobjResItem);
			tcAddIconToArray(ref larBookResLink, tintPage, tobjLink);
			objElt.scrollTop = objElt.scrollTop - 1;
			// The control is placed at the raw page position at once; tcGetNewPoint is only
			// applied when icons are redisplayed.
			tobjLink.Location = new Point(tintX, tintY);
			lobjHtmlViewer.browserComp.Controls.Add(tobjLink);
		}

		private void tcAddNewResFile(TcStoreResourceItem tobjResItem, int tintChapter, string tstrSubChapter, int tintPage, int tintX, int tintY)
		{
			IHTMLElement2 objElt = TcHandlerMarkup.lobjHtmlViewer.myDocument.body as IHTMLElement2;
			TcFileIcon tobjFile = new TcFileIcon();			
			// Unlike the link path, the file icon's item count is set to exactly 1.
			tobjFile._NumberOfItems = 1;
			tobjFile._IconId = tcGetMarkupIconNumber(ref larBookResFile, tintPage) + 1;
			tobjFile._HtmlViewer = lobjHtmlViewer;
			tobjFile._Location = new Point(tintX, tintY);
			tobjFile._PageHeight = objElt.scrollHeight;
			tobjFile._PageWidth = objElt.scrollWidth;
			tobjFile._Page = tintPage;
			tobjFile._ImageId = "";
			tobjFile._Chapter = tintChapter;
			tobjFile._SubChapter = tstrSubChapter;
			tobjResItem._ItemNumber = 1;
			tobjResItem._DateTime = DateTime.Now.ToString();
			tobjResItem._EditorName = TcHandlerStatus.Instance()._MailStatus._UserName;
			tobjFile.sfileList.Add(tobjResItem);
			tcAddIconToArray(ref larBookResFile, tintPage, tobjFile);
			objElt.scrollTop = objElt.scrollTop - 1;
			tobjFile.Location = new Point(tintX, tintY);
			lobjHtmlViewer.browserComp.Controls.Add(tobjFile);
		}
		
		public void tcDisplayResourceIcons(int tintPage)
		{
			// The current page is recorded even when resource display is switched off.
			lintCurrentPage = tintPage;
			if(_DisplayResLink)
			{
				// tintPage is 1-based; 0 or a page beyond the array length throws.
				ArrayList lResFile = (ArrayList)TcHandlerMarkup.larBookResFile[tintPage-1];
				if(lResFile != null)
				{
					IHTMLElement2 objElt = TcHandlerMarkup.lobjHtmlViewer.HTMLDocument.body as IHTMLElement2;
					// The body is scrolled to the top before icons are placed, so the positions
					// from tcGetNewPoint are applied with no scroll offset.
					if(objElt.scrollTop != 0)
						objElt.scrollTop = 0;
					foreach(TcFileIcon temp in lResFile)
					{
						temp.Location = TcHandlerMarkup.tcGetNewPoint(temp._Location, temp._PageWidth, temp._PageHeight);
						lobjHtmlViewer.browserComp.Controls.Add(temp);
					}
				}
				ArrayList lResLink = (ArrayList)TcHandlerMarkup.larBookResLink[tintPage-1];
				if(lResLink != null)
				{
					IHTMLElement2 objElt = TcHandlerMarkup.lobjHtmlViewer.HTMLDocument.body as IHTMLElement2;
					if(objElt.scrollTop != 0)
						objElt.scrollTop = 0;
					foreach(TcURLIcon temp in lResLink)
					{
						temp.Location = TcHandlerMarkup.tcGetNewPoint(temp._Location, temp._PageWidth, temp._PageHeight);
						lobjHtmlViewer.browserComp.Controls.Add(temp);
					}
				}
			}
		}

		public void tcRemoveAllResourceIcons(int tintPage)
		{
			// Only the controls are removed: icons stay in their slots, so tcDisplayResourceIcons
			// can show them again.
			ArrayList lResFile = (ArrayList)TcHandlerMarkup.larBookResFile[tintPage-1];
			if(lResFile != null)
			{
				foreach(TcFileIcon temp in lResFile)
				{
					// A list panel is removed only while it is visible; a hidden one is left in
					// the control.
					if(temp.sobjFileListPanel != null)
						if(temp.sobjFileListPanel.Visible)
							lobjHtmlViewer.browserComp.Controls.Remove(temp.sobjFileListPanel);
					lobjHtmlViewer.browserComp.Controls.Remove(temp);
				}
			}
			lResFile = (ArrayList)TcHandlerMarkup.larBookResLink[tintPage-1];
			if(lResFile != null)
			{
				foreach(TcURLIcon temp in lResFile)
				{
					if(temp.sobjURLListPanel != null)
						if(temp.sobjURLListPanel.Visible)
							lobjHtmlViewer.browserComp.Controls.Remove(temp.sobjURLListPanel);
					lobjHtmlViewer.browserComp.Controls.Remove(temp);
				}
			}	
		}

		public void tcInitResourceData()
		{
			// Empties every slot up to the current page count without reallocating the arrays.
			for(int i=0; i<TcHandlerProfile.Instance()._TotalPages; i++)
			{
				TcHandlerMarkup.larBookResFile[i] = null;
				TcHandlerMarkup.larBookResLink[i] = null;
			}
		}

		/// <summary>
		/// Read by tcShowNewResDlg before it opens the dialog.
		/// </summary>
		public bool _CanLinked
		{
			set
			{
				lbolCanLinked = value;
			}
			get
			{
				return lbolCanLinked;
			}
		}
	}
}
