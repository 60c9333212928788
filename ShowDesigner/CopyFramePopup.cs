/*
 * Asks where to copy the current frame and does it. PerformCopy turns the one-based numbers into
 * zero-based indexes, inserts a frame when asked, copies every LED's value for that frame and
 * marks the animation for rebuild.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Copies the frame being edited in the FrameEditor: over another frame, or as a new frame
    /// inserted after one. PerformCopy returns the (one-based) frame to show next.
    /// </summary>
    public class CopyFramePopup : Form
    {
        private FrameAnimation frameAnimation;
        private PixelItem pixelGrid;
        private int currentFrameIdx;
        private RadioButton rbOverwrite;
        private RadioButton rbInsert;
        private NumericUpDown nudFrame;
        private Button bnOK;
        private Button bnCancel;

        public CopyFramePopup(FrameAnimation frameAnimation, PixelItem pixelGrid, int currentFrameIdx)
        {
            this.frameAnimation = frameAnimation;
            this.pixelGrid = pixelGrid;
            this.currentFrameIdx = currentFrameIdx;
            InitializeComponent();
            nudFrame.Minimum = 1;
            nudFrame.Maximum = Math.Max(1, frameAnimation.NoOfFrames);
            // Offers the frame after the current one, capped at the last frame.
            nudFrame.Value = Math.Min(nudFrame.Maximum, currentFrameIdx + 1);
            this.Text = "Copy frame " + currentFrameIdx.ToString();
        }

        /// <summary>
        /// Copies frame currentFrameIdx to the chosen frame (inserting a frame after it first when
        /// asked) and returns the number of the frame it was copied to.
        /// </summary>
        public int PerformCopy()
        {
            int src = currentFrameIdx - 1;
            int dest = (int)nudFrame.Value - 1;
            if (rbInsert.Checked)
            {
                dest = dest + 1;
                frameAnimation.InsertFrame(dest);
                // The inserted frame shifts the frames from dest onwards, so a source at or after
                // dest moves up one. With current frame 3 and "insert after frame 1", dest is 1,
                // src becomes 3 and frame 2 is returned.
                if (dest <= src)
                    src++;
            }
            // Copying a frame onto itself does nothing.
            if (frameAnimation.frameData != null && dest != src)
            {
                for (int led = 0; led < frameAnimation.frameData.GetLength(0); led++)
                    frameAnimation.frameData[led, dest] = frameAnimation.frameData[led, src];
            }
            frameAnimation.RebuildRequired = true;
            return dest + 1;
        }

        private void InitializeComponent()
        {
            this.rbOverwrite = new RadioButton();
            this.rbInsert = new RadioButton();
            this.nudFrame = new NumericUpDown();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.rbOverwrite.Location = new Point(12, 12);
            this.rbOverwrite.Size = new Size(130, 20);
            this.rbOverwrite.Text = "Copy over frame";
            this.rbOverwrite.Checked = true;
            this.rbInsert.Location = new Point(12, 36);
            this.rbInsert.Size = new Size(130, 20);
            this.rbInsert.Text = "Insert after frame";
            this.nudFrame.Location = new Point(150, 24);
            this.nudFrame.Size = new Size(70, 20);
            this.nudFrame.Name = "nudFrame";
            this.bnOK.Location = new Point(64, 68);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "OK";
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnCancel.Location = new Point(145, 68);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(235, 102);
            this.Controls.AddRange(new Control[] { this.rbOverwrite, this.rbInsert, this.nudFrame, this.bnOK, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
