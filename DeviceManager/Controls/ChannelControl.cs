/*
 * Turns the user's choices on this panel into brightness, effect, fade and RGB commands for one
 * controller, sent through the LorvoDex_v1 object given to InitControl. InitControl must run
 * before any handler fires, because every handler reads data.outputs or calls net. Channel
 * selection lives in flbCheckboxContainer as either one checkbox per output or a single numeric
 * selector, and ChannelsSelected, ChannelSelected and ChannelMask read it back. Each send handler
 * then picks the narrowest command: one channel, all channels, or a one-, two- or multi-byte bit
 * mask. A WinForms timer drives a repeating test pattern across the outputs.
 */
using LorvoDex.Protocols;
using static LorvoDex.Protocols.EventIdentityResponceGeneric;
using System;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DevComponents.Instrumentation;

namespace LorvoDex.DeviceManager.Controls
{
    public partial class ChannelControl : UserControl
    {

        /// <summary>
        /// Converted to a string on every call to net, which takes the controller as text.
        /// </summary>
        int ctrlId;
        /// <summary>
        /// Supplies the output count that decides the selection layout, the "all channels" shortcut
        /// and the mask length.
        /// </summary>
        IdentityBlock_Outputs data;
        LorvoDex_v1 net;
        /// <summary>
        /// Null when no test is running; bnStartTest_Click uses that to toggle between starting and
        /// stopping.
        /// </summary>
        System.Windows.Forms.Timer TestCycleTimer;
        /// <summary>
        /// Test state read and advanced only by TestCycleTimer_Tick; Phase cycles through 1, 2 and
        /// 3.
        /// </summary>
        int TestCycleChannel = 1;
        int TestCyclePhase = 1;

        public ChannelControl()
        {
            InitializeComponent();
        }

        public void InitControl(LorvoDex_v1 net, int ctrlId, IdentityBlock_Outputs data)
        {
            this.ctrlId = ctrlId;
            this.data = data;
            this.net = net;

            // Up to 32 outputs each get a checkbox, which matches the 32 bits of the int mask
            // built in ChannelMask; larger devices get one numeric selector instead.
            if (data.outputs < 33)
                CreateCheckBoxes(data.outputs);
            else
                CreateOutputSelectionControls(data.outputs);
            // The RGB panel starts hidden, so bnFade_Click takes its single-colour branch while
            // gbBrightness stays visible.
            gpRGB.Visible = false;
        }

        private void CreateCheckBoxes(int num)
        {
            flbCheckboxContainer.Controls.Clear();
            for (byte channel = 1; channel <= num; channel++)
            {
                CheckBoxX checkBox = new CheckBoxX();
                // The label is the 1-based channel, zero-padded to two digits, while Tag holds the
                // 0-based index used as the mask bit.
                checkBox.Name = "chChannel" + channel.ToString();
                checkBox.Text = string.Format("{0,2:00}", channel);
                checkBox.CheckBoxPosition = eCheckBoxPosition.Bottom;
                checkBox.Visible = true;
                checkBox.BackgroundStyle.CornerType = eCornerType.Square;
                checkBox.Location = new System.Drawing.Point(3, 3);
                checkBox.Size = new System.Drawing.Size(100, 23);
                checkBox.Style = eDotNetBarStyle.StyleManagerControlled;
                checkBox.TabIndex = channel;
                checkBox.Tag = (byte)(channel - 1);
                checkBox.AutoSize = true;
                flbCheckboxContainer.Controls.Add(checkBox);
            }
            bnCheckAll.Visible = true;
            bnClearAll.Visible = true;
        }

        private void CreateOutputSelectionControls(int num)
        {
            flbCheckboxContainer.Controls.Clear();
            // A value of 0 here makes ChannelSelected return 0, which the send methods treat as
            // "all channels".
            NumericUpDown channelSelector = new NumericUpDown();
            channelSelector.Name = "nudChannel";
            channelSelector.Minimum = 0;
            channelSelector.Maximum = num;
            flbCheckboxContainer.Controls.Add(channelSelector);
            // Check All and Clear All act only on checkboxes, so they are hidden in this layout.
            bnCheckAll.Visible = false;
            bnClearAll.Visible = false;
        }

