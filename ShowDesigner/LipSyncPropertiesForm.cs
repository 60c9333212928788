/*
 * Edits the timing, text and flags of one lip-sync animation, or only the flags of a list of them,
 * and writes each change back as a PropertyChange_Cmd through the show's command controller inside
 * one transaction. One of the two Initialise overloads has to be called after construction: it
 * stores the show, controller and owning ShowForm, fills the face-element dropdowns from the
 * show's lip-sync settings for the parent row, and loads the animation's current values into the
 * controls. On OK, bnOk_Click checks the time fields (single mode only), calls SaveConfigTab and
 * SaveColours, then issues a command only for values that differ. In multi mode an indeterminate
 * check box means leave that flag as each animation has it.
 */
#nullable disable
namespace LorvoDex.Designer;

using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LorvoDex.Generic;
using LorvoDex.Show;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Speech.Synthesis;
using System.Windows.Forms;

public partial class LipSyncPropertiesForm : Form
{
    /// <summary>
    /// Set only by the single-animation Initialise; the list overload leaves it null, so
    /// PopulateConfigTab disables the config tab in that mode.
    /// </summary>
    private IGridRow parentRow;
    private Show show;
    /// <summary>
    /// Cleared at the end of PopulateConfigTab, after the dropdown selections made while loading.
    /// </summary>
    private bool configChanged;
    private IContainer components;
    private PanelEx panelEx1;
    private SuperTabControl superTabControl1;
    private SuperTabControlPanel superTabControlPanel1;
    private LabelX lbTextLabel;
    private SuperTabItem superTabItem1;
    private SuperTabControlPanel superTabControlPanel2;
    private SuperTabItem superTabItem2;
    private LabelX lbDurationLabel;
    private LabelX lbStartLabel;
    private TextBoxX tbDuration;
    private TextBoxX tbStart;
    private TextBoxX tbText;
    private ButtonX bnCancel;
    private ButtonX bnOk;
    private ComboBoxEx cbSegmentOOH;
    private ComboBoxEx cbItemOOH;
    private ComboBoxEx cbSegmentRounded;
    private ComboBoxEx cbItemRounded;
    private ComboBoxEx cbSegmentWide;
    private ComboBoxEx cbItemWide;
    private ComboBoxEx cbSegmentOpen;
    private ComboBoxEx cbItemOpen;
    private ComboBoxEx cbSegmentClosed;
    private ComboBoxEx cbItemClosed;
    private LabelX labelX5;
    private PictureBox pictureBox6;
    private LabelX labelX4;
    private GroupPanel groupPanel5;
    private PictureBox pictureBox5;
    private GroupPanel groupPanel4;
    private PictureBox pictureBox4;
    private GroupPanel groupPanel3;
    private PictureBox pictureBox3;
    private GroupPanel groupPanel2;
    private PictureBox pictureBox2;
    private GroupPanel groupPanel1;
    private PictureBox pictureBox1;
    private ButtonX bnPlayAudio;
    private CheckBoxX cbxAutoFillClosed;
    private ComboBoxEx cbSegmentOOH2;
    private ComboBoxEx cbSegmentRounded2;
    private ComboBoxEx cbSegmentWide2;
    private ComboBoxEx cbSegmentOpen2;
    private CheckBoxX cbxTwoSegments;
    private Line line1;
    private GroupPanel groupPanel8;
    private ComboBoxEx cbSegmentEyesClosed2;
    private PictureBox pictureBox9;
    private ComboBoxEx cbItemEyesClosed;
    private ComboBoxEx cbSegmentEyesClosed1;
    private GroupPanel groupPanel7;
    private ComboBoxEx cbSegmentEyesOpen2;
    private PictureBox pictureBox8;
    private ComboBoxEx cbItemEyesOpen;
    private ComboBoxEx cbSegmentEyesOpen1;
    private GroupPanel groupPanel6;
    private LabelX labelX19;
    private ComboBoxEx cbSegmentOutline2;
    private PictureBox pictureBox7;
    private ComboBoxEx cbItemOutline;
    private ComboBoxEx cbSegmentOutline1;
    private CheckBoxX cbxBlink;
    private CheckBoxX cbxUseSpeech;
    private CheckBoxX cbxFinalised;
    private CheckBoxX cbxAutoFade;
    private SuperTabControlPanel superTabControlPanel3;
    private LabelX labelX17;
    private PictureBox pictureBox11;
    private LabelX labelX18;
    private ComboBoxEx cbEyesOpenColour;
    private ComboBoxEx cbEyesOpenDefault;
    private GroupPanel groupPanel11;
    private LabelX labelX9;
    private PictureBox pictureBox12;
    private LabelX labelX10;
    private ComboBoxEx cbOutlineColour;
    private ComboBoxEx cbOutlineDefault;
    private GroupPanel groupPanel12;
    private PictureBox pictureBox13;
    private LabelX labelX13;
    private ComboBoxEx cbOOhColour;
    private LabelX labelX14;
    private ComboBoxEx cbOohDefault;
    private GroupPanel groupPanel13;
    private LabelX labelX11;
    private PictureBox pictureBox14;
    private LabelX labelX12;
    private ComboBoxEx cbRoundedColour;
    private ComboBoxEx cbRoundedDefault;
    private GroupPanel groupPanel14;
    private LabelX labelX7;
    private PictureBox pictureBox15;
    private LabelX labelX8;
    private ComboBoxEx cbWideColour;
    private ComboBoxEx cbWideDefault;
    private GroupPanel groupPanel15;
    private LabelX labelX3;
    private LabelX labelX6;
    private ComboBoxEx cbOpenColour;
    private ComboBoxEx cbOpenDefault;
    private PictureBox pictureBox16;
    private GroupPanel groupPanel16;
    private LabelX labelX2;
    private LabelX labelX1;
    private PictureBox pictureBox17;
    private ComboBoxEx cbClosedColour;
    private ComboBoxEx cbClosedDefault;
    private SuperTabItem superTabItem3;
    private LabelX labelX16;
    private ComboBoxEx cbEyesClosedColour;
    private ComboBoxEx cbEyesClosedDefault;
    private GroupPanel groupPanel10;
    private LabelX labelX15;
    private PictureBox pictureBox10;
    private Line line2;
    private GroupPanel groupPanel9;
    /// <summary>
    /// Target in single mode; null when the form was opened for a list.
    /// </summary>
    private AnimationLipSync anim;
    /// <summary>
    /// A non-null value is what switches bnOk_Click into multi mode, where start time, duration and
    /// text are not read.
    /// </summary>
    private List<AnimationLipSync> mutipleAnim;
    private Command_Controller commandController;
    private ShowForm showForm;
    private static SpeechSynthesizer synth;

