/*
 * A WinForms editor panel for a Kaleidoscope effect. The constructor copies the effect's colours,
 * bead size, bead count and speed into a list box and three numeric fields. Numeric edits are
 * written to the effect at once by one shared handler, and colour-list edits (add, remove,
 * reorder) rebuild effect.Colours through UpdateColours; both kinds raise OnValuesChanged. Save
 * writes every value into the effect again. CheckSelected enables Remove, Up and Down only when
 * the current selection allows that action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;

namespace LorvoDex.Designer.PixelEffects
{
    public class Kaleidoscope_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        private Kaleidoscope effect;
        /// <summary>
        /// True while the constructor fills the controls. Setting a Value fires ValueChanged, and
        /// the handlers check this flag so half-loaded values are not written back and
        /// OnValuesChanged is not raised.
        /// </summary>
        private bool isLoading;

        private IContainer components;
        private LabelX label8;
        private PanelEx panelEx1;
        private ButtonX bnDown;
        private ButtonX bnUp;
        private ButtonX bnRemove;
        private ButtonX bnAdd;
        private ListBox lbColours;
        private ComboBoxEx cbColours;
        private NumericUpDown nudNumBeads;
        private LabelX labelX2;
        private LabelX labelX1;
        private NumericUpDown nudBeadSize;
        private NumericUpDown nudSpeed;
        private LabelX labelX3;

        public event EventHandler<EventArgs> OnValuesChanged;

        public Kaleidoscope_Control()
        {
            InitializeComponent();
        }

        public Kaleidoscope_Control(Kaleidoscope effect)
        {
            InitializeComponent();
            BindColoursCombo(true);
            isLoading = true;
            this.effect = effect;
            foreach (Color col in effect.Colours) { lbColours.Items.Add(col); }
            // Setting NumericUpDown.Value outside Minimum..Maximum throws, so an out-of-range
            // value leaves the designer default in place. For example, a Speed of 0 is below the
            // minimum of 1, so the field keeps 5.
            try { nudBeadSize.Value = effect.BeadSize; } catch { }
            try { nudNumBeads.Value = effect.NumberOfBeads; } catch { }
            try { nudSpeed.Value = effect.Speed; } catch { }
            isLoading = false;
        }

        /// <summary>
        /// Colours are cleared and re-added in list-box order, so the effect ends up with the order
        /// shown on screen. This method always returns true.
        /// </summary>
        public bool Save()
        {
            effect.BeadSize = (int)nudBeadSize.Value;
            effect.NumberOfBeads = (int)nudNumBeads.Value;
            effect.Speed = (int)nudSpeed.Value;
            effect.Colours.Clear();
            foreach (Color c in lbColours.Items) { effect.Colours.Add(c); }
            return true;
        }

        /// <summary>
        /// With basic set, the combo gets the fixed nine colours. Otherwise it gets every
        /// KnownColor that is a named colour and not a system colour, so Red is kept and
        /// ControlText is dropped.
        /// </summary>
        private void BindColoursCombo(bool basic)
        {
            List<Color> availableColours = new List<Color>();
            if (basic)
            {
                availableColours.Add(Color.Red);
                availableColours.Add(Color.Green);
                availableColours.Add(Color.Blue);
                availableColours.Add(Color.Black);
                availableColours.Add(Color.Cyan);
                availableColours.Add(Color.Magenta);
                availableColours.Add(Color.Yellow);
                availableColours.Add(Color.Orange);
                availableColours.Add(Color.White);
                cbColours.DataSource = availableColours;
            }
            else
            {
                foreach (string kcName in Enum.GetNames(typeof(KnownColor)))
                {
                    Color kcCol = Color.FromName(kcName);
                    if (kcCol.IsNamedColor)
                    {
                        if (!kcCol.IsSystemColor)
                        {
                            availableColours.Add(kcCol);
                        }
                    }
                }
                cbColours.DataSource = availableColours;
            }
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            // Nothing checks for duplicates, so the same colour can be added more than once.
            lbColours.Items.Add(cbColours.SelectedItem);
            CheckSelected();
            UpdateColours();
        }

        private void bnRemove_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing items while enumerating SelectedItems
            // would change that collection mid-loop.
            List<object> items = new List<object>();
            foreach (var item in lbColours.SelectedItems) { items.Add(item); }
            foreach (var item in items) { lbColours.Items.Remove(item); }
            UpdateColours();
        }

        private void bnUp_Click(object sender, EventArgs e)
        {
            List<int> indexes = new List<int>();
            foreach (int idx in lbColours.SelectedIndices) { indexes.Add(idx); }
            // Ascending order moves each item into the slot above before the next one is handled,
            // so indices 2 and 3 become 1 and 2. CheckSelected disables Up when index 0 is
            // selected, which keeps idx - 1 from going negative.
            indexes.Sort();
            foreach (int idx in indexes)
            {
                object item = lbColours.Items[idx];
                lbColours.Items.RemoveAt(idx);
                lbColours.Items.Insert(idx - 1, item);
                lbColours.SelectedIndices.Add(idx - 1);
            }
            UpdateColours();
        }

        private void bnDown_Click(object sender, EventArgs e)
        {
            List<int> indexes = new List<int>();
            foreach (int idx in lbColours.SelectedIndices) { indexes.Add(idx); }
            indexes.Sort();
            // Descending order moves the lowest item last. With 4 items and 1 and 2 selected, 2
            // moves to 3 first, then 1 moves to 2, so neither overwrites the other.
            indexes.Reverse();
            foreach (int idx in indexes)
            {
                object item = lbColours.Items[idx];
                lbColours.Items.RemoveAt(idx);
                lbColours.Items.Insert(idx + 1, item);
                lbColours.SelectedIndices.Add(idx + 1);
            }
            UpdateColours();
        }

        private void lbColours_SelectedIndexChanged(object sender, EventArgs e)
        {
            CheckSelected();
        }

        private void CheckSelected()
        {
            List<int> indexes = new List<int>();
            foreach (int idx in lbColours.SelectedIndices) { indexes.Add(idx); }
            if (indexes.Count > 0)
            {
                // With 3 items and indices {0,1} selected, Down is enabled because 1 < 2, and Up
                // is disabled because the lowest index is 0.
                bnDown.Enabled = (indexes.Max() < lbColours.Items.Count - 1);
                bnUp.Enabled = (indexes.Min() > 0);
                bnRemove.Enabled = (indexes.Count > 0);
            }
            else
            {
                bnDown.Enabled = false;
                bnUp.Enabled = false;
                bnRemove.Enabled = false;
            }
        }

        private void UpdateColours()
        {
            if (!isLoading)
            {
                List<Color> cols = new List<Color>();
                // Every item is cast to Color; the list is filled only from effect.Colours and the
                // combo's Color items.
                foreach (var item in lbColours.Items) { cols.Add((Color)item); }
                // This assigns a new list, whereas Save clears and refills the effect's existing
                // one.
                effect.Colours = cols;
                if (OnValuesChanged != null) { OnValuesChanged(this, null); }
            }
        }

        /// <summary>
        /// All three numeric fields are wired to this handler, so it copies all three values
        /// whichever one changed.
        /// </summary>
        private void nudSpeed_ValueChanged(object sender, EventArgs e)
        {
            if (isLoading) { return; }
            effect.BeadSize = (int)nudBeadSize.Value;
            effect.NumberOfBeads = (int)nudNumBeads.Value;
            effect.Speed = (int)nudSpeed.Value;
            if (OnValuesChanged != null) { OnValuesChanged(this, null); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Speed ranges 1–200 (default 5), beads 1–500 (default 20), and bead size has a minimum of
        /// 1 (default 10) with the default maximum. Each Value is set before its handler is
        /// attached, so these defaults never reach nudSpeed_ValueChanged. Remove, Up and Down start
        /// disabled until a selection exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new LabelX();
            this.panelEx1 = new PanelEx();
            this.nudSpeed = new NumericUpDown();
            this.labelX3 = new LabelX();
            this.nudNumBeads = new NumericUpDown();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.nudBeadSize = new NumericUpDown();
            this.cbColours = new ComboBoxEx();
            this.bnDown = new ButtonX();
            this.bnUp = new ButtonX();
            this.bnRemove = new ButtonX();
            this.bnAdd = new ButtonX();
            this.lbColours = new ListBox();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)this.nudSpeed).BeginInit();
            ((ISupportInitialize)this.nudNumBeads).BeginInit();
            ((ISupportInitialize)this.nudBeadSize).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackgroundStyle.CornerType = eCornerType.Square;
            this.label8.Location = new Point(18, 14);
            this.label8.Name = "label8";
            this.label8.Size = new Size(46, 15);
            this.label8.TabIndex = 23;
            this.label8.Text = "Colours :";
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.nudSpeed);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.nudNumBeads);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.nudBeadSize);
            this.panelEx1.Controls.Add(this.cbColours);
            this.panelEx1.Controls.Add(this.bnDown);
            this.panelEx1.Controls.Add(this.bnUp);
            this.panelEx1.Controls.Add(this.bnRemove);
            this.panelEx1.Controls.Add(this.bnAdd);
            this.panelEx1.Controls.Add(this.lbColours);
            this.panelEx1.Controls.Add(this.label8);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(308, 413);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 28;
            // 
            // nudSpeed
            // 
            this.nudSpeed.Location = new Point(116, 251);
            this.nudSpeed.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.nudSpeed.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudSpeed.Name = "nudSpeed";
            this.nudSpeed.Size = new Size(62, 20);
            this.nudSpeed.TabIndex = 42;
            this.nudSpeed.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.nudSpeed.ValueChanged += new EventHandler(this.nudSpeed_ValueChanged);
            // 
            // labelX3
            // 
            this.labelX3.AutoSize = true;
            this.labelX3.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX3.Location = new Point(72, 251);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new Size(37, 15);
            this.labelX3.TabIndex = 41;
            this.labelX3.Text = "Speed:";
            // 
            // nudNumBeads
            // 
            this.nudNumBeads.Location = new Point(116, 225);
            this.nudNumBeads.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudNumBeads.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudNumBeads.Name = "nudNumBeads";
            this.nudNumBeads.Size = new Size(62, 20);
            this.nudNumBeads.TabIndex = 40;
            this.nudNumBeads.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudNumBeads.ValueChanged += new EventHandler(this.nudSpeed_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(18, 225);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(91, 15);
            this.labelX2.TabIndex = 39;
            this.labelX2.Text = "Number of Beads:";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(54, 199);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(56, 15);
            this.labelX1.TabIndex = 38;
            this.labelX1.Text = "Bead Size:";
            // 
            // nudBeadSize
            // 
            this.nudBeadSize.Location = new Point(116, 199);
            this.nudBeadSize.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudBeadSize.Name = "nudBeadSize";
            this.nudBeadSize.Size = new Size(62, 20);
            this.nudBeadSize.TabIndex = 37;
            this.nudBeadSize.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudBeadSize.ValueChanged += new EventHandler(this.nudSpeed_ValueChanged);
            // 
            // cbColours
            // 
            this.cbColours.DisplayMember = "Text";
            this.cbColours.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbColours.FormattingEnabled = true;
            this.cbColours.ItemHeight = 14;
            this.cbColours.Location = new Point(73, 14);
            this.cbColours.Name = "cbColours";
            this.cbColours.Size = new Size(164, 20);
            this.cbColours.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbColours.TabIndex = 36;
            // 
            // bnDown
            // 
            this.bnDown.AccessibleRole = AccessibleRole.PushButton;
            this.bnDown.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnDown.Enabled = false;
            this.bnDown.Location = new Point(243, 101);
            this.bnDown.Name = "bnDown";
            this.bnDown.Size = new Size(47, 23);
            this.bnDown.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bnDown.TabIndex = 35;
            this.bnDown.Text = "Down";
            this.bnDown.Click += new EventHandler(this.bnDown_Click);
            // 
            // bnUp
            // 
            this.bnUp.AccessibleRole = AccessibleRole.PushButton;
            this.bnUp.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnUp.Enabled = false;
            this.bnUp.Location = new Point(243, 72);
            this.bnUp.Name = "bnUp";
            this.bnUp.Size = new Size(47, 23);
            this.bnUp.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bnUp.TabIndex = 34;
            this.bnUp.Text = "Up";
            this.bnUp.Click += new EventHandler(this.bnUp_Click);
            // 
            // bnRemove
            // 
            this.bnRemove.AccessibleRole = AccessibleRole.PushButton;
            this.bnRemove.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnRemove.Enabled = false;
            this.bnRemove.Location = new Point(243, 43);
            this.bnRemove.Name = "bnRemove";
            this.bnRemove.Size = new Size(47, 23);
            this.bnRemove.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bnRemove.TabIndex = 33;
            this.bnRemove.Text = "Remove";
            this.bnRemove.Click += new EventHandler(this.bnRemove_Click);
            // 
            // bnAdd
            // 
            this.bnAdd.AccessibleRole = AccessibleRole.PushButton;
            this.bnAdd.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnAdd.Location = new Point(243, 14);
            this.bnAdd.Name = "bnAdd";
            this.bnAdd.Size = new Size(47, 23);
            this.bnAdd.Style = eDotNetBarStyle.StyleManagerControlled;
            this.bnAdd.TabIndex = 32;
            this.bnAdd.Text = "Add";
            this.bnAdd.Click += new EventHandler(this.bnAdd_Click);
            // 
            // lbColours
            // 
            this.lbColours.FormattingEnabled = true;
            this.lbColours.Location = new Point(73, 40);
            this.lbColours.Name = "lbColours";
            this.lbColours.SelectionMode = SelectionMode.MultiExtended;
            this.lbColours.Size = new Size(164, 95);
            this.lbColours.TabIndex = 31;
            this.lbColours.SelectedIndexChanged += new EventHandler(this.lbColours_SelectedIndexChanged);
            // 
            // Kaleidoscope_Control
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Kaleidoscope_Control";
            this.Size = new Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((ISupportInitialize)this.nudSpeed).EndInit();
            ((ISupportInitialize)this.nudNumBeads).EndInit();
            ((ISupportInitialize)this.nudBeadSize).EndInit();
            this.ResumeLayout(false);
        }
    }
}
