/*
 * Shows video or rendered frames full screen through borderless forms, one per monitor, held in a
 * static array indexed by screen number. Play, Stop and InitForFrames first move themselves onto
 * the UI thread of the first open form. Each then either drives a local Windows Media Player
 * control or, while an export stream is set between StartExport and EndExport, hands the command
 * to RemotePlay or RemoteStop addressed to 127.0.0.1. Those two build a small framed packet and
 * either send it over UDP to RemotePort or append it to the export stream with a timestamp and
 * host name. PlayFrame draws bitmaps into the form's Canvas for frame-by-frame output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AxWMPLib;
using System.Diagnostics;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;
using System.Net;
using System.Net.Sockets;

namespace LorvoDex.Generic
{
    public class VideoPlayer : Form
    {
        /// <summary>
        /// Every packet starts with PackageHeader and ends with PackageFooter. The second byte is
        /// one of the three command values and the third is the target screen.
        /// </summary>
        private const int RemotePort = 11001;
        private const byte PackageHeader = 128;
        private const byte PackageFooter = 129;
        private const byte CommandPlayVideo = 1;
        private const byte CommandPreloadVideo = 2;
        private const byte CommandStopVideo = 3;

        /// <summary>
        /// Shared by all callers: while it is non-null, Play and Stop record packets into it
        /// instead of acting on local windows, and InitForFrames does nothing.
        /// </summary>
        private static FileStream exportStream = null;

        /// <summary>
        /// Written as the first 4 bytes of every export record. StartExport resets it to 0, and
        /// callers advance it between commands.
        /// </summary>
        public static int ExportTime { get; set; }

        public static void StartExport(FileStream stream)
        {
            exportStream = stream;
            ExportTime = 0;
        }

        public static void EndExport()
        {
            exportStream = null;
        }

        private AxWMPLib.AxWindowsMediaPlayer axWindowsMediaPlayer1;
        private Canvas canvas1;
        /// <summary>
        /// Sized once, when the class is first used, from the screen count at that moment. Play and
        /// InitForFrames map any id at or above the current screen count to slot 0; PlayFrame uses
        /// the id as given.
        /// </summary>
        private static VideoPlayer[] Instance = new VideoPlayer[System.Windows.Forms.Screen.AllScreens.Length];


        public VideoPlayer()
        {
            InitializeComponent();
            // The handler only traces each status change; the Finished branch does nothing.
            axWindowsMediaPlayer1.StatusChange += new EventHandler(axWindowsMediaPlayer1_StatusChange);
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        void axWindowsMediaPlayer1_StatusChange(object sender, EventArgs e)
        {
            if (axWindowsMediaPlayer1.status == "Finished")
            {
            }
            Trace.WriteLine(axWindowsMediaPlayer1.status);
        }

        public delegate void stopDelegate(int ScreenId);
        /// <summary>
        /// With ScreenId -1 every live window is stopped and hidden; otherwise only that screen's
        /// window is. When called off the UI thread, the call re-enters itself through Invoke on
        /// the first open form with the same argument and then returns.
        /// </summary>
        public static void Stop(int ScreenId = -1)
        {
            if ((Application.OpenForms.Count > 0) && (Application.OpenForms[0].InvokeRequired))
            {
                Application.OpenForms[0].Invoke(new stopDelegate(Stop), new object[] { ScreenId });
                return;
            }
            try
            {
                if (exportStream != null)
                {
                    // During export a stop is recorded instead. In the default unchecked context,
                    // ScreenId -1 becomes the screen byte 255 in the packet.
                    RemoteStop("127.0.0.1", ScreenId);
                    return;
                }

                if (ScreenId == -1)
                {
                    foreach (var w in Instance)
                    {
                        if (w != null && !w.IsDisposed)
                        {
                            w.axWindowsMediaPlayer1.Ctlcontrols.stop();
                            w.Hide();
                        }
                    }
                }
                else if (Instance[ScreenId] != null && !Instance[ScreenId].IsDisposed)
                {
                    Instance[ScreenId].axWindowsMediaPlayer1.Ctlcontrols.stop();
                    Instance[ScreenId].Hide();
                }
            }
            catch (Exception exc)
            {
                // if threaded, form may get closed
            }
        }

        /// <summary>
        /// Resolves the host first as a literal IP address, otherwise through DNS using the first
        /// IPv4 result. If resolution fails or finds no IPv4 address, remoteDevice stays null and
        /// nothing is sent or recorded. Exceptions from the send or the stream writes are not
        /// caught here.
        /// </summary>
        public static void RemotePlay(string computer, string filename, int targetScreenId, bool preLoadOnly=false)
        {
            IPEndPoint remoteDevice = null;

            try
            {
                IPAddress destAddr;

                if (IPAddress.TryParse(computer, out destAddr))
                    remoteDevice = new IPEndPoint(destAddr, RemotePort);
                else
                {
                    IPAddress[] addr = Dns.GetHostAddresses(computer);
                    if ((addr != null) && (addr.Count() > 0))
                    {
                        IPAddress addr2 = addr.Where(x => x.AddressFamily == AddressFamily.InterNetwork).FirstOrDefault();
                        if (addr2 != null)
                            remoteDevice = new IPEndPoint(addr2, RemotePort);
                    }
                }
            }
            catch { }

            if (remoteDevice != null)
            {
                List<Byte> raw = new List<Byte>();
                raw.Add(PackageHeader);
                // Example: playing "a.mp4" on screen 1 gives [128, 1, 1, 'a', '.', 'm', 'p', '4',
                // 129], which is 9 bytes.
                if (preLoadOnly)
                    raw.Add(CommandPreloadVideo);
                else
                    raw.Add(CommandPlayVideo);
                // The screen id is cut to one byte, so ids wrap modulo 256.
                raw.Add((byte)targetScreenId);
                // The ASCII encoding turns any non-ASCII character in the file name into '?'.
                raw.AddRange(Encoding.ASCII.GetBytes(filename));
                raw.Add(PackageFooter);

                if (exportStream != null)
                {
                    byte[] time = BitConverter.GetBytes(ExportTime);
                    exportStream.Write(time, 0, 4);
                    exportStream.WriteByte((byte)255);

                    byte[] name = System.Text.Encoding.UTF8.GetBytes(computer);

                    byte[] length = BitConverter.GetBytes((raw.Count() + name.Length + 1));
                    exportStream.Write(length, 0, 4);
                    // The name length takes one byte, so it can describe a host name of at most
                    // 255 UTF-8 bytes.
                    exportStream.WriteByte((byte)name.Length);
                    exportStream.Write(name, 0, name.Length);
                    exportStream.Write(raw.ToArray(), 0, raw.Count());
                }
                else
                {
                    // Opens a fresh UDP socket for each command and closes it right after a single
                    // send.
                    UdpClient sc = new UdpClient();
                    sc.DontFragment = true;

                    sc.Send(raw.ToArray(), raw.Count(), remoteDevice);
                    sc.Close();
                }
            }
        }

        /// <summary>
        /// Builds the same kind of packet with no file name, so it is always 4 bytes; stopping
        /// screen 2 gives [128, 3, 2, 129]. Unlike RemotePlay, resolution, sending and export
        /// writes all sit inside one try, so any failure is dropped silently.
        /// </summary>
        public static void RemoteStop(string computer, int targetScreenId)
        {
            try
            {
                IPEndPoint remoteDevice = null;
                IPAddress destAddr;

                if (IPAddress.TryParse(computer, out destAddr))
                    remoteDevice = new IPEndPoint(destAddr, RemotePort);
                else
                {
                    IPAddress[] addr = Dns.GetHostAddresses(computer);
                    if ((addr != null) && (addr.Count() > 0))
                    {
                        IPAddress addr2 = addr.Where(x => x.AddressFamily == AddressFamily.InterNetwork).FirstOrDefault();
                        if (addr2 != null)
                            remoteDevice = new IPEndPoint(addr2, RemotePort);
                    }
                }

                if (remoteDevice != null)
                {
                    List<Byte> raw = new List<Byte>();
                    raw.Add(PackageHeader);
                    raw.Add(CommandStopVideo);
                    raw.Add((byte)targetScreenId);
                    raw.Add(PackageFooter);



                    if (exportStream != null)
                    {
                        byte[] time = BitConverter.GetBytes(ExportTime);
                        exportStream.Write(time, 0, 4);
                        exportStream.WriteByte((byte)255);

                        byte[] name = System.Text.Encoding.UTF8.GetBytes(computer);

                        byte[] length = BitConverter.GetBytes((raw.Count() + name.Length + 1));
                        exportStream.Write(length, 0, 4);
                        exportStream.WriteByte((byte)name.Length);
                        exportStream.Write(name, 0, name.Length);
                        exportStream.Write(raw.ToArray(), 0, raw.Count());
                    }
                    else
                    {
                        UdpClient sc = new UdpClient();
                        sc.DontFragment = true;

                        sc.Send(raw.ToArray(), raw.Count(), remoteDevice);
                        sc.Close();
                    }
                }
            }
            catch { }


        }

        public delegate void playDelegate(string filename, int targetScreenId, bool preLoadOnly);
        /// <summary>
        /// While exporting, the unclamped screen id goes straight to RemotePlay. Otherwise the
        /// window for the screen is created if needed, switched to the media player with the canvas
        /// hidden, fitted to that screen's bounds and shown. Media is loaded only if the file
        /// exists.
        /// </summary>
        public static void Play(string filename, int targetScreenId, bool preLoadOnly=false)
        {
            if ((Application.OpenForms.Count > 0) && (Application.OpenForms[0].InvokeRequired))
            {
                Application.OpenForms[0].Invoke(new playDelegate(Play), new object[] { filename, targetScreenId, preLoadOnly });
                return;
            }
            try
            {
                int targetScr = targetScreenId;

                if (exportStream != null)
                {
                    RemotePlay("127.0.0.1", filename, targetScreenId, preLoadOnly);
                }
                else
                {
                    if (System.Windows.Forms.Screen.AllScreens.Length <= targetScreenId)
                        targetScr = 0;
                    if ((Instance[targetScr] == null) || (Instance[targetScr].IsDisposed))
                        Instance[targetScr] = new VideoPlayer();

                    Instance[targetScr].axWindowsMediaPlayer1.Visible = true;
                    Instance[targetScr].canvas1.Visible = false;
                    Instance[targetScr].StartPosition = FormStartPosition.Manual;
                    Instance[targetScr].Location = Screen.AllScreens[targetScr].Bounds.Location;
                    Instance[targetScr].Size = Screen.AllScreens[targetScr].Bounds.Size;
                    Instance[targetScr].axWindowsMediaPlayer1.uiMode = "none";
                    Instance[targetScr].axWindowsMediaPlayer1.stretchToFit = true;
                    Instance[targetScr].axWindowsMediaPlayer1.Dock = DockStyle.Fill;
                    Instance[targetScr].Show();
                    if (File.Exists(filename))
                    {
                        // The URL is reassigned only when no media is loaded or the file name
                        // differs. The check compares file names without folders, so a file with
                        // the same name in another folder keeps the media already loaded.
                        if (string.IsNullOrEmpty(Instance[targetScr].axWindowsMediaPlayer1.URL) || (Path.GetFileName(Instance[targetScr].axWindowsMediaPlayer1.URL) != Path.GetFileName(filename)))
                            Instance[targetScr].axWindowsMediaPlayer1.URL = filename;
                        // The handler is attached before play() so that the first change to the
                        // playing state pauses the player and rewinds it, leaving the video ready
                        // at its start.
                        if (preLoadOnly)
                            Instance[targetScr].axWindowsMediaPlayer1.PlayStateChange += pauseOnFirstFrame;
                        Instance[targetScr].axWindowsMediaPlayer1.Ctlcontrols.play();
                    }
                }
            }
            catch (Exception exc)
            {
                // if threaded, form may get closed
            }
        }

       /// <summary>
       /// Acts once: when the new state is 3, the handler pauses, seeks to position 0 and detaches
       /// itself, so later play calls run normally.
       /// </summary>
       private static void pauseOnFirstFrame(object sender, _WMPOCXEvents_PlayStateChangeEvent e)
        {
            if(e.newState == 3)
            {
                AxWindowsMediaPlayer player = sender as AxWindowsMediaPlayer;
                if(player != null)
                {
                    player.Ctlcontrols.pause();
                    player.Ctlcontrols.currentPosition = 0;
                    player.PlayStateChange -= pauseOnFirstFrame;
                }
            }
        }

        public delegate void initDelegate( int targetScreenId);

        /// <summary>
        /// Switches a screen's window to frame mode: the media player is hidden, the canvas is
        /// shown in front, and the canvas gets a new bitmap. Nothing happens during export. This
        /// must run before PlayFrame for the same screen.
        /// </summary>
        public static void InitForFrames( int targetScreenId)
        {
            if ((Application.OpenForms.Count > 0) && (Application.OpenForms[0].InvokeRequired))
            {
                Application.OpenForms[0].Invoke(new initDelegate(InitForFrames), new object[] { targetScreenId });
                return;
            }
            try
            {
                int targetScr = targetScreenId;

                if (exportStream != null)
                {
                }
                else
                {
                    if (System.Windows.Forms.Screen.AllScreens.Length <= targetScreenId)
                        targetScr = 0;
                    if ((Instance[targetScr] == null) || (Instance[targetScr].IsDisposed))
                        Instance[targetScr] = new VideoPlayer();
                    Instance[targetScr].StartPosition = FormStartPosition.Manual;
                    Instance[targetScr].Location = Screen.AllScreens[targetScr].Bounds.Location;
                    Instance[targetScr].Size = Screen.AllScreens[targetScr].Bounds.Size;
                    Instance[targetScr].axWindowsMediaPlayer1.Visible = false;
                    Instance[targetScr].canvas1.Visible = true;
                    Instance[targetScr].canvas1.BringToFront();

                    // The window Size was set from the screen bounds just above, so the bitmap
                    // matches the screen, for example 1920x1080. Canvas.Init disposes the previous
                    // bitmap.
                    Instance[targetScr].canvas1.Init(new Bitmap(Instance[targetScr].Width, Instance[targetScr].Height));

                    Instance[targetScr].Show();
                }
            }
            catch (Exception exc)
            {
                // if threaded, form may get closed
            }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        public delegate void playFrameDelegate(Bitmap bmp);

        /// <summary>
        /// Unlike the other entry points, this neither marshals to the UI thread nor clamps the
        /// screen id. If InitForFrames has not run for the screen, canvas1.frame is null, the lock
        /// throws, and the catch means nothing is drawn.
        /// </summary>
        public static void PlayFrame( Bitmap bmp, int targetScreenId )
        {
            try
            {
                if (Instance[targetScreenId] != null)
                {
                    lock (Instance[targetScreenId].canvas1.frame)
                    {
                        // A null bitmap blanks the screen to black. Otherwise the whole source is
                        // stretched to the window with nearest-neighbour sampling from
                        // Canvas.Init; a 320x240 source on a 1920x1080 window scales 6x across and
                        // 4.5x down.
                        if (bmp == null)
                            Instance[targetScreenId].canvas1.gc.Clear(Color.Black);
                        else
                            Instance[targetScreenId].canvas1.gc.DrawImage(bmp, new Rectangle(0, 0, Instance[targetScreenId].Width, Instance[targetScreenId].Height), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
                        // Invalidate only queues a repaint; Canvas.OnPaint later copies the frame,
                        // taking the same lock.
                        Instance[targetScreenId].canvas1.Invalidate();
                    }
                }
            }
            catch (Exception exc)
            {
                // if threaded, form may get closed
            }
        }



        /// <summary>
        /// Disposes the designer's component container before the form itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoPlayer));
            this.axWindowsMediaPlayer1 = new AxWMPLib.AxWindowsMediaPlayer();
            this.canvas1 = new LorvoDex.Generic.Canvas();
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).BeginInit();
            this.SuspendLayout();
            // 
            // axWindowsMediaPlayer1
            // 
            this.axWindowsMediaPlayer1.Enabled = true;
            this.axWindowsMediaPlayer1.Location = new System.Drawing.Point(0, 136);
            this.axWindowsMediaPlayer1.Name = "axWindowsMediaPlayer1";
            this.axWindowsMediaPlayer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWindowsMediaPlayer1.OcxState")));
            this.axWindowsMediaPlayer1.Size = new System.Drawing.Size(236, 157);
            this.axWindowsMediaPlayer1.TabIndex = 0;
            // 
            // canvas1
            // 
            this.canvas1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.canvas1.Location = new System.Drawing.Point(0, 0);
            this.canvas1.Name = "canvas1";
            this.canvas1.Size = new System.Drawing.Size(642, 293);
            this.canvas1.TabIndex = 1;
            // 
            // VideoPlayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 293);
            this.Controls.Add(this.canvas1);
            this.Controls.Add(this.axWindowsMediaPlayer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "VideoPlayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            ((System.ComponentModel.ISupportInitialize)(this.axWindowsMediaPlayer1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
