// Stand-in for Internet Explorer's page DOM objects (mshtml): the document, its elements, the
// window, the selection, text ranges and the event object. The tree is HtmlAgilityPack's; the page
// text is that tree's innerText, and every text offset counts characters of that text (a line
// break is one "\n").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Hap = HtmlAgilityPack;

namespace mshtml
{
	/// <summary>How one character of the page text is shown.</summary>
	internal class CharStyle
	{
		public Color Fore = Color.Black, Back = Color.Empty;
		public FontStyle Font = FontStyle.Regular;
		public float Scale = 1f;
		public string Href;
		public CharStyle Copy() { return (CharStyle)MemberwiseClone(); }
	}

	internal class HtmlPage : IHTMLDocument2, HTMLDocument, DispHTMLDocument
	{
		internal readonly Hap.HtmlDocument Doc;
		internal readonly Hap.HtmlNode BodyNode;
		internal readonly string Url;
		internal AxSHDocVw.PageView View;
		internal string Text = "";
		internal Hap.HtmlNode[] CharNode = new Hap.HtmlNode[0];
		internal int[] CharRaw = new int[0], CharRawLen = new int[0];
		internal CharStyle[] CharStyles = new CharStyle[0];
		internal Color PageBack = Color.White;
		internal int SelStart, SelEnd;
		readonly Dictionary<Hap.HtmlNode, HtmlElementObj> elements = new Dictionary<Hap.HtmlNode, HtmlElementObj>();
		readonly HtmlWindow window = new HtmlWindow();
		readonly Dictionary<string, object> handlers = new Dictionary<string, object>();

		internal HtmlPage(Hap.HtmlDocument doc, string url)
		{
			Doc = doc;
			Url = url;
			window.Page = this;
			BodyNode = doc.DocumentNode.SelectSingleNode("//body");
			if (BodyNode == null)
			{
				// A page without a body (a fragment, a frameset) gets one around its content.
				Hap.HtmlNode html = doc.DocumentNode.SelectSingleNode("//html") ?? doc.DocumentNode;
				BodyNode = doc.CreateElement("body");
				foreach (Hap.HtmlNode n in new List<Hap.HtmlNode>(html.ChildNodes))
					if (n.Name != "head" && n.NodeType != Hap.HtmlNodeType.Comment)
					{
						n.Remove();
						BodyNode.AppendChild(n);
					}
				html.AppendChild(BodyNode);
			}
			Rebuild();
		}

