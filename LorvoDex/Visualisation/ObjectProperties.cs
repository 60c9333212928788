/*
 * A properties dialog for one drawing object: the constructor copies the object's display item,
 * segment, multi-segment order and type-specific settings (bulb size, perspective, rotate angle)
 * into the controls, and ApplySettings writes them back and invalidates the owning panel. The
 * segments dictionary supplies the choices: selecting a display item fills the segment combo and
 * the "all segments" list from its comma-separated value. The segment-order list is edited through
 * the add, remove, up, down, reverse and clear buttons, and SetTabs keeps the Segments tab and the
 * single-segment controls in step with the multi-segment checkbox.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Visualisation
{
    public partial class ObjectProperties : Form
    {
        /// <summary>
        /// Object being edited; set only by the three-argument constructor.
        /// </summary>
        DrawingObject drawingObj;
        /// <summary>
        /// Maps each display item name to a comma-separated list of its segment names.
        /// </summary>
        Dictionary<string, string> segments;
        /// <summary>
        /// Invalidated after settings are applied so the edited object is redrawn.
        /// </summary>
        DrawingPanel panel;
        /// <summary>
        /// Sets only the panel; drawingObj and segments stay null with this constructor.
        /// </summary>
        public ObjectProperties(DrawingPanel panel)
        {
            InitializeComponent();
            this.panel = panel;
        }
        public ObjectProperties(DrawingObject drawingObj, Dictionary<string, string> segments, DrawingPanel panel)
        {
            InitializeComponent();
            this.segments = segments;
            this.panel = panel;
            // Manual placement replaces the designer's CenterParent so the form is centred on the
            // cursor, e.g. cursor X 800 with a form Width of 500 gives a left edge of 550.
            this.StartPosition = FormStartPosition.Manual;
            Point loc = MousePosition;
            loc.X = loc.X - (this.Width / 2);
            loc.Y = loc.Y - (this.Height / 2);
            this.Location = loc;
            this.drawingObj = drawingObj;
            foreach (string key in segments.Keys)
            {
                cbDisplayItem.Items.Add(key);
            }
            // Items must already be in the list: setting Text on this drop-down list selects the
            // matching item, which raises SelectedIndexChanged and fills cbSegment, so
            // cbSegment.Text can then find its value.
            cbDisplayItem.Text = drawingObj.DisplayItem;
            cbSegment.Text = drawingObj.Segment;
            cbmultiSegment.Checked = drawingObj.MultiSegmentItem;
            string[] order = drawingObj.GetSegmentOrder();
            if (order != null)
            {
                // Null entries in the stored order are skipped.
                lbSegments.Items.AddRange(order.Where(x=>x != null).ToArray());
            }
            this.lbCount.Text = lbSegments.Items.Count.ToString() + " Segments";
            if (drawingObj is DrawingLine)
            {
                DrawingLine ln = drawingObj as DrawingLine;
                nBulbHeight.Value = (decimal)ln.bulbHeight;
                nBulbWidth.Value = (decimal)ln.bulbWidth;
                nBulbSpacing.Value = (decimal)ln.bulbSpacing;
            }
            else if (drawingObj is DrawingArch)
            {
                DrawingArch ln = drawingObj as DrawingArch;
                nBulbHeight.Value = (decimal)ln.bulbHeight;
                nBulbWidth.Value = (decimal)ln.bulbWidth;
                nBulbSpacing.Value = (decimal)ln.bulbSpacing;
            }
            else if (drawingObj is DrawingPixelGrid)
            {
                this.superTabControl1.Tabs.Remove(stiBulb);
                this.cbSegment.Visible = false;
                this.cbmultiSegment.Visible = false;
            }
            else if (drawingObj is DrawingMegaTree)
            {
                this.superTabControl1.Tabs.Remove(stiBulb);
                this.cbSegment.Visible = false;
                this.cbmultiSegment.Visible = false;
                this.lbRotate.Visible = true;
                this.nudRotateAngle.Visible = true;
                // The control's Value setter throws when the angle is outside 0–360; the exception
                // is swallowed and the designer default of 180 stays.
                try
                {
                    this.nudRotateAngle.Value = (decimal)((DrawingMegaTree)drawingObj).RotateAngle;
                }
                catch { }
            }
            else if (drawingObj is DrawingTalkingFace)
            {
                this.lbInfo.Text = "Use the LipSync Effect in the Show Designer Window to Configure Talking segments";
                this.lbInfo.Visible = true;
                this.superTabControl1.Tabs.Remove(stiBulb);
                this.cbSegment.Visible = false;
                this.cbmultiSegment.Visible = false;
            }
            else
            {
                this.superTabControl1.Tabs.Remove(stiBulb);
            }
            // Run after the checkbox is loaded so the Segments tab and the segment combo match the
            // object's multi-segment flag.
            SetTabs();
            if (drawingObj is DrawingLine)
            {
                this.cbApplyPerspective.Visible = true;
                cbApplyPerspective.Checked = ((DrawingLine)drawingObj).usePerspective;
            }
        }

        private void bnApply_Click(object sender, EventArgs e)
        {
            ApplySettings();
        }

        /// <summary>
        /// An empty string is stored when nothing is selected. The segment order is written only
        /// while multi-segment is checked, so unchecking leaves the object's earlier order
        /// untouched.
        /// </summary>
        private void ApplySettings()
        {
            if (cbDisplayItem.SelectedItem != null)
            {
                drawingObj.DisplayItem = cbDisplayItem.SelectedItem.ToString();
            }
            else
            {
                drawingObj.DisplayItem = "";
            }
            if (cbSegment.SelectedItem != null)
            {
                drawingObj.Segment = cbSegment.SelectedItem.ToString();
            }
            else
            {
                drawingObj.Segment = "";
            }
            if (drawingObj is DrawingLine)
            {
                DrawingLine ln = drawingObj as DrawingLine;
                ln.bulbHeight = (float)nBulbHeight.Value;
                ln.bulbWidth = (float)nBulbWidth.Value;
                ln.bulbSpacing = (float)nBulbSpacing.Value;
                ln.usePerspective = this.cbApplyPerspective.Checked;
            }
            else if (drawingObj is DrawingArch)
            {
                DrawingArch ln = drawingObj as DrawingArch;
                ln.bulbHeight = (float)nBulbHeight.Value;
                ln.bulbWidth = (float)nBulbWidth.Value;
                ln.bulbSpacing = (float)nBulbSpacing.Value;
            }
            else if (drawingObj is DrawingMegaTree)
            {
                (drawingObj as DrawingMegaTree).RotateAngle = (int)nudRotateAngle.Value;
            }
            drawingObj.MultiSegmentItem = cbmultiSegment.Checked;
            if (cbmultiSegment.Checked)
            {
                List<string> order = new List<string>();
                foreach (object s in lbSegments.Items)
                {
                    order.Add(s.ToString());
                }
                drawingObj.SetSegmentOrder(order.ToArray());
            }
            // Flag the object for redraw before invalidating, so the next paint rebuilds it.
            drawingObj.NeedsRepaiting = true;
            panel.Invalidate();
        }

        private void bnOK_Click(object sender, EventArgs e)
        {
            ApplySettings();
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }

        private void cbDisplayItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbSegment.Items.Clear();
            lbAllSegments.Items.Clear();
            // Split yields one entry per comma-separated name, e.g. "A,B" gives A and B; the
            // filter text is not applied here.
            foreach (string key in segments[cbDisplayItem.SelectedItem.ToString()].Split(','))
            {
                cbSegment.Items.Add(key);
                lbAllSegments.Items.Add(key);
            }
            this.lbCountAll.Text = lbAllSegments.Items.Count.ToString() + " Segments";
        }

        private void bnAddSegment_Click(object sender, EventArgs e)
        {
            // Items already in the order list are skipped, so no segment appears twice.
            if (lbAllSegments.SelectedItems != null)
            {
                foreach (object s in lbAllSegments.SelectedItems)
                {
                    if (!lbSegments.Items.Contains(s))
                    {
                        lbSegments.Items.Add(s);
                    }
                }
                this.lbCount.Text = lbSegments.Items.Count.ToString() + " Segments";
            }
        }

        private void bnClear_Click(object sender, EventArgs e)
        {
            lbSegments.Items.Clear();
                this.lbCount.Text = lbSegments.Items.Count.ToString() + " Segments";
        }

        private void bnAddAll_Click(object sender, EventArgs e)
        {
            foreach (object s in lbAllSegments.Items)
            {
                if (!lbSegments.Items.Contains(s))
                {
                    lbSegments.Items.Add(s);
                }
            }
            this.lbCount.Text = lbSegments.Items.Count.ToString() + " Segments";
        }

        private void bnRemoveSegment_Click(object sender, EventArgs e)
        {
            if (lbSegments.SelectedItems != null)
            {
                // Removing from the highest selected index down keeps the remaining indices valid,
                // e.g. with 1 and 3 selected, 3 goes first and 1 still points at the same item.
                for (int i = lbSegments.SelectedIndices.Count - 1; i >= 0; --i)
                    lbSegments.Items.RemoveAt(lbSegments.SelectedIndices[i]);
                this.lbCount.Text = lbSegments.Items.Count.ToString() + " Segments";
            }
        }

        private void bnUp_Click(object sender, EventArgs e)
        {
            // Inserts a copy of the selected item above its upper neighbour, moves the selection
            // onto that copy, then removes the original, which sits two rows below the new
            // selection.
            if (lbSegments.SelectedIndex > 0)
            {
                lbSegments.Items.Insert(lbSegments.SelectedIndex - 1, lbSegments.SelectedItem);
                lbSegments.SelectedIndex -= 2;
                lbSegments.Items.RemoveAt(lbSegments.SelectedIndex + 2);
            }
        }

        private void bnMoveDown_Click(object sender, EventArgs e)
        {
            // The null check stops the no-selection case (index -1), which would otherwise pass
            // the first test. Trace [A,B,C] with A selected: insert at 2 gives [A,B,A,C], the
            // selection moves to 2, and removing index 0 leaves [B,A,C] with the moved A selected.
            if ((lbSegments.SelectedIndex < (lbSegments.Items.Count - 1)) && (lbSegments.SelectedItem != null))
            {
                int currIndex = lbSegments.SelectedIndex;
                lbSegments.Items.Insert(lbSegments.SelectedIndex + 2, lbSegments.SelectedItem);
                lbSegments.SelectedIndex += 2;
                lbSegments.Items.RemoveAt(currIndex);
            }
        }

        private void bnReverse_Click(object sender, EventArgs e)
        {
            // Each pass moves the current last item to position i: [A,B,C] becomes [C,A,B], then
            // [C,B,A], and the last pass removes and reinserts A at the same place.
            int max = lbSegments.Items.Count;
            for (int i = 0; i < max; i++)
            {
                object itm = lbSegments.Items[max-1];
                lbSegments.Items.RemoveAt(max - 1);
                lbSegments.Items.Insert(i, itm);
            }
        }

        private void cbmultiSegment_CheckedChanged(object sender, EventArgs e)
        {
            // SetTabs also runs whenever the constructor changes the checkbox.
            SetTabs();
        }
        private void SetTabs()
        {
            // Shows the Segments tab only while multi-segment is checked and never adds or removes
            // it twice.
            if (!cbmultiSegment.Checked && this.superTabControl1.Tabs.Contains(stiSegments))
            {
                this.superTabControl1.Tabs.Remove(stiSegments);
            }
            else if (cbmultiSegment.Checked && !this.superTabControl1.Tabs.Contains(stiSegments))
            {
                this.superTabControl1.Tabs.Add(stiSegments);
            }
            // For these types the segment controls stay hidden whatever the checkbox says; for
            // other types the single-segment combo is shown only when multi-segment is off.
            if (drawingObj is DrawingMegaTree || drawingObj is DrawingPixelGrid)
            {
                this.cbSegment.Visible = false;
                this.labelSegment.Visible = false;
                this.cbmultiSegment.Visible = false;
            }
            else
            {
                this.cbSegment.Visible = !cbmultiSegment.Checked;
                this.labelSegment.Visible = !cbmultiSegment.Checked;
            }
            // Re-lays out the tab strip after tabs are added or removed.
            superTabControl1.RecalcLayout();
            
        }

        private void tbfilter_TextChanged(object sender, EventArgs e)
        {
            cbSegment.Items.Clear();
            lbAllSegments.Items.Clear();
            if (cbDisplayItem.SelectedItem != null)
            {
                foreach (string key in segments[cbDisplayItem.SelectedItem.ToString()].Split(','))
                {
                    // Case-sensitive substring match; an empty filter restores the full list. The
                    // combo and the list get the same items, so either count can be shown.
                    if (tbfilter.Text == "" || (key.Contains(tbfilter.Text)))
                    {
                        cbSegment.Items.Add(key);
                        lbAllSegments.Items.Add(key);
                    }
                }
            }
            this.lbCountAll.Text = cbSegment.Items.Count.ToString() + " Segments";
        }
    }
}
