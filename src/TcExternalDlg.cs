/*
 * Lets the user edit a list of external tools, each with a title, command and argument, held in
 * the _ExternalToolStatus list of the TcHandlerStatus singleton. The constructor copies that list
 * into the list box. Selecting an entry loads its fields into the text boxes, and editing them
 * marks the dialog dirty through two flags. Apply replaces the selected entry in the list box
 * only. tcUpdateData writes the text boxes into the selected entry and copies the whole list box
 * back into the shared list, so the shared list changes only when validation passes.
 */
namespace ALVAZA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// This class creates the external tools dialog and operates on it.
	/// </summary>
	#region class TcExternalDlg ---------------------------------------------------
    public class TcExternalDlg : Form
    {
		#region instance fields

		private Button lbtnAddTool;
		private Button lbtnDeleteTool;
		private Label llblTitle;
		private Label llblCommand;
		private Label llblArgum;
		private TextBox ltxtTitle;
		private TextBox ltxtCommand;
		private TextBox ltxtArgum;
		private Button lbtnSetFile;
		private Button lbtnApply;
		private Button lbtnOk;
		private Button lbtnCancel;
		private GroupBox lgbExTool;
        /// <summary>
        /// Path of the last file picked through the file button; it is also copied into the command
        /// box.
        /// </summary>
        private string lstrfilepath;
		/// <summary>
		/// True when nothing is pending, so OK just closes; edits, Apply and deletes set it false
		/// so that OK saves first.
		/// </summary>
		private bool lbolOkStatus;
        /// <summary>
        /// True after tcUpdateData has stored the list; while set, tcUpdateData skips reading the
        /// text boxes. Any text edit on a selected item clears it.
        /// </summary>
        private bool lbolSaveStatus = false;
		private System.Windows.Forms.Label llblheading;
		private System.Windows.Forms.ListBox llstExternalTool;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private Container components = null;

		#endregion

		/// <summary>
		/// This is the default constructor to TcExternalDlg.
		/// </summary>
		#region public TcExternalDlg() -------------------------------------------------
		public TcExternalDlg()
		{
			InitializeComponent();
            // The shared list may be null; the list box then starts empty. Items are added as the
            // same objects, so in-place edits in tcUpdateData touch objects the shared list also
            // holds.
            if(TcHandlerStatus.Instance()._ExternalToolStatus != null)
			{
                foreach(TcStoreExternalToolItem item in TcHandlerStatus.Instance()._ExternalToolStatus)
				{
					llstExternalTool.Items.Add(item);
				}
			}
			// Nothing is pending yet, so OK closes without saving.
			lbolOkStatus = true;
		}
		
		#endregion


		/// <summary>
		/// This method is used to dispose the component.
		/// </summary>
		#region protected override void Dispose( bool disposing )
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
		#endregion
		#region private void InitializeComponent() -------------------------------------

		/// <summary>
		/// Builds and places the controls and wires their events. Apply starts disabled, and all
		/// three text boxes share one TextChanged handler, so editing any of them marks the
		/// selected entry as changed.
		/// </summary>
		private void InitializeComponent()
		{
			this.lgbExTool = new System.Windows.Forms.GroupBox();
			this.llstExternalTool = new System.Windows.Forms.ListBox();
			this.lbtnDeleteTool = new System.Windows.Forms.Button();
			this.lbtnAddTool = new System.Windows.Forms.Button();
			this.llblTitle = new System.Windows.Forms.Label();
			this.llblCommand = new System.Windows.Forms.Label();
			this.llblArgum = new System.Windows.Forms.Label();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.ltxtCommand = new System.Windows.Forms.TextBox();
			this.ltxtArgum = new System.Windows.Forms.TextBox();
			this.lbtnSetFile = new System.Windows.Forms.Button();
			this.lbtnApply = new System.Windows.Forms.Button();
			this.lbtnOk = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.llblheading = new System.Windows.Forms.Label();
			this.lgbExTool.SuspendLayout();
			this.SuspendLayout();
			// 
			// lgbExTool
			// 
			this.lgbExTool.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.llstExternalTool,
																					this.lbtnDeleteTool,
																					this.lbtnAddTool});
			this.lgbExTool.Location = new System.Drawing.Point(4, 50);
			this.lgbExTool.Name = "lgbExTool";
			this.lgbExTool.Size = new System.Drawing.Size(336, 174);
			this.lgbExTool.TabIndex = 1;
			this.lgbExTool.TabStop = false;
			this.lgbExTool.Text = "Menu Contents";
			// 
			// llstExternalTool
			// 
			this.llstExternalTool.Location = new System.Drawing.Point(8, 24);
			this.llstExternalTool.Name = "llstExternalTool";
			this.llstExternalTool.Size = new System.Drawing.Size(248, 134);
			this.llstExternalTool.TabIndex = 0;
			this.llstExternalTool.KeyUp += new System.Windows.Forms.KeyEventHandler(this.llstExternalTool_KeyUp);
			this.llstExternalTool.SelectedIndexChanged += new System.EventHandler(this.llstExternalTool_SelectedIndexChanged);
			// 
			// lbtnDeleteTool
			// 
			this.lbtnDeleteTool.Location = new System.Drawing.Point(264, 56);
			this.lbtnDeleteTool.Name = "lbtnDeleteTool";
			this.lbtnDeleteTool.Size = new System.Drawing.Size(64, 24);
			this.lbtnDeleteTool.TabIndex = 3;
			this.lbtnDeleteTool.Text = "Delete";
			this.lbtnDeleteTool.Click += new System.EventHandler(this.lbtnDeleteTool_Click);
			// 
			// lbtnAddTool
			// 
			this.lbtnAddTool.Location = new System.Drawing.Point(264, 24);
			this.lbtnAddTool.Name = "lbtnAddTool";
			this.lbtnAddTool.Size = new System.Drawing.Size(64, 24);
			this.lbtnAddTool.TabIndex = 2;
			this.lbtnAddTool.Text = "Add";
			this.lbtnAddTool.Click += new System.EventHandler(this.lbtnAddTool_Click);
			// 
			// llblTitle
			// 
			this.llblTitle.Location = new System.Drawing.Point(8, 244);
			this.llblTitle.Name = "llblTitle";
			this.llblTitle.Size = new System.Drawing.Size(56, 16);
			this.llblTitle.TabIndex = 9;
			this.llblTitle.Text = "Title";
			// 
			// llblCommand
			// 
			this.llblCommand.Location = new System.Drawing.Point(8, 272);
			this.llblCommand.Name = "llblCommand";
			this.llblCommand.Size = new System.Drawing.Size(56, 16);
			this.llblCommand.TabIndex = 10;
			this.llblCommand.Text = "Command";
			// 
			// llblArgum
			// 
			this.llblArgum.Location = new System.Drawing.Point(8, 306);
			this.llblArgum.Name = "llblArgum";
			this.llblArgum.Size = new System.Drawing.Size(56, 16);
			this.llblArgum.TabIndex = 11;
			this.llblArgum.Text = "Argument";
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.Location = new System.Drawing.Point(88, 243);
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.Size = new System.Drawing.Size(248, 20);
			this.ltxtTitle.TabIndex = 2;
			this.ltxtTitle.Tag = "1";
			this.ltxtTitle.Text = "";
			this.ltxtTitle.TextChanged += new System.EventHandler(this.ltxtCommand_TextChanged);
			// 
			// ltxtCommand
			// 
			this.ltxtCommand.Location = new System.Drawing.Point(88, 271);
			this.ltxtCommand.Name = "ltxtCommand";
			this.ltxtCommand.Size = new System.Drawing.Size(192, 20);
			this.ltxtCommand.TabIndex = 3;
			this.ltxtCommand.Text = "";
			this.ltxtCommand.TextChanged += new System.EventHandler(this.ltxtCommand_TextChanged);
			// 
			// ltxtArgum
			// 
			this.ltxtArgum.Location = new System.Drawing.Point(88, 301);
			this.ltxtArgum.Name = "ltxtArgum";
			this.ltxtArgum.Size = new System.Drawing.Size(192, 20);
			this.ltxtArgum.TabIndex = 5;
			this.ltxtArgum.Text = "";
			this.ltxtArgum.TextChanged += new System.EventHandler(this.ltxtCommand_TextChanged);
			// 
			// lbtnSetFile
			// 
			this.lbtnSetFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lbtnSetFile.Location = new System.Drawing.Point(290, 271);
			this.lbtnSetFile.Name = "lbtnSetFile";
			this.lbtnSetFile.Size = new System.Drawing.Size(22, 20);
			this.lbtnSetFile.TabIndex = 4;
			this.lbtnSetFile.Text = "...";
			this.lbtnSetFile.Click += new System.EventHandler(this.lbtnSetFile_Click);
			// 
			// lbtnApply
			// 
			this.lbtnApply.Enabled = false;
			this.lbtnApply.Location = new System.Drawing.Point(184, 336);
			this.lbtnApply.Name = "lbtnApply";
			this.lbtnApply.Size = new System.Drawing.Size(73, 24);
			this.lbtnApply.TabIndex = 7;
			this.lbtnApply.Text = "Apply";
			this.lbtnApply.Click += new System.EventHandler(this.lbtnApply_Click);
			// 
			// lbtnOk
			// 
			this.lbtnOk.Location = new System.Drawing.Point(104, 336);
			this.lbtnOk.Name = "lbtnOk";
			this.lbtnOk.Size = new System.Drawing.Size(73, 24);
			this.lbtnOk.TabIndex = 6;
			this.lbtnOk.Text = "Ok";
			this.lbtnOk.Click += new System.EventHandler(this.lbtnOk_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(265, 336);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.Size = new System.Drawing.Size(73, 24);
			this.lbtnCancel.TabIndex = 8;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// llblheading
			// 
			this.llblheading.Location = new System.Drawing.Point(10, 8);
			this.llblheading.Name = "llblheading";
			this.llblheading.Size = new System.Drawing.Size(334, 32);
			this.llblheading.TabIndex = 11;
			this.llblheading.Text = "Please select an external tool/application to directly access it from the main ap" +
				"plication.";
			// 
			// TcExternalDlg
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(344, 372);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.llblheading,
																		  this.lbtnCancel,
																		  this.lbtnOk,
																		  this.lbtnApply,
																		  this.lbtnSetFile,
																		  this.ltxtArgum,
																		  this.ltxtCommand,
																		  this.ltxtTitle,
																		  this.llblArgum,
																		  this.llblCommand,
																		  this.llblTitle,
																		  this.lgbExTool});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TcExternalDlg";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "External Tools";
			this.lgbExTool.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region private void lbtnSetFile_Click(object sender, System.EventArgs e) -----
		private void lbtnSetFile_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog loFileDlg = new OpenFileDialog();
			loFileDlg.RestoreDirectory = true;

			if (loFileDlg.ShowDialog() == DialogResult.OK)
			{
				// The file is opened only to confirm it can be read, then closed at once; only its
				// path is kept.
				System.IO.Stream loFileStream = loFileDlg.OpenFile();
				if (loFileStream != null)
				{
					loFileStream.Close();
					lstrfilepath = loFileDlg.FileName;
					// Setting the command text raises TextChanged, which enables Apply when an
					// item is selected.
					this.ltxtCommand.Text = this.lstrfilepath;
				}
			}
		}
		
		#endregion
		#region private void lbtnAddTool_Click(object sender, System.EventArgs e) ------
		private void lbtnAddTool_Click(object sender, System.EventArgs e)
		{
			llstExternalTool.Items.Add(new TcStoreExternalToolItem());
			// Selecting the new entry raises SelectedIndexChanged, which loads its fields into the
			// text boxes before tcInitInterface clears them.
			llstExternalTool.SelectedIndex = llstExternalTool.Items.Count - 1;
			tcInitInterface();
		}		
		#endregion 
		#region private void tcInitInterface ()  ----------------------------------------
		private void tcInitInterface ()
		{
			// The title box is left as it is; only command and argument are cleared, and Apply is
			// enabled even if no text changed.
			this.ltxtCommand.Text = "";
            this.ltxtArgum.Text   = "";
            this.lbtnApply.Enabled = true;
		}
		#endregion
		#region private void lbtnApply_Click(object sender, System.EventArgs e) --------------
		private void lbtnApply_Click(object sender, System.EventArgs e)
		{
			TcStoreExternalToolItem loExtTool;
			if(llstExternalTool.SelectedItem != null)
			{
				if((this.ltxtTitle.Text !="")&&(this.ltxtCommand.Text != "")) 
				{
					if(this.tcExtToolValidate(this.ltxtCommand.Text))
					{
						loExtTool = new TcStoreExternalToolItem(this.ltxtTitle.Text,this.ltxtCommand.Text,this.ltxtArgum.Text  ); 
						// The new object replaces the entry in the list box only; the shared list
						// is untouched until tcUpdateData runs.
						llstExternalTool.Items[llstExternalTool.SelectedIndex] = loExtTool;						
						this.lbtnApply.Enabled = false;
					}
					else
						MessageBox.Show("Command is not valid","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				else
					MessageBox.Show("Title and Command cannot be empty","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			// Set false on every click, even when nothing was applied, so a later OK always goes
			// through tcUpdateData.
			this.lbolOkStatus = false;
		}
		
		#endregion
		#region private void lbtnCancel_Click(object sender, System.EventArgs e) -------------
		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
		#region private void lbtnOk_Click(object sender, System.EventArgs e) ------------------
		private void lbtnOk_Click(object sender, System.EventArgs e)
		{
			// When something is pending, the dialog stays open if tcUpdateData rejects the input.
			if(lbolOkStatus == true)
				this.Close();
			else
				if(tcUpdateData() == true)
					this.Close();			
		}
		
		#endregion
		#region private void lbtnDeleteTool_Click(object sender, System.EventArgs e) --
		private void lbtnDeleteTool_Click(object sender, System.EventArgs e)
		{			
			tcDelete();			
		}
		
		#endregion
		#region private void llstExternalTool_SelectedIndexChanged(object sender, System.EventArgs e) -----
		private void llstExternalTool_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			TcStoreExternalToolItem loExtTool;
			if(llstExternalTool.SelectedItem != null)
			{
				// Each box whose text actually changes raises TextChanged, which enables Apply and
				// clears both flags.
				loExtTool = (TcStoreExternalToolItem)llstExternalTool.SelectedItem; 
				this.ltxtTitle.Text = loExtTool._ToolTitle;
				this.ltxtCommand.Text = loExtTool._ToolCommand;
				this.ltxtArgum.Text = loExtTool._ToolArgum;
			} 
			else
			{
				this.ltxtTitle.Text = "";
				this.ltxtCommand.Text = "";
				this.ltxtArgum.Text = "";
			}
		}		
		#endregion
		#region private bool tcUpdateData()  ------------------------------------
		private bool tcUpdateData()
		{
			// After a successful save this stays true until a delete or an edit resets it, so
			// later calls store the list without reading the text boxes.
			if(!lbolSaveStatus)
			{
				// Without a selection the boxes are not read and the list is stored as it stands.
				if (llstExternalTool.SelectedItem != null)
				{
					if((ltxtTitle.Text.ToString() != "") && (ltxtCommand.Text.ToString()!=""))
					{
						if(tcExtToolValidate(ltxtCommand.Text))
						{
							((TcStoreExternalToolItem)llstExternalTool.SelectedItem)._ToolTitle = ltxtTitle.Text;
							((TcStoreExternalToolItem)llstExternalTool.SelectedItem)._ToolCommand = ltxtCommand.Text;
							((TcStoreExternalToolItem)llstExternalTool.SelectedItem)._ToolArgum = ltxtArgum.Text;
						}
						else
						{
							MessageBox.Show("command is not valied","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
							// Returning before the copy leaves the shared list unchanged, and OK
							// keeps the dialog open.
							return false;
						}
					}
					else
					{
						MessageBox.Show("Title and Command cannot be empty","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
						return false;
					}
				}
			}				
            // Cleared before adding so the store matches the list exactly, deletions included.
            // A status file without an [External Tool] section leaves no store, so one is made.
            if(TcHandlerStatus.Instance()._ExternalToolStatus == null)
                TcHandlerStatus.Instance()._ExternalToolStatus = new System.Collections.ArrayList();
            TcHandlerStatus.Instance()._ExternalToolStatus.Clear();
            TcHandlerStatus.Instance()._ExternalToolStatus.AddRange(llstExternalTool.Items);
			lbolSaveStatus = true;
			lbolOkStatus = true;
			return true;

		}		
		#endregion 
		#region private void tcDelete() -------------------------------------
		private void tcDelete()
		{
			if(llstExternalTool.SelectedIndex > -1)
			{
				try
				{
					// The index is saved first because the removal may change the selection.
					int lintSelectedIndex = llstExternalTool.SelectedIndex;
					llstExternalTool.Items.Remove(llstExternalTool.SelectedItems[0]);				
					
					// The entry above the removed one is selected, e.g. removing index 2 of four
					// selects index 1.
					if(lintSelectedIndex > 0) 
					{
						lintSelectedIndex = lintSelectedIndex - 1;
						llstExternalTool.SelectedIndex =  lintSelectedIndex;
					}
					// When the first entry was removed, the new first entry is selected if any
					// remain: removing index 0 of three selects the former index 1, now at 0. An
					// empty list is left with no selection.
					if((llstExternalTool.SelectedIndex == -1)&&(lintSelectedIndex == 0))
						if(llstExternalTool.Items.Count > 0)
							llstExternalTool.SelectedIndex =  0;
						else
						{
							llstExternalTool.SelectedItem = null;
						}
				}
				catch(Exception loex)
				{
					MessageBox.Show(loex.Message,"Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
				}
				// Clearing the flag makes tcUpdateData read the boxes, now holding the newly
				// selected entry, and store the shortened list right away, so the removal reaches
				// the shared list even if the dialog is then cancelled.
				lbolSaveStatus = false;
				tcUpdateData();
			}
			else
				if(llstExternalTool.Items.Count > 0)
				MessageBox.Show("Select a tool item from the list.","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);
			else
				MessageBox.Show("No items in the list.","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Information);

			// Set false after tcUpdateData set it true, so OK still calls tcUpdateData once more.
			lbolOkStatus = false;
		}

		#endregion 
		#region private bool tcExtToolValidate(string command) --------------------
		private bool tcExtToolValidate(string command)
		{
			// Each entry is matched as a lower-case substring anywhere in the command, not only at
			// its end. For example, C:\Tools\App.EXE becomes c:\tools\app.exe and matches .exe,
			// while notes.txt matches nothing and returns false.
			string[] tcFileExtns = {".exe",".htm",".bat",".hlp",".com",".pdf",".pif",".cmd","http://"}; 

			for(int i=0; i< tcFileExtns.Length; i++)
				if(command.ToLower().IndexOf(tcFileExtns[i])!=-1) 
					return true;
			return false;
		}
		
		#endregion
		#region private void ltxtCommand_TextChanged(object sender, System.EventArgs e) ------
		/// <summary>
		/// Shared by all three text boxes. Without a selection, edits are ignored, so typing while
		/// nothing is selected enables nothing.
		/// </summary>
		private void ltxtCommand_TextChanged(object sender, System.EventArgs e)
		{
			if(llstExternalTool.SelectedItem != null)
			{
				this.lbtnApply.Enabled	 = true;
				this.lbolOkStatus = false;
				this.lbolSaveStatus = false;
			}
		}		
		#endregion 
		#region private void llstExternalTool_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) ----
		private void llstExternalTool_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyData includes modifiers, so only Delete with no Shift, Ctrl or Alt removes the
			// entry.
			if(e.KeyData == Keys.Delete)
				tcDelete();
		}
		
		#endregion



	} // end class def
	#endregion
} // end of namespace ALVAZA
