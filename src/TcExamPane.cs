/*
 * Runs a multiple-choice quiz inside a user control. The constructor reads questions from
 * ExamQs.txt in the current directory, seven lines per question, shuffles them and shows the
 * first. Confirm, or Skip followed by Next, goes through tcNext, which stores the chosen radio
 * button in the current Question, counts correct answers and advances the 1-based
 * sintCurrentQuestion. After the last question, DisplayAnswers swaps the question view for a
 * stacked answer sheet. A side tree lists each question's related entries, and selecting one
 * passes a page number to TcManagerNavigation.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


namespace ALVAZA
{
	public class TcExamPane : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Holds boxed Question structs in shuffled order, followed by one trailing string entry
		/// that the shuffle uses as a swap slot.
		/// </summary>
		private System.Collections.ArrayList slstQuestions;
		/// <summary>
		/// This number is 1-based, so the current question sits at index sintCurrentQuestion-1.
		/// </summary>
		private int sintCurrentQuestion;
		/// <summary>
		/// This is incremented only in tcNext, when the selected answer equals lintCorrect.
		/// </summary>
		private int sintTotCorrect;
		/// <summary>
		/// This is the number of questions parsed from the file. It excludes the trailing swap
		/// entry.
		/// </summary>
		private int sintTotQuestions;

		/// <summary>
		/// lintSelected is 0 for a skipped question and 1 to 4 for the radio button chosen.
		/// lintCorrect is read as 1 to 4 too, because it indexes lstrAnswers at lintCorrect-1.
		/// </summary>
		private struct Question
		{
			public string lstrQuestion;
			public string[] lstrAnswers;
			public int lintCorrect;
			public int lintSelected;
			public bool lbolResult;
			public string lstrRelated;

			public Question(string tstrQuestion, string tstrAnswers1, string tstrAnswers2, string tstrAnswers3, string tstrAnswers4,
				int tintCorrect, string tstrRelated)
			{
				lstrQuestion = tstrQuestion;
				lstrAnswers = new string[4];
				lstrAnswers[0] = tstrAnswers1;
				lstrAnswers[1] = tstrAnswers2;
				lstrAnswers[2] = tstrAnswers3;
				lstrAnswers[3] = tstrAnswers4;
				lintCorrect = tintCorrect;
				lstrRelated = tstrRelated;
				lintSelected = 0;
				lbolResult = false;
			}
		}
		

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button lbtnNext;
		private System.Windows.Forms.Button lbtnSummary;
		private System.Windows.Forms.Label llblQuestion;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton4;
		private System.Windows.Forms.Label llblCurQnum;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label llblTotQnum;
		private System.Windows.Forms.Button lbtnSkip;
		private System.Windows.Forms.Button lbtnConfirm;
		private System.Windows.Forms.Panel lpnlAnsSheet;
		private System.Windows.Forms.Panel lpnlMainControl;
		private System.Windows.Forms.Panel lpnlQuestionData;
		private System.Windows.Forms.Panel lpnlTopFill;
		private System.Windows.Forms.Panel lpnlHelpData;
		private System.Windows.Forms.TreeView ltrvHelpLink;
		private System.Windows.Forms.Button lbtnHelp;
		private System.Windows.Forms.Panel lpnlTopBar;
		private System.Windows.Forms.Button lbtnClose;
		private System.Windows.Forms.Label label1;
		TcMainWindow lobjMain;

		/// <summary>
		/// This only builds the controls. No questions are loaded and nothing is displayed.
		/// </summary>
		public TcExamPane()
		{
			InitializeComponent();
		}

		public TcExamPane(TcMainWindow tobjMain, string tstrFilePath)
		{
			InitializeComponent();
			lobjMain = tobjMain;
			slstQuestions = new ArrayList();
			int i = 0;
			System.IO.StreamReader s;
			// If the file is missing, the constructor returns before any question is loaded or
			// shown.
			if(System.IO.File.Exists(System.Environment.CurrentDirectory + "\\ExamQs.txt"))
				s = System.IO.File.OpenText(System.Environment.CurrentDirectory + "\\ExamQs.txt");
			else
			{
				System.Windows.Forms.MessageBox.Show("Question file not found");
				return;
			}

			try
			{
				// Each record is the question text, four answer lines, the correct answer number
				// and a comma-separated related line. Reading stops when no question line follows
				// a record.
				string tstrQuestion = s.ReadLine();
				while (tstrQuestion != null) 
					{
						string tstrAnswers1 = s.ReadLine();
						string tstrAnswers2 = s.ReadLine();
						string tstrAnswers3 = s.ReadLine();
						string tstrAnswers4 = s.ReadLine();
						// Convert.ToInt32 turns a null line from a truncated file into 0.
						// Non-numeric text throws, and the catch below shows the message and
						// returns.
						int tintCorrect = System.Convert.ToInt32(s.ReadLine());
						string tstrRelated = s.ReadLine();
						Question temp = new Question(tstrQuestion, tstrAnswers1, tstrAnswers2, tstrAnswers3, tstrAnswers4, tintCorrect, tstrRelated);
						slstQuestions.Add(temp);
						i++;
						tstrQuestion = s.ReadLine();
	
					}
				this.llblTotQnum.Text = i.ToString();
				sintTotQuestions = i;
			}
			catch(System.Exception x)
			{
				System.Windows.Forms.MessageBox.Show("Error Identification : \n" + x.Message, "Adaptive Viewer", System.Windows.Forms.MessageBoxButtons.OK,
					System.Windows.Forms.MessageBoxIcon.Information);

				return;
			}

			// This appends one extra entry after the questions. With 20 questions it sits at index
			// 20, and the swap loop below uses that slot as scratch space. It is never shown,
			// because the quiz ends after the last question.
			slstQuestions.Add("temp");
			
			int tintRand;

			System.Random tobjRand = new System.Random();

			// Random.Next(0,n) returns 0 to n-1, so this swap and the loop below pick among all
			// the questions.
			tintRand = tobjRand.Next(0,sintTotQuestions);

			object temp2 = slstQuestions[tintRand];
			slstQuestions[tintRand] = slstQuestions[0];
			slstQuestions[0] = temp2;

			// The pass count is fixed at 15 whatever the question count. A pass where j equals k
			// leaves the order unchanged.
			for(i = 0; i<15; i++)
			{
				int j = tobjRand.Next(0,sintTotQuestions);
				int k = tobjRand.Next(0,sintTotQuestions);

				// This three-step swap goes through the extra slot after the questions, not a
				// local variable.
				slstQuestions[sintTotQuestions] = slstQuestions[j];
				slstQuestions[j] = slstQuestions[k];
				slstQuestions[k] = slstQuestions[sintTotQuestions];
			}

			// This must be set before DisplayQuestion, which reads index sintCurrentQuestion-1.
			sintCurrentQuestion = 1;

			this.DisplayQuestion();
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
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ALVAZA.TcExamPane));
			this.lpnlMainControl = new System.Windows.Forms.Panel();
			this.lbtnHelp = new System.Windows.Forms.Button();
			this.llblTotQnum = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.llblCurQnum = new System.Windows.Forms.Label();
			this.lbtnSummary = new System.Windows.Forms.Button();
			this.lbtnSkip = new System.Windows.Forms.Button();
			this.lbtnNext = new System.Windows.Forms.Button();
			this.lbtnConfirm = new System.Windows.Forms.Button();
			this.llblQuestion = new System.Windows.Forms.Label();
			this.lpnlQuestionData = new System.Windows.Forms.Panel();
			this.radioButton4 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.lpnlAnsSheet = new System.Windows.Forms.Panel();
			this.lpnlTopFill = new System.Windows.Forms.Panel();
			this.lpnlHelpData = new System.Windows.Forms.Panel();
			this.ltrvHelpLink = new System.Windows.Forms.TreeView();
			this.lpnlTopBar = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.lbtnClose = new System.Windows.Forms.Button();
			this.lpnlMainControl.SuspendLayout();
			this.lpnlQuestionData.SuspendLayout();
			this.lpnlTopFill.SuspendLayout();
			this.lpnlHelpData.SuspendLayout();
			this.lpnlTopBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// lpnlMainControl
			// 
			this.lpnlMainControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.lbtnHelp,
																						  this.llblTotQnum,
																						  this.label2,
																						  this.llblCurQnum,
																						  this.lbtnSummary,
																						  this.lbtnSkip,
																						  this.lbtnNext,
																						  this.lbtnConfirm});
			this.lpnlMainControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlMainControl.Location = new System.Drawing.Point(0, 184);
			this.lpnlMainControl.Name = "lpnlMainControl";
			this.lpnlMainControl.Size = new System.Drawing.Size(720, 32);
			this.lpnlMainControl.TabIndex = 0;
			// 
			// lbtnHelp
			// 
			this.lbtnHelp.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbtnHelp.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnHelp.Image")));
			this.lbtnHelp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnHelp.Location = new System.Drawing.Point(8, 5);
			this.lbtnHelp.Name = "lbtnHelp";
			this.lbtnHelp.TabIndex = 7;
			this.lbtnHelp.Text = "Help";
			this.lbtnHelp.Click += new System.EventHandler(this.lbtnHelp_Click);
			// 
			// llblTotQnum
			// 
			this.llblTotQnum.Location = new System.Drawing.Point(296, 8);
			this.llblTotQnum.Name = "llblTotQnum";
			this.llblTotQnum.Size = new System.Drawing.Size(48, 23);
			this.llblTotQnum.TabIndex = 6;
			this.llblTotQnum.Text = "00";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(280, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(16, 23);
			this.label2.TabIndex = 5;
			this.label2.Text = "of";
			// 
			// llblCurQnum
			// 
			this.llblCurQnum.Location = new System.Drawing.Point(248, 8);
			this.llblCurQnum.Name = "llblCurQnum";
			this.llblCurQnum.Size = new System.Drawing.Size(32, 23);
			this.llblCurQnum.TabIndex = 4;
			this.llblCurQnum.Text = "00";
			// 
			// lbtnSummary
			// 
			this.lbtnSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnSummary.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbtnSummary.Enabled = false;
			this.lbtnSummary.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnSummary.Image")));
			this.lbtnSummary.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnSummary.Location = new System.Drawing.Point(392, 5);
			this.lbtnSummary.Name = "lbtnSummary";
			this.lbtnSummary.Size = new System.Drawing.Size(80, 23);
			this.lbtnSummary.TabIndex = 1;
			this.lbtnSummary.Text = "Summary";
			this.lbtnSummary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbtnSummary.Click += new System.EventHandler(this.lbtnSummary_Click);
			// 
			// lbtnSkip
			// 
			this.lbtnSkip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnSkip.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbtnSkip.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnSkip.Image")));
			this.lbtnSkip.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnSkip.Location = new System.Drawing.Point(478, 5);
			this.lbtnSkip.Name = "lbtnSkip";
			this.lbtnSkip.TabIndex = 0;
			this.lbtnSkip.Text = "Skip";
			this.lbtnSkip.Click += new System.EventHandler(this.lbtnSkip_Click);
			// 
			// lbtnNext
			// 
			this.lbtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnNext.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbtnNext.Enabled = false;
			this.lbtnNext.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNext.Image")));
			this.lbtnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnNext.Location = new System.Drawing.Point(638, 5);
			this.lbtnNext.Name = "lbtnNext";
			this.lbtnNext.TabIndex = 0;
			this.lbtnNext.Text = "Next";
			this.lbtnNext.Click += new System.EventHandler(this.lbtnNext_Click);
			// 
			// lbtnConfirm
			// 
			this.lbtnConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnConfirm.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbtnConfirm.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lbtnConfirm.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnConfirm.Image")));
			this.lbtnConfirm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbtnConfirm.Location = new System.Drawing.Point(558, 5);
			this.lbtnConfirm.Name = "lbtnConfirm";
			this.lbtnConfirm.TabIndex = 1;
			this.lbtnConfirm.Text = "Confirm";
			this.lbtnConfirm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lbtnConfirm.Click += new System.EventHandler(this.lbtnConfirm_Click);
			// 
			// llblQuestion
			// 
			this.llblQuestion.BackColor = System.Drawing.SystemColors.Control;
			this.llblQuestion.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblQuestion.Name = "llblQuestion";
			this.llblQuestion.Size = new System.Drawing.Size(572, 56);
			this.llblQuestion.TabIndex = 1;
			this.llblQuestion.Text = "Question";
			// 
			// lpnlQuestionData
			// 
			this.lpnlQuestionData.BackColor = System.Drawing.Color.White;
			this.lpnlQuestionData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlQuestionData.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.radioButton4,
																						   this.radioButton3,
																						   this.radioButton2,
																						   this.radioButton1,
																						   this.llblQuestion});
			this.lpnlQuestionData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlQuestionData.Location = new System.Drawing.Point(144, 16);
			this.lpnlQuestionData.Name = "lpnlQuestionData";
			this.lpnlQuestionData.Size = new System.Drawing.Size(576, 168);
			this.lpnlQuestionData.TabIndex = 6;
			this.lpnlQuestionData.Paint += new System.Windows.Forms.PaintEventHandler(this.lpnlQuestionData_Paint);
			// 
			// radioButton4
			// 
			this.radioButton4.BackColor = System.Drawing.Color.White;
			this.radioButton4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton4.Location = new System.Drawing.Point(48, 128);
			this.radioButton4.Name = "radioButton4";
			this.radioButton4.Size = new System.Drawing.Size(664, 24);
			this.radioButton4.TabIndex = 9;
			this.radioButton4.Text = "radioButton4";
			this.radioButton4.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// radioButton3
			// 
			this.radioButton3.BackColor = System.Drawing.Color.White;
			this.radioButton3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton3.Location = new System.Drawing.Point(48, 104);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(664, 24);
			this.radioButton3.TabIndex = 8;
			this.radioButton3.Text = "radioButton3";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// radioButton2
			// 
			this.radioButton2.BackColor = System.Drawing.Color.White;
			this.radioButton2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton2.Location = new System.Drawing.Point(48, 80);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(664, 24);
			this.radioButton2.TabIndex = 7;
			this.radioButton2.Text = "radioButton2";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// radioButton1
			// 
			this.radioButton1.BackColor = System.Drawing.Color.White;
			this.radioButton1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.radioButton1.Location = new System.Drawing.Point(48, 56);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(664, 24);
			this.radioButton1.TabIndex = 6;
			this.radioButton1.Text = "radioButton1";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// lpnlAnsSheet
			// 
			this.lpnlAnsSheet.AutoScroll = true;
			this.lpnlAnsSheet.BackColor = System.Drawing.Color.White;
			this.lpnlAnsSheet.Location = new System.Drawing.Point(120, 56);
			this.lpnlAnsSheet.Name = "lpnlAnsSheet";
			this.lpnlAnsSheet.Size = new System.Drawing.Size(16, 24);
			this.lpnlAnsSheet.TabIndex = 11;
			// 
			// lpnlTopFill
			// 
			this.lpnlTopFill.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.lpnlQuestionData,
																					  this.lpnlHelpData,
																					  this.lpnlAnsSheet,
																					  this.lpnlTopBar});
			this.lpnlTopFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlTopFill.Name = "lpnlTopFill";
			this.lpnlTopFill.Size = new System.Drawing.Size(720, 184);
			this.lpnlTopFill.TabIndex = 12;
			// 
			// lpnlHelpData
			// 
			this.lpnlHelpData.BackColor = System.Drawing.SystemColors.Desktop;
			this.lpnlHelpData.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lpnlHelpData.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.ltrvHelpLink});
			this.lpnlHelpData.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpnlHelpData.Location = new System.Drawing.Point(0, 16);
			this.lpnlHelpData.Name = "lpnlHelpData";
			this.lpnlHelpData.Size = new System.Drawing.Size(144, 168);
			this.lpnlHelpData.TabIndex = 13;
			this.lpnlHelpData.Visible = false;
			// 
			// ltrvHelpLink
			// 
			this.ltrvHelpLink.BackColor = System.Drawing.SystemColors.HotTrack;
			this.ltrvHelpLink.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ltrvHelpLink.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ltrvHelpLink.ForeColor = System.Drawing.SystemColors.Info;
			this.ltrvHelpLink.HotTracking = true;
			this.ltrvHelpLink.ImageIndex = -1;
			this.ltrvHelpLink.Name = "ltrvHelpLink";
			this.ltrvHelpLink.SelectedImageIndex = -1;
			this.ltrvHelpLink.ShowLines = false;
			this.ltrvHelpLink.ShowPlusMinus = false;
			this.ltrvHelpLink.ShowRootLines = false;
			this.ltrvHelpLink.Size = new System.Drawing.Size(140, 164);
			this.ltrvHelpLink.TabIndex = 0;
			this.ltrvHelpLink.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ltrvHelpLink_AfterSelect);
			// 
			// lpnlTopBar
			// 
			this.lpnlTopBar.BackColor = System.Drawing.SystemColors.Desktop;
			this.lpnlTopBar.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.label1,
																					 this.lbtnClose});
			this.lpnlTopBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlTopBar.Name = "lpnlTopBar";
			this.lpnlTopBar.Size = new System.Drawing.Size(720, 16);
			this.lpnlTopBar.TabIndex = 14;
			this.lpnlTopBar.Visible = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(0, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(392, 16);
			this.label1.TabIndex = 1;
			this.label1.Text = "QUIZ: Unit 1 - Linear Systems - Doe/Roe";
			// 
			// lbtnClose
			// 
			this.lbtnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.lbtnClose.BackColor = System.Drawing.SystemColors.Control;
			this.lbtnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbtnClose.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lbtnClose.Location = new System.Drawing.Point(702, 0);
			this.lbtnClose.Name = "lbtnClose";
			this.lbtnClose.Size = new System.Drawing.Size(16, 16);
			this.lbtnClose.TabIndex = 0;
			this.lbtnClose.Text = "X";
			this.lbtnClose.Click += new System.EventHandler(this.lbtnClose_Click);
			// 
			// TcExamPane
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lpnlTopFill,
																		  this.lpnlMainControl});
			this.Name = "TcExamPane";
			this.Size = new System.Drawing.Size(720, 216);
			this.lpnlMainControl.ResumeLayout(false);
			this.lpnlQuestionData.ResumeLayout(false);
			this.lpnlTopFill.ResumeLayout(false);
			this.lpnlHelpData.ResumeLayout(false);
			this.lpnlTopBar.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Event-Handler Methods

		private void lbtnSummary_Click(object sender, System.EventArgs e)
		{
			// The second figure is the current 1-based position, not a count of answered
			// questions.
			System.Windows.Forms.MessageBox.Show("Correct : " + this.sintTotCorrect.ToString() + "\nQuestions faced : " + 
				this.sintCurrentQuestion.ToString());
		}

		private void lbtnSkip_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Are you sure you need to skip this question?",
				"Skip", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning);
			if(result == DialogResult.Yes)
			{
				// Answering is locked and only Next stays active. Next then runs tcNext with no
				// button checked, so the question is recorded with lintSelected 0 and shown as
				// "skip".
				this.lbtnSkip.Enabled = false;
				this.lbtnConfirm.Enabled = false;
				this.lbtnNext.Enabled = true;
				this.lbtnSummary.Enabled = true;
				this.radioButton1.Enabled = false;
				this.radioButton2.Enabled = false;
				this.radioButton3.Enabled = false;
				this.radioButton4.Enabled = false;
				this.radioButton1.Checked = false;
				this.radioButton2.Checked = false;
				this.radioButton3.Checked = false;
				this.radioButton4.Checked = false;
			}

		}

		private void lbtnConfirm_Click(object sender, System.EventArgs e)
		{
			// A selection is required before the Yes/No prompt. Confirming calls tcNext directly,
			// without going through Next.
			if((!this.radioButton1.Checked) && (!this.radioButton2.Checked) && (!this.radioButton3.Checked) && (!this.radioButton4.Checked))
				System.Windows.Forms.MessageBox.Show("Please select an answer before confirm","Confirm",
					System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);

			else
			{
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Are you  sure?",
					"Confirm", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Information);
				if(result == DialogResult.Yes)
				{
					this.lbtnSummary.Enabled = true;
					this.tcNext();
				}

			}
		}

		private void tcNext()
		{
			// The answer stays 0 when nothing is checked, which happens after Skip. Each checked
			// button is cleared so the next question starts unselected.
			int tintAnswer = 0;
			if(this.radioButton1.Checked)
			{
				tintAnswer = 1;
				this.radioButton1.Checked = false;
			}
			else if(this.radioButton2.Checked)
			{
				tintAnswer = 2;
				this.radioButton2.Checked = false;
			}
			else if(this.radioButton3.Checked)
			{
				tintAnswer = 3;
				this.radioButton3.Checked = false;
			}
			else if(this.radioButton4.Checked)
			{
				tintAnswer = 4;
				this.radioButton4.Checked = false;
			}

			// Unboxing from the ArrayList yields a copy of the struct, so the modified copy must
			// be written back at the same index or the answer is lost.
			Question tstrTemp = (Question)slstQuestions[this.sintCurrentQuestion-1];
			tstrTemp.lintSelected = tintAnswer;
			if(tstrTemp.lintCorrect == tintAnswer)
			{
				tstrTemp.lbolResult = true;
				this.sintTotCorrect++;
			}
			slstQuestions[this.sintCurrentQuestion-1] = tstrTemp;

			// With 20 questions, handling question 19 moves to 20 and relabels Next as "Finish".
			// Handling question 20 moves to 21, and the answer sheet is shown instead of another
			// question.
			this.sintCurrentQuestion++;
			
			// The total is the count read from the file, here and in DisplayAnswers. Passing it
			// means the last question has just been handled.
			if(this.sintCurrentQuestion == sintTotQuestions)
				this.lbtnNext.Text = "Finish";

			if(this.sintCurrentQuestion == sintTotQuestions + 1)
				this.DisplayAnswers();
			
			else
			{

				this.DisplayQuestion();
				// DisplayQuestion re-enables the radio buttons, and these lines restore the
				// buttons that Skip disabled.
				this.lbtnSkip.Enabled = true;
				this.lbtnConfirm.Enabled = true;
			}
			
		}

		private void lbtnNext_Click(object sender, System.EventArgs e)
		{
			
			this.tcNext();
		}

		#endregion

		#region Helper Methods

		private void DisplayAnswers()
		{
			// The control panel and question panels are hidden so the answer sheet, docked to
			// fill, takes the whole area.
			this.lpnlMainControl.Visible = false;
			this.lpnlQuestionData.Visible = false;
			this.lpnlHelpData.Visible = false;
			this.lpnlAnsSheet.Dock = DockStyle.Fill;
			// This first row carries the totals, and its selected-answer label is hidden.
			AnsItem a = new AnsItem("correct", "Total Number of Questions: " + sintTotQuestions + " \n Correct Answers: "+
				this.sintTotCorrect.ToString(), "", "");
			this.lpnlAnsSheet.Controls.Add(a);
			// BringToFront with Dock Top docks each new row beneath the rows already added, so the
			// totals come first and then the questions in quiz order.
			a.BringToFront();
			a.llblSelected.Visible = false;
			a.Dock = DockStyle.Top;
			for(int i = 1; i<=sintTotQuestions; i++)
			{
				
				Question tstrTemp = (Question)slstQuestions[i-1];
				
				string temp = "skip";
				string temp2 = "";

				// A skipped question passes an empty selected-answer text. Otherwise the selected
				// answer's text is passed along with the correct answer's text.
				if(tstrTemp.lintSelected == 0)
					temp = "skip";
				else if(tstrTemp.lbolResult)
				{
					temp = "correct";
					temp2 = tstrTemp.lstrAnswers[tstrTemp.lintSelected-1];
				}
				else
				{
					temp = "incorrect";
					temp2 = tstrTemp.lstrAnswers[tstrTemp.lintSelected-1];
				}

				a = new AnsItem(temp, i.ToString() + ") " +tstrTemp.lstrQuestion,
					tstrTemp.lstrAnswers[tstrTemp.lintCorrect-1],
					temp2);
				this.lpnlAnsSheet.Controls.Add(a);
				a.BringToFront();
				a.Dock = DockStyle.Top;
			}
			
			this.lpnlAnsSheet.Visible = true;
		}

		private void DisplayQuestion()
		{
			// An '@' in the question text starts a new line. For example, "A@B" shows as A and B
			// on separate lines, each followed by an eight-space indent.
			char[] delimiter = new char[] { '@' };
			this.llblCurQnum.Text = sintCurrentQuestion.ToString();
			Question xQ = (Question)slstQuestions[this.sintCurrentQuestion-1];
			string[] seperatedQ =xQ.lstrQuestion.Split(delimiter);

			this.llblQuestion.Text = "(" + this.sintCurrentQuestion + "). ";

			for(int i=0; i < seperatedQ.Length; i++)
				this.llblQuestion.Text += (seperatedQ[i] + "\n        ");
			
			this.radioButton1.Text = xQ.lstrAnswers[0];
			this.radioButton2.Text = xQ.lstrAnswers[1];
			this.radioButton3.Text = xQ.lstrAnswers[2];
			this.radioButton4.Text = xQ.lstrAnswers[3];

			// The tree is rebuilt for every question, with one node per comma-separated entry of
			// the related line.
			string[] tempstr = xQ.lstrRelated.Split(',');

			this.ltrvHelpLink.Nodes.Clear();

			for(int i=0; i < tempstr.Length; i++)
				this.ltrvHelpLink.Nodes.Add(new TreeNode(tempstr[i]));

			this.radioButton1.Enabled = true;
			this.radioButton2.Enabled = true;
			this.radioButton3.Enabled = true;
			this.radioButton4.Enabled = true;

		}

		#endregion

		private void lpnlQuestionData_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{

		}

		private void lbtnHelp_Click(object sender, System.EventArgs e)
		{
			// This toggles the left help panel holding the related-entries tree.
			if(this.lpnlHelpData.Visible)
				this.lpnlHelpData.Visible = false;

			else
				this.lpnlHelpData.Visible = true;
		}

		private void lbtnClose_Click(object sender, System.EventArgs e)
		{
		}

		private void ltrvHelpLink_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(this.ltrvHelpLink.SelectedNode != null)
			{
				try
				{
					string tstrPage = this.ltrvHelpLink.SelectedNode.Text;
					// The second space-separated word of the node text is taken as a page number,
					// so "Section 7" gives 7. A node with one word or a non-numeric second word
					// throws, and the empty catch ignores it, so nothing happens.
					int tintPage = Convert.ToInt32(tstrPage.Split(' ')[1]);
					TcManagerNavigation.Instance().tcGotoPage(tintPage);
				}
				
				catch
				{
					
				}
				
			}
		}

	}
}
