/*
 * Lets the user pick a colour either by name from a drop-down or, through a "Custom" entry, from
 * an embedded colour control. The combo holds the comma-separated names from the SystemColours
 * setting (or four fallback names) followed by "Custom", whose index is kept in customIdx.
 * Choosing "Custom" shows the colour control; any other choice hides it. SelectedColour reads and
 * writes through both controls, using that visibility to tell which one holds the answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    public partial class ColourControlWithCombo : UserControl
    {


        int customIdx;
        public ColourControlWithCombo()
        {
            InitializeComponent();
            colourControl1.Visible = false;
            cbColours.Items.Clear();

            // Empty entries are dropped, so a setting of "Red,,Blue," gives two names and an empty
            // setting gives none.
            var cols = Properties.Settings.Default.SystemColours.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            if (cols.Count > 0)
                cbColours.Items.AddRange(cols.ToArray());
            else
            {
                cbColours.Items.Add("White");
                cbColours.Items.Add("Red");
                cbColours.Items.Add("Green");
                cbColours.Items.Add("Blue");
            }





            // "Custom" is added last in both cases, so customIdx is always the final index.
            customIdx = cbColours.Items.Add("Custom");
        }

        private void cbColours_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cbColours.Text == "Custom")
                colourControl1.Visible = true;
            else
                colourControl1.Visible = false;
        }

        public Color SelectedColour
        {
            get
            {
                if (cbColours.SelectedIndex == -1)
                    return Color.Empty;

                // Visibility is the mode flag, and it is only set by the index-changed handler.
                if (colourControl1.Visible)
                    return colourControl1.Colour;
                else
                    return Color.FromName(cbColours.SelectedItem.ToString());
            }
            set
            {
                // Clearing first means a failed name search leaves -1, which sends the value down
                // the custom path.
                cbColours.SelectedIndex = -1;
                // Color.Red has Name "Red" and matches the "Red" item; Color.FromArgb(10, 20, 30)
                // is not named and goes straight to Custom.
                if (value.IsNamedColor)
                {
                    for (int i = 0; i < cbColours.Items.Count; i++)
                    {
                        if (cbColours.Items[i].ToString() == value.Name)
                        {
                            cbColours.SelectedIndex = i;
                            break;
                        }
                    }
                }
                if (cbColours.SelectedIndex == -1)
                {
                    // Selecting the Custom index raises SelectedIndexChanged, which shows the
                    // colour control so the getter returns the colour stored on the next line.
                    cbColours.SelectedIndex = customIdx;
                    colourControl1.Colour = value;
                }
            }
        }
    }
}