    /// <summary>
    /// Builds the controls only; Initialise must still be called before the dialog is shown, since
    /// bnOk_Click relies on showForm and commandController.
    /// </summary>
    public LipSyncPropertiesForm()
    {
        this.InitializeComponent();
    }

    /// <summary>
    /// Single-animation setup. The fields are assigned before PopulateConfigTab because that method
    /// reads show and parentRow.
    /// </summary>
    public void Initialise(AnimationLipSync anim, ShowForm showForm)
    {
        this.anim = anim;
        this.show = showForm.show;
        this.parentRow = anim.ParentRow;
        this.commandController = showForm.control;
        this.showForm = showForm;

        this.PopulateConfigTab();
        // StartTime is in milliseconds and is turned into ticks for TimeSpan. The text keeps
        // minutes, seconds and hundredths: 83456 ms gives "01:23.45", and the lost 6 ms comes back
        // as 83450 if getStartTime parses it again.
        TimeSpan time = new TimeSpan(anim.StartTime * TimeSpan.TicksPerMillisecond);
        this.tbStart.Text = $"{time.Minutes:00}:{time.Seconds:00}.{time.Milliseconds/10:00}";
        TimeSpan duration = new TimeSpan(anim.Duration * TimeSpan.TicksPerMillisecond);
        this.tbDuration.Text = $"{duration.Minutes:00}:{duration.Seconds:00}.{duration.Milliseconds/10:00}";
#pragma warning disable CS0618 // Type or member is obsolete
        this.tbText.Text = anim.Text;
#pragma warning restore CS0618 // Type or member is obsolete
        this.cbxAutoFade.Checked = anim.AutoFade;
        this.cbxAutoFillClosed.Checked = anim.AutoFillAfterWithClosed;
        this.cbxBlink.Checked = anim.BlinkEyes;
        this.cbxUseSpeech.Checked = anim.UseSpeech;
        // The box is ticked for every finalised state except UNFINALISED, so several enum values
        // all show as the same tick.
        this.cbxFinalised.Checked = anim.FinalisedState != AnimationLipSync.EFinalisedState.UNFINALISED;
        this.superTabControl1.SelectedTab = this.superTabItem1;
        this.superTabControlPanel1.Select();
        // Focus starts in the text box, after the first tab has been selected.
        this.ActiveControl = this.tbText;
    }

