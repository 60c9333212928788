/*
 * Replaces one colour with another in every colour-settable object of the chosen rows. The
 * constructor turns the selected row names into rows, then fills the "from" list with the distinct
 * colours those objects use. The "to" colour is held as the background of a button. ApplyChange
 * gathers the objects again and sends one recolour command per affected object through the command
 * controller, all under a single transaction. OK runs ApplyChange and then closes; Cancel changes
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Changes one colour to another in every event and animation of the selected rows (and their
    /// segments), as one undoable transaction.
    /// </summary>
    public class GlobalColourChange : Form
    {
        private Show.Show show;
        private Command_Controller control;
        /// <summary>
        /// Resolved rows in selection order, each at most once.
        /// </summary>
        private List<IGridRow> rows = new List<IGridRow>();
        private ColorComboBox cbFrom;
        private Button bnTo;
        private Label lbFrom;
        private Label lbTo;
        private Button bnOK;
        private Button bnCancel;

        public GlobalColourChange(Show.Show show, Command_Controller control, List<ShowForm.SelectedRow> selectedRows)
        {
            this.show = show;
            this.control = control;
            InitializeComponent();
            if (selectedRows != null)
            {
                foreach (ShowForm.SelectedRow s in selectedRows)
                {
                    // A top row is found by name; a segment (or pixel row) in the item holding it.
                    IGridRow row = show.GetRow(s.RowName);
                    if (row == null)
                        row = show.GetRows().OfType<IGridDisplay>().Select(d => d.GetRow(s.RowName)).FirstOrDefault(r => r != null);
                    if (row != null && !rows.Contains(row))
                        rows.Add(row);
                }
            }
            // Colours are made distinct by their ARGB value, so a named colour and the same
            // unnamed ARGB colour appear once. Objects with no colour list add nothing.
            List<Color> used = GetObjects().SelectMany(o => o.Colours ?? new List<Color>()).GroupBy(c => c.ToArgb()).Select(g => g.First()).ToList();
            cbFrom.DataSource = used;
            if (used.Count > 0)
                cbFrom.SelectedIndex = 0;
            bnTo.BackColor = Color.White;
        }

        public Color FromColour
        {
            get { return cbFrom.Color; }
            set { cbFrom.Color = value; }
        }

        public Color ToColour
        {
            get { return bnTo.BackColor; }
            set { bnTo.BackColor = value; }
        }

        private List<ISetableColour> GetObjects()
        {
            List<ISetableColour> objects = new List<ISetableColour>();
            foreach (IGridRow row in rows)
            {
                // The range 0 to float.MaxValue takes in the whole timeline. An object found in
                // several rows is kept only once.
                List<IGridObject> found = row.GetObjectsAt(0, float.MaxValue, false, true);
                if (found == null)
                    continue;
                foreach (ISetableColour o in found.OfType<ISetableColour>())
                    if (!objects.Contains(o))
                        objects.Add(o);
            }
            return objects;
        }

        /// <summary>
        /// Replaces FromColour by ToColour in each object of the rows that uses it. Returns the
        /// number of objects changed.
        /// </summary>
        public int ApplyChange()
        {
            int from = FromColour.ToArgb();
            int changed = 0;
            // -1 means no transaction has been opened yet. One is begun at the first object that
            // needs a change, so when nothing matches, no transaction is opened.
            int transactionId = -1;
            foreach (ISetableColour o in GetObjects())
            {
                if (o.Colours == null || !o.Colours.Any(c => c.ToArgb() == from))
                    continue;
                // Every matching entry is replaced and the others stay in place: [red, white, red]
                // with red to blue gives [blue, white, blue].
                List<Color> newColours = o.Colours.Select(c => c.ToArgb() == from ? ToColour : c).ToList();
                if (transactionId == -1)
                    transactionId = control.BeginTransaction();
                // The cast holds because GetObjects only takes ISetableColour objects out of a
                // List<IGridObject>.
                control.Execute(new RecolourGridObject_Cmd((IGridObject)o, newColours), transactionId);
                changed++;
            }
            if (changed > 0)
                show.Modified = true;
            return changed;
        }

        private void bnTo_Click(object sender, EventArgs e)
        {
            ColorDialog diag = new ColorDialog();
            diag.SolidColorOnly = true;
            diag.Color = bnTo.BackColor;
            if (diag.ShowDialog() == DialogResult.OK)
                bnTo.BackColor = diag.Color;
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            // The dialog returns OK even when no object was changed.
            ApplyChange();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lbFrom = new Label();
            this.cbFrom = new ColorComboBox();
            this.lbTo = new Label();
            this.bnTo = new Button();
            this.bnOK = new Button();
            this.bnCancel = new Button();
            this.SuspendLayout();
            this.lbFrom.Location = new Point(12, 15);
            this.lbFrom.Size = new Size(100, 20);
            this.lbFrom.Text = "Change colour :";
            this.cbFrom.Location = new Point(115, 12);
            this.cbFrom.Size = new Size(150, 21);
            this.cbFrom.Name = "cbFrom";
            this.lbTo.Location = new Point(12, 45);
            this.lbTo.Size = new Size(100, 20);
            this.lbTo.Text = "To colour :";
            this.bnTo.Location = new Point(115, 42);
            this.bnTo.Size = new Size(61, 21);
            this.bnTo.Name = "bnTo";
            this.bnTo.Click += new EventHandler(this.bnTo_Click);
            this.bnOK.Location = new Point(109, 80);
            this.bnOK.Size = new Size(75, 23);
            this.bnOK.Text = "OK";
            this.bnOK.Click += new EventHandler(this.bnOK_Click);
            this.bnCancel.Location = new Point(190, 80);
            this.bnCancel.Size = new Size(75, 23);
            this.bnCancel.Text = "Cancel";
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.bnOK;
            this.CancelButton = this.bnCancel;
            this.ClientSize = new Size(280, 114);
            this.Controls.AddRange(new Control[] { this.lbFrom, this.cbFrom, this.lbTo, this.bnTo, this.bnOK, this.bnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Global Colour Change";
            this.ResumeLayout(false);
        }
    }
}
