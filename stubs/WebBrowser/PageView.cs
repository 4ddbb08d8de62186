// Part of the stand-in for Internet Explorer's WebBrowser control (AxSHDocVw): the plain view inside
// it. It shows the page text (the document's innerText) with the colours the DOM carries, no layout
// engine: lines wrap at spaces, a line break of the text starts a new line. Mouse, key and scroll
// input become DOM events of the page; a selection is made with the mouse and can be dragged out
// as HTML, text and RTF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using mshtml;

namespace AxSHDocVw
{
	internal class PageView : ScrollableControl
	{
		const int PageMargin = 10;
		readonly AxWebBrowser browser;
		HtmlPage page;
		struct Line { public int Start, End, Y, H; }
		readonly List<Line> lines = new List<Line>();
		float[] charX = new float[0], charW = new float[0];
		bool dirty = true;
		Size content;
		Point lastScroll;
		readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
		readonly Dictionary<Font, Dictionary<string, float>> widths = new Dictionary<Font, Dictionary<string, float>>();
		readonly StringFormat format;
		int anchor;
		bool selecting, dragCandidate;
		Point downAt;

		internal PageView(AxWebBrowser browser)
		{
			this.browser = browser;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			AutoScroll = true;
			BackColor = Color.White;
			Cursor = Cursors.IBeam;
			format = (StringFormat)StringFormat.GenericTypographic.Clone();
			format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
		}

		internal HtmlPage Page
		{
			get { return page; }
			set
			{
				if (page != null) page.View = null;
				page = value;
				page.View = this;
				AutoScrollPosition = Point.Empty;
				lastScroll = Point.Empty;
				Cursor = Cursors.IBeam;
				ContentChanged();
			}
		}

		internal void ContentChanged()
		{
			if (InvokeRequired) { BeginInvoke(new MethodInvoker(ContentChanged)); return; }
			dirty = true;
			if (page != null) BackColor = page.PageBack;
			Invalidate();
		}

		#region layout
		Font FontOf(CharStyle s)
		{
			string key = s.Font + "/" + s.Scale;
			Font f;
			if (!fonts.TryGetValue(key, out f))
				fonts[key] = f = new Font("Times New Roman", 12f * s.Scale, s.Font);
			return f;
		}

		float WidthOf(Graphics g, Font f, string s)
		{
			Dictionary<string, float> w;
			if (!widths.TryGetValue(f, out w)) widths[f] = w = new Dictionary<string, float>();
			float v;
			if (!w.TryGetValue(s, out v))
				w[s] = v = g.MeasureString(s, f, PointF.Empty, format).Width;
			return v;
		}

		void EnsureLayout()
		{
			if (!dirty || page == null) return;
			dirty = false;
			// Lines are wrapped to the width left beside a vertical scroll bar, shown or not.
			using (Graphics g = CreateGraphics())
				DoLayout(g, Math.Max(Width - SystemInformation.VerticalScrollBarWidth - 2 * PageMargin, 50));
			AutoScrollMinSize = content;
		}

		void DoLayout(Graphics g, float maxW)
		{
			string text = page.Text;
			int n = text.Length;
			lines.Clear();
			charX = new float[n + 1];
			charW = new float[n + 1];
			for (int k = 0; k < n; k++)
				charW[k] = text[k] == '\n' ? 0 : text[k] == '\t' ? 32 : WidthOf(g, FontOf(page.CharStyles[k]), text[k].ToString());
			// A word is drawn as one string: its letters are scaled to the width measured for it.
			for (int a = 0, b; a < n; a = Math.Max(b, a + 1))
			{
				for (b = a; b < n && text[b] > ' ' && page.CharStyles[b] == page.CharStyles[a]; b++) { }
				if (b - a < 2) continue;
				float sum = 0;
				for (int k = a; k < b; k++) sum += charW[k];
				float scale = WidthOf(g, FontOf(page.CharStyles[a]), text.Substring(a, b - a)) / sum;
				for (int k = a; k < b; k++) charW[k] *= scale;
			}
			int y = PageMargin, right = 0;
			for (int i = 0; i <= n;)
			{
				int pEnd = text.IndexOf('\n', i);
				if (pEnd < 0) pEnd = n;
				int ls = i, lastSpace = -1;
				float x = 0;
				for (int k = i; k < pEnd; k++)
				{
					if (x + charW[k] > maxW && k > ls)
					{
						int brk = lastSpace >= ls ? lastSpace + 1 : k;
						right = Math.Max(right, AddLine(ls, brk, ref y));
						ls = brk;
						lastSpace = -1;
						x = 0;
						for (int m = brk; m < k; m++) { x += charW[m]; if (text[m] == ' ') lastSpace = m; }
					}
					if (text[k] == ' ') lastSpace = k;
					x += charW[k];
				}
				right = Math.Max(right, AddLine(ls, pEnd, ref y));
				i = pEnd + 1;
			}
			content = new Size(right + PageMargin, y + PageMargin);
		}

