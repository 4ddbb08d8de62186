/*
 * Shows a course's markups (highlights, resource links, resource files and annotations) as rows of
 * a details ListView and turns those rows into a plain-text review sheet. tcLoad builds the rows
 * from per-page ArrayLists held by TcHandlerMarkup, then attaches the sorter.
 * tcMergeMarkupForPrinting reads the rows in their current display order. A row for an icon with
 * several items keeps that item list in its Tag and shows "+" in column 1. Double-click expands
 * such a row into one row per item, marked "#", and collapses it back. Selecting a row navigates
 * to its page and position, and clicking a header rebuilds the list collapsed before sorting it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace ALVAZA
{
	/// <summary>
	/// Lists the markups of the course and builds a review sheet from them.
	/// </summary>
	public class TcMarkupList : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The ListView's column indices are used by position throughout: 0 image, 1 expand marker,
		/// 2 page, 3 type text, 4 description, 5 chapter, 6 lesson, 7 X, 8 Y.
		/// </summary>
		private System.Windows.Forms.ListView llstMarkups;
		private System.Windows.Forms.ColumnHeader lclmExpand;
		private System.Windows.Forms.ColumnHeader lclmType;
		private System.Windows.Forms.ColumnHeader lclmDiscription;
		private System.Windows.Forms.ColumnHeader lclmPage;
		private System.Windows.Forms.ColumnHeader lclmTypeImage;
		private System.Windows.Forms.ColumnHeader lclmSCO;
		private System.Windows.Forms.ColumnHeader lclmLession;
		private System.Windows.Forms.ImageList lobjImgList;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader lclmXCordinate;
		private System.Windows.Forms.ColumnHeader lclmYCordinate;

		/// <summary>
		/// llstMarkups_ColumnClick sets _ColumnNo and _SortBy on this sorter before calling Sort;
		/// tcLoad installs it on the ListView.
		/// </summary>
		TcMarkupSorter lobjItemSorter = new TcMarkupSorter();

		// Holds the review sheet built from the contents of the markup list
		RichTextBoxEx lrtfReviewSheet = new RichTextBoxEx();
		/// <summary>
		/// llstMarkups_MouseHover sets its text.
		/// </summary>
		private System.Windows.Forms.ToolTip lobjToolTip;

		public TcMarkupList()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcMarkupList));
			this.llstMarkups = new System.Windows.Forms.ListView();
			this.lclmTypeImage = new System.Windows.Forms.ColumnHeader();
			this.lclmExpand = new System.Windows.Forms.ColumnHeader();
			this.lclmPage = new System.Windows.Forms.ColumnHeader();
			this.lclmType = new System.Windows.Forms.ColumnHeader();
			this.lclmDiscription = new System.Windows.Forms.ColumnHeader();
			this.lclmSCO = new System.Windows.Forms.ColumnHeader();
			this.lclmLession = new System.Windows.Forms.ColumnHeader();
			this.lclmXCordinate = new System.Windows.Forms.ColumnHeader();
			this.lclmYCordinate = new System.Windows.Forms.ColumnHeader();
			this.lobjImgList = new System.Windows.Forms.ImageList(this.components);
			this.lobjToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// llstMarkups
			// 
			this.llstMarkups.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						   this.lclmTypeImage,
																						   this.lclmExpand,
																						   this.lclmPage,
																						   this.lclmType,
																						   this.lclmDiscription,
																						   this.lclmSCO,
																						   this.lclmLession,
																						   this.lclmXCordinate,
																						   this.lclmYCordinate});
			this.llstMarkups.Dock = System.Windows.Forms.DockStyle.Fill;
			this.llstMarkups.FullRowSelect = true;
			this.llstMarkups.GridLines = true;
			this.llstMarkups.Name = "llstMarkups";
			this.llstMarkups.Size = new System.Drawing.Size(744, 160);
			this.llstMarkups.SmallImageList = this.lobjImgList;
			this.llstMarkups.TabIndex = 0;
			this.llstMarkups.View = System.Windows.Forms.View.Details;
			this.llstMarkups.DoubleClick += new System.EventHandler(this.llstMarkups_DoubleClick);
			this.llstMarkups.MouseHover += new System.EventHandler(this.llstMarkups_MouseHover);
			this.llstMarkups.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.llstMarkups_ColumnClick);
			this.llstMarkups.SelectedIndexChanged += new System.EventHandler(this.llstMarkups_SelectedIndexChanged);
			// 
			// lclmTypeImage
			// 
			this.lclmTypeImage.Text = "";
			this.lclmTypeImage.Width = 20;
			// 
			// lclmExpand
			// 
			this.lclmExpand.Text = "+/-";
			this.lclmExpand.Width = 30;
			// 
			// lclmPage
			// 
			this.lclmPage.Text = "Page";
			// 
			// lclmType
			// 
			this.lclmType.Text = "Type";
			this.lclmType.Width = 90;
			// 
			// lclmDiscription
			// 
			this.lclmDiscription.Text = "Description";
			this.lclmDiscription.Width = 450;
			// 
			// lclmSCO
			// 
			this.lclmSCO.Text = "Chapter";
			this.lclmSCO.Width = 180;
			// 
			// lclmLession
			// 
			this.lclmLession.Text = "Lesson";
			this.lclmLession.Width = 180;
			// 
			// lclmXCordinate
			// 
			this.lclmXCordinate.Text = "X";
			this.lclmXCordinate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lclmXCordinate.Width = 30;
			// 
			// lclmYCordinate
			// 
			this.lclmYCordinate.Text = "Y";
			this.lclmYCordinate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.lclmYCordinate.Width = 30;
			// 
			// lobjImgList
			// 
			this.lobjImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.lobjImgList.ImageSize = new System.Drawing.Size(15, 15);
			this.lobjImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgList.ImageStream")));
			this.lobjImgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// TcMarkupList
			// 
			this.Controls.Add(this.llstMarkups);
			this.Name = "TcMarkupList";
			this.Size = new System.Drawing.Size(744, 160);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Fills the rows first and only then installs the sorter on the ListView.
		/// </summary>
		public void tcLoad()
		{
			// This function allow panel to be populated with available markups
			tcFillList();
			llstMarkups.ListViewItemSorter = lobjItemSorter;
		}

		/// <summary>
		/// Clears the sheet and writes a header from the annotater and profile singletons, then one
		/// numbered block per ListView row in display order. Any exception returns false and leaves
		/// the sheet holding whatever text was written up to that point.
		/// </summary>
		public bool tcMergeMarkupForPrinting()
		{
			lrtfReviewSheet.Text = "";
			try
			{
				lrtfReviewSheet.AppendText("            Markup - " + TcHandlerAnnotater.Instance()._CurrentMarkupName);
				lrtfReviewSheet.AppendText("\n");

				lrtfReviewSheet.AppendText("            Author - " + TcHandlerAnnotater.Instance()._Author);
				lrtfReviewSheet.AppendText("\n");

				lrtfReviewSheet.AppendText("            Editable State - " + TcHandlerAnnotater.Instance()._Editable.ToString());
				lrtfReviewSheet.AppendText("\n");

				lrtfReviewSheet.AppendText("            Compatible Profile - " + TcHandlerProfile.Instance()._ProfileName);
				lrtfReviewSheet.AppendText("\n");

				lrtfReviewSheet.AppendText("______________________________________________________________");
				lrtfReviewSheet.AppendText("\n");
				lrtfReviewSheet.AppendText("______________________________________________________________");
				lrtfReviewSheet.AppendText("\n");
				lrtfReviewSheet.AppendText("\n");

				// Counts every row, so after an expand the inserted child rows also get their own
				// numbers.
				int liItemNo = 1;
				foreach( ListViewItem lvItem  in  llstMarkups.Items)
				{
					// A null Tag marks a single-item row: a highlight, an icon with one item, or a
					// child row inserted by tcExpand. An expanded group row keeps its Tag, so its
					// items print both under it and as the following child rows.
					if(lvItem.Tag == null)
					{
						lrtfReviewSheet.AppendText("Markup Item Number "+ liItemNo.ToString());
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Page:- "+ lvItem.SubItems[2].Text);
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Chapter:- "+ lvItem.SubItems[5].Text);
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Lesson:- "+ lvItem.SubItems[6].Text);
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Type:- "+ lvItem.SubItems[3].Text);
						lrtfReviewSheet.AppendText("\n");
						// Splits title and body onto separate lines, e.g. "Intro:-See page 4"
						// prints as "Intro", then "See page 4". For single resource links, built
						// with ":- ", the second line keeps a leading space.
						lrtfReviewSheet.AppendText("Description:- "+ lvItem.SubItems[4].Text.Replace(":-","\n"));
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("\n");
					}
					else
					{
						lrtfReviewSheet.AppendText("Markup Item Number "+ liItemNo.ToString());
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Page:- "+ lvItem.SubItems[2].Text);
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Chapter:- "+ lvItem.SubItems[5].Text);
						lrtfReviewSheet.AppendText("\n");
						lrtfReviewSheet.AppendText("Lesson:- "+ lvItem.SubItems[6].Text);
						lrtfReviewSheet.AppendText("\n");
                        string lsType = lvItem.SubItems[3].Text;
						lrtfReviewSheet.AppendText("Type:- "+ lsType);
						
						lrtfReviewSheet.AppendText("\n");

						// The Tag is the icon's item list assigned in tcFillList.
						ArrayList larSubItems = (ArrayList)lvItem.Tag;

						lrtfReviewSheet.AppendText("This Markup Item Contains "+ larSubItems.Count +" Sub Items");
						lrtfReviewSheet.AppendText("\n");

						// Any type text other than the three listed maps to High, which adds
						// nothing after the sub-item count.
						switch(  lsType == "Annotation" ? Type.Annot : 
							lsType == "Resource File" ? Type.ResF :
							lsType == "Resource Link" ? Type.ResL : Type.High )
						{
							case Type.Annot :
							// The typed foreach casts each element, so an element of another class
							// throws InvalidCastException and the method returns false.
							foreach(TcStoreAnnotationItem lobjItem in larSubItems)
							{
								lrtfReviewSheet.AppendText( lobjItem._ItemNumber + ". Description:- " + lobjItem._Title + "\n" 
									+ lobjItem._Description);
								lrtfReviewSheet.AppendText("\n");
							}
							break;

							// tcFillList never gives highlight rows a Tag, so no row reaches this
							// case from the fill.
							case Type.High :
							break;

							case Type.ResF :
							foreach(TcStoreResourceItem lobjItem in larSubItems)
							{
								lrtfReviewSheet.AppendText( lobjItem._ItemNumber + ". Description:- " + lobjItem._Title + "\n" 
									+ lobjItem._LinkPath);
								lrtfReviewSheet.AppendText("\n");
							}
							break;

							case Type.ResL :
							foreach(TcStoreResourceItem lobjItem in larSubItems)
							{
								lrtfReviewSheet.AppendText( lobjItem._ItemNumber + ". Description:- " + lobjItem._Title + "\n" 
									+ lobjItem._LinkPath);
								lrtfReviewSheet.AppendText("\n");
							}
							break;
						}
					}
					liItemNo++;
				}
			}
			catch
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Rebuilds all rows from scratch. Per page, rows are added in the order highlights,
		/// resource links, resource files, annotations, and a page whose entry is null adds
		/// nothing. This discards any expanded state.
		/// </summary>
		private void tcFillList()
		{

			llstMarkups.Items.Clear();

			ListViewItem	llviItem;

			// year is the zero-based page index into the TcHandlerMarkup collections; the
			// displayed page number is year + 1, e.g. index 0 shows page "1".
			for(int year = 0; year < TcHandlerProfile.Instance()._TotalPages; year++)
			{
				int liPage = year + 1;
				// The chapter name for the page fills the Chapter column, and each item's
				// _SubChapter fills the Lesson column.
				string lsPage = TcHandlerProfile.Instance().tcGetChapterName(liPage);
				string lsPageNo = liPage.ToString();
				// HighLight
				ArrayList larPageHLs = (ArrayList)TcHandlerMarkup.larBookHighlight[year];
				if(larPageHLs != null)
				{
					foreach(TcStoreHighLightItem lobjHL in larPageHLs)
					{
                        // Highlights always become single rows: marker "-", image index 2, no Tag.
                        string[] larrCols = new string[] {"", "-", lsPageNo, "Highlight", lobjHL._Text, lsPage, 
                            lobjHL._SubChapter, lobjHL._DownX.ToString(), lobjHL._DownY.ToString()};
						llviItem = new ListViewItem(
                            larrCols, 2);
						llviItem.Tag = null;
						llstMarkups.Items.Add(llviItem);
					}
				}

				// ResourceLink
				ArrayList larPageRLs = (ArrayList)TcHandlerMarkup.larBookResLink[year];
				if(larPageRLs != null)
				{
					foreach(TcURLIcon lobjRL in larPageRLs)
					{
						// With more than one item the row is a collapsed group ("+", image 4, Tag
						// = item list). Otherwise the first item is shown directly, so an empty
						// list makes the [0] access throw.
						if(lobjRL.surlList.Count > 1)
						{
							string[] larrCols = new string[] {"",
								"+",
						        lsPageNo,
						        "Resource Link",
						        "This icon contains multiple Resource Link items",
						        lsPage,
						        lobjRL._SubChapter,
						        lobjRL._X.ToString(),
						        lobjRL._Y.ToString()};
							llviItem = new ListViewItem(
								larrCols, 4);
							llviItem.Tag = lobjRL.surlList;
						}
						else
						{
							// The title and path are joined with ":- ", whereas resource files and
							// annotations use ":-".
							string[] larrCols = new string[] {"",
								"-",
								lsPageNo,
								"Resource Link",
								((TcStoreResourceItem)lobjRL.surlList[0])._Title + ":- " + ((TcStoreResourceItem)lobjRL.surlList[0])._LinkPath,
								lsPage,
								lobjRL._SubChapter,
								lobjRL._X.ToString(),
								lobjRL._Y.ToString()};
							llviItem = new ListViewItem(
								larrCols, 3);
							llviItem.Tag = null;
						}

						llstMarkups.Items.Add(llviItem);
					}
				}


				// Resource file
				ArrayList larPageRFs = (ArrayList)TcHandlerMarkup.larBookResFile[year];
				if(larPageRFs != null)
				{
					foreach(TcFileIcon lobjRF in larPageRFs)
					{
						// Same group-or-single rule as resource links, with the same image indices
						// 4 and 3.
						if(lobjRF.sfileList.Count > 1)
						{
							string[] larrCols = new String[] {"",
                                "+",
                                lsPageNo,
                                "Resource File",
                                "This icon contains multiple Resource File items",
                                lsPage,
                                lobjRF._SubChapter,
                                lobjRF._X.ToString(),
                                lobjRF._Y.ToString()};
							llviItem = new ListViewItem(
								larrCols,
								4);
							llviItem.Tag = lobjRF.sfileList;
						}
						else
						{
							string[] larrCols = new String[] {"",
                                "-",
                                lsPageNo,
                                "Resource File",
                                ((TcStoreResourceItem)lobjRF.sfileList[0])._Title + ":-" + ((TcStoreResourceItem)lobjRF.sfileList[0])._LinkPath,
                                lsPage,
                                lobjRF._SubChapter,
                                lobjRF._X.ToString(),
                                lobjRF._Y.ToString()};
							llviItem = new ListViewItem(larrCols,
								3);
							llviItem.Tag = null;
						}

						llstMarkups.Items.Add(llviItem);

					}
				}

				// Annotations.
				ArrayList larPageANs = (ArrayList)TcHandlerMarkup.larBookAnnotation[year];
				if(larPageANs != null)
				{

					foreach(TcAnnotationIcon lobjAN in larPageANs)
					{
						// Annotation rows use image 1 when grouped and 0 when single.
						if(lobjAN.sannotList.Count > 1)
						{
							string[] larrCols = new String[] {"",
                                "+",
                                lsPageNo,
                                "Annotation",
                                "This icon contains multiple Annotation items",
                                lsPage,
                                lobjAN._SubChapter,
                                lobjAN._X.ToString(),
                                lobjAN._Y.ToString()};
							llviItem = new ListViewItem(larrCols,1);
							llviItem.Tag = lobjAN.sannotList;
						}
						else
						{
							string[] larrCols = new String[] {"",
                                "-",
                                lsPageNo,
                                "Annotation",
                                ((TcStoreAnnotationItem)lobjAN.sannotList[0])._Title + ":-" + ((TcStoreAnnotationItem)lobjAN.sannotList[0])._Description,
                                lsPage,
                                lobjAN._SubChapter,
                                lobjAN._X.ToString(),
                                lobjAN._Y.ToString()};
							llviItem = new ListViewItem(larrCols,
								0);
							llviItem.Tag = null;
						}

						llstMarkups.Items.Add(llviItem);
					}
				}
			}

		}

		#region Expand / Shrink.
		/// <summary>
		/// Requires a selected row whose Tag is an item ArrayList, which llstMarkups_DoubleClick
		/// checks. The first item overwrites the selected row in place, and each later item is
		/// inserted just below the previous one. For example, with the selected row at index 5 and
		/// three items, row 5 is updated and new rows go in at 6 and 7.
		/// </summary>
		private void tcExpand()
		{
			ListViewItem llviItem ;
			int iItem = llstMarkups.SelectedItems[0].Index;
			string lsPage = llstMarkups.SelectedItems[0].SubItems[2].Text;
			string lsType = llstMarkups.SelectedItems[0].SubItems[3].Text;
			string lsChapter = llstMarkups.SelectedItems[0].SubItems[5].Text;
			string lsLesson = llstMarkups.SelectedItems[0].SubItems[6].Text;

			Type lobjType = lsType == "Annotation" ? Type.Annot : 
				lsType == "Resource File" ? Type.ResF :
				lsType == "Resource Link" ? Type.ResL : Type.High ;

			ArrayList larrSubItems = (ArrayList)llstMarkups.SelectedItems[0].Tag;

			// Replaced on the first iteration by the group row's X/Y, so every child row carries
			// the icon's position for navigation.
			string lsX = "0";
			string lsY = "0";
			switch(lobjType)
			{
				case Type.Annot :
					foreach(TcStoreAnnotationItem lobjItem in larrSubItems)
					{
						// Only the first iteration matches: inserting below the selected row
						// leaves its index unchanged while iItem moves past it.
						if (iItem == llstMarkups.SelectedItems[0].Index)
						{
							llstMarkups.Items[iItem].ImageIndex = 0;
							// "#" marks the row as expanded, so the next double-click routes it to
							// tcShrink. Inserted child rows have no Tag, so double-clicking them
							// does nothing.
							llstMarkups.Items[iItem].SubItems[1].Text = "#";
							llstMarkups.Items[iItem].SubItems[4].Text = lobjItem._Title + ":-" + lobjItem._Description;
							lsX = llstMarkups.Items[iItem].SubItems[7].Text;
							lsY = llstMarkups.Items[iItem].SubItems[8].Text;                            
							iItem++;
						}
						else
						{
                            string[] larrCols = new String[] {"",
							     "#",
                                 lsPage,
                                 "Annotation",
                                 lobjItem._Title + ":-" + lobjItem._Description,
                                 lsChapter,
                                 lsLesson,
							     lsX,
							     lsY};
							llviItem = new ListViewItem(larrCols,0);
							llstMarkups.Items.Insert(iItem,llviItem);
							iItem ++;
						}
					}
					break;
				
				case Type.High  :  break;

				case Type.ResF  :
					foreach(TcStoreResourceItem lobjItem in larrSubItems)
					{
						if (iItem == llstMarkups.SelectedItems[0].Index)
						{
							// After expanding, the group row takes image 3, the same index used
							// for single resource rows.
							llstMarkups.Items[iItem].ImageIndex = 3;
							llstMarkups.Items[iItem].SubItems[1].Text = "#";
							llstMarkups.Items[iItem].SubItems[4].Text = lobjItem._Title + ":- " + lobjItem._LinkPath;
							lsX = llstMarkups.Items[iItem].SubItems[7].Text;
							lsY = llstMarkups.Items[iItem].SubItems[8].Text;
							iItem ++;
						}
						else
						{
							string[] larrCols = new String[] { "",
						        "#",
						        lsPage,
						        "Resource File",
						        lobjItem._Title + ":- " + lobjItem._LinkPath,
						        lsChapter,
						        lsLesson,
						        lsX,
						        lsY};
							llviItem = new ListViewItem(
								larrCols,
								3);
							llstMarkups.Items.Insert(iItem,llviItem);
							iItem ++;
						}
					}
					break;

				case Type.ResL  :
					foreach(TcStoreResourceItem lobjItem in larrSubItems)
					{
						if (iItem == llstMarkups.SelectedItems[0].Index)
						{
							llstMarkups.Items[iItem].ImageIndex = 3;
							llstMarkups.Items[iItem].SubItems[1].Text = "#";
							llstMarkups.Items[iItem].SubItems[4].Text = lobjItem._Title + ":- " + lobjItem._LinkPath;
							lsX = llstMarkups.Items[iItem].SubItems[7].Text;
							lsY = llstMarkups.Items[iItem].SubItems[8].Text;
							iItem ++;
						}
						else
						{
							string[] larrCols = new String[] { "",
						        "#",
						        lsPage,
						        "Resource Link",
						        lobjItem._Title + ":- " + lobjItem._LinkPath,
						        lsChapter,
                                lsLesson,
						        lsX,
						        lsY};
							llviItem = new ListViewItem(
								larrCols,
								3);
							llstMarkups.Items.Insert(iItem,llviItem);
							iItem ++;
						}
					}
					break;
			}
		}
		
		/// <summary>
		/// Restores the group row's "+" marker, image and summary text, then deletes the Count - 1
		/// rows directly below it, which are the rows tcExpand inserted. For example, three items
		/// at index 5 remove the row at index 6 twice.
		/// </summary>
		private void tcShrink()
		{
			// This relies on the children still sitting directly under the group row; sorting
			// never splits them because llstMarkups_ColumnClick refills the list collapsed first.
			int liRows = ( (ArrayList) llstMarkups.SelectedItems[0].Tag).Count;
			int iItem = llstMarkups.SelectedItems[0].Index;
			string lsType = llstMarkups.SelectedItems[0].SubItems[3].Text;

			Type lobjType = lsType == "Annotation" ? Type.Annot : 
				lsType == "Resource File" ? Type.ResF :
				lsType == "Resource Link" ? Type.ResL : Type.High ;

			ArrayList larrSubItems = (ArrayList)llstMarkups.SelectedItems[0].Tag;

			switch(lobjType)
			{
				case Type.Annot :  
					llstMarkups.SelectedItems[0].ImageIndex = 1;
					llstMarkups.SelectedItems[0].SubItems[1].Text = "+";
					llstMarkups.SelectedItems[0].SubItems[4].Text = "This icon contains multiple Annotation items";
					for(int j=1; j < liRows; j++)
					{
						llstMarkups.Items.RemoveAt(iItem + 1);
					}
					break;

				case Type.High  :
					break;

				case Type.ResF  :
					llstMarkups.SelectedItems[0].ImageIndex = 4;
					llstMarkups.SelectedItems[0].SubItems[1].Text = "+";
					llstMarkups.SelectedItems[0].SubItems[4].Text = "This icon contains multiple Resource File items";
					for(int j=1; j < liRows; j++)
					{
						llstMarkups.Items.RemoveAt(iItem + 1);
					}
					break;

				case Type.ResL  :
					llstMarkups.SelectedItems[0].ImageIndex = 4;
					llstMarkups.SelectedItems[0].SubItems[1].Text = "+";
					llstMarkups.SelectedItems[0].SubItems[4].Text = "This icon contains multiple Resource Link items";
					for(int j=1; j < liRows; j++)
					{
						llstMarkups.Items.RemoveAt(iItem + 1);
					}
					break;
			}
		}
		#endregion

		#region eventhandling.		

		private void llstMarkups_DoubleClick(object sender, System.EventArgs e)
		{
			// The else-if binds to the inner if, so a row with a Tag toggles on "+" or "#", and
			// rows without a Tag are ignored.
			if(llstMarkups.SelectedIndices.Count > 0 && llstMarkups.SelectedItems[0].Tag != null)
				if(llstMarkups.SelectedItems[0].SubItems[1].Text == "+")
					tcExpand();
				else if(llstMarkups.SelectedItems[0].SubItems[1].Text == "#")
					tcShrink();

		}

		/// <summary>
		/// Fires on every selection change and passes the page column and the X/Y columns to
		/// navigation; Convert.ToInt32 throws if any of them is not integer text.
		/// </summary>
		private void llstMarkups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(llstMarkups.SelectedIndices.Count >0)
				TcManagerNavigation.Instance().tcGotoPage(Convert.ToInt32(llstMarkups.SelectedItems[0].SubItems[2].Text),
					new Point(Convert.ToInt32(llstMarkups.SelectedItems[0].SubItems[7].Text),
					Convert.ToInt32(llstMarkups.SelectedItems[0].SubItems[8].Text)));
		}

		private void llstMarkups_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Re-sorting would move expanded child rows away from their parent, so the list is
			// rebuilt with every group collapsed before sorting.
			tcFillList();
			// Both sorter fields receive the clicked column index before the sort runs.
			lobjItemSorter._ColumnNo = e.Column;
			lobjItemSorter._SortBy   = e.Column;
			llstMarkups.Sort();
		}

		private void llstMarkups_MouseHover(object sender, System.EventArgs e)
		{
			// Shows the description of the first selected row, not of the row under the pointer,
			// and only when a row is selected.
			if(llstMarkups.SelectedIndices.Count > 0)
				lobjToolTip.SetToolTip((Control) sender, llstMarkups.SelectedItems[0].SubItems[4].Text);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Holds the review sheet; its text reflects the rows only after tcMergeMarkupForPrinting
		/// has returned true.
		/// </summary>
		public RichTextBoxEx _RTF
		{
			get { return lrtfReviewSheet; }
		}
		#endregion

		/// <summary>
		/// Classifies the row type text in the switches of tcMergeMarkupForPrinting, tcExpand and
		/// tcShrink. Inside this class the name hides System.Type.
		/// </summary>
		enum Type
		{
			Annot =0,
			ResL  =1,
			ResF  =2,
			High  =3
		}
	}
}
