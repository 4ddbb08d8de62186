using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALVAZA
{
	public partial class TcToolTip
	{
		/// <summary>
		/// The outline of the balloon for the side SetTipSide chose: a box the size of the text
		/// with a pointer, as long as the gap SetTipSide left, whose tip touches the sender (its
		/// corner for the corner sides, the middle of its edge for TM, BM, MR and ML). The panel is
		/// grown by the pointer and the label put in the box.
		/// </summary>
		private Point[] GetPolyData()
		{
			int W = GetWidth();
			int H = GetHeight();
			// The same gap SetTipSide keeps between the tip and the control.
			int T = ( W < H ) ? W/6 : H/3;
			int r = W - 1, b = H - 1;
			int bx = 0, by = 0;					// top left corner of the box in the panel
			int lintMid;
			Point [] ppoints;

			switch ( GetTipSide() )
			{
				case "TR":
					ppoints = new Point [] { new Point (0, 0), new Point (r, 0), new Point (r, b), new Point (T, b), new Point (0, b + T) };
					this.Size = new Size ( W, H + T );
					break;
				case "TM":
					ppoints = new Point [] { new Point (0, 0), new Point (r, 0), new Point (r, b), new Point (W/2 + T/2, b), new Point (W/2, b + T), new Point (W/2 - T/2, b), new Point (0, b) };
					this.Size = new Size ( W, H + T );
					break;
				case "TL":
					ppoints = new Point [] { new Point (0, 0), new Point (r, 0), new Point (r, b + T), new Point (r - T, b), new Point (0, b) };
					this.Size = new Size ( W, H + T );
					break;
				case "BR":
					by = T;
					ppoints = new Point [] { new Point (0, 0), new Point (T, T), new Point (r, T), new Point (r, T + b), new Point (0, T + b) };
					this.Size = new Size ( W, H + T );
					break;
				case "BM":
					by = T;
					ppoints = new Point [] { new Point (0, T), new Point (W/2 - T/2, T), new Point (W/2, 0), new Point (W/2 + T/2, T), new Point (r, T), new Point (r, T + b), new Point (0, T + b) };
					this.Size = new Size ( W, H + T );
					break;
				case "BL":
					by = T;
					ppoints = new Point [] { new Point (0, T), new Point (r - T, T), new Point (r, 0), new Point (r, T + b), new Point (0, T + b) };
					this.Size = new Size ( W, H + T );
					break;
				case "MR":
					// SetTipSide centres a panel H + T high on the control, so the tip is at its
					// middle height.
					bx = T;
					by = T/2;
					lintMid = ( H + T ) / 2;
					ppoints = new Point [] { new Point (T, by), new Point (T + r, by), new Point (T + r, by + b), new Point (T, by + b), new Point (T, lintMid + T/2), new Point (0, lintMid), new Point (T, lintMid - T/2) };
					this.Size = new Size ( W + T, H + T );
					break;
				case "ML":
					by = T/2;
					lintMid = ( H + T ) / 2;
					ppoints = new Point [] { new Point (0, by), new Point (r, by), new Point (r, lintMid - T/2), new Point (r + T, lintMid), new Point (r, lintMid + T/2), new Point (r, by + b), new Point (0, by + b) };
					this.Size = new Size ( W + T, H + T );
					break;
				default:
					ppoints = new Point [] { new Point (0, 0), new Point (r, 0), new Point (r, b), new Point (0, b) };
					break;
			}
			Size lsizBox = GetSize();
			LocateLabel ( bx + 2, by + 2 );
			ResizeLabel ( lsizBox.Width - 4, lsizBox.Height - 4 );
			return ppoints;
		}
	}
}
