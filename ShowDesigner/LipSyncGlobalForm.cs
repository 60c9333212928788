/*
 * Edits the shared lip-sync table, which maps letters to face elements. The constructor offers
 * every face element in the mouth column and loads one grid row per table entry. Apply rebuilds
 * the table from the grid; Close does not apply.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Edits the letters (or letter groups) of lip-sync texts and the mouth shape each shows
    /// (LipSyncGlobal.LipSyncData), for all lip-sync animations. Apply stores the table.
    /// </summary>
    public class LipSyncGlobalForm : Form
    {
        private DataGridView dgvLetters;
        private DataGridViewTextBoxColumn colText;
        private DataGridViewComboBoxColumn colMouth;
        private Button bnApply;
        private Button bnClose;

        public LipSyncGlobalForm()
        {
            InitializeComponent();
            colMouth.DataSource = Enum.GetValues(typeof(LipSyncSetting.EFaceElement));
            // This makes cell values enum values rather than strings, which the type test in Apply
            // relies on.
            colMouth.ValueType = typeof(LipSyncSetting.EFaceElement);
            foreach (var kv in LipSyncGlobal.LipSyncData)
                dgvLetters.Rows.Add(kv.Key, kv.Value);
        }

        /// <summary>
        /// Replaces the table with the grid's rows; rows without text are skipped and a text
        /// given twice keeps its last shape.
        /// </summary>
        public void Apply()
        {
            // The table is cleared first, so rows deleted from the grid are dropped and an empty
            // grid empties the table.
            LipSyncGlobal.LipSyncData.Clear();
            foreach (DataGridViewRow row in dgvLetters.Rows)
            {
                if (row.IsNewRow)
                    continue;
                string text = row.Cells[0].Value as string;
                if (string.IsNullOrEmpty(text) || !(row.Cells[1].Value is LipSyncSetting.EFaceElement))
                    continue;
                // Keys are upper-cased, so "ah" and "AH" collapse into one entry and the later row
                // wins.
                LipSyncGlobal.LipSyncData[text.ToUpper()] = (LipSyncSetting.EFaceElement)row.Cells[1].Value;
            }
        }

        private void bnApply_Click(object sender, EventArgs e)
        {
            // Commits the cell still being edited so that Apply sees its value.
            dgvLetters.EndEdit();
            Apply();
        }

        private void bnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.dgvLetters = new DataGridView();
            this.colText = new DataGridViewTextBoxColumn();
            this.colMouth = new DataGridViewComboBoxColumn();
            this.bnApply = new Button();
            this.bnClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLetters)).BeginInit();
            this.SuspendLayout();
            this.colText.HeaderText = "Letters";
            this.colText.Name = "colText";
            this.colMouth.HeaderText = "Mouth";
            this.colMouth.Name = "colMouth";
            this.colMouth.Width = 180;
            this.dgvLetters.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgvLetters.Columns.AddRange(new DataGridViewColumn[] { this.colText, this.colMouth });
            this.dgvLetters.Location = new Point(12, 12);
            this.dgvLetters.Name = "dgvLetters";
            this.dgvLetters.RowHeadersWidth = 24;
            this.dgvLetters.Size = new Size(340, 300);
            this.bnApply.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnApply.Location = new Point(196, 320);
            this.bnApply.Size = new Size(75, 23);
            this.bnApply.Text = "Apply";
            this.bnApply.Click += new EventHandler(this.bnApply_Click);
            this.bnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bnClose.Location = new Point(277, 320);
            this.bnClose.Size = new Size(75, 23);
            this.bnClose.Text = "Close";
            this.bnClose.Click += new EventHandler(this.bnClose_Click);
            this.ClientSize = new Size(364, 355);
            this.Controls.AddRange(new Control[] { this.dgvLetters, this.bnApply, this.bnClose });
            this.Text = "Lip Sync Settings";
            ((System.ComponentModel.ISupportInitialize)(this.dgvLetters)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
