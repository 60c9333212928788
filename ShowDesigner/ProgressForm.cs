/*
 * Builds a small fixed window in code, with a centred message above a progress bar. Its properties
 * pass the message, the maximum and the current value straight through to those two controls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    /// <summary>
    /// A small window with a message and a progress bar, shown while a show loads, saves,
    /// imports or exports.
    /// </summary>
    public class ProgressForm : Form
    {
        private Label lbMessage;
        private ProgressBar progressBar;

        public ProgressForm()
        {
            lbMessage = new Label { Dock = DockStyle.Top, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
            progressBar = new ProgressBar { Dock = DockStyle.Bottom, Height = 24, Maximum = 100 };
            Controls.Add(lbMessage);
            Controls.Add(progressBar);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            // With no control box the user cannot close the window, so the caller must close it.
            ControlBox = false;
            ClientSize = new Size(320, 64);
            Text = "Please wait";
        }

        public string Message
        {
            get { return lbMessage.Text; }
            set { lbMessage.Text = value; }
        }

        public int Maximum
        {
            get { return progressBar.Maximum; }
            set { progressBar.Maximum = value; }
        }

        public int CurrentValue
        {
            get { return progressBar.Value; }
            // ProgressBar.Value throws outside Minimum..Maximum, so the value is clamped: with
            // Maximum 100, 130 becomes 100 and -5 becomes 0. Set Maximum first, since the clamp
            // uses the current one.
            set { progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(progressBar.Maximum, value)); }
        }
    }
}
