/*
 * Collects a find string and the Match Case and Match Whole Word choices, then hands the search to
 * a TcReviewSheet instead of searching itself. Each Find Next copies both checkbox states into the
 * sheet's lbolMatchCase and lbolMatchWord fields before calling its tcFind with the typed text.
 * Start Again asks the sheet to reset through tcInitFind.
 */
using System;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcFindTextDlg.
	/// </summary>
	public class TcFindTextDlg : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox ltxtFindText;
        private System.Windows.Forms.Button lbtnFind;
        private System.Windows.Forms.Button lbtnCancel;
        private System.Windows.Forms.CheckBox lcheckCase;
        private System.Windows.Forms.Button lbtnStartAgain;
        private System.Windows.Forms.CheckBox lcheckWord;
        /// <summary>
        /// Review sheet that runs every search; only the two-argument constructor sets it, so Find
        /// Next and Start Again rely on that constructor.
        /// </summary>
        private TcReviewSheet lobjRS;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Default Constructor for Find Text Dialog
        /// </summary>
        public TcFindTextDlg()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Overloaded Constructor for Find Text Dialog
        /// </summary>
        public TcFindTextDlg(TcReviewSheet tobjRS, string tstrText)
        {
            InitializeComponent();
            lobjRS = tobjRS;
            // Set after InitializeComponent has wired TextChanged, so a non-empty tstrText raises
            // that event and enables Find Next at once; an empty one leaves it disabled.
            ltxtFindText.Text = tstrText;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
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
            this.label1 = new System.Windows.Forms.Label();
            this.ltxtFindText = new System.Windows.Forms.TextBox();
            this.lbtnFind = new System.Windows.Forms.Button();
            this.lbtnCancel = new System.Windows.Forms.Button();
            this.lcheckCase = new System.Windows.Forms.CheckBox();
            this.lbtnStartAgain = new System.Windows.Forms.Button();
            this.lcheckWord = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(13, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Find What:";
            // 
            // ltxtFindText
            // 
            this.ltxtFindText.Location = new System.Drawing.Point(72, 14);
            this.ltxtFindText.Name = "ltxtFindText";
            this.ltxtFindText.Size = new System.Drawing.Size(192, 20);
            this.ltxtFindText.TabIndex = 0;
            this.ltxtFindText.Text = "";
            this.ltxtFindText.TextChanged += new System.EventHandler(this.ltxtFindText_TextChanged);
            // 
            // lbtnFind
            // 
            this.lbtnFind.Enabled = false;
            this.lbtnFind.Location = new System.Drawing.Point(276, 13);
            this.lbtnFind.Name = "lbtnFind";
            this.lbtnFind.Size = new System.Drawing.Size(72, 22);
            this.lbtnFind.TabIndex = 3;
            this.lbtnFind.Text = "Find Next";
            this.lbtnFind.Click += new System.EventHandler(this.lbtnFind_Click);
            // 
            // lbtnCancel
            // 
            this.lbtnCancel.Location = new System.Drawing.Point(276, 70);
            this.lbtnCancel.Name = "lbtnCancel";
            this.lbtnCancel.Size = new System.Drawing.Size(72, 22);
            this.lbtnCancel.TabIndex = 5;
            this.lbtnCancel.Text = "Cancel";
            this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
            // 
            // lcheckCase
            // 
            this.lcheckCase.Location = new System.Drawing.Point(72, 48);
            this.lcheckCase.Name = "lcheckCase";
            this.lcheckCase.Size = new System.Drawing.Size(104, 17);
            this.lcheckCase.TabIndex = 1;
            this.lcheckCase.Text = "Match Case";
            // 
            // lbtnStartAgain
            // 
            this.lbtnStartAgain.Location = new System.Drawing.Point(276, 42);
            this.lbtnStartAgain.Name = "lbtnStartAgain";
            this.lbtnStartAgain.Size = new System.Drawing.Size(72, 22);
            this.lbtnStartAgain.TabIndex = 4;
            this.lbtnStartAgain.Text = "Start Again";
            this.lbtnStartAgain.Click += new System.EventHandler(this.lbtnStartAgain_Click);
            // 
            // lcheckWord
            // 
            this.lcheckWord.Location = new System.Drawing.Point(72, 72);
            this.lcheckWord.Name = "lcheckWord";
            this.lcheckWord.Size = new System.Drawing.Size(136, 17);
            this.lcheckWord.TabIndex = 2;
            this.lcheckWord.Text = "Match Whole Word";
            // 
            // TcFindTextDlg
            // 
            this.AcceptButton = this.lbtnFind;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(362, 110);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lcheckWord,
                                                                          this.lbtnStartAgain,
                                                                          this.lcheckCase,
                                                                          this.lbtnCancel,
                                                                          this.lbtnFind,
                                                                          this.ltxtFindText,
                                                                          this.label1});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "TcFindTextDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Find";
            this.TopMost = true;
            this.ResumeLayout(false);

        }
		#endregion

        #region Event handling methods
        /// <summary>
        /// Event handeling for Cancel button
        /// Desc:   close Find text dialog when cancel event occures
        /// </summary>
        private void lbtnCancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event handeling for Find button
        /// Desc:   calls Find method of Review Sheet class with the arguments which are set as per requirements
        /// </summary>
        private void lbtnFind_Click(object sender, System.EventArgs e)
        {
            // The flags are copied on each click, not when the boxes change, so a box toggled
            // between clicks takes effect on the next Find Next.
            if (lcheckCase.Checked)
                lobjRS.lbolMatchCase = true;
            else
                lobjRS.lbolMatchCase = false;

            if(lcheckWord.Checked)
                lobjRS.lbolMatchWord = true;
            else
                lobjRS.lbolMatchWord = false;

            // The text goes as typed, untrimmed, so leading or trailing spaces are part of the
            // search.
            lobjRS.tcFind(ltxtFindText.Text);
        }

        /// <summary>
        /// Event handeling for FIND TEXT textbox
        /// Desc:   This event enables Find button if text contained in textbox is other then blank
        /// </summary>
        private void ltxtFindText_TextChanged(object sender, System.EventArgs e)
        {
            // Only length is checked, so a single space, for example, still enables Find Next.
            if (ltxtFindText.Text.Length > 0)
                lbtnFind.Enabled = true;
            else
                lbtnFind.Enabled = false;
        }

        /// <summary>
        /// Event handeling for Start Again Button
        /// Desc:   calls method which initializes variables needed for find counting and sets it to default
        /// </summary>
        private void lbtnStartAgain_Click(object sender, System.EventArgs e)
        {
            lobjRS.tcInitFind();
        }
		#endregion //->	#region Event handling methods
    }
}
