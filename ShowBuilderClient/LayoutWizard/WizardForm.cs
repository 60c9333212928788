/*
 * Collects a new display item in two pages that share the form: StepItem and StepOutputs are both
 * docked to fill it, and only one is visible at a time. Each page checks its own entries before
 * raising Complete. The form's single step_Complete handler swaps visibility on NEXT and PREV and
 * closes on CANCEL. On FINISH it reads both pages' properties to build the item, its segments and
 * its channels in the show. AddRow and AddButtons lay out both pages the same way.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.ShowBuilderClient.LayoutWizard
{
    /// <summary>
    /// Adds a display item to the layout in two steps: the item (name, segments, channels and
    /// colour), then where it is wired (network, device, first output). Each step raises Complete;
    /// FINISH adds the item to the show in place and closes with OK, CANCEL closes with Cancel.
    /// </summary>
    public class WizardForm : Form
    {
        private LorvoDex.Show.Show show;
        private StepItem stepItem;
        private StepOutputs stepOutputs;

        public WizardForm(LorvoDex.Show.Show show, bool allowRGBPixels, bool allowRGB)
        {
            this.show = show;
            Text = "Layout Wizard";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(400, 230);
            stepItem = new StepItem(show, allowRGB);
            stepOutputs = new StepOutputs();
            foreach (UserControl step in new UserControl[] { stepItem, stepOutputs })
            {
                step.Dock = DockStyle.Fill;
                ((IWizardStep)step).Complete += new EventHandler<WizardEventArgs>(step_Complete);
                Controls.Add(step);
            }
            // Both pages are added at construction; hiding the second leaves the item page showing
            // first.
            stepOutputs.Visible = false;
        }

        private void step_Complete(object sender, WizardEventArgs e)
        {
            switch (e.result)
            {
                case WizardEventArgs.Result.NEXT:
                    stepItem.Visible = false;
                    stepOutputs.Visible = true;
                    break;
                case WizardEventArgs.Result.PREV:
                    stepOutputs.Visible = false;
                    stepItem.Visible = true;
                    break;
                case WizardEventArgs.Result.FINISH:
                    // The item is built before DialogResult is set, so the caller sees OK only
                    // after the show has changed.
                    AddItem();
                    DialogResult = DialogResult.OK;
                    Close();
                    break;
                // Reached by CANCEL, the only other result the pages raise.
                default:
                    DialogResult = DialogResult.Cancel;
                    Close();
                    break;
            }
        }

        /// <summary>
        /// Segments are named 1..n with one channel each ("RGB - " colours give three), wired to
        /// consecutive outputs from the first output.
        /// </summary>
        private void AddItem()
        {
            DisplayItem di = new DisplayItem(show);
            di.Name = stepItem.ItemName;
            show.Add(di);
            // One output counter runs across all segments: first output 10 with two RGB segments
            // gives channels 10, 11, 12 for segment 1 and 13, 14, 15 for segment 2.
            int output = stepOutputs.FirstOutput;
            for (int s = 1; s <= stepItem.Segments; s++)
            {
                Segment segment = new Segment(di);
                segment.Name = s.ToString();
                di.Add(segment);
                // Only the RGB entry expands into three colour names; any other choice gives a
                // single channel per segment.
                string[] colours = stepItem.Colour == "RGB" ? new string[] { "RGB - Red", "RGB - Green", "RGB - Blue" } : new string[] { stepItem.Colour };
                foreach (string colour in colours)
                {
                    Channel channel = new Channel();
                    // A single channel is named 1; an RGB channel takes the text after the
                    // six-character prefix, so RGB - Green is named Green.
                    channel.Name = colours.Length == 1 ? "1" : colour.Substring(6);
                    channel.ColourName = colour;
                    channel.NetworkId = stepOutputs.Network;
                    channel.DeviceId = stepOutputs.Device;
                    channel.ChannelId = output++;
                    segment.addChannel(channel);
                }
            }
        }

        /// <summary>
        /// Step 1: the display item.
        /// </summary>
        private class StepItem : UserControl, IWizardStep
        {
            /// <summary>
            /// Raised only after Raise has accepted the page's entries.
            /// </summary>
            public event EventHandler<WizardEventArgs> Complete;
            private LorvoDex.Show.Show show;
            private TextBox txtName = new TextBox();
            private NumericUpDown numSegments = new NumericUpDown();
            private ComboBox cbColour = new ComboBox();

            public StepItem(LorvoDex.Show.Show show, bool allowRGB)
            {
                this.show = show;
                WizardForm.AddRow(this, 0, "Display item name", txtName);
                // At least one segment, so AddItem always creates a segment.
                numSegments.Minimum = 1;
                numSegments.Maximum = 512;
                WizardForm.AddRow(this, 1, "Number of segments", numSegments);
                // A drop-down list allows no typed text, so Colour is always one of the items,
                // starting at White.
                cbColour.DropDownStyle = ComboBoxStyle.DropDownList;
                cbColour.Items.AddRange(new object[] { "White", "Red", "Green", "Blue", "Yellow", "Orange", "Purple" });
                if (allowRGB)
                    cbColour.Items.Add("RGB");
                cbColour.SelectedIndex = 0;
                WizardForm.AddRow(this, 2, "Colour", cbColour);
                WizardForm.AddButtons(this, new EventHandler<WizardEventArgs>(Raise), WizardEventArgs.Result.CANCEL, WizardEventArgs.Result.NEXT);
            }

            public string ItemName { get { return txtName.Text.Trim(); } }
            public int Segments { get { return (int)numSegments.Value; } }
            public string Colour { get { return cbColour.Text; } }

            private void Raise(object sender, WizardEventArgs e)
            {
                // Only NEXT is checked: it is refused when the name is blank or show.GetRow
                // returns something for it; CANCEL passes through unchecked.
                if (e.result == WizardEventArgs.Result.NEXT && (ItemName.Length == 0 || show.GetRow(ItemName) != null))
                {
                    MessageBox.Show("Please enter a name that is not used yet.", "Layout Wizard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Complete != null)
                    Complete(this, e);
            }
        }

        /// <summary>
        /// Step 2: network, device and first output.
        /// </summary>
        private class StepOutputs : UserControl, IWizardStep
        {
            public event EventHandler<WizardEventArgs> Complete;
            private TextBox txtNetwork = new TextBox();
            private TextBox txtDevice = new TextBox();
            private NumericUpDown numOutput = new NumericUpDown();

            public StepOutputs()
            {
                // Network defaults to 1 and is not checked; only the device id is required.
                txtNetwork.Text = "1";
                WizardForm.AddRow(this, 0, "Network", txtNetwork);
                WizardForm.AddRow(this, 1, "Device Id", txtDevice);
                numOutput.Minimum = 1;
                // Outputs range from 1 to 65535; AddItem counts upward from the chosen one.
                numOutput.Maximum = 65535;
                WizardForm.AddRow(this, 2, "First output", numOutput);
                WizardForm.AddButtons(this, new EventHandler<WizardEventArgs>(Raise), WizardEventArgs.Result.PREV, WizardEventArgs.Result.FINISH);
            }

            public string Network { get { return txtNetwork.Text.Trim(); } }
            public string Device { get { return txtDevice.Text.Trim(); } }
            public int FirstOutput { get { return (int)numOutput.Value; } }

            private void Raise(object sender, WizardEventArgs e)
            {
                // Only FINISH needs a device id; Back is always allowed and keeps this page's
                // entries for a later return.
                if (e.result == WizardEventArgs.Result.FINISH && Device.Length == 0)
                {
                    MessageBox.Show("Please enter the device id.", "Layout Wizard", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (Complete != null)
                    Complete(this, e);
            }
        }

        /// <summary>
        /// Places one labelled input per row, 35 pixels apart, with the label 3 pixels lower so its
        /// text lines up with the input; the input is named in followed by the row.
        /// </summary>
        private static void AddRow(Control page, int row, string text, Control input)
        {
            Label l = new Label();
            l.Text = text;
            l.SetBounds(12, 23 + 35 * row, 130, 20);
            input.SetBounds(150, 20 + 35 * row, 230, 20);
            input.Name = "in" + row;
            page.Controls.Add(l);
            page.Controls.Add(input);
        }

        /// <summary>
        /// Cancel or Back on the left, Next or Finish on the right; each raises its result.
        /// </summary>
        private static void AddButtons(Control page, EventHandler<WizardEventArgs> raise, WizardEventArgs.Result left, WizardEventArgs.Result right)
        {
            // The two buttons sit at x 210 and 300 on the same line, 90 pixels apart.
            int x = 210;
            foreach (WizardEventArgs.Result r in new WizardEventArgs.Result[] { left, right })
            {
                // Copied to a local so each click handler keeps its own result rather than sharing
                // the loop variable.
                WizardEventArgs.Result result = r;
                Button b = new Button();
                // Any result other than PREV, NEXT or FINISH is labelled Cancel.
                b.Text = r == WizardEventArgs.Result.PREV ? "< Back" : r == WizardEventArgs.Result.NEXT ? "Next >" : r == WizardEventArgs.Result.FINISH ? "Finish" : "Cancel";
                b.Name = "bn" + r;
                b.SetBounds(x, 180, 80, 28);
                // The click only passes the result to the page's Raise, and the page decides
                // whether to raise Complete.
                b.Click += delegate { raise(b, new WizardEventArgs() { result = result }); };
                page.Controls.Add(b);
                x += 90;
            }
        }
    }
}
