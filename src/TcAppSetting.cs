/*
 * Shows the application settings as a four-tab user control (startup, FTP, mail, web service) and
 * moves them between its controls and the shared TcHandlerStatus singleton. On Load, if that
 * singleton reports it is loaded, the tcLoad methods copy each section into the controls. After
 * that, nearly every edit goes through a change handler that re-enables Apply. Apply only runs
 * tcValidate and records a success. Ok validates unless that success still stands, then
 * tcUpdateStatus copies the controls back, tcSave persists them and the hosting form closes.
 * Cancel closes without calling tcUpdateStatus, and radio groups are read and written as integers
 * through the private properties at the end.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using DotNetWidgets;
namespace ALVAZA
{
	public class TcAppSetting : System.Windows.Forms.UserControl
	{
		#region Private Property
		private System.Windows.Forms.Button lbutOk;
		private System.Windows.Forms.Button lbutCancel;
		/// <summary>
		/// Starts disabled. tcGuiItem_Changed and the other edit handlers enable it, and a
		/// successful Apply disables it again, so its Enabled state doubles as an "unvalidated
		/// edits exist" flag that lbutOk_Click reads.
		/// </summary>
		private System.Windows.Forms.Button llbutApply;
		private System.Windows.Forms.CheckBox lchbShortNote;
		private System.Windows.Forms.TabControl ltbcMainTabControl;
		private System.Windows.Forms.TabPage ltabGeneral;
		private System.Windows.Forms.TabPage ltabMailServer;
		private System.Windows.Forms.TabPage ltabFTPServer;
		private System.Windows.Forms.TabPage ltabWebService;
		private System.Windows.Forms.GroupBox lgrbGeneralInfo;
		private System.Windows.Forms.RadioButton lrdbLastMode;
		private System.Windows.Forms.RadioButton lrdbBlankMode;
		private System.Windows.Forms.RadioButton lrdbDefaultMode;
		private System.Windows.Forms.RadioButton lrdbSelectedMode;
		/// <summary>
		/// Enabled only while the "selected profile" radio button is checked; see
		/// lrdbSelectedMode_CheckedChanged.
		/// </summary>
		private System.Windows.Forms.GroupBox lgrbProfileInfo;
		private System.Windows.Forms.Label llblProfileName;
		private System.Windows.Forms.ComboBox lcmbProfileName;
		private System.Windows.Forms.Label llblOpenWith;
		private System.Windows.Forms.ComboBox lcmbOpenWith;
		private System.Windows.Forms.Label llblFirstPageNo;
		private System.Windows.Forms.TextBox ltxtFirstPageNo;
		private System.Windows.Forms.GroupBox lgrbMailServerInfo;
		private System.Windows.Forms.TextBox ltxtSmtpIp;
		private System.Windows.Forms.Label llblSmtpIp;
		private System.Windows.Forms.Label lblSmtpPortNo;
		private System.Windows.Forms.TextBox ltxtSmtpPortNo;
		private System.Windows.Forms.Label llblSmtpAccountName;
		private System.Windows.Forms.TextBox ltxtSmtpAccountName;
		private System.Windows.Forms.Label llblSmtpPassWord;
		private System.Windows.Forms.TextBox ltxtSmtpPassWord;
		private System.Windows.Forms.CheckBox lchbSmtpPassWord;
		private System.Windows.Forms.GroupBox lgrpSmtpUser;
		private System.Windows.Forms.Label llblSmtpUserName;
		private System.Windows.Forms.TextBox ltxtSmtpUserName;
		private System.Windows.Forms.Label llblSmtpOrganization;
		private System.Windows.Forms.TextBox ltxtSmtpOrganization;
		private System.Windows.Forms.Label llblSmtpEmail;
		private System.Windows.Forms.TextBox ltxtSmtpEmail;
		private System.Windows.Forms.Label llblSmtpReplyAddress;
		private System.Windows.Forms.TextBox ltxtSmtpReplyAddress;
		private System.Windows.Forms.GroupBox lgrbFtpServerInformation;
		private System.Windows.Forms.Label llblFtpSiteName;
		private System.Windows.Forms.TextBox ltxtFtpSiteName;
		private System.Windows.Forms.Label llblFtpHostType;
		private System.Windows.Forms.ComboBox lcmbFtpHostType;
		private System.Windows.Forms.Label llblFtpHostAddress;
		private System.Windows.Forms.TextBox ltxtFtpHostAddress;
		private System.Windows.Forms.Label llblFtpRemoteDir;
		private System.Windows.Forms.TextBox ltxtFtpRemoteDir;
		private System.Windows.Forms.Label llblFtpLocalDir;
		private System.Windows.Forms.TextBox ltxtFtpLocalDir;
		private System.Windows.Forms.Label llblFtpAccountName;
		private System.Windows.Forms.TextBox ltxtFtpAccountName;
		private System.Windows.Forms.Label llblFtpPassWord;
		private System.Windows.Forms.TextBox ltxtFtpPassWord;
		private System.Windows.Forms.CheckBox lchbFtpPassWord;
		private System.Windows.Forms.GroupBox lgrbFtpLoginType;
		private System.Windows.Forms.RadioButton lrdbFtpNormal;
		private System.Windows.Forms.RadioButton lrdbFtpAnonynous;
		private System.Windows.Forms.RadioButton lrdbFtpDouble;
		private System.Windows.Forms.GroupBox lgrbFtpTransferType;
		private System.Windows.Forms.RadioButton lrdbFtpAscii;
		private System.Windows.Forms.RadioButton lrdbFtpBinary;
		private System.Windows.Forms.RadioButton lrdbFtpAutoDitect;
		private System.Windows.Forms.Label llblPageLength;
		private System.Windows.Forms.TextBox ltxtPageLength;
		private System.Windows.Forms.CheckBox lchbNoHomePage;
		private System.Windows.Forms.Button lbutDefault;
		private System.Windows.Forms.Label lblWebSrvUserName;
		private System.Windows.Forms.Label lblWebSrvPasswd;
		private System.Windows.Forms.TextBox ltxtWebSrvUserName;
		private System.Windows.Forms.TextBox ltxtWebSrvPasswd;
		private System.Windows.Forms.Button lbtnUserCheck;
		private System.Windows.Forms.CheckBox lchkWebSrvTestStatus;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ltxtWebSrvBaseUrl;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set to true by a successful Apply and never reset here. lbutOk_Click trusts it only
		/// together with a disabled Apply button.
		/// </summary>
		private bool lbolIsValidated = false;
		#endregion
		#region Constructor
		public TcAppSetting()
		{
			InitializeComponent();

			lcmbProfileName.Items.Clear();
			// The profile list is read once, at construction, so profiles added later do not
			// appear until a new control is created.
			lcmbProfileName.Items.AddRange(TcHandlerProfileList.Instance().tcRetrieveProfileList());
			// Disabled at start to match the designer default of the blank-mode radio button;
			// tcLoadGeneralStatus may enable it again through _Mode.
			lgrbProfileInfo.Enabled=false;
		}
		#endregion

		#region Destructor
		/// <summary>
		/// Releases the designer component container when disposing explicitly, then lets the base
		/// control release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
				if(components != null)
					components.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Creates and lays out the four tabs and the Ok, Cancel and Apply buttons. Most inputs
		/// send their change events to tcGuiItem_Changed, while the open-with combo, the last-mode
		/// and selected-mode radio buttons, and the Default, Test and button clicks have their own
		/// handlers. Defaults are blank mode, Normal login, ASCII transfer, first page "1" and a
		/// disabled Apply.
		/// </summary>
		private void InitializeComponent()
		{
			this.ltbcMainTabControl = new System.Windows.Forms.TabControl();
			this.ltabGeneral = new System.Windows.Forms.TabPage();
			this.lbutDefault = new System.Windows.Forms.Button();
			this.lchbNoHomePage = new System.Windows.Forms.CheckBox();
			this.ltxtPageLength = new System.Windows.Forms.TextBox();
			this.llblPageLength = new System.Windows.Forms.Label();
			this.lchbShortNote = new System.Windows.Forms.CheckBox();
			this.lgrbProfileInfo = new System.Windows.Forms.GroupBox();
			this.lcmbProfileName = new System.Windows.Forms.ComboBox();
			this.llblProfileName = new System.Windows.Forms.Label();
			this.lcmbOpenWith = new System.Windows.Forms.ComboBox();
			this.ltxtFirstPageNo = new System.Windows.Forms.TextBox();
			this.llblFirstPageNo = new System.Windows.Forms.Label();
			this.llblOpenWith = new System.Windows.Forms.Label();
			this.lgrbGeneralInfo = new System.Windows.Forms.GroupBox();
			this.lrdbLastMode = new System.Windows.Forms.RadioButton();
			this.lrdbSelectedMode = new System.Windows.Forms.RadioButton();
			this.lrdbDefaultMode = new System.Windows.Forms.RadioButton();
			this.lrdbBlankMode = new System.Windows.Forms.RadioButton();
			this.ltabMailServer = new System.Windows.Forms.TabPage();
			this.lgrpSmtpUser = new System.Windows.Forms.GroupBox();
			this.ltxtSmtpReplyAddress = new System.Windows.Forms.TextBox();
			this.ltxtSmtpEmail = new System.Windows.Forms.TextBox();
			this.ltxtSmtpOrganization = new System.Windows.Forms.TextBox();
			this.ltxtSmtpUserName = new System.Windows.Forms.TextBox();
			this.llblSmtpReplyAddress = new System.Windows.Forms.Label();
			this.llblSmtpEmail = new System.Windows.Forms.Label();
			this.llblSmtpOrganization = new System.Windows.Forms.Label();
			this.llblSmtpUserName = new System.Windows.Forms.Label();
			this.lgrbMailServerInfo = new System.Windows.Forms.GroupBox();
			this.ltxtSmtpPortNo = new System.Windows.Forms.TextBox();
			this.lblSmtpPortNo = new System.Windows.Forms.Label();
			this.lchbSmtpPassWord = new System.Windows.Forms.CheckBox();
			this.ltxtSmtpPassWord = new System.Windows.Forms.TextBox();
			this.ltxtSmtpAccountName = new System.Windows.Forms.TextBox();
			this.llblSmtpPassWord = new System.Windows.Forms.Label();
			this.llblSmtpAccountName = new System.Windows.Forms.Label();
			this.ltxtSmtpIp = new System.Windows.Forms.TextBox();
			this.llblSmtpIp = new System.Windows.Forms.Label();
			this.ltabFTPServer = new System.Windows.Forms.TabPage();
			this.lgrbFtpTransferType = new System.Windows.Forms.GroupBox();
			this.lrdbFtpAutoDitect = new System.Windows.Forms.RadioButton();
			this.lrdbFtpBinary = new System.Windows.Forms.RadioButton();
			this.lrdbFtpAscii = new System.Windows.Forms.RadioButton();
			this.lgrbFtpLoginType = new System.Windows.Forms.GroupBox();
			this.lrdbFtpDouble = new System.Windows.Forms.RadioButton();
			this.lrdbFtpAnonynous = new System.Windows.Forms.RadioButton();
			this.lrdbFtpNormal = new System.Windows.Forms.RadioButton();
			this.lgrbFtpServerInformation = new System.Windows.Forms.GroupBox();
			this.lchbFtpPassWord = new System.Windows.Forms.CheckBox();
			this.ltxtFtpAccountName = new System.Windows.Forms.TextBox();
			this.ltxtFtpLocalDir = new System.Windows.Forms.TextBox();
			this.llblFtpPassWord = new System.Windows.Forms.Label();
			this.llblFtpAccountName = new System.Windows.Forms.Label();
			this.llblFtpLocalDir = new System.Windows.Forms.Label();
			this.ltxtFtpPassWord = new System.Windows.Forms.TextBox();
			this.ltxtFtpRemoteDir = new System.Windows.Forms.TextBox();
			this.ltxtFtpHostAddress = new System.Windows.Forms.TextBox();
			this.llblFtpRemoteDir = new System.Windows.Forms.Label();
			this.llblFtpHostAddress = new System.Windows.Forms.Label();
			this.lcmbFtpHostType = new System.Windows.Forms.ComboBox();
			this.llblFtpHostType = new System.Windows.Forms.Label();
			this.ltxtFtpSiteName = new System.Windows.Forms.TextBox();
			this.llblFtpSiteName = new System.Windows.Forms.Label();
			this.ltabWebService = new System.Windows.Forms.TabPage();
			this.lchkWebSrvTestStatus = new System.Windows.Forms.CheckBox();
			this.lbtnUserCheck = new System.Windows.Forms.Button();
			this.ltxtWebSrvPasswd = new System.Windows.Forms.TextBox();
			this.ltxtWebSrvUserName = new System.Windows.Forms.TextBox();
			this.lblWebSrvPasswd = new System.Windows.Forms.Label();
			this.lblWebSrvUserName = new System.Windows.Forms.Label();
			this.lbutOk = new System.Windows.Forms.Button();
			this.lbutCancel = new System.Windows.Forms.Button();
			this.llbutApply = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.ltxtWebSrvBaseUrl = new System.Windows.Forms.TextBox();
			this.ltbcMainTabControl.SuspendLayout();
			this.ltabGeneral.SuspendLayout();
			this.lgrbProfileInfo.SuspendLayout();
			this.lgrbGeneralInfo.SuspendLayout();
			this.ltabMailServer.SuspendLayout();
			this.lgrpSmtpUser.SuspendLayout();
			this.lgrbMailServerInfo.SuspendLayout();
			this.ltabFTPServer.SuspendLayout();
			this.lgrbFtpTransferType.SuspendLayout();
			this.lgrbFtpLoginType.SuspendLayout();
			this.lgrbFtpServerInformation.SuspendLayout();
			this.ltabWebService.SuspendLayout();
			this.SuspendLayout();
			// 
			// ltbcMainTabControl
			// 
			this.ltbcMainTabControl.Controls.Add(this.ltabGeneral);
			this.ltbcMainTabControl.Controls.Add(this.ltabFTPServer);
			this.ltbcMainTabControl.Controls.Add(this.ltabMailServer);
			this.ltbcMainTabControl.Controls.Add(this.ltabWebService);
			this.ltbcMainTabControl.Location = new System.Drawing.Point(2, 8);
			this.ltbcMainTabControl.Name = "ltbcMainTabControl";
			this.ltbcMainTabControl.SelectedIndex = 0;
			this.ltbcMainTabControl.Size = new System.Drawing.Size(400, 406);
			this.ltbcMainTabControl.TabIndex = 0;
			// 
			// ltabGeneral
			// 
			this.ltabGeneral.Controls.Add(this.lbutDefault);
			this.ltabGeneral.Controls.Add(this.lchbNoHomePage);
			this.ltabGeneral.Controls.Add(this.ltxtPageLength);
			this.ltabGeneral.Controls.Add(this.llblPageLength);
			this.ltabGeneral.Controls.Add(this.lchbShortNote);
			this.ltabGeneral.Controls.Add(this.lgrbProfileInfo);
			this.ltabGeneral.Controls.Add(this.lgrbGeneralInfo);
			this.ltabGeneral.Location = new System.Drawing.Point(4, 22);
			this.ltabGeneral.Name = "ltabGeneral";
			this.ltabGeneral.Size = new System.Drawing.Size(392, 380);
			this.ltabGeneral.TabIndex = 0;
			this.ltabGeneral.Text = " General";
			// 
			// lbutDefault
			// 
			this.lbutDefault.Location = new System.Drawing.Point(286, 288);
			this.lbutDefault.Name = "lbutDefault";
			this.lbutDefault.Size = new System.Drawing.Size(78, 22);
			this.lbutDefault.TabIndex = 3;
			this.lbutDefault.Text = "Set Default";
			this.lbutDefault.Click += new System.EventHandler(this.lbutDefault_Click);
			// 
			// lchbNoHomePage
			// 
			this.lchbNoHomePage.Location = new System.Drawing.Point(24, 318);
			this.lchbNoHomePage.Name = "lchbNoHomePage";
			this.lchbNoHomePage.Size = new System.Drawing.Size(220, 22);
			this.lchbNoHomePage.TabIndex = 4;
			this.lchbNoHomePage.Text = "  Don\'t show home page at start";
			this.lchbNoHomePage.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtPageLength
			// 
			this.ltxtPageLength.Location = new System.Drawing.Point(154, 288);
			this.ltxtPageLength.Name = "ltxtPageLength";
			this.ltxtPageLength.Size = new System.Drawing.Size(106, 20);
			this.ltxtPageLength.TabIndex = 2;
			this.ltxtPageLength.Text = "";
			this.ltxtPageLength.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblPageLength
			// 
			this.llblPageLength.Location = new System.Drawing.Point(18, 288);
			this.llblPageLength.Name = "llblPageLength";
			this.llblPageLength.Size = new System.Drawing.Size(112, 20);
			this.llblPageLength.TabIndex = 13;
			this.llblPageLength.Text = "  Page Length";
			// 
			// lchbShortNote
			// 
			this.lchbShortNote.Location = new System.Drawing.Point(24, 348);
			this.lchbShortNote.Name = "lchbShortNote";
			this.lchbShortNote.Size = new System.Drawing.Size(180, 22);
			this.lchbShortNote.TabIndex = 5;
			this.lchbShortNote.Text = "  Open default short note";
			this.lchbShortNote.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lgrbProfileInfo
			// 
			this.lgrbProfileInfo.Controls.Add(this.lcmbProfileName);
			this.lgrbProfileInfo.Controls.Add(this.llblProfileName);
			this.lgrbProfileInfo.Controls.Add(this.lcmbOpenWith);
			this.lgrbProfileInfo.Controls.Add(this.ltxtFirstPageNo);
			this.lgrbProfileInfo.Controls.Add(this.llblFirstPageNo);
			this.lgrbProfileInfo.Controls.Add(this.llblOpenWith);
			this.lgrbProfileInfo.Location = new System.Drawing.Point(6, 168);
			this.lgrbProfileInfo.Name = "lgrbProfileInfo";
			this.lgrbProfileInfo.Size = new System.Drawing.Size(380, 106);
			this.lgrbProfileInfo.TabIndex = 1;
			this.lgrbProfileInfo.TabStop = false;
			this.lgrbProfileInfo.Text = "  Profile Information";
			// 
			// lcmbProfileName
			// 
			this.lcmbProfileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcmbProfileName.Location = new System.Drawing.Point(150, 26);
			this.lcmbProfileName.Name = "lcmbProfileName";
			this.lcmbProfileName.Size = new System.Drawing.Size(210, 21);
			this.lcmbProfileName.TabIndex = 0;
			this.lcmbProfileName.SelectedIndexChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblProfileName
			// 
			this.llblProfileName.Location = new System.Drawing.Point(12, 26);
			this.llblProfileName.Name = "llblProfileName";
			this.llblProfileName.Size = new System.Drawing.Size(114, 20);
			this.llblProfileName.TabIndex = 6;
			this.llblProfileName.Text = "  Profile Name";
			// 
			// lcmbOpenWith
			// 
			this.lcmbOpenWith.DisplayMember = "None";
			this.lcmbOpenWith.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcmbOpenWith.Items.AddRange(new object[] {
			"First  Page",
			"Selected Page"});
			this.lcmbOpenWith.Location = new System.Drawing.Point(150, 52);
			this.lcmbOpenWith.Name = "lcmbOpenWith";
			this.lcmbOpenWith.Size = new System.Drawing.Size(210, 21);
			this.lcmbOpenWith.TabIndex = 1;
			this.lcmbOpenWith.SelectedIndexChanged += new System.EventHandler(this.lcmbOpenWith_SelectedIndexChanged);
			// 
			// ltxtFirstPageNo
			// 
			this.ltxtFirstPageNo.Enabled = false;
			this.ltxtFirstPageNo.Location = new System.Drawing.Point(150, 78);
			this.ltxtFirstPageNo.Name = "ltxtFirstPageNo";
			this.ltxtFirstPageNo.Size = new System.Drawing.Size(44, 20);
			this.ltxtFirstPageNo.TabIndex = 2;
			this.ltxtFirstPageNo.Text = "1";
			this.ltxtFirstPageNo.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblFirstPageNo
			// 
			this.llblFirstPageNo.Location = new System.Drawing.Point(12, 78);
			this.llblFirstPageNo.Name = "llblFirstPageNo";
			this.llblFirstPageNo.Size = new System.Drawing.Size(130, 20);
			this.llblFirstPageNo.TabIndex = 4;
			this.llblFirstPageNo.Text = "  Selected  Page Number";
			// 
			// llblOpenWith
			// 
			this.llblOpenWith.Location = new System.Drawing.Point(12, 52);
			this.llblOpenWith.Name = "llblOpenWith";
			this.llblOpenWith.Size = new System.Drawing.Size(112, 20);
			this.llblOpenWith.TabIndex = 2;
			this.llblOpenWith.Text = "  Open Profile With";
			// 
			// lgrbGeneralInfo
			// 
			this.lgrbGeneralInfo.Controls.Add(this.lrdbLastMode);
			this.lgrbGeneralInfo.Controls.Add(this.lrdbSelectedMode);
			this.lgrbGeneralInfo.Controls.Add(this.lrdbDefaultMode);
			this.lgrbGeneralInfo.Controls.Add(this.lrdbBlankMode);
			this.lgrbGeneralInfo.Location = new System.Drawing.Point(6, 15);
			this.lgrbGeneralInfo.Name = "lgrbGeneralInfo";
			this.lgrbGeneralInfo.Size = new System.Drawing.Size(382, 138);
			this.lgrbGeneralInfo.TabIndex = 0;
			this.lgrbGeneralInfo.TabStop = false;
			this.lgrbGeneralInfo.Text = "  Opening Mode of the Application";
			// 
			// lrdbLastMode
			// 
			this.lrdbLastMode.Location = new System.Drawing.Point(20, 102);
			this.lrdbLastMode.Name = "lrdbLastMode";
			this.lrdbLastMode.Size = new System.Drawing.Size(200, 24);
			this.lrdbLastMode.TabIndex = 3;
			this.lrdbLastMode.Text = "  Open With Last Known Profile";
			this.lrdbLastMode.CheckedChanged += new System.EventHandler(this.lrdbLastMode_CheckedChanged);
			// 
			// lrdbSelectedMode
			// 
			this.lrdbSelectedMode.Location = new System.Drawing.Point(20, 76);
			this.lrdbSelectedMode.Name = "lrdbSelectedMode";
			this.lrdbSelectedMode.Size = new System.Drawing.Size(202, 24);
			this.lrdbSelectedMode.TabIndex = 2;
			this.lrdbSelectedMode.Text = "  Open With Selected Profile";
			this.lrdbSelectedMode.CheckedChanged += new System.EventHandler(this.lrdbSelectedMode_CheckedChanged);
			// 
			// lrdbDefaultMode
			// 
			this.lrdbDefaultMode.Location = new System.Drawing.Point(20, 50);
			this.lrdbDefaultMode.Name = "lrdbDefaultMode";
			this.lrdbDefaultMode.Size = new System.Drawing.Size(202, 24);
			this.lrdbDefaultMode.TabIndex = 1;
			this.lrdbDefaultMode.Text = "  Open With Default Profile";
			this.lrdbDefaultMode.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lrdbBlankMode
			// 
			this.lrdbBlankMode.Checked = true;
			this.lrdbBlankMode.Location = new System.Drawing.Point(20, 24);
			this.lrdbBlankMode.Name = "lrdbBlankMode";
			this.lrdbBlankMode.Size = new System.Drawing.Size(202, 24);
			this.lrdbBlankMode.TabIndex = 0;
			this.lrdbBlankMode.TabStop = true;
			this.lrdbBlankMode.Text = "  Open With Profile Home";
			this.lrdbBlankMode.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltabMailServer
			// 
			this.ltabMailServer.Controls.Add(this.lgrpSmtpUser);
			this.ltabMailServer.Controls.Add(this.lgrbMailServerInfo);
			this.ltabMailServer.Location = new System.Drawing.Point(4, 22);
			this.ltabMailServer.Name = "ltabMailServer";
			this.ltabMailServer.Size = new System.Drawing.Size(392, 380);
			this.ltabMailServer.TabIndex = 6;
			this.ltabMailServer.Text = "Mail Server";
			// 
			// lgrpSmtpUser
			// 
			this.lgrpSmtpUser.Controls.Add(this.ltxtSmtpReplyAddress);
			this.lgrpSmtpUser.Controls.Add(this.ltxtSmtpEmail);
			this.lgrpSmtpUser.Controls.Add(this.ltxtSmtpOrganization);
			this.lgrpSmtpUser.Controls.Add(this.ltxtSmtpUserName);
			this.lgrpSmtpUser.Controls.Add(this.llblSmtpReplyAddress);
			this.lgrpSmtpUser.Controls.Add(this.llblSmtpEmail);
			this.lgrpSmtpUser.Controls.Add(this.llblSmtpOrganization);
			this.lgrpSmtpUser.Controls.Add(this.llblSmtpUserName);
			this.lgrpSmtpUser.Location = new System.Drawing.Point(4, 192);
			this.lgrpSmtpUser.Name = "lgrpSmtpUser";
			this.lgrpSmtpUser.Size = new System.Drawing.Size(382, 138);
			this.lgrpSmtpUser.TabIndex = 1;
			this.lgrpSmtpUser.TabStop = false;
			this.lgrpSmtpUser.Text = "  User Information";
			// 
			// ltxtSmtpReplyAddress
			// 
			this.ltxtSmtpReplyAddress.Location = new System.Drawing.Point(164, 108);
			this.ltxtSmtpReplyAddress.Name = "ltxtSmtpReplyAddress";
			this.ltxtSmtpReplyAddress.Size = new System.Drawing.Size(198, 20);
			this.ltxtSmtpReplyAddress.TabIndex = 3;
			this.ltxtSmtpReplyAddress.Text = "";
			this.ltxtSmtpReplyAddress.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtSmtpEmail
			// 
			this.ltxtSmtpEmail.Location = new System.Drawing.Point(164, 82);
			this.ltxtSmtpEmail.Name = "ltxtSmtpEmail";
			this.ltxtSmtpEmail.Size = new System.Drawing.Size(198, 20);
			this.ltxtSmtpEmail.TabIndex = 2;
			this.ltxtSmtpEmail.Text = "";
			this.ltxtSmtpEmail.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtSmtpOrganization
			// 
			this.ltxtSmtpOrganization.Location = new System.Drawing.Point(164, 56);
			this.ltxtSmtpOrganization.Name = "ltxtSmtpOrganization";
			this.ltxtSmtpOrganization.Size = new System.Drawing.Size(198, 20);
			this.ltxtSmtpOrganization.TabIndex = 1;
			this.ltxtSmtpOrganization.Text = "";
			this.ltxtSmtpOrganization.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtSmtpUserName
			// 
			this.ltxtSmtpUserName.Location = new System.Drawing.Point(164, 30);
			this.ltxtSmtpUserName.Name = "ltxtSmtpUserName";
			this.ltxtSmtpUserName.Size = new System.Drawing.Size(198, 20);
			this.ltxtSmtpUserName.TabIndex = 0;
			this.ltxtSmtpUserName.Text = "";
			this.ltxtSmtpUserName.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblSmtpReplyAddress
			// 
			this.llblSmtpReplyAddress.Location = new System.Drawing.Point(16, 108);
			this.llblSmtpReplyAddress.Name = "llblSmtpReplyAddress";
			this.llblSmtpReplyAddress.Size = new System.Drawing.Size(98, 20);
			this.llblSmtpReplyAddress.TabIndex = 3;
			this.llblSmtpReplyAddress.Text = " Reply Address";
			// 
			// llblSmtpEmail
			// 
			this.llblSmtpEmail.Location = new System.Drawing.Point(16, 82);
			this.llblSmtpEmail.Name = "llblSmtpEmail";
			this.llblSmtpEmail.Size = new System.Drawing.Size(98, 20);
			this.llblSmtpEmail.TabIndex = 2;
			this.llblSmtpEmail.Text = " E-mail Address";
			// 
			// llblSmtpOrganization
			// 
			this.llblSmtpOrganization.Location = new System.Drawing.Point(16, 56);
			this.llblSmtpOrganization.Name = "llblSmtpOrganization";
			this.llblSmtpOrganization.Size = new System.Drawing.Size(136, 20);
			this.llblSmtpOrganization.TabIndex = 1;
			this.llblSmtpOrganization.Text = " Organization Name";
			// 
			// llblSmtpUserName
			// 
			this.llblSmtpUserName.Location = new System.Drawing.Point(16, 30);
			this.llblSmtpUserName.Name = "llblSmtpUserName";
			this.llblSmtpUserName.Size = new System.Drawing.Size(98, 20);
			this.llblSmtpUserName.TabIndex = 0;
			this.llblSmtpUserName.Text = "  Name";
			// 
			// lgrbMailServerInfo
			// 
			this.lgrbMailServerInfo.Controls.Add(this.ltxtSmtpPortNo);
			this.lgrbMailServerInfo.Controls.Add(this.lblSmtpPortNo);
			this.lgrbMailServerInfo.Controls.Add(this.lchbSmtpPassWord);
			this.lgrbMailServerInfo.Controls.Add(this.ltxtSmtpPassWord);
			this.lgrbMailServerInfo.Controls.Add(this.ltxtSmtpAccountName);
			this.lgrbMailServerInfo.Controls.Add(this.llblSmtpPassWord);
			this.lgrbMailServerInfo.Controls.Add(this.llblSmtpAccountName);
			this.lgrbMailServerInfo.Controls.Add(this.ltxtSmtpIp);
			this.lgrbMailServerInfo.Controls.Add(this.llblSmtpIp);
			this.lgrbMailServerInfo.Location = new System.Drawing.Point(4, 15);
			this.lgrbMailServerInfo.Name = "lgrbMailServerInfo";
			this.lgrbMailServerInfo.Size = new System.Drawing.Size(382, 156);
			this.lgrbMailServerInfo.TabIndex = 0;
			this.lgrbMailServerInfo.TabStop = false;
			this.lgrbMailServerInfo.Text = "  Mail Server Information";
			// 
			// ltxtSmtpPortNo
			// 
			this.ltxtSmtpPortNo.Location = new System.Drawing.Point(164, 50);
			this.ltxtSmtpPortNo.Name = "ltxtSmtpPortNo";
			this.ltxtSmtpPortNo.Size = new System.Drawing.Size(44, 20);
			this.ltxtSmtpPortNo.TabIndex = 1;
			this.ltxtSmtpPortNo.Text = "";
			this.ltxtSmtpPortNo.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lblSmtpPortNo
			// 
			this.lblSmtpPortNo.Location = new System.Drawing.Point(16, 50);
			this.lblSmtpPortNo.Name = "lblSmtpPortNo";
			this.lblSmtpPortNo.Size = new System.Drawing.Size(132, 20);
			this.lblSmtpPortNo.TabIndex = 14;
			this.lblSmtpPortNo.Text = "  Port Number";
			// 
			// lchbSmtpPassWord
			// 
			this.lchbSmtpPassWord.Location = new System.Drawing.Point(166, 128);
			this.lchbSmtpPassWord.Name = "lchbSmtpPassWord";
			this.lchbSmtpPassWord.Size = new System.Drawing.Size(152, 18);
			this.lchbSmtpPassWord.TabIndex = 4;
			this.lchbSmtpPassWord.Text = "  Remember Password";
			this.lchbSmtpPassWord.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtSmtpPassWord
			// 
			this.ltxtSmtpPassWord.Location = new System.Drawing.Point(164, 102);
			this.ltxtSmtpPassWord.Name = "ltxtSmtpPassWord";
			this.ltxtSmtpPassWord.PasswordChar = '*';
			this.ltxtSmtpPassWord.Size = new System.Drawing.Size(134, 20);
			this.ltxtSmtpPassWord.TabIndex = 3;
			this.ltxtSmtpPassWord.Text = "";
			this.ltxtSmtpPassWord.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtSmtpAccountName
			// 
			this.ltxtSmtpAccountName.Location = new System.Drawing.Point(164, 76);
			this.ltxtSmtpAccountName.Name = "ltxtSmtpAccountName";
			this.ltxtSmtpAccountName.Size = new System.Drawing.Size(134, 20);
			this.ltxtSmtpAccountName.TabIndex = 2;
			this.ltxtSmtpAccountName.Text = "";
			this.ltxtSmtpAccountName.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblSmtpPassWord
			// 
			this.llblSmtpPassWord.Location = new System.Drawing.Point(16, 102);
			this.llblSmtpPassWord.Name = "llblSmtpPassWord";
			this.llblSmtpPassWord.Size = new System.Drawing.Size(144, 20);
			this.llblSmtpPassWord.TabIndex = 10;
			this.llblSmtpPassWord.Text = "  Password  :";
			// 
			// llblSmtpAccountName
			// 
			this.llblSmtpAccountName.Location = new System.Drawing.Point(16, 76);
			this.llblSmtpAccountName.Name = "llblSmtpAccountName";
			this.llblSmtpAccountName.Size = new System.Drawing.Size(144, 20);
			this.llblSmtpAccountName.TabIndex = 9;
			this.llblSmtpAccountName.Text = "  User Account Name  :";
			// 
			// ltxtSmtpIp
			// 
			this.ltxtSmtpIp.Location = new System.Drawing.Point(164, 24);
			this.ltxtSmtpIp.Name = "ltxtSmtpIp";
			this.ltxtSmtpIp.Size = new System.Drawing.Size(198, 20);
			this.ltxtSmtpIp.TabIndex = 0;
			this.ltxtSmtpIp.Text = "";
			this.ltxtSmtpIp.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblSmtpIp
			// 
			this.llblSmtpIp.Location = new System.Drawing.Point(16, 24);
			this.llblSmtpIp.Name = "llblSmtpIp";
			this.llblSmtpIp.Size = new System.Drawing.Size(144, 20);
			this.llblSmtpIp.TabIndex = 7;
			this.llblSmtpIp.Text = "  Outgoing Mail   (SMTP)  :";
			// 
			// ltabFTPServer
			// 
			this.ltabFTPServer.Controls.Add(this.lgrbFtpTransferType);
			this.ltabFTPServer.Controls.Add(this.lgrbFtpLoginType);
			this.ltabFTPServer.Controls.Add(this.lgrbFtpServerInformation);
			this.ltabFTPServer.Location = new System.Drawing.Point(4, 22);
			this.ltabFTPServer.Name = "ltabFTPServer";
			this.ltabFTPServer.Size = new System.Drawing.Size(392, 380);
			this.ltabFTPServer.TabIndex = 5;
			this.ltabFTPServer.Text = "FTP Server";
			// 
			// lgrbFtpTransferType
			// 
			this.lgrbFtpTransferType.Controls.Add(this.lrdbFtpAutoDitect);
			this.lgrbFtpTransferType.Controls.Add(this.lrdbFtpBinary);
			this.lgrbFtpTransferType.Controls.Add(this.lrdbFtpAscii);
			this.lgrbFtpTransferType.Location = new System.Drawing.Point(200, 264);
			this.lgrbFtpTransferType.Name = "lgrbFtpTransferType";
			this.lgrbFtpTransferType.Size = new System.Drawing.Size(180, 96);
			this.lgrbFtpTransferType.TabIndex = 47;
			this.lgrbFtpTransferType.TabStop = false;
			this.lgrbFtpTransferType.Text = "  Transfer Type";
			// 
			// lrdbFtpAutoDitect
			// 
			this.lrdbFtpAutoDitect.Location = new System.Drawing.Point(16, 66);
			this.lrdbFtpAutoDitect.Name = "lrdbFtpAutoDitect";
			this.lrdbFtpAutoDitect.Size = new System.Drawing.Size(102, 20);
			this.lrdbFtpAutoDitect.TabIndex = 2;
			this.lrdbFtpAutoDitect.Text = "  Auto-Detect";
			this.lrdbFtpAutoDitect.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lrdbFtpBinary
			// 
			this.lrdbFtpBinary.Location = new System.Drawing.Point(16, 44);
			this.lrdbFtpBinary.Name = "lrdbFtpBinary";
			this.lrdbFtpBinary.Size = new System.Drawing.Size(102, 20);
			this.lrdbFtpBinary.TabIndex = 1;
			this.lrdbFtpBinary.Text = "  Binary";
			this.lrdbFtpBinary.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lrdbFtpAscii
			// 
			this.lrdbFtpAscii.Checked = true;
			this.lrdbFtpAscii.Location = new System.Drawing.Point(16, 22);
			this.lrdbFtpAscii.Name = "lrdbFtpAscii";
			this.lrdbFtpAscii.Size = new System.Drawing.Size(102, 20);
			this.lrdbFtpAscii.TabIndex = 0;
			this.lrdbFtpAscii.TabStop = true;
			this.lrdbFtpAscii.Text = "  ASCII";
			this.lrdbFtpAscii.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lgrbFtpLoginType
			// 
			this.lgrbFtpLoginType.Controls.Add(this.lrdbFtpDouble);
			this.lgrbFtpLoginType.Controls.Add(this.lrdbFtpAnonynous);
			this.lgrbFtpLoginType.Controls.Add(this.lrdbFtpNormal);
			this.lgrbFtpLoginType.Location = new System.Drawing.Point(12, 264);
			this.lgrbFtpLoginType.Name = "lgrbFtpLoginType";
			this.lgrbFtpLoginType.Size = new System.Drawing.Size(180, 96);
			this.lgrbFtpLoginType.TabIndex = 46;
			this.lgrbFtpLoginType.TabStop = false;
			this.lgrbFtpLoginType.Text = "  Login Type";
			// 
			// lrdbFtpDouble
			// 
			this.lrdbFtpDouble.Location = new System.Drawing.Point(16, 66);
			this.lrdbFtpDouble.Name = "lrdbFtpDouble";
			this.lrdbFtpDouble.Size = new System.Drawing.Size(102, 20);
			this.lrdbFtpDouble.TabIndex = 2;
			this.lrdbFtpDouble.Text = " Double";
			this.lrdbFtpDouble.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lrdbFtpAnonynous
			// 
			this.lrdbFtpAnonynous.Location = new System.Drawing.Point(16, 44);
			this.lrdbFtpAnonynous.Name = "lrdbFtpAnonynous";
			this.lrdbFtpAnonynous.Size = new System.Drawing.Size(102, 20);
			this.lrdbFtpAnonynous.TabIndex = 1;
			this.lrdbFtpAnonynous.Text = " Anonymous";
			this.lrdbFtpAnonynous.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lrdbFtpNormal
			// 
			this.lrdbFtpNormal.Checked = true;
			this.lrdbFtpNormal.Location = new System.Drawing.Point(16, 22);
			this.lrdbFtpNormal.Name = "lrdbFtpNormal";
			this.lrdbFtpNormal.Size = new System.Drawing.Size(102, 20);
			this.lrdbFtpNormal.TabIndex = 0;
			this.lrdbFtpNormal.TabStop = true;
			this.lrdbFtpNormal.Text = "  Normal";
			this.lrdbFtpNormal.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lgrbFtpServerInformation
			// 
			this.lgrbFtpServerInformation.Controls.Add(this.lchbFtpPassWord);
			this.lgrbFtpServerInformation.Controls.Add(this.ltxtFtpAccountName);
			this.lgrbFtpServerInformation.Controls.Add(this.ltxtFtpLocalDir);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpPassWord);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpAccountName);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpLocalDir);
			this.lgrbFtpServerInformation.Controls.Add(this.ltxtFtpPassWord);
			this.lgrbFtpServerInformation.Controls.Add(this.ltxtFtpRemoteDir);
			this.lgrbFtpServerInformation.Controls.Add(this.ltxtFtpHostAddress);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpRemoteDir);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpHostAddress);
			this.lgrbFtpServerInformation.Controls.Add(this.lcmbFtpHostType);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpHostType);
			this.lgrbFtpServerInformation.Controls.Add(this.ltxtFtpSiteName);
			this.lgrbFtpServerInformation.Controls.Add(this.llblFtpSiteName);
			this.lgrbFtpServerInformation.Location = new System.Drawing.Point(0, 16);
			this.lgrbFtpServerInformation.Name = "lgrbFtpServerInformation";
			this.lgrbFtpServerInformation.Size = new System.Drawing.Size(392, 236);
			this.lgrbFtpServerInformation.TabIndex = 0;
			this.lgrbFtpServerInformation.TabStop = false;
			this.lgrbFtpServerInformation.Text = "  FTP Server Information";
			// 
			// lchbFtpPassWord
			// 
			this.lchbFtpPassWord.Location = new System.Drawing.Point(150, 208);
			this.lchbFtpPassWord.Name = "lchbFtpPassWord";
			this.lchbFtpPassWord.Size = new System.Drawing.Size(152, 18);
			this.lchbFtpPassWord.TabIndex = 7;
			this.lchbFtpPassWord.Text = "  Remember Password";
			this.lchbFtpPassWord.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtFtpAccountName
			// 
			this.ltxtFtpAccountName.Location = new System.Drawing.Point(150, 156);
			this.ltxtFtpAccountName.Name = "ltxtFtpAccountName";
			this.ltxtFtpAccountName.Size = new System.Drawing.Size(134, 20);
			this.ltxtFtpAccountName.TabIndex = 5;
			this.ltxtFtpAccountName.Text = "";
			this.ltxtFtpAccountName.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtFtpLocalDir
			// 
			this.ltxtFtpLocalDir.Location = new System.Drawing.Point(150, 130);
			this.ltxtFtpLocalDir.Name = "ltxtFtpLocalDir";
			this.ltxtFtpLocalDir.Size = new System.Drawing.Size(216, 20);
			this.ltxtFtpLocalDir.TabIndex = 4;
			this.ltxtFtpLocalDir.Text = "";
			this.ltxtFtpLocalDir.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblFtpPassWord
			// 
			this.llblFtpPassWord.Location = new System.Drawing.Point(28, 182);
			this.llblFtpPassWord.Name = "llblFtpPassWord";
			this.llblFtpPassWord.Size = new System.Drawing.Size(86, 20);
			this.llblFtpPassWord.TabIndex = 40;
			this.llblFtpPassWord.Text = "Password";
			// 
			// llblFtpAccountName
			// 
			this.llblFtpAccountName.Location = new System.Drawing.Point(28, 156);
			this.llblFtpAccountName.Name = "llblFtpAccountName";
			this.llblFtpAccountName.Size = new System.Drawing.Size(116, 20);
			this.llblFtpAccountName.TabIndex = 39;
			this.llblFtpAccountName.Text = "User Account Name";
			// 
			// llblFtpLocalDir
			// 
			this.llblFtpLocalDir.Location = new System.Drawing.Point(28, 130);
			this.llblFtpLocalDir.Name = "llblFtpLocalDir";
			this.llblFtpLocalDir.Size = new System.Drawing.Size(118, 20);
			this.llblFtpLocalDir.TabIndex = 38;
			this.llblFtpLocalDir.Text = "Initial Local Directory";
			// 
			// ltxtFtpPassWord
			// 
			this.ltxtFtpPassWord.Location = new System.Drawing.Point(150, 182);
			this.ltxtFtpPassWord.Name = "ltxtFtpPassWord";
			this.ltxtFtpPassWord.PasswordChar = '*';
			this.ltxtFtpPassWord.Size = new System.Drawing.Size(134, 20);
			this.ltxtFtpPassWord.TabIndex = 6;
			this.ltxtFtpPassWord.Text = "";
			this.ltxtFtpPassWord.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtFtpRemoteDir
			// 
			this.ltxtFtpRemoteDir.Location = new System.Drawing.Point(150, 104);
			this.ltxtFtpRemoteDir.Name = "ltxtFtpRemoteDir";
			this.ltxtFtpRemoteDir.Size = new System.Drawing.Size(216, 20);
			this.ltxtFtpRemoteDir.TabIndex = 3;
			this.ltxtFtpRemoteDir.Text = "";
			this.ltxtFtpRemoteDir.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtFtpHostAddress
			// 
			this.ltxtFtpHostAddress.Location = new System.Drawing.Point(150, 78);
			this.ltxtFtpHostAddress.Name = "ltxtFtpHostAddress";
			this.ltxtFtpHostAddress.Size = new System.Drawing.Size(216, 20);
			this.ltxtFtpHostAddress.TabIndex = 2;
			this.ltxtFtpHostAddress.Text = "";
			this.ltxtFtpHostAddress.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblFtpRemoteDir
			// 
			this.llblFtpRemoteDir.Location = new System.Drawing.Point(28, 104);
			this.llblFtpRemoteDir.Name = "llblFtpRemoteDir";
			this.llblFtpRemoteDir.Size = new System.Drawing.Size(124, 20);
			this.llblFtpRemoteDir.TabIndex = 35;
			this.llblFtpRemoteDir.Text = "Initial Remote Directory";
			// 
			// llblFtpHostAddress
			// 
			this.llblFtpHostAddress.Location = new System.Drawing.Point(28, 78);
			this.llblFtpHostAddress.Name = "llblFtpHostAddress";
			this.llblFtpHostAddress.Size = new System.Drawing.Size(102, 20);
			this.llblFtpHostAddress.TabIndex = 34;
			this.llblFtpHostAddress.Text = "Host Address";
			// 
			// lcmbFtpHostType
			// 
			this.lcmbFtpHostType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcmbFtpHostType.Items.AddRange(new object[] {
			"Host_Type 01",
			"Host_Type 02",
			"Host_Type 03"});
			this.lcmbFtpHostType.Location = new System.Drawing.Point(150, 52);
			this.lcmbFtpHostType.Name = "lcmbFtpHostType";
			this.lcmbFtpHostType.Size = new System.Drawing.Size(216, 21);
			this.lcmbFtpHostType.TabIndex = 1;
			this.lcmbFtpHostType.SelectedIndexChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblFtpHostType
			// 
			this.llblFtpHostType.Location = new System.Drawing.Point(28, 52);
			this.llblFtpHostType.Name = "llblFtpHostType";
			this.llblFtpHostType.Size = new System.Drawing.Size(104, 20);
			this.llblFtpHostType.TabIndex = 32;
			this.llblFtpHostType.Text = "Host Type";
			// 
			// ltxtFtpSiteName
			// 
			this.ltxtFtpSiteName.Location = new System.Drawing.Point(150, 26);
			this.ltxtFtpSiteName.Name = "ltxtFtpSiteName";
			this.ltxtFtpSiteName.Size = new System.Drawing.Size(216, 20);
			this.ltxtFtpSiteName.TabIndex = 0;
			this.ltxtFtpSiteName.Text = "";
			this.ltxtFtpSiteName.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// llblFtpSiteName
			// 
			this.llblFtpSiteName.Location = new System.Drawing.Point(28, 26);
			this.llblFtpSiteName.Name = "llblFtpSiteName";
			this.llblFtpSiteName.Size = new System.Drawing.Size(106, 20);
			this.llblFtpSiteName.TabIndex = 30;
			this.llblFtpSiteName.Text = "Site Label";
			// 
			// ltabWebService
			// 
			this.ltabWebService.Controls.Add(this.ltxtWebSrvBaseUrl);
			this.ltabWebService.Controls.Add(this.label1);
			this.ltabWebService.Controls.Add(this.lchkWebSrvTestStatus);
			this.ltabWebService.Controls.Add(this.lbtnUserCheck);
			this.ltabWebService.Controls.Add(this.ltxtWebSrvPasswd);
			this.ltabWebService.Controls.Add(this.ltxtWebSrvUserName);
			this.ltabWebService.Controls.Add(this.lblWebSrvPasswd);
			this.ltabWebService.Controls.Add(this.lblWebSrvUserName);
			this.ltabWebService.Location = new System.Drawing.Point(4, 22);
			this.ltabWebService.Name = "ltabWebService";
			this.ltabWebService.Size = new System.Drawing.Size(392, 380);
			this.ltabWebService.TabIndex = 4;
			this.ltabWebService.Text = "Web Service";
			// 
			// lchkWebSrvTestStatus
			// 
			this.lchkWebSrvTestStatus.Checked = true;
			this.lchkWebSrvTestStatus.CheckState = System.Windows.Forms.CheckState.Checked;
			this.lchkWebSrvTestStatus.Location = new System.Drawing.Point(128, 144);
			this.lchkWebSrvTestStatus.Name = "lchkWebSrvTestStatus";
			this.lchkWebSrvTestStatus.TabIndex = 5;
			this.lchkWebSrvTestStatus.Text = "Tested";
			this.lchkWebSrvTestStatus.CheckedChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lbtnUserCheck
			// 
			this.lbtnUserCheck.Location = new System.Drawing.Point(288, 144);
			this.lbtnUserCheck.Name = "lbtnUserCheck";
			this.lbtnUserCheck.TabIndex = 4;
			this.lbtnUserCheck.Text = "Test";
			this.lbtnUserCheck.Click += new System.EventHandler(this.lbtnUserCheck_Click);
			// 
			// ltxtWebSrvPasswd
			// 
			this.ltxtWebSrvPasswd.Location = new System.Drawing.Point(128, 112);
			this.ltxtWebSrvPasswd.Name = "ltxtWebSrvPasswd";
			this.ltxtWebSrvPasswd.Size = new System.Drawing.Size(232, 20);
			this.ltxtWebSrvPasswd.TabIndex = 3;
			this.ltxtWebSrvPasswd.Text = "textBox2";
			this.ltxtWebSrvPasswd.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// ltxtWebSrvUserName
			// 
			this.ltxtWebSrvUserName.Location = new System.Drawing.Point(128, 80);
			this.ltxtWebSrvUserName.Name = "ltxtWebSrvUserName";
			this.ltxtWebSrvUserName.Size = new System.Drawing.Size(232, 20);
			this.ltxtWebSrvUserName.TabIndex = 2;
			this.ltxtWebSrvUserName.Text = "textBox1";
			this.ltxtWebSrvUserName.TextChanged += new System.EventHandler(this.tcGuiItem_Changed);
			// 
			// lblWebSrvPasswd
			// 
			this.lblWebSrvPasswd.Location = new System.Drawing.Point(24, 112);
			this.lblWebSrvPasswd.Name = "lblWebSrvPasswd";
			this.lblWebSrvPasswd.TabIndex = 1;
			this.lblWebSrvPasswd.Text = "Password:";
			// 
			// lblWebSrvUserName
			// 
			this.lblWebSrvUserName.Location = new System.Drawing.Point(24, 80);
			this.lblWebSrvUserName.Name = "lblWebSrvUserName";
			this.lblWebSrvUserName.TabIndex = 0;
			this.lblWebSrvUserName.Text = "User Name:";
			// 
			// lbutOk
			// 
			this.lbutOk.Location = new System.Drawing.Point(170, 420);
			this.lbutOk.Name = "lbutOk";
			this.lbutOk.Size = new System.Drawing.Size(72, 24);
			this.lbutOk.TabIndex = 1;
			this.lbutOk.Text = "Ok";
			this.lbutOk.Click += new System.EventHandler(this.lbutOk_Click);
			// 
			// lbutCancel
			// 
			this.lbutCancel.Location = new System.Drawing.Point(246, 420);
			this.lbutCancel.Name = "lbutCancel";
			this.lbutCancel.Size = new System.Drawing.Size(72, 24);
			this.lbutCancel.TabIndex = 2;
			this.lbutCancel.Text = "Cancel";
			this.lbutCancel.Click += new System.EventHandler(this.lbutCancel_Click);
			// 
			// llbutApply
			// 
			this.llbutApply.Enabled = false;
			this.llbutApply.Location = new System.Drawing.Point(322, 420);
			this.llbutApply.Name = "llbutApply";
			this.llbutApply.Size = new System.Drawing.Size(76, 24);
			this.llbutApply.TabIndex = 3;
			this.llbutApply.Text = "Apply";
			this.llbutApply.Click += new System.EventHandler(this.llbutApply_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(24, 48);
			this.label1.Name = "label1";
			this.label1.TabIndex = 6;
			this.label1.Text = "Base URl";
			// 
			// ltxtWebSrvBaseUrl
			// 
			this.ltxtWebSrvBaseUrl.Location = new System.Drawing.Point(128, 48);
			this.ltxtWebSrvBaseUrl.Name = "ltxtWebSrvBaseUrl";
			this.ltxtWebSrvBaseUrl.Size = new System.Drawing.Size(232, 20);
			this.ltxtWebSrvBaseUrl.TabIndex = 7;
			this.ltxtWebSrvBaseUrl.Text = "textBox1";
			// 
			// TcAppSetting
			// 
			this.Controls.Add(this.llbutApply);
			this.Controls.Add(this.lbutCancel);
			this.Controls.Add(this.lbutOk);
			this.Controls.Add(this.ltbcMainTabControl);
			this.Name = "TcAppSetting";
			this.Size = new System.Drawing.Size(404, 449);
			this.Load += new System.EventHandler(this.tcStatusForm_Load);
			this.ltbcMainTabControl.ResumeLayout(false);
			this.ltabGeneral.ResumeLayout(false);
			this.lgrbProfileInfo.ResumeLayout(false);
			this.lgrbGeneralInfo.ResumeLayout(false);
			this.ltabMailServer.ResumeLayout(false);
			this.lgrpSmtpUser.ResumeLayout(false);
			this.lgrbMailServerInfo.ResumeLayout(false);
			this.ltabFTPServer.ResumeLayout(false);
			this.lgrbFtpTransferType.ResumeLayout(false);
			this.lgrbFtpLoginType.ResumeLayout(false);
			this.lgrbFtpServerInformation.ResumeLayout(false);
			this.ltabWebService.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Private Methods
		private void tcLoadMailStatus()
		{
			// Each assignment raises TextChanged or CheckedChanged, which enables Apply;
			// tcStatusForm_Load disables it again once all sections are loaded.
			ltxtSmtpIp.Text = TcHandlerStatus.Instance()._MailStatus._IpAddress ;
			ltxtSmtpPortNo.Text = TcHandlerStatus.Instance()._MailStatus._PortNo.ToString() ;
			ltxtSmtpAccountName.Text = TcHandlerStatus.Instance()._MailStatus._AccountName ;
			ltxtSmtpPassWord.Text = TcHandlerStatus.Instance()._MailStatus._PassWord ;
			lchbSmtpPassWord.Checked = TcHandlerStatus.Instance()._MailStatus._IsRemember ;
			ltxtSmtpUserName.Text = TcHandlerStatus.Instance()._MailStatus._UserName ;
			ltxtSmtpOrganization.Text = TcHandlerStatus.Instance()._MailStatus._OranizationName ;
			ltxtSmtpEmail.Text = TcHandlerStatus.Instance()._MailStatus._EmailAddress ;
			ltxtSmtpReplyAddress.Text = TcHandlerStatus.Instance()._MailStatus._ReplyAddress ;
		}
		private void tcLoadFtpStatus()
		{
			ltxtFtpSiteName.Text = TcHandlerStatus.Instance()._FtpStatus._SiteLabel ;
			// The combo holds three items, so a stored host type outside 0 to 2 (other than -1)
			// makes SelectedIndex throw ArgumentOutOfRangeException.
			lcmbFtpHostType.SelectedIndex = TcHandlerStatus.Instance()._FtpStatus._HostType ;
			ltxtFtpHostAddress.Text = TcHandlerStatus.Instance()._FtpStatus._HostAddress ;
			ltxtFtpRemoteDir.Text = TcHandlerStatus.Instance()._FtpStatus._RemoteDir ;
			ltxtFtpLocalDir.Text = TcHandlerStatus.Instance()._FtpStatus._LocalDir ;
			ltxtFtpAccountName.Text = TcHandlerStatus.Instance()._FtpStatus._AccountName ;
			ltxtFtpPassWord.Text = TcHandlerStatus.Instance()._FtpStatus._PassWord ;
			lchbFtpPassWord.Checked = TcHandlerStatus.Instance()._FtpStatus._IsRemember ;
			
			// These go through the properties, which check the matching radio button; for example
			// a stored login type of 2 or any other unknown value checks Double.
			_LoginType = TcHandlerStatus.Instance()._FtpStatus._LoginType ;
			_TransferType = TcHandlerStatus.Instance()._FtpStatus._TransferType ;
		}
		private void tcLoadGeneralStatus()
		{
			// Setting _Mode first checks one startup radio button. Selected mode enables the
			// profile group through its handler, and last mode runs lrdbLastMode_CheckedChanged,
			// which may already write the current page and profile into the status.
			_Mode = TcHandlerStatus.Instance()._GeneralStatus._Mode ;
			lchbShortNote.Checked = TcHandlerStatus.Instance()._GeneralStatus._IsShortNote ;
			lchbNoHomePage.Checked = TcHandlerStatus.Instance()._GeneralStatus._NoHomePage ;
			ltxtPageLength.Text = TcHandlerStatus.Instance()._GeneralStatus._MaxPageLength.ToString() ;
			// The combo is a drop-down list, so assigning Text selects the item with that text
			// when the name is in the profile list.
			lcmbProfileName.Text = TcHandlerStatus.Instance()._GeneralStatus._SelectedProfileName ;
			// The open-with combo has two items, so only 0 or 1 (or -1) is accepted here. The
			// resulting index change enables or disables the page-number box.
			lcmbOpenWith.SelectedIndex = TcHandlerStatus.Instance()._GeneralStatus._SelectedOpeningMode ;
			ltxtFirstPageNo.Text = TcHandlerStatus.Instance()._GeneralStatus._SelectedPageNo.ToString() ;
		}
		private void tcLoadWebStatus()
		{
			ltxtWebSrvBaseUrl.Text=TcHandlerStatus.Instance()._WebStatus._BaseUrl;	
			ltxtWebSrvUserName.Text=TcHandlerStatus.Instance()._WebStatus._UserName;
			ltxtWebSrvPasswd.Text=TcHandlerStatus.Instance()._WebStatus._PassWord;
			lchkWebSrvTestStatus.Checked=TcHandlerStatus.Instance()._WebStatus._IsLogged;
		
		}
		private void tcHandleProfileInfo(bool lbolIsEnable)
		{
			lgrbProfileInfo.Enabled = lbolIsEnable ;
		}
		#endregion
		#region Event Handler
		private void lrdbSelectedMode_CheckedChanged(object sender, System.EventArgs e)
		{
			llbutApply.Enabled = true ;
			// CheckedChanged also fires when the button is unchecked, so choosing any other mode
			// disables the profile group again.
			tcHandleProfileInfo(lrdbSelectedMode.Checked) ;
		}
		private void tcStatusForm_Load(object sender, System.EventArgs e)
		{
			if(TcHandlerStatus.Instance()._IsLoaded)
			{
				tcLoadGeneralStatus() ;
				tcLoadMailStatus() ;
				tcLoadFtpStatus() ;
				tcLoadWebStatus();
				// Loading the fields raised change handlers that enabled Apply, so it is reset
				// here to show that nothing has been edited yet.
				llbutApply.Enabled = false ;
			}
			else	MessageBox.Show("Error has occured when retrieving the \"ini\" file") ;
		}
		private void lcmbOpenWith_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			llbutApply.Enabled = true ;
			// Index 1 is "Selected Page"; only then may a page number be typed, and index 0
			// disables the box without clearing its text.
			if(lcmbOpenWith.SelectedIndex == 1)		ltxtFirstPageNo.Enabled = true ;
			else									ltxtFirstPageNo.Enabled = false ;
		}
		private void lbutOk_Click(object sender, System.EventArgs e)
		{
			// Once Apply has validated, Ok saves without checking again only while Apply is still
			// disabled, that is, while no field has been edited since.
			if( lbolIsValidated==true && llbutApply.Enabled == false)
			{
				tcUpdateStatus() ;
				TcHandlerStatus.Instance().tcSave() ;
				// FindForm returns the form that hosts this control, so closing it closes the
				// whole settings window.
				FindForm().Close() ;
			}
			else if( tcValidate() == true )
			{
				tcUpdateStatus() ;
				TcHandlerStatus.Instance().tcSave() ;
				FindForm().Close() ;
			}
		}
		private void tcUpdateStatus()
		{
			//	mail section
			TcHandlerStatus.Instance()._MailStatus._IpAddress = ltxtSmtpIp.Text ;
			// The port number is checked as an integer by tcValidate before this runs.
			TcHandlerStatus.Instance()._MailStatus._PortNo = int.Parse(ltxtSmtpPortNo.Text) ;
			// Passwords are copied as plain text, whatever the remember checkbox says; that flag
			// is stored beside them.
			TcHandlerStatus.Instance()._MailStatus._AccountName = ltxtSmtpAccountName.Text ;
			TcHandlerStatus.Instance()._MailStatus._PassWord = ltxtSmtpPassWord.Text ;
			TcHandlerStatus.Instance()._MailStatus._IsRemember = lchbSmtpPassWord.Checked ;
			TcHandlerStatus.Instance()._MailStatus._UserName = ltxtSmtpUserName.Text ;
			TcHandlerStatus.Instance()._MailStatus._OranizationName = ltxtSmtpOrganization.Text ;
			TcHandlerStatus.Instance()._MailStatus._EmailAddress = ltxtSmtpEmail.Text ;
			TcHandlerStatus.Instance()._MailStatus._ReplyAddress = ltxtSmtpReplyAddress.Text ;

			//	ftp section
			TcHandlerStatus.Instance()._FtpStatus._SiteLabel = ltxtFtpSiteName.Text ;
			// -1 is stored if no host type was ever selected.
			TcHandlerStatus.Instance()._FtpStatus._HostType = lcmbFtpHostType.SelectedIndex ;
			TcHandlerStatus.Instance()._FtpStatus._HostAddress = ltxtFtpHostAddress.Text ;
			TcHandlerStatus.Instance()._FtpStatus._RemoteDir = ltxtFtpRemoteDir.Text ;
			TcHandlerStatus.Instance()._FtpStatus._LocalDir = ltxtFtpLocalDir.Text ;
			TcHandlerStatus.Instance()._FtpStatus._AccountName = ltxtFtpAccountName.Text ;
			TcHandlerStatus.Instance()._FtpStatus._PassWord = ltxtFtpPassWord.Text ;
			TcHandlerStatus.Instance()._FtpStatus._IsRemember = lchbFtpPassWord.Checked ;
			TcHandlerStatus.Instance()._FtpStatus._LoginType = _LoginType ;
			TcHandlerStatus.Instance()._FtpStatus._TransferType = _TransferType ;
			// The web-service fields are not checked by tcValidate and are copied as typed.
			TcHandlerStatus.Instance()._WebStatus._BaseUrl = ltxtWebSrvBaseUrl.Text;
			TcHandlerStatus.Instance()._WebStatus._PassWord = ltxtWebSrvPasswd.Text;
			TcHandlerStatus.Instance()._WebStatus._UserName = ltxtWebSrvUserName.Text;
			TcHandlerStatus.Instance()._WebStatus._IsLogged = lchkWebSrvTestStatus.Checked;
			
			//	general section
			TcHandlerStatus.Instance()._GeneralStatus._Mode = _Mode ;
			TcHandlerStatus.Instance()._GeneralStatus._IsShortNote = lchbShortNote.Checked ;
			TcHandlerStatus.Instance()._GeneralStatus._NoHomePage = lchbNoHomePage.Checked ;
			// int.Parse throws on empty or non-numeric text; tcValidate checks this field first,
			// and Ok skips tcValidate only when nothing was edited after a successful Apply.
			TcHandlerStatus.Instance()._GeneralStatus._MaxPageLength = int.Parse(ltxtPageLength.Text.Trim()) ;
			// Profile name and opening mode are written only when a profile is selected; otherwise
			// the previously stored values stay.
			if(lcmbProfileName.SelectedItem!=null) 
			{
				TcHandlerStatus.Instance()._GeneralStatus._SelectedProfileName = lcmbProfileName.SelectedItem.ToString() ;
				TcHandlerStatus.Instance()._GeneralStatus._SelectedOpeningMode = lcmbOpenWith.SelectedIndex ;
				// The active flags are only cleared, never set, here: an empty name or "Untitled"
				// gives false, and any other name keeps whatever value is already stored, such as
				// one set by lrdbLastMode_CheckedChanged.
				if(TcManagerOperation.Instance()._ActiveDRS == string.Empty)		TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive = false ;
				else if(TcManagerOperation.Instance()._ActiveDRS == "Untitled")		TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive = false ;
				if(TcManagerOperation.Instance()._ActiveMarkup == string.Empty)		TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = false ;
				else if(TcManagerOperation.Instance()._ActiveMarkup == "Untitled")	TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = false ;
				if(TcManagerOperation.Instance()._ActiveShortNote == string.Empty)	TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive = false ;
				else if(TcManagerOperation.Instance()._ActiveShortNote == "Untitled")	TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive = false ;
			}
			// Parsed even when the page box is disabled; it keeps its last text, "1" by default.
			TcHandlerStatus.Instance()._GeneralStatus._SelectedPageNo = int.Parse(ltxtFirstPageNo.Text.Trim()) ;
		}
		private void lbutCancel_Click(object sender, System.EventArgs e)
		{
			FindForm().Close() ;
		}
		/// <summary>
		/// Apply validates but does not copy or save anything; the values reach TcHandlerStatus
		/// only when Ok runs tcUpdateStatus.
		/// </summary>
		private void llbutApply_Click(object sender, System.EventArgs e)
		{
			if(tcValidate() == true)
			{
				llbutApply.Enabled = false ;
				lbolIsValidated = true;
			}
		}
		private void lbutDefault_Click(object sender, System.EventArgs e)
		{
			// Changing the text raises TextChanged, so this also enables Apply.
			ltxtPageLength.Text = "10000" ;
		}
		private void lrdbLastMode_CheckedChanged(object sender, System.EventArgs e)
		{
			llbutApply.Enabled = true ;
			// Runs on both checking and unchecking, but captures state only when the button
			// becomes checked and a profile is open.
			if(TcHandlerProfile.Instance()._ProfileActivated == true && lrdbLastMode.Checked == true) 
			{
				TcHandlerStatus.Instance()._GeneralStatus._LastVisitedPageNo = TcManagerNavigation.Instance()._CurrentPage ;
				TcHandlerStatus.Instance()._GeneralStatus._LastVisitedProfileName = TcHandlerProfile.Instance()._ProfileName ;
				// Each flag is true for any non-empty name, so "Untitled" counts as active here;
				// tcUpdateStatus later clears it when a profile is selected.
				TcHandlerStatus.Instance()._GeneralStatus._IsDrsActive = TcManagerOperation.Instance()._ActiveDRS != string.Empty ;
				TcHandlerStatus.Instance()._GeneralStatus._IsMarkupActive = TcManagerOperation.Instance()._ActiveMarkup != string.Empty ;
				TcHandlerStatus.Instance()._GeneralStatus._IsShortNoteActive = TcManagerOperation.Instance()._ActiveShortNote != string.Empty ;
			}
		}
		/// <summary>
		/// Checks the fields in a fixed order and returns false at the first failure, after showing
		/// a message for that field. The steps are both page numbers, the SMTP port, the SMTP
		/// address, the e-mail address and the reply address.
		/// </summary>
		private bool tcValidate()
		{
			bool lbolIsOk = false ;
			
			//	validate the page size
			try
			{
				int.Parse(ltxtPageLength.Text.Trim()) ;
				// Both page fields share this try block, so a bad first page number is also
				// reported as "Invalid Page Length".
				int.Parse(ltxtFirstPageNo.Text.Trim()) ;
			}
			catch(Exception eError)
			{
				MessageBox.Show(	"Invalid Page Length \n\nError Identification : \n" + eError.Message , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}

			//	validate the SMTP port number
			try
			{
				int.Parse(ltxtSmtpPortNo.Text) ;
			}
			catch(Exception eError)
			{
				MessageBox.Show(	"Invalid Port Number \n\nError Identification : \n" + eError.Message , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}

			//	valildate the SMTP Server ip address
			string[]	ltokTemp ;
			ltokTemp = ltxtSmtpIp.Text.Split('.') ;
			if(ltokTemp.Length != 4)
			{
				MessageBox.Show("Outgoing Mail (SMTP) Ip Address is not in correct format" , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}
			if(ltokTemp.Length == 4)
			{
				foreach(string lstrTemp in ltokTemp)
					if(lstrTemp.Trim().Length == 0)	
					{
						MessageBox.Show("Outgoing Mail (SMTP) Ip Address is not in correct format" , "Adaptive Viewer",
							MessageBoxButtons.OK, MessageBoxIcon.Information) ;
						return lbolIsOk ;
					}
			}
			
			//	validate the Email Address
			ltokTemp = ltxtSmtpEmail.Text.Split('@') ;
			// Requires exactly one '@' with text on both sides, so "a@b@c" (three parts) and
			// "@b.c" fail.
			if(ltokTemp.Length != 2 || ltokTemp[0].Trim().Length == 0 || ltokTemp[1].Trim().Length == 0)
			{			
				MessageBox.Show("Email Address is not in correct format" , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}
			ltokTemp = ltxtSmtpEmail.Text.Split('.') ;
			if(ltokTemp.Length < 2)
			{
				MessageBox.Show("Email Address is not in correct format" , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}
			if(ltokTemp.Length >= 2)
			{
				foreach(string lstrTemp in ltokTemp)
					if(lstrTemp.Trim().Length == 0)	
					{
						MessageBox.Show("Email Address is not in correct format" , "Adaptive Viewer",
							MessageBoxButtons.OK, MessageBoxIcon.Information) ;
						return lbolIsOk ;
					}
			}
			
			//	validate the email reply address
			ltokTemp = ltxtSmtpReplyAddress.Text.Split('@') ;
			// The reply address goes through the same two checks as the e-mail address.
			if(ltokTemp.Length != 2 || ltokTemp[0].Trim().Length == 0 || ltokTemp[1].Trim().Length == 0)
			{			
				MessageBox.Show("Reply Address is not in correct format" , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}
			ltokTemp = ltxtSmtpReplyAddress.Text.Split('.') ;
			if(ltokTemp.Length < 2)
			{
				MessageBox.Show("Reply Address is not in correct format" , "Adaptive Viewer",
					MessageBoxButtons.OK, MessageBoxIcon.Information) ;
				return lbolIsOk ;
			}
			if(ltokTemp.Length >= 2)
			{
				foreach(string lstrTemp in ltokTemp)
					if(lstrTemp.Trim().Length == 0)	
					{
						MessageBox.Show("Reply Address is not in correct format" , "Adaptive Viewer",
							MessageBoxButtons.OK, MessageBoxIcon.Information) ;
						return lbolIsOk ;
					}
			}

			lbolIsOk = true ;
			return lbolIsOk ;
		}
		/// <summary>
		/// Shared by most inputs, so any edit makes the current values count as unvalidated for
		/// lbutOk_Click.
		/// </summary>
		private void tcGuiItem_Changed(object sender, System.EventArgs e)
		{
			llbutApply.Enabled = true ;
		}
		#endregion
		private void lbtnUserCheck_Click(object sender, System.EventArgs e)
		{
			// Sends the typed user name and password to the sign-in request. The base URL box is
			// not passed to it.
			UserAdminProxy.UserStatus lebAccountStatus = TcManagerSynchronize.GetInstance().tcRequestToSignInUser(ltxtWebSrvUserName.Text , ltxtWebSrvPasswd.Text);
			switch(lebAccountStatus)
			{
				case UserAdminProxy.UserStatus.VALIDATIONSUCCESSFULL:
					lchkWebSrvTestStatus.Checked=true;
					TcHandlerSynchronizeProfile.Instance()._IsUserCheked=true;
					break;
				case UserAdminProxy.UserStatus.ACTIVEUSER:
					lchkWebSrvTestStatus.Checked=true;
					TcHandlerSynchronizeProfile.Instance()._IsUserCheked=true;
					break;
				// Any other status shows the same message and leaves the Tested box and the
				// checked flag as they were.
				default:
					MessageBox.Show("Server Error","Adaptive Book");
					break;
			}
		}
		#region Getter Setter
		/// <summary>
		/// Maps the login radio group to 0 Normal, 1 Anonymous and 2 Double. Reading returns 2
		/// whenever neither of the first two is checked.
		/// </summary>
		private int _LoginType
		{
			get
			{
				if( lrdbFtpNormal.Checked == true )					return 0 ;
				else if( lrdbFtpAnonynous.Checked  == true )			return 1 ;
				else													return 2 ;
			}
			set
			{
				if(value == 0)		lrdbFtpNormal.Checked = true ;
				else if(value == 1)	lrdbFtpAnonynous.Checked = true ;
				else lrdbFtpDouble.Checked = true ;						
			}
		}
		/// <summary>
		/// Same scheme for transfer type: 0 ASCII, 1 Binary, and 2 Auto-Detect or any other value.
		/// </summary>
		private int _TransferType
		{
			get
			{
				if( lrdbFtpAscii.Checked == true )					return 0 ;
				else if( lrdbFtpBinary.Checked  == true )			return 1 ;
				else												return 2 ;
			}
			set
			{
				if(value == 0)		lrdbFtpAscii.Checked = true ;
				else if(value == 1)	lrdbFtpBinary.Checked = true ;
				else lrdbFtpAutoDitect.Checked = true ;						
			}
		}
		/// <summary>
		/// Maps the startup radio group to TcStartupStates values. Any value that matches none of
		/// the first three selects last-visited mode and so raises lrdbLastMode_CheckedChanged.
		/// </summary>
		private int _Mode
		{
			get
			{
				if( lrdbBlankMode.Checked == true )					return TcStartupStates.OPENWITHOUT ;
				else if( lrdbDefaultMode.Checked  == true )			return TcStartupStates.OPENPREDEFINED ;
				else if( lrdbSelectedMode.Checked  == true )			return TcStartupStates.OPENSELECTED ;
				else													return TcStartupStates.OPENLASTVISITED ;
			}
			set
			{
				if(value == TcStartupStates.OPENWITHOUT)			lrdbBlankMode.Checked = true ;
				else if(value == TcStartupStates.OPENPREDEFINED)	lrdbDefaultMode.Checked = true ;
				else if(value == TcStartupStates.OPENSELECTED)	lrdbSelectedMode.Checked = true ;
				else lrdbLastMode.Checked = true ;						
			}
		}
		#endregion
	}	
}
