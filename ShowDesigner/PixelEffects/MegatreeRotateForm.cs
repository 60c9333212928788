/*
 * Small tool window driving a PixelMegaTreeViewer: the constructor loads its outline flag and X/Y
 * angles into the controls, then slider and checkbox changes are written back to the viewer, with
 * angle changes followed by recalculate and a repaint.
 */
using LorvoDex.Pixel2D;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LorvoDex.Designer.PixelEffects
{
    public partial class MegaTreeRotateForm : Form
    {
        PixelMegaTreeViewer megaTree;
        private bool isLoading = true;

        public MegaTreeRotateForm(PixelMegaTreeViewer megaTree)
        {
            InitializeComponent();

            this.megaTree = megaTree;
            cbOutline.Checked = megaTree.ShowOutline;
            // Both rotate sliders span -360 to 360 degrees; angles are truncated to int.
            tbRotateX.Value = (int)megaTree.RotateX;
            tbRotateY.Value = (int)megaTree.RotateY;        

            isLoading = false;
        }

        private void tbZoom_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                // Slider units are tenths: the default 10 gives 1.0, and the 1–100 range gives
                // 0.1–10.
                double newZoom = tbZoom.Value / 10f;

                Invalidate(true);
            }
        }

        /// <summary>
        /// Wired to both rotate sliders, so both angles are pushed before recalculate.
        /// </summary>
        private void tbRotateX_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                megaTree.RotateX = tbRotateX.Value;
                megaTree.RotateY = tbRotateY.Value;
                megaTree.recalculate();

                Invalidate(true);
            }
        }
        private void cbOutline_CheckedChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                megaTree.ShowOutline = cbOutline.Checked;
            }
        }

        private void bnResetView_Click(object sender, EventArgs e)
        {
            // Each change raises ValueChanged, recalculating the tree; a slider already at 0
            // raises nothing.
            tbRotateX.Value = 0;
            tbRotateY.Value = 0;
        }
    }
}
