using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;

namespace LorvoDex.Designer
{
    /// <summary>
    /// Recolours the events and animations of the selected rows (all rows when none is
    /// selected) from one colour to another, as one undoable step. (The smallest working form;
    /// issue 13 owns the full dialog.)
    /// </summary>
    public class GlobalColourChange : Form
    {
        private LorvoDex.Show.Show show;
        private Command_Controller control;
        private List<ShowForm.SelectedRow> rows;
        private ComboBox cbFrom = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbFrom" };
        private ComboBox cbTo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Name = "cbTo" };

        public GlobalColourChange(LorvoDex.Show.Show show, Command_Controller control, List<ShowForm.SelectedRow> rows)
        {
            this.show = show;
            this.control = control;
            this.rows = rows;
            Text = "Global Colour Change";
            ClientSize = new Size(300, 110);
            StartPosition = FormStartPosition.CenterParent;
            string[] colours = { "White", "Red", "Green", "Lime", "Blue", "Yellow", "Magenta", "Cyan", "Orange", "Purple" };
            cbFrom.Items.AddRange(colours);
            cbTo.Items.AddRange(colours);
            cbFrom.SelectedIndex = 0;
            cbTo.SelectedIndex = 1;
            Controls.Add(new Label { Text = "From", Location = new Point(10, 13), AutoSize = true });
            Controls.Add(new Label { Text = "To", Location = new Point(10, 43), AutoSize = true });
            cbFrom.SetBounds(60, 10, 220, 22);
            cbTo.SetBounds(60, 40, 220, 22);
            Button ok = new Button { Text = "OK", Name = "bnOk" }, cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.SetBounds(120, 75, 75, 25);
            cancel.SetBounds(205, 75, 75, 25);
            ok.Click += bnOk_Click;
            Controls.AddRange(new Control[] { cbFrom, cbTo, ok, cancel });
            CancelButton = cancel;
        }

        private void bnOk_Click(object sender, EventArgs e)
        {
            Color from = Color.FromName(cbFrom.Text), to = Color.FromName(cbTo.Text);
            List<IGridRow> targets = rows == null || rows.Count == 0 ? show.GetRows() : rows.Select(r => show.GetRow(r.RowName)).Where(r => r != null).ToList();
            List<IGridRow> all = targets.Concat(targets.OfType<IGridDisplay>().SelectMany(d => d.GetRows())).ToList();
            int trans = control.BeginTransaction();
            foreach (ISetableColour o in all.SelectMany(r => r.GetObjects()).OfType<ISetableColour>())
            {
                if (o.Colours != null && o.Colours.Any(c => c.ToArgb() == from.ToArgb()))
                    control.Execute(new RecolourGridObject_Cmd((IGridObject)o, o.Colours.Select(c => c.ToArgb() == from.ToArgb() ? to : c).ToList()), trans);
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
