/*
 * A Panel used as a tooltip: it word-wraps text into a label, sizes itself from character counts,
 * and places itself beside a sender control inside that control's parent. SetText is the entry
 * point: it starts a timer whose interval grows with text length, wraps the text with WrapIt, and
 * adds the panel to the parent only when SetTipSide finds a side with room. The timer tick then
 * calls Close, which removes the panel. Tip_Paint fills and outlines the polygon from GetPolyData
 * and clips the panel's Region to it. Sizes are estimated from LineHeight and CharWidth, not
 * measured from the font.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	public partial class TcToolTip : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Control passed to SetText; the timer tick closes the tip against its parent.
		/// </summary>
		private Control lconTipSender = null;
		private System.Drawing.Color lcolBkColor;
		private System.Drawing.Color lcolLineColor;
		private int lintWidth = 0;
		private int lintHeight = 0;
		/// <summary>
		/// Wrap threshold in characters, not pixels.
		/// </summary>
		private int lintWrapLength = 0;
		/// <summary>
		/// Longest line in characters found by the last WrapIt call; it sets the label width.
		/// </summary>
		private int lintintMaxWidth = 0;
        private string lstrTipText = null;
		private string lcharTipSide = "NONE"; // ( NONE | TM | TR | TL | BM | BR | BL | MR | ML )
		private System.Windows.Forms.Timer TipTimer;
		/// <summary>
		/// Parent's client rectangle recorded during placement.
		/// </summary>
		private System.Drawing.Rectangle lrectParentRect;
		private System.Windows.Forms.Label TextLabel;
			
		/// <summary>
		/// Pixel height per text line and pixel width per character; both default to 13 and 6.
		/// </summary>
		public int LineHeight;
		public double CharWidth;

		public TcToolTip()
		{
			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			// The default wrap length is 10 characters.
			SetWrapLength (10);
			this.BackColor = Color.White;
			lcolBkColor = Color.Yellow;
			lcolLineColor = Color.DarkBlue;
			this.Controls.Add (this.TextLabel );
			LineHeight = 13;
			CharWidth = 6;
		}

		/// <summary>
		/// Wraps the given text at construction, so LineHeight and CharWidth are set before WrapIt
		/// uses them.
		/// </summary>
		public TcToolTip (string tip, System.Drawing.Color color, int length)
		{
			// Cet appel est requis par le Concepteur Windows Form.
			InitializeComponent();
			LineHeight = 13;
			CharWidth = 6;
			this.SetWrapLength ( length );
			lstrTipText = WrapIt ( tip );
			this.SetBkColor ( color );
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose (disposing);
		}
		private void InitializeComponent()
		{
			this.TextLabel = new System.Windows.Forms.Label();
			// 
			// TextLabel
			// 
			this.TextLabel.BackColor = System.Drawing.Color.Transparent;
			this.TextLabel.Location = new System.Drawing.Point(0, 0);
			this.TextLabel.Name = "Content";
			this.TextLabel.Text = "";
			this.TextLabel.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			this.TextLabel.Size = new System.Drawing.Size(0, 0);
			this.TipTimer = new System.Windows.Forms.Timer();
			TipTimer.Interval = 2000;
			TipTimer.Tick += new EventHandler(TipTimer_Tick);
			this.Controls.Add ( this.TextLabel );
			// 
			// Tip
			// 
			this.SuspendLayout();
			this.Paint += new System.Windows.Forms.PaintEventHandler(Tip_Paint);
		}
		/// <summary>
		/// The sender must have a Parent. WrapIt runs before SetTipSide because placement reads the
		/// label size WrapIt produces.
		/// </summary>
		public void SetText(Control sender , string toolText)
		{
			this.lconTipSender = sender;
			// 100 ms per character, e.g. 30 characters stay 3000 ms; empty text gives 1 ms through
			// Math.Max.
			this.SetTipTimerInterval ( toolText.Length );
			this.TipTimer.Enabled = true;

			lstrTipText = WrapIt ( toolText );
			this.TextLabel.Text = lstrTipText;
			// If no side fits, the panel is not added, but the timer still runs and its tick calls
			// Close.
			if (SetTipSide (sender))
			{
				sender.Parent.Controls.Add ( this );
				this.BringToFront ();
			}
		}
		/// <summary>
		/// Stops the timer so the tick does not fire again, then detaches the panel from the
		/// sender's parent.
		/// </summary>
		public void Close(Control sender)
		{
			TipTimer.Enabled = false;
			if (sender.Parent != null)
				sender.Parent.Controls.Remove ( this );
		}
		public string GetText() { return lstrTipText;}
		public void SetBkColor ( System.Drawing.Color BkColor) {lcolBkColor = BkColor;}
		public System.Drawing.Color GetBkColor() {return lcolBkColor;}
		public System.Drawing.Color GetForeColor() { return TextLabel.ForeColor ; }
		public void SetForeColor (System.Drawing.Color ForeColor) { TextLabel.ForeColor = ForeColor; }
		public void SetLineColor ( System.Drawing.Color LineColor) { lcolLineColor = LineColor; }
		public System.Drawing.Color GetLineColor() {return lcolLineColor ; }
		private void SetWidth ( int Width) 
		{
			this.Width = Width;
			lintWidth = Width;
		}
		private int GetWidth() { return lintWidth; }
		private void SetHeight ( int Height) 
		{
			this.Height = Height;
			lintHeight = Height;
		}
		private int GetHeight() { return lintHeight; }
		/// <summary>
		/// Keeps lintWidth and lintHeight in step with the real control size.
		/// </summary>
		private void SetSize ( int Width, int Height) 
		{
			this.Size = new Size ( Width, Height );
			SetHeight ( Height );
			SetWidth ( Width );
		}
		/// <summary>
		/// Breaks a line only once it is already longer than the wrap length. With length 10, "aaaa
		/// bbbb cccc dddd" gives "aaaa bbbb cccc \ndddd ", label width 15*6=90 and height
		/// 13+2*13=39.
		/// </summary>
		public string WrapIt (string str)
		{
			// Resets the label to 0x0 so the height adds up from zero on each call.
			this.TextLabel.Size = new Size ( 0, 0 );
			int length = GetWrapLength ();

			str = ReplaceReturnKey ( str );				
			string [] words = str.Split(new char[] {' '});
			string result_str = "";
			string line = "";
			lintintMaxWidth = 0;

			foreach ( string word in words ) 
			{
				if (word == '\r'.ToString () )
				{
					result_str += line + "\n";
					if (line.Length > lintintMaxWidth) lintintMaxWidth = line.Length;
					this.TextLabel.Height  += LineHeight;
					line = "";
				}
				else if ( line.Length > length ) 
				{
					result_str += line + "\n";
					// Adds a line height for each full wrap length in the finished line, e.g.
					// 15/10 = 1 line.
					this.TextLabel.Height  += ( line.Length / length ) * LineHeight;
					line = word + " ";
				} 
				else
					line = line + word + " ";

				if (line.Length > lintintMaxWidth) 
					lintintMaxWidth = line.Length;
			}
			if ( lintintMaxWidth == 0 ) lintintMaxWidth = line.Length + 1;
			this.TextLabel.Width = (int)( lintintMaxWidth*CharWidth );
			// Two more line heights cover the last line and padding.
			this.TextLabel.Height  += 2*LineHeight;
			this.SetSize (this.TextLabel.Width, this.TextLabel.Height );

			return result_str + line;
		}
		
		/// <summary>
		/// Turns each '\r' or '\n' into a standalone "\r" word, so a CRLF pair makes two breaks and
		/// a blank line.
		/// </summary>
		private string ReplaceReturnKey (string str)
		{	
			char[] chars = str.ToCharArray ();
			str = "";
			for ( int i =0; i < chars.Length; i++ )
				if ( chars[i] == '\r' )
					str = str + " " + '\r' + " ";
				else if ( chars[i] == '\n' )
					str = str  + " " + '\r' + " ";
				else
					str = str + chars [i];

			return str;
		}
		private string GetTipSide() { return lcharTipSide;}

		/// <summary>
		/// Tries positions in this order: above the sender (right, centred, left), then below, then
		/// beside it at mid-height. The first that fits sets lcharTipSide and Location and returns
		/// true. The gap Toffset is a sixth of the label width when it is narrower than tall,
		/// otherwise a third of its height: 90x39 gives 13.
		/// </summary>
		private bool SetTipSide ( Control sender )
		{
			int left = sender.Location.X;
			int top = sender.Location.Y;
			int width = sender.Width;
			int height = sender.Height;

			lrectParentRect = sender.Parent.ClientRectangle;
			int parent_width = lrectParentRect.Width;
			int parent_height = lrectParentRect.Height;
			int Tiplabel_width = this.TextLabel.Width;
			int Tiplabel_height = this.TextLabel.Height;
			int Toffset;

			if (Tiplabel_width < Tiplabel_height)
				Toffset = Tiplabel_width/6;
			else
				Toffset = Tiplabel_height/3;

			int parent_top_free = top;
			int parent_bottom_free = parent_height - ( top + height );
			int parent_right_free = parent_width - ( left + width );
			int parent_left_free = left;
			// The sender's top-left corner must lie inside the parent's client area.
			if ( parent_height > top && parent_width > left )
			{
				//Top
				if ( parent_top_free > Tiplabel_height + Toffset )
				{
					//Right
					if ( parent_right_free > Tiplabel_width + Toffset )
					{
						SetTipSide ( "TR" );
						this.Location = new Point ( left + width, Math.Abs ( top - Tiplabel_height - Toffset ) );
						return true;
					} 
					else if ( parent_width > left + ( width + Tiplabel_width) / 2 && left - ( Tiplabel_width - width ) / 2 > 0)
					{
						SetTipSide ( "TM" );
						this.Location = new Point ( left - ( Tiplabel_width - width ) / 2, Math.Abs ( top - Tiplabel_height - Toffset ) - 1 );
						return true;
					}
					else if ( parent_left_free > Tiplabel_width + Toffset )
					{
						//left
						SetTipSide ( "TL" );
						this.Location = new Point ( Math.Abs ( left - Tiplabel_width ), Math.Abs ( top - Tiplabel_height - Toffset ));
						return true;
					}
				} 
				//Bottom
				if ( parent_bottom_free > Tiplabel_height + Toffset )
				{
					//Right
					if ( parent_right_free > Tiplabel_width + Toffset )
					{
						SetTipSide ( "BR"  );
						this.Location = new Point ( left + width, top + height );
						return true;
					} 
					else if ( parent_width > left + ( width + Tiplabel_width) / 2 && left - ( Tiplabel_width - width ) / 2 > 0)
					{
						SetTipSide ( "BM" );
						this.Location = new Point ( left - ( Tiplabel_width - width ) / 2, top + height + 1 );
						return true;
					} 
					else if ( parent_left_free > Tiplabel_width + Toffset )
					{
						//left
						SetTipSide ( "BL" );
						this.Location = new Point ( left - Tiplabel_width, top + height );
						return true;
					}
				}
				//Middle
				if ( top - ( Tiplabel_height + Toffset - height ) / 2 > 0 )
				{
					//Right
					if ( parent_right_free > Tiplabel_width + Toffset )
					{	
						SetTipSide ( "MR" );
						this.Location = new Point ( left + width, top - ( Tiplabel_height + Toffset - height ) / 2 );
						return true;
					}  
					else if ( parent_left_free > Tiplabel_width + Toffset )
					{
						//left
						SetTipSide ( "ML" );
						this.Location = new Point ( Math.Abs ( left - Tiplabel_width - Toffset ), top - ( Tiplabel_height + Toffset - height ) / 2 );
						return true;
					}
				}
			}
			return false;
		}
		private void SetTipSide ( string side ) { lcharTipSide = side; }
		private Size GetSize() { return new Size ( lintWidth, lintHeight );}
		public void SetWrapLength (int length) { lintWrapLength = length; }
		public int GetWrapLength () { return lintWrapLength; }

		/// <summary>
		/// The new region is assigned only when it differs from the current one, and the region
		/// that is dropped is disposed.
		/// </summary>
		private void Tip_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			Point [] ppoints = this.GetPolyData();
			using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush ( Color.FromArgb ( 255, GetBkColor () )))
				e.Graphics.FillPolygon ( brush, ppoints );
			using (Pen pen = new Pen (Color.FromArgb (255, GetLineColor () )))
				e.Graphics.DrawPolygon ( pen, ppoints );
			using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
			{
				path.AddPolygon ( ppoints );
				System.Drawing.Region newRegion = new System.Drawing.Region ( path );
				if (this.Region != null && this.Region.Equals ( newRegion, e.Graphics ))
					newRegion.Dispose ();
				else
				{
					System.Drawing.Region oldRegion = this.Region;
					this.Region = newRegion;
					if (oldRegion != null) oldRegion.Dispose ();
				}
			}
		}
		private void LocateLabel ( int x, int y ) { TextLabel.Location = new Point ( x, y);}
		private void ResizeLabel ( int w, int h ) { TextLabel.Size = new Size ( w, h );}
		/// <summary>
		/// Closes using the sender stored by SetText.
		/// </summary>
		private void TipTimer_Tick (object sender, System.EventArgs e) { this.Close ( lconTipSender ); }
		private void SetTipTimerInterval (int charlength) {TipTimer.Interval = Math.Max ( 1, charlength*100 ); }
	}
}
