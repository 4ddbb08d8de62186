/*
 * Drives bookmarks, supplements and the exam pane end to end through a real main window on the
 * Demo profile. Each test calls Open, which lays a fresh working folder, can rewrite
 * Supplements.xml or BookMarks.xml, opens the profile and waits for the loaders. The test then
 * acts as a user would, through menu items, toolbar lists, buttons and dialogs, and polls with
 * Wait until the saved files, the handler singletons or the page DOM show the expected state. The
 * handler singletons and the static timer list outlive a single window, and the Disposed handler
 * set in Open clears the timers and open forms.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ALVAZA.Tests.Forms;

namespace ALVAZA.Tests
{
	/// <summary>Bookmarks, supplements and the exam pane, driven in the main window on the sample profile Demo.</summary>
	[Collection("WorkingFolder")]
	public class BookmarkSupplementJobsTests
	{
		/// <summary>
		/// Timers made by AnswerMessages; the Disposed handler from Open disposes them all,
		/// otherwise they would keep answering boxes after their test ends.
		/// </summary>
		static readonly List<System.Windows.Forms.Timer> larTimers = new List<System.Windows.Forms.Timer>();

		[Fact]
		public void BookmarkIsAddedEditedAndRemovedThroughItsDialog()
		{
			using (TcMainWindow lobjMain = Open(null))
			{
				TcHtmlViewer lobjViewer = TcHandlerMarkup.lobjHtmlViewer;
				string lstrXml = Path.Combine("Demo", "BookMarks", "BookMarks.xml");
				AnswerBookMark("");					// an empty title adds nothing
				// Read returns an empty string while the file is locked, so the wait simply
				// retries until the saved file can be read.
				Wait(() => Read(lstrXml).Contains("Count=\"6\"") && lobjViewer.llblBmNo.Visible);
				AnswerBookMark("Intro");
				Wait(() => Read(lstrXml).Contains("<BookMark PageId=\"00001\">Intro</BookMark>"));
				Assert.True(lobjViewer.llblBmYes.Visible && !lobjViewer.llblBmNo.Visible);
				// The two labels sit on one spot and only their visibility is switched.
				Assert.Equal(lobjViewer.llblBmNo.Location, lobjViewer.llblBmYes.Location);
				AnswerBookMark("Start");			// the label now edits the title
				Wait(() => Read(lstrXml).Contains(">Start</BookMark>"));
				AnswerBookMark("");					// an empty title in edit mode removes it
				Wait(() => !Read(lstrXml).Contains("<BookMark "));
				Assert.True(lobjViewer.llblBmNo.Visible && !lobjViewer.llblBmYes.Visible);
			}
		}

		[Fact]
		public void MenuAndBookMarkListGoToTheBookmarkedPages()
		{
			// Bookmarks on pages 2 and 4, written without leading zeros; the list below shows the
			// page as 00004.
			using (TcMainWindow lobjMain = Open("<BookMark PageId=\"2\">Two</BookMark><BookMark PageId=\"4\">Four</BookMark>"))
			{
				MenuItem lobjNext = Item(lobjMain.Menu, "Next Bookmark"), lobjPrev = Item(lobjMain.Menu, "Previous Bookmark");
				lobjNext.PerformClick();
				Wait(() => TcHandlerProfile.Instance()._CurrentPage == 2);
				lobjNext.PerformClick();
				// Page 4 holds the last bookmark, so Next Bookmark turns disabled there.
				Wait(() => TcHandlerProfile.Instance()._CurrentPage == 4 && !lobjNext.Enabled);
				lobjPrev.PerformClick();
				Wait(() => TcHandlerProfile.Instance()._CurrentPage == 2);
				// Index 1 is the Book Marks list, whose entries read as padded page id, " : ",
				// title.
				Choose(ToolbarCombos(lobjMain)[1], "00004 : Four");
				Wait(() => TcHandlerProfile.Instance()._CurrentPage == 4);
			}
		}

		[Fact]
		public void ABookMarkPastTheLastPageEndsTheLoadWithAnErrorAndKeepsTheOthers()
		{
			// Page 99999 lies past Demo's last page; the load is expected to end with its error
			// while the bookmark on page 4 stays.
			using (TcMainWindow lobjMain = Open("<BookMark PageId=\"4\">Four</BookMark><BookMark PageId=\"99999\">Far</BookMark>"))
			{
				Wait(() => TcHandlerBookMarks.Instance().tcGetError() == "Error occured, while trying to read Book Mark informations");
				Assert.Equal("Four", TcHandlerBookMarks.Instance()[4]._Title);
			}
		}

		[Fact]
		public void SupplementPadFillsDefaultPageAndMovesThroughItsHistory()
		{
			using (TcMainWindow lobjMain = Open(null))
			{
				List<string> larMessages = AnswerMessages();
				uint lintFlags = 0;
				// The connection state picks the branch, so the test runs with or without a
				// network; offline, exactly one message box and no pad are expected.
				bool lbolOnline = TcMainWindow.InternetGetConnectedState(ref lintFlags, 0);
				Choose(ToolbarCombos(lobjMain)[0], "Further reading");
				if (!lbolOnline)
				{
					// offline: the program refuses web supplements and opens no pad
					Wait(() => larMessages.Count == 1);
					Assert.Null(Pane<TcSupplementPad>());
					return;
				}
				TcSupplementPad lobjPad = Pane<TcSupplementPad>();
				AxSHDocVw.AxWebBrowser lobjBrowser = All(lobjPad).OfType<AxSHDocVw.AxWebBrowser>().Single();
				// The body is read again on each poll, because every navigation replaces the
				// browser's document.
				Func<string> lfnBody = () => ((mshtml.IHTMLDocument2)lobjBrowser.Document).body.innerHTML;
				Wait(() => lfnBody().Contains("Book Extras") && lfnBody().Contains("Further reading") && lfnBody().Contains("extra.htm"));
				// Navigating to a local file adds a history entry that Back and Forward then walk.
				lobjPad.tcNavigate(Path.Combine(Environment.CurrentDirectory, "Demo", "Supplements", "extra.htm"));
				Wait(() => lfnBody().Contains("Extra supplement page."));
				Click(lobjPad, "lbtnBack");
				Wait(() => lfnBody().Contains("Book Extras"));
				Click(lobjPad, "lbtnForward");
				Wait(() => lfnBody().Contains("Extra supplement page."));
				Click(lobjPad, "lbtnHome");
				Wait(() => !lfnBody().Contains("Extra supplement page."));
				// Back after Home returns to the extra page, so Home adds a history entry instead
				// of clearing the history.
				Click(lobjPad, "lbtnBack");
				Wait(() => lfnBody().Contains("Extra supplement page."));
			}
		}

		[Fact]
		public void EachChapterOffersItsOwnSupplements()
		{
			using (TcMainWindow lobjMain = Open(null))
			{
				ComboBox lcmbSupplements = ToolbarCombos(lobjMain)[0];
				// Dropping the list down and up again makes the program refill it for the chapter
				// shown at that moment.
				Func<string> lfnOffered = () =>
				{
					lcmbSupplements.DroppedDown = true;
					lcmbSupplements.DroppedDown = false;
					return string.Join(",", lcmbSupplements.Items.Cast<object>());
				};
				Assert.Equal("Extra page,Further reading,Quiz", lfnOffered());	// ChapterNo="1" on page 1
				TcManagerNavigation.Instance().tcGotoPage(4);					// Chapter 2
				// _CurrentChapterNumber holds 1 for chapter 2, and Extra page, offered only for
				// chapter 1, is no longer listed.
				Wait(() => TcHandlerProfile.Instance()._CurrentChapterNumber == 1);
				Assert.Equal("Further reading,Quiz", lfnOffered());
			}
		}

		[Fact]
		public void ASupplementWithoutItemsKeepsTheNextOnesAndAnEmptyChapterGetsNoNode()
		{
			// The first Replace adds a direct supplement Notes with no items to the chapter; the
			// second adds an empty ChapterSupliment for chapter 2 ahead of the book supplements.
			using (TcMainWindow lobjMain = Open(null, x => x
				.Replace("<Heading>Chapter Extras</Heading>", "<Heading>Chapter Extras</Heading>\n    <Supliment Author=\"Tester\" IsDirect=\"true\">\n      <Title>Notes</Title>\n    </Supliment>")
				.Replace("<BookSupliment>", "<ChapterSupliment ChapterNo=\"2\">\n  </ChapterSupliment>\n  <BookSupliment>")))
			{
				ComboBox lcmbSupplements = ToolbarCombos(lobjMain)[0];
				lcmbSupplements.DroppedDown = true;
				lcmbSupplements.DroppedDown = false;
				Assert.Equal("Notes,Extra page,Further reading,Quiz", string.Join(",", lcmbSupplements.Items.Cast<object>()));
				TreeView ltrvTree = new TreeView();
				// The list is filled into a new TreeView, not into one in the window.
				TcHandlerSuplement.Instance().tcFillSuppList(ltrvTree);
				Assert.Equal(new[] { "Chapter 1 - Chapter Extras", "Book Supplement - Book Extras" }, ltrvTree.Nodes.Cast<TreeNode>().Select(n => n.Text));
			}
		}

		[Fact]
		public void ExamPaneScoresTheQuizAndItsHelpShowsThePage()
		{
			using (TcMainWindow lobjMain = Open(null))
			{
				List<string> larMessages = AnswerMessages();	// every "Are you sure?" is answered Yes
				Choose(ToolbarCombos(lobjMain)[0], "Quiz");
				TcExamPane lobjExam = Pane<TcExamPane>();
				Assert.NotNull(lobjExam);
				Assert.Null(Pane<TcSupplementPad>());			// the quiz alone: no pad, no "not Online" box
				Assert.Empty(larMessages);
				string[] larLines = File.ReadAllLines("ExamQs.txt");

				TreeView ltrvHelp = (TreeView)lobjExam.Controls.Find("ltrvHelpLink", true)[0];
				// The last help node is used; moving to page 5, outside the quiz's help pages,
				// lets the wait see the node text and the current page agree.
				TreeNode lobjPage = ltrvHelp.Nodes[ltrvHelp.Nodes.Count - 1];
				TcManagerNavigation.Instance().tcGotoPage(5);	// the quiz's help pages are 1 to 3
				Click(lobjExam, "lbtnHelp");
				// Clearing the selection first makes the assignment below a real change, even if
				// the node was already selected.
				ltrvHelp.SelectedNode = null;
				ltrvHelp.SelectedNode = lobjPage;
				Wait(() => lobjPage.Text == "Page " + TcHandlerProfile.Instance()._CurrentPage);

				RadioButton[] larFirst = Enumerable.Range(1, 4).Select(n => (RadioButton)lobjExam.Controls.Find("radioButton" + n, true)[0]).ToArray();
				// ExamQs.txt holds seven lines per question; lines q*7+1 to q*7+4 are the options
				// and line q*7+5 is the right option's number from 1 to 4. The shown question is
				// found by matching the four radio texts, so no question order is assumed.
				int lintFirst = Enumerable.Range(0, larLines.Length / 7).First(q => larFirst.Select(r => r.Text).SequenceEqual(larLines.Skip(q * 7 + 1).Take(4)));
				larFirst[int.Parse(larLines[lintFirst * 7 + 5]) - 1].Checked = true;	// the right answer is picked, then skipped
				// Twenty questions in all with this first one skipped, so the score expected below
				// is 19 correct.
				Click(lobjExam, "lbtnSkip");		// the first question is skipped
				Click(lobjExam, "lbtnNext");
				for (int i = 2; i <= 20; i++)
				{
					RadioButton[] larRadios = Enumerable.Range(1, 4).Select(n => (RadioButton)lobjExam.Controls.Find("radioButton" + n, true)[0]).ToArray();
					int lintQ = Enumerable.Range(0, larLines.Length / 7).First(q => larRadios.Select(r => r.Text).SequenceEqual(larLines.Skip(q * 7 + 1).Take(4)));
					larRadios[int.Parse(larLines[lintQ * 7 + 5]) - 1].Checked = true;
					Click(lobjExam, "lbtnConfirm");
				}
				// Results are AnsItem controls; the one whose question label starts with Total
				// carries the score.
				Control llblTotal = All(lobjExam).OfType<AnsItem>()
					.Select(a => a.Controls.Find("llblQuestion", true)[0]).First(l => l.Text.StartsWith("Total"));
				Assert.Contains("Correct Answers: 19", llblTotal.Text);
			}
		}

		[Fact]
		public void AShortQuestionFileRunsToItsLastQuestion()
		{
			using (TcMainWindow lobjMain = Open(null))
			{
				AnswerMessages();
				// 21 lines are three seven-line blocks, so the pane reports 3 questions.
				File.WriteAllLines("ExamQs.txt", File.ReadAllLines("ExamQs.txt").Take(21));	// three questions
				Choose(ToolbarCombos(lobjMain)[0], "Quiz");
				TcExamPane lobjExam = Pane<TcExamPane>();
				Assert.Equal("3", lobjExam.Controls.Find("llblTotQnum", true)[0].Text);
				for (int i = 1; i <= 3; i++)
				{
					((RadioButton)lobjExam.Controls.Find("radioButton1", true)[0]).Checked = true;
					Click(lobjExam, "lbtnConfirm");
				}
				string[] larItems = All(lobjExam).OfType<AnsItem>().Select(a => a.Controls.Find("llblQuestion", true)[0].Text).ToArray();
				Assert.Equal(4, larItems.Length);		// the totals line and the three questions
				Assert.Contains(larItems, t => t.StartsWith("Total Number of Questions: 3 "));
			}
		}

		/// <summary>Lays the working folder (with the given bookmarks), opens Demo in a new main window and
		/// waits for the bookmark and supplement loaders; tfnSupplements edits the Supplements.xml first.</summary>
		static TcMainWindow Open(string tstrBookMarks, Func<string, string> tfnSupplements = null)
		{
			// The folder is laid first, so the file edits below change the fresh copies before the
			// profile opens.
			TestFolder.Lay();
			string lstrSupplements = Path.Combine("Demo", "Supplements", "Supplements.xml");
			if (tfnSupplements != null)
				File.WriteAllText(lstrSupplements, tfnSupplements(File.ReadAllText(lstrSupplements)));
			if (tstrBookMarks != null)
				File.WriteAllText(Path.Combine("Demo", "BookMarks", "BookMarks.xml"),
					"<ExtraMarkups CompatibleProfileName=\"Demo\"><BookMarks Count=\"6\">" + tstrBookMarks + "</BookMarks></ExtraMarkups>");
			TcHandlerSuplement.Instance().InitMe();
			TcMainWindow lobjMain = new TcMainWindow();
			lobjMain.Show();
			TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
			// The indexer throws NullReferenceException until the supplement table exists, which
			// counts as not ready; two or more entries at index 0 mean loaded.
			Wait(() => { try { return TcHandlerSuplement.Instance()[0].Length >= 2; } catch (NullReferenceException) { return false; } });
			if (tstrBookMarks != null)
				Wait(() => TcHandlerBookMarks.Instance()[4] != null);
			// Disposing the main window also disposes every timer and every other open form, so no
			// dialog or pane carries into the next test.
			lobjMain.Disposed += (s, e) =>
			{
				larTimers.ForEach(t => t.Dispose());
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			};
			return lobjMain;
		}

		/// <summary>Uses the viewer's bookmark label; the dialog it opens gets the title and OK.</summary>
		static void AnswerBookMark(string tstrTitle)
		{
			// The handler is set before the call below, because the dialog appears while that call
			// runs.
			WhenShown(f => f is TcBookMarkDlg, f =>
			{
				f.Controls["ltxtTitle"].Text = tstrTitle;
				((Button)f.Controls["lbtnOK"]).PerformClick();
			});
			TcHandlerMarkup.lobjHtmlViewer.tcBookMarkCurrentPage();
		}

		/// <summary>Answers every message box Yes (OK) from now on and keeps their count.</summary>
		static List<string> AnswerMessages()
		{
			List<string> larSeen = new List<string>();
			System.Windows.Forms.Timer lobjTimer = new System.Windows.Forms.Timer { Interval = 50 };
			larTimers.Add(lobjTimer);
			lobjTimer.Tick += (s, e) =>
			{
				// Boxes are found by their runtime type name; setting DialogResult closes the
				// shown box with Yes, and every box seen is recorded.
				Form lobjBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (lobjBox == null) return;
				larSeen.Add(lobjBox.Text);
				lobjBox.DialogResult = DialogResult.Yes;
			};
			lobjTimer.Start();
			return larSeen;
		}

		/// <summary>Opens the toolbar list (which fills it) and picks an entry.</summary>
		static void Choose(ComboBox tcmbList, string tstrText)
		{
			tcmbList.DroppedDown = true;
			tcmbList.DroppedDown = false;
			// IndexOf gives -1 for a missing entry, which clears the selection instead of
			// throwing; DoEvents lets the program handle the change.
			tcmbList.SelectedIndex = tcmbList.Items.Cast<object>().Select(o => o.ToString()).ToList().IndexOf(tstrText);
			Application.DoEvents();
		}

		/// <summary>The standard toolbar's lists: Supplements, then Book Marks.</summary>
		static ComboBox[] ToolbarCombos(Form tobjMain)
		{
			// The standard toolbar is told apart as the toolbar with exactly two combo boxes.
			return All(tobjMain).OfType<DotNetWidgets.DotNetToolbar>()
				.Select(t => t.Controls.OfType<ComboBox>().ToArray()).First(c => c.Length == 2);
		}

		static T Pane<T>() where T : Control
		{
			Wait(() => true);
			// Only direct children of open TcSharedForm windows are searched; the result is null
			// when none holds a T.
			return Application.OpenForms.OfType<TcSharedForm>().SelectMany(f => f.Controls.OfType<T>()).FirstOrDefault();
		}

		static IEnumerable<Control> All(Control tobjRoot)
		{
			// Depth-first, each control before its children, the root itself left out.
			return tobjRoot.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		static string Read(string tstrPath)
		{
			// Shared for writing, so that the program's saving thread is never refused the file.
			try { using (StreamReader r = new StreamReader(new FileStream(tstrPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) return r.ReadToEnd(); }
			catch (IOException) { return ""; }
		}
	}
}
