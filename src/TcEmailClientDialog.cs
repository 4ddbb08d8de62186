/*
 * Shows a compose-mail form that sends one file by SMTP: a compressed review sheet, a short note
 * or a markup file, depending on which constructor is used. Each of the four non-designer
 * constructors records a send mode, fills From from the shared mail settings and sets the subject
 * and attachment path. The markup constructor keeps the designer's body text, while the others set
 * their own. Three constructors also draw a mode-specific icon into the attachment box. Send
 * validates the addresses, builds a MailMessage in a field and starts a thread that hands control
 * back to the UI thread, where the file is attached, the message is sent through SmtpMail_NOCDO
 * and the form is closed.
 */
namespace ALVAZA
{

	#region using directives

	using System;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Web.Mail;
    using System.Threading;
    using System.Net.Sockets;
	using System.IO;
	#endregion

	public class TcEmailClientDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button lbtnSend;
		private System.Windows.Forms.Button lbtnTo;
		public System.Windows.Forms.TextBox ltxtCc;
		private System.Windows.Forms.Button lbtnCc;
		private System.Windows.Forms.Button lbtnCancel;
		public System.Windows.Forms.TextBox ltxtTo;
		private System.Windows.Forms.TextBox ltxtFrom;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox ltxtSubject;
		public bool lbolExit ;
		public string lstrServer ;
		public string lstrProfileId ;
		/// <summary>
		/// Path of the file to attach. It stays empty with the parameterless constructor, so
		/// File.Exists fails in tcAddAttachment and the mail goes out with no attachment.
		/// </summary>
		string lstrAttachedFile = "" ;
		string lstrMarkupTitle ;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.CheckBox lchkSendMarkupDetail;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblID;
		private System.Windows.Forms.Label lblCreator;
		private System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.PictureBox lpicAnimation;
		private System.Windows.Forms.Label lblMesg;
		MailMessage lobjMailMessage ;

		/// <summary>
		/// Send modes stored in lintSendMode; tcSetAttachmentIcon picks its bitmap from them.
		/// </summary>
		const int DRS = 1;
		const int MARKUP = 2;
		const int NOTES = 3;
	
		int lintMode = -1;
		/// <summary>
		/// The parameterless constructor leaves this at 0, which matches none of the three modes.
		/// </summary>
		int lintSendMode ;
		private System.Windows.Forms.TextBox ltxtBody;
		private System.Windows.Forms.Panel lpnlMarkupData;
		private System.Windows.Forms.Label llblAttachment;
		private System.Windows.Forms.RichTextBox ltxtAttachment;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public TcEmailClientDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Attaches tstrFileName and names tstrName plus ".zip" in the body. Unlike the
		/// three-argument DRS constructor, it leaves the attachment box empty and draws no icon.
		/// </summary>
		public TcEmailClientDialog ( string tstrFileName, string tstrName  )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lintSendMode = DRS ;

			ltxtBody.Text = "Compressed Digital Review Sheet (DRS) named \"" + tstrName + ".zip\" is attached to this Email. Please unzip the attached file and use your favorite RTF editor to vew it" ;

