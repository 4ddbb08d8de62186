/*
 * Keeps the reader's session state in one object: mode, opening choices, the last visited profile
 * and page, and which markup, short note, quiz, DRS and TOC panes are active, with their names.
 * Most members are plain properties. _LastVisitedProfileName also feeds a recent list of four
 * entries. _RecentProfiles turns that list into and out of a comma-separated string. _MarkupId
 * derives a folder name from the full and short markup names, so both must be set before it is
 * read.
 */
using System;

namespace ALVAZA
{
	//=========================================================
	// Information about AdaptedBook Status like a DataModel
	//=========================================================
	public class TcStoreGeneralStatus
	{
		//-------------------------------------------------
		// Member 선언
		//-------------------------------------------------
		public const int    BLANK          = 1;
		public const int    DEFAULT        = 2;
		public const int    USER_SELECTED  = 3;
		public const int    LAST_KNOWN     = 4;
		public const int    VIEW           = 1;
		public const int    EDIT           = 2;
		public const int    WITH_STARTPAGE  = 1;
		public const int    WITH_SELECTED   = 2;


		private int     lintMode;
		private bool    lbolIsOpenShortNote;
		private bool    lbolNoHomePage;
		private int     lintPageLength;
		private string	lstrDefaultProfName;
		private string	lstrSelectedProfName;
		private int     lintSelectedOpeningMode;
		private int     lintSelectedPageNo;
		private string 	lstrLastVisitedProfName;
		private int     lintLastVisitedPageNo;
		/// <summary>
		/// Four fixed slots, filled from index 0 with the oldest entry first. A null or "" slot
		/// counts as free.
		/// </summary>
		private	string 	[] larstrRecentProfiles = new string [4];

		//-- Markup
		private bool   lbolIsMarkupActive;
		private int    lintMarkupMode;
		private string lstrFullMarkupName;
		private string lstrMarkupName;
		private string lstrMarkupId;

		//-- Shortnote
		private bool   lbolIsShortNoteActive;
		private string lstrFullShortNoteName;
		private string lstrShortNoteName;

		//--Quiz
		private bool   lbolIsQuizActive;
		private string lstrQuizName;

		//--DRS
		private bool   lbolIsDrsActive;
		private string lstrFullDrsName;
		private string lstrDrsName;

		//--Related Information TOC
		private bool   lbolIsTocActive;

		public TcStoreGeneralStatus()
		{
		}

		//Property
		public int _Mode
		{
			get	{	return lintMode;	}
			set	{	lintMode = value;	}
		}

		public bool _IsShortNote
		{
			get	{	return lbolIsOpenShortNote;		}
			set	{	lbolIsOpenShortNote = value;	}
		}

		public bool _NoHomePage
		{
			get	{	return lbolNoHomePage;	}
			set	{	lbolNoHomePage = value;	}	
		}
		
		public int _MaxPageLength
		{
			get	{	return lintPageLength;		}
			set	{	lintPageLength = value;	}	
		}	

		public string _DefaultProfileName
		{
			get	{	return lstrDefaultProfName;	}
			set	{	lstrDefaultProfName = value;	}
		}


		public string _SelectedProfileName
		{
			get	{	return lstrSelectedProfName;	}
			set	{	lstrSelectedProfName = value;	}
		}

		public int _SelectedOpeningMode
		{
			get	{	return lintSelectedOpeningMode;		}
			set	{	lintSelectedOpeningMode = value;	}
		}

		public int _SelectedPageNo
		{
			get	{	return lintSelectedPageNo;		}
			set	{	lintSelectedPageNo = value;	}
		}
		
		public string _LastVisitedProfileName
		{
			get	{	return lstrLastVisitedProfName;		}
			set
			{	
				lstrLastVisitedProfName = value;

				// Scans for the value or for the first free slot. A match ends the setter with the
				// list unchanged, so revisiting a profile does not move it.
				int lintCount = 0;

				for (lintCount = 0; lintCount < 4; lintCount++)
				{
					if(larstrRecentProfiles[lintCount] == value)
						return;
					if(larstrRecentProfiles[lintCount] == null || larstrRecentProfiles[lintCount] == "")
					{
						break;
					}
				}
		
				// Any empty slot, slot 3 included, is filled; the shift below runs only when all
				// four slots are full.
				if(lintCount < 4)
					larstrRecentProfiles[lintCount] = value;
				
				else
				{
					// When all slots are full, the oldest entry at index 0 drops out: [A,B,C,D]
					// plus E becomes [B,C,D,E].
					for (lintCount = 0; lintCount<3;lintCount++)
						larstrRecentProfiles[lintCount] = larstrRecentProfiles[lintCount+1];

					larstrRecentProfiles[3] = value;
				}

			}
		}
		
