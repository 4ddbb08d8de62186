// Stands in for DockingSuite, the outside docking-pane library (DockHost, DockPanel, DockControl).
// Written from the project's callers: a DockHost docks to a side of its form and holds DockPanels;
// a DockPanel shows its DockControls as tabs under a caption with a close button; Close() takes a
// pane out of its panel without disposing it, so the same pane can be added back later.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DockingSuite
{
	/// <summary>A strip along one side of a form that holds DockPanels. It takes no room while empty.</summary>
	public class DockHost : Control
	{
		private const int SplitterSize = 4;
		internal const int StripSize = 24;
		private int extent = -1;
		private bool applying, expanded, dragging;
		private readonly Timer collapseTimer = new Timer();

		public DockHost()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
			collapseTimer.Interval = 300;
			collapseTimer.Tick += CollapseTimer_Tick;
		}

		private bool Sideways { get { return Dock == DockStyle.Left || Dock == DockStyle.Right; } }
		private bool Docked { get { return Sideways || Dock == DockStyle.Top || Dock == DockStyle.Bottom; } }
		private int Current { get { return Sideways ? Width : Height; } }

		private List<DockPanel> Panels
		{
			get
			{
				List<DockPanel> l = new List<DockPanel>();
				foreach (Control c in Controls)
					if (c is DockPanel) l.Add((DockPanel)c);
				return l;
			}
		}

		/// <summary>Every panel is set to auto hide and the mouse has not slid the host out.</summary>
		internal bool Collapsed
		{
			get
			{
				List<DockPanel> l = Panels;
				if (l.Count == 0 || expanded) return false;
				foreach (DockPanel p in l)
					if (!p.AutoHide) return false;
				return true;
			}
		}

		internal bool IsSideways { get { return Sideways; } }

		private int Wanted
		{
			get { return Controls.Count == 0 ? 0 : Collapsed ? StripSize : extent; }
		}

		internal void UpdateExtent()
		{
			if (!Docked) return;
			if (extent < 0) extent = Current;
			int w = Wanted;
			if (w != Current)
			{
				applying = true;
				try
				{
					if (Sideways) Width = w; else Height = w;
				}
				finally { applying = false; }
			}
			PerformLayout();
			foreach (DockPanel p in Panels) p.UpdateTabs();
		}

		protected override void OnDockChanged(EventArgs e)
		{
			base.OnDockChanged(e);
			UpdateExtent();
		}

		// A size set from outside (the designer code, the splitter) is the host's full size; while
		// the host is empty or collapsed it is kept for later and the host stays small. Sizes set
		// while the host is empty (the form's scaling, a window's least size) don't replace it.
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
		{
			if (Docked && !applying)
			{
				if (Sideways)
				{
					if ((specified & BoundsSpecified.Width) != 0 && (extent <= 0 || Controls.Count > 0)) extent = width;
					if (extent >= 0) width = Wanted;
				}
				else
				{
					if ((specified & BoundsSpecified.Height) != 0 && (extent <= 0 || Controls.Count > 0)) extent = height;
					if (extent >= 0) height = Wanted;
				}
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		// The form's auto scaling scales the kept full size, not the small size of an empty host.
		protected override void ScaleCore(float dx, float dy)
		{
			int e = extent;
			base.ScaleCore(dx, dy);
			if (e >= 0 && Docked) extent = (int)Math.Round(e * (Sideways ? dx : dy));
			UpdateExtent();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UpdateExtent();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			UpdateExtent();
		}

		private Rectangle PanelArea
		{
			get
			{
				Rectangle r = ClientRectangle;
				if (Collapsed) return r;
				switch (Dock)
				{
					case DockStyle.Left: r.Width -= SplitterSize; break;
					case DockStyle.Right: r.X += SplitterSize; r.Width -= SplitterSize; break;
					case DockStyle.Top: r.Height -= SplitterSize; break;
					case DockStyle.Bottom: r.Y += SplitterSize; r.Height -= SplitterSize; break;
				}
				return r;
			}
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			List<DockPanel> l = Panels;
			if (l.Count == 0) return;
			Rectangle r = PanelArea;
			// Several panels share the host along its length.
			for (int i = 0; i < l.Count; i++)
			{
				if (Sideways)
				{
					int h = r.Height / l.Count;
					l[i].SetBounds(r.X, r.Y + i * h, r.Width, i == l.Count - 1 ? r.Height - i * h : h);
				}
				else
				{
					int w = r.Width / l.Count;
					l[i].SetBounds(r.X + i * w, r.Y, i == l.Count - 1 ? r.Width - i * w : w, r.Height);
				}
			}
		}

		// The splitter: the strip of the host not covered by its panels, dragged to resize the host.
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (Collapsed || !Docked) return;
			Cursor = Sideways ? Cursors.VSplit : Cursors.HSplit;
			if (!dragging || Parent == null) return;
			int n;
			switch (Dock)
			{
				case DockStyle.Left: n = e.X; break;
				case DockStyle.Right: n = Width - e.X; break;
				case DockStyle.Top: n = e.Y; break;
				default: n = Height - e.Y; break;
			}
			int max = (Sideways ? Parent.ClientSize.Width : Parent.ClientSize.Height) - 40;
			extent = Math.Max(40, Math.Min(n, max));
			UpdateExtent();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			dragging = e.Button == MouseButtons.Left && !Collapsed;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			dragging = false;
		}

		/// <summary>Slides an auto-hidden host out; it goes back once the mouse has left it.</summary>
		internal void Expand()
		{
			if (expanded) return;
			expanded = true;
			UpdateExtent();
			collapseTimer.Start();
		}

		private void CollapseTimer_Tick(object sender, EventArgs e)
		{
			if (IsDisposed || !Visible || RectangleToScreen(ClientRectangle).Contains(Cursor.Position) || ContainsFocus)
				return;
			collapseTimer.Stop();
			expanded = false;
			UpdateExtent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) collapseTimer.Dispose();
			base.Dispose(disposing);
		}
	}

	/// <summary>A tab container: its DockControls are the tabs, under a caption that names the selected one.</summary>
	public class DockPanel : Control
	{
		private const int CaptionHeight = 20, TabHeight = 23;
		private DockControl selected;
		private bool autoHide;

		public DockPanel()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
		}

		public bool AutoHide
		{
			get { return autoHide; }
			set
			{
				autoHide = value;
				DockHost h = Parent as DockHost;
				if (h != null) h.UpdateExtent();
				UpdateTabs();
			}
		}

		public DockControl SelectedTab
		{
			get { return selected; }
			set { selected = value; UpdateTabs(); }
		}

		/// <summary>Kept for the designer code; the host's size decides the panel's.</summary>
		public int DockedHeight { get; set; }
		/// <summary>Kept for the designer code; the host's size decides the panel's.</summary>
		public int DockedWidth { get; set; }

		private List<DockControl> Tabs
		{
			get
			{
				List<DockControl> l = new List<DockControl>();
				foreach (Control c in Controls)
					if (c is DockControl) l.Add((DockControl)c);
				return l;
			}
		}

		private bool Collapsed
		{
			get { DockHost h = Parent as DockHost; return h != null && h.Collapsed; }
		}

		internal void UpdateTabs()
		{
			List<DockControl> tabs = Tabs;
			if (selected == null || selected.Parent != this)
				selected = tabs.Count > 0 ? tabs[0] : null;
			bool collapsed = Collapsed;
			foreach (DockControl t in tabs)
				t.Visible = t == selected && !collapsed;
			if (selected != null && !collapsed) selected.BringToFront();
			PerformLayout();
			Invalidate();
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control is DockControl) UpdateTabs();
		}

		protected override void OnControlRemoved(ControlEventArgs e)
		{
			base.OnControlRemoved(e);
			if (e.Control == selected) selected = null;
			UpdateTabs();
		}

		private Rectangle ContentArea
		{
			get { return new Rectangle(0, CaptionHeight, Width, Math.Max(0, Height - CaptionHeight - TabHeight)); }
		}

		private Rectangle CloseBox
		{
			get { return new Rectangle(Width - 18, 3, 14, 14); }
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			Rectangle r = ContentArea;
			foreach (DockControl t in Tabs)
				t.Bounds = r;
		}

		/// <summary>The tab rectangles, in the order of the panel's controls.</summary>
		private List<KeyValuePair<DockControl, Rectangle>> TabRects()
		{
			List<KeyValuePair<DockControl, Rectangle>> l = new List<KeyValuePair<DockControl, Rectangle>>();
			List<DockControl> tabs = Tabs;
			if (tabs.Count == 0) return l;
			bool collapsed = Collapsed, vertical = collapsed && ((DockHost)Parent).IsSideways;
			int length = vertical ? Height : Width, total = 0;
			int[] sizes = new int[tabs.Count];
			for (int i = 0; i < tabs.Count; i++)
			{
				sizes[i] = TextRenderer.MeasureText(tabs[i].Text ?? "", Font).Width + 12 + (tabs[i].TabImage != null ? 18 : 0);
				total += sizes[i];
			}
			int pos = 0;
			for (int i = 0; i < tabs.Count; i++)
			{
				int s = total > length - 4 ? (length - 4) * sizes[i] / total : sizes[i];
				Rectangle r;
				if (vertical) r = new Rectangle(0, 2 + pos, Width, s);
				else if (collapsed) r = new Rectangle(2 + pos, 0, s, Height);
				else r = new Rectangle(2 + pos, Height - TabHeight, s, TabHeight - 2);
				l.Add(new KeyValuePair<DockControl, Rectangle>(tabs[i], r));
				pos += s;
			}
			return l;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			bool collapsed = Collapsed, vertical = collapsed && ((DockHost)Parent).IsSideways;
			if (!collapsed)
			{
				bool active = ContainsFocus;
				Rectangle cap = new Rectangle(0, 0, Width, CaptionHeight - 2);
				using (Brush b = new SolidBrush(active ? SystemColors.ActiveCaption : SystemColors.InactiveCaption))
					g.FillRectangle(b, cap);
				Color fore = active ? SystemColors.ActiveCaptionText : SystemColors.InactiveCaptionText;
				if (selected != null)
					TextRenderer.DrawText(g, selected.Text ?? "", Font, new Rectangle(4, 0, Width - 26, cap.Height), fore,
						TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
				Rectangle cb = CloseBox;
				using (Pen p = new Pen(fore, 2))
				{
					g.DrawLine(p, cb.X + 3, cb.Y + 3, cb.Right - 4, cb.Bottom - 4);
					g.DrawLine(p, cb.Right - 4, cb.Y + 3, cb.X + 3, cb.Bottom - 4);
				}
				ControlPaint.DrawBorder3D(g, new Rectangle(0, Height - TabHeight - 1, Width, 2), Border3DStyle.Etched, Border3DSide.Top);
			}
			foreach (KeyValuePair<DockControl, Rectangle> kv in TabRects())
			{
				Rectangle r = kv.Value;
				bool sel = kv.Key == selected && !collapsed;
				if (sel)
				{
					g.FillRectangle(SystemBrushes.Window, r);
					ControlPaint.DrawBorder3D(g, r, Border3DStyle.RaisedInner, Border3DSide.Left | Border3DSide.Right | Border3DSide.Bottom);
				}
				else
					ControlPaint.DrawBorder3D(g, r, Border3DStyle.Etched, vertical ? Border3DSide.Bottom : Border3DSide.Right);
				int x = r.X + 4;
				if (kv.Key.TabImage != null && !vertical)
				{
					g.DrawImage(kv.Key.TabImage, new Rectangle(x, r.Y + (r.Height - 16) / 2, 16, 16));
					x += 18;
				}
				if (vertical)
					using (StringFormat sf = new StringFormat(StringFormatFlags.NoWrap))
					using (Brush b = new SolidBrush(ForeColor))
					{
						// Captions along a side strip read top to bottom.
						sf.Alignment = StringAlignment.Center;
						sf.LineAlignment = StringAlignment.Center;
						sf.Trimming = StringTrimming.EllipsisCharacter;
						g.TranslateTransform(r.Right, r.Y);
						g.RotateTransform(90);
						g.DrawString(kv.Key.Text ?? "", Font, b, new RectangleF(0, 0, r.Height, r.Width), sf);
						g.ResetTransform();
					}
				else
					TextRenderer.DrawText(g, kv.Key.Text ?? "", Font, new Rectangle(x, r.Y, r.Right - x, r.Height), ForeColor,
						TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			}
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (Collapsed) ((DockHost)Parent).Expand();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button != MouseButtons.Left) return;
			if (Collapsed) { ((DockHost)Parent).Expand(); return; }
			if (selected != null && CloseBox.Contains(e.Location))
			{
				selected.Close();
				return;
			}
			foreach (KeyValuePair<DockControl, Rectangle> kv in TabRects())
				if (kv.Value.Contains(e.Location))
				{
					SelectedTab = kv.Key;
					kv.Key.Select();
					return;
				}
		}

		protected override void OnEnter(EventArgs e) { base.OnEnter(e); Invalidate(); }
		protected override void OnLeave(EventArgs e) { base.OnLeave(e); Invalidate(); }
	}

	public class ControlClosedEventArgs : EventArgs
	{
	}

	/// <summary>A pane: one tab of a DockPanel, holding ordinary controls.</summary>
	public class DockControl : ContainerControl
	{
		public delegate void ControlClosedEventHandler(object sender, ControlClosedEventArgs e);

		/// <summary>Raised before the pane leaves its panel; setting Cancel keeps it.</summary>
		public event CancelEventHandler Closing;
		/// <summary>Raised after the pane has left its panel.</summary>
		public event ControlClosedEventHandler Closed;
		/// <summary>Raised the first time the pane is shown.</summary>
		public event EventHandler BeforeFirstShown;

		private Image tabImage;
		private bool shown;

		public Guid Guid { get; set; }
		public Control PrimaryControl { get; set; }

		public Image TabImage
		{
			get { return tabImage; }
			set { tabImage = value; if (Parent != null) Parent.Invalidate(); }
		}

		/// <summary>
		/// Takes the pane out of its panel, without disposing it. A panel left with no pane leaves its
		/// host too, so the caller adds the panel back with the pane.
		/// </summary>
		public void Close()
		{
			CancelEventArgs ce = new CancelEventArgs();
			if (Closing != null) Closing(this, ce);
			if (ce.Cancel) return;
			Control panel = Parent;
			if (panel != null)
			{
				panel.Controls.Remove(this);
				if (panel is DockPanel && panel.Parent is DockHost)
				{
					bool empty = true;
					foreach (Control c in panel.Controls)
						if (c is DockControl) empty = false;
					if (empty) panel.Parent.Controls.Remove(panel);
				}
			}
			if (Closed != null) Closed(this, new ControlClosedEventArgs());
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			if (!shown && Visible && Parent != null)
			{
				shown = true;
				if (BeforeFirstShown != null) BeforeFirstShown(this, EventArgs.Empty);
			}
			base.OnVisibleChanged(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (Parent != null) Parent.Invalidate();
		}
	}
}
