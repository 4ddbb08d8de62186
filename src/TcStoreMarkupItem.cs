/*
 * Offers the property set of a markup item, but only the editor name and date-time keep a value.
 * Every other getter returns a fixed 0, empty string, false or null, and every other setter
 * discards what it is given.
 */
using ALVAZA;

namespace ALVAZA
{
	public class TcStoreMarkupItem
	{
		private string lstrEditorName;
		/// <summary>
		/// This field is public, so lstrDateTime and _DateTime are two routes to the same string.
		/// </summary>
		public string lstrDateTime;

		public TcStoreMarkupItem()
		{
		}

		/// <summary>
		/// Reading after an assignment still gives 0: setting 5 and then reading returns 0.
		/// </summary>
		public int _ItemNumber
		{
			get	{	return 0; }
			set {}
		}

		public int _NextItemNumber
		{
			get {return 0;}
			set {}
		}
		public int _PrvItemNumber
		{
			get {return 0;}
			set {}
		}
		public int _Page
		{
			get	{	return 0; }	
			set {}
		}

		public int _ChapterNumber
		{
			get {return 0;}
			set {}
		}
		public string _ChapterID
		{
			get {return "";}
			set {}
		}
		public string _SectionID
		{
			get {return "";}
			set {}
		}


		public int _Type
		{
			get	{	return 0;			}
			set	{	}
		}

		public TcAnnotationIcon _AnnotationIcon
		{
			get	{	return null;			}
			set	{	}
		}

		public TcStoreHighLightItem _HighlightItem
		{
			get	{	return null;			}
			set	{		}
		}

		public TcURLIcon _ResourceLinkIcon
		{
			get	{	return null;			}
			set	{	}
		}

		public TcFileIcon _ResourceFileIcon
		{
			get	{	return null;			}
			set	{	}
		}

		public bool _Navigated
		{
			get {return false; }
			set {}
		}

		public string _EditorName
		{
			get	{	return lstrEditorName;		}
			set	{	lstrEditorName = value;		}
		}
        public string _DateTime
        {
            get { return lstrDateTime; }
            set { lstrDateTime = value; }
        }
	}
}
