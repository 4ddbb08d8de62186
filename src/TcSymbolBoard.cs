using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Pop-up board of symbols for the short note pad. It shows a grid of symbols; a click on
	/// one inserts it at the caret of the note and closes the board.
	/// </summary>
	public class TcSymbolBoard : System.Windows.Forms.UserControl
	{
		#region :: Variable Declaration ::

		private const string SYMBOLS = "\u00A9\u00AE\u2122\u00A7\u00B6\u00B0\u00B1\u00D7\u00F7\u2260\u2248\u2264\u2265\u221E\u221A\u2211\u222B\u03C0\u03A9\u03B1\u03B2\u03B3\u03B4\u03B8\u03BB\u03BC\u03C3\u03C6\u20AC\u00A3\u00A5\u00A2\u2190\u2192\u2191\u2193";
		private const int COLUMNS = 6;
		private const int CELLSIZE = 24;

		private ALVAZA.RichTextBoxEx lobjTarget;	//note the symbols go into
		private int lintHotCell = -1;			//cell under the mouse, -1 for none

		private System.ComponentModel.Container components = null;

		#endregion

		public TcSymbolBoard(ALVAZA.RichTextBoxEx tobjTarget)
		{
			InitializeComponent();
			lobjTarget = tobjTarget;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		
		private void InitializeComponent()
		{
			// 
			// TcSymbolBoard
			// 
			this.BackColor = System.Drawing.Color.White;
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TcSymbolBoard";
			this.Size = new System.Drawing.Size(COLUMNS * CELLSIZE + 2, ((SYMBOLS.Length + COLUMNS - 1) / COLUMNS) * CELLSIZE + 2);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.TcSymbolBoard_Paint);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TcSymbolBoard_MouseMove);
			this.MouseLeave += new System.EventHandler(this.TcSymbolBoard_MouseLeave);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TcSymbolBoard_MouseUp);
		}
		
		#endregion

		/// <summary>
		/// The cell at a point of the board, or -1 outside the symbols.
		/// </summary>
		private int tcGetCell(int x, int y)
		{
			if (x < 0 || y < 0 || x >= COLUMNS * CELLSIZE)
				return -1;
			int lintCell = (y / CELLSIZE) * COLUMNS + x / CELLSIZE;
			return (lintCell < SYMBOLS.Length) ? lintCell : -1;
		}

		private void TcSymbolBoard_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			StringFormat lobjFormat = new StringFormat();
			lobjFormat.Alignment = StringAlignment.Center;
			lobjFormat.LineAlignment = StringAlignment.Center;
			for (int i = 0; i < SYMBOLS.Length; i++)
			{
				Rectangle lrectCell = new Rectangle((i % COLUMNS) * CELLSIZE, (i / COLUMNS) * CELLSIZE, CELLSIZE, CELLSIZE);
				if (i == lintHotCell)
					e.Graphics.FillRectangle(SystemBrushes.Highlight, lrectCell);
				e.Graphics.DrawRectangle(Pens.LightGray, lrectCell.X, lrectCell.Y, CELLSIZE - 1, CELLSIZE - 1);
				e.Graphics.DrawString(SYMBOLS[i].ToString(), this.Font, (i == lintHotCell) ? SystemBrushes.HighlightText : Brushes.Black, lrectCell, lobjFormat);
			}
			lobjFormat.Dispose();
		}

		private void TcSymbolBoard_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int lintCell = tcGetCell(e.X, e.Y);
			if (lintCell != lintHotCell)
			{
				lintHotCell = lintCell;
				this.Invalidate();
			}
		}

		private void TcSymbolBoard_MouseLeave(object sender, System.EventArgs e)
		{
			lintHotCell = -1;
			this.Invalidate();
		}

		/// <summary>
		/// Puts the symbol in place of the note's selection (at its caret) and hands the focus back
		/// to the note.
		/// </summary>
		private void TcSymbolBoard_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int lintCell = tcGetCell(e.X, e.Y);
			if (e.Button != MouseButtons.Left || lintCell == -1)
				return;
			lobjTarget.SelectedText = SYMBOLS[lintCell].ToString();
			this.Visible = false;
			lobjTarget.Focus();
		}
	}
}
