using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

namespace LorvoDex.Designer
{
    /// <summary>
    /// The validation messages the controllers gave for one channel or pixel output. (The
    /// smallest working form; issue 13 owns the full dialog.)
    /// </summary>
    public class ValidationResultsForm : Form
    {
        public ValidationResultsForm(List<ValidationResponse> results, object item)
        {
            Text = "Validation Results";
            ClientSize = new Size(420, 200);
            ListBox lbResults = new ListBox { Dock = DockStyle.Fill, Name = "lbResults" };
            foreach (ValidationResponse r in results.Where(r => r.Item == item))
                lbResults.Items.Add(r.Response.ToString() + ": " + r.Message);
            Button close = new Button { Text = "Close", Dock = DockStyle.Bottom, DialogResult = DialogResult.Cancel };
            Controls.Add(lbResults);
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