		int AddLine(int start, int end, ref int y)
		{
			float x = PageMargin;
			int h = FontOf(new CharStyle()).Height;
			if (start < page.CharStyles.Length && start == end) h = FontOf(page.CharStyles[start]).Height;
			for (int k = start; k < end; k++)
			{
				if (page.Text[k] == '\t') charW[k] = 32 - (x - PageMargin) % 32;
				charX[k] = x;
				x += charW[k];
				h = Math.Max(h, FontOf(page.CharStyles[k]).Height);
			}
			charX[end] = x;
			lines.Add(new Line { Start = start, End = end, Y = y, H = h });
			y += h;
			return (int)Math.Ceiling(x);
		}
		#endregion

		#region painting
		protected override void OnResize(EventArgs e)
		{
			dirty = true;
			base.OnResize(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (page == null) return;
			EnsureLayout();
			Graphics g = e.Graphics;
			Point sp = AutoScrollPosition;
			g.TranslateTransform(sp.X, sp.Y);
			int top = -sp.Y + e.ClipRectangle.Top, bottom = -sp.Y + e.ClipRectangle.Bottom;
			string text = page.Text;
			foreach (Line l in lines)
			{
				if (l.Y + l.H < top || l.Y > bottom) continue;
				for (int a = l.Start; a < l.End;)
				{
					CharStyle st = page.CharStyles[a];
					bool sel = a >= page.SelStart && a < page.SelEnd;
					int b = a + 1;
					// Runs also end after each space, so every word is drawn where the measured widths put it.
					while (b < l.End && page.CharStyles[b] == st && (b >= page.SelStart && b < page.SelEnd) == sel && text[b] != '\t' && text[b - 1] != ' ') b++;
					float x0 = charX[a], x1 = charX[b - 1] + charW[b - 1];
					Font f = FontOf(st);
					Color back = sel ? SystemColors.Highlight : st.Back;
					if (!back.IsEmpty)
						using (SolidBrush br = new SolidBrush(back)) g.FillRectangle(br, x0, l.Y, x1 - x0, l.H);
					string run = text.Substring(a, b - a).Replace('\t', ' ');
					using (SolidBrush br = new SolidBrush(sel ? SystemColors.HighlightText : st.Fore))
						g.DrawString(run, f, br, x0, l.Y + l.H - f.Height, format);
					a = b;
				}
			}
		}
		#endregion

		#region hit testing and scrolling
		/// <summary>The text position at a client point: the nearest boundary between characters,
		/// or (nearest false) the character under the point.</summary>
		internal int CharIndexAt(Point client, bool nearest)
		{
			if (InvokeRequired) return (int)Invoke(new Func<Point, bool, int>(CharIndexAt), client, nearest);
			EnsureLayout();
			if (lines.Count == 0) return 0;
			int px = client.X - AutoScrollPosition.X, py = client.Y - AutoScrollPosition.Y;
			Line l = lines[lines.Count - 1];
			foreach (Line c in lines)
				if (py < c.Y + c.H) { l = c; break; }
			for (int k = l.Start; k < l.End; k++)
				if (px < charX[k] + (nearest ? charW[k] / 2 : charW[k])) return k;
			return l.End;
		}

		/// <summary>The element under a client point, or the body when no character is there.</summary>
		HtmlAgilityPack.HtmlNode NodeAt(Point client)
		{
			int k = CharIndexAt(client, false);
			int py = client.Y - AutoScrollPosition.Y, px = client.X - AutoScrollPosition.X;
			foreach (Line l in lines)
				if (k >= l.Start && k < l.End && py >= l.Y && py < l.Y + l.H && px >= charX[k])
					return page.ElementAt(k);
			return page.BodyNode;
		}

		internal Point ScrollPos
		{
			get
			{
				if (InvokeRequired) return (Point)Invoke(new Func<Point>(() => ScrollPos));
				return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
			}
		}

		internal Size ContentSize
		{
			get
			{
				if (InvokeRequired) return (Size)Invoke(new Func<Size>(() => ContentSize));
				EnsureLayout();
				return new Size(Math.Max(content.Width, ClientSize.Width), Math.Max(content.Height, ClientSize.Height));
			}
		}

		internal void ScrollTo(int x, int y)
		{
			if (InvokeRequired) { Invoke(new MethodInvoker(() => ScrollTo(x, y))); return; }
			EnsureLayout();
			AutoScrollPosition = new Point(Math.Max(0, x), Math.Max(0, y));
			Invalidate();
			ScrollChanged();
		}

		void ScrollChanged()
		{
			Point p = ScrollPos;
			if (p == lastScroll || page == null) return;
			lastScroll = p;
			page.Fire("scroll", null, 0, 0, 0, 0);
		}

		protected override void OnScroll(ScrollEventArgs se)
		{
			base.OnScroll(se);
			Invalidate();
			ScrollChanged();
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			// The wheel scrolls three heights of the control's font per notch, whatever the
			// system's wheel setting says; Internet Explorer follows the system's setting for
			// lines per notch.
			ScrollTo(ScrollPos.X, ScrollPos.Y - e.Delta / 120 * 3 * Font.Height);
		}
		#endregion

		#region input
		static int ButtonOf(MouseButtons b)
		{
			return b == MouseButtons.Left ? 1 : b == MouseButtons.Right ? 2 : b == MouseButtons.Middle ? 4 : 0;
		}

		HtmlEventObj Fire(string type, MouseEventArgs e)
		{
			return page.Fire(type, NodeAt(e.Location), e.X, e.Y, ButtonOf(e.Button), 0);
		}

		void SetSel(int a, int b)
		{
			page.SelStart = Math.Min(a, b);
			page.SelEnd = Math.Max(a, b);
			Invalidate();
		}

		/// <summary>
		/// Only a single press is handled here: a double click neither selects a word nor fires a
		/// dblclick event, as Internet Explorer would do.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (page == null) return;
			Focus();
			Fire("mousedown", e);
			if (e.Button != MouseButtons.Left) return;
			int k = CharIndexAt(e.Location, false);
			if (page.SelEnd > page.SelStart && k >= page.SelStart && k < page.SelEnd)
			{
				dragCandidate = true;
				downAt = e.Location;
			}
			else if (!Fire("selectstart", e).Cancelled)
			{
				selecting = true;
				anchor = CharIndexAt(e.Location, true);
				SetSel(anchor, anchor);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (page == null) return;
			Fire("mousemove", e);
			if (dragCandidate && (Math.Abs(e.X - downAt.X) > SystemInformation.DragSize.Width || Math.Abs(e.Y - downAt.Y) > SystemInformation.DragSize.Height))
			{
				dragCandidate = false;
				if (!page.Fire("dragstart", page.ElementAt(page.SelStart), e.X, e.Y, ButtonOf(e.Button), 0).Cancelled)
					DoDragDrop(SelectionData(), DragDropEffects.Copy | DragDropEffects.Move);
			}
			else if (selecting)
				SetSel(anchor, CharIndexAt(e.Location, true));
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (page == null) return;
			HtmlPage p = page;
			if (dragCandidate) SetSel(CharIndexAt(e.Location, true), CharIndexAt(e.Location, true));
			dragCandidate = selecting = false;
			Fire("mouseup", e);
			// The contextmenu event is fired, but its returnValue is never read and no menu is
			// shown either way; Internet Explorer shows its own context menu unless a handler
			// cancels the event.
			if (e.Button == MouseButtons.Right)
				Fire("contextmenu", e);
			else if (e.Button == MouseButtons.Left && !Fire("click", e).Cancelled && p == page && p.SelEnd == p.SelStart)
			{
				int k = CharIndexAt(e.Location, false);
				if (k < p.Text.Length && p.CharStyles[k].Href != null && NodeAt(e.Location) != p.BodyNode)
					browser.FollowLink(p, p.CharStyles[k].Href);
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			// mouseout fires only when the pointer leaves the whole view, with the body as source
			// element, and mouseover is never fired; Internet Explorer fires both each time the
			// pointer crosses an element's edge.
			if (page != null) page.Fire("mouseout", page.BodyNode, 0, 0, 0, 0);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			// Keys only raise keydown here: arrow, page, Home and End keys neither scroll nor move
			// the selection, so cancelling the event changes nothing, unlike Internet Explorer.
			if (page != null) page.Fire("keydown", page.ElementAt(page.SelStart), 0, 0, 0, (int)e.KeyCode);
		}

		internal void SetCssCursor(string value)
		{
			if (InvokeRequired) { BeginInvoke(new MethodInvoker(() => SetCssCursor(value))); return; }
			string v = (value ?? "").Trim();
			// Only default, auto, text, wait, hand, pointer and a url(...) naming an existing
			// local file are mapped; other CSS values such as crosshair, move or help leave the
			// cursor as it was, where Internet Explorer shows them.
			if (v == "default") Cursor = Cursors.Default;
			else if (v == "auto" || v == "text") Cursor = Cursors.IBeam;
			else if (v == "wait") Cursor = Cursors.WaitCursor;
			else if (v == "hand" || v == "pointer") Cursor = Cursors.Hand;
			else if (v.StartsWith("url(", StringComparison.OrdinalIgnoreCase) && v.EndsWith(")"))
			{
				string path = HtmlPage.ToPath(v.Substring(4, v.Length - 5).Trim('"', '\''));
				if (path != null && File.Exists(path))
					try { Cursor = new Cursor(path); } catch (Exception) { }
			}
		}
		#endregion

		#region drag data
		/// <summary>The selection as IE offers it when dragged: CF_HTML with StartFragment/EndFragment
		/// and StartSelection/EndSelection byte offsets, plus text and RTF.</summary>
		DataObject SelectionData()
		{
			string text = page.Text.Substring(page.SelStart, page.SelEnd - page.SelStart);
			StringBuilder frag = new StringBuilder();
			for (int k = page.SelStart; k < page.SelEnd; k++)
			{
				Color back = page.CharStyles[k].Back;
				int b = k;
				while (b < page.SelEnd && page.CharStyles[b].Back == back && page.Text[b] != '\n') b++;
				string s = WebUtility.HtmlEncode(page.Text.Substring(k, b - k));
				if (!back.IsEmpty) s = "<SPAN style=\"BACKGROUND-COLOR: " + ColorTranslator.ToHtml(back) + "\">" + s + "</SPAN>";
				frag.Append(s);
				if (b < page.SelEnd && page.Text[b] == '\n') { frag.Append("<BR>\r\n"); b++; }
				k = b - 1;
			}
			DataObject d = new DataObject();
			d.SetData(DataFormats.Html, CfHtml(frag.ToString(), page.Url == null ? "about:blank" : new Uri(page.Url).AbsoluteUri));
			d.SetData(DataFormats.Text, text);
			d.SetData(DataFormats.UnicodeText, text);
			d.SetData(DataFormats.Rtf, Rtf(text));
			return d;
		}

		static string CfHtml(string fragment, string url)
		{
			const string header = "Version:0.9\r\nStartHTML:{0:D10}\r\nEndHTML:{1:D10}\r\nStartFragment:{2:D10}\r\nEndFragment:{3:D10}\r\nStartSelection:{2:D10}\r\nEndSelection:{3:D10}\r\nSourceURL:{4}\r\n";
			const string pre = "<HTML><BODY>\r\n<!--StartFragment-->", post = "<!--EndFragment-->\r\n</BODY>\r\n</HTML>";
			Encoding u = Encoding.UTF8;
			int h = u.GetByteCount(string.Format(header, 0, 0, 0, 0, url));
			int sf = h + u.GetByteCount(pre), ef = sf + u.GetByteCount(fragment), eh = ef + u.GetByteCount(post);
			return string.Format(header, h, eh, sf, ef, url) + pre + fragment + post;
		}

		static string Rtf(string text)
		{
			StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Times New Roman;}}\f0\fs24 ");
			foreach (char c in text)
			{
				if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
				else if (c == '\n') sb.Append("\\par ");
				else if (c == '\t') sb.Append("\\tab ");
				else if (c > 127) sb.Append("\\u").Append((int)(short)c).Append('?');
				else sb.Append(c);
			}
			return sb.Append('}').ToString();
		}
		#endregion
	}
}
