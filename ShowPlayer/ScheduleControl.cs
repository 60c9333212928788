/*
 * Edits one Schedule through a WinForms user control built from DotNetBar widgets. The caller
 * assigns the Schedule property, which copies the schedule's values into the widgets. The user
 * edits them, and the caller then calls ApplySettings, which checks the input and writes it back
 * into the same schedule object. The schedule-type combo box drives the enum value and, through
 * its change handler, which date and day-of-week widgets are shown.
 */
namespace ShowPlayer
{
    using DevComponents.DotNetBar;
    using DevComponents.DotNetBar.Controls;
    using DevComponents.Editors;
    using DevComponents.Editors.DateTimeAdv;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ScheduleControl : UserControl
    {
        /// <summary>
        /// The schedule being edited, held by reference. ApplySettings writes into this object, so
        /// it must be assigned through the Schedule property before ApplySettings runs.
        /// </summary>
        private Schedule schedule;
        private IContainer components;
        private DevComponents.DotNetBar.LabelX label2;
        private DevComponents.DotNetBar.LabelX label1;
        private CheckBoxX cbMon;
        private CheckBoxX cbTue;
        private CheckBoxX cbWed;
        private CheckBoxX cbThu;
        private CheckBoxX cbSat;
        private CheckBoxX cbFri;
        private CheckBoxX cbSun;
        private ComboBoxEx cbScheduleType;
        private DevComponents.DotNetBar.LabelX label3;
        private DateTimePicker dtpStartDate;
        private DevComponents.DotNetBar.LabelX lbStartDate;
        private DateTimePicker dtpEndDate;
        private DevComponents.DotNetBar.LabelX lbEndDate;
        private CheckBoxX cbEnabled;
        private DevComponents.DotNetBar.LabelX label6;
        private TextBox tbDescription;
        private DevComponents.DotNetBar.LabelX lbDayOfWeek;
        private GroupPanel gpSchedule;
        private PictureBox pictureBox2;
        private DateTimeInput tbEndTime;
        private DateTimeInput tbStartTime;

        /// <summary>
        /// InitializeComponent must run first because it creates the widgets and attaches the
        /// type-change handler. Setting SelectedIndex to 0 (Daily) raises that handler, which hides
        /// the date and day widgets until a schedule is loaded.
        /// </summary>
        public ScheduleControl()
        {
            this.InitializeComponent();
            this.cbScheduleType.SelectedIndex = 0;
            this.tbStartTime.Text = "17:00";
            this.tbEndTime.Text = "21:00";
        }

        /// <summary>
        /// Returns true only when the schedule was updated. Hard errors are checked first: a
        /// reversed date range, or no days picked for a range or day-of-week schedule. Then come
        /// yes/no confirmations, where any answer other than Yes returns false. No schedule field
        /// is written unless every check passes.
        /// </summary>
        public bool ApplySettings()
        {
            try
            {
                Time aStart = new Time(tbStartTime.Text);
                Time aEnd = new Time(tbEndTime.Text);
                DateTime dtStartDate = dtpStartDate.Value;
                DateTime dtEndDate = dtpEndDate.Value;
                byte theDaysOfWeek = DaysOfWeek();
                // The cast relies on the Schedule.EScheduleType values matching the combo order
                // set in InitializeComponent: Daily, Days of Week, Single Date, Date Range.
                Schedule.EScheduleType scheduleType = (Schedule.EScheduleType)cbScheduleType.SelectedIndex;
                // Equal start and end dates pass. Only a start strictly later than the end is
                // rejected.
                if ( (scheduleType == Schedule.EScheduleType.DATE_RANGE) && (dtStartDate > dtEndDate) )
                {
                    MessageBoxEx.Show("The End date must be AFTER the start date.", "Invaid date range", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                if ((scheduleType == Schedule.EScheduleType.DATE_RANGE) || (scheduleType == Schedule.EScheduleType.DAY_OF_WEEK) )
                    if (theDaysOfWeek == 0)
                    {
                        MessageBoxEx.Show("Please select some days of the week.", "No days selected.", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                if (!cbEnabled.Checked)
                    if (MessageBoxEx.Show("The schedule is not enabled." + Environment.NewLine + "Are you sure you wish to continue?", "Schedule not enabled", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                        return false;

                // Dates are compared with today's date at midnight, so a schedule starting today
                // is not treated as past.
                if (scheduleType == Schedule.EScheduleType.DATE_RANGE)
                    if (dtStartDate < DateTime.Now.Date)
                        if (MessageBoxEx.Show("The schedule start date is in the past." + Environment.NewLine + "Are you sure you wish to continue?", "Invalid Start Date", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                            return false;

                if (scheduleType == Schedule.EScheduleType.SINGLE_DATE)
                    if (dtStartDate < DateTime.Now.Date)
                        if (MessageBoxEx.Show("The schedule date is in the past." + Environment.NewLine + "Are you sure you wish to continue?", "Invalid Date", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                            return false;

                if (scheduleType == Schedule.EScheduleType.DATE_RANGE)
                    if (dtEndDate < DateTime.Now.Date)
                        if (MessageBoxEx.Show("The schedule end date is in the past." + Environment.NewLine + "Are you sure you wish to continue?", "Invalid End Date", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                            return false;


                // Reached only after all checks and confirmations, so a rejected or cancelled edit
                // leaves the schedule unchanged.
                schedule.StartTime = aStart;
                schedule.EndTime = aEnd;
                schedule.StartDate = dtStartDate;
                schedule.EndDate = dtEndDate;
                schedule.Description = tbDescription.Text;
                schedule.DaysOfWeek = theDaysOfWeek;
                schedule.ScheduleType = scheduleType;
                schedule.Enabled = cbEnabled.Checked;
            }
            catch(Exception ex)
            {
                // Any exception thrown in the try block, including one from building a Time from
                // the time text, is reported to the user and turned into a false result.
                MessageBoxEx.Show(ex.Message, "Error", MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Packs the seven check boxes into one bit per day: Mon=1, Tue=2, Wed=4, Thu=8, Fri=16,
        /// Sat=32, Sun=64. For example, Mon, Wed and Fri give 1+4+16=21. The highest value is 127,
        /// which fits in a byte, and 0 means no day is picked.
        /// </summary>
        private byte DaysOfWeek()
        {
            byte theDaysOfWeek = 0;
            if (cbMon.Checked)
                theDaysOfWeek++;
            if (cbTue.Checked)
                theDaysOfWeek += 2;
            if (cbWed.Checked)
                theDaysOfWeek += 4;
            if (cbThu.Checked)
                theDaysOfWeek += 8;
            if (cbFri.Checked)
                theDaysOfWeek += 16;
            if (cbSat.Checked)
                theDaysOfWeek += 32;
            if (cbSun.Checked)
                theDaysOfWeek += 64;

            return theDaysOfWeek;

        }

        /// <summary>
        /// Shows only the widgets that matter for the chosen type. Index 2 (Single Date) shows one
        /// date labelled "Date :". Index 3 (Date Range) shows both dates, labels the first "From
        /// Date :" and shows the days. Index 1 shows only the days, and index 0 hides all of them.
        /// </summary>
        private void cbScheduleType_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.lbStartDate.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 2)));
            this.dtpStartDate.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 2)));
            this.lbStartDate.Text = ((this.cbScheduleType.SelectedIndex == 3) ? "From Date :" : "Date :");
            this.lbEndDate.Visible = (bool)(this.cbScheduleType.SelectedIndex == 3);
            this.dtpEndDate.Visible = (bool)(this.cbScheduleType.SelectedIndex == 3);
            this.lbDayOfWeek.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbMon.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbTue.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbWed.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbThu.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbFri.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbSat.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
            this.cbSun.Visible = (((this.cbScheduleType.SelectedIndex == 3) | (this.cbScheduleType.SelectedIndex == 1)));
        }

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base class
        /// release the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout. It fixes the combo item order that ApplySettings casts to the
        /// enum and wires the type-change handler. All widgets sit in one panel that fills the
        /// control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new DevComponents.DotNetBar.LabelX();
            this.cbMon = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbTue = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbWed = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbThu = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSat = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbFri = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbSun = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cbScheduleType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.label3 = new DevComponents.DotNetBar.LabelX();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.lbStartDate = new DevComponents.DotNetBar.LabelX();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.lbEndDate = new DevComponents.DotNetBar.LabelX();
            this.lbDayOfWeek = new DevComponents.DotNetBar.LabelX();
            this.label6 = new DevComponents.DotNetBar.LabelX();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.cbEnabled = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.gpSchedule = new DevComponents.DotNetBar.Controls.GroupPanel();
            this.tbEndTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.tbStartTime = new DevComponents.Editors.DateTimeAdv.DateTimeInput();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.gpSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // label2
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label2.Location = new System.Drawing.Point(65, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 3;
            this.label2.Text = "End Time :";
            this.label2.TextAlignment = System.Drawing.StringAlignment.Far;
            // label1
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label1.Location = new System.Drawing.Point(61, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Start Time :";
            this.label1.TextAlignment = System.Drawing.StringAlignment.Far;
            // cbMon
            this.cbMon.AutoSize = true;
            this.cbMon.BackColor = System.Drawing.Color.Transparent;
            this.cbMon.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbMon.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbMon.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbMon.Location = new System.Drawing.Point(125, 105);
            this.cbMon.Name = "cbMon";
            this.cbMon.Size = new System.Drawing.Size(25, 39);
            this.cbMon.TabIndex = 6;
            this.cbMon.Text = "Mon";
            // cbTue
            this.cbTue.AutoSize = true;
            this.cbTue.BackColor = System.Drawing.Color.Transparent;
            this.cbTue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbTue.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbTue.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbTue.Location = new System.Drawing.Point(157, 105);
            this.cbTue.Name = "cbTue";
            this.cbTue.Size = new System.Drawing.Size(22, 39);
            this.cbTue.TabIndex = 7;
            this.cbTue.Text = "Tue";
            // cbWed
            this.cbWed.AutoSize = true;
            this.cbWed.BackColor = System.Drawing.Color.Transparent;
            this.cbWed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbWed.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbWed.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbWed.Location = new System.Drawing.Point(186, 105);
            this.cbWed.Name = "cbWed";
            this.cbWed.Size = new System.Drawing.Size(26, 39);
            this.cbWed.TabIndex = 8;
            this.cbWed.Text = "Wed";
            // cbThu
            this.cbThu.AutoSize = true;
            this.cbThu.BackColor = System.Drawing.Color.Transparent;
            this.cbThu.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbThu.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbThu.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbThu.Location = new System.Drawing.Point(219, 105);
            this.cbThu.Name = "cbThu";
            this.cbThu.Size = new System.Drawing.Size(22, 39);
            this.cbThu.TabIndex = 9;
            this.cbThu.Text = "Thu";
            // cbSat
            this.cbSat.AutoSize = true;
            this.cbSat.BackColor = System.Drawing.Color.Transparent;
            this.cbSat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSat.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbSat.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbSat.Location = new System.Drawing.Point(275, 105);
            this.cbSat.Name = "cbSat";
            this.cbSat.Size = new System.Drawing.Size(20, 39);
            this.cbSat.TabIndex = 10;
            this.cbSat.Text = "Sat";
            // cbFri
            this.cbFri.AutoSize = true;
            this.cbFri.BackColor = System.Drawing.Color.Transparent;
            this.cbFri.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbFri.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbFri.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbFri.Location = new System.Drawing.Point(248, 105);
            this.cbFri.Name = "cbFri";
            this.cbFri.Size = new System.Drawing.Size(20, 39);
            this.cbFri.TabIndex = 10;
            this.cbFri.Text = "Fri";
            // cbSun
            this.cbSun.AutoSize = true;
            this.cbSun.BackColor = System.Drawing.Color.Transparent;
            this.cbSun.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbSun.CheckBoxPosition = DevComponents.DotNetBar.eCheckBoxPosition.Bottom;
            this.cbSun.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbSun.Location = new System.Drawing.Point(302, 105);
            this.cbSun.Name = "cbSun";
            this.cbSun.Size = new System.Drawing.Size(23, 39);
            this.cbSun.TabIndex = 11;
            this.cbSun.Text = "Sun";
            // cbScheduleType
            this.cbScheduleType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cbScheduleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScheduleType.FormattingEnabled = true;
            this.cbScheduleType.ItemHeight = 15;
            this.cbScheduleType.Items.AddRange(new object[] {
            "Daily",
            "Days of Week",
            "Single Date",
            "Date Range"});
            this.cbScheduleType.Location = new System.Drawing.Point(276, 6);
            this.cbScheduleType.Name = "cbScheduleType";
            this.cbScheduleType.Size = new System.Drawing.Size(121, 21);
            this.cbScheduleType.TabIndex = 12;
            this.cbScheduleType.SelectedIndexChanged += new System.EventHandler(this.cbScheduleType_SelectedIndexChanged);
            // label3
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label3.Location = new System.Drawing.Point(239, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "Type";
            // dtpStartDate
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpStartDate.Location = new System.Drawing.Point(126, 81);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(84, 20);
            this.dtpStartDate.TabIndex = 15;
            // lbStartDate
            this.lbStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lbStartDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbStartDate.Location = new System.Drawing.Point(59, 86);
            this.lbStartDate.Name = "lbStartDate";
            this.lbStartDate.Size = new System.Drawing.Size(60, 15);
            this.lbStartDate.TabIndex = 14;
            this.lbStartDate.Text = "From Date :";
            this.lbStartDate.TextAlignment = System.Drawing.StringAlignment.Far;
            // dtpEndDate
            this.dtpEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEndDate.Location = new System.Drawing.Point(276, 81);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(84, 20);
            this.dtpEndDate.TabIndex = 17;
            // lbEndDate
            this.lbEndDate.AutoSize = true;
            this.lbEndDate.BackColor = System.Drawing.Color.Transparent;
            this.lbEndDate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbEndDate.Location = new System.Drawing.Point(225, 84);
            this.lbEndDate.Name = "lbEndDate";
            this.lbEndDate.Size = new System.Drawing.Size(45, 15);
            this.lbEndDate.TabIndex = 18;
            this.lbEndDate.Text = "To Date:";
            // lbDayOfWeek
            this.lbDayOfWeek.AutoSize = true;
            this.lbDayOfWeek.BackColor = System.Drawing.Color.Transparent;
            this.lbDayOfWeek.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lbDayOfWeek.Location = new System.Drawing.Point(42, 124);
            this.lbDayOfWeek.Name = "lbDayOfWeek";
            this.lbDayOfWeek.Size = new System.Drawing.Size(77, 15);
            this.lbDayOfWeek.TabIndex = 22;
            this.lbDayOfWeek.Text = "Days of Week :";
            this.lbDayOfWeek.TextAlignment = System.Drawing.StringAlignment.Far;
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.label6.Location = new System.Drawing.Point(56, 57);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(64, 15);
            this.label6.TabIndex = 21;
            this.label6.Text = "Description :";
            this.label6.TextAlignment = System.Drawing.StringAlignment.Far;
            // tbDescription
            this.tbDescription.Location = new System.Drawing.Point(126, 55);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(325, 20);
            this.tbDescription.TabIndex = 20;
            // cbEnabled
            this.cbEnabled.AutoSize = true;
            this.cbEnabled.BackColor = System.Drawing.Color.Transparent;
            this.cbEnabled.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbEnabled.CheckSignSize = new System.Drawing.Size(18, 18);
            this.cbEnabled.Location = new System.Drawing.Point(378, 119);
            this.cbEnabled.Name = "cbEnabled";
            this.cbEnabled.Size = new System.Drawing.Size(73, 27);
            this.cbEnabled.TabIndex = 19;
            this.cbEnabled.Text = "Schedule\r\nEnabled";
            // gpSchedule
            this.gpSchedule.CanvasColor = System.Drawing.SystemColors.Control;
            this.gpSchedule.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.gpSchedule.Controls.Add(this.tbEndTime);
            this.gpSchedule.Controls.Add(this.tbStartTime);
            this.gpSchedule.Controls.Add(this.pictureBox2);
            this.gpSchedule.Controls.Add(this.lbDayOfWeek);
            this.gpSchedule.Controls.Add(this.cbSat);
            this.gpSchedule.Controls.Add(this.label6);
            this.gpSchedule.Controls.Add(this.cbThu);
            this.gpSchedule.Controls.Add(this.tbDescription);
            this.gpSchedule.Controls.Add(this.cbFri);
            this.gpSchedule.Controls.Add(this.cbEnabled);
            this.gpSchedule.Controls.Add(this.cbWed);
            this.gpSchedule.Controls.Add(this.dtpStartDate);
            this.gpSchedule.Controls.Add(this.cbSun);
            this.gpSchedule.Controls.Add(this.lbEndDate);
            this.gpSchedule.Controls.Add(this.cbTue);
            this.gpSchedule.Controls.Add(this.label1);
            this.gpSchedule.Controls.Add(this.cbScheduleType);
            this.gpSchedule.Controls.Add(this.dtpEndDate);
            this.gpSchedule.Controls.Add(this.cbMon);
            this.gpSchedule.Controls.Add(this.label2);
            this.gpSchedule.Controls.Add(this.label3);
            this.gpSchedule.Controls.Add(this.lbStartDate);
            this.gpSchedule.DisabledBackColor = System.Drawing.Color.Empty;
            this.gpSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpSchedule.Location = new System.Drawing.Point(0, 0);
            this.gpSchedule.Name = "gpSchedule";
            this.gpSchedule.Size = new System.Drawing.Size(472, 172);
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
            this.gpSchedule.TabIndex = 20;
            this.gpSchedule.Text = "Schedule";
            // tbEndTime
            this.tbEndTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbEndTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.tbEndTime.ButtonDropDown.Visible = true;
            this.tbEndTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.tbEndTime.IsPopupCalendarOpen = false;
            this.tbEndTime.Location = new System.Drawing.Point(126, 29);
            this.tbEndTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbEndTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.tbEndTime.MonthCalendar.ClearButtonVisible = true;
            this.tbEndTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbEndTime.MonthCalendar.DisplayMonth = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.tbEndTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.tbEndTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbEndTime.MonthCalendar.TodayButtonVisible = true;
            this.tbEndTime.MonthCalendar.Visible = false;
            this.tbEndTime.Name = "tbEndTime";
            this.tbEndTime.Size = new System.Drawing.Size(84, 20);
            this.tbEndTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tbEndTime.TabIndex = 26;
            // tbStartTime
            this.tbStartTime.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStartTime.ButtonDropDown.Shortcut = DevComponents.DotNetBar.eShortcut.AltDown;
            this.tbStartTime.ButtonDropDown.Visible = true;
            this.tbStartTime.Format = DevComponents.Editors.eDateTimePickerFormat.ShortTime;
            this.tbStartTime.IsPopupCalendarOpen = false;
            this.tbStartTime.Location = new System.Drawing.Point(126, 4);
            this.tbStartTime.MonthCalendar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStartTime.MonthCalendar.CalendarDimensions = new System.Drawing.Size(1, 1);
            this.tbStartTime.MonthCalendar.ClearButtonVisible = true;
            this.tbStartTime.MonthCalendar.CommandsBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStartTime.MonthCalendar.DisplayMonth = new System.DateTime(2019, 10, 1, 0, 0, 0, 0);
            this.tbStartTime.MonthCalendar.FirstDayOfWeek = System.DayOfWeek.Monday;
            this.tbStartTime.MonthCalendar.NavigationBackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.tbStartTime.MonthCalendar.TodayButtonVisible = true;
            this.tbStartTime.MonthCalendar.Visible = false;
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.Size = new System.Drawing.Size(84, 20);
            this.tbStartTime.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.tbStartTime.TabIndex = 25;
            // pictureBox2
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.Image = global::ShowPlayer.Properties.Resources.schedule;
            this.pictureBox2.InitialImage = null;
            this.pictureBox2.Location = new System.Drawing.Point(3, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(45, 45);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 1;
            this.pictureBox2.TabStop = false;
            // ScheduleControl
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gpSchedule);
            this.Name = "ScheduleControl";
            this.Size = new System.Drawing.Size(472, 172);
            this.gpSchedule.ResumeLayout(false);
            this.gpSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A null assignment is ignored and leaves the current schedule and widgets as they are.
        /// </summary>
        public Schedule Schedule
        {
            get
            {
                return this.schedule;
            }
            set
            {
                if (value != null)
                {
                    this.schedule = value;
                    this.tbStartTime.Text = this.schedule.StartTime.ToString();
                    this.tbEndTime.Text = this.schedule.EndTime.ToString();
                    this.dtpStartDate.Value = this.schedule.StartDate;
                    this.dtpEndDate.Value = this.schedule.EndDate;
                    this.tbDescription.Text = this.schedule.Description;
                    // Setting the index raises the type-change handler when it changes, so widget
                    // visibility follows the loaded schedule's type.
                    this.cbScheduleType.SelectedIndex = (int)this.schedule.ScheduleType;
                    // Decodes each day with the same bit values that DaysOfWeek uses to encode it.
                    // For example, 21 checks Mon, Wed and Fri, and the bit for 128 is never read.
                    this.cbMon.Checked = (this.schedule.DaysOfWeek & 1) > 0;
                    this.cbTue.Checked = (this.schedule.DaysOfWeek & 2) > 0;
                    this.cbWed.Checked = (this.schedule.DaysOfWeek & 4) > 0;
                    this.cbThu.Checked = (this.schedule.DaysOfWeek & 8) > 0;
                    this.cbFri.Checked = (this.schedule.DaysOfWeek & 16) > 0;
                    this.cbSat.Checked = (this.schedule.DaysOfWeek & 32) > 0;
                    this.cbSun.Checked = (this.schedule.DaysOfWeek & 64) > 0;
                    this.cbEnabled.Checked = this.schedule.Enabled;
                }
            }
        }
    }
}
