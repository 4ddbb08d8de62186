/*
 * A small window holding a thin progress bar and a Cancel button, both placed by
 * InitializeComponent; the array constructor also keeps the profile names it is given.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
 
namespace ALVAZA.Interfaces_FORMS
{
	/// <summary>
	/// Summary description for ProfileSynchronizeDlg.
	/// </summary>
	public class TcProfileSynchronizeDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ProgressBar lpbSynchronize;
		private System.Windows.Forms.Button lbtnSynchronizeCancel;
		/// <summary>
		/// Profile names handed to the array constructor; stays null when the parameterless
		/// constructor is used.
		/// </summary>
		private string[] larProfiles;

		private System.ComponentModel.Container components = null;

		public TcProfileSynchronizeDlg(string[] tarProfiles)
		{
			InitializeComponent();
			larProfiles = tarProfiles;
		}

		public TcProfileSynchronizeDlg()
		{
			InitializeComponent();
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
			this.lpbSynchronize = new System.Windows.Forms.ProgressBar();
			this.lbtnSynchronizeCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lpbSynchronize
			// 
			this.lpbSynchronize.Location = new System.Drawing.Point(8, 104);
			this.lpbSynchronize.Name = "lpbSynchronize";
			this.lpbSynchronize.Size = new System.Drawing.Size(296, 8);
			this.lpbSynchronize.TabIndex = 0;
			// 
			// lbtnSynchronizeCancel
			// 
			this.lbtnSynchronizeCancel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lbtnSynchronizeCancel.Location = new System.Drawing.Point(320, 96);
			this.lbtnSynchronizeCancel.Name = "lbtnSynchronizeCancel";
			this.lbtnSynchronizeCancel.TabIndex = 1;
			this.lbtnSynchronizeCancel.Text = "Cancel";
			// 
			// TcProfileSynchronizeDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(432, 134);
			this.Controls.Add(this.lbtnSynchronizeCancel);
			this.Controls.Add(this.lpbSynchronize);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcProfileSynchronizeDlg";
			this.Text = "Synchronizing . . .";
			this.ResumeLayout(false);
		}
		
		#endregion

		private void tcFileCopyProgress(string[] tarprofiles)
		{
			
		}
	}
}
