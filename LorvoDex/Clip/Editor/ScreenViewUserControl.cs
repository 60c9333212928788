/*
 * Wraps a ScreenView with a zoom slider and a fit-to-screen button, sizing the view from the bound
 * ClipMaster's screen plus an offscreen border on every side. Init must run before the view is
 * usable: it stores the master, subscribes to the view's and master's events and performs the
 * first sizing. Zoom flows both ways, slider to view and view back to slider, and the shared
 * isLoading flag stops the echo. Selection, dragging, delete, copy and paste events from the inner
 * view are re-raised from this control, with this control as the sender.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace Lorvodex.Clip.Editor
{
    public partial class ScreenViewUserControl : UserControl
    {
        public ScreenViewUserControl()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        public event EventHandler<IDrawable> ClipObjectSelected;
        public event EventHandler<IDrawable> DraggingObject;
        public event EventHandler<IDrawable> DeleteObjectRequest;
        public event EventHandler<IDrawable> CopyObjectRequest;
        public event EventHandler PasteObjectRequest;

        bool isLoading = false;
        ClipMaster master;
        /// <summary>
        /// isLoading stays set across the whole setup so that writing slZoom.Value does not push a
        /// zoom back into the view.
        /// </summary>
        public void Init(ClipMaster master)
        {
            isLoading = true;
            this.master = master;
            slZoom.Minimum = 0;
            slZoom.Maximum = 100;
            slZoom.Value = (int)screenView1.Zoom;
            screenView1.OnZoomChanged += screenView1_OnZoomChanged;
            screenView1.ClipObjectSelected += ScreenView1_ClipObjectSelected;
            screenView1.DraggingObject += ScreenView1_DraggingObject;
            screenView1.DeleteObjectRequest += ScreenView1_DeleteObjectRequest;
            screenView1.CopyObjectRequest += ScreenView1_CopyObjectRequest;
            screenView1.PasteObjectRequest += ScreenView1_PasteObjectRequest;

            screenView1.master = master;
            screenView1.OffscreenRegion = master.OffScreenRegionSize;
            UpdateScreenSize();
            master.OnClipScreenSizeChanged += Master_OnClipScreenSizeChanged;
            isLoading = false;
        }

        /// <summary>
        /// If Init has not run by the time the control loads, master is still null and the fit step
        /// does nothing.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            AutoSizeScreenToFit();
        }

        /// <summary>
        /// When the view changes its own zoom, the slider follows and the view is resized to the
        /// new scale.
        /// </summary>
        private void screenView1_OnZoomChanged(object sender, float e)
        {
            isLoading = true;
            this.slZoom.Value = (int)screenView1.Zoom;
            UpdateScreenSize();
            isLoading = false;
        }

        private void slZoom_ValueChanged(object sender, EventArgs e)
        {
            if (!isLoading)
            {
                screenView1.Zoom = this.slZoom.Value;
                screenView1.Refresh();
            }
        }

        private void Master_OnClipScreenSizeChanged(object sender, System.Drawing.Size e)
        {
            UpdateScreenSize();
        }

        private void ScreenView1_DeleteObjectRequest(object sender, IDrawable e)
        {
            DeleteObjectRequest?.Invoke(this, e);
        }

        private void ScreenView1_DraggingObject(object sender, IDrawable e)
        {
            DraggingObject?.Invoke(this, e);
        }

        private void ScreenView1_ClipObjectSelected(object sender, IDrawable e)
        {
            ClipObjectSelected?.Invoke(this, e);
        }

        private void ScreenView1_PasteObjectRequest(object sender, EventArgs e)
        {
            PasteObjectRequest?.Invoke(this, e);
        }

        private void ScreenView1_CopyObjectRequest(object sender, IDrawable e)
        {
            CopyObjectRequest?.Invoke(this, e);
        }

        private void bnScreenAutosize_Click(object sender, EventArgs e)
        {
            AutoSizeScreenToFit();
        }

        /// <summary>
        /// The offscreen border counts twice per axis, once per side. For example, with a 200-wide
        /// screen, a 100 border and ZoomFactor 2, the width is (200 + 200) * 2 = 800. The grab
        /// handle size is divided by the zoom factor, so at ZoomFactor 2 it becomes 3.5 and the
        /// handles span 7 units on screen.
        /// </summary>
        void UpdateScreenSize()
        {
            if (master != null)
            {
                screenView1.OffscreenRegion = master.OffScreenRegionSize;
                screenView1.Width = (int)((master.ScreenWidth + 2 * screenView1.OffscreenRegion) * screenView1.ZoomFactor);
                screenView1.Height = (int)((master.ScreenHeight + 2 * screenView1.OffscreenRegion) * screenView1.ZoomFactor);
                GrabHandle.GrabHandleSize = 7f / screenView1.ZoomFactor;
            }
        }

        /// <summary>
        /// The usable height excludes the toolbar. For example, with a 403 by 301 control, a
        /// toolbar bottom of 26, a 200 by 100 screen and a 100 border: 403 / 400 ≈ 1.0075 and 275 /
        /// 300 ≈ 0.917, so the smaller value 0.917 is used, giving (0.917 - 0.15) * 10 ≈ 7.67 as
        /// the zoom.
        /// </summary>
        void AutoSizeScreenToFit()
        {
            if (master != null)
            {
                float currentHeight = this.Height - panelEx1.Bottom;
                float currentWidth = this.Width;
                int reqWidth = (master.ScreenWidth + 2 * screenView1.OffscreenRegion);
                int reqHeight = (master.ScreenHeight + 2 * screenView1.OffscreenRegion);
                float bestScale = (float)((Math.Min(currentWidth / reqWidth, currentHeight / reqHeight) - 0.15) * 10);
                screenView1.Zoom = bestScale;

            }
        }

        public void Select(IDrawable obj)
        {
            screenView1.Select(obj);
        }

        internal void ClearSelection()
        {
            screenView1.ClearSelection();
        }
    }
}
