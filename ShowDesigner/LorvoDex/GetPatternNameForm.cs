/*
 * Prompts for a pattern name. OK stays disabled until the trimmed text is not empty, and
 * PatternName returns the trimmed text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LorvoDex
{
    /// <summary>
    /// Asks for the name a pattern is saved under in the pattern library.
    /// </summary>
    public class GetPatternNameForm : Form
    {
        private Label lbName;
        private TextBox tbName;
        private Button bnOK;
        private Button bnCancel;

        public GetPatternNameForm()
        {
            InitializeComponent();
        }

        public string PatternName
        {
            get { return tbName.Text.Trim(); }
            set { tbName.Text = value; }
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every change, including one made through the PatternName setter, so a preset
            // name enables OK.
            bnOK.Enabled = PatternName.Length > 0;
        }

        private void InitializeComponent()
        {
            this.lbName = new Label();
            this.tbName = new TextBox();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lbName.Location = new Point(12, 15);
            this.lbName.Size = new Size(90, 20);
            this.lbName.Text = "Pattern name :";
            this.tbName.Location = new Point(105, 12);
            this.tbName.Size = new Size(200, 20);
            this.tbName.Name = "tbName";
            this.tbName.TextChanged += new EventHandler(this.tbName_TextChanged);
            this.bnOK.Location = new Point(149, 45);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "OK";
            this.bnOK.Enabled = false;
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnCancel.Location = new Point(230, 45);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(320, 80);
            this.Controls.AddRange(new Control[] { this.lbName, this.tbName, this.bnOK, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.Text = "Pattern Name";
            this.ResumeLayout(false);
        }
    }
}