		/// <summary>Loads a local file (file:\ + backslashes, file:///, or a plain path); about:blank,
		/// ":blank" and "" give an empty page, anything else a short error page.</summary>
		internal static HtmlPage Open(string url)
		{
			Hap.HtmlDocument doc = new Hap.HtmlDocument();
			string path = ToPath(url);
			// Unlike Internet Explorer, this stub loads nothing over the network. ToPath hands an
			// http or other non-file address back unchanged, so File.Exists fails and the error
			// page is shown.
			if (path == null)
				doc.LoadHtml("<html><body></body></html>");
			else if (!File.Exists(path))
				doc.LoadHtml("<html><body><h1>The page cannot be displayed</h1><p>" + WebUtility.HtmlEncode(url) + "</p></body></html>");
			else if (path.EndsWith(".txt", StringComparison.OrdinalIgnoreCase))
				doc.LoadHtml("<html><body><pre>" + WebUtility.HtmlEncode(File.ReadAllText(path)) + "</pre></body></html>");
			else if (path.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
				doc.LoadHtml(Styled(path));
			else
				doc.Load(path);
			return new HtmlPage(doc, path);
		}

		/// <summary>An XML file is shown as IE shows it: through the XSL stylesheet its
		/// xml-stylesheet line names (relative to the file), else as its text.</summary>
		static string Styled(string path)
		{
			System.Xml.XPath.XPathDocument xml = new System.Xml.XPath.XPathDocument(path);
			System.Xml.XPath.XPathNavigator pi = xml.CreateNavigator().SelectSingleNode("/processing-instruction('xml-stylesheet')");
			System.Text.RegularExpressions.Match href = pi == null ? null : System.Text.RegularExpressions.Regex.Match(pi.Value, "href=[\"']([^\"']+)");
			if (href == null || !href.Success)
				return "<html><body><pre>" + WebUtility.HtmlEncode(File.ReadAllText(path)) + "</pre></body></html>";
			System.Xml.Xsl.XslCompiledTransform xsl = new System.Xml.Xsl.XslCompiledTransform();
			xsl.Load(Path.Combine(Path.GetDirectoryName(path), href.Groups[1].Value.Replace('\\', '/')));
			StringWriter html = new StringWriter();
			xsl.Transform(xml, null, html);
			return html.ToString();
		}

		internal static string ToPath(string url)
		{
			if (url == null) return null;
			string p = url.Trim();
			if (p.Length == 0 || p == ":blank" || p.StartsWith("about:", StringComparison.OrdinalIgnoreCase)) return null;
			if (p.IndexOf("://", StringComparison.Ordinal) > 0 && !p.StartsWith("file:", StringComparison.OrdinalIgnoreCase)) return p;
			p = p.Replace('\\', '/');
			if (p.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				p = "/" + p.Substring(5).TrimStart('/');
			return Path.GetFullPath(p);
		}

		#region text model
		/// <summary>Recomputes the page text, its character-to-node map and styles from the tree,
		/// and shows it again.</summary>
		internal void Rebuild()
		{
			CharStyle baseStyle = new CharStyle();
			PageBack = ParseColor(BodyNode.GetAttributeValue("bgcolor", ""));
			if (PageBack.IsEmpty) PageBack = ParseColor(CssValue(BodyNode, "background-color"));
			if (PageBack.IsEmpty) PageBack = Color.White;
			Color fore = ParseColor(BodyNode.GetAttributeValue("text", ""));
			if (!fore.IsEmpty) baseStyle.Fore = fore;
			TextBuilder b = new TextBuilder();
			b.Walk(BodyNode, baseStyle, false);
			Text = b.Sb.ToString();
			CharNode = b.Nodes.ToArray();
			CharRaw = b.Raw.ToArray();
			CharRawLen = b.RawLen.ToArray();
			CharStyles = b.Styles.ToArray();
			SelStart = Math.Min(SelStart, Text.Length);
			SelEnd = Math.Min(SelEnd, Text.Length);
			if (View != null) View.ContentChanged();
		}

		internal static string InnerTextOf(Hap.HtmlNode node)
		{
			TextBuilder b = new TextBuilder();
			b.Walk(node, new CharStyle(), false);
			return b.Sb.ToString();
		}

		class TextBuilder
		{
			public StringBuilder Sb = new StringBuilder();
			public List<Hap.HtmlNode> Nodes = new List<Hap.HtmlNode>();
			public List<int> Raw = new List<int>(), RawLen = new List<int>();
			public List<CharStyle> Styles = new List<CharStyle>();
			int breaks;
			bool lineStart = true, sep;
			char sepChar;
			Hap.HtmlNode sepNode;
			int sepRaw;
			CharStyle sepStyle;

			static readonly HashSet<string> skip = new HashSet<string> { "head", "script", "style", "title", "noscript", "select", "option", "frameset", "frame", "iframe", "object", "applet", "textarea" };
			static readonly HashSet<string> para = new HashSet<string> { "p", "h1", "h2", "h3", "h4", "h5", "h6", "blockquote", "pre", "hr", "table", "ul", "ol", "dl" };
			static readonly HashSet<string> block = new HashSet<string> { "div", "li", "tr", "dt", "dd", "address", "center", "form", "fieldset", "caption", "dir", "menu", "body", "html", "thead", "tbody", "tfoot" };

			void Add(char c, Hap.HtmlNode node, int raw, int rawLen, CharStyle st)
			{
				Sb.Append(c); Nodes.Add(node); Raw.Add(raw); RawLen.Add(rawLen); Styles.Add(st);
			}

			void Need(int n)
			{
				if (Sb.Length > 0 && breaks < n) breaks = n;
				sep = false;
			}

			void Visible(char c, Hap.HtmlNode node, int raw, int rawLen, CharStyle st)
			{
				if (breaks > 0)
				{
					for (; breaks > 0; breaks--) Add('\n', null, 0, 0, st);
					sep = false;
				}
				else if (sep && !lineStart)
					Add(sepChar, sepNode, sepRaw, sepNode == null ? 0 : 1, sepStyle);
				sep = false;
				lineStart = c == '\n';
				Add(c, node, raw, rawLen, st);
			}

			public void Walk(Hap.HtmlNode parent, CharStyle st, bool pre)
			{
				foreach (Hap.HtmlNode n in parent.ChildNodes)
				{
					if (n.NodeType == Hap.HtmlNodeType.Text)
						Emit(n, ((Hap.HtmlTextNode)n).Text, st, pre);
					else if (n.NodeType == Hap.HtmlNodeType.Element)
					{
						string name = n.Name.ToLowerInvariant();
						if (skip.Contains(name)) continue;
						if (name == "br")
						{
							breaks++;
							sep = false;
							continue;
						}
						int k = para.Contains(name) ? 2 : block.Contains(name) ? 1 : 0;
						if ((name == "td" || name == "th") && n.PreviousSibling != null && !lineStart && breaks == 0)
						{
							sep = true; sepChar = '\t'; sepNode = null; sepStyle = st;
						}
						if (k > 0) Need(k);
						Walk(n, StyleOf(n, st), pre || name == "pre");
						if (k > 0) Need(k);
					}
				}
			}

			void Emit(Hap.HtmlNode node, string raw, CharStyle st, bool pre)
			{
				for (int i = 0; i < raw.Length;)
				{
					char c = raw[i];
					int len = 1;
					string val = null;
					if (c == '&')
					{
						int semi = raw.IndexOf(';', i + 1);
						if (semi > i && semi - i <= 10)
						{
							string ent = raw.Substring(i, semi - i + 1);
							string d = Hap.HtmlEntity.DeEntitize(ent);
							if (d != ent && d.Length > 0) { val = d; len = semi - i + 1; }
						}
					}
					if (val == null && (c == ' ' || c == '\t' || c == '\n' || c == '\r' || c == '\f'))
					{
						if (pre)
						{
							if (c == '\n') Visible('\n', node, i, 1, st);
							else if (c != '\r') Visible(c, node, i, 1, st);
						}
						else if (!sep && !lineStart && breaks == 0)
						{
							sep = true; sepChar = ' '; sepNode = node; sepRaw = i; sepStyle = st;
						}
					}
					else if (val == null)
						Visible(c, node, i, 1, st);
					else
						for (int j = 0; j < val.Length; j++)
							Visible(val[j], node, i, len, st);
					i += len;
				}
			}
		}

		static readonly float[] headScale = { 2f, 1.5f, 1.17f, 1f, 0.83f, 0.67f };

		static CharStyle StyleOf(Hap.HtmlNode el, CharStyle parent)
		{
			CharStyle s = parent.Copy();
			string name = el.Name.ToLowerInvariant();
			if (name == "b" || name == "strong" || name == "th") s.Font |= FontStyle.Bold;
			if (name == "i" || name == "em" || name == "cite" || name == "var") s.Font |= FontStyle.Italic;
			if (name == "u") s.Font |= FontStyle.Underline;
			if (name.Length == 2 && name[0] == 'h' && name[1] >= '1' && name[1] <= '6')
			{
				s.Font |= FontStyle.Bold;
				s.Scale = headScale[name[1] - '1'];
			}
			if (name == "a" && el.GetAttributeValue("href", null) != null)
			{
				s.Href = Hap.HtmlEntity.DeEntitize(el.GetAttributeValue("href", ""));
				s.Font |= FontStyle.Underline;
				s.Fore = Color.Blue;
			}
			Color c = ParseColor(el.GetAttributeValue("color", ""));
			if (name == "font" && !c.IsEmpty) s.Fore = c;
			c = ParseColor(el.GetAttributeValue("bgcolor", ""));
			if (!c.IsEmpty) s.Back = c;
			c = ParseColor(CssValue(el, "color"));
			if (!c.IsEmpty) s.Fore = c;
			c = ParseColor(CssValue(el, "background-color"));
			if (c.IsEmpty) c = ParseColor(CssValue(el, "background"));
			if (!c.IsEmpty) s.Back = c;
			string v = CssValue(el, "font-weight");
			if (v == "bold" || v == "bolder" || v == "700" || v == "800" || v == "900") s.Font |= FontStyle.Bold;
			if (CssValue(el, "font-style") == "italic") s.Font |= FontStyle.Italic;
			if (CssValue(el, "text-decoration") == "underline") s.Font |= FontStyle.Underline;
			return s;
		}

		internal static Color ParseColor(string s)
		{
			if (string.IsNullOrEmpty(s)) return Color.Empty;
			s = s.Trim();
			foreach (string part in s.Split(' '))
			{
				try
				{
					string p = part.Length > 0 && part[0] != '#' && IsHex(part) && part.Length == 6 ? "#" + part : part;
					Color c = ColorTranslator.FromHtml(p);
					if (c.A != 0) return c;
				}
				catch (Exception) { }
			}
			return Color.Empty;
		}

		static bool IsHex(string s)
		{
			foreach (char c in s) if (!Uri.IsHexDigit(c)) return false;
			return true;
		}

		/// <summary>The value of one CSS property in the element's style attribute, lower-case, or "".</summary>
		internal static string CssValue(Hap.HtmlNode el, string prop)
		{
			foreach (string decl in el.GetAttributeValue("style", "").Split(';'))
			{
				int c = decl.IndexOf(':');
				if (c > 0 && decl.Substring(0, c).Trim().Equals(prop, StringComparison.OrdinalIgnoreCase))
					return decl.Substring(c + 1).Trim().ToLowerInvariant();
			}
			return "";
		}

		internal static void SetCss(Hap.HtmlNode el, string prop, string value)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string decl in el.GetAttributeValue("style", "").Split(';'))
			{
				int c = decl.IndexOf(':');
				if (decl.Trim().Length == 0 || (c > 0 && decl.Substring(0, c).Trim().Equals(prop, StringComparison.OrdinalIgnoreCase))) continue;
				sb.Append(decl.Trim()).Append("; ");
			}
			if (!string.IsNullOrEmpty(value)) sb.Append(prop).Append(": ").Append(value);
			string css = sb.ToString().Trim().TrimEnd(';');
			if (css.Length == 0) el.Attributes.Remove("style");
			else el.SetAttributeValue("style", css);
		}
		#endregion

