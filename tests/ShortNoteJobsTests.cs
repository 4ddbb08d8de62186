/*
 * Drives the short-note pad and its ink pad end to end through xUnit facts that share one main
 * window and one working folder for the whole run. Pad lays the folder and opens the window and
 * the Demo profile on its first call only; on every call it clears the unsaved-change flag and,
 * unless asked not to, opens a fresh untitled note. It then returns the pad held by the operation
 * manager. Private fields and handlers are reached by reflection, dialogs are answered by a timer
 * queued before the call that opens them, and facts check the saved files, the rich-text box, the
 * ink strokes or a loopback mail exchange.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ALVAZA.Interfaces_CONTROLS;
using ALVAZA.Sources_STORES;
using Microsoft.Ink;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// Short notes and the ink pad, driven through the main window with the sample
	/// profile open, as one run of the program: toolbar handlers are called, dialogs and message
	/// boxes are answered from a timer, pen strokes are mouse messages sent to the drawing panel.
	/// </summary>
	[Collection("WorkingFolder")]
	public class ShortNoteJobsTests
	{
		/// <summary>
		/// Static because xUnit makes a new instance of the class for each fact, so only static
		/// fields carry the window from one fact to the next.
		/// </summary>
		static TcMainWindow sobjMain;
		/// <summary>
		/// Program paths such as Demo/ShortNotes are relative, so Pad sets this folder as the
		/// current directory again on every call.
		/// </summary>
		static string sstrDir;
		/// <summary>
		/// Instance members only, public or not; static fields such as the manager's singleton need
		/// BindingFlags.Static instead.
		/// </summary>
		const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>
		/// With tbolNew false the current note is left open, for facts that open or write a file
		/// themselves.
		/// </summary>
		static TcShortNotePad Pad(bool tbolNew = true)
		{
			if (sobjMain == null)
			{
				sstrDir = TestFolder.Lay();
				sobjMain = new TcMainWindow();
				Thread.Sleep(1000);	// the profile list fills on its own thread: let it end before the layout
				sobjMain.Show();
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
			}
			Environment.CurrentDirectory = sstrDir;
			// Does nothing if the folder already exists, and makes sure save and export have
			// somewhere to write.
			Directory.CreateDirectory(@"Demo/ShortNotes");
			// Clears any unsaved-change state a previous fact left, so each fact starts unchanged.
			TcHandlerShortNotes.Instance()._IsSaveNeeded = false;
			if (tbolNew)
				TcManagerOperation.Instance().tcRequestOpenShortNote("", "Untitled", true);
			// The pad is a private field of the operation manager singleton.
			return (TcShortNotePad)Get(TcManagerOperation.Instance(), "lobjNotePad");
		}

		/// <summary>
		/// A misspelled name makes GetField or GetMethod return null, so the call fails with a
		/// NullReferenceException; an exception thrown by an invoked method comes back wrapped in a
		/// TargetInvocationException.
		/// </summary>
		static object Get(object o, string f) { return o.GetType().GetField(f, ANY).GetValue(o); }
		static object Call(object o, string m, params object[] a) { return o.GetType().GetMethod(m, ANY).Invoke(o, a); }

		/// <summary>A click on a button of the note pad's toolbar.</summary>
		static void NoteButton(TcShortNotePad p, string tstrButton)
		{
			// The event args are built through a non-public constructor whose only argument is the
			// button object taken from the pad's field.
			object lobjArgs = Activator.CreateInstance(typeof(DotNetWidgets.DotNetToolbarItemClickEventArgs), ANY, null, new[] { Get(p, tstrButton) }, null);
			Call(p, "lobjNoteToolbar_ButtonClick", Get(p, "lobjNoteToolbar"), lobjArgs);
		}

		/// <summary>An item of the ink pad's menu (its toolbar's context menu), e.g. "Edit", "Copy".</summary>
		static void InkMenu(TcInkPad i, params string[] tarPath)
		{
			// The menu is walked one level per path element, starting from the toolbar's context
			// menu.
			Menu lobjMenu = ((Control)Get(i, "lobjdotNetToolbarMain")).ContextMenu;
			// Dots are dropped before comparing, so "New Page" also matches a "New Page..." item;
			// First throws when no item matches.
			foreach (string s in tarPath)
				lobjMenu = lobjMenu.MenuItems.Cast<MenuItem>().First(m => m.Text.Replace(".", "") == s);
			((MenuItem)lobjMenu).PerformClick();
		}

		/// <summary>The pen (left button) along the points on the ink pad, from pointing at the first.</summary>
		static void Pen(TcInkPad i, params int[] xy)
		{
			Control c = (Control)Get(i, "lpnlDrawing");
			// Calls Control's protected mouse handlers on the panel with the point at index k and
			// k+1 of xy.
			Action<string, MouseButtons, int> m = (n, b, k) => typeof(Control).GetMethod(n, ANY).Invoke(c, new object[] { new MouseEventArgs(b, 1, xy[k], xy[k + 1], 0) });
			m("OnMouseMove", MouseButtons.None, 0);
			m("OnMouseDown", MouseButtons.Left, 0);
			// For Pen(i, 100, 100, 150, 120, 200, 160) this is a move to (100,100), a press there,
			// drags to (150,120) and (200,160), and a release at (200,160).
			for (int k = 2; k < xy.Length; k += 2)
				m("OnMouseMove", MouseButtons.Left, k);
			m("OnMouseUp", MouseButtons.Left, xy.Length - 2);
		}

		/// <summary>
		/// The page facts show that this collection holds only the strokes of the page on show.
		/// </summary>
		static Strokes Ink(TcInkPad i) { return ((InkCollector)Get(i, "sobjInkCollector")).Ink.Strokes; }

		/// <summary>Answers the next forms to open (by type name) in turn, also inside modal loops (Mono's
		/// timer does not tick again while its Tick runs, so the answer is posted).</summary>
		static void Answer(params (string Form, Action<Form> Act)[] tarSteps)
		{
			// Steps are taken strictly in order: a later form is not answered until every earlier
			// one has appeared.
			Queue<(string Form, Action<Form> Act)> q = new Queue<(string, Action<Form>)>(tarSteps);
			// The Windows Forms timer ticks on the UI thread, so it keeps running inside the
			// message loop of a modal dialog.
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
			t.Tick += (s, e) =>
			{
				// Only visible forms whose type name matches the head of the queue count; the
				// timer stops on the first tick after the queue empties.
				Form f = q.Count == 0 ? null : Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name == q.Peek().Form);
				if (q.Count == 0) t.Stop();
				else if (f != null) { Action<Form> a = q.Dequeue().Act; f.BeginInvoke(new Action(() => a(f))); }
			};
			t.Start();
		}

		/// <summary>
		/// Searches the control tree depth first; "&amp;OK" matches "OK" because ampersands are
		/// removed.
		/// </summary>
		static void Press(Control c, string tstrText)
		{
			foreach (Control k in c.Controls)
				if (k is Button && k.Text.Replace("&", "") == tstrText) { ((Button)k).PerformClick(); return; }
				else Press(k, tstrText);
		}

		/// <summary>
		/// Find searches nested controls too, and [0] throws when no control has that name.
		/// </summary>
		static void Type(Form f, string tstrName, string tstrText) { f.Controls.Find(tstrName, true)[0].Text = tstrText; }

		[Fact]
		public void NewNoteShowsAnEmptyUntitledPadInTheBottomDock()
		{
			TcShortNotePad p = Pad();
			Assert.Equal("Untitled", TcHandlerShortNotes.Instance()._CurrentFileName);
			Assert.Equal("", p.ltxtnotes.Text);
			Assert.True(p.Visible && p.Height > 100, "the pad has room in the dock");
			Assert.Equal(0, Ink(p.tcInkPad).Count);
		}

		[Fact]
		public void SaveAsksANameAndWritesTheTextAndEveryInkPage()
		{
			TcShortNotePad p = Pad();
			p.ltxtnotes.Text = "Week note";
			// The first page gets a three-point stroke, and the new page gets a two-point one.
			Pen(p.tcInkPad, 100, 100, 150, 120, 200, 160);
			InkMenu(p.tcInkPad, "New Page");
			Pen(p.tcInkPad, 300, 300, 320, 330);
			// The first OK, with no name typed, is answered by a message box; the dialog then
			// opens again and takes the name.
			Answer(("TcNewShortNote", f => Press(f, "OK")), ("MessageBoxForm", f => Press(f, "OK")),
				("TcNewShortNote", f => { Type(f, "ltxtName", "saved"); Press(f, "OK"); }));
			NoteButton(p, "ltbbtnSaveNote");

			XmlDocument d = new XmlDocument();
			// Although the extension is .rtf, the file is XML, with the RTF text in TextPage and
			// one Page element for each ink page.
			d.Load(@"Demo/ShortNotes/saved.rtf");
			Assert.Contains("Week note", d.GetElementsByTagName("TextPage")[0].InnerText);
			XmlNodeList larPages = d.GetElementsByTagName("Page");
			Assert.Equal(2, larPages.Count);
			Ink lobjInk = new Ink();
			lobjInk.Load(Encoding.UTF8.GetBytes(larPages[0]["Ink"].InnerText));
			Point lptStart = new Point(100, 100);
			// A pixel point is converted to ink space, so the saved first point can be compared
			// with where the pen went down.
			new Renderer().PixelToInkSpace(null, ref lptStart);
			Assert.Equal(lptStart, Assert.Single(lobjInk.Strokes.Cast<Stroke>()).GetPoint(0));
			Assert.False(TcHandlerShortNotes.Instance()._IsSaveNeeded);
		}

		[Fact]
		public void OpenedNoteBringsBackItsTextFontsAndInkDrawn()
		{
			Pad(false);
			Ink lobjInk = new Ink();
			lobjInk.CreateStroke(new[] { new Point(2000, 2000), new Point(6000, 4000) });
			string lstrInk = Encoding.UTF8.GetString(lobjInk.Save(PersistenceFormat.Base64InkSerializedFormat));
			// Hand-made note: RTF with one bold word, and two pages that each hold the same
			// two-point stroke.
			File.WriteAllText(@"Demo/ShortNotes/opened.rtf", "<SerializedData><TextPage>{\\rtf1\\ansi{\\fonttbl{\\f0 Arial;}}\\f0 \\b Bold\\b0  plain\\par}</TextPage><InkPages>" +
				"<Page id=\"1\"><Ink>" + lstrInk + "</Ink></Page><Page id=\"2\"><Ink>" + lstrInk + "</Ink></Page></InkPages></SerializedData>");
			// A pad made for the file, before it is shown, as at the first open of a run.
			TcShortNotePad lobjOld = Pad(false);
			// The old pad is detached and the manager's field is nulled, so the open below has to
			// build a new pad.
			lobjOld?.Parent?.Controls.Remove(lobjOld);
			typeof(TcManagerOperation).GetField("lobjNotePad", ANY).SetValue(TcManagerOperation.Instance(), null);
			TcManagerOperation.Instance().tcRequestOpenShortNote(@".\Demo\ShortNotes\opened.rtf", "opened", false);

			TcShortNotePad p = Pad(false);
			Assert.Equal("Bold plain", p.ltxtnotes.Text.Trim());
			p.ltxtnotes.Select(0, 1);
			Assert.True(p.ltxtnotes.SelectionFont.Bold);
			Assert.Equal(2, p.tcInkPad._PageCount);
			// Both pages hold a stroke, yet the collector shows only the current page's one.
			Assert.Single(Ink(p.tcInkPad).Cast<Stroke>());
			Control c = (Control)Get(p.tcInkPad, "lpnlDrawing");
			using (Bitmap b = new Bitmap(c.Width, c.Height))
			{
				c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
				// Ink space is in 0.01 mm, so at 96 dpi (2000,2000) and (6000,4000) land near
				// pixels (75.6,75.6) and (226.8,151.2), and their midpoint is about (151,113).
				Assert.True(b.GetPixel(151, 113).GetBrightness() < 0.3f, "the stroke is drawn back");
			}
		}

		[Fact]
		public void BoldAndItalicWordsKeepTheirWholeStyleWhenTheNoteOpensAgain()
		{
			TcShortNotePad p = Pad();
			// Index 10 begins "Danube" (six letters), and index 22 begins "delta" (five letters)
			// after the newline at 16.
			p.ltxtnotes.Text = "Rhine and Danube\nNile delta";
			p.ltxtnotes.Select(10, 6);
			NoteButton(p, "ltbbtnBold");
			p.ltxtnotes.Select(22, 5);
			NoteButton(p, "ltbbtnItalic");
			Answer(("TcNewShortNote", f => { Type(f, "ltxtName", "rivers"); Press(f, "OK"); }));
			NoteButton(p, "ltbbtnSaveNote");
			// The close after a save is answered by a single message box.
			Answer(("MessageBoxForm", f => Press(f, "OK")));
			NoteButton(p, "ltbbtnCloseNote");
			// The reopened note loads into the same pad p.
			TcManagerOperation.Instance().tcRequestOpenShortNote(@".\Demo\ShortNotes\rivers.rtf", "rivers", false);

			Assert.False(TcHandlerShortNotes.Instance()._IsSaveNeeded);
			Assert.Equal("Rhine and Danube\nNile delta", p.ltxtnotes.Text.TrimEnd());
			p.ltxtnotes.Select(10, 6);
			Assert.True(p.ltxtnotes.SelectionFont.Bold);
			p.ltxtnotes.Select(22, 5);
			Assert.True(p.ltxtnotes.SelectionFont.Italic);

			// A style given alone, to the reopened note, marks it changed and is saved.
			p.ltxtnotes.Select(0, 5);
			// The note already has a name, so this second save needs no dialog to be answered.
			NoteButton(p, "ltbbtnItalic");
			NoteButton(p, "ltbbtnSaveNote");
			TcManagerOperation.Instance().tcRequestOpenShortNote(@".\Demo\ShortNotes\rivers.rtf", "rivers", false);
			p.ltxtnotes.Select(0, 5);
			Assert.True(p.ltxtnotes.SelectionFont.Italic);
			p.ltxtnotes.Select(10, 6);
			Assert.True(p.ltxtnotes.SelectionFont.Bold);
		}

		[Fact]
		public void EditToolsFormatTheSelectionAndTheSymbolBoardInserts()
		{
			TcShortNotePad p = Pad();
			p.ltxtnotes.Text = "abc def";
			p.ltxtnotes.Select(0, 3);
			NoteButton(p, "ltbbtnBold");
			NoteButton(p, "ltbbtnAlignMid");
			p.ltxtnotes.Select(1, 1);
			Assert.True(p.ltxtnotes.SelectionFont.Bold);
			Assert.Equal(HorizontalAlignment.Center, p.ltxtnotes.SelectionAlignment);
			// The caret sits at the end of "abc def", so the symbol is appended.
			p.ltxtnotes.Select(7, 0);
			NoteButton(p, "ltbbtnSymbol");
			Control lobjBoard = (Control)Get(p, "lobjSymbolBrd");
			Assert.True(lobjBoard.Visible);
			// A release at (5,5) picks the board cell there, and the next assertion shows that
			// cell is ©.
			typeof(Control).GetMethod("OnMouseUp", ANY).Invoke(lobjBoard, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
			Assert.Equal("abc def\u00A9", p.ltxtnotes.Text);
			NoteButton(p, "ltbbtnZoomIn");
			Assert.Equal(2f, p.ltxtnotes.ZoomFactor);
			p.ltxtnotes.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "Select All").PerformClick();
			Assert.Equal(p.ltxtnotes.TextLength, p.ltxtnotes.SelectionLength);
			Assert.True(TcHandlerShortNotes.Instance()._IsSaveNeeded);
		}

		[Fact]
		public void InkPadLassoMovesCopiesErasesAndUndoes()
		{
			TcInkPad i = Pad().tcInkPad;
			// Two horizontal strokes, at y=100 and at y=300.
			Pen(i, 100, 100, 200, 100);
			Pen(i, 100, 300, 200, 300);
			InkMenu(i, "Select");
			// The lasso is a closed rectangle from (80,80) to (220,130), around the upper stroke
			// only.
			Pen(i, 80, 80, 220, 80, 220, 130, 80, 130, 80, 82);
			Point lptBefore = Ink(i)[0].GetPoint(0);
			// Dragging from (150,100) to (170,150) moves the selection by (20,50) pixels, and that
			// offset is converted to ink space for the check.
			Pen(i, 150, 100, 170, 150);
			Point lptAfter = Ink(i)[0].GetPoint(0), lptMove = new Point(20, 50);
			new Renderer().PixelToInkSpace(null, ref lptMove);
			Assert.Equal(new Point(lptBefore.X + lptMove.X, lptBefore.Y + lptMove.Y), lptAfter);
			InkMenu(i, "Edit", "Copy");
			InkMenu(i, "Edit", "Paste");
			Assert.Equal(3, Ink(i).Count);
			InkMenu(i, "Erase");
			// The vertical erase pass at x=150 crosses only the stroke at y=300, so three strokes
			// drop to two.
			Pen(i, 150, 280, 150, 300, 150, 320);
			Assert.Equal(2, Ink(i).Count);
			InkMenu(i, "Undo");
			Assert.Equal(3, Ink(i).Count);
		}

		[Fact]
		public void InkPadUndoAfterAPageChangeInEraseModeKeepsThePageStrokes()
		{
			TcInkPad i = Pad().tcInkPad;
			Pen(i, 100, 100, 200, 100);
			Pen(i, 100, 300, 200, 300);
			InkMenu(i, "New Page");
			InkMenu(i, "Erase");
			// With erase mode still on, the pad goes back to page one, and the pass at x=150 then
			// removes the stroke at y=100.
			Call(i, "lbtnGotoPrevPage_Click", null, EventArgs.Empty);
			Pen(i, 150, 80, 150, 100, 150, 120);
			Assert.Equal(1, Ink(i).Count);
			InkMenu(i, "Undo");
			Assert.Equal(2, Ink(i).Count);
		}

		[Fact]
		public void InkPadPageBoxRefusesANegativeNumber()
		{
			TcInkPad i = Pad().tcInkPad;
			TextBox lobjPageNo = (TextBox)Get(i, "ltxtPageNumber");
			lobjPageNo.Text = "-1";
			// Only the box titled "Adaptive Book" is answered; the Enter key press then puts the
			// page box back to "1".
			Answer(("MessageBoxForm", f => { if (f.Text == "Adaptive Book") Press(f, "OK"); }));
			typeof(Control).GetMethod("OnKeyPress", ANY).Invoke(lobjPageNo, new object[] { new KeyPressEventArgs('\r') });
			Assert.Equal("1", lobjPageNo.Text);
		}

		[Fact]
		public void AnImageFileDraggedOverTheNoteIsTakenAsACopy()
		{
			TcShortNotePad p = Pad();
			string lstrImage = Path.Combine(sstrDir, "dragged.png");
			using (Bitmap b = new Bitmap(8, 8))
				b.Save(lstrImage);
			// The file can be either copied or moved, and the check shows the note chooses Copy.
			DragEventArgs lobjDrag = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { lstrImage }), 0, 10, 10, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
			typeof(Control).GetMethod("OnDragEnter", ANY).Invoke(p.ltxtnotes, new object[] { lobjDrag });
			Assert.Equal(DragDropEffects.Copy, lobjDrag.Effect);
		}

		[Fact]
		public void ExportCopiesTheNoteAndAsksBeforeOverwriting()
		{
			Pad(false);
			string lstrTo = Path.Combine(sstrDir, "Exported");
			Directory.CreateDirectory(lstrTo);
			File.WriteAllText(@"Demo/ShortNotes/export.rtf", "<SerializedData><TextPage /></SerializedData>");
			File.WriteAllText(Path.Combine(lstrTo, "export.rtf"), "old");
			// Yes answers the question about overwriting the "old" file placed in the target
			// folder.
			Answer(("MessageBoxForm", f => Press(f, "Yes")));
			TcManagerOperation.Instance().tcRequestToSaveFile(@".\Demo\ShortNotes\export.rtf", lstrTo, 4, 2);
			Assert.Equal("<SerializedData><TextPage /></SerializedData>", File.ReadAllText(Path.Combine(lstrTo, "export.rtf")));
		}

		[Fact]
		public void CloseAsksForChangesAndThePadHidesAndShows()
		{
			TcShortNotePad p = Pad();
			MenuItem lobjPadItem = (MenuItem)Get(sobjMain, "menuItemShortNotePad");
			lobjPadItem.PerformClick();
			// Hiding the pad takes its parent out of the window, and a second click puts it back.
			Assert.Null(p.Parent.Parent);
			lobjPadItem.PerformClick();
			Assert.NotNull(p.Parent.Parent);

			p.ltxtnotes.Text = "changed";
			// Cancel keeps the changed note open, while No drops the changes and closes it.
			Answer(("MessageBoxForm", f => Press(f, "Cancel")));
			NoteButton(p, "ltbbtnCloseNote");
			Assert.True(p.ltxtnotes.Enabled);
			Answer(("MessageBoxForm", f => Press(f, "No")));
			NoteButton(p, "ltbbtnCloseNote");
			Assert.False(p.ltxtnotes.Enabled);
			Assert.Equal("", TcManagerOperation.Instance()._ActiveShortNote);
			Assert.Null(p.Parent.Parent);
		}

		[Fact]
		public void PrintPreviewOfALongNoteHasTextOnEveryPage()
		{
			TcShortNotePad p = Pad();
			// 150 lines are more than fit on one printed page.
			p.ltxtnotes.Text = string.Join("\n", Enumerable.Range(1, 150).Select(n => "Line " + n));
			PrintDocument lobjDoc = null;
			// The dialog is closed as soon as it appears; only its document is kept.
			Answer(("PrintPreviewDialog", f => { lobjDoc = ((PrintPreviewDialog)f).Document; f.Close(); }));
			NoteButton(p, "ltbbtnPrintPrv");

			// A PreviewPrintController prints the document again into page images that can be
			// read.
			PreviewPrintController lobjPreview = new PreviewPrintController();
			lobjDoc.PrintController = lobjPreview;
			lobjDoc.Print();
			PreviewPageInfo[] larPages = lobjPreview.GetPreviewPageInfo();
			Assert.True(larPages.Length >= 2);
			foreach (PreviewPageInfo lobjPage in larPages)
			{
				Bitmap b = (Bitmap)lobjPage.Image;
				int lintInk = 0;
				// Every second pixel between 1/8 and 1/3 of the width and height is read; each
				// page needs more than 20 dark ones.
				for (int y = b.Height / 8; y < b.Height / 3; y += 2)
					for (int x = b.Width / 8; x < b.Width / 3; x += 2)
						if (b.GetPixel(x, y).GetBrightness() < 0.4f) lintInk++;
				Assert.True(lintInk > 20, "text on the page");
			}
		}

		[Fact]
		public void EmailSendsTheNoteFileToTheMailServer()
		{
			TcShortNotePad p = Pad();
			p.ltxtnotes.Text = "mailed";
			Answer(("TcNewShortNote", f => { Type(f, "ltxtName", "mailed"); Press(f, "OK"); }));
			NoteButton(p, "ltbbtnSaveNote");
			// Port 0 lets the system pick a free port, and the mail settings point at it.
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			TcHandlerStatus.Instance()._MailStatus._IpAddress = "127.0.0.1";
			TcHandlerStatus.Instance()._MailStatus._PortNo = ((IPEndPoint)l.LocalEndpoint).Port;
			StringBuilder lobjMail = new StringBuilder();
			// A minimal SMTP server: it greets with 220, answers each command with 250, answers
			// DATA with 354, and stays silent for body lines until "." ends them.
			Thread lobjServer = new Thread(() =>
			{
				using (TcpClient c = l.AcceptTcpClient())
				{
					StreamReader r = new StreamReader(c.GetStream());
					StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
					w.WriteLine("220 ready");
					bool lbolData = false;
					for (string s = r.ReadLine(); s != null && !s.StartsWith("QUIT"); s = r.ReadLine())
					{
						lobjMail.AppendLine(s);
						if (!lbolData || s == ".")
							w.WriteLine(s == "DATA" ? "354 go" : "250 ok");
						// DATA sets the flag, body lines keep it, and "." clears it, so "." gets a
						// single 250.
						lbolData = s == "DATA" || lbolData && s != ".";
					}
					w.WriteLine("221 bye");
				}
				// The listener takes a single client and then stops.
				l.Stop();
			});
			lobjServer.Start();
			Answer(("TcEmailClientDialog", f => { Type(f, "ltxtFrom", "me@example.org"); Type(f, "ltxtTo", "you@example.org"); Press(f, "Send"); }),
				("MessageBoxForm", f => Press(f, "OK")));
			NoteButton(p, "ltbbtnEmailNote");
			// The server thread ends after QUIT, or when the client closes the connection; if
			// neither happens within ten seconds, the fact fails.
			Assert.True(lobjServer.Join(10000));
			Assert.Contains("RCPT TO: you@example.org", lobjMail.ToString());
			Assert.Contains("filename=\"mailed.rtf\"", lobjMail.ToString());
		}
	}
}
