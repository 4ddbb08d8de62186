/*
 * Keeps per-page text highlights for an HTML page shown through MSHTML, and paints them onto the
 * page. Instance() builds one shared object and sizes the static per-page list array.
 * tcSetDocumentTextRange must hand it the document before any painting method runs. tcAddHighlight
 * turns the current selection into offsets from the body's start and end, trims or splits the
 * stored items it overlaps through tcGetPoint and tcClearOverlaps, sorts the page's list and
 * repaints the page with tcPageHighlight. Lists are written to and read from Highlight XML
 * elements, and most methods reuse the one ltxtRange field as scratch.
 */
using System.Drawing;
using System;
using System.Xml;
using System.Collections;
using mshtml;


namespace ALVAZA
{
	public class TcHandlerHighlight : TcHandlerMarkup
	{
		/// <summary>
		/// Scratch text range that most methods recreate before use, so callers should not rely on
		/// where it points between calls.
		/// </summary>
		IHTMLTxtRange ltxtRange;
		/// <summary>
		/// Single shared instance, created on the first call to Instance().
		/// </summary>
		static TcHandlerHighlight lobjHighlighterInstance=null;
		/// <summary>
		/// Offsets from the last tcHighlightBySelection call, read back through sintSelectionStart
		/// and sintSelectionEnd.
		/// </summary>
		int lintSelectionStart =0;
		int lintSelectionEnd =0;
		/// <summary>
		/// Backs _CanHighlight and starts false; while it is false, tcAddHighlight does nothing.
		/// </summary>
		bool lbolCanHighlight=false;

		/// <summary>
		/// Creates the instance and the per-page array only on the first call, so the array length
		/// is the profile's page count at that moment; later calls return the same object and
		/// array.
		/// </summary>
		public static TcHandlerHighlight Instance()
		{
			if(lobjHighlighterInstance==null)
			{
				lobjHighlighterInstance=new TcHandlerHighlight();
				larBookHighlight=new object[TcHandlerProfile.Instance()._TotalPages];
			}

			return lobjHighlighterInstance;
		}

		public TcHandlerHighlight()
		{

		}

		/// <summary>
		/// Stores the document used by every later painting call. Any exception, for example a body
		/// that cannot be cast to IHTMLBodyElement, yields false, and its message is dropped.
		/// </summary>
		public bool tcSetDocumentTextRange(IHTMLDocument2 tdocHtmlDocument)
		{
			try
			{
				ldocHtmlDocument=tdocHtmlDocument;

				IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
				ltxtRange =ltempBody.createTextRange();
			
				return true;
			}
			catch(Exception ex)
			{
				string s=ex.Message;
				return false;
			}
		}


		/// <summary>
		/// Gives every occurrence of the word in the body a LightBlue background; an empty word
		/// does nothing.
		/// </summary>
		public void tcHighligtWord(string tstrWord)
		{
			int lintMaxPageLength;

			IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
			ltxtRange =ltempBody.createTextRange();

			lintMaxPageLength=TcHandlerStatus.Instance()._GeneralStatus._MaxPageLength;
			if(tstrWord!="")
			{
				// findText searches forward up to _MaxPageLength characters with flags 0, and
				// moves the range onto the match when one is found.
				bool found = ltxtRange.findText(tstrWord,lintMaxPageLength,0);

				if (found)
				{
					while(found)
					{
						ltxtRange.execCommand("BackColor",false,"LightBlue");
						// Collapsing to the match's end and stretching the end forward makes the
						// next search start after this hit, so the loop ends when no later match
						// remains.
						ltxtRange.collapse(false);							
						ltxtRange.moveEnd("character",lintMaxPageLength);
						found = ltxtRange.findText(tstrWord,lintMaxPageLength,0);
					}
				}
			}
		}


		/// <summary>
		/// Colours only the intIndex-th match, counting from 1, though the search still runs
		/// through every match. With index 2 and three matches, only the second turns LightBlue; an
		/// index of 0 or less, or above the match count, colours nothing.
		/// </summary>
		public void tcHighligtWord(string txtword,int intIndex)
		{
			if(intIndex>0)
			{
				int lintCurrentIndex=1;
				int temp;
				IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
				ltxtRange =ltempBody.createTextRange();
				temp = TcHandlerStatus.Instance()._GeneralStatus._MaxPageLength;

				
				if(txtword!="")
				{
					bool found = ltxtRange.findText(txtword,temp,0);

					if (found)
					{
						while(found)
						{
							if(lintCurrentIndex==intIndex)
								ltxtRange.execCommand("BackColor",false,"LightBlue");

							ltxtRange.collapse(false);							
							ltxtRange.moveEnd("character",temp);
							found = ltxtRange.findText(txtword,temp,0);
							lintCurrentIndex++;
						}
					}
				}
			}
		}


