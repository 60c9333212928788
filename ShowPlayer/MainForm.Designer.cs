namespace ShowPlayer
{
    partial class MainForm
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.miFile = new System.Windows.Forms.ToolStripMenuItem();
            this.miNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.miExit = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lbModeStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbScreenText = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpShows = new System.Windows.Forms.TabPage();
            this.tpMode = new System.Windows.Forms.TabPage();
            this.tpSchedules = new System.Windows.Forms.TabPage();
            this.tpEvents = new System.Windows.Forms.TabPage();
            this.tpInteractive = new System.Windows.Forms.TabPage();
            this.tpText = new System.Windows.Forms.TabPage();
            this.tpDevices = new System.Windows.Forms.TabPage();
            this.tpApp = new System.Windows.Forms.TabPage();
            this.showListControl = new ShowPlayer.ShowListControl();
            this.modeControl = new ShowPlayer.ModeControl();
            this.scheduleControl = new ShowPlayer.ScheduleControl();
            this.interactiveControl = new ShowPlayer.InteractiveControl();
            this.textMessageControl = new ShowPlayer.TextMessageControl();
            this.deviceControl = new ShowPlayer.DeviceControl();
            this.appControl = new ShowPlayer.AppControl();
            this.lbSchedules = new System.Windows.Forms.ListBox();
            this.bnAddSchedule = new System.Windows.Forms.Button();
            this.bnRemoveSchedule = new System.Windows.Forms.Button();
            this.bnApplySchedule = new System.Windows.Forms.Button();
            this.bnScheduleShows = new System.Windows.Forms.Button();
            this.cbScheduleAction = new System.Windows.Forms.ComboBox();
            this.lbAction = new System.Windows.Forms.Label();
            this.cbEventsOwner = new System.Windows.Forms.ComboBox();
            this.lbEvents = new System.Windows.Forms.ListBox();
            this.bnAddEvent = new System.Windows.Forms.Button();
            this.bnEditEvent = new System.Windows.Forms.Button();
            this.bnRemoveEvent = new System.Windows.Forms.Button();
            this.lbAlerts = new System.Windows.Forms.ListBox();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miFile });
            this.menuStrip1.Name = "menuStrip1";
            this.miFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.miNew, this.miOpen, this.miSave, this.miSaveAs, this.miExit });
            this.miFile.Name = "miFile";
            this.miFile.Text = "&File";
            this.miNew.Name = "miNew";
            this.miNew.Text = "&New Project";
            this.miNew.Click += new System.EventHandler(this.miNew_Click);
            this.miOpen.Name = "miOpen";
            this.miOpen.Text = "&Open Project...";
            this.miOpen.Click += new System.EventHandler(this.miOpen_Click);
            this.miSave.Name = "miSave";
            this.miSave.Text = "&Save Project";
            this.miSave.Click += new System.EventHandler(this.miSave_Click);
            this.miSaveAs.Name = "miSaveAs";
            this.miSaveAs.Text = "Save Project &As...";
            this.miSaveAs.Click += new System.EventHandler(this.miSaveAs_Click);
            this.miExit.Name = "miExit";
            this.miExit.Text = "E&xit";
            this.miExit.Click += new System.EventHandler(this.miExit_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.lbModeStatus, this.lbScreenText });
            this.statusStrip1.Name = "statusStrip1";
            this.lbModeStatus.Name = "lbModeStatus";
            this.lbModeStatus.Text = "Mode: Manual";
            this.lbScreenText.Name = "lbScreenText";
            this.lbScreenText.Text = "";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpShows);
            this.tabControl1.Controls.Add(this.tpMode);
            this.tabControl1.Controls.Add(this.tpSchedules);
            this.tabControl1.Controls.Add(this.tpEvents);
            this.tabControl1.Controls.Add(this.tpInteractive);
            this.tabControl1.Controls.Add(this.tpText);
            this.tabControl1.Controls.Add(this.tpDevices);
            this.tabControl1.Controls.Add(this.tpApp);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tpShows.Text = "Shows";
            this.tpShows.Name = "tpShows";
            this.tpMode.Text = "Mode";
            this.tpMode.Name = "tpMode";
            this.tpSchedules.Text = "Schedules";
            this.tpSchedules.Name = "tpSchedules";
            this.tpEvents.Text = "Events";
            this.tpEvents.Name = "tpEvents";
            this.tpInteractive.Text = "Interactive";
            this.tpInteractive.Name = "tpInteractive";
            this.tpText.Text = "Text Messages";
            this.tpText.Name = "tpText";
            this.tpDevices.Text = "Devices";
            this.tpDevices.Name = "tpDevices";
            this.tpApp.Text = "Mobile App";
            this.tpApp.Name = "tpApp";
            this.showListControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpShows.Controls.Add(this.showListControl);
            this.modeControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpMode.Controls.Add(this.modeControl);
            this.interactiveControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpInteractive.Controls.Add(this.interactiveControl);
            this.textMessageControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpText.Controls.Add(this.textMessageControl);
            this.deviceControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpDevices.Controls.Add(this.deviceControl);
            this.appControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpApp.Controls.Add(this.appControl);
            // 
            // schedules page
            // 
            this.lbSchedules.Location = new System.Drawing.Point(6, 6);
            this.lbSchedules.Size = new System.Drawing.Size(300, 290);
            this.lbSchedules.Name = "lbSchedules";
            this.lbSchedules.SelectedIndexChanged += new System.EventHandler(this.lbSchedules_SelectedIndexChanged);
            this.bnAddSchedule.Location = new System.Drawing.Point(6, 302);
            this.bnAddSchedule.Size = new System.Drawing.Size(90, 23);
            this.bnAddSchedule.Text = "Add";
            this.bnAddSchedule.Name = "bnAddSchedule";
            this.bnAddSchedule.Click += new System.EventHandler(this.bnAddSchedule_Click);
            this.bnRemoveSchedule.Location = new System.Drawing.Point(102, 302);
            this.bnRemoveSchedule.Size = new System.Drawing.Size(90, 23);
            this.bnRemoveSchedule.Text = "Remove";
            this.bnRemoveSchedule.Name = "bnRemoveSchedule";
            this.bnRemoveSchedule.Click += new System.EventHandler(this.bnRemoveSchedule_Click);
            this.scheduleControl.Location = new System.Drawing.Point(312, 6);
            this.scheduleControl.Size = new System.Drawing.Size(600, 215);
            this.scheduleControl.Name = "scheduleControl";
            this.lbAction.Location = new System.Drawing.Point(312, 230);
            this.lbAction.Size = new System.Drawing.Size(60, 21);
            this.lbAction.Text = "Action :";
            this.cbScheduleAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbScheduleAction.Location = new System.Drawing.Point(378, 227);
            this.cbScheduleAction.Size = new System.Drawing.Size(220, 21);
            this.cbScheduleAction.Name = "cbScheduleAction";
            this.cbScheduleAction.Items.AddRange(new object[] {
            "Play Shows Continuously",
            "Play Shows at a Specified Interval",
            "Interactive",
            "Custom Hourly Events",
            "Play Shows Continuously (With Requests)"});
            this.bnScheduleShows.Location = new System.Drawing.Point(604, 226);
            this.bnScheduleShows.Size = new System.Drawing.Size(90, 23);
            this.bnScheduleShows.Text = "Shows...";
            this.bnScheduleShows.Name = "bnScheduleShows";
            this.bnScheduleShows.Click += new System.EventHandler(this.bnScheduleShows_Click);
            this.bnApplySchedule.Location = new System.Drawing.Point(700, 226);
            this.bnApplySchedule.Size = new System.Drawing.Size(84, 23);
            this.bnApplySchedule.Text = "Apply";
            this.bnApplySchedule.Name = "bnApplySchedule";
            this.bnApplySchedule.Click += new System.EventHandler(this.bnApplySchedule_Click);
            this.tpSchedules.Controls.Add(this.lbSchedules);
            this.tpSchedules.Controls.Add(this.bnAddSchedule);
            this.tpSchedules.Controls.Add(this.bnRemoveSchedule);
            this.tpSchedules.Controls.Add(this.scheduleControl);
            this.tpSchedules.Controls.Add(this.lbAction);
            this.tpSchedules.Controls.Add(this.cbScheduleAction);
            this.tpSchedules.Controls.Add(this.bnScheduleShows);
            this.tpSchedules.Controls.Add(this.bnApplySchedule);
            // 
            // events page
            // 
            this.cbEventsOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEventsOwner.Location = new System.Drawing.Point(6, 6);
            this.cbEventsOwner.Size = new System.Drawing.Size(400, 21);
            this.cbEventsOwner.Name = "cbEventsOwner";
            this.cbEventsOwner.SelectedIndexChanged += new System.EventHandler(this.cbEventsOwner_SelectedIndexChanged);
            this.lbEvents.Location = new System.Drawing.Point(6, 33);
            this.lbEvents.Size = new System.Drawing.Size(680, 260);
            this.lbEvents.Name = "lbEvents";
            this.lbEvents.DoubleClick += new System.EventHandler(this.bnEditEvent_Click);
            this.bnAddEvent.Location = new System.Drawing.Point(6, 302);
            this.bnAddEvent.Size = new System.Drawing.Size(90, 23);
            this.bnAddEvent.Text = "Add";
            this.bnAddEvent.Name = "bnAddEvent";
            this.bnAddEvent.Click += new System.EventHandler(this.bnAddEvent_Click);
            this.bnEditEvent.Location = new System.Drawing.Point(102, 302);
            this.bnEditEvent.Size = new System.Drawing.Size(90, 23);
            this.bnEditEvent.Text = "Edit";
            this.bnEditEvent.Name = "bnEditEvent";
            this.bnEditEvent.Click += new System.EventHandler(this.bnEditEvent_Click);
            this.bnRemoveEvent.Location = new System.Drawing.Point(198, 302);
            this.bnRemoveEvent.Size = new System.Drawing.Size(90, 23);
            this.bnRemoveEvent.Text = "Remove";
            this.bnRemoveEvent.Name = "bnRemoveEvent";
            this.bnRemoveEvent.Click += new System.EventHandler(this.bnRemoveEvent_Click);
            this.tpEvents.Controls.Add(this.cbEventsOwner);
            this.tpEvents.Controls.Add(this.lbEvents);
            this.tpEvents.Controls.Add(this.bnAddEvent);
            this.tpEvents.Controls.Add(this.bnEditEvent);
            this.tpEvents.Controls.Add(this.bnRemoveEvent);
            // 
            // lbAlerts
            // 
            this.lbAlerts.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbAlerts.Height = 80;
            this.lbAlerts.Name = "lbAlerts";
            this.lbAlerts.Click += new System.EventHandler(this.lbAlerts_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.lbAlerts);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "Show Player";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem miFile;
        private System.Windows.Forms.ToolStripMenuItem miNew;
        private System.Windows.Forms.ToolStripMenuItem miOpen;
        private System.Windows.Forms.ToolStripMenuItem miSave;
        private System.Windows.Forms.ToolStripMenuItem miSaveAs;
        private System.Windows.Forms.ToolStripMenuItem miExit;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lbModeStatus;
        private System.Windows.Forms.ToolStripStatusLabel lbScreenText;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpShows;
        private System.Windows.Forms.TabPage tpMode;
        private System.Windows.Forms.TabPage tpSchedules;
        private System.Windows.Forms.TabPage tpEvents;
        private System.Windows.Forms.TabPage tpInteractive;
        private System.Windows.Forms.TabPage tpText;
        private System.Windows.Forms.TabPage tpDevices;
        private System.Windows.Forms.TabPage tpApp;
        private ShowListControl showListControl;
        private ModeControl modeControl;
        private ScheduleControl scheduleControl;
        private InteractiveControl interactiveControl;
        private TextMessageControl textMessageControl;
        private DeviceControl deviceControl;
        private AppControl appControl;
        private System.Windows.Forms.ListBox lbSchedules;
        private System.Windows.Forms.Button bnAddSchedule;
        private System.Windows.Forms.Button bnRemoveSchedule;
        private System.Windows.Forms.Button bnApplySchedule;
        private System.Windows.Forms.Button bnScheduleShows;
        private System.Windows.Forms.ComboBox cbScheduleAction;
        private System.Windows.Forms.Label lbAction;
        private System.Windows.Forms.ComboBox cbEventsOwner;
        private System.Windows.Forms.ListBox lbEvents;
        private System.Windows.Forms.Button bnAddEvent;
        private System.Windows.Forms.Button bnEditEvent;
        private System.Windows.Forms.Button bnRemoveEvent;
        private System.Windows.Forms.ListBox lbAlerts;
    }
}
