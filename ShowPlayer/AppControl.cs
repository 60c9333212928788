/*
 * A user control that lets the user start, stop and register a cloud connection and shows that
 * connection's state. It does not connect by itself. It raises OnStartStopRequest and
 * OnRegistration for the host to handle. The host reports back through MqttStatusChanged and
 * StatusAudioStreaming, which set the label, the icons and which buttons are enabled. Trace text
 * is appended to a read-only log box, marshalled onto the UI thread when needed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace ShowPlayer
{
    public partial class AppControl : UserControl
    {
        /// <summary>
        /// True only while the ShowProject setter copies project settings into the checkbox, so the
        /// CheckedChanged handler does not mark the project modified merely because it was loaded.
        /// </summary>
        private bool projectOpening;
        private ShowProject project;
        public ShowController showController { get; set; }

        public delegate void StartStop(bool start);
        public delegate void Registration(RegisterDisplay display, bool unregister);
        public delegate void LocalMessage(string text);

        public ShowProject ShowProject {
            get { return project; }
            set {
                // A null assignment is ignored, leaving the previous project in place.
                if (value != null)
                {
                    projectOpening = true;
                    project = value;
                    cbAutoStartApp.Checked = project.AppAutoStart;
                    projectOpening = false;
                }
            }
        }

        public event StartStop OnStartStopRequest;
        public event Registration OnRegistration;
        public event LocalMessage OnLocalMessage;

        public AppControl()
        {
            InitializeComponent();
        }

        internal void showPlayerMqtt_OnTraceMessage(string txt)
        {
            try { 
                // Callers may be on background threads, so this re-enters itself through Invoke on
                // the UI thread. Any exception, such as one from a control being disposed
                // meanwhile, is swallowed so tracing never fails the caller.
                if (this.InvokeRequired)
                {
                    if (IsDisposed)
                        return;
                    this.Invoke(new MethodInvoker(() => { showPlayerMqtt_OnTraceMessage(txt); }));
                }
                else {
                    if (tbTrace == null)
                        return;
                    // Each entry is prefixed with the local short time and ends with a newline.
                    tbTrace.AppendText(DateTime.Now.ToShortTimeString() + " " + txt + Environment.NewLine);
                }
            }
            catch (Exception) { }
        }

        private void cbAutoStartApp_CheckedChanged(object sender, EventArgs e)
        {
            if (!projectOpening) {
                project.AppAutoStart = cbAutoStartApp.Checked;
                project.Modified = true;
            }
        }

        private void bnStartStop_Click(object sender, EventArgs e)
        {
            if (OnStartStopRequest != null) {
                // The button stays disabled until MqttStatusChanged re-enables it. Text "Start"
                // requests a start (true), while "Stop" or "Cancel" request a stop (false).
                bnStartStop.Enabled = false;
                OnStartStopRequest(bnStartStop.Text == "Start");
            }
        }

        /// <summary>
        /// Unlike the trace and audio methods, this does not marshal, so it must be called on the
        /// UI thread. Status values other than the three handled leave the UI unchanged.
        /// </summary>
        internal void MqttStatusChanged(ShowPlayerMqtt.EStatus status)
        {
            switch (status)
            {
                case ShowPlayerMqtt.EStatus.CONNECTED:
                    lbStatus.Text = "Connected";
                    lbStatus.ForeColor = Color.DarkGreen;
                    pbStatus.Image = ShowPlayer.Properties.Resources.mobile_device_ok;
                    bnStartStop.Enabled = true;
                    bnStartStop.Text = "Stop";
                    bnRegister.Enabled = true;
                    break;
                case ShowPlayerMqtt.EStatus.CONNECTING:
                    lbStatus.Text = "Connecting..";
                    lbStatus.ForeColor = Color.Orange;
                    pbStatus.Image = ShowPlayer.Properties.Resources.traffic_light_amber;
                    bnStartStop.Enabled = true;
                    bnStartStop.Text = "Cancel";
                    bnRegister.Enabled = false;
                    break;
                // Disconnecting also resets the audio-stream icon and disables registration.
                case ShowPlayerMqtt.EStatus.DISCONNECTED:
                    lbStatus.Text = "Stopped";
                    lbStatus.ForeColor = Color.Red;
                    pbStatus.Image = ShowPlayer.Properties.Resources.mobile_device_close;
                    pbAudioStream.Image = ShowPlayer.Properties.Resources.music_ringtones_close;
                    bnStartStop.Enabled = true;
                    bnStartStop.Text = "Start";
                    bnRegister.Enabled = false;
                    break;
            }
        }

        internal void StatusAudioStreaming(bool streamingEnabled)
        {
            // Marshals to the UI thread the same way as the trace method, then picks the tick or
            // cross icon.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { StatusAudioStreaming(streamingEnabled); }));
                return;
            }
            if (streamingEnabled)
            {
                pbAudioStream.Image = ShowPlayer.Properties.Resources.music_ringtones_check;
            }
            else
            {
                pbAudioStream.Image = ShowPlayer.Properties.Resources.music_ringtones_close;
            }
        }

        private void bnRegister_Click(object sender, EventArgs e)
        {
            RegisterDisplayForm form = new RegisterDisplayForm();
            form.StartPosition = FormStartPosition.CenterParent;
            DialogResult r = form.ShowDialog();
            // OK sends the registration with unregister false, then requests a stop followed by a
            // start. Abort sends it with unregister true. Any other result does nothing.
            if (r == DialogResult.OK)
            {
                if (OnRegistration != null) {
                    OnRegistration(RegisterDisplayForm.GetDisplayRegistration(), false);
                }
                if (OnStartStopRequest != null) {
                    OnStartStopRequest(false);
                    OnStartStopRequest(true);
                }
            }
            else if (r == DialogResult.Abort) {
                if (OnRegistration != null)
                {
                    OnRegistration(RegisterDisplayForm.GetDisplayRegistration(),true);
                }
            }
        }
    }
}
