/*
 * Lets the user pick two different entries from the same list, name the merged result and, in the
 * markup form, give an author and an editable flag. On Merge it writes these choices into fields
 * of the parent TcFileManage object and then closes. Cancel closes without writing anything. The
 * three-argument constructor keeps the author and editable controls and checks the new name
 * against a separate list. The two-argument constructor hides those controls, relabels the title
 * "Name" and checks against the offered files. Merge stays disabled until both combos hold
 * different selections.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for MergeDataDlg.
	/// </summary>
	public class TcMergeDataDlg : System.Windows.Forms.Form
	{
		#region Control Variable List

		private System.Windows.Forms.ComboBox lcmbFirst;
		private System.Windows.Forms.ComboBox lcmbSecond;
		private System.Windows.Forms.Button lbutMerge;
		private System.Windows.Forms.Button lbutCancel;
		private System.Windows.Forms.ErrorProvider lerrProvider;
		private System.Windows.Forms.Label llblFirst;
		private System.Windows.Forms.Label llblSecond;
		private System.Windows.Forms.Label llblTitle;
		private System.Windows.Forms.Label llblAuthor;
		public System.Windows.Forms.TextBox ltxtTitle;
		public System.Windows.Forms.TextBox ltxtAuthor;
		private System.Windows.Forms.Label llblIsEditable;
		private System.Windows.Forms.RadioButton lrdbYes;
		private System.Windows.Forms.RadioButton lrdbNo;
		private System.Windows.Forms.Label llblMainLable;
		private System.Windows.Forms.Panel lpanMainPanel;
		#endregion Control Variable List
		/// <summary>
		/// Receives the merge results; its fields are written only when Merge succeeds.
		/// </summary>
		private TcFileManage lobjParent;
		/// <summary>
		/// Names the new file must not match; tcValidateNewName scans it.
		/// </summary>
		private object[] lobjAllFiles;
		private System.ComponentModel.Container components = null;

		#region Constructor
		public TcMergeDataDlg() {
			InitializeComponent();
			// Only tcSourceFileValidate enables Merge again.
			lbutMerge.Enabled = false;
			lobjParent = null;
		}

		/// <summary>
		/// The offered files and the names checked for clashes may differ here.
		/// </summary>
		public TcMergeDataDlg(object[] files, object[] allfiles, TcFileManage tobjParent)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lbutMerge.Enabled = false;
			tcAddFileList(files);
			lobjParent = tobjParent;
			lobjAllFiles = allfiles;
		}

		public TcMergeDataDlg(object[] files, TcFileManage tobjParent) {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			lbutMerge.Enabled = false;
			tcAddFileList(files);
			lobjParent = tobjParent;

			llblMainLable.Text = "Please select two files from the List bellow to Merge. To merge Digital Review Sheet you must enter the Name of the New DRS file";
			llblTitle.Text = "Name";
			llblAuthor.Visible = false;
			ltxtAuthor.Visible = false;
			llblIsEditable.Visible = false;
			lrdbNo.Visible = false;
			lrdbYes.Visible = false;
			// With no separate list, the new name must differ from every file offered.
			lobjAllFiles = files;
		}
		#endregion Constructor

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null)  {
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
			this.lcmbFirst = new System.Windows.Forms.ComboBox();
			this.lcmbSecond = new System.Windows.Forms.ComboBox();
			this.lbutMerge = new System.Windows.Forms.Button();
			this.lbutCancel = new System.Windows.Forms.Button();
			this.lerrProvider = new System.Windows.Forms.ErrorProvider();
			this.llblFirst = new System.Windows.Forms.Label();
			this.llblSecond = new System.Windows.Forms.Label();
			this.lrdbNo = new System.Windows.Forms.RadioButton();
			this.lrdbYes = new System.Windows.Forms.RadioButton();
			this.llblIsEditable = new System.Windows.Forms.Label();
			this.ltxtAuthor = new System.Windows.Forms.TextBox();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.llblAuthor = new System.Windows.Forms.Label();
			this.llblTitle = new System.Windows.Forms.Label();
			this.llblMainLable = new System.Windows.Forms.Label();
			this.lpanMainPanel = new System.Windows.Forms.Panel();
			this.lpanMainPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// lcmbFirst
			// 
			this.lcmbFirst.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcmbFirst.Location = new System.Drawing.Point(80, 64);
			this.lcmbFirst.Name = "lcmbFirst";
			this.lcmbFirst.Size = new System.Drawing.Size(232, 21);
			this.lcmbFirst.TabIndex = 0;
			this.lcmbFirst.SelectedIndexChanged += new System.EventHandler(this.tcSourceFileValidate);
			// 
			// lcmbSecond
			// 
			this.lcmbSecond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.lcmbSecond.Location = new System.Drawing.Point(80, 96);
			this.lcmbSecond.Name = "lcmbSecond";
			this.lcmbSecond.Size = new System.Drawing.Size(232, 21);
			this.lcmbSecond.TabIndex = 1;
			this.lcmbSecond.SelectedIndexChanged += new System.EventHandler(this.tcSourceFileValidate);
			// 
			// lbutMerge
			// 
			this.lbutMerge.Location = new System.Drawing.Point(296, 216);
			this.lbutMerge.Name = "lbutMerge";
			this.lbutMerge.Size = new System.Drawing.Size(56, 24);
			this.lbutMerge.TabIndex = 6;
			this.lbutMerge.Text = "Merge";
			this.lbutMerge.Click += new System.EventHandler(this.lbutMerge_Click);
			// 
			// lbutCancel
			// 
			this.lbutCancel.Location = new System.Drawing.Point(360, 216);
			this.lbutCancel.Name = "lbutCancel";
			this.lbutCancel.Size = new System.Drawing.Size(56, 24);
			this.lbutCancel.TabIndex = 7;
			this.lbutCancel.Text = "Cancel";
			this.lbutCancel.Click += new System.EventHandler(this.tcMainFormCancel);
			// 
			// lerrProvider
			// 
			this.lerrProvider.BlinkRate = 100;
			this.lerrProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
			this.lerrProvider.DataMember = null;
			// 
			// llblFirst
			// 
			this.llblFirst.Location = new System.Drawing.Point(8, 66);
			this.llblFirst.Name = "llblFirst";
			this.llblFirst.Size = new System.Drawing.Size(64, 16);
			this.llblFirst.TabIndex = 12;
			this.llblFirst.Text = "First File";
			// 
			// llblSecond
			// 
			this.llblSecond.Location = new System.Drawing.Point(8, 98);
			this.llblSecond.Name = "llblSecond";
			this.llblSecond.Size = new System.Drawing.Size(64, 16);
			this.llblSecond.TabIndex = 11;
			this.llblSecond.Text = "Second File";
			// 
			// lrdbNo
			// 
			this.lrdbNo.Checked = true;
			this.lrdbNo.Location = new System.Drawing.Point(176, 192);
			this.lrdbNo.Name = "lrdbNo";
			this.lrdbNo.Size = new System.Drawing.Size(40, 24);
			this.lrdbNo.TabIndex = 5;
			this.lrdbNo.TabStop = true;
			this.lrdbNo.Text = "No";
			// 
			// lrdbYes
			// 
			this.lrdbYes.Location = new System.Drawing.Point(120, 192);
			this.lrdbYes.Name = "lrdbYes";
			this.lrdbYes.Size = new System.Drawing.Size(48, 24);
			this.lrdbYes.TabIndex = 4;
			this.lrdbYes.Text = "Yes";
			// 
			// llblIsEditable
			// 
			this.llblIsEditable.Location = new System.Drawing.Point(8, 196);
			this.llblIsEditable.Name = "llblIsEditable";
			this.llblIsEditable.Size = new System.Drawing.Size(104, 16);
			this.llblIsEditable.TabIndex = 8;
			this.llblIsEditable.Text = "Editable by Others";
			// 
			// ltxtAuthor
			// 
			this.ltxtAuthor.Location = new System.Drawing.Point(80, 160);
			this.ltxtAuthor.Name = "ltxtAuthor";
			this.ltxtAuthor.Size = new System.Drawing.Size(336, 20);
			this.ltxtAuthor.TabIndex = 3;
			this.ltxtAuthor.Text = "";
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.Location = new System.Drawing.Point(80, 128);
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.Size = new System.Drawing.Size(336, 20);
			this.ltxtTitle.TabIndex = 2;
			this.ltxtTitle.Text = "";
			// 
			// llblAuthor
			// 
			this.llblAuthor.Location = new System.Drawing.Point(8, 161);
			this.llblAuthor.Name = "llblAuthor";
			this.llblAuthor.Size = new System.Drawing.Size(56, 16);
			this.llblAuthor.TabIndex = 9;
			this.llblAuthor.Text = "Author";
			// 
			// llblTitle
			// 
			this.llblTitle.Location = new System.Drawing.Point(8, 129);
			this.llblTitle.Name = "llblTitle";
			this.llblTitle.Size = new System.Drawing.Size(56, 16);
			this.llblTitle.TabIndex = 10;
			this.llblTitle.Text = "Title";
			// 
			// llblMainLable
			// 
			this.llblMainLable.Location = new System.Drawing.Point(8, 8);
			this.llblMainLable.Name = "llblMainLable";
			this.llblMainLable.Size = new System.Drawing.Size(416, 38);
			this.llblMainLable.TabIndex = 13;
			this.llblMainLable.Text = "Please select two files from the List bellow to Merge. To merge markups you must" +
				" enter the Title & Author and choose whether you would like your markup to be ed" +
				"itable by others.";
			// 
			// lpanMainPanel
			// 
			this.lpanMainPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lpanMainPanel.Controls.AddRange(new System.Windows.Forms.Control[] {
																						this.llblMainLable,
																						this.llblFirst,
																						this.lcmbFirst,
																						this.llblSecond,
																						this.lcmbSecond,
																						this.llblTitle,
																						this.ltxtTitle,
																						this.llblAuthor,
																						this.ltxtAuthor,
																						this.llblIsEditable,
																						this.lrdbYes,
																						this.lrdbNo,
																						this.lbutMerge,
																						this.lbutCancel});
			this.lpanMainPanel.Location = new System.Drawing.Point(8, 8);
			this.lpanMainPanel.Name = "lpanMainPanel";
			this.lpanMainPanel.Size = new System.Drawing.Size(432, 248);
			this.lpanMainPanel.TabIndex = 0;
			// 
			// TcMergeDataDlg
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(450, 262);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpanMainPanel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.Name = "TcMergeDataDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "File Merge Dialog";
			this.lpanMainPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion Windows Form Designer generated code

		#region Event Methods

		/// <summary>
		/// Both combos call this on selection change. Both errors are cleared first so that only
		/// the combo just changed gets marked. For example, first index 2 and second index 2 marks
		/// the sender and disables Merge.
		/// </summary>
		public void tcSourceFileValidate(object lobjSender, EventArgs e) 
		{
			if(lcmbFirst.SelectedIndex == lcmbSecond.SelectedIndex)
			{
				lerrProvider.SetError(lcmbFirst, "");
				lerrProvider.SetError(lcmbSecond, "");
				// The cast assumes the sender is one of the two combos wired in
				// InitializeComponent.
				lerrProvider.SetError((ComboBox)lobjSender, "First file name and second file name cann't be same name");
				lbutMerge.Enabled = false;
			}
			else
			{
				lerrProvider.SetError(lcmbFirst, "");
				lerrProvider.SetError(lcmbSecond, "");
				// Different indices alone are not enough, since one combo may still be unselected
				// at -1.
				if(lcmbFirst.SelectedIndex != -1 && lcmbSecond.SelectedIndex != -1)
					lbutMerge.Enabled = true;
			}

		}

		public void tcMainFormCancel(object sender, System.EventArgs e) 
		{	
			this.Close();
		}

		#endregion Event Methods

		private void tcAddFileList(object[] lstrArray){
			// Both combos get identical items, so equal indices mean the same file.
			lcmbFirst.Items.AddRange(lstrArray);
			lcmbSecond.Items.AddRange(lstrArray);
		}

		/// <summary>
		/// The author is required only while visible, so Name-only mode needs just a title.
		/// Trimming makes whitespace-only input count as empty.
		/// </summary>
		private bool tcCheckTitleAndAuthor() {
			if ((this.ltxtAuthor.Visible) && (this.ltxtAuthor.Text.Trim() == "")) {
				MessageBox.Show("Please enter a Authour Name for the New Markup", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			if (this.ltxtTitle.Text.Trim() == "") {
				MessageBox.Show("Please enter a Name/Title  for the New File", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
			return true;
		}

		/// <summary>
		/// For example, title "T" and author "A" give "T(A)".
		/// </summary>
		private string tcGetNewName() {
			if (this.ltxtAuthor.Visible) return this.ltxtTitle.Text + "(" + this.ltxtAuthor.Text + ")";
			else return this.ltxtTitle.Text;
		}

		private void lbutMerge_Click(object sender, System.EventArgs e) {
			if (this.tcCheckTitleAndAuthor()) {
				if (this.tcValidateNewName(this.tcGetNewName())) {
					// The author text is copied even when hidden; in Name-only mode it is whatever
					// the box holds.
					this.lobjParent.lstrAuthor = this.ltxtAuthor.Text;
					// Two merges within the same second produce the same id.
					this.lobjParent.lstrId = DateTime.Now.ToString("ddMMyyyyHHmmsstt");
					if (this.ltxtAuthor.Visible) this.lobjParent.lstrNewName = this.ltxtTitle.Text + "(" + this.ltxtAuthor.Text + ")";
					else this.lobjParent.lstrNewName = this.ltxtTitle.Text;
					// SelectedItem is set here because Merge is enabled only when both combos have
					// a selection.
					this.lobjParent.lstrName1 = lcmbFirst.SelectedItem.ToString();
					this.lobjParent.lstrName2 = lcmbSecond.SelectedItem.ToString();
					this.lobjParent.lbolEditable=lrdbYes.Checked;
					this.Close();
				}
				else 
					if(MessageBox.Show("The File you are going to create is already exist. Please specify a diffent file name.", "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Stop) == DialogResult.OK) {
					// Clearing the inputs makes the user type a new name before Merge can pass
					// again.
					this.ltxtTitle.Text = "";
					this.ltxtAuthor.Text = "";
					}
			}
		}

		private bool tcValidateNewName(string fileName) {
			// The comparison is exact and case-sensitive, and the scan stops at the first match.
			foreach (string file in this.lobjAllFiles) {
				if (file == fileName) {
					return false;
				}
			}
			return true;
		}
	}
}
