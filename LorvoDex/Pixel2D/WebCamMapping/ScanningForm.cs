/*
 * Progress dialog for a PixelMapper scan. It shows progress, and after Completed it swaps the bar
 * for a summary and shows the apply and details buttons. Each button only raises its event, and
 * the subscriber does any closing or applying.
 */
using System;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D.WebCamMapping
{
    public partial class ScanningForm : Form
    {
        public event EventHandler<EventArgs> OnCancelRequest;
        public event EventHandler<EventArgs> OnApplyResults;
        public event EventHandler<EventArgs> OnShowDetails;

        public ScanningForm()
        {
            InitializeComponent();
            progressBar1.Maximum = 100;
            bnApply.Visible = false;
            bnDetails.Visible = false;
        }

        internal void UpdateProgress(int p)
        {
            // Expects 0-100 because Maximum is 100; ProgressBar throws on values outside its
            // range.
            progressBar1.Value = p;
        }

        internal void Completed(string message)
        {
            progressBar1.Visible = false;
            label1.Text = message;
            // After completion the subscriber treats this button as a plain close that applies
            // nothing.
            bnCancel.Text = "Cancel";
            bnDetails.Visible = true;
            bnApply.Visible = true;
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            if (OnCancelRequest != null)
                OnCancelRequest(this, e);
        }

        private void bnDetails_Click(object sender, EventArgs e)
        {
            if (OnShowDetails != null)
                OnShowDetails(this, e);
        }

        private void bnApply_Click(object sender, EventArgs e)
        {
            if (OnApplyResults != null)
                OnApplyResults(this, e);
        }
    }
}
