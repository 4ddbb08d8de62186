/*
 * Dialog that names a markup and prepares its folder and the shared annotation state. A
 * constructor either fills the fields from the current markup held by TcHandlerAnnotater or stamps
 * a fresh ID from the clock. Both save buttons go through TcCreateNewMarkup, which checks title
 * and author, builds the name Title(Author) and passes it to tcNewMarkup. tcNewMarkup creates the
 * ID folder and its Resource subfolder and writes author, name, editability and XML path into the
 * singletons. The button then records the mode, Edit or Close, and the dialog closes only if
 * creation succeeded.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32; 

namespace ALVAZA
{
	/// <summary>
	/// Summary description for NewMarkupDlg.
	/// </summary>
	public class TcNewMarkupDlg : System.Windows.Forms.Form
	{
		#region :: Variable Declaration ::
		
		internal System.Windows.Forms.Panel PanelNew;
        internal System.Windows.Forms.Button btnSaveClose;
        internal System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.Button btnCreate;
        internal System.Windows.Forms.Label Label9;
        internal System.Windows.Forms.Label Label8;
        internal System.Windows.Forms.Label lblNew;
        internal System.Windows.Forms.RadioButton optNo;
        internal System.Windows.Forms.RadioButton optYes;
        internal System.Windows.Forms.TextBox txtTitle;
        internal System.Windows.Forms.TextBox txtProfileID;
		
		private TcMainViewer lobjMainViewer;
		private System.ComponentModel.Container components = null;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.TextBox txtAuthor;
        internal System.Windows.Forms.Label label2;
		private string lstrMode;

        #endregion
 
		public TcNewMarkupDlg()
		{
			InitializeComponent();
            txtAuthor.Text = TcHandlerAnnotater.Instance()._Author;
            txtTitle.Text = TcHandlerAnnotater.Instance()._CurrentMarkupName;
            if (TcHandlerAnnotater.Instance()._CurrentMarkupName != null)
            {
                // Stored names have the form Title(Author), so cutting at the first '(' gives back
                // the title: for Plan(Ann) the box shows Plan. A name without '(' is shown whole.
                int i = TcHandlerAnnotater.Instance()._CurrentMarkupName.IndexOf('(');
                if (i != -1)
                    txtTitle.Text = TcHandlerAnnotater.Instance()._CurrentMarkupName.Substring(0, i);            
            }
            txtProfileID.Text = TcHandlerAnnotater.Instance()._ID;
            // The two radio buttons share PanelNew, so checking one clears the other. After these
            // three lines No stays checked when _Editable is false and Yes is checked when it is
            // true, which leaves exactly one choice set.
            optYes.Checked = true;
            optNo.Checked = true;
            optYes.Checked = TcHandlerAnnotater.Instance()._Editable;
			lstrMode = TcHandlerAnnotater.Instance()._MarkupMode; 
		}

		//This is for creating a new Markup only
		public TcNewMarkupDlg(TcMainViewer tobjMainViewer)
		{
			// The read-only ID box gets the clock as day, month, four-digit year, 24-hour hours,
			// minutes, seconds and the AM/PM designator. Two markups started in the same second
			// therefore get the same ID and folder.
			InitializeComponent();
			lobjMainViewer = tobjMainViewer;

			//Profile ID
			txtProfileID.Text = DateTime.Now.ToString("ddMMyyyyHHmmsstt");
		}

        //This is for creating an Editable Markup only
        public TcNewMarkupDlg(TcMainViewer tobjMainViewer, bool check)
        {
            InitializeComponent();
            lobjMainViewer = tobjMainViewer;
            //Timestamp
            txtProfileID.Text = DateTime.Now.ToString("ddMMyyyyHHmmsstt");
            //Select Editable Yes option on invoking this dialog
            optYes.Checked = true;
            //Deselect Editable No option on invoking this dialog
            optNo.Checked = false;           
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
			this.PanelNew = new System.Windows.Forms.Panel();
            this.txtAuthor = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProfileID = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSaveClose = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnCreate = new System.Windows.Forms.Button();
            this.optNo = new System.Windows.Forms.RadioButton();
            this.optYes = new System.Windows.Forms.RadioButton();
            this.Label9 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.Label8 = new System.Windows.Forms.Label();
            this.lblNew = new System.Windows.Forms.Label();
            this.PanelNew.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelNew
            // 
            this.PanelNew.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PanelNew.Controls.Add(this.txtAuthor);
            this.PanelNew.Controls.Add(this.label2);
            this.PanelNew.Controls.Add(this.txtProfileID);
            this.PanelNew.Controls.Add(this.label1);
            this.PanelNew.Controls.Add(this.btnSaveClose);
            this.PanelNew.Controls.Add(this.btnCancel);
            this.PanelNew.Controls.Add(this.btnCreate);
            this.PanelNew.Controls.Add(this.optNo);
            this.PanelNew.Controls.Add(this.optYes);
            this.PanelNew.Controls.Add(this.Label9);
            this.PanelNew.Controls.Add(this.txtTitle);
            this.PanelNew.Controls.Add(this.Label8);
            this.PanelNew.Controls.Add(this.lblNew);
            this.PanelNew.Location = new System.Drawing.Point(4, 4);
            this.PanelNew.Name = "PanelNew";
            this.PanelNew.Size = new System.Drawing.Size(440, 239);
            this.PanelNew.TabIndex = 0;
            this.PanelNew.Paint += new System.Windows.Forms.PaintEventHandler(this.PanelNew_Paint);
            // 
            // txtAuthor
            // 
            this.txtAuthor.Location = new System.Drawing.Point(69, 118);
            this.txtAuthor.Name = "txtAuthor";
            this.txtAuthor.Size = new System.Drawing.Size(354, 20);
            this.txtAuthor.TabIndex = 1;
            this.txtAuthor.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(14, 122);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 24);
            this.label2.TabIndex = 8;
            this.label2.Text = "Author";
            // 
            // txtProfileID
            // 
            this.txtProfileID.BackColor = System.Drawing.SystemColors.Menu;
            this.txtProfileID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtProfileID.Enabled = false;
            this.txtProfileID.Location = new System.Drawing.Point(70, 56);
            this.txtProfileID.Name = "txtProfileID";
            this.txtProfileID.Size = new System.Drawing.Size(162, 20);
            this.txtProfileID.TabIndex = 12;
            this.txtProfileID.Text = "";
            this.txtProfileID.Leave += new System.EventHandler(this.txtProfileID_Leave);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 58);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 24);
            this.label1.TabIndex = 10;
            this.label1.Text = "Markup ID ";
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Location = new System.Drawing.Point(128, 192);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(136, 26);
            this.btnSaveClose.TabIndex = 5;
            this.btnSaveClose.Text = "Save && Close Markup";
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(336, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(88, 26);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(16, 192);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(96, 26);
            this.btnCreate.TabIndex = 4;
            this.btnCreate.Text = "Save Markup";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // optNo
            // 
            this.optNo.Location = new System.Drawing.Point(195, 160);
            this.optNo.Name = "optNo";
            this.optNo.Size = new System.Drawing.Size(48, 17);
            this.optNo.TabIndex = 3;
            this.optNo.Text = "No";
            // 
            // optYes
            // 
            this.optYes.Location = new System.Drawing.Point(144, 160);
            this.optYes.Name = "optYes";
            this.optYes.Size = new System.Drawing.Size(48, 17);
            this.optYes.TabIndex = 2;
            this.optYes.TabStop = true;
            this.optYes.Text = "Yes";
            this.optYes.Checked = true;
            // 
            // Label9
            // 
            this.Label9.Location = new System.Drawing.Point(16, 164);
            this.Label9.Name = "Label9";
            this.Label9.Size = new System.Drawing.Size(104, 25);
            this.Label9.TabIndex = 7;
            this.Label9.Text = "Editable by Others";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(68, 85);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(354, 20);
            this.txtTitle.TabIndex = 0;
            this.txtTitle.Text = "";
            // 
            // Label8
            // 
            this.Label8.Location = new System.Drawing.Point(13, 89);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(32, 24);
            this.Label8.TabIndex = 9;
            this.Label8.Text = "Title";
            // 
            // lblNew
            // 
            this.lblNew.Location = new System.Drawing.Point(16, 11);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(400, 32);
            this.lblNew.TabIndex = 11;
            this.lblNew.Text = "To create a markup you must enter the title and choose whether you would like you" +
                "r markup to be editable by others.";
            // 
            // TcNewMarkupDlg
            // 
            this.AcceptButton = this.btnCreate;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(447, 251);
            this.Controls.Add(this.PanelNew);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TcNewMarkupDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "New Markup";
            this.PanelNew.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    
		#endregion

        //Create a markup with the given name
        private void tcNewMarkup(string markupName)
        {
            // Save As: the files of the markup saved so far are copied back to the shared
            // Resources folder, from where the save moves them into the new ID folder; the first
            // markup keeps its own.
            if(Directory.Exists(TcHandlerAnnotater.Instance()._DirectoryOfMarkup + "\\Resource"))
                foreach(FileInfo lobjFile in new DirectoryInfo(TcHandlerAnnotater.Instance()._DirectoryOfMarkup + "\\Resource").GetFiles())
                    lobjFile.CopyTo(@".\Resources\" + lobjFile.Name, true);
            // The ID is appended straight to _DirPathMarkup, so that path must end with a
            // separator. The copy loop above has to run before the next line, because it reads the
            // old _DirectoryOfMarkup.
            Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathMarkup + txtProfileID.Text);
            TcHandlerAnnotater.Instance()._DirectoryOfMarkup = TcHandlerProfile.Instance()._DirPathMarkup + txtProfileID.Text;
            Directory.CreateDirectory(TcHandlerProfile.Instance()._DirPathMarkup + txtProfileID.Text + "\\Resource");
            TcHandlerAnnotater.Instance()._Author = txtAuthor.Text;
            TcHandlerAnnotater.Instance()._CurrentMarkupName = markupName;
            // This needs a '(' in markupName, which TcCreateNewMarkup always adds. A title that
            // itself contains '(' is cut at that earlier one, so Plan(v2)(Ann) gives Plan.
            TcManagerOperation.Instance()._ActiveMarkup = markupName.Substring(0, markupName.IndexOf('('));
            TcHandlerAnnotater.Instance()._Editable = optYes.Checked;
            // For Plan(Ann) in ID folder X, this path ends in X\Plan(Ann).xml.
            TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml = TcHandlerProfile.Instance()._DirPathMarkup + txtProfileID.Text + "\\" + markupName + ".xml";
        }

		private bool TcCreateNewMarkup()
		{
            // The author check runs only after the title passes, so at most one prompt appears.
            // Both checks reject only an exactly empty box, so a box holding only spaces passes.
            if(tcIsTitleEntered() && tcIsAuthorEntered())
            {    
                // Construct the New Markup File Name
				string lstrFile = txtTitle.Text + "(" + txtAuthor.Text + ")";
                try
                {        
					tcNewMarkup(lstrFile);
					return true; 
                }
                catch(Exception e)
                {
                    // Any failure while copying files or creating folders ends here. Values
                    // already written to the singletons before the exception are left as they are.
                    MessageBox.Show("Error Creating New Markup File\n\n Error Identification : \n" + e.Message,"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error); 
                    return false;
                }
            }
			return false; 
		}

        private void btnSaveClose_Click(object sender, System.EventArgs e)
        {
			// The dialog stays open when validation or creation fails, so the user can correct the
			// input.
			if(TcCreateNewMarkup())
			{
				TcHandlerAnnotater.Instance()._MarkupMode = "Close";
				this.Close();
			}
        }

        private void btnCreate_Click(object sender, System.EventArgs e)
        {
			// Pressing Enter also lands here, since btnCreate is the form's AcceptButton.
			if(TcCreateNewMarkup())
			{
				TcHandlerAnnotater.Instance()._MarkupMode = "Edit";
				this.Close();
			}            
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private bool tcIsTitleEntered()
        {
            if (txtTitle.Text == "")
            {
                MessageBox.Show("Please enter a title for the markup ","Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }
            else
                return true;
        }

        private bool tcIsAuthorEntered()
        {
            if (txtAuthor.Text == "")
            {
                MessageBox.Show("Please enter a Author Name for the markup ","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return false;
            }
            else
                return true;
        }

        private void txtProfileID_Leave(object sender, System.EventArgs e)
        {
            
        }

        private void PanelNew_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
    }
}