			lstrAttachedFile = tstrFileName ;
			// Hiding the markup panel frees the space at the bottom, so the form is shortened and
			// the body box grows from 160 to 220. Send, Cancel, the animation and the status label
			// are bottom-anchored, so they move up with the form's lower edge.
			lpnlMarkupData.Visible = false ;
			this.Height = 450 ;
			ltxtBody.Height = 220 ;
			this.Text = "Digital Review Sheet Exchanges" ;
			lstrMarkupTitle = "" ;
			this.ltxtSubject.Text = "Digital Review Sheet" ;
			this.ltxtFrom.Text = TcHandlerStatus.Instance()._MailStatus._ReplyAddress ;

		}

		public TcEmailClientDialog ( string tstrFileName )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lintSendMode = NOTES ;

			ltxtBody.Text = "The Short Note file is attached to this Email. Please use your favourite rtf editor to view it" ;

			lstrAttachedFile = tstrFileName ;
			lpnlMarkupData.Visible = false ;
			this.Height = 450 ;
			ltxtBody.Height = 220 ;
			this.Text = "Short Note Exchange" ;
			lstrMarkupTitle = "" ;
			this.ltxtSubject.Text = "Short Note" ;
			this.ltxtFrom.Text = TcHandlerStatus.Instance()._MailStatus._ReplyAddress ;
			// Only the file name, without its folder, is shown as the attachment.
			FileInfo loFile = new FileInfo ( tstrFileName ) ;
			
			ltxtAttachment.Text = loFile.Name ;

			// Must run after lintSendMode is set, because the icon is chosen by mode.
			tcSetAttachmentIcon () ;

		}
		public TcEmailClientDialog ( string tstrFileName, string tstrName, bool lbolXml )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lintSendMode = DRS ;

			ltxtBody.Text = "Digital Review Sheet (DRS) named \"" + tstrName + ".zip\" is attached to this Email. Please unzip the attached file and use the Adaptive Book DRS editor to view it." ;

			lstrAttachedFile = tstrFileName ;
			lpnlMarkupData.Visible = false ;
			this.Height = 450 ;
			ltxtBody.Height = 220 ;
			this.Text = "Digital Review Sheet Exchanges" ;
			lstrMarkupTitle = "" ;
			this.ltxtSubject.Text = "Digital Review Sheet" ;
			ltxtAttachment.Text =  tstrName + ".zip" ;
			tcSetAttachmentIcon () ;

			this.ltxtFrom.Text = TcHandlerStatus.Instance()._MailStatus._ReplyAddress ;

		}

		public TcEmailClientDialog ( string tstrFileName, string tstrSize,  string tstrMarkupName 
								 , string tstrCreator, string lstrDate )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lintSendMode = MARKUP ;

			// The size string is stored in lstrProfileId as well as shown on the size label.
			lstrProfileId = tstrSize ;
			lstrMarkupTitle = tstrMarkupName ;

			// The labels already hold prefixes from InitializeComponent, such as "Name of the
			// Markup : ", so += completes them. The same labels are copied into the body later if
			// the details box is checked.
			lblID .Text += tstrSize ;
			lblName .Text += tstrMarkupName ;
			lblCreator .Text +=   tstrCreator  ;
			lblDate .Text +=   lstrDate ;
			// This mode keeps the markup panel visible and the designer's default body text about
			// the tml file.
			ltxtAttachment.Text = tstrMarkupName +  ".tml" ;
			tcSetAttachmentIcon () ;
			lstrAttachedFile = tstrFileName ;
			this.ltxtSubject.Text = "Markup Exchange Service : " + lstrMarkupTitle ;
			this.ltxtFrom.Text = TcHandlerStatus.Instance()._MailStatus._ReplyAddress ;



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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcEmailClientDialog));
			this.lbtnSend = new System.Windows.Forms.Button();
			this.lbtnTo = new System.Windows.Forms.Button();
			this.ltxtCc = new System.Windows.Forms.TextBox();
			this.lbtnCc = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.ltxtTo = new System.Windows.Forms.TextBox();
			this.ltxtFrom = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.ltxtSubject = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblCreator = new System.Windows.Forms.Label();
			this.lblID = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.lchkSendMarkupDetail = new System.Windows.Forms.CheckBox();
			this.lpicAnimation = new System.Windows.Forms.PictureBox();
			this.lblMesg = new System.Windows.Forms.Label();
			this.lpnlMarkupData = new System.Windows.Forms.Panel();
			this.ltxtBody = new System.Windows.Forms.TextBox();
			this.llblAttachment = new System.Windows.Forms.Label();
			this.ltxtAttachment = new System.Windows.Forms.RichTextBox();
			this.groupBox1.SuspendLayout();
			this.lpnlMarkupData.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbtnSend
			// 
			this.lbtnSend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbtnSend.Location = new System.Drawing.Point(608, 444);
			this.lbtnSend.Name = "lbtnSend";
			this.lbtnSend.Size = new System.Drawing.Size(72, 23);
			this.lbtnSend.TabIndex = 9;
			this.lbtnSend.Text = "Send";
			this.lbtnSend.Click += new System.EventHandler(this.lbtnSend_Click);
			// 
			// lbtnTo
			// 
			this.lbtnTo.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lbtnTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbtnTo.Location = new System.Drawing.Point(12, 40);
			this.lbtnTo.Name = "lbtnTo";
			this.lbtnTo.Size = new System.Drawing.Size(56, 20);
			this.lbtnTo.TabIndex = 13;
			this.lbtnTo.Text = "To...";
			this.lbtnTo.Click += new System.EventHandler(this.lbtnTo_Click);
			// 
			// ltxtCc
			// 
			this.ltxtCc.Location = new System.Drawing.Point(71, 72);
			this.ltxtCc.Multiline = true;
			this.ltxtCc.Name = "ltxtCc";
			this.ltxtCc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ltxtCc.Size = new System.Drawing.Size(609, 20);
			this.ltxtCc.TabIndex = 2;
			this.ltxtCc.Text = "";
			// 
			// lbtnCc
			// 
			this.lbtnCc.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.lbtnCc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbtnCc.Location = new System.Drawing.Point(12, 72);
			this.lbtnCc.Name = "lbtnCc";
			this.lbtnCc.Size = new System.Drawing.Size(56, 20);
			this.lbtnCc.TabIndex = 12;
			this.lbtnCc.Text = "Cc...";
			this.lbtnCc.Click += new System.EventHandler(this.lbtnCc_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lbtnCancel.Location = new System.Drawing.Point(528, 444);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.Size = new System.Drawing.Size(72, 23);
			this.lbtnCancel.TabIndex = 8;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// ltxtTo
			// 
			this.ltxtTo.Location = new System.Drawing.Point(71, 40);
			this.ltxtTo.Multiline = true;
			this.ltxtTo.Name = "ltxtTo";
			this.ltxtTo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.ltxtTo.Size = new System.Drawing.Size(609, 20);
			this.ltxtTo.TabIndex = 1;
			this.ltxtTo.Text = "";
			// 
			// ltxtFrom
			// 
			this.ltxtFrom.Location = new System.Drawing.Point(71, 8);
			this.ltxtFrom.Name = "ltxtFrom";
			this.ltxtFrom.Size = new System.Drawing.Size(609, 20);
			this.ltxtFrom.TabIndex = 0;
			this.ltxtFrom.Text = "";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(20, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 14;
			this.label2.Text = "From";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ltxtSubject
			// 
			this.ltxtSubject.Location = new System.Drawing.Point(71, 104);
			this.ltxtSubject.Name = "ltxtSubject";
			this.ltxtSubject.Size = new System.Drawing.Size(609, 20);
			this.ltxtSubject.TabIndex = 3;
			this.ltxtSubject.Text = "";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(12, 104);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.TabIndex = 11;
			this.label3.Text = "Subject";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblDate,
            this.lblCreator,
            this.lblID,
            this.lblName});
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(672, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Markup Details";
			// 
			// lblDate
			// 
			this.lblDate.Location = new System.Drawing.Point(358, 47);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(346, 16);
			this.lblDate.TabIndex = 3;
			this.lblDate.Text = "Last Save Date of the Markup : ";
			// 
			// lblCreator
			// 
			this.lblCreator.Location = new System.Drawing.Point(10, 48);
			this.lblCreator.Name = "lblCreator";
			this.lblCreator.Size = new System.Drawing.Size(328, 16);
			this.lblCreator.TabIndex = 1;
			this.lblCreator.Text = "Creator of the Markup : ";
			// 
			// lblID
			// 
			this.lblID.Location = new System.Drawing.Point(358, 23);
			this.lblID.Name = "lblID";
			this.lblID.Size = new System.Drawing.Size(354, 16);
			this.lblID.TabIndex = 2;
			this.lblID.Text = "Size of the Markup Zip : ";
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(10, 24);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(328, 16);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name of the Markup : ";
			// 
			// lchkSendMarkupDetail
			// 
			this.lchkSendMarkupDetail.Location = new System.Drawing.Point(0, 80);
			this.lchkSendMarkupDetail.Name = "lchkSendMarkupDetail";
			this.lchkSendMarkupDetail.Size = new System.Drawing.Size(287, 16);
			this.lchkSendMarkupDetail.TabIndex = 1;
			this.lchkSendMarkupDetail.Text = "Send Markup Details with the Email";
			// 
			// lpicAnimation
			// 
			this.lpicAnimation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lpicAnimation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpicAnimation.Image = ((System.Drawing.Bitmap)(resources.GetObject("lpicAnimation.Image")));
			this.lpicAnimation.Location = new System.Drawing.Point(8, 432);
			this.lpicAnimation.Name = "lpicAnimation";
			this.lpicAnimation.Size = new System.Drawing.Size(40, 40);
			this.lpicAnimation.TabIndex = 16;
			this.lpicAnimation.TabStop = false;
			this.lpicAnimation.Visible = false;
			// 
			// lblMesg
			// 
			this.lblMesg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblMesg.Location = new System.Drawing.Point(56, 444);
			this.lblMesg.Name = "lblMesg";
			this.lblMesg.Size = new System.Drawing.Size(408, 23);
			this.lblMesg.TabIndex = 7;
			this.lblMesg.Visible = false;
			// 
			// lpnlMarkupData
			// 
			this.lpnlMarkupData.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox1,
            this.lchkSendMarkupDetail});
			this.lpnlMarkupData.Location = new System.Drawing.Point(8, 336);
			this.lpnlMarkupData.Name = "lpnlMarkupData";
			this.lpnlMarkupData.Size = new System.Drawing.Size(672, 96);
			this.lpnlMarkupData.TabIndex = 6;
			// 
			// ltxtBody
			// 
			this.ltxtBody.AllowDrop = true;
			this.ltxtBody.Location = new System.Drawing.Point(24, 168);
			this.ltxtBody.Multiline = true;
			this.ltxtBody.Name = "ltxtBody";
			this.ltxtBody.Size = new System.Drawing.Size(656, 160);
			this.ltxtBody.TabIndex = 5;
			this.ltxtBody.Text = "The Markup file (use with Adaptive Reader) is attached with this email please clic" +
				"k on the attachment to view it using the Adaptive Reader.  If you have not regis" +
				"ter the file extension (tml) with Adaptive Reader Please download the file to yo" +
				"ur local folder and register with Adaptive Reader by giving the open with option" +
				" to Adaptive Reader.  (Choose Adaptive Reader as the program, you want to open t" +
				"he tml files in the future) ";
			// 
			// llblAttachment
			// 
			this.llblAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblAttachment.Location = new System.Drawing.Point(15, 136);
			this.llblAttachment.Name = "llblAttachment";
			this.llblAttachment.Size = new System.Drawing.Size(56, 16);
			this.llblAttachment.TabIndex = 10;
			this.llblAttachment.Text = "Attach";
			this.llblAttachment.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ltxtAttachment
			// 
			this.ltxtAttachment.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ltxtAttachment.Location = new System.Drawing.Point(70, 136);
			this.ltxtAttachment.Name = "ltxtAttachment";
			this.ltxtAttachment.Size = new System.Drawing.Size(609, 20);
			this.ltxtAttachment.TabIndex = 4;
			this.ltxtAttachment.Text = "";
			// 
			// TcEmailClientDialog
			// 
			this.AcceptButton = this.lbtnSend;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(698, 490);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ltxtAttachment,
            this.llblAttachment,
            this.lblMesg,
            this.lpicAnimation,
            this.lbtnCancel,
            this.lbtnSend,
            this.lpnlMarkupData,
            this.label3,
            this.ltxtSubject,
            this.label2,
            this.ltxtFrom,
            this.ltxtTo,
            this.lbtnCc,
            this.ltxtCc,
            this.ltxtBody,
            this.lbtnTo});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TcEmailClientDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Markup Exchanger";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.TcEmailClientDialog_Closing);
			this.groupBox1.ResumeLayout(false);
			this.lpnlMarkupData.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	
		string ValidateData ()
		{

			// Returns "OK" or the first problem found, as a message for the user. From must
			// contain exactly one '@', while To needs only one or more because it may list several
			// addresses. Cc is not checked.
			if (ltxtFrom.Text.Trim() == "" )
					return "From Field is Empty!!" ;

			if ( ltxtFrom.Text.Split ('@').Length != 2 )
				return "Error Format of the Email Address in \"From\" Field" ;

			if (ltxtTo.Text.Trim() == "" )
				return "To Field is Empty!!" ;

			if ( ltxtTo.Text.Split ('@').Length < 2  )
				return "Error Format of the Email Address in \"To\" Field" ;

			return  "OK" ;
		}

		private void lbtnSend_Click(object sender, System.EventArgs e)
		{
			try
			{
				// On failure ValidateData runs a second time to get the message it shows.
				if ( ValidateData () == "OK" )
				{
					lpicAnimation.Visible = true;
					lblMesg.Visible = true;
					lblMesg.Text = "Data validated, Mail Message Creating" ;
					lobjMailMessage =new MailMessage();

					lobjMailMessage.From = tcGetEmailList ( ltxtFrom.Text.Trim() );
						lblMesg.Text = "From Field Assinged" ;

					lobjMailMessage.To = tcGetEmailList ( ltxtTo.Text.Trim() );
						lblMesg.Text = "To Field Assinged" ;

					// Uses the untrimmed text, so a Cc of only spaces still passes and
					// tcGetEmailList turns it into an empty string.
					if ( ltxtCc.Text != "" )
						lobjMailMessage.Cc = tcGetEmailList ( ltxtCc.Text.Trim() );

					lobjMailMessage.Body = ltxtBody.Text ;
						lblMesg.Text = "Body Field Assinged" ;
				
					// The checkbox sits on the markup panel, which is hidden in DRS and Note
					// modes, so in those modes it stays at its default unchecked state.
					if ( lchkSendMarkupDetail.Checked )
					{
						lobjMailMessage.Body = lobjMailMessage.Body + "\r\n" + lblCreator.Text
													 + "\r\n" + lblName.Text 
													+ "\r\n"  + lblDate.Text 
													+  "\r\n" + lblID.Text ;
						lblMesg.Text = "Markup Information Data Added" ;
					}
						
					lobjMailMessage.Subject = ltxtSubject.Text ;

					this.Cursor = Cursors.AppStarting ;
					// The message is kept in a field because ThreadStart takes no arguments, so
					// tcSendMail reads it from there. Attaching, sending and closing are passed
					// from this worker thread back to the UI thread.
					Thread loThd = new Thread(new ThreadStart(tcSendMail));

					loThd.Start();

				}				
				else
					MessageBox.Show (  ValidateData (), "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information	  );
			}
			catch(Exception oEx)
			{					
				MessageBox.Show("Error sending mail, please try again later" + "\n" 
					+ "\n" + "Error Identification : " + "\n" 
					+ oEx.Message + "\n" + "ID: 007", "Adaptive Viewer", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
	
			}

			// Reached as soon as Start returns, and also after a validation or build error.
			this.Cursor = Cursors.Default;
		}

		string tcGetEmailList ( string tstrList )
		{
			// Turns "Name (addr1); addr2" into "addr1;addr2". Splitting on ';' and ')' gives "Name
			// (addr1", "" and " addr2". Blank pieces are dropped, a piece containing '(' keeps
			// only what follows it, and the trailing ';' is trimmed. An input with no addresses
			// yields an empty string.
			char [] delmt = {';',')'};
			int llintPos;
			string [] lstrEmailList;
			string lstrTemp = "";

			lstrEmailList = tstrList.Split ( delmt ) ;

			foreach ( string s in lstrEmailList  )
			{
				if (s.Trim() != "")
				{
					llintPos = s.IndexOf ( "(" );
	
					if ( llintPos >= 0 )
						lstrTemp = lstrTemp + s.Substring (  llintPos + 1 ).Trim () + ";" ;
					else
						lstrTemp = lstrTemp + s.Trim () + ";" ;
				}
			}
			
			return lstrTemp.TrimEnd ( ';' ) ;
		}
		
		void tcSendMail ()
		{
			if ( this.InvokeRequired )
			{
				// Invoke waits until the call has finished on the UI thread, so the worker ends
				// only after the form has closed.
				this.Invoke ( new MethodInvoker ( tcSendMail ) ) ;
				return ;
			}
			
			tcAddAttachment ( lobjMailMessage);
			
			
			tcSendIt ( lobjMailMessage);
	
			// Closes whether or not the send succeeded; tcSendIt has already shown the outcome.
			this.Close();
		}

		void tcSendIt ( MailMessage lobjMailMessage )
		{
			string lstrIpAddress = TcHandlerStatus.Instance()._MailStatus._IpAddress;

			// With no stored server address the user is told and the settings dialog is requested.
			// The send is still attempted with whatever SmtpServer already holds.
			if ( lstrIpAddress.Trim() != "" )
			{
				SmtpMail_NOCDO.SmtpServer = lstrIpAddress;
				lblMesg.Text = "Server IP Found and Assinged" ;
			}
			else
			{
				MessageBox.Show("Default SMTP(Mail) server IP is not set for AdaptiveBook! " + "\n" 
					+"ID: 009", "Adaptive Viewer", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				TcManagerOperation.Instance().tcRequestToDisplaySettingDlg () ;
			}
			lblMesg.Text = "Message is sending, Please Wait..." ;

			// Send reports success as a bool; on false the settings dialog is requested after the
			// error message.
			if (SmtpMail_NOCDO.Send ( lobjMailMessage ) )
			{
				string lstrMessage = "Your Markup was successfully sent." ;
				
				MessageBox.Show(lstrMessage, "Markup Sent", 
					MessageBoxButtons.OK, MessageBoxIcon.Information);
					
				lbolExit = true ;

				

			}
			else
			{
				MessageBox.Show("Could not send the mail due to Connection Failure.."  + "\n" 
					+ "Please check your Internet Connection and Mail IP address" + "\n" 
					+ "ID: 010", "Adaptive Viewer", 
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
				
				
				TcManagerOperation.Instance().tcRequestToDisplaySettingDlg () ;
			}

			// Hides the progress indicators after either outcome.
			lblMesg.Visible = false ;
			lpicAnimation.Visible = false ;
			lbolExit = false ;
		}

		void tcAddAttachment ( MailMessage lobjMailMessage)
		{
			// A missing file is skipped without a message, so the mail is sent without an
			// attachment.
			if (File.Exists(lstrAttachedFile))
			{
				try
				{
					lobjMailMessage.Attachments.Add(new MailAttachment(lstrAttachedFile));
					lblMesg.Text = "Attached the DRS File.";
				}
				catch(Exception oEx)
				{						
					MessageBox.Show("Error attaching files" + "\n" 
						+ "\n" + "Error Identification : " + "\n" 
						+ oEx.Message + "\n" + "ID: 011", "Adaptive Viewer", 
						MessageBoxButtons.OK, MessageBoxIcon.Stop);
					this.Close();
				}
			}

		}

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lbtnTo_Click(object sender, System.EventArgs e)
		{
			// The picker receives this form and a "TO" or "CC" tag; ltxtTo and ltxtCc are public
			// fields.
			TcFrmSelectRecpt lfrmTemp = new TcFrmSelectRecpt ( this, "TO" )  ;
			lfrmTemp.ShowDialog ();
		}

		private void lbtnCc_Click(object sender, System.EventArgs e)
		{
			TcFrmSelectRecpt lfrmTemp = new TcFrmSelectRecpt ( this, "CC" ) ;
			lfrmTemp.ShowDialog ();
		}

		private void TcEmailClientDialog_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		void tcSetAttachmentIcon ()
		{
			Stream tIconStream = null;
			Assembly tAssembly = GetType().Assembly;

			// Any other mode, such as 0 from the parameterless constructor, leaves the stream null
			// and Image.FromStream then fails. A resource name that is not found has the same
			// effect.
			switch ( lintSendMode )
			{
				case MARKUP:
						tIconStream = tAssembly.GetManifestResourceStream("ALVAZA.Images.Markup.BMP");
					break ;

				case DRS:
						tIconStream = tAssembly.GetManifestResourceStream("ALVAZA.Images.Zip.BMP");
					break ;

				case NOTES:
						tIconStream = tAssembly.GetManifestResourceStream("ALVAZA.Images.Rtf.BMP");
					break ;

			}


			Image limgZip = Image.FromStream ( tIconStream ) ;
			// The bitmap goes through the clipboard, replacing what it held, because
			// RichTextBox.Paste inserts clipboard content in the requested format.
			Clipboard.SetDataObject ( limgZip ) ;

			MemoryStream loMstr = new MemoryStream ();
			limgZip.Save ( loMstr, System.Drawing.Imaging.ImageFormat.Bmp );
			DataFormats.Format fmt = DataFormats.GetFormat( DataFormats.Bitmap ) ;
			this.ltxtAttachment.Paste(fmt);
		}
	}
}
