/*
 * Switches the main window's toolbar buttons, menu items, docked panels and captions between the
 * UI states named by a MODE value. tcSetInterface is the entry point: each case sets only the
 * Enabled, Visible, Checked, image or tooltip values it lists, so a state builds on whatever the
 * previous call left. The markup cases first reset the tool and view buttons through two small
 * helpers. The save-state cases add or strip an asterisk in the window and dock captions, and full
 * screen saves and restores window geometry through the TcManagerOperation singleton. tcAddTOC
 * builds the Content dock once and re-attaches that same instance on later calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DotNetWidgets;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Ink;

namespace ALVAZA
{
  public partial class TcMainWindow : System.Windows.Forms.Form
  {
    #region Methods
    #region setInterface
    /// <summary>
    /// Applies one UI state. Values of MODE without a case change nothing. Controls a case does not
    /// mention keep their current values: SAVED and SAVENEED touch only saving, email, export and
    /// captions, and rely on an earlier NEW or EDIT call to have set up the rest of the markup
    /// controls.
    /// </summary>
    public void tcSetInterface(MODE mode) {
      switch (mode) {
        // No markup is open. New and Open stay enabled. Editing, viewing, page navigation, email,
        // export and find are disabled, and the markup manager menu item is unchecked and
        // disabled.
        case ALVAZA.MODE.CLOSE:
          // The tool buttons are released before they are disabled, so no tool still shows as
          // selected when a markup is next opened.
          tcInitMarkupToolBtn();
          // With false, the three view toggle buttons take images 27 to 29 instead of 11 to 13.
          tcInitMarkupViewBtn(false);
          
                    
          this.ltbbtnNewMarkup.Enabled = true;
          this.menuItemNewMarkup.Enabled = true;
                    
          this.ltbbtnOpenMarkup.Enabled = true;
          this.menuItemOpenMarkup.Enabled = true;
                    
          this.ltbbtnSaveMarkup.Enabled = false;
          this.menuItemSaveMarkup.Enabled = false;
                    
          this.ltbbtnCloseMarkup.Enabled = false;
          this.menuItemCloseMarkup.Enabled = false;
                    
          this.ltbbtnPrintMarkup.Enabled = false;
          this.menuItemPrintPreviewMarkup.Enabled = false;
          
          this.ltbbtnFindMarkup.Enabled = false;
          
          this.ltbbtnUndo.Enabled = false;
          this.menuItemUndo.Enabled = false;
                    
          this.ltbbtnRedo.Enabled = false;
          this.menuItemRedo.Enabled = false;
          
          this.ltbbtnSelectMarkup.Enabled = false;
          this.menuItemSelectMarkup.Enabled = false;  
          
          
          this.ltbbtnAddAnnotation.Enabled = false;
          this.menuItemAddAnnotation.Enabled = false;
                    
          this.ltbbtnAddResource.Enabled = false;
          this.menuItemAddResource.Enabled = false;
                    
          this.ltbbtnHighlight.Enabled = false;
          this.menuItemSelectHighlighter.Enabled = false;
                    
          this.ltbbtnHighlightColor.Enabled = false;
                    
          this.ltbbtnEraseMarkup.Enabled = false;
          this.menuItemEraseHighlight.Enabled = false;
                    
          this.ltbbtnViewAnnot.Enabled = false;
          this.menuItemShowAnnotations.Enabled = false;
                    
          this.ltbbtnViewResLink.Enabled = false;
          this.menuItemShowResources.Enabled = false;
                    
          this.ltbbtnViewHighlight.Enabled = false;
          this.menuItemShowHighlights.Enabled = false;
                    
          // The markup page label and combo box are disabled together, so no page can be picked
          // while nothing is loaded.
          this.ltblblMarkupPages.Enabled = false;
          this.ltbcmbMarkupPages.Enabled = false;
          
          // The previous and next tooltip texts are set here and in NEW, so these buttons carry
          // the same text whichever state came before.
          this.ltbbtnPrvMarkup.ToolTipText = "Goto Previous markup page";
          this.ltbbtnPrvMarkup.Enabled = false;
          this.menuItemPrevMarkup.Enabled = false;
                    
          this.ltbbtnNxtMarkup.ToolTipText = "Goto Next Markup page";
          this.ltbbtnNxtMarkup.Enabled = false;
          this.menuItemNextMarkup.Enabled = false;
                    
          
          this.ltbbtnEmailMarkup.Enabled = false;
          this.menuItemEmailMarkup.Enabled = false;
          
          this.ltbbtnExportMarkup.Enabled = false;
          this.menuItemExportMarkup.Enabled = false;
          
          this.menuItemUndo.Enabled = false;
          this.menuItemRedo.Enabled = false;
          
          this.menuItemFindInMarkup.Enabled = false;
          
          this.menuItemStartMarkup.Enabled = false;
          
          this.menuItemMarkupManager.Checked = false;
          this.menuItemMarkupManager.Enabled = false;
          
          // Only CLOSE resets the HTML viewer's cursor, passing the name "normal".
          lobjHtmlViewer.tcSetCursor("normal");
        break;
        
        //------------------------------------------------------------------------------------------------
        case ALVAZA.MODE.NEW:
                  
          tcInitMarkupToolBtn();
          tcInitMarkupViewBtn(true);          

          this.ltbbtnNewMarkup.Enabled = true;
          this.menuItemNewMarkup.Enabled = true;
                    
          this.ltbbtnOpenMarkup.Enabled = true;
          this.menuItemOpenMarkup.Enabled = true;
                    
          this.ltbbtnSaveMarkup.Enabled = true;
          this.menuItemSaveMarkup.Enabled = true;
                    
          this.ltbbtnCloseMarkup.Enabled = true;
          this.menuItemCloseMarkup.Enabled = true;
                    
          this.ltbbtnPrintMarkup.Enabled = true;
          this.menuItemPrintPreviewMarkup.Enabled = true;
          
          this.ltbbtnFindMarkup.Enabled = true;
          
          this.ltbbtnUndo.Enabled = false;
          this.menuItemUndo.Enabled = false;
                    
          this.ltbbtnRedo.Enabled = false;
          this.menuItemRedo.Enabled = false;
          
          this.ltbbtnSelectMarkup.Enabled = true;
          this.menuItemSelectMarkup.Enabled = true;

          this.ltbbtnAddAnnotation.Enabled = true;
          this.menuItemAddAnnotation.Enabled = true;
                    
          this.ltbbtnAddResource.Enabled = true;
          this.menuItemAddResource.Enabled = true;
                    
          this.ltbbtnHighlight.Enabled = true;
          this.menuItemSelectHighlighter.Enabled = true;
                    
          this.ltbbtnHighlightColor.Enabled = true;
                    
          this.ltbbtnEraseMarkup.Enabled = true;
          this.menuItemEraseHighlight.Enabled = true;
                    
          this.ltbbtnViewAnnot.Enabled = true;
          this.menuItemShowAnnotations.Enabled = true;
                    
          this.ltbbtnViewResLink.Enabled = true;
          this.menuItemShowResources.Enabled = true;
                    
          this.ltbbtnViewHighlight.Enabled = true;
          this.menuItemShowHighlights.Enabled = true;
                    
          this.ltblblMarkupPages.Enabled = true;
          this.ltbcmbMarkupPages.Enabled = true;
          
          // In this state the toolbar previous and next buttons are disabled, but the matching
          // menu items are enabled.
          this.ltbbtnPrvMarkup.ToolTipText = "Goto Previous markup page";
          this.ltbbtnPrvMarkup.Enabled = false;
          this.menuItemPrevMarkup.Enabled = true;
                    
          this.ltbbtnNxtMarkup.ToolTipText = "Goto Next Markup page";
          this.ltbbtnNxtMarkup.Enabled = false;
          this.menuItemNextMarkup.Enabled = true;
                    
          
          this.ltbbtnEmailMarkup.Enabled = false;
          this.menuItemEmailMarkup.Enabled = false;
          
          this.ltbbtnExportMarkup.Enabled = false;
          this.menuItemExportMarkup.Enabled = false;
          
          this.menuItemFindInMarkup.Enabled = true; 
          
          this.menuItemStartMarkup.Enabled = true;
          
          // The markup manager menu item is checked and enabled for NEW, EDIT and VIEW, and
          // unchecked only in CLOSE.
          this.menuItemMarkupManager.Checked = true;
          this.menuItemMarkupManager.Enabled = true;
        break;
        //------------------------------------------------------------------------------------------------
        case ALVAZA.MODE.EDIT:
          
          tcInitMarkupToolBtn();
          tcInitMarkupViewBtn(true);          

          this.ltbbtnNewMarkup.Enabled = true;
          this.menuItemNewMarkup.Enabled = true;
                    
          this.ltbbtnOpenMarkup.Enabled = true;
          this.menuItemOpenMarkup.Enabled = true;
                    
          // Save stays off until a SAVENEED call enables it after a change.
          this.ltbbtnSaveMarkup.Enabled = false;
          this.menuItemSaveMarkup.Enabled = false;
                    
          this.ltbbtnCloseMarkup.Enabled = true;
          this.menuItemCloseMarkup.Enabled = true;
                    
          this.ltbbtnPrintMarkup.Enabled = true;
          this.menuItemPrintPreviewMarkup.Enabled = true;
          
          this.ltbbtnFindMarkup.Enabled = true;
          
          this.ltbbtnUndo.Enabled = false;
          this.menuItemUndo.Enabled = false;
                    
          this.ltbbtnRedo.Enabled = false;
          this.menuItemRedo.Enabled = false;
          
          this.ltbbtnSelectMarkup.Enabled = true;
          this.menuItemSelectMarkup.Enabled = true;

          this.ltbbtnAddAnnotation.Enabled = true;
          this.menuItemAddAnnotation.Enabled = true;
                    
          this.ltbbtnAddResource.Enabled = true;
          this.menuItemAddResource.Enabled = true;
                    
          this.ltbbtnHighlight.Enabled = true;
          this.menuItemSelectHighlighter.Enabled = true;
                    
          this.ltbbtnHighlightColor.Enabled = true;
                    
          this.ltbbtnEraseMarkup.Enabled = true;
          this.menuItemEraseHighlight.Enabled = true;
                    
          this.ltbbtnViewAnnot.Enabled = true;
          this.menuItemShowAnnotations.Enabled = true;
                    
          this.ltbbtnViewResLink.Enabled = true;
          this.menuItemShowResources.Enabled = true;
                    
          this.ltbbtnViewHighlight.Enabled = true;
          this.menuItemShowHighlights.Enabled = true;
                    
          this.ltblblMarkupPages.Enabled = true;
          this.ltbcmbMarkupPages.Enabled = true;
          
          this.ltbbtnPrvMarkup.Enabled = true;
          this.menuItemPrevMarkup.Enabled = true;
                    
          this.ltbbtnNxtMarkup.Enabled = true;
          this.menuItemNextMarkup.Enabled = true;
                    
          
          this.ltbbtnEmailMarkup.Enabled = true;
          this.menuItemEmailMarkup.Enabled = true;
          
          this.ltbbtnExportMarkup.Enabled = true;
          this.menuItemExportMarkup.Enabled = true;
          
          this.menuItemFindInMarkup.Enabled = true;
          
          this.menuItemStartMarkup.Enabled = true;
          
          this.menuItemMarkupManager.Checked = true;
          this.menuItemMarkupManager.Enabled = true;
          
        break;
        //------------------------------------------------------------------------------------------------
        case ALVAZA.MODE.VIEW:
          tcInitMarkupViewBtn(true);
          
                    
          this.ltbbtnNewMarkup.Enabled = true;
          this.menuItemNewMarkup.Enabled = true;
                    
          this.ltbbtnOpenMarkup.Enabled = true;
          this.menuItemOpenMarkup.Enabled = true;
                    
          this.ltbbtnSaveMarkup.Enabled = false;
          this.menuItemSaveMarkup.Enabled = false;
                    
          this.ltbbtnCloseMarkup.Enabled = true;
          this.menuItemCloseMarkup.Enabled = true;
                    
          this.ltbbtnPrintMarkup.Enabled = true;
          this.menuItemPrintPreviewMarkup.Enabled = true;
          
          this.ltbbtnFindMarkup.Enabled = true;
          
          // Only the toolbar Undo and Redo are set here. The matching menu items are disabled
          // further down in this case.
          this.ltbbtnUndo.Enabled = false;
          
          this.ltbbtnRedo.Enabled = false;
          
          this.ltbbtnSelectMarkup.Enabled = false;
          this.menuItemSelectMarkup.Enabled = false;  
                    
          
          this.ltbbtnAddAnnotation.Enabled = false;
          this.menuItemAddAnnotation.Enabled = false;
                    
          this.ltbbtnAddResource.Enabled = false;
          this.menuItemAddResource.Enabled = false;
                    
          this.ltbbtnHighlight.Enabled = false;
          this.menuItemSelectHighlighter.Enabled = false;
                    
          this.ltbbtnHighlightColor.Enabled = false;
                    
          this.ltbbtnEraseMarkup.Enabled = false;
          this.menuItemEraseHighlight.Enabled = false;
                    
          this.ltbbtnViewAnnot.Enabled = true;
          this.menuItemShowAnnotations.Enabled = true;
                    
          this.ltbbtnViewResLink.Enabled = true;
          this.menuItemShowResources.Enabled = true;
                    
          this.ltbbtnViewHighlight.Enabled = true;
          this.menuItemShowHighlights.Enabled = true;
                    
          this.ltblblMarkupPages.Enabled = true;
          this.ltbcmbMarkupPages.Enabled = true;
          
          this.ltbbtnPrvMarkup.Enabled = true;
          this.menuItemPrevMarkup.Enabled = true;
                    
          this.ltbbtnNxtMarkup.Enabled = true;
          this.menuItemNextMarkup.Enabled = true;
                    
          
          this.ltbbtnEmailMarkup.Enabled = false;
          this.menuItemEmailMarkup.Enabled = false;
          
          this.ltbbtnExportMarkup.Enabled = false;
          this.menuItemExportMarkup.Enabled = false;
          
          this.menuItemUndo.Enabled = false;         
          this.menuItemRedo.Enabled = false;
          
          this.menuItemFindInMarkup.Enabled = true; 
          
          this.menuItemStartMarkup.Enabled = false;
          
          this.menuItemMarkupManager.Checked = true;
          this.menuItemMarkupManager.Enabled = true;
          
        break;
        //------------------------------------------------------------------------------------------------
        case ALVAZA.MODE.SAVED:
          this.ltbbtnSaveMarkup.Enabled = false;
          this.menuItemSaveMarkup.Enabled = false;      
          
          // Replace removes every asterisk in the title, not only the one appended by SAVENEED.
          this.Text = this.Text.Replace("*",string.Empty);

          if (ldcMarkup!=null) ldcMarkup.Text = ldcMarkup.Text.Replace("*",string.Empty);
                    
          
          this.ltbbtnEmailMarkup.Enabled = true;
          this.menuItemEmailMarkup.Enabled = true;
          
          this.ltbbtnExportMarkup.Enabled = true;
          this.menuItemExportMarkup.Enabled = true;
          // The dock caption is then rebuilt from the current markup name held by the
          // TcHandlerAnnotater singleton. This replaces the text produced by the line above.
          if (ldcMarkup!=null) ldcMarkup.Text = "Markup Manager - " + (TcHandlerAnnotater.Instance()._CurrentMarkupName);
        break;
        // Marks unsaved changes. An asterisk is appended only when the text has none, so repeated
        // calls leave one marker. For example, "Markup Manager - A" becomes "Markup Manager - A*"
        // and stays that way on the next call.
        case ALVAZA.MODE.SAVENEED:
          this.ltbbtnSaveMarkup.Enabled = true;
          
          this.Text = (this.Text + ((this.Text.IndexOf('*') == -1)?"*":string.Empty));

          if (ldcMarkup!=null) ldcMarkup.Text = (ldcMarkup.Text + ((ldcMarkup.Text.IndexOf('*') == -1)?"*":string.Empty));

          
          this.menuItemSaveMarkup.Enabled = true;
        break;
        
        
        // No profile is open. The docks, markup toolbar, navigation panel, progress bar, standard
        // toolbar and status bar are hidden through the tcHide helpers with true. Only creating,
        // opening and exporting profiles stays available, and the document menus are hidden.
        case ALVAZA.MODE.PROFILEHOME:
          tcHideDocks(true);
          tcHideMarkupToolBar(true);
          tcHideNavigationPanel(true);
          tcHideProgressBar(true);
          tcHideStandardToolBar(true);
          tcHideStatusbarMain(true);
          
          this.menuItemNewProfile.Enabled = true;
          this.menuItemCloseProfile.Enabled = false;
          this.menuItemSaveAll.Enabled = false;
          this.menuItemPrintProfile.Enabled = false;
          this.menuItemExportProfile.Enabled = true;
          this.menuItemExportProfileAs.Enabled = true;
          
          this.menuItemEdit.Visible = false;
          this.menuItemToolBars.Visible = false;
          this.menuItemStatusBar.Visible = false;
          this.menuItemNavigateTo.Visible = false;
          this.menuItemAddWindow.Visible = false;
          this.menuItemFullScreen.Enabled = false;
          this.menuItemResourceManager.Enabled = false;
          this.menuItemMarkups.Visible = false;
          this.menuItemWindows.Visible = false;
          
          // Every toolbar button that opens or creates a document inside a profile is disabled;
          // only the profile buttons remain.
          this.ltbbtnNewProfile.Enabled = true;
          this.ltbbtnOpenProfile.Enabled = true;
          this.ltbbtnProfilePrint.Enabled = false;
          this.ltbbtnNewDRS.Enabled = false;
          this.ltbbtnOpenDRS.Enabled = false;
          this.ltbbtnNewMarkup.Enabled = false;
          this.ltbbtnOpenMarkup.Enabled = false;
          this.ltbbtnNewNote.Enabled = false;
          this.ltbbtnOpenNote.Enabled = false;
          this.ltbbtnOpenTest.Enabled = false;
          
          // Browser-style navigation and the supplement and bookmark controls are hidden, not just
          // disabled, on the home screen.
          this.ltbbtnStopNav.Visible = false;
          this.ltbbtnRefresh.Visible = false;
          this.ltbbtnHomeNav.Visible = false;
          this.ltbbtnPrvPage.Visible = false;
          this.ltbbtnNxtPage.Visible = false;

          this.ltblblSupplement.Visible = false;
          this.ltbcmbSupplements.Visible = false;
          this.  ltblblBookMark.Visible = false;
          this.   ltbcmbBookMark.Visible = false;
          this.    ltbbtnPrvBookMark.Visible = false;
          this.    ltbbtnNxtBookMark.Visible = false;

          this.menuItemMainToolBars.Visible = false;
          break;
        // A profile is loaded. This case reverses PROFILEHOME: the same helpers are called with
        // false, profile creation and export are disabled, and close, save all and print are
        // enabled.
        case ALVAZA.MODE.PROFILEACTIVE:
          tcHideDocks(false);
          tcHideMarkupToolBar(false);
          tcHideNavigationPanel(false);
          tcHideProgressBar(false);
          tcHideStandardToolBar(false);
          tcHideStatusbarMain(false);
          
          // The HTML viewer and its bookmark number label are enabled here. No other case in this
          // method sets these two controls.
          this.lobjHtmlViewer.Enabled = true;
          this.lobjHtmlViewer.   llblBmNo.Enabled = true;
          
          
          this.menuItemNewProfile.Enabled = false;
          this.menuItemCloseProfile.Enabled = true;
          this.menuItemSaveAll.Enabled = true;
          this.menuItemPrintProfile.Enabled = true;
          this.menuItemExportProfile.Enabled = false;
          this.menuItemExportProfileAs.Enabled = false;
          
          // The recent profiles menu is refreshed each time a profile becomes active.
          tcRecentProfilesMenuUpdate();

          this.menuItemEdit.Visible = true;
          this.menuItemToolBars.Visible = true;
          this.menuItemStatusBar.Visible = true;
          this.menuItemNavigateTo.Visible = true;
          this.menuItemAddWindow.Visible = true;
          this.menuItemFullScreen.Enabled = true;
          this.menuItemResourceManager.Enabled = true;
          this.menuItemMarkups.Visible = true;
          this.menuItemWindows.Visible = true;
          
          this.menuItemPreviousView.Enabled = true;
          this.menuItemNextView.Enabled = true;
          
          this.ltblblSupplement.Visible = true;
          this.ltbcmbSupplements.Visible = true;
          this.  ltblblBookMark.Visible = true;
          this.   ltbcmbBookMark.Visible = true;
          // The bookmark previous and next menu items are enabled only here.
          this.menuItemPrevBookMark.Enabled = true;
          this.menuItemNextBookMark.Enabled = true;
          
          this.ltbbtnNewProfile.Enabled = false;
          this.ltbbtnOpenProfile.Enabled = false;
          this.ltbbtnProfilePrint.Enabled = true;
          this.ltbbtnNewDRS.Enabled = true;
          this.ltbbtnOpenDRS.Enabled = true;
          this.ltbbtnNewMarkup.Enabled = true;
          this.ltbbtnOpenMarkup.Enabled = true;
          this.ltbbtnNewNote.Enabled = true;
          this.ltbbtnOpenNote.Enabled = true;
          this.ltbbtnOpenTest.Enabled = true;
          
          this.ltbbtnStopNav.Visible = true;
          this.ltbbtnRefresh.Visible = true;
          this.ltbbtnHomeNav.Visible = true;
          this.ltbbtnPrvPage.Visible = true;
          this.ltbbtnNxtPage.Visible = true;

          this.ltblblSupplement.Visible = true;
          this.ltbcmbSupplements.Visible = true;
          this.  ltblblBookMark.Visible = true;
          this.   ltbcmbBookMark.Visible = true;
          this.    ltbbtnPrvBookMark.Visible = true;
          this.    ltbbtnNxtBookMark.Visible = true;
          // menuItemMainToolBars is hidden in both profile states.
          this.    
          
          menuItemMainToolBars.Visible =false;
          break;
        // Toggles full screen. The Checked state of menuItemFullScreen is the only record of the
        // current mode, so two calls return to the starting layout.
        case ALVAZA.MODE.FULLSCREEN:
          // Leaving full screen: docks, both toolbars and the still picture are shown again, and
          // the border becomes sizable.
          if (this.menuItemFullScreen.Checked) {
            tcHideDocks(false);
            
            this.menuItemFullScreen.Checked = false;
            this.lobjStandardToolbar.Visible = true;
            this.lobjMarkupToolbar.Visible = true;
            this.lpicMainStil.Visible = true;
            
            
            this.FormBorderStyle = FormBorderStyle.Sizable;
            
            // The size, location and window state come from the values stored on entry.
            // WindowState is applied last, so a window that was maximized before entering ends up
            // maximized again.
            this.Height = TcManagerOperation.Instance()._Height;
            this.Width = TcManagerOperation.Instance()._Width;
            this.Location = TcManagerOperation.Instance()._Loc;
            this.WindowState = TcManagerOperation.Instance()._WinState;
            
        } else {
            // Entering full screen: docks, toolbars and both pictures are hidden, and the border
            // is removed.
            tcHideDocks(true);
            this.menuItemFullScreen.Checked = true;
            this.lobjStandardToolbar.Visible = false;
            this.lobjMarkupToolbar.Visible = false;
            this.lpicMainAnimation.Visible = false;
            this.lpicMainStil.Visible = false;
            
            this.FormBorderStyle = FormBorderStyle.None;
            
            // The current bounds and state are stored before the window is maximized. If they were
            // stored afterwards, the maximized bounds would be saved and restored instead.
            TcManagerOperation.Instance()._Height = base.Height;
            TcManagerOperation.Instance()._Width = base.Width;
            TcManagerOperation.Instance()._Loc = base.Location;
            TcManagerOperation.Instance()._WinState = base.WindowState;
            this.WindowState = FormWindowState.Maximized;

        }
        break;

        //------ Digital Review Sheet ------
        case ALVAZA.MODE.DRSOPENED:
          menuItemDigitalreviewSheetpad.Enabled = true;
          menuItemDigitalreviewSheetpad.Checked = true;
        break;
       // The menu item is disabled and unchecked before tcAddDRS is called with true.
       case ALVAZA.MODE.DRSCLOSED:
          this.menuItemDigitalreviewSheetpad.Enabled = false;
          this.menuItemDigitalreviewSheetpad.Checked = false;
         tcAddDRS(true);
       break; 
       //------------------------------------------------------------------------------------------------
       case ALVAZA.MODE.DRSSAVED:
         if (ldcDRS!=null) {
           ldcDRS.Text = ldcDRS.Text.Replace("*",string.Empty);
           tcSetDRSName(TcManagerOperation.Instance()._ActiveDRS);
         }
       break; 
       // This uses the same rule as the markup caption: at most one appended asterisk, and nothing
       // is done when the dock is null.
       case ALVAZA.MODE.DRSSAVENEEDED:
         if (ldcDRS!=null) ldcDRS.Text = ldcDRS.Text + ((ldcDRS.Text.IndexOf('*') == -1)?"*":string.Empty);
       break; 
       //------ Short Note ------
        case ALVAZA.MODE.NOTEOPENED:
          menuItemShortNotePad.Enabled = true;
          menuItemShortNotePad.Checked = true;
        break;
       // The note cases mirror the DRS cases. Here the menu item is cleared and tcAddNote is
       // called with true.
       case ALVAZA.MODE.NOTECLOSED:
          this.menuItemShortNotePad.Enabled = false;
          this.menuItemShortNotePad.Checked = false;
         tcAddNote(true);
       break; 
       //------------------------------------------------------------------------------------------------
       case ALVAZA.MODE.NOTESAVED:
         if (ldcNote!=null) {
           ldcNote.Text = ldcNote.Text.Replace("*",string.Empty);
           tcSetNoteName(TcManagerOperation.Instance()._ActiveShortNote);
         }
       break; 
       // The single-asterisk check means repeated edits do not pile markers onto the note dock
       // caption.
       case ALVAZA.MODE.NOTESAVENEEDED:
         if (ldcNote!=null) ldcNote.Text = ldcNote.Text + ((ldcNote.Text.IndexOf('*') == -1)?"*":string.Empty);
       break; 
     }
    }

    /// <summary>
    /// Releases the five markup tool buttons so none shows as pushed. CLOSE, NEW and EDIT call this
    /// before changing which buttons are enabled.
    /// </summary>
    private void tcInitMarkupToolBtn()
    {
      ltbbtnSelectMarkup.Pushed= false;
      ltbbtnAddAnnotation.Pushed= false;
      ltbbtnAddResource.Pushed= false;
      ltbbtnHighlight.Pushed= false;
      ltbbtnEraseMarkup.Pushed= false;   
    }
    
    /// <summary>
    /// Changes only the images, not Pushed. True gives indices 11, 12 and 13, and false gives 27,
    /// 28 and 29, for the annotation, resource link and highlight view buttons in that order.
    /// </summary>
    private void tcInitMarkupViewBtn(bool tbolPushed)
    {
      ltbbtnViewAnnot.ImageIndex = tbolPushed?11:27;
      ltbbtnViewResLink.ImageIndex = tbolPushed?12:28;
      ltbbtnViewHighlight.ImageIndex = tbolPushed?13:29;
    }

    /// <summary>
    /// With tbolRemove true, the Content dock is closed; with false, it is shown. The dock object
    /// is created once, holding the table-of-contents tree and its admin panel, and is reused on
    /// every later call.
    /// </summary>
    public void tcAddTOC(bool tbolRemove) {
      if (tbolRemove) {

        // When the dock's parent holds no controls, the parent is disposed before the dock is
        // closed; otherwise only the dock is closed.
        if (ldcContent.Parent.Controls.Count == 0)
        {
          ldcContent.Parent.Dispose();
          ldcContent.Close();
        }
        else ldcContent.Close();
      }
      else {
        // On the first call the dock is built with a one-pixel padding, location (0, 20), size 156
        // by 351 and caption "Content", then added to the left pane and selected as its tab.
        if (ldcContent == null) {
          ldcContent = new DockingSuite.DockControl();
          ldcContent.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.ltrvTOC,this.lpnlTOCAdmin});
          this.ldcContent.DockPadding.All = 1;
          this.ldcContent.Location = new System.Drawing.Point(0, 20);
          this.ldcContent.Name = "ldcContent";
          this.ldcContent.Size = new System.Drawing.Size(156, 351);
          this.ldcContent.Text = "Content";
          ldpLeft.Controls.Add(ldcContent);
          ldpLeft.SelectedTab = ldcContent;
          
        }//end of if (ldcContent==null)
        else 
        {
          // On later calls the existing dock is added to the left pane again. The pane itself is
          // put into ldhLeft only when ldhLeft is empty, so it is never added twice.
          ldpLeft.Controls.Add(ldcContent);
          if (ldhLeft.Controls.Count == 0) ldhLeft.Controls.Add(ldpLeft);
          ldpLeft.SelectedTab = ldcContent;
            
        }//end of else
      }//end of else      
    }//end of public void tcAddTOC
    
    
    #endregion setInterface
    

    #endregion Methods
    
  }//end of public class TcMainWindow

}//end of namespace ALVAZA
