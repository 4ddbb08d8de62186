/*
 * Hosts a web browser inside a user control with a toolbar for back, forward, stop, refresh,
 * search and home. Once the control loads, it shows the supplement passed to it in one of two
 * ways. In direct mode it opens the first item. Otherwise it opens the Default.htm page in the
 * supplement folder. Each time that page finishes downloading, placeholders in its body are
 * replaced with the supplement's heading, its name and a list of links to its items. Closing or
 * disposing the control tells the shared manager that the supplement is no longer open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Net;
using mshtml;

namespace ALVAZA
{
	public class TcSupplementPad : System.Windows.Forms.UserControl
	{
		private	System.Windows.Forms.Panel lpnlSupTop;
		private	System.Windows.Forms.Button lbtnCloseSup;
		private	AxSHDocVw.AxWebBrowser lbrowserSup;
		private	System.Windows.Forms.Button lbtnHome;
		private	System.Windows.Forms.Button lbtnSearch;
		private	System.Windows.Forms.Button lbtnRefresh;
		private	System.Windows.Forms.Button lbtnForward;
		private	System.Windows.Forms.Button lbtnBack;
		private System.Windows.Forms.PictureBox lpicImage;
		private System.Windows.Forms.PictureBox lpicAnim;
		private System.Windows.Forms.Panel lpnlMid;
		private System.Windows.Forms.Panel lpnlSupContent;
		private System.Windows.Forms.Button lbtnStop;
		private System.ComponentModel.IContainer components;

		//Added
		private TcStoreSupliment lobjSupplement; 
		private System.Windows.Forms.Label lblTopTitle; 
		/// <summary>
		/// Holds the default page's document as read at its last DownloadComplete.
		/// </summary>
		private mshtml.IHTMLDocument2 SupDocument ;


		public TcSupplementPad()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The supplement given here drives both the display choice and the link list, so this
		/// constructor is the one that shows content.
		/// </summary>
		public TcSupplementPad(TcStoreSupliment tobjSupplement)
		{
			InitializeComponent();
			lobjSupplement = tobjSupplement; 
			// The display choice runs once the control and its browser have been created, so the
			// constructor returns before any navigation starts and the browser is reached on the UI thread.
			this.Load += delegate { this.tcManageDiplay(); };
		}


		protected override void Dispose( bool disposing )
		{
			// Runs whether or not disposing is true, so the manager is told of the close even
			// during finalization.
			TcManagerOperation.Instance().tcInformSupplementOpen(false);
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcSupplementPad));
			this.lpnlSupTop = new System.Windows.Forms.Panel();
			this.lbtnStop = new System.Windows.Forms.Button();
			this.lbtnHome = new System.Windows.Forms.Button();
			this.lbtnSearch = new System.Windows.Forms.Button();
			this.lbtnRefresh = new System.Windows.Forms.Button();
			this.lbtnForward = new System.Windows.Forms.Button();
			this.lbtnBack = new System.Windows.Forms.Button();
			this.lbtnCloseSup = new System.Windows.Forms.Button();
			this.lpicAnim = new System.Windows.Forms.PictureBox();
			this.lpicImage = new System.Windows.Forms.PictureBox();
			this.lpnlMid = new System.Windows.Forms.Panel();
			this.lbrowserSup = new AxSHDocVw.AxWebBrowser();
			this.lpnlSupContent = new System.Windows.Forms.Panel();
			this.lblTopTitle = new System.Windows.Forms.Label();
			this.lpnlSupTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lbrowserSup)).BeginInit();
			this.lpnlSupContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// lpnlSupTop
			// 
			this.lpnlSupTop.BackColor = System.Drawing.SystemColors.Control;
			this.lpnlSupTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlSupTop.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lbtnStop,
																					  this.lbtnHome,
																					  this.lbtnSearch,
																					  this.lbtnRefresh,
																					  this.lbtnForward,
																					  this.lbtnBack,
																					  this.lpicAnim,
																					  this.lpicImage});
			this.lpnlSupTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlSupTop.Location = new System.Drawing.Point(0, 16);
			this.lpnlSupTop.Name = "lpnlSupTop";
			this.lpnlSupTop.Size = new System.Drawing.Size(608, 28);
			this.lpnlSupTop.TabIndex = 0;
			// 
			// lbtnStop
			// 
			this.lbtnStop.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnStop.Image")));
			this.lbtnStop.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnStop.Location = new System.Drawing.Point(74, 1);
			this.lbtnStop.Name = "lbtnStop";
			this.lbtnStop.Size = new System.Drawing.Size(24, 24);
			this.lbtnStop.TabIndex = 36;
			this.lbtnStop.Click += new System.EventHandler(this.lbtnStop_Click);
			// 
			// lbtnHome
			// 
			this.lbtnHome.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnHome.Image")));
			this.lbtnHome.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnHome.Location = new System.Drawing.Point(2, 1);
			this.lbtnHome.Name = "lbtnHome";
			this.lbtnHome.Size = new System.Drawing.Size(24, 24);
			this.lbtnHome.TabIndex = 33;
			this.lbtnHome.Click += new System.EventHandler(this.lbtnHome_Click);
			// 
			// lbtnSearch
			// 
			this.lbtnSearch.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnSearch.Image")));
			this.lbtnSearch.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnSearch.Location = new System.Drawing.Point(122, 1);
			this.lbtnSearch.Name = "lbtnSearch";
			this.lbtnSearch.Size = new System.Drawing.Size(24, 24);
			this.lbtnSearch.TabIndex = 32;
			this.lbtnSearch.Click += new System.EventHandler(this.lbtnSearch_Click);
			// 
			// lbtnRefresh
			// 
			this.lbtnRefresh.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnRefresh.Image")));
			this.lbtnRefresh.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnRefresh.Location = new System.Drawing.Point(98, 1);
			this.lbtnRefresh.Name = "lbtnRefresh";
			this.lbtnRefresh.Size = new System.Drawing.Size(24, 24);
			this.lbtnRefresh.TabIndex = 31;
			this.lbtnRefresh.Click += new System.EventHandler(this.lbtnRefresh_Click);
			// 
			// lbtnForward
			// 
			this.lbtnForward.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnForward.Image")));
			this.lbtnForward.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnForward.Location = new System.Drawing.Point(50, 1);
			this.lbtnForward.Name = "lbtnForward";
			this.lbtnForward.Size = new System.Drawing.Size(24, 24);
			this.lbtnForward.TabIndex = 30;
			this.lbtnForward.Click += new System.EventHandler(this.lbtnForward_Click);
			// 
			// lbtnBack
			// 
			this.lbtnBack.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnBack.Image")));
			this.lbtnBack.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnBack.Location = new System.Drawing.Point(26, 1);
			this.lbtnBack.Name = "lbtnBack";
			this.lbtnBack.Size = new System.Drawing.Size(24, 24);
			this.lbtnBack.TabIndex = 29;
			this.lbtnBack.Click += new System.EventHandler(this.lbtnBack_Click);
			// 
			// lbtnCloseSup
			// 
			this.lbtnCloseSup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnCloseSup.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.lbtnCloseSup.Location = new System.Drawing.Point(590, 0);
			this.lbtnCloseSup.Name = "lbtnCloseSup";
			this.lbtnCloseSup.Size = new System.Drawing.Size(16, 16);
			this.lbtnCloseSup.TabIndex = 1;
			this.lbtnCloseSup.Text = "X";
			this.lbtnCloseSup.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lbtnCloseSup.Visible = false;
			this.lbtnCloseSup.Click += new System.EventHandler(this.lbtnCloseSup_Click);
			// 
			// lpicAnim
			// 
			this.lpicAnim.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lpicAnim.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpicAnim.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpicAnim.Image")));
			this.lpicAnim.Location = new System.Drawing.Point(483, 1);
			this.lpicAnim.Name = "lpicAnim";
			this.lpicAnim.Size = new System.Drawing.Size(120, 24);
			this.lpicAnim.TabIndex = 35;
			this.lpicAnim.TabStop = false;
			this.lpicAnim.Visible = false;
			// 
			// lpicImage
			// 
			this.lpicImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lpicImage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpicImage.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpicImage.Image")));
			this.lpicImage.Location = new System.Drawing.Point(483, 1);
			this.lpicImage.Name = "lpicImage";
			this.lpicImage.Size = new System.Drawing.Size(120, 22);
			this.lpicImage.TabIndex = 34;
			this.lpicImage.TabStop = false;
			// 
			// lpnlMid
			// 
			this.lpnlMid.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlMid.Location = new System.Drawing.Point(0, 44);
			this.lpnlMid.Name = "lpnlMid";
			this.lpnlMid.Size = new System.Drawing.Size(608, 5);
			this.lpnlMid.TabIndex = 2;
			// 
			// lbrowserSup
			// 
			this.lbrowserSup.ContainingControl = this;
			this.lbrowserSup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbrowserSup.Enabled = true;
			this.lbrowserSup.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lbrowserSup.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("lbrowserSup.OcxState")));
			this.lbrowserSup.Size = new System.Drawing.Size(604, 275);
			this.lbrowserSup.TabIndex = 0;
			this.lbrowserSup.DownloadBegin += new System.EventHandler(this.lbrowserSup_DownloadBegin);
			this.lbrowserSup.DownloadComplete += new System.EventHandler(this.lbrowserSup_DownloadComplete);
			// 
			// lpnlSupContent
			// 
			this.lpnlSupContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlSupContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.lbrowserSup});
			this.lpnlSupContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlSupContent.Location = new System.Drawing.Point(0, 49);
			this.lpnlSupContent.Name = "lpnlSupContent";
			this.lpnlSupContent.Size = new System.Drawing.Size(608, 279);
			this.lpnlSupContent.TabIndex = 3;
			// 
			// lblTopTitle
			// 
			this.lblTopTitle.BackColor = System.Drawing.SystemColors.Desktop;
			this.lblTopTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTopTitle.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
			this.lblTopTitle.Name = "lblTopTitle";
			this.lblTopTitle.Size = new System.Drawing.Size(608, 16);
			this.lblTopTitle.TabIndex = 4;
			this.lblTopTitle.Text = "label1";
			this.lblTopTitle.Visible = false;
			// 
			// TcSupplementPad
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.lpnlSupContent,
																		   this.lpnlMid,
																		   this.lpnlSupTop,
																		   this.lbtnCloseSup,
																		   this.lblTopTitle});
			this.Name = "TcSupplementPad";
			this.Size = new System.Drawing.Size(608, 328);
			this.lpnlSupTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lbrowserSup)).EndInit();
			this.lpnlSupContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region User defined Event Handling

		private void tcManageDiplay()
		{
			if (lobjSupplement._IsDirect)
			{
				// In direct mode only the first item is shown; an empty list or an item with no
				// path leaves the browser blank.
				string lstrTemp = lobjSupplement._ItemList.Length > 0 ? this.tcGetLinkPath(lobjSupplement._ItemList[0]) : null;
				if (lstrTemp != null)
				{
					this.tcNavigate(lstrTemp);
				}
			}
			else
			{
				this.tcNavigate(tcGetDefaultPath());
			}
		}

		private void tcCreateLinksHtml(mshtml.IHTMLDocument2 SupDocument)
		{ 
			// Each Replace changes every occurrence. The heading and name are HTML-encoded, so
			// markup in them shows as text, while the link list is inserted as markup.
			SupDocument.body.innerHTML = SupDocument.body.innerHTML.Replace("Supplement Heading", WebUtility.HtmlEncode(lobjSupplement._Heading) );
			SupDocument.body.innerHTML = SupDocument.body.innerHTML.Replace("Supplement Name", WebUtility.HtmlEncode(lobjSupplement._Name) );
			SupDocument.body.innerHTML = SupDocument.body.innerHTML.Replace("###", tcGetLinksHtml(lobjSupplement._ItemList  )); 
		}

		/// <summary>
		/// Local paths are joined to the folder by plain concatenation, so the folder setting must
		/// end with a separator. Null or empty item paths give null.
		/// </summary>
		private string tcGetLinkPath(TcStoreSupItem tobjSupItem)
		{
			if (tobjSupItem._ItemPath != null && tobjSupItem._ItemPath != "")
			{
				if (tobjSupItem._IsWebReference)
					return tobjSupItem._ItemPath;
				else			
					return tcGetSupDirPath() + tobjSupItem._ItemPath;    
			}
			else
				return null;
		}

		// Only a leading "." in the supplement folder stands for the working folder.
		private string tcGetSupDirPath()
		{
			// For example, ".\Sup\" with working folder "C:\App" becomes "C:\App" + "\Sup\" =
			// "C:\App\Sup\".
			string lstrDir = TcHandlerProfile.Instance()._DirPathSupplements;
			return lstrDir.StartsWith(".") ? Environment.CurrentDirectory + lstrDir.Substring(1) : lstrDir;
		}

		private string tcGetDefaultPath()
		{
			return tcGetSupDirPath() + "Default.htm";    
		}

		private bool tcIsDefaultPage()
		{
			Uri lobjUri;
			// Returns false for any location that is not an absolute file URI. File paths are
			// compared case-insensitively against the full path of the default page.
			return Uri.TryCreate(lbrowserSup.LocationURL, UriKind.Absolute, out lobjUri) && lobjUri.IsFile
				&& string.Compare(lobjUri.LocalPath, System.IO.Path.GetFullPath(tcGetDefaultPath()), true) == 0;
		}

		private string tcGetLinksHtml(TcStoreSupItem[] lobjSupItems)
		{
			// Each item becomes its own one-entry list. Local items get the same folder prefix as
			// in tcGetLinkPath, and an empty array gives an empty string.
			int lintNoOfItems = lobjSupItems.Length;
			string lStrItems ="";
			for (int i =0; i<lintNoOfItems;i++)
				if (lobjSupItems[i]._IsWebReference)
					lStrItems = lStrItems + "<ul><li><a href=\"" + WebUtility.HtmlEncode(lobjSupItems[i]._ItemPath) + "\">" + WebUtility.HtmlEncode(lobjSupItems[i]._ItemName)  +   "</a></li></ul>";
				else
					lStrItems =  lStrItems + "<ul><li><a href=\"" + WebUtility.HtmlEncode(tcGetSupDirPath()  + lobjSupItems[i]._ItemPath) + "\">" + WebUtility.HtmlEncode(lobjSupItems[i]._ItemName)  +   "</a></li></ul>";
			return lStrItems;
		}

		public void tcNavigate(string url)
		{
			try
			{
				// Passes zero flags and the same empty-string object for target frame, post data
				// and headers.
				object flags = 0;
				string targetFrameName = "";
				object postData = targetFrameName;

				// The wait cursor is set before navigation starts.
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				Cursor.Current = Cursors.WaitCursor;
				lbrowserSup.Navigate(url, ref flags, ref postData, ref postData, ref postData );
			}
			catch (Exception obje)
			{
				// Navigation errors are shown in a message box instead of being passed to the
				// caller.
				MessageBox.Show (obje.Message + "\nID: 531", "Adaptive Viewer",MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Event Handlers
		private void lbrowserSup_DownloadBegin(object sender, System.EventArgs e)
		{
			// The animation stays visible from DownloadBegin until the matching DownloadComplete.
			lpicAnim.Visible=true;
		}

		private void lbrowserSup_DownloadComplete(object sender, System.EventArgs e)
		{
			lpicAnim.Visible=false;
			// DownloadComplete fires after each download, including back, forward and refresh, so
			// the list page is rebuilt whenever it is reached again; other pages are left alone.
			if (!lobjSupplement._IsDirect && tcIsDefaultPage())
			{
				SupDocument = lbrowserSup.Document as IHTMLDocument2;
				if (SupDocument != null && SupDocument.body != null)
					tcCreateLinksHtml(SupDocument);
			}
		}

		private void lbtnCloseSup_Click(object sender, System.EventArgs e)
		{
			// Hides and collapses the parent rather than disposing this control, so Dispose may
			// later report the close a second time.
			this.Parent.Visible = false;
			this.Parent.Height  = 0;
			TcManagerOperation.Instance().tcInformSupplementOpen(false);
		}

		private void lbtnBack_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Any exception, such as going back with no history, is ignored, and the same
				// applies to the other toolbar buttons.
				lbrowserSup.GoBack();	
			}
			catch {}
		}

		private void lbtnForward_Click(object sender, System.EventArgs e)
		{
			try
			{
				lbrowserSup.GoForward();
			}
			catch {}
		}

		private void lbtnRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				object lobjFlags = 0;
				// Level zero asks the browser for a normal refresh.
				lbrowserSup.Refresh2(ref lobjFlags);
			}
			catch {}
		}

		private void lbtnSearch_Click(object sender, System.EventArgs e)
		{
			try
			{
				lbrowserSup.GoSearch();
			}
			catch {}
		}

		private void lbtnHome_Click(object sender, System.EventArgs e)
		{
			try
			{
				lbrowserSup.GoHome();
			}
			catch {}
		}

		private void lbtnStop_Click(object sender, System.EventArgs e)
		{
			try
			{
				lbrowserSup.Stop();
			}
			catch {}
		}
		#endregion			
	}
}