    /// <summary>
    /// List setup. Text, start, duration and audio playback belong to a single animation, so those
    /// controls are hidden and bnOk_Click skips them.
    /// </summary>
    public void Initialise(List<AnimationLipSync> anims, ShowForm showForm)
    {
        this.mutipleAnim = anims;
        this.show = showForm.show;
        this.commandController = showForm.control;
        this.showForm = showForm;
        this.PopulateConfigTab();
        this.lbTextLabel.Visible = false;
        this.tbText.Visible = false;
        this.lbStartLabel.Visible = false;
        this.lbDurationLabel.Visible = false;
        this.tbStart.Visible = false;
        this.tbDuration.Visible = false;
        this.bnPlayAudio.Visible = false;

        // Each flag is counted across the list: all set gives Checked, none gives Unchecked, a mix
        // gives Indeterminate. With three animations of which one has AutoFade, the box is
        // indeterminate. An empty list has count equal to total (0), so every box starts Checked.
        int total = anims.Count;
        int count = anims.Where(a => a.AutoFade).Count();
        if(count == total)
            this.cbxAutoFade.CheckState = CheckState.Checked;
        else if(count == 0)
            this.cbxAutoFade.CheckState = CheckState.Unchecked;
        else
        {
            // ThreeState is turned on only in the mixed case, so a box that starts checked or
            // unchecked cycles between two states only.
            this.cbxAutoFade.ThreeState = true;
            this.cbxAutoFade.CheckState = CheckState.Indeterminate;
        }

        count = anims.Where(a => a.AutoFillAfterWithClosed).Count();
        if(count == total)
            this.cbxAutoFillClosed.CheckState = CheckState.Checked;
        else if(count == 0)
            this.cbxAutoFillClosed.CheckState = CheckState.Unchecked;
        else
        {
            this.cbxAutoFillClosed.ThreeState = true;
            this.cbxAutoFillClosed.CheckState = CheckState.Indeterminate;
        }

        count = anims.Where(a => a.BlinkEyes).Count();
        if(count == total)
            this.cbxBlink.CheckState = CheckState.Checked;
        else if(count == 0)
            this.cbxBlink.CheckState = CheckState.Unchecked;
        else
        {
            this.cbxBlink.ThreeState = true;
            this.cbxBlink.CheckState = CheckState.Indeterminate;
        }

        count = anims.Where(a => a.UseSpeech).Count();
        if(count == total)
            this.cbxUseSpeech.CheckState = CheckState.Checked;
        else if(count == 0)
            this.cbxUseSpeech.CheckState = CheckState.Unchecked;
        else
        {
            this.cbxUseSpeech.ThreeState = true;
            this.cbxUseSpeech.CheckState = CheckState.Indeterminate;
        }

        // Same rule as above, with any state other than UNFINALISED counting as set.
        count = anims.Where(a => a.FinalisedState != AnimationLipSync.EFinalisedState.UNFINALISED).Count();
        if(count == total)
            this.cbxFinalised.CheckState = CheckState.Checked;
        else if(count == 0)
            this.cbxFinalised.CheckState = CheckState.Unchecked;
        else
        {
            this.cbxFinalised.ThreeState = true;
            this.cbxFinalised.CheckState = CheckState.Indeterminate;
        }

        this.superTabControl1.SelectedTab = this.superTabItem1;
        this.superTabControlPanel1.Select();
    }

