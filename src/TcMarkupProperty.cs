/*
 * Reads a markup XML file and shows its entries in a scrolling list, under a heading label. The
 * path constructor builds the controls first and then calls tcAddMarkupData. That method streams
 * the file with XmlTextReader, sets the heading from the Markup element and builds one
 * TcDRSSheetItem per Highlight, Annotation, ResLink or ResFile element. It gathers the items in an
 * ArrayList and hands them to the list control as an array only after the whole file parses. The
 * field lobjDRSSheetTemplate is shared scratch state, reassigned for each element as it is built.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

namespace ALVAZA {
	public class TcMarkupProperty : System.Windows.Forms.UserControl {

		#region Define variables

		/// <summary>
		/// Holds the item currently being filled by a parse case; after loading it still refers to
		/// the last item built.
		/// </summary>
		private TcDRSSheetItem	lobjDRSSheetTemplate;
		private TcDRSSheetList	lobjDRSSheetList;

		private Label			llblTopMesg;
		private Panel			lpnlContent;

		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructors

		public TcMarkupProperty () {
			InitializeComponent ();
		}
		/// <summary>
		/// InitializeComponent must run first because tcAddMarkupData writes into llblTopMesg and
		/// lobjDRSSheetList; the bool result is discarded, so a failed load only shows a message
		/// box.
		/// </summary>
		public TcMarkupProperty ( string tstrFilePath ) {
			InitializeComponent ();

			this.tcAddMarkupData ( tstrFilePath );
		}

		#endregion
		#region Implementations

#region Controls/Properties Load logic
		protected override void Dispose ( bool disposing ) {
			if ( disposing ) {
				if ( this.components != null ) this.components.Dispose ();
			}
			base.Dispose ( disposing );
		}

		/// <summary>
		/// The panel fills the control, the label docks to the top and the sheet list fills the
		/// rest; the list starts with an empty array and index -1, meaning nothing is selected.
		/// </summary>
		private void InitializeComponent () {
			this.llblTopMesg = new System.Windows.Forms.Label ();
			this.lobjDRSSheetList = new TcDRSSheetList ();
			this.lpnlContent = new System.Windows.Forms.Panel ();
			this.lpnlContent.SuspendLayout ();
			this.SuspendLayout ();
			// 
			// llblTopMesg
			// 
			this.llblTopMesg.BackColor = System.Drawing.Color.White;
			this.llblTopMesg.Dock = System.Windows.Forms.DockStyle.Top;
			this.llblTopMesg.Font = new System.Drawing.Font ( "Microsoft Sans Serif", 9F, ( (System.Drawing.FontStyle) ( ( System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline ) ) ), System.Drawing.GraphicsUnit.Point, ( (byte) ( 0 ) ) );
			this.llblTopMesg.ForeColor = System.Drawing.SystemColors.ControlText;
			this.llblTopMesg.Name = "llblTopMesg";
			this.llblTopMesg.Size = new System.Drawing.Size ( 500, 32 );
			this.llblTopMesg.TabIndex = 0;
			this.llblTopMesg.Text = "Heading";
			this.llblTopMesg.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// lobjDRSSheetList
			// 
			this.lobjDRSSheetList._Collections = new TcDRSSheetItem[0];
			this.lobjDRSSheetList._SelectedItem = null;
			this.lobjDRSSheetList._SelectedItemIndex = -1;
			this.lobjDRSSheetList.AutoScroll = true;
			this.lobjDRSSheetList.BackColor = System.Drawing.Color.White;
			this.lobjDRSSheetList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lobjDRSSheetList.Location = new System.Drawing.Point ( 0, 32 );
			this.lobjDRSSheetList.Name = "lobjDRSSheetList";
			this.lobjDRSSheetList.Size = new System.Drawing.Size ( 500, 340 );
			this.lobjDRSSheetList.TabIndex = 2;
			// 
			// lpnlContent
			// 
			this.lpnlContent.BackColor = System.Drawing.Color.White;
			this.lpnlContent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// The list comes before the label in this array so that WinForms docks the label
			// first, giving it the top strip; the Fill list then takes the remaining area.
			this.lpnlContent.Controls.AddRange ( new System.Windows.Forms.Control[] { this.lobjDRSSheetList, this.llblTopMesg } );
			this.lpnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lpnlContent.Name = "lpnlContent";
			this.lpnlContent.Size = new System.Drawing.Size ( 504, 376 );
			this.lpnlContent.TabIndex = 3;
			// 
			// TcMarkupProperty
			// 
			this.Controls.AddRange ( new System.Windows.Forms.Control[] { this.lpnlContent } );
			this.Name = "TcMarkupProperty";
			this.Size = new System.Drawing.Size ( 504, 376 );
			this.lpnlContent.ResumeLayout ( false );
			this.ResumeLayout ( false );
		}
#endregion

		/// <summary>
		/// Returns false when any exception occurs during parsing and true otherwise; on failure
		/// _Collections is left as it was, though the heading may already have changed.
		/// </summary>
		public bool tcAddMarkupData ( string tstrFilePath ) {
			ArrayList	larrlstTemp	= new ArrayList ();

			bool		lblnFlag;
			int			intIndex;

			XmlTextReader lobjXmlReader	= null;
			try {
				lobjXmlReader	= new XmlTextReader ( tstrFilePath );
				// With no resolver, external DTDs or entities named in the file are not fetched.
				lobjXmlReader.XmlResolver = null;
				// Whitespace nodes are skipped, so each Read lands on an element or text node and
				// the name checks below see real nodes.
				lobjXmlReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;

				while ( lobjXmlReader.Read () ) {
					switch ( lobjXmlReader.NodeType ) {
						case System.Xml.XmlNodeType.Element :
							switch ( lobjXmlReader.Name ) {
								// GetAttribute returns null for a missing attribute, which
								// concatenates as empty text, e.g. "AuthorName: , ".
								case "Markup": {
									llblTopMesg.Text = "MarkupName: " + lobjXmlReader.GetAttribute ( "CurrentMarkupName" ) + ", " +
                                                       "AuthorName: " + lobjXmlReader.GetAttribute ( "AuthorName" ) + ", " +
										               "Editable: "   + lobjXmlReader.GetAttribute ( "Editable" );

									break;
								}
								case "Highlight": {
									Color	lclrBackColor;
									
									// A Highlight always has exactly one sub item; its Chapter,
									// SubChapter, Page and Color attributes are copied before
									// reading forward to the child Text element.
									this.lobjDRSSheetTemplate  = new TcDRSSheetItem ();
									this.lobjDRSSheetTemplate._SubItems.Add ( new TcStoreListItem () );
									this.lobjDRSSheetTemplate._DisplayStyle = TcDRSSheetItem.Type.Highlight;

									( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ 0 ] )._Chap = lobjXmlReader.GetAttribute ( "Chapter" );
									( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ 0 ] )._Sec  = lobjXmlReader.GetAttribute ( "SubChapter" );
									( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ 0 ] )._Page = lobjXmlReader.GetAttribute ( "Page" );
									this.lobjDRSSheetTemplate._BackColor = TcHandlerHighlight.tcHexToColor ( lobjXmlReader.GetAttribute ( "Color" ) );
									lclrBackColor = new Color ();

									// A self-closing Highlight skips the loop and adds no item; an
									// item is added only when a Text element is found.
									lblnFlag = lobjXmlReader.IsEmptyElement;
									while ( !lblnFlag ) {
										// Stops at end of stream or at the closing Highlight tag,
										// so a Highlight without Text is dropped.
										if ( !lobjXmlReader.Read () || ( lobjXmlReader.NodeType == System.Xml.XmlNodeType.EndElement && "Highlight" == lobjXmlReader.Name ) ) break;
										if ( "Text" == lobjXmlReader.Name ) {
											( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ 0 ] )._Description = lobjXmlReader.ReadString ();

											this.lobjDRSSheetTemplate.tcUpdateData ();
											larrlstTemp.Add ( this.lobjDRSSheetTemplate );

											lblnFlag = true;
										}
									}
									break;
								}
								case "Annotation": {
									this.lobjDRSSheetTemplate  = new TcDRSSheetItem ();
									this.lobjDRSSheetTemplate._DisplayStyle = TcDRSSheetItem.Type.Annotation;

									// Convert.ToInt32 turns a missing attribute into 0 (the
									// Annotation is still added, with no sub items); a non-numeric
									// value throws and is caught below.
									intIndex		  = Convert.ToInt32 ( lobjXmlReader.GetAttribute ( "NumberOfItems" ) );
                                    string lstrChap    = lobjXmlReader.GetAttribute ( "Chapter" );
                                    string lstrSubChap = lobjXmlReader.GetAttribute ( "SubChapter" );
                                    string lstrPage    = lobjXmlReader.GetAttribute ( "Page" );

									// Each expected item needs a Title followed by its
									// Description: Title adds sub item number lintIndex1, and
									// Description fills that same index and ends the inner loop.
									// For example, NumberOfItems="2" with Title A, Description a,
									// Title B, Description b gives sub items 0 and 1.
									for ( int lintIndex1 = 0; lintIndex1 < intIndex; lintIndex1++ ) {
										lblnFlag = false;
										while ( !lblnFlag ) {
											// At end of stream the counter is set to the limit, so
											// the for loop exits as well and the partial item is
											// still added.
											if ( !lobjXmlReader.Read () ) { lintIndex1 = intIndex; break; }

											switch ( lobjXmlReader.Name ) {
												case "Title": {this.lobjDRSSheetTemplate._SubItems.Add ( new TcStoreListItem ( lobjXmlReader.ReadString (), "", lstrPage, lstrSubChap, lstrChap ) );break;}
												case "Description": {( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex1 ] )._Description = lobjXmlReader.ReadString ();lblnFlag = true;break;}
											}
										}
									}
									// One sheet item is added per Annotation element, however many
									// sub items it holds.
									this.lobjDRSSheetTemplate.tcUpdateData ();
									larrlstTemp.Add ( this.lobjDRSSheetTemplate );

									break;
								}
								case "ResLink": {
									this.lobjDRSSheetTemplate = new TcDRSSheetItem ();
									this.lobjDRSSheetTemplate._DisplayStyle = TcDRSSheetItem.Type.Resource;

									// Parsed like Annotation, except each sub item is created
									// empty and then filled; the SubChapter is the fixed text "Not
									// Added", and the LinkPath text goes into _Description.
									intIndex		  = Convert.ToInt32 ( lobjXmlReader.GetAttribute ( "NumberOfItems" ) );
                                    string lstrChap    = lobjXmlReader.GetAttribute ( "Chapter" );
                                    string lstrSubChap = "Not Added";
                                    string lstrPage    = lobjXmlReader.GetAttribute ( "Page" );

									for ( int lintIndex2 = 0; lintIndex2 < intIndex; lintIndex2++ ) {
										lblnFlag = false;
										while ( !lblnFlag ) {
											if ( !lobjXmlReader.Read () ) { lintIndex2 = intIndex; break; }

											switch ( lobjXmlReader.Name ) {
												case "Title": {
													this.lobjDRSSheetTemplate._SubItems.Add ( new TcStoreListItem () );

													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex2 ] )._Title = lobjXmlReader.ReadString ();
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex2 ] )._Chap  = lstrChap;
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex2 ] )._Sec   = lstrSubChap;
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex2 ] )._Page  = lstrPage;

													break;
												}
												// LinkPath completes the current item, so it must
												// follow its Title; otherwise the index lintIndex2
												// has no sub item yet.
												case "LinkPath": {
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex2 ] )._Description = lobjXmlReader.ReadString ();
													lblnFlag = true;

													break;
												}
											}
										}
									}
									this.lobjDRSSheetTemplate.tcUpdateData ();
									larrlstTemp.Add ( this.lobjDRSSheetTemplate );
									break;
								}
								// ResFile is handled identically to ResLink and gets the same
								// Resource display style; only the element name differs.
								case "ResFile": {
									this.lobjDRSSheetTemplate  = new TcDRSSheetItem ();
									this.lobjDRSSheetTemplate._DisplayStyle = TcDRSSheetItem.Type.Resource;

									intIndex		  = Convert.ToInt32 ( lobjXmlReader.GetAttribute ( "NumberOfItems" ) );
                                    string lstrChap    = lobjXmlReader.GetAttribute ( "Chapter" );
                                    string lstrSubChap = "Not Added";
                                    string lstrPage    = lobjXmlReader.GetAttribute ( "Page" );

									for ( int lintIndex3 = 0; lintIndex3 < intIndex; lintIndex3++ ) {
										lblnFlag = false;
										while ( !lblnFlag ) {
											if ( !lobjXmlReader.Read () ) { lintIndex3 = intIndex; break; }

											switch ( lobjXmlReader.Name ) {
												case "Title": { 
													this.lobjDRSSheetTemplate._SubItems.Add ( new TcStoreListItem () );

													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex3 ] )._Title = lobjXmlReader.ReadString ();
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex3 ] )._Chap  = lstrChap;
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex3 ] )._Sec   = lstrSubChap;
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex3 ] )._Page  = lstrPage;
													
													break;
												}
												case "LinkPath": {
													( (TcStoreListItem) this.lobjDRSSheetTemplate._SubItems [ lintIndex3 ] )._Description = lobjXmlReader.ReadString ();
													lblnFlag = true;

													break;
												}
											}
										}
									}
									this.lobjDRSSheetTemplate.tcUpdateData ();
									larrlstTemp.Add ( this.lobjDRSSheetTemplate );
									break;
								}
								default: break;
							}
							break;
						default: break;
					}
				}
			}
			catch ( Exception ex ) {
				// Shows the exception text and discards every item collected so far.
				MessageBox.Show ( ex.Message, "Adaptive Viewer", MessageBoxButtons.OK, MessageBoxIcon.Information );
				return false;
			}
			finally {
				// The reader is closed in finally so the file is released on success and on
				// failure alike.
				if ( lobjXmlReader != null ) lobjXmlReader.Close ();
			}

			//store collection array into storage properties
			this.lobjDRSSheetList._Collections = (TcDRSSheetItem [ ])larrlstTemp.ToArray ( typeof ( TcDRSSheetItem ) );
			return true;
		}

		/// <summary>
		/// Closes the form that hosts this control rather than the control itself.
		/// </summary>
		private void lbtnClose_Click ( object sender, System.EventArgs e ) {
			this.FindForm ().Close ();
		}

		#endregion
	}
}
