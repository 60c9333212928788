namespace ShowPlayer
    {
    partial class TextMessageControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TextMessageControl));
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.groupPanel3 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.labelX5 = new DevComponents.DotNetBar.LabelX();
            this.tbLocalMessage = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.cbDisplayWhenIdle = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPixelItems = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudScreenId = new System.Windows.Forms.NumericUpDown();
            this.cbScreen = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbPixel = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.groupPanel1 = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbObsceneWordsCount = new DevComponents.DotNetBar.LabelX();
            this.bnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.tbObsceneWordsFilename = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.nudMaxQueue = new System.Windows.Forms.NumericUpDown();
            this.cbxVertical = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.bnBackColour = new System.Windows.Forms.Button();
            this.bnColour = new System.Windows.Forms.Button();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.cbxRotate = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.label4 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.bnDisplayMessage = new DevComponents.DotNetBar.ButtonX();
            this.bnImport = new DevComponents.DotNetBar.ButtonX();
            this.bnFont = new DevComponents.DotNetBar.ButtonX();
            this.bhLoadFile = new DevComponents.DotNetBar.ButtonX();
            this.cbDefaultProfanity = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.panelEx1.SuspendLayout();
            this.groupPanel3.SuspendLayout();
            this.groupPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenId)).BeginInit();
            this.groupPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxQueue)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanel3);
            this.panelEx1.Controls.Add(this.groupPanel2);
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(552, 397);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 0;
            // 
            // groupPanel3
            // 
            this.groupPanel3.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel3.Controls.Add(this.labelX5);
            this.groupPanel3.Controls.Add(this.tbLocalMessage);
            this.groupPanel3.Controls.Add(this.bnDisplayMessage);
            this.groupPanel3.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel3.Location = new System.Drawing.Point(5, 36);
            this.groupPanel3.Name = "groupPanel3";
            this.groupPanel3.Size = new System.Drawing.Size(540, 71);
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
            this.groupPanel3.TabIndex = 40;
            this.groupPanel3.Text = "Display Message";
            // 
            // labelX5
            // 
            this.labelX5.AutoSize = true;
            this.labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX5.Location = new System.Drawing.Point(3, 3);
            this.labelX5.Name = "labelX5";
            this.labelX5.Size = new System.Drawing.Size(172, 15);
            this.labelX5.TabIndex = 36;
            this.labelX5.Text = "Display a message on the display :";
            // 
            // tbLocalMessage
            // 
            this.tbLocalMessage.Border.Class = "TextBoxBorder";
            this.tbLocalMessage.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbLocalMessage.Location = new System.Drawing.Point(3, 23);
            this.tbLocalMessage.Name = "tbLocalMessage";
            this.tbLocalMessage.PreventEnterBeep = true;
            this.tbLocalMessage.Size = new System.Drawing.Size(418, 20);
            this.superTooltip1.SetSuperTooltip(this.tbLocalMessage, new DevComponents.DotNetBar.SuperTooltipInfo("Display Message", "", "Enter the Text to be displayed in on a Screen or Pixel Grid / Pixel Tree (as per Display and Text settings below).\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.tbLocalMessage.TabIndex = 14;
            // 
            // groupPanel2
            // 
            this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel2.Controls.Add(this.cbDisplayWhenIdle);
            this.groupPanel2.Controls.Add(this.cbPixelItems);
            this.groupPanel2.Controls.Add(this.bnImport);
            this.groupPanel2.Controls.Add(this.nudScreenId);
            this.groupPanel2.Controls.Add(this.cbScreen);
            this.groupPanel2.Controls.Add(this.cbPixel);
            this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel2.Location = new System.Drawing.Point(5, 113);
            this.groupPanel2.Name = "groupPanel2";
            this.groupPanel2.Size = new System.Drawing.Size(236, 281);
            this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.groupPanel2.Style.BackColorGradientAngle = 90;
            this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderBottomWidth = 1;
            this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderLeftWidth = 1;
            this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderRightWidth = 1;
            this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.groupPanel2.Style.BorderTopWidth = 1;
            this.groupPanel2.Style.CornerDiameter = 4;
            this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.groupPanel2.TabIndex = 39;
            this.groupPanel2.Text = "Display Settings";
            // 
            // cbDisplayWhenIdle
            // 
            this.cbDisplayWhenIdle.AutoSize = true;
            this.cbDisplayWhenIdle.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDisplayWhenIdle.Location = new System.Drawing.Point(3, 201);
            this.cbDisplayWhenIdle.Name = "cbDisplayWhenIdle";
            this.cbDisplayWhenIdle.Size = new System.Drawing.Size(132, 15);
            this.superTooltip1.SetSuperTooltip(this.cbDisplayWhenIdle, new DevComponents.DotNetBar.SuperTooltipInfo("Only Display When Idle", "", "If enabled text messages will only be displayed at the end of a show or when the display is idle (Interactive mode).\r\n\r\nThis is especially useful if the PixelGrid/Projector is used within a show.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbDisplayWhenIdle.TabIndex = 42;
            this.cbDisplayWhenIdle.Text = "Only display when Idle";
            this.cbDisplayWhenIdle.CheckedChanged += new System.EventHandler(this.cbDisplayWhenIdle_CheckedChanged);
            // 
            // cbPixelItems
            // 
            this.cbPixelItems.DisplayMember = "Text";
            this.cbPixelItems.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbPixelItems.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPixelItems.FormattingEnabled = true;
            this.cbPixelItems.ItemHeight = 15;
            this.cbPixelItems.Location = new System.Drawing.Point(80, 50);
            this.cbPixelItems.Name = "cbPixelItems";
            this.cbPixelItems.Size = new System.Drawing.Size(142, 21);
            this.cbPixelItems.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.cbPixelItems, new DevComponents.DotNetBar.SuperTooltipInfo("Pixel Item", "", resources.GetString("cbPixelItems.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbPixelItems.TabIndex = 41;
            this.cbPixelItems.SelectedIndexChanged += new System.EventHandler(this.cbPixelItems_SelectedIndexChanged);
            // 
            // nudScreenId
            // 
            this.nudScreenId.Location = new System.Drawing.Point(118, 21);
            this.nudScreenId.Name = "nudScreenId";
            this.nudScreenId.Size = new System.Drawing.Size(41, 20);
            this.superTooltip1.SetSuperTooltip(this.nudScreenId, new DevComponents.DotNetBar.SuperTooltipInfo("Screen Id", "", "This selects the screen/monitor/projector that will be used to display text messages. The primary computer sceeen is typically 0, and secondary screen is typically 1, etc.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.nudScreenId.TabIndex = 39;
            this.nudScreenId.ValueChanged += new System.EventHandler(this.nudScreenId_ValueChanged);
            // 
            // cbScreen
            // 
            this.cbScreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbScreen.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbScreen.Checked = true;
            this.cbScreen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbScreen.CheckValue = "Y";
            this.cbScreen.Location = new System.Drawing.Point(3, 18);
            this.cbScreen.Name = "cbScreen";
            this.cbScreen.Size = new System.Drawing.Size(113, 23);
            this.cbScreen.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbScreen.TabIndex = 37;
            this.cbScreen.Text = "Screen / Projector :";
            this.cbScreen.CheckedChanged += new System.EventHandler(this.nudScreenId_ValueChanged);
            // 
            // cbPixel
            // 
            this.cbPixel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbPixel.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.cbPixel.Location = new System.Drawing.Point(3, 47);
            this.cbPixel.Name = "cbPixel";
            this.cbPixel.Size = new System.Drawing.Size(74, 23);
            this.cbPixel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.cbPixel.TabIndex = 38;
            this.cbPixel.Text = "Pixel Item :";
            this.cbPixel.CheckedChanged += new System.EventHandler(this.nudScreenId_ValueChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.cbDefaultProfanity);
            this.groupPanel1.Controls.Add(this.bhLoadFile);
            this.groupPanel1.Controls.Add(this.lbObsceneWordsCount);
            this.groupPanel1.Controls.Add(this.bnBrowse);
            this.groupPanel1.Controls.Add(this.labelX4);
            this.groupPanel1.Controls.Add(this.labelX2);
            this.groupPanel1.Controls.Add(this.tbObsceneWordsFilename);
            this.groupPanel1.Controls.Add(this.labelX1);
            this.groupPanel1.Controls.Add(this.bnFont);
            this.groupPanel1.Controls.Add(this.nudMaxQueue);
            this.groupPanel1.Controls.Add(this.cbxVertical);
            this.groupPanel1.Controls.Add(this.bnBackColour);
            this.groupPanel1.Controls.Add(this.bnColour);
            this.groupPanel1.Controls.Add(this.label3);
            this.groupPanel1.Controls.Add(this.cbxRotate);
            this.groupPanel1.Controls.Add(this.label4);
            this.groupPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.groupPanel1.Location = new System.Drawing.Point(247, 113);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new System.Drawing.Size(298, 281);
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
            this.groupPanel1.TabIndex = 37;
            this.groupPanel1.Text = "Text Settings";
            // 
            // lbObsceneWordsCount
            // 
            this.lbObsceneWordsCount.AutoSize = true;
            this.lbObsceneWordsCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbObsceneWordsCount.Location = new System.Drawing.Point(9, 242);
            this.lbObsceneWordsCount.Name = "lbObsceneWordsCount";
            this.lbObsceneWordsCount.Size = new System.Drawing.Size(132, 15);
            this.lbObsceneWordsCount.TabIndex = 48;
            this.lbObsceneWordsCount.Text = "( 0 words currently loaded)";
            // 
            // bnBrowse
            // 
            this.bnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnBrowse.Location = new System.Drawing.Point(257, 131);
            this.bnBrowse.Name = "bnBrowse";
            this.bnBrowse.Size = new System.Drawing.Size(32, 23);
            this.superTooltip1.SetSuperTooltip(this.bnBrowse, new DevComponents.DotNetBar.SuperTooltipInfo("Obscene Word Filter File Browser", "", "Open the file dialog to allow selection of the text file to use for the word filter.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnBrowse.TabIndex = 47;
            this.bnBrowse.Text = "...";
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX4.Location = new System.Drawing.Point(10, 148);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(241, 37);
            this.labelX4.TabIndex = 46;
            this.labelX4.Text = "File should contain one word per line. Supports Regex patterns.";
            this.labelX4.WordWrap = true;
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(10, 110);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(93, 15);
            this.labelX2.TabIndex = 45;
            this.labelX2.Text = "Profanity filter file :";
            // 
            // tbObsceneWordsFilename
            // 
            this.tbObsceneWordsFilename.Border.Class = "TextBoxBorder";
            this.tbObsceneWordsFilename.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbObsceneWordsFilename.Location = new System.Drawing.Point(9, 131);
            this.tbObsceneWordsFilename.Name = "tbObsceneWordsFilename";
            this.tbObsceneWordsFilename.PreventEnterBeep = true;
            this.tbObsceneWordsFilename.Size = new System.Drawing.Size(242, 20);
            this.superTooltip1.SetSuperTooltip(this.tbObsceneWordsFilename, new DevComponents.DotNetBar.SuperTooltipInfo("Obscene Word Filter", "", resources.GetString("tbObsceneWordsFilename.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.tbObsceneWordsFilename.TabIndex = 44;
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(10, 89);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(102, 15);
            this.labelX1.TabIndex = 37;
            this.labelX1.Text = "Max Queue Length :";
            this.labelX1.Click += new System.EventHandler(this.labelX1_Click);
            // 
            // nudMaxQueue
            // 
            this.nudMaxQueue.Location = new System.Drawing.Point(118, 88);
            this.nudMaxQueue.Name = "nudMaxQueue";
            this.nudMaxQueue.Size = new System.Drawing.Size(41, 20);
            this.superTooltip1.SetSuperTooltip(this.nudMaxQueue, new DevComponents.DotNetBar.SuperTooltipInfo("Max Queue Length", "", "Text Messages are held in a queue whilst they are waiting to be displayed. You can limit the size of the queue. Messages revieved when the queue is full are discarded.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.nudMaxQueue.TabIndex = 43;
            this.nudMaxQueue.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudMaxQueue.ValueChanged += new System.EventHandler(this.nudMaxQueue_ValueChanged);
            // 
            // cbxVertical
            // 
            this.cbxVertical.AutoSize = true;
            this.cbxVertical.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxVertical.Location = new System.Drawing.Point(9, 61);
            this.cbxVertical.Name = "cbxVertical";
            this.cbxVertical.Size = new System.Drawing.Size(59, 15);
            this.superTooltip1.SetSuperTooltip(this.cbxVertical, new DevComponents.DotNetBar.SuperTooltipInfo("Vertical", "", "Displays the text vertically rather than horizontally.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbxVertical.TabIndex = 31;
            this.cbxVertical.Text = "Vertical";
            this.cbxVertical.CheckedChanged += new System.EventHandler(this.cbxRotate_CheckedChanged);
            // 
            // bnBackColour
            // 
            this.bnBackColour.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnBackColour.Location = new System.Drawing.Point(118, 36);
            this.bnBackColour.Name = "bnBackColour";
            this.bnBackColour.Size = new System.Drawing.Size(61, 18);
            this.superTooltip1.SetSuperTooltip(this.bnBackColour, new DevComponents.DotNetBar.SuperTooltipInfo("Text Background Colour", "", "Selects the background colour to be used when displaying text messages. If you do not want any background colour select black.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnBackColour.TabIndex = 36;
            this.bnBackColour.Click += new System.EventHandler(this.bnBackColour_Click);
            // 
            // bnColour
            // 
            this.bnColour.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnColour.Location = new System.Drawing.Point(118, 14);
            this.bnColour.Name = "bnColour";
            this.bnColour.Size = new System.Drawing.Size(61, 18);
            this.superTooltip1.SetSuperTooltip(this.bnColour, new DevComponents.DotNetBar.SuperTooltipInfo("Text Colour", "", "Selects the text colout to be used for displaying text messages.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnColour.TabIndex = 27;
            this.bnColour.Click += new System.EventHandler(this.bnColour_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(9, 39);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(103, 15);
            this.label3.TabIndex = 35;
            this.label3.Text = "Background Colour :";
            // 
            // cbxRotate
            // 
            this.cbxRotate.AutoSize = true;
            this.cbxRotate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxRotate.Location = new System.Drawing.Point(110, 61);
            this.cbxRotate.Name = "cbxRotate";
            this.cbxRotate.Size = new System.Drawing.Size(55, 15);
            this.superTooltip1.SetSuperTooltip(this.cbxRotate, new DevComponents.DotNetBar.SuperTooltipInfo("Rotate Text", "", "Rotates the text 180°. (Used to reverse the text to match the configuration of your Pixel item or projector)", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbxRotate.TabIndex = 30;
            this.cbxRotate.Text = "Rotate";
            this.cbxRotate.CheckedChanged += new System.EventHandler(this.cbxRotate_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label4.Location = new System.Drawing.Point(71, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 15);
            this.label4.TabIndex = 26;
            this.label4.Text = "Colour :";
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.CausesValidation = false;
            this.labelX3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelX3.Location = new System.Drawing.Point(0, 0);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(552, 30);
            this.labelX3.TabIndex = 13;
            this.labelX3.Text = "Displays messages on a projector or Pixel Grid. Also displays messages from the app if enabled.";
            this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
            this.labelX3.WordWrap = true;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // bnDisplayMessage
            // 
            this.bnDisplayMessage.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnDisplayMessage.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnDisplayMessage.Image = global::ShowPlayer.Properties.Resources.speech_balloon;
            this.bnDisplayMessage.Location = new System.Drawing.Point(427, 3);
            this.bnDisplayMessage.Name = "bnDisplayMessage";
            this.bnDisplayMessage.Size = new System.Drawing.Size(93, 40);
            this.bnDisplayMessage.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bnDisplayMessage, new DevComponents.DotNetBar.SuperTooltipInfo("Display Message", "", "Press this button to display the entered Text  on a Screen or Pixel Grid / Pixel Tree (as per Display and Text settings below).\r\n", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnDisplayMessage.TabIndex = 15;
            this.bnDisplayMessage.Text = "Display Message";
            this.bnDisplayMessage.Click += new System.EventHandler(this.bnDisplayMessage_Click);
            // 
            // bnImport
            // 
            this.bnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnImport.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnImport.Image = global::ShowPlayer.Properties.Resources.import;
            this.bnImport.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.bnImport.Location = new System.Drawing.Point(129, 77);
            this.bnImport.Name = "bnImport";
            this.bnImport.Size = new System.Drawing.Size(93, 40);
            this.bnImport.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bnImport, new DevComponents.DotNetBar.SuperTooltipInfo("Import Pixel Items", "", resources.GetString("bnImport.SuperTooltip"), null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnImport.TabIndex = 40;
            this.bnImport.Text = "Import";
            this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
            // 
            // bnFont
            // 
            this.bnFont.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bnFont.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bnFont.Image = global::ShowPlayer.Properties.Resources.font;
            this.bnFont.Location = new System.Drawing.Point(185, 14);
            this.bnFont.Name = "bnFont";
            this.bnFont.Size = new System.Drawing.Size(93, 40);
            this.bnFont.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bnFont, new DevComponents.DotNetBar.SuperTooltipInfo("Text Font", "", "Selects the font size and style used to display text messages (On Screen or Pixel Item).", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bnFont.TabIndex = 33;
            this.bnFont.Text = "Font";
            this.bnFont.Click += new System.EventHandler(this.bnFont_Click);
            // 
            // bhLoadFile
            // 
            this.bhLoadFile.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.bhLoadFile.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.bhLoadFile.Image = global::ShowPlayer.Properties.Resources.import;
            this.bhLoadFile.Location = new System.Drawing.Point(185, 191);
            this.bhLoadFile.Name = "bhLoadFile";
            this.bhLoadFile.Size = new System.Drawing.Size(93, 40);
            this.bhLoadFile.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.bhLoadFile, new DevComponents.DotNetBar.SuperTooltipInfo("Text Font", "", "Selects the font size and style used to display text messages (On Screen or Pixel Item).", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.bhLoadFile.TabIndex = 49;
            this.bhLoadFile.Text = "Load\r\nFilter";
            this.bhLoadFile.Click += new System.EventHandler(this.bhLoadFile_Click);
            // 
            // cbDefaultProfanity
            // 
            this.cbDefaultProfanity.AutoSize = true;
            this.cbDefaultProfanity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbDefaultProfanity.Location = new System.Drawing.Point(10, 201);
            this.cbDefaultProfanity.Name = "cbDefaultProfanity";
            this.cbDefaultProfanity.Size = new System.Drawing.Size(157, 15);
            this.superTooltip1.SetSuperTooltip(this.cbDefaultProfanity, new DevComponents.DotNetBar.SuperTooltipInfo("Vertical", "", "Displays the text vertically rather than horizontally.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbDefaultProfanity.TabIndex = 50;
            this.cbDefaultProfanity.Text = "Include default Profanity list";
            this.cbDefaultProfanity.CheckedChanged += new System.EventHandler(this.cbDefaultProfanity_CheckedChanged);
            // 
            // TextMessageControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "TextMessageControl";
            this.Size = new System.Drawing.Size(552, 397);
            this.panelEx1.ResumeLayout(false);
            this.groupPanel3.ResumeLayout(false);
            this.groupPanel3.PerformLayout();
            this.groupPanel2.ResumeLayout(false);
            this.groupPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScreenId)).EndInit();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxQueue)).EndInit();
            this.ResumeLayout(false);

            }

        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.ButtonX bnDisplayMessage;
        private DevComponents.DotNetBar.Controls.TextBoxX tbLocalMessage;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel1;
        private DevComponents.DotNetBar.ButtonX bnFont;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxVertical;
        private System.Windows.Forms.Button bnColour;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxRotate;
        private DevComponents.DotNetBar.LabelX label4;
        private DevComponents.DotNetBar.LabelX label3;
        private System.Windows.Forms.Button bnBackColour;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
        private System.Windows.Forms.NumericUpDown nudScreenId;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbScreen;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbPixel;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbPixelItems;
        private DevComponents.DotNetBar.ButtonX bnImport;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDisplayWhenIdle;
        private DevComponents.DotNetBar.LabelX labelX1;
        private System.Windows.Forms.NumericUpDown nudMaxQueue;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX tbObsceneWordsFilename;
        private DevComponents.DotNetBar.ButtonX bnBrowse;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.LabelX lbObsceneWordsCount;
        private DevComponents.DotNetBar.Controls.GroupPanel groupPanel3;
        private DevComponents.DotNetBar.LabelX labelX5;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbDefaultProfanity;
        private DevComponents.DotNetBar.ButtonX bhLoadFile;
        }
    }
