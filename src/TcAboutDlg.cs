/*
 * A fixed-size About box with two labels and one button that is both accept and cancel button, so
 * Enter, Esc or a click closes it with DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// The About box of Help > About: the program's name and version, as the main window's title
	/// names them when no profile is open.
	/// </summary>
	public class TcAboutDlg : System.Windows.Forms.Form
	{
		#region :: Variable Declaration ::

		private System.Windows.Forms.Label llblName;
		/// <summary>
		/// The version is a literal in the label text, not read from the assembly.
		/// </summary>
		private System.Windows.Forms.Label llblVersion;
		private System.Windows.Forms.Button lbtnOK;

		private System.ComponentModel.Container components = null;

		#endregion

		public TcAboutDlg()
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
			this.llblName = new System.Windows.Forms.Label();
			this.llblVersion = new System.Windows.Forms.Label();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// llblName
			// 
			this.llblName.Font = new System.Drawing.Font("Arial", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.llblName.ForeColor = System.Drawing.Color.Navy;
			this.llblName.Location = new System.Drawing.Point(16, 16);
			this.llblName.Name = "llblName";
			this.llblName.Size = new System.Drawing.Size(264, 28);
			this.llblName.TabIndex = 1;
			this.llblName.Text = "Adaptive Viewer";
			this.llblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// llblVersion
			// 
			this.llblVersion.Location = new System.Drawing.Point(16, 50);
			this.llblVersion.Name = "llblVersion";
			this.llblVersion.Size = new System.Drawing.Size(264, 16);
			this.llblVersion.TabIndex = 2;
			this.llblVersion.Text = "Version 1.0.1";
			this.llblVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbtnOK
			// 
			this.lbtnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.lbtnOK.Location = new System.Drawing.Point(110, 80);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.TabIndex = 0;
			this.lbtnOK.Text = "OK";
			// 
			// TcAboutDlg
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.lbtnOK;
			this.ClientSize = new System.Drawing.Size(296, 114);
			this.Controls.Add(this.lbtnOK);
			this.Controls.Add(this.llblVersion);
			this.Controls.Add(this.llblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcAboutDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Adaptive Viewer";
			this.ResumeLayout(false);
		}
		
		#endregion
	}
}
