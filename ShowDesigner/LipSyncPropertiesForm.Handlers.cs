/*
 * Event handlers and save routines for the lip-sync properties form, covering the mouth, eye and
 * outline face elements. Choosing a show row in an item combo fills that element's segment combos
 * with the row's child names, and both item and segment changes refresh the colour tab through
 * PopulateColours. SaveConfigTab rebuilds the element-to-segment settings list and stores it in
 * show.LipSyncConfig.Settings under parentRow.Name. SaveColours then writes default colours into
 * those stored settings and override colours into anim.Colours. The shared configChanged flag is
 * raised by the handlers and gates SaveConfigTab, which returns without saving while it is false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using Lorvodex.Clip.Editor;
using LorvoDex.Generic;
using LorvoDex.RGB;
using LorvoDex.Show;
using System.Speech.Synthesis;

namespace LorvoDex.Designer
{
    /// <summary>
    /// This form allows configuration of the parameters to the lip-sync animation.  There 
    /// are 4 tabs:
    ///  
    /// 1. Configuration 
    ///    - Align Lip Sync segments with frames of the effect.
    ///    - Can use Speech output to aid positioning.  This doesn't get displayed and most people
    ///      won't find it useful.  This is very useful for testing the form is showing the lips
    ///      correctly. Only available if you have an installed Text-to-Speech voice.
    /// 
    /// 2. Colours
    ///    - Choose to colour the lips dependent on the current position.
    ///    - Only applicable to displays where you can change the colour of each lip element.
    ///    - Dropdown lets you select the default colour and what it will jump to when the
    ///      timeline hits that segment in the colour effect.
    /// 
    /// 3. Eyes 
    ///    - Optionally blinks
    ///    - When not blinking shows Eyes closed 
    /// 
    /// 4. Outline 
    ///    - shows outline of the face
    /// 
    /// </summary>
    public partial class LipSyncPropertiesForm : Form
    {
        /// <summary>
        /// Shared handler for every item combo; the comparisons pick the sender's segment combo
        /// and, for every element except mouth-closed, its second segment combo, which is why seg2
        /// can stay null.
        /// </summary>
        private void cbDisplayItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender is ComboBoxEx)
            {
                var item = sender as ComboBoxEx;

                ComboBoxEx seg;
                ComboBoxEx seg2 = null;

                // The comparisons are by reference, so any combo not listed, including cbItemOOH,
                // ends up in the final else branch and drives the OOH pair.
                if (item == cbItemClosed)
                {
                    seg = cbSegmentClosed;
                }
                else if (item == cbItemOpen)
                {
                    seg = cbSegmentOpen;
                    seg2 = cbSegmentOpen2;
                }
                else if (item == cbItemWide)
                {
                    seg = cbSegmentWide;
                    seg2 = cbSegmentWide2;
                }
                else if (item == cbItemRounded)
                {
                    seg = cbSegmentRounded;
                    seg2 = cbSegmentRounded2;
                }
                else if (item == cbItemOutline)
                {
                    seg = cbSegmentOutline1;
                    seg2 = cbSegmentOutline2;
                }
                else if (item == cbItemEyesOpen)
                {
                    seg = cbSegmentEyesOpen1;
                    seg2 = cbSegmentEyesOpen2;
                }
                else if (item == cbItemEyesClosed)
                {
                    seg = cbSegmentEyesClosed1;
                    seg2 = cbSegmentEyesClosed2;
                }
                else
                {
                    seg = cbSegmentOOH;
                    seg2 = cbSegmentOOH2;
                }

                // With no selected item, the segment combos keep their previous lists, but
                // PopulateColours is still called below and leaves the colour combos untouched.
                if (item.SelectedValue != null)
                {
                    var r = show.GetRow(item.SelectedValue.ToString());

                    // A name that matches no row clears the first segment combo, while any second
                    // combo keeps its old list.
                    if (r == null)
                    {
                        seg.DataSource =  null;
                    }
                    else
                    {
                        // The segment names are the Name of each child row from
                        // IGridDisplay.GetRows(), for example rows Top and Bottom give the list
                        // "", Top, Bottom.
                        var names =
                            ((IGridDisplay)r).GetRows()
                                .Select(x => x.Name)
                                .ToList();
                        // The blank first entry gives the user a way to choose no segment.
                        names.Insert(0, "");

                        seg.DataSource = names;

                        if (seg2 != null)
                        {
                            // A separate list is built so the two combos do not share one data
                            // source; WinForms controls bound to the same list on one form share a
                            // currency manager, so selecting in one would move the other.
                            var names2 =
                                ((IGridDisplay)r).GetRows()
                                    .Select(x => x.Name)
                                    .ToList();
                            names2.Insert(0, "");

                            seg2.DataSource = names2;
                        }
                        
                    }
                }

                // Refreshing the colour tab here keeps its choices in step with the newly chosen
                // item.
                this.PopulateColours(item, seg, seg2);
                this.configChanged = true;
            }
        }

        /// <summary>
        /// Rebuilds the full settings list for parentRow from the combos and replaces any stored
        /// list, so an element whose item or segment combo has no value is dropped from the saved
        /// configuration.
        /// </summary>
        private void SaveConfigTab()
        {
            // configChanged is raised by the selection and checkbox handlers; without it nothing
            // is saved.
            if (!this.configChanged) return;

            if (parentRow == null || show == null) return;

            // Events generated from the old settings are cleared before the new settings are
            // stored, and RebuildRequired at the end asks the animation to regenerate them.
            this.anim.ClearGeneratedEvents();

            var settings = new List<LipSyncSetting>();

            // Mouth-closed has no second segment combo, so its second segment is always the empty
            // string.
            if (cbItemClosed.SelectedValue != null && cbSegmentClosed.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_CLOSED, cbItemClosed.SelectedValue.ToString(), cbSegmentClosed.SelectedValue.ToString() , ""));
            }

            if (cbItemOpen.SelectedValue != null && cbSegmentOpen.SelectedValue != null)
            {
                // With cbxTwoSegments unchecked, the second segment is saved as the empty string
                // even if the hidden second combo holds a value.
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_OPEN, cbItemOpen.SelectedValue.ToString(), cbSegmentOpen.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentOpen2.SelectedValue.ToString() : ""));
            }

            if (cbItemWide.SelectedValue != null && cbSegmentWide.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_WIDE, cbItemWide.SelectedValue.ToString(), cbSegmentWide.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentWide2.SelectedValue.ToString() : ""));
            }

            if (cbItemRounded.SelectedValue != null && cbSegmentRounded.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_ROUNDED, cbItemRounded.SelectedValue.ToString(), cbSegmentRounded.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentRounded2.SelectedValue.ToString() : ""));
            }

            if (cbItemOOH.SelectedValue != null && cbSegmentOOH.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.MOUTH_OOH, cbItemOOH.SelectedValue.ToString(), cbSegmentOOH.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentOOH2.SelectedValue.ToString() : ""));
            }

            if (cbItemOutline.SelectedValue != null && cbSegmentOutline1.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.FACE_OUTLINE, cbItemOutline.SelectedValue.ToString(), cbSegmentOutline1.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentOutline2.SelectedValue.ToString() : ""));
            }

            if (cbItemEyesOpen.SelectedValue != null && cbSegmentEyesOpen1.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.EYES_OPEN, cbItemEyesOpen.SelectedValue.ToString(), cbSegmentEyesOpen1.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentEyesOpen2.SelectedValue.ToString() : ""));
            }

            if (cbItemEyesClosed.SelectedValue != null && cbSegmentEyesClosed1.SelectedValue != null)
            {
                settings.Add(new LipSyncSetting(LipSyncSetting.EFaceElement.EYES_CLOSED, cbItemEyesClosed.SelectedValue.ToString(), cbSegmentEyesClosed1.SelectedValue.ToString(), this.cbxTwoSegments.Checked ? cbSegmentEyesClosed2.SelectedValue.ToString() : ""));
            }

            // The list is keyed by the parent row's name, so renaming the row separates it from
            // its saved settings.
            if (this.show.LipSyncConfig.Settings.ContainsKey(parentRow.Name))
                this.show.LipSyncConfig.Settings[
                    parentRow.Name] = settings;
            else
            {
                this.show.LipSyncConfig.Settings.Add(parentRow.Name, settings);
            }

            anim.RebuildRequired = true;
        }

        /// <summary>
        /// Shared handler for all segment combos, first and second; each branch maps the sender
        /// back to its element's item combo and normalises segmentCombo to the first segment combo,
        /// so PopulateColours always reads colours from the first segment even when the second one
        /// changed.
        /// </summary>
        private void cbSegmentClosed_SelectedIndexChanged(object sender, EventArgs e)
        {
            configChanged = true;

            // configChanged is raised above this check, so it is set even for a sender that is not
            // a ComboBoxEx.
            if (sender is ComboBoxEx)
            {
                ComboBoxEx itemCombo = null;
                ComboBoxEx segmentCombo = sender as ComboBoxEx;
                ComboBoxEx second = null;

                // Mouth-closed has no second segment combo, so second stays null for it.
                if (segmentCombo == cbSegmentClosed)
                {
                    itemCombo = cbItemClosed;
                    segmentCombo = cbSegmentClosed;
                    second = null;
                }
                else if (segmentCombo == cbSegmentOpen || segmentCombo == cbSegmentOpen2)
                {
                    itemCombo = cbItemOpen;
                    segmentCombo = cbSegmentOpen;
                    second = cbSegmentOpen2;
                }
                else if (segmentCombo == cbSegmentWide || segmentCombo == cbSegmentWide2)
                {
                    itemCombo = cbItemWide;
                    segmentCombo = cbSegmentWide;
                    second = cbSegmentWide2;
                }
                else if (segmentCombo == cbSegmentRounded || segmentCombo == cbSegmentRounded2)
                {
                    itemCombo = cbItemRounded;
                    segmentCombo = cbSegmentRounded;
                    second = cbSegmentRounded2;
                }
                else if (segmentCombo == cbSegmentOutline1 || segmentCombo == cbSegmentOutline2)
                {
                    itemCombo = cbItemOutline;
                    segmentCombo = cbSegmentOutline1;
                    second = cbSegmentOutline2;
                }
                else if (segmentCombo == cbSegmentEyesOpen1 || segmentCombo == cbSegmentEyesOpen2)
                {
                    itemCombo = cbItemEyesOpen;
                    segmentCombo = cbSegmentEyesOpen1;
                    second = cbSegmentEyesOpen2;
                }
                else if (segmentCombo == cbSegmentEyesClosed1 || segmentCombo == cbSegmentEyesClosed2)
                {
                    itemCombo = cbItemEyesClosed;
                    segmentCombo = cbSegmentEyesClosed1;
                    second = cbSegmentEyesClosed2;
                }
                else
                {
                    // Any unmatched sender, including the OOH segment combos, falls through to the
                    // OOH group.
                    itemCombo = cbItemOOH;
                    segmentCombo = cbSegmentOOH;
                    second = cbSegmentOOH2;
                }

                this.PopulateColours(itemCombo, segmentCombo, second);
            }
        }

        /// <summary>
        /// Plays the audio window from the start time to start plus duration and optionally speaks
        /// the text alongside it, for example start 1000 and duration 500 give PlayAudio(1000,
        /// 1500).
        /// </summary>
        private void bnPlayAudio_Click(object sender, EventArgs e)
        {
            // Playback is stopped first, so a press with an invalid start or duration still stops
            // any audio already running.
            this.showForm.Stop();

            int time = this.getStartTime();
            int duration = this.getDuration();

            if (time <= 0 || duration <= 0) return;

            this.showForm.PlayAudio(time, time + duration);

            if (cbxUseSpeech.Checked)
            {
                // The synthesizer is created once, on first use, and reused for later presses.
                if (synth == null)
                {
                    synth = new SpeechSynthesizer();
                    synth.SetOutputToDefaultAudioDevice();
                }

                if (this.tbText.TextLength > 0)
                {
                    // SpeakAsync returns at once, so the spoken text runs at the same time as the
                    // audio playback instead of after it.
                    synth.SpeakAsync(this.tbText.Text);
                }
            }
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            // Audio is stopped before the form closes, so the preview does not keep playing after
            // cancelling.
            showForm.Stop();

            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows or hides the second segment combo for each of the seven elements that have one;
        /// mouth-closed has none.
        /// </summary>
        private void cbxTwoSegments_CheckedChanged(object sender, EventArgs e)
        {
            this.cbSegmentOpen2.Visible = this.cbxTwoSegments.Checked;
            this.cbSegmentWide2.Visible = this.cbxTwoSegments.Checked;
            this.cbSegmentRounded2.Visible = this.cbxTwoSegments.Checked;
            this.cbSegmentOOH2.Visible = this.cbxTwoSegments.Checked;
            this.cbSegmentOutline2.Visible = this.cbxTwoSegments.Checked;
            this.cbSegmentEyesOpen2.Visible = this.cbxTwoSegments.Checked;
            this.cbSegmentEyesClosed2.Visible = this.cbxTwoSegments.Checked;
            // SaveConfigTab reads this checkbox when choosing the second segment, so toggling it
            // counts as a configuration change.
            this.configChanged = true;
        }

        private void cbxAutoFillClosed_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A finalised lip sync locks the text, timing, blink, auto-fill and auto-fade inputs, and
        /// unchecking unlocks them again.
        /// </summary>
        private void cbxFinalised_CheckedChanged(object sender, EventArgs e)
        {
            this.tbText.Enabled = !cbxFinalised.Checked;
            this.tbStart.Enabled = !cbxFinalised.Checked;
            this.tbDuration.Enabled = !cbxFinalised.Checked;
            this.cbxBlink.Enabled = !cbxFinalised.Checked;
            this.cbxAutoFillClosed.Enabled = !cbxFinalised.Checked;
            this.cbxAutoFade.Enabled = !cbxFinalised.Checked;
        }

        /// <summary>
        /// Fills in the Colours screen. Called on form load, and on selected index changed for all comboboxes
        /// on the screen!
        /// </summary>
        /// <param name="combo"></param>
        /// <param name="seg1"></param>
        /// <param name="seg2"></param>
        private void PopulateColours(ComboBox combo, ComboBox seg1, ComboBox seg2)
        {
            // The whole body is guarded, so an exception at any step, such as during a settings
            // lookup, leaves the colour combos as far as they had been filled.
            try
            {
                //Work out which element of the UI to update.
                ComboBox defaultColour = null;
                ComboBox colour = null;

                // The chain maps the item combo to its default and override colour combos and face
                // element; any combo not listed, cbItemOOH among them, maps to the OOH controls.
                LipSyncSetting.EFaceElement faceElement;

                if (combo == cbItemClosed)
                {
                    defaultColour = this.cbClosedDefault;
                    colour = this.cbClosedColour;
                    faceElement = LipSyncSetting.EFaceElement.MOUTH_CLOSED;
                }
                else if (combo == cbItemOpen)
                {
                    defaultColour = this.cbOpenDefault;
                    colour = this.cbOpenColour;
                    faceElement = LipSyncSetting.EFaceElement.MOUTH_OPEN;
                }
                else if (combo == cbItemWide)
                {
                    defaultColour = this.cbWideDefault;
                    colour = this.cbWideColour;
                    faceElement = LipSyncSetting.EFaceElement.MOUTH_WIDE;
                }
                else if (combo == cbItemRounded)
                {
                    defaultColour = this.cbRoundedDefault;
                    colour = this.cbRoundedColour;
                    faceElement = LipSyncSetting.EFaceElement.MOUTH_ROUNDED;
                }
                else if (combo == cbItemOutline)
                {
                    defaultColour = this.cbOutlineDefault;
                    colour = this.cbOutlineColour;
                    faceElement = LipSyncSetting.EFaceElement.FACE_OUTLINE;
                }
                else if (combo == cbItemEyesOpen)
                {
                    defaultColour = this.cbEyesOpenDefault;
                    colour = this.cbEyesOpenColour;
                    faceElement = LipSyncSetting.EFaceElement.EYES_OPEN;
                }
                else if (combo == cbItemEyesClosed)
                {
                    defaultColour = this.cbEyesClosedDefault;
                    colour = this.cbEyesClosedColour;
                    faceElement = LipSyncSetting.EFaceElement.EYES_CLOSED;
                }
                else
                {
                    defaultColour = this.cbOohDefault;
                    colour = this.cbOOhColour;
                    faceElement = LipSyncSetting.EFaceElement.MOUTH_OOH;
                }

                if (defaultColour == null || colour == null)
                {
                    return;
                }

                // Returning here, before the combos are cleared, keeps their previous contents
                // when no item or segment is selected.
                if (combo == null || seg1 == null || combo.SelectedValue == null || seg1.SelectedValue == null)
                {
                    return;
                }

                if (this.parentRow == null) return;

                var item = combo.SelectedValue.ToString();
                var segment = seg1.SelectedValue.ToString();


                // The default colour combo gets no placeholder, so its entries are exactly the
                // segment's available colours.
                defaultColour.Items.Clear();

                //Add an extra item to the colour combo to allow choosing the face-colour
                colour.Items.Clear();
                // Index 0 of the override combo means "use the default colour"; SaveColours skips
                // index 0 and removes any override for the element.
                colour.Items.Add("(Default Colour)");
                colour.SelectedIndex = 0;

                // The two-argument GetRow looks up the segment row within the chosen item, unlike
                // the single-name lookup used to fill the segment lists.
                var imgSegment = show.GetRow(item, segment);

                // A segment without IColorSupport leaves the default combo empty and the override
                // combo holding only the placeholder.
                if (imgSegment is IColorSupport)
                {
                    var cols = ((IColorSupport)imgSegment).GetAvailableColours();

                    // Colours are listed by Name, which lets SaveColours turn the selected text
                    // back into a colour with Color.FromName.
                    foreach (var c in cols)
                    {
                        defaultColour.Items.Add(c.Name);
                        colour.Items.Add(c.Name);
                    }

                    //Default the default colour to the last one saved to show, or to the first item if no default found.
                    if (defaultColour.Items.Count > 0)
                    {

                        // The stored setting for this face element is the one written by
                        // SaveConfigTab; with no match, the first colour becomes the default.
                        var setting =
                            show.LipSyncConfig.Settings[parentRow.Name].Where(x => x.MouthPosition == faceElement).FirstOrDefault();

                        if (setting != null &&
                            setting.DefaultColor.HasValue)
                        {
                            defaultColour.SelectedItem = setting.DefaultColor.Value.Name;
                        }
                        else
                        {
                            defaultColour.SelectedIndex = 0;
                        }
                    }

                    if (colour.Items.Count > 0)
                    {
                        // An existing override in anim.Colours is shown; otherwise the placeholder
                        // stays selected.
                        if (this.anim.Colours != null && this.anim.Colours.ContainsKey(faceElement) &&
                            this.anim.Colours[faceElement].HasValue)
                        {
                            colour.SelectedItem = this.anim.Colours[faceElement].Value.Name;
                        }
                        else
                        {
                            colour.SelectedIndex = 0;
                        }
                    }
                }
            }
            catch (Exception)
            {
                //Do nothing as we are likely adding a new item.
            }
        }

        /// <summary>
        /// Saves the default and override colour for each of the eight face elements, one call per
        /// element, each with its own exception guard.
        /// </summary>
        private void SaveColours()
        {
            SaveColours(cbClosedDefault, cbClosedColour, LipSyncSetting.EFaceElement.MOUTH_CLOSED);
            SaveColours(cbEyesClosedDefault, cbEyesClosedColour, LipSyncSetting.EFaceElement.EYES_CLOSED);
            SaveColours(cbEyesOpenDefault, cbEyesOpenColour, LipSyncSetting.EFaceElement.EYES_OPEN);
            SaveColours(cbOpenDefault, cbOpenColour, LipSyncSetting.EFaceElement.MOUTH_OPEN);
            SaveColours(cbWideDefault, cbWideColour, LipSyncSetting.EFaceElement.MOUTH_WIDE);
            SaveColours(cbOohDefault, cbOOhColour, LipSyncSetting.EFaceElement.MOUTH_OOH);
            SaveColours(cbRoundedDefault, cbRoundedColour, LipSyncSetting.EFaceElement.MOUTH_ROUNDED);
            SaveColours(cbOutlineDefault, cbOutlineColour, LipSyncSetting.EFaceElement.FACE_OUTLINE);
        }

        /// <summary>
        /// The default colour goes into the element's stored LipSyncSetting, while the override
        /// goes into anim.Colours; if no stored setting matches, only the override is saved.
        /// </summary>
        private void SaveColours(ComboBox defaultColour, ComboBox colour, LipSyncSetting.EFaceElement faceElement)
        {
            try
            {
                var setting =
                                    show.LipSyncConfig.Settings[parentRow.Name].Where(x => x.MouthPosition == faceElement).
                                        FirstOrDefault();

                if (setting != null)
                {
                    // SelectedIndex is -1 when nothing is selected, for example when the segment
                    // offered no colours, and that clears the stored default.
                    if (defaultColour.SelectedIndex >= 0)
                    {
                        var col = Color.FromName(defaultColour.SelectedItem.ToString());
                        setting.DefaultColor = col;
                    }
                    else
                    {
                        setting.DefaultColor = null;
                    }
                }


                if (colour.SelectedIndex > 0) //We don't want to include the 'Default' option.
                {
                    var col = Color.FromName(colour.SelectedItem.ToString());
                    // Removing first lets Add replace an existing override for the element instead
                    // of adding a second one.
                    this.anim.Colours.Remove(faceElement);
                    this.anim.Colours.Add(faceElement, col);
                }
                else
                {
                    // Choosing the placeholder removes the override, so the element uses its
                    // default colour.
                    this.anim.Colours.Remove(faceElement);
                }
            }
            catch (Exception)
            {
                //Do nothing as we are likely adding a new item.
            }
        }

        /// <summary>
        /// Colour choices only raise the change flag; the colours themselves are read by
        /// SaveColours.
        /// </summary>
        private void cbColour_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.configChanged = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components container only on an explicit dispose, then lets
            // the base form release its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
