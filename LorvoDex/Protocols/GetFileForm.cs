/*
 * Receives a file from a controller into a local folder and shows its progress. GetFile opens the
 * target stream, starts the stopwatch and the timeout, and sends the read request. The network
 * then calls net_SDCardDataBlock once per block, which writes the block and reports through
 * UpdatePorgress, restarting the timeout each time. The last block, a write failure, a timeout or
 * a cancel all close the stream through CloseFile, which also returns a LorvoDex_v1 port to its
 * default rate. A TransferCompleted handler can start the next file by calling GetFile again.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Copies one file from a controller's SD card into a folder: the twin of SendFileForm. The
    /// controller sends the file in numbered blocks after SDCard_ReadFile; each block is written
    /// and acknowledged (the ack is the value returned to the network's SDCardDataBlock event).
    /// </summary>
    public partial class GetFileForm : Form
    {
        private string ctrlId;
        private ISDCardDevice net;
        private string path;
        /// <summary>
        /// The constructor overwrites this, and its parameter defaults to true.
        /// </summary>
        private bool highSpeed = false;
        private FileStream SDCard_WriteStream;
        private string filename = "";
        private ulong fileSize;
        private ulong received;
        /// <summary>
        /// Set by the cancel button and never cleared, so after a cancel every later block is
        /// refused, including those of a new GetFile call.
        /// </summary>
        bool cancelRequested = false;
        /// <summary>
        /// Set only when the last block has been written; it picks OK or Cancel when the form
        /// closes.
        /// </summary>
        private bool transferOk;
        private Timer timeoutTimer = new Timer();
        private Stopwatch stopwatch = new Stopwatch();
        private ulong lastElapsedSeconds;
        public event TransferComplete TransferCompleted;

        /// <summary>
        /// Matches UpdatePorgress's parameters, so the call can be replayed on the UI thread with
        /// the same arguments.
        /// </summary>
        private delegate void updatedelegatestring(string text, bool resettimer, ulong position, ulong totalsize, bool transferComplete);

        public GetFileForm(ISDCardDevice net, string ctrlId, string path, bool highSpeed = true)
        {
            this.InitializeComponent();
            // Stays subscribed until the user presses Close, which is the only place the handler
            // is removed.
            net.SDCardDataBlock += net_SDCardDataBlock;
            this.ctrlId = ctrlId;
            this.net = net;
            this.path = path;
            this.highSpeed = highSpeed;
            // Five seconds with no block, counted from GetFile or from the last block, is a
            // timeout.
            timeoutTimer.Interval = 5000;
            timeoutTimer.Tick += new EventHandler(timeoutTimer_Tick);
        }

        void timeoutTimer_Tick(object sender, EventArgs e)
        {
            timeoutTimer.Stop();
            // No total size is passed, so UpdatePorgress hides the bar and turns Cancel into
            // Close.
            CloseFile();
            this.UpdatePorgress("ERROR - Timeout waiting for controller.", false);
        }

        private void CloseFile()
        {
            if (SDCard_WriteStream != null)
            {
                SDCard_WriteStream.Close();
                SDCard_WriteStream = null;
                // The rate is reverted only while a stream is open, so repeated CloseFile calls
                // switch the port back once.
                if (highSpeed && net is LorvoDex_v1)
                {
                    ((LorvoDex_v1)net).RevertToDefaultBaud();
                }
            }
        }

        private void UpdatePorgress(string text, bool resetTimer, ulong position = 0, ulong totalsize = 0, bool transferComplete = false)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the thread that delivered
                // the block does not wait for the UI.
                BeginInvoke(new updatedelegatestring(this.UpdatePorgress), new object[] { text, resetTimer, position, totalsize, transferComplete });
                return;
            }

            // Stop followed by Start makes the interval count again from now, not from the earlier
            // start.
            timeoutTimer.Stop();
            if (resetTimer)
                timeoutTimer.Start();

            if (text != null)
                lbStatus.Text = text;

            if (transferComplete)
            {
                lbTimeRemaining.Text = "";
                if (this.TransferCompleted != null)
                {
                    // A handler that starts the next file returns false and the form stays open.
                    if (!this.TransferCompleted.Invoke(this, filename))
                        return;
                }
            }

            if (totalsize > 0)
            {
                // Whole percent, capped at 100: 512000 of 1024000 bytes gives 50.
                int percentage = (int)Math.Min(100, position * 100 / totalsize);

                ulong elapsedSeconds = (ulong)(stopwatch.ElapsedMilliseconds / 1000);
                // The rate is recomputed at most once per whole elapsed second, and not after a
                // cancel or before any data has arrived.
                if (elapsedSeconds > 0 && !cancelRequested && elapsedSeconds != lastElapsedSeconds && position > 0)
                {
                    lastElapsedSeconds = elapsedSeconds;
                    // Whole kilobytes over whole seconds in integer math: 150000 bytes after 2 s
                    // gives 146 / 2 = 73 KB/s, while under 1 KB gives 0 and skips the estimate.
                    float kbs = (float)((position / 1024) / elapsedSeconds);
                    if (kbs > 0)
                    {
                        // Remaining whole KB divided by the rate: 1024000 total with 150000
                        // received gives 874000 / 1024 = 853, and 853 / 73 = 11 s, shown as
                        // 00:00:11.
                        int secondsLeft = (int)((((totalsize - Math.Min(position, totalsize)) / 1024)) / kbs);
                        lbTimeRemaining.Text = "Time Remaining :" + string.Format("{0:00}:{1:00}:{2:00}", secondsLeft / 3600, (secondsLeft / 60) % 60, secondsLeft % 60) + " (" + kbs + "KB/s)";
                    }
                }
                this.progressBar1.Value = percentage;
            }
            else
            {
                // A zero total size marks an ended transfer (done, failed, timed out or
                // cancelled), so the bar is hidden and the button becomes Close.
                lbTimeRemaining.Text = "";
                this.progressBar1.Visible = false;
                this.bnCancel.Text = "Close";
            }
        }

        private byte net_SDCardDataBlock(string controllerId, byte[] data, bool lastBlock)
        {
            // Blocks after a cancel or a failure are refused, so the controller stops sending.
            if (cancelRequested || SDCard_WriteStream == null)
                return 1;

            try
            {
                // The stream is written here directly, while the controls change only through
                // UpdatePorgress, which switches to the UI thread when needed.
                SDCard_WriteStream.Write(data, 0, data.Length);
                received += (ulong)data.Length;
            }
            catch (Exception)
            {
                CloseFile();
                this.UpdatePorgress("Error writing file.", false);
                return 1;
            }

            if (lastBlock)
            {
                CloseFile();
                // Set before the stream's end is reported, so the Close button later gives
                // DialogResult.OK.
                transferOk = true;
                this.UpdatePorgress("Transfer completed.", false, 0, 0, true);
            }
            else
            {
                // Progress restarts the timeout, while the completion call above passes false so
                // that no timeout fires after the file is done.
                this.UpdatePorgress("Transfering file :" + filename, true, received, fileSize, false);
            }
            // 0 acknowledges the block; 1 is the answer for refused or failed blocks.
            return 0;
        }

        public bool GetFile(string filename, ulong fileSize)
        {
            this.filename = filename;
            this.fileSize = fileSize;
            this.received = 0;
            this.transferOk = false;
            CloseFile();
            // FileMode.Create overwrites a file of the same name in path, and an exception here
            // leaves the method before the request is sent.
            SDCard_WriteStream = new FileStream(Path.Combine(path, filename), FileMode.Create, FileAccess.Write);
            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Value = 0;
            this.progressBar1.Visible = true;
            this.bnCancel.Text = "Cancel";
            lbStatus.Text = "Transfering file :" + filename;

            stopwatch.Reset();
            stopwatch.Start();
            timeoutTimer.Start();
            net.SDCard_ReadFile(this.ctrlId, filename, highSpeed);
            // The controller answers the request at the high rate, so the port follows at once.
            if (highSpeed && net is LorvoDex_v1)
            {
                ((LorvoDex_v1)net).ChangeBaud(2000000);
            }
            // Always true; problems show up as an exception from the file open or later in the
            // status label.
            return true;
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            // The button text is the form's state: "Close" means the transfer has ended.
            if (bnCancel.Text == "Close")
            {
                // The handler is removed before the form closes, so further blocks no longer reach
                // it.
                this.net.SDCardDataBlock -= net_SDCardDataBlock;
                CloseFile();
                this.Close();
                this.DialogResult = transferOk ? DialogResult.OK : DialogResult.Cancel;
            }
            else
            {
                timeoutTimer.Stop();
                // Set before CloseFile, so blocks that arrive from here on are answered with 1.
                cancelRequested = true;
                CloseFile();
                UpdatePorgress("Cancelled by user", false);
            }
        }
    }
}
