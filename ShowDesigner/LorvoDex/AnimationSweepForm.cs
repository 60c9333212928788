/*
 * Edits one AnimationSweep in a dialog. Initialise must run before the form is shown: it keeps the
 * sweep and the show's Command_Controller, fills each control from the sweep, and lists the other
 * displays that can join the sweep. OK calls Save, which parses the mm:ss.cc time boxes, compares
 * each control with the sweep, and issues one PropertyChange_Cmd per differing property, all under
 * a single transaction number from the controller. The brightness sliders and their text boxes
 * mirror each other through handler pairs that share the isLoading flag. The editing groups start
 * disabled when no visualisation window exists, and Initialise then sets them by whether the
 * sweep's grid holds a positioned model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LorvoDex.Designer;
using LorvoDex.Designer.Properties;
using LorvoDex.Generic;
using LorvoDex.Show;
using LorvoDex.Visualisation;

namespace LorvoDex
{
    public class AnimationSweepForm : Form
    {   
        /// <summary>
        /// Set by Initialise from the owning ShowForm; Save throws if it is still null, so
        /// Initialise must come before OK.
        /// </summary>
        Command_Controller commandController;
        /// <summary>
        /// The sweep being edited; it is read to fill the controls and is the target of every
        /// PropertyChange_Cmd that Save issues.
        /// </summary>
        AnimationSweep animSweep;

        public AnimationSweepForm()
        {
            InitializeComponent();
            // With no visualisation instance the editing groups and the OK and Select All buttons
            // start disabled; Cancel stays usable.
            if (VisualisationForm.Instance() == null)
                EnableWindow(false);
        }

        /// <summary>
        /// Toggles every editing group plus OK and Select All together, so the dialog is either
        /// fully editable or only cancellable.
        /// </summary>
        private void EnableWindow(bool enabled)
        {
            gbColour.Enabled = enabled;
            gbDisplayItems.Enabled = enabled;
            gbFadeDown.Enabled = enabled;
            gbFadeUp.Enabled = enabled;
            gbOn.Enabled = enabled;
            gbProperties.Enabled = enabled;
            bnAll.Enabled = enabled;
            bnOk.Enabled = enabled;
        }

        /// <summary>
        /// Loads the dialog from the sweep; it also sets the owner and command controller that Save
        /// depends on.
        /// </summary>
        public void Initialise(AnimationSweep sweep, ShowForm showForm)
        {
            this.Owner = showForm;
            animSweep = sweep;
            commandController = showForm.control;

            // The else binds to the inner if. When ParentGrid is null, neither branch runs and the
            // constructor's enabled state stands. Otherwise the window is enabled only if some row
            // is an IModel with ModelX, ModelY or ModelZ above zero.
            if (sweep.ParentGrid != null)
                if (sweep.ParentGrid.GetRows().Any(t => t is IModel && ((t as IModel).ModelX > 0 || (t as IModel).ModelY > 0 || (t as IModel).ModelZ > 0)))
                    EnableWindow(true);
                else
                    EnableWindow(false);

            // StartTime is in milliseconds and a TimeSpan tick is 100 ns, hence the factor of
            // 10000. For example, 83450 ms gives 1 min, 23 s, 450 ms.
            var duration = new TimeSpan(sweep.StartTime * 10000);
            // The last field is hundredths, so that example shows as "01:23.45". Save multiplies
            // this field by 10 to get milliseconds back.
            tbStartTime.Text = duration.Minutes.ToString("00") + ":" + duration.Seconds.ToString("00") + "." + (duration.Milliseconds / 10).ToString("00");
            duration = new TimeSpan(sweep.Duration * 10000);
            tbDuration.Text = duration.Minutes.ToString("00") + ":" + duration.Seconds.ToString("00") + "." + (duration.Milliseconds / 10).ToString("00");
            
            // The owner's parent grid must be a Show; the as-cast yields null otherwise and
            // GetRows then throws.
            foreach (IGridRow row in ((sweep.Owner.ParentGrid as LorvoDex.Show.Show).GetRows()))
            {
                if (row is IGridDisplay)
                {
                    string name = (row as IGridDisplay).Name;
                    // The sweep's own display is left out because Save always puts it first in
                    // DisplayItems. Other displays are offered only if they contain a model with a
                    // positive coordinate, and they start checked when already named in
                    // DisplayItems.
                    if (name != sweep.Owner.Name)
                        if ((row as IGridDisplay).GetRows().Any(t => t is IModel && ((t as IModel).ModelX > 0 || (t as IModel).ModelY > 0 || (t as IModel).ModelZ > 0)))
                            clbDisplayItems.Items.Add(name, sweep.DisplayItems.Contains(name));
                }
            }

            cbColours.Items.Clear();

            var items = Settings.Default.SystemColours.Split(new char[1] { ',' }).ToList(); //use system colours if available
            if (items.Count > 0)
                cbColours.Items.AddRange(items.ToArray());
            else
            {
                cbColours.Items.Add("White");
                cbColours.Items.Add("Red");
                cbColours.Items.Add("Green");
                cbColours.Items.Add("Blue");
            }

            // "Custom" is always the last entry; selecting it shows the colour picker through
            // cbColours_SelectedIndexChanged.
            cbColours.Items.Add("Custom");

            if (sweep.Colours.Count > 0) //Only using 1 colour for animation.  This could be extended
            {
                // Names not in the configured list, such as an arbitrary RGB colour, fall through
                // to Custom, and the picker is loaded with the exact colour.
                if (items.Contains(sweep.Colours[0].Name))
                    cbColours.Text = sweep.Colours[0].Name;
                else
                {
                    cbColours.Text = "Custom";
                    colourControl1.Colour = sweep.Colours[0];
                }
            }


            if (items.Count > 0)
                cbxBackgroundColour.Items.AddRange(items.ToArray());
            else
            {
                cbxBackgroundColour.Items.Add("White");
                cbxBackgroundColour.Items.Add("Red");
                cbxBackgroundColour.Items.Add("Green");
                cbxBackgroundColour.Items.Add("Blue");
            }

            // Black or an empty colour both mean "no background", so the checkbox stays clear and
            // the background controls stay hidden.
            if (sweep.BackgroundColour != Color.Black && sweep.BackgroundColour.IsEmpty == false)
            {
                cbxUseBackground.Checked = true;
                cbxBackgroundColour.Text = sweep.BackgroundColour.Name;
            }

            // Setting the text fires tbBackBrightness_TextChanged, which already moves the slider;
            // the next line sets it directly as well.
            tbBackBrightness.Text = sweep.BackgroundColourBrightness.ToString();
            barBackBrightness.Value = (int)sweep.BackgroundColourBrightness;
            
            //sweep direction
            foreach (System.Enum sd in Enum.GetValues(typeof(AnimationSweep.ESweepDirection)))
                cbDirection.Items.Add(new KeyValuePair<string, System.Enum>(sd.GetDescription(), sd)); 

            cbDirection.DisplayMember = "Key";
            cbDirection.ValueMember = "Value"; 
            // The selected index is taken straight from the enum value. This relies on the enum's
            // values being 0, 1, 2… in the order GetValues lists them, and Save casts the index
            // back the same way.
            cbDirection.SelectedIndex = (int)sweep.SweepDirection;

            //sweep type
            foreach (System.Enum sd in Enum.GetValues(typeof(AnimationSweep.ESweepType)))
                cbStyle.Items.Add(new KeyValuePair<string, System.Enum>(sd.GetDescription(), sd));

            cbStyle.DisplayMember = "Key";
            cbStyle.ValueMember = "Value";
            cbStyle.SelectedIndex = (int)sweep.SweepType;

            //On = initial, hold, end
            barInitialBrightness.Value = sweep.InitialBrightness;
            // The sweep stores fade times in milliseconds, while the spinner shows seconds to two
            // decimals: 1500 ms shows as 1.50.
            numFadeUpDuration.Value = ((decimal)sweep.FadeUpDuration) / 1000;

            barBrightness.Value = sweep.Brightness;
            barEndBrightness.Value = sweep.EndBrightness;
            numFadeDownDuration.Value = ((decimal)sweep.FadeDownDuration) / 1000;
        }

        /// <summary>
        /// A failed Save leaves the dialog open, with DialogResult unset, so the user can correct
        /// the input.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            if (Save())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void bnSelectAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < clbDisplayItems.Items.Count; i++)
                clbDisplayItems.SetItemChecked(i, true);
        }

        private void bnClearAll_Click(object sender, EventArgs e)
        {
            for (var i = 0; i < clbDisplayItems.Items.Count; i++)
                clbDisplayItems.SetItemChecked(i, false);
        }


        /// <summary>
        /// Checks only the duration box. The start time is checked inside Save. The same duration
        /// check is repeated in Save, where the parsed values are needed.
        /// </summary>
        public bool validateTimes()
        {
            var times = tbDuration.Text.Split(new char[2] { ':', '.' });
            int min, sec, ms = 0;
            if (times.Length != 3
               || !int.TryParse(times[0], out min)
               || !int.TryParse(times[1], out sec)
               || !int.TryParse(times[2], out ms))
            {
                MessageBoxEx.Show("Invalid Duration. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Returns false on invalid time text after showing a message, and true once the commands
        /// have been issued. Each property is compared first, so unchanged values produce no
        /// command.
        /// </summary>
        private bool Save()
        {
            if (commandController == null)
                throw new Exception("Missing Command Controller");

            // The duration is validated before the transaction is begun. A bad duration therefore
            // returns before any transaction number is requested.
            if (!validateTimes()) return false;

            var times = tbStartTime.Text.Split(new char[2] { ':', '.' });
            int min, sec, ms;
            if (times.Length != 3 
                || !int.TryParse(times[0], out min)
                || !int.TryParse(times[1], out sec)
                || !int.TryParse(times[2], out ms))
            {
                MessageBoxEx.Show("Invalid start time. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            // Every command below passes this number, so all changes from one OK are grouped under
            // the same transaction.
            var transNo = commandController.BeginTransaction();
            // Example: "01:23.45" parses to min 1, sec 23, ms 45. The TimeSpan gets 450 ms, giving
            // 83450 total milliseconds.
            var newStart = (int)new TimeSpan(0, 0, min, sec, ms * 10).TotalMilliseconds;

            times = tbDuration.Text.Split(new char[2] { ':', '.' });
            if (times.Length != 3
               || !int.TryParse(times[0], out min)
               || !int.TryParse(times[1], out sec)
               || !int.TryParse(times[2], out ms))
            {
                MessageBoxEx.Show("Invalid Duration. Format is mm:ss.ms", "Invalid Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }

            if (animSweep.StartTime != newStart)
            {
                commandController.Execute(new PropertyChange_Cmd(animSweep, "StartTime", newStart, animSweep.StartTime), transNo);
            }

            var newDuration = (int)new TimeSpan(0, 0, min, sec, ms * 10).TotalMilliseconds;

            // Only one colour is kept. The picker's colour is used when Custom made it visible;
            // otherwise the combo text is turned into a named colour.
            List<Color> newColours = new List<Color>();
            if (!colourControl1.Visible)
                newColours.Add(Color.FromName(cbColours.Text));
            else
                newColours.Add(colourControl1.Colour);

            if (animSweep.Duration != newDuration)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "Duration", newDuration, animSweep.Duration), transNo);

            if (animSweep.Colours != newColours)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "Colours", newColours, animSweep.Colours), transNo);

            // The index is cast back to the enum, which mirrors how Initialise set it.
            if (animSweep.SweepDirection != (AnimationSweep.ESweepDirection)cbDirection.SelectedIndex)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "SweepDirection", (AnimationSweep.ESweepDirection)cbDirection.SelectedIndex, animSweep.SweepDirection), transNo);

            if (animSweep.SweepType != (AnimationSweep.ESweepType)cbStyle.SelectedIndex)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "SweepType", (AnimationSweep.ESweepType)cbStyle.SelectedIndex, animSweep.SweepType), transNo);

            if (animSweep.InitialBrightness != (byte)barInitialBrightness.Value)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "InitialBrightness", (byte)barInitialBrightness.Value, animSweep.InitialBrightness), transNo);

            // Seconds from the spinner become integer milliseconds: 1.50 gives 1500, and any
            // fraction below a millisecond is truncated by the int cast.
            if (animSweep.FadeUpDuration != (int)(numFadeUpDuration.Value * 1000))
                commandController.Execute(new PropertyChange_Cmd(animSweep, "FadeUpDuration", (int)(numFadeUpDuration.Value * 1000), animSweep.FadeUpDuration), transNo);
            
            if (animSweep.Brightness != (byte)barBrightness.Value)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "Brightness", (byte)barBrightness.Value, animSweep.Brightness), transNo);

            if (animSweep.EndBrightness!= (byte)barEndBrightness.Value)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "EndBrightness", (byte)barEndBrightness.Value, animSweep.EndBrightness), transNo);

            if (animSweep.FadeDownDuration != (int)(numFadeDownDuration.Value * 1000))
                commandController.Execute(new PropertyChange_Cmd(animSweep, "FadeDownDuration", (int)(numFadeDownDuration.Value * 1000), animSweep.FadeDownDuration), transNo);

            // The owner's display name always comes first, followed by the checked names in list
            // order.
            List<string> newDisplayItems = new List<string>();
            newDisplayItems.Add(animSweep.Owner.Name);
            foreach (string name in clbDisplayItems.CheckedItems)
                newDisplayItems.Add(name);

            if (animSweep.DisplayItems != newDisplayItems)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "DisplayItems", newDisplayItems, animSweep.DisplayItems), transNo);

            //Background
            Color newBackground = Color.Black;
            // Black is written when the box is unchecked or no colour is picked. Initialise reads
            // Black back as "no background".
            if(cbxUseBackground.Checked && cbxBackgroundColour.SelectedIndex >= 0)
                newBackground = Color.FromName(cbxBackgroundColour.Text);

            if (animSweep.BackgroundColour != newBackground)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "BackgroundColour", newBackground, animSweep.BackgroundColour), transNo);

            // The slider's int value is compared directly, but it is stored as a byte; the
            // slider's 0–255 range keeps the cast lossless.
            if (animSweep.BackgroundColourBrightness != barBackBrightness.Value)
                commandController.Execute(new PropertyChange_Cmd(animSweep, "BackgroundColourBrightness", (byte)barBackBrightness.Value, animSweep.BackgroundColourBrightness), transNo);

            return true;
        }

        /// <summary>
        /// Closing comes from bnCancel's DialogResult of Cancel, set in InitializeComponent, so
        /// nothing is done here and no command is issued.
        /// </summary>
        private void bnCancel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The picker is shown only for the Custom entry; Save uses its visibility to choose the
        /// colour source.
        /// </summary>
        private void cbColours_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbColours.Text == "Custom")
                colourControl1.Visible = true;
            else
                colourControl1.Visible = false;
        }

        #region TimeSliders
        /// <summary>
        /// Set while a handler is writing to a paired control, so that the change event it raises
        /// does nothing. This stops slider and text box from updating each other in a loop.
        /// </summary>
        bool isLoading;

        /// <summary>
        /// Shared by all three brightness sliders. Any one moving rewrites all three text boxes
        /// from their sliders.
        /// </summary>
        private void barInitialBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                isLoading = true;

                tbFadeUp.Text = barInitialBrightness.Value.ToString();
                tbOnBrightness.Text = barBrightness.Value.ToString();
                tbFadeDown.Text = barEndBrightness.Value.ToString();

                isLoading = false;
            }
        }

        /// <summary>
        /// Shared by the three brightness text boxes, and each change re-parses all three.
        /// Non-numeric text is skipped, and an exception from setting a slider is swallowed, so
        /// that slider keeps its previous value.
        /// </summary>
        private void tbFadeUp_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                isLoading = true;

                int bVal;
                if (int.TryParse(tbFadeUp.Text, out bVal))
                {
                    try
                    {
                        barInitialBrightness.Value = bVal;
                    }
                    catch { }
                }
                if (int.TryParse(tbOnBrightness.Text, out bVal))
                {
                    try
                    {
                        barBrightness.Value = bVal;
                    }
                    catch { }
                }
                if (int.TryParse(tbFadeDown.Text, out bVal))
                {
                    try
                    {
                        barEndBrightness.Value = bVal;
                    }
                    catch { }
                }
                isLoading = false;
            }
        }

        #endregion

        /// <summary>
        /// The background colour, brightness box, slider and label are shown only while the
        /// checkbox is ticked; Save ignores the selected colour otherwise.
        /// </summary>
        private void cbxUseBackground_CheckedChanged(object sender, EventArgs e)
        {
            cbxBackgroundColour.Visible = cbxUseBackground.Checked;
            tbBackBrightness.Visible = cbxUseBackground.Checked;
            barBackBrightness.Visible = cbxUseBackground.Checked;
            lbBackBrightness.Visible = cbxUseBackground.Checked;
        }

        /// <summary>
        /// Same guard as the other sliders, so that writing the text does not set the slider back
        /// in return.
        /// </summary>
        private void barBackBrightness_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                isLoading = true;

                tbBackBrightness.Text = barBackBrightness.Value.ToString();
            
                isLoading = false;
            }
        }

        /// <summary>
        /// Unparsable text leaves the slider unchanged, and an exception from setting the value is
        /// ignored.
        /// </summary>
        private void tbBackBrightness_TextChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                isLoading = true;

                int bVal;
                if (int.TryParse(tbBackBrightness.Text, out bVal))
                {
                    try
                    {
                        barBackBrightness.Value = bVal;
                    }
                    catch { }
                }
           
                isLoading = false;
            }
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        private ButtonX bnCancel;
        private ButtonX bnOk;
        private ButtonX bnAll;
        private TextBoxX tbDuration;
        private LabelX label2;
        private LabelX label3;
        private TextBoxX tbStartTime;
        private ColourControl colourControl1;
        private LabelX label9;
        private NumericUpDown numFadeDownDuration;
        private TextBoxX tbFadeDown;
        private LabelX label12;
        private TextBoxX tbOnBrightness;
        private LabelX label10;
        private NumericUpDown numFadeUpDuration;
        private LabelX label8;
        private TextBoxX tbFadeUp;
        private LabelX label7;
        private ComboBoxEx cbDirection;
        private LabelX label5;
        private ComboBoxEx cbStyle;
        private LabelX lblDirection;
        private CheckedListBox clbDisplayItems;
        private ComboBoxEx cbColours;
        private LabelX label1;
        private PanelEx panelEx1;
        private PictureBox pictureBox1;
        private GroupPanel gbColour;
        private GroupPanel gbFadeDown;
        private GroupPanel gbOn;
        private GroupPanel gbFadeUp;
        private GroupPanel gbDisplayItems;
        private GroupPanel gbProperties;
        private Slider barInitialBrightness;
        private Slider barEndBrightness;
        private Slider barBrightness;
        private ButtonX bnClearAll;
        private CheckBoxX cbxUseBackground;
        private ComboBoxEx cbxBackgroundColour;
        private GroupPanel groupPanel1;
        private Slider barBackBrightness;
        private TextBoxX tbBackBrightness;
        private LabelX lbBackBrightness;

        /// <summary>
        /// Disposes the designer's component container before the base form's own disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this wires the handlers. The three brightness text boxes share
        /// tbFadeUp_TextChanged, the three brightness sliders share
        /// barInitialBrightness_ValueChanged, and bnCancel gets DialogResult.Cancel. The background
        /// controls start hidden, and the sliders run from 0 to 255.
        /// </summary>
        private void InitializeComponent()
        {
            this.bnCancel = new ButtonX();
            this.bnOk = new ButtonX();
            this.bnAll = new ButtonX();
            this.tbDuration = new TextBoxX();
            this.label2 = new LabelX();
            this.label3 = new LabelX();
            this.tbStartTime = new TextBoxX();
            this.label9 = new LabelX();
            this.numFadeDownDuration = new NumericUpDown();
            this.tbFadeDown = new TextBoxX();
            this.label12 = new LabelX();
            this.tbOnBrightness = new TextBoxX();
            this.label10 = new LabelX();
            this.numFadeUpDuration = new NumericUpDown();
            this.label8 = new LabelX();
            this.tbFadeUp = new TextBoxX();
            this.label7 = new LabelX();
            this.cbDirection = new ComboBoxEx();
            this.label5 = new LabelX();
            this.cbStyle = new ComboBoxEx();
            this.lblDirection = new LabelX();
            this.cbColours = new ComboBoxEx();
            this.clbDisplayItems = new CheckedListBox();
            this.label1 = new LabelX();
            this.panelEx1 = new PanelEx();
            this.pictureBox1 = new PictureBox();
            this.gbColour = new GroupPanel();
            this.gbFadeDown = new GroupPanel();
            this.barEndBrightness = new Slider();
            this.gbOn = new GroupPanel();
            this.barBrightness = new Slider();
            this.gbFadeUp = new GroupPanel();
            this.barInitialBrightness = new Slider();
            this.gbDisplayItems = new GroupPanel();
            this.bnClearAll = new ButtonX();
            this.gbProperties = new GroupPanel();
            this.cbxBackgroundColour = new ComboBoxEx();
            this.cbxUseBackground = new CheckBoxX();
            this.groupPanel1 = new GroupPanel();
            this.barBackBrightness = new Slider();
            this.tbBackBrightness = new TextBoxX();
            this.lbBackBrightness = new LabelX();
            this.colourControl1 = new ColourControl();
            ((ISupportInitialize)(this.numFadeDownDuration)).BeginInit();
            ((ISupportInitialize)(this.numFadeUpDuration)).BeginInit();
            this.panelEx1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.gbColour.SuspendLayout();
            this.gbFadeDown.SuspendLayout();
            this.gbOn.SuspendLayout();
            this.gbFadeUp.SuspendLayout();
            this.gbDisplayItems.SuspendLayout();
            this.gbProperties.SuspendLayout();
            this.groupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bnCancel
            // 
            this.bnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.bnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.bnCancel.CausesValidation = false;
            this.bnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnCancel.DialogResult = DialogResult.Cancel;
            this.bnCancel.Location = new Point(703, 514);
            this.bnCancel.Margin = new Padding(2);
            this.bnCancel.Name = "bnCancel";
            this.bnCancel.Size = new Size(56, 23);
            this.bnCancel.TabIndex = 1;
            this.bnCancel.Text = "Cancel";
            this.bnCancel.Click += new EventHandler(this.bnCancel_Click);
            // 
            // bnOk
            // 
            this.bnOk.AccessibleRole = AccessibleRole.PushButton;
            this.bnOk.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.bnOk.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnOk.Location = new Point(634, 514);
            this.bnOk.Margin = new Padding(2);
            this.bnOk.Name = "bnOk";
            this.bnOk.Size = new Size(56, 23);
            this.bnOk.TabIndex = 2;
            this.bnOk.Text = "OK";
            this.bnOk.Click += new EventHandler(this.bnOk_Click);
            // 
            // bnAll
            // 
            this.bnAll.AccessibleRole = AccessibleRole.PushButton;
            this.bnAll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnAll.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnAll.Location = new Point(5, 237);
            this.bnAll.Margin = new Padding(2);
            this.bnAll.Name = "bnAll";
            this.bnAll.Size = new Size(56, 23);
            this.bnAll.TabIndex = 3;
            this.bnAll.Text = "Select All";
            this.bnAll.Click += new EventHandler(this.bnSelectAll_Click);
            // 
            // tbDuration
            // 
            this.tbDuration.Border.CornerType = eCornerType.Square;
            this.tbDuration.Location = new Point(73, 35);
            this.tbDuration.Margin = new Padding(2);
            this.tbDuration.Name = "tbDuration";
            this.tbDuration.Size = new Size(69, 20);
            this.tbDuration.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackgroundStyle.CornerType = eCornerType.Square;
            this.label2.Location = new Point(40, 14);
            this.label2.Margin = new Padding(2, 0, 2, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(26, 15);
            this.label2.TabIndex = 7;
            this.label2.Text = "Start";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackgroundStyle.CornerType = eCornerType.Square;
            this.label3.Location = new Point(22, 38);
            this.label3.Margin = new Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(44, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "Duration";
            // 
            // tbStartTime
            // 
            this.tbStartTime.Border.CornerType = eCornerType.Square;
            this.tbStartTime.Location = new Point(73, 11);
            this.tbStartTime.Margin = new Padding(2);
            this.tbStartTime.Name = "tbStartTime";
            this.tbStartTime.Size = new Size(69, 20);
            this.tbStartTime.TabIndex = 9;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackgroundStyle.CornerType = eCornerType.Square;
            this.label9.Location = new Point(6, 11);
            this.label9.Margin = new Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new Size(97, 15);
            this.label9.TabIndex = 20;
            this.label9.Text = "Duration (Seconds)";
            // 
            // numFadeDownDuration
            // 
            this.numFadeDownDuration.DecimalPlaces = 2;
            this.numFadeDownDuration.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numFadeDownDuration.Location = new Point(9, 35);
            this.numFadeDownDuration.Margin = new Padding(2);
            this.numFadeDownDuration.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numFadeDownDuration.Name = "numFadeDownDuration";
            this.numFadeDownDuration.Size = new Size(52, 20);
            this.numFadeDownDuration.TabIndex = 20;
            // 
            // tbFadeDown
            // 
            this.tbFadeDown.Border.CornerType = eCornerType.Square;
            this.tbFadeDown.Location = new Point(9, 86);
            this.tbFadeDown.Margin = new Padding(2);
            this.tbFadeDown.Name = "tbFadeDown";
            this.tbFadeDown.Size = new Size(31, 20);
            this.tbFadeDown.TabIndex = 13;
            this.tbFadeDown.Text = "0";
            this.tbFadeDown.TextChanged += new EventHandler(this.tbFadeUp_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackgroundStyle.CornerType = eCornerType.Square;
            this.label12.Location = new Point(6, 64);
            this.label12.Margin = new Padding(2, 0, 2, 0);
            this.label12.Name = "label12";
            this.label12.Size = new Size(77, 15);
            this.label12.TabIndex = 14;
            this.label12.Text = "End Brightness";
            // 
            // tbOnBrightness
            // 
            this.tbOnBrightness.Border.CornerType = eCornerType.Square;
            this.tbOnBrightness.Location = new Point(11, 85);
            this.tbOnBrightness.Margin = new Padding(2);
            this.tbOnBrightness.Name = "tbOnBrightness";
            this.tbOnBrightness.Size = new Size(31, 20);
            this.tbOnBrightness.TabIndex = 13;
            this.tbOnBrightness.Text = "0";
            this.tbOnBrightness.TextChanged += new EventHandler(this.tbFadeUp_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackgroundStyle.CornerType = eCornerType.Square;
            this.label10.Location = new Point(11, 66);
            this.label10.Margin = new Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new Size(55, 15);
            this.label10.TabIndex = 14;
            this.label10.Text = "Brightness";
            // 
            // numFadeUpDuration
            // 
            this.numFadeUpDuration.DecimalPlaces = 2;
            this.numFadeUpDuration.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numFadeUpDuration.Location = new Point(8, 35);
            this.numFadeUpDuration.Margin = new Padding(2);
            this.numFadeUpDuration.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numFadeUpDuration.Name = "numFadeUpDuration";
            this.numFadeUpDuration.Size = new Size(52, 20);
            this.numFadeUpDuration.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackgroundStyle.CornerType = eCornerType.Square;
            this.label8.Location = new Point(6, 11);
            this.label8.Margin = new Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new Size(97, 15);
            this.label8.TabIndex = 15;
            this.label8.Text = "Duration (Seconds)";
            // 
            // tbFadeUp
            // 
            this.tbFadeUp.Border.CornerType = eCornerType.Square;
            this.tbFadeUp.Location = new Point(6, 86);
            this.tbFadeUp.Margin = new Padding(2);
            this.tbFadeUp.Name = "tbFadeUp";
            this.tbFadeUp.Size = new Size(31, 20);
            this.tbFadeUp.TabIndex = 13;
            this.tbFadeUp.Text = "0";
            this.tbFadeUp.TextChanged += new EventHandler(this.tbFadeUp_TextChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackgroundStyle.CornerType = eCornerType.Square;
            this.label7.Location = new Point(6, 64);
            this.label7.Margin = new Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new Size(83, 15);
            this.label7.TabIndex = 14;
            this.label7.Text = "Initial Brightness";
            // 
            // cbDirection
            // 
            this.cbDirection.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbDirection.FormattingEnabled = true;
            this.cbDirection.ItemHeight = 15;
            this.cbDirection.Location = new Point(73, 83);
            this.cbDirection.Margin = new Padding(2);
            this.cbDirection.Name = "cbDirection";
            this.cbDirection.Size = new Size(114, 21);
            this.cbDirection.TabIndex = 28;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackgroundStyle.CornerType = eCornerType.Square;
            this.label5.Location = new Point(39, 61);
            this.label5.Margin = new Padding(2, 0, 2, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(27, 15);
            this.label5.TabIndex = 27;
            this.label5.Text = "Style";
            // 
            // cbStyle
            // 
            this.cbStyle.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbStyle.FormattingEnabled = true;
            this.cbStyle.ItemHeight = 15;
            this.cbStyle.Location = new Point(73, 58);
            this.cbStyle.Margin = new Padding(2);
            this.cbStyle.Name = "cbStyle";
            this.cbStyle.Size = new Size(114, 21);
            this.cbStyle.TabIndex = 25;
            // 
            // lblDirection
            // 
            this.lblDirection.AutoSize = true;
            this.lblDirection.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblDirection.Location = new Point(20, 86);
            this.lblDirection.Margin = new Padding(2, 0, 2, 0);
            this.lblDirection.Name = "lblDirection";
            this.lblDirection.Size = new Size(46, 15);
            this.lblDirection.TabIndex = 26;
            this.lblDirection.Text = "Direction";
            // 
            // cbColours
            // 
            this.cbColours.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbColours.FormattingEnabled = true;
            this.cbColours.ItemHeight = 15;
            this.cbColours.Location = new Point(11, 2);
            this.cbColours.Margin = new Padding(2);
            this.cbColours.Name = "cbColours";
            this.cbColours.Size = new Size(114, 21);
            this.cbColours.TabIndex = 29;
            this.cbColours.SelectedIndexChanged += new EventHandler(this.cbColours_SelectedIndexChanged);
            // 
            // clbDisplayItems
            // 
            this.clbDisplayItems.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
            this.clbDisplayItems.FormattingEnabled = true;
            this.clbDisplayItems.Location = new Point(3, 3);
            this.clbDisplayItems.Name = "clbDisplayItems";
            this.clbDisplayItems.Size = new Size(214, 229);
            this.clbDisplayItems.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label1.BackgroundStyle.CornerType = eCornerType.Square;
            this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Blue;
            this.label1.Location = new Point(114, 9);
            this.label1.Margin = new Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(645, 54);
            this.label1.TabIndex = 17;
            this.label1.Text = "Performs a Sweep across one or more Display Items according to positioning in the Layout. (Visualisation Required).";
            this.label1.WordWrap = true;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.Controls.Add(this.groupPanel1);
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.gbColour);
            this.panelEx1.Controls.Add(this.bnOk);
            this.panelEx1.Controls.Add(this.bnCancel);
            this.panelEx1.Controls.Add(this.label1);
            this.panelEx1.Controls.Add(this.gbFadeDown);
            this.panelEx1.Controls.Add(this.gbOn);
            this.panelEx1.Controls.Add(this.gbFadeUp);
            this.panelEx1.Controls.Add(this.gbDisplayItems);
            this.panelEx1.Controls.Add(this.gbProperties);
            this.panelEx1.DisabledBackColor = Color.Empty;
            this.panelEx1.Dock = DockStyle.Fill;
            this.panelEx1.Location = new Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new Size(768, 548);
            this.panelEx1.Style.Alignment = StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 32;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = Resources.broom;
            this.pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(109, 65);
            this.pictureBox1.TabIndex = 18;
            this.pictureBox1.TabStop = false;
            // 
            // gbColour
            // 
            this.gbColour.CanvasColor = SystemColors.Control;
            this.gbColour.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gbColour.Controls.Add(this.colourControl1);
            this.gbColour.Controls.Add(this.cbColours);
            this.gbColour.DisabledBackColor = Color.Empty;
            this.gbColour.Location = new Point(235, 298);
            this.gbColour.Name = "gbColour";
            this.gbColour.Size = new Size(230, 213);
            this.gbColour.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gbColour.Style.BackColorGradientAngle = 90;
            this.gbColour.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gbColour.Style.BorderBottom = eStyleBorderType.Solid;
            this.gbColour.Style.BorderBottomWidth = 1;
            this.gbColour.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gbColour.Style.BorderLeft = eStyleBorderType.Solid;
            this.gbColour.Style.BorderLeftWidth = 1;
            this.gbColour.Style.BorderRight = eStyleBorderType.Solid;
            this.gbColour.Style.BorderRightWidth = 1;
            this.gbColour.Style.BorderTop = eStyleBorderType.Solid;
            this.gbColour.Style.BorderTopWidth = 1;
            this.gbColour.Style.CornerDiameter = 4;
            this.gbColour.Style.CornerType = eCornerType.Rounded;
            this.gbColour.Style.TextAlignment = eStyleTextAlignment.Center;
            this.gbColour.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gbColour.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.gbColour.StyleMouseDown.CornerType = eCornerType.Square;
            this.gbColour.StyleMouseOver.CornerType = eCornerType.Square;
            this.gbColour.TabIndex = 5;
            this.gbColour.Text = "Colour";
            // 
            // gbFadeDown
            // 
            this.gbFadeDown.CanvasColor = SystemColors.Control;
            this.gbFadeDown.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gbFadeDown.Controls.Add(this.barEndBrightness);
            this.gbFadeDown.Controls.Add(this.label9);
            this.gbFadeDown.Controls.Add(this.numFadeDownDuration);
            this.gbFadeDown.Controls.Add(this.tbFadeDown);
            this.gbFadeDown.Controls.Add(this.label12);
            this.gbFadeDown.DisabledBackColor = Color.Empty;
            this.gbFadeDown.Location = new Point(468, 71);
            this.gbFadeDown.Name = "gbFadeDown";
            this.gbFadeDown.Size = new Size(112, 221);
            this.gbFadeDown.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gbFadeDown.Style.BackColorGradientAngle = 90;
            this.gbFadeDown.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gbFadeDown.Style.BorderBottom = eStyleBorderType.Solid;
            this.gbFadeDown.Style.BorderBottomWidth = 1;
            this.gbFadeDown.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gbFadeDown.Style.BorderLeft = eStyleBorderType.Solid;
            this.gbFadeDown.Style.BorderLeftWidth = 1;
            this.gbFadeDown.Style.BorderRight = eStyleBorderType.Solid;
            this.gbFadeDown.Style.BorderRightWidth = 1;
            this.gbFadeDown.Style.BorderTop = eStyleBorderType.Solid;
            this.gbFadeDown.Style.BorderTopWidth = 1;
            this.gbFadeDown.Style.CornerDiameter = 4;
            this.gbFadeDown.Style.CornerType = eCornerType.Rounded;
            this.gbFadeDown.Style.TextAlignment = eStyleTextAlignment.Center;
            this.gbFadeDown.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gbFadeDown.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.gbFadeDown.StyleMouseDown.CornerType = eCornerType.Square;
            this.gbFadeDown.StyleMouseOver.CornerType = eCornerType.Square;
            this.gbFadeDown.TabIndex = 4;
            this.gbFadeDown.Text = "Fade Down";
            // 
            // barEndBrightness
            // 
            this.barEndBrightness.BackgroundStyle.CornerType = eCornerType.Square;
            this.barEndBrightness.LabelVisible = false;
            this.barEndBrightness.Location = new Point(45, 85);
            this.barEndBrightness.Maximum = 255;
            this.barEndBrightness.Name = "barEndBrightness";
            this.barEndBrightness.Size = new Size(37, 114);
            this.barEndBrightness.SliderOrientation = eOrientation.Vertical;
            this.barEndBrightness.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barEndBrightness.TabIndex = 32;
            this.barEndBrightness.Value = 0;
            this.barEndBrightness.ValueChanged += new EventHandler(this.barInitialBrightness_ValueChanged);
            // 
            // gbOn
            // 
            this.gbOn.CanvasColor = SystemColors.Control;
            this.gbOn.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gbOn.Controls.Add(this.barBrightness);
            this.gbOn.Controls.Add(this.tbOnBrightness);
            this.gbOn.Controls.Add(this.label10);
            this.gbOn.DisabledBackColor = Color.Empty;
            this.gbOn.Location = new Point(353, 71);
            this.gbOn.Name = "gbOn";
            this.gbOn.Size = new Size(112, 221);
            this.gbOn.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gbOn.Style.BackColorGradientAngle = 90;
            this.gbOn.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gbOn.Style.BorderBottom = eStyleBorderType.Solid;
            this.gbOn.Style.BorderBottomWidth = 1;
            this.gbOn.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gbOn.Style.BorderLeft = eStyleBorderType.Solid;
            this.gbOn.Style.BorderLeftWidth = 1;
            this.gbOn.Style.BorderRight = eStyleBorderType.Solid;
            this.gbOn.Style.BorderRightWidth = 1;
            this.gbOn.Style.BorderTop = eStyleBorderType.Solid;
            this.gbOn.Style.BorderTopWidth = 1;
            this.gbOn.Style.CornerDiameter = 4;
            this.gbOn.Style.CornerType = eCornerType.Rounded;
            this.gbOn.Style.TextAlignment = eStyleTextAlignment.Center;
            this.gbOn.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gbOn.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.gbOn.StyleMouseDown.CornerType = eCornerType.Square;
            this.gbOn.StyleMouseOver.CornerType = eCornerType.Square;
            this.gbOn.TabIndex = 3;
            this.gbOn.Text = "On";
            // 
            // barBrightness
            // 
            this.barBrightness.BackgroundStyle.CornerType = eCornerType.Square;
            this.barBrightness.LabelVisible = false;
            this.barBrightness.Location = new Point(47, 83);
            this.barBrightness.Maximum = 255;
            this.barBrightness.Name = "barBrightness";
            this.barBrightness.Size = new Size(37, 114);
            this.barBrightness.SliderOrientation = eOrientation.Vertical;
            this.barBrightness.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barBrightness.TabIndex = 31;
            this.barBrightness.Value = 0;
            this.barBrightness.ValueChanged += new EventHandler(this.barInitialBrightness_ValueChanged);
            // 
            // gbFadeUp
            // 
            this.gbFadeUp.CanvasColor = SystemColors.Control;
            this.gbFadeUp.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gbFadeUp.Controls.Add(this.barInitialBrightness);
            this.gbFadeUp.Controls.Add(this.numFadeUpDuration);
            this.gbFadeUp.Controls.Add(this.label8);
            this.gbFadeUp.Controls.Add(this.tbFadeUp);
            this.gbFadeUp.Controls.Add(this.label7);
            this.gbFadeUp.DisabledBackColor = Color.Empty;
            this.gbFadeUp.Location = new Point(235, 71);
            this.gbFadeUp.Name = "gbFadeUp";
            this.gbFadeUp.Size = new Size(112, 221);
            this.gbFadeUp.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gbFadeUp.Style.BackColorGradientAngle = 90;
            this.gbFadeUp.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gbFadeUp.Style.BorderBottom = eStyleBorderType.Solid;
            this.gbFadeUp.Style.BorderBottomWidth = 1;
            this.gbFadeUp.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gbFadeUp.Style.BorderLeft = eStyleBorderType.Solid;
            this.gbFadeUp.Style.BorderLeftWidth = 1;
            this.gbFadeUp.Style.BorderRight = eStyleBorderType.Solid;
            this.gbFadeUp.Style.BorderRightWidth = 1;
            this.gbFadeUp.Style.BorderTop = eStyleBorderType.Solid;
            this.gbFadeUp.Style.BorderTopWidth = 1;
            this.gbFadeUp.Style.CornerDiameter = 4;
            this.gbFadeUp.Style.CornerType = eCornerType.Rounded;
            this.gbFadeUp.Style.TextAlignment = eStyleTextAlignment.Center;
            this.gbFadeUp.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gbFadeUp.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.gbFadeUp.StyleMouseDown.CornerType = eCornerType.Square;
            this.gbFadeUp.StyleMouseOver.CornerType = eCornerType.Square;
            this.gbFadeUp.TabIndex = 2;
            this.gbFadeUp.Text = "Fade Up";
            // 
            // barInitialBrightness
            // 
            this.barInitialBrightness.BackgroundStyle.CornerType = eCornerType.Square;
            this.barInitialBrightness.LabelVisible = false;
            this.barInitialBrightness.Location = new Point(42, 83);
            this.barInitialBrightness.Maximum = 255;
            this.barInitialBrightness.Name = "barInitialBrightness";
            this.barInitialBrightness.Size = new Size(37, 114);
            this.barInitialBrightness.SliderOrientation = eOrientation.Vertical;
            this.barInitialBrightness.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barInitialBrightness.TabIndex = 30;
            this.barInitialBrightness.Value = 0;
            this.barInitialBrightness.ValueChanged += new EventHandler(this.barInitialBrightness_ValueChanged);
            // 
            // gbDisplayItems
            // 
            this.gbDisplayItems.CanvasColor = SystemColors.Control;
            this.gbDisplayItems.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gbDisplayItems.Controls.Add(this.bnClearAll);
            this.gbDisplayItems.Controls.Add(this.clbDisplayItems);
            this.gbDisplayItems.Controls.Add(this.bnAll);
            this.gbDisplayItems.DisabledBackColor = Color.Empty;
            this.gbDisplayItems.Location = new Point(3, 223);
            this.gbDisplayItems.Name = "gbDisplayItems";
            this.gbDisplayItems.Size = new Size(226, 288);
            this.gbDisplayItems.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gbDisplayItems.Style.BackColorGradientAngle = 90;
            this.gbDisplayItems.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gbDisplayItems.Style.BorderBottom = eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderBottomWidth = 1;
            this.gbDisplayItems.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gbDisplayItems.Style.BorderLeft = eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderLeftWidth = 1;
            this.gbDisplayItems.Style.BorderRight = eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderRightWidth = 1;
            this.gbDisplayItems.Style.BorderTop = eStyleBorderType.Solid;
            this.gbDisplayItems.Style.BorderTopWidth = 1;
            this.gbDisplayItems.Style.CornerDiameter = 4;
            this.gbDisplayItems.Style.CornerType = eCornerType.Rounded;
            this.gbDisplayItems.Style.TextAlignment = eStyleTextAlignment.Center;
            this.gbDisplayItems.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gbDisplayItems.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.gbDisplayItems.StyleMouseDown.CornerType = eCornerType.Square;
            this.gbDisplayItems.StyleMouseOver.CornerType = eCornerType.Square;
            this.gbDisplayItems.TabIndex = 1;
            this.gbDisplayItems.Text = "Additional Display Items";
            // 
            // bnClearAll
            // 
            this.bnClearAll.AccessibleRole = AccessibleRole.PushButton;
            this.bnClearAll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.bnClearAll.ColorTable = eButtonColor.OrangeWithBackground;
            this.bnClearAll.Location = new Point(161, 237);
            this.bnClearAll.Margin = new Padding(2);
            this.bnClearAll.Name = "bnClearAll";
            this.bnClearAll.Size = new Size(56, 23);
            this.bnClearAll.TabIndex = 4;
            this.bnClearAll.Text = "Clear All";
            this.bnClearAll.Click += new EventHandler(this.bnClearAll_Click);
            // 
            // gbProperties
            // 
            this.gbProperties.CanvasColor = SystemColors.Control;
            this.gbProperties.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.gbProperties.Controls.Add(this.label2);
            this.gbProperties.Controls.Add(this.tbStartTime);
            this.gbProperties.Controls.Add(this.cbStyle);
            this.gbProperties.Controls.Add(this.label3);
            this.gbProperties.Controls.Add(this.lblDirection);
            this.gbProperties.Controls.Add(this.cbDirection);
            this.gbProperties.Controls.Add(this.label5);
            this.gbProperties.Controls.Add(this.tbDuration);
            this.gbProperties.DisabledBackColor = Color.Empty;
            this.gbProperties.Location = new Point(3, 71);
            this.gbProperties.Name = "gbProperties";
            this.gbProperties.Size = new Size(226, 145);
            this.gbProperties.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.gbProperties.Style.BackColorGradientAngle = 90;
            this.gbProperties.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.gbProperties.Style.BorderBottom = eStyleBorderType.Solid;
            this.gbProperties.Style.BorderBottomWidth = 1;
            this.gbProperties.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.gbProperties.Style.BorderLeft = eStyleBorderType.Solid;
            this.gbProperties.Style.BorderLeftWidth = 1;
            this.gbProperties.Style.BorderRight = eStyleBorderType.Solid;
            this.gbProperties.Style.BorderRightWidth = 1;
            this.gbProperties.Style.BorderTop = eStyleBorderType.Solid;
            this.gbProperties.Style.BorderTopWidth = 1;
            this.gbProperties.Style.CornerDiameter = 4;
            this.gbProperties.Style.CornerType = eCornerType.Rounded;
            this.gbProperties.Style.TextAlignment = eStyleTextAlignment.Center;
            this.gbProperties.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.gbProperties.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.gbProperties.StyleMouseDown.CornerType = eCornerType.Square;
            this.gbProperties.StyleMouseOver.CornerType = eCornerType.Square;
            this.gbProperties.TabIndex = 0;
            this.gbProperties.Text = "Properties";
            // 
            // cbxBackgroundColour
            // 
            this.cbxBackgroundColour.DisplayMember = "Text";
            this.cbxBackgroundColour.DrawMode = DrawMode.OwnerDrawFixed;
            this.cbxBackgroundColour.FormattingEnabled = true;
            this.cbxBackgroundColour.ItemHeight = 14;
            this.cbxBackgroundColour.Location = new Point(3, 28);
            this.cbxBackgroundColour.Name = "cbxBackgroundColour";
            this.cbxBackgroundColour.Size = new Size(97, 20);
            this.cbxBackgroundColour.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbxBackgroundColour.TabIndex = 30;
            this.cbxBackgroundColour.Visible = false;
            // 
            // cbxUseBackground
            // 
            this.cbxUseBackground.BackgroundStyle.CornerType = eCornerType.Square;
            this.cbxUseBackground.Location = new Point(6, 3);
            this.cbxUseBackground.Name = "cbxUseBackground";
            this.cbxUseBackground.Size = new Size(97, 23);
            this.cbxUseBackground.Style = eDotNetBarStyle.StyleManagerControlled;
            this.cbxUseBackground.TabIndex = 31;
            this.cbxUseBackground.Text = "Back Colour";
            this.cbxUseBackground.CheckedChanged += new EventHandler(this.cbxUseBackground_CheckedChanged);
            // 
            // groupPanel1
            // 
            this.groupPanel1.CanvasColor = SystemColors.Control;
            this.groupPanel1.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            this.groupPanel1.Controls.Add(this.barBackBrightness);
            this.groupPanel1.Controls.Add(this.tbBackBrightness);
            this.groupPanel1.Controls.Add(this.cbxUseBackground);
            this.groupPanel1.Controls.Add(this.lbBackBrightness);
            this.groupPanel1.Controls.Add(this.cbxBackgroundColour);
            this.groupPanel1.DisabledBackColor = Color.Empty;
            this.groupPanel1.Location = new Point(471, 298);
            this.groupPanel1.Name = "groupPanel1";
            this.groupPanel1.Size = new Size(109, 213);
            this.groupPanel1.Style.BackColor2SchemePart = eColorSchemePart.PanelBackground2;
            this.groupPanel1.Style.BackColorGradientAngle = 90;
            this.groupPanel1.Style.BackColorSchemePart = eColorSchemePart.PanelBackground;
            this.groupPanel1.Style.BorderBottom = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderBottomWidth = 1;
            this.groupPanel1.Style.BorderColorSchemePart = eColorSchemePart.PanelBorder;
            this.groupPanel1.Style.BorderLeft = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderLeftWidth = 1;
            this.groupPanel1.Style.BorderRight = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderRightWidth = 1;
            this.groupPanel1.Style.BorderTop = eStyleBorderType.Solid;
            this.groupPanel1.Style.BorderTopWidth = 1;
            this.groupPanel1.Style.CornerDiameter = 4;
            this.groupPanel1.Style.CornerType = eCornerType.Rounded;
            this.groupPanel1.Style.TextAlignment = eStyleTextAlignment.Center;
            this.groupPanel1.Style.TextColorSchemePart = eColorSchemePart.PanelText;
            this.groupPanel1.Style.TextLineAlignment = eStyleTextAlignment.Near;
            this.groupPanel1.StyleMouseDown.CornerType = eCornerType.Square;
            this.groupPanel1.StyleMouseOver.CornerType = eCornerType.Square;
            this.groupPanel1.TabIndex = 32;
            this.groupPanel1.Text = "Background";
            // 
            // barBackBrightness
            // 
            this.barBackBrightness.BackgroundStyle.CornerType = eCornerType.Square;
            this.barBackBrightness.LabelVisible = false;
            this.barBackBrightness.Location = new Point(42, 69);
            this.barBackBrightness.Maximum = 255;
            this.barBackBrightness.Name = "barBackBrightness";
            this.barBackBrightness.Size = new Size(42, 114);
            this.barBackBrightness.SliderOrientation = eOrientation.Vertical;
            this.barBackBrightness.Style = eDotNetBarStyle.StyleManagerControlled;
            this.barBackBrightness.TabIndex = 31;
            this.barBackBrightness.Value = 0;
            this.barBackBrightness.Visible = false;
            this.barBackBrightness.ValueChanged += new EventHandler(this.barBackBrightness_ValueChanged);
            // 
            // tbBackBrightness
            // 
            this.tbBackBrightness.Border.CornerType = eCornerType.Square;
            this.tbBackBrightness.Location = new Point(6, 71);
            this.tbBackBrightness.Margin = new Padding(2);
            this.tbBackBrightness.Name = "tbBackBrightness";
            this.tbBackBrightness.Size = new Size(36, 14);
            this.tbBackBrightness.TabIndex = 13;
            this.tbBackBrightness.Text = "0";
            this.tbBackBrightness.Visible = false;
            this.tbBackBrightness.TextChanged += new EventHandler(this.tbBackBrightness_TextChanged);
            // 
            // lbBackBrightness
            // 
            this.lbBackBrightness.AutoSize = true;
            this.lbBackBrightness.BackgroundStyle.CornerType = eCornerType.Square;
            this.lbBackBrightness.Location = new Point(6, 52);
            this.lbBackBrightness.Margin = new Padding(2, 0, 2, 0);
            this.lbBackBrightness.Name = "lbBackBrightness";
            this.lbBackBrightness.Size = new Size(55, 15);
            this.lbBackBrightness.TabIndex = 14;
            this.lbBackBrightness.Text = "Brightness";
            this.lbBackBrightness.Visible = false;
            // 
            // colourControl1
            // 
            this.colourControl1.BackColor = Color.Transparent;
            this.colourControl1.Colour = SystemColors.Control;
            this.colourControl1.Location = new Point(-3, 28);
            this.colourControl1.Name = "colourControl1";
            this.colourControl1.Size = new Size(205, 155);
            this.colourControl1.TabIndex = 12;
            // 
            // AnimationSweepForm
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.ClientSize = new Size(768, 548);
            this.ControlBox = false;
            this.Controls.Add(this.panelEx1);
            this.Margin = new Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AnimationSweepForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sweep Properties";
            ((ISupportInitialize)(this.numFadeDownDuration)).EndInit();
            ((ISupportInitialize)(this.numFadeUpDuration)).EndInit();
            this.panelEx1.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.gbColour.ResumeLayout(false);
            this.gbFadeDown.ResumeLayout(false);
            this.gbFadeDown.PerformLayout();
            this.gbOn.ResumeLayout(false);
            this.gbOn.PerformLayout();
            this.gbFadeUp.ResumeLayout(false);
            this.gbFadeUp.PerformLayout();
            this.gbDisplayItems.ResumeLayout(false);
            this.gbProperties.ResumeLayout(false);
            this.gbProperties.PerformLayout();
            this.groupPanel1.ResumeLayout(false);
            this.groupPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
