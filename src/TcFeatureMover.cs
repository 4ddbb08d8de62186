/*
 * Shows a fixed list of feature names in a docked user control and pops up a help window
 * describing the feature under the pointer or clicked. The constructor builds the controls, then
 * appends the feature rows, so the list exists before it is filled. Each row carries a heading as
 * its text and a description as its second subitem. When the selection changes or the list is
 * clicked, the two list handlers copy both strings into one shared TcHelpTip. They then place it
 * on screen beside the selected row. The tip is created lazily and rebuilt whenever the previous
 * one has been disposed.
 */
namespace ALVAZA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// The control is a column 176 pixels wide: a label docked at the top, the feature list filling
	/// the middle and a panel docked at the bottom. The list is added to Controls first so that it
	/// has the lowest index. WinForms lays out docked children from the highest index down, so the
	/// panel and the label claim their strips before the Fill list takes what remains. Adding the
	/// list last would let it take the whole area and sit under the other two.
	/// </summary>
	public class TcFeatureMover : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		/// <summary>
		/// Holds the 25x15 pictures that the list shows in SmallIcon view. Every row, from the
		/// designer and from tcFillItem, asks for image index 0, so this list must hold at least
		/// one image.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		/// <summary>
		/// Caption strip docked at the top. Its 23-pixel height is why the list starts at Y = 23.
		/// </summary>
		private System.Windows.Forms.Label lblTop;
		/// <summary>
		/// The feature list is single-select and has HoverSelection on. Resting the pointer on a
		/// row therefore selects it and raises SelectedIndexChanged, which is what makes the tip
		/// follow the pointer without a click.
		/// </summary>
		private System.Windows.Forms.ListView llstViewFeatures;
		private System.Windows.Forms.Timer timer1;
		/// <summary>
		/// Empty 40-pixel strip docked at the bottom, taking the space from Y = 304 to the
		/// control's height of 344.
		/// </summary>
		private System.Windows.Forms.Panel lpnlBottom;	
		/// <summary>
		/// The one help window reused by both list handlers. It starts null and is created on first
		/// use. It is replaced when the user has closed it, because a form shown modelessly is
		/// disposed when it closes and cannot be shown again.
		/// </summary>
		private ALVAZA.Interfaces_FORMS.TcHelpTip lobjTip=null;
		int i=0;
		public TcFeatureMover()
		{			
			// Must run first. It creates llstViewFeatures and adds the designer's single row;
			// tcFillItem would throw on a null list if the order were reversed.
			InitializeComponent();
			// Appends the feature rows after the designer's row, so that row stays at index 0.
			tcFillItem();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call. The finalizer path passes false
			// and must not touch other managed objects.
			if( disposing ) 
			{
				if (components != null) 
				{
					// components owns imageList1 and timer1, because both were constructed with it
					// as their container. Disposing it releases them along with this control.
					components.Dispose();
				}
			}
			// Lets the base UserControl dispose its child controls and its window handle.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcFeatureMover));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new System.Windows.Forms.ListViewItem.ListViewSubItem[]
			{
				new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Adaptive Viewer", System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(0)), ((System.Byte)(99))), System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(223)), ((System.Byte)(237))), new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, GraphicsUnit.Point, ((System.Byte)(0)))),
				new System.Windows.Forms.ListViewItem.ListViewSubItem(null, "Adaptive Viewer version 1.0.1")}, 0);
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblTop = new System.Windows.Forms.Label();
            this.llstViewFeatures = new System.Windows.Forms.ListView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lpnlBottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(25, 15);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // lblTop
            // 
            this.lblTop.BackColor = System.Drawing.SystemColors.Control;
            this.lblTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTop.ForeColor = System.Drawing.Color.Black;
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(176, 23);
            this.lblTop.TabIndex = 2;
            this.lblTop.Text = "List of Features";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // llstViewFeatures
            // 
            this.llstViewFeatures.AutoArrange = false;
            this.llstViewFeatures.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(223)), ((System.Byte)(237)));
            this.llstViewFeatures.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llstViewFeatures.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.llstViewFeatures.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(66)), ((System.Byte)(0)), ((System.Byte)(99)));
            this.llstViewFeatures.FullRowSelect = true;
            this.llstViewFeatures.GridLines = true;
            this.llstViewFeatures.HideSelection = false;
            this.llstViewFeatures.HoverSelection = true;
            this.llstViewFeatures.Items.AddRange(new System.Windows.Forms.ListViewItem[]
			{
				listViewItem1});
            this.llstViewFeatures.LabelWrap = false;
            this.llstViewFeatures.Location = new System.Drawing.Point(0, 23);
            this.llstViewFeatures.MultiSelect = false;
            this.llstViewFeatures.Name = "llstViewFeatures";
            this.llstViewFeatures.Size = new System.Drawing.Size(176, 281);
            this.llstViewFeatures.SmallImageList = this.imageList1;
            this.llstViewFeatures.TabIndex = 0;
            this.llstViewFeatures.View = System.Windows.Forms.View.SmallIcon;
            this.llstViewFeatures.Click += new System.EventHandler(this.llstViewFeatures_Click);
            this.llstViewFeatures.SelectedIndexChanged += new System.EventHandler(this.llstViewFeatures_SelectedIndexChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lpnlBottom
            // 
            this.lpnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlBottom.Location = new System.Drawing.Point(0, 304);
            this.lpnlBottom.Name = "lpnlBottom";
            this.lpnlBottom.Size = new System.Drawing.Size(176, 40);
            this.lpnlBottom.TabIndex = 1;
            // 
            // TcFeatureMover
            // 
            this.Controls.Add(this.llstViewFeatures);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.lpnlBottom);
            this.Name = "TcFeatureMover";
            this.Size = new System.Drawing.Size(176, 344);
            this.ResumeLayout(false);

		}
		#endregion

		private void timer1_Tick(object sender, System.EventArgs e)
		{
		}

		private void lbtnPlay_Click(object sender, System.EventArgs e)
		{
		}
		private void tcFillItem()
		{
			// Each row is built from a two-string array: the first string becomes the row's Text,
			// used as the tip heading, and the second becomes SubItems[1], used as the tip
			// message. Both list handlers read SubItems[1] without a check, so any row added with
			// a single string would throw ArgumentOutOfRangeException when selected. Every row
			// uses image index 0 of imageList1. AddRange appends, so the rows follow the
			// designer's row in array order.
			this.llstViewFeatures.Items.AddRange(new System.Windows.Forms.ListViewItem[]
			{				
				new System.Windows.Forms.ListViewItem(new string[]{"View Mode","In view mode, the markups are opened read-only"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Edit Mode","Used to open markups for editing"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Close Mode","The markup layer is closed at this mode"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Create markup","This is the method provided in AB to begin creating a new markup. It will request confirmation for closing any markup opened and provides an empty instance of markup for the user to enter new markup components."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"View Markup","This option is to open a markup on the markup list. When the option is selected, it will show the markup list to select a markup from. Upon selecting a markup from the list, AB will request confirmation to close any opened markup and load the selected markup over the content."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Edit Markup","The feature is there to open a markup to modify the content of it. When the option is selected it will generate a list of editable markups. However the non-editable markups also will be listed out on the markup owner’s AB. Then the user can select a markup by clicking on the link, and AB will request confirmation for closing any opened markup. Then the components of the markup will be loaded over the content."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Delete Markup","Delete markup is provided to delete a markup residing in the AB. User is able to select the markup from the list and delete it. AB will request confirmation to delete it."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Open markup","This option is to open a markup on the markup list. When the option is selected, it will show the markup list to select a markup from. Upon selecting a markup from the list, AB will request confirmation to close any opened markup and load the selected markup over the content."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Close Markup","This feature is used to close any opened markup. When the option is selected AB will prompt user to save any unsaved modification for the current markup. In completion of the process the original content will be available without any markup over it."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Send Markup","This feature will enable the AB users to share the markups with other AB users. AB will bundle the markup into a compressed format before sharing. This process will wrap up all the items in a markup to a single file, which will make it easy to share."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Merge Markup","This feature is provided to merge two existing markups. User is prompted to select the two markups, where in the case of the same markup is selected for both it will alert, give a new title and new author and editable/non-editable status. When merged the new markup will have all the markup components those were in the two selected markups."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Export markup","Export the markup to a sharable file"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Message Board","Empty"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Markup Page List","List of pages whre the markups are appearing"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Add Annotation","This is to add an annotation on the content where ever needed. To invoke this feature user may click on the relevant control. When the feature is invoked the pointer appearance will change. User can move the pointer to any place on the content viewing area and click the LMB to add the annotation. User is capable of adding a title and a description for the annotation. After added there will be an icon on the content indicating the annotation."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Delete Annoation","This will enable the user to delete one or more annotations. The delete option is there on the context menu of the annotation icon as well as on each of the annotation item’s context menu. If the user selects the delete option from the annotation icon the whole annotation will be deleted, else if the user selects the delete option from on of the annotation items, the particular item will only be deleted."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Move Annoation","User is allowed to move the existing annotations any where over the content viewing area. To do this user should drag and drop the icon(s)."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Add Resource File/Link","This is to add a resource link on the content where ever needed. To invoke this feature user may click on the relevant control. When the feature is invoked the pointer appearance will change. User can move the pointer to any place on the content viewing area and click the LMB to add the resource link. Resource links are twofold. It can be either a link describing a web address or a link to a file resource. For the web address type user is capable of adding a title and the web address. For the file link type user can add the title and browse the required file and copy it to a particular location where the AB is installed. After added there will be an icon on the content indicating the annotation. Depending on the link type the indicating icon will differ."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Delete Resource File/Link","This will enable the user to delete one or more resource links. The delete option is there on the context menu of the resource link icon as well as on each of the resource link item’s context menu. If the user selects the delete option from the resource link icon the whole resource link will be deleted, else if the user selects the delete option from on of the resource link items, the particular item will only be deleted."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Move Resource File/Link","This feature is there for the user to move the resource links over the content viewing area. User can drag and drop the resource link icons at the required position."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Add Highlight","This is to markup the content by highlighting the textual areas. There is a control to click on to invoke the highlight mode. When invoked, the pointer will be changed into a different cursor. User will be available to select a highlighting color from the color list. When the pointer is drag over the text area while LMB is clicked and released the selected area will be highlighted."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Erase Highlight","This feature is used to remove the added highlights. User can click on the relevant control to invoke the highlight remover and the appearance of the pointer will change. With that pointer when the user clicks the LMB on the highlighted area the highlight will be removed."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Save Profile List","Will save the modifications on profile list"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Save Markup","The feature will enable the users to save their markups for later reference. This option will save the markups consist of the highlights, the annotations and the resource links. This can be committed at any moment after doing any of the sub components for the first time. To save the markup components the AB will generate a unique id for it, and the user must give a title and the author name. After saving the markup it will be listed out in the list of markups within the AB. There is a ‘save as ‘option also where the markup can be saved with user entered data modified."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Save DRS","This will save any modification done to the DRS"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Save Note","This will save any modofication done to the current note"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Page Navigation","Purpose of this feature is to navigate through the content along consequent pages or random pages. When the user performs the navigation the content viewing area will be loaded with the related page. Following functionalities are associated with this feature."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Creating Note","This feature will allow the user to take notes while viewing the content. The feature can be invoked whenever needed. For a single profile user can have multiple short notes with different titles. Notes can be saved to refer later. User is capable of inserting images into the notes also. The note taking panel is equipped with zoom, undo/redo and the standard text formatting facilities. User is also enabled to export all the notes to a .rtf file"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Saving Notes","This will save any modofication done to the current note"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Deleting Note","This will delete the selected note"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Email Note","This feature will email a note in a special format to another Adaptive book user"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Page Navigation","Purpose of this feature is to navigate through the content along consequent pages or random pages. When the user performs the navigation the content viewing area will be loaded with the related page."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Creating Note","By clicking on 'New Note' button users can create a new note"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Saving Notes","This will save the note file"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Deleting Note","This will delete the Note file"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Importing Note","With this feature, an Adaptive book user can import a note which is exported to a special format"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Exporting Note","Used to export a note file to a special format which can only be understand by the Adaptive book"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Print Note","This feature will print the content of the note"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Creating DRS","The content, viewed in AB is copyright protected. Therefore AB is having a mechanism to protect the content from reusing outside the AB."}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Saving DRS","This will save the DRS file"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Deleting DRS","This will delete the DRS file"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Importing DRS","With this feature, an Adaptive book user can import a DRS which is exported to a special format"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Exporting DRS","This is to export thr DRS file into a format which can be understand by only the Adaptive book"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Email DRS","This can be used to package the DRS and email it to another Adaptive book user"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Print DRS","The content of the DRS can be printed to a single document"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Book Mark","With this feature the user can add a bookmark to a page in the same way they use it with a printed book"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Chapter Related Supplement","Thses are the supplemens related to the viewing chapter"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Book Related Supplement","These are the supplements that are common to whole book"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Content Index Page List","Empty"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"Help","Available via the menus, Help -> Adaptive Book Help or pressing F5"}, 0),
				new System.Windows.Forms.ListViewItem(new string[]{"About Box","Display the information about the Adaptive book version"}, 0),
			});
		}
		
		private void lbtnPause_Click(object sender, System.EventArgs e)
		{
		}

		private void llstFeatures_MouseDown(object sender, MouseEventArgs e)
		{
		}

		private void lbtnCloseFeature_Click(object sender, System.EventArgs e)
		{
			// Passes the request to the shared manager returned by TcManagerOperation.Instance(),
			// which decides how the mover is hidden, rather than hiding this control directly.
			TcManagerOperation.Instance().tcRequestToHideTheFeatureMover();
		}

		private void lchkFeature_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void llstViewFeatures_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// SelectedIndexChanged also fires when the selection is cleared, for example when the
			// hover selection moves off a row. At that moment SelectedIndices is empty, and
			// reading SelectedItems[0] would throw, so nothing is shown. MultiSelect is false, so
			// at most one item is selected and index 0 is always the one wanted.
			if (llstViewFeatures.SelectedIndices.Count>0) 
			{
				// The null test must come before the IsDisposed test, because reading IsDisposed
				// on a null reference throws.
				if (lobjTip==null)
					lobjTip = new Interfaces_FORMS.TcHelpTip();
				// The user may have closed the tip since it was last shown. A closed modeless form
				// is disposed and cannot be shown again, so a fresh one replaces it.
				if (lobjTip.IsDisposed)
					lobjTip = new Interfaces_FORMS.TcHelpTip();
				
				// The heading comes from the row's Text, the first string of the row's array in
				// tcFillItem.
				lobjTip._Heading = llstViewFeatures.SelectedItems[0].Text;
				// The message comes from the row's second subitem, the description string.
				lobjTip._Message = llstViewFeatures.SelectedItems[0].SubItems[1].Text;
				// The tip goes to the right of the list, level with the selected row. The point is
				// the row's X plus the list width, and the row's Y, then converted to screen
				// coordinates through the list. For example, a row at (0, 40) in a 176-wide list
				// gives (176, 40), which the list maps to the screen. The row bounds are in the
				// list's own coordinates, so the list itself does the mapping.
				lobjTip.Location = llstViewFeatures.PointToScreen(new Point(llstViewFeatures.SelectedItems[0].Bounds.Location.X+llstViewFeatures.Width,llstViewFeatures.SelectedItems[0].Bounds.Location.Y));
				// Keeps the tip above other windows. Without it, the tip could appear behind the
				// form that hosts this control.
				lobjTip.TopMost=true;
				// Show is modeless, so the list keeps responding to the pointer while the tip is
				// open. Calling Show on a tip that is already visible just keeps it visible with
				// the new heading, message and position.
				lobjTip.Show();
			}
		}

		/// <summary>
		/// Repeats the SelectedIndexChanged work on a click. Clicking a row that is already
		/// selected leaves the selection unchanged, so SelectedIndexChanged does not fire. If the
		/// tip was closed in the meantime, only this handler brings it back.
		/// </summary>
		private void llstViewFeatures_Click(object sender, System.EventArgs e)
		{
			// Guards against a click on empty space in the list, where no item is selected and
			// SelectedItems[0] would throw.
			if (llstViewFeatures.SelectedIndices.Count>0) 
			{
				// Same lazy creation as the selection handler: a new tip if none exists yet.
				if (lobjTip==null)
					lobjTip = new Interfaces_FORMS.TcHelpTip();
				// Replaces a tip that the user has closed, since the disposed form cannot be
				// reopened.
				if (lobjTip.IsDisposed)
					lobjTip = new Interfaces_FORMS.TcHelpTip();
				// Copies the selected row's heading into the tip, as the selection handler does.
				lobjTip._Heading = llstViewFeatures.SelectedItems[0].Text;
				// Copies the row's description from SubItems[1] into the tip.
				lobjTip._Message = llstViewFeatures.SelectedItems[0].SubItems[1].Text;
				// Uses the same placement as the selection handler: the row's X plus the list
				// width, and the row's Y, mapped to the screen through the list. The tip therefore
				// appears in the same place however the row was chosen.
				lobjTip.Location = llstViewFeatures.PointToScreen(new Point(llstViewFeatures.SelectedItems[0].Bounds.Location.X+llstViewFeatures.Width,llstViewFeatures.SelectedItems[0].Bounds.Location.Y));
				// Keeps the reopened tip above other windows.
				lobjTip.TopMost=true;
				// Shows the tip without blocking, so the user can keep pointing at or clicking
				// other rows.
				lobjTip.Show();
			}
		}
	}
}
