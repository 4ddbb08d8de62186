using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for TcReviewNameDlg.
	/// </summary>
	public class TcReviewNameDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox ltxtName;
		private System.Windows.Forms.Button lbtnCancel;
		private System.Windows.Forms.Button lbtnOK;
		private ALVAZA.TcReviewSheetControl lobjDRSController;
		private bool lbolRename;
		private string lstrCurrentDRS;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Create mode: OK only copies the template. There is no controller.
		/// </summary>
		public TcReviewNameDlg()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			lbolRename=false;
		}

		/// <summary>
		/// Rename and Save As mode. tbolIsSaveAs only changes the dialog title.
		/// </summary>
		public TcReviewNameDlg(TcReviewSheetControl tobjDRSController,string tstrName,bool tbolIsSaveAs)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			//Save Current Review sheet Controller
			lobjDRSController=tobjDRSController;
			
			//Setting flag
			lbolRename=true;
			
			//Save Current Digital Review Sheet name
			lstrCurrentDRS=tstrName;

			//Set the text property of dialog
			if(tbolIsSaveAs)
				this.Text=tstrName+" Save As..";
			else
				this.Text=tstrName;
  
			//Show teh current Review Sheet Name
			ltxtName.Text=tstrName;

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
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.ltxtName = new System.Windows.Forms.TextBox();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(184, 23);
			this.label1.TabIndex = 4;
			this.label1.Text = "Please Name your Review Sheet";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 16);
			this.label2.TabIndex = 3;
			this.label2.Text = "Name:";
			// 
			// ltxtName
			// 
			this.ltxtName.Location = new System.Drawing.Point(56, 38);
			this.ltxtName.MaxLength = 100;
			this.ltxtName.Name = "ltxtName";
			this.ltxtName.Size = new System.Drawing.Size(256, 20);
			this.ltxtName.TabIndex = 0;
			this.ltxtName.Text = "";
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(253, 72);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.Size = new System.Drawing.Size(59, 23);
			this.lbtnCancel.TabIndex = 2;
			this.lbtnCancel.TabStop = false;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// lbtnOK
			// 
			this.lbtnOK.Location = new System.Drawing.Point(184, 72);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.Size = new System.Drawing.Size(59, 23);
			this.lbtnOK.TabIndex = 1;
			this.lbtnOK.TabStop = false;
			this.lbtnOK.Text = "Ok";
			this.lbtnOK.Click += new System.EventHandler(this.lbtnOK_Click);
			// 
			// TcReviewNameDlg
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(330, 110);
			this.Controls.Add(this.lbtnOK);
			this.Controls.Add(this.lbtnCancel);
			this.Controls.Add(this.ltxtName);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcReviewNameDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "New Review Sheet";
			this.ResumeLayout(false);

		}
		#endregion

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			//Just Hiding this UI
			this.Close();					
		}

		private void lbtnOK_Click(object sender, System.EventArgs e)
		{
			if(lbolRename)
			{
				//if we are here, it is rename and Save As operation
				tcSaveAs();
			}
			else if(tcCreate())
			{
				this.DialogResult=DialogResult.OK;
				this.Close();
			}
		}
		
		private void tcSaveAs()
		{
			// The template copy runs first. If the controller is null, the copied file stays on
			// disk and the dialog stays open.
			if(tcCreate())
			{
				if(lobjDRSController!=null)
				{
					//Set the Controller data.
					lobjDRSController.tcSetReviewSheetData(TcHandlerProfile.Instance()._DirPathDRS +ltxtName.Text+".xml",ltxtName.Text);
					//serialize the controller
					lobjDRSController.tcSerialize();
				}
				else
				{
					MessageBox.Show("Illegal Operation attempted\n ID: 01022","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
				//Hide this dialog box
				this.Close();
			}
		}
		
		private bool tcCreate()
		{
			bool lbolStatus=false;
			// A relative path resolves against the current working directory.
			string tstrTemplPath=@".\Config\ReviewSheetTemplate.xml";
			// Trim is used only for the empty check. The untrimmed text becomes the file name, so
			// leading and trailing spaces are kept.
			if(ltxtName.Text.Trim()!="")
			{
				//Update the localdata with new templates for programs
				string tstrDestnPath=TcHandlerProfile.Instance()._DirPathDRS + ltxtName.Text+".xml";

				//Now copy to corresponding target directory under cached profile.
				try
				{
					//if the DRS name already exist in the profile

					if(File.Exists(tstrDestnPath))
					{
						// Overwriting needs a Yes and sets the active sheet. A new file does not
						// set _ActiveDRS.
						DialogResult lenumDlgStatus = MessageBox.Show("Digital Review Sheet name you spefied is already exist and proceed will overite the exiting Digital Review Sheet. Are you sure you want to overite?","Adaptive Viewer",MessageBoxButtons.YesNo,MessageBoxIcon.Information);
						if(lenumDlgStatus==DialogResult.Yes)
						{
							File.Copy(tstrTemplPath,tstrDestnPath,true);
							
							TcManagerOperation.Instance()._ActiveDRS=ltxtName.Text;
							lbolStatus=true;
						}
						else
						{
							return false;
						}
					}//end-if for file exist
					else
					{
						File.Copy(tstrTemplPath,tstrDestnPath,true);
						lbolStatus =true;
					}

					return lbolStatus;
				}
				catch(Exception tobjException)
				{
					// Any failure here, such as a bad character in the name, a missing template or
					// denied access, is reported as an invalid name. The box is cleared and false
					// is returned.
					MessageBox.Show("Invalid Name!!, Please give a valid name \n\nError Identification : \n" + tobjException.Message + "\n ID: 01021","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);				
					ltxtName.Text="";
					return lbolStatus;
				}
			}//End of check for empty box
			else
			{
				MessageBox.Show("Please type a name for the new Review Sheet ","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);				
				return lbolStatus;
			}

		}



	}
}
