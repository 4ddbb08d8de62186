/*
 * Event handlers for the main window's markup tools and toolbars. They toggle erase mode and the
 * visibility of annotations, resource links and highlights, and keep the toolbar menu entries in
 * step with the toolbars. They also refresh hover tooltips and forward save, save-as, email,
 * export, print and navigation requests. Most handlers change button or menu state, then call
 * shared manager or handler objects obtained through Instance(). The show/hide toggles use each
 * toolbar button's ImageIndex as their on/off state. Synchronizing back to the server runs on a
 * new thread behind a progress form.
 */
using System;
using System.IO;
using System.Drawing;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using System.Windows.Forms;
using Chris.Beckett.MenuImageLib;
using ALVAZA.Interfaces_FORMS;
using DotNetWidgets;

namespace ALVAZA
{
    public partial class TcMainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// The erase button's Pushed state is the toggle. Turning erase on unpushes the annotation,
        /// resource, highlight and select buttons, clears the viewer's other add modes and enables
        /// the highlight handler. Turning it off disables the highlight handler and restores the
        /// normal cursor.
        /// </summary>
        private void menuItemEraseHighlight_Click(System.Object sender, System.EventArgs e)
		{
			//Toggle erase highlight option and set current markup .
			if (!ltbbtnEraseMarkup.Pushed)
			{
				lobjHtmlViewer.tcSetCursor("erase");
				lobjHtmlViewer.eraseHighlight = true;
				ltbbtnAddAnnotation.Pushed = false;
				ltbbtnAddResource.Pushed = false;
				ltbbtnEraseMarkup.Pushed = true;
				ltbbtnHighlight.Pushed = false;
				ltbbtnSelectMarkup.Pushed = false;
				// In erase mode the highlight color field holds the document's background color as
				// a string.
				lobjHtmlViewer.lHlColor = lobjHtmlViewer.HTMLDocument.bgColor.ToString();
				lobjHtmlViewer.addHighlight = false;
				lobjHtmlViewer.addLink = false;
				lobjHtmlViewer.addAnnotation = false;
				TcHandlerHighlight.Instance()._CanHighlight = true;
			}
			else
			{
				TcHandlerHighlight.Instance()._CanHighlight = false;
				lobjHtmlViewer.eraseHighlight = false;
				ltbbtnEraseMarkup.Pushed = false;
				lobjHtmlViewer.tcSetCursor("normal");
			}
			// Runs after either branch. Annotation, link and highlight adding stay off, and the
			// annotater and resource linker are disabled, so at most erase mode remains active.
			lobjHtmlViewer.addAnnotation = false;
			lobjHtmlViewer.addLink = false;
			lobjHtmlViewer.addHighlight = false;
			TcHandlerAnnotater.Instance()._CanAnnotate = false;
			TcHandlerResLinker.Instance()._CanLinked = false;
		}
		/// <summary>
		/// ImageIndex 11 means annotations are shown and 27 means hidden. Any index other than 11
		/// is treated as hidden and switches to 11. For example, 11 becomes 27 and the annotations
		/// are hidden.
		/// </summary>
		private void menuItemShowAnnotations_Click(System.Object sender, System.EventArgs e)
		{
//			annot 11
//			resources 12 link
//			highlight 13
//			noannot 27
//			noresources 28
//			nohighlight 29
			if (ltbbtnViewAnnot.ImageIndex == 11)
			{
				ltbbtnViewAnnot.ImageIndex = 27;
				lobjMenuImage.SetMenuImage(menuItemShowAnnotations,"27");
			}
			else
			{
				ltbbtnViewAnnot.ImageIndex = 11;
				lobjMenuImage.SetMenuImage(menuItemShowAnnotations,"11");
			}
			// This reads the index that was just set, so the show call happens exactly when the
			// toggle has turned on.
			if (ltbbtnViewAnnot.ImageIndex == 11)
			{
				// it is on
				TcManagerMarkup.Instance().tcShowAnnotions();
			}
			else
			{
				// it is off
				TcManagerMarkup.Instance().tcHideAnnotations();
			}
		}

