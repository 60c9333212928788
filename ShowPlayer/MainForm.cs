/*
 * Main window of the show player: it loads the last project, wires the show controller, scheduler,
 * text ticker, show selector, status server, MQTT link and audio stream together, and handles the
 * project, schedule and event pages. Control starts in the constructor, which builds the services,
 * subscribes to their events and then calls SetProject, the one place that pushes a project into
 * every service and panel. Show controller events go out to the status server and the audio
 * streamer. MQTT connection changes update the shared mqttStatus field, which SetProject reads
 * before it republishes the show list. Handlers that may fire off the UI thread reach the controls
 * through OnUi.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Generic;
using LorvoDex.Protocols;
using Lorvodex.AudioStream;

namespace ShowPlayer
{
    /// <summary>
    /// The Show Player's main window: hosts the panels, owns the project, the show controller,
    /// the scheduler, the text ticker, the show selector, the TCP status server, the mobile app
    /// link and the audio stream to phones.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// Set in the constructor before anything else, so the static DisplayAlert can reach the
        /// live window; while it is null, alerts only go to the trace.
        /// </summary>
        public static MainForm Instance;

        internal ShowSelector showSelector;
        internal ClientHandler clienthandler;
        internal TextPlayer textPlayer;

        private ShowProject showProject;
        private ShowController showController;
        private ShowScheduler showScheduler;
        private TcpServer tcpServer;
        private ShowPlayerMqtt showPlayerMqtt;
        private AudioServer audioServer;
        private GenericTCPConnection cloudAudio;
        private AudioTrackStreamer audioStreamer;
        /// <summary>
        /// Written by the MQTT connection handler and read by SetProject, so a project opened while
        /// the link is up publishes its shows at once.
        /// </summary>
        private ShowPlayerMqtt.EStatus mqttStatus = ShowPlayerMqtt.EStatus.DISCONNECTED;

        /// <summary>
        /// The broker and the status server's port are settings (appSettings), so a run can point
        /// them at this machine.
        /// </summary>
        internal static string MqttBroker = ConfigurationManager.AppSettings["MqttBroker"] ?? "localhost";
        internal static int TcpServerPort = int.Parse(ConfigurationManager.AppSettings["TcpServerPort"] ?? "11010");
        /// <summary>The cloud audio relay's address (appSettings); show players register on its port 11012.</summary>
        internal static string CloudAudioServer = ConfigurationManager.AppSettings["CloudAudioServer"] ?? "127.0.0.1";

        public MainForm()
        {
            Instance = this;
            InitializeComponent();

            // The network configuration opens before any controller or service is created, so they
            // are built after it.
            Manager.OpenNetworkConfig(DeviceControl.Encrypt("<ADD_NETWORK_TOKEN_ID>," + DateTime.Now.DayOfYear.ToString() + ",SPARE", "<ADD_NETWORK_KEY>"), true);

            showController = new ShowController();
            showScheduler = new ShowScheduler();
            // The client handler is created before the MQTT link because AttachHandler needs it.
            clienthandler = new ClientHandler(showController);
            clienthandler.OnModeStatusTextChanged += (text) => OnUi(() => lbModeStatus.Text = text);
            clienthandler.OnScreenTextChanged += (text) => OnUi(() => lbScreenText.Text = text);
            textPlayer = new TextPlayer();
            textPlayer.showController = showController;
            showSelector = new ShowSelector();

            showController.OnShowStarting += showController_OnShowStarting;
            showController.OnShowPlayingElapsed += showController_OnShowPlayingElapsed;
            showController.OnPlayingFinished += showController_OnPlayingFinished;

            showPlayerMqtt = new ShowPlayerMqtt();
            showPlayerMqtt.AttachHandler(clienthandler);
            showPlayerMqtt.OnTraceMessage += appControl.showPlayerMqtt_OnTraceMessage;
            showPlayerMqtt.OnConnectionChanged += showPlayerMqtt_OnConnectionChanged;
            showPlayerMqtt.OnTextMessage += (text) => textPlayer.AddMessage(text);
            appControl.OnStartStopRequest += appControl_OnStartStopRequest;
            appControl.OnRegistration += appControl_OnRegistration;
            appControl.showController = showController;

            // A saved project that is missing or fails to open falls back to an empty project, so
            // SetProject always receives a valid project.
            ShowProject project = new ShowProject();
            string last = Properties.Settings.Default.LastOpenedProject;
            if (!string.IsNullOrEmpty(last) && File.Exists(last))
            {
                if (!project.Open(last))
                    project = new ShowProject();
            }
            SetProject(project);

            // Scheduler mode restores nothing itself; without it the mode saved in the project is
            // restored through ModeFactory.
            if (Properties.Settings.Default.ActivateScheduler)
                showScheduler.EnableScheduler(true);
            else
                showController.ChangeMode(ModeFactory.Restore(showProject), true);

            // Runs after SetProject, because the show controller events it depends on use
            // showProject.
            StartAudioStream();

            // The project's "auto connect" option starts the mobile app link at once.
            if (showProject.AppAutoStart)
                appControl_OnStartStopRequest(true);
        }

        //-----------------------------------------------
        // Alerts
        //-----------------------------------------------
        private class Alert
        {
            /// <summary>
            /// Plain text, with markup already stripped by DisplayAlert.
            /// </summary>
            public string Text;
            /// <summary>
            /// Ticker message id, or -1 when the alert has no message to remove.
            /// </summary>
            public int MsgId;
            public DateTime Raised = DateTime.Now;
            /// <summary>
            /// The list box shows this string, for example "14:05  Audio stream failed to start -
            /// ...".
            /// </summary>
            public override string ToString() { return Raised.ToShortTimeString() + "  " + Text; }
        }

        /// <summary>
        /// Shows an alert in the list under the panels. Clicking an alert that carries a message
        /// id removes that message from the ticker queue.
        /// </summary>
        public static void DisplayAlert(string faGlyph, eDesktopAlertColor color, string html, int msgId = -1)
        {
            try
            {
                // Break tags become spaces before the other tags are removed, so "Line<br/>two
                // <b>x</b>" becomes "Line two x" and does not become "Linetwo x".
                string text = Regex.Replace(Regex.Replace(html, "<br/?>", " "), "<[^>]+>", "");
                System.Diagnostics.Trace.TraceInformation(text);
                // The trace line is written even before the window exists; only the list update
                // needs Instance.
                if (Instance == null)
                    return;
                Instance.OnUi(() =>
                {
                    // New alerts go to the top, and the loop then drops the oldest from the
                    // bottom, so at most 50 are kept.
                    Instance.lbAlerts.Items.Insert(0, new Alert() { Text = text, MsgId = msgId });
                    while (Instance.lbAlerts.Items.Count > 50)
                        Instance.lbAlerts.Items.RemoveAt(Instance.lbAlerts.Items.Count - 1);
                });
            }
            catch (Exception) { }
        }

        private void lbAlerts_Click(object sender, EventArgs e)
        {
            Alert alert = lbAlerts.SelectedItem as Alert;
            // Alerts without a message id (-1) ignore clicks; for the others, the ticker message
            // and the alert are removed together.
            if (alert != null && alert.MsgId >= 0)
            {
                textPlayer.RemoveMessage(alert.MsgId);
                lbAlerts.Items.Remove(alert);
            }
        }

        /// <summary>
        /// Runs the action on the UI thread. From another thread it is queued with BeginInvoke and
        /// the caller does not wait. It is dropped once the form is disposed, and exceptions are
        /// swallowed.
        /// </summary>
        private void OnUi(Action action)
        {
            try
            {
                if (IsDisposed)
                    return;
                if (InvokeRequired)
                    BeginInvoke(new MethodInvoker(() => action()));
                else
                    action();
            }
            catch (Exception) { }
        }

        //-----------------------------------------------
        // Project
        //-----------------------------------------------
        private void SetProject(ShowProject project)
        {
            // The scheduler is initialised before the controller, and each receives the other.
            showProject = project;
            showScheduler.Init(showController, showProject);
            showController.Init(showProject, showScheduler);

            // Projects without ticker settings get defaults, so the text player never receives
            // null settings.
            if (showProject.textplayerSettings == null)
                showProject.textplayerSettings = new TextPlayerSettings();
            textPlayer.Settings = showProject.textplayerSettings;

            clienthandler.customDisabledMessage = showProject.InteractiveDisabledMsg;
            clienthandler.customPlayingMessage = showProject.PlayingMessage;

            showListControl.ShowProject = showProject;
            showListControl.ShowController = null;
            showListControl.ShowController = showController;
            modeControl.Init(showProject, showController);
            interactiveControl.ShowProject = showProject;
            interactiveControl.showController = showController;
            textMessageControl.Init(textPlayer);
            appControl.ShowProject = showProject;

            RefreshSchedules();
            RefreshEventOwners();

            // The selector is always disconnected first and reconnected only when the new project
            // enables it, so switching projects never leaves the old selector network connected.
            showSelector.Disconnect();
            if (showProject.ShowSelectorEnabled)
            {
                showSelector.InitShowSelector(clienthandler, showProject.ShowSelectorNetwork, showProject.ShowSelectorId);
                showSelector.Connect();
            }

            // Restarts the status server so that it follows the new project's TcpEnabled flag.
            StartTcpServer();

            // When the link is down, the show list is published later by the connection handler
            // instead.
            if (mqttStatus == ShowPlayerMqtt.EStatus.CONNECTED)
                showPlayerMqtt.PublishShows(showProject.ShowDetails.ToArray());
            UpdateTitle();
        }

        /// <summary>
        /// Stops a running status server and starts it again when the project enables it.
        /// </summary>
        internal void StartTcpServer()
        {
            // Closing before recreating means the port is released before a new server binds to
            // it.
            if (tcpServer != null)
            {
                tcpServer.Close();
                tcpServer = null;
            }
            // When TCP is disabled, tcpServer stays null, and every sender checks for null first.
            if (showProject.TcpEnabled)
                tcpServer = new TcpServer(showController, TcpServerPort);
        }

        private void UpdateTitle()
        {
            // For a new, unsaved project the title shows whatever Path.GetFileName returns for its
            // Filename.
            Text = "Show Player - " + Path.GetFileName(showProject.Filename);
        }

        /// <summary>
        /// Asks to save a modified project; false when the user cancels.
        /// </summary>
        private bool CheckSave()
        {
            // No project or an unchanged project needs no question and counts as confirmed.
            if (showProject == null || !showProject.Modified)
                return true;
            DialogResult r = MessageBoxEx.Show("The project has changed. Save it?", "Save Project", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (r == DialogResult.Cancel)
                return false;
            // Yes continues only if the save succeeds, so a cancelled Save As dialog also cancels
            // the caller's action.
            if (r == DialogResult.Yes)
                return SaveProject(false);
            return true;
        }

        private bool SaveProject(bool saveAs)
        {
            // A file name that does not exist on disk, as for a new project, is treated like Save
            // As and asks for a path.
            if (saveAs || !File.Exists(showProject.Filename))
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Show Player Projects|*.slp|All Files|*.*";
                dlg.FileName = Path.GetFileName(showProject.Filename);
                if (dlg.ShowDialog() != DialogResult.OK)
                    return false;
                showProject.Filename = dlg.FileName;
            }
            // The last-opened path and the settings are updated only after a successful save.
            if (!showProject.Save())
                return false;
            Properties.Settings.Default.LastOpenedProject = showProject.Filename;
            SaveSettings();
            UpdateTitle();
            return true;
        }

        private void miNew_Click(object sender, EventArgs e)
        {
            if (!CheckSave())
                return;
            // The running show is stopped before the project is replaced, because the controller
            // still refers to the old project's shows.
            showController.StopShow();
            SetProject(new ShowProject());
        }

        private void miOpen_Click(object sender, EventArgs e)
        {
            if (!CheckSave())
                return;
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Show Player Projects|*.slp|All Files|*.*";
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            ShowProject project = new ShowProject();
            // A file that fails to open leaves the current project and the running show untouched.
            if (project.Open(dlg.FileName))
            {
                showController.StopShow();
                SetProject(project);
                Properties.Settings.Default.LastOpenedProject = dlg.FileName;
                SaveSettings();
            }
        }

        private void miSave_Click(object sender, EventArgs e)
        {
            SaveProject(false);
        }

        private void miSaveAs_Click(object sender, EventArgs e)
        {
            SaveProject(true);
        }

        private void miExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Every setting is assigned again before saving (see the settings note for Mono).
        /// </summary>
        private void SaveSettings()
        {
            Properties.Settings s = Properties.Settings.Default;
            s.LastOpenedProject = s.LastOpenedProject;
            // Stores the current mode's class name, or an empty string when no mode is active.
            s.LastModeStr = showController.CurrentMode == null ? "" : showController.CurrentMode.GetType().Name;
            s.ActivateScheduler = showScheduler.IsSchedulerActive();
            s.LastPlayListIndex = s.LastPlayListIndex;
            s.Save();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the save question keeps the window open, and nothing is shut down.
            if (!CheckSave())
            {
                e.Cancel = true;
                return;
            }
            try
            {
                // Settings are saved first, so a failure while stopping a service further down
                // cannot lose them.
                SaveSettings();
                showPlayerMqtt.Disconnect();
                if (tcpServer != null)
                    tcpServer.Close();
                if (audioStreamer != null)
                    audioStreamer.Stop();
                if (audioServer != null)
                    audioServer.Close();
                if (cloudAudio != null)
                    cloudAudio.Close();
                showController.Close();
                Manager.Disconnect();
            }
            catch (Exception) { }
        }

        //-----------------------------------------------
        // Show controller events: status server and audio stream
        //-----------------------------------------------
        private void showController_OnShowStarting(bool isIdleSequence, IShow show)
        {
            // The title is the show file's name without extension, unless the project's details
            // for the show give a non-empty Title; a null show sends an empty title.
            string title = show == null ? "" : Path.GetFileNameWithoutExtension(show.Filename);
            ShowDetails details = show == null ? null : showProject.GetShowDetails(show.Filename);
            if (details != null && !string.IsNullOrEmpty(details.Title))
                title = details.Title;

            if (tcpServer != null)
                tcpServer.SendMessage(isIdleSequence ? "IDLE" : "PLAYING", title);

            // Only real shows are streamed, and only when StartAudioStream created a streamer.
            if (!isIdleSequence && audioStreamer != null && show != null)
                StreamAudio(show);
        }

        private void showController_OnShowPlayingElapsed(ShowDetails show, TimeSpan elapsed)
        {
            // Keeps the phone stream aligned with the show's playback position.
            if (audioStreamer != null)
                audioStreamer.SetElapsedMs(elapsed.TotalMilliseconds);
        }

        private void showController_OnPlayingFinished()
        {
            // Status clients receive STOPPED with an empty title, and the phone stream ends with
            // the show.
            if (tcpServer != null)
                tcpServer.SendMessage("STOPPED", "");
            if (audioStreamer != null)
                audioStreamer.Stop();
        }

        /// <summary>
        /// Starts the audio server when the registration asks for a LAN, WiFi or WAN stream, or
        /// registers with the cloud relay, which passes the stream on to phones, for a Cloud stream.
        /// </summary>
        private void StartAudioStream()
        {
            try
            {
                // Without a display registration, no audio stream is set up and audioStreamer
                // stays null.
                RegisterDisplay display = RegisterDisplayForm.GetDisplayRegistration();
                if (display == null)
                    return;
                if (display.AudioStreamType == RegisterDisplay.EAudioStreamType.LAN ||
                    display.AudioStreamType == RegisterDisplay.EAudioStreamType.WIFI ||
                    display.AudioStreamType == RegisterDisplay.EAudioStreamType.WAN)
                {
                    string ip = display.AudioStreamType == RegisterDisplay.EAudioStreamType.WAN ? "0.0.0.0" : display.AudioStreamIP;
                    audioServer = new AudioServer(display.ShowPlayerId);
                    audioServer.MaxClients = display.AudioStreamMaxConnections;
                    audioServer.StartListening(ip, display.AudioStreamPort);
                    audioStreamer = new AudioTrackStreamer();
                    appControl.StatusAudioStreaming(true);
                }
                else if (display.AudioStreamType == RegisterDisplay.EAudioStreamType.CLOUD_SERVICE)
                {
                    // The handler needs a master clock before it can be used on the connection.
                    SPCloudClientMessageHandler cloud = new SPCloudClientMessageHandler(display.ShowPlayerId) { masterClock = new MasterClock() };
                    cloudAudio = new GenericTCPConnection(12000, cloud);
                    // A registration request is sent on each change to CONNECTED, so the player
                    // registers again after every reconnect.
                    cloudAudio.OnTCPConnectionStateChanged += (s, state) => { if (state == GenericTCPConnection.EConnectionState.CONNECTED) cloud.SendRegistrationRequest(); };
                    cloudAudio.Connect(CloudAudioServer, 11012, true);
                    audioStreamer = new AudioTrackStreamer();
                    appControl.StatusAudioStreaming(true);
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("\uf071", eDesktopAlertColor.Red, "Audio stream failed to start - " + ex.Message);
            }
        }

        private void StreamAudio(IShow show)
        {
            try
            {
                string wav = show.MediaFile;
                if (string.IsNullOrEmpty(wav))
                    return;
                // A media path that is not found is looked up by file name in the show file's
                // folder, for example D:\old\song.wav with the show at C:\shows\a.show becomes
                // C:\shows\song.wav.
                if (!File.Exists(wav) && !string.IsNullOrEmpty(show.Filename))
                    wav = Path.Combine(Path.GetDirectoryName(show.Filename), Path.GetFileName(wav));
                AudioTrack track = new AudioTrack();
                // A track that cannot be opened leaves the previous stream running.
                if (!track.Open(wav))
                    return;
                audioStreamer.Stop();
                // The local audio server is used when it exists; otherwise the cloud connection is
                // used. StartAudioStream creates at most one of the two.
                audioStreamer.Start(track, (ICommsInterface)audioServer ?? cloudAudio, 5, false, new MasterClock());
                // Playback starts from zero; the elapsed events then keep it in step.
                audioStreamer.SetElapsedMs(0);
            }
            catch (Exception) { }
        }

        //-----------------------------------------------
        // Mobile app link
        //-----------------------------------------------
        private void appControl_OnStartStopRequest(bool start)
        {
            if (start)
            {
                // Connecting needs a registration, because its ShowPlayerId identifies this player
                // to the broker; without one the request is ignored.
                RegisterDisplay display = RegisterDisplayForm.GetDisplayRegistration();
                if (display != null)
                    showPlayerMqtt.BeginConnect(MqttBroker, display.ShowPlayerId);
            }
            else
                showPlayerMqtt.Disconnect();
        }

        private void appControl_OnRegistration(RegisterDisplay display, bool unregister)
        {
            if (unregister)
                showPlayerMqtt.PublishUnregister(new UnregisterDisplay() { ShowPlayerId = display.ShowPlayerId });
            else
                showPlayerMqtt.PublishRegistration(display);
        }

        private void showPlayerMqtt_OnConnectionChanged(ShowPlayerMqtt.EStatus status)
        {
            // Stored before anything else, so that SetProject sees the current state.
            mqttStatus = status;
            OnUi(() => appControl.MqttStatusChanged(status));
            if (status == ShowPlayerMqtt.EStatus.CONNECTED)
            {
                // On each connect, the full show list is published again so that the app is up to
                // date.
                showPlayerMqtt.PublishShows(showProject.ShowDetails.ToArray());
                if (audioServer != null)
                {
                    RegisterDisplay display = RegisterDisplayForm.GetDisplayRegistration();
                    showPlayerMqtt.PublishAudioStream(display.AudioStreamIP + ":" + display.AudioStreamPort);
                }
            }
        }

        //-----------------------------------------------
        // Schedules page
        //-----------------------------------------------
        private void RefreshSchedules()
        {
            // The selection is kept by index, so it survives the rebuild only while that index
            // still exists.
            int sel = lbSchedules.SelectedIndex;
            lbSchedules.Items.Clear();
            foreach (Schedule s in showProject.Schedules)
                lbSchedules.Items.Add(s);
            if (sel >= 0 && sel < lbSchedules.Items.Count)
                lbSchedules.SelectedIndex = sel;
        }

        private void lbSchedules_SelectedIndexChanged(object sender, EventArgs e)
        {
            Schedule s = lbSchedules.SelectedItem as Schedule;
            if (s != null)
            {
                scheduleControl.Schedule = s;
                // The combo box items are in the same order as EScheduleAction's values, so the
                // index and the enum convert directly.
                cbScheduleAction.SelectedIndex = (int)s.Action;
            }
        }

        private void bnAddSchedule_Click(object sender, EventArgs e)
        {
            Schedule s = new Schedule();
            // A new schedule starts with every show in the project.
            s.ShowFilenames.AddRange(showProject.ShowDetails.Select(x => x.Filename));
            // The schedule list is changed under a lock on the list itself.
            lock (showProject.Schedules)
                showProject.Schedules.Add(s);
            showProject.Modified = true;
            RefreshSchedules();
            lbSchedules.SelectedItem = s;
            RefreshEventOwners();
        }

        private void bnRemoveSchedule_Click(object sender, EventArgs e)
        {
            Schedule s = lbSchedules.SelectedItem as Schedule;
            if (s == null)
                return;
            lock (showProject.Schedules)
                showProject.Schedules.Remove(s);
            showProject.Modified = true;
            RefreshSchedules();
            RefreshEventOwners();
        }

        private void bnApplySchedule_Click(object sender, EventArgs e)
        {
            Schedule s = lbSchedules.SelectedItem as Schedule;
            if (s == null)
                return;
            // Nothing is stored unless the schedule control accepts its settings.
            if (scheduleControl.ApplySettings())
            {
                if (cbScheduleAction.SelectedIndex >= 0)
                    s.Action = (Schedule.EScheduleAction)cbScheduleAction.SelectedIndex;
                showProject.Modified = true;
                // A changed slot takes effect at once: the running one is dropped and the next
                // check picks the slot for now.
                showScheduler.UpdateSchedule(s, showController.CurrentMode, showController.isPlaying());
                RefreshSchedules();
                RefreshEventOwners();
            }
        }

        private void bnScheduleShows_Click(object sender, EventArgs e)
        {
            Schedule s = lbSchedules.SelectedItem as Schedule;
            if (s == null)
                return;
            ShowSelectForm f = new ShowSelectForm();
            f.StartPosition = FormStartPosition.CenterParent;
            f.Init(showProject.ShowDetails, showProject.GetShowDetails(s.ShowFilenames));
            if (f.ShowDialog() == DialogResult.OK)
            {
                s.ShowFilenames.Clear();
                foreach (ShowDetails sd in f.GetPlaylist())
                    s.ShowFilenames.Add(sd.Filename);
                showProject.Modified = true;
            }
        }

        //-----------------------------------------------
        // Events page: the project's events, or a schedule's timed (hourly) events
        //-----------------------------------------------
        private void RefreshEventOwners()
        {
            // Item 0 is always the "Project events" text, and every schedule follows it.
            int sel = cbEventsOwner.SelectedIndex;
            cbEventsOwner.Items.Clear();
            cbEventsOwner.Items.Add("Project events");
            foreach (Schedule s in showProject.Schedules)
                cbEventsOwner.Items.Add(s);
            // A kept selection must point at a schedule that still exists; otherwise the project
            // events are selected. Changing the index also refreshes the event list.
            cbEventsOwner.SelectedIndex = (sel > 0 && sel < cbEventsOwner.Items.Count) ? sel : 0;
        }

        private List<Event> SelectedEventList()
        {
            Schedule s = cbEventsOwner.SelectedItem as Schedule;
            // Any item that is not a Schedule, meaning the text at index 0, selects the project's
            // own event list.
            return s == null ? showProject.Events : s.Events;
        }

        private void RefreshEvents()
        {
            lbEvents.Items.Clear();
            // Each row reads description, then " :" and the minutes past for timed events, then "
            // - " and the action, with " (disabled)" added when the event is off.
            foreach (Event evt in SelectedEventList())
                lbEvents.Items.Add(evt.EventTypeDescription + (evt.EventType == Event.EEventType.Timed ? " :" + evt.MinutesPastStr : "") + " - " + evt.Action + (evt.Enabled ? "" : " (disabled)"));
        }

        private void cbEventsOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshEvents();
        }

        private void bnAddEvent_Click(object sender, EventArgs e)
        {
            // The form flag is true when a schedule's list is selected.
            EventForm form = new EventForm(cbEventsOwner.SelectedItem is Schedule);
            form.StartPosition = FormStartPosition.CenterParent;
            if (form.ShowDialog() == DialogResult.OK)
            {
                Event evt = form.GetEvent();
                if (evt != null)
                {
                    SelectedEventList().Add(evt);
                    showProject.Modified = true;
                    RefreshEvents();
                }
            }
        }

        private void bnEditEvent_Click(object sender, EventArgs e)
        {
            int idx = lbEvents.SelectedIndex;
            List<Event> events = SelectedEventList();
            // The list box rows follow the list order one to one, so the index selects the
            // matching event.
            if (idx < 0 || idx >= events.Count)
                return;
            // On edit, the form flag follows whether the event being edited is Timed.
            EventForm form = new EventForm(events[idx].EventType == Event.EEventType.Timed);
            form.StartPosition = FormStartPosition.CenterParent;
            form.Init(events[idx]);
            if (form.ShowDialog() == DialogResult.OK)
            {
                Event evt = form.GetEvent();
                if (evt != null)
                {
                    // The edited event replaces the old one at the same position, so the order is
                    // kept.
                    events[idx] = evt;
                    showProject.Modified = true;
                    RefreshEvents();
                }
            }
        }

        private void bnRemoveEvent_Click(object sender, EventArgs e)
        {
            int idx = lbEvents.SelectedIndex;
            List<Event> events = SelectedEventList();
            if (idx < 0 || idx >= events.Count)
                return;
            // Removed by index from whichever list is selected, the project's or a schedule's.
            events.RemoveAt(idx);
            showProject.Modified = true;
            RefreshEvents();
        }
    }
}
