/*
 * Drives the real main window through profile jobs (listing and sorting, opening, closing,
 * importing, exporting, deleting, properties, help tips and restoring the last visit on a restart)
 * and checks the window, the list and the files on disk. Each test lays the working folder with
 * TestFolder.Lay, may edit the Config files or the Demo profile, then builds a fresh window with
 * Start. Threaded work is awaited with Wait. Modal message boxes and dialogs are handled by timers
 * from Answer and WhenShown, which act while a menu click or button click is still blocking the
 * test. All those timers, and every open form, are disposed when the main window is disposed at
 * the end of each using block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static ALVAZA.Tests.Forms;

namespace ALVAZA.Tests
{
	/// <summary>Profile jobs driven in the main window on the sample profile Demo.</summary>
	[Collection("WorkingFolder")]
	public class ProfileJobsTests
	{
		/// <summary>
		/// Each timer created by Answer or WhenShown is kept here so the window's Disposed handler
		/// can dispose it; otherwise a timer could keep ticking into the forms of the next test.
		/// </summary>
		readonly List<System.Windows.Forms.Timer> larTimers = new List<System.Windows.Forms.Timer>();

		[Fact]
		public void ManagerListsTheProfilesAndSortsOnAColumnClick()
		{
			TestFolder.Lay();
			// Alpha gets its own last-access value and Demo the default one, so sorting on that
			// column reverses the name order checked below.
			WriteList("Demo", "Alpha@12/31/2026");
			using (TcMainWindow lobjMain = Start())
			{
				ListView llstProfiles = Rows(lobjMain, 2);
				// The Demo row shows the name, the author written by WriteList, the default
				// last-access value and "OFFline" for an entry whose Online is False.
				Assert.Equal(new[] { "Demo", "Tester", "12/13/2026", "OFFline" }, llstProfiles.Items.Cast<ListViewItem>().Single(i => i.Text == "Demo").SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
				Assert.Equal(new[] { "Alpha", "Demo" }, llstProfiles.Items.Cast<ListViewItem>().Select(i => i.Text));
				// OnColumnClick is protected, so it is invoked through reflection to raise
				// ColumnClick as a header click would; column 2 is the last-access column.
				typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(llstProfiles, new object[] { new ColumnClickEventArgs(2) });
				Assert.Equal(new[] { "Demo", "Alpha" }, llstProfiles.Items.Cast<ListViewItem>().Select(i => i.Text));
			}
		}

		[Fact]
		public void OpenShowsPageOneWithContentsStatusBarAndTitle()
		{
			TestFolder.Lay();
			using (TcMainWindow lobjMain = Start())
			{
				Select(Rows(lobjMain, 1), "Demo");
				Click(Manager(lobjMain), "lbtnOpen");
				// The page is rendered after the click returns, so the test polls the viewer body
				// until "Page 1" appears.
				Wait(() => Body(lobjMain).Contains("Page 1"));
				Assert.Equal(1, TcHandlerProfile.Instance()._CurrentPage);
				Assert.Equal(new[] { "Chapter 1", "Chapter 2" }, ((TreeView)lobjMain.Controls.Find("ltrvTOC", true)[0]).Nodes.Cast<TreeNode>().Select(n => n.Text));
				StatusBar lobjStatus = (StatusBar)lobjMain.Controls.Find("statusBarMain", true)[0];
				Assert.Equal(new[] { "SCO-0", "Chapter 1 : " }, new[] { lobjStatus.Panels[0].Text, lobjStatus.Panels[1].Text });
				Assert.Equal("Adaptive Viewer - Demo-Demo Publishing [Offline]", lobjMain.Text);
				Assert.False(Manager(lobjMain).Visible);
			}
		}

		[Fact]
		public void CloseIsRefusedWhileANoteIsOpenThenReturnsToTheManager()
		{
			TestFolder.Lay();
			using (TcMainWindow lobjMain = Start())
			{
				// Answer must be armed before the menu clicks, because each click shows a modal
				// box and only returns once the timer has answered it.
				List<string> larMessages = Answer();
				// Opens Demo straight through the operation manager, so no list row has to be
				// selected first.
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				Item(lobjMain.Menu, "New Note").PerformClick();
				Item(lobjMain.Menu, "&Close Profile").PerformClick();
				Assert.Contains("You have the Short note Pad Open", larMessages.Last());
				// The refused close leaves the profile active.
				Assert.True(TcManagerOperation._StatusActive);
				TcManagerOperation.Instance().tcInformShortNoteOpen(false);	// the pad's Close
				Item(lobjMain.Menu, "&Close Profile").PerformClick();
				// The second close asks a Yes/No question, which Answer answers Yes, so the
				// profile really closes.
				Assert.Contains("This will Close the active E-Bag", larMessages.Last());
				Assert.False(TcManagerOperation._StatusActive);
				Assert.True(Manager(lobjMain).Visible);
				Assert.Equal("Adaptive Viewer V - 1.0.1", lobjMain.Text);
			}
		}

		[Fact]
		public void ImportInstallsAnArchiveAndRefusesANameThatExists()
		{
			TestFolder.Lay();
			// The archive is packed from Demo and then the Demo folder is deleted, so the import
			// has a free name and the list starts with Alpha alone.
			string lstrArchive = Archive("Demo");
			Directory.Delete("Demo", true);
			WriteList("Alpha");
			using (TcMainWindow lobjMain = Start())
			{
				List<string> larMessages = Answer();
				Rows(lobjMain, 1);		// the list is filled
				// PickFile arms its timer before the menu click, because the file dialog blocks
				// the click until Open is pressed.
				PickFile(lstrArchive);
				Item(lobjMain.Menu, "&Import Profile ...").PerformClick();
				// Import also creates the DRS\Temp and Markups folders besides unpacking the Abxml
				// content.
				Assert.True(Directory.Exists(Path.Combine("Demo", "DRS", "Temp")) && Directory.Exists(Path.Combine("Demo", "Markups")));
				Assert.True(File.Exists(Path.Combine("Demo", "Abxml", "imsmanifest.xml")));
				Assert.Equal(new[] { "Alpha", "Demo" }, Rows(lobjMain, 2).Items.Cast<ListViewItem>().Select(i => i.Text));
				// The list file is saved on a thread, so its new entry is polled for.
				Wait(() => ListFile().Contains("<Name>Demo</Name>"));
				Assert.False(TcManagerOperation._StatusActive);
				// Importing the same archive again must be refused now that a Demo folder exists,
				// and the row count stays at two.
				PickFile(lstrArchive);
				Item(lobjMain.Menu, "&Import Profile ...").PerformClick();
				Assert.Contains("already exist", larMessages.Last());
				Assert.Equal(2, Rows(lobjMain, 2).Items.Count);
			}
		}

		[Fact]
		public void ImportAndOpenInstallsTheArchiveAndOpensIt()
		{
			TestFolder.Lay();
			// Archive packs a renamed copy, so the Demo2 folder can only reappear through the
			// import.
			string lstrArchive = Archive("Demo2");
			using (TcMainWindow lobjMain = Start())
			{
				Answer();
				PickFile(lstrArchive);
				Item(lobjMain.Menu, "Import and Open Profile ...").PerformClick();
				Wait(() => Body(lobjMain).Contains("Page 1"));
				Assert.Equal("Adaptive Viewer - Demo2-Demo Publishing [Offline]", lobjMain.Text);
				Assert.Equal(new[] { "Demo", "Demo2" }, Rows(lobjMain, 2).Items.Cast<ListViewItem>().Select(i => i.Text));
				Wait(() => ListFile().Contains("<Name>Demo2</Name>"));
			}
		}

		[Fact]
		public void ImportAndOpenWhileANoteKeepsTheProfileOpenImportsNothing()
		{
			TestFolder.Lay();
			string lstrArchive = Archive("Demo2");
			using (TcMainWindow lobjMain = Start())
			{
				List<string> larMessages = Answer();
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				Item(lobjMain.Menu, "New Note").PerformClick();
				PickFile(lstrArchive);
				Item(lobjMain.Menu, "Import and Open Profile ...").PerformClick();
				Assert.Contains("You have the Short note Pad Open", larMessages.Last());
				Assert.Equal("Demo", TcHandlerProfile.Instance()._ProfileName);
				// The short-note folder still points into Demo, showing nothing was switched.
				Assert.Equal(@".\Demo\ShortNotes\", TcHandlerProfile.Instance()._DirPathShortNotes);
				Assert.False(Directory.Exists("Demo2"));
				// The direct call must be refused like the menu path while the note is open.
				TcManagerOperation.Instance().tcRequestToImportAndOpenFromProfile(new FileInfo(lstrArchive));	// as after a server download
				Assert.Equal("Demo", TcHandlerProfile.Instance()._ProfileName);
				Assert.False(Directory.Exists("Demo2"));
				Assert.Equal(new[] { "Demo" }, Rows(lobjMain, 1).Items.Cast<ListViewItem>().Select(i => i.Text));
			}
		}

		[Fact]
		public void ExportWritesTheArchiveToTheDesktopButNotForTheOpenProfile()
		{
			TestFolder.Lay();
			string lstrDesktop = Directory.CreateDirectory(Path.Combine(Environment.CurrentDirectory, "Desktop")).FullName;
			string lstrOld = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", lstrDesktop);	// Mono's Desktop folder
			try
			{
				using (TcMainWindow lobjMain = Start())
				{
					List<string> larMessages = Answer();
					string lstrArchive = Path.Combine(lstrDesktop, "Demo.tpl");
					Select(Rows(lobjMain, 1), "Demo");
					Click(Manager(lobjMain), "lbtnExport");
					// Entry names are trimmed of a leading slash so the check holds whether or not
					// the archive stores one.
					using (var lobjZip = new ICSharpCode.SharpZipLib.Zip.ZipFile(lstrArchive))
						Assert.Contains("Demo/Abxml/imsmanifest.xml", lobjZip.Cast<ICSharpCode.SharpZipLib.Zip.ZipEntry>().Select(z => z.Name.TrimStart('/')));
					// The archive is deleted so the final File.Exists check proves that the second
					// export wrote nothing.
					File.Delete(lstrArchive);
					TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
					Item(lobjMain.Menu, "&Open Profile ...").PerformClick();
					Select(Rows(lobjMain, 1), "Demo");
					Click(Manager(lobjMain), "lbtnExport");
					Assert.Equal("Profile is currently Active, so cannot Export the profile", larMessages.Last());
					Assert.False(File.Exists(lstrArchive));
				}
			}
			finally
			{
				// Restored in finally so a failed assertion does not leave the desktop folder
				// redirected for later tests.
				Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", lstrOld);
			}
		}

		[Fact]
		public void DeleteRemovesFolderEntryAndRowButNotTheOpenProfile()
		{
			TestFolder.Lay();
			// Demo2 is a full copy registered in the list, so it can be deleted while Demo stays
			// open.
			Copy("Demo", "Demo2");
			WriteList("Demo", "Demo2");
			using (TcMainWindow lobjMain = Start())
			{
				List<string> larMessages = Answer();
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				Item(lobjMain.Menu, "Profile Manager").PerformClick();
				Select(Rows(lobjMain, 2), "Demo");
				Click(Manager(lobjMain), "lbtnDelete");
				// Deleting the open profile is refused and its folder and row remain.
				Assert.Contains("cannot delete a active profile", larMessages.Last());
				Select(Rows(lobjMain, 2), "Demo2");
				Click(Manager(lobjMain), "lbtnDelete");
				Assert.False(Directory.Exists("Demo2"));
				Assert.True(Directory.Exists("Demo"));
				// Rows waits for one row, and Assert.Single then proves it is Demo.
				Assert.Equal("Demo", Assert.Single(Rows(lobjMain, 1).Items.Cast<ListViewItem>()).Text);
				Wait(() => ListFile().Contains("<Name>Demo</Name>") && !ListFile().Contains("Demo2"));
			}
		}

		[Fact]
		public void PropertiesShowProfileDataLogoMarkupsReviewSheetsAndNotes()
		{
			TestFolder.Lay();
			Directory.CreateDirectory(Path.Combine("Demo", "Logo"));
			// A 40 by 12 bitmap gives the logo a size that the properties form must report back.
			using (Bitmap lobjLogo = new Bitmap(40, 12)) lobjLogo.Save(Path.Combine("Demo", "Logo", "Logo.gif"), ImageFormat.Gif);
			Directory.CreateDirectory(Path.Combine("Demo", "Markups", "M1"));
			// The markup row is expected to show "First" and "Tester" from this file name.
			File.WriteAllText(Path.Combine("Demo", "Markups", "M1", "First(Tester).xml"), "<x/>");
			Directory.CreateDirectory(Path.Combine("Demo", "DRS"));
			File.WriteAllText(Path.Combine("Demo", "DRS", "Sheet1.xml"), "<x/>");
			Directory.CreateDirectory(Path.Combine("Demo", "ShortNotes"));
			File.WriteAllText(Path.Combine("Demo", "ShortNotes", "Note1.rtf"), "<x/>");
			using (TcMainWindow lobjMain = Start())
			{
				string lstrHeading = null; Size lszLogo = Size.Empty; string[] larMarkups = null, larNotes = null;
				// The assertions after the menu click rely on this callback having read the form
				// and closed it before PerformClick returns.
				WhenShown(f => f is TcPropertyFrm, f =>
				{
					// The heading label is looked up directly in the lpnlTop panel's own controls
					// by name.
					lstrHeading = f.Controls.Find("lpnlTop", true)[0].Controls["llblProfileHeading"].Text;
					lszLogo = ((PictureBox)f.Controls.Find("lpicProfileLogo", true)[0]).Image.Size;
					larMarkups = Texts((ListView)f.Controls.Find("llivMarkup", true)[0]);
					larNotes = Texts((ListView)f.Controls.Find("llivDRSNote", true)[0]);
					f.Close();
				});
				Select(Rows(lobjMain, 1), "Demo");
				Item(lobjMain.Menu, "Profile Properties ...").PerformClick();
				Assert.Equal("Demo", lstrHeading);
				Assert.Equal(new Size(40, 12), lszLogo);
				// Texts joins each item's text with its first subitem, so "First|Tester" is name
				// and author.
				Assert.Equal(new[] { "First|Tester" }, larMarkups);
				// Sheets from DRS and notes from ShortNotes share one list and are told apart by
				// their second column.
				Assert.Equal(new[] { "Sheet1|DRS", "Note1|Short Note" }, larNotes);
			}
		}

		[Fact]
		public void SelectingAFeatureShowsItsHelpTip()
		{
			TestFolder.Lay();
			using (TcMainWindow lobjMain = Start())
			{
				ListView llstFeatures = (ListView)Manager(lobjMain).Controls.Find("llstViewFeatures", true)[0];
				// Selecting the third feature must open exactly one help tip with that feature's
				// heading and message.
				llstFeatures.Items[2].Selected = true;
				Interfaces_FORMS.TcHelpTip lobjTip = Application.OpenForms.OfType<Interfaces_FORMS.TcHelpTip>().Single();
				Assert.True(lobjTip.Visible);
				Assert.Equal("Edit Mode", lobjTip._Heading);
				Assert.Equal("Used to open markups for editing", lobjTip._Message);
			}
		}

		[Fact]
		public void NextStartOpensTheLastVisitedProfileAtItsPageWithItsNote()
		{
			TestFolder.Lay();
			// The path is absolute because it is compared as-is with the note handler's current
			// file path.
			string lstrNote = Path.Combine(Environment.CurrentDirectory, "Demo", "ShortNotes", "Note1.rtf");
			Directory.CreateDirectory(Path.GetDirectoryName(lstrNote));
			// The note file holds serialized XML with an RTF text page, so opening it has real
			// content to load.
			File.WriteAllText(lstrNote, "<?xml version=\"1.0\"?><SerializedData><TextPage>{\\rtf1 Hello}</TextPage><InkPages /></SerializedData>");
			using (TcMainWindow lobjMain = Start())
			{
				Answer();
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				TcManagerNavigation.Instance().tcGotoPage(3);
				Wait(() => Body(lobjMain).Contains("Page 3"));
				TcManagerOperation.Instance().tcRequestOpenShortNote(lstrNote, "Note1", false);
				// The Options dialog is handled by a timer because the menu click below blocks
				// until OK is pressed.
				WhenShown(f => f is TcSharedForm && f.Text == "Options", f =>
				{
					((RadioButton)f.Controls.Find("lrdbLastMode", true)[0]).Checked = true;
					f.Controls.Find("ltxtSmtpEmail", true)[0].Text = "tester@example.org";
					f.Controls.Find("ltxtSmtpReplyAddress", true)[0].Text = "tester@example.org";
					((Button)f.Controls.Find("lbutOk", true)[0]).PerformClick();
				});
				Item(lobjMain.Menu, "&Options ...").PerformClick();
				// Closing the window saves the state that the second Start reads back.
				lobjMain.Close();
			}
			using (TcMainWindow lobjMain = Start())
			{
				// The second Start, with no user action, must reopen Demo at page 3 with the note
				// that was open.
				Wait(() => Body(lobjMain).Contains("Page 3"));
				Assert.Equal("Adaptive Viewer - Demo-Demo Publishing [Offline]", lobjMain.Text);
				Assert.Equal(3, TcHandlerProfile.Instance()._CurrentPage);
				Assert.Equal(lstrNote, TcHandlerShortNotes.Instance()._CurrentFilePath);
				Assert.NotEqual("", TcManagerOperation.Instance()._ActiveShortNote);
			}
			// A selected profile that is gone: the program says so and shows the manager.
			string lstrStatus = Path.Combine("Config", "status.ini");
			// Switches the OpenMode value from 4 to 3 and names the profile Gone under
			// UserSelected, replacing both CRLF and LF forms so the edit works whichever line
			// ending status.ini uses.
			File.WriteAllText(lstrStatus, File.ReadAllText(lstrStatus).Replace("OpenMode = 4", "OpenMode = 3").Replace("[UserSelected]\r\nProfileName = ", "[UserSelected]\r\nProfileName = Gone").Replace("[UserSelected]\nProfileName = ", "[UserSelected]\nProfileName = Gone"));
			// Answer is armed before Start because the not-found box appears during startup;
			// Assert.Single then requires exactly one message.
			List<string> larMessages = Answer();
			using (TcMainWindow lobjMain = Start())
			{
				Assert.Contains("named Gone, Not Found", Assert.Single(larMessages));
				Assert.True(Manager(lobjMain).Visible);
			}
		}

		[Fact]
		public void TheDefaultNoteOptionOpensANoteWithTheProfile()
		{
			TestFolder.Lay();
			string lstrIni = Path.Combine("Config", "status.ini");
			// With this option on, opening a profile must also start an untitled note.
			File.WriteAllText(lstrIni, File.ReadAllText(lstrIni).Replace("OpenShortNote = False", "OpenShortNote = True"));
			using (TcMainWindow lobjMain = Start())
			{
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				Assert.Equal("Untitled", TcManagerOperation.Instance()._ActiveShortNote);
			}
		}

		// ---- helpers ----

		/// <summary>Starts the main window as the program does, with the operation manager and the
		/// profile handler as a fresh start finds them.</summary>
		TcMainWindow Start()
		{
			// Clears the private static manager instance so Instance builds a new one, and closes
			// the profile handler, so state from a previous test or start does not carry over.
			typeof(TcManagerOperation).GetField("lobjManagerOperation", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			TcHandlerProfile.Instance().tcCloseMe();
			TcMainWindow lobjMain = new TcMainWindow();
			lobjMain.Show();
			lobjMain.Disposed += (s, e) =>
			{
				larTimers.ForEach(t => t.Dispose());
				larTimers.Clear();
				// The open forms are copied with ToArray first, since disposing a form changes
				// Application.OpenForms during the loop.
				foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
			};
			// Lets the shown window handle its pending messages before the test starts using it.
			Application.DoEvents();
			return lobjMain;
		}

		static TcManagerProfile Manager(Control tobjMain)
		{
			// Single also asserts there is exactly one manager control in the window.
			return tobjMain.Controls.Find("TcManagerProfile", true).Cast<TcManagerProfile>().Single();
		}

		/// <summary>The manager's profile list, once its loading thread has filled in the given number of rows.</summary>
		static ListView Rows(Control tobjMain, int tintRows)
		{
			ListView llstProfiles = (ListView)Manager(tobjMain).Controls.Find("llstViewProfile", true)[0];
			// The list is filled on a thread, so callers pass the expected row count and this
			// waits for it.
			Wait(() => llstProfiles.Items.Count == tintRows);
			return llstProfiles;
		}

		/// <summary>Config\ProfileList.xml as saved so far (the program saves it on a thread).</summary>
		static string ListFile()
		{
			// A missing or locked file yields "" so a Wait on its content simply retries.
			try { return File.ReadAllText(Path.Combine("Config", "ProfileList.xml")); }
			catch (IOException) { return ""; }
		}

		static void Select(ListView tlstRows, string tstrName)
		{
			// Every row is set, so rows selected earlier are cleared and only the named row stays
			// selected.
			foreach (ListViewItem lobjItem in tlstRows.Items) lobjItem.Selected = lobjItem.Text == tstrName;
		}

		static string[] Texts(ListView tlstView)
		{
			return tlstView.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[1].Text).ToArray();
		}

		static string Body(TcMainWindow tobjMain)
		{
			// Any failure, such as no document loaded yet, yields "" so Wait keeps polling.
			try { return ((mshtml.IHTMLDocument2)TcHandlerMarkup.lobjHtmlViewer.browserComp.Document).body.innerHTML; }
			catch (Exception) { return ""; }
		}

		/// <summary>Answers every message box (Yes or OK) from now on and keeps the messages.</summary>
		List<string> Answer()
		{
			// The returned list fills as boxes are answered, so callers read its last element
			// after each click.
			List<string> larSeen = new List<string>();
			System.Windows.Forms.Timer lobjTimer = new System.Windows.Forms.Timer { Interval = 50 };
			larTimers.Add(lobjTimer);
			lobjTimer.Tick += (s, e) =>
			{
				// Boxes whose DialogResult is already set are skipped, so a box is recorded only
				// once while it closes.
				Form lobjBox = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None);
				if (lobjBox == null) return;
				Type lobjType = lobjBox.GetType();
				// The text and buttons are private fields of the box form, read by reflection
				// under these names.
				larSeen.Add((string)lobjType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lobjBox));
				MessageBoxButtons lenmButtons = (MessageBoxButtons)lobjType.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lobjBox);
				// Setting DialogResult closes the modal box; Yes/No boxes get Yes and all others
				// OK.
				lobjBox.DialogResult = lenmButtons == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK;
			};
			// The timer never stops itself; it runs until the main window's disposal disposes it.
			lobjTimer.Start();
			return larSeen;
		}

		/// <summary>Gives the next file dialog the path and presses its Open button.</summary>
		void PickFile(string tstrPath)
		{
			WhenShown(f => f.GetType().Name == "DialogForm", f =>
			{
				// The second ComboBox of exactly that type, ignoring subclasses, is used as the
				// file name box.
				f.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ElementAt(1).Text = tstrPath;
				f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
			});
		}

		void WhenShown(Func<Form, bool> tfnWhich, Action<Form> tfnAct)
		{
			System.Windows.Forms.Timer lobjTimer = new System.Windows.Forms.Timer { Interval = 50 };
			larTimers.Add(lobjTimer);
			lobjTimer.Tick += (s, e) =>
			{
				// Only visible forms count, so a form created but not yet shown is not acted on.
				Form lobjForm = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && tfnWhich(f));
				if (lobjForm == null) return;
				// The timer stops before acting, so the action runs once even while its own clicks
				// pump messages.
				lobjTimer.Stop();
				tfnAct(lobjForm);
			};
			lobjTimer.Start();
		}

		/// <summary>Packs a copy of Demo under the given name as the program packs profiles; the copy is removed.</summary>
		static string Archive(string tstrName)
		{
			// A random folder name keeps archives from different calls and runs apart.
			string lstrOut = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "ALVAZA-tpl-" + Path.GetRandomFileName())).FullName;
			if (tstrName != "Demo")
			{
				Copy("Demo", tstrName);
				string lstrXml = Path.Combine(tstrName, "Profile.xml");
				// The profile's own name in Profile.xml is changed, so the archive installs as the
				// new name rather than Demo.
				File.WriteAllText(lstrXml, File.ReadAllText(lstrXml).Replace("<ProfileName>Demo<", "<ProfileName>" + tstrName + "<"));
			}
			// The zip is given the path without an extension, and the returned path adds ".tpl" to
			// it.
			Assert.True(new TcSharpZip().tcZipProfile(tstrName, Path.Combine(lstrOut, tstrName)));
			if (tstrName != "Demo") Directory.Delete(tstrName, true);
			return Path.Combine(lstrOut, tstrName + ".tpl");
		}

		static void Copy(string tstrFrom, string tstrTo)
		{
			Directory.CreateDirectory(tstrTo);
			// File.Copy does not overwrite, so the target must not hold these files yet;
			// subfolders are copied recursively.
			foreach (string lstrFile in Directory.GetFiles(tstrFrom)) File.Copy(lstrFile, Path.Combine(tstrTo, Path.GetFileName(lstrFile)));
			foreach (string lstrDir in Directory.GetDirectories(tstrFrom)) Copy(lstrDir, Path.Combine(tstrTo, Path.GetFileName(lstrDir)));
		}

		/// <summary>Writes Config\ProfileList.xml with entries "Name" or "Name@Date".</summary>
		static void WriteList(params string[] tarNames)
		{
			// Each entry is split on '@': "Alpha@X" gives name Alpha, id "ID-Alpha" and
			// last-access X, while "Demo" gets the default date; all share author Tester and
			// Online False, and the file is overwritten.
			File.WriteAllText(Path.Combine("Config", "ProfileList.xml"), "<?xml version=\"1.0\"?><ProfilesList>" + string.Concat(tarNames.Select(n => n.Split('@')).Select(n =>
				"<Profile id=\"ID-" + n[0] + "\" masterid=\"M\" version=\"1\"><Name>" + n[0] + "</Name><FirstPage>1</FirstPage><Author>Tester</Author>" +
				"<LastAccessDate>" + (n.Length > 1 ? n[1] : "12/13/2026") + "</LastAccessDate><Summary>-</Summary><Online>False</Online></Profile>")) + "</ProfilesList>");
		}
	}
}