    /// <summary>
    /// Reads tbStart as mm:ss.hh. Splitting on ':' and '.' must give exactly three integers, and
    /// the last is hundredths, multiplied by 10. "01:23.45" gives 1 min, 23 s, 450 ms, so 83450.
    /// "00:00.5" gives 50 ms, not 500. TimeSpan carries over out-of-range parts, so "00:75.00"
    /// gives 75000. On a bad format it shows a message and returns -1.
    /// </summary>
    private int getStartTime()
    {
        string[] startTime = this.tbStart.Text.Split(new char[] { ':', '.' });
        int min, sec, result;
        if(startTime.Length != 3 || !int.TryParse(startTime[0], out min) || !int.TryParse(startTime[1], out sec) || !int.TryParse(startTime[2], out result))
        {
            MessageBoxEx.Show("Invalid start time. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return -1;
        }
        TimeSpan tsStart = new TimeSpan(0, 0, min, sec, result*10);
        return (int)tsStart.TotalMilliseconds;
    }

    /// <summary>
    /// Same parsing as getStartTime, applied to tbDuration. bnOk_Click also rejects a result of 0,
    /// so "00:00.00" closes nothing and shows no message.
    /// </summary>
    private int getDuration()
    {
        string[] duration = this.tbDuration.Text.Split(new char[] { ':', '.' });
        int min, sec, result;
        if(duration.Length != 3 || !int.TryParse(duration[0], out min) || !int.TryParse(duration[1], out sec) || !int.TryParse(duration[2], out result))
        {
            MessageBoxEx.Show("Invalid Duration. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            return -1;
        }
        TimeSpan tsDuration = new TimeSpan(0, 0, min, sec, result*10);
        return (int)tsDuration.TotalMilliseconds;
    }

    private void bnOk_Click(object sender, EventArgs e)
    {
        // Playback in the owning form is stopped before any property is changed.
        this.showForm.Stop();
        int startTime = 0;
        int duration = 0;
        // Times are parsed only in single mode. A failed parse returns with the dialog still open
        // and no commands issued.
        if(this.mutipleAnim == null)
        {
            startTime = this.getStartTime();
            if(startTime < 0)
                return;
            duration = this.getDuration();
            if(duration <= 0)
                return;
        }
        // Both save calls run before BeginTransaction, so whatever they change is not part of the
        // transaction opened below.
        this.SaveConfigTab();
        this.SaveColours();
        // The returned id is passed to every Execute below, so all property changes from one OK
        // press are grouped under it.
        int trans = this.commandController.BeginTransaction();
        if(this.mutipleAnim != null)
        {
            foreach(AnimationLipSync ls in this.mutipleAnim)
                ChangeProperties(ls, trans);
        }
        else
        {
            // Generated events are cleared whenever start or duration moves, before the new values
            // are applied.
            if(this.anim.StartTime != startTime || this.anim.Duration != duration)
                this.anim.ClearGeneratedEvents();
            // PropertyChange_Cmd takes the new value before the old one. Start time is applied
            // first, then the flags, then duration and text.
            if(this.anim.StartTime != startTime)
                this.commandController.Execute(new PropertyChange_Cmd(this.anim, "StartTime", startTime, this.anim.StartTime), trans);
            ChangeProperties(this.anim, trans);
            if(this.anim.Duration != duration)
                this.commandController.Execute(new PropertyChange_Cmd(this.anim, "Duration", duration, this.anim.Duration), trans);
#pragma warning disable CS0618 // Type or member is obsolete
            // Text is compared as a plain string, so any edit in tbText, including whitespace,
            // produces a command.
            if(this.anim.Text != this.tbText.Text)
                this.commandController.Execute(new PropertyChange_Cmd(this.anim, "Text", this.tbText.Text, this.anim.Text), trans);
#pragma warning restore CS0618 // Type or member is obsolete
        }
        // DialogResult is set before Close so the caller's ShowDialog returns OK.
        this.DialogResult = DialogResult.OK;
        this.Close();
    }

    /// <summary>
    /// Shared by both modes. A flag produces a command only when its box is not indeterminate and
    /// its checked value differs from the animation, so unchanged or mixed flags add nothing to the
    /// transaction.
    /// </summary>
    private void ChangeProperties(AnimationLipSync ls, int trans)
    {
        if(this.cbxAutoFade.CheckState != CheckState.Indeterminate && ls.AutoFade != this.cbxAutoFade.Checked)
            this.commandController.Execute(new PropertyChange_Cmd(ls, nameof(AnimationLipSync.AutoFade), this.cbxAutoFade.Checked, ls.AutoFade), trans);
        if(this.cbxAutoFillClosed.CheckState != CheckState.Indeterminate && ls.AutoFillAfterWithClosed != this.cbxAutoFillClosed.Checked)
            this.commandController.Execute(new PropertyChange_Cmd(ls, nameof(AnimationLipSync.AutoFillAfterWithClosed), this.cbxAutoFillClosed.Checked, ls.AutoFillAfterWithClosed), trans);
        if(this.cbxBlink.CheckState != CheckState.Indeterminate && ls.BlinkEyes != this.cbxBlink.Checked)
            this.commandController.Execute(new PropertyChange_Cmd(ls, nameof(AnimationLipSync.BlinkEyes), this.cbxBlink.Checked, ls.BlinkEyes), trans);
        if(this.cbxUseSpeech.CheckState != CheckState.Indeterminate && ls.UseSpeech != this.cbxUseSpeech.Checked)
            this.commandController.Execute(new PropertyChange_Cmd(ls, nameof(AnimationLipSync.UseSpeech), this.cbxUseSpeech.Checked, ls.UseSpeech), trans);
        // Finalised is an enum behind a two-way box. Ticking it on an UNFINALISED animation sets
        // FINALIZED. Unticking it on any other state sets UNFINALISED. An animation already in
        // some finalised state other than FINALIZED keeps that state while the box stays ticked.
        if(this.cbxFinalised.CheckState != CheckState.Indeterminate)
        {
            if(ls.FinalisedState == AnimationLipSync.EFinalisedState.UNFINALISED)
            {
                if(this.cbxFinalised.Checked)
                    this.commandController.Execute(new PropertyChange_Cmd(ls, nameof(AnimationLipSync.FinalisedState), AnimationLipSync.EFinalisedState.FINALIZED, ls.FinalisedState), trans);
            }
            else
            {
                if(!this.cbxFinalised.Checked)
                    this.commandController.Execute(new PropertyChange_Cmd(ls, nameof(AnimationLipSync.FinalisedState), AnimationLipSync.EFinalisedState.UNFINALISED, ls.FinalisedState), trans);
            }
        }
    }

    /// <summary>
    /// Fills the config tab from show.LipSyncConfig.Settings, keyed by the parent row's name.
    /// Without a parent row or show, the whole tab is disabled instead.
    /// </summary>
    private void PopulateConfigTab()
    {
        if(this.parentRow == null || this.show == null)
        {
            this.superTabControlPanel2.Enabled = false;
        }
        else
        {
            // Each item dropdown gets its own copy of the row-name list. WinForms shares a
            // currency manager per data source object, so one shared list would make all eight
            // combos move together.
            List<string> rows = this.show.GetRows().Select(x => x.Name).ToList();
            this.cbItemClosed.DataSource = rows.ToList();
            this.cbItemOpen.DataSource = rows.ToList();
            this.cbItemWide.DataSource = rows.ToList();
            this.cbItemRounded.DataSource = rows.ToList();
            this.cbItemOOH.DataSource = rows.ToList();
            this.cbItemOutline.DataSource = rows.ToList();
            this.cbItemEyesOpen.DataSource = rows.ToList();
            this.cbItemEyesClosed.DataSource = rows.ToList();
            // Rows with no saved settings keep the combos at their data-bound defaults.
            if(this.show.LipSyncConfig.Settings.ContainsKey(this.parentRow.Name))
            {
                foreach(LipSyncSetting setting in this.show.LipSyncConfig.Settings[this.parentRow.Name])
                {
                    // Each setting is applied in its own try block, so an exception from one does
                    // not stop the remaining settings from loading.
                    try
                    {
                        // MouthPosition selects which item and segment combos receive the saved
                        // names. MOUTH_CLOSED reads only one segment, while every other element
                        // also reads SegmentName2.
                        switch(setting.MouthPosition)
                        {
                            case LipSyncSetting.EFaceElement.MOUTH_CLOSED:
                                this.cbItemClosed.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentClosed.SelectedItem = setting.SegmentName;
                                break;
                            case LipSyncSetting.EFaceElement.MOUTH_OPEN:
                                this.cbItemOpen.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentOpen.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentOpen2.SelectedItem = setting.SegmentName2;
                                    // cbxTwoSegments is a single box for all elements, so any one
                                    // element with a non-empty second segment ticks it.
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                            case LipSyncSetting.EFaceElement.MOUTH_WIDE:
                                this.cbItemWide.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentWide.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentWide2.SelectedItem = setting.SegmentName2;
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                            case LipSyncSetting.EFaceElement.MOUTH_ROUNDED:
                                this.cbItemRounded.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentRounded.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentRounded2.SelectedItem = setting.SegmentName2;
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                            case LipSyncSetting.EFaceElement.MOUTH_OOH:
                                this.cbItemOOH.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentOOH.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentOOH2.SelectedItem = setting.SegmentName2;
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                            case LipSyncSetting.EFaceElement.EYES_OPEN:
                                this.cbItemEyesOpen.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentEyesOpen1.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentEyesOpen2.SelectedItem = setting.SegmentName2;
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                            case LipSyncSetting.EFaceElement.EYES_CLOSED:
                                this.cbItemEyesClosed.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentEyesClosed1.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentEyesClosed2.SelectedItem = setting.SegmentName2;
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                            case LipSyncSetting.EFaceElement.FACE_OUTLINE:
                                this.cbItemOutline.SelectedItem = setting.DisplayItemName;
                                this.cbSegmentOutline1.SelectedItem = setting.SegmentName;
                                if(!string.IsNullOrEmpty(setting.SegmentName2))
                                {
                                    this.cbSegmentOutline2.SelectedItem = setting.SegmentName2;
                                    this.cbxTwoSegments.Checked = true;
                                }
                                break;
                        }
                    }
                    catch(Exception)
                    {
                    }
                }
            }
        }
        // Reset after all selections are made, so configChanged is false once loading finishes.
        this.configChanged = false;
    }
}
