namespace LorvoDex.DeviceManager.DeviceScreens
{
    partial class ScheduleEditControl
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
            this.gpSchedule = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.lbDayOfWeek = new DevComponents.DotNetBar.LabelX();
            this.cbSat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbThu = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbFri = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbWed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSun = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbTue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbMon = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.tbId = new System.Windows.Forms.TextBox();
            this.labelX33 = new DevComponents.DotNetBar.LabelX();
            this.dgvSchedules = new System.Windows.Forms.DataGridView();
            this.cbEnableScheduler = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.labelX30 = new DevComponents.DotNetBar.LabelX();
            this.cbMode = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.comboItem9 = new DevComponents.Editors.ComboItem();
            this.comboItem10 = new DevComponents.Editors.ComboItem();
            this.comboItem11 = new DevComponents.Editors.ComboItem();
            this.comboItem12 = new DevComponents.Editors.ComboItem();
            this.nudInterval = new DevComponents.Editors.IntegerInput();
            this.nudShows = new DevComponents.Editors.IntegerInput();
            this.lbShows = new DevComponents.DotNetBar.LabelX();
            this.lbInterval = new DevComponents.DotNetBar.LabelX();
            this.cbEnableSchedule = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.dtiEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lbEndTime = new DevComponents.DotNetBar.LabelX();
            this.dtiStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.lbStartTime = new DevComponents.DotNetBar.LabelX();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.superTooltip1 = new DevComponents.DotNetBar.SuperTooltip();
            this.gpSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchedules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiStartTime)).BeginInit();
            this.SuspendLayout();
            // 
            // gpSchedule
            // 
            this.gpSchedule.BackColor = System.Drawing.Color.Transparent;
            this.gpSchedule.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpSchedule.Controls.Add(this.lbDayOfWeek);
            this.gpSchedule.Controls.Add(this.cbSat);
            this.gpSchedule.Controls.Add(this.cbThu);
            this.gpSchedule.Controls.Add(this.cbFri);
            this.gpSchedule.Controls.Add(this.cbWed);
            this.gpSchedule.Controls.Add(this.cbSun);
            this.gpSchedule.Controls.Add(this.cbTue);
            this.gpSchedule.Controls.Add(this.cbMon);
            this.gpSchedule.Controls.Add(this.tbId);
            this.gpSchedule.Controls.Add(this.labelX33);
            this.gpSchedule.Controls.Add(this.dgvSchedules);
            this.gpSchedule.Controls.Add(this.cbEnableScheduler);
            this.gpSchedule.Controls.Add(this.labelX30);
            this.gpSchedule.Controls.Add(this.cbMode);
            this.gpSchedule.Controls.Add(this.nudInterval);
            this.gpSchedule.Controls.Add(this.nudShows);
            this.gpSchedule.Controls.Add(this.lbShows);
            this.gpSchedule.Controls.Add(this.lbInterval);
            this.gpSchedule.Controls.Add(this.cbEnableSchedule);
            this.gpSchedule.Controls.Add(this.dtiEndTime);
            this.gpSchedule.Controls.Add(this.lbEndTime);
            this.gpSchedule.Controls.Add(this.dtiStartTime);
            this.gpSchedule.Controls.Add(this.lbStartTime);
            this.gpSchedule.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpSchedule.Location = new System.Drawing.Point(0, 0);
            this.gpSchedule.Name = "gpSchedule";
            this.gpSchedule.Size = new System.Drawing.Size(786, 332);
            this.gpSchedule.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.gpSchedule.Style.BackColorGradientAngle = 90;
            this.gpSchedule.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.gpSchedule.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSchedule.Style.BorderBottomWidth = 1;
            this.gpSchedule.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.gpSchedule.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSchedule.Style.BorderLeftWidth = 1;
            this.gpSchedule.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSchedule.Style.BorderRightWidth = 1;
            this.gpSchedule.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.gpSchedule.Style.BorderTopWidth = 1;
            this.gpSchedule.Style.CornerDiameter = 4;
            this.gpSchedule.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.gpSchedule.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.gpSchedule.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.gpSchedule.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.gpSchedule.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpSchedule.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.gpSchedule.TabIndex = 138;
            this.gpSchedule.Text = "Schedule";
            // 
            // lbDayOfWeek
            // 
            this.lbDayOfWeek.AutoSize = true;
            this.lbDayOfWeek.BackColor = System.Drawing.Color.Transparent;
            this.lbDayOfWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDayOfWeek.Location = new System.Drawing.Point(490, 97);
            this.lbDayOfWeek.Name = "lbDayOfWeek";
            this.lbDayOfWeek.Size = new System.Drawing.Size(77, 15);
            this.lbDayOfWeek.TabIndex = 157;
            this.lbDayOfWeek.Text = "Days of Week :";
            this.lbDayOfWeek.TextAlignment = System.Drawing.StringAlignment.Far;
            // 
            // cbSat
            // 
            this.cbSat.AutoSize = true;
            this.cbSat.BackColor = System.Drawing.Color.Transparent;
            this.cbSat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSat.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbSat.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbSat.Location = new System.Drawing.Point(718, 85);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(20, 39);
            this.cbSat.TabIndex = 153;
            this.cbSat.Text = "Sat";
            this.cbSat.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // cbThu
            // 
            this.cbThu.AutoSize = true;
            this.cbThu.BackColor = System.Drawing.Color.Transparent;
            this.cbThu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbThu.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbThu.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbThu.Location = new System.Drawing.Point(664, 85);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(22, 39);
            this.cbThu.TabIndex = 152;
            this.cbThu.Text = "Thu";
            this.cbThu.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // cbFri
            // 
            this.cbFri.AutoSize = true;
            this.cbFri.BackColor = System.Drawing.Color.Transparent;
            this.cbFri.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFri.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbFri.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbFri.Location = new System.Drawing.Point(691, 85);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(20, 39);
            this.cbFri.TabIndex = 154;
            this.cbFri.Text = "Fri";
            this.cbFri.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // cbWed
            // 
            this.cbWed.AutoSize = true;
            this.cbWed.BackColor = System.Drawing.Color.Transparent;
            this.cbWed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWed.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbWed.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbWed.Location = new System.Drawing.Point(635, 85);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(26, 39);
            this.cbWed.TabIndex = 151;
            this.cbWed.Text = "Wed";
            this.cbWed.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // cbSun
            // 
            this.cbSun.AutoSize = true;
            this.cbSun.BackColor = System.Drawing.Color.Transparent;
            this.cbSun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSun.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbSun.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbSun.Location = new System.Drawing.Point(748, 85);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(23, 39);
            this.cbSun.TabIndex = 155;
            this.cbSun.Text = "Sun";
            this.cbSun.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // cbTue
            // 
            this.cbTue.AutoSize = true;
            this.cbTue.BackColor = System.Drawing.Color.Transparent;
            this.cbTue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTue.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbTue.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbTue.Location = new System.Drawing.Point(602, 85);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(22, 39);
            this.cbTue.TabIndex = 150;
            this.cbTue.Text = "Tue";
            this.cbTue.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // cbMon
            // 
            this.cbMon.AutoSize = true;
            this.cbMon.BackColor = System.Drawing.Color.Transparent;
            this.cbMon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMon.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbMon.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbMon.Location = new System.Drawing.Point(573, 85);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(25, 39);
            this.cbMon.TabIndex = 149;
            this.cbMon.Text = "Mon";
            this.cbMon.CheckValueChanged += new System.EventHandler(this.cbDays_CheckValueChanged);
            // 
            // tbId
            // 
            this.tbId.Location = new System.Drawing.Point(581, 6);
            this.tbId.Name = "tbId";
            this.tbId.ReadOnly = true;
            this.tbId.Size = new System.Drawing.Size(33, 20);
            this.tbId.TabIndex = 148;
            // 
            // labelX33
            // 
            this.labelX33.AutoSize = true;
            this.labelX33.BackColor = System.Drawing.Color.Transparent;
            this.labelX33.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX33.Location = new System.Drawing.Point(510, 8);
            this.labelX33.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX33.Name = "labelX33";
            this.labelX33.Size = new System.Drawing.Size(67, 15);
            this.labelX33.TabIndex = 147;
            this.labelX33.Text = "Schedule Id :";
            // 
            // dgvSchedules
            // 
            this.dgvSchedules.AllowUserToAddRows = false;
            this.dgvSchedules.AllowUserToDeleteRows = false;
            this.dgvSchedules.AllowUserToResizeRows = false;
            this.dgvSchedules.BackgroundColor = System.Drawing.Color.White;
            this.dgvSchedules.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvSchedules.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSchedules.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colTime,
            this.colDays,
            this.colMode});
            this.dgvSchedules.GridColor = System.Drawing.Color.Silver;
            this.dgvSchedules.Location = new System.Drawing.Point(3, 30);
            this.dgvSchedules.Name = "dgvSchedules";
            this.dgvSchedules.ReadOnly = true;
            this.dgvSchedules.RowHeadersVisible = false;
            this.dgvSchedules.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSchedules.Size = new System.Drawing.Size(421, 268);
            this.dgvSchedules.TabIndex = 146;
            this.dgvSchedules.SelectionChanged += new System.EventHandler(this.dgvSchedules_SelectionChanged);
            // 
            // cbEnableScheduler
            // 
            this.cbEnableScheduler.AutoSize = true;
            this.cbEnableScheduler.BackColor = System.Drawing.Color.Transparent;
            this.cbEnableScheduler.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEnableScheduler.Location = new System.Drawing.Point(3, 9);
            this.cbEnableScheduler.Name = "cbEnableScheduler";
            this.cbEnableScheduler.Size = new System.Drawing.Size(109, 15);
            this.superTooltip1.SetSuperTooltip(this.cbEnableScheduler, new DevComponents.DotNetBar.SuperTooltipInfo("Enable Scheduler", "", "The scheduler on the controller can be enable/disabled as required. Schedules will ony activate if the scheduler is enabled AND the individual schedule is enabled.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbEnableScheduler.TabIndex = 145;
            this.cbEnableScheduler.Text = "Enable Scheduler";
            // 
            // labelX30
            // 
            this.labelX30.AutoSize = true;
            this.labelX30.BackColor = System.Drawing.Color.Transparent;
            this.labelX30.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX30.Location = new System.Drawing.Point(544, 136);
            this.labelX30.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelX30.Name = "labelX30";
            this.labelX30.Size = new System.Drawing.Size(33, 15);
            this.labelX30.TabIndex = 144;
            this.labelX30.Text = "Mode:";
            // 
            // cbMode
            // 
            this.cbMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMode.FormattingEnabled = true;
            this.cbMode.ItemHeight = 15;
            this.cbMode.Items.AddRange(new object[] {
            this.comboItem7,
            this.comboItem8,
            this.comboItem9,
            this.comboItem10,
            this.comboItem11,
            this.comboItem12});
            this.cbMode.Location = new System.Drawing.Point(581, 130);
            this.cbMode.Margin = new System.Windows.Forms.Padding(2);
            this.cbMode.Name = "cbMode";
            this.cbMode.Size = new System.Drawing.Size(190, 21);
            this.superTooltip1.SetSuperTooltip(this.cbMode, new DevComponents.DotNetBar.SuperTooltipInfo("Mode", "", "The mode that the controller changes to when this schedule is active.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbMode.TabIndex = 143;
            this.cbMode.SelectedIndexChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // comboItem7
            // 
            this.comboItem7.Text = "Disabled (Slave Mode)";
            // 
            // comboItem8
            // 
            this.comboItem8.Text = "Play Shows Continually";
            // 
            // comboItem9
            // 
            this.comboItem9.Text = "Play Shows at Intervals";
            // 
            // comboItem10
            // 
            this.comboItem10.Text = "Play Show on Button Press";
            // 
            // comboItem11
            // 
            this.comboItem11.Text = "Music Player";
            // 
            // comboItem12
            // 
            this.comboItem12.Text = "Use Show Selector";
            // 
            // nudInterval
            // 
            this.nudInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudInterval.Location = new System.Drawing.Point(581, 156);
            this.nudInterval.MaxValue = 255;
            this.nudInterval.MinValue = 1;
            this.nudInterval.Name = "nudInterval";
            this.nudInterval.ShowUpDown = true;
            this.nudInterval.Size = new System.Drawing.Size(53, 20);
            this.nudInterval.TabIndex = 139;
            this.nudInterval.Value = 1;
            this.nudInterval.ValueChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // nudShows
            // 
            this.nudShows.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudShows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudShows.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.nudShows.Location = new System.Drawing.Point(581, 182);
            this.nudShows.MaxValue = 255;
            this.nudShows.MinValue = 1;
            this.nudShows.Name = "nudShows";
            this.nudShows.ShowUpDown = true;
            this.nudShows.Size = new System.Drawing.Size(53, 20);
            this.nudShows.TabIndex = 140;
            this.nudShows.Value = 1;
            this.nudShows.ValueChanged += new System.EventHandler(this.cbMode_SelectedIndexChanged);
            // 
            // lbShows
            // 
            this.lbShows.AutoSize = true;
            this.lbShows.BackColor = System.Drawing.Color.Transparent;
            this.lbShows.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbShows.Location = new System.Drawing.Point(484, 187);
            this.lbShows.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbShows.Name = "lbShows";
            this.lbShows.Size = new System.Drawing.Size(93, 15);
            this.lbShows.TabIndex = 142;
            this.lbShows.Text = "Number to Shows:";
            // 
            // lbInterval
            // 
            this.lbInterval.AutoSize = true;
            this.lbInterval.BackColor = System.Drawing.Color.Transparent;
            this.lbInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbInterval.Location = new System.Drawing.Point(477, 161);
            this.lbInterval.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbInterval.Name = "lbInterval";
            this.lbInterval.Size = new System.Drawing.Size(100, 15);
            this.lbInterval.TabIndex = 141;
            this.lbInterval.Text = "Play Interval (Mins):";
            // 
            // cbEnableSchedule
            // 
            this.cbEnableSchedule.AutoSize = true;
            this.cbEnableSchedule.BackColor = System.Drawing.Color.Transparent;
            this.cbEnableSchedule.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEnableSchedule.Location = new System.Drawing.Point(581, 216);
            this.cbEnableSchedule.Name = "cbEnableSchedule";
            this.cbEnableSchedule.Size = new System.Drawing.Size(112, 15);
            this.superTooltip1.SetSuperTooltip(this.cbEnableSchedule, new DevComponents.DotNetBar.SuperTooltipInfo("Schedule Enabled", "", "Individual schedules can be enabled/disabled as required.", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.cbEnableSchedule.TabIndex = 138;
            this.cbEnableSchedule.Text = "Schedule Enabled";
            this.cbEnableSchedule.CheckedChanged += new System.EventHandler(this.cbEnableSchedule_CheckedChanged_1);
            // 
            // dtiEndTime
            // 
            this.dtiEndTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiEndTime.ButtonDropDown.Visible = true;
            this.dtiEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.dtiEndTime.IsPopupCalendarOpen = false;
            this.dtiEndTime.Location = new System.Drawing.Point(581, 59);
            this.dtiEndTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiEndTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiEndTime.MonthCalendar.ClearButtonVisible = true;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiEndTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiEndTime.MonthCalendar.DisplayMonth = new System.DateTime(2019, 2, 1, 0, 0, 0, 0);
            this.dtiEndTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dtiEndTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiEndTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiEndTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiEndTime.MonthCalendar.TodayButtonVisible = true;
            this.dtiEndTime.MonthCalendar.Visible = false;
            this.dtiEndTime.Name = "dtiEndTime";
            this.dtiEndTime.Size = new System.Drawing.Size(69, 20);
            this.dtiEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.dtiEndTime, new DevComponents.DotNetBar.SuperTooltipInfo("End Time", "", "The End Time for the Schedule (In 24 Hour format)", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.dtiEndTime.TabIndex = 128;
            this.dtiEndTime.ValueChanged += new System.EventHandler(this.dtiTimes_ValueChanged);
            // 
            // lbEndTime
            // 
            this.lbEndTime.AutoSize = true;
            this.lbEndTime.BackColor = System.Drawing.Color.Transparent;
            this.lbEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbEndTime.Location = new System.Drawing.Point(522, 62);
            this.lbEndTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbEndTime.Name = "lbEndTime";
            this.lbEndTime.Size = new System.Drawing.Size(55, 15);
            this.lbEndTime.TabIndex = 127;
            this.lbEndTime.Text = "End Time :";
            // 
            // dtiStartTime
            // 
            this.dtiStartTime.BackgroundStyle.Class = "DateTimeInputBackground";
            this.dtiStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.dtiStartTime.ButtonDropDown.Visible = true;
            this.dtiStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.dtiStartTime.IsPopupCalendarOpen = false;
            this.dtiStartTime.Location = new System.Drawing.Point(581, 33);
            this.dtiStartTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiStartTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.dtiStartTime.MonthCalendar.ClearButtonVisible = true;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.BorderTopWidth = 1;
            this.dtiStartTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2019, 2, 1, 0, 0, 0, 0);
            this.dtiStartTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.dtiStartTime.MonthCalendar.NavigationBackgroundStyle.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.dtiStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorGradientAngle = 90;
            this.dtiStartTime.MonthCalendar.NavigationBackgroundStyle.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.dtiStartTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dtiStartTime.MonthCalendar.TodayButtonVisible = true;
            this.dtiStartTime.MonthCalendar.Visible = false;
            this.dtiStartTime.Name = "dtiStartTime";
            this.dtiStartTime.Size = new System.Drawing.Size(69, 20);
            this.dtiStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.superTooltip1.SetSuperTooltip(this.dtiStartTime, new DevComponents.DotNetBar.SuperTooltipInfo("Start Time", "", "Start Time for the Schedule (In 24 Hour format)", null, null, DevComponents.DotNetBar.eTooltipColor.System));
            this.dtiStartTime.TabIndex = 126;
            this.dtiStartTime.ValueChanged += new System.EventHandler(this.dtiTimes_ValueChanged);
            // 
            // lbStartTime
            // 
            this.lbStartTime.AutoSize = true;
            this.lbStartTime.BackColor = System.Drawing.Color.Transparent;
            this.lbStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStartTime.Location = new System.Drawing.Point(518, 36);
            this.lbStartTime.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lbStartTime.Name = "lbStartTime";
            this.lbStartTime.Size = new System.Drawing.Size(59, 15);
            this.lbStartTime.TabIndex = 124;
            this.lbStartTime.Text = "Start Time :";
            // 
            // colId
            // 
            this.colId.HeaderText = "Id";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Width = 40;
            // 
            // colTime
            // 
            this.colTime.HeaderText = "Time";
            this.colTime.Name = "colTime";
            this.colTime.ReadOnly = true;
            this.colTime.Width = 80;
            // 
            // colDays
            // 
            this.colDays.HeaderText = "Days";
            this.colDays.Name = "colDays";
            this.colDays.ReadOnly = true;
            // 
            // colMode
            // 
            this.colMode.HeaderText = "Mode";
            this.colMode.Name = "colMode";
            this.colMode.ReadOnly = true;
            this.colMode.Width = 200;
            // 
            // superTooltip1
            // 
            this.superTooltip1.DefaultTooltipSettings = new DevComponents.DotNetBar.SuperTooltipInfo("", "", "", null, null, DevComponents.DotNetBar.eTooltipColor.System);
            this.superTooltip1.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            // 
            // ScheduleEditControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpSchedule);
            this.Name = "ScheduleEditControl";
            this.Size = new System.Drawing.Size(786, 332);
            this.gpSchedule.ResumeLayout(false);
            this.gpSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchedules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudShows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtiStartTime)).EndInit();
            this.ResumeLayout(false);

        }

        private DevComponents.DotNetBar.Controls.GroupPanel gpSchedule;
        private System.Windows.Forms.TextBox tbId;
        private DevComponents.DotNetBar.LabelX labelX33;
        private System.Windows.Forms.DataGridView dgvSchedules;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbEnableScheduler;
        private DevComponents.DotNetBar.LabelX labelX30;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cbMode;
        private DevComponents.Editors.ComboItem comboItem7;
        private DevComponents.Editors.ComboItem comboItem8;
        private DevComponents.Editors.ComboItem comboItem9;
        private DevComponents.Editors.ComboItem comboItem10;
        private DevComponents.Editors.ComboItem comboItem11;
        private DevComponents.Editors.ComboItem comboItem12;
        private DevComponents.Editors.IntegerInput nudInterval;
        private DevComponents.Editors.IntegerInput nudShows;
        private DevComponents.DotNetBar.LabelX lbShows;
        private DevComponents.DotNetBar.LabelX lbInterval;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbEnableSchedule;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiEndTime;
        private DevComponents.DotNetBar.LabelX lbEndTime;
        private DevComponents.Editors.DateTimeAdv.DateTimeInput dtiStartTime;
        private DevComponents.DotNetBar.LabelX lbStartTime;
        private DevComponents.DotNetBar.LabelX lbDayOfWeek;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSat;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbThu;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbFri;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbWed;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbSun;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbTue;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbMon;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMode;
        private DevComponents.DotNetBar.SuperTooltip superTooltip1;
    }
}
