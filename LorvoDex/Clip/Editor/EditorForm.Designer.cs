namespace Lorvodex.Clip.Editor
{
    partial class EditorForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorForm));
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.btiQuit = new DevComponents.DotNetBar.ButtonItem();
            this.btiOK = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer7 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.btiFirst = new DevComponents.DotNetBar.ButtonItem();
            this.btiBack = new DevComponents.DotNetBar.ButtonItem();
            this.btiStop = new DevComponents.DotNetBar.ButtonItem();
            this.btiPlay = new DevComponents.DotNetBar.ButtonItem();
            this.btiFwd = new DevComponents.DotNetBar.ButtonItem();
            this.btiLast = new DevComponents.DotNetBar.ButtonItem();
            this.sliderItem1 = new DevComponents.DotNetBar.SliderItem();
            this.itemContainer9 = new DevComponents.DotNetBar.ItemContainer();
            this.btiSpeed = new DevComponents.DotNetBar.ButtonItem();
            this.lbiElapsed = new DevComponents.DotNetBar.LabelItem();
            this.cbiRepeat = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer14 = new DevComponents.DotNetBar.ItemContainer();
            this.btiBeatA = new DevComponents.DotNetBar.ButtonItem();
            this.btiBeatB = new DevComponents.DotNetBar.ButtonItem();
            this.btiBeatC = new DevComponents.DotNetBar.ButtonItem();
            this.btiBeatD = new DevComponents.DotNetBar.ButtonItem();
            this.rbDelete = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer18 = new DevComponents.DotNetBar.ItemContainer();
            this.btiDelete = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer3 = new DevComponents.DotNetBar.ItemContainer();
            this.btiCopy = new DevComponents.DotNetBar.ButtonItem();
            this.btiPaste = new DevComponents.DotNetBar.ButtonItem();
            this.btiCut = new DevComponents.DotNetBar.ButtonItem();
            this.rbRepeaters = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer16 = new DevComponents.DotNetBar.ItemContainer();
            this.btiMultiple = new DevComponents.DotNetBar.ButtonItem();
            this.btiStarfield = new DevComponents.DotNetBar.ButtonItem();
            this.btiSnowing = new DevComponents.DotNetBar.ButtonItem();
            this.rbAddAnimations = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.btiRotate = new DevComponents.DotNetBar.ButtonItem();
            this.btiMovement = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer2 = new DevComponents.DotNetBar.ItemContainer();
            this.btiStretch = new DevComponents.DotNetBar.ButtonItem();
            this.bniColourChange = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.btiChangeOpacity = new DevComponents.DotNetBar.ButtonItem();
            this.bniPulse = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer6 = new DevComponents.DotNetBar.ItemContainer();
            this.btiResize = new DevComponents.DotNetBar.ButtonItem();
            this.btiVisibility = new DevComponents.DotNetBar.ButtonItem();
            this.rbAddObjects = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer4 = new DevComponents.DotNetBar.ItemContainer();
            this.btiAddRectangle = new DevComponents.DotNetBar.ButtonItem();
            this.btiAddCircle = new DevComponents.DotNetBar.ButtonItem();
            this.btiAddTriangle = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer5 = new DevComponents.DotNetBar.ItemContainer();
            this.btiAddPolygon = new DevComponents.DotNetBar.ButtonItem();
            this.btiAddText = new DevComponents.DotNetBar.ButtonItem();
            this.btiAddImage = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer10 = new DevComponents.DotNetBar.ItemContainer();
            this.btiAddStar = new DevComponents.DotNetBar.ButtonItem();
            this.btiAddLine = new DevComponents.DotNetBar.ButtonItem();
            this.btiAddShape = new DevComponents.DotNetBar.ButtonItem();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.btiAddGroup = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar10 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer29 = new DevComponents.DotNetBar.ItemContainer();
            this.swLiveOutput = new DevComponents.DotNetBar.SwitchButtonItem();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.btiPixelViewer = new DevComponents.DotNetBar.ButtonItem();
            this.sbtiPixelViewer = new DevComponents.DotNetBar.SwitchButtonItem();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer11 = new DevComponents.DotNetBar.ItemContainer();
            this.cbiVisibleFirstFrame = new DevComponents.DotNetBar.CheckBoxItem();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonPanel3 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.labelItem8 = new DevComponents.DotNetBar.LabelItem();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer25 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer19 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.tbStepsIn = new DevComponents.DotNetBar.TextBoxItem();
            this.itemContainer28 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.tbStepsOut = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem10 = new DevComponents.DotNetBar.LabelItem();
            this.cbStepOnBeat = new DevComponents.DotNetBar.ComboBoxItem();
            this.ribbonBar7 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.cbTransitionOut = new DevComponents.DotNetBar.ComboBoxItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer24 = new DevComponents.DotNetBar.ItemContainer();
            this.tbDurationOut = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.itemContainer26 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.cbTransitionIn = new DevComponents.DotNetBar.ComboBoxItem();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer27 = new DevComponents.DotNetBar.ItemContainer();
            this.tbDurationIn = new DevComponents.DotNetBar.TextBoxItem();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem3 = new DevComponents.DotNetBar.RibbonTabItem();
            this.applicationButton = new DevComponents.DotNetBar.ApplicationButton();
            this.ciPixelViewerRight = new DevComponents.Editors.ComboItem();
            this.ciPixelViewerBottom = new DevComponents.Editors.ComboItem();
            this.ciPixelViewerTabbed = new DevComponents.Editors.ComboItem();
            this.ciPixelViewerDetatched = new DevComponents.Editors.ComboItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.label1 = new System.Windows.Forms.Label();
            this.lbTime = new DevComponents.DotNetBar.LabelX();
            this.pbLast = new System.Windows.Forms.PictureBox();
            this.pbBack = new System.Windows.Forms.PictureBox();
            this.slider1 = new DevComponents.DotNetBar.Controls.Slider();
            this.pbStop = new System.Windows.Forms.PictureBox();
            this.pbFwd = new System.Windows.Forms.PictureBox();
            this.pbFirst = new System.Windows.Forms.PictureBox();
            this.pbPlay = new System.Windows.Forms.PictureBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeViewer1 = new Lorvodex.Clip.Editor.TreeViewer();
            this.expandablePanel3 = new DevComponents.DotNetBar.ExpandablePanel();
            this.advPropertyGrid1 = new DevComponents.DotNetBar.AdvPropertyGrid();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.btiImport = new DevComponents.DotNetBar.ButtonItem();
            this.btiExport = new DevComponents.DotNetBar.ButtonItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.screenViewer = new Lorvodex.Clip.Editor.ScreenViewUserControl();
            this.pixelViewer = new Lorvodex.Clip.Editor.PixelViewerUserControl();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.itemContainer12 = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer21 = new DevComponents.DotNetBar.ItemContainer();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.ribbonControl1.SuspendLayout();
            this.ribbonPanel1.SuspendLayout();
            this.ribbonPanel2.SuspendLayout();
            this.ribbonPanel3.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFwd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.expandablePanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.SuspendLayout();
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Blue;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.FromArgb(((int)(((byte)(45)))), ((int)(((byte)(45)))), ((int)(((byte)(48))))), System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204))))));
            // 
            // ribbonControl1
            // 
            // 
            // 
            // 
            this.ribbonControl1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonControl1.CanCustomize = false;
            this.ribbonControl1.CaptionVisible = true;
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Controls.Add(this.ribbonPanel2);
            this.ribbonControl1.Controls.Add(this.ribbonPanel3);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.ribbonTabItem1,
            this.ribbonTabItem2,
            this.ribbonTabItem3});
            this.ribbonControl1.KeyTipsFont = new System.Drawing.Font("Tahoma", 7F);
            this.ribbonControl1.Location = new System.Drawing.Point(5, 1);
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.ribbonControl1.QuickToolbarItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.applicationButton});
            this.ribbonControl1.Size = new System.Drawing.Size(1469, 160);
            this.ribbonControl1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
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
            this.ribbonControl1.TabIndex = 31;
            this.ribbonControl1.Text = "ribbonControl1";
            this.ribbonControl1.UseCustomizeDialog = false;
            // 
            // ribbonPanel1
            // 
            this.ribbonPanel1.AutoSize = true;
            this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonPanel1.Controls.Add(this.ribbonBar4);
            this.ribbonPanel1.Controls.Add(this.ribbonBar1);
            this.ribbonPanel1.Controls.Add(this.rbDelete);
            this.ribbonPanel1.Controls.Add(this.rbRepeaters);
            this.ribbonPanel1.Controls.Add(this.rbAddAnimations);
            this.ribbonPanel1.Controls.Add(this.rbAddObjects);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Location = new System.Drawing.Point(0, 56);
            this.ribbonPanel1.Name = "ribbonPanel1";
            this.ribbonPanel1.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel1.Size = new System.Drawing.Size(1469, 101);
            // 
            // 
            // 
            this.ribbonPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel1.TabIndex = 1;
            // 
            // ribbonBar4
            // 
            this.ribbonBar4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ribbonBar4.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar4.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar4.ContainerControlProcessDialogKey = true;
            this.ribbonBar4.DragDropSupport = true;
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer15,
            this.btiOK});
            this.ribbonBar4.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar4.Location = new System.Drawing.Point(1329, 2);
            this.ribbonBar4.Name = "ribbonBar4";
            this.ribbonBar4.Size = new System.Drawing.Size(137, 94);
            this.ribbonBar4.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar4.TabIndex = 8;
            this.ribbonBar4.Text = "Exit Editor";
            // 
            // 
            // 
            this.ribbonBar4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar4.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer15
            // 
            // 
            // 
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiQuit});
            // 
            // 
            // 
            this.itemContainer15.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiQuit
            // 
            this.btiQuit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiQuit.Image = ((System.Drawing.Image)(resources.GetObject("btiQuit.Image")));
            this.btiQuit.ImageFixedSize = new System.Drawing.Size(55, 55);
            this.btiQuit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btiQuit.Name = "btiQuit";
            this.superTooltip1.SetSuperTooltip(this.btiQuit, new DevComponents.DotNetBar.SuperTooltipInfo("Cancel Edit and Exit", "", "Exits the Clip Editor WITHOUT saving changes", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiQuit.Text = "Cancel";
            this.btiQuit.Click += new System.EventHandler(this.btiQuit_Click);
            // 
            // btiOK
            // 
            this.btiOK.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiOK.Image = ((System.Drawing.Image)(resources.GetObject("btiOK.Image")));
            this.btiOK.ImageFixedSize = new System.Drawing.Size(55, 55);
            this.btiOK.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btiOK.Name = "btiOK";
            this.btiOK.SubItemsExpandWidth = 14;
            this.superTooltip1.SetSuperTooltip(this.btiOK, new DevComponents.DotNetBar.SuperTooltipInfo("Exit and Save Changes", "", "Exits the Clip Editor and saves changes", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiOK.Text = "OK";
            this.btiOK.Click += new System.EventHandler(this.btiOK_Click);
            // 
            // ribbonBar1
            // 
            this.ribbonBar1.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.ContainerControlProcessDialogKey = true;
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.DragDropSupport = true;
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer7,
            this.itemContainer14});
            this.ribbonBar1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar1.Location = new System.Drawing.Point(802, 0);
            this.ribbonBar1.Name = "ribbonBar1";
            this.ribbonBar1.Size = new System.Drawing.Size(320, 98);
            this.ribbonBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar1.TabIndex = 5;
            this.ribbonBar1.Text = "Navigation";
            // 
            // 
            // 
            this.ribbonBar1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar1.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar1.TitleVisible = false;
            // 
            // itemContainer7
            // 
            // 
            // 
            // 
            this.itemContainer7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer7.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer7.Name = "itemContainer7";
            this.itemContainer7.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer8,
            this.sliderItem1,
            this.itemContainer9});
            // 
            // 
            // 
            this.itemContainer7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer8
            // 
            // 
            // 
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiFirst,
            this.btiBack,
            this.btiStop,
            this.btiPlay,
            this.btiFwd,
            this.btiLast});
            // 
            // 
            // 
            this.itemContainer8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiFirst
            // 
            this.btiFirst.Image = global::Lorvodex.Clip.Editor.Properties.Resources.first;
            this.btiFirst.Name = "btiFirst";
            this.btiFirst.Text = "buttonItem1";
            this.btiFirst.Click += new System.EventHandler(this.pbFirst_Click);
            // 
            // btiBack
            // 
            this.btiBack.Image = global::Lorvodex.Clip.Editor.Properties.Resources.rewind;
            this.btiBack.Name = "btiBack";
            this.btiBack.Text = "buttonItem2";
            this.btiBack.Click += new System.EventHandler(this.pbBack_Click);
            // 
            // btiStop
            // 
            this.btiStop.Image = global::Lorvodex.Clip.Editor.Properties.Resources.stop;
            this.btiStop.Name = "btiStop";
            this.btiStop.Text = "buttonItem5";
            this.btiStop.Click += new System.EventHandler(this.bnStop_Click);
            // 
            // btiPlay
            // 
            this.btiPlay.Image = global::Lorvodex.Clip.Editor.Properties.Resources.play;
            this.btiPlay.Name = "btiPlay";
            this.btiPlay.Text = "buttonItem3";
            this.btiPlay.Click += new System.EventHandler(this.pbPlay_Click);
            // 
            // btiFwd
            // 
            this.btiFwd.Image = global::Lorvodex.Clip.Editor.Properties.Resources.fast_forward;
            this.btiFwd.Name = "btiFwd";
            this.btiFwd.Text = "buttonItem4";
            this.btiFwd.Click += new System.EventHandler(this.bnFwd_Click);
            // 
            // btiLast
            // 
            this.btiLast.Image = global::Lorvodex.Clip.Editor.Properties.Resources.last;
            this.btiLast.Name = "btiLast";
            this.btiLast.Text = "buttonItem6";
            this.btiLast.Click += new System.EventHandler(this.bnLast_Click);
            // 
            // sliderItem1
            // 
            this.sliderItem1.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Bottom;
            this.sliderItem1.LabelVisible = false;
            this.sliderItem1.LabelWidth = 100;
            this.sliderItem1.Name = "sliderItem1";
            this.sliderItem1.Value = 0;
            this.sliderItem1.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // itemContainer9
            // 
            // 
            // 
            // 
            this.itemContainer9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer9.Name = "itemContainer9";
            this.itemContainer9.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiSpeed,
            this.lbiElapsed,
            this.cbiRepeat});
            // 
            // 
            // 
            this.itemContainer9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiSpeed
            // 
            this.btiSpeed.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiSpeed.Image = global::Lorvodex.Clip.Editor.Properties.Resources.sphere_config;
            this.btiSpeed.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.btiSpeed.Name = "btiSpeed";
            this.btiSpeed.Text = "1/1";
            this.btiSpeed.Click += new System.EventHandler(this.btiSpeed_Click);
            // 
            // lbiElapsed
            // 
            this.lbiElapsed.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbiElapsed.ImagePosition = DevComponents.DotNetBar.eImagePosition.Right;
            this.lbiElapsed.Name = "lbiElapsed";
            this.lbiElapsed.Stretch = true;
            this.lbiElapsed.Text = "0.0 Seconds";
            this.lbiElapsed.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // cbiRepeat
            // 
            this.cbiRepeat.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbiRepeat.Name = "cbiRepeat";
            this.superTooltip1.SetSuperTooltip(this.cbiRepeat, new DevComponents.DotNetBar.SuperTooltipInfo("Auto Loop", "", "If checked the animation repeats automatically until stopped in the editor.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.cbiRepeat.Text = "Loop";
            // 
            // itemContainer14
            // 
            // 
            // 
            // 
            this.itemContainer14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer14.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer14.Name = "itemContainer14";
            this.itemContainer14.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiBeatA,
            this.btiBeatB,
            this.btiBeatC,
            this.btiBeatD});
            // 
            // 
            // 
            this.itemContainer14.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiBeatA
            // 
            this.btiBeatA.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiBeatA.Enabled = false;
            this.btiBeatA.Image = ((System.Drawing.Image)(resources.GetObject("btiBeatA.Image")));
            this.btiBeatA.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btiBeatA.Name = "btiBeatA";
            this.superTooltip1.SetSuperTooltip(this.btiBeatA, new DevComponents.DotNetBar.SuperTooltipInfo("Test Beat Marker A", "", "Press this button whilst the animation is playing to test the Beat Trigger type " +
                        "for animations.\r\n\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiBeatA.Text = "Beat A";
            this.btiBeatA.Click += new System.EventHandler(this.btiBeatA_Click);
            // 
            // btiBeatB
            // 
            this.btiBeatB.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiBeatB.Enabled = false;
            this.btiBeatB.Image = ((System.Drawing.Image)(resources.GetObject("btiBeatB.Image")));
            this.btiBeatB.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btiBeatB.Name = "btiBeatB";
            this.superTooltip1.SetSuperTooltip(this.btiBeatB, new DevComponents.DotNetBar.SuperTooltipInfo("Test Beat Marker B", "", "Press this button whilst the animation is playing to test the Beat Trigger type " +
                        "for animations.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiBeatB.Text = "Beat B";
            this.btiBeatB.Click += new System.EventHandler(this.btiBeatA_Click);
            // 
            // btiBeatC
            // 
            this.btiBeatC.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiBeatC.Enabled = false;
            this.btiBeatC.Image = ((System.Drawing.Image)(resources.GetObject("btiBeatC.Image")));
            this.btiBeatC.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btiBeatC.Name = "btiBeatC";
            this.superTooltip1.SetSuperTooltip(this.btiBeatC, new DevComponents.DotNetBar.SuperTooltipInfo("Test Beat Marker C", "", "Press this button whilst the animation is playing to test the Beat Trigger type " +
                        "for animations.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiBeatC.Text = "Beat C";
            this.btiBeatC.Click += new System.EventHandler(this.btiBeatA_Click);
            // 
            // btiBeatD
            // 
            this.btiBeatD.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiBeatD.Enabled = false;
            this.btiBeatD.Image = global::Lorvodex.Clip.Editor.Properties.Resources.marker;
            this.btiBeatD.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.btiBeatD.Name = "btiBeatD";
            this.superTooltip1.SetSuperTooltip(this.btiBeatD, new DevComponents.DotNetBar.SuperTooltipInfo("Test Beat Marker D", "", "Press this button whilst the animation is playing to test the Beat Trigger type " +
                        "for animations.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiBeatD.Text = "Beat D";
            this.btiBeatD.Click += new System.EventHandler(this.btiBeatA_Click);
            // 
            // rbDelete
            // 
            this.rbDelete.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbDelete.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbDelete.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbDelete.ContainerControlProcessDialogKey = true;
            this.rbDelete.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbDelete.DragDropSupport = true;
            this.rbDelete.Enabled = false;
            this.rbDelete.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer18,
            this.itemContainer3});
            this.rbDelete.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbDelete.Location = new System.Drawing.Point(696, 0);
            this.rbDelete.Name = "rbDelete";
            this.rbDelete.Size = new System.Drawing.Size(106, 98);
            this.rbDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.rbDelete.TabIndex = 4;
            this.rbDelete.Text = "Edit";
            // 
            // 
            // 
            this.rbDelete.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbDelete.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer18
            // 
            // 
            // 
            // 
            this.itemContainer18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer18.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer18.Name = "itemContainer18";
            this.itemContainer18.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiDelete});
            // 
            // 
            // 
            this.itemContainer18.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiDelete
            // 
            this.btiDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiDelete.Image = global::Lorvodex.Clip.Editor.Properties.Resources.close;
            this.btiDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btiDelete.Name = "btiDelete";
            this.btiDelete.Text = "Delete";
            this.btiDelete.Click += new System.EventHandler(this.btiDelete_Click);
            // 
            // itemContainer3
            // 
            // 
            // 
            // 
            this.itemContainer3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer3.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer3.Name = "itemContainer3";
            this.itemContainer3.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiCopy,
            this.btiPaste,
            this.btiCut});
            // 
            // 
            // 
            this.itemContainer3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiCopy
            // 
            this.btiCopy.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiCopy.Image = global::Lorvodex.Clip.Editor.Properties.Resources.copy;
            this.btiCopy.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiCopy.Name = "btiCopy";
            this.btiCopy.Text = "Copy";
            this.btiCopy.Click += new System.EventHandler(this.btiCopy_Click);
            // 
            // btiPaste
            // 
            this.btiPaste.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiPaste.Image = global::Lorvodex.Clip.Editor.Properties.Resources.paste;
            this.btiPaste.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiPaste.Name = "btiPaste";
            this.btiPaste.Text = "Paste";
            this.btiPaste.Click += new System.EventHandler(this.btiPaste_Click);
            // 
            // btiCut
            // 
            this.btiCut.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiCut.Image = global::Lorvodex.Clip.Editor.Properties.Resources.scissors_32;
            this.btiCut.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiCut.Name = "btiCut";
            this.btiCut.Text = "Cut";
            this.btiCut.Click += new System.EventHandler(this.btiCut_Click);
            // 
            // rbRepeaters
            // 
            this.rbRepeaters.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbRepeaters.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbRepeaters.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbRepeaters.ContainerControlProcessDialogKey = true;
            this.rbRepeaters.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbRepeaters.DragDropSupport = true;
            this.rbRepeaters.Enabled = false;
            this.rbRepeaters.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer16});
            this.rbRepeaters.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbRepeaters.Location = new System.Drawing.Point(615, 0);
            this.rbRepeaters.Name = "rbRepeaters";
            this.rbRepeaters.Size = new System.Drawing.Size(81, 98);
            this.rbRepeaters.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.rbRepeaters.TabIndex = 9;
            this.rbRepeaters.Text = "Repeaters";
            // 
            // 
            // 
            this.rbRepeaters.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbRepeaters.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer16
            // 
            // 
            // 
            // 
            this.itemContainer16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer16.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer16.Name = "itemContainer16";
            this.itemContainer16.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiMultiple,
            this.btiStarfield,
            this.btiSnowing});
            // 
            // 
            // 
            this.itemContainer16.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiMultiple
            // 
            this.btiMultiple.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiMultiple.Image = ((System.Drawing.Image)(resources.GetObject("btiMultiple.Image")));
            this.btiMultiple.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiMultiple.Name = "btiMultiple";
            this.superTooltip1.SetSuperTooltip(this.btiMultiple, new DevComponents.DotNetBar.SuperTooltipInfo("Mutiple Repeater", "", "Displays mutiple copies on the same object. Each copy can be resized and positio" +
                        "ned as required.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiMultiple.Text = "Multiple";
            this.btiMultiple.Click += new System.EventHandler(this.btiMultiple_Click);
            // 
            // btiStarfield
            // 
            this.btiStarfield.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiStarfield.Image = ((System.Drawing.Image)(resources.GetObject("btiStarfield.Image")));
            this.btiStarfield.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiStarfield.Name = "btiStarfield";
            this.superTooltip1.SetSuperTooltip(this.btiStarfield, new DevComponents.DotNetBar.SuperTooltipInfo("Starfield Repeater", "", "Creates a Space Starfield simulation using the selected object.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiStarfield.Text = "Starfield";
            this.btiStarfield.Click += new System.EventHandler(this.btiStarfield_Click);
            // 
            // btiSnowing
            // 
            this.btiSnowing.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiSnowing.Image = ((System.Drawing.Image)(resources.GetObject("btiSnowing.Image")));
            this.btiSnowing.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiSnowing.Name = "btiSnowing";
            this.superTooltip1.SetSuperTooltip(this.btiSnowing, new DevComponents.DotNetBar.SuperTooltipInfo("Snowing Repeater", "", "Uses the selected object to create a Raining/Snowing type effect.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiSnowing.Text = "Snowing";
            this.btiSnowing.Click += new System.EventHandler(this.btiSnowing_Click);
            // 
            // rbAddAnimations
            // 
            this.rbAddAnimations.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbAddAnimations.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbAddAnimations.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbAddAnimations.ContainerControlProcessDialogKey = true;
            this.rbAddAnimations.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbAddAnimations.DragDropSupport = true;
            this.rbAddAnimations.Enabled = false;
            this.rbAddAnimations.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer1,
            this.itemContainer2,
            this.itemContainer13,
            this.itemContainer6});
            this.rbAddAnimations.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbAddAnimations.Location = new System.Drawing.Point(270, 0);
            this.rbAddAnimations.Name = "rbAddAnimations";
            this.rbAddAnimations.Size = new System.Drawing.Size(345, 98);
            this.rbAddAnimations.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.rbAddAnimations.TabIndex = 3;
            this.rbAddAnimations.Text = "Add Animation";
            // 
            // 
            // 
            this.rbAddAnimations.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbAddAnimations.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer1
            // 
            // 
            // 
            // 
            this.itemContainer1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiRotate,
            this.btiMovement});
            // 
            // 
            // 
            this.itemContainer1.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiRotate
            // 
            this.btiRotate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiRotate.Image = ((System.Drawing.Image)(resources.GetObject("btiRotate.Image")));
            this.btiRotate.Name = "btiRotate";
            this.superTooltip1.SetSuperTooltip(this.btiRotate, new DevComponents.DotNetBar.SuperTooltipInfo("Rotate Animation", "", "Adds a Rotation animation to the selected object", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiRotate.Text = "Rotate";
            this.btiRotate.Click += new System.EventHandler(this.btiRotation_Click);
            // 
            // btiMovement
            // 
            this.btiMovement.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiMovement.Image = ((System.Drawing.Image)(resources.GetObject("btiMovement.Image")));
            this.btiMovement.Name = "btiMovement";
            this.superTooltip1.SetSuperTooltip(this.btiMovement, new DevComponents.DotNetBar.SuperTooltipInfo("Move Animation", "", "Adds a movement Animation to the selected object", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiMovement.Text = "Move";
            this.btiMovement.Click += new System.EventHandler(this.btiMove_Click);
            // 
            // itemContainer2
            // 
            // 
            // 
            // 
            this.itemContainer2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer2.Name = "itemContainer2";
            this.itemContainer2.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiStretch,
            this.bniColourChange});
            // 
            // 
            // 
            this.itemContainer2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiStretch
            // 
            this.btiStretch.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiStretch.Image = ((System.Drawing.Image)(resources.GetObject("btiStretch.Image")));
            this.btiStretch.Name = "btiStretch";
            this.superTooltip1.SetSuperTooltip(this.btiStretch, new DevComponents.DotNetBar.SuperTooltipInfo("Stretch Animation", "", "Stretches an object in the Horizontal or Vertical Direction", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiStretch.Text = "Stretch";
            this.btiStretch.Click += new System.EventHandler(this.btiStretch_Click);
            // 
            // bniColourChange
            // 
            this.bniColourChange.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bniColourChange.Image = ((System.Drawing.Image)(resources.GetObject("bniColourChange.Image")));
            this.bniColourChange.Name = "bniColourChange";
            this.superTooltip1.SetSuperTooltip(this.bniColourChange, new DevComponents.DotNetBar.SuperTooltipInfo("Color Change Animation", "", "Changes the colour of an object.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.bniColourChange.Text = "Color Change";
            this.bniColourChange.Click += new System.EventHandler(this.bniColourChange_Click);
            // 
            // itemContainer13
            // 
            // 
            // 
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiChangeOpacity,
            this.bniPulse});
            // 
            // 
            // 
            this.itemContainer13.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiChangeOpacity
            // 
            this.btiChangeOpacity.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiChangeOpacity.Image = ((System.Drawing.Image)(resources.GetObject("btiChangeOpacity.Image")));
            this.btiChangeOpacity.Name = "btiChangeOpacity";
            this.superTooltip1.SetSuperTooltip(this.btiChangeOpacity, new DevComponents.DotNetBar.SuperTooltipInfo("Change Opacity / Fade", "", "This animation changes the transparancy of an object to effectively fade in or " +
                        "fade out an object.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiChangeOpacity.Text = "Fade";
            this.btiChangeOpacity.Click += new System.EventHandler(this.btiChangeOpacity_Click);
            // 
            // bniPulse
            // 
            this.bniPulse.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.bniPulse.Image = ((System.Drawing.Image)(resources.GetObject("bniPulse.Image")));
            this.bniPulse.Name = "bniPulse";
            this.superTooltip1.SetSuperTooltip(this.bniPulse, new DevComponents.DotNetBar.SuperTooltipInfo("Pulse Animation", "", "This animation briefly changes the size or colour of an object to simulate a bea" +
                        "t or pulse.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.bniPulse.Text = "Pulse";
            this.bniPulse.Click += new System.EventHandler(this.bniPulse_Click);
            // 
            // itemContainer6
            // 
            // 
            // 
            // 
            this.itemContainer6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer6.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer6.Name = "itemContainer6";
            this.itemContainer6.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiResize,
            this.btiVisibility});
            // 
            // 
            // 
            this.itemContainer6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiResize
            // 
            this.btiResize.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiResize.Image = ((System.Drawing.Image)(resources.GetObject("btiResize.Image")));
            this.btiResize.Name = "btiResize";
            this.superTooltip1.SetSuperTooltip(this.btiResize, new DevComponents.DotNetBar.SuperTooltipInfo("Resize Animation", "", "This animation changes the size of an object during the clip.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiResize.Text = "Resize";
            this.btiResize.Click += new System.EventHandler(this.btiResize_Click);
            // 
            // btiVisibility
            // 
            this.btiVisibility.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiVisibility.Image = ((System.Drawing.Image)(resources.GetObject("btiVisibility.Image")));
            this.btiVisibility.Name = "btiVisibility";
            this.superTooltip1.SetSuperTooltip(this.btiVisibility, new DevComponents.DotNetBar.SuperTooltipInfo("Visibility Animation", "", "Use this event to change the Visibility of an object during the clip.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiVisibility.Text = "Visibility";
            this.btiVisibility.Click += new System.EventHandler(this.btiVisibility_Click);
            // 
            // rbAddObjects
            // 
            this.rbAddObjects.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.rbAddObjects.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbAddObjects.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rbAddObjects.ContainerControlProcessDialogKey = true;
            this.rbAddObjects.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbAddObjects.DragDropSupport = true;
            this.rbAddObjects.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer4,
            this.itemContainer5,
            this.itemContainer10,
            this.itemContainer22});
            this.rbAddObjects.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.rbAddObjects.Location = new System.Drawing.Point(3, 0);
            this.rbAddObjects.Name = "rbAddObjects";
            this.rbAddObjects.Size = new System.Drawing.Size(267, 98);
            this.rbAddObjects.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.rbAddObjects.TabIndex = 2;
            this.rbAddObjects.Text = "Add Object";
            // 
            // 
            // 
            this.rbAddObjects.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.rbAddObjects.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer4
            // 
            // 
            // 
            // 
            this.itemContainer4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer4.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer4.Name = "itemContainer4";
            this.itemContainer4.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiAddRectangle,
            this.btiAddCircle,
            this.btiAddTriangle});
            // 
            // 
            // 
            this.itemContainer4.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiAddRectangle
            // 
            this.btiAddRectangle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddRectangle.Image = ((System.Drawing.Image)(resources.GetObject("btiAddRectangle.Image")));
            this.btiAddRectangle.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddRectangle.Name = "btiAddRectangle";
            this.superTooltip1.SetSuperTooltip(this.btiAddRectangle, new DevComponents.DotNetBar.SuperTooltipInfo("Add Rectangle", "", "Adds a Rectangle to the Clip.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiAddRectangle.Text = "Rectangle";
            this.btiAddRectangle.Click += new System.EventHandler(this.btiAddRectangle_Click);
            // 
            // btiAddCircle
            // 
            this.btiAddCircle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddCircle.Image = ((System.Drawing.Image)(resources.GetObject("btiAddCircle.Image")));
            this.btiAddCircle.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddCircle.Name = "btiAddCircle";
            this.superTooltip1.SetSuperTooltip(this.btiAddCircle, new DevComponents.DotNetBar.SuperTooltipInfo("Add Circle", "", "Adds a Circle to the Clip.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiAddCircle.Text = "Circle";
            this.btiAddCircle.Click += new System.EventHandler(this.btiAddCircle_Click);
            // 
            // btiAddTriangle
            // 
            this.btiAddTriangle.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddTriangle.Image = ((System.Drawing.Image)(resources.GetObject("btiAddTriangle.Image")));
            this.btiAddTriangle.Name = "btiAddTriangle";
            this.superTooltip1.SetSuperTooltip(this.btiAddTriangle, new DevComponents.DotNetBar.SuperTooltipInfo("Add Triangle", "", "Adds a Triangle to the clip.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiAddTriangle.Text = "Triangle";
            this.btiAddTriangle.Click += new System.EventHandler(this.btiAddTriangle_Click);
            // 
            // itemContainer5
            // 
            // 
            // 
            // 
            this.itemContainer5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer5.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer5.Name = "itemContainer5";
            this.itemContainer5.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiAddPolygon,
            this.btiAddText,
            this.btiAddImage});
            // 
            // 
            // 
            this.itemContainer5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiAddPolygon
            // 
            this.btiAddPolygon.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddPolygon.Image = ((System.Drawing.Image)(resources.GetObject("btiAddPolygon.Image")));
            this.btiAddPolygon.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddPolygon.Name = "btiAddPolygon";
            this.superTooltip1.SetSuperTooltip(this.btiAddPolygon, new DevComponents.DotNetBar.SuperTooltipInfo("Add Polygon", "", "Adds a polygon to the clip.", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiAddPolygon.Text = "Polygon";
            this.btiAddPolygon.Click += new System.EventHandler(this.btiAddPolygon_Click);
            // 
            // btiAddText
            // 
            this.btiAddText.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddText.Image = ((System.Drawing.Image)(resources.GetObject("btiAddText.Image")));
            this.btiAddText.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddText.Name = "btiAddText";
            this.superTooltip1.SetSuperTooltip(this.btiAddText, new DevComponents.DotNetBar.SuperTooltipInfo("Add Text", "", "Adds a string of text to the clip", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiAddText.Text = "Text";
            this.btiAddText.Click += new System.EventHandler(this.btiAddText_Click);
            // 
            // btiAddImage
            // 
            this.btiAddImage.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddImage.Image = ((System.Drawing.Image)(resources.GetObject("btiAddImage.Image")));
            this.btiAddImage.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddImage.Name = "btiAddImage";
            this.superTooltip1.SetSuperTooltip(this.btiAddImage, new DevComponents.DotNetBar.SuperTooltipInfo("Add Image", "", "Adds an image file to the clip.\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiAddImage.Text = "Image";
            this.btiAddImage.Click += new System.EventHandler(this.btiAddImage_Click);
            // 
            // itemContainer10
            // 
            // 
            // 
            // 
            this.itemContainer10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer10.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer10.Name = "itemContainer10";
            this.itemContainer10.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiAddStar,
            this.btiAddLine,
            this.btiAddShape});
            // 
            // 
            // 
            this.itemContainer10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiAddStar
            // 
            this.btiAddStar.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddStar.Image = ((System.Drawing.Image)(resources.GetObject("btiAddStar.Image")));
            this.btiAddStar.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddStar.Name = "btiAddStar";
            this.btiAddStar.Text = "Star";
            this.btiAddStar.Click += new System.EventHandler(this.btiAddStar_Click);
            // 
            // btiAddLine
            // 
            this.btiAddLine.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddLine.Image = global::Lorvodex.Clip.Editor.Properties.Resources.line;
            this.btiAddLine.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddLine.Name = "btiAddLine";
            this.btiAddLine.Text = "Line";
            this.btiAddLine.Click += new System.EventHandler(this.btiLine_Click);
            // 
            // btiAddShape
            // 
            this.btiAddShape.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddShape.Image = global::Lorvodex.Clip.Editor.Properties.Resources.customshape;
            this.btiAddShape.ImageFixedSize = new System.Drawing.Size(20, 20);
            this.btiAddShape.Name = "btiAddShape";
            this.btiAddShape.Text = "Shape";
            this.btiAddShape.Click += new System.EventHandler(this.btiBlob_Click);
            // 
            // itemContainer22
            // 
            // 
            // 
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiAddGroup});
            // 
            // 
            // 
            this.itemContainer22.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiAddGroup
            // 
            this.btiAddGroup.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiAddGroup.Image = global::Lorvodex.Clip.Editor.Properties.Resources.group;
            this.btiAddGroup.ImageFixedSize = new System.Drawing.Size(34, 34);
            this.btiAddGroup.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btiAddGroup.Name = "btiAddGroup";
            this.btiAddGroup.Text = "Add Group";
            this.btiAddGroup.Click += new System.EventHandler(this.btiAddGroup_Click);
            // 
            // ribbonPanel2
            // 
            this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonPanel2.Controls.Add(this.ribbonBar10);
            this.ribbonPanel2.Controls.Add(this.ribbonBar6);
            this.ribbonPanel2.Controls.Add(this.ribbonBar2);
            this.ribbonPanel2.Controls.Add(this.ribbonBar5);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Location = new System.Drawing.Point(0, 53);
            this.ribbonPanel2.Name = "ribbonPanel2";
            this.ribbonPanel2.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel2.Size = new System.Drawing.Size(1469, 97);
            // 
            // 
            // 
            this.ribbonPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel2.TabIndex = 2;
            this.ribbonPanel2.Visible = false;
            // 
            // ribbonBar10
            // 
            this.ribbonBar10.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar10.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar10.ContainerControlProcessDialogKey = true;
            this.ribbonBar10.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar10.DragDropSupport = true;
            this.ribbonBar10.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer29});
            this.ribbonBar10.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar10.Location = new System.Drawing.Point(308, 0);
            this.ribbonBar10.Name = "ribbonBar10";
            this.ribbonBar10.Size = new System.Drawing.Size(72, 94);
            this.ribbonBar10.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar10.TabIndex = 10;
            this.ribbonBar10.Text = "Live Output";
            // 
            // 
            // 
            this.ribbonBar10.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar10.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer29
            // 
            // 
            // 
            // 
            this.itemContainer29.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer29.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer29.Name = "itemContainer29";
            this.itemContainer29.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.swLiveOutput});
            // 
            // 
            // 
            this.itemContainer29.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // swLiveOutput
            // 
            this.swLiveOutput.Name = "swLiveOutput";
            this.swLiveOutput.ValueChanged += new System.EventHandler(this.swLiveOutput_ValueChanged);
            // 
            // ribbonBar6
            // 
            this.ribbonBar6.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar6.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar6.ContainerControlProcessDialogKey = true;
            this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar6.DragDropSupport = true;
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer20});
            this.ribbonBar6.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar6.Location = new System.Drawing.Point(235, 0);
            this.ribbonBar6.Name = "ribbonBar6";
            this.ribbonBar6.Size = new System.Drawing.Size(73, 94);
            this.ribbonBar6.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar6.TabIndex = 9;
            this.ribbonBar6.Text = "Preview";
            // 
            // 
            // 
            this.ribbonBar6.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar6.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer20
            // 
            // 
            // 
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiPixelViewer,
            this.sbtiPixelViewer});
            // 
            // 
            // 
            this.itemContainer20.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // btiPixelViewer
            // 
            this.btiPixelViewer.Image = global::Lorvodex.Clip.Editor.Properties.Resources.border_right;
            this.btiPixelViewer.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btiPixelViewer.Name = "btiPixelViewer";
            this.superTooltip1.SetSuperTooltip(this.btiPixelViewer, new DevComponents.DotNetBar.SuperTooltipInfo("Preview Pane Orientation", "", "Toggle the preview pane docking between right hand side  and the bottom of the s" +
                        "creen. ", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiPixelViewer.Text = "Position";
            this.btiPixelViewer.Click += new System.EventHandler(this.btiPixelViewer_Click);
            // 
            // sbtiPixelViewer
            // 
            this.sbtiPixelViewer.Name = "sbtiPixelViewer";
            this.sbtiPixelViewer.Stretch = true;
            this.superTooltip1.SetSuperTooltip(this.sbtiPixelViewer, new DevComponents.DotNetBar.SuperTooltipInfo("Pixel Viewer Preview", "", "Turns the Pixel Viewer preview pane on or off. ", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.sbtiPixelViewer.TextVisible = false;
            this.sbtiPixelViewer.Value = true;
            this.sbtiPixelViewer.ValueChanged += new System.EventHandler(this.sbtiPixelViewer_ValueChanged);
            // 
            // ribbonBar2
            // 
            this.ribbonBar2.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar2.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar2.ContainerControlProcessDialogKey = true;
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.DragDropSupport = true;
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer11});
            this.ribbonBar2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar2.Location = new System.Drawing.Point(103, 0);
            this.ribbonBar2.Name = "ribbonBar2";
            this.ribbonBar2.Size = new System.Drawing.Size(132, 94);
            this.ribbonBar2.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar2.TabIndex = 7;
            this.ribbonBar2.Text = "Settings";
            // 
            // 
            // 
            this.ribbonBar2.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar2.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer11
            // 
            // 
            // 
            // 
            this.itemContainer11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer11.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer11.Name = "itemContainer11";
            this.itemContainer11.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.cbiVisibleFirstFrame});
            // 
            // 
            // 
            this.itemContainer11.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // cbiVisibleFirstFrame
            // 
            this.cbiVisibleFirstFrame.Checked = true;
            this.cbiVisibleFirstFrame.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbiVisibleFirstFrame.Name = "cbiVisibleFirstFrame";
            this.superTooltip1.SetSuperTooltip(this.cbiVisibleFirstFrame, new DevComponents.DotNetBar.SuperTooltipInfo("Always Visible at 0.0", "", "When checked all objects will be visible in the editor on the first frame (even " +
                        "if visibility of the object is set to false)", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.cbiVisibleFirstFrame.Text = "Always Visible at 0.0";
            this.cbiVisibleFirstFrame.Click += new System.EventHandler(this.cbiVisibleFirstFrame_Click);
            // 
            // ribbonBar5
            // 
            this.ribbonBar5.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar5.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar5.ContainerControlProcessDialogKey = true;
            this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar5.DragDropSupport = true;
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer17});
            this.ribbonBar5.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar5.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar5.Name = "ribbonBar5";
            this.ribbonBar5.Size = new System.Drawing.Size(100, 94);
            this.ribbonBar5.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar5.TabIndex = 0;
            this.ribbonBar5.Text = "Import";
            // 
            // 
            // 
            this.ribbonBar5.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar5.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer17
            // 
            // 
            // 
            // 
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem1,
            this.buttonItem3});
            // 
            // 
            // 
            this.itemContainer17.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem1
            // 
            this.buttonItem1.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem1.Image = global::Lorvodex.Clip.Editor.Properties.Resources.import;
            this.buttonItem1.Name = "buttonItem1";
            this.superTooltip1.SetSuperTooltip(this.buttonItem1, new DevComponents.DotNetBar.SuperTooltipInfo("Import Clip", "", "Imports a previously exported Clip Animation", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.buttonItem1.Text = "Import";
            this.buttonItem1.Click += new System.EventHandler(this.btiImport_Click);
            // 
            // buttonItem3
            // 
            this.buttonItem3.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem3.Image = global::Lorvodex.Clip.Editor.Properties.Resources.export;
            this.buttonItem3.Name = "buttonItem3";
            this.superTooltip1.SetSuperTooltip(this.buttonItem3, new DevComponents.DotNetBar.SuperTooltipInfo("Export a Clip", "", "Exported Clip Animation", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.buttonItem3.Text = "Export";
            this.buttonItem3.Click += new System.EventHandler(this.btiExport_Click);
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonPanel3.Controls.Add(this.ribbonBar9);
            this.ribbonPanel3.Controls.Add(this.ribbonBar8);
            this.ribbonPanel3.Controls.Add(this.ribbonBar7);
            this.ribbonPanel3.Controls.Add(this.ribbonBar3);
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel3.Location = new System.Drawing.Point(0, 0);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.ribbonPanel3.Size = new System.Drawing.Size(1469, 150);
            // 
            // 
            // 
            this.ribbonPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonPanel3.TabIndex = 3;
            this.ribbonPanel3.Visible = false;
            // 
            // ribbonBar9
            // 
            this.ribbonBar9.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar9.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar9.ContainerControlProcessDialogKey = true;
            this.ribbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar9.DragDropSupport = true;
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem8});
            this.ribbonBar9.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar9.Location = new System.Drawing.Point(643, 0);
            this.ribbonBar9.Name = "ribbonBar9";
            this.ribbonBar9.Size = new System.Drawing.Size(100, 147);
            this.ribbonBar9.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar9.TabIndex = 3;
            // 
            // 
            // 
            this.ribbonBar9.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar9.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem8
            // 
            this.labelItem8.FontBold = true;
            this.labelItem8.Name = "labelItem8";
            this.labelItem8.Text = "Note :\r\nTransitions only\r\nshow in Preview \r\nwindow \r\n\r\n(Not main editor)";
            this.labelItem8.WordWrap = true;
            // 
            // ribbonBar8
            // 
            this.ribbonBar8.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar8.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar8.ContainerControlProcessDialogKey = true;
            this.ribbonBar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar8.DragDropSupport = true;
            this.ribbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer25});
            this.ribbonBar8.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar8.Location = new System.Drawing.Point(427, 0);
            this.ribbonBar8.Name = "ribbonBar8";
            this.ribbonBar8.Size = new System.Drawing.Size(216, 147);
            this.ribbonBar8.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar8.TabIndex = 2;
            this.ribbonBar8.Text = "Stepping";
            // 
            // 
            // 
            this.ribbonBar8.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar8.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer25
            // 
            // 
            // 
            // 
            this.itemContainer25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer25.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer25.Name = "itemContainer25";
            this.itemContainer25.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer19,
            this.itemContainer28,
            this.labelItem10,
            this.cbStepOnBeat});
            // 
            // 
            // 
            this.itemContainer25.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer19
            // 
            // 
            // 
            // 
            this.itemContainer19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer19.Name = "itemContainer19";
            this.itemContainer19.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7,
            this.tbStepsIn});
            // 
            // 
            // 
            this.itemContainer19.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem7
            // 
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.Text = "Steps In  ";
            // 
            // tbStepsIn
            // 
            this.tbStepsIn.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tbStepsIn.MaxLength = 6;
            this.tbStepsIn.Name = "tbStepsIn";
            this.tbStepsIn.Text = "0";
            this.tbStepsIn.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbStepsIn.TextChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // itemContainer28
            // 
            // 
            // 
            // 
            this.itemContainer28.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer28.Name = "itemContainer28";
            this.itemContainer28.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9,
            this.tbStepsOut});
            // 
            // 
            // 
            this.itemContainer28.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem9
            // 
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.Text = "Steps Out";
            // 
            // tbStepsOut
            // 
            this.tbStepsOut.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Center;
            this.tbStepsOut.MaxLength = 6;
            this.tbStepsOut.Name = "tbStepsOut";
            this.tbStepsOut.Text = "0";
            this.tbStepsOut.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbStepsOut.TextChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // labelItem10
            // 
            this.labelItem10.Name = "labelItem10";
            this.labelItem10.Text = "Step On Beat";
            this.labelItem10.Width = 200;
            // 
            // cbStepOnBeat
            // 
            this.cbStepOnBeat.DropDownHeight = 106;
            this.cbStepOnBeat.Name = "cbStepOnBeat";
            this.cbStepOnBeat.Text = "comboBoxItem1";
            this.cbStepOnBeat.SelectedIndexChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // ribbonBar7
            // 
            this.ribbonBar7.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar7.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar7.ContainerControlProcessDialogKey = true;
            this.ribbonBar7.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar7.DragDropSupport = true;
            this.ribbonBar7.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer23});
            this.ribbonBar7.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar7.Location = new System.Drawing.Point(216, 0);
            this.ribbonBar7.Name = "ribbonBar7";
            this.ribbonBar7.Size = new System.Drawing.Size(211, 147);
            this.ribbonBar7.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar7.TabIndex = 1;
            this.ribbonBar7.Text = "Transition Out";
            // 
            // 
            // 
            this.ribbonBar7.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar7.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer23
            // 
            // 
            // 
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem3,
            this.cbTransitionOut,
            this.labelItem4,
            this.itemContainer24});
            // 
            // 
            // 
            this.itemContainer23.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem3
            // 
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Text = "Transition";
            this.labelItem3.Width = 200;
            // 
            // cbTransitionOut
            // 
            this.cbTransitionOut.DropDownHeight = 106;
            this.cbTransitionOut.Name = "cbTransitionOut";
            this.cbTransitionOut.SelectedIndexChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // labelItem4
            // 
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Text = "Duration";
            // 
            // itemContainer24
            // 
            // 
            // 
            // 
            this.itemContainer24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer24.Name = "itemContainer24";
            this.itemContainer24.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbDurationOut,
            this.labelItem5});
            // 
            // 
            // 
            this.itemContainer24.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tbDurationOut
            // 
            this.tbDurationOut.MaxLength = 6;
            this.tbDurationOut.Name = "tbDurationOut";
            this.tbDurationOut.Text = "0.0";
            this.tbDurationOut.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbDurationOut.TextChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Text = "Seconds";
            // 
            // ribbonBar3
            // 
            this.ribbonBar3.AutoOverflowEnabled = true;
            // 
            // 
            // 
            this.ribbonBar3.BackgroundMouseOverStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.ribbonBar3.ContainerControlProcessDialogKey = true;
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.DragDropSupport = true;
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer26});
            this.ribbonBar3.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.ribbonBar3.Location = new System.Drawing.Point(3, 0);
            this.ribbonBar3.Name = "ribbonBar3";
            this.ribbonBar3.Size = new System.Drawing.Size(213, 147);
            this.ribbonBar3.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.ribbonBar3.TabIndex = 0;
            this.ribbonBar3.Text = "Transition In";
            // 
            // 
            // 
            this.ribbonBar3.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.ribbonBar3.TitleStyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer26
            // 
            // 
            // 
            // 
            this.itemContainer26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer26.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer26.Name = "itemContainer26";
            this.itemContainer26.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.cbTransitionIn,
            this.labelItem2,
            this.itemContainer27});
            // 
            // 
            // 
            this.itemContainer26.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // labelItem1
            // 
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.Text = "Transition";
            this.labelItem1.Width = 200;
            // 
            // cbTransitionIn
            // 
            this.cbTransitionIn.DropDownHeight = 106;
            this.cbTransitionIn.Name = "cbTransitionIn";
            this.cbTransitionIn.SelectedIndexChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // labelItem2
            // 
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.Text = "Duration";
            // 
            // itemContainer27
            // 
            // 
            // 
            // 
            this.itemContainer27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer27.Name = "itemContainer27";
            this.itemContainer27.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.tbDurationIn,
            this.labelItem6});
            // 
            // 
            // 
            this.itemContainer27.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // tbDurationIn
            // 
            this.tbDurationIn.MaxLength = 6;
            this.tbDurationIn.Name = "tbDurationIn";
            this.tbDurationIn.Text = "0.0";
            this.tbDurationIn.WatermarkColor = System.Drawing.SystemColors.GrayText;
            this.tbDurationIn.TextChanged += new System.EventHandler(this.cbTransitionIn_SelectedIndexChanged);
            // 
            // labelItem6
            // 
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.Text = "Seconds";
            // 
            // ribbonTabItem1
            // 
            this.ribbonTabItem1.Checked = true;
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "Editor";
            // 
            // ribbonTabItem2
            // 
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "Settings";
            // 
            // ribbonTabItem3
            // 
            this.ribbonTabItem3.Name = "ribbonTabItem3";
            this.ribbonTabItem3.Panel = this.ribbonPanel3;
            this.ribbonTabItem3.Text = "Transitions";
            // 
            // applicationButton
            // 
            this.applicationButton.Image = global::Lorvodex.Clip.Editor.Properties.Resources.video_48;
            this.applicationButton.ImagePaddingHorizontal = 2;
            this.applicationButton.ImagePaddingVertical = 2;
            this.applicationButton.Name = "applicationButton";
            // 
            // ciPixelViewerRight
            // 
            this.ciPixelViewerRight.Text = "Right";
            // 
            // ciPixelViewerBottom
            // 
            this.ciPixelViewerBottom.Text = "Bottom";
            // 
            // ciPixelViewerTabbed
            // 
            this.ciPixelViewerTabbed.Text = "Tabbed";
            // 
            // ciPixelViewerDetatched
            // 
            this.ciPixelViewerDetatched.Text = "Detatched";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.lbTime);
            this.panelEx1.Controls.Add(this.pbLast);
            this.panelEx1.Controls.Add(this.pbBack);
            this.panelEx1.Controls.Add(this.slider1);
            this.panelEx1.Controls.Add(this.pbStop);
            this.panelEx1.Controls.Add(this.pbFwd);
            this.panelEx1.Controls.Add(this.pbFirst);
            this.panelEx1.Controls.Add(this.pbPlay);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Location = new System.Drawing.Point(993, 572);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(312, 97);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 5;
            this.panelEx1.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "label1";
            // 
            // lbTime
            // 
            this.lbTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTime.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lbTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTime.Location = new System.Drawing.Point(57, 71);
            this.lbTime.Name = "lbTime";
            this.lbTime.Size = new System.Drawing.Size(226, 23);
            this.lbTime.TabIndex = 9;
            this.lbTime.Text = "0.0 Seconds";
            this.lbTime.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // pbLast
            // 
            this.pbLast.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLast.BackColor = System.Drawing.Color.Transparent;
            this.pbLast.BackgroundImage = global::Lorvodex.Clip.Editor.Properties.Resources.last;
            this.pbLast.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbLast.Location = new System.Drawing.Point(240, 17);
            this.pbLast.Name = "pbLast";
            this.pbLast.Size = new System.Drawing.Size(25, 25);
            this.pbLast.TabIndex = 12;
            this.pbLast.TabStop = false;
            this.pbLast.Click += new System.EventHandler(this.bnLast_Click);
            // 
            // pbBack
            // 
            this.pbBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbBack.BackColor = System.Drawing.Color.Transparent;
            this.pbBack.BackgroundImage = global::Lorvodex.Clip.Editor.Properties.Resources.rewind;
            this.pbBack.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbBack.Location = new System.Drawing.Point(67, 17);
            this.pbBack.Name = "pbBack";
            this.pbBack.Size = new System.Drawing.Size(25, 25);
            this.pbBack.TabIndex = 15;
            this.pbBack.TabStop = false;
            this.pbBack.Click += new System.EventHandler(this.pbBack_Click);
            // 
            // slider1
            // 
            this.slider1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.slider1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.slider1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.slider1.FocusCuesEnabled = false;
            this.slider1.LabelVisible = false;
            this.slider1.Location = new System.Drawing.Point(22, 48);
            this.slider1.Maximum = 1000;
            this.slider1.Name = "slider1";
            this.slider1.Size = new System.Drawing.Size(281, 32);
            this.slider1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.slider1.TabIndex = 4;
            this.slider1.Value = 0;
            this.slider1.ValueChanged += new System.EventHandler(this.slider1_ValueChanged);
            // 
            // pbStop
            // 
            this.pbStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbStop.BackColor = System.Drawing.Color.Transparent;
            this.pbStop.BackgroundImage = global::Lorvodex.Clip.Editor.Properties.Resources.stop;
            this.pbStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbStop.Location = new System.Drawing.Point(111, 7);
            this.pbStop.Name = "pbStop";
            this.pbStop.Size = new System.Drawing.Size(36, 35);
            this.pbStop.TabIndex = 10;
            this.pbStop.TabStop = false;
            this.pbStop.Click += new System.EventHandler(this.bnStop_Click);
            // 
            // pbFwd
            // 
            this.pbFwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFwd.BackColor = System.Drawing.Color.Transparent;
            this.pbFwd.BackgroundImage = global::Lorvodex.Clip.Editor.Properties.Resources.fast_forward;
            this.pbFwd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbFwd.Location = new System.Drawing.Point(209, 17);
            this.pbFwd.Name = "pbFwd";
            this.pbFwd.Size = new System.Drawing.Size(25, 25);
            this.pbFwd.TabIndex = 11;
            this.pbFwd.TabStop = false;
            this.pbFwd.Click += new System.EventHandler(this.bnFwd_Click);
            // 
            // pbFirst
            // 
            this.pbFirst.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFirst.BackColor = System.Drawing.Color.Transparent;
            this.pbFirst.BackgroundImage = global::Lorvodex.Clip.Editor.Properties.Resources.first;
            this.pbFirst.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbFirst.Location = new System.Drawing.Point(36, 17);
            this.pbFirst.Name = "pbFirst";
            this.pbFirst.Size = new System.Drawing.Size(25, 25);
            this.pbFirst.TabIndex = 13;
            this.pbFirst.TabStop = false;
            this.pbFirst.Click += new System.EventHandler(this.pbFirst_Click);
            // 
            // pbPlay
            // 
            this.pbPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbPlay.BackColor = System.Drawing.Color.Transparent;
            this.pbPlay.BackgroundImage = global::Lorvodex.Clip.Editor.Properties.Resources.play;
            this.pbPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbPlay.Location = new System.Drawing.Point(153, 7);
            this.pbPlay.Name = "pbPlay";
            this.pbPlay.Size = new System.Drawing.Size(36, 35);
            this.pbPlay.TabIndex = 14;
            this.pbPlay.TabStop = false;
            this.pbPlay.Click += new System.EventHandler(this.pbPlay_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.treeViewer1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.expandablePanel3);
            this.splitContainer1.Size = new System.Drawing.Size(260, 520);
            this.splitContainer1.SplitterDistance = 242;
            this.splitContainer1.TabIndex = 4;
            // 
            // treeViewer1
            // 
            this.treeViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewer1.Location = new System.Drawing.Point(0, 0);
            this.treeViewer1.Name = "treeViewer1";
            this.treeViewer1.Size = new System.Drawing.Size(260, 242);
            this.treeViewer1.TabIndex = 0;
            // 
            // expandablePanel3
            // 
            this.expandablePanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.expandablePanel3.Controls.Add(this.advPropertyGrid1);
            this.expandablePanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.expandablePanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.expandablePanel3.HideControlsWhenCollapsed = true;
            this.expandablePanel3.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel3.Name = "expandablePanel3";
            this.expandablePanel3.Size = new System.Drawing.Size(260, 274);
            this.expandablePanel3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.expandablePanel3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.expandablePanel3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandablePanel3.Style.GradientAngle = 90;
            this.expandablePanel3.TabIndex = 0;
            this.expandablePanel3.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.expandablePanel3.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandablePanel3.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.expandablePanel3.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.RaisedInner;
            this.expandablePanel3.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandablePanel3.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.expandablePanel3.TitleStyle.GradientAngle = 90;
            this.expandablePanel3.TitleText = "Properties";
            // 
            // advPropertyGrid1
            // 
            this.advPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.advPropertyGrid1.GridLinesColor = System.Drawing.Color.WhiteSmoke;
            this.advPropertyGrid1.Location = new System.Drawing.Point(0, 26);
            this.advPropertyGrid1.Name = "advPropertyGrid1";
            this.advPropertyGrid1.Size = new System.Drawing.Size(260, 248);
            this.advPropertyGrid1.TabIndex = 4;
            this.advPropertyGrid1.Text = "advPropertyGrid1";
            this.advPropertyGrid1.PropertyValueChanged += new System.ComponentModel.PropertyChangedEventHandler(this.advPropertyGrid1_PropertyValueChanged);
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta);
            this.superTooltip1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            // 
            // btiImport
            // 
            this.btiImport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiImport.Image = global::Lorvodex.Clip.Editor.Properties.Resources.import;
            this.btiImport.Name = "btiImport";
            this.superTooltip1.SetSuperTooltip(this.btiImport, new DevComponents.DotNetBar.SuperTooltipInfo("Import Clip", "", "Imports a previously exported Clip Animation", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiImport.Text = "Import";
            // 
            // btiExport
            // 
            this.btiExport.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btiExport.Image = global::Lorvodex.Clip.Editor.Properties.Resources.export;
            this.btiExport.Name = "btiExport";
            this.superTooltip1.SetSuperTooltip(this.btiExport, new DevComponents.DotNetBar.SuperTooltipInfo("Export a Clip", "", "Exported Clip Animation", null, null, DevComponents.DotNetBar.eTooltipColor.SnowMagenta));
            this.btiExport.Text = "Export";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.screenViewer);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.pixelViewer);
            this.splitContainer2.Size = new System.Drawing.Size(1199, 520);
            this.splitContainer2.SplitterDistance = 831;
            this.splitContainer2.TabIndex = 49;
            // 
            // screenViewer
            // 
            this.screenViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screenViewer.Location = new System.Drawing.Point(0, 0);
            this.screenViewer.Name = "screenViewer";
            this.screenViewer.Size = new System.Drawing.Size(831, 520);
            this.screenViewer.TabIndex = 0;
            // 
            // pixelViewer
            // 
            this.pixelViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pixelViewer.Location = new System.Drawing.Point(0, 0);
            this.pixelViewer.Name = "pixelViewer";
            this.pixelViewer.Size = new System.Drawing.Size(364, 520);
            this.pixelViewer.TabIndex = 0;
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx2.Controls.Add(this.splitContainer1);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx2.Location = new System.Drawing.Point(5, 161);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(260, 520);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 68;
            this.panelEx2.Text = "panelEx2";
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.ExpandableControl = this.panelEx2;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(252, 151, 61);
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(255, 184, 94);
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.Color.FromArgb(0, 0, 0);
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(101, 147, 207);
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(227, 239, 255);
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.expandableSplitter1.Location = new System.Drawing.Point(265, 161);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(10, 520);
            this.expandableSplitter1.Style = DevComponents.DotNetBar.eSplitterStyle.Office2007;
            this.expandableSplitter1.TabIndex = 72;
            this.expandableSplitter1.TabStop = false;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2010;
            this.panelEx3.Controls.Add(this.splitContainer2);
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx3.Location = new System.Drawing.Point(275, 161);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(1199, 520);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 73;
            this.panelEx3.Text = "panelEx3";
            // 
            // itemContainer12
            // 
            // 
            // 
            // 
            this.itemContainer12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer12.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer12.Name = "itemContainer12";
            this.itemContainer12.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btiImport,
            this.btiExport});
            // 
            // 
            // 
            this.itemContainer12.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // itemContainer21
            // 
            // 
            // 
            // 
            this.itemContainer21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer21.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer21.Name = "itemContainer21";
            this.itemContainer21.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.buttonItem2});
            // 
            // 
            // 
            this.itemContainer21.TitleStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // buttonItem2
            // 
            this.buttonItem2.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.buttonItem2.Image = global::Lorvodex.Clip.Editor.Properties.Resources.group;
            this.buttonItem2.ImageFixedSize = new System.Drawing.Size(34, 34);
            this.buttonItem2.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Text = "Add Group";
            // 
            // EditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1479, 683);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.expandableSplitter1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.ribbonControl1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "EditorForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Clip Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EditorForm_FormClosing);
            this.ribbonControl1.ResumeLayout(false);
            this.ribbonControl1.PerformLayout();
            this.ribbonPanel1.ResumeLayout(false);
            this.ribbonPanel2.ResumeLayout(false);
            this.ribbonPanel3.ResumeLayout(false);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFwd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPlay)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.expandablePanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.advPropertyGrid1)).EndInit();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.StyleManager styleManager1;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel3;
        private DevComponents.DotNetBar.AdvPropertyGrid advPropertyGrid1;
        private DevComponents.DotNetBar.RibbonBar rbDelete;
        private DevComponents.DotNetBar.ButtonItem btiDelete;
        private DevComponents.DotNetBar.RibbonBar rbAddAnimations;
        private DevComponents.DotNetBar.RibbonBar rbAddObjects;
        private DevComponents.DotNetBar.ItemContainer itemContainer4;
        private DevComponents.DotNetBar.ButtonItem btiAddRectangle;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.ButtonItem btiAddCircle;
        private DevComponents.DotNetBar.ButtonItem btiAddTriangle;
        private DevComponents.DotNetBar.ItemContainer itemContainer5;
        private DevComponents.DotNetBar.ButtonItem btiAddPolygon;
        private DevComponents.DotNetBar.ButtonItem btiAddText;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem btiRotate;
        private DevComponents.DotNetBar.ButtonItem btiMovement;
        private DevComponents.DotNetBar.ButtonItem btiAddImage;
        private DevComponents.DotNetBar.ItemContainer itemContainer2;
        private DevComponents.DotNetBar.ButtonItem btiStretch;
        private DevComponents.DotNetBar.ButtonItem bniColourChange;
        private DevComponents.DotNetBar.ButtonItem btiChangeOpacity;
        private DevComponents.DotNetBar.LabelX lbTime;
        private System.Windows.Forms.PictureBox pbStop;
        private System.Windows.Forms.PictureBox pbBack;
        private System.Windows.Forms.PictureBox pbPlay;
        private System.Windows.Forms.PictureBox pbFirst;
        private System.Windows.Forms.PictureBox pbLast;
        private System.Windows.Forms.PictureBox pbFwd;
        private DevComponents.DotNetBar.Controls.Slider slider1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private System.Windows.Forms.Label label1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ItemContainer itemContainer7;
        private DevComponents.DotNetBar.ItemContainer itemContainer8;
        private DevComponents.DotNetBar.ButtonItem btiFirst;
        private DevComponents.DotNetBar.ButtonItem btiBack;
        private DevComponents.DotNetBar.ButtonItem btiStop;
        private DevComponents.DotNetBar.ButtonItem btiPlay;
        private DevComponents.DotNetBar.ButtonItem btiFwd;
        private DevComponents.DotNetBar.ButtonItem btiLast;
        private DevComponents.DotNetBar.SliderItem sliderItem1;
        private DevComponents.DotNetBar.ItemContainer itemContainer9;
        private DevComponents.DotNetBar.ButtonItem btiSpeed;
        private DevComponents.DotNetBar.LabelItem lbiElapsed;
        private DevComponents.DotNetBar.ItemContainer itemContainer10;
        private DevComponents.DotNetBar.ButtonItem btiAddStar;
        private DevComponents.Editors.ComboItem ciPixelViewerRight;
        private DevComponents.Editors.ComboItem ciPixelViewerBottom;
        private DevComponents.Editors.ComboItem ciPixelViewerTabbed;
        private DevComponents.Editors.ComboItem ciPixelViewerDetatched;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private ScreenViewUserControl screenViewer;
        private PixelViewerUserControl pixelViewer;
        private TreeViewer treeViewer1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private DevComponents.DotNetBar.ItemContainer itemContainer13;
        private DevComponents.DotNetBar.ButtonItem btiVisibility;
        private DevComponents.DotNetBar.ButtonItem bniPulse;
        private DevComponents.DotNetBar.ItemContainer itemContainer6;
        private DevComponents.DotNetBar.ButtonItem btiResize;
        private DevComponents.DotNetBar.ItemContainer itemContainer14;
        private DevComponents.DotNetBar.ButtonItem btiBeatA;
        private DevComponents.DotNetBar.ButtonItem btiBeatB;
        private DevComponents.DotNetBar.ButtonItem btiBeatC;
        private DevComponents.DotNetBar.ButtonItem btiBeatD;
        private DevComponents.DotNetBar.CheckBoxItem cbiRepeat;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ItemContainer itemContainer15;
        private DevComponents.DotNetBar.ButtonItem btiQuit;
        private DevComponents.DotNetBar.ButtonItem btiOK;
        private DevComponents.DotNetBar.RibbonBar rbRepeaters;
        private DevComponents.DotNetBar.ItemContainer itemContainer16;
        private DevComponents.DotNetBar.ButtonItem btiMultiple;
        private DevComponents.DotNetBar.ButtonItem btiStarfield;
        private DevComponents.DotNetBar.ButtonItem btiSnowing;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ItemContainer itemContainer11;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ItemContainer itemContainer17;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer12;
        private DevComponents.DotNetBar.ButtonItem btiImport;
        private DevComponents.DotNetBar.ButtonItem btiExport;
        private DevComponents.DotNetBar.ItemContainer itemContainer18;
        private DevComponents.DotNetBar.ItemContainer itemContainer3;
        private DevComponents.DotNetBar.ButtonItem btiCopy;
        private DevComponents.DotNetBar.ButtonItem btiPaste;
        private DevComponents.DotNetBar.ButtonItem btiCut;
        private DevComponents.DotNetBar.ButtonItem btiAddLine;
        private DevComponents.DotNetBar.ButtonItem btiAddShape;
        private DevComponents.DotNetBar.CheckBoxItem cbiVisibleFirstFrame;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ItemContainer itemContainer20;
        private DevComponents.DotNetBar.ButtonItem btiPixelViewer;
        private DevComponents.DotNetBar.SwitchButtonItem sbtiPixelViewer;
        private DevComponents.DotNetBar.ItemContainer itemContainer22;
        private DevComponents.DotNetBar.ButtonItem btiAddGroup;
        private DevComponents.DotNetBar.ItemContainer itemContainer21;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel3;
        private DevComponents.DotNetBar.RibbonBar ribbonBar7;
        private DevComponents.DotNetBar.ItemContainer itemContainer23;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.ComboBoxItem cbTransitionOut;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.TextBoxItem tbDurationOut;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem3;
        private DevComponents.DotNetBar.ItemContainer itemContainer24;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.ItemContainer itemContainer26;
        private DevComponents.DotNetBar.LabelItem labelItem1;
        private DevComponents.DotNetBar.ComboBoxItem cbTransitionIn;
        private DevComponents.DotNetBar.LabelItem labelItem2;
        private DevComponents.DotNetBar.ItemContainer itemContainer27;
        private DevComponents.DotNetBar.TextBoxItem tbDurationIn;
        private DevComponents.DotNetBar.LabelItem labelItem6;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.LabelItem labelItem8;
        private DevComponents.DotNetBar.ItemContainer itemContainer25;
        private DevComponents.DotNetBar.ItemContainer itemContainer19;
        private DevComponents.DotNetBar.LabelItem labelItem7;
        private DevComponents.DotNetBar.TextBoxItem tbStepsIn;
        private DevComponents.DotNetBar.ItemContainer itemContainer28;
        private DevComponents.DotNetBar.LabelItem labelItem9;
        private DevComponents.DotNetBar.TextBoxItem tbStepsOut;
        private DevComponents.DotNetBar.LabelItem labelItem10;
        private DevComponents.DotNetBar.ComboBoxItem cbStepOnBeat;
        private DevComponents.DotNetBar.RibbonBar ribbonBar10;
        private DevComponents.DotNetBar.ItemContainer itemContainer29;
        private DevComponents.DotNetBar.SwitchButtonItem swLiveOutput;
        private DevComponents.DotNetBar.ApplicationButton applicationButton;
    }
}