        private void SendBrightness(byte brightness)
        {
            string controller = ctrlId.ToString();
            int selectedCount = ChannelsSelected();
            if (selectedCount == 0)
                return;

            // With one selection, the 1-based channel from ChannelSelected is converted back to
            // 0-based for the single-channel command.
            if (selectedCount == 1)
            {
                byte channel = ChannelSelected();
                if (channel == 0)
                {
                    net.BrightnessAll(controller, brightness);
                    return;
                }
                net.BrightnessSingle(controller, channel - 1, brightness);
                return;
            }

            // Every checkbox ticked is sent as one "all" command instead of a mask.
            if (selectedCount == data.outputs)
            {
                net.BrightnessAll(controller, brightness);
                return;
            }

            // Only reached in checkbox mode, because the numeric selector makes ChannelsSelected
            // return 1.
            byte[] mask = ChannelMask();
            if (mask.Length == 1)
            {
                net.BrightnessLoByte(controller, mask[0], brightness);
                return;
            }
            if (mask.Length == 2)
            {
                net.BrightnessDoubleByte(controller, mask[0], mask[1], brightness);
                return;
            }
            net.BrightnessMultiByte(controller, 0, mask, brightness);
        }

        public int ChannelsSelected()
        {
            int count = 0;
            foreach (Control control in flbCheckboxContainer.Controls)
            {
                // The numeric selector always counts as exactly one selection, even at 0, where it
                // means all channels.
                if (control is CheckBoxX && ((CheckBoxX)control).Checked)
                    count++;
                else if (control is NumericUpDown)
                    return 1;
            }
            return count;
        }

        /// <summary>
        /// Returns the first ticked checkbox as a 1-based channel (always at least 1), or the
        /// selector's value; 0 only when nothing is ticked or the selector is at 0.
        /// </summary>
        public byte ChannelSelected()
        {
            foreach (Control control in flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX && ((CheckBoxX)control).Checked)
                    return (byte)((byte)control.Tag + 1);
                if (control is NumericUpDown)
                    return (byte)((NumericUpDown)control).Value;
            }
            return 0;
        }

