/*
 * Displays an annotation's title and description in a read-only, fixed tool window centred on its
 * parent. The constructor keeps both strings, builds the controls, then fills them; the Close
 * button, which is also the accept button, dismisses it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace ALVAZA
{
	/// <summary>
	/// Read-only dialog showing an annotation's title and description.
	/// </summary>
	public class TcNewAnnotDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label llblDesc;
		private System.Windows.Forms.TextBox ltxtTitle;
		private System.Windows.Forms.Label llblTitle;
		private System.Windows.Forms.Button lbtnOk;
		private string lstrTitle;
		private System.Windows.Forms.RichTextBox lrtfDesc;
		private string lstrDesc;

		public TcNewAnnotDlg(string Title, string Desc)
		{
			this.lstrTitle=Title;
			this.lstrDesc=Desc;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent because the text boxes exist only once it has created
			// them.
			this.lrtfDesc.Text=this.lstrDesc;
			this.ltxtTitle.Text=this.lstrTitle;
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.llblDesc = new System.Windows.Forms.Label();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.llblTitle = new System.Windows.Forms.Label();
			this.lbtnOk = new System.Windows.Forms.Button();
			this.lrtfDesc = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// llblDesc
			// 
			this.llblDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblDesc.Location = new System.Drawing.Point(10, 56);
			this.llblDesc.Name = "llblDesc";
			this.llblDesc.Size = new System.Drawing.Size(64, 23);
			this.llblDesc.TabIndex = 3;
			this.llblDesc.Text = "Description";
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.BackColor = System.Drawing.Color.White;
			this.ltxtTitle.Location = new System.Drawing.Point(80, 16);
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.ReadOnly = true;
			this.ltxtTitle.Size = new System.Drawing.Size(272, 20);
			this.ltxtTitle.TabIndex = 0;
			this.ltxtTitle.TabStop = false;
			this.ltxtTitle.Text = "";
			// 
			// llblTitle
			// 
			this.llblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblTitle.Location = new System.Drawing.Point(10, 16);
			this.llblTitle.Name = "llblTitle";
			this.llblTitle.Size = new System.Drawing.Size(48, 20);
			this.llblTitle.TabIndex = 4;
			this.llblTitle.Text = "Title";
			// 
			// lbtnOk
			// 
			this.lbtnOk.Location = new System.Drawing.Point(288, 176);
			this.lbtnOk.Name = "lbtnOk";
			this.lbtnOk.Size = new System.Drawing.Size(65, 22);
			this.lbtnOk.TabIndex = 2;
			this.lbtnOk.Text = "&Close";
			this.lbtnOk.Click += new System.EventHandler(this.lbtnOk_Click);
			// 
			// lrtfDesc
			// 
			this.lrtfDesc.Location = new System.Drawing.Point(80, 56);
			this.lrtfDesc.Name = "lrtfDesc";
			this.lrtfDesc.ReadOnly = true;
			this.lrtfDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			this.lrtfDesc.Size = new System.Drawing.Size(272, 104);
			this.lrtfDesc.TabIndex = 1;
			this.lrtfDesc.Text = "";
			// 
			// TcNewAnnotDlg
			// 
			this.AcceptButton = this.lbtnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(370, 213);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lrtfDesc,
																		  this.lbtnOk,
																		  this.llblDesc,
																		  this.ltxtTitle,
																		  this.llblTitle});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "TcNewAnnotDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "  View Annotation";
			this.ResumeLayout(false);

		}

		private void lbtnOk_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
