/*
 * Shows one reviewed question as a white row, with the question text, the correct answer and the
 * chosen answer stacked in labels and a thin black bar under them. All the content comes from the
 * four-argument constructor, and the mode string sets only the colour of the chosen-answer label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Shows a question with its correct and selected answers.
	/// </summary>
	public class AnsItem : System.Windows.Forms.UserControl
	{
		#region "Declaration"

		private System.Windows.Forms.Label llblQuestion;
		private System.Windows.Forms.Label llblCorrect;
		public System.Windows.Forms.Label llblSelected;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		#endregion
		public AnsItem()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region "Public Methods"
		public AnsItem(string tstrMode,string tstrQuestion,string tstrCorrect,string tstrSelected)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			Color lobjColor=Color.Black;
			// The '@' character marks line breaks in the question, and each piece gets a trailing
			// newline, so "a@b" shows as "a\nb\n" with an empty last line.
			string[] larrQue=tstrQuestion.Split('@');
			this.llblQuestion.Text="";
			
			for(int i=0;i<larrQue.Length;i++)
					this.llblQuestion.Text+= larrQue[i]+"\n";

			this.llblCorrect.Text	=	tstrCorrect;

			// Only an exactly empty string counts as skipped and is swapped for the fixed text, so
			// a blank selection still shows something.
			if (tstrSelected=="")
				tstrSelected = "Skipped the question";
			this.llblSelected.Text	=	tstrSelected;

	
			// "correct" turns the chosen answer blue and "incorrect" turns it red; "skip" and any
			// other mode keep the black set at the start.
			switch (tstrMode)
			{
				case "correct":
					lobjColor=Color.Blue;
					break;
				case "incorrect":
					lobjColor=Color.Red;
					break;
				case "skip":
					lobjColor=Color.Black;
					break;
			}
			this.llblSelected.ForeColor		=	lobjColor;


		}

		#endregion

		#region Required Designer code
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.llblQuestion = new System.Windows.Forms.Label();
			this.llblCorrect = new System.Windows.Forms.Label();
			this.llblSelected = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// llblQuestion
			// 
			this.llblQuestion.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblQuestion.Name = "llblQuestion";
			this.llblQuestion.Size = new System.Drawing.Size(712, 70);
			this.llblQuestion.TabIndex = 0;
			this.llblQuestion.Text = "Question";
			// 
			// llblCorrect
			// 
			this.llblCorrect.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.llblCorrect.Location = new System.Drawing.Point(0, 70);
			this.llblCorrect.Name = "llblCorrect";
			this.llblCorrect.Size = new System.Drawing.Size(712, 24);
			this.llblCorrect.TabIndex = 1;
			// 
			// llblSelected
			// 
			this.llblSelected.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.llblSelected.Location = new System.Drawing.Point(0, 94);
			this.llblSelected.Name = "llblSelected";
			this.llblSelected.Size = new System.Drawing.Size(712, 23);
			this.llblSelected.TabIndex = 2;
			// 
			// label1
			// 
			this.label1.BackColor = Color.Black;
			this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.label1.Location = new System.Drawing.Point(0, 117);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(712, 3);
			this.label1.TabIndex = 3;
			this.label1.Text = "label1";
			// 
			// AnsItem
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.llblQuestion,
																		  this.llblCorrect,
																		  this.llblSelected,
					this.label1});
			this.Name = "AnsItem";
			this.Size = new System.Drawing.Size(712, 120);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
