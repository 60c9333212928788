/*
 * Fills a two-column list with the stored responses whose Item is the given object, coloured by
 * response code. When no response matches, it adds a single note row instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Shows the validation responses stored for one channel or pixel output. "Validate again"
    /// closes with OK, so the list rebinds and validates again.
    /// </summary>
    public class ValidationResultsForm : Form
    {
        private ListView lvResults;
        private Button bnValidate;
        private Button bnClose;

        public ValidationResultsForm(List<ValidationResponse> results, object item)
        {
            InitializeComponent();
            this.Text = "Validation Results - " + (item == null ? "" : item.ToString());
            // == on object compares references, so only responses holding this very instance are
            // listed.
            foreach (ValidationResponse resp in results.Where(r => r.Item == item))
            {
                ListViewItem lvi = new ListViewItem(resp.Response.ToString());
                lvi.SubItems.Add(resp.Message);
                if (resp.Response == ValidationResponse.ResponseCode.Error)
                    lvi.ForeColor = Color.Red;
                else if (resp.Response == ValidationResponse.ResponseCode.Warning)
                    lvi.ForeColor = Color.DarkOrange;
                lvResults.Items.Add(lvi);
            }
            // After this the list is never empty, so ResultCount reads 1 both for one real result
            // and for none.
            if (lvResults.Items.Count == 0)
                lvResults.Items.Add(new ListViewItem(new string[] { "", "No validation results for this item." }));
        }

        public int ResultCount
        {
            get { return lvResults.Items.Count; }
        }

        private void InitializeComponent()
        {
            this.lvResults = new ListView();
            this.bnValidate = new Button();
            this.bnClose = new Button();
            this.SuspendLayout();
            this.lvResults.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.lvResults.Location = new Point(12, 12);
            this.lvResults.Size = new Size(460, 180);
            this.lvResults.View = View.Details;
            this.lvResults.FullRowSelect = true;
            this.lvResults.Columns.Add("Result", 90);
            this.lvResults.Columns.Add("Message", 360);
            this.lvResults.Name = "lvResults";
            this.bnValidate.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnValidate.Location = new Point(286, 200);
            this.bnValidate.Size = new Size(105, 23);
            this.bnValidate.Text = "Validate again";
            this.bnValidate.DialogResult = DialogResult.OK;
            this.bnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnClose.Location = new Point(397, 200);
            this.bnClose.Size = new Size(75, 23);
            this.bnClose.Text = "Close";
            this.bnClose.DialogResult = DialogResult.Cancel;
            this.CancelButton = this.bnClose;
            this.ClientSize = new Size(484, 234);
            this.Controls.AddRange(new Control[] { this.lvResults, this.bnValidate, this.bnClose });
            this.ShowInTaskbar = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
        }
    }
}