		/// <summary>
		/// Works the same as the annotation toggle, with 12 for shown and 28 for hidden resource
		/// links.
		/// </summary>
		private void menuItemShowResources_Click(System.Object sender, System.EventArgs e)
		{
			//			annot 11
//			resources 12 link
//			highlight 13
//			noannot 27
//			noresources 28
//			nohighlight 29
			if (ltbbtnViewResLink.ImageIndex == 12)
			{
				ltbbtnViewResLink.ImageIndex = 28;
				lobjMenuImage.SetMenuImage(menuItemShowResources,"28");
			}
			else
			{
				ltbbtnViewResLink.ImageIndex = 12;
				lobjMenuImage.SetMenuImage(menuItemShowResources,"12");
			}
			if (ltbbtnViewResLink.ImageIndex == 12)
			{
				// it is on
				TcManagerMarkup.Instance().tcShowResLinks();
			}
			else
			{
				// it is off
				TcManagerMarkup.Instance().tcHideResLinks();
			}
		}

		/// <summary>
		/// Works the same as the annotation toggle, with 13 for shown and 29 for hidden highlights.
		/// </summary>
		private void menuItemShowHighlights_Click(System.Object sender, System.EventArgs e)
		{
			//			annot 11
//			resources 12 link
//			highlight 13
//			noannot 27
//			noresources 28
//			nohighlight 29
			if (ltbbtnViewHighlight.ImageIndex == 13)
			{
				ltbbtnViewHighlight.ImageIndex = 29;
				lobjMenuImage.SetMenuImage(menuItemShowHighlights,"29");
			}
			else
			{
				ltbbtnViewHighlight.ImageIndex = 13;
				lobjMenuImage.SetMenuImage(menuItemShowHighlights,"13");
			}
			if (ltbbtnViewHighlight.ImageIndex == 13)
			{
				// it is on
				TcManagerMarkup.Instance().tcShowHighlights();
			}
			else
			{
				// it is off
				TcManagerMarkup.Instance().tcHideHighlights();
			}
		}
		/// <summary>
		/// This only acts while an operation is active. The markup toolbar's menu entry is visible
		/// only while that toolbar is hidden. The parent menu is visible when either entry is. If
		/// both toolbars are visible, both entries are hidden, and so is the parent.
		/// </summary>
		private void lobjMarkupToolbar_VisibleChanged(object sender, System.EventArgs e)
		{
			if (TcManagerOperation._StatusActive)
			{
				menuItemToolMarkup.Visible = !lobjMarkupToolbar.Visible;
				menuItemMainToolBars.Visible = menuItemToolStandard.Visible || menuItemToolMarkup.Visible;
			}
		}
		/// <summary>
		/// Mirrors the markup toolbar handler for the standard toolbar.
		/// </summary>
		private void lobjStandardToolbar_VisibleChanged(object sender, System.EventArgs e)
		{
			if (TcManagerOperation._StatusActive)
			{
				menuItemToolStandard.Visible = !lobjStandardToolbar.Visible;
				menuItemMainToolBars.Visible = menuItemToolStandard.Visible || menuItemToolMarkup.Visible;
			}
		}
		private void menuItemPrintProfile_Click(object sender, System.EventArgs e)
		{
			lobjHtmlViewer.tcPrintCurrentPage();		
		}
		private void lobjMarkupToolbar_ButtonDropDown(object sender, DotNetWidgets.DotNetToolbarItemDropDownEventArgs e)
		{
            // The dropdown button is identified by its tooltip text, so changing that text stops
            // the save-options menu from opening. The menu appears at offset (52, 24) relative to
            // the sending control.
            if (e.Button.ToolTipText == "Save Markup")
            {
                lobjContextMenuMarkupSaveOpt.Show(sender as Control,new Point(
                    52
                    ,24));
            }
		}
		private void menuItemMarkupSave_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToSaveCurrentMarkup();		
		}
		private void menuItemMarkupSaveAs_Click(object sender, System.EventArgs e)
		{
			//set mode to new 
			string lsMarkMode = TcHandlerAnnotater.Instance()._MarkupMode;
			// The current mode is captured before it is overwritten with "New", and that earlier
			// value is passed to the save-as request.
			TcHandlerAnnotater.Instance()._MarkupMode = "New"; 
			TcManagerMarkup.Instance().tcRequestForSaveAsMarkup(lsMarkMode);		
		}
		private void lobjMarkupToolbar_ButtonHover(object sender, DotNetWidgets.DotNetToolbarItemHoverEventArgs e)
		{
            int liButtonIndex = lobjMarkupToolbar.Buttons.IndexOf(e.Button);

            if ((liButtonIndex >= 0) && (liButtonIndex < lobjMarkupToolbar.Buttons.Count))
            {
                // Buttons are matched by position, so 19 and 20 must stay the previous and next
                // markup buttons. Reordering the toolbar changes which tooltip is refreshed. The
                // page number is computed fresh from the current page on each hover.
                switch (liButtonIndex)
                {
                    case 19:
                        ltbbtnPrvMarkup.ToolTipText = "Goto Previuos Markup, Page : " + TcHandlerAnnotater.Instance().tcGetPrevousMarkupPage(TcHandlerProfile.Instance()._CurrentPage);
                        break;
                    case 20:
                        ltbbtnNxtMarkup.ToolTipText = "Goto Next Markup, Page : " + TcHandlerAnnotater.Instance().tcGetNextMarkupPage(TcHandlerProfile.Instance()._CurrentPage);
                        break;
                }
            }
		}
		private void lobjStandardToolbar_ButtonHover(object sender, DotNetWidgets.DotNetToolbarItemHoverEventArgs e)
		{
            int liButtonIndex = lobjStandardToolbar.Buttons.IndexOf(e.Button);

            if ((liButtonIndex >= 0) && (liButtonIndex < lobjStandardToolbar.Buttons.Count))
            {
                // Positions 17 and 18 on the standard toolbar are the previous and next bookmark
                // buttons. Their tooltips append bookmark data computed from the current page.
                switch (liButtonIndex)
                {
			        case 17:
				        ltbbtnPrvBookMark.ToolTipText = "Goto Previous Book Mark, " + TcHandlerBookMarks.Instance().tcGetPrvBookMarkData(TcHandlerProfile.Instance()._CurrentPage);
				        break;
			        case 18:
                        ltbbtnNxtBookMark.ToolTipText = "Goto Next Book Mark, " + TcHandlerBookMarks.Instance().tcGetNextBookMarkData(TcHandlerProfile.Instance()._CurrentPage);
				        break;
                }
            }
		}

		private void menuItemFirstPage_Click(object sender, System.EventArgs e)
		{
			TcManagerNavigation.Instance().tcGotoFirstPage();			
		}

		private void menuItemEmailMarkup_Click(object sender, System.EventArgs e)
		{
			// Passes the current markup's XML path, name and ID as read from the annotater when
			// clicked.
			TcManagerMarkup.Instance().tcRequestToEmailCurrentMarkup(
				TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml, 
				TcHandlerAnnotater.Instance()._CurrentMarkupName, 
				TcHandlerAnnotater.Instance()._ID);
		}

		private void menuItemExportMarkup_Click(object sender, System.EventArgs e)
		{
			TcManagerMarkup.Instance().tcRequestToExportCurrentMarkup(
				TcHandlerAnnotater.Instance()._FullFilePathToMarkupXml,
				TcHandlerAnnotater.Instance()._ID);
		}
		/// <summary>
		/// Entering the contents panel checks its menu item. Entering the search panel does the
		/// same for search.
		/// </summary>
		private void ldcContent_Enter(object sender, System.EventArgs e)
		{
			menuItemTOC.Checked = true;			
		}

		private void ldcSearch_Enter(object sender, System.EventArgs e)
		{
			menuItemSearch.Checked = true;
		}
		private void lpicMainAnimation_Over(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// For web content the tooltip shows the full current URL. Otherwise it treats the URL
			// as a file path and shows only its file name.
			if (TcHandlerProfile.Instance()._IsWebContent)
			{
				lobjPanalPage.SetToolTip(lpicMainAnimation, TcManagerNavigation.Instance()._CurentURl);
			}
			else
			{
				FileInfo loFile = new FileInfo(TcManagerNavigation.Instance()._CurentURl);
				lobjPanalPage.SetToolTip(lpicMainAnimation,loFile.Name);
			}
		
		}

		private void menuItemSaveAll_Click(object sender, System.EventArgs e)
		{
		}

		private void menuItemSynchronizeBack_Click(object sender, System.EventArgs e)
		{
			// The progress form is shown before the worker thread starts, so it is visible while
			// the synchronization runs.
			TcProgressFrm.Instance().tcShow();
			TcProgressFrm.Instance().tcSetText("Startting to synchronize the data back to the server ...");
			Thread loThdSync = new Thread(new ThreadStart(tcSyncronizeBackToServer));
			loThdSync.Start();
		}
		/// <summary>
		/// Runs on the worker thread started above. The progress form is closed once the
		/// synchronization request returns.
		/// </summary>
		private void tcSyncronizeBackToServer()
		{
			TcManagerOperation.Instance().tcRequestToSynchronizeUpdatedProfileBack();
			TcProgressFrm.Instance().tcClose();
		}
	}
}
