/*
 * Hosts a PixelViewer under a toolbar with zoom and rotation sliders, an outline toggle and a
 * fit-to-screen button, and keeps those controls in step with the viewer both ways. Init binds the
 * layout, subscribes to the viewer's zoom and outline events and shows only the controls that suit
 * the layout kind. The shared isLoading flag is raised whenever this control writes slider or
 * button state itself, so the input handlers don't write that value straight back to the viewer.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using LorvoDex.Generic;
using System.Drawing.Imaging;

namespace Lorvodex.Clip.Editor
{
    public partial class PixelViewerUserControl : UserControl
    {
        IPixelLayout pixelItem;

        public PixelViewerUserControl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }

        bool isLoading = false;
        /// <summary>
        /// A null argument keeps the previously bound layout, so the first call must pass a
        /// non-null item or the Layout checks below fail.
        /// </summary>
        public void Init(IPixelLayout pixelItem)
        {
            isLoading = true;
            if (pixelItem != null)
                this.pixelItem = pixelItem;

            pixelViewer1.Init(this.pixelItem);

            slZoom.Minimum = 0;
            slZoom.Maximum = 100;
            slZoom.Value = pixelViewer1.Zoom;
            pixelViewer1.OnZoomChanged += PixelViewer1_OnZoomChanged;
            pixelViewer1.OnShowOutlineChanged += PixelViewer1_OnShowOutlineChanged;
            bnOutline.Checked = pixelViewer1.ShowLedOutline;

            // Tree layouts show the rotation slider starting at 90; string layouts show the
            // outline toggle instead.
            if (this.pixelItem.Layout == PixelLayout.MEGATREE || this.pixelItem.Layout == PixelLayout.HALF_MEGATREE) // tree
            {
                slRotate.Visible = true;
                slRotate.Value = 90;
            }
            else if (this.pixelItem.Layout == PixelLayout.STRING)
            {
                this.bnOutline.Visible = true;
            }
            isLoading = false;
        }

        private void PixelViewer1_OnShowOutlineChanged(object sender, bool e)
        {
            isLoading = true;
            bnOutline.Checked = pixelViewer1.ShowLedOutline;
            isLoading = false;
        }

        private void PixelViewer1_OnZoomChanged(object sender, int e)
        {
            isLoading = true;
            slZoom.Value = pixelViewer1.Zoom;
            isLoading = false;
        }

        private void slZoom_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                pixelViewer1.Zoom = this.slZoom.Value;
                pixelViewer1.Refresh();
            }
        }

        private void bnOutline_Click(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                pixelViewer1.ShowLedOutline = !pixelViewer1.ShowLedOutline;
                bnOutline.Checked = pixelViewer1.ShowLedOutline;
            }
        }

        private void slRotate_ValueChanged(object sender, EventArgs e)
        {
            // Unlike zoom and outline, this handler does not check isLoading.
            pixelViewer1.TreeRotate = slRotate.Value;
        }

        private void bnScreenAutosize_Click(object sender, EventArgs e)
        {
            pixelViewer1.ScaleToFit();
        }

        /// <summary>
        /// Both sizes are read straight from the viewer.
        /// </summary>
        public int PixelWidth { get { return pixelViewer1.PixelScreenWidth; } }
        public int PixelHeight { get { return pixelViewer1.PixelScreenHeight; } }
    }
}
