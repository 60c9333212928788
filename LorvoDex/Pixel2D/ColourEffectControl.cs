/*
 * Hosts a live preview and editing controls for a colour effect, with the editing aimed at
 * MultiColourBlender. The constructor builds a 30 by 30 pixel grid and wires it to an
 * auto-repeating Animation2DManager. It hands both to the LED display, which is invalidated on
 * each displayUpdate. Assigning Effect loads the blender's colours, step count, speed and
 * direction into the controls. After that, each button, track bar and combo handler writes its
 * change straight into the stored effect, and disposing the control detaches the update handler
 * and disposes the display.
 */
#region

using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Show;

#endregion

namespace LorvoDex.Pixel2D {
    public class ColourEffectControl : UserControl {

        /// <summary>
        /// The effect being edited, which is null until Effect is assigned; the handlers below cast
        /// it to MultiColourBlender.
        /// </summary>
        private IColourEffect effect;

        /// <summary>
        /// Reading returns the result of Clone on the stored effect, or null, whereas GetEffect
        /// returns the stored instance itself. Setting it also makes it the preview's background
        /// effect.
        /// </summary>
        public IColourEffect Effect {
            get {
                if (effect != null) { return effect.Clone(); }
                return null;
            }
            set {
                effect = value;
                ledDisplayControl.AnimMgr.BackgroundEffect = effect;


                // Only a MultiColourBlender fills the controls, and its colours are appended to
                // the list box in the order GetColours yields them.
                if (effect is MultiColourBlender) {
                    foreach (var c in ((MultiColourBlender)effect).GetColours()) {
                        lstColours.Items.Add(c);
                    }
                    trkStepSize.Value = ((MultiColourBlender)effect).MaxSteps;
                    trkSpeed.Value = ((MultiColourBlender)effect).CycleSpeed;
                    // Picks the combo entry by the Direction's integer value, used as a position
                    // in the enum name list bound in the constructor.
                    cboGradiant.SelectedIndex = (int)((MultiColourBlender)effect).Direction;
                }
            }
        }

        private Animation2DManager animMgr;

        public ColourEffectControl() {
            InitializeComponent();
            // Binding the enum names makes SelectedValue a name string, which
            // cboGradiant_SelectedIndexChanged parses back to ColourEffectStyle.
            this.cboGradiant.DataSource = System.Enum.GetNames(typeof(ColourEffectStyle));
         
            this.BindColoursCombo(true);
            PixelItem pixels = new PixelItem();

            animMgr = new Animation2DManager();
            animMgr.AutoRepeat = true;
            animMgr.ControlLights = false;
            animMgr.PixelGrid = pixels;
            // effect is still null here; the Effect setter later assigns the real one through
            // ledDisplayControl.AnimMgr.
            animMgr.BackgroundEffect = this.effect;
            pixels.SetGridSize(30, 30,new List<RGB_Controller>());
            this.ledDisplayControl.Init(animMgr, pixels);
            animMgr.displayUpdate += animMgr_displayUpdate;
            this.ledDisplayControl.ShowLedOutline = false;
            animMgr.Start(true);

            this.Disposed += ColourEffectControl_Disposed;
        }
        /// <summary>
        /// Raised by the animation manager on each update; invalidating schedules a repaint of the
        /// display.
        /// </summary>
        void animMgr_displayUpdate(int clock, double elapsedms,bool canIgnore) {
            this.ledDisplayControl.Invalidate();
           
        }
        /// <summary>
        /// Unsubscribing stops the still-running manager from calling into this control once it is
        /// disposed.
        /// </summary>
        void ColourEffectControl_Disposed(object sender, System.EventArgs e) {
            animMgr.displayUpdate -= animMgr_displayUpdate;
            this.ledDisplayControl.Dispose();
        }

        /// <summary>
        /// When basic is true, a fixed list of nine colours is bound. When it is false, every
        /// KnownColor whose colour is named and not a system colour is bound, so UI colours such as
        /// Control or WindowText are left out.
        /// </summary>
        private void BindColoursCombo(bool basic) {
            List<Color> list = new List<Color>();
            
            if (basic) {
                list.Add(Color.Red);
                list.Add(Color.Green);
                list.Add(Color.Blue);
                list.Add(Color.Black);
                list.Add(Color.Cyan);
                list.Add(Color.Magenta);
                list.Add(Color.Yellow);
                list.Add(Color.Orange);
                list.Add(Color.White);
                this.cboColours.DataSource = list;              
              
            } else {
              
                foreach (string colourname in System.Enum.GetNames(typeof(KnownColor))) {
                    Color c = Color.FromName(colourname);
                    if (c.IsNamedColor && !c.IsSystemColor) {
                        list.Add(c);
                    }
                }
                cboColours.DataSource = list;

                
            }
        }

 

    

