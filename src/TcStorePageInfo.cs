/*
 * Describes where a page sits in a book: chapter number and name, sub-chapter, lesson and
 * sub-lesson numbers and names, the page's file name, an SCO id and a resource number. The
 * eleven-argument constructor sets all of them. After that the structural values are read-only,
 * and only _ScoId and _ResourceNo can still change.
 */
namespace ALVAZA
{
	//=========================================================
	// Information about page information
	//=========================================================
	public class TcStorePageInfo
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private int    lintChapterNumber;
		private string lstrChapterName;
		/// <summary>
		/// The sub-chapter, lesson and sub-lesson numbers are strings, unlike the chapter number,
		/// so they are kept exactly as given, with no parsing.
		/// </summary>
		private string lstrSubChapterNumber;
		private string lstrSubChapterName;
		private string lstrLessonNumber;
		private string lstrLessonName;
		private string lstrSubLessonNumber;
		private string lstrSubLessonName;
		private string lstrFileName;
		private string lstrScoId;
		private int lintResourceNo;

		public TcStorePageInfo(int tintChapterNumber, 
							   string tstrChapterName,
							   string tstrSubChapterNumber,
							   string tstrSubChapterName, 
							   string tstrLessonNumber,
							   string tstrLessonName,
							   string tstrSubLessonNumber,
							   string tstrSubLessonName, 
							   string tstrFileName,
								string tstrScoId,
								int tintResourceNo
							   )
		{
			lintChapterNumber    = tintChapterNumber;
			lstrChapterName      = tstrChapterName;
			lstrSubChapterNumber = tstrSubChapterNumber;
			lstrSubChapterName   = tstrSubChapterName;
			lstrLessonNumber     = tstrLessonNumber;
			lstrLessonName       = tstrLessonName;
			lstrSubLessonNumber  = tstrSubLessonNumber;
			lstrSubLessonName    = tstrSubLessonName;
			lstrFileName         = tstrFileName;
			lstrScoId		 = tstrScoId;
			lintResourceNo		= tintResourceNo;
		}

		/// <summary>
		/// Leaves every field at its default: chapter number and resource number 0, all strings
		/// null.
		/// </summary>
		public TcStorePageInfo()
		{
		}

		//-------------------------------------------------
		// Property
		//-------------------------------------------------
		public int _ChapterNumber
		{
			get	{	return lintChapterNumber;	}
		}

		public string _ChapterName
		{
			get	{	return lstrChapterName;	}
		}

		public string _SubChapterNumber
		{
		    get	{	return lstrSubChapterNumber;	}
		}

		public string _SubChapterName
		{
			get	{	return lstrSubChapterName;	}
		}

		public string _LessonNumber
		{
			get	{	return lstrLessonNumber;	}
		}

		public string _LessonName
		{
			get	{	return lstrLessonName;	}
		}

		public string _SubLessonNumber
		{
			get	{	return lstrSubLessonNumber;	}
		}

		public string _SubLessonName
		{
			get	{	return lstrSubLessonName;	}
		}
		
		/// <summary>
		/// The setter ignores its value, so assigning _FileName compiles but the name from the
		/// constructor stays.
		/// </summary>
		public string _FileName
		{
			get	{	return lstrFileName;	}
			set	{		}
		}

		public string _ScoId
		{
			get {return lstrScoId;}
			set {lstrScoId = value;}
		}		
		public int _ResourceNo
		{
			get {return lintResourceNo;}
			set {lintResourceNo = value;}
		}
	}
}
