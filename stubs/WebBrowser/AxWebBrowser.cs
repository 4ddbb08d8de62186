// Stand-in for Internet Explorer's WebBrowser ActiveX control as the program uses it (AxSHDocVw
// wrapper and the SHDocVw command enums). No engine: it loads local pages into an HtmlAgilityPack
// DOM (see HtmlPage.cs), shows them in a plain text view (PageView.cs), keeps its own history and
// prints the page text. Other controls can be placed on it, as on the real control.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using mshtml;

namespace SHDocVw
{
	public enum OLECMDID
	{
		OLECMDID_PRINT = 6
	}

	public enum OLECMDEXECOPT
	{
		OLECMDEXECOPT_PROMPTUSER = 1
	}
}

namespace AxSHDocVw
{
	public class DWebBrowserEvents2_NavigateComplete2Event
	{
	}

	public class DWebBrowserEvents2_DocumentCompleteEvent
	{
	}

	public delegate void DWebBrowserEvents2_NavigateComplete2EventHandler(object sender, DWebBrowserEvents2_NavigateComplete2Event e);
	public delegate void DWebBrowserEvents2_DocumentCompleteEventHandler(object sender, DWebBrowserEvents2_DocumentCompleteEvent e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		readonly PageView view;
		readonly List<string> history = new List<string>();
		int current = -1, navigation;
		readonly List<MethodInvoker> pending = new List<MethodInvoker>();

		public AxWebBrowser()
		{
			// An installed Internet Explorer has its page setup key; the program writes the footer there.
			Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\PageSetup").Close();
			view = new PageView(this);
			view.Dock = DockStyle.Fill;
			view.Page = HtmlPage.Open("about:blank");
			Controls.Add(view);
		}

		/// <summary>Children added by the program lie over the page view, and Clear leaves the view.</summary>
		class BrowserControls : ControlCollection
		{
			readonly AxWebBrowser owner;
			public BrowserControls(AxWebBrowser owner) : base(owner) { this.owner = owner; }
			public override void Add(Control value)
			{
				bool added = value != null && !Contains(value);
				base.Add(value);
				if (added && owner.view != null && value != owner.view) owner.view.SendToBack();
			}
			public override void Clear()
			{
				for (int i = Count - 1; i >= 0; i--)
					if (this[i] != owner.view) RemoveAt(i);
			}
		}

		protected override ControlCollection CreateControlsInstance()
		{
			return new BrowserControls(this);
		}

		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }
		public void BeginInit() { }
		public void EndInit() { }

		/// <summary>The page's document: IHTMLDocument2, HTMLDocument and DispHTMLDocument at once.</summary>
		public object Document { get { return view.Page; } }

		/// <summary>The address of the page shown: its full path for a local page, about:blank for none.</summary>
		public string LocationURL { get { return view.Page.Url ?? "about:blank"; } }

		public event EventHandler DownloadBegin;
		public event EventHandler DownloadComplete;
		public event DWebBrowserEvents2_NavigateComplete2EventHandler NavigateComplete2;
		public event DWebBrowserEvents2_DocumentCompleteEventHandler DocumentComplete;

		/// <summary>Loads the page later on the UI thread (the call may come from any thread); the
		/// target frame is not used, the page always fills the view.</summary>
		public void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			Go(URL, true);
		}

		public void Navigate2(ref object URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			Go(Convert.ToString(URL), true);
		}

		public void GoBack()
		{
			lock (history) if (current > 0) Go(history[--current], false);
		}

		public void GoForward()
		{
			lock (history) if (current + 1 < history.Count) Go(history[++current], false);
		}

		/// <summary>Reloads the page (Control.Refresh is hidden, as in the real wrapper).</summary>
		public new void Refresh()
		{
			lock (history) if (current >= 0) Go(history[current], false);
		}

		public void Refresh2(ref object Level)
		{
			Refresh();
		}

		/// <summary>Drops a navigation that has not been shown yet.</summary>
		public void Stop()
		{
			lock (history) navigation++;
		}

		/// <summary>No home or search page is set up here: both show a blank page.</summary>
		public void GoHome()
		{
			Go("about:blank", true);
		}

		public void GoSearch()
		{
			Go("about:blank", true);
		}

		internal void FollowLink(HtmlPage from, string href)
		{
			if (href.StartsWith("#") || href.StartsWith("javascript:", StringComparison.OrdinalIgnoreCase)) return;
			string target = href;
			if (href.IndexOf(':') < 0 && from.Url != null && File.Exists(from.Url))
				target = Path.Combine(Path.GetDirectoryName(from.Url), href.Replace('\\', '/'));
			Go(target, true);
		}

		void Go(string url, bool addToHistory)
		{
			int id;
			lock (history)
			{
				if (addToHistory)
				{
					history.RemoveRange(current + 1, history.Count - current - 1);
					history.Add(url);
					current = history.Count - 1;
				}
				id = ++navigation;
			}
			MethodInvoker load = delegate
			{
				if (id != navigation) return;
				DownloadBegin?.Invoke(this, EventArgs.Empty);
				view.Page = HtmlPage.Open(url);
				NavigateComplete2?.Invoke(this, new DWebBrowserEvents2_NavigateComplete2Event());
				DownloadComplete?.Invoke(this, EventArgs.Empty);
				DocumentComplete?.Invoke(this, new DWebBrowserEvents2_DocumentCompleteEvent());
			};
			lock (pending)
			{
				if (IsHandleCreated) BeginInvoke(load);
				else pending.Add(load);
			}
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			lock (pending)
			{
				foreach (MethodInvoker m in pending) BeginInvoke(m);
				pending.Clear();
			}
		}

		/// <summary>OLECMDID_PRINT prints the page text, asking for a printer first.</summary>
		public void ExecWB(SHDocVw.OLECMDID cmdID, SHDocVw.OLECMDEXECOPT cmdexecopt, ref object pvaIn, ref object pvaOut)
		{
			if (cmdID != SHDocVw.OLECMDID.OLECMDID_PRINT) return;
			string text = view.Page.Text;
			int pos = 0;
			using (PrintDocument doc = new PrintDocument())
			using (Font font = new Font("Times New Roman", 12f))
			{
				doc.BeginPrint += delegate { pos = 0; };
				doc.PrintPage += delegate (object s, PrintPageEventArgs e)
				{
					int chars, lines;
					e.Graphics.MeasureString(text.Substring(pos), font, e.MarginBounds.Size, StringFormat.GenericDefault, out chars, out lines);
					e.Graphics.DrawString(text.Substring(pos, chars), font, Brushes.Black, e.MarginBounds, StringFormat.GenericDefault);
					pos += chars;
					e.HasMorePages = chars > 0 && pos < text.Length;
				};
				if (cmdexecopt == SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER)
					using (PrintDialog dlg = new PrintDialog())
					{
						dlg.Document = doc;
						if (dlg.ShowDialog(this) != DialogResult.OK) return;
					}
				doc.Print();
			}
		}
	}
}
