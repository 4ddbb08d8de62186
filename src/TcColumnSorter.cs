using System;
using System.Collections;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Orders ListView rows by the text of the column held in lintColumnNo; the column number also
	/// picks whether values compare as text, whole numbers or dates.
	/// </summary>
	public class TcColumnSorter:IComparer
	{
		
		//Column numbers of winners list.
		private const int FILE=0;
		private const int SIZE=1;
		private const int DATE=2;
		private const int NAME=3;

		public int lintColumnNo = 0;

		public int _ColumnNo
		{get{return lintColumnNo;}
		 set{lintColumnNo = value;}
		}

		public TcColumnSorter()
		{		
		}

		public int Compare(Object tobjFirst, Object tobjSecond)
		{
			int lintCompareResult = -1;
			string lstrFirst =((ListViewItem)tobjFirst).SubItems[lintColumnNo].Text.Trim();
			string lstrSecond =((ListViewItem)tobjSecond).SubItems[lintColumnNo].Text.Trim();
			switch(lintColumnNo)
			{
				case FILE://0
					lintCompareResult = String.Compare(lstrFirst,lstrSecond);
					break;
				// Size cells are parsed as Int32; if either side fails to parse, both sides fall
				// back to a plain text comparison.
				case SIZE://1
					try
					{
						if(Int32.Parse(lstrFirst) < Int32.Parse(lstrSecond))
						lintCompareResult = -1;	
						else if(Int32.Parse(lstrFirst) == Int32.Parse(lstrSecond))
						lintCompareResult = 0;
						else
							lintCompareResult = 1;
					}
					catch//if a value can not be parsed as a number, fall back to string comparison.
					{
						lintCompareResult = String.Compare(lstrFirst,lstrSecond);
					}
					break;
                case DATE://2
					// Convert.ToDateTime throws on text it cannot read; such cells fall back to a
					// plain text comparison.
					try
					{
						lintCompareResult = DateTime.Compare(Convert.ToDateTime(lstrFirst),
						    Convert.ToDateTime(lstrSecond));
					}
					catch//if a value can not be parsed as a date, fall back to string comparison.
					{
						lintCompareResult = String.Compare(lstrFirst,lstrSecond);
					}
					break;
				case NAME://3
					lintCompareResult = String.Compare(lstrFirst,lstrSecond);
					break;
			}
			// A column number outside 0 to 3 leaves the result at -1, so every row compares as
			// smaller than every other.
			return lintCompareResult;
		}

	}

}
