/*
 * Binds a movie effect's file name and frame-capture flag to a text box and a check box. Loading
 * copies both in while isLoading is raised. After that, typing, browsing or ticking all reach
 * Values_Changed, which writes both values through Save and raises OnValuesChanged. Browsing only
 * sets the text box, and its TextChanged handler does the rest.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;

namespace LorvoDex.Designer.PixelEffects
{
    /// <summary>
    /// Edits the Shockwave Flash effect (a .swf movie played into the pixels). Every change is written to the effect at once (for the live
    /// preview) and Save writes all values again.
    /// </summary>
    public class ShockwaveFlash_Control : UserControl, ISaveProperties, IValueChangeNotification
    {
        public event EventHandler<EventArgs> OnValuesChanged;

        private bool isLoading = false;
        private LorvoDex.Show.PixelEffects.ShockwaveFlash effect = null;
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.Controls.TextBoxX tbFileName;
        private DevComponents.DotNetBar.ButtonX bnBrowse;
        private DevComponents.DotNetBar.Controls.CheckBoxX cbxCaptureFrames;

        public ShockwaveFlash_Control()
        {
            InitializeComponent();
        }

        public ShockwaveFlash_Control(LorvoDex.Show.PixelEffects.ShockwaveFlash effect)
            : this()
        {
            // Setting the controls fires their change handlers; the flag keeps them from writing
            // half-loaded values back to the effect.
            this.isLoading = true;
            this.effect = effect;
            tbFileName.Text = effect.ImageFileName;
            cbxCaptureFrames.Checked = effect.CaptureFrames;
            this.isLoading = false;
        }

        /// <summary>
        /// Requires effect, which only the constructor that takes it sets.
        /// </summary>
        public bool Save()
        {
            effect.ImageFileName = tbFileName.Text;
            effect.CaptureFrames = cbxCaptureFrames.Checked;
            return true;
        }

        /// <summary>
        /// Shared by every input: all values go to the effect and the preview is told.
        /// </summary>
        private void Values_Changed(object sender, EventArgs e)
        {
            // TextChanged fires on every keystroke, so while a path is typed the effect receives
            // each partial name, such as C:\a before C:\a.swf.
            if (!isLoading)
            {
                Save();
                if (OnValuesChanged != null)
                    OnValuesChanged(this, null);
            }
        }

        /// <summary>
        /// Setting tbFileName.Text raises TextChanged, so no explicit Values_Changed call is
        /// needed. A cancelled dialog leaves the name as it was. The filter offers .swf files first
        /// and all files second.
        /// </summary>
        private void bnBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog diag = new OpenFileDialog();
            diag.Filter = "Flash movies (*.swf)|*.swf|All files (*.*)|*.*";
            if (diag.ShowDialog() == DialogResult.OK)
                tbFileName.Text = diag.FileName;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tbFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.bnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.cbxCaptureFrames = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.SuspendLayout();
            DevComponents.DotNetBar.LabelX label0 = new DevComponents.DotNetBar.LabelX();
            label0.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            label0.Location = new System.Drawing.Point(3, 14);
            label0.Size = new System.Drawing.Size(90, 18);
            label0.Text = "Flash file :";
            label0.TextAlignment = System.Drawing.StringAlignment.Far;
            this.Controls.Add(label0);
            // 
            // tbFileName
            // 
            this.tbFileName.Border.Class = "TextBoxBorder";
            this.tbFileName.Location = new System.Drawing.Point(99, 12);
            this.tbFileName.Size = new System.Drawing.Size(170, 20);
            this.tbFileName.TextChanged += new System.EventHandler(this.Values_Changed);
            this.bnBrowse.Location = new System.Drawing.Point(273, 12);
            this.bnBrowse.Size = new System.Drawing.Size(26, 20);
            this.bnBrowse.Text = "...";
            this.bnBrowse.Click += new System.EventHandler(this.bnBrowse_Click);
            this.Controls.Add(this.bnBrowse);
            this.tbFileName.Name = "tbFileName";
            this.Controls.Add(this.tbFileName);
            // 
            // cbxCaptureFrames
            // 
            this.cbxCaptureFrames.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.cbxCaptureFrames.Location = new System.Drawing.Point(99, 40);
            this.cbxCaptureFrames.Size = new System.Drawing.Size(180, 20);
            this.cbxCaptureFrames.Text = "Capture frames";
            this.cbxCaptureFrames.CheckedChanged += new System.EventHandler(this.Values_Changed);
            this.cbxCaptureFrames.Name = "cbxCaptureFrames";
            this.Controls.Add(this.cbxCaptureFrames);
            // 
            // ShockwaveFlash_Control
            // 
            this.Name = "ShockwaveFlash_Control";
            this.Size = new System.Drawing.Size(320, 78);
            this.ResumeLayout(false);
        }
    }
}
