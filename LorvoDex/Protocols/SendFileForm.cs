/*
 * Streams a local file to a controller's SD card in 1024-byte blocks, one block per
 * acknowledgement, and shows progress in this form. SendFile opens the file, asks the device to
 * create the target file and starts a 2-second timeout timer. Each SDCardAck from the device then
 * drives net_SDCardAck, which either resends the current block on error or reads and sends the
 * next one. UpdatePorgress marshals every status change to the UI thread and restarts or stops the
 * timeout, and timeoutTimer_Tick resends the last block when no acknowledgement arrives. In
 * high-speed mode a LorvoDex_v1 device is switched to 2000000 baud before the first block and
 * reverted when the transfer ends or fails.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace LorvoDex.Protocols
{
    public partial class SendFileForm : Form
    {
        private string ctrlId;
        private ISDCardDevice net;
        /// <summary>
        /// Null when no transfer is open; a Position of 0 means no block has been read yet, so the
        /// next acknowledgement answers the create request.
        /// </summary>
        private FileStream SDCard_ReadStream;
        private byte[] ReadBuffer;
        /// <summary>
        /// BytesRead, lastBlock and blockSeqNum describe the block most recently sent, so a retry
        /// resends exactly the same bytes, length and sequence number.
        /// </summary>
        private int BytesRead;
        bool lastBlock = false;
        /// <summary>
        /// Counts resends of the current block; it is reset to 0 each time a new block is read.
        /// </summary>
        int retry = 0;
        /// <summary>
        /// Once set, every later acknowledgement is ignored, so no further blocks are sent.
        /// </summary>
        bool cancelRequested = false;
        string filename = "";
        private BackgroundWorker worker;
        private bool highSpeed = false;
        private string targetFilename;
        /// <summary>
        /// A Windows Forms timer, so its Tick runs on the UI thread.
        /// </summary>
        private Timer timeoutTimer = new Timer();
        private Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Lets the time-remaining text be recomputed at most once per whole elapsed second.
        /// </summary>
        private ulong lastElapsedSeconds;
        /// <summary>
        /// A byte, so after block 255 the number wraps to 0; the first data block is sent as 1.
        /// </summary>
        private byte blockSeqNum = 0;
        /// <summary>
        /// Raised on successful completion; a false return stops UpdatePorgress before the progress
        /// bar is updated or the button becomes "Close".
        /// </summary>
        public event TransferComplete TransferCompleted;
        private bool transferOk;

        /// <summary>
        /// Matches UpdatePorgress so that it can be queued onto the UI thread with BeginInvoke.
        /// </summary>
        private delegate void updatedelegatestring(string text, bool resettimer, ulong position, ulong totalsize, bool transferComplete);

        /// <summary>
        /// Subscribes to acknowledgements for the whole life of the form; the handler is removed
        /// only when the user presses "Close".
        /// </summary>
        public SendFileForm(ISDCardDevice net, string ctrlId, bool highSpeed = true)
        {
            this.InitializeComponent();
            this.ReadBuffer = new byte[1024];
            net.SDCardAck += net_SDCardAck;
            this.ctrlId = ctrlId;
            this.net = net;
            this.highSpeed = highSpeed;
            
        }

        void timeoutTimer_Tick(object sender, EventArgs e)
        {
            timeoutTimer.Stop();
            
            // retry goes 0 to 4 here, so at most five resends are made, shown as "Retry 1" to
            // "Retry 5"; a timeout before any block was read (waiting on the create request) is
            // not retried.
            if (retry++ < 5 && SDCard_ReadStream != null && SDCard_ReadStream.Position > 0)
            {
                UpdatePorgress("Error - Timeout Retry " + retry, true, (ulong)SDCard_ReadStream.Position, (ulong)SDCard_ReadStream.Length,false);
                net.SDCard_FileBlock(this.ctrlId.ToString(), this.ReadBuffer, blockSeqNum, BytesRead, lastBlock,true);
            }
            else
            {
                this.UpdatePorgress("ERROR - Timeout waiting for controller.", false);

                if (highSpeed && net is LorvoDex_v1)
                {
                    ((LorvoDex_v1)net).RevertToDefaultBaud();
                }
            }
        }

        /// <summary>
        /// A totalsize of 0 ends the transfer display: the bar is hidden and the button turns into
        /// "Close".
        /// </summary>
        private void UpdatePorgress(string text,bool resetTimer, ulong position = 0, ulong totalsize = 0, bool transferComplete = false)
        {
            timeoutTimer.Stop();

            // Calls from the device's event thread are re-queued on the UI thread with the same
            // arguments.
            if (this.InvokeRequired)
            {
                BeginInvoke(new updatedelegatestring(this.UpdatePorgress), new object[] { text, resetTimer, position, totalsize, transferComplete });
                return;
            }

            // Restarting here means the 2-second timeout counts from the last block sent.
            if (resetTimer)
                timeoutTimer.Start();

            if (text != null)
                lbStatus.Text = text;

            if (transferComplete)
            {
                lbTimeRemaining.Text = "";
                if (this.TransferCompleted != null)
                {
                    if (!this.TransferCompleted.Invoke(this, filename))
                        return;
                }
            }

            if (totalsize > 0)
            {

                int percentage = (int)(position * 100 / totalsize);

                ulong elapsedSeconds = (ulong)(stopwatch.ElapsedMilliseconds / 1000);
                float kbs = 0f;

                // kbs uses whole kilobytes and whole seconds: 300000 bytes after 3 s gives 292 / 3
                // = 97 KB/s; with 1000000 bytes total, 683 KB remain, so 683 / 97 gives about 7
                // seconds left.
                if (elapsedSeconds > 0 && !cancelRequested && elapsedSeconds != lastElapsedSeconds)
                {
                    lastElapsedSeconds = elapsedSeconds;
                    kbs = (float)((position / 1024) / elapsedSeconds);
                    int secondsLeft = (int)((((totalsize - position) / 1024)) / kbs);
                    int h = secondsLeft / 3600;
                    int m = (secondsLeft / 60) % 60;
                    int s = secondsLeft % 60;

                    if (h > 0)
                        lbTimeRemaining.Text = "Time Remaining :" + string.Format("{0:00}:{1:00}:{2:00}", h, m, s) + " (" + kbs + "KB/s)";
                    else if (m > 0)
                        lbTimeRemaining.Text = "Time Remaining :" + string.Format("{0:00}", m) + " Minutes " + string.Format("{0:00}", s) + " Seconds (" + kbs + "KB/s)";
                    else if (s > 0)
                        lbTimeRemaining.Text = "Time Remaining :" + string.Format("{0:00}", s) + " Seconds (" + kbs + "KB/s)";
                    else
                        lbTimeRemaining.Text = "";

                }
                // Setting the value and then one lower makes the bar draw the new position at once
                // instead of animating towards it.
                this.progressBar1.Value = percentage;
                if (percentage > 0)
                    this.progressBar1.Value = percentage - 1;

            }
            else
            {
                // Reached by completion and by every error or cancel message, since those pass no
                // total size.
                lbTimeRemaining.Text = "";
                this.progressBar1.Visible = false;
                this.bnCancel.Text = "Close";
            }
        }

        /// <summary>
        /// Runs for every acknowledgement from the device; ErrorCode above 0 is treated as a
        /// failure of the last request.
        /// </summary>
        private void net_SDCardAck(string controllerId, int ErrorCode)
        {
            if (cancelRequested)
                return;

            if (this.SDCard_ReadStream != null)
            {
                if (ErrorCode > 0)
                {
                    // An error before any block was read means the create request failed, so the
                    // transfer ends without retries.
                    if (SDCard_ReadStream.Position == 0)
                    {
                        SDCard_ReadStream.Close();
                        SDCard_ReadStream = null;
                        this.UpdatePorgress("Error from controller.",false);
                        return;
                    }

                    // The same five-resend limit as the timeout path; when it is exceeded the baud
                    // is reverted even if highSpeed is false.
                    if (retry++ < 5)
                    {
                        UpdatePorgress("Error - Retry " + retry, true, (ulong)SDCard_ReadStream.Position, (ulong)SDCard_ReadStream.Length, false);
                        net.SDCard_FileBlock(this.ctrlId.ToString(), this.ReadBuffer, blockSeqNum, BytesRead, lastBlock, true);
                        
                    }
                    else
                    {
                        this.UpdatePorgress( "Error - Retry count exceeded.", false);
                        if (this.net is LorvoDex_v1)
                        {
                            ((LorvoDex_v1)this.net).RevertToDefaultBaud();
                        }
                    }
                }
                else
                {
                    // The acknowledgement of the final block completes the transfer.
                    if (lastBlock)
                    {
                        SDCard_ReadStream.Close();
                        SDCard_ReadStream = null;
                        this.UpdatePorgress("Transfer completed.", false, 0, 0,true);

                        if (highSpeed && this.net is LorvoDex_v1)
                        {
                            ((LorvoDex_v1)this.net).RevertToDefaultBaud();
                        }
                        transferOk = true;
                        return;
                    }


                    // Only before the first block: the create request went at the default speed,
                    // and the data blocks go at the high one.
                    if (this.net is LorvoDex_v1 && SDCard_ReadStream.Position == 0 && highSpeed)
                    {
                        ((LorvoDex_v1)this.net).ChangeBaud(2000000);
                        System.Threading.Thread.Sleep(2);
                    }

                    // A short read marks the last block: a 2500-byte file is sent as 1024, 1024
                    // and 452 bytes with sequence numbers 1, 2 and 3; a file whose length is a
                    // multiple of 1024 ends with an empty block.
                    BytesRead = SDCard_ReadStream.Read(ReadBuffer, 0, ReadBuffer.Length);
                    blockSeqNum++;
                    if (BytesRead < ReadBuffer.Length)
                        lastBlock = true;
                    else
                        lastBlock = false;
                    retry = 0;
                    net.SDCard_FileBlock(this.ctrlId, this.ReadBuffer, blockSeqNum, BytesRead, lastBlock,true);
                    UpdatePorgress("Transfering file :" + targetFilename, true, (ulong)SDCard_ReadStream.Position, (ulong)SDCard_ReadStream.Length,false);
                }



            }
        }

        /// <summary>
        /// Starts a transfer and returns at once; the blocks are sent later from net_SDCardAck as
        /// acknowledgements arrive.
        /// </summary>
        public bool SendFile(string filename)
        {
            this.filename = filename;
            if (SDCard_ReadStream != null)
            {
                SDCard_ReadStream.Close();
                SDCard_ReadStream = null;
            }
            // FileMode.Open throws if the file does not exist, before any request is sent to the
            // device.
            SDCard_ReadStream = new FileStream(filename,FileMode.Open,FileAccess.Read);
            this.progressBar1.Maximum = 100;
            this.progressBar1.Minimum = 0;
            this.progressBar1.Visible = true;

            this.targetFilename = Path.GetFileName(filename);
            lbStatus.Text = "Transfering file :" + this.targetFilename;

            if (SDCard_ReadStream != null)
            {                
                lastBlock = false;
                this.blockSeqNum = 0;
                this.retry = 0;
                // The device's acknowledgement of this request triggers reading and sending the
                // first block.
                net.SDCard_CreateFile(this.ctrlId.ToString(), this.targetFilename, highSpeed);


                // A new timer replaces the one created with the form, and only this one gets the
                // Tick handler.
                timeoutTimer = new Timer();
                timeoutTimer.Interval = 2000;
                timeoutTimer.Tick += new EventHandler(timeoutTimer_Tick);
                stopwatch.Reset();
                stopwatch.Start();
                timeoutTimer.Start();
                timeoutTimer.Enabled = true;

                return true;
            }
            return false;
            
        }

        private void bnCancel_Click(object sender, EventArgs e)
        {
            // The button reads "Close" once UpdatePorgress has been called without a total size,
            // that is after completion, an error or a cancel.
            if (bnCancel.Text == "Close")
            {

                this.net.SDCardAck -= net_SDCardAck;
                if(SDCard_ReadStream!=null)
                {
                    SDCard_ReadStream.Close();
                    SDCard_ReadStream = null;
                }
                this.Close();
                if (transferOk)
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                else
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            else
            {
                timeoutTimer.Stop();
                // Stops the timeout so that no further resends happen.
                cancelRequested = true;

                if (worker == null || !worker.IsBusy)
                {
                    UpdatePorgress("Cancelled by user", false);

                    if (highSpeed && this.net is LorvoDex_v1)
                    {
                        ((LorvoDex_v1)this.net).RevertToDefaultBaud();
                    }
                }
            }
        }
    }
}
