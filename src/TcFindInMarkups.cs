using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Tc Find in Markups Dialog.
	/// Desc: A windows form to get input from user to find in markups.
	/// </summary>
	public class TcFindInMarkups : System.Windows.Forms.Form
	{
		#region Variable/Control/Instance declaration

		private System.Windows.Forms.Label llblFindWhat;
		private System.Windows.Forms.ComboBox lcmbFindWhat;
		private System.Windows.Forms.CheckBox lchbMatchCase;
		private System.Windows.Forms.CheckBox lchbMatchWholeWorld;
		private System.Windows.Forms.Label llblLookIn;
		private System.Windows.Forms.Button lbutFind;
		private System.Windows.Forms.Button lbutStop;
		private System.Windows.Forms.Button lbutClose;
		private System.Windows.Forms.Button lbutHelp;
		private System.Windows.Forms.ComboBox lcmbLookIn;
		private System.Threading.Thread lobjThread;
		private string lstrFindText;
		private System.Windows.Forms.ColumnHeader lclmTypeImage;
		private System.Windows.Forms.ColumnHeader lclmPage;
		private System.Windows.Forms.ColumnHeader lclmType;
		private System.Windows.Forms.ColumnHeader lclmDiscription;
		private System.Windows.Forms.ColumnHeader lclmSCO;
		private System.Windows.Forms.ColumnHeader lclmLession;
		private System.Windows.Forms.ColumnHeader lclmXCordinate;
		private System.Windows.Forms.ColumnHeader lclmYCordinate;
		private System.Windows.Forms.ListView llstResult;
		private System.Windows.Forms.ImageList lobjImgList;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		TcMarkupSorter lobjItemSorter;

		#endregion

		#region Constructor/Destructor

		/// <summary>
		/// Tc Find in Markups Dialog constructor.
		/// Desc: Defualt constructor to create find in dialog
		/// </summary>
		public TcFindInMarkups()
		{
			InitializeComponent();

			// The dialog opens with the first Look In entry, "Current Markup".
			lcmbLookIn.SelectedIndex = 0;

			lobjItemSorter = new TcMarkupSorter();

			// Column clicks change this same sorter instance and then re-sort the list.
			llstResult.ListViewItemSorter = lobjItemSorter;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// A search still running is stopped when the dialog closes, before its window goes.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if(lobjThread != null && lobjThread.IsAlive)
			{
				lobjThread.Abort();
				lobjThread.Join();
			}
			base.OnClosed(e);
		}
		#endregion
      
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcFindInMarkups));
			this.llblFindWhat = new System.Windows.Forms.Label();
			this.lcmbFindWhat = new System.Windows.Forms.ComboBox();
			this.lchbMatchCase = new System.Windows.Forms.CheckBox();
			this.lchbMatchWholeWorld = new System.Windows.Forms.CheckBox();
			this.llblLookIn = new System.Windows.Forms.Label();
			this.lcmbLookIn = new System.Windows.Forms.ComboBox();
			this.lbutFind = new System.Windows.Forms.Button();
			this.lbutStop = new System.Windows.Forms.Button();
			this.lbutClose = new System.Windows.Forms.Button();
			this.lbutHelp = new System.Windows.Forms.Button();
			this.llstResult = new System.Windows.Forms.ListView();
			this.lclmTypeImage = new System.Windows.Forms.ColumnHeader();
			this.lclmPage = new System.Windows.Forms.ColumnHeader();
			this.lclmType = new System.Windows.Forms.ColumnHeader();
			this.lclmDiscription = new System.Windows.Forms.ColumnHeader();
			this.lclmSCO = new System.Windows.Forms.ColumnHeader();
			this.lclmLession = new System.Windows.Forms.ColumnHeader();
			this.lclmXCordinate = new System.Windows.Forms.ColumnHeader();
			this.lclmYCordinate = new System.Windows.Forms.ColumnHeader();
			this.lobjImgList = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();
			// 
			// llblFindWhat
			// 
			this.llblFindWhat.Location = new System.Drawing.Point(19, 12);
			this.llblFindWhat.Name = "llblFindWhat";
			this.llblFindWhat.Size = new System.Drawing.Size(63, 21);
			this.llblFindWhat.TabIndex = 10;
			this.llblFindWhat.Text = "Find What :";
			// 
			// lcmbFindWhat
			// 
			this.lcmbFindWhat.Location = new System.Drawing.Point(90, 12);
			this.lcmbFindWhat.Name = "lcmbFindWhat";
			this.lcmbFindWhat.Size = new System.Drawing.Size(270, 21);
			this.lcmbFindWhat.TabIndex = 0;
			this.lcmbFindWhat.TextChanged += new System.EventHandler(this.lcmbFindWhat_TextChanged);
			// 
			// lchbMatchCase
			// 
			this.lchbMatchCase.Location = new System.Drawing.Point(19, 68);
			this.lchbMatchCase.Name = "lchbMatchCase";
			this.lchbMatchCase.Size = new System.Drawing.Size(87, 21);
			this.lchbMatchCase.TabIndex = 4;
			this.lchbMatchCase.Text = " Match Case";
			// 
			// lchbMatchWholeWorld
			// 
			this.lchbMatchWholeWorld.Location = new System.Drawing.Point(19, 96);
			this.lchbMatchWholeWorld.Name = "lchbMatchWholeWorld";
			this.lchbMatchWholeWorld.Size = new System.Drawing.Size(131, 21);
			this.lchbMatchWholeWorld.TabIndex = 5;
			this.lchbMatchWholeWorld.Text = " Match Whole Word";
			// 
			// llblLookIn
			// 
			this.llblLookIn.Location = new System.Drawing.Point(19, 40);
			this.llblLookIn.Name = "llblLookIn";
			this.llblLookIn.Size = new System.Drawing.Size(63, 21);
			this.llblLookIn.TabIndex = 9;
			this.llblLookIn.Text = "Look In :";
			// 
			// lcmbLookIn
			// 
			this.lcmbLookIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcmbLookIn.Items.AddRange(new object[] {
															"Current Markup",
															"All Markups"});
			this.lcmbLookIn.Location = new System.Drawing.Point(90, 40);
			this.lcmbLookIn.Name = "lcmbLookIn";
			this.lcmbLookIn.Size = new System.Drawing.Size(270, 21);
			this.lcmbLookIn.TabIndex = 2;
			// 
			// lbutFind
			// 
			this.lbutFind.Enabled = false;
			this.lbutFind.Location = new System.Drawing.Point(370, 12);
			this.lbutFind.Name = "lbutFind";
			this.lbutFind.Size = new System.Drawing.Size(48, 22);
			this.lbutFind.TabIndex = 1;
			this.lbutFind.Text = "Find";
			this.lbutFind.Click += new System.EventHandler(this.lbutFind_Click);
			// 
			// lbutStop
			// 
			this.lbutStop.Enabled = false;
			this.lbutStop.Location = new System.Drawing.Point(370, 41);
			this.lbutStop.Name = "lbutStop";
			this.lbutStop.Size = new System.Drawing.Size(48, 22);
			this.lbutStop.TabIndex = 3;
			this.lbutStop.Text = "Stop";
			this.lbutStop.Click += new System.EventHandler(this.lbutStop_Click);
			// 
			// lbutClose
			// 
			this.lbutClose.Location = new System.Drawing.Point(370, 69);
			this.lbutClose.Name = "lbutClose";
			this.lbutClose.Size = new System.Drawing.Size(48, 22);
			this.lbutClose.TabIndex = 6;
			this.lbutClose.Text = "Close";
			this.lbutClose.Click += new System.EventHandler(this.lbutClose_Click);
			// 
			// lbutHelp
			// 
			this.lbutHelp.Location = new System.Drawing.Point(370, 97);
			this.lbutHelp.Name = "lbutHelp";
			this.lbutHelp.Size = new System.Drawing.Size(48, 22);
			this.lbutHelp.TabIndex = 7;
			this.lbutHelp.Text = "Help";
			// 
			// llstResult
			// 
			this.llstResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						 this.lclmTypeImage,
																						 this.lclmPage,
																						 this.lclmType,
																						 this.lclmDiscription,
																						 this.lclmSCO,
																						 this.lclmLession,
																						 this.lclmXCordinate,
																						 this.lclmYCordinate});
			this.llstResult.FullRowSelect = true;
			this.llstResult.GridLines = true;
			this.llstResult.Location = new System.Drawing.Point(4, 132);
			this.llstResult.Name = "llstResult";
			this.llstResult.Size = new System.Drawing.Size(414, 182);
			this.llstResult.SmallImageList = this.lobjImgList;
			this.llstResult.TabIndex = 8;
			this.llstResult.View = System.Windows.Forms.View.Details;
			this.llstResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.llstResult_ColumnClick);
			this.llstResult.SelectedIndexChanged += new System.EventHandler(this.llstResult_SelectedIndexChanged);
			// 
			// lclmTypeImage
			// 
			this.lclmTypeImage.Text = "";
			this.lclmTypeImage.Width = 20;
			// 
			// lclmPage
			// 
			this.lclmPage.Text = "Page";
			// 
			// lclmType
			// 
			this.lclmType.Text = "Type";
			this.lclmType.Width = 90;
			// 
			// lclmDiscription
			// 
			this.lclmDiscription.Text = "Discription";
			this.lclmDiscription.Width = 450;
			// 
			// lclmSCO
			// 
			this.lclmSCO.Text = "Chapter";
			this.lclmSCO.Width = 180;
			// 
			// lclmLession
			// 
			this.lclmLession.Text = "Lession";
			this.lclmLession.Width = 180;
			// 
			// lclmXCordinate
			// 
			this.lclmXCordinate.Text = "X";
			this.lclmXCordinate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lclmXCordinate.Width = 30;
			// 
			// lclmYCordinate
			// 
			this.lclmYCordinate.Text = "Y";
			this.lclmYCordinate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lclmYCordinate.Width = 30;
			// 
			// lobjImgList
			// 
			this.lobjImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjImgList.ImageSize = new System.Drawing.Size(15, 15);
			this.lobjImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgList.ImageStream")));
			this.lobjImgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TcFindInMarkups
			// 
			this.AcceptButton = this.lbutFind;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(424, 320);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.llstResult,
																		  this.lbutHelp,
																		  this.lbutClose,
																		  this.lbutStop,
																		  this.lbutFind,
																		  this.lcmbLookIn,
																		  this.llblLookIn,
																		  this.lchbMatchWholeWorld,
																		  this.lchbMatchCase,
																		  this.lcmbFindWhat,
																		  this.llblFindWhat});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcFindInMarkups";
			this.Text = "Find In Markups";
			this.ResumeLayout(false);

		}
		#endregion

		#region Event Handeling Methods
		/// <summary>
		/// Event Handelling for Find What text change
		/// </summary>
		private void lcmbFindWhat_TextChanged(object sender, System.EventArgs e)
		{
			// Find stays off for blank or whitespace-only text, because the search uses the
			// trimmed text.
			if(lcmbFindWhat.Text.Trim() == "")
				lbutFind.Enabled = false;
			else
				lbutFind.Enabled = true;
		}

		/// <summary>
		/// Event Handelling for Close Button Click
		/// </summary>
		private void lbutClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}


		/// <summary>
		/// Event Handelling for Find Button Click
		/// </summary>
		private void lbutFind_Click(object sender, System.EventArgs e)
		{
			// The search runs on its own thread, and Stop is enabled only after that thread
			// starts. A search still running is stopped before the new one begins.
			if(lobjThread != null && lobjThread.IsAlive)
			{
				lobjThread.Abort();
				lobjThread.Join();
			}

			// Rows from the previous run are removed, so the list and the "no result" check cover
			// only this search.
			llstResult.Items.Clear();
			lstrFindText = lcmbFindWhat.Text;

			ThreadStart loThreadStart = new ThreadStart(this.tcRequestToStartFind);

			lobjThread = new Thread(loThreadStart);

			lobjThread.Start();

			lbutStop.Enabled = true;
		}
		

		/// <summary>
		/// Event Handeling for Stop Button
		/// </summary>
		private void lbutStop_Click(object sender, System.EventArgs e)
		{
			// Stop is enabled only after Find has created a thread, so lobjThread is set here.
			// Rows added before the stop stay in the list.
			lobjThread.Abort();
			lbutStop.Enabled = false;
		}

		/// <summary>
		/// Event Handeling for Result List View Selction change
		/// </summary>
		private void llstResult_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(llstResult.SelectedIndices.Count > 0)
			{
				// Navigation reads the page from SubItems[1] and the point from SubItems[6] and
				// SubItems[7]. Every tcAdd method must therefore keep page second and X, Y last in
				// its array, or this conversion picks the wrong column.
				TcManagerNavigation.Instance().tcGotoPage( Convert.ToInt32( llstResult.SelectedItems[0].SubItems[1].Text ), new Point( Convert.ToInt32( llstResult.SelectedItems[0].SubItems[6].Text ), Convert.ToInt32( llstResult.SelectedItems[0].SubItems[7].Text ) ));
			}
		}

		/// <summary>
		/// Event Handeling for Result List View Column click
		/// </summary>
		private void llstResult_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// The sorter gets the zero-based column index and also that index plus one.
			lobjItemSorter._ColumnNo = e.Column;
			lobjItemSorter._SortBy = e.Column + 1;

			llstResult.Sort();
		}
		#endregion	//	->	#region Event Handeling Methods

		#region Method for Searching markups
		/// <summary>
		/// Tc Request To Start Find
		/// Desc: Calls "tcFind" on the search thread, then hands the end of the search to tcFindFinished on the UI thread.
		/// </summary>
		private void tcRequestToStartFind()
		{
			//	if match whole world is checked, calls tcFind method will blank space at front-end and at back end of find string,
			//	which tcWords also puts around each searched text
			if(lchbMatchWholeWorld.Checked)
				this.tcFind(tcWords(lstrFindText.Trim()));
			else 
				this.tcFind(lstrFindText.Trim());

			this.Invoke(new MethodInvoker(this.tcFindFinished));
		}

		/// <summary>
		/// Tc Find Finished
		/// Desc: Runs on the UI thread when a search ends.
		/// </summary>
		private void tcFindFinished()
		{
			// Stop is turned off when the search runs to its end, matching its state before Find.
			lbutStop.Enabled = false;

			// The message appears only when not a single markup of any kind matched.
			if(llstResult.Items.Count == 0)			//	-> if no results are found, prompts messgage box
				MessageBox.Show("No Result has found", "Find", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

        /// <summary>
        /// Tc Find
        /// Desc: Method to search for find string in Highlights, URL links, document links and annotations and add found items to result list view
        /// </summary>
        /// <param name="tstrFindWhat"> String to search in markups</param>
        private void tcFind(string tstrFindWhat)
        {
            // Each IndexOf call overwrites this value before it is tested, so no result carries
            // over between items.
            int lintPosition = -1;

            // The markup arrays are indexed from zero, while pages are shown and looked up from
            // one. Index 0 is listed as page "1".
            for (int lintNoPages = 0; lintNoPages < TcHandlerProfile.Instance()._TotalPages; lintNoPages++)
            {
                int lintPageNo = lintNoPages + 1;

                //  Get chapter & page number
                string lstrChapter = TcHandlerProfile.Instance().tcGetChapterName(lintPageNo);
                string lstrPage = lintPageNo.ToString();

                //  Search string in highlights
                ArrayList larHighlights = (ArrayList)TcHandlerMarkup.larBookHighlight[lintNoPages];

                //  if highlight is on page
                if (larHighlights != null)
                {
                    foreach (TcStoreHighLightItem lobjHighlightItem in larHighlights)
                    {
                        //  If match case is checked then searches highlight with exact match
                        if (lchbMatchCase.Checked)
                        {
                            lintPosition = tcWords(lobjHighlightItem._Text).IndexOf(tstrFindWhat);

                            //  if string is found, add highlight item
                            if (lintPosition != -1)
                            {
                                this.tcAddHighlightItem(lobjHighlightItem, lstrPage, lstrChapter);
                            }
                        }

                        // If match case is not checked, convert both highlight string & find string to lower case before find
                        else
                        {
                            // Both sides are lowered, so the padding spaces of a whole-word search
                            // are kept.
                            lintPosition = tcWords(lobjHighlightItem._Text).ToLower().IndexOf(tstrFindWhat.ToLower());

                            //  if string is found, add highlight item
                            if (lintPosition != -1)
                            {
                                this.tcAddHighlightItem(lobjHighlightItem, lstrPage, lstrChapter);
                            }
                        }
                    }
                }

                //  Search string in Url resources
                ArrayList larUrlResources = (ArrayList)TcHandlerMarkup.larBookResLink[lintNoPages];

                //  if url resource is on page
                if (larUrlResources != null)
                {
                    foreach (TcURLIcon lobjURLIcon in larUrlResources)
                    {
                        //  If match case is checked then searches url resource with exact match
                        if (lchbMatchCase.Checked)
                        {
                            // Each link icon holds a list of resource items, and every matching
                            // item adds its own row, all placed at the icon's X and Y. One icon
                            // can therefore give several rows.
                            foreach (TcStoreResourceItem lobjItem in lobjURLIcon.surlList)
                            {
                                lintPosition = tcWords(lobjItem._Title).IndexOf(tstrFindWhat);

                                //  if string is found, add url resource item
                                if (lintPosition != -1)
                                {
                                    this.tcAddResourceLinkItem(lobjItem, lstrPage, lstrChapter, lobjURLIcon);
                                }
                            }
                        }

                        // If match case is not checked, convert both title string & find string to lower case before find
                        else
                        {
                            foreach (TcStoreResourceItem lobjItem in lobjURLIcon.surlList)
                            {
                                lintPosition = tcWords(lobjItem._Title).ToLower().IndexOf(tstrFindWhat.ToLower());

                                //  if string is found, add url resource item
                                if (lintPosition != -1)
                                {
                                    this.tcAddResourceLinkItem(lobjItem, lstrPage, lstrChapter, lobjURLIcon);
                                }
                            }
                        }
                    }
                }

                //  Search string in document resource
                ArrayList larResourceFiles = (ArrayList)TcHandlerMarkup.larBookResFile[lintNoPages];

                //  if document resource is on page
                if (larResourceFiles != null)
                {
                    foreach (TcFileIcon lobjFileIcon in larResourceFiles)
                    {
                        //  If match case is checked then searches document resource with exact match
                        if (lchbMatchCase.Checked)
                        {
                            foreach (TcStoreResourceItem lobjItem in lobjFileIcon.sfileList)
                            {
                                lintPosition = tcWords(lobjItem._Title).IndexOf(tstrFindWhat);

                                //  if string is found, add document resource item
                                if (lintPosition != -1)
                                {
                                    this.tcAddResourceFileItem(lobjItem, lstrPage, lstrChapter, lobjFileIcon);
                                }
                            }
                        }

                        // If match case is not checked, convert both title string & find string to lower case before find
                        else
                        {
                            foreach (TcStoreResourceItem lobjItem in lobjFileIcon.sfileList)
                            {
                                lintPosition = tcWords(lobjItem._Title).ToLower().IndexOf(tstrFindWhat.ToLower());

                                //  if string is found, add document resource item
                                if (lintPosition != -1)
                                {
                                    this.tcAddResourceFileItem(lobjItem, lstrPage, lstrChapter, lobjFileIcon);
                                }
                            }
                        }
                    }
                }

                //  Search string in annotataions
                ArrayList larAnnotations = (ArrayList)TcHandlerMarkup.larBookAnnotation[lintNoPages];

                //  if annotation is on page
                if (larAnnotations != null)
                {
                    foreach (TcAnnotationIcon lobjAnnotationIcon in larAnnotations)
                    {
                        //  If match case is checked then searches annotation with exact match
                        if (lchbMatchCase.Checked)
                        {
                            foreach (TcStoreAnnotationItem lobjItem in lobjAnnotationIcon.sannotList)
                            {
                                // Annotations are matched on _Description but listed by _Title, so
                                // the Description column may not show the matched text.
                                lintPosition = tcWords(lobjItem._Description).IndexOf(tstrFindWhat);

                                //  if string is found, add annotation item
                                if (lintPosition != -1)
                                {
                                    this.tcAddAnnotationItem(lobjItem, lstrPage, lstrChapter, lobjAnnotationIcon);
                                }
                            }
                        }

                        // If match case is not checked, convert both description string & find string to lower case before find
                        else
                        {
                            foreach (TcStoreAnnotationItem lobjItem in lobjAnnotationIcon.sannotList)
                            {
                                lintPosition = tcWords(lobjItem._Description).ToLower().IndexOf(tstrFindWhat.ToLower());

                                //  if string is found, add annotation item
                                if (lintPosition != -1)
                                {
                                    this.tcAddAnnotationItem(lobjItem, lstrPage, lstrChapter, lobjAnnotationIcon);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tc Words
        /// Desc: With Match Whole Word checked, returns the text with every character that is no letter or digit turned into
        /// a space and a space at each end, so a word at the start or end of the text or before punctuation matches the
        /// space-padded find string; otherwise returns the text as it is
        /// </summary>
        private string tcWords(string tstrText)
        {
            if(lchbMatchWholeWorld.Checked)
                return " " + System.Text.RegularExpressions.Regex.Replace(tstrText, @"\W", " ") + " ";
            return tstrText;
        }

        /// <summary>
        /// Tc Add Highlight Item
        /// Desc: Method to add found highlight item to result list view
        /// </summary>
        /// <param name="tobjHighlight"> Store highlight item object</param>
        /// <param name="tstrPage"> Page no contains the highlight</param>
        /// <param name="tstrChapter"> Chapter contains the highlight</param>
        private void tcAddHighlightItem(TcStoreHighLightItem tobjHighlight, string tstrPage, string tstrChapter)
        {
            ListViewItem lobjItem;
            // The first cell is empty because column 0 only shows the type image. Highlights use
            // their own sub-chapter and down point, while the other kinds take these from their
            // icon.
            string[] lstrItems = new string[] { "", tstrPage, "Highlight", tobjHighlight._Text, tstrChapter, tobjHighlight._SubChapter, tobjHighlight._DownX.ToString(), tobjHighlight._DownY.ToString() };

            // The image index picks the type icon: 2 for highlights, 0 for annotations and 3 for
            // both resource kinds.
            lobjItem = new ListViewItem(lstrItems, 2);

            this.tcAddToList(lobjItem);
        }

        /// <summary>
        /// Tc Add Annotation Item
        /// Desc: Method to add found Annotation item to result list view
        /// </summary>
        /// <param name="tobjAnnotation"> Store Annotation item object</param>
        /// <param name="tstrPage"> Page no contains the annotation</param>
        /// <param name="tstrChapter"> Chapter contains the annotation</param>
        private void tcAddAnnotationItem(TcStoreAnnotationItem tobjAnnotation, string tstrPage, string tstrChapter, TcAnnotationIcon tobjAnnotationIcon)
        {
            ListViewItem lobjItem;
            string[] lstrItems = new string[] { "", tstrPage, "Annotation", tobjAnnotation._Title, tstrChapter, tobjAnnotationIcon._SubChapter ,tobjAnnotationIcon._X.ToString(), tobjAnnotationIcon._Y.ToString() };

            lobjItem = new ListViewItem(lstrItems, 0);

            this.tcAddToList(lobjItem);
        }

        /// <summary>
        /// Tc Add Resouce File Item
        /// Desc: Method to add found File Icon item to result list view
        /// </summary>
        /// <param name="tobjResourceItem"> Store TcStoreResourceItem item object</param>
        /// <param name="tstrPage"> Page no contains the resource file</param>
        /// <param name="tstrChapter"> Chapter contains the resource file</param>
        private void tcAddResourceFileItem(TcStoreResourceItem tobjResourceItem, string tstrPage, string tstrChapter, TcFileIcon tobjFileIcon)
        {
            ListViewItem lobjItem;
            string[] lstrItems = new string[] { "", tstrPage, "Resource File", tobjResourceItem._Title, tstrChapter, tobjFileIcon._SubChapter, tobjFileIcon._X.ToString(), tobjFileIcon._Y.ToString() };

            lobjItem = new ListViewItem(lstrItems, 3);

            this.tcAddToList(lobjItem);
        }

        /// <summary>
        /// Tc Add Resource Link
        /// Desc: Method to add found URL item to result list view
        /// </summary>
        /// <param name="tobjResourceItem"> Store TcStoreResourceItem item object</param>
        /// <param name="tstrPage"> Page no contains the resource link</param>
        /// <param name="tstrChapter"> Chapter contains the resource link</param>
        private void tcAddResourceLinkItem(TcStoreResourceItem tobjResourceItem, string tstrPage, string tstrChapter, TcURLIcon tobjUrlIcon)
        {
            ListViewItem lobjItem;
            string[] lstrItems = new string[] { "", tstrPage, "Resource Link", tobjResourceItem._Title, tstrChapter, tobjUrlIcon._SubChapter, tobjUrlIcon._X.ToString(), tobjUrlIcon._Y.ToString() };

            lobjItem = new ListViewItem(lstrItems, 3);

            this.tcAddToList(lobjItem);
        }

        private delegate void TcAddItemHandler(ListViewItem tobjItem);

        /// <summary>
        /// Tc Add To List
        /// Desc: Adds an item to result list view on the UI thread
        /// </summary>
        private void tcAddToList(ListViewItem tobjItem)
        {
            if (llstResult.InvokeRequired)
                llstResult.Invoke(new TcAddItemHandler(this.tcAddToList), new object[] { tobjItem });
            else
                llstResult.Items.Add(tobjItem);
        }
		#endregion
    }
}