		#region BackColor
		/// <summary>execCommand("BackColor"): wraps the text of [start, end) in spans with that
		/// background colour; "" or the page colour takes the colour away again.</summary>
		internal void BackColor(int start, int end, object value)
		{
			string colour = value is Color ? (((Color)value).IsNamedColor ? ((Color)value).Name : ColorTranslator.ToHtml((Color)value)) : Convert.ToString(value, CultureInfo.InvariantCulture) ?? "";
			Color parsed = ParseColor(colour);
			bool remove = colour.Trim().Length == 0 || (!parsed.IsEmpty && parsed.ToArgb() == PageBack.ToArgb());
			start = Math.Max(0, start);
			end = Math.Min(end, Text.Length);
			// Pieces of one text node are contiguous in the page text; each is handled on its own.
			List<int[]> pieces = new List<int[]>();
			for (int i = start; i < end; i++)
			{
				if (CharNode[i] == null) continue;
				if (pieces.Count > 0 && CharNode[pieces[pieces.Count - 1][0]] == CharNode[i]) pieces[pieces.Count - 1][1] = i;
				else pieces.Add(new int[] { i, i });
			}
			if (pieces.Count == 0) return;
			foreach (int[] p in pieces)
				Wrap(CharNode[p[0]], CharRaw[p[0]], CharRaw[p[1]] + CharRawLen[p[1]], colour, remove);
			Rebuild();
		}

