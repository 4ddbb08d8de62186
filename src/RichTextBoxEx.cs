using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// The rich text box of the notes, review sheets and markup lists, which prints itself page by
	/// page. FormatRange lays the text out with the Graphics of the page in the fonts and colours
	/// the box gives for each character, wraps it at word ends inside the margins and returns the
	/// first character that did not fit, so that the print loops know when to ask for another
	/// page.
	/// </summary>
	public class RichTextBoxEx : System.Windows.Forms.RichTextBox
	{
		#region :: Variable Declaration ::

		private string lstrText;			//text being printed, kept from the first page to the last
		private ArrayList larRuns;			//TcTextRun items, one for each stretch of one font and colour
		private int[] larRunOfChar;			//index in larRuns of each character of lstrText
		private StringFormat lobjFormat;	//measures and draws pieces alike, trailing spaces included
		private bool lbolRestoring;			//the text is being put back after the window was made

		/// <summary>
		/// A stretch of text in one font and colour.
		/// </summary>
		private class TcTextRun
		{
			public int Start;
			public int Length;
			public Font RunFont;
			public Color RunColor;
		}

		/// <summary>
		/// A part of one printed line, in one font and colour.
		/// </summary>
		private class TcLinePiece
		{
			public string Text;
			public TcTextRun Run;
			public float X;
		}

		#endregion

		public RichTextBoxEx()
		{
		}

		/// <summary>
		/// Mono gives the whole text the box's own font when the window is made if the font changed
		/// before (as it does when the box is put on its form), which drops the fonts of a note or
		/// review sheet opened before it is shown, and on some styled lines throws in
		/// Line.RecalculateLine. The box is made empty, and its text put back as it was, without a
		/// TextChanged.
		/// </summary>
		protected override void OnHandleCreated(EventArgs e)
		{
			string lstrRtf = this.Rtf;
			int lintLength = this.TextLength;
			lbolRestoring = true;
			this.Text = "";
			base.OnHandleCreated(e);
			this.Rtf = lstrRtf;
			// Mono's reader ends the text with one line break more than its writer wrote.
			if (this.TextLength > lintLength)
			{
				this.Select(lintLength, this.TextLength - lintLength);
				this.SelectedText = "";
			}
			lbolRestoring = false;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!lbolRestoring)
				base.OnTextChanged(e);
		}

		/// <summary>
		/// Windows' box raises TextChanged when the selection's font or colour is set, which marks
		/// a note or review sheet as changed; Mono's raises none, so the box raises it here.
		/// </summary>
		public new Font SelectionFont
		{
			get { return base.SelectionFont; }
			set { base.SelectionFont = value; OnTextChanged(EventArgs.Empty); }
		}

		public new Color SelectionColor
		{
			get { return base.SelectionColor; }
			set { base.SelectionColor = value; OnTextChanged(EventArgs.Empty); }
		}

		#region Printing

		/// <summary>
		/// Lays out the characters from charFrom (up to charTo) into e.MarginBounds and draws them
		/// unless measureOnly is set. Returns the index of the first character that did not fit
		/// (charTo when all of them did).
		/// </summary>
		public int FormatRange(bool measureOnly, PrintPageEventArgs e, int charFrom, int charTo)
		{
			if (larRuns == null)
				tcCollectRuns();
			if (charTo > lstrText.Length)
				charTo = lstrText.Length;

			Graphics g = e.Graphics;
			RectangleF lrectPage = e.MarginBounds;
			float y = lrectPage.Top;
			int lintPos = charFrom;

			while (lintPos < charTo)
			{
				ArrayList larPieces = new ArrayList();
				int lintNext = tcLayoutLine(g, lintPos, charTo, lrectPage.Width, larPieces);

				float lfltHeight = 0, lfltAscent = 0;
				foreach (TcLinePiece lobjPiece in larPieces)
				{
					lfltHeight = Math.Max(lfltHeight, lobjPiece.Run.RunFont.GetHeight(g));
					lfltAscent = Math.Max(lfltAscent, tcGetAscent(g, lobjPiece.Run.RunFont));
				}
				// An empty line takes the height of the font at its place.
				if (larPieces.Count == 0)
					lfltHeight = ((TcTextRun)larRuns[larRunOfChar[lintPos]]).RunFont.GetHeight(g);

				// The first line of a page is always placed, so that every page moves on.
				if (y + lfltHeight > lrectPage.Bottom && y > lrectPage.Top)
					break;

				if (!measureOnly)
				{
					foreach (TcLinePiece lobjPiece in larPieces)
					{
						SolidBrush lobjBrush = new SolidBrush(lobjPiece.Run.RunColor);
						g.DrawString(lobjPiece.Text, lobjPiece.Run.RunFont, lobjBrush,
							lrectPage.Left + lobjPiece.X, y + lfltAscent - tcGetAscent(g, lobjPiece.Run.RunFont), lobjFormat);
						lobjBrush.Dispose();
					}
				}
				y += lfltHeight;
				lintPos = lintNext;
			}
			return lintPos;
		}

		/// <summary>
		/// Drops the text and fonts FormatRange kept for the print run.
		/// </summary>
		public void FormatRangeDone()
		{
			lstrText = null;
			larRuns = null;
			larRunOfChar = null;
			if (lobjFormat != null)
				lobjFormat.Dispose();
			lobjFormat = null;
		}

		/// <summary>
		/// Reads the font and colour of every character by selecting it, and joins neighbours that
		/// share both into runs. The user's selection is put back afterwards.
		/// </summary>
		private void tcCollectRuns()
		{
			lstrText = this.Text;
			larRuns = new ArrayList();
			larRunOfChar = new int[lstrText.Length + 1];
			lobjFormat = (StringFormat)StringFormat.GenericTypographic.Clone();
			lobjFormat.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;

			int lintSelStart = this.SelectionStart;
			int lintSelLength = this.SelectionLength;
			TcTextRun lobjRun = null;
			for (int i = 0; i < lstrText.Length; i++)
			{
				this.Select(i, 1);
				Font lobjFont = this.SelectionFont;
				Color lobjColor = this.SelectionColor;
				if (lobjFont == null)
					lobjFont = this.Font;
				if (lobjColor.IsEmpty)
					lobjColor = this.ForeColor;

				if (lobjRun == null || !lobjRun.RunFont.Equals(lobjFont) || lobjRun.RunColor.ToArgb() != lobjColor.ToArgb())
				{
					lobjRun = new TcTextRun();
					lobjRun.Start = i;
					lobjRun.RunFont = lobjFont;
					lobjRun.RunColor = lobjColor;
					larRuns.Add(lobjRun);
				}
				lobjRun.Length++;
				larRunOfChar[i] = larRuns.Count - 1;
			}
			// The end of the text gets the font of its last character (or the box's own font).
			if (lobjRun == null)
			{
				lobjRun = new TcTextRun();
				lobjRun.RunFont = this.Font;
				lobjRun.RunColor = this.ForeColor;
				larRuns.Add(lobjRun);
			}
			larRunOfChar[lstrText.Length] = larRuns.Count - 1;
			this.Select(lintSelStart, lintSelLength);
		}

		/// <summary>
		/// Fills larPieces with one line starting at tintFrom, no wider than tfltWidth, and returns
		/// where the next line starts. Lines end at a line break, or before the word that does not
		/// fit; a word wider than the whole line is cut where it stops fitting.
		/// </summary>
		private int tcLayoutLine(Graphics g, int tintFrom, int tintTo, float tfltWidth, ArrayList larPieces)
		{
			float x = 0;
			int i = tintFrom;
			while (i < tintTo)
			{
				if (lstrText[i] == '\n')
					return i + 1;

				// A word, then the blanks after it.
				int lintWordEnd = i;
				while (lintWordEnd < tintTo && !tcIsBlank(lstrText[lintWordEnd]))
					lintWordEnd++;
				int lintBlankEnd = lintWordEnd;
				while (lintBlankEnd < tintTo && tcIsBlank(lstrText[lintBlankEnd]) && lstrText[lintBlankEnd] != '\n')
					lintBlankEnd++;

				if (x + tcMeasure(g, i, lintWordEnd) > tfltWidth)
				{
					if (x > 0)
						return i;
					// The word alone is wider than the line: take as many characters as fit, at
					// least one.
					int lintFit = i + 1;
					while (lintFit < lintWordEnd && tcMeasure(g, i, lintFit + 1) <= tfltWidth)
						lintFit++;
					tcAddPieces(g, i, lintFit, x, larPieces);
					return lintFit;
				}
				x = tcAddPieces(g, i, lintBlankEnd, x, larPieces);
				i = lintBlankEnd;
			}
			return tintTo;
		}

		/// <summary>
		/// Adds the characters tintFrom..tintTo as pieces starting at x, one for each run they
		/// cross, and returns the x after them.
		/// </summary>
		private float tcAddPieces(Graphics g, int tintFrom, int tintTo, float x, ArrayList larPieces)
		{
			int i = tintFrom;
			while (i < tintTo)
			{
				TcTextRun lobjRun = (TcTextRun)larRuns[larRunOfChar[i]];
				int lintEnd = Math.Min(tintTo, lobjRun.Start + lobjRun.Length);
				TcLinePiece lobjPiece = new TcLinePiece();
				lobjPiece.Text = tcPrintable(lstrText.Substring(i, lintEnd - i));
				lobjPiece.Run = lobjRun;
				lobjPiece.X = x;
				larPieces.Add(lobjPiece);
				x += tcMeasure(g, lobjPiece.Text, lobjRun.RunFont);
				i = lintEnd;
			}
			return x;
		}

		/// <summary>
		/// Width of the characters tintFrom..tintTo in their own fonts.
		/// </summary>
		private float tcMeasure(Graphics g, int tintFrom, int tintTo)
		{
			float lfltWidth = 0;
			int i = tintFrom;
			while (i < tintTo)
			{
				TcTextRun lobjRun = (TcTextRun)larRuns[larRunOfChar[i]];
				int lintEnd = Math.Min(tintTo, lobjRun.Start + lobjRun.Length);
				lfltWidth += tcMeasure(g, tcPrintable(lstrText.Substring(i, lintEnd - i)), lobjRun.RunFont);
				i = lintEnd;
			}
			return lfltWidth;
		}

		private float tcMeasure(Graphics g, string tstrText, Font tobjFont)
		{
			if (tstrText.Length == 0)
				return 0;
			return g.MeasureString(tstrText, tobjFont, new PointF(0, 0), lobjFormat).Width;
		}

		/// <summary>
		/// Distance from the top of a line of this font to its base line, in the page's units.
		/// </summary>
		private float tcGetAscent(Graphics g, Font tobjFont)
		{
			FontFamily lobjFamily = tobjFont.FontFamily;
			return tobjFont.GetHeight(g) * lobjFamily.GetCellAscent(tobjFont.Style) / lobjFamily.GetLineSpacing(tobjFont.Style);
		}

		private static bool tcIsBlank(char tchrChar)
		{
			return tchrChar == ' ' || tchrChar == '\t' || tchrChar == '\r' || tchrChar == '\n';
		}

		/// <summary>
		/// A tab prints as four spaces; a carriage return prints as nothing.
		/// </summary>
		private static string tcPrintable(string tstrText)
		{
			return tstrText.Replace("\t", "    ").Replace("\r", "");
		}

		#endregion
	}
}
