/*
 * Shows a PixelViewer for one pixel layout below a toolbar whose zoom slider and Outline button
 * stay in step with the viewer in both directions. The isLoading flag is raised whenever code
 * rather than the user sets a control. While it is raised, the control's change handler does not
 * write the value back to the viewer, so updates cannot loop.
 */
using DevComponents.DotNetBar;
using LorvoDex.Generic;
using System;
using System.Windows.Forms;


namespace Lorvodex.Clip.Editor
{
    public partial class PixelViewForm : OfficeForm
    {
        IPixelLayout pixelItem = null;
        Boolean isLoading = false;

        public PixelViewForm()
        {
            InitializeComponent();
        }

        public PixelViewForm(IPixelLayout pixelItem)
        {
            this.isLoading = true;
            InitializeComponent();
            this.pixelItem = pixelItem;

            pixelViewer1.Init(this.pixelItem);
            // The range 0 to 100 matches the only values PixelViewer.Zoom accepts.
            slZoom.Minimum = 0;
            slZoom.Maximum = 100;
            slZoom.Value = pixelViewer1.Zoom;
            pixelViewer1.OnZoomChanged += PixelViewer1_OnZoomChanged;
            pixelViewer1.OnShowOutlineChanged += PixelViewer1_OnShowOutlineChanged;
            bnOutline.Checked = pixelViewer1.ShowLedOutline;
            this.isLoading = false;

            return;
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
                pixelViewer1.Zoom = slZoom.Value;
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

        /// <summary>
        /// One more than the layout's pixel span; the span is set only by Init, so with the
        /// parameterless constructor this returns 1.
        /// </summary>
        public int PixelWidth
        {
            get
            {
                return pixelViewer1.PixelScreenWidth + 1;
            }
        }

        public int PixelHeight
        {
            get
            {
                return pixelViewer1.PixelScreenHeight + 1;
            }
        }


    }
}