		/// <summary>
		/// Takes a 1-based page number, stores the current selection as a highlight on that page
		/// and repaints the page. Nothing is stored while _CanHighlight is false or the selection
		/// has no text.
		/// </summary>
		public void tcAddHighlight(int tintChapter,string tstrSubChapter,int tintCurrentPage ,string tstrHighlightColor)
		{
			if(_CanHighlight)
			{
				tintCurrentPage--;

				int lLengthToText, lLengthToEnd,lintTextLength;
				string temp="";

				// Hands the page's list to the markup manager before the list is changed.
				TcManagerMarkup.Instance().tcUpdateStacks(larBookHighlight[tintCurrentPage],tintCurrentPage,0);
			
				// The body's text length is the widest move needed, so a move by it reaches the
				// start or end of the document.
				int MAXLength = ldocHtmlDocument.body.innerText.Length;
				IHTMLSelectionObject ltempSelection=ldocHtmlDocument.selection;
				ltxtRange =(IHTMLTxtRange)ltempSelection.createRange();

				// Line breaks are normalised to \n before the text is stored and before the empty
				// check.
				if(ltxtRange.text!=null)
					temp= ltxtRange.text.Replace("\r\n","\n");

				if(temp==string.Empty)
					return;

				// Offsets are measured by moving range edges, and moving the start back returns a
				// negative count. In a 100-character body with characters 10 to 19 selected,
				// lLengthToText is -10 and moving by +10 restores the start. lLengthToEnd is then
				// 80, the last move covers 90 characters, and 90 - 80 gives a length of 10.
				lLengthToText = ltxtRange.moveStart("character",(MAXLength)*(-1));
				ltxtRange.moveStart("character",(lLengthToText)*(-1));
				lLengthToEnd = ltxtRange.moveEnd("character",(MAXLength));

				lintTextLength = ltxtRange.moveStart("character",(MAXLength));
				lintTextLength = lintTextLength- lLengthToEnd;
				
				// Runs before the new item joins the list, so only earlier items are removed,
				// trimmed or split.
				tcClearOverlaps(lLengthToText,lLengthToEnd,lintTextLength,tintCurrentPage,tintChapter,tstrSubChapter);

				if(larBookHighlight[tintCurrentPage]==null)
					larBookHighlight[tintCurrentPage] = new System.Collections.ArrayList();

				ArrayList ltemparray = (ArrayList)larBookHighlight[tintCurrentPage];
				// The stored position is the mouse-down point plus the scroll offsets from the
				// markup manager, kept together with the current user name and time.
				TcStoreHighLightItem ltempitem = new TcStoreHighLightItem(lLengthToText,lLengthToEnd,lintTextLength,tstrHighlightColor.ToString(),tintChapter,tstrSubChapter,temp
					,TcManagerMarkup.Instance()._DownX+TcManagerMarkup.Instance()._DownScrollLeft,TcManagerMarkup.Instance()._DownY+TcManagerMarkup.Instance()._DownScrollTop
					,TcHandlerStatus.Instance()._MailStatus._UserName,DateTime.Now.ToString());

				ltemparray.Add(ltempitem);
				_SaveNeeded=true;
				TcManagerOperation.Instance().tcInformMarkupChanged();
				// Sorting puts the largest _LengthToStart first, the order tcGetPoint expects.
				// tcPageHighlight takes a 1-based page, hence the +1.
				larBookHighlight[tintCurrentPage] =  tcSortArrayList(ltemparray);
				tcPageHighlight(tintCurrentPage+1);
			}
		}


