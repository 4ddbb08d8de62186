// Stands in for Chris.Beckett.MenuImageLib, the outside menu-icon library (MenuImage).
// Written from the project's callers: every menu item given to SetMenuImage has its MeasureItem
// and DrawItem handled here, so an OwnerDraw item shows its text, shortcut, check mark, enabled
// state and the image at the given index of ImageList.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Chris.Beckett.MenuImageLib
{
	public class MenuImage : Component
	{
		private const int ImageColumn = 24, Gap = 16, ArrowColumn = 16;
		private readonly Dictionary<MenuItem, string> images = new Dictionary<MenuItem, string>();

		public MenuImage(IContainer container)
		{
			if (container != null) container.Add(this);
		}

		/// <summary>Where the image indexes given to SetMenuImage point.</summary>
		public ImageList ImageList { get; set; }

		/// <summary>Sets the image index ("0", "12"…) of a menu item; null: no image.</summary>
		public void SetMenuImage(MenuItem item, string imageIndex)
		{
			if (item == null) return;
			if (!images.ContainsKey(item))
			{
				item.MeasureItem += Item_MeasureItem;
				item.DrawItem += Item_DrawItem;
			}
			images[item] = imageIndex;
		}

		private Image ImageOf(MenuItem item)
		{
			string s;
			int i;
			if (ImageList == null || !images.TryGetValue(item, out s) || !int.TryParse(s, out i))
				return null;
			return i >= 0 && i < ImageList.Images.Count ? ImageList.Images[i] : null;
		}

		private static Font MenuFont { get { return SystemInformation.MenuFont; } }

		private static string ShortcutText(MenuItem item)
		{
			if (!item.ShowShortcut || item.Shortcut == Shortcut.None) return "";
			return TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)item.Shortcut);
		}

		private static bool IsSeparator(MenuItem item) { return item.Text == "-"; }

		private void Item_MeasureItem(object sender, MeasureItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			if (IsSeparator(item))
			{
				e.ItemHeight = 8;
				e.ItemWidth = 20;
				return;
			}
			Size text = TextRenderer.MeasureText(item.Text ?? "", MenuFont, Size.Empty, TextFormatFlags.SingleLine);
			string sc = ShortcutText(item);
			int scw = sc.Length > 0 ? Gap + TextRenderer.MeasureText(sc, MenuFont).Width : 0;
			e.ItemHeight = Math.Max(22, text.Height + 6);
			e.ItemWidth = ImageColumn + 4 + text.Width + scw + ArrowColumn;
		}

		private void Item_DrawItem(object sender, DrawItemEventArgs e)
		{
			MenuItem item = (MenuItem)sender;
			if (!item.Visible) return;
			Graphics g = e.Graphics;
			Rectangle r = e.Bounds;
			if (IsSeparator(item))
			{
				g.FillRectangle(SystemBrushes.Menu, r);
				int y = r.Y + r.Height / 2;
				g.DrawLine(SystemPens.ControlDark, r.X + ImageColumn, y, r.Right - 2, y);
				g.DrawLine(SystemPens.ControlLightLight, r.X + ImageColumn, y + 1, r.Right - 2, y + 1);
				return;
			}
			bool enabled = item.Enabled;
			bool selected = enabled && (e.State & DrawItemState.Selected) != 0;
			g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Menu, r);
			Color fore = !enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : SystemColors.MenuText;

			// Image column: the image, framed when the item is checked; a check mark alone otherwise.
			Rectangle box = new Rectangle(r.X + 2, r.Y + (r.Height - 20) / 2, 20, 20);
			Image img = ImageOf(item);
			if (item.Checked)
			{
				using (Brush b = new SolidBrush(Color.FromArgb(60, SystemColors.Highlight)))
					g.FillRectangle(b, box);
				g.DrawRectangle(selected ? SystemPens.HighlightText : SystemPens.Highlight, box.X, box.Y, box.Width - 1, box.Height - 1);
			}
			if (img != null)
			{
				Point p = new Point(box.X + (box.Width - img.Width) / 2, box.Y + (box.Height - img.Height) / 2);
				if (enabled)
					g.DrawImage(img, new Rectangle(p, img.Size));
				else
					ControlPaint.DrawImageDisabled(g, img, p.X, p.Y, SystemColors.Menu);
			}
			else if (item.Checked)
			{
				Rectangle glyph = new Rectangle(box.X + 3, box.Y + 3, box.Width - 6, box.Height - 6);
				using (Bitmap bmp = new Bitmap(glyph.Width, glyph.Height))
				{
					using (Graphics bg = Graphics.FromImage(bmp))
						ControlPaint.DrawMenuGlyph(bg, new Rectangle(0, 0, glyph.Width, glyph.Height),
							item.RadioCheck ? MenuGlyph.Bullet : MenuGlyph.Checkmark, fore, Color.Transparent);
					g.DrawImage(bmp, glyph);
				}
			}

			// Text with its mnemonic, and the shortcut right-aligned.
			Rectangle tr = new Rectangle(r.X + ImageColumn + 4, r.Y, r.Width - ImageColumn - 4 - ArrowColumn, r.Height);
			TextFormatFlags hk = (e.State & DrawItemState.NoAccelerator) != 0 ? TextFormatFlags.HidePrefix : TextFormatFlags.Default;
			TextRenderer.DrawText(g, item.Text ?? "", MenuFont, tr, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.SingleLine | hk);
			string sc = ShortcutText(item);
			if (sc.Length > 0)
				TextRenderer.DrawText(g, sc, MenuFont, tr, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Right | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
			if (item.IsParent)
			{
				int cx = r.Right - ArrowColumn / 2, cy = r.Y + r.Height / 2;
				using (Brush b = new SolidBrush(fore))
					g.FillPolygon(b, new Point[] { new Point(cx - 2, cy - 4), new Point(cx + 2, cy), new Point(cx - 2, cy + 4) });
			}
		}
	}
}
