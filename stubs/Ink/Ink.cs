// Stand-in for Microsoft.Ink, the Tablet PC SDK's ink library (Microsoft.Ink.dll), which can't be had here.
// It holds only the members the ink pad (TcInkPad, InkPadData) uses, and takes its input from the mouse:
// an InkCollector hooks MouseDown/MouseMove/MouseUp and Paint of the control whose window handle it is given.
//
// Ink space: one fixed scale, 2540/96 ink units per pixel (HIMETRIC at 96 dpi), the same both ways and
// for every Graphics. DrawingAttributes.Width is in ink units; Transparency 0 is opaque, 255 invisible.
// A stroke is put into the Ink when the left button goes down and grows while the mouse moves; it stays
// "being collected" until the button is released and the Stroke event has been handled (Cancel removes
// it). HitTest passes over a stroke being collected: the pen does not hit what it is drawing.
//
// Saved format (this stand-in's own, not the SDK's ISF): Save returns the ASCII bytes of a Base64 text.
// The decoded block is little-endian: int32 0x314B4E49 ("INK1"), int32 stroke count, then per stroke
// int32 id, int32 colour (ARGB), float32 width, byte transparency, int32 point count, and that many
// (int32 x, int32 y) points in ink space. Load reads it back; the clipboard carries the same text
// under the format name "InkStrokes".
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Ink
{
	public enum PersistenceFormat
	{
		Base64InkSerializedFormat
	}

	public enum InkClipboardFormats
	{
		CopyMask
	}

	public enum InkClipboardModes
	{
		Copy,
		Cut
	}

	public class DrawingAttributes
	{
		private Color color = Color.Black;
		private float width = 53;
		private byte transparency;

		public Color Color { get { return color; } set { color = value; } }
		public float Width { get { return width; } set { width = value; } }
		public byte Transparency { get { return transparency; } set { transparency = value; } }

		public DrawingAttributes Clone()
		{
			return (DrawingAttributes)MemberwiseClone();
		}

		internal Pen CreatePen()
		{
			Pen pen = new Pen(Color.FromArgb(255 - transparency, color), Math.Max(1f, width / Renderer.InkPerPixel));
			pen.StartCap = LineCap.Round;
			pen.EndCap = LineCap.Round;
			pen.LineJoin = LineJoin.Round;
			return pen;
		}
	}

	public class Stroke
	{
		internal readonly List<Point> points = new List<Point>();
		internal Ink ink;
		internal bool collecting;
		private readonly int id;
		private DrawingAttributes attributes;

		internal Stroke(Ink owner, int id, DrawingAttributes attributes)
		{
			ink = owner;
			this.id = id;
			this.attributes = attributes;
		}

		public int Id { get { return id; } }

		public DrawingAttributes DrawingAttributes { get { return attributes; } }

		/// <summary>Values per packet in PacketData: X and Y.</summary>
		public int PacketSize { get { return 2; } }

		public Point GetPoint(int index)
		{
			return points[index];
		}

		internal Rectangle Bounds()
		{
			int l = int.MaxValue, t = int.MaxValue, r = int.MinValue, b = int.MinValue;
			foreach (Point p in points)
			{
				l = Math.Min(l, p.X); t = Math.Min(t, p.Y);
				r = Math.Max(r, p.X); b = Math.Max(b, p.Y);
			}
			return points.Count == 0 ? Rectangle.Empty : Rectangle.FromLTRB(l, t, r, b);
		}

		internal double Distance(Point pt)
		{
			double best = double.MaxValue;
			for (int i = 0; i < points.Count; i++)
			{
				Point a = points[i], b = points[Math.Min(i + 1, points.Count - 1)];
				double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
				double u = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((pt.X - a.X) * dx + (pt.Y - a.Y) * dy) / len));
				double ex = a.X + u * dx - pt.X, ey = a.Y + u * dy - pt.Y;
				best = Math.Min(best, Math.Sqrt(ex * ex + ey * ey));
			}
			return best;
		}
	}

	/// <summary>A collection of strokes; removing from it never touches the Ink the strokes belong to.</summary>
	public class Strokes : IEnumerable
	{
		internal readonly List<Stroke> list;

		internal Strokes(IEnumerable<Stroke> strokes)
		{
			list = new List<Stroke>(strokes);
		}

		public int Count { get { return list.Count; } }

		public Stroke this[int index] { get { return list[index]; } }

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}

		public Rectangle GetBoundingBox()
		{
			Rectangle r = Rectangle.Empty;
			foreach (Stroke s in list)
				r = r.IsEmpty ? s.Bounds() : Rectangle.Union(r, s.Bounds());
			return r;
		}

		public void Move(float offsetX, float offsetY)
		{
			int dx = (int)Math.Round(offsetX), dy = (int)Math.Round(offsetY);
			foreach (Stroke s in list)
				for (int i = 0; i < s.points.Count; i++)
					s.points[i] = new Point(s.points[i].X + dx, s.points[i].Y + dy);
		}

		public void Remove(Stroke stroke)
		{
			list.Remove(stroke);
		}

		public void Remove(Strokes strokes)
		{
			foreach (Stroke s in strokes.list)
				list.Remove(s);
		}
	}

	public class Ink
	{
		private const int Magic = 0x314B4E49;
		private const string ClipboardFormat = "InkStrokes";
		internal readonly List<Stroke> strokes = new List<Stroke>();
		private int nextId = 1;

		public Strokes Strokes { get { return new Strokes(strokes); } }

		internal Stroke AddStroke(DrawingAttributes attributes, int id)
		{
			Stroke s = new Stroke(this, id == 0 ? nextId : id, attributes);
			nextId = Math.Max(nextId, s.Id + 1);
			strokes.Add(s);
			return s;
		}

		/// <summary>Adds a stroke through the given ink-space points, with default drawing attributes.</summary>
		public Stroke CreateStroke(Point[] points)
		{
			Stroke s = AddStroke(new DrawingAttributes(), 0);
			s.points.AddRange(points);
			return s;
		}

		public Ink Clone()
		{
			Ink copy = new Ink();
			copy.Add(strokes, false);
			return copy;
		}

		private List<Stroke> Add(IEnumerable<Stroke> from, bool newIds)
		{
			List<Stroke> added = new List<Stroke>();
			foreach (Stroke s in from)
			{
				Stroke c = AddStroke(s.DrawingAttributes.Clone(), newIds ? 0 : s.Id);
				c.points.AddRange(s.points);
				added.Add(c);
			}
			return added;
		}

		public void DeleteStroke(Stroke stroke)
		{
			strokes.Remove(stroke);
		}

		public void DeleteStrokes()
		{
			strokes.Clear();
		}

		public void DeleteStrokes(Strokes strokesToDelete)
		{
			foreach (Stroke s in strokesToDelete.list)
				strokes.Remove(s);
		}

		/// <summary>Strokes that pass within radius (ink units) of the point, the pen width counted.</summary>
		public Strokes HitTest(Point point, float radius)
		{
			List<Stroke> hits = new List<Stroke>();
			foreach (Stroke s in strokes)
				if (!s.collecting && s.Distance(point) <= radius + s.DrawingAttributes.Width / 2)
					hits.Add(s);
			return new Strokes(hits);
		}

		/// <summary>Strokes with at least percentIntersect percent of their points inside the lasso polygon.</summary>
		public Strokes HitTest(Point[] lasso, float percentIntersect)
		{
			List<Stroke> hits = new List<Stroke>();
			if (lasso.Length < 3)
				return new Strokes(hits);
			foreach (Stroke s in strokes)
			{
				if (s.collecting || s.points.Count == 0)
					continue;
				int inside = 0;
				foreach (Point p in s.points)
					if (Inside(lasso, p))
						inside++;
				if (inside * 100f / s.points.Count >= percentIntersect)
					hits.Add(s);
			}
			return new Strokes(hits);
		}

		private static bool Inside(Point[] poly, Point p)
		{
			bool inside = false;
			for (int i = 0, j = poly.Length - 1; i < poly.Length; j = i++)
				if ((poly[i].Y > p.Y) != (poly[j].Y > p.Y) &&
					p.X < (double)(poly[j].X - poly[i].X) * (p.Y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X)
					inside = !inside;
			return inside;
		}

		public bool CanPaste()
		{
			return Clipboard.ContainsData(ClipboardFormat);
		}

		public IDataObject ClipboardCopy(Strokes strokesToCopy, InkClipboardFormats formats, InkClipboardModes modes)
		{
			DataObject data = new DataObject(ClipboardFormat, Encoding.ASCII.GetString(Serialize(strokesToCopy.list)));
			Clipboard.SetDataObject(data, true);
			if (modes == InkClipboardModes.Cut)
				DeleteStrokes(strokesToCopy);
			return data;
		}

		/// <summary>Adds the clipboard's strokes with new ids, their bounding box's top-left at the ink-space point.</summary>
		public Strokes ClipboardPaste(Point point)
		{
			string text = Clipboard.GetData(ClipboardFormat) as string;
			if (text == null)
				return null;
			Strokes pasted = new Strokes(Add(Deserialize(Encoding.ASCII.GetBytes(text)), true));
			Rectangle box = pasted.GetBoundingBox();
			pasted.Move(point.X - box.X, point.Y - box.Y);
			return pasted;
		}

		public byte[] Save(PersistenceFormat format)
		{
			return Serialize(strokes);
		}

		public void Load(byte[] data)
		{
			List<Stroke> loaded = Deserialize(data);
			strokes.Clear();
			nextId = 1;
			Add(loaded, false);
		}

		private static byte[] Serialize(List<Stroke> list)
		{
			MemoryStream ms = new MemoryStream();
			BinaryWriter w = new BinaryWriter(ms);
			w.Write(Magic);
			w.Write(list.Count);
			foreach (Stroke s in list)
			{
				w.Write(s.Id);
				w.Write(s.DrawingAttributes.Color.ToArgb());
				w.Write(s.DrawingAttributes.Width);
				w.Write(s.DrawingAttributes.Transparency);
				w.Write(s.points.Count);
				foreach (Point p in s.points)
				{
					w.Write(p.X);
					w.Write(p.Y);
				}
			}
			w.Flush();
			return Encoding.ASCII.GetBytes(Convert.ToBase64String(ms.ToArray()));
		}

		private static List<Stroke> Deserialize(byte[] data)
		{
			BinaryReader r = new BinaryReader(new MemoryStream(Convert.FromBase64String(Encoding.ASCII.GetString(data))));
			if (r.ReadInt32() != Magic)
				throw new FormatException("Not ink saved by this ink library.");
			List<Stroke> list = new List<Stroke>();
			for (int n = r.ReadInt32(); n > 0; n--)
			{
				int id = r.ReadInt32();
				DrawingAttributes da = new DrawingAttributes();
				da.Color = Color.FromArgb(r.ReadInt32());
				da.Width = r.ReadSingle();
				da.Transparency = r.ReadByte();
				Stroke s = new Stroke(null, id, da);
				for (int count = r.ReadInt32(); count > 0; count--)
					s.points.Add(new Point(r.ReadInt32(), r.ReadInt32()));
				list.Add(s);
			}
			return list;
		}
	}

	public class Renderer
	{
		internal const float InkPerPixel = 2540f / 96f;
		private Matrix view = new Matrix();

		public void InkSpaceToPixel(Graphics g, ref Point pt)
		{
			pt = new Point((int)Math.Round(pt.X / InkPerPixel), (int)Math.Round(pt.Y / InkPerPixel));
		}

		public void PixelToInkSpace(Graphics g, ref Point pt)
		{
			pt = new Point((int)Math.Round(pt.X * InkPerPixel), (int)Math.Round(pt.Y * InkPerPixel));
		}

		/// <summary>The view transform works on ink space, before the conversion to pixels.</summary>
		public void SetViewTransform(Matrix viewTransform)
		{
			view = viewTransform.Clone();
		}

		public void Draw(Graphics g, Strokes strokes)
		{
			foreach (Stroke s in strokes.list)
				Draw(g, s, s.DrawingAttributes);
		}

		public void Draw(Graphics g, Stroke stroke, DrawingAttributes attributes)
		{
			if (stroke.points.Count == 0 || attributes.Transparency == 255)
				return;
			PointF[] pts = new PointF[stroke.points.Count];
			for (int i = 0; i < pts.Length; i++)
				pts[i] = stroke.points[i];
			view.TransformPoints(pts);
			for (int i = 0; i < pts.Length; i++)
				pts[i] = new PointF(pts[i].X / InkPerPixel, pts[i].Y / InkPerPixel);
			SmoothingMode mode = g.SmoothingMode;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			using (Pen pen = attributes.CreatePen())
			{
				if (pts.Length == 1)
					using (Brush brush = new SolidBrush(pen.Color))
						g.FillEllipse(brush, pts[0].X - pen.Width / 2, pts[0].Y - pen.Width / 2, pen.Width, pen.Width);
				else
					g.DrawLines(pen, pts);
			}
			g.SmoothingMode = mode;
		}
	}

	public class InkCollectorStrokeEventArgs : CancelEventArgs
	{
		private readonly Stroke stroke;

		public InkCollectorStrokeEventArgs(Stroke stroke)
		{
			this.stroke = stroke;
		}

		public Stroke Stroke { get { return stroke; } }
	}

	public class InkCollectorNewPacketsEventArgs : EventArgs
	{
		private readonly Stroke stroke;
		private readonly int count;
		private readonly int[] data;

		public InkCollectorNewPacketsEventArgs(Stroke stroke, int packetCount, int[] packetData)
		{
			this.stroke = stroke;
			count = packetCount;
			data = packetData;
		}

		public Stroke Stroke { get { return stroke; } }
		public int PacketCount { get { return count; } }
		/// <summary>PacketCount packets of Stroke.PacketSize values: X, Y in ink space.</summary>
		public int[] PacketData { get { return data; } }
	}

	public delegate void InkCollectorStrokeEventHandler(object sender, InkCollectorStrokeEventArgs e);
	public delegate void InkCollectorNewPacketsEventHandler(object sender, InkCollectorNewPacketsEventArgs e);

	/// <summary>Collects strokes drawn with the left mouse button on the control with the given handle.</summary>
	public class InkCollector
	{
		private readonly Control control;
		private readonly Renderer renderer = new Renderer();
		private readonly DrawingAttributes defaults = new DrawingAttributes();
		private Ink ink = new Ink();
		private bool enabled;
		private bool autoRedraw = true;
		private Stroke current;

		public event InkCollectorStrokeEventHandler Stroke;
		public event InkCollectorNewPacketsEventHandler NewPackets;

		public InkCollector(IntPtr handle)
		{
			control = Control.FromHandle(handle);
			control.MouseDown += OnMouseDown;
			control.MouseMove += OnMouseMove;
			control.MouseUp += OnMouseUp;
			control.Paint += OnPaint;
		}

		/// <summary>Can't change while a stroke is being collected (InvalidOperationException).</summary>
		public bool Enabled
		{
			get { return enabled; }
			set
			{
				if (current != null && value != enabled)
					throw new InvalidOperationException("A stroke is being collected.");
				enabled = value;
			}
		}

		public bool AutoRedraw { get { return autoRedraw; } set { autoRedraw = value; } }

		public DrawingAttributes DefaultDrawingAttributes { get { return defaults; } }

		public Ink Ink { get { return ink; } set { ink = value; } }

		public Renderer Renderer { get { return renderer; } }

		private void OnMouseDown(object sender, MouseEventArgs e)
		{
			if (!enabled || e.Button != MouseButtons.Left || current != null)
				return;
			current = ink.AddStroke(defaults.Clone(), 0);
			current.collecting = true;
			AddPacket(e.Location);
		}

		private void OnMouseMove(object sender, MouseEventArgs e)
		{
			if (current != null)
				AddPacket(e.Location);
		}

		private void AddPacket(Point pixel)
		{
			Point pt = pixel;
			renderer.PixelToInkSpace(null, ref pt);
			current.points.Add(pt);
			int n = current.points.Count;
			using (Graphics g = control.CreateGraphics())
			using (Pen pen = current.DrawingAttributes.CreatePen())
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;
				Point from = current.points[Math.Max(0, n - 2)];
				renderer.InkSpaceToPixel(g, ref from);
				if (current.DrawingAttributes.Transparency != 255)
					g.DrawLine(pen, from, pixel);
			}
			if (NewPackets != null)
				NewPackets(this, new InkCollectorNewPacketsEventArgs(current, 1, new int[] { pt.X, pt.Y }));
		}

		private void OnMouseUp(object sender, MouseEventArgs e)
		{
			if (current == null || e.Button != MouseButtons.Left)
				return;
			Stroke finished = current;
			InkCollectorStrokeEventArgs args = new InkCollectorStrokeEventArgs(finished);
			if (Stroke != null)
				Stroke(this, args);
			if (args.Cancel)
				finished.ink.DeleteStroke(finished);
			finished.collecting = false;
			current = null;
			control.Invalidate();
		}

		private void OnPaint(object sender, PaintEventArgs e)
		{
			if (autoRedraw)
				renderer.Draw(e.Graphics, ink.Strokes);
		}
	}
}
