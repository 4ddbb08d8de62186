/*
 * Runs the main window on its own STA thread with a message loop. The MarkupWindow fixture is
 * shared by every test in MarkupJobsTests, and Run posts each test's steps to that thread. Steps
 * that open a modal dialog block in the dialog's loop, so the answers queued with Then are taken
 * by a 100 ms timer that posts Answer. Answer offers the first answer to the open forms, newest
 * first, until one accepts it. Tests click menu items found by field name, raise mouse events on
 * the browser's PageView by invoking its protected handlers, and read markup state from
 * TcHandlerMarkup's per-page arrays, where page n is index n-1. The test constructor closes any
 * open markup and returns to page 1 before each test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// The program's main window on its own UI thread, opened on the sample profile Demo. Tests run
	/// their steps there through Run; dialogs the steps open are answered by the actions queued with
	/// Then, in the order they come up.
	/// </summary>
	public sealed class MarkupWindow : IDisposable
	{
		/// <summary>
		/// W and Dir are set on the UI thread before lobjReady is signalled, so they can be read
		/// once the constructor returns.
		/// </summary>
		public TcMainWindow W;
		public string Dir;
		readonly Thread lthrUI;
		/// <summary>
		/// Touched only on the UI thread: Then is called inside Run steps, and the timer and Answer
		/// run there too.
		/// </summary>
		readonly List<Func<Form, bool>> lqueModal = new List<Func<Form, bool>>();
		/// <summary>
		/// Forms already open when the fixture was built belong to other tests. They are never
		/// answered or closed here.
		/// </summary>
		readonly HashSet<Form> lsetForeign = new HashSet<Form>(Application.OpenForms.Cast<Form>());

		public MarkupWindow()
		{
			ManualResetEvent lobjReady = new ManualResetEvent(false);
			lthrUI = new Thread(() =>
			{
				Dir = TestFolder.Lay();
				// status.ini is rewritten before the window reads it: OpenMode 1 becomes 2, Demo
				// goes straight after "ProfileName = " (14 characters, so at i + 14), and UserName
				// becomes Tester, which later shows up as the editor name.
				string lstrIni = File.ReadAllText(@"Config/status.ini").Replace("OpenMode = 1", "OpenMode = 2");
				int i = lstrIni.IndexOf("ProfileName = ");
				lstrIni = lstrIni.Insert(i + 14, "Demo").Replace("UserName = \n", "UserName = Tester\n");
				File.WriteAllText(@"Config/status.ini", lstrIni);
				W = new TcMainWindow();
				W.Show();
				// Three seconds of pumping let the window finish loading before any test runs.
				Pump(3000);
				System.Windows.Forms.Timer lobjTimer = new System.Windows.Forms.Timer { Interval = 100 };
				// Mono raises no tick while a tick handler runs, so the answer runs from the message
				// queue and the timer stays free for a dialog the answer opens.
				lobjTimer.Tick += (s, e) => { if (lqueModal.Count > 0 && !lbolPosted) { lbolPosted = true; W.BeginInvoke((MethodInvoker)Answer); } };
				lobjTimer.Start();
				lobjReady.Set();
				// The loop runs with no main form until Dispose calls ExitThread.
				Application.Run();
			});
			// WinForms needs a single-threaded apartment for its controls and dialogs.
			lthrUI.SetApartmentState(ApartmentState.STA);
			lthrUI.IsBackground = true;
			lthrUI.Start();
			// The constructor returns only after W and Dir are set and the timer is running.
			lobjReady.WaitOne();
		}

		public void Run(Action tobjStep)
		{
			Exception lobjError = null;
			IAsyncResult lobjDone = W.BeginInvoke((MethodInvoker)(() =>
			{
				// Relative paths such as Resources and Demo resolve against the test folder.
				Environment.CurrentDirectory = Dir;
				// An exception is caught on the UI thread and rethrown on the test thread with its
				// original stack through ExceptionDispatchInfo.
				try { tobjStep(); } catch (Exception e) { lobjError = e; }
				// Answers a step did not use are dropped so they cannot answer the next test's
				// dialogs.
				lqueModal.Clear();
			}));
			// A step stuck in an unanswered dialog runs past 60 s. The posted close runs inside
			// that dialog's modal loop and lets the step finish before the timeout is thrown.
			if (!lobjDone.AsyncWaitHandle.WaitOne(60000))
			{
				// The dialogs left open are closed so that the next test starts clean.
				W.BeginInvoke((MethodInvoker)(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != W && !lsetForeign.Contains(f)).ToList()) f.Close(); }));
				lobjDone.AsyncWaitHandle.WaitOne(10000);
				throw new TimeoutException("a dialog was left open");
			}
			if (lobjError != null) ExceptionDispatchInfo.Capture(lobjError).Throw();
		}

		/// <summary>Queues an answer for the next dialog that comes up over the main window.</summary>
		public void Then(Func<Form, bool> tobjAnswer) { lqueModal.Add(tobjAnswer); }
		/// <summary>
		/// This overload accepts the first form it is offered.
		/// </summary>
		public void Then(Action<Form> tobjAnswer) { Then(f => { tobjAnswer(f); return true; }); }

		bool lbolPosted;

		void Answer()
		{
			// Clearing the flag lets the timer post again even if this answer opens a dialog and
			// blocks here.
			lbolPosted = false;
			// The queue can be empty by now if Run cleared it after the post.
			if (lqueModal.Count == 0) return;
			// Taken off first: the answer may open the next dialog, answered from inside it. It is
			// offered to each open dialog, the newest first, until one takes it.
			Func<Form, bool> lobjAnswer = lqueModal[0];
			lqueModal.RemoveAt(0);
			// The active form is appended and so is tried first after the reversal, then the open
			// forms from newest to oldest.
			foreach (Form f in Application.OpenForms.Cast<Form>().Concat(new[] { Form.ActiveForm }).Reverse().ToList())
			{
				// Dialogs left open by other tests' windows are not ours to answer.
				if (f == null || f == W || !f.Visible || f.IsDisposed || lsetForeign.Contains(f)) continue;
				// An answer that misses a control it looks for fails with NullReferenceException
				// in Type or Ctl, and that counts as a refusal by that form.
				try { if (lobjAnswer(f)) return; } catch (NullReferenceException) { }
			}
			// When no form takes the answer, it goes back to the front and is retried on a later
			// tick.
			lqueModal.Insert(0, lobjAnswer);
		}

		/// <summary>
		/// Steps run on the UI thread, so waiting here means pumping messages. A plain sleep would
		/// stop painting and the answer timer.
		/// </summary>
		public static void Pump(int tintMs)
		{
			DateTime ldtEnd = DateTime.Now.AddMilliseconds(tintMs);
			while (DateTime.Now < ldtEnd) { Application.DoEvents(); Thread.Sleep(5); }
		}

		public void Dispose()
		{
			// Disposal and ExitThread are posted to the UI thread, and the test waits up to 10 s
			// for that thread to end.
			W.BeginInvoke((MethodInvoker)(() => { W.Dispose(); Application.ExitThread(); }));
			lthrUI.Join(10000);
		}
	}

	[Collection("WorkingFolder")]
	public class MarkupJobsTests : IClassFixture<MarkupWindow>
	{
		readonly MarkupWindow M;
		TcMainWindow W { get { return M.W; } }
		TcHtmlViewer V { get { return (TcHtmlViewer)F(W, "lobjHtmlViewer"); } }

		public MarkupJobsTests(MarkupWindow tobjWindow)
		{
			M = tobjWindow;
			// Every test starts with no markup open, on page 1.
			M.Run(() =>
			{
				// Closing an open markup raises a box, answered with OK.
				if (TcHandlerAnnotater.Instance()._Active)
				{
					M.Then(f => Press(f, "OK"));
					Menu("menuItemCloseMarkup");
				}
				TcManagerNavigation.Instance().tcGotoPage(1);
				MarkupWindow.Pump(300);
			});
		}

		// --- helpers: the main window's members, dialog controls, the page under the mouse -------

		static object F(object o, string n)
		{
			// Walks up the base types, so fields declared on a base class are found too, static or
			// instance. An unknown name throws MissingFieldException.
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(n, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) return f.GetValue(o);
			}
			throw new MissingFieldException(n);
		}

		/// <summary>
		/// The 300 ms pump lets work posted by the menu handler run before the next step.
		/// </summary>
		void Menu(string tstrItem) { ((MenuItem)F(W, tstrItem)).PerformClick(); MarkupWindow.Pump(300); }

		static Control Ctl(Control c, Func<Control, bool> tobjMatch)
		{
			// Depth-first search that includes the root control.
			if (tobjMatch(c)) return c;
			foreach (Control k in c.Controls) { Control r = Ctl(k, tobjMatch); if (r != null) return r; }
			return null;
		}

		static bool Press(Form f, string tstrNameOrText)
		{
			// Matches name or text exactly, with no "&" stripping. A miss returns false, so Answer
			// treats the form as refusing.
			Button b = (Button)Ctl(f, c => c is Button && (c.Name == tstrNameOrText || c.Text == tstrNameOrText));
			if (b == null) return false;
			b.PerformClick();
			return true;
		}

		/// <summary>
		/// Throws NullReferenceException when no control has that name, which Answer treats as a
		/// refusal.
		/// </summary>
		static void Type(Form f, string tstrName, string tstrText) { Ctl(f, c => c.Name == tstrName).Text = tstrText; }

		Control Page { get { return V.browserComp.Controls.Cast<Control>().First(c => c.GetType().Name == "PageView"); } }

		void Mouse(string tstrWhat, int x, int y, MouseButtons b = MouseButtons.Left)
		{
			// Invokes the PageView's protected handler with a single left click at x, y.
			Page.GetType().GetMethod(tstrWhat, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Page, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
		}

		void ClickPage(int x, int y) { Mouse("OnMouseDown", x, y); Mouse("OnMouseUp", x, y); MarkupWindow.Pump(200); }

		void SelectOnPage(int x1, int x2, int y)
		{
			// A drag along one line y from x1 to x2, as a text selection.
			Mouse("OnMouseDown", x1, y); Mouse("OnMouseMove", x2, y); Mouse("OnMouseUp", x2, y);
			MarkupWindow.Pump(200);
		}

		/// <summary>New markup, then an annotation placed by a click in annotation mode.</summary>
		TcAnnotationIcon Annotate(int x, int y, string tstrTitle)
		{
			// A new markup and annotation mode are entered only when not already active.
			if (!TcHandlerAnnotater.Instance()._Active) Menu("menuItemNewMarkup");
			if (!V.addAnnotation) Menu("menuItemAddAnnotation");
			M.Then(f => { Type(f, "ltxtTitle", tstrTitle); Type(f, "lrtfDesc", "about " + tstrTitle); return Press(f, "lbtnSave"); });
			ClickPage(x, y);
			// _CurrentPage is 1-based, so page 1 is index 0 of the annotation book.
			int p = TcHandlerProfile.Instance()._CurrentPage - 1;
			return ((ArrayList)TcHandlerMarkup.larBookAnnotation[p]).Cast<TcAnnotationIcon>().Last();
		}

		/// <summary>
		/// Pages are numbered from 1 and the book arrays from 0, so page 4 is index 3.
		/// </summary>
		static ArrayList Slot(object[] tarBook, int tintPage) { return (ArrayList)tarBook[tintPage - 1]; }

		/// <summary>The page's text whose background the browser shows in the given colour.</summary>
		string Painted(string tstrColor)
		{
			// Reads the page's text and per-character styles through reflection. It keeps each
			// character whose background matches by ARGB value, so named and hex colours of the
			// same value compare equal.
			object lobjPage = Page.GetType().GetProperty("Page", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Page, null);
			string lstrText = (string)F(lobjPage, "Text");
			Array larStyles = (Array)F(lobjPage, "CharStyles");
			System.Drawing.Color c = System.Drawing.ColorTranslator.FromHtml(tstrColor);
			return new string(lstrText.Where((ch, k) => ((System.Drawing.Color)F(larStyles.GetValue(k), "Back")).ToArgb() == c.ToArgb()).ToArray());
		}

		/// <summary>A click in resource mode; the dialog gets a title and a file picked outside the program folder.</summary>
		TcFileIcon AttachFile(int x, int y)
		{
			// A random name in the temp folder keeps the file outside the program folder and
			// distinct between calls.
			string lstrFile = Path.Combine(Path.GetTempPath(), "notes-" + Path.GetRandomFileName() + ".txt");
			File.WriteAllText(lstrFile, "resource body");
			if (!TcHandlerAnnotater.Instance()._Active) Menu("menuItemNewMarkup");
			if (!V.addLink) Menu("menuItemAddResource");
			M.Then(f =>
			{
				if (!(f is TcInsertLinkDlg)) return false;
				Type(f, "ltxtTitle", "Notes");
				Press(f, "lbtnAddFile");
				return Press(f, "lbtnSave");
			});
			PickFile(lstrFile);
			ClickPage(x, y);
			// Waits up to 2.5 s (50 pumps of 50 ms) for the copy into Resources. The icon is taken
			// from page 1's resource slot, the page each test starts on.
			for (int i = 0; i < 50 && !File.Exists(Path.Combine("Resources", Path.GetFileName(lstrFile))); i++) MarkupWindow.Pump(50);
			return (TcFileIcon)Slot(TcHandlerMarkup.larBookResFile, 1).Cast<object>().Last();
		}

		/// <summary>Answers the next open-file dialog with the given file.</summary>
		void PickFile(string tstrFile)
		{
			// The open-file dialog is recognised by its editable combo box. The path is typed
			// there and Open is pressed.
			M.Then(f => { Control c = Ctl(f, k => k is ComboBox && ((ComboBox)k).DropDownStyle == ComboBoxStyle.DropDown); if (c == null) return false; c.Text = tstrFile; return Press(f, "Open"); });
		}

		/// <summary>Saves a new markup through TcNewMarkupDlg; returns the markup file.</summary>
		string SaveNew(string tstrTitle, string tstrAuthor)
		{
			// The answer accepts only the new-markup dialog. The file is
			// Demo/Markups/<ID>/<Title>(<Author>).xml, so Plan and Ann give Plan(Ann).xml.
			M.Then(f => { if (!(f is TcNewMarkupDlg)) return false; Type(f, "txtTitle", tstrTitle); Type(f, "txtAuthor", tstrAuthor); return Press(f, "btnCreate"); });
			Menu("menuItemSaveMarkup");
			return Path.Combine("Demo", "Markups", TcHandlerAnnotater.Instance()._ID, tstrTitle + "(" + tstrAuthor + ").xml");
		}

		[Fact]
		public void NewMarkupShowsTheManagerPaneAndEnablesTheTools()
		{
			M.Run(() =>
			{
				Menu("menuItemNewMarkup");
				Assert.Equal("New", TcHandlerAnnotater.Instance()._MarkupMode);
				DockingSuite.DockControl ldcMarkup = (DockingSuite.DockControl)F(W, "ldcMarkup");
				Assert.StartsWith("Markup Manager - Untitled(None)", ldcMarkup.Text);
				Assert.True(ldcMarkup.Visible && ldcMarkup.Height > 50);
				Assert.True(((MenuItem)F(W, "menuItemAddAnnotation")).Enabled);
			});
		}

		[Fact]
		public void OpenForEditDrawsTheMarkupAndRefusesOneOfAnotherProfile()
		{
			M.Run(() =>
			{
				Menu("menuItemNewMarkup");
				Menu("menuItemSelectHighlighter");
				SelectOnPage(125, 265, 81);
				string lstrText = ((TcStoreHighLightItem)Slot(TcHandlerMarkup.larBookHighlight, 1)[0])._Text;
				Annotate(300, 200, "Kept");
				string lstrPath = SaveNew("Open", "Ann"), lstrId = TcHandlerAnnotater.Instance()._ID;
				string lstrOther = Path.Combine(Path.GetDirectoryName(lstrPath), "Other(Bob).xml");
				// A copy whose profile identifier is changed, for the refusal checked at the end.
				File.WriteAllText(lstrOther, File.ReadAllText(lstrPath).Replace("DEMO-0001", "OTHER-1"));
				// A resource link for page 4 is written into the saved file to check that opening
				// places it.
				File.WriteAllText(lstrPath, File.ReadAllText(lstrPath).Replace("<ResLinks />", "<ResLinks><ResLink Chapter=\"0\" SubChapter=\"\" Page=\"4\" Location=\"{X=300,Y=200}\" PageSize=\"(800,600)\" NumberOfItems=\"1\" IconId=\"1\" ImageId=\"\">" +
					"<ResLinkItem Link=\"True\" ItemNumber=\"1\"><Title>Site</Title><LinkPath>http://www.example.com</LinkPath><Editor>Ann</Editor><DateTime>1/1/2026</DateTime></ResLinkItem></ResLink></ResLinks>"));
				M.Then(f => Press(f, "OK"));
				Menu("menuItemCloseMarkup");
				// Closing removes the highlight from the page.
				Assert.Equal("", Painted("#43FE6F"));

				TcManagerMarkup.Instance().tcRequestToOpenForEditMarkup(lstrPath, lstrId);
				MarkupWindow.Pump(500);
				Assert.Equal("Edit", TcHandlerAnnotater.Instance()._MarkupMode);
				Assert.False(TcHandlerAnnotater.Instance()._SaveNeeded);
				Assert.Equal(lstrText, Painted("#43FE6F"));
				TcAnnotationIcon lobjIcon = (TcAnnotationIcon)Slot(TcHandlerMarkup.larBookAnnotation, 1)[0];
				Assert.Same(V.browserComp, lobjIcon.Parent);
				Assert.Equal(new System.Drawing.Point(300, 200), lobjIcon.Location);
				// The link of page 4 is shown there, and showing it changes nothing.
				TcManagerNavigation.Instance().tcGotoPage(4); MarkupWindow.Pump(500);
				Assert.Same(V.browserComp, ((Control)Slot(TcHandlerMarkup.larBookResLink, 4)[0]).Parent);
				Assert.False(TcHandlerAnnotater.Instance()._SaveNeeded);
				Assert.DoesNotContain("*", W.Text);

				// Two OK boxes come up for the copy of another profile, which is not opened.
				M.Then(f => Press(f, "OK"));
				M.Then(f => Press(f, "OK"));
				TcManagerMarkup.Instance().tcRequestToOpenForEditMarkup(lstrOther, lstrId);
				Assert.False(TcHandlerAnnotater.Instance()._Active);
			});
		}

		[Fact]
		public void SaveAsksTitleWritesEveryItemAndMovesTheFiles()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "First");
				TcFileIcon lobjFile = AttachFile(300, 350);
				string lstrName = ((TcStoreResourceItem)lobjFile.sfileList[0])._LinkPath;
				// A title left empty is refused, then the markup is saved.
				M.Then(f => { if (!(f is TcNewMarkupDlg)) return false; Type(f, "txtTitle", ""); return Press(f, "btnCreate"); });
				M.Then(f => Press(f, "OK"));
				string lstrPath = SaveNew("Plan", "Ann");
				string lstrSaved = File.ReadAllText(lstrPath);
				Assert.Contains("<Title>First</Title>", lstrSaved);
				Assert.Contains("<LinkPath>" + lstrName + "</LinkPath>", lstrSaved);
				// Saving moves the attached file from Resources into the markup's Resource folder.
				Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(lstrPath), "Resource", lstrName)));
				Assert.False(File.Exists(Path.Combine("Resources", lstrName)));
				Assert.False(TcHandlerAnnotater.Instance()._SaveNeeded);
			});
		}

		[Fact]
		public void SaveAsTakesTheFilesAlongAndLeavesTheFirstMarkupItsOwn()
		{
			M.Run(() =>
			{
				TcFileIcon lobjFile = AttachFile(300, 350);
				string lstrName = ((TcStoreResourceItem)lobjFile.sfileList[0])._LinkPath;
				string lstrFirst = Path.GetDirectoryName(SaveNew("First", "Ann"));
				// The new ID counts seconds.
				MarkupWindow.Pump(1100);
				M.Then(f => { if (!(f is TcNewMarkupDlg)) return false; Type(f, "txtTitle", "Second"); Type(f, "txtAuthor", "Ann"); return Press(f, "btnCreate"); });
				// An error box, should one come up, is answered so that the folders are checked.
				M.Then(f => Press(f, "OK"));
				Menu("menuItemMarkupSaveAs");
				Assert.True(File.Exists(Path.Combine("Demo", "Markups", TcHandlerAnnotater.Instance()._ID, "Resource", lstrName)));
				Assert.True(File.Exists(Path.Combine(lstrFirst, "Resource", lstrName)));
			});
		}

		[Fact]
		public void TheMenusSaveMarkupIsEnabledByAChange()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "Changed");
				Assert.True(((MenuItem)F(W, "menuItemSaveMarkup")).Enabled);
			});
		}

		[Fact]
		public void CloseClearsTheMarkupAndHidesThePane()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "Gone");
				M.Then(f => Press(f, "OK"));
				Menu("menuItemCloseMarkup");
				Assert.Equal("Close", TcHandlerAnnotater.Instance()._MarkupMode);
				Assert.Null(TcHandlerMarkup.larBookAnnotation[0]);
				Assert.Null(((Control)F(W, "ldcMarkup")).Parent);
				Assert.False(V.addAnnotation);
			});
		}

		[Fact]
		public void ToolsSetTheModeAndTheCursor()
		{
			M.Run(() =>
			{
				Menu("menuItemNewMarkup");
				Menu("menuItemAddAnnotation");
				Assert.True(V.addAnnotation && TcHandlerAnnotater.Instance()._CanAnnotate);
				Assert.EndsWith("annotation.cur)", V.HTMLDocument.body.style.cursor, StringComparison.OrdinalIgnoreCase);
				// The colour handler is given a menu item captioned "(FAQ)", and the assertion
				// shows this selects #4689FE.
				W.GetType().GetMethod("HighlightColrs_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(W, new object[] { new MenuItem("(FAQ)"), EventArgs.Empty });
				Assert.True(V.addHighlight && !V.addAnnotation);
				Assert.Equal("#4689FE", V.lHlColor);
				Menu("menuItemEraseHighlight");
				Assert.True(V.eraseHighlight && !V.addHighlight);
				Assert.EndsWith("erase.cur)", V.HTMLDocument.body.style.cursor, StringComparison.OrdinalIgnoreCase);
			});
		}

		[Fact]
		public void ClickInAnnotationModePlacesAnIconWhereClicked()
		{
			M.Run(() =>
			{
				TcAnnotationIcon lobjIcon = Annotate(400, 300, "Here");
				Assert.Equal(new System.Drawing.Point(400, 300), lobjIcon.Location);
				Assert.Same(V.browserComp, lobjIcon.Parent);
				Assert.Equal("Here", ((TcStoreAnnotationItem)lobjIcon.sannotList[0])._Title);
				Assert.Equal("Tester", ((TcStoreAnnotationItem)lobjIcon.sannotList[0])._EditorName);
			});
		}

		[Fact]
		public void SelectionInHighlightModeIsPaintedAndStored()
		{
			M.Run(() =>
			{
				Menu("menuItemNewMarkup");
				Menu("menuItemSelectHighlighter");
				SelectOnPage(125, 265, 81);
				TcStoreHighLightItem lobjItem = (TcStoreHighLightItem)Assert.Single(Slot(TcHandlerMarkup.larBookHighlight, 1));
				Assert.True(lobjItem._Text.Length > 5);
				Assert.Equal(lobjItem._Text, Painted("#43FE6F"));
				Assert.Equal("#43FE6F", lobjItem._HighlightColor);
				// An earlier passage added later sorts first; each item keeps its own start point.
				SelectOnPage(30, 110, 81);
				ArrayList larItems = Slot(TcHandlerMarkup.larBookHighlight, 1);
				Assert.Equal(new[] { 30, 125 }, larItems.Cast<TcStoreHighLightItem>().Select(i => i._DownX));
			});
		}

		[Fact]
		public void ClickInResourceModeCopiesTheFileAndPlacesAnIcon()
		{
			M.Run(() =>
			{
				Menu("menuItemNewMarkup");
				TcFileIcon lobjIcon = AttachFile(300, 350);
				Assert.Equal(new System.Drawing.Point(300, 350), lobjIcon.Location);
				Assert.Same(V.browserComp, lobjIcon.Parent);
				Assert.Single(Directory.GetFiles("Resources", "notes-*"));
			});
		}

		[Fact]
		public void ClickOnAHighlightInEraseModeRemovesIt()
		{
			M.Run(() =>
			{
				Menu("menuItemNewMarkup");
				Menu("menuItemSelectHighlighter");
				SelectOnPage(125, 265, 81);
				Menu("menuItemEraseHighlight");
				// x 180 lies inside the highlighted 125 to 265 span.
				ClickPage(180, 81);
				Assert.Null(TcHandlerMarkup.larBookHighlight[0]);
				Assert.Equal("", Painted("#43FE6F"));
			});
		}

		[Fact]
		public void IconsListOpenAddDragAndDeleteItems()
		{
			M.Run(() =>
			{
				TcAnnotationIcon lobjIcon = Annotate(100, 100, "One");
				// Raises Control's protected mouse handlers on the icon itself.
				Action<string, MouseButtons, int, int> Do = (m, b, x, y) => typeof(Control).GetMethod(m, BindingFlags.Instance | BindingFlags.NonPublic)
					.Invoke(lobjIcon, new object[] { new MouseEventArgs(b, 1, x, y, 0) });
				// Hover lists the items; a click on one opens it for edit.
				typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lobjIcon, new object[] { EventArgs.Empty });
				Label llblItem = (Label)lobjIcon.sobjAnnotListPanel.Controls[0];
				Assert.Equal("One", llblItem.Text);
				Form lfrmOpened = null;
				M.Then(f => { lfrmOpened = f; return Press(f, "lbtnCancel"); });
				typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(llblItem, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
				Assert.IsType<TcAnnotationDlg>(lfrmOpened);
				// Add an Item, then a drag.
				M.Then(f => { Type(f, "ltxtTitle", "Two"); return Press(f, "lbtnSave"); });
				typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lobjIcon, new object[] { EventArgs.Empty });
				Assert.Equal(2, lobjIcon._NumberOfItems);
				Do("OnMouseDown", MouseButtons.Left, 12, 12); Do("OnMouseMove", MouseButtons.Left, 42, 32); Do("OnMouseUp", MouseButtons.Left, 42, 32);
				// The drag from (12,12) to (42,32) moves the icon by (30,20), taking it from
				// (100,100) to (130,120).
				Assert.Equal(new System.Drawing.Point(130, 120), lobjIcon._Location);
				// The drop lists the items again, once each.
				Assert.Equal(2, lobjIcon.sobjAnnotListPanel.Controls.Count);
				// Delete from the icon's menu; under Mono the mouse-up comes after it.
				lobjIcon.GetType().GetMethod("deleteAnnot", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lobjIcon, new object[] { null, EventArgs.Empty });
				Do("OnMouseUp", MouseButtons.Right, 5, 5);
				Assert.Null(TcHandlerMarkup.larBookAnnotation[0]);
				Assert.Null(lobjIcon.Parent);
			});
		}

		[Fact]
		public void AnEditOfAnItemMarksTheMarkupChanged()
		{
			M.Run(() =>
			{
				TcAnnotationIcon lobjIcon = Annotate(100, 100, "Old");
				TcFileIcon lobjFile = AttachFile(300, 350);
				SaveNew("Edited", "Ann");
				MethodInfo lobjEnter = typeof(Control).GetMethod("OnMouseEnter", BindingFlags.Instance | BindingFlags.NonPublic);
				MethodInfo lobjDown = typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic);
				foreach (Control c in new Control[] { lobjIcon, lobjFile })
				{
					// Entering twice must still list the single item once, as the Single assertion
					// checks.
					lobjEnter.Invoke(c, new object[] { EventArgs.Empty });
					lobjEnter.Invoke(c, new object[] { EventArgs.Empty });
					M.Then(f => { Type(f, "ltxtTitle", "New"); return Press(f, "lbtnSave"); });
					Control lpnlList = c == lobjIcon ? lobjIcon.sobjAnnotListPanel : lobjFile.sobjFileListPanel;
					Assert.Single(lpnlList.Controls.Cast<Control>());
					// A click on the listed item opens it for edit, and the queued answer retitles
					// it.
					lobjDown.Invoke(lpnlList.Controls[0], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
					Assert.True(TcHandlerAnnotater.Instance()._SaveNeeded);
					Assert.EndsWith("*", W.Text);
					// Saving before the next icon lets that check start with no pending change.
					Menu("menuItemSaveMarkup");
				}
			});
		}

		[Fact]
		public void ShowAndHideAnnotations()
		{
			M.Run(() =>
			{
				TcAnnotationIcon lobjIcon = Annotate(400, 300, "Shown");
				// The menu item toggles: the first click removes the icon from the page and the
				// second puts it back.
				Menu("menuItemShowAnnotations");
				Assert.Null(lobjIcon.Parent);
				Menu("menuItemShowAnnotations");
				Assert.Same(V.browserComp, ((Control)Slot(TcHandlerMarkup.larBookAnnotation, 1)[0]).Parent);
			});
		}

		[Fact]
		public void UndoAndRedoAMarkupChange()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "Undone");
				Menu("menuItemUndo");
				Assert.Null(TcHandlerMarkup.larBookAnnotation[0]);
				Menu("menuItemRedo");
				Assert.Equal("Undone", ((TcStoreAnnotationItem)((TcAnnotationIcon)Slot(TcHandlerMarkup.larBookAnnotation, 1)[0]).sannotList[0])._Title);
			});
		}

		[Fact]
		public void NextAndPreviousMarkupGoToTheMarkedPages()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "p1");
				TcManagerNavigation.Instance().tcGotoPage(4); MarkupWindow.Pump(500);
				Annotate(400, 300, "p4");
				TcManagerNavigation.Instance().tcGotoPage(1); MarkupWindow.Pump(500);
				Menu("menuItemNextMarkup"); MarkupWindow.Pump(500);
				Assert.Equal(4, TcHandlerProfile.Instance()._CurrentPage);
				Menu("menuItemPrevMarkup"); MarkupWindow.Pump(500);
				Assert.Equal(1, TcHandlerProfile.Instance()._CurrentPage);
			});
		}

		[Fact]
		public void TheManagerPaneListsItemsAndShowsTheChosenOnesPage()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "p1");
				TcManagerNavigation.Instance().tcGotoPage(4); MarkupWindow.Pump(500);
				Annotate(400, 300, "p4");
				TcManagerNavigation.Instance().tcGotoPage(1); MarkupWindow.Pump(500);
				// Column 2 of the manager's list holds the page number. Selecting a row moves to
				// that page after pumping.
				ListView llstMarkups = (ListView)F(((TcMarkupList)F(TcManagerOperation.Instance(), "lobjMarkup")), "llstMarkups");
				Assert.Equal(2, llstMarkups.Items.Count);
				llstMarkups.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == "4").Selected = true;
				MarkupWindow.Pump(800);
				Assert.Equal(4, TcHandlerProfile.Instance()._CurrentPage);
			});
		}

		[Fact]
		public void PrintPreviewLaysOutTheWholeMarkup()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "Printed note");
				bool lbolShown = false;
				// The preview is pumped for 1.5 s so it can lay out before it is closed.
				M.Then(f => { if (!(f is PrintPreviewDialog)) return false; MarkupWindow.Pump(1500); lbolShown = true; f.Close(); return true; });
				Menu("menuItemPrintPreviewMarkup");
				RichTextBoxEx lrtf = ((TcMarkupList)F(TcManagerOperation.Instance(), "lobjMarkup"))._RTF;
				Assert.True(lbolShown);
				Assert.Contains("Printed note", lrtf.Text);
				// The last laid-out character equals the text length, so every page of the markup
				// was laid out.
				Assert.Equal(lrtf.TextLength, (int)F(W, "m_nFirstChar"));
			});
		}

		[Fact]
		public void FindInMarkupsFindsTitlesAndShowsTheHitsPage()
		{
			M.Run(() =>
			{
				TcManagerNavigation.Instance().tcGotoPage(4); MarkupWindow.Pump(500);
				Annotate(400, 300, "gamma ray");
				TcManagerNavigation.Instance().tcGotoPage(1); MarkupWindow.Pump(500);
				TcFindInMarkups lfrmFind = new TcFindInMarkups();
				lfrmFind.Show();
				Type(lfrmFind, "lcmbFindWhat", "gamma");
				Press(lfrmFind, "lbutFind"); MarkupWindow.Pump(1000);
				ListView llstResult = (ListView)F(lfrmFind, "llstResult");
				Assert.Equal("4", Assert.Single(llstResult.Items.Cast<ListViewItem>()).SubItems[1].Text);
				llstResult.Items[0].Selected = true; MarkupWindow.Pump(800);
				Assert.Equal(4, TcHandlerProfile.Instance()._CurrentPage);
				// Match case finds nothing for "Gamma".
				((CheckBox)F(lfrmFind, "lchbMatchCase")).Checked = true;
				Type(lfrmFind, "lcmbFindWhat", "Gamma");
				// An OK box follows a search with no hits, so its answer is queued before the
				// press.
				M.Then(f => Press(f, "OK"));
				Press(lfrmFind, "lbutFind"); MarkupWindow.Pump(1000);
				Assert.Empty(llstResult.Items);
				// Match whole word finds the word at the end of the description, but not a part of it.
				((CheckBox)F(lfrmFind, "lchbMatchCase")).Checked = false;
				((CheckBox)F(lfrmFind, "lchbMatchWholeWorld")).Checked = true;
				Type(lfrmFind, "lcmbFindWhat", "ray");
				Press(lfrmFind, "lbutFind"); MarkupWindow.Pump(1000);
				// "ray" is a whole word at the end of "about gamma ray". "ra" is only part of it.
				Assert.Single(llstResult.Items);
				Type(lfrmFind, "lcmbFindWhat", "ra");
				M.Then(f => Press(f, "OK"));
				Press(lfrmFind, "lbutFind"); MarkupWindow.Pump(1000);
				Assert.Empty(llstResult.Items);
				lfrmFind.Close();
			});
		}

		[Fact]
		public void EmailSendsTheZippedMarkupAndRefusesAnUnsavedOne()
		{
			System.Net.Sockets.TcpListener lobjServer = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
			lobjServer.Start();
			System.Text.StringBuilder lsbReceived = new System.Text.StringBuilder();
			Thread lthrServer = new Thread(() =>
			{
				using (System.Net.Sockets.TcpClient c = lobjServer.AcceptTcpClient())
				using (StreamReader r = new StreamReader(c.GetStream()))
				using (StreamWriter w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
				{
					w.WriteLine("220 test");
					for (string l; (l = r.ReadLine()) != null; )
					{
						lsbReceived.AppendLine(l);
						// Commands before DATA get 250. After DATA only the closing "." gets 250,
						// and message lines get no reply.
						if (l.StartsWith("DATA")) w.WriteLine("354 go on");
						else if (l.StartsWith("QUIT")) { w.WriteLine("221 bye"); break; }
						else if (!lsbReceived.ToString().Contains("DATA") || l == ".") w.WriteLine("250 ok");
					}
				}
			});
			lthrServer.Start();
			M.Run(() =>
			{
				Annotate(400, 300, "Mailed");
				bool lbolRefused = false;
				// An unsaved markup brings up a box rather than the mail dialog. Pressing OK
				// answers it.
				M.Then(f => { lbolRefused = !(f is TcEmailClientDialog); return Press(f, "OK"); });
				TcManagerMarkup.Instance().tcRequestToEmailCurrentMarkup("", "Untitled(None)", "");
				Assert.True(lbolRefused);
				SaveNew("Mail", "Ann");
				// The mail port and address are set on the settings singleton after the save and
				// before the mail dialog opens.
				TcHandlerStatus.Instance()._MailStatus._PortNo = ((System.Net.IPEndPoint)lobjServer.LocalEndpoint).Port;
				TcHandlerStatus.Instance()._MailStatus._IpAddress = "127.0.0.1";
				M.Then(f => { if (!(f is TcEmailClientDialog)) return false; ((TcEmailClientDialog)f).ltxtTo.Text = "bob@example.com"; Type(f, "ltxtFrom", "ann@example.com"); return Press(f, "lbtnSend"); });
				M.Then(f => Press(f, "OK"));
				Menu("menuItemEmailMarkup");
			});
			// The server thread is joined after Run, once the send has finished on the UI thread.
			Assert.True(lthrServer.Join(10000));
			lobjServer.Stop();
			Assert.Matches(new System.Text.RegularExpressions.Regex("RCPT TO: ?<?bob@example.com", System.Text.RegularExpressions.RegexOptions.IgnoreCase), lsbReceived.ToString());
			// The markup is attached as an archive named after its ID with a .tml extension.
			Assert.Contains("filename=\"" + TcHandlerAnnotater.Instance()._ID + ".tml\"", lsbReceived.ToString());
		}

		[Fact]
		public void ExportZipsTheMarkupAsItsIdTml()
		{
			M.Run(() =>
			{
				AttachFile(300, 350);
				SaveNew("Out", "Ann");
				// The dialog that follows export is cancelled. The archive must exist anyway.
				M.Then(f => Press(f, "Cancel"));
				Menu("menuItemExportMarkup");
				string lstrTml = Path.Combine("TempMarkup", TcHandlerAnnotater.Instance()._ID + ".tml");
				using (ICSharpCode.SharpZipLib.Zip.ZipFile z = new ICSharpCode.SharpZipLib.Zip.ZipFile(lstrTml))
				{
					Assert.NotNull(z.GetEntry("Out(Ann).xml"));
					// The archive holds exactly two entries, one of them the markup XML.
					Assert.Equal(2, (int)z.Count);
				}
			});
		}

		[Fact]
		public void ImportOpensAnEditableMarkupAsNewAndAReadOnlyOneForView()
		{
			M.Run(() =>
			{
				Annotate(400, 300, "Shared");
				string lstrXml = SaveNew("Sent", "Ann");
				string lstrTml = Path.Combine(Dir(), "Sent.tml");
				foreach (string lstrEditable in new[] { "True", "False" })
				{
					// The saved Editable flag is rewritten, then the folder is zipped under the
					// name without extension. The file picked is Sent.tml.
					File.WriteAllText(lstrXml, File.ReadAllText(lstrXml).Replace("Editable=\"True\"", "Editable=\"" + lstrEditable + "\""));
					new TcSharpZip().TcZipMarkupDirectory(Path.GetDirectoryName(lstrXml), Path.ChangeExtension(lstrTml, null));
					// An OK box comes before the open-file dialog, so its answer is queued first.
					M.Then(f => Press(f, "OK"));
					PickFile(lstrTml);
					TcManagerMarkup.Instance().tcRequestToImportMarkup();
					// An editable import opens as New, and a read-only one opens as View.
					Assert.Equal(lstrEditable == "True" ? "New" : "View", TcHandlerAnnotater.Instance()._MarkupMode);
					Assert.Equal("Shared", ((TcStoreAnnotationItem)((TcAnnotationIcon)Slot(TcHandlerMarkup.larBookAnnotation, 1)[0]).sannotList[0])._Title);
					if (lstrEditable == "False") continue;
					// The imported markup's history holds only its own change.
					Annotate(200, 400, "Added");
					// A single undo leaves Undo disabled, so the history holds only the change
					// made after the import.
					Menu("menuItemUndo");
					Assert.False(((MenuItem)F(W, "menuItemUndo")).Enabled);
				}
			});
		}

		string Dir() { return M.Dir; }
	}
}
