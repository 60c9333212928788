/*
 * Adds a pattern drop-down to the time dialog. The library's patterns are listed by name, taken
 * once when the form is built, and the first is selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.RGB;

namespace LorvoDex
{
    /// <summary>
    /// Edits a pattern change: its time and the pattern (from the pattern library) it changes to.
    /// </summary>
    public class ChangePatternForm : ChangeTimeForm
    {
        private ComboBox cbPattern;

        public ChangePatternForm()
        {
            cbPattern = new ComboBox();
            cbPattern.Name = "cbPattern";
            cbPattern.DropDownStyle = ComboBoxStyle.DropDownList;
            cbPattern.Size = new Size(160, 21);
            cbPattern.Items.AddRange(PatternLibrary.Patterns.OrderBy(x => x.Name).ToArray<Pattern>());
            if (cbPattern.Items.Count > 0)
                cbPattern.SelectedIndex = 0;
            AddValueRow("Pattern :", cbPattern);
            // The form is widened to fit the 160-pixel list placed at x 105.
            this.Width += 40;
            this.Text = "Change Pattern";
        }

        public Pattern Pattern
        {
            get { return cbPattern.SelectedItem as Pattern; }
            set
            {
                // A pattern not in the list is added so that it can be selected. A null value
                // clears the selection.
                if (value != null && !cbPattern.Items.Contains(value))
                    cbPattern.Items.Add(value);
                cbPattern.SelectedItem = value;
            }
        }
    }
}