		/// <summary>
		/// Adjusts the stored items on a 0-based page that overlap the new span, within the index
		/// range tcGetPoint returns. tintLengthToStart is the negative distance from the document
		/// start, and tintLengthToEnd is the distance from the span's end to the document end.
		/// </summary>
		private void tcClearOverlaps(int tintLengthToStart, int tintLengthToEnd,int tintLength,int tintCurrentPage,int tintChapter,string tstrSubChapter)
		{
			if (larBookHighlight[tintCurrentPage]!= null)
			{
				System.Collections.ArrayList ltemparray = (System.Collections.ArrayList)larBookHighlight[tintCurrentPage];

				TcStoreHighLightItem ltempitem;
				System.Drawing.Point sourcePoint = tcGetPoint(tintLengthToStart, tintLengthToEnd, tintLength, ltemparray);

				for (int i=sourcePoint.X;i<sourcePoint.Y;i++)
				{
					ltempitem = (TcStoreHighLightItem)ltemparray[i];
					// The new span covers the item entirely, so the item is removed. The index and
					// the upper bound step back so that the next item is not skipped.
					if(tintLengthToStart>ltempitem._LengthToStart && tintLengthToEnd<ltempitem._LengthToEnd)
					{
						ltemparray.RemoveAt(i);
						i--;
						sourcePoint.Y-=1;
					}
					else if(tintLengthToStart>ltempitem._LengthToStart && tintLengthToEnd>=ltempitem._LengthToEnd 
						&& tintLengthToEnd<=(ltempitem._LengthToEnd+ltempitem._Length))
					{
						// The new span starts before the item and ends inside it. The item keeps
						// only its part after the new span's end, its start becomes that end
						// point, and the front of its text is cut off.
						int lintTempLength= ltempitem._Length;
						ltempitem._Length		=  ltempitem._Length - ltempitem._LengthToStart - (tintLength-tintLengthToStart);
						ltempitem._LengthToStart =  tintLengthToStart- tintLength;				
						ltempitem._Text			= ltempitem._Text.Substring(lintTempLength-ltempitem._Length);
					}
					else if(ltempitem._LengthToStart>=tintLengthToStart && ltempitem._LengthToEnd>tintLengthToEnd
						&& (tintLengthToEnd+tintLength)>ltempitem._LengthToEnd)
					{
						// The item starts at or before the new span and ends inside it, so the
						// item is cut to end where the new span starts.
						ltempitem._Length		=  ltempitem._LengthToEnd+ltempitem._Length	-(tintLengthToEnd+tintLength);
						ltempitem._LengthToEnd =  tintLengthToEnd+tintLength;
						ltempitem._Text			= ltempitem._Text.Substring(0,ltempitem._Length);
					}
					else if(ltempitem._LengthToStart>=tintLengthToStart && ltempitem._LengthToEnd<=tintLengthToEnd)
					{
						// The item encloses the new span. A new item for the part after the span
						// is appended beyond the loop's upper bound, so this pass does not revisit
						// it, and the original is cut to the part before the span.
						ltemparray.Add(new TcStoreHighLightItem(tintLengthToStart - tintLength,ltempitem._LengthToEnd, ltempitem._Length - ltempitem._LengthToStart - (tintLength-tintLengthToStart),
							ltempitem._HighlightColor,tintChapter,tstrSubChapter,ltempitem._Text.Substring(ltempitem._LengthToStart-(tintLengthToStart-tintLength))
							,TcManagerMarkup.Instance()._DownX+TcManagerMarkup.Instance()._DownScrollLeft,
							TcManagerMarkup.Instance()._DownY+TcManagerMarkup.Instance()._DownScrollTop
							,TcHandlerStatus.Instance()._MailStatus._UserName,DateTime.Now.ToString()));

						ltempitem._Length		=  ltempitem._LengthToEnd+ltempitem._Length	-(tintLengthToEnd+tintLength);
						ltempitem._LengthToEnd =  tintLengthToEnd+tintLength;
						ltempitem._Text			= ltempitem._Text.Substring(0,ltempitem._Length);
					}
				}
			}
		}


		/// <summary>
		/// Returns the index range to check as a Point, with X inclusive and Y exclusive, and
		/// assumes the list was sorted by tcSortArrayList. Items that end before the new span
		/// starts push X past them. The first item that starts after the new span's end sets Y and
		/// stops the scan; otherwise Y stays at the list count.
		/// </summary>
		private System.Drawing.Point tcGetPoint(int tintLengthToStart, int tintLengthToEnd, int tintLength, System.Collections.ArrayList laryTemp)
		{
			TcStoreHighLightItem litem;
			int i =0,dtpiFrom=0,dtpiTo=laryTemp.Count;
			
			for(i=0;i<laryTemp.Count;i++)
			{
				litem = ((TcStoreHighLightItem)laryTemp[i]);
				if((litem._LengthToStart-litem._Length)>tintLengthToStart)
					dtpiFrom =i+1;
				else if((tintLengthToStart - tintLength)> litem._LengthToStart && i<=dtpiTo)
				{
					dtpiTo =i;
					return new System.Drawing.Point(dtpiFrom,dtpiTo);
				}
			}

			return new System.Drawing.Point(dtpiFrom,dtpiTo);
		}

