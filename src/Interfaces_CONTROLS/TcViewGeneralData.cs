/*
 * Displays a block of text under a bold orchid "General" heading, in a read-only rich text box
 * that fills the space below it; tcUpdateData replaces the whole text on each call.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA.Interfaces_CONTROLS
{
	/// <summary>
	/// Summary description for TcViewGeneralData.
	/// </summary>
	public class TcViewGeneralData : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RichTextBox lrtfProfileSum;
		private System.Windows.Forms.Label llblGeneral;

		public TcViewGeneralData()
		{
			// This call is required by the Windows.Forms Designer.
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

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lrtfProfileSum = new System.Windows.Forms.RichTextBox();
			this.llblGeneral = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lrtfProfileSum
			// 
			this.lrtfProfileSum.BackColor = System.Drawing.SystemColors.Info;
			this.lrtfProfileSum.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lrtfProfileSum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lrtfProfileSum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lrtfProfileSum.ForeColor = System.Drawing.Color.Black;
			this.lrtfProfileSum.Location = new System.Drawing.Point(0, 32);
			this.lrtfProfileSum.Name = "lrtfProfileSum";
			this.lrtfProfileSum.ReadOnly = true;
			this.lrtfProfileSum.Size = new System.Drawing.Size(520, 118);
			this.lrtfProfileSum.TabIndex = 4;
			this.lrtfProfileSum.Text = "";		
			// 
			// llblGeneral
			// 
			this.llblGeneral.BackColor = System.Drawing.Color.Orchid;
			this.llblGeneral.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblGeneral.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.llblGeneral.Name = "llblGeneral";
			this.llblGeneral.Size = new System.Drawing.Size(520, 32);
			this.llblGeneral.TabIndex = 5;
			this.llblGeneral.Text = "General";
			this.llblGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TcViewGeneralData
			// 
			this.Controls.Add(this.lrtfProfileSum);
			this.Controls.Add(this.llblGeneral);
			this.Name = "TcViewGeneralData";
			this.Size = new System.Drawing.Size(520, 150);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Assigning Text discards earlier content, and newline characters in the string start new
		/// lines; ReadOnly only blocks user edits, so this is how the content changes.
		/// </summary>
		public void tcUpdateData(string tstrData)
		{
			lrtfProfileSum.Text = tstrData;
		}
	}
}
