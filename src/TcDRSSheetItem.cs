/*
 * Shows one markup entry as a user control: a heading, a title box and a rich-text description, a
 * pager that steps through the entry's sub-items, and a bullet column used to drag the control to
 * a new place among its siblings. Sub-items are TcStoreListItem objects in an ArrayList; setting
 * _SubItems or _SubItemIndex copies the chosen one's title and description into the boxes and sets
 * the pager buttons. _DisplayStyle picks which parts show, and visibility and content-size events
 * recompute the control's height from the visible children. Each tc*Select method clears its state
 * on every control in the parent before setting it here, so only one sibling holds it. A drag
 * starts on bullet mouse down, marks an insertion target while moving, and moves this control to
 * that target's child index on mouse up.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
namespace ALVAZA
{
	public class TcDRSSheetItem: System.Windows.Forms.UserControl 
	{
		private System.Windows.Forms.Label llblItemHeading;
		private System.Windows.Forms.TextBox ltxtTitle;
		private System.Windows.Forms.RichTextBox lrtfDescription;
		private System.Windows.Forms.Panel lpnlBottom;
		private System.Windows.Forms.Panel lpnlLeft;
		private System.Windows.Forms.PictureBox lpicBullet;
		private System.Windows.Forms.Panel lpnlContent;
		private System.Windows.Forms.Button lbtnNext;
		private System.Windows.Forms.Button lbtnPrv;
		private System.Windows.Forms.Label llblItemDetail;
		private System.Windows.Forms.TextBox ltxtItemNo;
// Mouse events
		private System.Windows.Forms.Panel lpnlInsertLine;
		/// <summary>
		/// Drag origin: the control's Top and Left in parent coordinates, captured on mouse down
		/// and added to the bullet-relative mouse position.
		/// </summary>
		private int lintMove_Y;
		private int lintMove_X;
		/// <summary>
		/// Child index of the insertion target found during a drag; -1 means no target, and
		/// tcMoveItem then does nothing.
		/// </summary>
		private int lintMove_Index;
		/// <summary>
		/// Sibling currently under the pointer during a drag; its insertion mark is cleared when
		/// the move completes.
		/// </summary>
		private TcDRSSheetItem lobjMove_DrsSheetItem;
		/// <summary>
		/// True between mouse down and mouse up on the bullet; mouse moves are ignored otherwise.
		/// </summary>
		private bool lbolMove_Down;
		private System.Windows.Forms.Label llblIconType;

		/// <summary>
		/// Chooses the layout and heading text applied by _DisplayStyle and tcUpdateData.
		/// </summary>
		public enum Type: uint
		{
			Default=0x00,
			Annotation=0x01,
			Highlight=0x02,
			Resource=0x03
		}
		private int lintSubItemIndex;
		private TcDRSSheetItem.Type lenumType;
		#region "USer control methods and properties"
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stored entry; assigning it through _Item appends its sub-items to lsubitemCollections
		/// rather than replacing them.
		/// </summary>
		private TcStoreSheetItem lobjItem = new TcStoreSheetItem();
		private ArrayList lsubitemCollections =new ArrayList();
		public TcDRSSheetItem()
		{
			InitializeComponent();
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
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcDRSSheetItem));
			this.llblItemHeading = new System.Windows.Forms.Label();
			this.ltxtTitle = new System.Windows.Forms.TextBox();
			this.lrtfDescription = new System.Windows.Forms.RichTextBox();
			this.lpnlBottom = new System.Windows.Forms.Panel();
			this.ltxtItemNo = new System.Windows.Forms.TextBox();
			this.llblItemDetail = new System.Windows.Forms.Label();
			this.lbtnPrv = new System.Windows.Forms.Button();
			this.lbtnNext = new System.Windows.Forms.Button();
			this.lpnlLeft = new System.Windows.Forms.Panel();
			this.lpicBullet = new System.Windows.Forms.PictureBox();
			this.lpnlInsertLine = new System.Windows.Forms.Panel();
			this.lpnlContent = new System.Windows.Forms.Panel();
			this.llblIconType = new System.Windows.Forms.Label();
			this.lpnlBottom.SuspendLayout();
			this.lpnlLeft.SuspendLayout();
			this.lpnlContent.SuspendLayout();
			this.SuspendLayout();
			// 
			// llblItemHeading
			// 
			this.llblItemHeading.BackColor = System.Drawing.Color.SkyBlue;
			this.llblItemHeading.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblItemHeading.Name = "llblItemHeading";
			this.llblItemHeading.Size = new System.Drawing.Size(527, 16);
			this.llblItemHeading.TabIndex = 0;
			this.llblItemHeading.Text = "fdfdfd";
			this.llblItemHeading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.llblItemHeading.VisibleChanged += new System.EventHandler(this.lpnlBottom_VisibleChanged);
			// 
			// ltxtTitle
			// 
			this.ltxtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ltxtTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.ltxtTitle.Location = new System.Drawing.Point(0, 16);
			this.ltxtTitle.Name = "ltxtTitle";
			this.ltxtTitle.Size = new System.Drawing.Size(527, 13);
			this.ltxtTitle.TabIndex = 1;
			this.ltxtTitle.Text = "textBox1";
			this.ltxtTitle.VisibleChanged += new System.EventHandler(this.lpnlBottom_VisibleChanged);
			// 
			// lrtfDescription
			// 
			this.lrtfDescription.AutoSize = true;
			this.lrtfDescription.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.lrtfDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lrtfDescription.Location = new System.Drawing.Point(0, 29);
			this.lrtfDescription.Name = "lrtfDescription";
			this.lrtfDescription.Size = new System.Drawing.Size(527, 27);
			this.lrtfDescription.TabIndex = 2;
			this.lrtfDescription.Text = "richTextBox1";
			this.lrtfDescription.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RtfActivated);
			this.lrtfDescription.ContentsResized +=
				new System.Windows.Forms.ContentsResizedEventHandler(this.lrtfDescription_ContentsResized);
			this.lrtfDescription.VisibleChanged += new System.EventHandler(this.lpnlBottom_VisibleChanged);
			// 
			// lpnlBottom
			// 
			this.lpnlBottom.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.ltxtItemNo,
            this.llblItemDetail,
            this.lbtnPrv,
            this.lbtnNext});
			this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.lpnlBottom.Location = new System.Drawing.Point(0, 62);
			this.lpnlBottom.Name = "lpnlBottom";
			this.lpnlBottom.Size = new System.Drawing.Size(527, 24);
			this.lpnlBottom.TabIndex = 3;
			this.lpnlBottom.VisibleChanged += new System.EventHandler(this.lpnlBottom_VisibleChanged);
			// 
			// ltxtItemNo
			// 
			this.ltxtItemNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ltxtItemNo.BackColor = System.Drawing.Color.White;
			this.ltxtItemNo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.ltxtItemNo.Location = new System.Drawing.Point(423, 5);
			this.ltxtItemNo.Name = "ltxtItemNo";
			this.ltxtItemNo.Size = new System.Drawing.Size(20, 13);
			this.ltxtItemNo.TabIndex = 3;
			this.ltxtItemNo.Text = "1";
			this.ltxtItemNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// llblItemDetail
			// 
			this.llblItemDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.llblItemDetail.Location = new System.Drawing.Point(450, 5);
			this.llblItemDetail.Name = "llblItemDetail";
			this.llblItemDetail.Size = new System.Drawing.Size(46, 16);
			this.llblItemDetail.TabIndex = 2;
			this.llblItemDetail.Text = "label1";
			// 
			// lbtnPrv
			// 
			this.lbtnPrv.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnPrv.BackColor = System.Drawing.Color.Transparent;
			this.lbtnPrv.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnPrv.ForeColor = System.Drawing.Color.White;
			this.lbtnPrv.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnPrv.Image")));
			this.lbtnPrv.Location = new System.Drawing.Point(391, 2);
			this.lbtnPrv.Name = "lbtnPrv";
			this.lbtnPrv.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lbtnPrv.Size = new System.Drawing.Size(25, 20);
			this.lbtnPrv.TabIndex = 1;
			this.lbtnPrv.Click += new System.EventHandler(this.lbtnPrv_Click);
			// 
			// lbtnNext
			// 
			this.lbtnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lbtnNext.BackColor = System.Drawing.Color.Transparent;
			this.lbtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbtnNext.ForeColor = System.Drawing.Color.White;
			this.lbtnNext.Image = ((System.Drawing.Bitmap)(resources.GetObject("lbtnNext.Image")));
			this.lbtnNext.Location = new System.Drawing.Point(495, 2);
			this.lbtnNext.Name = "lbtnNext";
			this.lbtnNext.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.lbtnNext.Size = new System.Drawing.Size(25, 20);
			this.lbtnNext.TabIndex = 0;
			this.lbtnNext.Click += new System.EventHandler(this.lbtnNext_Click);
			// 
			// lpnlLeft
			// 
			this.lpnlLeft.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpicBullet,
            this.lpnlInsertLine});
			this.lpnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.lpnlLeft.Location = new System.Drawing.Point(1, 1);
			this.lpnlLeft.Name = "lpnlLeft";
			this.lpnlLeft.Size = new System.Drawing.Size(31, 86);
			this.lpnlLeft.TabIndex = 4;
			// 
			// lpicBullet
			// 
			this.lpicBullet.BackColor = System.Drawing.Color.White;
			this.lpicBullet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpicBullet.Location = new System.Drawing.Point(0, 4);
			this.lpicBullet.Name = "lpicBullet";
			this.lpicBullet.Size = new System.Drawing.Size(31, 82);
			this.lpicBullet.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.lpicBullet.TabIndex = 0;
			this.lpicBullet.TabStop = false;
			this.lpicBullet.Paint += new System.Windows.Forms.PaintEventHandler(this.lpicBullet_Paint);
			this.lpicBullet.MouseEnter += new System.EventHandler(this.lpicBullet_MouseEnter);
			this.lpicBullet.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lpicBullet_MouseUp);
			this.lpicBullet.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lpicBullet_MouseMove);
			this.lpicBullet.MouseLeave += new System.EventHandler(this.lpicBullet_MouseLeave);
			this.lpicBullet.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lpicBullet_MouseDown);
			// 
			// lpnlInsertLine
			// 
			this.lpnlInsertLine.BackColor = System.Drawing.Color.White;
			this.lpnlInsertLine.Dock = System.Windows.Forms.DockStyle.Top;
			this.lpnlInsertLine.Name = "lpnlInsertLine";
			this.lpnlInsertLine.Size = new System.Drawing.Size(31, 4);
			this.lpnlInsertLine.TabIndex = 1;
			// 
			// lpnlContent
			// 
			this.lpnlContent.BackColor = System.Drawing.Color.White;
			this.lpnlContent.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpnlBottom,
            this.lrtfDescription,
            this.ltxtTitle,
            this.llblItemHeading});
			this.lpnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlContent.ForeColor = System.Drawing.Color.Black;
			this.lpnlContent.Location = new System.Drawing.Point(32, 1);
			this.lpnlContent.Name = "lpnlContent";
			this.lpnlContent.Size = new System.Drawing.Size(527, 86);
			this.lpnlContent.TabIndex = 5;
			// 
			// llblIconType
			// 
			this.llblIconType.BackColor = System.Drawing.Color.White;
			this.llblIconType.Location = new System.Drawing.Point(16, 40);
			this.llblIconType.Name = "llblIconType";
			this.llblIconType.TabIndex = 1;
			this.llblIconType.Text = "label1";
			this.llblIconType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TcDRSSheetItem
			// 
			this.BackColor = System.Drawing.Color.SkyBlue;
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lpnlContent,
            this.lpnlLeft});
			this.DockPadding.All = 1;
			this.Name = "TcDRSSheetItem";
			this.Size = new System.Drawing.Size(560, 88);
			this.lpnlBottom.ResumeLayout(false);
			this.lpnlLeft.ResumeLayout(false);
			this.lpnlContent.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region User Properties
		public string _Heading
		{
			get
			{
				return llblItemHeading.Text;
			}
			set
			{
				llblItemHeading.Text = value;
			}
		}
		public string _ActiveTitle
		{
			get
			{
				return ltxtTitle.Text;
			}
			set
			{
				ltxtTitle.Text=value;
			}
		}
		public string _ActiveDescription
		{
			get
			{
				return lrtfDescription.Text;
			}
			set
			{
				lrtfDescription.Text=value;
			}
		}
		public string _Page
		{
			get
			{
				// Returns "0" when the stored item has no sub-items; otherwise reads the first
				// sub-item of the local collection.
				return (_Item._SubItems.Length>0)?((TcStoreListItem)_SubItems[0])._Page:"0";
			}
		}
		public string _Sec
		{
			get
			{
				return (_Item._SubItems.Length>0)?((TcStoreListItem)_SubItems[0])._Sec:"0";
			}
		}
		public string _Chap
		{
			get
			{
				return (_Item._SubItems.Length>0)?((TcStoreListItem)_SubItems[0])._Chap:"0";
			}
		}
		public int _Index
		{
			get
			{
				// Position among the parent's controls; 0 when there is no parent. The setter
				// ignores -1 and otherwise needs a parent.
				return (Parent!=null)?Parent.Controls.GetChildIndex(this):0;
			}
			set
			{
				if(value!=-1)
					Parent.Controls.SetChildIndex(this,value);
			}
		}
		public int _SubItemIndex
		{
			get
			{
				return lintSubItemIndex;
			}
			set
			{
				// Out-of-range values are ignored. Example with 3 sub-items and value 2: the
				// number box shows "3", Previous is enabled and Next is disabled.
				if(value<(_SubItems.Count) && value>=0)
				{
					lintSubItemIndex=value;
					ltxtItemNo.Text=(value+1).ToString();
					ltxtTitle.Text=((TcStoreListItem)_SubItems[value])._Title;
					lrtfDescription.Text=((TcStoreListItem)_SubItems[value])._Description;
					lbtnNext.Enabled=true;
					lbtnPrv.Enabled=true;
					if(value==0)
						lbtnPrv.Enabled=false;
					if(value==(_MaxSubItem-1))
						lbtnNext.Enabled=false;
				}
			}
		}
		public int _MaxSubItem
		{
			get
			{
				return _SubItems.Count;
			}
		}
		public TcStoreSheetItem _Item
		{
			get
			{
				return lobjItem;
			}
			set
			{
				lobjItem=value;
				// Appends to the current list, so setting _Item twice accumulates sub-items from
				// both entries.
				_SubItems.AddRange(value._SubItems);
				if(_MaxSubItem>1)
					lpnlBottom.Visible=true;
				else
					lpnlBottom.Visible=false;
			}
		}
		public ArrayList _SubItems
		{
			get
			{
				return lsubitemCollections;
			}
			set
			{
				// An empty list leaves the current collection unchanged and only hides the pager,
				// shrinking the control by the pager's height if it was shown.
				if(value.Count>0)
				{
					if(value[0]!=null)
					{
						ltxtTitle.Text=((TcStoreListItem)value[0])._Title;
						lrtfDescription.Text=((TcStoreListItem)value[0])._Description;
					}
					// The pager only appears for more than one sub-item; with one it is hidden and
					// the control loses the pager's height.
					llblItemDetail.Text="Of "+value.Count;
					lsubitemCollections=value;
					lbtnPrv.Enabled=false;
					if(value.Count>1)
					{
						lbtnNext.Enabled=true;
						lpnlBottom.Visible=true;
						ltxtTitle.Visible=true;
						lrtfDescription.Visible=true;
						lpnlBottom.Visible=true;
						if(!lpnlBottom.Visible)
							Height+=(lpnlBottom.Height);
					}
					else
					{
						if(lpnlBottom.Visible)
						{
							Height-=(lpnlBottom.Height);
							lpnlBottom.Visible=false;
						}
					}
				}
				else
				{
					if(lpnlBottom.Visible)
					{
						Height-=(lpnlBottom.Height);
						lpnlBottom.Visible=false;
					}
				}
			}
		}
		public Image _BulletImage
		{
			get
			{
				return lpicBullet.Image;
			}
			set
			{
				lpicBullet.Image=value;
			}
		}
		//BackColor
		public Color _BackColor
		{
			get
			{
				return lrtfDescription.BackColor;
			}
			set
			{
				lrtfDescription.BackColor=value;
				ltxtTitle.BackColor=value;
				
			}
		}
		public bool _Highlight_Select
		{
			get
			{
				// Selection is read back from the title's colour, so any other code that sets the
				// title to the Desktop colour also reads as selected.
				return ltxtTitle.BackColor==SystemColors.Desktop;
			}
			set
			{
				if(value)
				{
					ltxtTitle.BackColor=SystemColors.Desktop;
					ltxtTitle.ForeColor=SystemColors.HighlightText;
					lrtfDescription.BackColor=SystemColors.Desktop;
					lrtfDescription.ForeColor=SystemColors.HighlightText;
					((UserControl)Parent).ScrollControlIntoView(this);
				}
				else
				{
					ltxtTitle.BackColor=Color.White;
					ltxtTitle.ForeColor=Color.Black;
					lrtfDescription.BackColor=Color.White;
					lrtfDescription.ForeColor=Color.Black;
				}
			}
		}
		public bool _Insert_Select
		{
			get
			{
				return lpnlInsertLine.BorderStyle==BorderStyle.Fixed3D;
			}
			set
			{
				if(value)
					lpnlInsertLine.BorderStyle=BorderStyle.Fixed3D;
				else
					lpnlInsertLine.BorderStyle=BorderStyle.None;
			}
		}
		public bool _Line_Select
		{
			get
			{
				return lpnlContent.BorderStyle==BorderStyle.FixedSingle;
			}
			set
			{
				if(value)
				{
					lpnlContent.BorderStyle=BorderStyle.FixedSingle;
					// Moves keyboard focus into the description so typing goes to the selected
					// line.
					lrtfDescription.Focus();
				}
				else
					lpnlContent.BorderStyle=BorderStyle.None;
			}
		}
		public RichTextBox _RtfBox{get{return lrtfDescription;}}
		#endregion
		#region "Methods"
		public void tcUpdateData()
		{
			// Requires at least one sub-item; index 0 is read without a check. The heading gets
			// page and chapter of that first sub-item for all but the Default style.
			TcStoreListItem lobjSubItem=((TcStoreListItem)_SubItems[0]);
			ltxtTitle.Text=lobjSubItem._Title;
			lrtfDescription.Text=lobjSubItem._Description;
			llblItemDetail.Text=": Of "+ _MaxSubItem;
			switch(_DisplayStyle)
			{
				case Type.Annotation:
					llblItemHeading.Text="Annotation Markup Item Page: "+lobjSubItem._Page + " Chapter:  "+lobjSubItem._Chap;
					break;
				case Type.Highlight:
					llblItemHeading.Text="Highlight Markup Item Page: "+ lobjSubItem._Page + " Chapter:  "+ lobjSubItem._Chap;
					break;
				case Type.Resource:
					llblItemHeading.Text="Resource Markup Item Page: "+ lobjSubItem._Page + " Chapter:  "+ lobjSubItem._Chap;
					break;
				default:
					break;
			}

		}
		public void tcAddSubItem(TcStoreListItem item)
		{
			lsubitemCollections.Add(item);
		}
		public void tcChangeSubItem(TcStoreListItem item,int Index)
		{
			// Only indexes above zero and below the count are changed; other values are ignored,
			// as in tcDeleteSubItem.
			if(Index>0 && Index<lsubitemCollections.Count)
				lsubitemCollections[Index]=item;
		}
		public void tcDeleteSubItem(int Index)
		{
			if(Index>0 && Index<lsubitemCollections.Count)
				lsubitemCollections.RemoveAt(Index);
		}


		#endregion
		#region "Event Handlers"
		private void lrtfDescription_ContentsResized(object sender, 
			System.Windows.Forms.ContentsResizedEventArgs e)
		{
			// Grows the description to its text height plus 5 pixels, then sets the control's
			// height to the sum of the visible content children.
			lrtfDescription.Height=e.NewRectangle.Height+5;
			int totalHight=0;
			foreach(Control c in lpnlContent.Controls)
				if(c.Visible)
					totalHight+=c.Height;
			Height=totalHight;
		}

		private void lpicBullet_MouseEnter(object sender, System.EventArgs e)
		{
			tcHighlightSelect();
		}
		private void lpicBullet_MouseLeave(object sender, System.EventArgs e)
		{
			_Highlight_Select=false;
		}
		private void lbtnNext_Click(object sender, System.EventArgs e)
		{
			if(lintSubItemIndex < (_MaxSubItem-1))
				_SubItemIndex++;
		}
		private void lbtnPrv_Click(object sender, System.EventArgs e)
		{
			if(lintSubItemIndex>0)
				_SubItemIndex--;
		}
		private void lpnlBottom_VisibleChanged(object sender, System.EventArgs e)
		{
			// Wired to the visibility of heading, title, description and pager, so any show or
			// hide re-sums visible heights and adds a 5-pixel margin.
			int totalHight=0;
			foreach(Control c in lpnlContent.Controls)
				if(c.Visible)
					totalHight+=c.Height;
			Height=totalHight+5;
			
		}
		#endregion
		#endregion
		#region Public Actions
		public Type _DisplayStyle
		{
			get
			{
				return lenumType;
			}
			set
			{
				// Changing visibility here fires the VisibleChanged handler, which resizes the
				// control to fit the parts left visible.
				lenumType=value;
				switch(lenumType)
				{
					case Type.Default:
						// Default shows only the description: no heading, title or pager.
						llblItemHeading.Visible=false;
						ltxtTitle.Visible=false;
						lrtfDescription.Visible=true;
						lpnlBottom.Visible=false;
						break;
					case Type.Annotation:
						llblItemHeading.Text="Annotation Markup Item";
						ltxtTitle.Visible=true;
						this.BackColor=Color.SkyBlue;
						lpicBullet.Image=TcImageList.Instance()._Annot;
						lrtfDescription.Visible=true;
						lpnlBottom.Visible=true;
						break;
					case Type.Highlight:
						llblItemHeading.Text="Highlight Markup Item";
						this.BackColor=Color.SkyBlue;
						ltxtTitle.Visible=false;
						lrtfDescription.Visible=true;
						lpnlBottom.Visible=false;
						break;
					case Type.Resource:
						llblItemHeading.Text="Resource Markup Item";
						this.BackColor=Color.SkyBlue;
						ltxtTitle.Visible=true;
						lpicBullet.Image=TcImageList.Instance()._Resource;
						lrtfDescription.Visible=true;
						lpnlBottom.Visible=true;
						break;
					default:
						llblItemHeading.Text="Markup Item";
						ltxtTitle.Visible=true;
						lrtfDescription.Visible=true;
						lpnlBottom.Visible=true;
						break;
				}
			}
		}
		public void tcLineSelect()
		{
			if(Parent!=null && Parent.Controls.Count >0)
			{
				// The foreach casts every control in the parent to TcDRSSheetItem, so the parent
				// must hold only these items; the same holds for the other two select methods.
				foreach(TcDRSSheetItem item in Parent.Controls)
				{
					item._Line_Select=false;
				}
			}
			_Line_Select=true;
		}
		public void tcHighlightSelect()
		{
			if(Parent!=null && Parent.Controls.Count >0)
			{
				foreach(TcDRSSheetItem item in Parent.Controls)
				{
					item._Highlight_Select=false;
				}
			}
			_Highlight_Select=true;
		}
		public int tcInsertSelect()
		{
			if(Parent!=null && Parent.Controls.Count >0)
			{
				foreach(TcDRSSheetItem item in Parent.Controls)
				{
					item._Insert_Select=false;
				}
			}
			_Insert_Select=true;
			// Returns this control's child index as the drop target for a drag, or -1 with no
			// parent.
			return ((Parent!=null && Parent.Controls.Count>0)?Parent.Controls.GetChildIndex(this):-1);

		}
		public void tcFocus()
		{
			this.lrtfDescription.Focus();
		}
		#endregion
		#region "Event Handles: mouse DOWN score Icon UP"
		private void RtfActivated(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			tcLineSelect();
		}
		// Move the item control 
		public void tcMoveItem(int tintIndex)
		{
			// Runs only when a drag recorded a valid target index and target item; it then moves
			// this control there, clears the drag state and target's insertion mark, and
			// highlights this control.
			if(Parent.Controls.Count>lintMove_Index && lintMove_Index>-1 && (lobjMove_DrsSheetItem!=null))
			{
				_Index=lintMove_Index;
				lintMove_Index=-1;
				this.lintMove_X=-1;
				this.lintMove_Y=-1;
				lobjMove_DrsSheetItem._Insert_Select=false;
				_Highlight_Select=true;
				lobjMove_DrsSheetItem=null;
			
				this.lbolMove_Down=false;
			}
		}
		private void lpicBullet_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			if(lbolMove_Down)
			{
				// Example: control at Top 88 with the mouse at Y 30 on the bullet gives 118 in
				// parent coordinates, used to find the sibling at that point.
				int lintY=lintMove_Y + e.Y;
				int lintX=lintMove_X + e.X;
				
				if(lintX>0 && lintX<Parent.Width && lintY>0 && lintY<Parent.Height)
				{
					try
					{
						
						// If the point hits no child or a non-item control, the cast or member
						// call throws and the catch leaves the previous target in place.
						this.lobjMove_DrsSheetItem =(TcDRSSheetItem)(Parent.GetChildAtPoint(new System.Drawing.Point(lintX,lintY)));
						// tcInsertSelect is only called when the sibling is not already marked,
						// avoiding repeated clearing on every mouse move over the same item.
						if(!lobjMove_DrsSheetItem._Insert_Select)
							lintMove_Index=lobjMove_DrsSheetItem.tcInsertSelect();
					}
					catch
					{
					}
				}
			
			}
		}
		private void lpicBullet_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			tcMoveItem(lintMove_Index);
			this.lbolMove_Down=false;
		}
		private void lpicBullet_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Recording position before setting the flag means the first mouse move already has a
			// valid origin.
			this.lintMove_Y=Top;
			this.lintMove_X=Left;
			this.lbolMove_Down=true;
			tcLineSelect();
		}

		private void lpicBullet_Paint(object sender, 
			System.Windows.Forms.PaintEventArgs e)
		{
			if(_DisplayStyle==Type.Highlight && _BackColor!=Color.Empty)
			{
				// Centres a 16x18 box on the bullet; with the default 31x82 bullet, X = 15 - 8 = 7
				// and Y = 41 - 9 = 32. Drawn only in Highlight style, filled with the
				// description's back colour.
				int X=(lpicBullet.Width/2)-8;
				int Y=(lpicBullet.Height/2)-9;
				e.Graphics.FillRectangle(new SolidBrush(_BackColor),X,Y,16,18);
				e.Graphics.DrawRectangle(System.Drawing.Pens.Black,X,Y,16,18);
			}
		}
		#endregion

		
	}
}