		/// <summary>
		/// Writes one Highlight element per stored item, walking the pages in order and writing
		/// Page as the 1-based number. Editor and DateTime come from the current user and clock at
		/// writing time, not from the item.
		/// </summary>
		public void tcAddAllHighlightsToXmlWriter(ref System.Xml.XmlTextWriter tw)
		{
			System.Collections.ArrayList larTempArray;

			for (int i = 0;i< TcHandlerProfile.Instance()._TotalPages;i++)
			{
				larTempArray= (System.Collections.ArrayList)larBookHighlight[i];
				if(larTempArray!=null)
				{
					foreach(TcStoreHighLightItem item in larTempArray)
					{
					
						tw.WriteStartElement("Highlight");
						
						tw.WriteAttributeString("Editor",  TcHandlerStatus.Instance()._MailStatus._UserName);
						tw.WriteAttributeString("DateTime",  DateTime.Now.ToString());
						
						
						tw.WriteAttributeString("Chapter",   System.Convert.ToString(item._ChapterNumber));
						tw.WriteAttributeString("SubChapter",item._SubChapter);						
						tw.WriteAttributeString("Page", System.Convert.ToString(i+1));
						// Location is written as "(x,y)", the form tcRetrieveHighlightsFromXml
						// splits apart.
						tw.WriteAttributeString("Location", "(" + System.Convert.ToString(item._DownX) + "," + System.Convert.ToString(item._DownY) + ")");
						
						// tcRetrieveHighlightsFromXml reads this attribute name with the same
						// spelling, so both must change together.
						tw.WriteAttributeString("LenghtToStart", System.Convert.ToString(item._LengthToStart));
						tw.WriteAttributeString("LengthToEnd", System.Convert.ToString(item._LengthToEnd));
						tw.WriteAttributeString("Length", 	System.Convert.ToString(item._Length));
						tw.WriteAttributeString("Color", 	item._HighlightColor);
						tw.WriteElementString("Text", item._Text);
						tw.WriteEndElement();
					
					}
				}
			}

		}

		/// <summary>
		/// Empties every page slot without resizing the array, so the page count must still match
		/// the array's length.
		/// </summary>
		public void tcInitHighlightData()
		{
			for (int i = 0;i< TcHandlerProfile.Instance()._TotalPages;i++)
			{
				larBookHighlight[i] = null;	
			}

		}


		/// <summary>
		/// Rebuilds items from Highlight nodes. Each attribute read here and a Text child must be
		/// present, and the numeric ones must parse as integers, or the exception propagates.
		/// </summary>
		public void tcRetrieveHighlightsFromXml(XmlNodeList tobjNodes)
		{
			foreach(XmlNode Node in tobjNodes)
			{
				string x = Node.Attributes["Location"].Value;
				// Splitting "(12,34)" on the brackets and the comma gives "", "12", "34", "", so
				// the coordinates sit at indexes 1 and 2.
				string[] y = x.Split(new char[]{'(',',',')'});

				int TempDownX = System.Convert.ToInt32(y[1]);
				int TempDownY = System.Convert.ToInt32(y[2]);
				TcStoreHighLightItem ltempItem = new TcStoreHighLightItem(
					System.Convert.ToInt32(Node.Attributes["LenghtToStart"].Value),
					System.Convert.ToInt32(Node.Attributes["LengthToEnd"].Value),
					System.Convert.ToInt32(Node.Attributes["Length"].Value),
					Node.Attributes["Color"].Value,
					System.Convert.ToInt32(Node.Attributes["Chapter"].Value),
					Node.Attributes["SubChapter"].Value,
					Node.SelectSingleNode("Text").InnerText,
					TempDownX,
					TempDownY,
					Node.Attributes["Editor"].Value,
					Node.Attributes["DateTime"].Value);
				// The Page attribute is passed as written, 1-based.
				tcAddIconToArray(ref larBookHighlight,System.Convert.ToInt32(Node.Attributes["Page"].Value), ltempItem);
			}
		}

