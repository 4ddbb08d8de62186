using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA.Interfaces_FORMS
{
	/// <summary>
	/// Summary description for TcProgressFrm.
	/// </summary>
	public class TcProgressFrm: System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label llblMesg;
		private System.Windows.Forms.ProgressBar lprgBarMain;
		private static TcProgressFrm lobjProgressFrm;

		/// <summary>
		/// Only one progress window exists at a time. After tcClose clears the field, or the user
		/// closes the window, the next call builds a new one, because a closed modeless form is
		/// disposed and cannot be shown again.
		/// </summary>
		public static TcProgressFrm Instance()
		{
			if(lobjProgressFrm==null || lobjProgressFrm.IsDisposed)
				lobjProgressFrm=new TcProgressFrm();
			return lobjProgressFrm;
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private TcProgressFrm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcProgressFrm));
            this.lprgBarMain = new System.Windows.Forms.ProgressBar();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.llblMesg = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lprgBarMain
            // 
            this.lprgBarMain.Location = new System.Drawing.Point(8, 104);
            this.lprgBarMain.Maximum = 10;
            this.lprgBarMain.Name = "lprgBarMain";
            this.lprgBarMain.Size = new System.Drawing.Size(288, 8);
            this.lprgBarMain.Step = 5;
            this.lprgBarMain.TabIndex = 0;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = (System.Drawing.Image)(resources.GetObject("pictureBox1.Image"));
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(280, 64);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // llblMesg
            // 
            this.llblMesg.Location = new System.Drawing.Point(8, 85);
            this.llblMesg.Name = "llblMesg";
            this.llblMesg.Size = new System.Drawing.Size(288, 16);
            this.llblMesg.TabIndex = 2;
            // 
            // TcProgressFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.Pink;
            this.ClientSize = new System.Drawing.Size(304, 120);
            this.Controls.Add(this.llblMesg);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.lprgBarMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TcProgressFrm";
            this.ShowInTaskbar = false;
            this.Text = "Synchronizing in Progress ....";
            this.ResumeLayout(false);

		}
		#endregion

		public void tcShow()
		{
			// This acts on the shared instance in the static field, not on this. It must be called
			// after Instance() and before tcClose.
			lobjProgressFrm.StartPosition=FormStartPosition.CenterScreen;
			lobjProgressFrm.Show();
		}

		public void tcClose()
		{
			lobjProgressFrm.Close();
			lobjProgressFrm=null;
		}
	
		public void tcSetText(string tstrText)
		{
			llblMesg.Text=tstrText;
			// Each message also advances the bar. With Maximum 10 and Step 5, the bar goes 0, 5,
			// 10, so the second message fills it and later ones leave it full.
			tcIncreaseProgress();
		}

		private void tcIncreaseProgress()
		{
			lprgBarMain.PerformStep();
		}
	}
}
