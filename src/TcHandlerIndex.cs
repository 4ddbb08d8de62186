/*
 * Loads index.xml from the profile directory and fills a ListBox with its entries. tcGetIndexArray
 * reads the file, and tcGetIndexInfo flattens each WORD and up to two levels of nested SUB
 * elements into "display:full:pages" strings. tcAddItemsToList then splits those strings into list
 * box items. A failure, or a completed parse, sets lintErrorCode, which tcGetError turns into a
 * message.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace ALVAZA
{
	public class TcHandlerIndex
	{
		/// <summary>
		/// Status code from the most recent step that set it, one of the constants below; read
		/// through tcGetError.
		/// </summary>
		int lintErrorCode;

		const int ERROR_NONE=0;
		const int ERROR_NOFILE=1;
		const int ERROR_LOAD_XML=2;
		const int ERROR_NOELEMENT=3;
		const int ERROR_GETINFO=4;
		const int ERROR_ADDITEM=5;

		public TcHandlerIndex()
		{
		}
		/// <summary>
		/// When the index cannot be read, the ListBox's Text is set to a notice instead of items
		/// being added.
		/// </summary>
		public void tcRetrieveIndex(ListBox tlstIndex)
		{
			ArrayList larrayTemp = tcGetIndexArray();
			if(larrayTemp!=null)
				tcAddItemsToList(larrayTemp,tlstIndex);
			else
				tlstIndex.Text="Empty Index";

		}

		public ArrayList tcGetIndexArray()
		{
            string lstrIndexPath;
			XmlDocument IndexXml;
			// The file name is joined by plain concatenation, with no separator added.
			lstrIndexPath =  TcHandlerProfile.Instance()._DirPathProfileXml + "index.xml";
			
			if(File.Exists(lstrIndexPath))
			{
				IndexXml =new XmlDocument();
				try
				{
					IndexXml.Load(lstrIndexPath);
					return tcGetIndexInfo(IndexXml);
				}
				catch(XmlException)
				{
					// Only XmlException is caught here; other load failures propagate to the
					// caller.
					lintErrorCode = ERROR_LOAD_XML;
				}
				return null;
			}
			else
			{
				lintErrorCode = ERROR_NOFILE;
				return null;
			}
		}
		public string tcGetError()
		{
			switch(lintErrorCode)
			{
				case ERROR_NONE:
					return "Successfully Done";
				case ERROR_NOFILE:
					return "No File for loading index details";
				case ERROR_LOAD_XML:
					return "Error, loading the index XML file";
				case ERROR_NOELEMENT:
					return "Error, incompatible element found";
				case ERROR_GETINFO:
					return "Error occured, while trying to retrieve Index information";
				case ERROR_ADDITEM:
					return "Error occured, while trying to disply elements. Element list is empty";
				default:
					return "";
			}
		}
		/// <summary>
		/// Emits one entry per WORD and then one per nested SUB, parents before children, so the
		/// list comes out in display order. A WORD Apple with PAGE 3 holding a SUB Red with PAGE 5
		/// gives "Apple:Apple:3," and "   Red:AppleRed:5,"; page lists keep a trailing comma.
		/// </summary>
		private ArrayList tcGetIndexInfo(XmlDocument tIndexXml)
		{
			ArrayList larlItmes = new ArrayList();
			string lstrIndex="";
			string lstrDisplayText="";
			string lstrFullText="";
			string lstrpageNumbers="";
			string lstrBefore="";
			string lstrAfter="";
			string lstrTemp;

			XmlNodeList p0;
			XmlNodeList l0;
			XmlNodeList l1;
			string s0="";
			string s1="";
			string s2="";
			XmlNodeList allWords = tIndexXml.GetElementsByTagName("WORD");

			if(allWords!=null)
			{
				try
				{
					foreach(XmlNode Word in allWords)
					{
						lstrIndex = Word.Attributes["ID"].Value;
						lstrDisplayText=lstrIndex;
						lstrBefore="";
						lstrAfter	=	"";
						lstrFullText=lstrIndex;
						s0          =   lstrIndex;
						s2          =   lstrIndex;
						p0 = Word.ChildNodes;
						ArrayList larPageList = new ArrayList();
						lstrpageNumbers="";
						foreach(XmlNode Node in p0)
							if(Node.Name=="PAGE")
								lstrpageNumbers+=Node.InnerText+",";
					
						lstrTemp = lstrDisplayText+":"+lstrFullText+":"+lstrpageNumbers;
						larlItmes.Add(lstrTemp);

						foreach(XmlNode Node in p0)
						{
							if(Node.Name=="SUB")
							{
								lstrIndex = Node.Attributes["ID"].Value;
								lstrDisplayText="   "+lstrIndex;
								lstrBefore=s0;
								lstrAfter="";
								lstrFullText=lstrBefore+lstrIndex;
								s1=lstrIndex;
								l0 = Node.ChildNodes;
								lstrpageNumbers="";
								foreach(XmlNode Node1 in l0)
									if(Node1.Name=="PAGE")
								{
									larPageList.Add(Node1.InnerText.ToString());
									lstrpageNumbers+=Node1.InnerText+",";
								}
								lstrTemp = lstrDisplayText+":"+lstrFullText+":"+lstrpageNumbers;
								larlItmes.Add(lstrTemp);

								foreach(XmlNode Node1 in l0)
								{
									if(Node1.Name=="SUB")
									{
										lstrIndex = Node1.Attributes["ID"].Value;
										// Second-level entries are indented six spaces, and their
										// full text joins the word, sub and own ID with no
										// separator.
										lstrDisplayText="      "+lstrIndex;
										lstrBefore=s1;
										lstrAfter=s0;
										lstrFullText=lstrAfter+lstrBefore+lstrIndex;
								
										l1 = Node1.ChildNodes;
										lstrpageNumbers="";
										foreach(XmlNode Node2 in l1)
											if(Node2.Name=="PAGE")
											{
												larPageList.Add(Node2.InnerText.ToString());
												lstrpageNumbers+=Node2.InnerText+",";
											}
										lstrTemp = lstrDisplayText+":"+lstrFullText+":"+lstrpageNumbers;
										larlItmes.Add(lstrTemp);
								
										lstrAfter="";
										lstrpageNumbers="";
									}
								}
							}
						}
					}
					lintErrorCode=ERROR_NONE;
				
				}
				catch
				{
					// A node without an ID attribute lands here, and the entries built before it
					// are still returned.
					lintErrorCode=ERROR_GETINFO;
				}
			}
			else
			{
				lintErrorCode=ERROR_NOELEMENT;
			}
			return larlItmes;
		}

		private void tcAddItemsToList(ArrayList tArrayItems, ListBox tlstIndex)
		{
			if(tArrayItems!=null)
			{
				string temp;
				TcStoreListBoxItem lindexItem;
				foreach(string s in tArrayItems)
				{
					lindexItem = new TcStoreListBoxItem();
					temp = s.ToString();
					string[] ltemp;
					// Splits on ':' and takes the first three parts, which holds only while IDs
					// and page numbers contain no colon.
					ltemp=temp.Split(char.Parse(":"));
					lindexItem.strDisplayText=ltemp[0];
					lindexItem.strFullText=ltemp[1];
					lindexItem.strPageList = ltemp[2];
					tlstIndex.Items.Add(lindexItem);
				}
			}
			else
			{
				lintErrorCode=ERROR_ADDITEM;
			}


		}
	}
}
