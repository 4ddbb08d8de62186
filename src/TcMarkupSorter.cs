/*
 * Orders ListView rows for sorting: the text of sub-item _ColumnNo is trimmed in each row and
 * compared in the style that _SortBy picks. Sort-by values 2, 7 and 8 compare the text as whole
 * numbers, and 3 to 6 compare it as strings. Both properties start at -1, so the caller sets them
 * before the list sorts.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ALVAZA
{
	public class TcMarkupSorter:IComparer
	{
		
		//Column numbers of tmarkupRecords
		private const int PAGENO=2;
		private const int TYPE=3;
		private const int DESCRIPTION=4;
		private const int CHAPTER=5;
		private const int LESSON=6;
		private const int X_VALUE=7;
		private const int Y_VALUE=8;

		/// <summary>
		/// Index into SubItems, -1 until set; an index outside the row makes Compare return -1.
		/// </summary>
		private int lintColumnNo=-1;

		/// <summary>
		/// Picks the comparison case, apart from the column that is read.
		/// </summary>
		private int lintSortBy=-1;

		public int _ColumnNo
		{
			get{return lintColumnNo;}
			set{lintColumnNo = value;}
		}

		public int _SortBy
		{
			get{return lintSortBy;}
			set{lintSortBy = value;}
		}

		public TcMarkupSorter()
		{
			
		}

		/// <summary>
		/// This function will sort the records in the ordering of the column no and sortby starts
		/// </summary>
		/// <param name="tobjFirst">First list view item.</param>
		/// <param name="tobjSecond">Second list view item.</param>
		/// <returns>The comparison result.</returns>
		public int Compare(Object tobjFirst, Object tobjSecond)
		{
			// Stays -1 when _SortBy matches no case, so such rows count as smaller.
			int lintCompareResult = -1;
			try
			{
				string lstrFirst =((ListViewItem)tobjFirst).SubItems[lintColumnNo].Text.Trim();
				string lstrSecond =((ListViewItem)tobjSecond).SubItems[lintColumnNo].Text.Trim();
				switch(lintSortBy)
				{
					case PAGENO://2
						// Numeric order puts "10" after "9", where string order puts "10" first.
						if(Int32.Parse(lstrFirst) < Int32.Parse(lstrSecond))
							lintCompareResult = -1;	
						else if(Int32.Parse(lstrFirst) == Int32.Parse(lstrSecond))
							lintCompareResult = 0;
						else
							lintCompareResult = 1;
						break;	
	
					case TYPE://3
						lintCompareResult = String.Compare(lstrFirst,lstrSecond);
						break;

					case DESCRIPTION://4
						lintCompareResult = String.Compare(lstrFirst,lstrSecond);
						break;

					case CHAPTER://5
						lintCompareResult = String.Compare(lstrFirst,lstrSecond);
						break;

					case LESSON://6
						lintCompareResult = String.Compare(lstrFirst,lstrSecond);
						break;

					case X_VALUE://7
						if(Int32.Parse(lstrFirst) < Int32.Parse(lstrSecond))
							lintCompareResult = -1;	
						else if(Int32.Parse(lstrFirst) == Int32.Parse(lstrSecond))
							lintCompareResult = 0;
						else
							lintCompareResult = 1;
						break;

					case Y_VALUE://8
						if(Int32.Parse(lstrFirst) < Int32.Parse(lstrSecond))
							lintCompareResult = -1;	
						else if(Int32.Parse(lstrFirst) == Int32.Parse(lstrSecond))
							lintCompareResult = 0;
						else
							lintCompareResult = 1;
						break;
				}
				return lintCompareResult;
			}
			catch(Exception)
			{
				// Text that Int32.Parse cannot read lands here and returns the preset -1.
				return lintCompareResult;
			}
		}
	}
}
