/*
 * Finds where each pixel of a light item sits in a webcam image by lighting that pixel alone and
 * comparing a captured frame with a reference frame taken while the controller is dark. Start
 * checks the camera choice and each controller's network, shows a ScanningForm and runs the scan
 * on a BackgroundWorker, which calls MapLed for each pixel in order and collects the results in
 * scanResults. camera_NewFrame, on the camera thread, and GetNewImage, on the worker, share
 * lastFrame and frameCount under a lock on the mapper. After the worker ends, the form shows a
 * summary; applying copies the found coordinates onto the pixels, shifts them to start at zero and
 * rescales them.
 */
using AForge.Imaging;
using AForge.Imaging.Filters;
using AForge.Video;
using AForge.Video.DirectShow;
using LorvoDex.Protocols;
using LorvoDex.Show;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace LorvoDex.Pixel2D.WebCamMapping
{
    /// <summary>
    /// Outcome for one pixel: coord stays (-1,-1) when no phase produced a blob; otherwise it is
    /// the centre of bounds, and phase (1-16) is the step that first found it.
    /// </summary>
    public class PixelMapperResult
    {
        public Pixel pixel {get;set;}
        public Bitmap bmpNoLed { get; set; }
        public Bitmap bmpWithLed { get; set; }
        public Point coord { get; set; }
        public Rectangle bounds { get; set; }
        public int phase { get; set; }

        public PixelMapperResult()
        {
        }
    }

    public class PixelMapper
    {
        public event EventHandler<EventArgs> OnScanCompleted;

        private VideoCaptureDevice camera;
        /// <summary>
        /// Latest camera frame, held as this mapper's own copy; it is replaced and the old copy
        /// disposed on each new frame, and it is touched only under lock(this).
        /// </summary>
        private Bitmap lastFrame;
        private FiltersSequence preProcessingFilters = new FiltersSequence();
        private FiltersSequence processingFilters = new FiltersSequence();
        /// <summary>
        /// Reference image taken with the controller dark on the first MapLed call and reused for
        /// every later pixel; it is also the image the Difference filter subtracts.
        /// </summary>
        private Bitmap bmpAllOff;
        private List<PixelMapperResult> scanResults = new List<PixelMapperResult>();
        private Show.PixelItem pixelItem;

        private BackgroundWorker bw;
        private ScanningForm scanningForm;
        private bool cancelRequested;

        /// <summary>
        /// Count of frames received since the last reset; the worker waits on it before scanning,
        /// and GetNewImage waits on it before each capture.
        /// </summary>
        private int frameCount;

        /// <summary>
        /// Every captured frame, the reference included, goes through BT709 grayscale and then
        /// Pixellate(5), so the frames being compared are processed the same way.
        /// </summary>
        public PixelMapper()
        {
            preProcessingFilters.Add(AForge.Imaging.Filters.Grayscale.CommonAlgorithms.BT709);
            preProcessingFilters.Add(new AForge.Imaging.Filters.Pixellate(5));
        }

        /// <summary>
        /// Returns false, without scanning, when the camera dialog is cancelled or returns no
        /// device, or when a controller has no networkId or its network is missing or a
        /// DummyDevice. On true the scan is already running in the background, and results arrive
        /// later through the form and OnScanCompleted.
        /// </summary>
        public bool Start(Show.PixelItem pixelItem)
        {
            this.pixelItem = pixelItem;

            SelectCameraForm cf = new SelectCameraForm();
            if (cf.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                return false;

            if (cf.SelectedDevice == null)
                return false;

            camera = cf.SelectedDevice;

            // Only a warning: with no controllers the loop below checks nothing and the scan still
            // starts.
            if (pixelItem.controllers.Count() == 0)
               MessageBox.Show("No controllers have been defined for this item.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

            foreach (RGB_Controller rgb in pixelItem.controllers)
            {

                if(rgb.networkId == null)
                {
                    MessageBox.Show("Network not defined for this item.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                var network = Protocols.Manager.GetNetwork(rgb.networkId);
                if ((network == null) || (network is Protocols.DummyDevice))
                {
                    MessageBox.Show("Network " + rgb.networkId + " was not found.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            scanningForm = new ScanningForm();
            scanningForm.OnCancelRequest += scanningForm_CancelRequest;

            scanningForm.Show();

            bw = new BackgroundWorker()
            {
                WorkerReportsProgress = true,
                WorkerSupportsCancellation = true
            };
            bw.DoWork += bw_DoWork;
            bw.ProgressChanged += bw_ProgressChanged;
            bw.RunWorkerCompleted += bw_RunWorkerCompleted;
            bw.RunWorkerAsync();

            return true;
        }

        /// <summary>
        /// While the worker runs, the button only requests cancellation and keeps the form open so
        /// the summary can still appear; once the worker is done, the same button closes the form
        /// and nothing is applied.
        /// </summary>
        private void scanningForm_CancelRequest(object sender, EventArgs e)
        {
            if (bw.IsBusy)
            {
                cancelRequested = true;
                bw.CancelAsync();
                return;
            }
            scanningForm.Close();
        }

        private void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            scanningForm.UpdateProgress(e.ProgressPercentage);
        }

        /// <summary>
        /// Runs after every worker exit, whether it finished, was cancelled, or had an exception
        /// swallowed in bw_DoWork.
        /// </summary>
        private void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string message = "";
            if (cancelRequested)
                message = "Scan Cancelled." + Environment.NewLine;
            else
                message = "Scan Completed." + Environment.NewLine;

            message += "Found " + scanResults.Where(x => x.coord.X >= 0 && x.coord.Y >= 0).Count().ToString() + " Pixels (out of " + pixelItem.NumberOfPixels.ToString() +")" + Environment.NewLine;
            // Results are added only for pixels that were reached, so after a cancel the found and
            // not-found counts can add up to less than NumberOfPixels.
            message += scanResults.Where(x => x.coord.X == -1  && x.coord.Y == -1).Count().ToString() + " Pixels not Found. " + Environment.NewLine;
            scanningForm.Completed(message);
            // The apply and details handlers are attached only here, after the scan has ended.
            scanningForm.OnApplyResults += scanningForm_OnApplyResults;
            scanningForm.OnShowDetails += scanningForm_OnShowDetails;
        }

        private void scanningForm_OnApplyResults(object sender, EventArgs e)
        {
            scanningForm.Close();
            ApplyCapturedData();
            if (OnScanCompleted != null)
                OnScanCompleted(this, new EventArgs());
        }

        private void scanningForm_OnShowDetails(object sender, EventArgs e)
        {
            scanningForm.Close();
            ScanResultsForm ff = new ScanResultsForm(scanResults, pixelItem.NumberOfPixels);

            var res = ff.ShowDialog();

            // Results are applied and OnScanCompleted raised only when the details dialog returns
            // OK.
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                ApplyCapturedData();

                if (OnScanCompleted != null)
                    OnScanCompleted(this, new EventArgs());
            }
        }

        /// <summary>
        /// Waits until the camera has delivered 32 frames, or cancellation is requested, before
        /// mapping any pixel. Progress is reported before each pixel is mapped: with 200 pixels the
        /// first reports 1*100/200 = 0 and the last 200*100/200 = 100. The finally block stops the
        /// camera on every exit, including the early return on cancel.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            camera.NewFrame += camera_NewFrame;
            camera.Start();

            try
            {
                scanResults.Clear();

                frameCount = 0;
                while (frameCount <32 && !bw.CancellationPending)
                {
                    Thread.Sleep(1);
                }
                int total = pixelItem.Pixels.Count();
                int cur = 1;
                foreach (Pixel px in pixelItem.Pixels)
                {
                    if (bw.CancellationPending)
                        return;

                    int progress = cur++ * 100 / total;
                    bw.ReportProgress(progress);

                    PixelMapperResult r = MapLed(px);
                    if (r != null)
                        scanResults.Add(r);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                camera.SignalToStop();
                camera.WaitForStop();
            }

        }

        /// <summary>
        /// Runs on the camera's thread and keeps its own copy of the frame.
        /// </summary>
        private void camera_NewFrame(object sender, NewFrameEventArgs eventArgs)
        {
            lock (this)
            {
                if (lastFrame != null)
                    lastFrame.Dispose();
                lastFrame = new Bitmap(eventArgs.Frame);
                frameCount++;
            }
        }

        /// <summary>
        /// Resets the counter and then blocks until three new frames have arrived, so the image
        /// comes from frames captured after the caller's latest brightness change. It filters
        /// lastFrame under the lock so the camera thread cannot replace it midway, and returns a
        /// new preprocessed bitmap.
        /// </summary>
        private Bitmap GetNewImage()
        {
            lock (this)
            {
                frameCount = 0;
            }
            while (frameCount < 3)
            {
                Thread.Sleep(1);
            }
            lock (this)
            {
                return preProcessingFilters.Apply(lastFrame);
            }
        }

        /// <summary>
        /// Steps through up to 16 phases: red, then green, then blue, then all three together, each
        /// at 5, 50, 128 and 255. Each phase sets the pixel's channel, waits 100 ms, takes a frame,
        /// subtracts bmpAllOff, thresholds the result and looks for blobs. The first phase that
        /// shows any blob ends the search. The result is never null: if no phase finds a blob,
        /// coord stays (-1,-1) and the pixel counts as not found.
        /// </summary>
        private PixelMapperResult MapLed(Pixel p)
        {
            RGB_Controller rgb = pixelItem.controllers[p.ctrlIdx];
            IProtocolRGB dev = Protocols.Manager.GetNetwork(rgb.networkId) as IProtocolRGB;

            Bitmap bmpWithLed;

            PixelMapperResult r = new PixelMapperResult();
            r.pixel = p;
            r.coord = new Point(-1, -1);

            string controllerId = rgb.controllerId;
            int channelId = p.channelId;

            // Sends zero brightness for channel 0 of the controller before any reference image is
            // taken.
            dev.RGBBrightness(controllerId, 0, 0, 0, 0);

            if (bmpAllOff == null)
            {
                Thread.Sleep(15);
                bmpAllOff = GetNewImage();
                processingFilters = new FiltersSequence();
                // Difference subtracts the reference pixel by pixel; Threshold(15) then turns
                // pixels of 15 or more white and the rest black, leaving only the areas that
                // changed.
                processingFilters.Add(new Difference(bmpAllOff));
                processingFilters.Add(new Threshold(15));
            }
            bool found = false;
            int phase = 1;

            byte low = 5;
            byte phase2 = 50;
            byte phase3 = 128;
            byte phase4 = 255;

            // Phase runs from 1 to 16; with no blob the loop exits at 17 and the pixel is left
            // unlocated.
            while (!found && phase < 17)
            {
                switch (phase)
                {
                    case 1:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            low,
                            0,
                            0);
                        break;
                    case 2:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            phase2,
                            0,
                            0);
                        break;
                    case 3:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            phase3,
                            0,
                            0);
                        break;
                    case 4:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            phase4,
                            0,
                            0);
                        break;
                    case 5:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            low,
                            0);
                        break;
                    case 6:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            phase2,
                            0);
                        break;
                    case 7:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            phase3,
                            0);
                        break;
                    case 8:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            phase4,
                            0);
                        break;
                    case 9:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            0,
                            low);
                        break;
                    case 10:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            0,
                            phase2);
                        break;
                    case 11:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            0,
                            phase3);
                        break;
                    case 12:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            0,
                            0,
                            phase4);
                        break;
                    case 13:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            low,
                            low,
                            low);
                        break;
                    case 14:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            phase2,
                            phase2,
                            phase2);
                        break;
                    case 15:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            phase3,
                            phase3,
                            phase3);
                        break;
                    case 16:
                        dev.RGBBrightness(
                            controllerId, channelId,
                            phase4,
                            phase4,
                            phase4);
                        break;
                }
                Thread.Sleep(100);
                bmpWithLed = GetNewImage();
                Bitmap p1 = processingFilters.Apply(bmpWithLed);
                BlobCounter b = new BlobCounter();
                b.ProcessImage(p1);

                Rectangle[] rects = b.GetObjectsRectangles();

                if (rects.Count() > 0)
                {
                    // The widest blob is taken; when widths tie, the first in BlobCounter's order
                    // wins.
                    Rectangle rect = rects.Where(v => v.Width == rects.Max(x => x.Width)).FirstOrDefault();
                    // Centre by integer division, e.g. a blob at X=40, Y=60, 11 wide, 6 high gives
                    // (45, 63).
                    r.coord = new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
                    r.bounds = rect;
                    r.bmpNoLed = bmpAllOff;
                    r.bmpWithLed = bmpWithLed;
                    r.phase = phase;
                    found = true;
                }
                else
                    phase++;
            }

            // The channel is turned off again, so only one pixel is lit during the next pixel's
            // scan.
            dev.RGBBrightness(controllerId, channelId, 0, 0, 0);

            return r;
            
        }

        /// <summary>
        /// Writes every result onto its Pixel, unfound ones as (-1,-1), then shifts all of the
        /// item's pixels so the smallest X and Y become 0. With more than two pixels it then scales
        /// all coordinates by 25 divided by the smallest distance from pixel 0 to any other pixel.
        /// </summary>
        void ApplyCapturedData()
        {
            foreach (var r in scanResults)
            {
                r.pixel.X = r.coord.X;
                r.pixel.Y = r.coord.Y;
            }
            int minx = pixelItem.Pixels.Min(x => x.X);
            int maxx = pixelItem.Pixels.Max(x => x.X);
            int miny = pixelItem.Pixels.Min(x => x.Y);
            int maxy = pixelItem.Pixels.Max(x => x.Y);

            foreach (Pixel px in pixelItem.Pixels)
            {
                px.X -= minx;
                px.Y -= miny;
            }

            int mindist = -1;
            if (pixelItem.Pixels.Count > 2)
            {
                // lastx and lasty stay fixed at pixel 0, so each distance is measured from pixel
                // 0, not between neighbours.
                int lastx = pixelItem.Pixels[0].X;
                int lasty = pixelItem.Pixels[0].Y;
                for (int i = 1; i < pixelItem.Pixels.Count; i++)
                {
                    int dx = Math.Abs(lastx - pixelItem.Pixels[i].X);
                    int dy = Math.Abs(lasty - pixelItem.Pixels[i].Y);
                    double dist = Math.Sqrt(Math.Pow((double)dx, 2) + Math.Pow((double)dy, 2));
                    if (mindist == -1 || dist < mindist)
                        mindist = (int)dist;
                }
                float factor = 1;
                // Example: pixel 0 at (0,0) with the nearest pixel at (3,4) gives mindist 5 and
                // factor 5, so (3,4) becomes (15,20). With mindist 0, factor stays 1.
                if (mindist > 0)
                    factor = (float)25 / mindist;

                foreach (Pixel px in pixelItem.Pixels)
                {
                    px.X = (int)(px.X * factor);
                    px.Y = (int)(px.Y * factor);
                }
            }

        }
    }
}
