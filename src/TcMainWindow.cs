/*
 * Builds the main viewer window's menus, two toolbars, status bar, page-navigation panel, docked
 * contents, index, search and supplement tabs, and HTML viewer, and wires their events.
 */
using System;
using System.Drawing;
using System.ComponentModel; 
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Threading; 
using System.Media;
using DotNetWidgets;
using System.Collections.Generic;


namespace ALVAZA
{
    public partial class TcMainWindow : System.Windows.Forms.Form
    {
        /// <summary>
        /// Layout stays suspended until every control is configured and added, then resumes once at
        /// the end.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TcMainWindow));
            this.lobjMainMenu = new System.Windows.Forms.MainMenu();
            this.menuItemFile = new System.Windows.Forms.MenuItem();
            this.menuItemNewProfile = new System.Windows.Forms.MenuItem();
            this.menuItemOpenProfile = new System.Windows.Forms.MenuItem();
            this.menuItemCloseProfile = new System.Windows.Forms.MenuItem();
            this.menuItemSep = new System.Windows.Forms.MenuItem();
            this.menuItemImportProfile = new System.Windows.Forms.MenuItem();
            this.menuItemImportOpenProfile = new System.Windows.Forms.MenuItem();
            this.menuItemSep11 = new System.Windows.Forms.MenuItem();
            this.menuItemExportProfile = new System.Windows.Forms.MenuItem();
            this.menuItemExportProfileAs = new System.Windows.Forms.MenuItem();
            this.menuItemSep122 = new System.Windows.Forms.MenuItem();
            this.menuItemSaveAll = new System.Windows.Forms.MenuItem();
            this.menuItemSep111 = new System.Windows.Forms.MenuItem();
            this.menuItemPrintProfile = new System.Windows.Forms.MenuItem();
            this.menuItemSep1111 = new System.Windows.Forms.MenuItem();
            this.menuItemProfileProperties = new System.Windows.Forms.MenuItem();
            this.menuItemSep11111 = new System.Windows.Forms.MenuItem();
            this.menuItemRecentProfiles = new System.Windows.Forms.MenuItem();
            this.menuItem11111 = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuItemEdit = new System.Windows.Forms.MenuItem();
            this.menuItemUndo = new System.Windows.Forms.MenuItem();
            this.menuItemRedo = new System.Windows.Forms.MenuItem();
            this.menuItemSep2 = new System.Windows.Forms.MenuItem();
            this.menuItemSelectAll = new System.Windows.Forms.MenuItem();
            this.menuItemSep22 = new System.Windows.Forms.MenuItem();
            this.menuItemFind = new System.Windows.Forms.MenuItem();
            this.menuItemFindinProfile = new System.Windows.Forms.MenuItem();
            this.menuItemFindinDRS = new System.Windows.Forms.MenuItem();
            this.menuItemFindinNote = new System.Windows.Forms.MenuItem();
            this.menuItemFindinAll = new System.Windows.Forms.MenuItem();
            this.menuItemGoto = new System.Windows.Forms.MenuItem();
            this.menuItemSpe23 = new System.Windows.Forms.MenuItem();
            this.menuItemStartupSetting = new System.Windows.Forms.MenuItem();
            this.menuItemStartProfile = new System.Windows.Forms.MenuItem();
            this.menuItemStartMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemStartNote = new System.Windows.Forms.MenuItem();
            this.menuItemStartDRS = new System.Windows.Forms.MenuItem();
            this.menuItemStartProfileManager = new System.Windows.Forms.MenuItem();
            this.menuItemAddBookMark = new System.Windows.Forms.MenuItem();
            this.menuItemView = new System.Windows.Forms.MenuItem();
            this.menuItemToolBars = new System.Windows.Forms.MenuItem();
            this.menuItemStandardTool = new System.Windows.Forms.MenuItem();
            this.menuItemMarkupTool = new System.Windows.Forms.MenuItem();
            this.menuItemEditTOCTool = new System.Windows.Forms.MenuItem();
            this.menuItemStatusBar = new System.Windows.Forms.MenuItem();
            this.menuItemSep31 = new System.Windows.Forms.MenuItem();
            this.menuItemNavigateTo = new System.Windows.Forms.MenuItem();
            this.menuItemFirstPage = new System.Windows.Forms.MenuItem();
            this.menuItemNextView = new System.Windows.Forms.MenuItem();
            this.menuItemNextPage = new System.Windows.Forms.MenuItem();
            this.menuItemPreviousPage = new System.Windows.Forms.MenuItem();
            this.menuItemPreviousView = new System.Windows.Forms.MenuItem();
            this.menuItemLastPage = new System.Windows.Forms.MenuItem();
            this.sepNavigateTo1 = new System.Windows.Forms.MenuItem();
            this.menuItemStop = new System.Windows.Forms.MenuItem();
            this.menuItemRefresh = new System.Windows.Forms.MenuItem();
            this.menuItemHome = new System.Windows.Forms.MenuItem();
            this.sepNavigateTo2 = new System.Windows.Forms.MenuItem();
            this.menuItemPrevBookMark = new System.Windows.Forms.MenuItem();
            this.menuItemNextBookMark = new System.Windows.Forms.MenuItem();
            this.sepNavigateTo3 = new System.Windows.Forms.MenuItem();
            this.menuItemPrevMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemNextMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemSep32 = new System.Windows.Forms.MenuItem();
            this.menuItemAddWindow = new System.Windows.Forms.MenuItem();
            this.menuItemTOC = new System.Windows.Forms.MenuItem();
            this.menuItemIndex = new System.Windows.Forms.MenuItem();
            this.menuItemSearch = new System.Windows.Forms.MenuItem();
            this.menuItemSupplementPad = new System.Windows.Forms.MenuItem();
            this.menuItem331 = new System.Windows.Forms.MenuItem();
            this.menuItemDigitalreviewSheetpad = new System.Windows.Forms.MenuItem();
            this.menuItemShortNotePad = new System.Windows.Forms.MenuItem();
            this.menuItemExamPad = new System.Windows.Forms.MenuItem();
            this.menuItem332 = new System.Windows.Forms.MenuItem();
            this.menuItemMarkupManager = new System.Windows.Forms.MenuItem();
            this.menuItemBookMarkList = new System.Windows.Forms.MenuItem();
            this.menuItemShowOtherPanel = new System.Windows.Forms.MenuItem();
            this.menuItemProfileManager = new System.Windows.Forms.MenuItem();
            this.menuItemSpe33 = new System.Windows.Forms.MenuItem();
            this.menuItemFullScreen = new System.Windows.Forms.MenuItem();
            this.menuItemTool = new System.Windows.Forms.MenuItem();
            this.menuItemResourceManager = new System.Windows.Forms.MenuItem();
            this.menuItemSep41 = new System.Windows.Forms.MenuItem();
            this.menuItemExternalTools = new System.Windows.Forms.MenuItem();
            this.menuItemSep42 = new System.Windows.Forms.MenuItem();
            this.menuItemOption = new System.Windows.Forms.MenuItem();
            this.menuItemMarkups = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItemMainToolBars = new System.Windows.Forms.MenuItem();
            this.menuItemToolStandard = new System.Windows.Forms.MenuItem();
            this.menuItemNewDRS = new System.Windows.Forms.MenuItem();
            this.menuItemOpenDRS = new System.Windows.Forms.MenuItem();
            this.sepStandard1 = new System.Windows.Forms.MenuItem();
            this.menuItemNewNote = new System.Windows.Forms.MenuItem();
            this.menuItemOpenNote = new System.Windows.Forms.MenuItem();
            this.sepStandard2 = new System.Windows.Forms.MenuItem();
            this.menuItemOpenTest = new System.Windows.Forms.MenuItem();
            this.menuItemToolMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemNewMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemOpenMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemSaveMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemCloseMarkup = new System.Windows.Forms.MenuItem();
            this.sepMarkups1 = new System.Windows.Forms.MenuItem();
            this.menuItemPrintPreviewMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemFindInMarkup = new System.Windows.Forms.MenuItem();
            this.sepMarkups2 = new System.Windows.Forms.MenuItem();
            this.menuItemSelectMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemAddAnnotation = new System.Windows.Forms.MenuItem();
            this.menuItemAddResource = new System.Windows.Forms.MenuItem();
            this.menuItemSelectHighlighter = new System.Windows.Forms.MenuItem();
            this.menuItemImportant = new System.Windows.Forms.MenuItem();
            this.menuItemLessImportant = new System.Windows.Forms.MenuItem();
            this.menuItemFAQ = new System.Windows.Forms.MenuItem();
            this.menuItemKeywords = new System.Windows.Forms.MenuItem();
            this.menuItemConcepts = new System.Windows.Forms.MenuItem();
            this.menuItemDefinitions = new System.Windows.Forms.MenuItem();
            this.menuItemEraseHighlight = new System.Windows.Forms.MenuItem();
            this.sepMarkups3 = new System.Windows.Forms.MenuItem();
            this.menuItemShowAnnotations = new System.Windows.Forms.MenuItem();
            this.menuItemShowResources = new System.Windows.Forms.MenuItem();
            this.menuItemShowHighlights = new System.Windows.Forms.MenuItem();
            this.sepMarkup4 = new System.Windows.Forms.MenuItem();
            this.menuItemEmailMarkup = new System.Windows.Forms.MenuItem();
            this.sepMarkup5 = new System.Windows.Forms.MenuItem();
            this.menuItemExportMarkup = new System.Windows.Forms.MenuItem();
            this.menuItemWindows = new System.Windows.Forms.MenuItem();
            this.lmnuDockable = new System.Windows.Forms.MenuItem();
            this.lmnuHide = new System.Windows.Forms.MenuItem();
            this.lmnuFloating = new System.Windows.Forms.MenuItem();
            this.lmnuAutoHide = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.lmnuAutoHideAll = new System.Windows.Forms.MenuItem();
            this.menuItemHelp = new System.Windows.Forms.MenuItem();
            this.menuItemABHelp = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.statusBarMain = new System.Windows.Forms.StatusBar();
            this.statusBarPanelChapter = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelDescription = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelAnnotation = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelHighlight = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanelResFile = new System.Windows.Forms.StatusBarPanel();
            this.progressBarMain = new System.Windows.Forms.ProgressBar();
            this.lpnlNavigation = new System.Windows.Forms.Panel();
            this.llblTotalPageNo = new System.Windows.Forms.Label();
            this.lbtnLastPage = new System.Windows.Forms.Button();
            this.lbtnFirstPage = new System.Windows.Forms.Button();
            this.lbtnNextPage = new System.Windows.Forms.Button();
            this.lbtnPreviousPage = new System.Windows.Forms.Button();
            this.ltxtPageNo = new System.Windows.Forms.TextBox();
            this.lpicMainAnimation = new System.Windows.Forms.PictureBox();
            this.ldhBottom = new DockingSuite.DockHost();
            this.ldcTOC = new DockingSuite.DockControl();
            this.ldhLeft = new DockingSuite.DockHost();
            this.ldpLeft = new DockingSuite.DockPanel();
            this.ldcContent = new DockingSuite.DockControl();
            this.ltrvTOC = new System.Windows.Forms.TreeView();
            this.lpnlTOCAdmin = new System.Windows.Forms.Panel();
            this.lbtnTOCdown = new System.Windows.Forms.Button();
            this.lbtnTOCUp = new System.Windows.Forms.Button();
            this.lbtnTOCSave = new System.Windows.Forms.Button();
            this.ldcIndex = new DockingSuite.DockControl();
            this.llstIndex = new System.Windows.Forms.ListBox();
            this.lpnlPageInIndex = new System.Windows.Forms.Panel();
            this.lpnlPageListInIndex = new System.Windows.Forms.Panel();
            this.llblInIndexTab2 = new System.Windows.Forms.Label();
            this.lcmbIndex = new System.Windows.Forms.ComboBox();
            this.llblInIndexTab = new System.Windows.Forms.Label();
            this.ldcSearch = new DockingSuite.DockControl();
            this.llstSearchResult = new System.Windows.Forms.ListBox();
            this.lpnlInSearchpnl2 = new System.Windows.Forms.Panel();
            this.lprgbarSearch = new System.Windows.Forms.ProgressBar();
            this.lblMesgInSearchpnl = new System.Windows.Forms.Label();
            this.lpnlInSearchpnl = new System.Windows.Forms.Panel();
            this.lcmbSearchOption = new System.Windows.Forms.ComboBox();
            this.lblInSearchpnl = new System.Windows.Forms.Label();
            this.llblInSearchpnl2 = new System.Windows.Forms.Label();
            this.lbtnSearch = new System.Windows.Forms.Button();
            this.lcmbSearch = new System.Windows.Forms.ComboBox();
            this.lblTopMesgInSearchpnl = new System.Windows.Forms.Label();
            this.ldcSupplement = new DockingSuite.DockControl();
            this.ltrvSupplements = new System.Windows.Forms.TreeView();
            this.lobjImgListTrv = new System.Windows.Forms.ImageList(this.components);
            this.ldhRight = new DockingSuite.DockHost();
            this.lpnlContainer = new System.Windows.Forms.Panel();
            this.htmlViewerPanel = new System.Windows.Forms.Panel();
            this.lobjHtmlViewer = new TcHtmlViewer();
            this.lobjpasteMenu = new System.Windows.Forms.ContextMenu();
            this.PreviousView = new System.Windows.Forms.MenuItem();
            this.NextView = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.GoToFirst = new System.Windows.Forms.MenuItem();
            this.GoToPrv = new System.Windows.Forms.MenuItem();
            this.GoToNext = new System.Windows.Forms.MenuItem();
            this.GoToLast = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.Search = new System.Windows.Forms.MenuItem();
            this.lmnuSearchWholeBook = new System.Windows.Forms.MenuItem();
            this.lmnuSearchCurrPage = new System.Windows.Forms.MenuItem();
            this.lmnuSearchFromCurrPage = new System.Windows.Forms.MenuItem();
            this.lmnuSearchTillCurrPage = new System.Windows.Forms.MenuItem();
            this.pageRefresh = new System.Windows.Forms.MenuItem();
            this.Print = new System.Windows.Forms.MenuItem();
            this.lobjMenuPrintWith = new System.Windows.Forms.MenuItem();
            this.lobjMenuWithout = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.ShowTool = new System.Windows.Forms.MenuItem();
            this.lobjMarkupToolbar = new DotNetWidgets.DotNetToolbar();
            this.ltbbtnNewMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnOpenMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnSaveMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnCloseMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnPrintMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnFindMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnUndo = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnRedo = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnSelectMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnAddAnnotation = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnAddResource = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnHighlight = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnHighlightColor = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnEraseMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnViewAnnot = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnViewResLink = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnViewHighlight = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltblblMarkupPages = new DotNetWidgets.DotNetToolbarLabelItem();
            this.ltbcmbMarkupPages = new DotNetWidgets.DotNetToolbarComboBoxItem();
            this.ltbbtnPrvMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnNxtMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnEmailMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnExportMarkup = new DotNetWidgets.DotNetToolbarButtonItem();
            this.lobjImgLstMarkup = new System.Windows.Forms.ImageList(this.components);
            this.lobjStandardToolbar = new DotNetWidgets.DotNetToolbar();
            this.ltbbtnNewProfile = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnOpenProfile = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnProfilePrint = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnNewDRS = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnOpenDRS = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnNewNote = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnOpenNote = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnOpenTest = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnStopNav = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnRefresh = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnHomeNav = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnPrvPage = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnNxtPage = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltblblSupplement = new DotNetWidgets.DotNetToolbarLabelItem();
            this.ltbcmbSupplements = new DotNetWidgets.DotNetToolbarComboBoxItem();
            this.ltblblBookMark = new DotNetWidgets.DotNetToolbarLabelItem();
            this.ltbcmbBookMark = new DotNetWidgets.DotNetToolbarComboBoxItem();
            this.ltbbtnPrvBookMark = new DotNetWidgets.DotNetToolbarButtonItem();
            this.ltbbtnNxtBookMark = new DotNetWidgets.DotNetToolbarButtonItem();
            this.lobjPanalPage = new System.Windows.Forms.ToolTip(this.components);
            this.lcmnuHighlightColors = new System.Windows.Forms.ContextMenu();
            this.lmnuImportant = new System.Windows.Forms.MenuItem();
            this.lmnuLessImportant = new System.Windows.Forms.MenuItem();
            this.lmnuFAQ = new System.Windows.Forms.MenuItem();
            this.lmnuKeywords = new System.Windows.Forms.MenuItem();
            this.lmnuConcepts = new System.Windows.Forms.MenuItem();
            this.lmnuDefinitions = new System.Windows.Forms.MenuItem();
            this.lobjMenuImage = new Chris.Beckett.MenuImageLib.MenuImage(this.components);
            this.menuItemMarkupSave = new System.Windows.Forms.MenuItem();
            this.menuItemMarkupSaveAs = new System.Windows.Forms.MenuItem();
            this.lpicMainStil = new System.Windows.Forms.PictureBox();
            this.timerMain = new System.Windows.Forms.Timer(this.components);
            this.lobjContextMenuMarkupSaveOpt = new System.Windows.Forms.ContextMenu();
            this.menuItemSynchronize = new System.Windows.Forms.MenuItem();
            this.menuItemSynchronizeBack = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelChapter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAnnotation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelHighlight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelResFile)).BeginInit();
            this.lpnlNavigation.SuspendLayout();
            this.ldhLeft.SuspendLayout();
            this.ldpLeft.SuspendLayout();
            this.ldcContent.SuspendLayout();
            this.lpnlTOCAdmin.SuspendLayout();
            this.ldcIndex.SuspendLayout();
            this.lpnlPageInIndex.SuspendLayout();
            this.ldcSearch.SuspendLayout();
            this.lpnlInSearchpnl2.SuspendLayout();
            this.lpnlInSearchpnl.SuspendLayout();
            this.ldcSupplement.SuspendLayout();
            this.lpnlContainer.SuspendLayout();
            this.htmlViewerPanel.SuspendLayout();
            this.SuspendLayout();
            this.lobjMainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemFile,
                                                                                         this.menuItemEdit,
                                                                                         this.menuItemView,
                                                                                         this.menuItemTool,
                                                                                         this.menuItemMarkups,
                                                                                         this.menuItemMainToolBars,
                                                                                         this.menuItemWindows,
                                                                                         this.menuItemHelp});
            this.menuItemFile.Index = 0;
            this.menuItemFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemNewProfile,
                                                                                         this.menuItemOpenProfile,
                                                                                         this.menuItemCloseProfile,
                                                                                         this.menuItemSep,
                                                                                         this.menuItemImportProfile,
                                                                                         this.menuItemImportOpenProfile,
                                                                                         this.menuItemSep11,
                                                                                         this.menuItemExportProfile,
                                                                                         this.menuItemExportProfileAs,
                                                                                         this.menuItemSep122,
                                                                                         this.menuItemSaveAll,
                                                                                         this.menuItem10,
                                                                                         this.menuItemSynchronize,
                                                                                         this.menuItemSynchronizeBack,
                                                                                         this.menuItemSep111,
                                                                                         this.menuItemPrintProfile,
                                                                                         this.menuItemSep1111,
                                                                                         this.menuItemProfileProperties,
                                                                                         this.menuItemSep11111,
                                                                                         this.menuItemRecentProfiles,
                                                                                         this.menuItem11111,
                                                                                         this.menuItemExit});
            this.menuItemFile.Text = "&File";
            this.menuItemNewProfile.Enabled = false;
            this.menuItemNewProfile.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemNewProfile, "0");
            this.menuItemNewProfile.OwnerDraw = true;
            this.menuItemNewProfile.Text = "&New Profile..";
            this.menuItemOpenProfile.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemOpenProfile, "1");
            this.menuItemOpenProfile.OwnerDraw = true;
            this.menuItemOpenProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.menuItemOpenProfile.Text = "&Open Profile ...";
            this.menuItemOpenProfile.Click += new System.EventHandler(this.menuItemOpenProfile_Click);
            this.menuItemCloseProfile.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemCloseProfile, "14");
            this.menuItemCloseProfile.OwnerDraw = true;
            this.menuItemCloseProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.menuItemCloseProfile.Text = "&Close Profile";
            this.menuItemCloseProfile.Click += new System.EventHandler(this.menuItemCloseProfile_Click);
            this.menuItemSep.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep, null);
            this.menuItemSep.OwnerDraw = true;
            this.menuItemSep.Text = "-";
            this.menuItemImportProfile.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemImportProfile, null);
            this.menuItemImportProfile.OwnerDraw = true;
            this.menuItemImportProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.menuItemImportProfile.Text = "&Import Profile ...";
            this.menuItemImportProfile.Click += new System.EventHandler(this.menuItemImportProfile_Click);
            this.menuItemImportOpenProfile.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemImportOpenProfile, null);
            this.menuItemImportOpenProfile.OwnerDraw = true;
            this.menuItemImportOpenProfile.Text = "Import and Open Profile ...";
            this.menuItemImportOpenProfile.Click += new System.EventHandler(this.menuItemImportOpenProfile_Click);
            this.menuItemSep11.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep11, null);
            this.menuItemSep11.OwnerDraw = true;
            this.menuItemSep11.Text = "-";
            this.menuItemExportProfile.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.menuItemExportProfile, null);
            this.menuItemExportProfile.OwnerDraw = true;
            this.menuItemExportProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.menuItemExportProfile.Text = "Export Profile";
            this.menuItemExportProfile.Click += new System.EventHandler(this.menuItemExportProfile_Click);
            this.menuItemExportProfileAs.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.menuItemExportProfileAs, null);
            this.menuItemExportProfileAs.OwnerDraw = true;
            this.menuItemExportProfileAs.Text = "Export Profile &As ...";
            this.menuItemExportProfileAs.Click += new System.EventHandler(this.menuItemExportProfileAs_Click);
            this.menuItemSep122.Index = 9;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep122, null);
            this.menuItemSep122.OwnerDraw = true;
            this.menuItemSep122.Text = "-";
            this.menuItemSaveAll.Index = 10;
            this.lobjMenuImage.SetMenuImage(this.menuItemSaveAll, null);
            this.menuItemSaveAll.OwnerDraw = true;
            this.menuItemSaveAll.Text = "Save All";
            this.menuItemSaveAll.Click += new System.EventHandler(this.menuItemSaveAll_Click);
            this.menuItemSep111.Index = 14;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep111, null);
            this.menuItemSep111.OwnerDraw = true;
            this.menuItemSep111.Text = "-";
            this.menuItemPrintProfile.Index = 15;
            this.lobjMenuImage.SetMenuImage(this.menuItemPrintProfile, "3");
            this.menuItemPrintProfile.OwnerDraw = true;
            this.menuItemPrintProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.menuItemPrintProfile.Text = "Print Current page";
            this.menuItemPrintProfile.Click += new System.EventHandler(this.menuItemPrintProfile_Click);
            this.menuItemSep1111.Index = 16;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep1111, null);
            this.menuItemSep1111.OwnerDraw = true;
            this.menuItemSep1111.Text = "-";
            this.menuItemProfileProperties.Index = 17;
            this.lobjMenuImage.SetMenuImage(this.menuItemProfileProperties, null);
            this.menuItemProfileProperties.OwnerDraw = true;
            this.menuItemProfileProperties.Text = "Profile Properties ...";
            this.menuItemProfileProperties.Click += new System.EventHandler(this.menuItemProfileProperties_Click);
            this.menuItemSep11111.Index = 18;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep11111, null);
            this.menuItemSep11111.OwnerDraw = true;
            this.menuItemSep11111.Text = "-";
            this.menuItemRecentProfiles.Index = 19;
            this.lobjMenuImage.SetMenuImage(this.menuItemRecentProfiles, null);
            this.menuItemRecentProfiles.OwnerDraw = true;
            this.menuItemRecentProfiles.Text = "&Recent Profiles";
            this.menuItem11111.Index = 20;
            this.lobjMenuImage.SetMenuImage(this.menuItem11111, null);
            this.menuItem11111.OwnerDraw = true;
            this.menuItem11111.Text = "-";
            this.menuItemExit.Index = 21;
            this.lobjMenuImage.SetMenuImage(this.menuItemExit, null);
            this.menuItemExit.OwnerDraw = true;
            this.menuItemExit.Text = "E&xit";
            this.menuItemExit.Click += new System.EventHandler(this.menuItemExit_Click);
            this.menuItemEdit.Index = 1;
            this.menuItemEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemUndo,
                                                                                         this.menuItemRedo,
                                                                                         this.menuItemSep2,
                                                                                         this.menuItemSelectAll,
                                                                                         this.menuItemSep22,
                                                                                         this.menuItemFind,
                                                                                         this.menuItemGoto,
                                                                                         this.menuItemSpe23,
                                                                                         this.menuItemStartupSetting,
                                                                                         this.menuItemAddBookMark});
            this.menuItemEdit.Text = "&Edit";
            this.menuItemUndo.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemUndo, "16");
            this.menuItemUndo.OwnerDraw = true;
            this.menuItemUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.menuItemUndo.Text = "&Undo Markup";
            this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
            this.menuItemRedo.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemRedo, "15");
            this.menuItemRedo.OwnerDraw = true;
            this.menuItemRedo.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            this.menuItemRedo.Text = "&Redo Markup";
            this.menuItemRedo.Click += new System.EventHandler(this.menuItemRedo_Click);
            this.menuItemSep2.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep2, null);
            this.menuItemSep2.OwnerDraw = true;
            this.menuItemSep2.Text = "-";
            this.menuItemSelectAll.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemSelectAll, null);
            this.menuItemSelectAll.OwnerDraw = true;
            this.menuItemSelectAll.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.menuItemSelectAll.Text = "Select &All";
            this.menuItemSep22.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep22, null);
            this.menuItemSep22.OwnerDraw = true;
            this.menuItemSep22.Text = "-";
            this.menuItemFind.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemFind, "4");
            this.menuItemFind.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemFindinProfile,
                                                                                         this.menuItemFindinDRS,
                                                                                         this.menuItemFindinNote,
                                                                                         this.menuItemFindinAll});
            this.menuItemFind.OwnerDraw = true;
            this.menuItemFind.Text = "&Find";
            this.menuItemFindinProfile.Enabled = false;
            this.menuItemFindinProfile.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemFindinProfile, null);
            this.menuItemFindinProfile.OwnerDraw = true;
            this.menuItemFindinProfile.Shortcut = System.Windows.Forms.Shortcut.CtrlF;
            this.menuItemFindinProfile.Text = "Find in Profile ...";
            this.menuItemFindinDRS.Enabled = false;
            this.menuItemFindinDRS.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemFindinDRS, null);
            this.menuItemFindinDRS.OwnerDraw = true;
            this.menuItemFindinDRS.Text = "Find in DRS ...";
            this.menuItemFindinNote.Enabled = false;
            this.menuItemFindinNote.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemFindinNote, null);
            this.menuItemFindinNote.OwnerDraw = true;
            this.menuItemFindinNote.Text = "Find in Short Note ...";
            this.menuItemFindinAll.Enabled = false;
            this.menuItemFindinAll.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemFindinAll, null);
            this.menuItemFindinAll.OwnerDraw = true;
            this.menuItemFindinAll.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF;
            this.menuItemFindinAll.Text = "Find in All ...";
            this.menuItemGoto.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.menuItemGoto, null);
            this.menuItemGoto.OwnerDraw = true;
            this.menuItemGoto.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            this.menuItemGoto.Text = "&Go To ...";
            this.menuItemGoto.Click += new System.EventHandler(this.menuItemGoto_Click);
            this.menuItemSpe23.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.menuItemSpe23, null);
            this.menuItemSpe23.OwnerDraw = true;
            this.menuItemSpe23.Text = "-";
            this.menuItemStartupSetting.Enabled = false;
            this.menuItemStartupSetting.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.menuItemStartupSetting, null);
            this.menuItemStartupSetting.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                    this.menuItemStartProfile,
                                                                                                    this.menuItemStartMarkup,
                                                                                                    this.menuItemStartNote,
                                                                                                    this.menuItemStartDRS,
                                                                                                    this.menuItemStartProfileManager});
            this.menuItemStartupSetting.OwnerDraw = true;
            this.menuItemStartupSetting.Text = "Startup Settings";
            this.menuItemStartProfile.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemStartProfile, null);
            this.menuItemStartProfile.OwnerDraw = true;
            this.menuItemStartProfile.Text = "Start with this Profile";
            this.menuItemStartMarkup.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemStartMarkup, null);
            this.menuItemStartMarkup.OwnerDraw = true;
            this.menuItemStartMarkup.Text = "Start with this Markup";
            this.menuItemStartNote.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemStartNote, null);
            this.menuItemStartNote.OwnerDraw = true;
            this.menuItemStartNote.Text = "Start with this Short Note";
            this.menuItemStartDRS.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemStartDRS, null);
            this.menuItemStartDRS.OwnerDraw = true;
            this.menuItemStartDRS.Text = "Start with this Digital Review Sheet";
            this.menuItemStartProfileManager.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemStartProfileManager, null);
            this.menuItemStartProfileManager.OwnerDraw = true;
            this.menuItemStartProfileManager.Text = "Start with Profile Manager";
            this.menuItemAddBookMark.Index = 9;
            this.lobjMenuImage.SetMenuImage(this.menuItemAddBookMark, null);
            this.menuItemAddBookMark.OwnerDraw = true;
            this.menuItemAddBookMark.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            this.menuItemAddBookMark.Text = "Add a Book Mar&k ...";
            this.menuItemAddBookMark.Click += new System.EventHandler(this.menuItemAddBookMark_Click);
            this.menuItemView.Index = 2;
            this.menuItemView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemToolBars,
                                                                                         this.menuItemStatusBar,
                                                                                         this.menuItemSep31,
                                                                                         this.menuItemNavigateTo,
                                                                                         this.menuItemSep32,
                                                                                         this.menuItemAddWindow,
                                                                                         this.menuItemShowOtherPanel,
                                                                                         this.menuItemSpe33,
                                                                                         this.menuItemFullScreen});
            this.menuItemView.Text = "&View";
            this.menuItemToolBars.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemToolBars, null);
            this.menuItemToolBars.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                             this.menuItemStandardTool,
                                                                                             this.menuItemMarkupTool,
                                                                                             this.menuItemEditTOCTool});
            this.menuItemToolBars.OwnerDraw = true;
            this.menuItemToolBars.Text = "&Tool Bars";
            this.menuItemStandardTool.Checked = true;
            this.menuItemStandardTool.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemStandardTool, null);
            this.menuItemStandardTool.OwnerDraw = true;
            this.menuItemStandardTool.Text = "Standard";
            this.menuItemStandardTool.Click += new System.EventHandler(this.menuItemStandardTool_Click);
            this.menuItemMarkupTool.Checked = true;
            this.menuItemMarkupTool.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemMarkupTool, null);
            this.menuItemMarkupTool.OwnerDraw = true;
            this.menuItemMarkupTool.Text = "Markup";
            this.menuItemMarkupTool.Click += new System.EventHandler(this.menuItemMarkupTool_Click);
            this.menuItemEditTOCTool.Enabled = false;
            this.menuItemEditTOCTool.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemEditTOCTool, null);
            this.menuItemEditTOCTool.OwnerDraw = true;
            this.menuItemEditTOCTool.Text = "Edit TOC";
            this.menuItemStatusBar.Checked = true;
            this.menuItemStatusBar.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemStatusBar, null);
            this.menuItemStatusBar.OwnerDraw = true;
            this.menuItemStatusBar.Text = "&Status Bar";
            this.menuItemStatusBar.Click += new System.EventHandler(this.menuItemStatusBar_Click);
            this.menuItemSep31.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep31, null);
            this.menuItemSep31.OwnerDraw = true;
            this.menuItemSep31.Text = "-";
            this.menuItemNavigateTo.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemNavigateTo, null);
            this.menuItemNavigateTo.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                this.menuItemFirstPage,
                                                                                                this.menuItemNextView,
                                                                                                this.menuItemNextPage,
                                                                                                this.menuItemPreviousPage,
                                                                                                this.menuItemPreviousView,
                                                                                                this.menuItemLastPage,
                                                                                                this.sepNavigateTo1,
                                                                                                this.menuItemStop,
                                                                                                this.menuItemRefresh,
                                                                                                this.menuItemHome,
                                                                                                this.sepNavigateTo2,
                                                                                                this.menuItemPrevBookMark,
                                                                                                this.menuItemNextBookMark,
                                                                                                this.sepNavigateTo3,
                                                                                                this.menuItemPrevMarkup,
                                                                                                this.menuItemNextMarkup});
            this.menuItemNavigateTo.OwnerDraw = true;
            this.menuItemNavigateTo.Text = "Navigate &To";
            this.menuItemFirstPage.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemFirstPage, null);
            this.menuItemFirstPage.OwnerDraw = true;
            this.menuItemFirstPage.Shortcut = System.Windows.Forms.Shortcut.Ctrl7;
            this.menuItemFirstPage.Text = "First Page";
            this.menuItemFirstPage.Click += new System.EventHandler(this.menuItemFirstPage_Click);
            this.menuItemNextView.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemNextView, null);
            this.menuItemNextView.OwnerDraw = true;
            this.menuItemNextView.Shortcut = System.Windows.Forms.Shortcut.CtrlShift6;
            this.menuItemNextView.Text = "Next View";
            this.menuItemNextView.Click += new System.EventHandler(this.menuItemNextView_Click);
            this.menuItemNextPage.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemNextPage, null);
            this.menuItemNextPage.OwnerDraw = true;
            this.menuItemNextPage.Shortcut = System.Windows.Forms.Shortcut.Ctrl6;
            this.menuItemNextPage.Text = "Next Page";
            this.menuItemNextPage.Click += new System.EventHandler(this.menuItemNextPage_Click);
            this.menuItemPreviousPage.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemPreviousPage, null);
            this.menuItemPreviousPage.OwnerDraw = true;
            this.menuItemPreviousPage.Shortcut = System.Windows.Forms.Shortcut.Ctrl4;
            this.menuItemPreviousPage.Text = "Previous Page";
            this.menuItemPreviousPage.Click += new System.EventHandler(this.menuItemPreviousPage_Click);
            this.menuItemPreviousView.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemPreviousView, null);
            this.menuItemPreviousView.OwnerDraw = true;
            this.menuItemPreviousView.Shortcut = System.Windows.Forms.Shortcut.CtrlShift4;
            this.menuItemPreviousView.Text = "Previous View";
            this.menuItemPreviousView.Click += new System.EventHandler(this.menuItemPreviousView_Click);
            this.menuItemLastPage.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemLastPage, null);
            this.menuItemLastPage.OwnerDraw = true;
            this.menuItemLastPage.Shortcut = System.Windows.Forms.Shortcut.Ctrl1;
            this.menuItemLastPage.Text = "Last Page";
            this.menuItemLastPage.Click += new System.EventHandler(this.menuItemLastPage_Click);
            this.sepNavigateTo1.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.sepNavigateTo1, null);
            this.sepNavigateTo1.OwnerDraw = true;
            this.sepNavigateTo1.Text = "-";
            this.menuItemStop.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.menuItemStop, null);
            this.menuItemStop.OwnerDraw = true;
            this.menuItemStop.Shortcut = System.Windows.Forms.Shortcut.ShiftDel;
            this.menuItemStop.Text = "Stop";
            this.menuItemStop.Click += new System.EventHandler(this.menuItemStop_Click);
            this.menuItemRefresh.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.menuItemRefresh, null);
            this.menuItemRefresh.OwnerDraw = true;
            this.menuItemRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.menuItemRefresh.Text = "Refresh";
            this.menuItemRefresh.Click += new System.EventHandler(this.menuItemRefresh_Click);
            this.menuItemHome.Index = 9;
            this.lobjMenuImage.SetMenuImage(this.menuItemHome, null);
            this.menuItemHome.OwnerDraw = true;
            this.menuItemHome.Shortcut = System.Windows.Forms.Shortcut.ShiftF8;
            this.menuItemHome.Text = "Home";
            this.menuItemHome.Click += new System.EventHandler(this.menuItemHome_Click);
            this.sepNavigateTo2.Index = 10;
            this.lobjMenuImage.SetMenuImage(this.sepNavigateTo2, null);
            this.sepNavigateTo2.OwnerDraw = true;
            this.sepNavigateTo2.Text = "-";
            this.menuItemPrevBookMark.Index = 11;
            this.lobjMenuImage.SetMenuImage(this.menuItemPrevBookMark, null);
            this.menuItemPrevBookMark.OwnerDraw = true;
            this.menuItemPrevBookMark.Text = "Previous Bookmark";
            this.menuItemPrevBookMark.Click += new System.EventHandler(this.menuItemPrevBookMark_Click);
            this.menuItemNextBookMark.Index = 12;
            this.lobjMenuImage.SetMenuImage(this.menuItemNextBookMark, null);
            this.menuItemNextBookMark.OwnerDraw = true;
            this.menuItemNextBookMark.Text = "Next Bookmark";
            this.menuItemNextBookMark.Click += new System.EventHandler(this.menuItemNextBookMark_Click);
            this.sepNavigateTo3.Index = 13;
            this.lobjMenuImage.SetMenuImage(this.sepNavigateTo3, null);
            this.sepNavigateTo3.OwnerDraw = true;
            this.sepNavigateTo3.Text = "-";
            this.menuItemPrevMarkup.Index = 14;
            this.lobjMenuImage.SetMenuImage(this.menuItemPrevMarkup, null);
            this.menuItemPrevMarkup.OwnerDraw = true;
            this.menuItemPrevMarkup.Text = "Previous Markup";
            this.menuItemPrevMarkup.Click += new System.EventHandler(this.menuItemPrevMarkup_Click);
            this.menuItemNextMarkup.Index = 15;
            this.lobjMenuImage.SetMenuImage(this.menuItemNextMarkup, null);
            this.menuItemNextMarkup.OwnerDraw = true;
            this.menuItemNextMarkup.Text = "Next Markup";
            this.menuItemNextMarkup.Click += new System.EventHandler(this.menuItemNextMarkup_Click);
            this.menuItemSep32.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep32, null);
            this.menuItemSep32.OwnerDraw = true;
            this.menuItemSep32.Text = "-";
            this.menuItemAddWindow.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemAddWindow, null);
            this.menuItemAddWindow.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                               this.menuItemTOC,
                                                                                               this.menuItemIndex,
                                                                                               this.menuItemSearch,
                                                                                               this.menuItemSupplementPad,
                                                                                               this.menuItem331,
                                                                                               this.menuItemDigitalreviewSheetpad,
                                                                                               this.menuItemShortNotePad,
                                                                                               this.menuItemExamPad,
                                                                                               this.menuItem332,
                                                                                               this.menuItemMarkupManager,
                                                                                               this.menuItemBookMarkList});
            this.menuItemAddWindow.OwnerDraw = true;
            this.menuItemAddWindow.Text = "Add/ Remove Windows";
            this.menuItemTOC.Checked = true;
            this.menuItemTOC.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemTOC, null);
            this.menuItemTOC.OwnerDraw = true;
            this.menuItemTOC.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftT;
            this.menuItemTOC.Text = "Table of Content";
            this.menuItemTOC.Click += new System.EventHandler(this.menuItemTOC_Click);
            this.menuItemIndex.Checked = true;
            this.menuItemIndex.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemIndex, null);
            this.menuItemIndex.OwnerDraw = true;
            this.menuItemIndex.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
            this.menuItemIndex.Text = "Index Tab";
            this.menuItemIndex.Click += new System.EventHandler(this.menuItemIndex_Click);
            this.menuItemSearch.Checked = true;
            this.menuItemSearch.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemSearch, null);
            this.menuItemSearch.OwnerDraw = true;
            this.menuItemSearch.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            this.menuItemSearch.Text = "Search Tab";
            this.menuItemSearch.Click += new System.EventHandler(this.menuItemSearch_Click);
            this.menuItemSupplementPad.Checked = true;
            this.menuItemSupplementPad.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemSupplementPad, null);
            this.menuItemSupplementPad.OwnerDraw = true;
            this.menuItemSupplementPad.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftU;
            this.menuItemSupplementPad.Text = "Supplementory Meterial Pad";
            this.menuItemSupplementPad.Click += new System.EventHandler(this.menuItemSupplementPad_Click);
            this.menuItem331.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItem331, null);
            this.menuItem331.OwnerDraw = true;
            this.menuItem331.Text = "-";
            this.menuItemDigitalreviewSheetpad.Enabled = false;
            this.menuItemDigitalreviewSheetpad.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemDigitalreviewSheetpad, null);
            this.menuItemDigitalreviewSheetpad.OwnerDraw = true;
            this.menuItemDigitalreviewSheetpad.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftD;
            this.menuItemDigitalreviewSheetpad.Text = "Digital Review Sheet Pad";
            this.menuItemDigitalreviewSheetpad.Click += new System.EventHandler(this.menuItemDigitalreviewSheetpad_Click);
            this.menuItemShortNotePad.Enabled = false;
            this.menuItemShortNotePad.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.menuItemShortNotePad, null);
            this.menuItemShortNotePad.OwnerDraw = true;
            this.menuItemShortNotePad.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
            this.menuItemShortNotePad.Text = "Short Note Pad";
            this.menuItemShortNotePad.Click += new System.EventHandler(this.menuItemShortNotePad_Click);
            this.menuItemExamPad.Enabled = false;
            this.menuItemExamPad.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.menuItemExamPad, null);
            this.menuItemExamPad.OwnerDraw = true;
            this.menuItemExamPad.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftE;
            this.menuItemExamPad.Text = "Exam Pad";
            this.menuItemExamPad.Click += new System.EventHandler(this.menuItemExamPad_Click);
            this.menuItem332.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.menuItem332, null);
            this.menuItem332.OwnerDraw = true;
            this.menuItem332.Text = "-";
            this.menuItemMarkupManager.Index = 9;
            this.lobjMenuImage.SetMenuImage(this.menuItemMarkupManager, null);
            this.menuItemMarkupManager.OwnerDraw = true;
            this.menuItemMarkupManager.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
            this.menuItemMarkupManager.Text = "Markup Manager";
            this.menuItemMarkupManager.Click += new System.EventHandler(this.menuItemMarkupManager_Click);
            this.menuItemBookMarkList.Enabled = false;
            this.menuItemBookMarkList.Index = 10;
            this.lobjMenuImage.SetMenuImage(this.menuItemBookMarkList, null);
            this.menuItemBookMarkList.OwnerDraw = true;
            this.menuItemBookMarkList.Text = "Book Mark List";
            this.menuItemBookMarkList.Click += new System.EventHandler(this.menuItemBookMarkList_Click);
            this.menuItemShowOtherPanel.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.menuItemShowOtherPanel, null);
            this.menuItemShowOtherPanel.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                   this.menuItemProfileManager});
            this.menuItemShowOtherPanel.OwnerDraw = true;
            this.menuItemShowOtherPanel.Text = "Show Other Panel";
            this.menuItemProfileManager.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemProfileManager, null);
            this.menuItemProfileManager.OwnerDraw = true;
            this.menuItemProfileManager.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftP;
            this.menuItemProfileManager.Text = "Profile Manager";
            this.menuItemProfileManager.Click += new System.EventHandler(this.menuItemProfileManager_Click);
            this.menuItemSpe33.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.menuItemSpe33, null);
            this.menuItemSpe33.OwnerDraw = true;
            this.menuItemSpe33.Text = "-";
            this.menuItemFullScreen.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.menuItemFullScreen, null);
            this.menuItemFullScreen.OwnerDraw = true;
            this.menuItemFullScreen.Shortcut = System.Windows.Forms.Shortcut.AltBksp;
            this.menuItemFullScreen.Text = "F&ull Screen";
            this.menuItemFullScreen.Click += new System.EventHandler(this.menuItemFullScreen_Click);
            this.menuItemTool.Index = 3;
            this.menuItemTool.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemResourceManager,
                                                                                         this.menuItemSep41,
                                                                                         this.menuItemExternalTools,
                                                                                         this.menuItemSep42,
                                                                                         this.menuItemOption});
            this.menuItemTool.Text = "&Tools";
            this.menuItemResourceManager.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemResourceManager, null);
            this.menuItemResourceManager.OwnerDraw = true;
            this.menuItemResourceManager.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.menuItemResourceManager.Text = "Resource &Manager ...";
            this.menuItemResourceManager.Click += new System.EventHandler(this.menuItemResourceManager_Click);
            this.menuItemSep41.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep41, null);
            this.menuItemSep41.OwnerDraw = true;
            this.menuItemSep41.Text = "-";
            this.menuItemExternalTools.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemExternalTools, null);
            this.menuItemExternalTools.OwnerDraw = true;
            this.menuItemExternalTools.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.menuItemExternalTools.Text = "&External Tools ...";
            this.menuItemExternalTools.Click += new System.EventHandler(this.menuItemExternalTools_Click);
            this.menuItemSep42.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemSep42, null);
            this.menuItemSep42.OwnerDraw = true;
            this.menuItemSep42.Text = "-";
            this.menuItemOption.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemOption, null);
            this.menuItemOption.OwnerDraw = true;
            this.menuItemOption.Text = "&Options ...";
            this.menuItemOption.Click += new System.EventHandler(this.menuItemOption_Click);
            this.menuItemMarkups.Index = 4;
            this.menuItemMarkups.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.menuItem4,
                                                                                            this.menuItem5,
                                                                                            this.menuItem6});
            this.menuItemMarkups.Text = "&Markups";
            this.menuItem4.Checked = true;
            this.menuItem4.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItem4, null);
            this.menuItem4.OwnerDraw = true;
            this.menuItem4.Shortcut = System.Windows.Forms.Shortcut.Ctrl0;
            this.menuItem4.Text = "My First markup";
            this.menuItem5.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItem5, null);
            this.menuItem5.OwnerDraw = true;
            this.menuItem5.Shortcut = System.Windows.Forms.Shortcut.Ctrl1;
            this.menuItem5.Text = "Test Markup ";
            this.menuItem6.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItem6, null);
            this.menuItem6.OwnerDraw = true;
            this.menuItem6.Shortcut = System.Windows.Forms.Shortcut.Ctrl2;
            this.menuItem6.Text = "ABC Markup";
            this.menuItemMainToolBars.Index = 5;
            this.menuItemMainToolBars.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                  this.menuItemToolStandard,
                                                                                                  this.menuItemToolMarkup});
            this.menuItemMainToolBars.Text = "Tool &Bars";
            this.menuItemToolStandard.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemToolStandard, null);
            this.menuItemToolStandard.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                  this.menuItemNewDRS,
                                                                                                  this.menuItemOpenDRS,
                                                                                                  this.sepStandard1,
                                                                                                  this.menuItemNewNote,
                                                                                                  this.menuItemOpenNote,
                                                                                                  this.sepStandard2,
                                                                                                  this.menuItemOpenTest});
            this.menuItemToolStandard.OwnerDraw = true;
            this.menuItemToolStandard.Text = "Standard";
            this.menuItemToolStandard.Visible = false;
            this.menuItemNewDRS.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemNewDRS, "20");
            this.menuItemNewDRS.OwnerDraw = true;
            this.menuItemNewDRS.Text = "New DRS";
            this.menuItemNewDRS.Click += new System.EventHandler(this.menuItemNewDRS_Click);
            this.menuItemOpenDRS.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemOpenDRS, "22");
            this.menuItemOpenDRS.OwnerDraw = true;
            this.menuItemOpenDRS.Text = "Open DRS ...";
            this.menuItemOpenDRS.Click += new System.EventHandler(this.menuItemOpenDRS_Click);
            this.sepStandard1.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.sepStandard1, null);
            this.sepStandard1.OwnerDraw = true;
            this.sepStandard1.Text = "-";
            this.menuItemNewNote.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemNewNote, "19");
            this.menuItemNewNote.OwnerDraw = true;
            this.menuItemNewNote.Text = "New Note";
            this.menuItemNewNote.Click += new System.EventHandler(this.menuItemNewNote_Click);
            this.menuItemOpenNote.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemOpenNote, "21");
            this.menuItemOpenNote.OwnerDraw = true;
            this.menuItemOpenNote.Text = "Open Note ...";
            this.menuItemOpenNote.Click += new System.EventHandler(this.menuItemOpenNote_Click);
            this.sepStandard2.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.sepStandard2, null);
            this.sepStandard2.OwnerDraw = true;
            this.sepStandard2.Text = "-";
            this.menuItemOpenTest.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.menuItemOpenTest, "26");
            this.menuItemOpenTest.OwnerDraw = true;
            this.menuItemOpenTest.Text = "Open Test";
            this.menuItemOpenTest.Click += new System.EventHandler(this.menuItemOpenTest_Click);
            this.menuItemToolMarkup.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemToolMarkup, null);
            this.menuItemToolMarkup.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                this.menuItemNewMarkup,
                                                                                                this.menuItemOpenMarkup,
                                                                                                this.menuItemSaveMarkup,
                                                                                                this.menuItemCloseMarkup,
                                                                                                this.sepMarkups1,
                                                                                                this.menuItemPrintPreviewMarkup,
                                                                                                this.menuItemFindInMarkup,
                                                                                                this.sepMarkups2,
                                                                                                this.menuItemSelectMarkup,
                                                                                                this.menuItemAddAnnotation,
                                                                                                this.menuItemAddResource,
                                                                                                this.menuItemSelectHighlighter,
                                                                                                this.menuItemEraseHighlight,
                                                                                                this.sepMarkups3,
                                                                                                this.menuItemShowAnnotations,
                                                                                                this.menuItemShowResources,
                                                                                                this.menuItemShowHighlights,
                                                                                                this.sepMarkup4,
                                                                                                this.menuItemEmailMarkup,
                                                                                                this.sepMarkup5,
                                                                                                this.menuItemExportMarkup});
            this.menuItemToolMarkup.OwnerDraw = true;
            this.menuItemToolMarkup.Text = "Markups";
            this.menuItemToolMarkup.Visible = false;
            this.menuItemNewMarkup.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemNewMarkup, "34");
            this.menuItemNewMarkup.OwnerDraw = true;
            this.menuItemNewMarkup.Text = "New Markup";
            this.menuItemNewMarkup.Click += new System.EventHandler(this.menuItemNewMarkup_Click);
            this.menuItemOpenMarkup.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemOpenMarkup, "35");
            this.menuItemOpenMarkup.OwnerDraw = true;
            this.menuItemOpenMarkup.Text = "Open Markup ...";
            this.menuItemOpenMarkup.Click += new System.EventHandler(this.menuItemOpenMarkup_Click);
            this.menuItemSaveMarkup.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemSaveMarkup, "2");
            this.menuItemSaveMarkup.OwnerDraw = true;
            this.menuItemSaveMarkup.Text = "Save Markup ...";
            this.menuItemSaveMarkup.Click += new System.EventHandler(this.menuItemSaveMarkup_Click);
            this.menuItemCloseMarkup.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemCloseMarkup, "14");
            this.menuItemCloseMarkup.OwnerDraw = true;
            this.menuItemCloseMarkup.Text = "Close Markup";
            this.menuItemCloseMarkup.Click += new System.EventHandler(this.menuItemCloseMarkup_Click);
            this.sepMarkups1.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.sepMarkups1, null);
            this.sepMarkups1.OwnerDraw = true;
            this.sepMarkups1.Text = "-";
            this.menuItemPrintPreviewMarkup.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemPrintPreviewMarkup, "42");
            this.menuItemPrintPreviewMarkup.OwnerDraw = true;
            this.menuItemPrintPreviewMarkup.Text = "Print Preview Markup ...";
            this.menuItemPrintPreviewMarkup.Click += new System.EventHandler(this.menuItemPrintPreviewMarkup_Click);
            this.menuItemFindInMarkup.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.menuItemFindInMarkup, "4");
            this.menuItemFindInMarkup.OwnerDraw = true;
            this.menuItemFindInMarkup.Text = "Find In Markup ...";
            this.menuItemFindInMarkup.Click += new System.EventHandler(this.menuItemFindInMarkup_Click);
            this.sepMarkups2.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.sepMarkups2, null);
            this.sepMarkups2.OwnerDraw = true;
            this.sepMarkups2.Text = "-";
            this.menuItemSelectMarkup.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.menuItemSelectMarkup, "5");
            this.menuItemSelectMarkup.OwnerDraw = true;
            this.menuItemSelectMarkup.Text = "Select Markup";
            this.menuItemSelectMarkup.Click += new System.EventHandler(this.menuItemSelectMarkup_Click);
            this.menuItemAddAnnotation.Index = 9;
            this.lobjMenuImage.SetMenuImage(this.menuItemAddAnnotation, "6");
            this.menuItemAddAnnotation.OwnerDraw = true;
            this.menuItemAddAnnotation.Text = "Add Annotation";
            this.menuItemAddAnnotation.Click += new System.EventHandler(this.menuItemAddAnnotation_Click);
            this.menuItemAddResource.Index = 10;
            this.lobjMenuImage.SetMenuImage(this.menuItemAddResource, "7");
            this.menuItemAddResource.OwnerDraw = true;
            this.menuItemAddResource.Text = "Add Resource";
            this.menuItemAddResource.Click += new System.EventHandler(this.menuItemAddResource_Click);
            this.menuItemSelectHighlighter.Index = 11;
            this.lobjMenuImage.SetMenuImage(this.menuItemSelectHighlighter, "8");
            this.menuItemSelectHighlighter.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                      this.menuItemImportant,
                                                                                                      this.menuItemLessImportant,
                                                                                                      this.menuItemFAQ,
                                                                                                      this.menuItemKeywords,
                                                                                                      this.menuItemConcepts,
                                                                                                      this.menuItemDefinitions});
            this.menuItemSelectHighlighter.OwnerDraw = true;
            this.menuItemSelectHighlighter.Text = "Select Highlighter";
            this.menuItemSelectHighlighter.Click += new System.EventHandler(this.menuItemSelectHighlighter_Click);
            this.menuItemImportant.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemImportant, "36");
            this.menuItemImportant.OwnerDraw = true;
            this.menuItemImportant.Text = "(important)";
            this.menuItemImportant.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.menuItemLessImportant.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemLessImportant, "37");
            this.menuItemLessImportant.OwnerDraw = true;
            this.menuItemLessImportant.Text = "(less important)";
            this.menuItemLessImportant.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.menuItemFAQ.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItemFAQ, "38");
            this.menuItemFAQ.OwnerDraw = true;
            this.menuItemFAQ.Text = "(FAQ)";
            this.menuItemFAQ.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.menuItemKeywords.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.menuItemKeywords, "39");
            this.menuItemKeywords.OwnerDraw = true;
            this.menuItemKeywords.Text = "(keywords)";
            this.menuItemKeywords.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.menuItemConcepts.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItemConcepts, "40");
            this.menuItemConcepts.OwnerDraw = true;
            this.menuItemConcepts.Text = "(concepts)";
            this.menuItemConcepts.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.menuItemDefinitions.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.menuItemDefinitions, "41");
            this.menuItemDefinitions.OwnerDraw = true;
            this.menuItemDefinitions.Text = "(definitions)";
            this.menuItemDefinitions.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.menuItemEraseHighlight.Index = 12;
            this.lobjMenuImage.SetMenuImage(this.menuItemEraseHighlight, "10");
            this.menuItemEraseHighlight.OwnerDraw = true;
            this.menuItemEraseHighlight.Text = "Erase Highlight";
            this.menuItemEraseHighlight.Click += new System.EventHandler(this.menuItemEraseHighlight_Click);
            this.sepMarkups3.Index = 13;
            this.lobjMenuImage.SetMenuImage(this.sepMarkups3, null);
            this.sepMarkups3.OwnerDraw = true;
            this.sepMarkups3.Text = "-";
            this.menuItemShowAnnotations.Index = 14;
            this.lobjMenuImage.SetMenuImage(this.menuItemShowAnnotations, "11");
            this.menuItemShowAnnotations.OwnerDraw = true;
            this.menuItemShowAnnotations.Text = "Show Annotations";
            this.menuItemShowAnnotations.Click += new System.EventHandler(this.menuItemShowAnnotations_Click);
            this.menuItemShowResources.Index = 15;
            this.lobjMenuImage.SetMenuImage(this.menuItemShowResources, "12");
            this.menuItemShowResources.OwnerDraw = true;
            this.menuItemShowResources.Text = "Show Resources";
            this.menuItemShowResources.Click += new System.EventHandler(this.menuItemShowResources_Click);
            this.menuItemShowHighlights.Index = 16;
            this.lobjMenuImage.SetMenuImage(this.menuItemShowHighlights, "13");
            this.menuItemShowHighlights.OwnerDraw = true;
            this.menuItemShowHighlights.Text = "Show Highlights";
            this.menuItemShowHighlights.Click += new System.EventHandler(this.menuItemShowHighlights_Click);
            this.sepMarkup4.Index = 17;
            this.lobjMenuImage.SetMenuImage(this.sepMarkup4, null);
            this.sepMarkup4.OwnerDraw = true;
            this.sepMarkup4.Text = "-";
            this.menuItemEmailMarkup.Index = 18;
            this.lobjMenuImage.SetMenuImage(this.menuItemEmailMarkup, null);
            this.menuItemEmailMarkup.OwnerDraw = true;
            this.menuItemEmailMarkup.Text = "Email Markup";
            this.menuItemEmailMarkup.Click += new System.EventHandler(this.menuItemEmailMarkup_Click);
            this.sepMarkup5.Index = 19;
            this.lobjMenuImage.SetMenuImage(this.sepMarkup5, null);
            this.sepMarkup5.OwnerDraw = true;
            this.sepMarkup5.Text = "-";
            this.menuItemExportMarkup.Index = 20;
            this.lobjMenuImage.SetMenuImage(this.menuItemExportMarkup, null);
            this.menuItemExportMarkup.OwnerDraw = true;
            this.menuItemExportMarkup.Text = "Export Markup";
            this.menuItemExportMarkup.Click += new System.EventHandler(this.menuItemExportMarkup_Click);
            this.menuItemWindows.Index = 6;
            this.menuItemWindows.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                            this.lmnuDockable,
                                                                                            this.lmnuHide,
                                                                                            this.lmnuFloating,
                                                                                            this.lmnuAutoHide,
                                                                                            this.menuItem13,
                                                                                            this.lmnuAutoHideAll});
            this.menuItemWindows.Text = "&Windows";
            this.lmnuDockable.Enabled = false;
            this.lmnuDockable.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.lmnuDockable, null);
            this.lmnuDockable.OwnerDraw = true;
            this.lmnuDockable.Text = "Doc&kable";
            this.lmnuHide.Enabled = false;
            this.lmnuHide.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.lmnuHide, null);
            this.lmnuHide.OwnerDraw = true;
            this.lmnuHide.Text = "&Hide";
            this.lmnuFloating.Enabled = false;
            this.lmnuFloating.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.lmnuFloating, null);
            this.lmnuFloating.OwnerDraw = true;
            this.lmnuFloating.Text = "&Floating";
            this.lmnuAutoHide.Enabled = false;
            this.lmnuAutoHide.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.lmnuAutoHide, null);
            this.lmnuAutoHide.OwnerDraw = true;
            this.lmnuAutoHide.Text = "&Auto Hide";
            this.lmnuAutoHide.Visible = false;
            this.lmnuAutoHide.Click += new System.EventHandler(this.lmnuAutoHide_Click);
            this.menuItem13.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.menuItem13, null);
            this.menuItem13.OwnerDraw = true;
            this.menuItem13.Text = "-";
            this.lmnuAutoHideAll.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.lmnuAutoHideAll, null);
            this.lmnuAutoHideAll.OwnerDraw = true;
            this.lmnuAutoHideAll.Text = "A&uto Hide All";
            this.lmnuAutoHideAll.Click += new System.EventHandler(this.lmnuAutoHideAll_Click);
            this.menuItemHelp.Index = 7;
            this.menuItemHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.menuItemABHelp,
                                                                                         this.menuItemAbout});
            this.menuItemHelp.Text = "&Help";
            this.menuItemABHelp.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemABHelp, null);
            this.menuItemABHelp.OwnerDraw = true;
            this.menuItemABHelp.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.menuItemABHelp.Text = "Adaptive Book &Help";
            this.menuItemAbout.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemAbout, null);
            this.menuItemAbout.OwnerDraw = true;
            this.menuItemAbout.Text = "&About";
            this.menuItemAbout.Click += new System.EventHandler(this.menuItemAbout_Click);
            this.statusBarMain.Location = new System.Drawing.Point(0, 464);
            this.statusBarMain.Name = "statusBarMain";
            this.statusBarMain.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                                                                                             this.statusBarPanelChapter,
                                                                                             this.statusBarPanelDescription,
                                                                                             this.statusBarPanelAnnotation,
                                                                                             this.statusBarPanelHighlight,
                                                                                             this.statusBarPanelResFile});
            this.statusBarMain.ShowPanels = true;
            this.statusBarMain.Size = new System.Drawing.Size(792, 22);
            this.statusBarMain.TabIndex = 4;
            this.statusBarMain.Text = "statusBar";
            this.statusBarPanelChapter.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelChapter.Icon")));
            this.statusBarPanelChapter.Text = "Chap - 10";
            this.statusBarPanelChapter.Width = 71;
            this.statusBarPanelDescription.Text = "Chapter 01. Lession 1.1. Page 43 ";
            this.statusBarPanelDescription.Width = 355;
            this.statusBarPanelAnnotation.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelAnnotation.Icon")));
            this.statusBarPanelAnnotation.Text = " - 05";
            this.statusBarPanelAnnotation.Width = 55;
            this.statusBarPanelHighlight.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelHighlight.Icon")));
            this.statusBarPanelHighlight.Text = " - 02";
            this.statusBarPanelHighlight.Width = 55;
            this.statusBarPanelResFile.Icon = ((System.Drawing.Icon)(resources.GetObject("statusBarPanelResFile.Icon")));
            this.statusBarPanelResFile.Text = " -0";
            this.statusBarPanelResFile.Width = 55;
            this.progressBarMain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBarMain.Location = new System.Drawing.Point(593, 466);
            this.progressBarMain.Name = "progressBarMain";
            this.progressBarMain.Size = new System.Drawing.Size(104, 20);
            this.progressBarMain.TabIndex = 2;
            this.lpnlNavigation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lpnlNavigation.Controls.Add(this.llblTotalPageNo);
            this.lpnlNavigation.Controls.Add(this.lbtnLastPage);
            this.lpnlNavigation.Controls.Add(this.lbtnFirstPage);
            this.lpnlNavigation.Controls.Add(this.lbtnNextPage);
            this.lpnlNavigation.Controls.Add(this.lbtnPreviousPage);
            this.lpnlNavigation.Controls.Add(this.ltxtPageNo);
            this.lpnlNavigation.Location = new System.Drawing.Point(597, 466);
            this.lpnlNavigation.Name = "lpnlNavigation";
            this.lpnlNavigation.Size = new System.Drawing.Size(180, 21);
            this.lpnlNavigation.TabIndex = 5;
            this.llblTotalPageNo.Location = new System.Drawing.Point(81, 2);
            this.llblTotalPageNo.Name = "llblTotalPageNo";
            this.llblTotalPageNo.Size = new System.Drawing.Size(56, 16);
            this.llblTotalPageNo.TabIndex = 5;
            this.llblTotalPageNo.Text = "Of 630";
            this.llblTotalPageNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbtnLastPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbtnLastPage.ForeColor = System.Drawing.SystemColors.Control;
            this.lbtnLastPage.Image = ((System.Drawing.Image)(resources.GetObject("lbtnLastPage.Image")));
            this.lbtnLastPage.Location = new System.Drawing.Point(159, -1);
            this.lbtnLastPage.Name = "lbtnLastPage";
            this.lbtnLastPage.Size = new System.Drawing.Size(20, 20);
            this.lbtnLastPage.TabIndex = 4;
            this.lobjPanalPage.SetToolTip(this.lbtnLastPage, "Last Page");
            this.lbtnLastPage.Click += new System.EventHandler(this.lbtnLastPage_Click);
            this.lbtnFirstPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbtnFirstPage.ForeColor = System.Drawing.SystemColors.Control;
            this.lbtnFirstPage.Image = ((System.Drawing.Image)(resources.GetObject("lbtnFirstPage.Image")));
            this.lbtnFirstPage.Location = new System.Drawing.Point(-1, -1);
            this.lbtnFirstPage.Name = "lbtnFirstPage";
            this.lbtnFirstPage.Size = new System.Drawing.Size(20, 20);
            this.lbtnFirstPage.TabIndex = 0;
            this.lobjPanalPage.SetToolTip(this.lbtnFirstPage, "First Page");
            this.lbtnFirstPage.Click += new System.EventHandler(this.lbtnFirstPage_Click);
            this.lbtnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbtnNextPage.ForeColor = System.Drawing.SystemColors.Control;
            this.lbtnNextPage.Image = ((System.Drawing.Image)(resources.GetObject("lbtnNextPage.Image")));
            this.lbtnNextPage.Location = new System.Drawing.Point(140, -1);
            this.lbtnNextPage.Name = "lbtnNextPage";
            this.lbtnNextPage.Size = new System.Drawing.Size(20, 20);
            this.lbtnNextPage.TabIndex = 3;
            this.lobjPanalPage.SetToolTip(this.lbtnNextPage, "Next Page");
            this.lbtnNextPage.Click += new System.EventHandler(this.lbtnNextPage_Click);
            this.lbtnPreviousPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbtnPreviousPage.ForeColor = System.Drawing.SystemColors.Control;
            this.lbtnPreviousPage.Image = ((System.Drawing.Image)(resources.GetObject("lbtnPreviousPage.Image")));
            this.lbtnPreviousPage.Location = new System.Drawing.Point(18, -1);
            this.lbtnPreviousPage.Name = "lbtnPreviousPage";
            this.lbtnPreviousPage.Size = new System.Drawing.Size(20, 20);
            this.lbtnPreviousPage.TabIndex = 1;
            this.lobjPanalPage.SetToolTip(this.lbtnPreviousPage, "Previous Page");
            this.lbtnPreviousPage.Click += new System.EventHandler(this.lbtnPreviousPage_Click);
            this.ltxtPageNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ltxtPageNo.Location = new System.Drawing.Point(38, 0);
            this.ltxtPageNo.Name = "ltxtPageNo";
            this.ltxtPageNo.Size = new System.Drawing.Size(39, 20);
            this.ltxtPageNo.TabIndex = 2;
            this.ltxtPageNo.Text = "0";
            this.ltxtPageNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.ltxtPageNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ltxtPageNo_KeyPress);
            this.lpicMainAnimation.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lpicMainAnimation.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lpicMainAnimation.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lpicMainAnimation.Image = ((System.Drawing.Image)(resources.GetObject("lpicMainAnimation.Image")));
            this.lpicMainAnimation.Location = new System.Drawing.Point(752, 0);
            this.lpicMainAnimation.Name = "lpicMainAnimation";
            this.lpicMainAnimation.Size = new System.Drawing.Size(40, 27);
            this.lpicMainAnimation.TabIndex = 4;
            this.lpicMainAnimation.TabStop = false;
            this.lpicMainAnimation.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lpicMainAnimation_Over);
            this.ldhBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ldhBottom.Location = new System.Drawing.Point(0, 314);
            this.ldhBottom.Name = "ldhBottom";
            this.ldhBottom.Size = new System.Drawing.Size(792, 150);
            this.ldhBottom.TabIndex = 9;
            this.ldcTOC.Guid = new System.Guid("b6ae1a76-1114-4344-95b4-87dd295b28be");
            this.ldcTOC.Location = new System.Drawing.Point(0, 0);
            this.ldcTOC.Name = "ldcTOC";
            this.ldcTOC.PrimaryControl = null;
            this.ldcTOC.TabImage = null;
            this.ldcTOC.TabIndex = 0;
            this.ldcTOC.Text = "Table of Content";
            // ldhLeft
            this.ldhLeft.Controls.Add(this.ldpLeft);
            this.ldhLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.ldhLeft.Location = new System.Drawing.Point(0, 54);
            this.ldhLeft.Name = "ldhLeft";
            this.ldhLeft.Size = new System.Drawing.Size(160, 260);
            this.ldhLeft.TabIndex = 3;
            this.ldpLeft.AutoHide = false;
            this.ldpLeft.Controls.Add(this.ldcContent);
            this.ldpLeft.Controls.Add(this.ldcIndex);
            this.ldpLeft.Controls.Add(this.ldcSearch);
            this.ldpLeft.Controls.Add(this.ldcSupplement);
            this.ldpLeft.DockedHeight = 260;
            this.ldpLeft.DockedWidth = 840;
            this.ldpLeft.Location = new System.Drawing.Point(0, 0);
            this.ldpLeft.Name = "ldpLeft";
            this.ldpLeft.SelectedTab = this.ldcContent;
            this.ldpLeft.Size = new System.Drawing.Size(156, 260);
            this.ldpLeft.TabIndex = 0;
            this.ldpLeft.Text = "Docked Panel";
            this.ldpLeft.Click += new System.EventHandler(this.ldpAny_Enter);
            this.ldpLeft.Leave += new System.EventHandler(this.ldpAny_Leave);
            this.ldcContent.Controls.Add(this.ltrvTOC);
            this.ldcContent.Controls.Add(this.lpnlTOCAdmin);
            this.ldcContent.DockPadding.All = 1;
            this.ldcContent.Guid = new System.Guid("8a08468b-0c91-4adf-9f15-fc89f8656425");
            this.ldcContent.Location = new System.Drawing.Point(0, 20);
            this.ldcContent.Name = "ldcContent";
            this.ldcContent.PrimaryControl = null;
            this.ldcContent.Size = new System.Drawing.Size(156, 217);
            this.ldcContent.TabImage = ((System.Drawing.Image)(resources.GetObject("ldcContent.TabImage")));
            this.ldcContent.TabIndex = 0;
            this.ldcContent.Text = "Content";
            this.lobjPanalPage.SetToolTip(this.ldcContent, "Table of Contents");
            this.ldcContent.Closed += new DockingSuite.DockControl.ControlClosedEventHandler(this.ldcContent_Closed);
            this.ldcContent.Closing += new System.ComponentModel.CancelEventHandler(this.ldcContent_Closing);
            this.ldcContent.Enter += new System.EventHandler(this.ldcContent_Enter);
            this.ltrvTOC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltrvTOC.ImageIndex = -1;
            this.ltrvTOC.Location = new System.Drawing.Point(1, 1);
            this.ltrvTOC.Name = "ltrvTOC";
            this.ltrvTOC.SelectedImageIndex = -1;
            this.ltrvTOC.Size = new System.Drawing.Size(154, 172);
            this.ltrvTOC.TabIndex = 2;
            this.lobjPanalPage.SetToolTip(this.ltrvTOC, "Table of Content");
            this.ltrvTOC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltrvTOC_MouseDown);
            this.ltrvTOC.DragOver += new System.Windows.Forms.DragEventHandler(this.ltrvTOC_DragOver);
            this.ltrvTOC.DoubleClick += new System.EventHandler(this.ltrvTOC_DoubleClick);
            this.ltrvTOC.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ltrvTOC_AfterSelect);
            this.ltrvTOC.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.ltrvTOC_BeforeExpand);
            this.ltrvTOC.DragEnter += new System.Windows.Forms.DragEventHandler(this.ltrvTOC_DragEnter);
            this.ltrvTOC.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ltrvTOC_ItemDrag);
            this.ltrvTOC.DragDrop += new System.Windows.Forms.DragEventHandler(this.ltrvTOC_DragDrop);
            this.ltrvTOC.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ltrvTOC_GiveFeedback);
            this.lpnlTOCAdmin.Controls.Add(this.lbtnTOCdown);
            this.lpnlTOCAdmin.Controls.Add(this.lbtnTOCUp);
            this.lpnlTOCAdmin.Controls.Add(this.lbtnTOCSave);
            this.lpnlTOCAdmin.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlTOCAdmin.Location = new System.Drawing.Point(1, 173);
            this.lpnlTOCAdmin.Name = "lpnlTOCAdmin";
            this.lpnlTOCAdmin.Size = new System.Drawing.Size(154, 43);
            this.lpnlTOCAdmin.TabIndex = 3;
            this.lpnlTOCAdmin.Visible = false;
            this.lbtnTOCdown.Image = ((System.Drawing.Image)(resources.GetObject("lbtnTOCdown.Image")));
            this.lbtnTOCdown.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbtnTOCdown.Location = new System.Drawing.Point(80, 1);
            this.lbtnTOCdown.Name = "lbtnTOCdown";
            this.lbtnTOCdown.Size = new System.Drawing.Size(23, 23);
            this.lbtnTOCdown.TabIndex = 2;
            this.lbtnTOCdown.Click += new System.EventHandler(this.lbtnTOCdown_Click);
            this.lbtnTOCUp.Image = ((System.Drawing.Image)(resources.GetObject("lbtnTOCUp.Image")));
            this.lbtnTOCUp.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lbtnTOCUp.Location = new System.Drawing.Point(56, 1);
            this.lbtnTOCUp.Name = "lbtnTOCUp";
            this.lbtnTOCUp.Size = new System.Drawing.Size(23, 23);
            this.lbtnTOCUp.TabIndex = 1;
            this.lbtnTOCUp.Click += new System.EventHandler(this.lbtnTOCUp_Click);
            this.lbtnTOCSave.Location = new System.Drawing.Point(0, 1);
            this.lbtnTOCSave.Name = "lbtnTOCSave";
            this.lbtnTOCSave.Size = new System.Drawing.Size(48, 23);
            this.lbtnTOCSave.TabIndex = 0;
            this.lbtnTOCSave.Text = "Save";
            this.lbtnTOCSave.Click += new System.EventHandler(this.lbtnTOCSave_Click);
            this.ldcIndex.Controls.Add(this.llstIndex);
            this.ldcIndex.Controls.Add(this.lpnlPageInIndex);
            this.ldcIndex.Controls.Add(this.llblInIndexTab2);
            this.ldcIndex.Controls.Add(this.lcmbIndex);
            this.ldcIndex.Controls.Add(this.llblInIndexTab);
            this.ldcIndex.DockPadding.All = 1;
            this.ldcIndex.Guid = new System.Guid("82c88948-e926-49f3-8275-f65a0095995a");
            this.ldcIndex.Location = new System.Drawing.Point(0, 20);
            this.ldcIndex.Name = "ldcIndex";
            this.ldcIndex.PrimaryControl = null;
            this.ldcIndex.Size = new System.Drawing.Size(156, 217);
            this.ldcIndex.TabImage = ((System.Drawing.Image)(resources.GetObject("ldcIndex.TabImage")));
            this.ldcIndex.TabIndex = 2;
            this.ldcIndex.Text = "Index";
            this.lobjPanalPage.SetToolTip(this.ldcIndex, "Index");
            this.ldcIndex.Closed += new DockingSuite.DockControl.ControlClosedEventHandler(this.ldcIndex_Closed);
            this.ldcIndex.Closing += new System.ComponentModel.CancelEventHandler(this.ldcIndex_Closing);
            this.ldcIndex.Enter += new System.EventHandler(this.ldcIndex_Enter);
            this.ldcIndex.BeforeFirstShown += new System.EventHandler(this.ldcIndex_BeforeFirstShown);
            this.llstIndex.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llstIndex.Location = new System.Drawing.Point(1, 69);
            this.llstIndex.Name = "llstIndex";
            this.llstIndex.Size = new System.Drawing.Size(154, 82);
            this.llstIndex.TabIndex = 10;
            this.lobjPanalPage.SetToolTip(this.llstIndex, "Index List");
            this.llstIndex.MouseUp += new System.Windows.Forms.MouseEventHandler(this.llstIndex_MouseUp);
            this.llstIndex.SelectedIndexChanged += new System.EventHandler(this.llstIndex_SelectedIndexChanged);
            this.lpnlPageInIndex.AutoScroll = true;
            this.lpnlPageInIndex.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lpnlPageInIndex.Controls.Add(this.lpnlPageListInIndex);
            this.lpnlPageInIndex.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlPageInIndex.Location = new System.Drawing.Point(1, 157);
            this.lpnlPageInIndex.Name = "lpnlPageInIndex";
            this.lpnlPageInIndex.Size = new System.Drawing.Size(154, 59);
            this.lpnlPageInIndex.TabIndex = 9;
            this.lpnlPageInIndex.Paint += new System.Windows.Forms.PaintEventHandler(this.lpnlPageInIndex_Paint);
            this.lpnlPageListInIndex.BackColor = System.Drawing.Color.Transparent;
            this.lpnlPageListInIndex.Location = new System.Drawing.Point(0, 0);
            this.lpnlPageListInIndex.Name = "lpnlPageListInIndex";
            this.lpnlPageListInIndex.Size = new System.Drawing.Size(180, 25);
            this.lpnlPageListInIndex.TabIndex = 0;
            this.llblInIndexTab2.Dock = System.Windows.Forms.DockStyle.Top;
            this.llblInIndexTab2.Location = new System.Drawing.Point(1, 46);
            this.llblInIndexTab2.Name = "llblInIndexTab2";
            this.llblInIndexTab2.Size = new System.Drawing.Size(154, 23);
            this.llblInIndexTab2.TabIndex = 7;
            this.llblInIndexTab2.Text = "Index Words:";
            this.llblInIndexTab2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcmbIndex.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcmbIndex.Location = new System.Drawing.Point(1, 25);
            this.lcmbIndex.Name = "lcmbIndex";
            this.lcmbIndex.Size = new System.Drawing.Size(154, 21);
            this.lcmbIndex.TabIndex = 2;
            this.lcmbIndex.TextChanged += new System.EventHandler(this.lcmbIndex_TextChanged);
            this.lcmbIndex.SelectedIndexChanged += new System.EventHandler(this.lcmbIndex_SelectedIndexChanged);
            this.llblInIndexTab.Dock = System.Windows.Forms.DockStyle.Top;
            this.llblInIndexTab.Location = new System.Drawing.Point(1, 1);
            this.llblInIndexTab.Name = "llblInIndexTab";
            this.llblInIndexTab.Size = new System.Drawing.Size(154, 24);
            this.llblInIndexTab.TabIndex = 1;
            this.llblInIndexTab.Text = "Type the word in the box below.";
            this.llblInIndexTab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ldcSearch.Controls.Add(this.llstSearchResult);
            this.ldcSearch.Controls.Add(this.lpnlInSearchpnl2);
            this.ldcSearch.Controls.Add(this.lpnlInSearchpnl);
            this.ldcSearch.Controls.Add(this.lcmbSearch);
            this.ldcSearch.Controls.Add(this.lblTopMesgInSearchpnl);
            this.ldcSearch.DockPadding.All = 1;
            this.ldcSearch.Guid = new System.Guid("1f1dadcc-7f45-4d86-abaf-38e2ee78d7c8");
            this.ldcSearch.Location = new System.Drawing.Point(0, 20);
            this.ldcSearch.Name = "ldcSearch";
            this.ldcSearch.PrimaryControl = null;
            this.ldcSearch.Size = new System.Drawing.Size(156, 217);
            this.ldcSearch.TabImage = ((System.Drawing.Image)(resources.GetObject("ldcSearch.TabImage")));
            this.ldcSearch.TabIndex = 1;
            this.ldcSearch.Text = "Search";
            this.lobjPanalPage.SetToolTip(this.ldcSearch, "Search");
            this.ldcSearch.Closed += new DockingSuite.DockControl.ControlClosedEventHandler(this.ldcSearch_Closed);
            this.ldcSearch.Closing += new System.ComponentModel.CancelEventHandler(this.ldcSearch_Closing);
            this.ldcSearch.Enter += new System.EventHandler(this.ldcSearch_Enter);
            this.llstSearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.llstSearchResult.Location = new System.Drawing.Point(1, 161);
            this.llstSearchResult.Name = "llstSearchResult";
            this.llstSearchResult.Size = new System.Drawing.Size(154, 4);
            this.llstSearchResult.TabIndex = 7;
            this.llstSearchResult.SelectedIndexChanged += new System.EventHandler(this.llstSearchResult_SelectedIndexChanged);
            this.lpnlInSearchpnl2.Controls.Add(this.lprgbarSearch);
            this.lpnlInSearchpnl2.Controls.Add(this.lblMesgInSearchpnl);
            this.lpnlInSearchpnl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lpnlInSearchpnl2.Location = new System.Drawing.Point(1, 141);
            this.lpnlInSearchpnl2.Name = "lpnlInSearchpnl2";
            this.lpnlInSearchpnl2.Size = new System.Drawing.Size(154, 75);
            this.lpnlInSearchpnl2.TabIndex = 6;
            // lprgbarSearch
            this.lprgbarSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lprgbarSearch.Location = new System.Drawing.Point(0, 59);
            this.lprgbarSearch.Maximum = 600;
            this.lprgbarSearch.Name = "lprgbarSearch";
            this.lprgbarSearch.Size = new System.Drawing.Size(154, 16);
            this.lprgbarSearch.TabIndex = 3;
            this.lblMesgInSearchpnl.BackColor = System.Drawing.SystemColors.Control;
            this.lblMesgInSearchpnl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMesgInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMesgInSearchpnl.Location = new System.Drawing.Point(0, 0);
            this.lblMesgInSearchpnl.Name = "lblMesgInSearchpnl";
            this.lblMesgInSearchpnl.Size = new System.Drawing.Size(154, 48);
            this.lblMesgInSearchpnl.TabIndex = 0;
            this.lpnlInSearchpnl.Controls.Add(this.lcmbSearchOption);
            this.lpnlInSearchpnl.Controls.Add(this.lblInSearchpnl);
            this.lpnlInSearchpnl.Controls.Add(this.llblInSearchpnl2);
            this.lpnlInSearchpnl.Controls.Add(this.lbtnSearch);
            this.lpnlInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lpnlInSearchpnl.Location = new System.Drawing.Point(1, 62);
            this.lpnlInSearchpnl.Name = "lpnlInSearchpnl";
            this.lpnlInSearchpnl.Size = new System.Drawing.Size(154, 99);
            this.lpnlInSearchpnl.TabIndex = 5;
            this.lcmbSearchOption.Dock = System.Windows.Forms.DockStyle.Left;
            this.lcmbSearchOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lcmbSearchOption.Items.AddRange(new object[] {
                                                                  "Whole Book",
                                                                  "Current Page",
                                                                  "From Current Page",
                                                                  "Till Current Page"});
            this.lcmbSearchOption.Location = new System.Drawing.Point(0, 24);
            this.lcmbSearchOption.Name = "lcmbSearchOption";
            this.lcmbSearchOption.Size = new System.Drawing.Size(154, 21);
            this.lcmbSearchOption.TabIndex = 4;
            this.lobjPanalPage.SetToolTip(this.lcmbSearchOption, "Search Results List");
            this.lblInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblInSearchpnl.Location = new System.Drawing.Point(0, 0);
            this.lblInSearchpnl.Name = "lblInSearchpnl";
            this.lblInSearchpnl.Size = new System.Drawing.Size(154, 24);
            this.lblInSearchpnl.TabIndex = 3;
            this.lblInSearchpnl.Text = "Search:";
            this.lblInSearchpnl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.llblInSearchpnl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.llblInSearchpnl2.Location = new System.Drawing.Point(0, 84);
            this.llblInSearchpnl2.Name = "llblInSearchpnl2";
            this.llblInSearchpnl2.Size = new System.Drawing.Size(154, 15);
            this.llblInSearchpnl2.TabIndex = 2;
            this.llblInSearchpnl2.Text = "Page :  Line :  Summary of Text";
            this.lbtnSearch.Location = new System.Drawing.Point(66, 53);
            this.lbtnSearch.Name = "lbtnSearch";
            this.lbtnSearch.Size = new System.Drawing.Size(88, 23);
            this.lbtnSearch.TabIndex = 1;
            this.lbtnSearch.Text = "Search";
            this.lbtnSearch.Click += new System.EventHandler(this.lbtnSearch_Click);
            this.lcmbSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lcmbSearch.Location = new System.Drawing.Point(1, 41);
            this.lcmbSearch.Name = "lcmbSearch";
            this.lcmbSearch.Size = new System.Drawing.Size(154, 21);
            this.lcmbSearch.TabIndex = 4;
            this.lcmbSearch.KeyUp += new System.Windows.Forms.KeyEventHandler(this.lcmbSearch_KeyUp);
            this.lblTopMesgInSearchpnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTopMesgInSearchpnl.Location = new System.Drawing.Point(1, 1);
            this.lblTopMesgInSearchpnl.Name = "lblTopMesgInSearchpnl";
            this.lblTopMesgInSearchpnl.Size = new System.Drawing.Size(154, 40);
            this.lblTopMesgInSearchpnl.TabIndex = 3;
            this.lblTopMesgInSearchpnl.Text = "Type the query in the box below to search. ";
            this.lblTopMesgInSearchpnl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ldcSupplement.Controls.Add(this.ltrvSupplements);
            this.ldcSupplement.Guid = new System.Guid("a98e1a90-9dea-4517-8903-a4397b39cd81");
            this.ldcSupplement.Location = new System.Drawing.Point(0, 20);
            this.ldcSupplement.Name = "ldcSupplement";
            this.ldcSupplement.PrimaryControl = null;
            this.ldcSupplement.Size = new System.Drawing.Size(156, 217);
            this.ldcSupplement.TabImage = ((System.Drawing.Image)(resources.GetObject("ldcSupplement.TabImage")));
            this.ldcSupplement.TabIndex = 3;
            this.ldcSupplement.Text = "Supplements";
            this.lobjPanalPage.SetToolTip(this.ldcSupplement, "Supplements");
            this.ldcSupplement.Closed += new DockingSuite.DockControl.ControlClosedEventHandler(this.ldcSupplement_Closed);
            this.ldcSupplement.Closing += new System.ComponentModel.CancelEventHandler(this.ldcSupplement_Closing);
            this.ldcSupplement.Enter += new System.EventHandler(this.ldcSupplement_Enter);
            this.ltrvSupplements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltrvSupplements.ImageIndex = -1;
            this.ltrvSupplements.Location = new System.Drawing.Point(0, 0);
            this.ltrvSupplements.Name = "ltrvSupplements";
            this.ltrvSupplements.SelectedImageIndex = -1;
            this.ltrvSupplements.Size = new System.Drawing.Size(156, 217);
            this.ltrvSupplements.TabIndex = 0;
            this.lobjPanalPage.SetToolTip(this.ltrvSupplements, "Supplementary Meterials");
            this.ltrvSupplements.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ltrvSupplements_AfterSelect);
            this.lobjImgListTrv.ImageSize = new System.Drawing.Size(16, 16);
            this.lobjImgListTrv.TransparentColor = System.Drawing.Color.Transparent;
            this.ldhRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.ldhRight.Location = new System.Drawing.Point(696, 54);
            this.ldhRight.Name = "ldhRight";
            this.ldhRight.Size = new System.Drawing.Size(96, 260);
            this.ldhRight.TabIndex = 7;
            this.lpnlContainer.BackColor = System.Drawing.Color.Beige;
            this.lpnlContainer.Controls.Add(this.htmlViewerPanel);
            this.lpnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lpnlContainer.Location = new System.Drawing.Point(160, 54);
            this.lpnlContainer.Name = "lpnlContainer";
            this.lpnlContainer.Size = new System.Drawing.Size(536, 260);
            this.lpnlContainer.TabIndex = 8;
            this.htmlViewerPanel.BackColor = System.Drawing.SystemColors.Control;
            this.htmlViewerPanel.Controls.Add(this.lobjHtmlViewer);
            this.htmlViewerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.htmlViewerPanel.Location = new System.Drawing.Point(0, 0);
            this.htmlViewerPanel.Name = "htmlViewerPanel";
            this.htmlViewerPanel.Size = new System.Drawing.Size(536, 260);
            this.htmlViewerPanel.TabIndex = 2;
            this.lobjHtmlViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lobjHtmlViewer.Location = new System.Drawing.Point(0, 0);
            this.lobjHtmlViewer.Name = "lobjHtmlViewer";
            this.lobjHtmlViewer.Size = new System.Drawing.Size(536, 260);
            this.lobjHtmlViewer.TabIndex = 0;
            this.lobjpasteMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                          this.PreviousView,
                                                                                          this.NextView,
                                                                                          this.menuItem1,
                                                                                          this.GoToFirst,
                                                                                          this.GoToPrv,
                                                                                          this.GoToNext,
                                                                                          this.GoToLast,
                                                                                          this.menuItem7,
                                                                                          this.Search,
                                                                                          this.pageRefresh,
                                                                                          this.Print,
                                                                                          this.menuItem9,
                                                                                          this.ShowTool});
            this.PreviousView.Enabled = false;
            this.PreviousView.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.PreviousView, null);
            this.PreviousView.OwnerDraw = true;
            this.PreviousView.Text = "Go To Previous View";
            this.PreviousView.Click += new System.EventHandler(this.PreviousView_Click);
            this.NextView.Enabled = false;
            this.NextView.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.NextView, null);
            this.NextView.OwnerDraw = true;
            this.NextView.Text = "Go To Next View";
            this.NextView.Click += new System.EventHandler(this.NextView_Click);
            this.menuItem1.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.menuItem1, null);
            this.menuItem1.OwnerDraw = true;
            this.menuItem1.Text = "-";
            this.GoToFirst.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.GoToFirst, null);
            this.GoToFirst.OwnerDraw = true;
            this.GoToFirst.Text = "First Page";
            this.GoToFirst.Click += new System.EventHandler(this.GoToFirst_Click);
            this.GoToPrv.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.GoToPrv, null);
            this.GoToPrv.OwnerDraw = true;
            this.GoToPrv.Text = "Previous Page";
            this.GoToPrv.Click += new System.EventHandler(this.GoToPrv_Click);
            this.GoToNext.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.GoToNext, null);
            this.GoToNext.OwnerDraw = true;
            this.GoToNext.Text = "Next Page";
            this.GoToNext.Click += new System.EventHandler(this.GoToNext_Click);
            this.GoToLast.Index = 6;
            this.lobjMenuImage.SetMenuImage(this.GoToLast, null);
            this.GoToLast.OwnerDraw = true;
            this.GoToLast.Text = "Last Page";
            this.GoToLast.Click += new System.EventHandler(this.GoToLast_Click);
            this.menuItem7.Index = 7;
            this.lobjMenuImage.SetMenuImage(this.menuItem7, null);
            this.menuItem7.OwnerDraw = true;
            this.menuItem7.Text = "-";
            this.Search.Index = 8;
            this.lobjMenuImage.SetMenuImage(this.Search, null);
            this.Search.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                   this.lmnuSearchWholeBook,
                                                                                   this.lmnuSearchCurrPage,
                                                                                   this.lmnuSearchFromCurrPage,
                                                                                   this.lmnuSearchTillCurrPage});
            this.Search.OwnerDraw = true;
            this.Search.Text = "Search";
            this.lmnuSearchWholeBook.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.lmnuSearchWholeBook, null);
            this.lmnuSearchWholeBook.OwnerDraw = true;
            this.lmnuSearchWholeBook.Text = "Whole Book";
            this.lmnuSearchWholeBook.Click += new System.EventHandler(this.lmnuSearchWholeBook_Click);
            this.lmnuSearchCurrPage.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.lmnuSearchCurrPage, null);
            this.lmnuSearchCurrPage.OwnerDraw = true;
            this.lmnuSearchCurrPage.Text = "Current Page";
            this.lmnuSearchCurrPage.Click += new System.EventHandler(this.lmnuSearchCurrPage_Click);
            this.lmnuSearchFromCurrPage.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.lmnuSearchFromCurrPage, null);
            this.lmnuSearchFromCurrPage.OwnerDraw = true;
            this.lmnuSearchFromCurrPage.Text = "From Current Page";
            this.lmnuSearchFromCurrPage.Click += new System.EventHandler(this.lmnuSearchFromCurrPage_Click);
            this.lmnuSearchTillCurrPage.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.lmnuSearchTillCurrPage, null);
            this.lmnuSearchTillCurrPage.OwnerDraw = true;
            this.lmnuSearchTillCurrPage.Text = "Till Current Page";
            this.lmnuSearchTillCurrPage.Click += new System.EventHandler(this.lmnuSearchTillCurrPage_Click);
            this.pageRefresh.Index = 9;
            this.lobjMenuImage.SetMenuImage(this.pageRefresh, null);
            this.pageRefresh.OwnerDraw = true;
            this.pageRefresh.Text = "Refresh";
            this.pageRefresh.Click += new System.EventHandler(this.pageRefresh_Click);
            this.Print.Index = 10;
            this.lobjMenuImage.SetMenuImage(this.Print, null);
            this.Print.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                  this.lobjMenuPrintWith,
                                                                                  this.lobjMenuWithout});
            this.Print.OwnerDraw = true;
            this.Print.Text = "Print";
            this.lobjMenuPrintWith.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.lobjMenuPrintWith, null);
            this.lobjMenuPrintWith.OwnerDraw = true;
            this.lobjMenuPrintWith.Text = "With Markup items...";
            this.lobjMenuWithout.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.lobjMenuWithout, null);
            this.lobjMenuWithout.OwnerDraw = true;
            this.lobjMenuWithout.Text = "Without Markup items...";
            this.menuItem9.Index = 11;
            this.lobjMenuImage.SetMenuImage(this.menuItem9, null);
            this.menuItem9.OwnerDraw = true;
            this.menuItem9.Text = "-";
            this.ShowTool.Checked = true;
            this.ShowTool.Index = 12;
            this.lobjMenuImage.SetMenuImage(this.ShowTool, null);
            this.ShowTool.OwnerDraw = true;
            this.ShowTool.Text = "Tool Tip";
            this.ShowTool.Click += new System.EventHandler(this.ShowTool_Click);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnNewMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnOpenMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnSaveMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnCloseMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnPrintMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnFindMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnUndo);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnRedo);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnSelectMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnAddAnnotation);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnAddResource);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnHighlight);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnHighlightColor);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnEraseMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnViewAnnot);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnViewResLink);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnViewHighlight);
            this.lobjMarkupToolbar.Buttons.Add(this.ltblblMarkupPages);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbcmbMarkupPages);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnPrvMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnNxtMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnEmailMarkup);
            this.lobjMarkupToolbar.Buttons.Add(this.ltbbtnExportMarkup);
            this.lobjMarkupToolbar.ImageList = this.lobjImgLstMarkup;
            this.lobjMarkupToolbar.Location = new System.Drawing.Point(0, 27);
            this.lobjMarkupToolbar.MenuProvider = null;
            this.lobjMarkupToolbar.Name = "lobjMarkupToolbar";
            this.lobjMarkupToolbar.Size = new System.Drawing.Size(792, 27);
            this.lobjMarkupToolbar.TabIndex = 2;
            this.lobjMarkupToolbar.VisibleChanged += new System.EventHandler(this.lobjMarkupToolbar_VisibleChanged);
            this.lobjMarkupToolbar.ButtonDropDown += new DotNetWidgets.DotNetToolbar.ButtonDropDownEventHandler(this.lobjMarkupToolbar_ButtonDropDown);
            this.lobjMarkupToolbar.ButtonHover += new DotNetWidgets.DotNetToolbar.ButtonHoverEventHandler(this.lobjMarkupToolbar_ButtonHover);
            this.lobjMarkupToolbar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.lobjMarkupToolbar_ButtonClick);
            this.ltbbtnNewMarkup.ImageIndex = 34;
            this.ltbbtnNewMarkup.MenuInvoke = this.menuItemNewMarkup;
            this.ltbbtnNewMarkup.ToolTipText = "New Markup";
            this.ltbbtnOpenMarkup.ImageIndex = 35;
            this.ltbbtnOpenMarkup.MenuInvoke = this.menuItemOpenMarkup;
            this.ltbbtnOpenMarkup.ToolTipText = "Open Markup";
            this.ltbbtnSaveMarkup.DropDown = true;
            this.ltbbtnSaveMarkup.ImageIndex = 2;
            this.ltbbtnSaveMarkup.MenuInvoke = this.menuItemSaveMarkup;
            this.ltbbtnSaveMarkup.ToolTipText = "Save Markup";
            this.ltbbtnCloseMarkup.ImageIndex = 14;
            this.ltbbtnCloseMarkup.MenuInvoke = this.menuItemCloseMarkup;
            this.ltbbtnCloseMarkup.ToolTipText = "Close Current Markup";
            this.ltbbtnPrintMarkup.BeginGroup = true;
            this.ltbbtnPrintMarkup.ImageIndex = 42;
            this.ltbbtnPrintMarkup.MenuInvoke = this.menuItemPrintPreviewMarkup;
            this.ltbbtnPrintMarkup.ToolTipText = "Print Preview Active Markup";
            this.ltbbtnFindMarkup.ImageIndex = 4;
            this.ltbbtnFindMarkup.MenuInvoke = this.menuItemFindInMarkup;
            this.ltbbtnFindMarkup.ToolTipText = "Find Markup";
            this.ltbbtnUndo.BeginGroup = true;
            this.ltbbtnUndo.ImageIndex = 16;
            this.ltbbtnUndo.MenuInvoke = this.menuItemUndo;
            this.ltbbtnUndo.ToolTipText = "Undo Markup Change";
            this.ltbbtnRedo.ImageIndex = 15;
            this.ltbbtnRedo.MenuInvoke = this.menuItemRedo;
            this.ltbbtnRedo.ToolTipText = "Redo Markup Change";
            this.ltbbtnSelectMarkup.BeginGroup = true;
            this.ltbbtnSelectMarkup.ImageIndex = 5;
            this.ltbbtnSelectMarkup.MenuInvoke = this.menuItemSelectMarkup;
            this.ltbbtnSelectMarkup.ToolTipText = "Select Markup";
            this.ltbbtnAddAnnotation.ImageIndex = 6;
            this.ltbbtnAddAnnotation.MenuInvoke = this.menuItemAddAnnotation;
            this.ltbbtnAddAnnotation.ToolTipText = "Add Annotation";
            this.ltbbtnAddResource.ImageIndex = 7;
            this.ltbbtnAddResource.MenuInvoke = this.menuItemAddResource;
            this.ltbbtnAddResource.ToolTipText = "Add Resource";
            this.ltbbtnHighlight.ImageIndex = 8;
            this.ltbbtnHighlight.MenuInvoke = this.menuItemSelectHighlighter;
            this.ltbbtnHighlight.ToolTipText = "Select Highlighter";
            this.ltbbtnHighlightColor.ImageIndex = 36;
            this.ltbbtnHighlightColor.Text = "(important)";
            this.ltbbtnHighlightColor.ToolTipText = "Highlighter Colors";
            this.ltbbtnEraseMarkup.ImageIndex = 10;
            this.ltbbtnEraseMarkup.MenuInvoke = this.menuItemEraseHighlight;
            this.ltbbtnEraseMarkup.ToolTipText = "Erase Highlight";
            this.ltbbtnViewAnnot.BeginGroup = true;
            this.ltbbtnViewAnnot.ImageIndex = 11;
            this.ltbbtnViewAnnot.MenuInvoke = this.menuItemShowAnnotations;
            this.ltbbtnViewAnnot.ToolTipText = "Show Annotation";
            this.ltbbtnViewResLink.ImageIndex = 12;
            this.ltbbtnViewResLink.MenuInvoke = this.menuItemShowResources;
            this.ltbbtnViewResLink.ToolTipText = "Show Resource Links";
            this.ltbbtnViewHighlight.ImageIndex = 13;
            this.ltbbtnViewHighlight.MenuInvoke = this.menuItemShowHighlights;
            this.ltbbtnViewHighlight.ToolTipText = "Show Highlights";
            this.ltblblMarkupPages.BeginGroup = true;
            this.ltblblMarkupPages.Text = "Markup Pages:";
            this.ltbcmbMarkupPages.ControlWidth = 80;
            this.ltbcmbMarkupPages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ltbcmbMarkupPages.Text = "";
            this.ltbcmbMarkupPages.ToolTipText = "Pages that have Markup ";
            this.ltbcmbMarkupPages.Click += new DotNetWidgets.DotNetToolbarContainerButton.ClickEventHandler(this.ltbcmbMarkupPages_Click);
            this.ltbcmbMarkupPages.SelectedIndexChanged += new DotNetWidgets.DotNetToolbarComboBoxItem.SelectedIndexChangedEventHandler(this.ltbcmbMarkupPages_SelectedIndexChanged);
            this.ltbbtnPrvMarkup.ImageIndex = 32;
            this.ltbbtnPrvMarkup.MenuInvoke = this.menuItemPrevMarkup;
            this.ltbbtnPrvMarkup.ToolTipText = "Goto Previous Markup Page";
            this.ltbbtnNxtMarkup.ImageIndex = 33;
            this.ltbbtnNxtMarkup.MenuInvoke = this.menuItemNextMarkup;
            this.ltbbtnNxtMarkup.ToolTipText = "Goto Next Markup Page";
            this.ltbbtnEmailMarkup.BeginGroup = true;
            this.ltbbtnEmailMarkup.ImageIndex = 44;
            this.ltbbtnEmailMarkup.MenuInvoke = this.menuItemEmailMarkup;
            this.ltbbtnEmailMarkup.ToolTipText = "Email Current Markup";
            this.ltbbtnExportMarkup.BeginGroup = true;
            this.ltbbtnExportMarkup.ImageIndex = 45;
            this.ltbbtnExportMarkup.MenuInvoke = this.menuItemExportMarkup;
            this.ltbbtnExportMarkup.ToolTipText = "Export Current Markup";
            this.lobjImgLstMarkup.ImageSize = new System.Drawing.Size(16, 16);
            this.lobjImgLstMarkup.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("lobjImgLstMarkup.ImageStream")));
            this.lobjImgLstMarkup.TransparentColor = System.Drawing.Color.Transparent;
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnNewProfile);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnOpenProfile);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnProfilePrint);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnNewDRS);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnOpenDRS);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnNewNote);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnOpenNote);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnOpenTest);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnStopNav);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnRefresh);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnHomeNav);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnPrvPage);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnNxtPage);
            this.lobjStandardToolbar.Buttons.Add(this.ltblblSupplement);
            this.lobjStandardToolbar.Buttons.Add(this.ltbcmbSupplements);
            this.lobjStandardToolbar.Buttons.Add(this.ltblblBookMark);
            this.lobjStandardToolbar.Buttons.Add(this.ltbcmbBookMark);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnPrvBookMark);
            this.lobjStandardToolbar.Buttons.Add(this.ltbbtnNxtBookMark);
            this.lobjStandardToolbar.ImageList = this.lobjImgLstMarkup;
            this.lobjStandardToolbar.Location = new System.Drawing.Point(0, 0);
            this.lobjStandardToolbar.MenuProvider = null;
            this.lobjStandardToolbar.Name = "lobjStandardToolbar";
            this.lobjStandardToolbar.Size = new System.Drawing.Size(792, 27);
            this.lobjStandardToolbar.TabIndex = 0;
            this.lobjStandardToolbar.VisibleChanged += new System.EventHandler(this.lobjStandardToolbar_VisibleChanged);
            this.lobjStandardToolbar.SizeChanged += new System.EventHandler(this.lobjStandardToolbar_SizeChanged);
            this.lobjStandardToolbar.ButtonHover += new DotNetWidgets.DotNetToolbar.ButtonHoverEventHandler(this.lobjStandardToolbar_ButtonHover);
            this.lobjStandardToolbar.ButtonClick += new DotNetWidgets.DotNetToolbar.ButtonClickEventHandler(this.lobjStandardToolbar_ButtonClick);
            this.ltbbtnNewProfile.ImageIndex = 0;
            this.ltbbtnNewProfile.MenuInvoke = this.menuItemNewProfile;
            this.ltbbtnNewProfile.ToolTipText = "New Profile";
            this.ltbbtnOpenProfile.ImageIndex = 1;
            this.ltbbtnOpenProfile.MenuInvoke = this.menuItemOpenProfile;
            this.ltbbtnOpenProfile.ToolTipText = "Open Profile";
            this.ltbbtnProfilePrint.ImageIndex = 3;
            this.ltbbtnProfilePrint.MenuInvoke = this.menuItemPrintProfile;
            this.ltbbtnProfilePrint.ToolTipText = "Print Current Page";
            this.ltbbtnNewDRS.BeginGroup = true;
            this.ltbbtnNewDRS.ImageIndex = 20;
            this.ltbbtnNewDRS.MenuInvoke = this.menuItemNewDRS;
            this.ltbbtnNewDRS.ToolTipText = "New DRS";
            this.ltbbtnOpenDRS.ImageIndex = 22;
            this.ltbbtnOpenDRS.MenuInvoke = this.menuItemOpenDRS;
            this.ltbbtnOpenDRS.ToolTipText = "Open DRS";
            this.ltbbtnNewNote.BeginGroup = true;
            this.ltbbtnNewNote.ImageIndex = 19;
            this.ltbbtnNewNote.MenuInvoke = this.menuItemNewNote;
            this.ltbbtnNewNote.ToolTipText = "New Note";
            this.ltbbtnOpenNote.ImageIndex = 21;
            this.ltbbtnOpenNote.MenuInvoke = this.menuItemOpenNote;
            this.ltbbtnOpenNote.ToolTipText = "Open Note";
            this.ltbbtnOpenTest.BeginGroup = true;
            this.ltbbtnOpenTest.ImageIndex = 26;
            this.ltbbtnOpenTest.MenuInvoke = this.menuItemOpenTest;
            this.ltbbtnOpenTest.ToolTipText = "Open Test";
            this.ltbbtnStopNav.BeginGroup = true;
            this.ltbbtnStopNav.ImageIndex = 23;
            this.ltbbtnStopNav.MenuInvoke = this.menuItemStop;
            this.ltbbtnStopNav.ToolTipText = "Stop";
            this.ltbbtnRefresh.ImageIndex = 24;
            this.ltbbtnRefresh.MenuInvoke = this.menuItemRefresh;
            this.ltbbtnRefresh.ToolTipText = "Refresh";
            this.ltbbtnHomeNav.ImageIndex = 25;
            this.ltbbtnHomeNav.MenuInvoke = this.menuItemHome;
            this.ltbbtnHomeNav.ToolTipText = "Home";
            this.ltbbtnPrvPage.BeginGroup = true;
            this.ltbbtnPrvPage.ImageIndex = 17;
            this.ltbbtnPrvPage.MenuInvoke = this.menuItemPreviousView;
            this.ltbbtnPrvPage.ToolTipText = "Previous";
            this.ltbbtnNxtPage.ImageIndex = 18;
            this.ltbbtnNxtPage.MenuInvoke = this.menuItemNextView;
            this.ltbbtnNxtPage.ToolTipText = "Next";
            this.ltblblSupplement.BeginGroup = true;
            this.ltblblSupplement.Text = "Supplements:";
            this.ltbcmbSupplements.ControlWidth = 100;
            this.ltbcmbSupplements.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ltbcmbSupplements.Text = "";
            this.ltbcmbSupplements.ToolTipText = "Supplementary Meterial List";
            this.ltbcmbSupplements.Visible = false;
            this.ltbcmbSupplements.Click += new DotNetWidgets.DotNetToolbarContainerButton.ClickEventHandler(this.ltbcmbSupplements_Click);
            this.ltbcmbSupplements.SelectedIndexChanged += new DotNetWidgets.DotNetToolbarComboBoxItem.SelectedIndexChangedEventHandler(this.ltbcmbSupplements_SelectedIndexChanged);
            this.ltblblBookMark.BeginGroup = true;
            this.ltblblBookMark.Text = "Book Marks:";
            this.ltbcmbBookMark.ControlWidth = 80;
            this.ltbcmbBookMark.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ltbcmbBookMark.Items.AddRange(new object[] {
                                                                "fghfghfghfg",
                                                                "hfghfgh",
                                                                "fghfg",
                                                                "hfgh"});
            this.ltbcmbBookMark.Text = "";
            this.ltbcmbBookMark.ToolTipText = "Book Mark List";
            this.ltbcmbBookMark.Visible = false;
            this.ltbcmbBookMark.Click += new DotNetWidgets.DotNetToolbarContainerButton.ClickEventHandler(this.ltbcmbBookMark_Click);
            this.ltbcmbBookMark.SelectedIndexChanged += new DotNetWidgets.DotNetToolbarComboBoxItem.SelectedIndexChangedEventHandler(this.ltbcmbBookMark_SelectedIndexChanged);
            this.ltbbtnPrvBookMark.ImageIndex = 31;
            this.ltbbtnPrvBookMark.MenuInvoke = this.menuItemPrevBookMark;
            this.ltbbtnPrvBookMark.ToolTipText = "Go to Previous book marked page";
            this.ltbbtnNxtBookMark.ImageIndex = 30;
            this.ltbbtnNxtBookMark.MenuInvoke = this.menuItemNextBookMark;
            this.ltbbtnNxtBookMark.ToolTipText = "Go to Next book marked page";
            this.lcmnuHighlightColors.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                 this.lmnuImportant,
                                                                                                 this.lmnuLessImportant,
                                                                                                 this.lmnuFAQ,
                                                                                                 this.lmnuKeywords,
                                                                                                 this.lmnuConcepts,
                                                                                                 this.lmnuDefinitions});
            this.lmnuImportant.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.lmnuImportant, "36");
            this.lmnuImportant.OwnerDraw = true;
            this.lmnuImportant.Text = "(important)";
            this.lmnuImportant.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.lmnuLessImportant.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.lmnuLessImportant, "37");
            this.lmnuLessImportant.OwnerDraw = true;
            this.lmnuLessImportant.Text = "(less important)";
            this.lmnuLessImportant.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.lmnuFAQ.Index = 2;
            this.lobjMenuImage.SetMenuImage(this.lmnuFAQ, "38");
            this.lmnuFAQ.OwnerDraw = true;
            this.lmnuFAQ.Text = "(FAQ)";
            this.lmnuFAQ.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.lmnuKeywords.Index = 3;
            this.lobjMenuImage.SetMenuImage(this.lmnuKeywords, "39");
            this.lmnuKeywords.OwnerDraw = true;
            this.lmnuKeywords.Text = "(keywords)";
            this.lmnuKeywords.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.lmnuConcepts.Index = 4;
            this.lobjMenuImage.SetMenuImage(this.lmnuConcepts, "40");
            this.lmnuConcepts.OwnerDraw = true;
            this.lmnuConcepts.Text = "(concepts)";
            this.lmnuConcepts.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.lmnuDefinitions.Index = 5;
            this.lobjMenuImage.SetMenuImage(this.lmnuDefinitions, "41");
            this.lmnuDefinitions.OwnerDraw = true;
            this.lmnuDefinitions.Text = "(definitions)";
            this.lmnuDefinitions.Click += new System.EventHandler(this.HighlightColrs_Click);
            this.lobjMenuImage.ImageList = this.lobjImgLstMarkup;
            this.menuItemMarkupSave.Index = 0;
            this.lobjMenuImage.SetMenuImage(this.menuItemMarkupSave, null);
            this.menuItemMarkupSave.OwnerDraw = true;
            this.menuItemMarkupSave.Text = "Save";
            this.menuItemMarkupSave.Click += new System.EventHandler(this.menuItemMarkupSave_Click);
            this.menuItemMarkupSaveAs.Index = 1;
            this.lobjMenuImage.SetMenuImage(this.menuItemMarkupSaveAs, null);
            this.menuItemMarkupSaveAs.OwnerDraw = true;
            this.menuItemMarkupSaveAs.Text = "Save As ...";
            this.menuItemMarkupSaveAs.Click += new System.EventHandler(this.menuItemMarkupSaveAs_Click);
            this.lpicMainStil.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lpicMainStil.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lpicMainStil.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lpicMainStil.Image = ((System.Drawing.Image)(resources.GetObject("lpicMainStil.Image")));
            this.lpicMainStil.Location = new System.Drawing.Point(752, 0);
            this.lpicMainStil.Name = "lpicMainStil";
            this.lpicMainStil.Size = new System.Drawing.Size(40, 27);
            this.lpicMainStil.TabIndex = 12;
            this.lpicMainStil.TabStop = false;
            this.timerMain.Tick += new System.EventHandler(this.timerMain_Tick);
            this.lobjContextMenuMarkupSaveOpt.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                                          this.menuItemMarkupSave,
                                                                                                          this.menuItemMarkupSaveAs});
            this.menuItemSynchronize.Index = 12;
            this.lobjMenuImage.SetMenuImage(this.menuItemSynchronize, null);
            this.menuItemSynchronize.Text = "Synchronize ..";
            this.menuItemSynchronizeBack.Index = 13;
            this.lobjMenuImage.SetMenuImage(this.menuItemSynchronizeBack, null);
            this.menuItemSynchronizeBack.Text = "Synchronize Back..";
            this.menuItemSynchronizeBack.Click += new System.EventHandler(this.menuItemSynchronizeBack_Click);
            this.menuItem10.Index = 11;
            this.lobjMenuImage.SetMenuImage(this.menuItem10, null);
            this.menuItem10.Text = "-";
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(792, 486);
            this.Controls.Add(this.lpicMainAnimation);
            this.Controls.Add(this.lpicMainStil);
            this.Controls.Add(this.lpnlContainer);
            this.Controls.Add(this.ldhRight);
            this.Controls.Add(this.ldhLeft);
            this.Controls.Add(this.lpnlNavigation);
            this.Controls.Add(this.progressBarMain);
            this.Controls.Add(this.lobjMarkupToolbar);
            this.Controls.Add(this.lobjStandardToolbar);
            this.Controls.Add(this.ldhBottom);
            this.Controls.Add(this.statusBarMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.lobjMainMenu;
            this.Name = "TcMainWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Adaptive Viewer";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.TcMainWindow_Closing);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelChapter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelAnnotation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelHighlight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanelResFile)).EndInit();
            this.lpnlNavigation.ResumeLayout(false);
            this.ldhLeft.ResumeLayout(false);
            this.ldpLeft.ResumeLayout(false);
            this.ldcContent.ResumeLayout(false);
            this.lpnlTOCAdmin.ResumeLayout(false);
            this.ldcIndex.ResumeLayout(false);
            this.lpnlPageInIndex.ResumeLayout(false);
            this.ldcSearch.ResumeLayout(false);
            this.lpnlInSearchpnl2.ResumeLayout(false);
            this.lpnlInSearchpnl.ResumeLayout(false);
            this.ldcSupplement.ResumeLayout(false);
            this.lpnlContainer.ResumeLayout(false);
            this.htmlViewerPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