		void Wrap(Hap.HtmlNode text, int r1, int r2, string colour, bool remove)
		{
			string raw = ((Hap.HtmlTextNode)text).Text;
			Hap.HtmlNode parent = text.ParentNode;
			bool whole = raw.Substring(0, r1).Trim().Length == 0 && raw.Substring(r2).Trim().Length == 0;
			bool coloured = false;
			for (Hap.HtmlNode a = parent; a != null && a != BodyNode; a = a.ParentNode)
				if (CssValue(a, "background-color").Length > 0 || a.GetAttributeValue("bgcolor", "").Length > 0) coloured = true;
			bool highlightSpan = (parent.Name == "span" || parent.Name == "font") && CssValue(parent, "background-color").Length > 0;
			if (whole && highlightSpan && parent.ChildNodes.Count == 1)
			{
				// The piece is all of a highlight span: recolour it, or unwrap it.
				if (!remove)
					SetCss(parent, "background-color", colour);
				else if (parent.Name == "span" && parent.Attributes.Count == 1)
				{
					parent.ParentNode.ReplaceChild(Doc.CreateTextNode(raw), parent);
				}
				else
					SetCss(parent, "background-color", null);
				return;
			}
			if (remove && !coloured) return;
			Hap.HtmlNode span = Doc.CreateElement("span");
			span.SetAttributeValue("style", "background-color: " + (remove ? (string)bgColor : colour));
			span.AppendChild(Doc.CreateTextNode(raw.Substring(r1, r2 - r1)));
			if (r1 > 0) parent.InsertBefore(Doc.CreateTextNode(raw.Substring(0, r1)), text);
			parent.InsertBefore(span, text);
			if (r2 < raw.Length) parent.InsertBefore(Doc.CreateTextNode(raw.Substring(r2)), text);
			text.Remove();
		}
		#endregion