        /// <summary>
        /// Adds the picked colour to both the list box and the blender, then reassigns the blender
        /// as the preview's background effect.
        /// </summary>
        private void btnAdd_Click(object sender, System.EventArgs e) {
            if (this.cboColours.SelectedIndex != -1) {
                this.lstColours.Items.Add(this.cboColours.SelectedItem);
                ((MultiColourBlender)this.effect).AddColour(((Color)cboColours.SelectedItem));
                this.ledDisplayControl.AnimMgr.BackgroundEffect = this.effect;
            }
        }


        private void cboGradiant_SelectedIndexChanged(object sender,System.EventArgs e) {
            if (this.effect != null) {
                ((MultiColourBlender)this.effect).Direction = (ColourEffectStyle)System.Enum.Parse(typeof(ColourEffectStyle),this.cboGradiant.SelectedValue.ToString());
            }
        }

        /// <summary>
        /// Removes the selected colours from the blender by index and from the list box by value,
        /// using copies of both selections taken before anything is removed.
        /// </summary>
        private void btnRemove_Click(object sender,System.EventArgs e) {
            if (this.lstColours.SelectedItems.Count > 0) {
                List<Color> list = (from i in this.lstColours.SelectedItems.OfType<Color>()
                                    select i).ToList<Color>();
                List<int> indexes = (from i in this.lstColours.SelectedIndices.OfType<int>()
                                     select i).ToList<int>();
                // Indices are processed highest first, so if RemoveColour shifts later entries
                // down, each remaining index still points at its original colour; with 1 and 3
                // selected, 3 goes before 1.
                indexes.Sort();
                indexes.Reverse();
                foreach (int index in indexes) {
                    ((MultiColourBlender)this.effect).RemoveColour(index);
                }
                foreach (Color c in list) {
                    this.lstColours.Items.Remove(c);
                }
            }
        }

        /// <summary>
        /// Copies the 0 to 100 track bar value into CycleSpeed. Assigning trkSpeed.Value in the
        /// Effect setter raises this event too when the value changes, which writes the same number
        /// back.
        /// </summary>
        private void trkSpeed_ValueChanged(object sender,System.EventArgs e) {
            ((MultiColourBlender)this.effect).CycleSpeed = trkSpeed.Value;
        }

        /// <summary>
        /// When the box is checked, the full named-colour list is shown; unchecking it goes back to
        /// the nine basic colours.
        /// </summary>
        private void chkAllColours_CheckedChanged(object sender,System.EventArgs e) {
            this.BindColoursCombo(!this.chkAllColours.Checked);
        }

        internal IColourEffect GetEffect() {
            return this.effect;
        }

        /// <summary>
        /// Copies the 0 to 300 track bar value into the blender's MaxSteps.
        /// </summary>
        private void trcStepSize_ValueChanged(object sender, System.EventArgs e) {
            ((MultiColourBlender)this.effect).MaxSteps = trkStepSize.Value;
        }

