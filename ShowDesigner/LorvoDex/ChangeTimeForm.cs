/*
 * A base dialog holding a time in milliseconds, from 0 to int.MaxValue. Subclasses call
 * AddValueRow once in their constructor to add a second row. OK and Cancel only set DialogResult
 * and check nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex
{
    /// <summary>
    /// Edits the time (ms) of a pattern change. ChangeSpeedForm and ChangePatternForm add their
    /// value to it.
    /// </summary>
    public class ChangeTimeForm : Form
    {
        protected Label lbTime;
        protected NumericUpDown nudTime;
        protected Button bnOK;
        protected Button bnCancel;

        public ChangeTimeForm()
        {
            InitializeComponent();
        }

        public int Time
        {
            get { return (int)nudTime.Value; }
            // Clamps to the box's range, so a negative time becomes 0.
            set { nudTime.Value = Math.Max(nudTime.Minimum, Math.Min(nudTime.Maximum, value)); }
        }

        /// <summary>
        /// Places the value row under the time row and moves the buttons below it.
        /// </summary>
        protected void AddValueRow(string text, Control input)
        {
            Label l = new Label();
            l.Location = new Point(12, 45);
            l.Size = new Size(90, 20);
            l.Text = text;
            input.Location = new Point(105, 42);
            this.Controls.Add(l);
            this.Controls.Add(input);
            bnOK.Top += 30;
            bnCancel.Top += 30;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + 30);
        }

        private void InitializeComponent()
        {
            this.lbTime = new Label();
            this.nudTime = new NumericUpDown();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lbTime.Location = new Point(12, 15);
            this.lbTime.Size = new Size(90, 20);
            this.lbTime.Text = "Time (ms) :";
            this.nudTime.Location = new Point(105, 12);
            this.nudTime.Size = new Size(120, 20);
            this.nudTime.Maximum = int.MaxValue;
            this.nudTime.Name = "nudTime";
            this.bnOK.Location = new Point(105, 45);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "OK";
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnCancel.Location = new Point(186, 45);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(275, 80);
            this.Controls.AddRange(new Control[] { this.lbTime, this.nudTime, this.bnOK, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Change Time";
            this.ResumeLayout(false);
        }
    }
}
