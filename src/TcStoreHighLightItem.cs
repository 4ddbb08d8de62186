/*
 * Records one highlight: start and end offsets, length, colour as a string, chapter number and
 * sub-chapter, the highlighted text, the mouse-down point, and the editor and date-time strings.
 * The constructor takes these eleven values in that order, and each one can also be set through a
 * property. Nothing here keeps the offsets and length consistent with each other or with the text.
 */
using System;

namespace ALVAZA
{
	//=========================================================
	// Information about HighLight
	//=========================================================
	public class TcStoreHighLightItem
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		private int    lintLengthToStart;
		private int    lintLengthToEnd;
		private int    lintLength;
		/// <summary>
		/// The colour is kept as a string rather than a Color value, so any conversion is left to
		/// the code that reads _HighlightColor.
		/// </summary>
		private string lcolHighlightColor;
		private int    lintChapNumber;
		private string lstrSubChapter;
		private string lstrText;
		/// <summary>
		/// The point where the mouse was pressed, stored as two ints. No unit or origin is fixed in
		/// this class.
		/// </summary>
		private int    lintDownX;
		private int    lintDownY;
		private string lstrEditorName;
		private string lstrDateTime;

		/// <summary>
		/// The arguments map to fields by position, and many are ints or strings in a row, so
		/// swapping for example toStart and toEnd still compiles.
		/// </summary>
		public TcStoreHighLightItem ( int toStart, int toEnd, int length, string color, int chapter, string subchapter, string Text, int downX, int downY, string Editor, string DateTime)
		{
			lintLengthToStart  = toStart;
			lintLengthToEnd    = toEnd;
			lintLength         = length;
			lcolHighlightColor = color;
			lintChapNumber     = chapter;
			lstrSubChapter     = subchapter;
			lstrText           = Text;
			lintDownX          = downX;
			lintDownY          = downY;
			lstrEditorName     = Editor;
			lstrDateTime       = DateTime;
		}

		//-------------------------------------------------
		// Property 생성
		//-------------------------------------------------
		public int _LengthToStart
		{
			get	{	return lintLengthToStart;			}
			set	{	lintLengthToStart = value;			}
		}

		public int _LengthToEnd
		{
			get	{	return lintLengthToEnd;			}
			set	{	lintLengthToEnd = value;			}
		}

		public int _Length
		{
			get	{	return lintLength;			}
			set	{	lintLength = value;			}
		}

		public string _HighlightColor
		{
			get	{	return lcolHighlightColor;			}
			set	{	lcolHighlightColor = value;			}
		}

		public int _ChapterNumber
		{
			get	{	return lintChapNumber;			}
			set	{	lintChapNumber = value;			}
		}

		public string _SubChapter
		{
			get	{	return lstrSubChapter;			}
			set	{	lstrSubChapter = value;			}
		}

		public string _Text
		{
			get	{	return lstrText;			}
			set	{	lstrText = value;			}
		}

		public int _DownX
		{
			get	{	return lintDownX;			}
			set	{	lintDownX = value;			}
		}

		public int _DownY
		{
			get	{	return lintDownY;			}
			set	{	lintDownY = value;			}
		}

		public string _EditorName
		{
			get	{	return lstrEditorName;		}
			set	{	lstrEditorName = value;	}
		}
		public string _DateTime
		{
			get	{	return lstrDateTime;		}
			set	{	lstrDateTime = value;	}
		}
	}
}
