/*
 * Shows a ColourListControl with OK and Cancel buttons that close the dialog with their result.
 * SelectedColours copies the list in and out.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Chooses an ordered list of colours (a ColourListControl in a dialog).
    /// </summary>
    public class ColourSelectionForm : Form
    {
        private ColourListControl colourListControl1;
        private Button bnOK;
        private Button bnCancel;

        public ColourSelectionForm()
        {
            InitializeComponent();
        }

        public List<Color> SelectedColours
        {
            get { return colourListControl1.Colours.ToList(); }
            // A null list is taken as no colours.
            set { colourListControl1.Colours = (value ?? new List<Color>()).ToArray(); }
        }

        private void InitializeComponent()
        {
            this.colourListControl1 = new ColourListControl();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.colourListControl1.Location = new Point(6, 6);
            this.colourListControl1.Name = "colourListControl1";
            this.colourListControl1.Size = new Size(299, 190);
            this.bnOK.Location = new Point(149, 204);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "OK";
            this.bnOK.DialogResult = DialogResult.OK;
            this.bnCancel.Location = new Point(230, 204);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(314, 236);
            this.Controls.AddRange(new Control[] { this.colourListControl1, this.bnOK, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Colours";
            this.ResumeLayout(false);
        }
    }
}
