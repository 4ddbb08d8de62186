/*
 * Exercises e-mail, the address book, the Options panel, external tools, About and Exit by
 * building the program's forms directly and invoking their private handlers through reflection
 * with Field and Call. A handler that raises a message box or modal dialog blocks the test thread,
 * so Answer is started first: its background thread polls Application.OpenForms for each expected
 * caption, clicks the named button and records what it answered. A loopback TcpListener plays the
 * mail server, and Serve reads the SMTP conversation on its own thread and returns every line it
 * saw. Every test lays out a fresh working folder, and the shared WorkingFolder collection keeps
 * xUnit from running them in parallel with other tests that use that folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// E-mail and address book, Options, external tools, About and Exit, driven through their forms'
	/// own handlers. Message boxes and modal dialogs are answered by Answer() from another thread.
	/// </summary>
	[Collection("WorkingFolder")]
	public class MailSettingsJobsTests
	{
		[Fact]
		public void MailReachesTheServerWithItsAttachmentAndTheRecipientsPickedFromTheAddressBook()
		{
			string lstrDir = TestFolder.Lay();
			// Settings are reloaded before the mail port and reply address are set, so the values
			// set below are the ones the send uses.
			TcHandlerStatus.Instance().tcRetrieveStatus();
			// Port 0 lets the system choose a free port, which is read back from LocalEndpoint.
			TcpListener lobjPeer = new TcpListener(IPAddress.Loopback, 0);
			lobjPeer.Start();
			TcHandlerStatus.Instance()._MailStatus._PortNo = ((IPEndPoint)lobjPeer.LocalEndpoint).Port;
			TcHandlerStatus.Instance()._MailStatus._ReplyAddress = "tess@example.org";
			string lstrNote = Path.Combine(lstrDir, "Temp", "note.rtf");
			File.WriteAllText(lstrNote, "{\\rtf1 note}");
			string lstrReceived = null;
			// The server thread starts waiting for a connection before anything sends.
			// lstrReceived is written on that thread and read only after the Join below.
			Thread lobjServer = new Thread(() => lstrReceived = Serve(lobjPeer));
			lobjServer.Start();

			TcEmailClientDialog lobjMail = new TcEmailClientDialog(lstrNote);
			TcFrmSelectRecpt lobjBook = new TcFrmSelectRecpt(lobjMail, "TO");
			lobjBook.Show();
			// Steps come in caption and button pairs. An empty-caption box is answered with OK,
			// then the offered "Add new address" form is cancelled. Answer starts before
			// AddAddress because ok_Click blocks while these are open.
			List<string> lobjSeen = Answer("", "OK", "Add new address", "Cancel");
			AddAddress(lobjBook, "Ann", "ann.example.org");		// no @: refused, and the entry is offered again
			Assert.Equal(new[] { "", "Add new address" }, lobjSeen);
			AddAddress(lobjBook, "Ann", "ann@example.org");
			AddAddress(lobjBook, "Bob", "bob@example.net");
			// In the group dialog, index 1 of the address list is Bob, as the To text checked
			// below shows.
			TcAddressLists lobjGroup = new TcAddressLists(TcAddressLists.ADD_NEW_MODE, lobjBook);
			lobjGroup.Show();
			((TextBox)Field(lobjGroup, "ltxtGroup")).Text = "Team";
			((ListBox)Field(lobjGroup, "llistEmail")).SelectedIndex = 1;
			Call(lobjGroup, "lbtnMoveRight_Click");
			Call(lobjGroup, "lbtnOK_Click");
			// After the group is saved the book lists Ann, Bob and Team[Group], so indexes 0 and 2
			// pick Ann and the group. ClearSelected makes each move take one entry only.
			foreach (int lintIndex in new[] { 0, 2 })
			{
				lobjBook.llistEmail.ClearSelected();
				lobjBook.llistEmail.SelectedIndex = lintIndex;
				Call(lobjBook, "lbtnMoveRight_Click");
			}
			Call(lobjBook, "lbtnOK_Click");
			// The To line shows each pick by name with its addresses in parentheses. The group
			// expands to its member's address.
			Assert.Equal("Ann( ann@example.org); Team[Group]( bob@example.net)", lobjMail.ltxtTo.Text);
			// A fresh handler's list shows that the group was kept as the third item and flagged
			// as a group.
			TcStoreAddressItem[] larItems = new TcHandlerAddressItem().tcGetItemList();
			Assert.Equal("Team[Group]", larItems[2]._Name);
			Assert.True(larItems[2]._IsGoupItem);

			((TextBox)Field(lobjMail, "ltxtBody")).Text = "The note is attached.\r\n.\r\nTess";		// a line of just "."
			// "Markup Sent" is the caption of the box that confirms a successful send.
			lobjSeen = Answer("Markup Sent", "OK");
			Call(lobjMail, "lbtnSend_Click");
			Assert.True(lobjServer.Join(30000));
			// The confirmation can appear after the server thread has ended, so the seen list is
			// polled for up to 10 s (100 tries of 100 ms).
			for (int i = 0; i < 100 && lobjSeen.Count == 0; i++)
				Thread.Sleep(100);
			Assert.Equal(new[] { "Markup Sent" }, lobjSeen);
			Assert.Contains("MAIL From: tess@example.org", lstrReceived);
			Assert.Contains("RCPT TO: ann@example.org", lstrReceived);
			Assert.Contains("RCPT TO: bob@example.net", lstrReceived);
			Assert.Contains("Content-Disposition: attachment; filename=\"note.rtf\"", lstrReceived);
			Assert.Contains(Convert.ToBase64String(File.ReadAllBytes(lstrNote)), lstrReceived);
			// The lone "." line arrives doubled as "..". This is SMTP dot-stuffing, and without it
			// the server would take the line as the end of DATA.
			Assert.Contains("The note is attached." + Environment.NewLine + ".." + Environment.NewLine + "Tess", lstrReceived);

			// A server that closes the connection without a reply: Send gives up instead of waiting on.
			lobjPeer = new TcpListener(IPAddress.Loopback, 0);
			lobjPeer.Start();
			TcHandlerStatus.Instance()._MailStatus._PortNo = ((IPEndPoint)lobjPeer.LocalEndpoint).Port;
			// The second peer accepts one connection and closes it at once without a greeting.
			lobjServer = new Thread(() => { lobjPeer.AcceptTcpClient().Close(); lobjPeer.Stop(); });
			lobjServer.Start();
			bool? lbolSent = null;
			// Send runs on a background thread so that a hang cannot keep the process alive. The
			// Join bounds the wait to 10 s, and false is the expected result.
			Thread lobjSend = new Thread(() => lbolSent = SmtpMail_NOCDO.Send(new System.Web.Mail.MailMessage { From = "tess@example.org", To = "bob@example.net", Body = "Hi" }));
			lobjSend.IsBackground = true;
			lobjSend.Start();
			Assert.True(lobjSend.Join(10000));
			Assert.False(lbolSent);
		}

		[Fact]
		public void AGroupOpensWithAllItsMembersWhenTwoContactsShareAnAddress()
		{
			TestFolder.Lay();
			TcHandlerStatus.Instance().tcRetrieveStatus();
			TcFrmSelectRecpt lobjBook = new TcFrmSelectRecpt(new TcEmailClientDialog("note.rtf"), "TO");
			lobjBook.Show();
			AddAddress(lobjBook, "Ann", "ann@example.org");
			AddAddress(lobjBook, "Annie", "ann@example.org");
			AddAddress(lobjBook, "Bob", "bob@example.net");
			TcAddressLists lobjGroup = new TcAddressLists(TcAddressLists.ADD_NEW_MODE, lobjBook);
			lobjGroup.Show();
			((TextBox)Field(lobjGroup, "ltxtGroup")).Text = "Team";
			ListBox lobjAll = (ListBox)Field(lobjGroup, "llistEmail");
			foreach (string lstrName in new[] { "Ann", "Bob" })
			{
				lobjAll.ClearSelected();
				// Members are chosen by display name. Ann and Annie share one address, and the
				// check is that Bob, listed after them, still appears among the group's members.
				lobjAll.SelectedIndex = lobjAll.FindStringExact(lstrName);
				Call(lobjGroup, "lbtnMoveRight_Click");
			}
			Call(lobjGroup, "lbtnOK_Click");
			lobjBook.llistEmail.ClearSelected();
			lobjBook.llistEmail.SelectedIndex = lobjBook.llistEmail.FindStringExact("Team[Group]");
			string lstrShown = null;
			// Double-clicking a group opens its dialog modally and blocks Call. The timer
			// registered here fires inside that modal loop, reads the member list and closes the
			// dialog.
			Forms.WhenShown(f => f is TcAddressLists && f.Visible, f => { lstrShown = string.Join(",", ((ListBox)Field(f, "llistSelectedEmail")).Items.Cast<object>()); f.Close(); });
			Call(lobjBook, "llistEmail_DoubleClick");
			Assert.Contains("Bob", lstrShown);
		}

		[Fact]
		public void AGroupWhoseMembersWereNotFoundIsNotSavedWithItsPlaceholderLine()
		{
			TestFolder.Lay();
			TcHandlerStatus.Instance().tcRetrieveStatus();
			TcFrmSelectRecpt lobjBook = new TcFrmSelectRecpt(new TcEmailClientDialog("note.rtf"), "TO");
			lobjBook.Show();
			// The group is opened for edit with a member array holding one null, so its member
			// list starts empty.
			TcAddressLists lobjGroup = new TcAddressLists(TcAddressLists.EDIT_MODE, "Team[Group]", new TcStoreAddressItem[] { null }, lobjBook);
			lobjGroup.Show();
			List<string> lobjSeen = Answer("Adaptive Viewer", "OK");
			Call(lobjGroup, "lbtnOK_Click");		// "Empty list cant save as a group"
			Assert.Single(lobjSeen);
			// The refused save shows one box and leaves the dialog open.
			Assert.False(lobjGroup.IsDisposed);
			lobjGroup.Close();
		}

		[Fact]
		public void OptionsRefuseAMailServerThatIsNoIpAddressAndOkWritesStatusIniForTheNextStart()
		{
			string lstrDir = TestFolder.Lay();
			TcHandlerStatus.Instance().tcRetrieveStatus();
			TcAppSetting lobjSetting = new TcAppSetting();
			// The settings control is hosted on a TcSharedForm. A successful Ok disposes that
			// form.
			TcSharedForm lobjForm = new TcSharedForm();
			lobjForm.Controls.Add(lobjSetting);
			lobjForm.Show();
			Assert.Equal("127.0.0.1", ((TextBox)Field(lobjSetting, "ltxtSmtpIp")).Text);

			((TextBox)Field(lobjSetting, "ltxtSmtpIp")).Text = "mailhost";
			List<string> lobjSeen = Answer("Adaptive Viewer", "OK");
			Call(lobjSetting, "llbutApply_Click");
			Assert.Single(lobjSeen);
			Assert.True(((Button)Field(lobjSetting, "llbutApply")).Enabled);

			((TextBox)Field(lobjSetting, "ltxtSmtpIp")).Text = "127.0.0.1";
			((TextBox)Field(lobjSetting, "ltxtSmtpPortNo")).Text = "2525";
			((TextBox)Field(lobjSetting, "ltxtSmtpEmail")).Text = "tess@example.org";
			((TextBox)Field(lobjSetting, "ltxtSmtpReplyAddress")).Text = "reply@example.org";
			Call(lobjSetting, "llbutApply_Click");
			((TextBox)Field(lobjSetting, "ltxtSmtpPortNo")).Text = "";		// edited after Apply: Ok checks again
			lobjSeen = Answer("Adaptive Viewer", "OK");
			Call(lobjSetting, "lbutOk_Click");
			Assert.Single(lobjSeen);
			Assert.False(lobjForm.IsDisposed);
			((TextBox)Field(lobjSetting, "ltxtSmtpPortNo")).Text = "2525";
			((TextBox)Field(lobjSetting, "ltxtSmtpPassWord")).Text = "mailsecret";		// not remembered
			((TextBox)Field(lobjSetting, "ltxtFtpPassWord")).Text = "ftpsecret";
			((CheckBox)Field(lobjSetting, "lchbFtpPassWord")).Checked = true;
			// Ok writes status.ini. The mail password is left out, while the FTP password is
			// written with its box ticked.
			Call(lobjSetting, "lbutOk_Click");
			Assert.True(lobjForm.IsDisposed);
			string lstrIni = File.ReadAllText(Path.Combine(lstrDir, "Config", "status.ini"));
			Assert.Contains("Port = 2525", lstrIni);
			Assert.DoesNotContain("mailsecret", lstrIni);
			Assert.Contains("Password = ftpsecret", lstrIni);

			// _MailStatus is nulled first, so the port and reply address checked next can only
			// have come from the file.
			TcHandlerStatus.Instance()._MailStatus = null;
			Assert.True(TcHandlerStatus.Instance().tcRetrieveStatus());
			Assert.Equal(2525, TcHandlerStatus.Instance()._MailStatus._PortNo);
			Assert.Equal("reply@example.org", TcHandlerStatus.Instance()._MailStatus._ReplyAddress);
		}

		[Fact]
		public void ExternalToolsAreKeptListedInTheToolsMenuAndRunWithTheirArguments()
		{
			string lstrDir = TestFolder.Lay();
			string lstrTool = Path.Combine(lstrDir, "tool.bat");
			// The script has a .bat name but is a shell script made executable by chmod. It writes
			// the arguments it was run with to ran.txt.
			File.WriteAllText(lstrTool, "#!/bin/sh\necho \"$@\" > \"" + lstrDir + "/ran.txt\"\n");
			Process.Start(new ProcessStartInfo("chmod", "+x \"" + lstrTool + "\"") { UseShellExecute = false }).WaitForExit();
			TcHandlerStatus.Instance().tcRetrieveStatus();
			TcHandlerStatus.Instance()._ExternalToolStatus = null;		// as read from a status.ini without [External Tool]
			TcExternalDlg lobjDlg = new TcExternalDlg();
			lobjDlg.Show();
			// Adding a tool creates an entry titled "New Tool", which the dialog's fields then
			// edit.
			Call(lobjDlg, "lbtnAddTool_Click");
			((TextBox)Field(lobjDlg, "ltxtTitle")).Text = "Marker";
			((TextBox)Field(lobjDlg, "ltxtCommand")).Text = "/bin/ls";
			List<string> lobjSeen = Answer("Adaptive Viewer", "OK");
			Call(lobjDlg, "lbtnApply_Click");		// a command of a kind it refuses
			Assert.Single(lobjSeen);
			ListBox lobjList = (ListBox)Field(lobjDlg, "llstExternalTool");
			Assert.Equal("New Tool", lobjList.Items[0].ToString());
			((TextBox)Field(lobjDlg, "ltxtCommand")).Text = lstrTool;
			((TextBox)Field(lobjDlg, "ltxtArgum")).Text = "one two";
			Call(lobjDlg, "lbtnApply_Click");
			// A second tool is added and deleted, and the Single assertion shows only Marker
			// remains.
			Call(lobjDlg, "lbtnAddTool_Click");
			Call(lobjDlg, "lbtnDeleteTool_Click");
			((TextBox)Field(lobjDlg, "ltxtArgum")).Text = "one two three";	// edited after the delete, Ok without Apply
			Call(lobjDlg, "lbtnOk_Click");
			TcStoreExternalToolItem lobjItem = (TcStoreExternalToolItem)Assert.Single(TcHandlerStatus.Instance()._ExternalToolStatus);
			Assert.Equal("Marker", lobjItem._ToolTitle);
			// The tools are saved so that the new main window builds its Tools menu from them.
			TcHandlerStatus.Instance().tcSave();

			TcMainWindow lobjMain = new TcMainWindow();
			try
			{
				MenuItem lobjEntry = null;
				foreach (MenuItem lobjMenu in ((MenuItem)Field(lobjMain, "menuItemTool")).MenuItems)
					if (lobjMenu.Text == "Marker")
						lobjEntry = lobjMenu;
				Assert.NotNull(lobjEntry);
				lobjEntry.PerformClick();
				string lstrRan = Path.Combine(lstrDir, "ran.txt");
				// The file is polled for up to 10 s. The extra 200 ms lets the script finish
				// writing before the file is read.
				for (int i = 0; i < 100 && !File.Exists(lstrRan); i++)
					Thread.Sleep(100);
				Thread.Sleep(200);
				Assert.Equal("one two three", File.ReadAllText(lstrRan).Trim());
			}
			finally
			{
				lobjMain.Dispose();
			}
		}

		[Fact]
		public void HelpAboutShowsTheAboutBox()
		{
			TestFolder.Lay();
			TcMainWindow lobjMain = new TcMainWindow();
			try
			{
				// The About box is modal, so its answer must be queued before the click.
				List<string> lobjSeen = Answer("About Adaptive Viewer", "OK");
				((MenuItem)Field(lobjMain, "menuItemAbout")).PerformClick();
				Assert.Equal(new[] { "About Adaptive Viewer" }, lobjSeen);
			}
			finally
			{
				lobjMain.Dispose();
			}
		}

		[Fact]
		public void ExitAsksToSaveAChangedMarkupAndSavesSettingsAndTools()
		{
			string lstrDir = TestFolder.Lay();
			TcMainWindow lobjMain = new TcMainWindow();
			try
			{
				lobjMain.Show();
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				((MenuItem)Field(lobjMain, "menuItemNewMarkup")).PerformClick();
				TcHandlerStatus.Instance()._ExternalToolStatus.Add(new TcStoreExternalToolItem("Viewer", "view.cmd", "a"));

				// Cancel at the save prompt keeps the window open. No on the second Exit quits
				// without saving the markup, but settings and tools are still written.
				List<string> lobjSeen = Answer("Adaptive Viewer", "Cancel");
				((MenuItem)Field(lobjMain, "menuItemExit")).PerformClick();
				Assert.Single(lobjSeen);
				Assert.False(lobjMain.IsDisposed);

				lobjSeen = Answer("Adaptive Viewer", "No");
				((MenuItem)Field(lobjMain, "menuItemExit")).PerformClick();
				Assert.Single(lobjSeen);
				Assert.True(lobjMain.IsDisposed);
				string lstrStatus = File.ReadAllText(Path.Combine(lstrDir, "Config", "status.ini"));
				Assert.Contains("Viewer=view.cmd,a", lstrStatus);
				Assert.Contains("Profiles = Demo", lstrStatus);
			}
			finally
			{
				// The static flag outlives this window, so it is reset whatever the outcome.
				TcManagerOperation._StatusActive = false;
				lobjMain.Dispose();
			}
		}

		static void AddAddress(TcFrmSelectRecpt tobjBook, string tstrName, string tstrEmail)
		{
			// Opens an add dialog over the book and invokes its OK handler. Any box that handler
			// raises must already have an Answer waiting.
			TcAddAddress lobjAdd = new TcAddAddress(TcAddAddress.ADD_NEW_MODE, tobjBook);
			((TextBox)Field(lobjAdd, "ltxtName")).Text = tstrName;
			((TextBox)Field(lobjAdd, "ltxtEmail")).Text = tstrEmail;
			Call(lobjAdd, "ok_Click");
		}

		/// <summary>A plain SMTP peer: answers each command and returns all it was sent.</summary>
		static string Serve(TcpListener tobjPeer)
		{
			// Sends the 220 greeting, then keeps every line it receives. DATA gets 354, and the
			// lines up to a lone "." are kept before the 250 reply. QUIT gets 221 and ends the
			// session, and any other non-empty line gets 250. A null from ReadLine means the
			// client closed.
			StringBuilder lobjAll = new StringBuilder();
			using (TcpClient lobjClient = tobjPeer.AcceptTcpClient())
			{
				NetworkStream lobjStream = lobjClient.GetStream();
				StreamReader lobjReader = new StreamReader(lobjStream, Encoding.ASCII);
				Action<string> lobjReply = s => { byte[] b = Encoding.ASCII.GetBytes(s + "\r\n"); lobjStream.Write(b, 0, b.Length); };
				lobjReply("220 ready");
				for (string lstrLine; (lstrLine = lobjReader.ReadLine()) != null; )
				{
					lobjAll.AppendLine(lstrLine);
					if (lstrLine.StartsWith("DATA"))
					{
						lobjReply("354 go on");
						while ((lstrLine = lobjReader.ReadLine()) != "." && lstrLine != null)
							lobjAll.AppendLine(lstrLine);
						lobjReply("250 queued");
					}
					else if (lstrLine.StartsWith("QUIT"))
					{
						lobjReply("221 bye");
						break;
					}
					else if (lstrLine != "")
						lobjReply("250 ok");
				}
			}
			// Stopping the listener frees the port once the one session is over.
			tobjPeer.Stop();
			return lobjAll.ToString();
		}

		/// <summary>
		/// From another thread, waits for each form with the given caption in turn (a message box or
		/// a modal dialog) and clicks its button with the given text; returns the captions answered.
		/// </summary>
		static List<string> Answer(params string[] tarySteps)
		{
			// lobjSeen is returned at once and filled later by the thread, so callers assert after
			// the blocking call or poll it. lobjDone keeps a form already clicked from matching a
			// later step with the same caption.
			List<string> lobjSeen = new List<string>();
			List<Form> lobjDone = new List<Form>();
			Thread lobjThread = new Thread(() =>
			{
				// Each step gets up to 200 tries 100 ms apart, about 20 s. A step not found in
				// that time is passed over and the next one begins.
				for (int i = 0; i < tarySteps.Length; i += 2)
					for (int n = 0; n < 200; n++, Thread.Sleep(100))
					{
						Form lobjForm = null;
						try
						{
							// Enumerating OpenForms from this thread can throw
							// InvalidOperationException while forms open or close. The catch drops
							// that try, and the next try repeats it. The last matching form in the
							// list is the one used.
							foreach (Form f in Application.OpenForms)
								if (f.Text == tarySteps[i] && f.Visible && f.IsHandleCreated && !lobjDone.Contains(f))
									lobjForm = f;
						}
						catch (InvalidOperationException) { }
						Button lobjButton = lobjForm == null ? null : FindButton(lobjForm, tarySteps[i + 1]);
						if (lobjButton == null)
							continue;
						lobjDone.Add(lobjForm);
						lock (lobjSeen)
							lobjSeen.Add(tarySteps[i]);
						// The click is posted to the form's own thread, because controls are used
						// from the thread that created them.
						lobjForm.BeginInvoke((MethodInvoker)lobjButton.PerformClick);
						break;
					}
			});
			// A background thread that is still waiting cannot keep the test process alive.
			lobjThread.IsBackground = true;
			lobjThread.Start();
			return lobjSeen;
		}

		/// <summary>
		/// Searches the control tree depth-first, with "&amp;" mnemonic markers removed from the
		/// text, so "&amp;OK" matches "OK".
		/// </summary>
		static Button FindButton(Control tobjParent, string tstrText)
		{
			foreach (Control c in tobjParent.Controls)
			{
				if (c is Button && c.Text.Replace("&", "") == tstrText)
					return (Button)c;
				Button b = FindButton(c, tstrText);
				if (b != null)
					return b;
			}
			return null;
		}

		static object Field(object tobjTarget, string tstrName)
		{
			// Only fields on the object's runtime type are searched, so a private field declared
			// on a base class is not found.
			return tobjTarget.GetType().GetField(tstrName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(tobjTarget);
		}

		static void Call(object tobjTarget, string tstrHandler)
		{
			// Invokes a non-public instance handler of the form (sender, EventArgs) with a null
			// sender.
			tobjTarget.GetType().GetMethod(tstrHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tobjTarget, new object[] { null, EventArgs.Empty });
		}
	}
}
