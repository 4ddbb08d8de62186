/*
 * A dialog that builds a named group of addresses or edits an existing one. On load, the left list
 * fills with every non-group item from TcHandlerAddressItem. ">" copies the selected left items to
 * the right list and skips any already there, and "<" removes the selected right item. Update
 * requires a group name and at least one member. It copies the right list into an array and hands
 * it to the owning TcFrmSelectRecpt as a new group or an edit, then closes. The edit constructor
 * preloads the right list from the array it is given.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Summary description for AddressLists.
	/// </summary>
	public class TcAddressLists : Form
	{
		/// <summary>
		/// These are 0 and 1 here, unlike TcAddAddress's 1 and 2.
		/// </summary>
		public const int ADD_NEW_MODE = 0;
		public const int EDIT_MODE = 1;
		private TcFrmSelectRecpt lobjSelectRecpt;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ListBox llistSelectedEmail;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ListBox llistEmail;
		private System.Windows.Forms.Button lbtnSortEmail;
		private System.Windows.Forms.Button lbtnMoveLeft;
		private System.Windows.Forms.Button lbtnMoveRight;
		private System.Windows.Forms.Button lbtnSortSelected;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox ltxtGroup;
		private System.Windows.Forms.Button lbtnOK;
		private System.Windows.Forms.Button lbtnCancel;
		/// <summary>
		/// Any value other than ADD_NEW_MODE, including -1, makes lbtnOK_Click call tcEditGroup.
		/// </summary>
		private int lintMode=-1;
		private System.ComponentModel.Container components = null;

		public TcAddressLists(int tintMode,TcFrmSelectRecpt tSelectUsers)
		{			
			lobjSelectRecpt = tSelectUsers;
			InitializeComponent();
			lintMode = tintMode;
		}

		public TcAddressLists(int tintMode,string tstrGroupName,TcStoreAddressItem[] laryAddress,TcFrmSelectRecpt tSelectUsers)
		{			
			lobjSelectRecpt = tSelectUsers;
			InitializeComponent();
			ltxtGroup.Text = tstrGroupName;	
			llistSelectedEmail.Items.Clear();			
			// Only the first element is tested, so the array must have at least one element. When
			// that element is null, the list shows a single placeholder string instead of members,
			// and lbtnOK_Click removes it before saving.
			if(laryAddress[0]!=null)
				llistSelectedEmail.Items.AddRange(laryAddress);
			else
				llistSelectedEmail.Items.Add("Error Obtaining Record Details");

			lintMode = tintMode;
		}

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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panel2 = new System.Windows.Forms.Panel();
			this.lbtnSortSelected = new System.Windows.Forms.Button();
			this.llistSelectedEmail = new System.Windows.Forms.ListBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.llistEmail = new System.Windows.Forms.ListBox();
			this.lbtnSortEmail = new System.Windows.Forms.Button();
			this.lbtnMoveLeft = new System.Windows.Forms.Button();
			this.lbtnMoveRight = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.ltxtGroup = new System.Windows.Forms.TextBox();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.panel2.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.lbtnSortSelected,
						this.llistSelectedEmail});
			this.panel2.Location = new System.Drawing.Point(288, 48);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(208, 262);
			this.panel2.TabIndex = 4;
			// 
			// lbtnSortSelected
			// 
			this.lbtnSortSelected.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbtnSortSelected.Name = "lbtnSortSelected";
			this.lbtnSortSelected.Size = new System.Drawing.Size(206, 24);
			this.lbtnSortSelected.TabIndex = 0;
			this.lbtnSortSelected.Text = "Selected Addresses";
			this.lbtnSortSelected.Click += new System.EventHandler(this.lbtnSortSelected_Click);
			// 
			// llistSelectedEmail
			// 
			this.llistSelectedEmail.Location = new System.Drawing.Point(0, 24);
			this.llistSelectedEmail.Name = "llistSelectedEmail";
			this.llistSelectedEmail.Size = new System.Drawing.Size(206, 238);
			this.llistSelectedEmail.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.llistEmail,
						this.lbtnSortEmail});
			this.panel1.Location = new System.Drawing.Point(16, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(208, 264);
			this.panel1.TabIndex = 1;
			// 
			// llistEmail
			// 
			this.llistEmail.Location = new System.Drawing.Point(0, 24);
			this.llistEmail.Name = "llistEmail";
			this.llistEmail.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.llistEmail.Size = new System.Drawing.Size(206, 238);
			this.llistEmail.TabIndex = 1;
			this.llistEmail.Tag = "";
			// 
			// lbtnSortEmail
			// 
			this.lbtnSortEmail.Dock = System.Windows.Forms.DockStyle.Top;
			this.lbtnSortEmail.Name = "lbtnSortEmail";
			this.lbtnSortEmail.Size = new System.Drawing.Size(206, 24);
			this.lbtnSortEmail.TabIndex = 0;
			this.lbtnSortEmail.Text = "Email Addresses";
			this.lbtnSortEmail.Click += new System.EventHandler(this.lbtnSortEmail_Click);
			// 
			// lbtnMoveLeft
			// 
			this.lbtnMoveLeft.Location = new System.Drawing.Point(240, 192);
			this.lbtnMoveLeft.Name = "lbtnMoveLeft";
			this.lbtnMoveLeft.Size = new System.Drawing.Size(32, 23);
			this.lbtnMoveLeft.TabIndex = 3;
			this.lbtnMoveLeft.Text = "<";
			this.lbtnMoveLeft.Click += new System.EventHandler(this.lbtnMoveLeft_Click);
			// 
			// lbtnMoveRight
			// 
			this.lbtnMoveRight.Location = new System.Drawing.Point(240, 144);
			this.lbtnMoveRight.Name = "lbtnMoveRight";
			this.lbtnMoveRight.Size = new System.Drawing.Size(32, 23);
			this.lbtnMoveRight.TabIndex = 2;
			this.lbtnMoveRight.Text = ">";
			this.lbtnMoveRight.Click += new System.EventHandler(this.lbtnMoveRight_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(128, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 7;
			this.label1.Text = "Group :";
			// 
			// ltxtGroup
			// 
			this.ltxtGroup.Location = new System.Drawing.Point(192, 13);
			this.ltxtGroup.Name = "ltxtGroup";
			this.ltxtGroup.Size = new System.Drawing.Size(192, 20);
			this.ltxtGroup.TabIndex = 0;
			this.ltxtGroup.Text = "";
			// 
			// lbtnOK
			// 
			this.lbtnOK.Location = new System.Drawing.Point(320, 328);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.TabIndex = 5;
			this.lbtnOK.Text = "Update";
			this.lbtnOK.Click += new System.EventHandler(this.lbtnOK_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(416, 328);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.TabIndex = 6;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// TcAddressLists
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 364);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
						this.lbtnCancel,
						this.lbtnOK,
						this.ltxtGroup,
						this.label1,
						this.panel2,
						this.panel1,
						this.lbtnMoveLeft,
						this.lbtnMoveRight});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TcAddressLists";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "AddressLists";
			this.Load += new System.EventHandler(this.AddressLists_Load);
			this.panel2.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void AddressLists_Load(object sender, System.EventArgs e)
		{
			FillList();
		}

		private void lbtnMoveRight_Click(object sender, System.EventArgs e)
		{
			foreach(TcStoreAddressItem item in llistEmail.SelectedItems)
			{			
				// Contains uses the items' Equals, so an item already in the right list is not
				// added a second time.
				if(!llistSelectedEmail.Items.Contains(item))
					llistSelectedEmail.Items.Add(item);
			}
		}

		private void lbtnMoveLeft_Click(object sender, System.EventArgs e)
		{
			llistSelectedEmail.Items.Remove(llistSelectedEmail.SelectedItem);
		
		}

		private void lbtnSortEmail_Click(object sender, System.EventArgs e)
		{
			// Setting Sorted to true sorts the current items once. Turning it off again lets later
			// Add calls append at the end instead of inserting in order.
			llistEmail.Sorted=true;
			llistEmail.Sorted=false;

		}

		private void lbtnSortSelected_Click(object sender, System.EventArgs e)
		{
			llistSelectedEmail.Sorted=true;
			llistSelectedEmail.Sorted=false;
		}

		private void FillList()
		{
			TcHandlerAddressItem lobjHandlrAddresItem = new TcHandlerAddressItem();
			TcStoreAddressItem[] larrayAddItem = lobjHandlrAddresItem.tcGetItemList();
			if(null != larrayAddItem)
			{
				foreach(TcStoreAddressItem item in larrayAddItem)
				{
					// Group items are left out, so a group's members are picked only from plain
					// addresses. A null array leaves the list empty.
					if(!item._IsGoupItem)
						llistEmail.Items.Add(item);
				}
			}
		}

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void lbtnOK_Click(object sender, System.EventArgs e)
		{
			if(ltxtGroup.Text.Trim()=="")
			{
				MessageBox.Show("Enter a name for the group\nID: 003","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
			}
			else
			{
				// The placeholder line of a group whose members were not found is no address.
				llistSelectedEmail.Items.Remove("Error Obtaining Record Details");
				if(llistSelectedEmail.Items.Count>0)
				{
					// The array is typed TcStoreAddressItem, so every remaining item must be one.
					// This is why the placeholder string is removed first.
					TcStoreAddressItem[] larrayAddress  = new TcStoreAddressItem[llistSelectedEmail.Items.Count];			
					llistSelectedEmail.Items.CopyTo(larrayAddress,0);

					// A new group gets "[Group]" appended to the trimmed name. An edit passes the
					// trimmed name unchanged, e.g. "Team" becomes "Team[Group]" only when adding.
					if(lintMode==ADD_NEW_MODE)
						lobjSelectRecpt.AddNewGroup(ltxtGroup.Text.Trim() + "[Group]",larrayAddress,this);		
					else
						lobjSelectRecpt.tcEditGroup(ltxtGroup.Text.Trim(),larrayAddress,this);

				}
				else
				{
					MessageBox.Show("Empty list cant save as a group\nID: 004","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
					// Returning keeps the dialog open so the user can add members.
					return;
				}

				Close();
			}
		}

		/// <summary>
		/// Gives the owner the right-hand list box itself, the same field that the move buttons and
		/// lbtnOK_Click read.
		/// </summary>
		public ListBox _SelectedList
		{
		   get
			{
				return llistSelectedEmail;
			}
			set
			{
				llistSelectedEmail=value;
			}
	    }	

	}
}