        private byte[] ChannelMask()
        {
            // Sets bit Tag for each ticked box; for example, channels 2 and 10 on a 12-output
            // device give (1<<1)|(1<<9) = 514 = 0x0202.
            int bits = 0;
            foreach (Control control in flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX && ((CheckBoxX)control).Checked)
                {
                    byte index = (byte)control.Tag;
                    bits |= 1 << index;
                }
            }
            // On a little-endian machine byte 0 holds channels 1 to 8; the array is cut to the
            // fewest bytes covering data.outputs, so the 12-output example yields {0x02, 0x02},
            // two bytes.
            byte[] bytes = BitConverter.GetBytes(bits);
            if (data.outputs <= 8)
                return bytes.Take(1).ToArray();
            if (data.outputs <= 16)
                return bytes.Take(2).ToArray();
            if (data.outputs <= 24)
                return bytes.Take(3).ToArray();
            return bytes;
        }

        private void bnCheckAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX)
                    ((CheckBoxX)control).Checked = true;
            }
        }

        private void bnClearAll_Click(object sender, EventArgs e)
        {
            foreach (Control control in flbCheckboxContainer.Controls)
            {
                if (control is CheckBoxX)
                    ((CheckBoxX)control).Checked = false;
            }
        }

        private void gaugeControl1_PointerValueChanged(object sender, PointerChangedEventArgs e)
        {
            // The gauge scale runs 0 to 100, shown as a whole percent and scaled to 0 to 255; for
            // example, 50 gives 255*50/100 = 127.5, truncated to 127.
            lbBrightness.Text = ((byte)e.NewValue).ToString() + "%";
            byte brightness = (byte)(255d * e.NewValue / 100d);
            SendBrightness(brightness);
        }

        private void bnOn_Click(object sender, EventArgs e)
        {
            // Full level 255 is sent to whatever channels are selected, by the same dispatch as
            // the gauge.
            SendBrightness(255);
        }

        private void bnOff_Click(object sender, EventArgs e)
        {
            SendBrightness(0);
        }

        private void bnEffect_Click(object sender, EventArgs e)
        {
            string controller = ctrlId.ToString();
            // Uses integer maths, so a gauge value of 50 becomes 12750/100 = 127.
            byte brightness = (byte)gaugeControl1.GetPointerValue("Pointer1");
            brightness = (byte)(255 * brightness / 100);
            EffectType effect = GetEffect();
            // nEffectSpeed is limited to 1..50 by the designer, so the byte cast keeps the value.
            byte speed = (byte)nEffectSpeed.Value;

            // Same channel dispatch as SendBrightness, with effect and speed added to each
            // command.
            int selectedCount = ChannelsSelected();
            if (selectedCount == 0)
                return;

            if (selectedCount == 1)
            {
                byte channel = ChannelSelected();
                if (channel == 0)
                {
                    net.EffectAll(controller, brightness, (byte)effect, speed);
                    return;
                }
                net.EffectSingle(controller, channel - 1, brightness, (byte)effect, speed);
                return;
            }

            if (selectedCount == data.outputs)
            {
                net.EffectAll(controller, brightness, (byte)effect, speed);
                return;
            }

            byte[] mask = ChannelMask();
            if (mask.Length == 1)
            {
                net.EffectLoByte(controller, mask[0], brightness, (byte)effect, speed);
                return;
            }
            if (mask.Length == 2)
            {
                net.EffectDoubleByte(controller, mask[0], mask[1], brightness, (byte)effect, speed);
                return;
            }
            net.EffectMultiByte(controller, 0, mask, brightness, (byte)effect, speed);
        }

        private EffectType GetEffect()
        {
            // Checks Flicker, then Sparkle, then Twinkle and takes the first that is checked; None
            // results only if no radio button is checked.
            EffectType effect = EffectType.None;
            if (rbFlicker.Checked)
                effect = EffectType.Flicker;
            else if (rbSparkle.Checked)
                effect = EffectType.Sparkle;
            else if (rbTwinkle.Checked)
                effect = EffectType.Twinkle;
            return effect;
        }

        private void bnFade_Click(object sender, EventArgs e)
        {
            string controller = ctrlId.ToString();
            // Seconds become milliseconds; the default 1.0 gives 1000.
            double duration = (double)(nFadeSecs.Value * 1000);
            byte level = (byte)gaugeControl1.GetPointerValue("Pointer1");
            // Gauge settings below 10% are raised to full, so a fade always has a visible range;
            // for example, 5 becomes 100 and then 255.
            if (level < 10)
                level = 100;
            level = (byte)(255 * level / 100);

            // The single-colour branch fades between 0 and the gauge level; otherwise the RGB
            // branch below uses the trackbar colours.
            if (gbBrightness.Visible)
            {
                byte from = 0;
                byte to = 0;
                // Fade Up runs 0 to level and Fade Down runs level to 0; both buttons share this
                // handler and are told apart by sender.
                if (sender == bnFadeUp)
                {
                    from = 0;
                    to = level;
                }
                else
                {
                    from = level;
                    to = 0;
                }

                int selectedCount = ChannelsSelected();
                if (selectedCount == 0)
                    return;

                // With "With effects" ticked, the current effect and speed go with the fade; the
                // channel dispatch matches the plain fade below.
                if (cbFadeEffect.Checked)
                {
                    byte effect = (byte)GetEffect();
                    byte speed = (byte)nEffectSpeed.Value;

                    if (selectedCount == 1)
                    {
                        byte channel = ChannelSelected();
                        if (channel == 0)
                        {
                            net.FadeAllWithEffect(controller, from, to, duration, effect, speed);
                            return;
                        }
                        net.FadeSingleWithEffect(controller, channel - 1, from, to, duration, effect, speed);
                        return;
                    }

                    if (selectedCount == data.outputs)
                    {
                        net.FadeAllWithEffect(controller, from, to, duration, effect, speed);
                        return;
                    }

                    byte[] effectMask = ChannelMask();
                    if (effectMask.Length == 1)
                    {
                        net.FadeLoByteWithEffect(controller, effectMask[0], from, to, duration, effect, speed);
                        return;
                    }
                    if (effectMask.Length == 2)
                    {
                        net.FadeDoubleByteWithEffect(controller, effectMask[0], effectMask[1], from, to, duration, effect, speed);
                        return;
                    }
                    net.FadeMultiByteWithEffect(controller, effectMask, 0, from, to, duration, effect, speed);
                    return;
                }

                if (selectedCount == 1)
                {
                    byte channel = ChannelSelected();
                    if (channel == 0)
                    {
                        net.FadeAll(controller, from, to, duration);
                        return;
                    }
                    net.Fade(controller, channel - 1, from, to, duration);
                    return;
                }

                if (selectedCount == data.outputs)
                {
                    net.FadeAll(controller, from, to, duration);
                    return;
                }

                byte[] mask = ChannelMask();
                if (mask.Length == 1)
                {
                    net.FadeLoByte(controller, mask[0], from, to, duration);
                    return;
                }
                if (mask.Length == 2)
                {
                    net.FadeDoubleByte(controller, mask[0], mask[1], from, to, duration);
                    return;
                }
                net.FadeMultiByte(controller, 0, mask, from, to, duration);
                return;
            }

            bool fadeUp = true;
            if (sender == bnFadeDown)
                fadeUp = false;

            // An RGB channel of 0 fades every channel; other values are passed unchanged, not
            // shifted to 0-based as in the single-colour commands.
            if (nRGBChannel.Value == 0)
            {
                net.FadeRGBAll(controller, (byte)tbRed.Value, (byte)tbGreen.Value, (byte)tbBlue.Value, 0, duration, fadeUp);
                return;
            }
            net.FadeRGBSingle(controller, (int)nRGBChannel.Value, (byte)tbRed.Value, (byte)tbGreen.Value, (byte)tbBlue.Value, 0, duration, fadeUp);
        }

        private void RGBtrackbar_ValueChanged(object sender, EventArgs e)
        {
            // Only the moved trackbar's label is refreshed, but all three current values are sent
            // on every change.
            if (sender == tbRed)
                lbRed.Text = tbRed.Value.ToString();
            else if (sender == tbGreen)
                lbGreen.Text = tbGreen.Value.ToString();
            else if (sender == tbBlue)
                lbBlue.Text = tbBlue.Value.ToString();

            byte red = (byte)tbRed.Value;
            byte green = (byte)tbGreen.Value;
            byte blue = (byte)tbBlue.Value;
            string controller = ctrlId.ToString();

            // As in the RGB fade, 0 addresses every channel and any other value goes through as
            // given.
            if (nRGBChannel.Value == 0)
            {
                net.BrightnessRGBAll(controller, red, green, blue, -1);
                return;
            }
            net.BrightnessRGBSingle(controller, (int)nRGBChannel.Value, red, green, blue, -1);
        }

        private void bnStartTest_Click(object sender, EventArgs e)
        {
            // A second click stops and frees the running timer; outputs keep whatever levels the
            // last tick left.
            if (TestCycleTimer != null)
            {
                TestCycleTimer.Stop();
                TestCycleTimer.Dispose();
                TestCycleTimer = null;
                bnStartTest.Text = "Start Test";
                return;
            }

            TestCycleTimer = new System.Windows.Forms.Timer();
            TestCycleTimer.Tick += TestCycleTimer_Tick;
            TestCycleTimer.Interval = 100;
            // Starting at the output count makes the first tick wrap to channel 0 and move to
            // phase 2.
            TestCycleChannel = data.outputs;
            TestCyclePhase = 1;
            TestCycleTimer.Start();
            bnStartTest.Text = "Stop Test";
        }

        /// <summary>
        /// Phase 1 turns the current channel off and the next on, a single moving light; phase 2
        /// turns each next channel on without turning any off; phase 3 turns them off one by one.
        /// Channels used here are 0-based, from 0 to outputs-1.
        /// </summary>
        private void TestCycleTimer_Tick(object sender, EventArgs e)
        {
            if (TestCyclePhase != 2)
                net.Brightness(ctrlId.ToString(), TestCycleChannel, 0);

            TestCycleChannel++;
            // On wrapping, phase 3 moves back to phase 1, so the pattern repeats until the test is
            // stopped.
            if (TestCycleChannel >= data.outputs)
            {
                TestCycleChannel = 0;
                TestCyclePhase++;
                if (TestCyclePhase > 3)
                    TestCyclePhase = 1;
            }

            if (TestCyclePhase != 3)
                net.Brightness(ctrlId.ToString(), TestCycleChannel, 255);
        }

    }
}
