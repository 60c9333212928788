/*
 * Drives test and control commands for the outputs of one RS485 controller, using the `info`
 * controller record and the `net` link that the rest of the class provides. Checked boxes (or a
 * numeric selector) in `flbCheckboxContainer` pick the target channels. The effect and fade
 * handlers use how many are selected to choose one protocol call: per channel, all channels, or a
 * 1-, 2- or multi-byte channel mask built by `ChannelMask`. Other handlers save and load fade
 * curves under a 5-second timeout, run a timed channel test cycle, send live RGB levels, and open
 * the comms test and temperature calibration dialogs.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Instrumentation;
using LorvoDex.Protocols;
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace LorvoDex.DeviceManager
{
    public partial class StandardRS485Control : UserControl
    {
        /// <summary>
        /// Returns from the first control that decides: a checked box gives its Tag as a number,
        /// and a `NumericUpDown` gives its value minus one, so a value of 0 yields -1, which
        /// callers treat as "all channels". Control order matters, because whichever qualifying
        /// control comes first wins. If neither kind of control is found, the result is 0.
        /// </summary>
        public int ChannelSelected()
        {
            foreach (Control control in this.flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX && (control as CheckBoxX).Checked)
                {
                    return int.Parse(control.Tag.ToString());
                }
                else if (control is NumericUpDown)
                {
                    return (int)(control as NumericUpDown).Value - 1;
                }
            }
            return 0;
		}

        /// <summary>
        /// Builds a bit mask with bit n set for each checked box whose Tag is n. The mask is then
        /// trimmed to the fewest bytes that `info.Outputs` needs. Example: boxes tagged 0 and 9
        /// give 0x201, which on a little-endian machine is bytes {0x01, 0x02, 0, 0}; with 16
        /// outputs the result is {0x01, 0x02}.
        /// </summary>
        private byte[] ChannelMask()
        {
            int value = 0;

            foreach (Control control in this.flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX && (control as CheckBoxX).Checked)
                {
                    // Tag is unboxed directly as a byte here, unlike `ChannelSelected`, which
                    // parses `Tag.ToString()`.
                    byte pos = (byte)(control as CheckBoxX).Tag;
                    value |= 1 << pos;
                }
            }

            byte[] bytes = BitConverter.GetBytes(value);

            // Up to 8, 16 or 24 outputs keep 1, 2 or 3 bytes, and anything larger keeps all four.
            // The array length later selects the protocol call.
            if (info.Outputs <= 8)
                return bytes.Take(1).ToArray();
            else if (info.Outputs <= 16)
                return bytes.Take(2).ToArray();
            else if (info.Outputs <= 24)
                return bytes.Take(3).ToArray();

            return bytes;
        }

        private void bnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX)
                    (control as CheckBoxX).Checked = true;
            }
        }

        private void bnClearAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in this.flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX)
                    (control as CheckBoxX).Checked = false;
            }
        }

        /// <summary>
        /// The gauge reports 0–100 percent, which is scaled to 0–255 with truncation. For example,
        /// 50 gives 127.5, which becomes 127.
        /// </summary>
        private void gaugeControl1_PointerValueChanged(object sender, PointerChangedEventArgs e)
        {
            this.lbBrightness.Text = ((byte)e.NewValue).ToString() + "%";
            byte bright = (byte)((255d * e.NewValue) / 100d);
            SendBrightness(bright);
        }                      

        private void bnOn_Click(object sender, EventArgs e)
        {
            SendBrightness(255);
        }

        private void bnOff_Click(object sender, EventArgs e)
        {
            SendBrightness(0);
        }

        /// <summary>
        /// Sends the selected effect at the gauge level to the chosen channels. When no channel is
        /// selected, nothing is sent.
        /// </summary>
        private void bnEffect_Click(object sender, EventArgs e)
        {
            string deviceId = info.ctrlId.ToString();
            byte percentage = (byte)this.gaugeControl1.GetPointerValue("Pointer1");

            // Integer scaling from percent to 0–255: 50 gives 12750 / 100 = 127, and 100 gives
            // 255.
            percentage = (byte)((255 * percentage) / 100);
            EffectType effect = GetEffect();
            byte speed = (byte)this.nEffectSpeed.Value;
            // The count from `ChannelsSelected` picks the route: 1 addresses one channel, a count
            // equal to `info.Outputs` uses the all-channels call, and anything in between sends a
            // mask.
            int channels = ChannelsSelected();

            if (channels == 0)
                return;
            else if (channels == 1)
            {
                int channel = ChannelSelected();

                // -1 comes from a numeric selector set to 0 and means every channel.
                if (channel == -1)
                    net.EffectAll(deviceId, percentage, (byte)effect, speed);
                else
                    net.EffectSingle(deviceId, channel, percentage, (byte)effect, speed);
            }
            else if (channels == info.Outputs)
            {
                net.EffectAll(deviceId, percentage, (byte)effect, speed);
            }
            else
            {
                // Partial selections go by mask. The mask length (1, 2, or 3–4 bytes) follows the
                // output count, not the number of checked boxes.
                byte[] byteMask = ChannelMask();

                if (byteMask.Length == 1)
                {
                    net.EffectLoByte(deviceId, byteMask[0], percentage, (byte)effect, speed);
                }
                else if (byteMask.Length == 2)
                {
                    net.EffectDoubleByte(deviceId, byteMask[0], byteMask[1], percentage, (byte)effect, speed);
                }
                else
                {
                    net.EffectMultiByte(deviceId, 0, byteMask, percentage, (byte)effect, speed);
                }
            }
        }

        /// <summary>
        /// Radio buttons are tested in a fixed order, so the first checked one wins. If none is
        /// checked, the result is `NONE`.
        /// </summary>
        private EffectType GetEffect()
        {
            EffectType effect = EffectType.NONE;

            if (this.rbFlicker.Checked)
                effect = EffectType.FLICKER;
            else if (this.rbSparkle.Checked)
                effect = EffectType.SPARKLE;
            else if(this.rbTwinkle.Checked)
                effect = EffectType.TWINKLE;

            return effect;
        }

        /// <summary>
        /// Fades the selected outputs either between 0 and the gauge level (single colour) or for
        /// the current RGB values. The fade time is `nFadeSecs` converted to milliseconds.
        /// </summary>
        private void bnFade_Click(object sender, EventArgs e)
        {
            string deviceId = info.ctrlId.ToString();
            double milliseconds = (double)(nFadeSecs.Value * 1000);
            byte percentage = (byte)gaugeControl1.GetPointerValue("Pointer1");

            // A gauge below 10 percent is treated as 100, so a fade started near zero still goes
            // to full brightness. Example: 5 becomes 100, which scales to 255, while 40 scales to
            // 102.
            if (percentage < 10)
            {
                percentage = 100;
            }

            percentage = (byte)((255 * percentage) / 100);

            // Single colour mode.
            if (gbBrightness.Visible == true)
            {
                byte from = 0;
                byte to = 0;

                // Only `bnFadeUp` fades from 0 up to the level. Every other sender fades from the
                // level down to 0.
                if (sender == bnFadeUp)
                {
                    from = 0; to = percentage;
                }
                else
                {
                    from = percentage; to = 0;
                }

                int channels = ChannelsSelected();

                if (channels == 0)
                    return;
                else if (channels == 1)
                {
                    // Each branch below mirrors `bnEffect_Click`'s channel routing. When
                    // `cbFadeEffect` is checked, the effect from `GetEffect` and the speed from
                    // `nEffectSpeed` are sent with the fade.
                    if (this.cbFadeEffect.Checked)
                    {
                        byte eff = (byte)GetEffect();
                        byte spd = (byte)this.nEffectSpeed.Value;

                        if(this.ChannelSelected() == -1)
                            net.FadeAllWithEffect(deviceId, from, to, milliseconds, eff, spd);
                        else
                            net.FadeSingleWithEffect(deviceId, this.ChannelSelected(), from, to, milliseconds, eff, spd);
                    }
                    else
                    {
                        if(this.ChannelSelected() == -1)
                            net.FadeAll(deviceId, from, to, milliseconds);
                        else
                            net.Fade(deviceId, this.ChannelSelected(), from, to, milliseconds);
                    }
                }
                else if (channels == info.Outputs)
                {
                    if (this.cbFadeEffect.Checked)
                    {
                        byte eff = (byte)GetEffect();
                        byte spd = (byte)this.nEffectSpeed.Value;
                        net.FadeAllWithEffect(deviceId, from, to, milliseconds, eff, spd);
                    }
                    else
                    {
                        net.FadeAll(deviceId, from, to, milliseconds);
                    }
                }
                else
                {
                    byte[] byteMask = ChannelMask();

                    if (byteMask.Length == 1)
                    {
                        if (this.cbFadeEffect.Checked)
                        {
                            byte eff = (byte)GetEffect();
                            byte spd = (byte)this.nEffectSpeed.Value;
                            net.FadeLoByteWithEffect(deviceId, byteMask[0], from, to, milliseconds, eff, spd);
                        }
                        else
                        {
                            net.FadeLoByte(deviceId, byteMask[0], from, to, milliseconds);
                        }
                    }
                    else if (byteMask.Length == 2)
                    {
                        if (this.cbFadeEffect.Checked)
                        {
                            byte eff = (byte)GetEffect();
                            byte spd = (byte)this.nEffectSpeed.Value;
                            net.FadeDoubleByteWithEffect(deviceId, byteMask[0], byteMask[1], from, to, milliseconds, eff, spd);
                        }
                        else
                        {
                            net.FadeDoubleByte(deviceId, byteMask[0], byteMask[1], from, to, milliseconds);
                        }
                    }
                    else
                    {
                        if (this.cbFadeEffect.Checked)
                        {
                            byte eff = (byte)GetEffect();
                            byte spd = (byte)this.nEffectSpeed.Value;
                            net.FadeMultiByteWithEffect(deviceId, byteMask, 0, from, to, milliseconds, eff, spd);
                        }
                        else
                        {
                            net.FadeMultiByte(deviceId, 0, byteMask, from, to, milliseconds);
                        }
                    }
                }
            }
            else
            {
                // RGB mode.
                bool up = true;
                
                // In RGB mode the direction is a flag instead of from/to levels; only `bnFadeDown`
                // sets it to false.
                if (sender == bnFadeDown)
                    up = false;

                // A channel value of 0 addresses all RGB channels. Any other value is sent as a
                // single channel number.
                if (nRGBChannel.Value == 0)
                {
                    net.FadeRGBAll(deviceId, (byte)tbRed.Value, (byte)tbGreen.Value, (byte)tbBlue.Value, 0, milliseconds, up);
                }
                else
                {
                    net.FadeRGBSingle(deviceId, (int)(byte)nRGBChannel.Value, (byte)tbRed.Value, (byte)tbGreen.Value, (byte)tbBlue.Value, 0, milliseconds, up);
                }
            }
        }

        /// <summary>
        /// Sends curve slot 1 to the controller, then locks both curve buttons and shows a wait
        /// cursor. This stops another save or load from starting while a reply is pending.
        /// </summary>
        private void bnSaveCurves_Click(object sender, EventArgs e)
        {   
            byte[] data = fadeCurve1.GetPoints();
            net.SaveCurveData((byte)info.ctrlId, 1, data);
            bnSaveCurves.Text = "Please Wait...";
            bnSaveCurves.Enabled = false;
            bnLoadCurves.Enabled = false;
            this.Cursor = Cursors.WaitCursor;
            // A new timer is created on every save. Its tick is the path in this file that
            // restores the buttons, after 5000 ms.
            timeoutTimer = new Timer();
            timeoutTimer.Interval = 5000;
            timeoutTimer.Tick += new EventHandler(timeoutTimer_Tick);
            timeoutTimer.Start();
        }

        void timeoutTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the timeout fires and is reported only once.
            timeoutTimer.Stop();
            this.Cursor = Cursors.Default;
            bnSaveCurves.Text = "Save Curves";
            bnSaveCurves.Enabled = true;
            bnLoadCurves.Enabled = true;
            MessageBoxEx.Show("Timeout saving curve data.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void labelX7_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Requests curve slot 1, the same slot number that saving uses.
        /// </summary>
        private void bnLoadCurves_Click(object sender, EventArgs e)
        {
            net.RequestCurveData((byte)info.ctrlId, 1);
        }

        /// <summary>
        /// `TestCycleTimer` being null means no test is running, so the button toggles between
        /// starting and stopping. Stopping disposes and clears the timer so that the next click
        /// starts from phase 1 again.
        /// </summary>
        private void bnStartTest_Click(object sender, EventArgs e)
        {
            if (TestCycleTimer == null)
            {
                TestCycleTimer = new Timer();
                TestCycleTimer.Tick += TestCycleTimer_Tick;
                TestCycleTimer.Interval = 100;
                // Starting at channel `info.Outputs` makes the first tick wrap at once to channel
                // 0 and move to phase 2.
                TestCycleChannel = info.Outputs;
                TestCyclePhase = 1;
                TestCycleTimer.Start();
                this.bnStartTest.Text = "Stop Test";
            }
            else
            {
                TestCycleTimer.Stop();
                TestCycleTimer.Dispose();
                TestCycleTimer = null;
                this.bnStartTest.Text = "Start Test";
            }
        }

        /// <summary>
        /// Every 100 ms, one step of a three-phase cycle runs. In phase 1 the current channel is
        /// switched off and the next switched on, a single moving light. In phase 2 nothing is
        /// switched off, so channels light up one after another. In phase 3 nothing is switched on,
        /// so channels go dark one at a time. Example with 4 outputs: phase 2 lights 0, 1, 2, 3,
        /// the next tick enters phase 3, and four more ticks clear 0–3, after which phase 1 starts
        /// by lighting channel 0.
        /// </summary>
        private void TestCycleTimer_Tick(object sender, EventArgs e)
        {
            if (TestCyclePhase != 2)
            {
                net.Brightness(info.ctrlId.ToString(), TestCycleChannel, 0);
            }

            TestCycleChannel++;

            if (TestCycleChannel >= info.Outputs)
            {
                TestCycleChannel = 0;
                TestCyclePhase++;

                // After phase 3 the cycle returns to phase 1.
                if(TestCyclePhase > 3)
                {
                    TestCyclePhase = 1;
                }
            }

            if (TestCyclePhase < 3)
            {
                net.Brightness(info.ctrlId.ToString(), TestCycleChannel, 255);
            }
        }

        /// <summary>
        /// Shared handler for all three track bars. It updates only the sender's label, but always
        /// sends all three current values, so each change sends the full colour.
        /// </summary>
        private void RGBtrackbar_ValueChanged(object sender, EventArgs e)
        {
            if(sender == this.tbRed)
                this.lbRed.Text = this.tbRed.Value.ToString();
            else if (sender == this.tbGreen)
                this.lbGreen.Text = this.tbGreen.Value.ToString();
            else if (sender == this.tbBlue)
                this.lbBlue.Text = this.tbBlue.Value.ToString();

            byte r = (byte)tbRed.Value;
            byte g = (byte)tbGreen.Value;
            byte b = (byte)tbBlue.Value;            
            string deviceId = info.ctrlId.ToString();

            // As with the RGB fade, a channel value of 0 means all channels.
            if (nRGBChannel.Value == 0)
            {
                net.BrightnessRGBAll(deviceId, r, g, b, -1);
            }
            else
            {
                net.BrightnessRGBSingle(deviceId, (int)nRGBChannel.Value, r, g, b, -1);
            }
        }

        private void bnCommsTest_Click(object sender, EventArgs e)
        {
            // The dialog gets the same `net` link and the controller id as a byte, and runs
            // modally.
            CommsTestForm ct = new CommsTestForm(this.net, (byte)this.info.ctrlId);
            ct.ShowDialog();
        }

        private void bnCalibrateTemperature_Click(object sender, EventArgs e)
        {
            // The controller is told the temperature measured at the board and corrects its sensor.
            CalibrateTemperatureForm form = new CalibrateTemperatureForm();
            form.StartPosition = FormStartPosition.CenterParent;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // Nothing is sent if the dialog is cancelled. The entered temperature is cast to a
                // byte.
                net.CalibrateTemperature((byte)info.ctrlId, (byte)form.Temperature);
            }
        }

        /// <summary>
        /// Resets the two limit spinners to 75 and 80, and sets the second column of every grid row
        /// to "Limit A".
        /// </summary>
        private void bnDefaultBrightness_Click(object sender, EventArgs e)
        {
            nudLimitA.Value = 75;
            nudLimitB.Value = 80;

            foreach(DataGridViewRow row in dataGridViewX2.Rows)
            {
                row.Cells[1].Value = "Limit A";
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // `components` is released only on an explicit dispose. The base class is disposed in
            // both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
