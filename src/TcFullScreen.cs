namespace ALVAZA
{
	#region Using directives
	
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Windows.Forms;

	#endregion

	/// <summary>
	/// Floating button that leaves full screen mode.
	/// </summary>
	public class TcFullScreen : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Button lbtnCloseFullScreen;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Window that is told to leave full screen on click. It must not be null, or the click
		/// throws.
		/// </summary>
		private TcMainWindow lobjMainWindow;

		public TcFullScreen(TcMainWindow MainWindow)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            lobjMainWindow=MainWindow;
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbtnCloseFullScreen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lbtnCloseFullScreen
			// 
			this.lbtnCloseFullScreen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbtnCloseFullScreen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnCloseFullScreen.Name = "lbtnCloseFullScreen";
			this.lbtnCloseFullScreen.Size = new System.Drawing.Size(106, 22);
			this.lbtnCloseFullScreen.TabIndex = 0;
			this.lbtnCloseFullScreen.Text = "&Close Full Screen";
			this.lbtnCloseFullScreen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnCloseFullScreen.Click += new System.EventHandler(this.lbtnCloseFullScreen_Click);
			// 
			// TcFullScreen
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(106, 22);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbtnCloseFullScreen});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TcFullScreen";
			this.ShowInTaskbar = false;
			this.Text = "Full Screen";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		private void lbtnCloseFullScreen_Click(object sender, System.EventArgs e)
		{
            lobjMainWindow.tcSetInterface(MODE.FULLSCREEN);
            // Disposing also closes this window, so this instance cannot be shown again. A new one
            // is needed each time full screen is entered.
            this.Dispose();
		}
	}
}
