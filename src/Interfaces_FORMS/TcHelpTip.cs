/*
 * A borderless, slightly transparent tip window with a heading label above a bordered panel that
 * holds a read-style multiline message box. Callers set the text through _Heading and _Message,
 * and the X button closes the form. Because it has no title bar, WndProc makes the form's own
 * surface act as one so it can still be dragged.
 */
namespace ALVAZA.Interfaces_FORMS
{
	#region Using directives
	
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	#endregion

	/// <summary>
	/// Summary description for HelpTipControl.
	/// </summary>
	public class TcHelpTip : System.Windows.Forms.Form
	{
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button lbtnExit;
		private System.Windows.Forms.TextBox ltxtMessage;
		private System.Windows.Forms.Label llblHeading;
		private System.Windows.Forms.Panel lpnlContent;



		public TcHelpTip()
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
			this.lbtnExit = new System.Windows.Forms.Button();
			this.ltxtMessage = new System.Windows.Forms.TextBox();
			this.llblHeading = new System.Windows.Forms.Label();
			this.lpnlContent = new System.Windows.Forms.Panel();
			this.lpnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbtnExit
			// 
			this.lbtnExit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lbtnExit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbtnExit.ForeColor = System.Drawing.Color.SteelBlue;
			this.lbtnExit.Location = new System.Drawing.Point(254, 1);
			this.lbtnExit.Name = "lbtnExit";
			this.lbtnExit.Size = new System.Drawing.Size(20, 20);
			this.lbtnExit.TabIndex = 0;
			this.lbtnExit.Text = "X";
			this.lbtnExit.Click += new System.EventHandler(this.lbtnExit_Click);
			// 
			// ltxtMessage
			// 
			this.ltxtMessage.BackColor = System.Drawing.SystemColors.Info;
			this.ltxtMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ltxtMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ltxtMessage.Location = new System.Drawing.Point(5, 5);
			this.ltxtMessage.Multiline = true;
			this.ltxtMessage.Name = "ltxtMessage";
			this.ltxtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ltxtMessage.Size = new System.Drawing.Size(261, 100);
			this.ltxtMessage.TabIndex = 1;
			this.ltxtMessage.Text = "textBox1";
			this.ltxtMessage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltxtMessage_MouseDown);
			// 
			// llblHeading
			// 
			this.llblHeading.Location = new System.Drawing.Point(1, 1);
			this.llblHeading.Name = "llblHeading";
			this.llblHeading.Size = new System.Drawing.Size(111, 31);
			this.llblHeading.TabIndex = 2;
			this.llblHeading.Text = "text";
			this.llblHeading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.llblHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltxtMessage_MouseDown);
			// 
			// lpnlContent
			// 
			this.lpnlContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lpnlContent.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.ltxtMessage});
			this.lpnlContent.DockPadding.All = 5;
			this.lpnlContent.Location = new System.Drawing.Point(1, 32);
			this.lpnlContent.Name = "lpnlContent";
			this.lpnlContent.Size = new System.Drawing.Size(273, 112);
			this.lpnlContent.TabIndex = 3;
			this.lpnlContent.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltxtMessage_MouseDown);
			// 
			// TcHelpTip
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ClientSize = new System.Drawing.Size(275, 150);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlContent,
																		  this.lbtnExit,
																		  this.llblHeading});
			this.DockPadding.All = 1;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TcHelpTip";
			this.Opacity = 0.94;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "HelpTip";
			this.lpnlContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		/// <summary>
		/// Every WM_NCHITTEST on the form's own window is answered with HTCAPTION, so Windows
		/// treats a press there as a press on a title bar and moves the form; the child controls
		/// have their own windows and are not affected, and all other messages go to the base
		/// handler.
		/// </summary>
		protected override void WndProc(ref Message msg) 
		{
			const int WM_NCHITTEST = 0x84;
			const int HTCAPTION = 0x2;

			if (msg.Msg == WM_NCHITTEST) 
				msg.Result = (IntPtr)HTCAPTION;
			else
				base.WndProc (ref msg);
		}

		private void lbtnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void ltxtMessage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		}
		/// <summary>
		/// Both properties read and write the control text directly with no backing field, so the
		/// value is always what the label or text box currently shows.
		/// </summary>
		public string _Heading
		{
			get
			{
				return this.llblHeading.Text;
			}
			set
			{
				this.llblHeading.Text = value;
			}
		}
		public string _Message
		{
			get
			{
				return this.ltxtMessage.Text;
			}
			set
			{
				this.ltxtMessage.Text = value;
			}
		}
	}
}
