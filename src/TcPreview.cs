/*
 * Window that shows a page in an embedded Internet Explorer browser control and can print it. The
 * URL constructor defers navigation to the Load event. Print first blanks the Internet Explorer
 * footer setting in the registry, then opens the browser's print dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
 
namespace ALVAZA
{
	/// <summary>
	/// Summary description for Preview.
	/// </summary>
	public class TcPreview : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel lpnlBottom;
		private System.Windows.Forms.Button lbtnPrint;
		private System.Windows.Forms.Button lbtnClose;
		private AxSHDocVw.AxWebBrowser lobjWebBrowserPreview;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Target of the Load navigation; it is set, and used, only through the URL constructor.
		/// </summary>
		private string lstrURL;

		public TcPreview()
		{
			InitializeComponent();

		}

		/// <summary>
		/// Loads tstrURL when the form loads, once the browser control exists; a failure is reported.
		/// </summary>
		public TcPreview(string tstrURL)
		{
			InitializeComponent();

            lstrURL = tstrURL;
            this.Load += new System.EventHandler(this.TcPreview_Load);
		}

		private void TcPreview_Load(object sender, System.EventArgs e)
		{
			if (!tcNavigate(lstrURL))
				MessageBox.Show(this, "Unable to load the preview.", this.Text);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcPreview));
			this.lpnlBottom = new System.Windows.Forms.Panel();
			this.lbtnClose = new System.Windows.Forms.Button();
			this.lbtnPrint = new System.Windows.Forms.Button();
			this.lobjWebBrowserPreview = new AxSHDocVw.AxWebBrowser();
			this.lpnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lobjWebBrowserPreview)).BeginInit();
			this.SuspendLayout();
			// 
			// lpnlBottom
			// 
			this.lpnlBottom.Controls.Add(this.lbtnClose);
			this.lpnlBottom.Controls.Add(this.lbtnPrint);
			this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlBottom.Location = new System.Drawing.Point(0, 380);
			this.lpnlBottom.Name = "lpnlBottom";
			this.lpnlBottom.Size = new System.Drawing.Size(552, 32);
			this.lpnlBottom.TabIndex = 0;
			// 
			// lbtnClose
			// 
			this.lbtnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lbtnClose.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnClose.Image")));
			this.lbtnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnClose.Location = new System.Drawing.Point(472, 5);
			this.lbtnClose.Name = "lbtnClose";
			this.lbtnClose.TabIndex = 1;
			this.lbtnClose.Text = "   Exit";
			this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
			// 
			// lbtnPrint
			// 
			this.lbtnPrint.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lbtnPrint.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnPrint.Image")));
			this.lbtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnPrint.Location = new System.Drawing.Point(390, 5);
			this.lbtnPrint.Name = "lbtnPrint";
			this.lbtnPrint.TabIndex = 0;
			this.lbtnPrint.Text = "   Print";
			this.lbtnPrint.Click += new System.EventHandler(this.lbtnPrint_Click);
			// 
			// lobjWebBrowserPreview
			// 
			this.lobjWebBrowserPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lobjWebBrowserPreview.Enabled = true;
			this.lobjWebBrowserPreview.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("lobjWebBrowserPreview.OcxState")));
			this.lobjWebBrowserPreview.Size = new System.Drawing.Size(552, 380);
			this.lobjWebBrowserPreview.TabIndex = 1;
			// 
			// TcPreview
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 412);
			this.Controls.Add(this.lobjWebBrowserPreview);
			this.Controls.Add(this.lpnlBottom);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "TcPreview";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Preview";
			this.lpnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.lobjWebBrowserPreview)).EndInit();
			this.ResumeLayout(false);
		}
		
		#endregion

		private void lbtnClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lbtnPrint_Click(object sender, System.EventArgs e)
		{
			 
			object lobjHeaderValue = ""; //to remove headers "12/3/2004 11:33PM about:blank     Web Page Setup   Internet Explorer"
			tcPrintPageSetup(lobjHeaderValue); //to remove headers 
			// Missing.Value fills the optional in and out arguments of ExecWB. The prompt option
			// shows the print dialog instead of printing at once.
			object lobjNothing = System.Reflection.Missing.Value;
			lobjWebBrowserPreview.ExecWB(SHDocVw.OLECMDID.OLECMDID_PRINT, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_PROMPTUSER, ref lobjNothing, ref lobjNothing);
			
		}

		//This function removes the headers printed by webbrower in IE. 
		private void tcPrintPageSetup(object footervalue)
		{
			string strKeyName = @"Software\Microsoft\Internet Explorer\PageSetup";
			bool winTop = true;
			string valFooter = "footer";
			// The key is opened writable, and if the current user has no PageSetup key nothing is
			// written. The new footer stays in the registry afterwards, so it also applies to
			// later Internet Explorer prints by this user.
			RegistryKey lobjKey = Registry.CurrentUser.OpenSubKey(strKeyName, winTop);
			if (lobjKey == null)
				return;
			lobjKey.SetValue(valFooter, footervalue);
			lobjKey.Close();
		}

		/// <summary>
		/// Navigate to a particular path dor a htmlDoc.
		/// </summary>
		/// <param name="htmlPath"></param>
		/// <returns></returns>
		private bool tcNavigate(string htmlPath)
		{
			object lobjFalse = 0; 
			object lobjEmpty = "";
			try
			{
				// The control navigates asynchronously, so true only means the call returned
				// without an exception, not that the page loaded.
				lobjWebBrowserPreview.Navigate(htmlPath,ref lobjFalse,ref lobjFalse,ref lobjEmpty,ref lobjEmpty);
				return true;
			}
			catch(Exception)
			{
				return  false;
			}
        }
	}
}
