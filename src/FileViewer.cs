/*
 * Shows a file in a window filled by a hosted web browser control. The constructor builds the form
 * and then navigates the browser to the given path, and Dispose releases the browser.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AxSHDocVw;

namespace ALVAZA
{
	public class FileViewer : System.Windows.Forms.Form{
		
		#region Private Variables
		private AxSHDocVw.AxWebBrowser lwbrWebBrowser;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Constructor
		public FileViewer(string tstrFilePath)
		{
			InitializeComponent();
			// This must follow InitializeComponent, which creates the browser that tcLoadFile
			// navigates.
			tcLoadFile(tstrFilePath);			
		}
		#endregion
		#region Destructor
		protected override void Dispose(bool disposing ) {
			if (disposing)
				if (components != null){
					// The browser is disposed only when components is non-null.
					lwbrWebBrowser.Dispose();
					components.Dispose();
				}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer Generated Code
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FileViewer));
			this.lwbrWebBrowser = new AxSHDocVw.AxWebBrowser();
			((System.ComponentModel.ISupportInitialize)(this.lwbrWebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// lwbrWebBrowser
			// 
			this.lwbrWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lwbrWebBrowser.Enabled = true;
			this.lwbrWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("lwbrWebBrowser.OcxState")));
			this.lwbrWebBrowser.Size = new System.Drawing.Size(592, 349);
			this.lwbrWebBrowser.TabIndex = 0;
			// 
			// FileViewer
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(592, 349);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {this.lwbrWebBrowser});
			this.Name = "FileViewer";
			this.Text = "File Viewer";
			((System.ComponentModel.ISupportInitialize)(this.lwbrWebBrowser)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#region Method To Load The File
		/// <SUMMARY>
		/// Load An HTML File Into The BroswerCOntrol
		/// </SUMMARY>
		/// <PARAM name="tstrFileName">File Name To Load</PARAM> 
		private void tcLoadFile(string tstrFileName)
		{
			object lobjDefaultObject = 0;
			object lobjNull = "";
			// Navigate takes its optional arguments by ref as objects. Zero is passed for the
			// flags, and an empty string for the target frame, post data and headers.
			lwbrWebBrowser.Navigate(tstrFileName,ref lobjDefaultObject ,ref lobjNull ,ref lobjNull ,ref lobjNull );
		}
		#endregion
	}
}
