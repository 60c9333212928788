/*
 * Edits a Tetris pixel effect's grid width, grid height, speed, random-colour flag and ordered
 * colour list. The effect constructor copies the effect's values into the controls with isLoading
 * raised. After that, every change to a value control writes all four scalar settings straight
 * into the effect, and every colour-list edit replaces the effect's Colours list; both then raise
 * OnValuesChanged. Save writes everything back once more, and CheckSelected keeps the Up, Down and
 * Remove buttons in step with the list selection.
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

namespace LorvoDex.Designer.PixelEffects
{
    public class Tetris_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        /// <summary>
        /// Assigned only by the constructor that takes an effect; the parameterless constructor
        /// leaves it unset.
        /// </summary>
        private LorvoDex.Show.PixelEffects.Tetris effect;

        /// <summary>
        /// True only while the effect constructor is filling the controls.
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

        private NumericUpDown nudGridY;

        private LabelX labelX2;

        private LabelX labelX1;

        private NumericUpDown nudGridX;

        private NumericUpDown nudSpeed;

        private LabelX labelX3;

        private CheckBoxX cbRandomColours;

        public event EventHandler<EventArgs> OnValuesChanged;

        public Tetris_Control()
        {
            this.InitializeComponent();
        }

        public Tetris_Control(LorvoDex.Show.PixelEffects.Tetris effect)
        {
            this.InitializeComponent();
            // While set, the shared ValueChanged handler writes nothing back. Without it, loading
            // GridWidth would push the still-default height 20 into effect.GridHeight before the
            // stored height is read.
            this.isLoading = true;
            // Fills the picker with the nine fixed colours before the stored list is shown.
            this.BindColoursCombo(true);
            this.effect = effect;
            foreach (Color color in effect.Colours)
            {
                // Items added here skip UpdateColors, so loading does not reassign the effect's
                // list or raise OnValuesChanged.
                this.lbColours.Items.Add(color);
            }
            // Value throws ArgumentOutOfRangeException outside Minimum..Maximum, so an
            // out-of-range stored value leaves the designer default (width 10, height 20, speed
            // 5). nudGridX has no Maximum set, so widths above 100 fall back to 10.
            try
            {
                this.nudGridX.Value = effect.GridWidth;
            }
            catch
            {
            }
            try
            {
                this.nudGridY.Value = effect.GridHeight;
            }
            catch
            {
            }
            try
            {
                this.cbRandomColours.Checked = effect.RandomColours;
            }
            catch
            {
            }
            try
            {
                this.nudSpeed.Value = effect.Speed;
            }
            catch
            {
            }
            // From here on, each value-control change is written to the effect immediately.
            this.isLoading = false;
        }

        /// <summary>
        /// Copies the same four values as the shared handler. Colours are cleared and refilled in
        /// place, so anything holding the effect's existing list sees the new contents. Always
        /// returns true.
        /// </summary>
        public bool Save()
        {
            this.effect.GridWidth = (int)this.nudGridX.Value;
            this.effect.GridHeight = (int)this.nudGridY.Value;
            this.effect.RandomColours = this.cbRandomColours.Checked;
            this.effect.Speed = (int)this.nudSpeed.Value;
            this.effect.Colours.Clear();
            // Casts every item to Color, so a non-Color entry throws InvalidCastException.
            foreach (Color color in from Color c in this.lbColours.Items
            select c)
            {
                this.effect.Colours.Add(color);
            }
            return true;
        }

        /// <summary>
        /// With basic true it offers nine fixed colours. Otherwise it offers every named,
        /// non-system KnownColor.
        /// </summary>
        private void BindColoursCombo(bool basic)
        {
            List<Color> list = new List<Color>();
            if (basic)
            {
                list.Add(Color.Red);
                list.Add(Color.Green);
                list.Add(Color.Blue);
                list.Add(Color.Black);
                list.Add(Color.Cyan);
                list.Add(Color.Magenta);
                list.Add(Color.Yellow);
                list.Add(Color.Orange);
                list.Add(Color.White);
                this.cbColours.DataSource = list;
                return;
            }
            // System colours are left out because they follow the Windows theme.
            string[] names = Enum.GetNames(typeof(KnownColor));
            for (int i = 0; i < names.Length; i++)
            {
                Color color = Color.FromName(names[i]);
                // Color.FromName on a KnownColor name gives a named colour; only system colours
                // are filtered out.
                if (color.IsNamedColor && !color.IsSystemColor)
                {
                    list.Add(color);
                }
            }
            this.cbColours.DataSource = list;
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            // Items.Add does no duplicate check, so the same colour can appear more than once and
            // is saved as often as it appears.
            this.lbColours.Items.Add(this.cbColours.SelectedItem);
            // Adding at the end can make Down valid for an item that was last.
            this.CheckSelected();
            this.UpdateColors();
        }

        private void bnRemove_Click(object sender, EventArgs e)
        {
            // The selection is copied first because removing items changes SelectedItems during
            // enumeration.
            List<object> list = new List<object>();
            foreach (object current in this.lbColours.SelectedItems)
            {
                list.Add(current);
            }
            foreach (object item in list)
            {
                this.lbColours.Items.Remove(item);
            }
            // Pushes the shortened list to the effect; an empty list is stored as an empty Colours
            // list.
            this.UpdateColors();
        }

        private void bnUp_Click(object sender, EventArgs e)
        {
            List<int> list = new List<int>();
            foreach (int current in this.lbColours.SelectedIndices)
            {
                list.Add(current);
            }
            // Ascending order lets each item move into a slot already vacated. With 2 and 3
            // selected, 2 moves to 1, then 3 moves to 2, and their order is kept. Up is enabled
            // only when no selected index is 0, so index - 1 is never negative.
            list.Sort();
            foreach (int index in list)
            {
                object obj = this.lbColours.Items[index];
                this.lbColours.Items.RemoveAt(index);
                // Remove then insert one slot earlier; for an item at 3 this shifts the item at 2
                // down to 3.
                this.lbColours.Items.Insert(index - 1, obj);
                // RemoveAt drops the item's selection, so it is selected again at its new index.
                this.lbColours.SelectedIndices.Add(index - 1);
            }
            this.UpdateColors();
        }

        private void bnDown_Click(object sender, EventArgs e)
        {
            List<int> list = new List<int>();
            foreach (int current in this.lbColours.SelectedIndices)
            {
                list.Add(current);
            }
            list.Sort();
            // Descending order is the mirror of Up. With 3 and 4 selected, 4 moves first, so 3
            // never swaps with its selected neighbour.
            list.Reverse();
            foreach (int index in list)
            {
                object obj = this.lbColours.Items[index];
                this.lbColours.Items.RemoveAt(index);
                // CheckSelected enables Down only when the highest selected index is below Count -
                // 1, so index + 1 is always a valid insert position.
                this.lbColours.Items.Insert(index + 1, obj);
                this.lbColours.SelectedIndices.Add(index + 1);
            }
            this.UpdateColors();
        }

        private void lbColours_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.CheckSelected();
        }

        /// <summary>
        /// Enables buttons from the current selection. With five items and 1 and 4 selected, Down
        /// is off because 4 equals Count - 1, Up is on because 1 &gt; 0, and Remove is on.
        /// </summary>
        private void CheckSelected()
        {
            List<int> list = new List<int>();
            foreach (int current in this.lbColours.SelectedIndices)
            {
                list.Add(current);
            }
            if (list.Count > 0)
            {
                this.bnDown.Enabled = (list.Max() < this.lbColours.Items.Count - 1);
                this.bnUp.Enabled = (list.Min() > 0);
                this.bnRemove.Enabled = (list.Count > 0);
                return;
            }
            // Nothing selected, so none of the three buttons applies.
            this.bnDown.Enabled = false;
            this.bnUp.Enabled = false;
            this.bnRemove.Enabled = false;
        }

        /// <summary>
        /// All four value controls share this handler, and it copies all four values at once.
        /// Colours change only through UpdateColors.
        /// </summary>
        private void nudGridX_ValueChanged(object sender, EventArgs e)
        {
            if (!this.isLoading)
            {
                // The effect's values stay unchanged while isLoading is set; after that, any
                // single change also rewrites the other three from their controls.
                this.effect.GridWidth = (int)this.nudGridX.Value;
                this.effect.GridHeight = (int)this.nudGridY.Value;
                this.effect.RandomColours = this.cbRandomColours.Checked;
                this.effect.Speed = (int)this.nudSpeed.Value;
                if (this.OnValuesChanged != null)
                {
                    // EventArgs is null, so handlers must not read it.
                    this.OnValuesChanged.Invoke(this, null);
                }
            }
        }

        /// <summary>
        /// Rebuilds the colour list in display order, so Up and Down moves change the order the
        /// effect receives.
        /// </summary>
        private void UpdateColors()
        {
            List<Color> list = new List<Color>();
            foreach (Color color in from Color c in this.lbColours.Items
            select c)
            {
                list.Add(color);
            }
            // This swaps in a new list, whereas Save clears and refills the effect's existing
            // list.
            this.effect.Colours = list;
            if (this.OnValuesChanged != null)
            {
                this.OnValuesChanged.Invoke(this, null);
            }
        }

        /// <summary>
        /// The contained controls are disposed by the base class; here only the components
        /// container is released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls. Height accepts 1 to 500, speed 1 to 200 and width from 1
        /// up. Up, Down and Remove start disabled until a selection enables them. The grid, speed
        /// and random-colour controls all use nudGridX_ValueChanged, and the list uses
        /// MultiExtended selection so several colours can be moved or removed at once.
        /// </summary>
        private void InitializeComponent()
        {
            this.label8 = new LabelX();
            this.panelEx1 = new PanelEx();
            this.cbRandomColours = new CheckBoxX();
            this.nudSpeed = new NumericUpDown();
            this.labelX3 = new LabelX();
            this.nudGridY = new NumericUpDown();
            this.labelX2 = new LabelX();
            this.labelX1 = new LabelX();
            this.nudGridX = new NumericUpDown();
            this.cbColours = new ComboBoxEx();
            this.bnDown = new ButtonX();
            this.bnUp = new ButtonX();
            this.bnRemove = new ButtonX();
            this.bnAdd = new ButtonX();
            this.lbColours = new ListBox();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)this.nudSpeed).BeginInit();
            ((ISupportInitialize)this.nudGridY).BeginInit();
            ((ISupportInitialize)this.nudGridX).BeginInit();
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
            this.panelEx1.Controls.Add(this.cbRandomColours);
            this.panelEx1.Controls.Add(this.nudSpeed);
            this.panelEx1.Controls.Add(this.labelX3);
            this.panelEx1.Controls.Add(this.nudGridY);
            this.panelEx1.Controls.Add(this.labelX2);
            this.panelEx1.Controls.Add(this.labelX1);
            this.panelEx1.Controls.Add(this.nudGridX);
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
            // cbRandomColours
            // 
            this.cbRandomColours.BackgroundStyle.CornerType = eCornerType.Square;
            this.cbRandomColours.CheckBoxPosition = eCheckBoxPosition.Right;
            this.cbRandomColours.Location = new Point(72, 141);
            this.cbRandomColours.Name = "cbRandomColours";
            this.cbRandomColours.Size = new Size(100, 23);
            this.cbRandomColours.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbRandomColours.TabIndex = 43;
            this.cbRandomColours.Text = "Random Colours";
            this.cbRandomColours.CheckedChanged += new EventHandler(this.nudGridX_ValueChanged);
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
            this.nudSpeed.ValueChanged += new EventHandler(this.nudGridX_ValueChanged);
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
            // nudGridY
            // 
            this.nudGridY.Location = new Point(116, 225);
            this.nudGridY.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.nudGridY.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudGridY.Name = "nudGridY";
            this.nudGridY.Size = new Size(62, 20);
            this.nudGridY.TabIndex = 40;
            this.nudGridY.Value = new decimal(new int[] { 20, 0, 0, 0 });
            this.nudGridY.ValueChanged += new EventHandler(this.nudGridX_ValueChanged);
            // 
            // labelX2
            // 
            this.labelX2.AutoSize = true;
            this.labelX2.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX2.Location = new Point(48, 226);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new Size(61, 15);
            this.labelX2.TabIndex = 39;
            this.labelX2.Text = "Grid Height:";
            // 
            // labelX1
            // 
            this.labelX1.AutoSize = true;
            this.labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            this.labelX1.Location = new Point(54, 199);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new Size(58, 15);
            this.labelX1.TabIndex = 38;
            this.labelX1.Text = "Grid Width:";
            // 
            // nudGridX
            // 
            this.nudGridX.Location = new Point(116, 199);
            this.nudGridX.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudGridX.Name = "nudGridX";
            this.nudGridX.Size = new Size(62, 20);
            this.nudGridX.TabIndex = 37;
            this.nudGridX.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.nudGridX.ValueChanged += new EventHandler(this.nudGridX_ValueChanged);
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
            // Tetris_Control
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "Tetris_Control";
            this.Size = new Size(308, 413);
            this.panelEx1.ResumeLayout(false);
            this.panelEx1.PerformLayout();
            ((ISupportInitialize)this.nudSpeed).EndInit();
            ((ISupportInitialize)this.nudGridY).EndInit();
            ((ISupportInitialize)this.nudGridX).EndInit();
            this.ResumeLayout(false);
        }
    }
}
