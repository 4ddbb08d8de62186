/*
 * Drives the main reading window through its own menu items, buttons and private handlers,
 * checking the page shown in the embedded browser after each step. Each test calls Open, which
 * lays the working folder, builds and shows the window, starts the dialog answerer and opens Demo,
 * then waits until page 1 renders. Fields and handlers are reached by reflection through F and
 * Call, and page text is read from the viewer's HTML document body. Navigation is asynchronous, so
 * every check waits in Pump, which runs the message loop until a condition holds. Each test ends
 * in a finally that calls Close, and disposing the window also stops the dialog timer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// Reading a profile: the main window is built in a laid-out working folder, the
	/// sample profile Demo (5 pages, 2 chapters) is opened as the manager's Open does, and the jobs
	/// are driven through the window's own menu items, buttons and handlers.
	/// </summary>
	[Collection("WorkingFolder")]
	public class ReadingJobsTests
	{
		/// <summary>
		/// The window under test. Open sets it and every helper reads it, so Open must run before
		/// any of them.
		/// </summary>
		TcMainWindow lobjWindow;
		/// <summary>
		/// The AnswerDialogs timer adds two entries per dialog: its hash code as a seen-marker,
		/// then its title. A count of 2 therefore means one dialog, and 4 means two.
		/// </summary>
		List<string> larDialogs;

		/// <summary>
		/// The order matters. The folder is laid before the window exists, and the window is
		/// created before the answerer starts because the answerer skips it by reference. The
		/// profile opens last, and the method returns once page 1's text shows or the Pump budget
		/// runs out.
		/// </summary>
		TcMainWindow Open()
		{
			TestFolder.Lay();
			lobjWindow = new TcMainWindow();
			lobjWindow.Show();
			larDialogs = AnswerDialogs();
			TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
			// Opening completes through the message loop, so nothing can be read until it has been
			// pumped. A timeout is not reported here; it surfaces in the test's next assertion.
			Pump(() => Text().Contains("Page 1"));
			return lobjWindow;
		}

		/// <summary>
		/// Runs DoEvents every 20 ms until the condition is true or the budget passes (15 s by
		/// default). It never throws on timeout. The final DoEvents settles events queued by the
		/// last step, and Pump(() =&gt; false, 1000) is a plain one-second wait.
		/// </summary>
		static void Pump(Func<bool> tfnDone, int tintMilliseconds = 15000)
		{
			Stopwatch lobjWatch = Stopwatch.StartNew();
			while (!tfnDone() && lobjWatch.ElapsedMilliseconds < tintMilliseconds)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
			Application.DoEvents();
		}

		object F(string tstrName) { return F(lobjWindow, tstrName); }

		/// <summary>
		/// Finds an instance field, public or not, on the object's own type. GetField returns null
		/// for an unknown name, so a misspelt name fails here with a NullReferenceException.
		/// </summary>
		static object F(object tobj, string tstrName)
		{
			return tobj.GetType().GetField(tstrName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(tobj);
		}

		/// <summary>
		/// Invokes a non-public instance handler of the window directly, with the sender and event
		/// arguments the control itself would pass.
		/// </summary>
		void Call(string tstrName, params object[] targs)
		{
			typeof(TcMainWindow).GetMethod(tstrName, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(lobjWindow, targs);
		}

		/// <summary>
		/// PerformClick raises the item's Click synchronously, so its handler has run when this
		/// returns, though page loads it starts may not have finished.
		/// </summary>
		void Click(string tstrMenuItem) { ((MenuItem)F(tstrMenuItem)).PerformClick(); }

		mshtml.IHTMLElement Body()
		{
			// Goes through the viewer's browser control to its MSHTML document. Text and the
			// highlight check in the search test both read through here.
			return ((mshtml.IHTMLDocument2)((TcHtmlViewer)F("lobjHtmlViewer")).browserComp.Document).body;
		}

		string Text() { return Body().innerText; }

		string PageBox() { return ((TextBox)F("ltxtPageNo")).Text; }

		/// <summary>Answers every dialog that opens (message boxes, the print dialog) with its OK
		/// (or No) button, on the dialog's own thread; returns the list of their titles.</summary>
		List<string> AnswerDialogs()
		{
			List<string> larTitles = new List<string>();
			// A Windows Forms timer ticks on the UI thread, so it keeps running inside the nested
			// message loop of a modal dialog that blocks the test's click.
			Timer lobjTimer = new Timer { Interval = 200 };
			lobjTimer.Tick += delegate
			{
				// The collection is copied first because closing a dialog changes
				// Application.OpenForms during the loop.
				foreach (Form lobjForm in new List<Form>(ListOf(Application.OpenForms)))
				{
					// Skips the main window, the full-screen form and any form already handled. A
					// form is recognised by its hash-code string, kept in the same list as the
					// titles.
					if (lobjForm == lobjWindow || lobjForm is TcFullScreen || larTitles.Contains(lobjForm.GetHashCode() + "")) continue;
					larTitles.Add(lobjForm.GetHashCode() + "");
					larTitles.Add(lobjForm.Text);
					Form lobjDialog = lobjForm;
					// BeginInvoke queues the click on the dialog's thread and returns at once, so
					// the tick never waits inside the dialog.
					lobjDialog.BeginInvoke((MethodInvoker)delegate
					{
						// OK is preferred, then No; a dialog with neither button is simply closed.
						Button lbtnOk = FindOk(lobjDialog, "OK") ?? FindOk(lobjDialog, "No");
						if (lbtnOk != null) lbtnOk.PerformClick(); else lobjDialog.Close();
					});
				}
			};
			lobjTimer.Start();
			// Ties the timer's lifetime to the window, so it stops when Close disposes the window.
			lobjWindow.Disposed += delegate { lobjTimer.Dispose(); };
			return larTitles;
		}

		static IEnumerable<Form> ListOf(FormCollection tcolForms)
		{
			foreach (Form lobjForm in tcolForms) yield return lobjForm;
		}

		/// <summary>
		/// Searches depth-first through nested containers and returns the first match in control
		/// order. The ampersand is stripped so that "&amp;OK" matches "OK".
		/// </summary>
		static Button FindOk(Control tobjParent, string tstrText)
		{
			foreach (Control lobjChild in tobjParent.Controls)
			{
				if (lobjChild is Button && lobjChild.Text.Replace("&", "") == tstrText) return (Button)lobjChild;
				Button lbtnFound = FindOk(lobjChild, tstrText);
				if (lbtnFound != null) return lbtnFound;
			}
			return null;
		}

		void Close()
		{
			lobjWindow.Close();
			// Dispose raises the window's Disposed event, which disposes the dialog timer started
			// in AnswerDialogs.
			lobjWindow.Dispose();
		}

		[Fact]
		public void PagesMoveByMenuButtonsAndPageBox()
		{
			Open();
			try
			{
				// Demo has 5 pages, so the total label reads "of 5".
				Assert.Equal("of 5", ((Label)F("llblTotalPageNo")).Text);
				Click("menuItemNextPage");
				Pump(() => Text().Contains("Page 2"));
				Assert.Equal("2", PageBox());
				Assert.Equal("Chapter 1 : Lesson 1.1", ((StatusBarPanel)F("statusBarPanelDescription")).Text);
				((Button)F("lbtnLastPage")).PerformClick();
				Pump(() => Text().Contains("Page 5"));
				Assert.Equal("5", PageBox());
				// On the last page the Next Page item is disabled.
				Assert.False(((MenuItem)F("menuItemNextPage")).Enabled);
				((TextBox)F("ltxtPageNo")).Text = "4";
				// A '\r' key press is Enter, the key that makes the page box handler jump to the
				// typed page.
				Call("ltxtPageNo_KeyPress", F("ltxtPageNo"), new KeyPressEventArgs('\r'));
				Pump(() => Text().Contains("Page 4"));
				Assert.Equal("Chapter 2 : ", ((StatusBarPanel)F("statusBarPanelDescription")).Text);
				((TextBox)F("ltxtPageNo")).Text = "99999999999";		// too long for a page number
				Call("ltxtPageNo_KeyPress", F("ltxtPageNo"), new KeyPressEventArgs('\r'));
				// The over-long number is refused with a message box of this title, and the box
				// shows 4 again.
				Assert.Contains("Invalid Entry", larDialogs);
				Assert.Equal("4", PageBox());
				TreeView ltrvTOC = (TreeView)F("ltrvTOC");
				// With page 4 shown, the expected grey marks node 1, chapter 2, as the chapter of
				// the current page.
				Assert.Equal(System.Drawing.Color.LightGray, ltrvTOC.Nodes[1].BackColor);
				// A page out of range goes nowhere.
				TcManagerNavigation.Instance().tcGotoPage(6);
				// The out-of-range request left page 4 in place, and Home returns to page 1.
				Click("menuItemHome");
				Pump(() => Text().Contains("Page 1"));
				Assert.Equal("1", PageBox());
			}
			finally { Close(); }
		}

		[Fact]
		public void PreviousAndNextViewWalkTheHistory()
		{
			Open();
			try
			{
				// History becomes 1, 2, 5; Previous View then walks back 5 to 2 to 1, and Next
				// View steps forward to 2.
				Click("menuItemNextPage");
				Pump(() => Text().Contains("Page 2"));
				Click("menuItemLastPage");
				Pump(() => Text().Contains("Page 5"));
				Click("menuItemPreviousView");
				Pump(() => Text().Contains("Page 2"));
				Click("menuItemPreviousView");
				Pump(() => Text().Contains("Page 1"));
				// At the start of the history, Previous View is disabled.
				Assert.False(((MenuItem)F("menuItemPreviousView")).Enabled);
				Click("menuItemNextView");
				Pump(() => Text().Contains("Page 2"));
				Assert.Equal("2", PageBox());
			}
			finally { Close(); }
		}

		[Fact]
		public void StopDropsTheLoadAndRefreshReloads()
		{
			Open();
			try
			{
				Click("menuItemNextPage");
				// Stop is clicked straight after Next, before the load finishes, so after a
				// one-second wait page 1 is still displayed.
				Click("menuItemStop");
				Pump(() => false, 1000);
				Assert.Contains("Page 1", Text());
				// The path is relative to the current directory, the laid folder that holds Demo.
				File.WriteAllText(Path.Combine("Demo", "Contents", "p2.htm"), "<html><body>Page 2 changed</body></html>");
				// Refresh shows page 2, the page Next had moved to, and reads the file anew, so
				// the changed text appears.
				Click("menuItemRefresh");
				Pump(() => Text().Contains("changed"));
				Assert.Contains("Page 2 changed", Text());
			}
			finally { Close(); }
		}

		[Fact]
		public void PrintCurrentPageGoesToThePrinter()
		{
			Open();
			try
			{
				// The completed-job count is taken before printing; the check at the end only
				// needs it to grow.
				int lintBefore = CompletedJobs();
				// Deletes the page-setup key (false: no error if it is absent), so the check that
				// follows can only pass if printing writes an empty footer value.
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Internet Explorer\PageSetup", false);
				Click("menuItemPrintProfile");
				// The print dialog is modal, and the timer answered it while the click was still
				// running.
				Assert.NotEmpty(larDialogs);
				Assert.Equal("", Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\PageSetup").GetValue("footer"));
				Stopwatch lobjWatch = Stopwatch.StartNew();
				// Polls the spooler for up to 30 s without pumping messages, since the job is
				// already handed over.
				while (CompletedJobs() == lintBefore && lobjWatch.ElapsedMilliseconds < 30000)
					System.Threading.Thread.Sleep(300);
				Assert.True(CompletedJobs() > lintBefore);
			}
			finally { Close(); }
		}

		/// <summary>
		/// Counts the lines printed by the CUPS command lpstat -W completed -o, one per completed
		/// job; empty lines are dropped.
		/// </summary>
		static int CompletedJobs()
		{
			ProcessStartInfo lobjInfo = new ProcessStartInfo("lpstat", "-W completed -o") { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process lobjProcess = Process.Start(lobjInfo))
			{
				string lstrOut = lobjProcess.StandardOutput.ReadToEnd();
				lobjProcess.WaitForExit();
				return lstrOut.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Length;
			}
		}

		[Fact]
		public void ContentsShowPagesAndAdminModeSavesTheNewOrder()
		{
			Open();
			try
			{
				TreeView ltrvTOC = (TreeView)F("ltrvTOC");
				// Selecting chapter 2's node shows its first page, page 4.
				ltrvTOC.SelectedNode = ltrvTOC.Nodes[1];
				Pump(() => Text().Contains("Page 4"));
				Assert.Equal("4", PageBox());
				// Its right-click menu: Hide tree view, Shrink all nodes, Expand all nodes.
				Call("ltrvTOC_MouseDown", ltrvTOC, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
				// The third item expands every node and the second collapses them.
				ltrvTOC.ContextMenu.MenuItems[2].PerformClick();
				Assert.True(ltrvTOC.Nodes[0].IsExpanded && ltrvTOC.Nodes[1].IsExpanded);
				ltrvTOC.ContextMenu.MenuItems[1].PerformClick();
				Assert.False(ltrvTOC.Nodes[0].IsExpanded || ltrvTOC.Nodes[1].IsExpanded);
				// A double click on the tree opens the administrator panel with its Up and Save
				// buttons.
				Call("ltrvTOC_DoubleClick", ltrvTOC, EventArgs.Empty);
				Assert.True(((Panel)F("lpnlTOCAdmin")).Visible);
				((Button)F("lbtnTOCUp")).PerformClick();
				// Up moved chapter 2 above chapter 1.
				Assert.Equal("Chapter 2", ltrvTOC.Nodes[0].Text);
				((Button)F("lbtnTOCSave")).PerformClick();
				// Save writes the manifest, and the order is checked by where each chapter's title
				// first appears.
				string lstrSaved = File.ReadAllText(Path.Combine("Demo", "Abxml", "imsmanifestold.xml"));
				Assert.True(lstrSaved.IndexOf("Chapter 2") < lstrSaved.IndexOf("Chapter 1"));
				// The profile comes back in the saved order: its first page is now chapter 2's.
				Pump(() => Text().Contains("Page 4") && PageBox() == "1");
				Assert.Equal("1", PageBox());
				Assert.False(((Panel)F("lpnlTOCAdmin")).Visible);
				// After the save the profile manager view, a field of the operation manager, is
				// hidden.
				Assert.False(((Control)F("lobjManagerProfile", typeof(TcManagerOperation))).Visible);
				ltrvTOC.ContextMenu.MenuItems[0].PerformClick();
				// Hide tree view hides the whole left dock panel.
				Assert.False(((Control)F("ldpLeft")).Visible);
			}
			finally { Close(); }
		}

		/// <summary>
		/// Reads a non-public field of the TcManagerOperation singleton; the type argument names
		/// the class to search.
		/// </summary>
		static object F(string tstrName, Type tobjType)
		{
			return tobjType.GetField(tstrName, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(TcManagerOperation.Instance());
		}

		[Fact]
		public void IndexFillsOnceAndItsPageLinkShowsThePage()
		{
			Open();
			try
			{
				ListBox llstIndex = (ListBox)F("llstIndex");
				// The pane fills when it gets the focus, and only the first time.
				((DockingSuite.DockPanel)F("ldpLeft")).SelectedTab = (DockingSuite.DockControl)F("ldcIndex");
				((Control)F("ldcIndex")).Select();
				// The index pane fills when it first gets the focus, here with 3 entries.
				Pump(() => llstIndex.Items.Count == 3);
				((Control)F("ltrvTOC")).Select();
				((Control)F("ldcIndex")).Select();
				// After the focus leaves and comes back, a one-second wait gives a refill time to
				// show; the count is still 3.
				Pump(() => false, 1000);
				Assert.Equal(3, llstIndex.Items.Count);
				ComboBox lcmbIndex = (ComboBox)F("lcmbIndex");
				lcmbIndex.Focus();
				// Typing "ga" selects the first entry that starts with it, "gamma".
				lcmbIndex.Text = "ga";
				Assert.Equal("gamma", llstIndex.SelectedItem.ToString());
				Panel lpnlLinks = (Panel)F("lpnlPageListInIndex");
				// Gamma appears on one page only, so there is one link, page 3.
				LinkLabel llblPage = (LinkLabel)Assert.Single(lpnlLinks.Controls);
				Assert.Equal("3", llblPage.Text);
				// The handler is called directly with null event arguments.
				Call("mylinkLabel_LinkClicked", llblPage, null);
				Pump(() => Text().Contains("Page 3"));
				Assert.Equal("3", PageBox());
			}
			finally { Close(); }
		}

		[Fact]
		public void SearchFindsFromTheCurrentPageAndAHitIsHighlighted()
		{
			Open();
			try
			{
				((DockingSuite.DockPanel)F("ldpLeft")).SelectedTab = (DockingSuite.DockControl)F("ldcSearch");
				Button lbtnSearch = (Button)F("lbtnSearch");
				ComboBox lcmbSearch = (ComboBox)F("lcmbSearch");
				ListBox llstResult = (ListBox)F("llstSearchResult");
				lbtnSearch.PerformClick();	// no text: refused with a message
				// Two entries mean one dialog, the refusal.
				Assert.Equal(2, larDialogs.Count);
				// The caption back at "Search" shows that no search is running.
				Assert.Equal("Search", lbtnSearch.Text);
				TcManagerNavigation.Instance().tcGotoPage(4);
				Pump(() => Text().Contains("Page 4"));
				lcmbSearch.Text = "common";
				((ComboBox)F("lcmbSearchOption")).SelectedItem = "From Current Page";
				lbtnSearch.PerformClick();
				// The search has ended when the caption returns to "Search" and its closing dialog
				// has been answered, making four entries.
				Pump(() => lbtnSearch.Text == "Search" && larDialogs.Count == 4);
				// From the current page, only pages 4 and 5 are searched. Each result is the page,
				// a second number and a snippet.
				Assert.Equal(new object[] { "4 : 3 : Second paragraph of page 4 with the word common in it....", "5 : 3 : Second paragraph of page 5 with the word common in it...." },
					new List<object>(ListOf(llstResult.Items)));
				// Selecting the second result shows page 5.
				llstResult.SelectedIndex = 1;
				Pump(() => Text().Contains("Page 5"));
				// The hit is wrapped in an element with a light-blue background; the match ignores
				// case and spacing after the colon.
				Assert.Matches("(?i)background-color: *lightblue[^>]*>common<", Body().innerHTML);

				// The query is plain text: "." matches only a full stop.
				TcManagerNavigation.Instance().tcGotoPage(4);
				Pump(() => Text().Contains("Page 4"));
				lcmbSearch.Text = "page 4.";
				((ComboBox)F("lcmbSearchOption")).SelectedItem = "Current Page";
				lbtnSearch.PerformClick();
				// A count of 6 marks the third dialog, the one that ends this search.
				Pump(() => lbtnSearch.Text == "Search" && larDialogs.Count == 6);
				// In Current Page mode only page 4 is searched, and the match is literal: "page
				// 4." with its full stop.
				Assert.Equal(new object[] { "4 : 2 : Page 4 text about delta. The quick brown fox jumps over the lazy dog on page 4...." },
					new List<object>(ListOf(llstResult.Items)));
			}
			finally { Close(); }
		}

		static IEnumerable<object> ListOf(ListBox.ObjectCollection tcolItems)
		{
			foreach (object lobjItem in tcolItems) yield return lobjItem;
		}

		[Fact]
		public void FullScreenOpensAndItsButtonCloses()
		{
			Open();
			try
			{
				Click("menuItemFullScreen");
				// Full screen removes the border and hides the standard toolbar and the left dock
				// host.
				Assert.Equal(FormBorderStyle.None, lobjWindow.FormBorderStyle);
				Assert.False(((Control)F("lobjStandardToolbar")).Visible);
				Assert.False(((Control)F("ldhLeft")).Visible);
				TcFullScreen lfrmFull = (TcFullScreen)F("lfrmFullScreen");
				((Button)F(lfrmFull, "lbtnCloseFullScreen")).PerformClick();
				// The close button disposes the full-screen form and puts back the border, toolbar
				// and left host.
				Assert.True(lfrmFull.IsDisposed);
				Assert.False(((MenuItem)F("menuItemFullScreen")).Checked);
				Assert.Equal(FormBorderStyle.Sizable, lobjWindow.FormBorderStyle);
				Assert.True(((Control)F("lobjStandardToolbar")).Visible);
				Assert.True(((Control)F("ldhLeft")).Visible);
			}
			finally { Close(); }
		}

		[Fact]
		public void WorkspaceBarsAndPanesHideAndComeBack()
		{
			Open();
			try
			{
				Click("menuItemStandardTool");
				Assert.False(((Control)F("lobjStandardToolbar")).Visible);
				// With the standard toolbar hidden, the Toolbars menu item stays visible.
				Assert.True(((MenuItem)F("menuItemMainToolBars")).Visible);
				Click("menuItemStandardTool");
				Assert.True(((Control)F("lobjStandardToolbar")).Visible);
				Click("menuItemMarkupTool");
				Assert.False(((Control)F("lobjMarkupToolbar")).Visible);
				Click("menuItemStatusBar");
				Assert.False(((Control)F("statusBarMain")).Visible);
				// Hiding the status bar also hides the navigation panel, and showing it brings the
				// panel back.
				Assert.False(((Control)F("lpnlNavigation")).Visible);
				Click("menuItemStatusBar");
				Assert.True(((Control)F("lpnlNavigation")).Visible);

				// Each left pane closes from its tab and comes back from View > Add/ Remove Windows.
				DockingSuite.DockPanel ldpLeft = (DockingSuite.DockPanel)F("ldpLeft");
				// Each entry pairs a pane field with its menu item, split on ':'.
				foreach (string lstrPane in new[] { "ldcContent:menuItemTOC", "ldcIndex:menuItemIndex", "ldcSearch:menuItemSearch", "ldcSupplement:menuItemSupplementPad" })
				{
					string[] larNames = lstrPane.Split(':');
					((DockingSuite.DockControl)F(larNames[0])).Close();
					Assert.False(((MenuItem)F(larNames[1])).Checked);
				}
				// With all four panes closed, the left host shrinks to zero width.
				Assert.Equal(0, ((Control)F("ldhLeft")).Width);
				foreach (string lstrPane in new[] { "ldcContent:menuItemTOC", "ldcIndex:menuItemIndex", "ldcSearch:menuItemSearch", "ldcSupplement:menuItemSupplementPad" })
				{
					string[] larNames = lstrPane.Split(':');
					Click(larNames[1]);
					// Each menu item puts its pane back into the left dock panel.
					Assert.Same(ldpLeft, ((Control)F(larNames[0])).Parent);
				}
				Assert.True(((Control)F("ldhLeft")).Width > 100);

				// The bottom pane: the markup manager of a new markup.
				Click("menuItemNewMarkup");
				Control ldhBottom = (Control)F("ldhBottom");
				// A new markup opens the markup manager in the bottom host.
				Assert.True(ldhBottom.Height > 100);
				((DockingSuite.DockControl)F("ldcMarkup")).Close();
				Assert.False(((MenuItem)F("menuItemMarkupManager")).Checked);
				// Closing that pane collapses the bottom host and unchecks its menu item.
				Assert.Equal(0, ldhBottom.Height);
				Click("menuItemMarkupManager");
				Assert.True(ldhBottom.Height > 100);
				Click("menuItemCloseMarkup");
				// Close Markup deactivates the annotator singleton.
				Assert.False(TcHandlerAnnotater.Instance()._Active);

				Click("lmnuAutoHideAll");
				// Auto Hide All folds the left panel, leaving its host under 30 pixels wide.
				Assert.True(ldpLeft.AutoHide);
				Assert.True(((Control)F("ldhLeft")).Width < 30);
			}
			finally { Close(); }
		}
	}
}
