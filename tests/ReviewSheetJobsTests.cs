using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ALVAZA.Tests
{
	/// <summary>
	/// The digital review sheet pad run as its user runs it: the main window with the sample profile
	/// open, a new sheet from the standard toolbar's menu item, passages dropped from the page view
	/// as the browser offers them, and the pad's own toolbar, menus and dialogs.
	/// </summary>
	[Collection("WorkingFolder")]
	public class ReviewSheetJobsTests : IClassFixture<ReviewSheetJobsTests.Window>
	{
		/// <summary>Leaves the operation manager and the profile handler as a fresh start finds them,
		/// for the window of these tests and, when they are done, for the next tests.</summary>
		public class Window : IDisposable
		{
			public Window() { Reset(); }
			public void Dispose()
			{
				if (sobjMain != null) sobjMain.Dispose();
				sobjMain = null;
				Reset();
			}
			static void Reset()
			{
				typeof(TcManagerOperation).GetField("lobjManagerOperation", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
				TcHandlerProfile.Instance().tcCloseMe();
			}
		}

		static TcMainWindow sobjMain;
		static string sstrDir;
		TcReviewSheetControl lobjPad;
		TcReviewSheet lobjSheet;
		TcReviewList lobjList;

		/// <summary>Lays the working folder, opens Demo (its DRS folder made as an import makes it) and
		/// starts a new sheet through the New DRS menu item.</summary>
		void Start()
		{
			// One window and one working folder serve every test: the profile opens once.
			if (sobjMain == null)
			{
				Environment.CurrentDirectory = sstrDir = TestFolder.Lay();
				Directory.CreateDirectory(@"Demo/DRS/Temp");
				sobjMain = new TcMainWindow();
				sobjMain.Show();
				TcManagerOperation.Instance().tcRequestToOpenInternalProfile("Demo");
				Pump();
			}
			Environment.CurrentDirectory = sstrDir;
			if (Pad() != null)
				((TcReviewSheet)F(Pad(), "lobjReviewSheet")).lbolChanged = false;
			((MenuItem)F(sobjMain, "menuItemNewDRS")).PerformClick();
			Pump();
			lobjPad = Pad();
			lobjSheet = (TcReviewSheet)F(lobjPad, "lobjReviewSheet");
			lobjList = (TcReviewList)F(lobjPad, "lobjReviewList");
		}

		static TcReviewSheetControl Pad() { return (TcReviewSheetControl)F(TcManagerOperation.Instance(), "lobjDRS"); }

		static void Pump()
		{
			for (int i = 0; i < 15; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
		}

		static object F(object o, string n)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(n, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null) return f.GetValue(o);
			}
			throw new MissingFieldException(n);
		}

		static object Call(object o, string n, params object[] a)
		{
			foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (m.Name == n && m.GetParameters().Length == a.Length)
					return m.Invoke(o, a);
			throw new MissingMethodException(n);
		}

		/// <summary>Goes to the page, selects the text there as a mouse would and drops the selection
		/// on the sheet's empty item, offered as the browser offers a dragged selection.</summary>
		void Drop(int tintPage, string tstrText)
		{
			TcManagerNavigation.Instance().tcGotoPage(tintPage);
			Pump();
			mshtml.IHTMLDocument2 ldoc = ((TcHtmlViewer)F(sobjMain, "lobjHtmlViewer")).HTMLDocument;
			mshtml.IHTMLTxtRange lrng = ((mshtml.IHTMLBodyElement)ldoc.body).createTextRange();
			Assert.True(lrng.findText(tstrText, 0, 0));
			lrng.select();
			DataObject ldata = new DataObject();
			ldata.SetData(DataFormats.Html, "Version:0.9\r\nStartHTML:0000000000\r\nEndHTML:0000000200\r\nStartFragment:0000000150\r\nEndFragment:0000000170\r\nStartSelection:0000000150\r\nEndSelection:0000000170\r\n<HTML><BODY><!--StartFragment-->" + tstrText + "<!--EndFragment--></BODY></HTML>");
			ldata.SetData(DataFormats.Text, tstrText);
			ldata.SetData(DataFormats.Rtf, @"{\rtf1\ansi " + tstrText + "}");
			Control lrtb = lobjSheet.Controls[0].Controls[0];
			Call(lobjSheet, "rtf_DragEnter", lrtb, new DragEventArgs(ldata, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None));
			Call(lobjSheet, "rtf_DragDrop", lrtb, new DragEventArgs(ldata, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
			Pump();
		}

		/// <summary>While the next modal dialog runs, clicks its button with this text (or, for the
		/// name dialog, types the name first).</summary>
		static Timer Answer(string tstrButton, string tstrName = null)
		{
			Timer ltmr = new Timer { Interval = 50 };
			ltmr.Tick += (s, e) =>
			{
				foreach (Form lfrm in Application.OpenForms)
				{
					if (lfrm == sobjMain) continue;
					if (tstrName != null && lfrm is TcReviewNameDlg)
						((TextBox)F(lfrm, "ltxtName")).Text = tstrName;
					foreach (Control c in lfrm.Controls)
						if (c is Button && c.Text.Replace("&", "") == tstrButton)
						{
							ltmr.Stop();
							((Button)c).PerformClick();
							return;
						}
				}
			};
			ltmr.Start();
			return ltmr;
		}

		void Toolbar(string tstrButton)
		{
			object larg = Activator.CreateInstance(typeof(DotNetWidgets.DotNetToolbarItemClickEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { F(lobjPad, tstrButton) }, null);
			Call(lobjPad, "lobjDRSToolbar_ButtonClick", null, larg);
			Pump();
		}

		string ItemText(int i) { return ((RichTextBox)lobjSheet.Controls[i].Controls[0]).Text; }

		[Fact]
		public void NewSheetOpensInTheBottomPad()
		{
			Start();
			Control lhost = (Control)F(sobjMain, "ldhBottom");
			Assert.True(lhost.Height > 100);
			Assert.Equal("DRS - Untitled", ((Control)F(sobjMain, "ldcDRS")).Text);
			Assert.Same(lobjPad, ((Control)F(sobjMain, "ldcDRS")).Controls[0]);
			Assert.True(((MenuItem)F(sobjMain, "menuItemDigitalreviewSheetpad")).Checked);
		}

		[Fact]
		public void DroppedPassageBecomesAnItemAndLeadsBackToItsSource()
		{
			Start();
			Drop(1, "quick brown fox");
			Assert.Equal(2, lobjSheet.Controls.Count);
			Assert.Equal("quick brown fox", ItemText(1));
			Assert.False(lobjSheet.Controls[1].Controls[0].AllowDrop);
			Assert.Equal("1", lobjList.Controls[1].Controls[1].Name);
			Assert.Equal("quick brown fox", ((Label)lobjList.Controls[1].Controls[0]).Tag);
			Point lpos = (Point)lobjSheet.Controls[1].Controls[0].Tag;
			Assert.NotEqual(Point.Empty, lpos);
			// The drop coloured the passage in the page; the list item leads back to it.
			TcManagerNavigation.Instance().tcGotoPage(4);
			Pump();
			Call(lobjList, "lblListItem_DoubleClick", lobjList.Controls[1].Controls[0], EventArgs.Empty);
			Pump();
			Assert.Equal(1, TcHandlerProfile.Instance()._CurrentPage);
			Assert.Equal(Color.LightBlue, lobjSheet.Controls[1].Controls[0].BackColor);
		}

		[Fact]
		public void ThirdDropLandsInAVisibleItem()
		{
			Start();
			Drop(1, "quick brown fox");
			Drop(4, "lazy dog");
			// The empty item left at the bottom shows whole inside the sheet.
			Assert.True(lobjSheet.ClientRectangle.Contains(lobjSheet.Controls[0].Bounds));
			Drop(5, "common");
			Assert.Equal("common", ItemText(1));
		}

		[Fact]
		public void ReopenedItemKeepsItsRuns()
		{
			Start();
			Drop(1, "quick brown fox");
			RichTextBox lrtb = (RichTextBox)lobjSheet.Controls[1].Controls[0];
			lobjSheet.ActiveControl = lrtb;
			lrtb.Select(6, 5);
			Toolbar("ltbbtnBold");
			lrtb.Select(8, 3);
			Toolbar("ltbbtnBold");
			// A bigger run that starts with a space made Mono's font reset throw when the item reopened.
			lrtb.Select(11, 4);
			lobjSheet.ActiveControl = null;
			((DotNetWidgets.DotNetToolbarComboBoxItem)F(lobjPad, "ltbcmbFontsize")).Text = "16";
			Call(lobjPad, "ltbcmbFontsize_SelectedIndexChange", null, EventArgs.Empty);
			using (Answer("Ok", "Runs"))
				Toolbar("ltbbtnSaveDRS");
			lobjSheet.lbolChanged = false;
			Toolbar("ltbbtnNewDRS");
			TcManagerOperation.Instance().tcRequestOpenDRS(TcHandlerProfile.Instance()._DirPathDRS + "Runs.xml", "Runs", false);
			Pump();
			lrtb = (RichTextBox)lobjSheet.Controls[1].Controls[0];
			lrtb.Select(6, 2);
			Assert.True(lrtb.SelectionFont.Bold);
			lrtb.Select(8, 3);
			Assert.False(lrtb.SelectionFont.Bold);
			lrtb.Select(12, 3);
			Assert.Equal(16f, lrtb.SelectionFont.Size);

			// Opened, the sheet is unchanged; a bold word alone changes it, and Close asks to save.
			Assert.False(lobjSheet.lbolChanged);
			lobjSheet.ActiveControl = lrtb;
			lrtb.Select(0, 5);
			Toolbar("ltbbtnBold");
			using (Answer("Cancel"))
				Toolbar("ltbbtnCloseDRS");
			Assert.Equal(2, lobjSheet.Controls.Count);
		}

		[Fact]
		public void SavedSheetOpensAgainAndASheetOfAnotherProfileIsRefused()
		{
			Start();
			Drop(1, "lazy dog");
			((RichTextBox)lobjSheet.Controls[1].Controls[0]).AppendText(" & <co>");
			using (Answer("OK"))
			using (Answer("Ok", "Mine"))
				Toolbar("ltbbtnSaveDRS");
			string lstrFile = TcHandlerProfile.Instance()._DirPathDRS + "Mine.xml";
			Assert.Equal("Mine", lobjPad._Name);
			Assert.Contains("lazy dog", File.ReadAllText(lstrFile));

			lobjSheet.lbolChanged = false;
			Toolbar("ltbbtnNewDRS");
			Assert.Single(lobjSheet.Controls);
			TcManagerOperation.Instance().tcRequestOpenDRS(lstrFile, "Mine", false);
			Assert.Equal(2, lobjSheet.Controls.Count);
			Assert.Equal("lazy dog & <co>", ItemText(1).Trim());
			Assert.Equal("lazy dog", ((Label)lobjList.Controls[1].Controls[0]).Tag);

			File.WriteAllText(TcHandlerProfile.Instance()._DirPathDRS + "Other.xml", File.ReadAllText(lstrFile).Replace("Profile=\"Demo\"", "Profile=\"Other\""));
			using (Answer("OK"))
				TcManagerOperation.Instance().tcRequestOpenDRS(TcHandlerProfile.Instance()._DirPathDRS + "Other.xml", "Other", false);
			Assert.Equal("Mine", lobjPad._Name);
		}

		[Fact]
		public void SaveAsWritesANewFileAndSaveToOneRtfHeadedWithTheName()
		{
			Start();
			Drop(4, "lazy dog");
			using (Answer("Ok", "Copy"))
			{
				Call(lobjPad, "SaveAs_Click", null, EventArgs.Empty);
				for (int i = 0; i < 30 && lobjPad._Name != "Copy"; i++) Pump();
			}
			Assert.Contains("lazy dog", File.ReadAllText(TcHandlerProfile.Instance()._DirPathDRS + "Copy.xml"));

			// Save To merges the sheet before its file dialog asks where to put it.
			using (Answer("Cancel"))
				Call(lobjPad, "SaveToDesk_Click", null, EventArgs.Empty);
			RichTextBoxEx lrtf = (RichTextBoxEx)F(lobjSheet, "lrtfReviewSheet");
			Assert.Contains("Digital Review Sheet - Copy", lrtf.Text);
			Assert.Contains("lazy dog", lrtf.Text);
		}

		[Fact]
		public void EditButtonsFormatTheItemAndDeleteRemovesIt()
		{
			Start();
			Drop(1, "quick brown fox");
			RichTextBox lrtb = (RichTextBox)lobjSheet.Controls[1].Controls[0];
			lobjSheet.ActiveControl = lrtb;
			lrtb.Select(6, 5);
			Toolbar("ltbbtnBold");
			lrtb.Select(0, 5);
			Toolbar("ltbbtnItalic");
			lrtb.Select(6, 1);
			Assert.True(lrtb.SelectionFont.Bold);
			lrtb.Select(0, 1);
			Assert.True(lrtb.SelectionFont.Italic);
			lrtb.Select(12, 3);
			lobjSheet.ActiveControl = null;
			((DotNetWidgets.DotNetToolbarComboBoxItem)F(lobjPad, "ltbcmbFontsize")).Text = "16";
			Call(lobjPad, "ltbcmbFontsize_SelectedIndexChange", null, EventArgs.Empty);
			Assert.Equal(16f, lrtb.SelectionFont.Size);

			Call(lobjList, "lblListItem_DoubleClick", lobjList.Controls[1].Controls[0], EventArgs.Empty);
			lobjSheet.ActiveControl = lrtb;
			Call(lobjSheet, "Delete_Click", null, EventArgs.Empty);
			Assert.Single(lobjSheet.Controls);
			Assert.Single(lobjList.Controls);
			// A click in the empty item after the highlighted item went.
			Call(lobjSheet, "lrtfMid_MouseDown", lobjSheet.Controls[0].Controls[0], new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
		}

		[Fact]
		public void CloseAsksToSaveAndThePadMenuShowsItAgain()
		{
			Start();
			Drop(1, "quick brown fox");
			// Yes, then Cancel in the name dialog, keeps the untitled sheet open and unsaved.
			Forms.WhenShown(f => f is TcReviewNameDlg, f => Forms.Click(f, "lbtnCancel"));
			using (Answer("Yes"))
				Toolbar("ltbbtnCloseDRS");
			Assert.Equal(2, lobjSheet.Controls.Count);
			Assert.True(lobjSheet.lbolChanged);
			using (Answer("No"))
				Toolbar("ltbbtnCloseDRS");
			Assert.Empty(((Control)F(sobjMain, "ldhBottom")).Controls);
			Assert.Empty(lobjSheet.Controls);
			Assert.False(TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive);

			// View > Add/Remove Windows > Digital Review Sheet Pad hides and shows an open sheet.
			((MenuItem)F(sobjMain, "menuItemNewDRS")).PerformClick();
			MenuItem lmnu = (MenuItem)F(sobjMain, "menuItemDigitalreviewSheetpad");
			lmnu.PerformClick();
			Assert.Empty(((Control)F(sobjMain, "ldhBottom")).Controls);
			lmnu.PerformClick();
			Assert.Single(((Control)F(sobjMain, "ldhBottom")).Controls);
			Assert.True(lmnu.Checked);
		}

		[Fact]
		public void PrintPreviewLaysTheSheetOutOnAPage()
		{
			Start();
			Drop(1, "quick brown fox");
			lobjSheet.tcMergeRtf("Untitled");
			Call(lobjSheet, "tcInitPreview");
			System.Drawing.Printing.PrintDocument ldoc = (System.Drawing.Printing.PrintDocument)F(lobjSheet, "printDocument1");
			System.Drawing.Printing.PreviewPrintController lctl = new System.Drawing.Printing.PreviewPrintController();
			ldoc.PrintController = lctl;
			ldoc.Print();
			Assert.Single(lctl.GetPreviewPageInfo());
		}

		[Fact]
		public void FindSelectsTheNextMatchAndHonoursCaseAndWholeWord()
		{
			Start();
			Drop(1, "quick brown fox");
			Drop(4, "lazy dog");
			lobjSheet.tcInitFind();
			lobjSheet.tcFind("lazy");
			Assert.Equal("lazy", ((RichTextBox)lobjSheet.Controls[1].Controls[0]).SelectedText);

			lobjSheet.lbolMatchCase = true;
			lobjSheet.tcInitFind();
			lobjSheet.tcFind("LAZY");
			Assert.True((int)F(lobjSheet, "lintRtfIndex") < 0);

			lobjSheet.lbolMatchCase = false;
			lobjSheet.lbolMatchWord = true;
			lobjSheet.tcInitFind();
			lobjSheet.tcFind("brown");
			Assert.Equal("brown", ((RichTextBox)lobjSheet.Controls[2].Controls[0]).SelectedText);
		}

		[Fact]
		public void EmailZipHoldsTheSheetAsRtf()
		{
			Start();
			Drop(1, "quick brown fox");
			string lstrAttached = null;
			Forms.WhenShown(f => f is TcEmailClientDialog && f.Visible, f => { lstrAttached = (string)F(f, "lstrAttachedFile"); f.Close(); });
			Toolbar("ltbbtnEmail");
			Assert.EndsWith("Untitled.zip", lstrAttached);
			string lstrZip = TcHandlerProfile.Instance()._DirPathDRS + "Temp\\Untitled.zip";
			using (ICSharpCode.SharpZipLib.Zip.ZipFile lzip = new ICSharpCode.SharpZipLib.Zip.ZipFile(lstrZip.Replace('\\', '/')))
			using (StreamReader lrd = new StreamReader(lzip.GetInputStream(lzip.GetEntry("Untitled.rtf"))))
				Assert.Contains("quick brown fox", lrd.ReadToEnd());
		}

		[Fact]
		public void SortByChaptersAndSummaryLeadToThePage()
		{
			Start();
			Drop(4, "lazy dog");
			Drop(1, "quick brown fox");
			((RadioButton)F(lobjPad, "lradioBtnSort")).Checked = true;
			Assert.Equal("1", lobjList.Controls[1].Controls[1].Name);
			Assert.Equal("4", lobjList.Controls[0].Controls[1].Name);
			Assert.Equal("quick brown fox", ItemText(1));

			TabControl ltab = (TabControl)F(lobjPad, "ltabLeft");
			ltab.SelectedIndex = 1;
			TreeView ltree = (TreeView)F(lobjPad, "ltrvSummaryReview");
			Assert.Equal(2, ltree.Nodes.Count);
			Assert.StartsWith("SCO 1", ltree.Nodes[1].Text);
			Assert.EndsWith("(1)", ltree.Nodes[1].Text);
			ltree.SelectedNode = ltree.Nodes[1].Nodes[0];
			Pump();
			Assert.Equal(4, TcHandlerProfile.Instance()._CurrentPage);
		}
	}
}
