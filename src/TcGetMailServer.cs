/*
 * Asks for an SMTP server IP address, pre-filled from the owning email dialog. Ok parses the text
 * as an address, then probes TCP port 25 by connecting and closing a socket. Only if that
 * connection succeeds is SmtpMail_NOCDO.SmtpServer set and the form closed; otherwise a message
 * box appears and the form stays open. Cancel sets the dialog's lbolExit flag and closes without
 * touching the server setting, while Clear only empties the text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for GetMailServerControl.
	/// </summary>
	public class TcGetMailServer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.TextBox textServer;
		private System.Windows.Forms.Label label1;

		private string lstrServerName;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		TcEmailClientDialog lobjDlgMailClient;
		public TcGetMailServer(TcEmailClientDialog lobjMailClient)
		{
			lobjDlgMailClient=lobjMailClient;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// This must follow InitializeComponent, because it replaces the designer's default
			// address with the dialog's current lstrServer.
			textServer.Text = lobjDlgMailClient.lstrServer;
			lstrServerName = "";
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
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnClear = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.textServer = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(175, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(48, 20);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnClear
			// 
			this.btnClear.Location = new System.Drawing.Point(231, 56);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new System.Drawing.Size(48, 20);
			this.btnClear.TabIndex = 3;
			this.btnClear.Text = "Clear";
			this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(119, 56);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(48, 20);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// textServer
			// 
			this.textServer.Location = new System.Drawing.Point(96, 14);
			this.textServer.Name = "textServer";
			this.textServer.Size = new System.Drawing.Size(184, 20);
			this.textServer.TabIndex = 0;
			this.textServer.Text = "127.0.0.1";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(80, 16);
			this.label1.TabIndex = 4;
			this.label1.Text = "SMTP Server :";
			// 
			// TcGetMailServer
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 85);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.label1,
																		  this.textServer,
																		  this.btnOk,
																		  this.btnClear,
																		  this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TcGetMailServer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "TcGetMailServer";
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			lstrServerName = textServer.Text;
			// Text that does not parse as an IP address, such as a host name, throws here; the
			// catch shows a hint and returns before any connection is attempted.
			try{IPAddress.Parse(lstrServerName);}
			catch{MessageBox.Show("Enter an IP Address in valid dot seperated format\n     Example 192.168.100.100","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);return;}
			if (ALVAZA.TcGetMailServer.tcCheckServer(lstrServerName))
			{
				SmtpMail_NOCDO.SmtpServer = lstrServerName;
				this.Close();
			}
			else
				MessageBox.Show("There is no such SMTP Server on " +  lstrServerName + "\n" + "Try Another!\n"+"ID: 413","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);

		}
		/// <summary>
		/// Any exception from parsing or connecting yields false. The synchronous Connect runs on
		/// the UI thread from the Ok handler, so the form does not respond until the attempt
		/// succeeds or fails.
		/// </summary>
		private static bool tcCheckServer(string ServerIP)
		{
			try
			{
				IPEndPoint lobjIPPoint = new IPEndPoint(IPAddress.Parse(ServerIP),25);
				Socket lobjSocket = new Socket(lobjIPPoint.AddressFamily, SocketType.Stream, ProtocolType.Tcp);
				lobjSocket.Connect(lobjIPPoint);
				lobjSocket.Close();
				return true;
			}
			catch
			{
				return false;
			}
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			lobjDlgMailClient.lbolExit = true;
			lstrServerName = "";
			this.Close();
		}

		private void btnClear_Click(object sender, System.EventArgs e)
		{
			textServer.Clear();
		}

	}
}