		/// <summary>
		/// Repaints every stored highlight of a 1-based page in its own colour, but only while
		/// _DisplayHighlight is set.
		/// </summary>
		public void tcPageHighlight(int tintCurrentPage)
		{
			tintCurrentPage--;

			if(_DisplayHighlight)
			{
				ArrayList ltempArray =(ArrayList)larBookHighlight[tintCurrentPage];

				if(ltempArray!=null)
				{
					int LengthToStart, LengthToEnd;
					int lintCount = ltempArray.Count;
				
					if(lintCount>0)
					{
						string ltempColor="";
						TcStoreHighLightItem ltempitem;
						int MAXLength;
						IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
						ltxtRange =ltempBody.createTextRange();
						MAXLength = TcHandlerStatus.Instance()._GeneralStatus._MaxPageLength;						
						
						for(int i=0;i<lintCount;i++)
						{
							ltempitem = (TcStoreHighLightItem)ltempArray[i];
							LengthToStart = ltempitem._LengthToStart;
							LengthToEnd = ltempitem._LengthToEnd; 
							
							ltempColor = ltempitem._HighlightColor;
								
							
							// From a whole-body range, the start moves forward by the stored
							// distance, which is negative, and the end moves back by one less than
							// the stored end distance.
							ltxtRange.moveStart("character",LengthToStart*-1);
							ltxtRange.moveEnd("character",(LengthToEnd*-1)+1);
							ltxtRange.execCommand("BackColor",false,ltempColor);

							// Widening both edges by _MaxPageLength returns the range to the whole
							// body for the next item. This assumes that value is at least the
							// page's text length.
							ltxtRange.moveStart("character",MAXLength*(-1));
							ltxtRange.moveEnd("character",MAXLength);
						}
					}
				}
			}
		}
		/// <summary>
		/// Paints the current selection white and then clears the selection.
		/// </summary>
		public void tcRemoveSelBkColor()
		{
			IHTMLSelectionObject ltempSelection=ldocHtmlDocument.selection;
			ltxtRange =(IHTMLTxtRange)ltempSelection.createRange();

			ltxtRange.execCommand("BackColor",false,"White");
			ldocHtmlDocument.selection.empty();	
		
		}
		/// <summary>
		/// Colours the current selection and returns its offsets in the stored form: X is the
		/// negative distance from the document start, and Y is the distance from the selection's
		/// end to the document end. Both values are also kept for the properties.
		/// </summary>
		public System.Drawing.Point tcHighlightBySelection(string tstrHighlightColor)
		{
			IHTMLSelectionObject ltempSelection=ldocHtmlDocument.selection;
			ltxtRange =(IHTMLTxtRange)ltempSelection.createRange();
			
			ltxtRange.execCommand("BackColor",false,tstrHighlightColor);
			lintSelectionStart = ltxtRange.moveStart("character",ldocHtmlDocument.body.innerText.Length*(-1));
			lintSelectionEnd = ltxtRange.moveEnd("character",ldocHtmlDocument.body.innerText.Length);
			ldocHtmlDocument.selection.empty();	
			return new System.Drawing.Point(lintSelectionStart,lintSelectionEnd);
		}
		
		/// <summary>
		/// Paints a span given in the same offsets tcHighlightBySelection returns, starting from a
		/// fresh whole-body range.
		/// </summary>
		public void tcHighlightByValues(int tintStart,int tintEnd,string tstrHighlightColor)
		{
			IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
			ltxtRange =ltempBody.createTextRange();
			ltxtRange.moveStart("character",(tintStart)*(-1));
			ltxtRange.moveEnd("character",(tintEnd*-1)+1);
			ltxtRange.execCommand("BackColor",false,tstrHighlightColor);
		}

