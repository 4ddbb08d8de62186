using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcSharedForm.
	/// </summary>
	public class TcSharedForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public TcSharedForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// The 500x600 size is applied here. The designer's CenterScreen start position decides
		/// where the form opens.
		/// </summary>
		public TcSharedForm(TcSupplementPad tobjSupPad)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.SetBounds(100, 200, 500, 600);
			this.TopMost=true;
			this.Text="Book Supplements";
			tobjSupPad.Dock=DockStyle.Fill;
			// Once added, the pane belongs to this form and is disposed along with it.
			this.Controls.Add(tobjSupPad);
		}
		public TcSharedForm(TcExamPane tobjExamPad)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.SetBounds(100, 200, 500, 600);
			this.TopMost=true;
			this.Text="Book Supplements";
			tobjExamPad.Dock=DockStyle.Fill;
			this.Controls.Add(tobjExamPad);
		}
		
		/// <summary>
		/// This host is a fixed tool window with no maximize or minimize box, sized 500x590.
		/// </summary>
		public TcSharedForm(TcProfileProperty tobjProfilePro)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.StartPosition=FormStartPosition.CenterScreen;
			this.SetBounds(100, 200, 500, 590);
			this.Text="Profile properties";
			this.FormBorderStyle=FormBorderStyle.FixedToolWindow;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			tobjProfilePro.Dock=DockStyle.Fill;
			this.Controls.Add(tobjProfilePro);
		}

		/// <summary>
		/// The overload is picked by the argument's compile-time type, so any pane typed as
		/// UserControl lands here. Its size comes from the designer's 448x516 client area.
		/// </summary>
		public TcSharedForm(UserControl tobjPropertyPane)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.StartPosition=FormStartPosition.CenterScreen;
			this.Text="Markup Property Dialog";
			tobjPropertyPane.Dock=DockStyle.Fill;
			this.Controls.Add(tobjPropertyPane);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcSharedForm));
            // 
            // TcSharedForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(448, 516);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TcSharedForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TcSharedForm";

		}
		#endregion

	}
}