        /// <summary>
        /// Disposes the designer components; the LED display is disposed separately in the Disposed
        /// handler.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.trkStepSize = new System.Windows.Forms.TrackBar();
            this.lblSpeed = new System.Windows.Forms.Label();
            this.trkSpeed = new System.Windows.Forms.TrackBar();
            this.chkAllColours = new System.Windows.Forms.CheckBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblGradiant = new System.Windows.Forms.Label();
            this.cboGradiant = new System.Windows.Forms.ComboBox();
            this.lstColours = new System.Windows.Forms.ListBox();
            this.cboColours = new System.Windows.Forms.ComboBox();
            this.lblSize = new System.Windows.Forms.Label();
            this.ledDisplayControl = new LorvoDex.Pixel2D.LEDDisplayControl();
            ((System.ComponentModel.ISupportInitialize)(this.trkStepSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSpeed)).BeginInit();
            this.SuspendLayout();
            // 
            // trkStepSize
            // 
            this.trkStepSize.BackColor = System.Drawing.SystemColors.Window;
            this.trkStepSize.Location = new System.Drawing.Point(348, 119);
            this.trkStepSize.Maximum = 300;
            this.trkStepSize.Name = "trkStepSize";
            this.trkStepSize.Size = new System.Drawing.Size(121, 45);
            this.trkStepSize.TabIndex = 26;
            this.trkStepSize.TickFrequency = 10;
            this.trkStepSize.ValueChanged += new System.EventHandler(this.trcStepSize_ValueChanged);
            // 
            // lblSpeed
            // 
            this.lblSpeed.AutoSize = true;
            this.lblSpeed.Location = new System.Drawing.Point(393, 37);
            this.lblSpeed.Name = "lblSpeed";
            this.lblSpeed.Size = new System.Drawing.Size(38, 13);
            this.lblSpeed.TabIndex = 25;
            this.lblSpeed.Text = "Speed";
            // 
            // trkSpeed
            // 
            this.trkSpeed.BackColor = System.Drawing.SystemColors.Window;
            this.trkSpeed.Location = new System.Drawing.Point(348, 55);
            this.trkSpeed.Maximum = 100;
            this.trkSpeed.Name = "trkSpeed";
            this.trkSpeed.Size = new System.Drawing.Size(121, 45);
            this.trkSpeed.TabIndex = 24;
            this.trkSpeed.TickFrequency = 10;
            this.trkSpeed.ValueChanged += new System.EventHandler(this.trkSpeed_ValueChanged);
            // 
            // chkAllColours
            // 
            this.chkAllColours.AutoSize = true;
            this.chkAllColours.Location = new System.Drawing.Point(349, 10);
            this.chkAllColours.Name = "chkAllColours";
            this.chkAllColours.Size = new System.Drawing.Size(105, 17);
            this.chkAllColours.TabIndex = 23;
            this.chkAllColours.Text = "Show All Colours";
            this.chkAllColours.UseVisualStyleBackColor = true;
            this.chkAllColours.CheckedChanged += new System.EventHandler(this.chkAllColours_CheckedChanged);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(156, 37);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(60, 23);
            this.btnRemove.TabIndex = 22;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(156, 8);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.TabIndex = 21;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblGradiant
            // 
            this.lblGradiant.AutoSize = true;
            this.lblGradiant.Location = new System.Drawing.Point(168, 137);
            this.lblGradiant.Name = "lblGradiant";
            this.lblGradiant.Size = new System.Drawing.Size(47, 13);
            this.lblGradiant.TabIndex = 18;
            this.lblGradiant.Text = "Gradiant";
            // 
            // cboGradiant
            // 
            this.cboGradiant.FormattingEnabled = true;
            this.cboGradiant.Location = new System.Drawing.Point(221, 134);
            this.cboGradiant.Name = "cboGradiant";
            this.cboGradiant.Size = new System.Drawing.Size(121, 21);
            this.cboGradiant.TabIndex = 17;
            this.cboGradiant.SelectedIndexChanged += new System.EventHandler(this.cboGradiant_SelectedIndexChanged);
            // 
            // lstColours
            // 
            this.lstColours.FormattingEnabled = true;
            this.lstColours.Location = new System.Drawing.Point(222, 35);
            this.lstColours.Name = "lstColours";
            this.lstColours.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstColours.Size = new System.Drawing.Size(120, 95);
            this.lstColours.TabIndex = 16;
            // 
            // cboColours
            // 
            this.cboColours.FormattingEnabled = true;
            this.cboColours.Location = new System.Drawing.Point(222, 8);
            this.cboColours.Name = "cboColours";
            this.cboColours.Size = new System.Drawing.Size(121, 21);
            this.cboColours.TabIndex = 15;
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(393, 103);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(27, 13);
            this.lblSize.TabIndex = 27;
            this.lblSize.Text = "Size";
            // 
            // ledDisplayControl
            // 
            this.ledDisplayControl.Location = new System.Drawing.Point(4, 4);
            this.ledDisplayControl.Name = "ledDisplayControl";
            this.ledDisplayControl.ShowLedOutline = false;
            this.ledDisplayControl.Size = new System.Drawing.Size(150, 150);
            this.ledDisplayControl.TabIndex = 28;
            // 
            // ColourEffectControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ledDisplayControl);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.trkStepSize);
            this.Controls.Add(this.lblSpeed);
            this.Controls.Add(this.trkSpeed);
            this.Controls.Add(this.chkAllColours);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblGradiant);
            this.Controls.Add(this.cboGradiant);
            this.Controls.Add(this.lstColours);
            this.Controls.Add(this.cboColours);
            this.Name = "ColourEffectControl";
            this.Size = new System.Drawing.Size(475, 169);
            ((System.ComponentModel.ISupportInitialize)(this.trkStepSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trkSpeed)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// The designer container, which stays null because InitializeComponent adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TrackBar trkStepSize;
        private System.Windows.Forms.Label lblSpeed;
        private System.Windows.Forms.TrackBar trkSpeed;
        private System.Windows.Forms.CheckBox chkAllColours;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Label lblGradiant;
        private System.Windows.Forms.ComboBox cboGradiant;
        private System.Windows.Forms.ListBox lstColours;
        private System.Windows.Forms.ComboBox cboColours;
        private System.Windows.Forms.Label lblSize;
        private LEDDisplayControl ledDisplayControl;
    }
}
