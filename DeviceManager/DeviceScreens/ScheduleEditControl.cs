/*
 * Shows a device's schedule block in a read-only grid with one row per schedule, and lets the user
 * edit the selected row through the time pickers, day check boxes, mode list and the interval and
 * show counts. DisplayDetails stores the received block and tags each grid row with a new schedule
 * object built from the matching received schedule. Every edit handler writes into the selected
 * row's tag and then redraws that row through DisplayScheduleRow. The isLoading flag is raised
 * while dgvSchedules_SelectionChanged fills the editors, so the handlers ignore the change events
 * that this filling raises. AddScheduleChanged later compares each row's tag with the stored block
 * by position and, if anything differs, appends the whole schedule record to a config byte list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager.DeviceScreens
{
    public partial class ScheduleEditControl : UserControl
    {
        /// <summary>
        /// Received block, kept as the baseline for AddScheduleChanged; while it is null that
        /// method returns false without writing anything.
        /// </summary>
        EventIdentityResponceGeneric.IdentityBlock_Schedule originalBlock = null;
        /// <summary>
        /// Starts true, so the edit handlers do nothing until the first selection change has
        /// finished loading the editors.
        /// </summary>
        private bool isLoading = true;

        public ScheduleEditControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Expects data.schedules to hold at least one entry, because row 0 is selected after the
        /// loop.
        /// </summary>
        public void DisplayDetails(EventIdentityResponceGeneric.IdentityBlock_Schedule data)
        {
            originalBlock = data;
            gpSchedule.Visible = true;
            cbEnableScheduler.Checked = data.schedulerEnabled;
            foreach (var schedule in data.schedules)
            {
                // The row is added empty first so its index is known, and the tag is set before
                // DisplayScheduleRow, which reads everything it shows from the tag.
                int rowIndex = dgvSchedules.Rows.Add();
                EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule newSchedule = new EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule(schedule);
                dgvSchedules.Rows[rowIndex].Tag = newSchedule;
                DisplayScheduleRow(rowIndex);
            }

            // Selecting the first row loads its values into the editors through
            // dgvSchedules_SelectionChanged.
            dgvSchedules.Rows[0].Selected = true;

            AutoSizeGridView();

            Visible = true;
        }

        /// <summary>
        /// Sizes the grid to its content: height is the header plus every row, and width is each
        /// column plus 1 pixel. With columns of 40, 80, 100 and 200 this gives 420 + 4 = 424.
        /// </summary>
        private void AutoSizeGridView()
        {
            int height, width;
            height = dgvSchedules.ColumnHeadersHeight;
            width = 0;
            foreach (DataGridViewRow row in dgvSchedules.Rows)
            {
                height = height + row.Height;
            }
            foreach (DataGridViewColumn col in dgvSchedules.Columns)
            {
                width = width + col.Width + 1;
            }
            dgvSchedules.Height = height;
            dgvSchedules.Width = width;
        }

        /// <summary>
        /// The Id cell is the 1-based row position, not a stored value. A start of 7:05 and an end
        /// of 18:30 display as "07:05 - 18:30". Disabled schedules, and any failure while
        /// formatting, leave the time, days and mode cells blank. Rows without a schedule tag are
        /// left untouched.
        /// </summary>
        private void DisplayScheduleRow(int rowIdx)
        {
            EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule rowSchedule = dgvSchedules.Rows[rowIdx].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
            if (rowSchedule != null)
            {
                try
                {
                    dgvSchedules.Rows[rowIdx].Cells[0].Value = (rowIdx + 1).ToString();
                    if (rowSchedule.enabled)
                    {

                        dgvSchedules.Rows[rowIdx].Cells[1].Value = rowSchedule.startHour.ToString("D2") + ":" + rowSchedule.startMinute.ToString("D2") + " - " + rowSchedule.endHour.ToString("D2") + ":" + rowSchedule.endMinute.ToString("D2");
                        dgvSchedules.Rows[rowIdx].Cells[2].Value = rowSchedule.DaysToString();
                        dgvSchedules.Rows[rowIdx].Cells[3].Value = rowSchedule.ModeToString();
                    }
                    else
                    {
                        dgvSchedules.Rows[rowIdx].Cells[1].Value = "";
                        dgvSchedules.Rows[rowIdx].Cells[2].Value = "";
                        dgvSchedules.Rows[rowIdx].Cells[3].Value = "";
                    }
                }
                catch (Exception e)
                {
                    dgvSchedules.Rows[rowIdx].Cells[1].Value = "";
                    dgvSchedules.Rows[rowIdx].Cells[2].Value = "";
                    dgvSchedules.Rows[rowIdx].Cells[3].Value = "";
                }
            }
        }

        /// <summary>
        /// Shows the start and end labels and pickers only while the schedule box is checked.
        /// </summary>
        private void cbEnableSchedule_CheckedChanged(object sender, EventArgs e)
        {
            if (cbEnableSchedule.Checked)
            {
                lbStartTime.Visible = true;
                lbEndTime.Visible = true;
                dtiStartTime.Visible = true;
                dtiEndTime.Visible = true;

            }
            else
            {
                lbStartTime.Visible = false;
                lbEndTime.Visible = false;
                dtiStartTime.Visible = false;
                dtiEndTime.Visible = false;
            }

        }

        /// <summary>
        /// isLoading is raised first so the editor assignments below are not written back. Without
        /// it, setting cbMode would run cbMode_SelectedIndexChanged and overwrite interval and
        /// numToPlay from spinners that are not yet loaded. Each day box would also rebuild the
        /// mask from partly updated boxes.
        /// </summary>
        private void dgvSchedules_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                isLoading = true;

                if (dgvSchedules.SelectedRows.Count == 1)
                {
                    EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                    sched = dgvSchedules.SelectedRows[0].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                    if (sched != null)
                    {
                        cbEnableSchedule.Checked = sched.enabled;
                        tbId.Text = (dgvSchedules.SelectedRows[0].Index + 1).ToString();
                        // Only the hour and minute matter, so a fixed date is used. An hour above
                        // 23 or a minute above 59 makes DateTime throw, and the outer catch then
                        // skips the remaining editors.
                        dtiStartTime.Value = new DateTime(2000, 1, 1, sched.startHour, sched.startMinute, 0);
                        dtiEndTime.Value = new DateTime(2000, 1, 1, sched.endHour, sched.endMinute, 0);
                        // daysOfWeek is a bit mask running from bit 0 for Sunday to bit 6 for
                        // Saturday, so 0x3E checks Monday through Friday.
                        cbSun.Checked = (sched.daysOfWeek & 0x01) > 0;
                        cbMon.Checked = (sched.daysOfWeek & 0x02) > 0;
                        cbTue.Checked = (sched.daysOfWeek & 0x04) > 0;
                        cbWed.Checked = (sched.daysOfWeek & 0x08) > 0;
                        cbThu.Checked = (sched.daysOfWeek & 0x10) > 0;
                        cbFri.Checked = (sched.daysOfWeek & 0x20) > 0;
                        cbSat.Checked = (sched.daysOfWeek & 0x40) > 0;
                        try
                        {
                            // The mode number is the item's position in the list. A value outside
                            // 0 to 5 throws, and the empty catch leaves the interval editors as
                            // they were. Mode 2 is the only mode that shows the interval and show
                            // count.
                            cbMode.SelectedIndex = sched.mode;
                            if (sched.mode == 2)
                            {
                                nudInterval.Visible = true;
                                nudShows.Visible = true;
                                lbShows.Visible = true;
                                lbInterval.Visible = true;
                                nudShows.Value = sched.numToPlay;
                                nudInterval.Value = sched.interval;
                            }
                            else
                            {
                                nudInterval.Visible = false;
                                nudShows.Visible = false;
                                lbShows.Visible = false;
                                lbInterval.Visible = false;
                            }
                        }
                        catch { }
                        gpSchedule.Visible = true;
                    }
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                // Runs even when an exception was caught, so editing is never left blocked.
                isLoading = false;
            }
        }

        /// <summary>
        /// Both pickers share this handler, and it rewrites all four time fields whichever picker
        /// changed. It needs a selected row.
        /// </summary>
        private void dtiTimes_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                sched = dgvSchedules.SelectedRows[0].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                if (sched != null)
                {
                    sched.startHour = (byte)dtiStartTime.Value.Hour;
                    sched.startMinute = (byte)dtiStartTime.Value.Minute;
                    sched.endHour = (byte)dtiEndTime.Value.Hour;
                    sched.endMinute = (byte)dtiEndTime.Value.Minute;
                    DisplayScheduleRow(dgvSchedules.SelectedRows[0].Index);
                }
            }
        }



        /// <summary>
        /// Rebuilds the whole mask from all seven boxes, so Sunday plus Saturday gives 0x01 + 0x40
        /// = 0x41.
        /// </summary>
        private void cbDays_CheckValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                sched = dgvSchedules.SelectedRows[0].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                if (sched != null)
                {
                    int days = 0;
                    days += cbSun.Checked ? 0x01 : 0x00;
                    days += cbMon.Checked ? 0x02 : 0x00;
                    days += cbTue.Checked ? 0x04 : 0x00;
                    days += cbWed.Checked ? 0x08 : 0x00;
                    days += cbThu.Checked ? 0x10 : 0x00;
                    days += cbFri.Checked ? 0x20 : 0x00;
                    days += cbSat.Checked ? 0x40 : 0x00;
                    sched.daysOfWeek = (byte)days;
                    DisplayScheduleRow(dgvSchedules.SelectedRows[0].Index);
                }
            }
        }



        /// <summary>
        /// This is the handler the designer wires to the schedule enable box. Unchecking it blanks
        /// the row's summary cells but keeps the stored times, days and mode.
        /// </summary>
        private void cbEnableSchedule_CheckedChanged_1(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                sched = dgvSchedules.SelectedRows[0].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                if (sched != null)
                {
                    sched.enabled = cbEnableSchedule.Checked;
                    DisplayScheduleRow(dgvSchedules.SelectedRows[0].Index);
                }
            }
        }

        /// <summary>
        /// Also wired to both numeric editors, so changing the interval or show count lands here.
        /// For mode 2 the spinner values are copied into the schedule. Other modes keep whatever
        /// interval and numToPlay the schedule already held.
        /// </summary>
        private void cbMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                sched = dgvSchedules.SelectedRows[0].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                if (sched != null)
                {
                    sched.mode = (byte)cbMode.SelectedIndex;
                    if (sched.mode == 2)
                    {
                        sched.interval = (byte)nudInterval.Value;
                        sched.numToPlay = (byte)nudShows.Value;
                        nudInterval.Visible = true;
                        nudShows.Visible = true;
                        lbShows.Visible = true;
                        lbInterval.Visible = true;
                        nudShows.Value = sched.numToPlay;
                        nudInterval.Value = sched.interval;
                    }
                    else
                    {
                        nudInterval.Visible = false;
                        nudShows.Visible = false;
                        lbShows.Visible = false;
                        lbInterval.Visible = false;
                    }
                    DisplayScheduleRow(dgvSchedules.SelectedRows[0].Index);
                }
            }
        }

        /// <summary>
        /// Returns true, after appending, only when the scheduler flag or some schedule differs.
        /// Schedule i is compared with originalBlock.schedules[i] by position, using
        /// schedule.Equals. Nothing is appended when there is no change.
        /// </summary>
        internal bool AddScheduleChanged(List<byte> config)
        {
            if (originalBlock == null)
                return false;

            bool changed = false;
            
            if (originalBlock.schedulerEnabled != cbEnableScheduler.Checked)
            {
                changed = true;
            }

            for (int i = 0; i < dgvSchedules.Rows.Count; i++)
            {
                EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                sched = dgvSchedules.Rows[i].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                if (sched != null)
                {
                    if (!sched.Equals(originalBlock.schedules[i]))
                    {
                        changed = true;
                    }
                }
            }


            if (changed)
            {
                // Record layout: type 8, a length byte, the scheduler flag, the schedule count,
                // then 9 bytes per schedule.
                config.Add(8);
                // The length covers the flag and count bytes plus 9 per schedule, so 4 schedules
                // give 2 + 36 = 38. The byte cast keeps only the low 8 bits, so 29 schedules give
                // 263, which is stored as 7.
                config.Add((byte)(0x02 + (9 * dgvSchedules.Rows.Count))); // Length
                config.Add((byte)(0x01 & (cbEnableScheduler.Checked ? 1 : 0)));
                config.Add((byte)(dgvSchedules.Rows.Count));
                for (int i = 0; i < dgvSchedules.Rows.Count; i++)
                {
                    EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule sched = null;
                    sched = dgvSchedules.Rows[i].Tag as EventIdentityResponceGeneric.IdentityBlock_Schedule.schedule;
                    if (sched != null)
                    {
                        // Each schedule's nine bytes are written in this fixed order, ending with
                        // the enabled flag as 0 or 1.
                        config.Add(sched.startHour);
                        config.Add(sched.startMinute);
                        config.Add(sched.endHour);
                        config.Add(sched.endMinute);
                        config.Add(sched.daysOfWeek);
                        config.Add(sched.mode);
                        config.Add(sched.numToPlay);
                        config.Add(sched.interval);
                        config.Add((byte)(0x01 & (sched.enabled ? 1 : 0)));

                    }

                }
                return true;
            }
            return false;
        }

    }
}