		/// <summary>
		/// Finds the stored item on a 1-based page that holds the given client point, selects that
		/// item's text in the document and returns its list index. Returns -1 when the page has no
		/// list or no item contains the point.
		/// </summary>
		public int tcGetHighlightItemIndex(int tintXPoint,int tintYPoint, int tintCurrentPage)
		{
			tintCurrentPage--;
			int lintReturnValue=-1;
			
			ArrayList ltempArray = (ArrayList)larBookHighlight[tintCurrentPage];
					
			if(ltempArray!=null)
			{
				IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
				ltxtRange =ltempBody.createTextRange();
				// moveToPoint collapses the range to the point. The two moves below then give the
				// point's negative distance from the start and its distance to the end, and leave
				// the range spanning the whole body.
				ltxtRange.moveToPoint(tintXPoint,tintYPoint);
			
				int lintStart = ltxtRange.moveStart("character",ldocHtmlDocument.body.innerText.Length*(-1));
				int lintEnd = ltxtRange.moveEnd("character",ldocHtmlDocument.body.innerText.Length);

				int lintCount=ltempArray.Count;
				
				int lintLengthToStart;
				int lintLengthToEnd;
				
				TcStoreHighLightItem ltempItem;			

				for(int i=0;i<lintCount;i++)
				{
					ltempItem = (TcStoreHighLightItem)ltempArray[i];
					lintLengthToStart = ltempItem._LengthToStart;
					lintLengthToEnd =  ltempItem._LengthToEnd;
				
					// The point is inside when it lies at or after the item's start and at or
					// before its end; the first such item in list order wins.
					if(lintStart<=lintLengthToStart && lintEnd>=lintLengthToEnd  )
					{
						lintReturnValue =i;
					
						ltxtRange.moveStart("character",lintLengthToStart*(-1));
						ltxtRange.moveEnd("character",(lintLengthToEnd*-1)+1);
						ltxtRange.select();
						break;
					}
				
				}
			}
			return lintReturnValue;
		}

		/// <summary>
		/// Resets the background of every stored span on a 1-based page, regardless of
		/// _DisplayHighlight, and leaves the stored list unchanged.
		/// </summary>
		public void tcClearThePage(int tintPage)
		{
			tintPage--;

			ArrayList ltempArray =(ArrayList)larBookHighlight[tintPage];
			if(ltempArray!=null)
			{
				int LengthToStart, LengthToEnd;
				int lintCount = ltempArray.Count;
				
				if(lintCount>0)
				{
					TcStoreHighLightItem ltempitem;
					int MAXLength;
					IHTMLBodyElement ltempBody = (IHTMLBodyElement)ldocHtmlDocument.body;
					ltxtRange =ltempBody.createTextRange();
                    
					
					// Here the reset width is the body's text length, not _MaxPageLength.
					MAXLength = ldocHtmlDocument.body.innerText.Length;
						
					for(int i=0;i<lintCount;i++)
					{
						ltempitem = (TcStoreHighLightItem)ltempArray[i];
						LengthToStart = ltempitem._LengthToStart;
						LengthToEnd = ltempitem._LengthToEnd; 

						ltxtRange.moveStart("character",LengthToStart*-1);
						ltxtRange.moveEnd("character",(LengthToEnd*-1)+1);
						ltxtRange.execCommand("BackColor",false,"");
						
						ltxtRange.moveStart("character",MAXLength*(-1));
						ltxtRange.moveEnd("character",MAXLength);
					}
				}
			}
			
		}
		/// <summary>
		/// Unlike most methods here, tintCurrentPage is a 0-based slot index, and index must lie
		/// within that page's list.
		/// </summary>
		public void tcRemoveHighlightItem(int index,int tintCurrentPage)
		{
			// The page's list goes to the markup manager before the removal.
			TcManagerMarkup.Instance().tcUpdateStacks(larBookHighlight[tintCurrentPage],tintCurrentPage,0);

			if(larBookHighlight[tintCurrentPage]!=null)
				if(((ArrayList)larBookHighlight[tintCurrentPage])[index]!=null)
					((ArrayList)larBookHighlight[tintCurrentPage]).RemoveAt(index);

            

			// A page whose last item is removed goes back to null, which tcHaveHighlight and the
			// other null checks treat as having no highlights.
			if(((ArrayList)larBookHighlight[tintCurrentPage]).Count==0)
				larBookHighlight[tintCurrentPage]=null;

			_SaveNeeded=true;
			TcManagerOperation.Instance().tcInformMarkupChanged();

		}
		/// <summary>
		/// Takes a 0-based slot index; a page with no list counts as 0.
		/// </summary>
		public int tcGetArraySize(int tintCurrentPage)
		{
			if(larBookHighlight[tintCurrentPage]!=null)
				return ((ArrayList)larBookHighlight[tintCurrentPage]).Count;

			return 0;
		}

