/*
 * A small dialog that collects a name and an email address and passes them back to the
 * TcFrmSelectRecpt form that opened it. Depending on the mode, the form adds them as a new address
 * or uses them to edit an existing one. The email is required, and a blank name falls back to the
 * email. The owner receives the trimmed values together with this form, and then the dialog
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcAddAddress.
	/// </summary>
	public class TcAddAddress : Form
	{
		/// <summary>
		/// tcCreateEntry compares lintMode with these values. They are not the same as
		/// TcAddressLists' constants (0 and 1), so a caller must use this class's own values.
		/// </summary>
		public const int ADD_NEW_MODE = 1;
		public const int EDIT_MODE = 2;
		private TcFrmSelectRecpt lobjfrmSelectRecpt;		
		private Label label1;
		private Label label2;
		private Button ok;
		private Button clear;
		private Button cancel;
		private TextBox ltxtName;
		private TextBox ltxtEmail;
		/// <summary>
		/// Stays -1 until a constructor sets it. Any value other than ADD_NEW_MODE, including -1,
		/// takes the edit path in tcCreateEntry.
		/// </summary>
		private int lintMode=-1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Prefills both boxes, for editing an existing entry. InitializeComponent must run first
		/// because the text boxes do not exist before it.
		/// </summary>
		public TcAddAddress(int tintMode,TcFrmSelectRecpt tobjfrmSelectRecpt,string tstrName,string tstrEmail)
		{
			InitializeComponent();
			lintMode = tintMode;
			ltxtName.Text = tstrName;
			ltxtEmail.Text = tstrEmail;
			lobjfrmSelectRecpt=tobjfrmSelectRecpt;	
		}

		public TcAddAddress(int tintMode,TcFrmSelectRecpt tobjfrmSelectRecpt)
		{
			InitializeComponent();
			lintMode = tintMode;
			lobjfrmSelectRecpt=tobjfrmSelectRecpt;	
		}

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
			this.ltxtName = new System.Windows.Forms.TextBox();
			this.ltxtEmail = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ok = new System.Windows.Forms.Button();
			this.clear = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// ltxtName
			// 
			this.ltxtName.Location = new System.Drawing.Point(56, 8);
			this.ltxtName.Name = "ltxtName";
			this.ltxtName.Size = new System.Drawing.Size(192, 20);
			this.ltxtName.TabIndex = 0;
			this.ltxtName.Text = "";
			// 
			// ltxtEmail
			// 
			this.ltxtEmail.Location = new System.Drawing.Point(56, 32);
			this.ltxtEmail.Name = "ltxtEmail";
			this.ltxtEmail.Size = new System.Drawing.Size(192, 20);
			this.ltxtEmail.TabIndex = 1;
			this.ltxtEmail.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 11);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Name   :";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Address :";
			// 
			// ok
			// 
			this.ok.Location = new System.Drawing.Point(88, 56);
			this.ok.Name = "ok";
			this.ok.Size = new System.Drawing.Size(48, 24);
			this.ok.TabIndex = 2;
			this.ok.Text = "OK";
			this.ok.Click += new System.EventHandler(this.ok_Click);
			// 
			// clear
			// 
			this.clear.Location = new System.Drawing.Point(144, 56);
			this.clear.Name = "clear";
			this.clear.Size = new System.Drawing.Size(48, 24);
			this.clear.TabIndex = 3;
			this.clear.Text = "Clear";
			this.clear.Click += new System.EventHandler(this.clear_Click);
			// 
			// cancel
			// 
			this.cancel.Location = new System.Drawing.Point(200, 56);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(49, 24);
			this.cancel.TabIndex = 4;
			this.cancel.Text = "Cancel";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// TcAddAddress
			// 
			this.AcceptButton = this.ok;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(256, 85);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.clear);
			this.Controls.Add(this.ok);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ltxtEmail);
			this.Controls.Add(this.ltxtName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TcAddAddress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Add new address";
			this.Load += new System.EventHandler(this.TcAddAddress_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private void cancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void clear_Click(object sender, System.EventArgs e)
		{
			ltxtName.Text="";
			ltxtEmail.Text="";
		}

		private void ok_Click(object sender, System.EventArgs e)
		{		
			tcCreateEntry();
		}

		private void tcCreateEntry()
		{
			// Only the address is required, and text made only of whitespace counts as empty. The
			// dialog stays open so the user can correct it.
			if(ltxtEmail.Text.Trim() == "")
			{
				MessageBox.Show("Empty record. \nID: 001","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{
				if(ltxtName.Text.Trim()=="")				
					ltxtName.Text=ltxtEmail.Text.Trim();

				if(lintMode ==  ADD_NEW_MODE)
				{					
					lobjfrmSelectRecpt.addNewAddress(ltxtName.Text.Trim(),ltxtEmail.Text.Trim(),this);
				}
				else
				{
					lobjfrmSelectRecpt.tcEditAddress(ltxtName.Text.Trim(),ltxtEmail.Text.Trim(),this);
				}

				Close();
			}			
		}

		private void txtEmail_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyValue 13 is the Enter key, so pressing Enter submits the entry the same way OK
			// does.
			if(13 ==e.KeyValue)
			{			
				tcCreateEntry();
			}
		}

		private void TcAddAddress_Load(object sender, System.EventArgs e)
		{
		
		}
	}
}