		#region events
		internal HtmlElementObj Element(Hap.HtmlNode node)
		{
			if (node == null) return null;
			HtmlElementObj e;
			if (!elements.TryGetValue(node, out e))
				elements[node] = e = new HtmlElementObj(this, node);
			return e;
		}

		/// <summary>The element holding character i, or the body.</summary>
		internal Hap.HtmlNode ElementAt(int i)
		{
			if (i < 0 || i >= CharNode.Length || CharNode[i] == null) return BodyNode;
			return CharNode[i].ParentNode ?? BodyNode;
		}

		static readonly Dictionary<Type, MethodInfo> dispZero = new Dictionary<Type, MethodInfo>();

		/// <summary>Calls the [DispId(0)] method of a handler object, as IE does through IDispatch.</summary>
		static void Invoke(object handler)
		{
			if (handler == null) return;
			MethodInfo m;
			Type t = handler.GetType();
			if (!dispZero.TryGetValue(t, out m))
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Public | BindingFlags.Instance))
				{
					DispIdAttribute d = (DispIdAttribute)Attribute.GetCustomAttribute(mi, typeof(DispIdAttribute));
					if (d != null && d.Value == 0 && mi.GetParameters().Length == 0) { m = mi; break; }
				}
				dispZero[t] = m;
			}
			if (m == null) return;
			try
			{
				m.Invoke(handler, null);
			}
			catch (TargetInvocationException ex)
			{
				// IE ignores what the called handler throws; it is only reported.
				Console.Error.WriteLine("mshtml handler: " + ex.InnerException);
			}
		}

		/// <summary>Raises a DOM event at src (null: the window): it bubbles from src through its
		/// ancestors to the document, each handler for it called with parentWindow.event set.</summary>
		internal HtmlEventObj Fire(string type, Hap.HtmlNode src, int x, int y, int button, int keyCode)
		{
			HtmlEventObj ev = new HtmlEventObj(type, x, y, button, keyCode, Element(src));
			IHTMLEventObj previous = window.@event;
			window.Current = ev;
			try
			{
				if (src == null)
					Invoke(window.Handler(type));
				else
				{
					for (Hap.HtmlNode n = src; n != null; n = n.ParentNode)
					{
						HtmlElementObj e;
						if (elements.TryGetValue(n, out e)) Invoke(e.Handler(type));
					}
					object h;
					if (handlers.TryGetValue(type, out h)) Invoke(h);
				}
			}
			finally
			{
				window.Current = previous;
			}
			return ev;
		}
		#endregion

		#region IHTMLDocument2, HTMLDocument, DispHTMLDocument
		public IHTMLElement body { get { return Element(BodyNode); } }
		public IHTMLSelectionObject selection { get { return new HtmlSelectionObj(this); } }
		public IHTMLWindow2 parentWindow { get { return window; } }
		public object bgColor { get { return "#" + (PageBack.ToArgb() & 0xFFFFFF).ToString("x6"); } }
		/// <summary>
		/// frames is always null in this stub. In Internet Explorer, document.frames gives the
		/// window's frames collection.
		/// </summary>
		public object frames { get { return null; } }
		public object oncontextmenu
		{
			get { object h; handlers.TryGetValue("contextmenu", out h); return h; }
			set { handlers["contextmenu"] = value; }
		}
		#endregion
	}

	internal class HtmlElementObj : IHTMLElement, IHTMLElement2, IHTMLBodyElement
	{
		readonly HtmlPage page;
		internal readonly Hap.HtmlNode Node;
		readonly Dictionary<string, object> handlers = new Dictionary<string, object>();

		internal HtmlElementObj(HtmlPage page, Hap.HtmlNode node) { this.page = page; Node = node; }

		internal object Handler(string type)
		{
			object h;
			handlers.TryGetValue(type, out h);
			return h;
		}

		bool IsBody { get { return Node == page.BodyNode && page.View != null; } }

		public string tagName { get { return Node.Name.ToUpperInvariant(); } }
		/// <summary>
		/// lFlags is ignored here. In Internet Explorer, a flag value of 1 makes the attribute name
		/// search case-sensitive. Each call also rebuilds the whole page text.
		/// </summary>
		public void setAttribute(string strAttributeName, object AttributeValue, int lFlags)
		{
			Node.SetAttributeValue(strAttributeName, Convert.ToString(AttributeValue, CultureInfo.InvariantCulture));
			page.Rebuild();
		}
		public string innerText { get { return Node == page.BodyNode ? page.Text : HtmlPage.InnerTextOf(Node); } }
		public string innerHTML
		{
			get { return Node.InnerHtml; }
			set { Node.InnerHtml = value; page.Rebuild(); }
		}
		public IHTMLStyle style { get { return new HtmlStyleObj(page, Node); } }
		public object onmouseup { get { return Handler("mouseup"); } set { handlers["mouseup"] = value; } }
		public object onclick { get { return Handler("click"); } set { handlers["click"] = value; } }
		public object onkeydown { get { return Handler("keydown"); } set { handlers["keydown"] = value; } }
		public object onselectstart { get { return Handler("selectstart"); } set { handlers["selectstart"] = value; } }
		public object onmousedown { get { return Handler("mousedown"); } set { handlers["mousedown"] = value; } }
		public object onmousemove { get { return Handler("mousemove"); } set { handlers["mousemove"] = value; } }
		public object ondragstart { get { return Handler("dragstart"); } set { handlers["dragstart"] = value; } }
		public object onmouseout { get { return Handler("mouseout"); } set { handlers["mouseout"] = value; } }

		/// <summary>
		/// Only the body scrolls in this stub, and only once a view is attached. Every other
		/// element reads 0 and ignores writes, unlike Internet Explorer, where any scrollable
		/// element reports and accepts its own offsets.
		/// </summary>
		public int scrollTop
		{
			get { return IsBody ? page.View.ScrollPos.Y : 0; }
			set { if (IsBody) page.View.ScrollTo(page.View.ScrollPos.X, value); }
		}
		public int scrollLeft
		{
			get { return IsBody ? page.View.ScrollPos.X : 0; }
			set { if (IsBody) page.View.ScrollTo(value, page.View.ScrollPos.Y); }
		}
		public int scrollHeight { get { return IsBody ? page.View.ContentSize.Height : 0; } }
		public int scrollWidth { get { return IsBody ? page.View.ContentSize.Width : 0; } }

		public IHTMLTxtRange createTextRange()
		{
			if (Node == page.BodyNode) return new HtmlTxtRange(page, 0, page.Text.Length);
			int s = -1, e = -1;
			for (int i = 0; i < page.CharNode.Length; i++)
				for (Hap.HtmlNode n = page.CharNode[i]; n != null; n = n.ParentNode)
					if (n == Node) { if (s < 0) s = i; e = i + 1; break; }
			return new HtmlTxtRange(page, Math.Max(s, 0), Math.Max(e, 0));
		}
	}

	internal class HtmlStyleObj : IHTMLStyle
	{
		readonly HtmlPage page;
		readonly Hap.HtmlNode node;
		internal HtmlStyleObj(HtmlPage page, Hap.HtmlNode node) { this.page = page; this.node = node; }
		public string cursor
		{
			get { return HtmlPage.CssValue(node, "cursor"); }
			set
			{
				HtmlPage.SetCss(node, "cursor", value);
				if (node == page.BodyNode && page.View != null) page.View.SetCssCursor(value);
			}
		}
	}

	internal class HtmlWindow : IHTMLWindow2
	{
		internal IHTMLEventObj Current;
		internal IHTMLDocument2 Page;
		object scrollHandler;
		public IHTMLDocument2 document { get { return Page; } }
		internal object Handler(string type) { return type == "scroll" ? scrollHandler : null; }
		public IHTMLEventObj @event { get { return Current; } }
		public object onscroll { get { return scrollHandler; } set { scrollHandler = value; } }
	}

	internal class HtmlEventObj : IHTMLEventObj
	{
		readonly string t;
		readonly int ex, ey, btn, key;
		readonly IHTMLElement src;
		internal HtmlEventObj(string type, int x, int y, int button, int keyCode, IHTMLElement src)
		{
			t = type; ex = x; ey = y; btn = button; key = keyCode; this.src = src;
		}
		public string type { get { return t; } }
		public int x { get { return ex; } }
		public int y { get { return ey; } }
		public int button { get { return btn; } }
		public int keyCode { get { return key; } }
		public IHTMLElement srcElement { get { return src; } }
		public object returnValue { get; set; }
		internal bool Cancelled { get { return returnValue is bool && !(bool)returnValue; } }
	}

	internal class HtmlSelectionObj : IHTMLSelectionObject
	{
		readonly HtmlPage page;
		internal HtmlSelectionObj(HtmlPage page) { this.page = page; }
		public string type { get { return page.SelEnd > page.SelStart ? "Text" : "None"; } }
		public object createRange() { return new HtmlTxtRange(page, page.SelStart, page.SelEnd); }
		public void empty()
		{
			page.SelStart = page.SelEnd = 0;
			if (page.View != null) page.View.Invalidate();
		}
	}

	/// <summary>A range [start, end) of the page text. Moves count characters of innerText; a
	/// forward move that runs into the end of the body also counts the end of the body itself,
	/// as IE does (the program's "+1" end adjustments rely on it).</summary>
	internal class HtmlTxtRange : IHTMLTxtRange
	{
		readonly HtmlPage page;
		int start, end;
		internal HtmlTxtRange(HtmlPage page, int start, int end) { this.page = page; this.start = start; this.end = end; Clamp(); }

		void Clamp()
		{
			int len = page.Text.Length;
			start = Math.Max(0, Math.Min(start, len));
			end = Math.Max(start, Math.Min(end, len));
		}

		int Move(ref int pos, int count)
		{
			int len = page.Text.Length, from = pos;
			if (count > 0 && pos + count > len) { pos = len; return len - from + 1; }
			pos = Math.Max(0, pos + count);
			return pos - from;
		}

		public string text { get { Clamp(); return page.Text.Substring(start, end - start); } }

		/// <summary>Searches the range (or, when it is empty, the next count characters) without
		/// regard to case, and moves the range onto the first match.</summary>
		public bool findText(string String, int count, int Flags)
		{
			Clamp();
			if (string.IsNullOrEmpty(String)) return false;
			// Flags is not read, so matching is always case-insensitive and never whole-word.
			// Internet Explorer honours 2 for whole word and 4 for match case. A negative count,
			// which searches backward in Internet Explorer, finds nothing here because the limit
			// stays at start.
			int limit = end > start ? end : Math.Min(page.Text.Length, start + Math.Max(count, 0));
			int i = page.Text.IndexOf(String, start, StringComparison.OrdinalIgnoreCase);
			if (i < 0 || i + String.Length > limit) return false;
			start = i;
			end = i + String.Length;
			return true;
		}

		public bool execCommand(string cmdID, bool showUI, object value)
		{
			// Only BackColor is carried out here, and showUI is not read. Every other command
			// returns false without acting, whereas Internet Explorer's text range runs many
			// editing commands.
			if (!string.Equals(cmdID, "BackColor", StringComparison.OrdinalIgnoreCase)) return false;
			Clamp();
			page.BackColor(start, end, value);
			return true;
		}

		public void collapse(bool Start)
		{
			Clamp();
			if (Start) end = start; else start = end;
		}

		public int moveStart(string Unit, int Count)
		{
			Clamp();
			// Unit is not read, so every move counts characters of the page text. Internet
			// Explorer also moves by "word", "sentence" and "textedit".
			int moved = Move(ref start, Count);
			if (end < start) end = start;
			return moved;
		}

		public int moveEnd(string Unit, int Count)
		{
			Clamp();
			// As in moveStart, Unit is ignored and the move is always by characters.
			int moved = Move(ref end, Count);
			if (start > end) start = end;
			return moved;
		}

		/// <summary>Collapses the range before the character under the client point of the view.</summary>
		public void moveToPoint(int x, int y)
		{
			start = end = page.View == null ? 0 : page.View.CharIndexAt(new Point(x, y), false);
		}

		public void select()
		{
			Clamp();
			page.SelStart = start;
			page.SelEnd = end;
			if (page.View != null) page.View.Invalidate();
		}
	}
}
