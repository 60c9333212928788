/*
 * Modal dialog wrapping a PixelItemPropertiesControl, where each property reads or writes straight
 * through to that control. Values set before the dialog is shown appear in it, and values read
 * afterwards reflect the user's edits. The OK button closes the dialog with DialogResult.OK only
 * once the control reports a valid configuration.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LorvoDex.Generic;
using LorvoDex.Show;

namespace LorvoDex.Pixel2D
{
    public partial class PixelItemPropertiesForm : Form
    {
       
        /// <summary>
        /// Applied after InitializeComponent, so it overrides the designer's true setting.
        /// </summary>
        public PixelItemPropertiesForm(bool allowEditName =false)
        {
            InitializeComponent();
            this.controllerListControl1.AllowEditName = allowEditName;
        }

        public int GridWidth
        {
            get { return this.controllerListControl1.GridWidth; }
            set { this.controllerListControl1.GridWidth = value; }
        }
        public int GridHeight
        {
            get { return this.controllerListControl1.GridHeight; }
            set { this.controllerListControl1.GridHeight = value; }
        }

        public string GridName
        {
            get { return this.controllerListControl1.PixelItemName; }
            set { this.controllerListControl1.PixelItemName = value; }
        }

        public PixelLayout Layout
        {
            get { return this.controllerListControl1.PixelLayout; }
            set { this.controllerListControl1.PixelLayout = value; }
        }

        public List<Pixel> Pixels {
            get {
                return this.controllerListControl1.Pixels;
            }
        }

        public List<RGB_Controller> Controllers {
            // Builds a new controller list from the control's state on every read; setting the
            // list loads it into the control instead.
            get {
                return this.controllerListControl1.Generate();
            }
            set {
                this.controllerListControl1.Init(value);
            }
        }
        private void bnOK_Click(object sender, EventArgs e)
        {
            // With an invalid configuration the dialog simply stays open.
            if (this.controllerListControl1.isConfigValid())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void controllerListControl1_Load(object sender, EventArgs e)
        {

        }
    }
}
