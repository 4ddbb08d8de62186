/*
 * A Windows Forms dialog lets the user pick email recipients from a stored address list and writes
 * them into the To or Cc box of a parent TcEmailClientDialog. The left list is loaded from
 * TcHandlerAddressItem when the form is built. Add, edit, delete, group and import each build an
 * array of every item in that list, pass the whole array to tcSaveItems, and then update the list.
 * The child dialogs TcAddAddress and TcAddressLists receive this form and call back into its
 * public add and edit methods. When a check fails, those methods hide the child and open a new
 * copy filled with the values the user entered; OK turns the right-hand list into one formatted
 * string.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	public class TcFrmSelectRecpt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button lbtnNew;
		private System.Windows.Forms.Button lbtnDelete;
		private System.Windows.Forms.Button lbtnMoveRight;
		private System.Windows.Forms.Button lbtnMoveLeft;
		/// <summary>
		/// The designer puts two plain strings in this list, but FillList clears it in the
		/// constructor. After that, every cast in this form expects the list to hold only
		/// TcStoreAddressItem entries.
		/// </summary>
		public System.Windows.Forms.ListBox llistEmail;
		private System.Windows.Forms.Button lbtnSortEmail;
		/// <summary>
		/// This list uses the default single selection, so lbtnMoveLeft_Click removes one recipient
		/// at a time.
		/// </summary>
		private System.Windows.Forms.ListBox llistToEmail;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button lbtnImport;
		private System.Windows.Forms.Button lbtnGroup;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button lbtnOK;
		private System.Windows.Forms.Button lbtnCancel;
		private System.Windows.Forms.Button lbtnToSortEmail;
		private System.Collections.ArrayList To;
		private TcEmailClientDialog lobjEmailClientDialog;
		private System.Windows.Forms.Button lbtnEdit;
		/// <summary>
		/// lbtnOK_Click compares this value, case-sensitively, with "TO" and "CC". Any other value
		/// means OK closes the form without writing anything.
		/// </summary>
		private string lstrOption;
		/// <summary>
		/// Every save passes the complete list to this handler, not only the entries that changed.
		/// </summary>
		private TcHandlerAddressItem lobjHandler;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		
		/// <summary>
		/// InitializeComponent has to run before FillList, because FillList fills llistEmail, which
		/// InitializeComponent creates.
		/// </summary>
		public TcFrmSelectRecpt(TcEmailClientDialog tobjParent,string tstrOption)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			lstrOption = tstrOption;
			lobjHandler = new TcHandlerAddressItem();
			FillList();
			lobjEmailClientDialog = tobjParent;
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
			this.lbtnNew = new System.Windows.Forms.Button();
			this.lbtnDelete = new System.Windows.Forms.Button();
			this.lbtnMoveRight = new System.Windows.Forms.Button();
			this.lbtnMoveLeft = new System.Windows.Forms.Button();
			this.llistEmail = new System.Windows.Forms.ListBox();
			this.lbtnSortEmail = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lbtnToSortEmail = new System.Windows.Forms.Button();
			this.llistToEmail = new System.Windows.Forms.ListBox();
			this.label1 = new System.Windows.Forms.Label();
			this.lbtnImport = new System.Windows.Forms.Button();
			this.lbtnGroup = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbtnOK = new System.Windows.Forms.Button();
			this.lbtnCancel = new System.Windows.Forms.Button();
			this.lbtnEdit = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbtnNew
			// 
			this.lbtnNew.Location = new System.Drawing.Point(24, 320);
			this.lbtnNew.Name = "lbtnNew";
			this.lbtnNew.Size = new System.Drawing.Size(48, 23);
			this.lbtnNew.TabIndex = 4;
			this.lbtnNew.Text = "New";
			this.lbtnNew.Click += new System.EventHandler(this.lbtnNew_Click);
			// 
			// lbtnDelete
			// 
			this.lbtnDelete.Location = new System.Drawing.Point(92, 320);
			this.lbtnDelete.Name = "lbtnDelete";
			this.lbtnDelete.Size = new System.Drawing.Size(50, 23);
			this.lbtnDelete.TabIndex = 5;
			this.lbtnDelete.Text = "Delete";
			this.lbtnDelete.Click += new System.EventHandler(this.lbtnDelete_Click);
			// 
			// lbtnMoveRight
			// 
			this.lbtnMoveRight.Location = new System.Drawing.Point(240, 152);
			this.lbtnMoveRight.Name = "lbtnMoveRight";
			this.lbtnMoveRight.Size = new System.Drawing.Size(32, 23);
			this.lbtnMoveRight.TabIndex = 1;
			this.lbtnMoveRight.Text = ">";
			this.lbtnMoveRight.Click += new System.EventHandler(this.lbtnMoveRight_Click);
			// 
			// lbtnMoveLeft
			// 
			this.lbtnMoveLeft.Location = new System.Drawing.Point(240, 184);
			this.lbtnMoveLeft.Name = "lbtnMoveLeft";
			this.lbtnMoveLeft.Size = new System.Drawing.Size(32, 23);
			this.lbtnMoveLeft.TabIndex = 2;
			this.lbtnMoveLeft.Text = "<";
			this.lbtnMoveLeft.Click += new System.EventHandler(this.lbtnMoveLeft_Click);
			// 
			// llistEmail
			// 
			this.llistEmail.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.llistEmail.Items.AddRange(new object[] {
															"heelo2",
															"heloo"});
			this.llistEmail.Location = new System.Drawing.Point(0, 24);
			this.llistEmail.Name = "llistEmail";
			this.llistEmail.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.llistEmail.Size = new System.Drawing.Size(222, 238);
			this.llistEmail.TabIndex = 1;
			this.llistEmail.Tag = "";
			this.llistEmail.DoubleClick += new System.EventHandler(this.llistEmail_DoubleClick);
			this.llistEmail.SelectedIndexChanged += new System.EventHandler(this.llistEmail_SelectedIndexChanged);
			// 
			// lbtnSortEmail
			// 
			this.lbtnSortEmail.Location = new System.Drawing.Point(-1, 0);
			this.lbtnSortEmail.Name = "lbtnSortEmail";
			this.lbtnSortEmail.Size = new System.Drawing.Size(225, 24);
			this.lbtnSortEmail.TabIndex = 0;
			this.lbtnSortEmail.TabStop = false;
			this.lbtnSortEmail.Text = "Email Addresses";
			this.lbtnSortEmail.Click += new System.EventHandler(this.button5_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.llistEmail,
																				 this.lbtnSortEmail});
			this.panel1.Location = new System.Drawing.Point(8, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(224, 264);
			this.panel1.TabIndex = 0;
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.lbtnToSortEmail,
																				 this.llistToEmail});
			this.panel2.Location = new System.Drawing.Point(280, 40);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(224, 264);
			this.panel2.TabIndex = 3;
			// 
			// lbtnToSortEmail
			// 
			this.lbtnToSortEmail.Name = "lbtnToSortEmail";
			this.lbtnToSortEmail.Size = new System.Drawing.Size(224, 24);
			this.lbtnToSortEmail.TabIndex = 0;
			this.lbtnToSortEmail.TabStop = false;
			this.lbtnToSortEmail.Text = "Recipients Addresses";
			this.lbtnToSortEmail.Click += new System.EventHandler(this.lbtnToSortEmail_Click);
			// 
			// llistToEmail
			// 
			this.llistToEmail.Location = new System.Drawing.Point(0, 24);
			this.llistToEmail.Name = "llistToEmail";
			this.llistToEmail.Size = new System.Drawing.Size(224, 238);
			this.llistToEmail.TabIndex = 1;
			this.llistToEmail.DoubleClick += new System.EventHandler(this.llistToEmail_DoubleClick);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(488, 32);
			this.label1.TabIndex = 10;
			this.label1.Text = "With this tool can select recipients from the list below, you can import an addre" +
				"ss book or you can create a group";
			// 
			// lbtnImport
			// 
			this.lbtnImport.Location = new System.Drawing.Point(17, 24);
			this.lbtnImport.Name = "lbtnImport";
			this.lbtnImport.TabIndex = 0;
			this.lbtnImport.Text = "Import..";
			this.lbtnImport.Click += new System.EventHandler(this.lbtnImport_Click);
			// 
			// lbtnGroup
			// 
			this.lbtnGroup.Location = new System.Drawing.Point(17, 56);
			this.lbtnGroup.Name = "lbtnGroup";
			this.lbtnGroup.TabIndex = 1;
			this.lbtnGroup.Text = "New Group";
			this.lbtnGroup.Click += new System.EventHandler(this.lbtnGroup_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label3,
																					this.label2,
																					this.lbtnImport,
																					this.lbtnGroup});
			this.groupBox1.Location = new System.Drawing.Point(8, 352);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(496, 88);
			this.groupBox1.TabIndex = 9;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Entry Options";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(110, 56);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(344, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "This will let you create distribution list (Group) with the address list.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(112, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(344, 19);
			this.label2.TabIndex = 2;
			this.label2.Text = "This will import Email Addresses from a coma seperated text file.";
			// 
			// lbtnOK
			// 
			this.lbtnOK.Location = new System.Drawing.Point(388, 320);
			this.lbtnOK.Name = "lbtnOK";
			this.lbtnOK.Size = new System.Drawing.Size(50, 23);
			this.lbtnOK.TabIndex = 7;
			this.lbtnOK.Text = "OK";
			this.lbtnOK.Click += new System.EventHandler(this.lbtnOK_Click);
			// 
			// lbtnCancel
			// 
			this.lbtnCancel.Location = new System.Drawing.Point(452, 320);
			this.lbtnCancel.Name = "lbtnCancel";
			this.lbtnCancel.Size = new System.Drawing.Size(50, 23);
			this.lbtnCancel.TabIndex = 8;
			this.lbtnCancel.Text = "Cancel";
			this.lbtnCancel.Click += new System.EventHandler(this.lbtnCancel_Click);
			// 
			// lbtnEdit
			// 
			this.lbtnEdit.Location = new System.Drawing.Point(156, 320);
			this.lbtnEdit.Name = "lbtnEdit";
			this.lbtnEdit.Size = new System.Drawing.Size(50, 23);
			this.lbtnEdit.TabIndex = 6;
			this.lbtnEdit.Text = "Edit";
			this.lbtnEdit.Click += new System.EventHandler(this.lbtnEdit_Click);
			// 
			// TcFrmSelectRecpt
			// 
			this.AcceptButton = this.lbtnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(512, 454);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lbtnEdit,
																		  this.lbtnCancel,
																		  this.lbtnOK,
																		  this.groupBox1,
																		  this.label1,
																		  this.panel2,
																		  this.panel1,
																		  this.lbtnMoveLeft,
																		  this.lbtnMoveRight,
																		  this.lbtnDelete,
																		  this.lbtnNew});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "TcFrmSelectRecpt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Recipients";
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void button5_Click(object sender, System.EventArgs e)
		{
			// Setting Sorted to true sorts the items once by their text. Setting it back to false
			// keeps that order, and items added later go to the end instead of being placed in
			// sorted order.
			llistEmail.Sorted = true;
			llistEmail.Sorted = false;
		}

		private void lbtnNew_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the child closes. The child gets this form so it can call
			// addNewAddress.
			TcAddAddress lobjAddAddress = new TcAddAddress(TcAddAddress.ADD_NEW_MODE,this);
			lobjAddAddress.ShowDialog();
		}

		private void lbtnMoveRight_Click(object sender, System.EventArgs e)
		{
			// A selected entry is skipped when the recipients list already contains it, so the
			// same entry is never listed twice.
			foreach(TcStoreAddressItem lobjAddressItem in llistEmail.SelectedItems)
				if(!llistToEmail.Items.Contains(lobjAddressItem))
					llistToEmail.Items.Add(lobjAddressItem);
		}

		private void lbtnMoveLeft_Click(object sender, System.EventArgs e)
		{
			llistToEmail.Items.Remove(llistToEmail.SelectedItem);
		}
		/// <summary>
		/// Removes the selected entries, saves what is left, and returns the result of the save.
		/// With nothing selected it returns false and saves nothing.
		/// </summary>
		private bool tcDeleteAddress()
		{
			bool llngRet = false;
			if(llistEmail.SelectedItems.Count > 0)
			{
				// The selection is copied into an array first, because removing items from the
				// list changes SelectedItems while it is being looped over.
				TcStoreAddressItem[] lobjArrItemDeleted = new TcStoreAddressItem[llistEmail.SelectedItems.Count];
				llistEmail.SelectedItems.CopyTo(lobjArrItemDeleted,0);
				foreach(object lobjDeleteItem in lobjArrItemDeleted)
					llistEmail.Items.Remove(lobjDeleteItem);
				
				TcStoreAddressItem[] llistItemList = new TcStoreAddressItem[llistEmail.Items.Count];
				llistEmail.Items.CopyTo(llistItemList,0);
				
				llngRet = lobjHandler.tcSaveItems(llistItemList);
				// If the save fails, the list is rebuilt from the remaining items followed by the
				// deleted ones. Example: A, B, C with B deleted becomes A, C, B.
				if(!llngRet)
				{
					llistEmail.Items.Clear();
					llistEmail.Items.AddRange(llistItemList);
					llistEmail.Items.AddRange(lobjArrItemDeleted);
				}
			}
			return llngRet;
		}
		/// <summary>
		/// TcAddAddress in edit mode calls this method, which changes the entry that is still
		/// selected in llistEmail. It returns false if the address is invalid or the name is taken;
		/// otherwise it returns the result of the save.
		/// </summary>
		public bool tcEditAddress(string tstrName,string tstrEmail,TcAddAddress tobjAddAddress)
		{
			bool llngRet = false;
			if(!validEmail(tstrEmail))
			{
				tobjAddAddress.Visible = false;
				this.Activate();
				TcAddAddress lobjAddAddress = new TcAddAddress(TcAddAddress.EDIT_MODE,this,tstrName,tstrEmail);
				lobjAddAddress.ShowDialog();
				return llngRet;
			}
			// The selected entry's current name is passed as the one to skip, so keeping an
			// entry's own name does not count as a clash.
			if(tcIsExists(tstrName,((TcStoreAddressItem)llistEmail.SelectedItem)._Name))
			{
				MessageBox.Show("Another Entry exists with the same name \n\nID: 012","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				tobjAddAddress.Visible = false;
				this.Activate();
				TcAddAddress lobjAddAddress = new TcAddAddress(TcAddAddress.EDIT_MODE,this,tstrName,tstrEmail);
				lobjAddAddress.ShowDialog();
			}
			else
			{
				// An edited single contact always ends up with exactly one address.
				string[] lEmailList = {tstrEmail};
				((TcStoreAddressItem)llistEmail.SelectedItem)._Name = tstrName;
				((TcStoreAddressItem)llistEmail.SelectedItem)._EmailList = lEmailList;
				TcStoreAddressItem[] llistItemList = new TcStoreAddressItem[llistEmail.Items.Count];
				llistEmail.Items.CopyTo(llistItemList,0);
				llngRet = lobjHandler.tcSaveItems(llistItemList);
				
				// The list is reloaded from the handler whether or not the save succeeded, so the
				// selection is lost either way.
				llistEmail.Items.Clear();
				llistEmail.Items.AddRange(lobjHandler.tcGetItemList());
			}
			return llngRet;
		}

		/// <summary>
		/// Accepts any text that has no spaces and contains at least one '@' and one '.', in any
		/// position. For example, "a.b@c" passes, while "a@b" and an empty string fail. The method
		/// shows its own error message.
		/// </summary>
		private bool validEmail(string address)
		{
			char[] charArray = address.ToCharArray();
			bool isExistAT = false;
			bool isExistDot = false;
			foreach(char cValue in charArray)
			{
				if(cValue == ' ')
				{
					MessageBox.Show("Address comtains white spaces\nNot a valid email address");
					return false;
				}
				if(cValue == '@')
					isExistAT = true;
				if(cValue == '.')
					isExistDot = true;
			}
			if(!isExistAT | !isExistDot)
			{
				MessageBox.Show("Address not contain @ or . \nFormat is wrong");
				return false;
			}
			else
				return true;
		}
		/// <summary>
		/// Updates the selected group's name and its list of member addresses. The result is true
		/// on every path.
		/// </summary>
		public bool tcEditGroup(string tstrGroupName,TcStoreAddressItem[] taryAddressItem,TcAddressLists tobjAddressList)
		{
			bool llngRet = false;
			if(tcIsExists(tstrGroupName,((TcStoreAddressItem)llistEmail.SelectedItem)._Name))
			{
				MessageBox.Show("Entry exists with the same name \n\nID: 012","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				tobjAddressList.Visible = false;
				this.Activate();
				TcAddressLists lobjAddAddress = new TcAddressLists(TcAddressLists.EDIT_MODE,tstrGroupName,taryAddressItem,this);
				lobjAddAddress.ShowDialog();
			}
			else
			{
				int llngIndex = 0;
				string[] llistEmailList = new string[taryAddressItem.Length];
				foreach(TcStoreAddressItem lobjItem in taryAddressItem)
				{
					// Each member must be non-null, and only its first address is copied into the
					// group.
					llistEmailList[llngIndex] = lobjItem._EmailList[0];
					llngIndex++;
				}
				((TcStoreAddressItem)llistEmail.SelectedItem)._Name = tstrGroupName;
				((TcStoreAddressItem)llistEmail.SelectedItem)._EmailList = llistEmailList;
				TcStoreAddressItem[] llistItemList = new TcStoreAddressItem[llistEmail.Items.Count];
				llistEmail.Items.CopyTo(llistItemList,0);
				llngRet = lobjHandler.tcSaveItems(llistItemList);
				
				llistEmail.Items.Clear();
				llistEmail.Items.AddRange(lobjHandler.tcGetItemList());
			}
			return true;
		}
		/// <summary>
		/// Passing null as the name to skip means any entry with the same text is a clash. The new
		/// entry goes into llistEmail only after tcSaveItems reports success.
		/// </summary>
		public bool addNewAddress(string tstrName,string tstrEmail,TcAddAddress tobjAddAddress)
		{
			bool llngRet = false;
			if(!validEmail(tstrEmail))
			{
				tobjAddAddress.Visible = false;
				this.Activate();
				TcAddAddress lobjAddAddress = new TcAddAddress(TcAddAddress.ADD_NEW_MODE,this,tstrName,tstrEmail);
				lobjAddAddress.ShowDialog();
				return llngRet;
			}
			if(tcIsExists(tstrName,null))
			{
				MessageBox.Show("Entry exists with the same name \n\nID: 012","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				tobjAddAddress.Visible = false;
				this.Activate();
				TcAddAddress lobjAddAddress = new TcAddAddress(TcAddAddress.ADD_NEW_MODE,this,tstrName,tstrEmail);
				lobjAddAddress.ShowDialog();
			}
			else
			{
				string[] lEmailList = {tstrEmail};
				TcStoreAddressItem lobjStoreItem = new TcStoreAddressItem(tstrName,lEmailList,false);
				// The array is one slot longer than the list. Example: with 3 items, the new entry
				// goes into index 3.
				TcStoreAddressItem[] llistItemList = new TcStoreAddressItem[llistEmail.Items.Count + 1];
				llistEmail.Items.CopyTo(llistItemList,0);
				llistItemList[llistEmail.Items.Count] = lobjStoreItem;
				llngRet = lobjHandler.tcSaveItems(llistItemList);
				if(llngRet)
					llistEmail.Items.Add(lobjStoreItem);
			}
			return llngRet;
		}

		/// <summary>
		/// Works like addNewAddress, but the new entry is created with the group flag set and the
		/// method returns nothing.
		/// </summary>
		public void AddNewGroup(string tstrGroupName,TcStoreAddressItem[] taryAddressItem,TcAddressLists tobjAddressList)
		{
			bool llngRet = false;
			if(tcIsExists(tstrGroupName,null))
			{
				MessageBox.Show("Entry exists with the same name \n\nID: 012","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
				tobjAddressList.Visible = false;
				this.Activate();
				TcAddressLists lobjAddAddress = new TcAddressLists(TcAddressLists.ADD_NEW_MODE,tstrGroupName,taryAddressItem,this);
				lobjAddAddress.ShowDialog();
			}
			else
			{
				int llngIndex = 0;
				string[] llistEmailList = new string[taryAddressItem.Length];
				foreach(TcStoreAddressItem lobjItem in taryAddressItem)
				{
					llistEmailList[llngIndex] = lobjItem._EmailList[0];
					llngIndex++;
				}
				TcStoreAddressItem lobjStoreItem = new TcStoreAddressItem(tstrGroupName,llistEmailList,true);
				
				TcStoreAddressItem[] llistItemList = new TcStoreAddressItem[llistEmail.Items.Count + 1];
				llistEmail.Items.CopyTo(llistItemList,0);
				llistItemList[llistEmail.Items.Count] = lobjStoreItem;
				llngRet = lobjHandler.tcSaveItems(llistItemList);
				if(llngRet)
					llistEmail.Items.Add(lobjStoreItem);
			}
		}

		/// <summary>
		/// Compares each item's ToString() with tstrName, exactly and case-sensitively. An item
		/// whose text equals lstrSelectedName never counts as a match; when that name is null,
		/// nothing is skipped.
		/// </summary>
		private bool tcIsExists(string tstrName,string lstrSelectedName)
		{
			foreach(object lobjItem in llistEmail.Items)
				if(lobjItem.ToString() == tstrName && lobjItem.ToString() != lstrSelectedName)
					return true;
			return false;
		}
		private void FillList()
		{		
			llistEmail.Items.Clear();
			TcStoreAddressItem[] itemList = lobjHandler.tcGetItemList();
			// If the handler returns null, the list stays empty.
			if(itemList != null)
				llistEmail.Items.AddRange(itemList);
		}
		private void lbtnImport_Click(object sender, System.EventArgs e)
		{
			tcImportAddressBook();
		}

		/// <summary>
		/// Reads a text file in which every line after the first has the form name,address; extra
		/// fields are ignored. Any exception, such as a line with no comma, shows a message, saves
		/// nothing and returns false.
		/// </summary>
		private bool tcImportAddressBook()
		{
			bool llngRet = false;
			OpenFileDialog lobjFileDialog = new OpenFileDialog();
			lobjFileDialog.Title = "Import Address List";
			lobjFileDialog.RestoreDirectory = true;
			lobjFileDialog.Filter = "Address List(*.txt)|*.txt";
			lobjFileDialog.FilterIndex = 2;
			if(lobjFileDialog.ShowDialog() == DialogResult.OK && lobjFileDialog.FileName != null)
			{
				StreamReader reader = null;
				try
				{
					reader = File.OpenText(lobjFileDialog.FileName);
					// The first line is read and thrown away, so the data starts on the second
					// line.
					string line = reader.ReadLine();
					
					line = reader.ReadLine();
					string[] strList = null;
					string[] strMailList = null;
					ArrayList lobjArrItem = new ArrayList();
					TcStoreAddressItem lobjStoreItem = null;
					char[] charNeedle = new char[]{','};
					while(line != null)
					{
						strList = line.Split(charNeedle);
						strMailList = new string[] {strList[1].Trim()};
						lobjStoreItem = new TcStoreAddressItem(strList[0].Trim(),strMailList,false);
						lobjArrItem.Add(lobjStoreItem);
						line = reader.ReadLine();
					}
					ArrayList lobjArrNew = new ArrayList();
					DialogResult lobjResult = new DialogResult();
					bool lngFlag = true;
					// When an imported name already exists, the user is asked Yes or No. Yes
					// replaces that entry's addresses with the imported address. In both cases the
					// imported entry is not appended. Names are checked only against the existing
					// list, so a name repeated inside the file is appended each time.
					foreach(object lobjItemTemp in lobjArrItem)
					{
						lngFlag = true;
						foreach(object lobjItem in llistEmail.Items)
						{
							
							if(((TcStoreAddressItem)lobjItem)._Name == ((TcStoreAddressItem)lobjItemTemp)._Name )
							{
								lobjResult = MessageBox.Show(((TcStoreAddressItem)lobjItemTemp)._Name + " already exist\nReplace existing user name with new name?","Adaptive Viewer",MessageBoxButtons.YesNo,MessageBoxIcon.Warning);
								if(lobjResult == DialogResult.Yes)
								{
									strMailList = new string[]{((TcStoreAddressItem)lobjItemTemp)._EmailList[0]};
									((TcStoreAddressItem)lobjItem)._EmailList = strMailList;
								}
								lngFlag = false;
							}
						}
						if(lngFlag )
							lobjArrNew.Add(lobjItemTemp);
					}
					
					// Example: 5 existing entries and 3 imported entries, one of which is a clash,
					// give an array of 7 items.
					TcStoreAddressItem[] llistItemList = new TcStoreAddressItem[lobjArrNew.Count + llistEmail.Items.Count];
					llistEmail.Items.CopyTo(llistItemList,0);
					((TcStoreAddressItem[])lobjArrNew.ToArray(typeof(TcStoreAddressItem))).CopyTo(llistItemList,llistEmail.Items.Count);
					// The result of the save is not checked. The method returns true whenever no
					// exception occurs.
					lobjHandler.tcSaveItems(llistItemList);
					llistEmail.Items.Clear();
					llistEmail.Items.AddRange(lobjHandler.tcGetItemList());
					llngRet = true;
				}
				catch(Exception exception)
				{
					MessageBox.Show("Text file is not in correct format " + "\n\nError Identification : \n" + exception.Message+"\nID: 012","Adaptive Viewer",MessageBoxButtons.OK,MessageBoxIcon.Error);
					llngRet = false;
				}
				finally
				{
					if(reader != null)
						reader.Close();
				}
			}
			return llngRet;
		}

		private void lbtnGroup_Click(object sender, System.EventArgs e)
		{
			// The group dialog gets this form so it can call AddNewGroup.
			TcAddressLists lobjAddressList = new TcAddressLists(TcAddressLists.ADD_NEW_MODE,this);
			lobjAddressList.ShowDialog();
		}

		private void lbtnDelete_Click(object sender, System.EventArgs e)
		{
			tcDeleteAddress();
		}

		private void lbtnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void lbtnOK_Click(object sender, System.EventArgs e)
		{
			// The formatted string replaces whatever text the target box already holds.
			if(lstrOption == "TO")
				lobjEmailClientDialog.ltxtTo.Text = tcFillAddressList();
			else if(lstrOption == "CC")
				lobjEmailClientDialog.ltxtCc.Text = tcFillAddressList();
			this.Close();	
		}
		private string tcFillAddressList()
		{
			string lstrAddress = "";
			foreach(TcStoreAddressItem lobjItem in llistToEmail.Items)
			{	
				string lstrMails = "";
				foreach(string lstrEmail in lobjItem._EmailList)
					lstrMails += " " + lstrEmail + ";";
				lstrMails = lstrMails.TrimEnd(new char[]{';'});
				lstrAddress += " " + lobjItem._Name + "(" + lstrMails +");";
			}
			lstrAddress = lstrAddress.Trim();
			lstrAddress = lstrAddress.TrimEnd(new char[]{';'});
			return lstrAddress;
		}

		private void lbtnToSortEmail_Click(object sender, System.EventArgs e)
		{
			llistToEmail.Sorted = true;
			llistToEmail.Sorted = false;
		}

		private void llistEmail_DoubleClick(object sender, System.EventArgs e)
		{
			TcStoreAddressItem lobjAddressItem = (TcStoreAddressItem)llistEmail.SelectedItem;
			if(lobjAddressItem == null)
				return;
			if(lobjAddressItem._IsGoupItem)
			{
				// There is one slot per group address. It is filled with single contacts whose
				// first address is in the group, one contact for each listed address. Slots
				// without a match stay null.
				TcStoreAddressItem[] lobjStoreAddressItem = new TcStoreAddressItem[lobjAddressItem._EmailList.Length];
				int llngIndex = 0;
				// Each address is removed once it has been matched, so a second contact with the
				// same first address is not added. Slots are filled in the order of llistEmail,
				// not in the order of the group's addresses.
				System.Collections.ArrayList larrLeft = new System.Collections.ArrayList(lobjAddressItem._EmailList);
				foreach(TcStoreAddressItem lobjItem in llistEmail.Items)
					if(!lobjItem._IsGoupItem)
						if(larrLeft.Contains(lobjItem._EmailList[0]))
						{
							larrLeft.Remove(lobjItem._EmailList[0]);
							lobjStoreAddressItem[llngIndex] = lobjItem;
							llngIndex++;
						}
				// In edit mode the group dialog calls tcEditGroup, which again uses the entry
				// selected in llistEmail.
				TcAddressLists lobjAddressList = new TcAddressLists(TcAddressLists.EDIT_MODE,((TcStoreAddressItem)llistEmail.SelectedItem)._Name,lobjStoreAddressItem,this);
				lobjAddressList.ShowDialog();
			}
			else
			{
				// Only the contact's first address is passed to the edit dialog.
				TcAddAddress lobjAddressEmail = new TcAddAddress(TcAddAddress.EDIT_MODE,this,lobjAddressItem._Name,lobjAddressItem._EmailList[0]);
				lobjAddressEmail.ShowDialog();
			}
		}

		private void llistToEmail_DoubleClick(object sender, System.EventArgs e)
		{
		}
		
		/// <summary>
		/// Edit goes through the same path as a double-click on the address list.
		/// </summary>
		private void lbtnEdit_Click(object sender, System.EventArgs e)
		{
			if(llistEmail.SelectedItem != null)
			{
				llistEmail_DoubleClick(sender,e);
			}
		}
		private void llistEmail_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
