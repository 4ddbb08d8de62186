/*
 * Carries the text fields of one annotation (title, description, item number, editor and date-time
 * string) as plain properties. TcStorePageMarkup copies these fields one by one when it duplicates
 * annotation lists.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about Annotation Text
	//=========================================================
	public class TcStoreAnnotationItem
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private string lstrTitle;
		private string lstrDesc;
		private int    lintItemNum;
		private string lstrEditorName;
		/// <summary>
		/// This field is public and is also exposed through _DateTime, so both routes read and
		/// write the same string.
		/// </summary>
		public  string lstrDateTime;

		//-------------------------------------------------
		// Property 생성
		//-------------------------------------------------
		public TcStoreAnnotationItem()
		{
			// Title and description start as empty strings rather than null. The editor name and
			// date-time stay null until they are set.
			lstrTitle   = "";
			lstrDesc    = "";
			lintItemNum = 0;
		}

		public string _Title
		{
			get	{	return lstrTitle;	}
			set	{	lstrTitle = value;	}
		}

		public string _Description
		{
			get	{	return lstrDesc;	}
			set	{	lstrDesc = value;	}	
		}

		public int _ItemNumber
		{
			get	{	return lintItemNum;		}
			set	{	lintItemNum = value;	}
		}

		public string _EditorName
		{
			get	{	return lstrEditorName;		}
			set	{	lstrEditorName = value;	}
		}
        public string _DateTime
        {
            get { return lstrDateTime; }
            set { lstrDateTime = value; }
        }

	}
}
