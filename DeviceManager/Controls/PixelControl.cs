/*
 * Turns button clicks into raw RGB test frames for an Ethernet pixel controller, once InitControl
 * has given it a network object, a device id and the output and pixel counts. Each click reads the
 * output, pixel and colour spinners. PixelData then builds one frame of three bytes per pixel with
 * only the chosen pixel, or every pixel, lit. Send hands a fresh frame to BrightnessRGBRaw for
 * each selected "deviceId#n" address. Until InitControl runs, net is null and every click does
 * nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager.Controls
{
    /// <summary>
    /// Pixel test tab of an Ethernet pixel controller: lights one pixel, or every pixel, of one
    /// output (or of all outputs) in a chosen colour, and turns outputs off. Outputs are addressed
    /// as "ip#n" (n = 1..outputs), as RgbPattern1 does.
    /// </summary>
    public class PixelControl : UserControl
    {
        /// <summary>
        /// Set only by InitControl; while it is null, Send returns without sending.
        /// </summary>
        private LorvoDex_v1_Ethernet net;
        private string deviceId;
        private int outputs;
        private int pixelsPerOutput;

        private LabelX lbOutput;
        private NumericUpDown nudOutput;
        private LabelX lbPixel;
        private NumericUpDown nudPixel;
        private LabelX lbColour;
        private NumericUpDown nudRed;
        private NumericUpDown nudGreen;
        private NumericUpDown nudBlue;
        private ButtonX bnSetPixel;
        private ButtonX bnSetAll;
        private ButtonX bnOff;
        private LabelX lbInfo;

        public PixelControl()
        {
            InitializeComponent();
        }

        /// <summary>Output 0 means all outputs; pixel 0 means all pixels of the output.</summary>
        public void InitControl(LorvoDex_v1_Ethernet net, string deviceId, int outputs, int pixelsPerOutput)
        {
            this.net = net;
            this.deviceId = deviceId;
            this.outputs = outputs;
            this.pixelsPerOutput = pixelsPerOutput;
            // Math.Max keeps the spinner ranges valid when a count of 0 is passed. nudOutput keeps
            // its minimum of 0, which Send reads as every output; nudPixel's minimum is 1.
            nudOutput.Maximum = Math.Max(1, outputs);
            nudPixel.Maximum = Math.Max(1, pixelsPerOutput);
            lbInfo.Text = outputs.ToString() + " outputs, " + pixelsPerOutput.ToString() + " pixels per output";
        }

        /// <summary>The bytes sent for one output: every pixel black except the chosen one.</summary>
        internal byte[] PixelData(int pixel, byte r, byte g, byte b)
        {
            // Three bytes per pixel in R, G, B order, and with pixelsPerOutput 0 the frame still
            // holds one pixel. Example: 4 pixels and pixel 2 give 12 bytes, with r,g,b at indexes
            // 3..5 and zeros elsewhere; pixel 0 fills all four.
            byte[] data = new byte[Math.Max(1, pixelsPerOutput) * 3];
            for (int i = 0; i < data.Length; i += 3)
            {
                // i / 3 is the zero-based pixel index, so the pixel argument is one-based and 0
                // selects every pixel.
                if (pixel == 0 || i / 3 == pixel - 1)
                {
                    data[i] = r;
                    data[i + 1] = g;
                    data[i + 2] = b;
                }
            }
            return data;
        }

        private void Send(int pixel, byte r, byte g, byte b)
        {
            if (net == null)
                return;
            // Read once so that every pass of the loop uses the same choice; 0 matches each output
            // from 1 to outputs.
            int output = (int)nudOutput.Value;
            for (int o = 1; o <= outputs; o++)
            {
                if (output != 0 && o != output)
                    continue;
                // A new frame is built for each output sent to.
                net.BrightnessRGBRaw(deviceId + "#" + o.ToString(), PixelData(pixel, r, g, b), false);
            }
        }

        private void bnSetPixel_Click(object sender, EventArgs e)
        {
            Send((int)nudPixel.Value, (byte)nudRed.Value, (byte)nudGreen.Value, (byte)nudBlue.Value);
        }

        private void bnSetAll_Click(object sender, EventArgs e)
        {
            Send(0, (byte)nudRed.Value, (byte)nudGreen.Value, (byte)nudBlue.Value);
        }

        private void bnOff_Click(object sender, EventArgs e)
        {
            // Light All in black: every pixel of the chosen outputs is set to 0,0,0.
            Send(0, 0, 0, 0);
        }

        /// <summary>
        /// Creates one channel spinner at x on the colour row, ranging 0..255 and starting at full
        /// level, tinted by the channel it sets.
        /// </summary>
        private NumericUpDown NewLevel(int x, Color colour)
        {
            NumericUpDown n = new NumericUpDown();
            n.Location = new Point(x, 72);
            n.Size = new Size(55, 20);
            n.Maximum = 255;
            n.Value = 255;
            n.BackColor = colour;
            return n;
        }

        private void InitializeComponent()
        {
            this.lbOutput = new LabelX();
            this.nudOutput = new NumericUpDown();
            this.lbPixel = new LabelX();
            this.nudPixel = new NumericUpDown();
            this.lbColour = new LabelX();
            this.nudRed = NewLevel(100, Color.MistyRose);
            this.nudGreen = NewLevel(160, Color.Honeydew);
            this.nudBlue = NewLevel(220, Color.AliceBlue);
            this.bnSetPixel = new ButtonX();
            this.bnSetAll = new ButtonX();
            this.bnOff = new ButtonX();
            this.lbInfo = new LabelX();
            this.SuspendLayout();
            this.lbOutput.Location = new Point(10, 12);
            this.lbOutput.Size = new Size(85, 20);
            this.lbOutput.Text = "Output (0=all)";
            this.nudOutput.Location = new Point(100, 12);
            this.nudOutput.Size = new Size(55, 20);
            this.nudOutput.Name = "nudOutput";
            this.lbPixel.Location = new Point(10, 42);
            this.lbPixel.Size = new Size(85, 20);
            this.lbPixel.Text = "Pixel";
            this.nudPixel.Location = new Point(100, 42);
            this.nudPixel.Size = new Size(55, 20);
            this.nudPixel.Minimum = 1;
            this.nudPixel.Name = "nudPixel";
            this.lbColour.Location = new Point(10, 72);
            this.lbColour.Size = new Size(85, 20);
            this.lbColour.Text = "Colour (R G B)";
            this.bnSetPixel.Location = new Point(10, 106);
            this.bnSetPixel.Size = new Size(90, 26);
            this.bnSetPixel.Name = "bnSetPixel";
            this.bnSetPixel.Text = "Light Pixel";
            this.bnSetPixel.Click += new EventHandler(this.bnSetPixel_Click);
            this.bnSetAll.Location = new Point(106, 106);
            this.bnSetAll.Size = new Size(90, 26);
            this.bnSetAll.Name = "bnSetAll";
            this.bnSetAll.Text = "Light All";
            this.bnSetAll.Click += new EventHandler(this.bnSetAll_Click);
            this.bnOff.Location = new Point(202, 106);
            this.bnOff.Size = new Size(90, 26);
            this.bnOff.Name = "bnOff";
            this.bnOff.Text = "All Off";
            this.bnOff.Click += new EventHandler(this.bnOff_Click);
            this.lbInfo.Location = new Point(10, 142);
            this.lbInfo.Size = new Size(300, 20);
            this.Controls.Add(this.lbOutput);
            this.Controls.Add(this.nudOutput);
            this.Controls.Add(this.lbPixel);
            this.Controls.Add(this.nudPixel);
            this.Controls.Add(this.lbColour);
            this.Controls.Add(this.nudRed);
            this.Controls.Add(this.nudGreen);
            this.Controls.Add(this.nudBlue);
            this.Controls.Add(this.bnSetPixel);
            this.Controls.Add(this.bnSetAll);
            this.Controls.Add(this.bnOff);
            this.Controls.Add(this.lbInfo);
            this.Name = "PixelControl";
            this.Size = new Size(507, 314);
            this.ResumeLayout(false);
        }
    }
}
