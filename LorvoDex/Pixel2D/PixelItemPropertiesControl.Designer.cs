namespace LorvoDex.Pixel2D
{
    partial class PixelItemPropertiesControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PixelItemPropertiesControl));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel4 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lblConfiguredValue = new DevComponents.DotNetBar.LabelX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.bnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDown = new DevComponents.DotNetBar.ButtonX();
            this.btnUp = new DevComponents.DotNetBar.ButtonX();
            this.labelX6 = new DevComponents.DotNetBar.LabelX();
            this.lsvControllers = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.colNetworkX = new System.Windows.Forms.ColumnHeader();
            this.colControllerX = new System.Windows.Forms.ColumnHeader();
            this.colNumLedsX = new System.Windows.Forms.ColumnHeader();
            this.colReverseWire = new System.Windows.Forms.ColumnHeader();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.bnImport = new DevComponents.DotNetBar.ButtonX();
            this.lblTotalValue = new DevComponents.DotNetBar.LabelX();
            this.lblPixels1 = new DevComponents.DotNetBar.LabelX();
            this.lblPixels2 = new DevComponents.DotNetBar.LabelX();
            this.lblHeight = new DevComponents.DotNetBar.LabelX();
            this.lblWidth = new DevComponents.DotNetBar.LabelX();
            this.nudHeight = new DevComponents.Editors.IntegerInput();
            this.nudWidth = new DevComponents.Editors.IntegerInput();
            this.gpPixelLayout = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.bnString = new DevComponents.DotNetBar.ButtonX();
            this.bnFullTree = new DevComponents.DotNetBar.ButtonX();
            this.bnGrid = new DevComponents.DotNetBar.ButtonX();
            this.bnShape = new DevComponents.DotNetBar.ButtonX();
            this.bnPartTree = new DevComponents.DotNetBar.ButtonX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.txtDisplayName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.panelEx1.SuspendLayout();
            this.groupPanel4.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).BeginInit();
            this.gpPixelLayout.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanel4);
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.gpPixelLayout);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(831, 536);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 13;
            this.panelEx1.Text = "panelEx1";
            // 
            // groupPanel4
            // 
            this.groupPanel4.BackColor = System.Drawing.Color.White;
            this.groupPanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel4.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel4.Controls.Add(this.lblConfiguredValue);
            this.groupPanel4.Controls.Add(this.btnDelete);
            this.groupPanel4.Controls.Add(this.bnAdd);
            this.groupPanel4.Controls.Add(this.btnEdit);
            this.groupPanel4.Controls.Add(this.btnDown);
            this.groupPanel4.Controls.Add(this.btnUp);
            this.groupPanel4.Controls.Add(this.labelX6);
            this.groupPanel4.Controls.Add(this.lsvControllers);
            this.groupPanel4.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel4.Location = new System.Drawing.Point(452, 151);
            this.groupPanel4.Name = "groupPanel4";
            this.groupPanel4.Size = new System.Drawing.Size(313, 376);
            this.groupPanel4.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel4.Style.BackColorGradientAngle = 90;
            this.groupPanel4.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel4.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderBottomWidth = 1;
            this.groupPanel4.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel4.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderLeftWidth = 1;
            this.groupPanel4.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderRightWidth = 1;
            this.groupPanel4.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel4.Style.BorderTopWidth = 1;
            this.groupPanel4.Style.CornerDiameter = 4;
            this.groupPanel4.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel4.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel4.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel4.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel4.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel4.TabIndex = 4;
            this.groupPanel4.Text = "Specify Controllers";
            // 
            // lblConfiguredValue
            // 
            this.lblConfiguredValue.BackColor = System.Drawing.Color.Transparent;
            this.lblConfiguredValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblConfiguredValue.Location = new System.Drawing.Point(3, 335);
            this.lblConfiguredValue.Name = "lblConfiguredValue";
            this.lblConfiguredValue.Size = new System.Drawing.Size(155, 16);
            this.lblConfiguredValue.TabIndex = 17;
            this.lblConfiguredValue.Text = "Pixels Configured : 0";
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelete.Enabled = false;
            this.btnDelete.Image = global::LorvoDex.Pixel2D.Properties.Resources.close_1_32;
            this.btnDelete.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnDelete.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDelete.Location = new System.Drawing.Point(252, 284);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(47, 45);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 17;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnAdd.Image = global::LorvoDex.Pixel2D.Properties.Resources.add_32;
            this.bnAdd.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.bnAdd.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.bnAdd.Location = new System.Drawing.Point(199, 284);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new System.Drawing.Size(47, 45);
            this.bnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnAdd.TabIndex = 16;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new System.EventHandler(this.bnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnEdit.Enabled = false;
            this.btnEdit.Image = global::LorvoDex.Pixel2D.Properties.Resources.gear_24;
            this.btnEdit.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnEdit.Location = new System.Drawing.Point(146, 284);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(47, 45);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 15;
            this.btnEdit.Text = "Edit";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDown
            // 
            this.btnDown.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDown.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDown.Enabled = false;
            this.btnDown.Image = global::LorvoDex.Pixel2D.Properties.Resources.Down;
            this.btnDown.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnDown.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnDown.Location = new System.Drawing.Point(56, 284);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(47, 45);
            this.btnDown.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDown.TabIndex = 14;
            this.btnDown.Text = "Down";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnUp.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnUp.Enabled = false;
            this.btnUp.Image = global::LorvoDex.Pixel2D.Properties.Resources.Up;
            this.btnUp.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.btnUp.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnUp.Location = new System.Drawing.Point(3, 284);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(47, 45);
            this.btnUp.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnUp.TabIndex = 13;
            this.btnUp.Text = "Up";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // labelX6
            // 
            this.labelX6.BackColor = System.Drawing.Color.Transparent;
            this.labelX6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX6.Location = new System.Drawing.Point(3, 7);
            this.labelX6.Name = "labelX6";
            this.labelX6.Size = new System.Drawing.Size(297, 54);
            this.labelX6.TabIndex = 12;
            this.labelX6.Text = "Please select the controllers to which the pixels will be connected. The order in the list determines the order by which the LEDs";
            this.labelX6.WordWrap = true;
            // 
            // lsvControllers
            // 
            this.lsvControllers.BackColor = System.Drawing.Color.White;
            this.lsvControllers.Border.Class = "ListViewBorder";
            this.lsvControllers.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lsvControllers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNetworkX,
            this.colControllerX,
            this.colNumLedsX,
            this.colReverseWire});
            this.lsvControllers.DisabledBackColor = System.Drawing.Color.Empty;
            this.lsvControllers.ForeColor = System.Drawing.Color.Black;
            this.lsvControllers.FullRowSelect = true;
            this.lsvControllers.GridLines = true;
            this.lsvControllers.HideSelection = false;
            this.lsvControllers.Location = new System.Drawing.Point(3, 67);
            this.lsvControllers.Name = "lsvControllers";
            this.lsvControllers.Size = new System.Drawing.Size(297, 211);
            this.lsvControllers.TabIndex = 3;
            this.lsvControllers.UseCompatibleStateImageBehavior = false;
            this.lsvControllers.View = System.Windows.Forms.View.Details;
            this.lsvControllers.SelectedIndexChanged += new System.EventHandler(this.lsvControllers_SelectedIndexChanged);
            this.lsvControllers.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lsvControllers_MouseDoubleClick);
            // 
            // colNetworkX
            // 
            this.colNetworkX.Text = "Network";
            this.colNetworkX.Width = 57;
            // 
            // colControllerX
            // 
            this.colControllerX.Text = "Controller Id";
            this.colControllerX.Width = 100;
            // 
            // colNumLedsX
            // 
            this.colNumLedsX.Text = "LED's";
            this.colNumLedsX.Width = 50;
            // 
            // colReverseWire
            // 
            this.colReverseWire.Text = "Dir";
            this.colReverseWire.Width = 31;
            // 
            // groupPanel3
            // 
            this.groupPanel3.BackColor = System.Drawing.Color.White;
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.bnImport);
            this.groupPanel3.Controls.Add(this.lblTotalValue);
            this.groupPanel3.Controls.Add(this.lblPixels1);
            this.groupPanel3.Controls.Add(this.lblPixels2);
            this.groupPanel3.Controls.Add(this.lblHeight);
            this.groupPanel3.Controls.Add(this.lblWidth);
            this.groupPanel3.Controls.Add(this.nudHeight);
            this.groupPanel3.Controls.Add(this.nudWidth);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.Location = new System.Drawing.Point(450, 3);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(315, 143);
            this.groupPanel3.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel3.Style.BackColorGradientAngle = 90;
            this.groupPanel3.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel3.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderBottomWidth = 1;
            this.groupPanel3.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel3.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderLeftWidth = 1;
            this.groupPanel3.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderRightWidth = 1;
            this.groupPanel3.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel3.Style.BorderTopWidth = 1;
            this.groupPanel3.Style.CornerDiameter = 4;
            this.groupPanel3.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel3.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel3.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel3.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel3.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel3.TabIndex = 2;
            this.groupPanel3.Text = "Number of Pixels";
            // 
            // bnImport
            // 
            this.bnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnImport.Enabled = false;
            this.bnImport.Image = global::LorvoDex.Pixel2D.Properties.Resources.import;
            this.bnImport.ImageFixedSize = new System.Drawing.Size(24, 24);
            this.bnImport.Location = new System.Drawing.Point(5, 76);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(114, 39);
            this.bnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnImport.TabIndex = 19;
            this.bnImport.Text = "Import Layout<br/>(Optional)";
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // lblTotalValue
            // 
            this.lblTotalValue.BackColor = System.Drawing.Color.Transparent;
            this.lblTotalValue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTotalValue.Location = new System.Drawing.Point(186, 92);
            this.lblTotalValue.Name = "lblTotalValue";
            this.lblTotalValue.Size = new System.Drawing.Size(115, 23);
            this.lblTotalValue.TabIndex = 18;
            this.lblTotalValue.Text = "Total Pixels :100";
            this.lblTotalValue.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // lblPixels1
            // 
            this.lblPixels1.BackColor = System.Drawing.Color.Transparent;
            this.lblPixels1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPixels1.Location = new System.Drawing.Point(218, 26);
            this.lblPixels1.Name = "lblPixels1";
            this.lblPixels1.Size = new System.Drawing.Size(42, 23);
            this.lblPixels1.TabIndex = 15;
            this.lblPixels1.Text = "(Pixels)";
            // 
            // lblPixels2
            // 
            this.lblPixels2.BackColor = System.Drawing.Color.Transparent;
            this.lblPixels2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblPixels2.Location = new System.Drawing.Point(218, 52);
            this.lblPixels2.Name = "lblPixels2";
            this.lblPixels2.Size = new System.Drawing.Size(42, 23);
            this.lblPixels2.TabIndex = 14;
            this.lblPixels2.Text = "(Pixels)";
            // 
            // lblHeight
            // 
            this.lblHeight.BackColor = System.Drawing.Color.Transparent;
            this.lblHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblHeight.Location = new System.Drawing.Point(2, 49);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(124, 23);
            this.lblHeight.TabIndex = 13;
            this.lblHeight.Text = "Height:";
            this.lblHeight.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // lblWidth
            // 
            this.lblWidth.BackColor = System.Drawing.Color.Transparent;
            this.lblWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblWidth.Location = new System.Drawing.Point(18, 26);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(108, 23);
            this.lblWidth.TabIndex = 12;
            this.lblWidth.Text = "Width :";
            this.lblWidth.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // nudHeight
            // 
            this.nudHeight.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudHeight.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudHeight.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudHeight.Location = new System.Drawing.Point(132, 52);
            this.nudHeight.MaxValue = 7000;
            this.nudHeight.MinValue = 1;
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.ShowUpDown = true;
            this.nudHeight.Size = new System.Drawing.Size(80, 20);
            this.nudHeight.TabIndex = 11;
            this.nudHeight.Value = 10;
            this.nudHeight.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // nudWidth
            // 
            this.nudWidth.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudWidth.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudWidth.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudWidth.Location = new System.Drawing.Point(132, 26);
            this.nudWidth.MaxValue = 7000;
            this.nudWidth.MinValue = 1;
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.ShowUpDown = true;
            this.nudWidth.Size = new System.Drawing.Size(80, 20);
            this.nudWidth.TabIndex = 10;
            this.nudWidth.Value = 10;
            this.nudWidth.ValueChanged += new System.EventHandler(this.ValueChanged);
            // 
            // gpPixelLayout
            // 
            this.gpPixelLayout.BackColor = System.Drawing.Color.White;
            this.gpPixelLayout.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpPixelLayout.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpPixelLayout.Controls.Add(this.panelEx2);
            this.gpPixelLayout.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpPixelLayout.Location = new System.Drawing.Point(4, 61);
            this.gpPixelLayout.Name = "gpPixelLayout";
            this.gpPixelLayout.Size = new System.Drawing.Size(440, 466);
            this.gpPixelLayout.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpPixelLayout.Style.BackColorGradientAngle = 90;
            this.gpPixelLayout.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpPixelLayout.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPixelLayout.Style.BorderBottomWidth = 1;
            this.gpPixelLayout.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpPixelLayout.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPixelLayout.Style.BorderLeftWidth = 1;
            this.gpPixelLayout.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPixelLayout.Style.BorderRightWidth = 1;
            this.gpPixelLayout.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpPixelLayout.Style.BorderTopWidth = 1;
            this.gpPixelLayout.Style.CornerDiameter = 4;
            this.gpPixelLayout.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpPixelLayout.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpPixelLayout.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpPixelLayout.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpPixelLayout.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPixelLayout.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpPixelLayout.TabIndex = 1;
            this.gpPixelLayout.Text = "Select Pixel Layout";
            // 
            // panelEx2
            // 
            this.panelEx2.AutoScroll = true;
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.Controls.Add(this.bnString);
            this.panelEx2.Controls.Add(this.bnFullTree);
            this.panelEx2.Controls.Add(this.bnGrid);
            this.panelEx2.Controls.Add(this.bnShape);
            this.panelEx2.Controls.Add(this.bnPartTree);
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(0, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(434, 445);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 28;
            this.panelEx2.Text = "panelEx2";
            // 
            // bnString
            // 
            this.bnString.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.bnString.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnString.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnString.Image = global::LorvoDex.Pixel2D.Properties.Resources.bulb_96;
            this.bnString.ImageFixedSize = new System.Drawing.Size(64, 64);
            this.bnString.ImageTextSpacing = 10;
            this.bnString.Location = new System.Drawing.Point(6, 3);
            this.bnString.Name = "bnString";
            this.bnString.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(15);
            this.bnString.Size = new System.Drawing.Size(406, 81);
            this.bnString.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnString.TabIndex = 23;
            this.bnString.Text = resources.GetString("bnString.Text");
            this.bnString.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.bnString.Click += new System.EventHandler(this.bnLayoutButton_Click);
            // 
            // bnFullTree
            // 
            this.bnFullTree.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.bnFullTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnFullTree.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnFullTree.Image = global::LorvoDex.Pixel2D.Properties.Resources.cone_96;
            this.bnFullTree.ImageFixedSize = new System.Drawing.Size(67, 67);
            this.bnFullTree.ImageTextSpacing = 9;
            this.bnFullTree.Location = new System.Drawing.Point(8, 177);
            this.bnFullTree.Name = "bnFullTree";
            this.bnFullTree.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(15);
            this.bnFullTree.Size = new System.Drawing.Size(406, 81);
            this.bnFullTree.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnFullTree.TabIndex = 27;
            this.bnFullTree.Text = resources.GetString("bnFullTree.Text");
            this.bnFullTree.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.bnFullTree.Click += new System.EventHandler(this.bnLayoutButton_Click);
            // 
            // bnGrid
            // 
            this.bnGrid.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.bnGrid.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnGrid.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnGrid.Image = global::LorvoDex.Pixel2D.Properties.Resources.grid_96;
            this.bnGrid.ImageFixedSize = new System.Drawing.Size(64, 64);
            this.bnGrid.ImageTextSpacing = 10;
            this.bnGrid.Location = new System.Drawing.Point(6, 90);
            this.bnGrid.Name = "bnGrid";
            this.bnGrid.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(15);
            this.bnGrid.Size = new System.Drawing.Size(406, 81);
            this.bnGrid.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnGrid.TabIndex = 24;
            this.bnGrid.Text = "<font size=\"12\">Pixel Grid</font><br/>Pixels arranged in a square or rectangular grid. Pixels all align in rows and columns.";
            this.bnGrid.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.bnGrid.Click += new System.EventHandler(this.bnLayoutButton_Click);
            // 
            // bnShape
            // 
            this.bnShape.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.bnShape.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnShape.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnShape.Image = global::LorvoDex.Pixel2D.Properties.Resources.star_96;
            this.bnShape.ImageFixedSize = new System.Drawing.Size(68, 68);
            this.bnShape.ImageTextSpacing = 10;
            this.bnShape.Location = new System.Drawing.Point(9, 353);
            this.bnShape.Name = "bnShape";
            this.bnShape.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(15);
            this.bnShape.Size = new System.Drawing.Size(406, 81);
            this.bnShape.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnShape.TabIndex = 26;
            this.bnShape.Text = resources.GetString("bnShape.Text");
            this.bnShape.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.bnShape.Click += new System.EventHandler(this.bnLayoutButton_Click);
            // 
            // bnPartTree
            // 
            this.bnPartTree.AccessibleRole = System.Windows.Forms.AccessibleRole.RadioButton;
            this.bnPartTree.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.bnPartTree.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnPartTree.Image = global::LorvoDex.Pixel2D.Properties.Resources.half_cone_96;
            this.bnPartTree.ImageFixedSize = new System.Drawing.Size(68, 68);
            this.bnPartTree.ImageTextSpacing = 10;
            this.bnPartTree.Location = new System.Drawing.Point(5, 266);
            this.bnPartTree.Name = "bnPartTree";
            this.bnPartTree.Shape = new DevComponents.DotNetBar.RoundRectangleShapeDescriptor(15);
            this.bnPartTree.Size = new System.Drawing.Size(406, 81);
            this.bnPartTree.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.bnPartTree.TabIndex = 25;
            this.bnPartTree.Text = resources.GetString("bnPartTree.Text");
            this.bnPartTree.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.bnPartTree.Click += new System.EventHandler(this.bnLayoutButton_Click);
            // 
            // groupPanel1
            // 
            this.groupPanel1.BackColor = System.Drawing.Color.White;
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.txtDisplayName);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(4, 3);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(440, 52);
            this.groupPanel1.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel1.TabIndex = 0;
            this.groupPanel1.Text = "Name for your Pixel Item";
            // 
            // txtDisplayName
            // 
            this.txtDisplayName.BackColor = System.Drawing.Color.White;
            this.txtDisplayName.Border.Class = "TextBoxBorder";
            this.txtDisplayName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtDisplayName.DisabledBackColor = System.Drawing.Color.White;
            this.txtDisplayName.ForeColor = System.Drawing.Color.Black;
            this.txtDisplayName.Location = new System.Drawing.Point(9, 3);
            this.txtDisplayName.Name = "txtDisplayName";
            this.txtDisplayName.PreventEnterBeep = true;
            this.txtDisplayName.Size = new System.Drawing.Size(414, 20);
            this.txtDisplayName.TabIndex = 0;
            this.txtDisplayName.Text = "My Pixel Item";
            // 
            // PixelItemPropertiesControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "PixelItemPropertiesControl";
            this.Size = new System.Drawing.Size(776, 536);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel4.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWidth)).EndInit();
            this.gpPixelLayout.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.groupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolTip toolTip1;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel4;
        private DevComponents.DotNetBar.Controls.ListViewEx lsvControllers;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.Editors.IntegerInput nudHeight;
        private DevComponents.Editors.IntegerInput nudWidth;
        private DevComponents.DotNetBar.Controls.GroupPanel gpPixelLayout;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.LabelX labelX6;
        private DevComponents.DotNetBar.Controls.TextBoxX txtDisplayName;
        private DevComponents.DotNetBar.ButtonX bnGrid;
        private DevComponents.DotNetBar.ButtonX bnString;
        private DevComponents.DotNetBar.ButtonX bnFullTree;
        private DevComponents.DotNetBar.ButtonX bnShape;
        private DevComponents.DotNetBar.ButtonX bnPartTree;
        private DevComponents.DotNetBar.LabelX lblConfiguredValue;
        private DevComponents.DotNetBar.ButtonX btnDelete;
        private DevComponents.DotNetBar.ButtonX bnAdd;
        private DevComponents.DotNetBar.ButtonX btnEdit;
        private DevComponents.DotNetBar.ButtonX btnDown;
        private DevComponents.DotNetBar.ButtonX btnUp;
        private System.Windows.Forms.ColumnHeader colNetworkX;
        private System.Windows.Forms.ColumnHeader colControllerX;
        private System.Windows.Forms.ColumnHeader colNumLedsX;
        private DevComponents.DotNetBar.LabelX lblPixels1;
        private DevComponents.DotNetBar.LabelX lblPixels2;
        private DevComponents.DotNetBar.LabelX lblHeight;
        private DevComponents.DotNetBar.LabelX lblWidth;
        private DevComponents.DotNetBar.LabelX lblTotalValue;
        private DevComponents.DotNetBar.ButtonX bnImport;
        private System.Windows.Forms.ColumnHeader colReverseWire;
        private DevComponents.DotNetBar.PanelEx panelEx2;
    }
}