		//Profile Name 숫자: 1,2,3,4
		public string _RecentProfiles
		{
			get
			{
				string lstrRecent = "";
				 
				// Puts a comma after each of the first three slots and none after the last, so
				// [A,B,C,D] reads "A,B,C,D".
				for (int lintCount = 0; lintCount < 4;lintCount++)
				{
					if(larstrRecentProfiles[lintCount] != null || larstrRecentProfiles[lintCount] != "")
					{
						if(lintCount<3)
							lstrRecent = lstrRecent + larstrRecentProfiles[lintCount] + ",";
						else
							lstrRecent += larstrRecentProfiles[lintCount];
					}
				}
				return lstrRecent;
			}
			set
			{	
				// Splits into at most four parts, so commas after the third one stay in the last
				// entry: "A,B,C,D,E" puts "D,E" in slot 3.
				string [] larstrParts = value.Split(new char[] {','}, 4);
				// A fresh array replaces the old list, so shorter input leaves the remaining slots
				// null: "A,B" fills only slots 0 and 1.
				larstrRecentProfiles = new string [4];
				Array.Copy(larstrParts, larstrRecentProfiles, larstrParts.Length);
			}
		}

		public int _LastVisitedPageNo
		{
			get	{	return lintLastVisitedPageNo; 	}
			set	{	lintLastVisitedPageNo = value;	}
		}

		public bool _IsMarkupActive
		{
			get	{	return lbolIsMarkupActive;		}
			set	{	lbolIsMarkupActive = value;		}
		}
	


		public string _MarkupName
		{
			get	{	return lstrMarkupName;		}
			set	{	lstrMarkupName = value;		}
		}

		public string _MarkupId
		{
			get
			{
				int indexOfTail;
				int indexOfHead;

				// indexOfTail is the position of the last backslash, the one just before the short
				// markup name.
				indexOfTail = lstrFullMarkupName.LastIndexOf("\\");
				// Removing the backslash and short name, then searching again, finds the backslash
				// before the parent folder. For C:\a\M7\note with the name note, the tail is 7,
				// the head becomes 4+1=5, and the substring of length 2 from 5 is "M7".
				indexOfHead = lstrFullMarkupName.Replace ( "\\" + lstrMarkupName, "" ).LastIndexOf ( "\\" );
				indexOfHead++;

				return lstrFullMarkupName.Substring ( indexOfHead, indexOfTail - indexOfHead );
				
			}
		}
			
		public string _FullMarkupName
		{
			get	{	return lstrFullMarkupName;	}
			set	{	lstrFullMarkupName = value;	}
		}

		public int _MarkupMode
		{
			get	{	return lintMarkupMode;		}
			set	{	lintMarkupMode = value;	}
		}

		public bool _IsShortNoteActive
		{
			get	{	return lbolIsShortNoteActive;	}
			set	{	lbolIsShortNoteActive = value; 	}
		}

		public string _FullShortNoteName
		{
			get	{	return lstrFullShortNoteName;	}
			set	{	lstrFullShortNoteName = value;	}
		}

		public string _ShortNoteName
		{
			get	{	return lstrShortNoteName;	}
			set	{	lstrShortNoteName = value;	}
		}

		public bool _IsQuizActive
		{
			get	{	return lbolIsQuizActive;	}
			set	{	lbolIsQuizActive = value; 	}
		}

		public string _QuizName
		{
			get	{	return lstrQuizName;	}
			set	{	lstrQuizName = value;	}
		}

		public bool _IsDrsActive
		{
			get	{	return lbolIsDrsActive;	}
			set	{	lbolIsDrsActive = value; 	}
		}

		public string _FullDrsName
		{
			get	{	return lstrFullDrsName;	}
			set	{	lstrFullDrsName = value;	}
		}

		public string _DrsName
		{
			get	{	return lstrDrsName;	}
			set	{	lstrDrsName = value;	}
		}

		public bool _IsTocVisible
		{
			get	{	return lbolIsTocActive;	}
			set	{	lbolIsTocActive = value; 	}
		}
	}
}