		/// <summary>
		/// Sorts the list in place by start offset, largest first, by swapping the items in their
		/// list slots, so chapter, position and editor move along with them.
		/// </summary>
		public ArrayList tcSortArrayList(ArrayList tarPageHighlight)
		{
			// Exchange sort that returns the same list object. After a swap, ltempitem1 tracks the
			// item now in slot i, so later comparisons run against the current largest value.
			int lintCount = tarPageHighlight.Count;
			TcStoreHighLightItem ltempitem1;
			TcStoreHighLightItem ltempitem2;

			
			for(int i=0;i<lintCount;i++)
			{
				ltempitem1 = (TcStoreHighLightItem)tarPageHighlight[i];

				for(int j=i+1;j<lintCount;j++)
				{
					ltempitem2 = (TcStoreHighLightItem)tarPageHighlight[j];
					if(ltempitem1._LengthToStart<ltempitem2._LengthToStart)
					{
						tarPageHighlight[i] = ltempitem2;
						tarPageHighlight[j] = ltempitem1;
						ltempitem1 = ltempitem2;
					}
				}
			}

			return tarPageHighlight;
		}

		/// <summary>
		/// Gives an image element a border of 1; any element whose tagName is not exactly IMG is
		/// left alone.
		/// </summary>
		public void tcMarkImage(IHTMLElement tSource)
		{
			if(tSource.tagName=="IMG")
				tSource.setAttribute("border",1,0);

		}
		/// <summary>
		/// Takes a 1-based page number and returns true whenever that page's slot holds a list.
		/// </summary>
		public bool tcHaveHighlight(int tintPage)
		{
			if(larBookHighlight[tintPage-1]!=null)
				return true;
			{
				return false;
			}
		}
		/// <summary>
		/// Parses only the "#RRGGBB" form, so "#FF8000" gives 255, 128, 0; any other string gives
		/// White. A pair that is not valid hex becomes 0 in that channel.
		/// </summary>
		public static System.Drawing.Color tcHexToColor(string tstrColor)
		{
			System.Drawing.Color lcolor = Color.Red;
            int lintRed=0;
			int lintGreen=0;
			int lintBlue=0;

			if(tstrColor.StartsWith("#") && tstrColor.Length == 7) 
			{
				lintRed=tcHexToInt(tstrColor.Substring(1,2));
				lintGreen=tcHexToInt(tstrColor.Substring(3,2));
				lintBlue=tcHexToInt(tstrColor.Substring(5,2));
				
				lcolor=Color.FromArgb(lintRed,lintGreen,lintBlue);
			} 
			else 
			{
				lcolor = Color.White;
			}
						
			return lcolor;
		}
		/// <summary>
		/// Reads hex digits from the right, weighting each by a power of 16, and upper-cases
		/// letters first, so "1f" gives 15 + 1*16 = 31. Any character outside 0-9 and A-F makes the
		/// whole result 0, as does an empty string.
		/// </summary>
		public static int tcHexToInt(string tstrHex)
		{
			int lintCount;
			int lintHex = 0;

			tstrHex = tstrHex.ToUpper();

			char[] typeOfChar = tstrHex.ToCharArray();
			for(lintCount=typeOfChar.Length-1;lintCount>=0;lintCount--)
			{
				if (typeOfChar[lintCount]>=char.Parse("0") && typeOfChar[lintCount]<=char.Parse("9"))
					lintHex+=(typeOfChar[lintCount]-48)*(int)Math.Pow(16,(typeOfChar.Length-1-lintCount));
				else if (typeOfChar[lintCount]>=char.Parse("A") && typeOfChar[lintCount]<=char.Parse("F"))
					lintHex+=(typeOfChar[lintCount]-55)*(int)Math.Pow(16,(typeOfChar.Length-1-lintCount));
				else 
				{
					lintHex=0;
					break;
				}
			}
			return lintHex;
		}

		#region -------------Properties-------------

		public int sintSelectionEnd
		{
			get{return lintSelectionEnd;}
		}      
		public int sintSelectionStart
		{
			get{return lintSelectionStart;}
		}
      /// <summary>
      /// While false, tcAddHighlight ignores calls.
      /// </summary>
      public bool _CanHighlight
		{
			get{return lbolCanHighlight;}
			set{lbolCanHighlight=value;}
		}

		#endregion
	}
}
