/*
 * Takes a snapshot of one page's markup list when constructed, together with the page number and
 * markup type. The type code picks how the ArrayList is copied. Type 0 gets a shallow clone. Types
 * 1, 2 and 3 rebuild each annotation, file or URL icon and each item in its inner list, so later
 * changes to those icon and item fields on the page do not reach the snapshot. After construction
 * the properties store and return whatever they are given, without copying.
 */
using System.Collections;
using ALVAZA;
namespace ALVAZA
{
	public class TcStorePageMarkup
	{

		/// <summary>
		/// Declared as object. After construction it is an ArrayList when a non-null list came with
		/// a type of 0 to 3. It is null when the list was null or the type was outside 0 to 3.
		/// </summary>
		private object PageMarkup;
		private int    PageNumber;
		private int    MarkupType;
		
		public TcStorePageMarkup(object tobjPageMarkup, int tintPageNumber, int tintMarkupType )
		{
			
			// A null list skips the switch, leaving no markup but still recording the page number
			// and type below.
			if(tobjPageMarkup !=null)
			{
				switch(tintMarkupType)
				{
					case 0:
						// ArrayList.Clone makes a new list that holds the same element references,
						// so the elements themselves stay shared with the caller's list.
						PageMarkup = ((ArrayList)tobjPageMarkup).Clone();
						break;

					// Every element must be a TcAnnotationIcon. The cast throws
					// InvalidCastException for anything else, and that exception leaves the
					// constructor.
					case 1:
						ArrayList slTemp1 = new ArrayList();

						foreach ( object objTemp in (ArrayList)tobjPageMarkup)
						{
							// A new icon receives the twelve copied fields. sannotList is assigned
							// only after the inner loop, so the copy holds its own list rather
							// than the source's.
							TcAnnotationIcon objTempIcon = new TcAnnotationIcon();

							objTempIcon._Chapter   = ((TcAnnotationIcon)objTemp)._Chapter;
							objTempIcon._HtmlViewer= ((TcAnnotationIcon)objTemp)._HtmlViewer;
							objTempIcon._IconId    = ((TcAnnotationIcon)objTemp)._IconId;
							objTempIcon._ImageId   = ((TcAnnotationIcon)objTemp)._ImageId;
							objTempIcon._Location  = ((TcAnnotationIcon)objTemp)._Location;
							objTempIcon._NumberOfItems =((TcAnnotationIcon)objTemp)._NumberOfItems;
							objTempIcon._Page      = ((TcAnnotationIcon)objTemp)._Page;
							objTempIcon._PageHeight= ((TcAnnotationIcon)objTemp)._PageHeight;
							objTempIcon._PageWidth = ((TcAnnotationIcon)objTemp)._PageWidth;
							objTempIcon._SubChapter= ((TcAnnotationIcon)objTemp)._SubChapter;
							objTempIcon._X         = ((TcAnnotationIcon)objTemp)._X;
							objTempIcon._Y         = ((TcAnnotationIcon)objTemp)._Y;
				
							ArrayList slAnnoTemp = new ArrayList();
				
							// Each annotation becomes a new TcStoreAnnotationItem with the same
							// description, item number, title, date-time and editor. An icon with
							// three annotations yields a new list of three new items.
							foreach ( object objAnnoTemp in ((TcAnnotationIcon)objTemp).sannotList )
							{
								TcStoreAnnotationItem objAnnoItem = new TcStoreAnnotationItem();

								objAnnoItem._Description = ((TcStoreAnnotationItem)objAnnoTemp)._Description;
								objAnnoItem._ItemNumber  = ((TcStoreAnnotationItem)objAnnoTemp)._ItemNumber;
								objAnnoItem._Title       = ((TcStoreAnnotationItem)objAnnoTemp)._Title;
								objAnnoItem._DateTime    = ((TcStoreAnnotationItem)objAnnoTemp)._DateTime;
								objAnnoItem._EditorName  = ((TcStoreAnnotationItem)objAnnoTemp)._EditorName;
								slAnnoTemp.Add(objAnnoItem);
							}

							objTempIcon.sannotList = slAnnoTemp;
				
							slTemp1.Add(objTempIcon);
						}

						PageMarkup = slTemp1;
						break;

					// Type 2 follows the same pattern for TcFileIcon, copying sfileList into new
					// TcStoreResourceItem objects.
					case 2:
						ArrayList slTemp2 = new ArrayList();

					foreach ( object objTemp in (ArrayList)tobjPageMarkup)
					{
						TcFileIcon objTempIcon = new TcFileIcon();
						objTempIcon._Chapter   = ((TcFileIcon)objTemp)._Chapter;
						objTempIcon._HtmlViewer= ((TcFileIcon)objTemp)._HtmlViewer;
						objTempIcon._IconId    = ((TcFileIcon)objTemp)._IconId;
						objTempIcon._ImageId   = ((TcFileIcon)objTemp)._ImageId;
						objTempIcon._Location  = ((TcFileIcon)objTemp)._Location;
						objTempIcon._NumberOfItems =((TcFileIcon)objTemp)._NumberOfItems;
						objTempIcon._Page      = ((TcFileIcon)objTemp)._Page;
						objTempIcon._PageHeight= ((TcFileIcon)objTemp)._PageHeight;
						objTempIcon._PageWidth = ((TcFileIcon)objTemp)._PageWidth;
						objTempIcon._SubChapter= ((TcFileIcon)objTemp)._SubChapter;
						objTempIcon._X         = ((TcFileIcon)objTemp)._X;
						objTempIcon._Y         = ((TcFileIcon)objTemp)._Y;
				
						ArrayList slFileTemp = new ArrayList();
				
						foreach ( object objFileTemp in ((TcFileIcon)objTemp).sfileList )
						{
							// The item number, link, link path, title, date-time and editor are
							// copied one by one into the new resource item.
							TcStoreResourceItem objFileItem = new TcStoreResourceItem();
							objFileItem._ItemNumber = ((TcStoreResourceItem)objFileTemp)._ItemNumber;
							objFileItem._Link       = ((TcStoreResourceItem)objFileTemp)._Link;
							objFileItem._LinkPath   = ((TcStoreResourceItem)objFileTemp)._LinkPath;
							objFileItem._Title      = ((TcStoreResourceItem)objFileTemp)._Title;
							objFileItem._DateTime   = ((TcStoreResourceItem)objFileTemp)._DateTime;
							objFileItem._EditorName = ((TcStoreResourceItem)objFileTemp)._EditorName;

							slFileTemp.Add(objFileItem);
						}

						objTempIcon.sfileList = slFileTemp;
				
						slTemp2.Add(objTempIcon);
					}

					PageMarkup = slTemp2;
					break;

					// Type 3 does the same for TcURLIcon and its surlList, again building new
					// TcStoreResourceItem objects.
					case 3:
						ArrayList slTemp3 = new ArrayList();

					foreach ( object objTemp in (ArrayList)tobjPageMarkup)
					{
						TcURLIcon objTempIcon = new TcURLIcon();

						objTempIcon._Chapter   = ((TcURLIcon)objTemp)._Chapter;
						objTempIcon._HtmlViewer= ((TcURLIcon)objTemp)._HtmlViewer;
						objTempIcon._IconId    = ((TcURLIcon)objTemp)._IconId;
						objTempIcon._ImageId   = ((TcURLIcon)objTemp)._ImageId;
						objTempIcon._Location  = ((TcURLIcon)objTemp)._Location;
						objTempIcon._NumberOfItems =((TcURLIcon)objTemp)._NumberOfItems;
						objTempIcon._Page      = ((TcURLIcon)objTemp)._Page;
						objTempIcon._PageHeight= ((TcURLIcon)objTemp)._PageHeight;
						objTempIcon._PageWidth = ((TcURLIcon)objTemp)._PageWidth;
						objTempIcon._SubChapter= ((TcURLIcon)objTemp)._SubChapter;
						objTempIcon._X         = ((TcURLIcon)objTemp)._X;
						objTempIcon._Y         = ((TcURLIcon)objTemp)._Y;

						ArrayList slUrlTemp = new ArrayList();

						foreach ( object objUrlTemp in ((TcURLIcon)objTemp).surlList )
						{
							TcStoreResourceItem objUrlItem = new TcStoreResourceItem();

							objUrlItem._ItemNumber = ((TcStoreResourceItem)objUrlTemp)._ItemNumber;
							objUrlItem._Link       = ((TcStoreResourceItem)objUrlTemp)._Link;
							objUrlItem._LinkPath   = ((TcStoreResourceItem)objUrlTemp)._LinkPath;
							objUrlItem._Title      = ((TcStoreResourceItem)objUrlTemp)._Title;
							objUrlItem._DateTime   = ((TcStoreResourceItem)objUrlTemp)._DateTime;
							objUrlItem._EditorName = ((TcStoreResourceItem)objUrlTemp)._EditorName;

							slUrlTemp.Add(objUrlItem);
						}

						objTempIcon.surlList = slUrlTemp;
					
						slTemp3.Add(objTempIcon);
					}

					PageMarkup=slTemp3;
						break;
				}	
			}
			else
				PageMarkup=null;

			// Set on every path, including the null-list case and an unknown type code.
			PageNumber = tintPageNumber;
			MarkupType = tintMarkupType ;
		}

		public object _PageMarkup
		{
			get	{	return PageMarkup ;	}
			// The setter stores the given object as it is, with none of the copying the
			// constructor does.
			set	{	PageMarkup = value;	}
		}

		public int _PageNumber
		{
			get	{	return PageNumber;	}
			set	{	PageNumber = value;	}
		}

		public int _MarkupType
		{
			get	{	return MarkupType;	}
			set	{	MarkupType = value;	}
		}
	}
}
