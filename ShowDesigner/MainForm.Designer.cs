namespace LorvoDex.Designer
{
    public partial class MainForm : DevComponents.DotNetBar.RibbonForm
    {

		#region Windows Form Designer generated code
        /// <summary>
        /// The <see cref="System.ComponentModel.IContainer"/> object containing all components.
        /// </summary>
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel5 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar21 = new DevComponents.DotNetBar.RibbonBar();
            this.bnAddAuxEvent = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar20 = new DevComponents.DotNetBar.RibbonBar();
            this.bnFrameAnimation = new DevComponents.DotNetBar.ButtonItem();
            this.bnPattern = new DevComponents.DotNetBar.ButtonItem();
            this.bnAnimatedImage = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar19 = new DevComponents.DotNetBar.RibbonBar();
            this.bnCycle = new DevComponents.DotNetBar.ButtonItem();
            this.bnTransition = new DevComponents.DotNetBar.ButtonItem();
            this.bnLipSync = new DevComponents.DotNetBar.ButtonItem();
            this.bnMorseCode = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar18 = new DevComponents.DotNetBar.RibbonBar();
            this.bnSweep = new DevComponents.DotNetBar.ButtonItem();
            this.rbPixelEffects = new DevComponents.DotNetBar.RibbonBar();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar24 = new DevComponents.DotNetBar.RibbonBar();
            this.bnGlobalRecolour = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar23 = new DevComponents.DotNetBar.RibbonBar();
            this.bnLipSyncSettings = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar12 = new DevComponents.DotNetBar.RibbonBar();
            this.bnRebuildSelection = new DevComponents.DotNetBar.ButtonItem();
            this.bnRebuildAll = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar17 = new DevComponents.DotNetBar.RibbonBar();
            this.bnAddDisplayItem = new DevComponents.DotNetBar.ButtonItem();
            this.bnAddPixelItem = new DevComponents.DotNetBar.ButtonItem();
            this.bnAddAuxRow = new DevComponents.DotNetBar.ButtonItem();
            this.bnQuickAddDisplayItem = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem15 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem25 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem27 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem29 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem34 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem48 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem49 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem52 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem53 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem70 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem71 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem73 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem74 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem76 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem85 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem87 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem88 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem89 = new DevComponents.DotNetBar.ButtonItem();
            this.bnAddTalkingFace = new DevComponents.DotNetBar.ButtonItem();
            this.bnAddSegment = new DevComponents.DotNetBar.ButtonItem();
            this.bnDeleteItem = new DevComponents.DotNetBar.ButtonItem();
            this.bnReorder = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem58 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.rcbAlignLeft = new DevComponents.DotNetBar.ButtonItem();
            this.rcbAlignRight = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.rcbMatchDuration = new DevComponents.DotNetBar.ButtonItem();
            this.rcbAlignBeat = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.rcbSelectByGridCell = new DevComponents.DotNetBar.CheckBoxItem();
            this.rcbShowTimeline = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.bnClear = new DevComponents.DotNetBar.ButtonItem();
            this.bnProps = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.bnUndo = new DevComponents.DotNetBar.ButtonItem();
            this.bnRedo = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.rbnPaste = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.rbnCut = new DevComponents.DotNetBar.ButtonItem();
            this.rbnCopy = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel4 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar16 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.rcbCascade = new DevComponents.DotNetBar.ButtonItem();
            this.rcbArrangeIcons = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.rcbTileHoriz = new DevComponents.DotNetBar.ButtonItem();
            this.rcbTileVertical = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar10 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem55 = new DevComponents.DotNetBar.ButtonItem();
            this.rcbShowBeatWindow = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem57 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem69 = new DevComponents.DotNetBar.ButtonItem();
            this.bnClearBeatsSelection = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.btiLockBeats = new DevComponents.DotNetBar.ButtonItem();
            this.btiUnlockBeats = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem94 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.rcbShowBeats = new DevComponents.DotNetBar.CheckBoxItem();
            this.biAddOnAtBeats = new DevComponents.DotNetBar.ButtonItem();
            this.biAddFadeAtBeats = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar14 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem63 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem64 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem66 = new DevComponents.DotNetBar.ButtonItem();
            this.rcbShowBottomWaveform = new DevComponents.DotNetBar.ButtonItem();
            this.rbLayoutTopScreen = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem60 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem65 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem62 = new DevComponents.DotNetBar.ButtonItem();
            this.rcbShowTopWaveform = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel6 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar27 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.cbiTestLayouts = new DevComponents.DotNetBar.ComboBoxItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem15 = new DevComponents.DotNetBar.LabelItem();
            this.cbiTyestDefinitions = new DevComponents.DotNetBar.ComboBoxItem();
            this.buttonItem98 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar26 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.cbiTheme = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonBar25 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem95 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem96 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar22 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem21 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem20 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem22 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem23 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem24 = new DevComponents.DotNetBar.ButtonItem();
            this.cbBuildBeforePlay = new DevComponents.DotNetBar.CheckBoxItem();
            this.btiReview = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem97 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar15 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem56 = new DevComponents.DotNetBar.ButtonItem();
            this.btiVisualisation = new DevComponents.DotNetBar.ButtonItem();
            this.rbnRS485DeviceManager = new DevComponents.DotNetBar.ButtonItem();
            this.rbnShowBuilder = new DevComponents.DotNetBar.ButtonItem();
            this.bnLicenceManager = new DevComponents.DotNetBar.ButtonItem();
            this.bnDirectDownload = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.rswControlLights = new DevComponents.DotNetBar.SwitchButtonItem();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.rbnShuffleLeft = new DevComponents.DotNetBar.ButtonItem();
            this.rbnShuffleRight = new DevComponents.DotNetBar.ButtonItem();
            this.rbnIncreaseDuration = new DevComponents.DotNetBar.ButtonItem();
            this.rdbReduceDuration = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.rcbSystemColours = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.rbnOn = new DevComponents.DotNetBar.ButtonItem();
            this.bnBrightness25 = new DevComponents.DotNetBar.ButtonItem();
            this.bnBrightness50 = new DevComponents.DotNetBar.ButtonItem();
            this.bnBrightness75 = new DevComponents.DotNetBar.ButtonItem();
            this.rbnFadeUp = new DevComponents.DotNetBar.ButtonItem();
            this.rbnFadeDown = new DevComponents.DotNetBar.ButtonItem();
            this.rbnFlicker = new DevComponents.DotNetBar.ButtonItem();
            this.rbnTwinkle = new DevComponents.DotNetBar.ButtonItem();
            this.rbnSparkle = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.rbnSelectionMode = new DevComponents.DotNetBar.ButtonItem();
            this.rbnInsertMode = new DevComponents.DotNetBar.ButtonItem();
            this.rcbUseRightClick = new DevComponents.DotNetBar.CheckBoxItem();
            this.rbnEraseMode = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.rbnPlay = new DevComponents.DotNetBar.ButtonItem();
            this.rbnPlayTopScreen = new DevComponents.DotNetBar.ButtonItem();
            this.rbnPlayBottomScreen = new DevComponents.DotNetBar.ButtonItem();
            this.rbnPause = new DevComponents.DotNetBar.ButtonItem();
            this.rbnStop = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.rbnPlayFrom = new DevComponents.DotNetBar.ButtonItem();
            this.rbnPlayTo = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiEdit = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtPixelEffectsTab = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem4 = new DevComponents.DotNetBar.RibbonTabItem();
            this.rtiDevelopment = new DevComponents.DotNetBar.RibbonTabItem();
            this.applicationButton1 = new DevComponents.DotNetBar.ApplicationButton();
            this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
            this.superTabControlPanel13 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx8 = new DevComponents.DotNetBar.PanelEx();
            this.cbHighPerformanceMode = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.labelX14 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.bnSaveSettings = new DevComponents.DotNetBar.ButtonX();
            this.nudMaxRows = new System.Windows.Forms.NumericUpDown();
            this.nBotGridRowHeight = new System.Windows.Forms.NumericUpDown();
            this.nTopGridRowHeight = new System.Windows.Forms.NumericUpDown();
            this.labelX13 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem10 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel12 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel3 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem11 = new DevComponents.DotNetBar.LabelItem();
            this.lblVersion = new DevComponents.DotNetBar.LabelItem();
            this.labelItem13 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem14 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.lbLicenceType = new DevComponents.DotNetBar.LabelItem();
            this.lbLicencedTo = new DevComponents.DotNetBar.LabelItem();
            this.lbLicenceExpiry = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem81 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem80 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanel12 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem12 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem79 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem59 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem54 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem77 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem78 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem68 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem75 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem51 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem93 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanel4 = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem90 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem50 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem91 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem86 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem82 = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem83 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem84 = new DevComponents.DotNetBar.ButtonItem();
            this.rbnVisitForum = new DevComponents.DotNetBar.ButtonItem();
            this.rbnTutorialVideos = new DevComponents.DotNetBar.ButtonItem();
            this.superTabItem11 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel10 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.bnExportDirect = new DevComponents.DotNetBar.ButtonX();
            this.line3 = new DevComponents.DotNetBar.Controls.Line();
            this.lbExportShowPlayer = new DevComponents.DotNetBar.LabelX();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.bnExportShowPlayer = new DevComponents.DotNetBar.ButtonX();
            this.bnExportSDCard = new DevComponents.DotNetBar.ButtonX();
            this.stiExport = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel9 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel10 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem43 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem44 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem45 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem46 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem47 = new DevComponents.DotNetBar.ButtonItem();
            this.itemPanel9 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem38 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem39 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem40 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem41 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem42 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX10 = new DevComponents.DotNetBar.LabelX();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel7 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem33 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem35 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem36 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem37 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem12 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel6 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem32 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem31 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.itemPanel8 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem28 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem30 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem3 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel8 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.panelEx6 = new DevComponents.DotNetBar.PanelEx();
            this.pnlFavoriteShows = new DevComponents.DotNetBar.ItemPanel();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.pnlRecentFiles = new DevComponents.DotNetBar.ItemPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem8 = new DevComponents.DotNetBar.SuperTabItem();
            this.buttonItem26 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.bnImport = new DevComponents.DotNetBar.ButtonItem();
            this.bnSave = new DevComponents.DotNetBar.ButtonItem();
            this.bnSaveAs = new DevComponents.DotNetBar.ButtonItem();
            this.bnClose = new DevComponents.DotNetBar.ButtonItem();
            this.bnProperties = new DevComponents.DotNetBar.ButtonItem();
            this.bnConfigEditor = new DevComponents.DotNetBar.ButtonItem();
            this.bnVisualisationFile = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem16 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.qatCustomizeItem1 = new DevComponents.DotNetBar.QatCustomizeItem();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.superTabItem4 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel4 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabControlPanel5 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem5 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem1 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.recentDocsItemPane = new DevComponents.DotNetBar.ItemPanel();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.superTabControlPanel6 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem18 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.superTabItem6 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabItem2 = new DevComponents.DotNetBar.SuperTabItem();
            this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.buttonItem67 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem72 = new DevComponents.DotNetBar.ButtonItem();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.superTabControlPanel7 = new DevComponents.DotNetBar.SuperTabControlPanel();
            this.superTabItem7 = new DevComponents.DotNetBar.SuperTabItem();
            this.buttonItem61 = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.pbBuildingEvents = new DevComponents.DotNetBar.ProgressBarItem();
            this.lbStatusLicenceType = new DevComponents.DotNetBar.LabelItem();
            this.lbStatusLicencedTo = new DevComponents.DotNetBar.LabelItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem92 = new DevComponents.DotNetBar.ButtonItem();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.icStatusBarBuildingEvents = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.superTabItem9 = new DevComponents.DotNetBar.SuperTabItem();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel5.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.ribbonPanel4.SuspendLayout();
            this.ribbonPanel6.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
            this.superTabControl1.SuspendLayout();
            this.superTabControlPanel13.SuspendLayout();
            this.panelEx8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nBotGridRowHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nTopGridRowHeight)).BeginInit();
            this.superTabControlPanel12.SuspendLayout();
            this.superTabControlPanel10.SuspendLayout();
            this.superTabControlPanel9.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.superTabControlPanel8.SuspendLayout();
            this.panelEx6.SuspendLayout();
            this.panelEx5.SuspendLayout();
            this.superTabControlPanel1.SuspendLayout();
            this.superTabControlPanel6.SuspendLayout();
            this.superTabControlPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Controls.Add(this.ribbonPanel5);
            this.ribbonControl1.Controls.Add(this.ribbonPanel2);
            this.ribbonControl1.Controls.Add(this.ribbonPanel4);
            this.ribbonControl1.Controls.Add(this.ribbonPanel6);
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.rtiEdit,
            this.rtPixelEffectsTab,
            this.ribbonTabItem4,
            this.rtiDevelopment});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(5, 1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.applicationButton1,
            this.qatCustomizeItem1});
            this.ribbonControl1.Size = new System.Drawing.Size(1588, 163);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonControl1.SystemText.MaximizeRibbonText = "&Maximize the Ribbon";
            this.ribbonControl1.SystemText.MinimizeRibbonText = "Mi&nimize the Ribbon";
            this.ribbonControl1.SystemText.QatAddItemText = "&Add to Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatCustomizeMenuLabel = "<b>Customize Quick Access Toolbar</b>";
            this.ribbonControl1.SystemText.QatCustomizeText = "&Customize Quick Access Toolbar...";
            this.ribbonControl1.SystemText.QatDialogAddButton = "&Add >>";
            this.ribbonControl1.SystemText.QatDialogCancelButton = "Cancel";
            this.ribbonControl1.SystemText.QatDialogCaption = "Customize Quick Access Toolbar";
            this.ribbonControl1.SystemText.QatDialogCategoriesLabel = "&Choose commands from:";
            this.ribbonControl1.SystemText.QatDialogOkButton = "OK";
            this.ribbonControl1.SystemText.QatDialogPlacementCheckbox = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatDialogRemoveButton = "&Remove";
            this.ribbonControl1.SystemText.QatPlaceAboveRibbonText = "&Place Quick Access Toolbar above the Ribbon";
            this.ribbonControl1.SystemText.QatPlaceBelowRibbonText = "&Place Quick Access Toolbar below the Ribbon";
            this.ribbonControl1.SystemText.QatRemoveItemText = "&Remove from Quick Access Toolbar";
            this.ribbonControl1.TabGroupHeight = 14;
            this.ribbonControl1.TabIndex = 4;
            this.ribbonControl1.Text = "ribbonControl1";
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonPanel5.Controls.Add(this.ribbonBar21);
            this.ribbonPanel5.Controls.Add(this.ribbonBar20);
            this.ribbonPanel5.Controls.Add(this.ribbonBar19);
            this.ribbonPanel5.Controls.Add(this.ribbonBar18);
            this.ribbonPanel5.Controls.Add(this.rbPixelEffects);
            this.ribbonPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel5.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel5.Name = "ribbonPanel5";
            this.ribbonPanel5.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel5.Size = new System.Drawing.Size(1588, 104);
            this.ribbonPanel5.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel5.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel5.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel5.TabIndex = 5;
            // 
            // ribbonBar21
            // 
            this.ribbonBar21.AutoOverflowEnabled = true;
            this.ribbonBar21.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.ContainerControlProcessDialogKey = true;
            this.ribbonBar21.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar21.DragDropSupport = true;
            this.ribbonBar21.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnAddAuxEvent});
            this.ribbonBar21.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar21.Location = new System.Drawing.Point(612, 0);
            this.ribbonBar21.Name = "ribbonBar21";
            this.ribbonBar21.Size = new System.Drawing.Size(86, 101);
            this.ribbonBar21.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar21.TabIndex = 4;
            this.ribbonBar21.Text = "Projector";
            this.ribbonBar21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar21.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnAddAuxEvent
            // 
            this.bnAddAuxEvent.Enabled = false;
            this.bnAddAuxEvent.Image = ((System.Drawing.Image)(resources.GetObject("bnAddAuxEvent.Image")));
            this.bnAddAuxEvent.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnAddAuxEvent.Name = "bnAddAuxEvent";
            this.bnAddAuxEvent.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnAddAuxEvent, new DevComponents.DotNetBar.SuperTooltipInfo("Play Video / Photo Event", "", "Adds Photo/Video event to an Aux Channel.\r\n\r\nThis event can only be added to an Aux" +
            " Channel.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnAddAuxEvent.Tag = "AUX_EVENT";
            this.bnAddAuxEvent.Text = "Play \r\nVideo / Photo";
            this.bnAddAuxEvent.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // ribbonBar20
            // 
            this.ribbonBar20.AutoOverflowEnabled = true;
            this.ribbonBar20.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.ContainerControlProcessDialogKey = true;
            this.ribbonBar20.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar20.DragDropSupport = true;
            this.ribbonBar20.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnFrameAnimation,
            this.bnPattern,
            this.bnAnimatedImage});
            this.ribbonBar20.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar20.Location = new System.Drawing.Point(433, 0);
            this.ribbonBar20.Name = "ribbonBar20";
            this.ribbonBar20.Size = new System.Drawing.Size(179, 101);
            this.ribbonBar20.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar20.TabIndex = 3;
            this.ribbonBar20.Text = "Pixel Tools";
            this.ribbonBar20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar20.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnFrameAnimation
            // 
            this.bnFrameAnimation.Enabled = false;
            this.bnFrameAnimation.Image = ((System.Drawing.Image)(resources.GetObject("bnFrameAnimation.Image")));
            this.bnFrameAnimation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnFrameAnimation.Name = "bnFrameAnimation";
            this.bnFrameAnimation.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnFrameAnimation, new DevComponents.DotNetBar.SuperTooltipInfo("Pixel Grid Frame Animation", "", "Allows manual creation of individual frames on a Pixel Grid to create you own anima" +
            "tions.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnFrameAnimation.Tag = "FRAME";
            this.bnFrameAnimation.Text = "Frame Animation";
            this.bnFrameAnimation.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // bnPattern
            // 
            this.bnPattern.Enabled = false;
            this.bnPattern.Image = ((System.Drawing.Image)(resources.GetObject("bnPattern.Image")));
            this.bnPattern.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnPattern.Name = "bnPattern";
            this.bnPattern.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnPattern, new DevComponents.DotNetBar.SuperTooltipInfo("Colour Pattern Effect", "", "Tool for creating a range of colour patterns and effects on pixels.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnPattern.Tag = "PATTERN";
            this.bnPattern.Text = "Pattern";
            this.bnPattern.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // bnAnimatedImage
            // 
            this.bnAnimatedImage.Enabled = false;
            this.bnAnimatedImage.Image = ((System.Drawing.Image)(resources.GetObject("bnAnimatedImage.Image")));
            this.bnAnimatedImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnAnimatedImage.Name = "bnAnimatedImage";
            this.bnAnimatedImage.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnAnimatedImage, new DevComponents.DotNetBar.SuperTooltipInfo("Animated Image", "", resources.GetString("bnAnimatedImage.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnAnimatedImage.Tag = "ANIMATED_IMAGE";
            this.bnAnimatedImage.Text = "Animated Image";
            this.bnAnimatedImage.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // ribbonBar19
            // 
            this.ribbonBar19.AutoOverflowEnabled = true;
            this.ribbonBar19.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar19.ContainerControlProcessDialogKey = true;
            this.ribbonBar19.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar19.DragDropSupport = true;
            this.ribbonBar19.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnCycle,
            this.bnTransition,
            this.bnLipSync,
            this.bnMorseCode});
            this.ribbonBar19.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar19.Location = new System.Drawing.Point(199, 0);
            this.ribbonBar19.Name = "ribbonBar19";
            this.ribbonBar19.Size = new System.Drawing.Size(234, 101);
            this.ribbonBar19.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar19.TabIndex = 2;
            this.ribbonBar19.Text = "Standard Effects";
            this.ribbonBar19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar19.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnCycle
            // 
            this.bnCycle.Enabled = false;
            this.bnCycle.Image = ((System.Drawing.Image)(resources.GetObject("bnCycle.Image")));
            this.bnCycle.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnCycle.Name = "bnCycle";
            this.bnCycle.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnCycle, new DevComponents.DotNetBar.SuperTooltipInfo("Cycle Effect", "", "Cycles through each segment within a display item, turning each channel on/off in " +
            "sequence.\r\n\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnCycle.Tag = "CYCLE";
            this.bnCycle.Text = "Cycle";
            this.bnCycle.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // bnTransition
            // 
            this.bnTransition.Enabled = false;
            this.bnTransition.Image = ((System.Drawing.Image)(resources.GetObject("bnTransition.Image")));
            this.bnTransition.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnTransition.Name = "bnTransition";
            this.bnTransition.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnTransition, new DevComponents.DotNetBar.SuperTooltipInfo("Colour Transition", "", "Performs a smooth transition between two colours. \r\n\r\n(Pixels and RGB items only)", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnTransition.Tag = "TRANSITION";
            this.bnTransition.Text = "Colour\r\nTransition";
            this.bnTransition.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // bnLipSync
            // 
            this.bnLipSync.Enabled = false;
            this.bnLipSync.Image = global::LorvoDex.Designer.Properties.Resources.kiss;
            this.bnLipSync.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnLipSync.Name = "bnLipSync";
            this.bnLipSync.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnLipSync, new DevComponents.DotNetBar.SuperTooltipInfo("Lip Sync", "", "Generates mouth events for Talking Faces.\r\n\r\nEnter the text for the words to be s" +
            "ynchronised and the corresponding mouth events will be generated for you.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnLipSync.Tag = "LIPSYNC";
            this.bnLipSync.Text = "Lip Sync";
            this.bnLipSync.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // bnMorseCode
            // 
            this.bnMorseCode.Enabled = false;
            this.bnMorseCode.Image = global::LorvoDex.Designer.Properties.Resources.access_point;
            this.bnMorseCode.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnMorseCode.Name = "bnMorseCode";
            this.bnMorseCode.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnMorseCode, new DevComponents.DotNetBar.SuperTooltipInfo("Lip Sync", "", "Generates mouth events for Talking Faces.\r\n\r\nEnter the text for the words to be s" +
            "ynchronised and the corresponding mouth events will be generated for you.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnMorseCode.Tag = "MORSE";
            this.bnMorseCode.Text = "Morse Code";
            this.bnMorseCode.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // ribbonBar18
            // 
            this.ribbonBar18.AutoOverflowEnabled = true;
            this.ribbonBar18.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.ContainerControlProcessDialogKey = true;
            this.ribbonBar18.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar18.DragDropSupport = true;
            this.ribbonBar18.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnSweep});
            this.ribbonBar18.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar18.Location = new System.Drawing.Point(123, 0);
            this.ribbonBar18.Name = "ribbonBar18";
            this.ribbonBar18.Size = new System.Drawing.Size(76, 101);
            this.ribbonBar18.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar18.TabIndex = 1;
            this.ribbonBar18.Text = "Layout Effects";
            this.ribbonBar18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar18.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnSweep
            // 
            this.bnSweep.Enabled = false;
            this.bnSweep.Image = ((System.Drawing.Image)(resources.GetObject("bnSweep.Image")));
            this.bnSweep.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnSweep.Name = "bnSweep";
            this.bnSweep.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnSweep, new DevComponents.DotNetBar.SuperTooltipInfo("Sweep / Fill Effect ", "", resources.GetString("bnSweep.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnSweep.Tag = "SWEEP";
            this.bnSweep.Text = "Sweep";
            this.bnSweep.Click += new System.EventHandler(this.bnEffect_Click);
            // 
            // rbPixelEffects
            // 
            this.rbPixelEffects.AutoOverflowEnabled = true;
            this.rbPixelEffects.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbPixelEffects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbPixelEffects.ContainerControlProcessDialogKey = true;
            this.rbPixelEffects.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbPixelEffects.DragDropSupport = true;
            this.rbPixelEffects.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4});
            this.rbPixelEffects.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbPixelEffects.Location = new System.Drawing.Point(3, 0);
            this.rbPixelEffects.Name = "rbPixelEffects";
            this.rbPixelEffects.Size = new System.Drawing.Size(120, 101);
            this.rbPixelEffects.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.rbPixelEffects.TabIndex = 0;
            this.rbPixelEffects.Text = "Pixel Effects";
            this.rbPixelEffects.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbPixelEffects.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem4
            // 
            this.labelItem4.Enabled = false;
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = "ITEMS ADDED HERE <br/>AT RUNTIME";
            this.labelItem4.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonPanel2.Controls.Add(this.ribbonBar24);
            this.ribbonPanel2.Controls.Add(this.ribbonBar23);
            this.ribbonPanel2.Controls.Add(this.ribbonBar12);
            this.ribbonPanel2.Controls.Add(this.ribbonBar17);
            this.ribbonPanel2.Controls.Add(this.ribbonBar11);
            this.ribbonPanel2.Controls.Add(this.ribbonBar9);
            this.ribbonPanel2.Controls.Add(this.ribbonBar8);
            this.ribbonPanel2.Controls.Add(this.ribbonBar6);
            this.ribbonPanel2.Controls.Add(this.ribbonBar7);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1588, 104);
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            this.ribbonPanel2.Visible = false;
            // 
            // ribbonBar24
            // 
            this.ribbonBar24.AutoOverflowEnabled = true;
            this.ribbonBar24.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar24.ContainerControlProcessDialogKey = true;
            this.ribbonBar24.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar24.DragDropSupport = true;
            this.ribbonBar24.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnGlobalRecolour});
            this.ribbonBar24.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar24.Location = new System.Drawing.Point(1267, 0);
            this.ribbonBar24.Name = "ribbonBar24";
            this.ribbonBar24.Size = new System.Drawing.Size(65, 101);
            this.ribbonBar24.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar24.TabIndex = 20;
            this.ribbonBar24.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar24.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnGlobalRecolour
            // 
            this.bnGlobalRecolour.Image = global::LorvoDex.Designer.Properties.Resources.fill_48;
            this.bnGlobalRecolour.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnGlobalRecolour.Name = "bnGlobalRecolour";
            this.bnGlobalRecolour.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnGlobalRecolour, new DevComponents.DotNetBar.SuperTooltipInfo("Swap Colours", "", "Replaces a colour used in the show with another colour.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnGlobalRecolour.Tag = "";
            this.bnGlobalRecolour.Text = "Swap Colours";
            this.bnGlobalRecolour.Click += new System.EventHandler(this.bnGlobalRecolour_Click);
            // 
            // ribbonBar23
            // 
            this.ribbonBar23.AutoOverflowEnabled = true;
            this.ribbonBar23.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar23.ContainerControlProcessDialogKey = true;
            this.ribbonBar23.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar23.DragDropSupport = true;
            this.ribbonBar23.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnLipSyncSettings});
            this.ribbonBar23.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar23.Location = new System.Drawing.Point(1202, 0);
            this.ribbonBar23.Name = "ribbonBar23";
            this.ribbonBar23.Size = new System.Drawing.Size(65, 101);
            this.ribbonBar23.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar23.TabIndex = 19;
            this.ribbonBar23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar23.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnLipSyncSettings
            // 
            this.bnLipSyncSettings.Image = global::LorvoDex.Designer.Properties.Resources.kiss;
            this.bnLipSyncSettings.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnLipSyncSettings.Name = "bnLipSyncSettings";
            this.bnLipSyncSettings.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnLipSyncSettings, new DevComponents.DotNetBar.SuperTooltipInfo("Lip Sync", "", "Generates mouth events for Talking Faces.\r\n\r\nEnter the text for the words to be s" +
            "ynchronised and the corresponding mouth events will be generated for you.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnLipSyncSettings.Tag = "";
            this.bnLipSyncSettings.Text = "Lip Sync Settings";
            this.bnLipSyncSettings.Click += new System.EventHandler(this.bnLipSyncSettings_Click);
            // 
            // ribbonBar12
            // 
            this.ribbonBar12.AutoOverflowEnabled = true;
            this.ribbonBar12.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.ContainerControlProcessDialogKey = true;
            this.ribbonBar12.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar12.DragDropSupport = true;
            this.ribbonBar12.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bnRebuildSelection,
            this.bnRebuildAll});
            this.ribbonBar12.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar12.Location = new System.Drawing.Point(1085, 0);
            this.ribbonBar12.Name = "ribbonBar12";
            this.ribbonBar12.Size = new System.Drawing.Size(117, 101);
            this.ribbonBar12.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2019;
            this.ribbonBar12.TabIndex = 18;
            this.ribbonBar12.Text = "Events";
            this.ribbonBar12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar12.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // bnRebuildSelection
            // 
            this.bnRebuildSelection.Image = global::LorvoDex.Designer.Properties.Resources.selection_rectangle1;
            this.bnRebuildSelection.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnRebuildSelection.Name = "bnRebuildSelection";
            this.bnRebuildSelection.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnRebuildSelection, new DevComponents.DotNetBar.SuperTooltipInfo("Rebuild Selected Effects", "", "Forces a rebuild of the selected animations and effects.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnRebuildSelection.Text = "Rebuild Selection";
            this.bnRebuildSelection.Click += new System.EventHandler(this.bnRebuildSelection_Click);
            // 
            // bnRebuildAll
            // 
            this.bnRebuildAll.Image = global::LorvoDex.Designer.Properties.Resources.reload;
            this.bnRebuildAll.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnRebuildAll.Name = "bnRebuildAll";
            this.bnRebuildAll.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.bnRebuildAll, new DevComponents.DotNetBar.SuperTooltipInfo("Rebuild All Effects", "", "Forces a rebuild of the all animations and effects within your show.", null, null, DevComponents.DotNetBar.eTooltipColor.Magenta));
            this.bnRebuildAll.Text = "Rebuild\r\nAll";
            this.bnRebuildAll.Click += new System.EventHandler(this.bnRebuildAll_Click);
            // 
            // ribbonBar17
            // 
            this.ribbonBar17.AutoOverflowEnabled = true;
            this.ribbonBar17.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar17.ContainerControlProcessDialogKey = true;
            this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
			this.InitializeComponentPart6();

		}
		#endregion

	}
}
