/*
 * Builds one ListView row per pixel-scan result, with the row's Tag pointing back to its result,
 * and shows a summary of how many pixels were found. Choosing a row draws a fresh copy of that
 * result's camera image, outlined in red, into the picture box. The buttons' DialogResult values
 * close the form and tell the caller the choice.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D.WebCamMapping
{
    /// <summary>
    /// Shows each pixel's scan result: where it was found, at which phase, and the camera image
    /// with the found area outlined. OK applies the positions, Cancel drops them.
    /// </summary>
    public class ScanResultsForm : Form
    {
        private List<PixelMapperResult> results;

        private Label lblSummary;
        private ListView lsvResults;
        private PictureBox pbImage;
        private Button bnApply;
        private Button bnCancel;

        public ScanResultsForm(List<PixelMapperResult> results, int numberOfPixels)
        {
            InitializeComponent();
            this.results = results;

            // A result counts as found only when both coordinates are non-negative; a negative X
            // or Y marks it as not found.
            int found = results.Count(r => r.coord.X >= 0 && r.coord.Y >= 0);
            lblSummary.Text = "Found " + found.ToString() + " of " + numberOfPixels.ToString() + " pixels.";

            foreach (PixelMapperResult r in results)
            {
                bool wasFound = r.coord.X >= 0 && r.coord.Y >= 0;
                ListViewItem item = new ListViewItem(new string[] {
                    r.pixel.Name,
                    wasFound ? r.coord.X.ToString() + ", " + r.coord.Y.ToString() : "not found",
                    wasFound ? r.phase.ToString() : ""
                });
                // The Tag lets the selection handler get back to the result without a separate
                // index.
                item.Tag = r;
                lsvResults.Items.Add(item);
            }
        }

        private void lsvResults_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection creates a new bitmap that the form owns, so the previous one is
            // disposed before it is replaced.
            if (pbImage.Image != null)
            {
                pbImage.Image.Dispose();
                pbImage.Image = null;
            }
            if (lsvResults.SelectedItems.Count != 1)
                return;
            PixelMapperResult r = (PixelMapperResult)lsvResults.SelectedItems[0].Tag;
            if (r.bmpWithLed == null)
                return;

            // The camera image is copied in colour and the found area outlined in red.
            Bitmap bmp = new Bitmap(r.bmpWithLed.Width, r.bmpWithLed.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(r.bmpWithLed, 0, 0, r.bmpWithLed.Width, r.bmpWithLed.Height);
                // The rectangle uses r.bounds as given, in the camera image's own pixel
                // coordinates.
                g.DrawRectangle(Pens.Red, r.bounds);
            }
            pbImage.Image = bmp;
        }

        private void InitializeComponent()
        {
            this.lblSummary = new Label();
            this.lsvResults = new ListView();
            this.pbImage = new PictureBox();
            this.bnApply = new Button();
            this.bnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSummary
            // 
            this.lblSummary.Location = new System.Drawing.Point(12, 9);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(600, 20);
            this.lblSummary.TabIndex = 0;
            // 
            // lsvResults
            // 
            this.lsvResults.Columns.Add("Pixel", 90);
            this.lsvResults.Columns.Add("Position", 80);
            this.lsvResults.Columns.Add("Phase", 50);
            this.lsvResults.FullRowSelect = true;
            this.lsvResults.HideSelection = false;
            this.lsvResults.Location = new System.Drawing.Point(12, 32);
            this.lsvResults.MultiSelect = false;
            this.lsvResults.Name = "lsvResults";
            this.lsvResults.Size = new System.Drawing.Size(240, 300);
            this.lsvResults.TabIndex = 1;
            this.lsvResults.View = View.Details;
            this.lsvResults.SelectedIndexChanged += new EventHandler(this.lsvResults_SelectedIndexChanged);
            // 
            // pbImage
            // 
            this.pbImage.BackColor = Color.Black;
            this.pbImage.Location = new System.Drawing.Point(260, 32);
            this.pbImage.Name = "pbImage";
            this.pbImage.Size = new System.Drawing.Size(400, 300);
            this.pbImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.pbImage.TabIndex = 2;
            this.pbImage.TabStop = false;
            // 
            // bnApply
            // 
            this.bnApply.DialogResult = DialogResult.OK;
            this.bnApply.Image = global::LorvoDex.Pixel2D.Properties.Resources.check_mark;
            this.bnApply.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnApply.Location = new System.Drawing.Point(454, 340);
            this.bnApply.Name = "bnApply";
            this.bnApply.Size = new System.Drawing.Size(100, 40);
            this.bnApply.TabIndex = 3;
            this.bnApply.Text = "Apply";
            // 
            // bnCancel
            // 
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Image = global::LorvoDex.Pixel2D.Properties.Resources.close_1_32;
            this.bnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.bnCancel.Location = new System.Drawing.Point(560, 340);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new System.Drawing.Size(100, 40);
            this.bnCancel.TabIndex = 4;
            this.bnCancel.Text = "Cancel";
            // 
            // ScanResultsForm
            // 
            this.AcceptButton = this.bnApply;
            this.CancelButton = this.bnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(672, 390);
            this.Controls.Add(this.lblSummary);
            this.Controls.Add(this.lsvResults);
            this.Controls.Add(this.pbImage);
            this.Controls.Add(this.bnApply);
            this.Controls.Add(this.bnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScanResultsForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Scan Results";
            ((System.ComponentModel.ISupportInitialize)(this.pbImage)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
