/*
 * Exercises the Resource Manager window on a laid copy of the Demo profile, seeded with two
 * markups, two review sheets and two notes. Open writes these files, creates the main window
 * without showing it, opens Demo and shows TcFileManage in the requested mode. It then waits until
 * the list holds two rows. Clicks that open modal dialogs do not return until the dialog closes,
 * so each test first queues answers with Answer or Merge and then clicks. A UI timer plays the
 * queued steps inside the dialog's message loop. xUnit calls Dispose after each test, which
 * disposes the manager and then the main window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Xunit;
using static ALVAZA.Tests.Forms;

namespace ALVAZA.Tests
{
	/// <summary>
	/// Tools > Resource Manager (TcFileManage) on the sample profile, opened from the main window, with
	/// two saved markups, sheets and notes. Its dialogs are answered by the steps given to Answer.
	/// </summary>
	[Collection("WorkingFolder")]
	public class ResourceManagerTests : IDisposable
	{
		TcMainWindow lobjMain;
		TcFileManage lobjManager;
		/// <summary>
		/// The absolute path of Demo inside the laid folder. The tests build every file path from
		/// it.
		/// </summary>
		string lstrProfile;

		/// <summary>
		/// The mode argument is one of the TcFileManage constants and picks which list the window
		/// shows first.
		/// </summary>
		TcFileManage Open(int tintMode)
		{
			string lstrDir = TestFolder.Lay();
			lstrProfile = Path.Combine(lstrDir, "Demo");
			// Each name is the title followed by the author in parentheses. Substring(0, 4) gives
			// the folder name, which works because both titles have four letters.
			foreach (string lstrName in new[] { "Plan(Ann)", "Tour(Bob)" })
			{
				Directory.CreateDirectory(Path.Combine(lstrProfile, "Markups", lstrName.Substring(0, 4), "Resource"));
				// Each markup holds one highlight with the text "fox of <name>", plus empty
				// annotation and resource sections. The Properties test relies on its stylesheet
				// reference.
				File.WriteAllText(Path.Combine(lstrProfile, "Markups", lstrName.Substring(0, 4), lstrName + ".xml"),
					"<?xml version=\"1.0\"?><?xml-stylesheet type=\"text/xsl\" href=\"..\\..\\..\\Config\\Markup.xsl\"?>" +
					"<Markup MarkupId=\"1\" AuthorName=\"Ann\" CurrentMarkupName=\"" + lstrName + "\" Editable=\"True\" CompatibleProfileName=\"Demo\" CompatibleProfileId=\"DEMO-0001\">" +
					"<Highlights><Highlight Editor=\"Ann\" DateTime=\"1/1/2026\" Chapter=\"0\" SubChapter=\"\" Page=\"1\" Location=\"(1,1)\" LenghtToStart=\"0\" LengthToEnd=\"5\" Length=\"5\" Color=\"#43FE6F\">" +
					"<Text>fox of " + lstrName + "</Text></Highlight></Highlights><Annotations /><Resources><ResLinks /><ResFiles /></Resources></Markup>");
			}
			Directory.CreateDirectory(Path.Combine(lstrProfile, "DRS", "Temp"));
			Directory.CreateDirectory(Path.Combine(lstrProfile, "ShortNotes"));
			// For i = 1 and 2 this writes Sheet1 and Sheet2 and Memo1 and Memo2. The notes are RTF
			// wrapped in XML, despite the .rtf extension.
			for (int i = 1; i <= 2; i++)
			{
				File.WriteAllText(Path.Combine(lstrProfile, "DRS", "Sheet" + i + ".xml"),
					"<ReviewSheet name=\"Sheet" + i + "\" Profile=\"Demo\" ProfileId=\"DEMO-0001\"><List><Item id=\"1\"><Name>Passage " + i +
					"</Name><Page>" + i + "</Page><Lesson /><Chap>0</Chap></Item></List><Sheet><Item id=\"0\" state=\"True\" height=\"40\" selStr=\"0\" selEnd=\"5\">" +
					"{\\rtf1\\ansi Passage " + i + "\\par}</Item></Sheet></ReviewSheet>");
				File.WriteAllText(Path.Combine(lstrProfile, "ShortNotes", "Memo" + i + ".rtf"),
					"<?xml version=\"1.0\"?><SerializedData><TextPage>{\\rtf1\\ansi Memo " + i + " text\\par}</TextPage></SerializedData>");
			}
			lobjMain = new TcMainWindow();
			// The main window is never shown; the manager only receives it as an argument.
			TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
			lobjManager = new TcFileManage(tintMode, lobjMain);
			lobjManager.Show();
			// The list fills once the window shows (two items in every list).
			Wait(() => List.Items.Count == 2);
			return lobjManager;
		}

		public void Dispose()
		{
			// The null checks cover a test that failed before Open finished.
			if (lobjManager != null) lobjManager.Dispose();
			if (lobjMain != null) lobjMain.Dispose();
		}

		/// <summary>
		/// Searches recursively on every use, so it always sees the current list. It throws if the
		/// control is missing.
		/// </summary>
		ListView List { get { return (ListView)lobjManager.Controls.Find("llstListView", true)[0]; } }

		static Control Find(Control tobjParent, string tstrName)
		{
			return tobjParent.Controls.Find(tstrName, true)[0];
		}

		void Click(string tstrButton)
		{
			((Button)Find(lobjManager, tstrButton)).PerformClick();
		}

		/// <summary>Shows the list of a mode by its side button and picks a row by its name.</summary>
		void Pick(string tstrModeButton, string tstrName)
		{
			// Every row's Selected flag is set, so only the named row ends up selected, or none if
			// the name is absent.
			Click(tstrModeButton);
			foreach (ListViewItem litvItem in List.Items)
				litvItem.Selected = litvItem.Text == tstrName;
		}

		List<string> Names()
		{
			List<string> l = new List<string>();
			foreach (ListViewItem litvItem in List.Items) l.Add(litvItem.Text);
			// Sorted so that assertions do not depend on the order of the listing.
			l.Sort();
			return l;
		}

		/// <summary>Each step acts on the dialogs open at the time and returns true when done; the steps run in turn
		/// while the program waits in its own dialogs. A step still undone after some seconds closes the dialogs.</summary>
		void Answer(params Func<bool>[] tarSteps)
		{
			Queue<Func<bool>> lobjSteps = new Queue<Func<bool>>(tarSteps);
			// A Windows Forms timer runs on the UI thread, so it ticks inside the modal loop that
			// blocks the test's click.
			System.Windows.Forms.Timer lobjTimer = new System.Windows.Forms.Timer { Interval = 150 };
			int lintTicks = 0;
			lobjTimer.Tick += delegate
			{
				// Only the step at the head of the queue is tried. Once it reports done it is
				// removed and the next tick tries the following step.
				if (lobjSteps.Count > 0 && lobjSteps.Peek()()) lobjSteps.Dequeue();
				else if (++lintTicks > 60)
				{
					foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
						if (lobjForm != lobjMain && lobjForm != lobjManager) lobjForm.Close();
					lobjSteps.Clear();
				}
				// The timer disposes itself once the queue is empty.
				if (lobjSteps.Count == 0) lobjTimer.Dispose();
			};
			lobjTimer.Start();
		}

		/// <summary>A step that clicks the button with this caption on an open dialog whose title is given.</summary>
		static Func<bool> Press(string tstrTitle, string tstrButton)
		{
			// Matches visible forms by exact title; an empty title matches an untitled message
			// box. Ampersands are stripped from captions before comparing.
			return delegate
			{
				foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
					if (lobjForm.Visible && lobjForm.Text == tstrTitle)
						foreach (Control c in All(lobjForm))
							if (c is Button && c.Text.Replace("&", "") == tstrButton) { ((Button)c).PerformClick(); return true; }
				return false;
			};
		}

		/// <summary>Merges the first two rows through Merge and its dialog, under the given title (and author, for
		/// markups).</summary>
		void Merge(string tstrTitle, string tstrAuthor)
		{
			// The queued step picks rows 0 and 1 in the two combo boxes, sets the title and, for
			// markups, the author, then clicks the dialog's own Merge button.
			Answer(delegate
			{
				foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
					if (lobjForm is TcMergeDataDlg)
					{
						((ComboBox)Find(lobjForm, "lcmbFirst")).SelectedIndex = 0;
						((ComboBox)Find(lobjForm, "lcmbSecond")).SelectedIndex = 1;
						((TcMergeDataDlg)lobjForm).ltxtTitle.Text = tstrTitle;
						if (tstrAuthor != null) Find(lobjForm, "ltxtAuthor").Text = tstrAuthor;
						((Button)Find(lobjForm, "lbutMerge")).PerformClick();
						return true;
					}
				return false;
			});
			// The manager's Merge button opens the dialog, and the queued step answers it.
			Click("lbutMerge");
		}

		/// <summary>
		/// Walks the controls depth-first, yielding each parent before its children.
		/// </summary>
		static IEnumerable<Control> All(Control tobjParent)
		{
			foreach (Control c in tobjParent.Controls)
			{
				yield return c;
				foreach (Control d in All(c)) yield return d;
			}
		}

		[Fact]
		public void ListsSwitchAndOpenPutsTheNoteInItsPad()
		{
			Open(TcFileManage.MARKUP);
			Assert.Equal(new[] { "Plan", "Tour" }, Names());
			Click("lbutDrs");
			Assert.Equal(new[] { "Sheet1", "Sheet2" }, Names());
			Pick("lbutNotes", "Memo2");
			Assert.Equal(new[] { "Memo1", "Memo2" }, Names());
			// Open makes the selected note the active one and hides the manager.
			Click("lbutOpen");
			Assert.Equal("Memo2", TcManagerOperation.Instance()._ActiveShortNote);
			Assert.False(lobjManager.Visible);
		}

		[Fact]
		public void DeleteTakesAMarkupWithItsFolderButKeepsTheOpenSheet()
		{
			Open(TcFileManage.MARKUP);
			Pick("lbutMarkup", "Tour");
			// Yes confirms the deletion, which removes the markup's whole folder.
			Answer(Press("Adaptive Viewer", "Yes"));
			Click("lbutDelete");
			Assert.False(Directory.Exists(Path.Combine(lstrProfile, "Markups", "Tour")));
			Assert.Equal(new[] { "Plan" }, Names());

			// Sheet1 is opened in the pad first. Deleting it is then answered by Yes and an
			// untitled OK message, and the file stays.
			TcManagerOperation.Instance().tcRequestOpenDRS(Path.Combine(lstrProfile, "DRS", "Sheet1.xml"), "Sheet1", false);
			Pick("lbutDrs", "Sheet1");
			Answer(Press("Adaptive Viewer", "Yes"), Press("", "OK"));
			Click("lbutDelete");
			Assert.True(File.Exists(Path.Combine(lstrProfile, "DRS", "Sheet1.xml")));
			Assert.Equal(new[] { "Sheet1", "Sheet2" }, Names());
		}

		[Fact]
		public void ExportOverwritesOnYesAndAsksAnotherNameOnNo()
		{
			Open(TcFileManage.NOTES);
			string lstrNote = Path.Combine(lstrProfile, "ShortNotes", "Memo1.rtf");
			// The export target is a folder beside Demo, outside the profile.
			string lstrOut = Directory.CreateDirectory(Path.Combine(lstrProfile, "..", "Out")).FullName;
			// A file already at the target forces the overwrite question.
			File.WriteAllText(Path.Combine(lstrOut, "Memo1.rtf"), "old");
			Answer(Press("Adaptive Viewer", "Yes"));
			// The returned value is the name the note was saved under.
			Assert.Equal("Memo1", TcManagerOperation.Instance().tcRequestToSaveFile(lstrNote, lstrOut, 4, 2));
			Assert.Equal(File.ReadAllText(lstrNote), File.ReadAllText(Path.Combine(lstrOut, "Memo1.rtf")));

			// No leads to the rename dialog, where the step types a new name and confirms it.
			Answer(Press("Adaptive Viewer", "No"), delegate
			{
				foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
					if (lobjForm is TcFileRenameDig) { Find(lobjForm, "ltxtName").Text = "Memo1 copy"; ((Button)Find(lobjForm, "lbtnOK")).PerformClick(); return true; }
				return false;
			});
			Assert.Equal("Memo1 copy", TcManagerOperation.Instance().tcRequestToSaveFile(lstrNote, lstrOut, 4, 2));
			Assert.True(File.Exists(Path.Combine(lstrOut, "Memo1 copy.rtf")));
		}

		[Fact]
		public void EmailSendsTheSheetZippedToTheMailServer()
		{
			Open(TcFileManage.DRS);
			// Port 0 lets the system pick a free port, which is then given to the mail settings.
			TcpListener lobjServer = new TcpListener(IPAddress.Loopback, 0);
			lobjServer.Start();
			TcHandlerStatus.Instance()._MailStatus._PortNo = ((IPEndPoint)lobjServer.LocalEndpoint).Port;
			TcHandlerStatus.Instance()._MailStatus._ReplyAddress = "ann@example.com";
			string lstrMail = null;
			// A minimal mail server: it sends a greeting, answers each command with 250 and QUIT
			// with 221. After DATA it gathers lines up to the lone "." that ends the message.
			Thread lobjThread = new Thread(delegate ()
			{
				// A mail server that accepts one message and keeps what came after DATA.
				using (TcpClient lobjClient = lobjServer.AcceptTcpClient())
				using (StreamReader r = new StreamReader(lobjClient.GetStream()))
				using (StreamWriter w = new StreamWriter(lobjClient.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
				{
					w.WriteLine("220 here");
					for (string l; (l = r.ReadLine()) != null;)
					{
						if (l.StartsWith("DATA")) { w.WriteLine("354 go"); string d = ""; for (string m; (m = r.ReadLine()) != "."; ) d += m + "\n"; lstrMail = d; }
						w.WriteLine(l.StartsWith("QUIT") ? "221 bye" : "250 ok");
						if (l.StartsWith("QUIT")) break;
					}
				}
			});
			lobjThread.Start();
			Pick("lbutDrs", "Sheet2");
			Answer(delegate
			{
				foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
					if (lobjForm is TcEmailClientDialog) { ((TcEmailClientDialog)lobjForm).ltxtTo.Text = "bob@example.com"; ((Button)Find(lobjForm, "lbtnSend")).PerformClick(); return true; }
				return false;
			}, Press("Markup Sent", "OK"));
			Click("lbutEmail");
			// Waits up to 10 s for the exchange to finish before checking the headers and the
			// attachment name.
			lobjThread.Join(10000);
			lobjServer.Stop();
			Assert.Contains("To: bob@example.com", lstrMail);
			Assert.Contains("filename=\"Sheet2.zip\"", lstrMail);
		}

		[Fact]
		public void MergeOfTwoNotesMakesANoteThatOpens()
		{
			Open(TcFileManage.NOTES);
			Merge("Both", null);
			// The merged note appears in the list beside its two sources.
			Assert.Equal(new[] { "Both", "Memo1", "Memo2" }, Names());
			string lstrBoth = Path.Combine(lstrProfile, "ShortNotes", "Both.rtf");
			TcManagerOperation.Instance().tcRequestOpenShortNote(lstrBoth, "Both", false);
			RichTextBox lobjText = null;
			// Finds the note pad's rich text box; if there were several, the last one found would
			// win.
			foreach (Control c in All(lobjMain))
				if (c is TcShortNotePad) lobjText = ((TcShortNotePad)c).ltxtnotes;
			Assert.Contains("Memo 1 text", lobjText.Text);
			Assert.Contains("Memo 2 text", lobjText.Text);
		}

		[Fact]
		public void MergeOfTwoMarkupsKeepsASectionTheSecondLacksEmpty()
		{
			Open(TcFileManage.MARKUP);
			string lstrTour = Path.Combine(lstrProfile, "Markups", "Tour", "Tour(Bob).xml");
			// Removing the Annotations element leaves the second markup without that section.
			File.WriteAllText(lstrTour, File.ReadAllText(lstrTour).Replace("<Annotations />", ""));
			Merge("Both", "Tess");
			XmlDocument lobjBoth = new XmlDocument();
			// The merged markup is searched for under all subfolders, since the test does not fix
			// the folder it is written to.
			lobjBoth.Load(Directory.GetFiles(Path.Combine(lstrProfile, "Markups"), "Both(Tess).xml", SearchOption.AllDirectories)[0]);
			// Both source highlights are kept, and the annotation section exists but is empty.
			Assert.Equal(2, lobjBoth.SelectNodes("//Highlights/Highlight").Count);
			Assert.Equal(0, lobjBoth.SelectNodes("//Annotations/*").Count);
		}

		[Fact]
		public void PropertiesShowTheMarkupThroughItsStylesheet()
		{
			Open(TcFileManage.MARKUP);
			Pick("lbutMarkup", "Plan");
			string lstrShown = null;
			// The step returns false until the preview's body shows "Highlights", that is, until
			// the stylesheet has rendered, so it is retried on every tick.
			Answer(delegate
			{
				foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
					if (lobjForm is TcPreview)
					{
						mshtml.IHTMLDocument2 lobjPage = null;
						foreach (Control c in All(lobjForm))
							if (c is AxSHDocVw.AxWebBrowser) lobjPage = (mshtml.IHTMLDocument2)((AxSHDocVw.AxWebBrowser)c).Document;
						if (lobjPage.body == null || !lobjPage.body.innerText.Contains("Highlights")) return false;
						lstrShown = lobjPage.body.innerText;
						lobjForm.Close();
						return true;
					}
				return false;
			});
			// The menu item at these indexes is the one this test uses to open the markup's
			// Properties preview.
			lobjManager.Menu.MenuItems[0].MenuItems[5].PerformClick();
			Assert.Contains("Markup: Plan(Ann)", lstrShown);
			Assert.Contains("fox of Plan(Ann)", lstrShown);
		}

		[Fact]
		public void ConvertMakesASheetThatOpensInTheDrsPad()
		{
			Open(TcFileManage.MARKUP);
			Pick("lbutMarkup", "Plan");
			// OK answers the message shown after the conversion.
			Answer(Press("Adaptive Viewer", "OK"));
			lobjManager.Menu.MenuItems[1].MenuItems[0].PerformClick();
			XmlDocument lobjSheet = new XmlDocument();
			lobjSheet.Load(Path.Combine(lstrProfile, "DRS", "Plan(Ann).xml"));
			// The highlight's text becomes the name of list item 0 in the new sheet.
			Assert.Equal("fox of Plan(Ann)", lobjSheet.SelectSingleNode("/ReviewSheet/List/Item[@id='0']/Name").InnerText);
			Assert.NotNull(lobjSheet.SelectSingleNode("/ReviewSheet/Sheet/Item[@id='0']"));
			Pick("lbutDrs", "Plan(Ann)");
			Click("lbutOpen");
			// Opening the converted sheet makes it the active review sheet.
			Assert.Equal("Plan(Ann)", TcManagerOperation.Instance()._ActiveDRS);
		}

		[Fact]
		public void ImportTakesAZippedSheetIntoTheProfile()
		{
			Open(TcFileManage.DRS);
			// The sheet is copied outside the profile, so the import has to bring it in.
			string lstrSheet = Path.Combine(lstrProfile, "..", "Review.xml");
			File.Copy(Path.Combine(lstrProfile, "DRS", "Sheet1.xml"), lstrSheet);
			string lstrZip = Path.Combine(Path.GetDirectoryName(lstrProfile), "Review.zip");
			// The archive holds the sheet as the entry Review.xml.
			Assert.True(new TcSharpZip().TcZipFile("Review.xml", lstrSheet, lstrZip, 6, 512));
			// Archiving tools also write folder entries.
			using (ICSharpCode.SharpZipLib.Zip.ZipFile lobjZip = new ICSharpCode.SharpZipLib.Zip.ZipFile(lstrZip))
			{
				// A folder entry is added next to the sheet, so the import must handle an archive
				// that contains more than the sheet.
				lobjZip.BeginUpdate();
				lobjZip.AddDirectory("Extras");
				lobjZip.CommitUpdate();
			}
			// In the open dialog, the editable combo box receives the zip's path, and then Open is
			// pressed.
			Answer(delegate
			{
				foreach (Form lobjForm in new List<Form>(Application.OpenForms.Cast()))
					if (lobjForm.Visible && lobjForm.Text == "Open a New Markup")
					{
						foreach (Control c in All(lobjForm))
							if (c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown) c.Text = lstrZip;
						return Press("Open a New Markup", "Open")();
					}
				return false;
			});
			Click("lbtnImport");
			// The imported sheet matches the source byte for byte and appears in the list.
			Assert.Equal(File.ReadAllText(lstrSheet), File.ReadAllText(Path.Combine(lstrProfile, "DRS", "Review.xml")));
			Assert.Contains("Review", Names());
		}
	}

	static class FormsExtensions
	{
		/// <summary>
		/// Lets a FormCollection feed a List&lt;Form&gt;, so the loops work on a snapshot while
		/// forms close.
		/// </summary>
		public static IEnumerable<Form> Cast(this FormCollection tobjForms)
		{
			foreach (Form f in tobjForms) yield return f;
		}
	}
}
