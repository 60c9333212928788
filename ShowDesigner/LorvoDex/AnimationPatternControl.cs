/*
 * A WinForms user control that edits one AnimationPattern segment of a show grid. Initialise
 * copies the segment's start, duration, pattern, position, movement and speed into the controls
 * and lists its animation change events. Save reads the controls back and turns each difference
 * into a PropertyChange_Cmd on commandController under one transaction. The change-event buttons
 * issue add, delete and edit commands straight away. The pattern buttons change the shared
 * PatternLibrary and save it at once, and a preview strip replays the chosen pattern whenever the
 * pattern, position, movement or speed changes.
 */
using DevComponents.DotNetBar;
using LorvoDex.Generic;
using LorvoDex.RGB;
using LorvoDex.Show;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex
{
    public partial class AnimationPatternControl : UserControl
    {
        /// <summary>
        /// The segment being edited; Initialise sets it to null when the object passed in is not an
        /// AnimationPattern.
        /// </summary>
        AnimationPattern animationPattern;
        /// <summary>
        /// The show that holds the segment's grid row, or null; bnCreateFromBeats_Click reads its
        /// beat markers through it.
        /// </summary>
        Show.Show show;
        IGridObject obj;
        /// <summary>
        /// Save clears this first and sets it when at least one property command was issued, so a
        /// true result means the segment was modified.
        /// </summary>
        public bool hasChanged;
        /// <summary>
        /// The preview is set to 50 pixels, auto-repeat and no outline here, overriding the
        /// designer's 0 pixels, no repeat and outline shown.
        /// </summary>
        public AnimationPatternControl()
        {
            InitializeComponent();
            patternPreview1.NumberOfPixels = 50;
            patternPreview1.AutoRepeat = true;
            patternPreview1.ShowOutline = false;
            
        }

        /// <summary>
        /// Must run before Save or any button handler, since they all read animationPattern and
        /// obj. A non-AnimationPattern returns early and leaves every control unfilled.
        /// </summary>
        public void Initialise(IGridObject obj)
        {
            this.animationPattern = obj as AnimationPattern;
            if(this.animationPattern == null)
            {
                return;
            }

            this.obj = obj;
            // StartTime is in milliseconds and is shown as mm:ss.cc, the last field in hundredths.
            // For example, 83450 ms gives 1 minute, 23 seconds and 450 ms, shown as "01:23.45";
            // the last millisecond digit is dropped.
            TimeSpan timeSpan = new TimeSpan(obj.StartTime * TimeSpan.TicksPerMillisecond);
            this.tbStartTime.Text = timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00") + "." + (timeSpan.Milliseconds / 10).ToString("00");

            timeSpan = new TimeSpan(obj.Duration * TimeSpan.TicksPerMillisecond);
            this.tbDuration.Text = timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00") + "." + (timeSpan.Milliseconds / 10).ToString("00");

            
            PopulatePatternsCombo();


            // The combo items are the enum's names as strings, which is why Save and the preview
            // handlers turn SelectedItem back into an enum with Enum.Parse.
            cbMovement.DataSource = Enum.GetNames(typeof(EffectMovement));
            this.cbMovement.Text = this.animationPattern.Movement.ToString();



            this.cbPosition.DataSource = Enum.GetNames(typeof(EffectPosition));
            this.cbPosition.Text = this.animationPattern.Position.ToString();

            // The speed slider runs from 10 to 250. A stored speed outside that range is not
            // shown, so the slider keeps its current value. For example, a stored 5 leaves the
            // slider at its default 100, and Save would then write 100 back.
            if (this.animationPattern.effectSpeed >= this.trbSpeed.Minimum && this.animationPattern.effectSpeed <= this.trbSpeed.Maximum)
            {
                this.trbSpeed.Value = this.animationPattern.effectSpeed;
            }

            this.DisplayAnimationChange();

            // Beats are counted in the half-open window [StartTime, StartTime + Duration). For a
            // segment at 1000 ms lasting 2000 ms, beats at 1000 and 2999 count but one at 3000
            // does not; the button is enabled only if at least one beat falls inside.
            show = obj.ParentRow.ParentGrid as Show.Show;
            if(show!=null)
            {
                var beats = show.GetBeats().Where(b=>b.TimeMs >= obj.StartTime && b.TimeMs < (obj.StartTime + obj.Duration)).ToList();
                bnCreateFromBeats.Enabled = beats.Count > 0;

            }
        }

        /// <summary>
        /// Refills the pattern combo from the library, sorted by name, and selects the segment's
        /// pattern. Each selection raises cbStyle_SelectedIndexChanged, which sets the library
        /// buttons and replays the preview.
        /// </summary>
        private void PopulatePatternsCombo()
        {
            var items = cbPatterns.Items;
            items.Clear();

            items.AddRange(PatternLibrary.Patterns.OrderBy(x => x.Name).ToArray<Pattern>());
            if (this.animationPattern.Pattern != null)
            {
                // A library pattern is found by matching its name among the combo items, not by
                // reference; if no name matches, nothing is selected.
                if (this.animationPattern.Pattern.IsInLibrary)
                {
                    foreach (Pattern i in cbPatterns.Items)
                    {
                        if (i.Name == this.animationPattern.Pattern.Name)
                        {
                            cbPatterns.SelectedItem = i;
                            break;
                        }
                    }
                }
                else
                {
                    // A pattern that is not in the library is added after the sorted library
                    // entries and selected.
                    cbPatterns.SelectedIndex = cbPatterns.Items.Add(this.animationPattern.Pattern);
                }
            }
            else if (cbPatterns.Items.Count > 0)
            {
                // A segment with no pattern shows the first library entry, and Save will then
                // assign it to the segment.
                cbPatterns.SelectedIndex = 0;
            }
            cbPatterns.DisplayMember = "Name";

        }

        

        /// <summary>
        /// Returns false when either time field will not parse, leaving the segment untouched, or
        /// when obj is not an AnimationPattern. All commands issued here share one transaction id.
        /// </summary>
        public bool Save()
        {
            this.hasChanged = false;
            // The host must set commandController before calling Save; without it this throws
            // rather than silently dropping edits.
            if (this.commandController == null)
            {
                throw (new Exception("Missing Command Controller"));
            }


            // Text is split on ':' and '.', so "01:23.45" gives three parts read as minutes,
            // seconds and hundredths.
            string[] parts = this.tbStartTime.Text.Split(new char[] { ':', '.' });
            int m;
            int s;
            int ms;
            if (parts.Length != 3 || !int.TryParse(parts[0], out m) || !int.TryParse(parts[1], out s) || !int.TryParse(parts[2], out ms))
            {
                MessageBoxEx.Show("Invalid start time. Format is mm:ss.ms",
                                 "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;

            }

            // The third part is hundredths, so it is multiplied by 10 to get milliseconds. For
            // example, "01:23.45" becomes 83450 ms, the reverse of Initialise's formatting.
            var time = new TimeSpan(0, 0, m, s, ms * 10);


            int newStartTime = (int)time.TotalMilliseconds;

            // (both times are read before anything is applied, so a refused one applies nothing)
            parts = this.tbDuration.Text.Split(new char[] { ':', '.' });
            if (parts.Length != 3 || !int.TryParse(parts[0], out m) || !int.TryParse(parts[1], out s) || !int.TryParse(parts[2], out ms))
            {
                MessageBoxEx.Show("Invalid Duration. Format is mm:ss.ms",
                                "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            // The transaction starts only after both times have parsed, so a rejected time never
            // opens one.
            int transactionID = this.commandController.BeginTransaction();
            if (this.obj.StartTime != newStartTime)
            {

                this.commandController.Execute(new PropertyChange_Cmd(this.obj, "StartTime", newStartTime, this.obj.StartTime), transactionID);
                hasChanged = true;
            }

            // This rebuilds the duration from m, s and ms still holding the Duration field's parts
            // from the parse above; any parse inserted in between would overwrite them.
            time = new TimeSpan(0, 0, m, s, ms * 10);
            int value = (int)time.TotalMilliseconds;
            if (this.obj.Duration != value)
            {
                this.commandController.Execute(new PropertyChange_Cmd(this.obj, "Duration", value, this.obj.Duration), transactionID);
                hasChanged = true;
            }

            if (!(this.obj is AnimationPattern))
            {
                return false;
            }

            // Pattern equality is by reference, so a different Pattern object with the same name
            // still counts as a change.
            if (this.cbPatterns.SelectedIndex != -1 && animationPattern.Pattern != cbPatterns.SelectedItem as Pattern)
            {
                this.commandController.Execute(new PropertyChange_Cmd(this.obj, "Pattern", this.cbPatterns.SelectedItem, animationPattern.Pattern), transactionID);
                this.hasChanged = true;
            }


            EffectPosition position = (EffectPosition)Enum.Parse(typeof(EffectPosition), this.cbPosition.SelectedItem.ToString());
            if (this.animationPattern.Position != position)
            {

                this.commandController.Execute(new PropertyChange_Cmd(this.obj, "Position", position, this.animationPattern.Position), transactionID);
                this.hasChanged = true;
            }


            EffectMovement movement = (EffectMovement)Enum.Parse(typeof(EffectMovement), this.cbMovement.SelectedItem.ToString());
            if (this.animationPattern.Movement != movement)
            {
                this.commandController.Execute(new PropertyChange_Cmd(this.obj, "Movement", movement, this.animationPattern.Movement), transactionID);
                this.hasChanged = true;
            }

            if (this.animationPattern.effectSpeed != this.trbSpeed.Value)
            {
                // The slider's 10 to 250 range fits in a byte, so this cast cannot wrap.
                this.commandController.Execute(new PropertyChange_Cmd(this.obj, "effectSpeed", (byte)this.trbSpeed.Value, this.animationPattern.effectSpeed), transactionID);
                this.hasChanged = true;
            }
            
            return true;
        }

        /// <summary>
        /// Opens the pattern editor on the selected pattern's data. What happens to the result
        /// depends on the pattern: with no selection it becomes a new "Custom" pattern, and a
        /// system style always yields a copy. A library pattern is either updated in place, after
        /// which the library is saved, or copied if the user declines. Any other pattern is edited
        /// in place. New patterns only join the combo; the segment gets one only through Save.
        /// </summary>
        private void btnStyleEditor_Click(object sender, EventArgs e)
        {
            RGBPatternEditor editor = new RGBPatternEditor();
            Pattern pattern = null;
            if (cbPatterns.SelectedIndex != -1)
            {
                pattern = cbPatterns.SelectedItem as Pattern;
                editor.PatternData = pattern.data;
            }
            if (editor.ShowDialog() == DialogResult.OK)
            {
                if (pattern == null)
                {
                    cbPatterns.SelectedIndex = cbPatterns.Items.Add(new Pattern(editor.PatternData, "Custom"));
                }
                else if (pattern.IsSystemStyle)
                {
                    pattern = new Pattern(editor.PatternData, "Custom");
                    cbPatterns.SelectedIndex = cbPatterns.Items.Add(pattern);
                }
                else if (pattern.IsInLibrary)
                {
                    if (MessageBoxEx.Show("You have just edited a Pattern that is stored in the Pattern Library. Do you wish to update the Pattern in the library ?",
                        "RGB Pattern", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        pattern.data = editor.PatternData;
                        PatternLibrary.Save();
                    }
                    else
                    {
                        pattern = new Pattern(editor.PatternData, "Custom");
                        cbPatterns.SelectedIndex = cbPatterns.Items.Add(pattern);
                    }

                }
                else
                {
                    pattern.data = editor.PatternData;
                }
                // Setting SelectedIndex already refreshes the preview through
                // cbStyle_SelectedIndexChanged; an in-place edit keeps the same index and raises
                // no event, so the preview is refreshed here.
                if (pattern != null)
                {
                    patternPreview1.Pattern = pattern.data;
                    patternPreview1.Play();
                }
            }

        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Must be set by the host. Save checks for it, but the change-event handlers use it
        /// without a check.
        /// </summary>
        public Command_Controller commandController { get; set; }

        /// <summary>
        /// Keeps the numeric text box and the preview's speed in step with the slider. The
        /// segment's stored speed changes only in Save.
        /// </summary>
        private void trackBarSpeed_ValueChanged(object sender, EventArgs e)
        {
            tbEffectSpeed.Text = trbSpeed.Value.ToString();
            patternPreview1.Speed = trbSpeed.Value;

        }

        /// <summary>
        /// Typed text is clamped to the slider's range, so "300" sets 250 and "5" sets 10. Text
        /// that Convert.ToInt16 rejects, such as an empty box or letters, is ignored and the slider
        /// keeps its value.
        /// </summary>
        private void tbEffectSpeed_TextChanged(object sender, EventArgs e)
        {
            try
            {
                int i = Convert.ToInt16(tbEffectSpeed.Text);
                if (i > trbSpeed.Maximum)
                {
                    trbSpeed.Value = trbSpeed.Maximum;
                }
                else if (i < trbSpeed.Minimum)
                {
                    trbSpeed.Value = trbSpeed.Minimum;
                }
                else
                {
                    trbSpeed.Value = i;
                }

            }
            catch 
            {
            }
        }



        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Add To Library is offered only for patterns that are neither in the library nor system
        /// styles. Rename and Delete are offered only for library patterns that are not system
        /// styles.
        /// </summary>
        private void cbStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPatterns.SelectedIndex >= 0)
            {
                Pattern pattern = (Pattern)cbPatterns.SelectedItem;

                bnSaveToLibrary.Enabled = !pattern.IsInLibrary && !pattern.IsSystemStyle;
                bnRename.Enabled = pattern.IsInLibrary && !pattern.IsSystemStyle;
                bnDelete.Enabled = pattern.IsInLibrary && !pattern.IsSystemStyle;
                patternPreview1.Pattern = pattern.data;
                patternPreview1.Play();
            }
        }

        /// <summary>
        /// Asks for a name until it is unused in the library or the dialog is cancelled. The
        /// pattern is then renamed, added to the library, saved to disk and put back at the end of
        /// the combo, where it is selected; the combo is not re-sorted.
        /// </summary>
        private void bnSaveToLibrary_Click(object sender, EventArgs e)
        {
            Pattern selPattern = null;
            if (cbPatterns.SelectedIndex != -1)
            {
                selPattern = cbPatterns.SelectedItem as Pattern;
                GetPatternNameForm frm = new GetPatternNameForm();
                frm.StartPosition = FormStartPosition.CenterParent;
                System.Windows.Forms.DialogResult result = DialogResult.None;
                result = frm.ShowDialog();
                while (PatternLibrary.NameExists(frm.PatternName) && result == DialogResult.OK)
                {
                    MessageBoxEx.Show("A pattern with a name '" + frm.PatternName + "' already Exists.", "Duplicate name", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    result = frm.ShowDialog();

                }

                if (result == DialogResult.OK)
                {
                    // The pattern is taken out of the combo and added again at the end after the
                    // rename, so the combo shows its new name.
                    this.cbPatterns.Items.Remove(selPattern);
                    selPattern.Name = frm.PatternName;

                    PatternLibrary.Add(selPattern);
                    PatternLibrary.Save();
                    cbPatterns.SelectedIndex = cbPatterns.Items.Add(selPattern);
                }
            }

        }

        /// <summary>
        /// Position and movement changes only drive the preview; Save compares the combo with the
        /// segment and records the change.
        /// </summary>
        private void cbPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbPosition.SelectedIndex != -1)
            {
                patternPreview1.Position = (EffectPosition)Enum.Parse(typeof(EffectPosition), cbPosition.SelectedItem.ToString());
                patternPreview1.Play();
            }
        }

        private void cbMovement_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbMovement.SelectedIndex != -1)
            {
                patternPreview1.Movement = (EffectMovement)Enum.Parse(typeof(EffectMovement), cbMovement.SelectedItem.ToString());
                patternPreview1.Play();
            }
        }



        /// <summary>
        /// Rebuilds the list from the segment's animChange collection in its stored order, using
        /// the same mm:ss.cc format as the time boxes. Each item's Tag holds its AnimationChange,
        /// which the edit and delete handlers read back.
        /// </summary>
        private void DisplayAnimationChange()
        {
            this.lvAnimChange.Items.Clear();
            foreach (var change in this.animationPattern.animChange)
            {
                var timeSpan = new TimeSpan(change.StartMs * TimeSpan.TicksPerMillisecond);
                var item = new ListViewItem();
                item.Tag = change;
                item.Text = timeSpan.Minutes.ToString("00") + ":" + timeSpan.Seconds.ToString("00") + "." + (timeSpan.Milliseconds / 10).ToString("00");
                item.SubItems.Add(change.Description);
                this.lvAnimChange.Items.Add(item);
            }

        }

        /// <summary>
        /// Edit needs exactly one selected event, while Delete accepts any number; a double-click
        /// also goes to bnEditChange_Click, which repeats the single-selection check.
        /// </summary>
        private void lvAnimChange_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.bnEditChange.Enabled = this.lvAnimChange.SelectedItems.Count == 1;
            this.bnDeleteChange.Enabled = this.lvAnimChange.SelectedItems.Count >= 1;
        }
         
        /// <summary>
        /// One event gets a plain confirmation; several get a confirmation that states the count,
        /// and all their delete commands share one transaction id.
        /// </summary>
        private void bnDeleteChange_Click(object sender, EventArgs e)
        {
            if (this.lvAnimChange.SelectedItems.Count == 1)
            {
                var change = this.lvAnimChange.SelectedItems[0].Tag as AnimationChange;
                if (change != null)
                {
                    var result = MessageBoxEx.Show("Are you sure you want to delete this Animation Change Event?", "Delete",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                    if (result == DialogResult.Yes && change != null)
                    {
                        int transactionId = this.commandController.BeginTransaction();
                        this.commandController.Execute(new DeleteAnimationChange_Cmd(this.animationPattern, change), transactionId);
                        this.DisplayAnimationChange();
                    }
                }


            }
            else if (this.lvAnimChange.SelectedItems.Count > 1)
            {
                var result = MessageBoxEx.Show("Are you sure you want to delete " + this.lvAnimChange.SelectedItems.Count.ToString() + " Events?", "Delete",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (result == DialogResult.Yes)
                {
                    int transactionId = this.commandController.BeginTransaction();

                    foreach (ListViewItem item in this.lvAnimChange.SelectedItems)
                    {
                        var change = item.Tag as AnimationChange;
                        if (change != null)
                        {
                            this.commandController.Execute(new DeleteAnimationChange_Cmd(this.animationPattern, change), transactionId);
                            this.DisplayAnimationChange();
                        }
                    }

                }

            }
        }

        /// <summary>
        /// Opens the form that suits the event's type. Time-only types such as pause or step edit
        /// just StartMs, while speed and pattern changes also edit Value. Each field gets a
        /// PropertyChange_Cmd only if it differs, and the list is rebuilt afterwards even if the
        /// dialog was cancelled.
        /// </summary>
        private void bnEditChange_Click(object sender, EventArgs e)
        {
            if (this.lvAnimChange.SelectedItems.Count == 1)
            {
                var change = this.lvAnimChange.SelectedItems[0].Tag as AnimationChange;
                if (change != null)
                {
                    switch (change.changeType)
                    {
                        case AnimationChange.ChangeType.CHANGE_DIRECTION:
                        case AnimationChange.ChangeType.FADE_IN:
                        case AnimationChange.ChangeType.FADE_OUT:
                        case AnimationChange.ChangeType.PAUSE:
                        case AnimationChange.ChangeType.STEP:
                            var changeTime = new ChangeTimeForm();
                            changeTime.StartPosition = FormStartPosition.CenterParent;
                            changeTime.Time = change.StartMs;
                            if (changeTime.ShowDialog() == DialogResult.OK)
                            {
                                int transactionId = this.commandController.BeginTransaction();
                                if (changeTime.Time != change.StartMs)
                                {
                                    this.commandController.Execute(new PropertyChange_Cmd(change, "StartMs", changeTime.Time, change.StartMs), transactionId);
                                }

                            }
                            break;
                        case AnimationChange.ChangeType.CHANGE_SPEED:

                            var changeSpeed = new ChangeSpeedForm();
                            changeSpeed.StartPosition = FormStartPosition.CenterParent;
                            // Speed changes store their Value as a boxed int, which this cast
                            // unboxes.
                            changeSpeed.Speed = (int)change.Value;
                            changeSpeed.Time = change.StartMs;
                            if (changeSpeed.ShowDialog() == DialogResult.OK)
                            {
                                int transactionId = this.commandController.BeginTransaction();
                                if (changeSpeed.Speed != (int)change.Value)
                                {
                                    this.commandController.Execute(new PropertyChange_Cmd(change, "Value", changeSpeed.Speed, change.Value), transactionId);
                                }
                                if (changeSpeed.Time != change.StartMs)
                                {
                                    this.commandController.Execute(new PropertyChange_Cmd(change, "StartMs", changeSpeed.Time, change.StartMs), transactionId);
                                }
                                
                            }
                            break;
                        case AnimationChange.ChangeType.CHANGE_PATTERN:
                            var changePattern = new ChangePatternForm();
                            changePattern.StartPosition = FormStartPosition.CenterParent;
                            changePattern.Pattern = (Pattern)change.Value;
                            changePattern.Time = change.StartMs;
                            if (changePattern.ShowDialog() == DialogResult.OK)
                            {
                                int transactionId = this.commandController.BeginTransaction();
                                // Patterns are compared by reference, as in Save.
                                if (changePattern.Pattern != (Pattern)change.Value)
                                {
                                    this.commandController.Execute(new PropertyChange_Cmd(change, "Value", changePattern.Pattern, change.Value), transactionId);
                                }
                                if (changePattern.Time != change.StartMs)
                                {
                                    this.commandController.Execute(new PropertyChange_Cmd(change, "StartMs", changePattern.Time, change.StartMs), transactionId);
                                }
                            }
                            break;
                    }

                }
                this.DisplayAnimationChange();
            }
        }

        /// <summary>
        /// Starts from a fresh Pattern built with the constructor arguments shown and, on OK, adds
        /// it to the combo and selects it. It is not put in the library, and the segment gets it
        /// only through Save.
        /// </summary>
        private void bnNewPattern_Click(object sender, EventArgs e)
        {
            RGBPatternEditor editor = new RGBPatternEditor();
            Pattern pattern = new Pattern(1, 6);
            
            editor.PatternData = pattern.data;
            if (editor.ShowDialog() == DialogResult.OK)
            {
                pattern.data = editor.PatternData;
                cbPatterns.SelectedIndex = cbPatterns.Items.Add(pattern);
                
                patternPreview1.Pattern = pattern.data;
                patternPreview1.Play();
                
            }
        }

        /// <summary>
        /// Adds one change event at each beat marker inside the segment's current time window,
        /// computed as in Initialise. The type dialog's own time is not used; each event takes its
        /// beat's time.
        /// </summary>
        private void bnCreateFromBeats_Click(object sender, EventArgs e)
        {
            if(this.show!=null)
            {
                // The transaction is opened before any dialog is shown, so it is begun even when
                // the user cancels.
                int transactionId = this.commandController.BeginTransaction();
                var beats = show.GetBeats().Where(b => b.TimeMs >= obj.StartTime && b.TimeMs < (obj.StartTime + obj.Duration)).ToList();
                var selectDlg = new AddPatternChangeEventForm(this.animationPattern.StartTime, this.animationPattern.Duration);
                selectDlg.StartPosition = FormStartPosition.CenterParent;
                if(selectDlg.ShowDialog() == DialogResult.OK)
                {
                    var type = (AnimationChange.ChangeType)selectDlg.SelectedType;
                    // Speed and pattern changes ask once for their value, which every beat shares.
                    object value = null;
                    if (type == AnimationChange.ChangeType.CHANGE_SPEED)
                    {
                        var changeSpeed = new ChangeSpeedForm();
                        changeSpeed.StartPosition = FormStartPosition.CenterParent;
                        if (changeSpeed.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        // The same boxed speed or Pattern object is assigned to every created
                        // event. Direction, fade, pause and step events keep Value null.
                        value = (object)changeSpeed.Speed;
                    }
                    else if (type == AnimationChange.ChangeType.CHANGE_PATTERN)
                    {
                        var changePattern = new ChangePatternForm();
                        changePattern.StartPosition = FormStartPosition.CenterParent;
                        if (changePattern.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        value = (object)changePattern.Pattern;
                    }
                    // Each beat gets a change of the chosen type with its time and that value set.
                    foreach(var beat in beats)
                    {
                        AnimationChange change = new AnimationChange();
                        change.changeType = type;
                        change.StartMs = beat.TimeMs;
                        change.Value = value;
                        var cmd = new AddAnimationChange_Cmd(this.animationPattern, change);
                        this.commandController.Execute(cmd, transactionId);

                    }
                    this.DisplayAnimationChange();
                }
            }
        }

        /// <summary>
        /// Creates one change event at the time picked in AddPatternChangeEventForm, which is given
        /// the segment's start and duration. Pattern and speed types then open their own form,
        /// seeded with that time, and both the time and the value come from it. Cancelling that
        /// form returns without adding anything.
        /// </summary>
        private void bnNew_Click(object sender, EventArgs e)
        {
            AddPatternChangeEventForm change = new AddPatternChangeEventForm(this.animationPattern.StartTime, this.animationPattern.Duration);
            change.StartPosition = FormStartPosition.CenterParent;
            if (change.ShowDialog() == DialogResult.OK)
            {
                AnimationChange anim = new AnimationChange();
                anim.changeType = (AnimationChange.ChangeType)change.SelectedType;
                anim.StartMs = change.Time;
                switch (anim.changeType)
                {
                    case AnimationChange.ChangeType.CHANGE_DIRECTION:
                    case AnimationChange.ChangeType.FADE_IN:
                    case AnimationChange.ChangeType.FADE_OUT:
                    case AnimationChange.ChangeType.PAUSE:
                    case AnimationChange.ChangeType.STEP:

                        
                        break;
                    case AnimationChange.ChangeType.CHANGE_PATTERN:
                        var changePattern = new ChangePatternForm();
                        changePattern.Time = change.Time;
                        changePattern.StartPosition = FormStartPosition.CenterParent;
                        if (changePattern.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        anim.StartMs = changePattern.Time;
                        anim.Value = (object)changePattern.Pattern;
                        break;
                    case AnimationChange.ChangeType.CHANGE_SPEED:                        
                        var changeSpeed = new ChangeSpeedForm();
                        changeSpeed.Time = change.Time;
                        changeSpeed.StartPosition = FormStartPosition.CenterParent;
                        
                        if (changeSpeed.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                        anim.StartMs = changeSpeed.Time;
                        anim.Value = (object)changeSpeed.Speed;
                        break;
                    
                }
                int transactionId = this.commandController.BeginTransaction();
                                        
                AddAnimationChange_Cmd cmd = new AddAnimationChange_Cmd(this.animationPattern, anim);
                this.commandController.Execute(cmd, transactionId);
                this.DisplayAnimationChange();
                        

            }
        }

        /// <summary>
        /// Renames the selected library pattern. The name dialog starts filled with the current
        /// name, and any name already in the library is refused. For example, pressing OK with
        /// "Wave" still in place warns and re-asks until the name changes or the dialog is
        /// cancelled.
        /// </summary>
        private void bnRename_Click(object sender, EventArgs e)
        {
            Pattern selPattern = null;
            if (cbPatterns.SelectedIndex != -1)
            {
                selPattern = cbPatterns.SelectedItem as Pattern;
                GetPatternNameForm frm = new GetPatternNameForm();
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.PatternName = selPattern.Name;
                System.Windows.Forms.DialogResult result = DialogResult.None;
                result = frm.ShowDialog();
                while ( PatternLibrary.NameExists(frm.PatternName) && result == DialogResult.OK)
                {
                    MessageBoxEx.Show("A pattern with a name '" + frm.PatternName + "' already Exists.", "Duplicate name", MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                    result = frm.ShowDialog();
                   
                }
                
                if (result == DialogResult.OK)
                {
                    // The pattern is removed from the library before the rename and added back
                    // after it, so the library is then saved under the new name.
                    PatternLibrary.Remove(selPattern);
                    this.cbPatterns.Items.Remove(selPattern);
                    selPattern.Name = frm.PatternName;

                    PatternLibrary.Add(selPattern);
                    PatternLibrary.Save();
                    // The segment's pattern is assigned directly, outside the command controller,
                    // so PopulatePatternsCombo can select the renamed pattern by name.
                    this.animationPattern.Pattern = selPattern;
                    PopulatePatternsCombo();
                }
            }
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            Pattern selPattern = null;
            if (cbPatterns.SelectedIndex != -1)
            {
                selPattern = cbPatterns.SelectedItem as Pattern;
                // The in-library and non-system checks repeat the ones that enable this button, so
                // a stale enable state cannot delete a system style.
                if (selPattern.IsInLibrary && !selPattern.IsSystemStyle &&
                    MessageBoxEx.Show("Delete pattern " + selPattern.Name + "?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    this.cbPatterns.Items.Remove(selPattern);
                    PatternLibrary.Remove(selPattern);
                    PatternLibrary.Save();
                    // The combo is refilled so that its selection follows the segment's
                    // current pattern.
                    PopulatePatternsCombo();
                }

            }
        }

        /// <summary>
        /// Loads patterns from a chosen .dat file into the library and always reports the count.
        /// Only when at least one pattern was added is the library saved and the combo refilled.
        /// </summary>
        private void bnImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = dlg.Filter = "Pattern Library|*.dat";
            dlg.CheckFileExists = true;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                int i = PatternLibrary.LoadPatternFile(dlg.FileName, false);
                MessageBoxEx.Show(i.ToString() + " Patterns imported.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                if (i > 0)
                {
                    PatternLibrary.Save();
                    PopulatePatternsCombo();
                }
            }

        }



        

        
    }
}
