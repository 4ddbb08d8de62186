using System;
using System.IO;
using System.Collections;
using System.Xml;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Class to handle Manifest required by Profile
	/// </summary>
	public class TcHandlerManifest
	{   
		/// <summary>
		/// Levels returned by tcGetItemDepth, counted from the chapter items directly under
		/// &lt;organization&gt;.
		/// </summary>
		private const int CHAPTER = 1;
		private const int SUBCHAPTER = 2;
		private const int LESSON = 3;
		private const int SUBLESSON = 4;
		
		/// <summary>
		/// Class constructor
		/// </summary>
		public TcHandlerManifest()
		{
		}
			
		/// <summary>
		/// Method to get the information from manifest when open a course
		/// </summary>
		/// <param name="tstrFileName">Manifest File Name with path</param>
		/// <param name="ttrvToc">TocTreeView</param>
		/// <returns>true is a flag that retrieval done successfully,false otherwise</returns>
		public bool tcRetrieveManifest(string tstrFileName, TreeView ttrvToc)
		{
			/* 
          * <organizations> //Navigation panel information
          *		<organization> //root
          *			<item> // Chapter
          *				<item> // SubChapter
          *					<item> //Lesson
          *						<item> //SubLesson
          *						</item>
          *					</item>
          *				</item>
          *			</item>
          *		</organization>
          *	</organizations>
           *	
           * <resources> // Lesson Path information
				* <resource> //SubLesson
				* </resource> 
				* <resource> //Lesson
				*   <file />
				*   <file />
				* </resource> 
				* <resource> //SubChapter
				*   <file />
				*   <file />
				* </resource>
				* <resource> //Chapter
				*  <file />
				*  <file />
				* </resource> 
				* </resources>
*/
			ArrayList tobjLessonHashtable;
			// The page list is handed to the profile only when the whole manifest parsed; on
			// failure the profile receives null, so any earlier page list is replaced.
			bool lbolRet = false;

			//The ArrayList array 'tobjLessonHashTable' contains information about the pages 
			//which include chapter, subchapter, lesson, sublesson, its identifierref and href. 
			tobjLessonHashtable = new ArrayList();
			
			lbolRet = tcGetPageInfo(tstrFileName,tobjLessonHashtable,ttrvToc);

			if(lbolRet == true)
				TcHandlerProfile.Instance().TcStorePageInfo((TcStorePageInfo[]) tobjLessonHashtable.ToArray(typeof(TcStorePageInfo)));
			else
				TcHandlerProfile.Instance().TcStorePageInfo(null);
					
			return lbolRet;
		}

		/// <summary>
		/// Method to save the information of manifest when close a course
		/// </summary>
		/// <param name="tstrFileName">Manifest File Name with path</param>
		/// <param name="ttrvToc">TocTreeView</param>
		/// <returns>true is a flag that store done successfully,false otherwise</returns>
		public static bool tcSaveManifest(string tstrFileName, TreeView ttrvToc)
		{
			bool lbolRetVal = false;

			if(File.Exists(tstrFileName))
			{
				try
				{
					XmlDocument lobjDoc = new XmlDocument();
					// No resolver is set, so external DTDs and entities in the manifest are not
					// fetched while loading.
					lobjDoc.XmlResolver = null;
					lobjDoc.Load(tstrFileName);

					// GetElementsByTagName returns every <item> at any depth, so nested items go
					// too. The list is queried again after each removal until none are left.
					XmlNodeList lnodRemoveList = lobjDoc.GetElementsByTagName("item");

					//Remove all <item>
					while(lnodRemoveList.Count != 0)
					{
						lnodRemoveList.Item(0).ParentNode.RemoveChild(lnodRemoveList.Item(0));
						lnodRemoveList = lobjDoc.GetElementsByTagName("item");
					}
					
					lnodRemoveList =  lobjDoc.GetElementsByTagName("organization");

					//Recreate the manifest
					int i = 0;
					foreach(TreeNode chapterTreeNode in ttrvToc.Nodes)
					{
						// The tree is rebuilt under the first <organization> element only; any
						// other organizations are left without items.
						tcAddItemElement(chapterTreeNode,lnodRemoveList.Item(0),lobjDoc,i);
						i++;
					}			
				
					//save the doc
					lobjDoc.Save(tstrFileName.Replace(".xml","old.xml"));

					lbolRetVal = true;

				}
				catch(Exception)
				{
					return false;
				}                		
			}

			return lbolRetVal;
		}
		
		/// <summary>
		/// Writes one &lt;item&gt; for a tree node and then recurses into its children. The node's
		/// Tag must hold at least four ':'-separated fields, "href:page:identifier:identifierref";
		/// fields 2 and 3 become the attributes.
		/// </summary>
		private static void tcAddItemElement(TreeNode ttrvNode, XmlNode tnodParent, XmlDocument tobjDocument, int tintIndex)
		{
			string lstrTag = (string) ttrvNode.Tag;
			string[] larySplitArray = lstrTag.Split(':');
			string lstrIdentifier;
			string lstrIdentifierRef;
			lstrIdentifier = larySplitArray[2];
			lstrIdentifierRef = larySplitArray[3];


			XmlNode lnodItem = tobjDocument.CreateNode(XmlNodeType.Element, "item", null);
			XmlAttributeCollection lcolAttributes = lnodItem.Attributes;
			XmlAttribute lobjAttributeIdentifier = tobjDocument.CreateAttribute("identifier");
			lobjAttributeIdentifier.Value = lstrIdentifier;
			
			XmlAttribute lobjAttributeIdentifierRef = tobjDocument.CreateAttribute("identifierref");
			lobjAttributeIdentifierRef.Value = lstrIdentifierRef;

			//Add the attributes
			lcolAttributes.InsertAfter(lobjAttributeIdentifier, null);
			// identifierref is placed right after identifier, so the attribute order in the file
			// is identifier then identifierref.
			lcolAttributes.InsertAfter(lobjAttributeIdentifierRef, lcolAttributes[0]);

			//Add the <item>
			tnodParent.InsertAfter(lnodItem, tnodParent.ChildNodes[tintIndex]);

			//Add the Title to the item
			XmlNode lnodTitle = tobjDocument.CreateNode(XmlNodeType.Element, "title", null);
			lnodTitle.InnerText = ttrvNode.Text;

			// The title is inserted as the first child, before any sub-items that the recursion
			// adds.
			lnodItem.InsertAfter(lnodTitle, null);

			int i = 0;
			foreach(TreeNode lobjSubTreeNode in ttrvNode.Nodes)
			{
				tcAddItemElement(lobjSubTreeNode,lnodItem,tobjDocument,i);
				i++;
			}
		}

		/// <summary>
		/// Method to open a reader on the manifest without resolving external resources
		/// </summary>
		/// <param name="tstrFileName">Manifest File Name with path</param>
		/// <returns>the reader</returns>
		private static XmlTextReader tcCreateReader(string tstrFileName)
		{
			XmlTextReader lobjReader = new XmlTextReader (tstrFileName);
			lobjReader.XmlResolver = null;
			return lobjReader;
		}


		/// <summary>
		/// Method to retrieve page information
		/// </summary>
		/// <param name="tstrFileName">Manifest File Name with path</param>
		/// <param name="taryPageList">The arraylist that contains the pageinformation</param>
		/// <param name="ttrvToc">TocTreeView</param>
		/// <returns>true is a flag that document is valid & parsed properly,false otherwise</returns>
		private bool tcGetPageInfo(string tstrFileName, ArrayList taryPageList, TreeView ttrvToc)
		{
			// Reads the <organizations> tree into ttrvToc and adds one TcStorePageInfo per
			// resource file. It returns true only if the closing </organizations> tag is reached.
			bool lboRetVal = false;
			if(File.Exists(tstrFileName))
			{
				XmlTextReader lobjReader=null;
				XmlTextReader lobjLookAheadReader = null;
				
				try
				{			
					lobjReader = tcCreateReader (tstrFileName);
					// The second reader moves forward independently to find each item's <resource>
					// while the first reader keeps its place among the <item> elements.
					lobjLookAheadReader = tcCreateReader (tstrFileName);
					string lstrIdentifierref="";
					string lstrIdentifier="";
					string lstrTag="";
					int lintChapDepth = -1;
					int lintDepth = -1;

					TcStorePageInfo lobjPageInfo = new TcStorePageInfo();

					string lstrChapterId="";
					string lstrSubChapterId="";
					string lstrLessonId="";
					string lstrSubLessonId="";

					// Starting at -1 makes the first chapter number 0. The lower counters are
					// reset when a chapter starts, so the second subchapter of the first chapter
					// is numbered "0.2".
					int intChapterNo = -1;
					int intSubChapterNo = -1;
					int intLessonNo = -1;
					int intSubLessonNo = -1;

					// Placeholder nodes let later levels be appended even if a parent level has
					// not appeared yet.
					TreeNode lobjChapNode = new TreeNode("");
					TreeNode lobjSubChapNode = new TreeNode("");
					TreeNode lobjLessonNode = new TreeNode("");
					TreeNode lobjSubLessonNode = new TreeNode("");

					// BeginUpdate stops the tree from repainting while it is filled. EndUpdate is
					// called only on the successful path.
					ttrvToc.BeginUpdate();
					ttrvToc.Nodes.Clear();

					while(lobjReader.Read())
					{

						if(lobjReader.NodeType == XmlNodeType.Element)
						{
							// Once the look-ahead reader has passed the end of the document, it is
							// reopened so the next search starts from the top again.
							if(lobjLookAheadReader.NodeType == XmlNodeType.EndElement && lobjLookAheadReader.Name == "manifest")
							{
								lobjLookAheadReader.Close();
								lobjLookAheadReader = tcCreateReader (tstrFileName);
							}
							
							switch (lobjReader.Name)
							{
								
								case "item":
									
									// Items deeper than four levels below the organization get -1
									// and match no case, so they are skipped.
									lintDepth = this.tcGetItemDepth(lintChapDepth,lobjReader.Depth);
									
									lstrIdentifierref = lobjReader.GetAttribute("identifierref");
									lstrIdentifier = lobjReader.GetAttribute("identifier");

									switch(lintDepth)
									{
										case CHAPTER :
											// Reading the title moves the main reader past the
											// <title> element of this item.
											lstrChapterId = this.tcGetItemTitle(lobjReader);

											lobjChapNode = new TreeNode(lstrChapterId);
											lobjChapNode.Tag = "";
											lobjChapNode.ImageIndex = 0;
											ttrvToc.Nodes.Add(lobjChapNode);

											intSubLessonNo=intLessonNo=intSubChapterNo = 0;
											intChapterNo ++;
											// An item with no identifierref becomes a tree node
											// with no pages. Its empty Tag may later be filled by
											// tcSetTag from a descendant.
											if(lstrIdentifierref != null)
											{
												lstrTag = this.tcAddItem(lobjLookAheadReader,intChapterNo,"",
													"","",lstrChapterId,"","",
													"",lobjChapNode,lobjPageInfo,taryPageList,tstrFileName,lstrIdentifierref,lstrIdentifier);
											}
											break;
										case SUBCHAPTER:
											lstrSubChapterId = this.tcGetItemTitle(lobjReader);

											lobjSubChapNode = new TreeNode(lstrSubChapterId);
											lobjSubChapNode.Tag = "";
											lobjChapNode.Nodes.Add(lobjSubChapNode);
											intSubChapterNo ++;
											intLessonNo = intSubLessonNo = 0;
											if(lstrIdentifierref != null)
											{
												lstrTag =  this.tcAddItem(lobjLookAheadReader,intChapterNo,intChapterNo.ToString()+"."+intSubChapterNo.ToString(),
													"","",lstrChapterId,lstrSubChapterId,"","",
													lobjSubChapNode,lobjPageInfo,taryPageList,tstrFileName,lstrIdentifierref,lstrIdentifier);
												if(lstrTag !=null)
												{
													this.tcSetTag(lstrTag,lobjChapNode,lobjSubChapNode,lobjLessonNode);
												}
												else
												{
													return lboRetVal;
												}

											}
											break;
										case LESSON:
											lstrLessonId = this.tcGetItemTitle(lobjReader);

											lobjLessonNode = new TreeNode(lstrLessonId);
											lobjLessonNode.Tag = "";
											lobjSubChapNode.Nodes.Add(lobjLessonNode);
											intLessonNo ++;
											intSubLessonNo = 0;
											if(lstrIdentifierref != null)
											{
												lstrTag = this.tcAddItem(lobjLookAheadReader,intChapterNo,intChapterNo.ToString()+"."+intSubChapterNo.ToString(),
													intChapterNo.ToString()+"."+intSubChapterNo.ToString()+"."+intLessonNo.ToString(),"",lstrChapterId,lstrSubChapterId,lstrLessonId,"",
													lobjLessonNode,lobjPageInfo,taryPageList,tstrFileName,lstrIdentifierref,lstrIdentifier);
												if(lstrTag !=null)
												{
													this.tcSetTag(lstrTag,lobjChapNode,lobjSubChapNode,lobjLessonNode);
												}
												else
												{
													return lboRetVal;
												}
											}
											break;
										case SUBLESSON:
											lstrSubLessonId = this.tcGetItemTitle(lobjReader);

											lobjSubLessonNode = new TreeNode(lstrSubLessonId);
											lobjSubLessonNode.Tag = "";
											lobjLessonNode.Nodes.Add(lobjSubLessonNode);
											intSubLessonNo ++;
											if(lstrIdentifierref != null)
											{
												lstrTag = this.tcAddItem(lobjLookAheadReader,intChapterNo,intChapterNo.ToString()+"."+intSubChapterNo.ToString(),
													intChapterNo.ToString()+"."+intSubChapterNo.ToString()+"."+intLessonNo.ToString(),
													intChapterNo.ToString()+"."+intSubChapterNo.ToString()+"."+intLessonNo.ToString()+"."+intSubLessonNo.ToString(), lstrChapterId,lstrSubChapterId,lstrLessonId,lstrSubLessonId, 
													lobjSubLessonNode,lobjPageInfo,taryPageList,tstrFileName,lstrIdentifierref,lstrIdentifier);
												if(lstrTag != null)
												{
													this.tcSetTag(lstrTag,lobjChapNode,lobjSubChapNode,lobjLessonNode);
												}
												else
												{
													return lboRetVal;
												}
											}
											break;
									}
				
									break;
								

								case "organization":
									// Chapters are the items one level below <organization>; this
									// sets the base depth used by tcGetItemDepth.
									lintChapDepth = lobjReader.Depth + 1;

									break;

							} // End switch
						}
						else if(lobjReader.NodeType == XmlNodeType.EndElement)
						{
							if(lobjReader.Name == "organizations")
							{
								ttrvToc.EndUpdate();
								lboRetVal = true;
								return lboRetVal;
							}
						}

					} // End while

						
						
				} // End of try
				catch(Exception)
				{
					return false;
				}				
				finally
				{
					// Both readers are closed on every exit path, including the early returns
					// inside the loop.
					lobjReader.Close();
					lobjReader = null;
					lobjLookAheadReader.Close();
					lobjLookAheadReader = null;
				}
				
			} // End if

			return lboRetVal;

		}

		/// <summary>
		/// Method to set the unique tag of the pages info to the tree node respectively
		/// </summary>
		/// <param name="tstrTagId">The unique tag for a page</param>
		/// <param name="tnodChapNode">The chapter tree node</param>
		/// <param name="tnodSubChapNode">The subchapter tree node</param>
		/// <param name="tnodLessonNode">The lesson tree node</param>
		private void tcSetTag(string tstrTagId, TreeNode tnodChapNode,TreeNode tnodSubChapNode,TreeNode tnodLessonNode)
		{
			// Parents with no page of their own take the tag of their first descendant page, so
			// selecting them opens that page. Tags already set are kept.
			if((string) tnodChapNode.Tag == "")
				tnodChapNode.Tag = tstrTagId;
			if((string)tnodSubChapNode.Tag == "")
				tnodSubChapNode.Tag = tstrTagId;
			if((string)tnodLessonNode.Tag == "")
				tnodLessonNode.Tag = tstrTagId;						
		}
		/// <summary>
		/// Method to retrieve the title of the tree node
		/// </summary>
		/// <param name="txmlItemReader">XmlReader</param>
		/// <returns>title of the tree node</returns>
		private string tcGetItemTitle(XmlTextReader txmlItemReader)
		{
			string lstrReturnVal="";
			while(txmlItemReader.Read())
			{
				// Matches the first node named "title" after the item start, which may be a
				// closing tag if none comes sooner. ReadInnerXml returns any inner markup as well
				// as the text.
				if(txmlItemReader.Name == "title")
				{
					lstrReturnVal = txmlItemReader.ReadInnerXml();
					return lstrReturnVal;
				}
			}
			return lstrReturnVal;
		}
		/// <summary>
		/// Method to set the depth of the tree node during crawling
		/// </summary>
		/// <param name="lintChapDepth">Chapter depth</param>
		/// <param name="lintDepth">Current depth</param>
		/// <returns>Depth of the tree node respective to chapter</returns>
		private int tcGetItemDepth(int lintChapDepth, int lintDepth)
		{
			int lintReturnVal=-1;
			if(lintDepth == lintChapDepth )
				return 1;
			else if (lintDepth == lintChapDepth+1 )
				return 2;
			else if(lintDepth == lintChapDepth+2)
				return 3;
			else if(lintDepth == lintChapDepth+3 )
				return 4;

			return lintReturnVal;
		}
		/// <summary>
		/// Method to add item to menuhandler
		/// </summary>
		/// <param name="txmlResourceReader">Reader on the manifest used to look up the resources</param>
		/// <param name="lintChapterNo">Chapter number</param>
		/// <param name="lstrSubChapterNo">SubChapter number</param>
		/// <param name="lstrLessonNo">Lesson number</param>
		/// <param name="lstrSubLessonNo">SubLesson number</param>
		/// <param name="lstrChapterId">ChapterId,chapter title</param>
		/// <param name="lstrSubChapterId">SubChapterId,chapter title</param>
		/// <param name="lstrLessonId">LessonId,chapter title</param>
		/// <param name="lstrSubLessonId">SubLessonId,chapter title</param>
		/// <param name="ttrvTreeNode">Tree node of the page</param>
		/// <param name="lobjPageInfo">lobjPageInfo=page information</param>
		/// <param name="taryPageList">The arraylist that contains the pageinformation</param>
		/// <param name="tstrFileName">Manifest File Name with path</param>
		/// <param name="tstrIdentifierref">Manifest Identefierref of the page</param>
		/// <param name="tstrIdentifier">Manifest Identifer of the page</param>
		/// <returns>lstrTag=tag for the entry</returns>
		private string tcAddItem(XmlTextReader txmlResourceReader, int lintChapterNo,string lstrSubChapterNo,
			string lstrLessonNo,string lstrSubLessonNo, 
			string lstrChapterId,string lstrSubChapterId,string lstrLessonId,string lstrSubLessonId, TreeNode ttrvTreeNode,
			TcStorePageInfo lobjPageInfo, ArrayList taryPageList,string tstrFileName, string tstrIdentifierref,string tstrIdentifier)
		{			
			// Counts how many times the end of the manifest is reached; the second time means the
			// resource does not exist.
			int lintCount=0;
			int temp = 0;
			string lstrTag =null;
			while(txmlResourceReader.Read())
			{

				// Only a resource whose identifier equals the item's identifierref is used; the
				// first match found in reading order wins.
				if(txmlResourceReader.Name == "resource" && txmlResourceReader.GetAttribute("identifier") == tstrIdentifierref)
				{
					bool lboolInResource = true;
					while(txmlResourceReader.Read() && lboolInResource != false)
					{
						switch (txmlResourceReader.Name)
						{
								// file containts the information of the page
							case "file":
								// Only the first file sets the node's tag. The page number is
								// 1-based: with 5 pages already listed it is 6.
								if(temp == 0)
								{
									lstrTag = txmlResourceReader.GetAttribute("href")+":"+(taryPageList.Count+1)+":"+tstrIdentifier+":"+ tstrIdentifierref;
									ttrvTreeNode.Tag = lstrTag;
								}
								lobjPageInfo = new TcStorePageInfo(lintChapterNo,lstrChapterId,lstrSubChapterNo,lstrSubChapterId,lstrLessonNo,
									lstrLessonId,lstrSubLessonNo,lstrSubLessonId,txmlResourceReader.GetAttribute("href"),
									tstrIdentifierref,++temp);

								taryPageList.Add(lobjPageInfo);
								break;
							// Any node named "resource", its end tag or the next resource's start
							// tag, ends the file scan.
							case "resource":
								lboolInResource = false;
								break;
						} // End switch
					} // End while							

					return lstrTag;
				} // End if
				else
				{
					if(txmlResourceReader.NodeType == XmlNodeType.EndElement && txmlResourceReader.Name == "manifest")
					{
						lintCount ++;
						if (lintCount == 2)
						{
							return null;
						}
						else
						{
							// The search goes on from the top of the document in a fresh reader
							// once the end has been passed the first time.
							txmlResourceReader = tcCreateReader(tstrFileName);
						}
					}
				}
			} // End while

			return lstrTag;
			
		}
		
	}

}
