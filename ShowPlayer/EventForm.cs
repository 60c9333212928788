/*
 * Edits one scheduled event in a dialog. The constructor or Init fills the controls, the action
 * combo decides which panel of settings is shown, and GetEvent builds the matching Event subtype
 * from whatever the controls hold. The action list has four entries from the designer, and three
 * more (indices 4 to 6) are added only for timed events. Action indices are therefore shared by
 * cbAction_SelectedIndexChanged, Init, GetEvent and bnAdd_Click, and must stay in step. Call the
 * constructor, then Init for an existing event, and read GetEvent after the dialog returns OK.
 */
using System;
using System.ComponentModel;
using System.Linq;

using System.Windows.Forms;
using LorvoDex.Protocols;

namespace ShowPlayer
{
    public partial class EventForm : Form
    {
        /// <summary>
        /// Creates a new instance of the Edit Event form
        /// </summary>
        /// <param name="isTimedEvent">specify whether creating a new timed event</param>
        public EventForm(bool isTimedEvent=false)
        {
            InitializeComponent();
            // Timed events are picked by minute of the hour rather than by type, so the type combo
            // is hidden and the three playlist actions become indices 4, 5 and 6 after the
            // designer's four.
            if (isTimedEvent)
            {
                nudMinutesPastHour.Visible = true;
                label1.Text = "Minutes Past";
                cbEventType.Visible = false;
                cbAction.Items.Add("Play Next in Playlist");
                cbAction.Items.Add("Play First in Playlist");
                cbAction.Items.Add("Play Show");
            }
            else
            {
                // Remove the "Timed" event
                cbEventType.Items.Clear();
                // Binds the combo to anonymous items that pair each enum value's Description
                // attribute text with the value, leaving out Timed and sorting by enum value; with
                // ValueMember set, Init and GetEvent exchange the enum directly through
                // SelectedValue.
                cbEventType.DataSource = Enum.GetValues(typeof(Event.EEventType)).Cast<Enum>()
                        .Where(x => (Event.EEventType)x != Event.EEventType.Timed)
                        .Select(value => new { (value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false).SingleOrDefault() as System.ComponentModel.DescriptionAttribute).Description, value })
                        .OrderBy(item => item.value)
                        .ToList(); 
                    
                    cbEventType.DisplayMember = "Description";
                    cbEventType.ValueMember = "value";
                    // Index 1 is the second remaining enum value in sort order, not a fixed type.
                    cbEventType.SelectedIndex = 1;
            
            }
            // Setting the index raises cbAction_SelectedIndexChanged, so a new event opens with
            // the audio panel (index 1) showing; Init overrides this for existing events.
            cbAction.SelectedIndex = 1;
            // The combo holds the protocol objects themselves, which lets GetEvent cast
            // SelectedItem to IProtocol and Init select a network by item.
            cbNetworkType.DataSource = Manager.GetNetworks();
            cbNetworkType.DisplayMember = "Description";

        }

        /// <summary>
        /// Shows the settings panel for the chosen action; the four group panels sit at the same
        /// spot, so each branch hides the others. Index 6 reuses the audio panel and its file list
        /// for show files, retitling it and hiding the sync box, while index 1 restores both.
        /// </summary>
        private void cbAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbAction.SelectedIndex == 0)
            {
                gpDisplayMessage.Visible = false;
                gpWindowsCommand.Visible = false;
                gbBrightness.Visible = true;
                gbAudio.Visible = false;
                lbShowsToPlay.Visible = false;
                nudShowsToPlay.Visible = false;
            }
            else if (cbAction.SelectedIndex == 1)
            {
                gpDisplayMessage.Visible = false;
                gpWindowsCommand.Visible = false;
                gbBrightness.Visible = false;
                gbAudio.Text = "Play Audio Files";
                cbSync.Visible = true;
                gbAudio.Visible = true;
                lbShowsToPlay.Visible = false;
                nudShowsToPlay.Visible = false;
            }
            else if (cbAction.SelectedIndex == 2)
            {
                gpDisplayMessage.Visible = true;
                gpWindowsCommand.Visible = false;
                gbBrightness.Visible = false;
                cbSync.Visible = false;
                gbAudio.Visible = false;
                lbShowsToPlay.Visible = false;
                nudShowsToPlay.Visible = false;
            }
            else if (cbAction.SelectedIndex == 3)
            {
                gpDisplayMessage.Visible = false;
                gpWindowsCommand.Visible = true;
                gbBrightness.Visible = false;
                cbSync.Visible = false;
                gbAudio.Visible = false;
                lbShowsToPlay.Visible = false;
                nudShowsToPlay.Visible = false;
            }
            else if (cbAction.SelectedIndex == 4) // play next show
            {
                // Indices 4 and 5 leave cbSync as it was, because the audio panel that holds it is
                // hidden.
                gpDisplayMessage.Visible = false;
                gpWindowsCommand.Visible = false;
                gbBrightness.Visible = false;
                gbAudio.Visible = false;
                lbShowsToPlay.Visible = true;
                nudShowsToPlay.Visible = true;
            }
            else if (cbAction.SelectedIndex == 5) // play first show
            {
                gpDisplayMessage.Visible = false;
                gpWindowsCommand.Visible = false;
                gbBrightness.Visible = false;
                gbAudio.Visible = false;
                lbShowsToPlay.Visible = true;
                nudShowsToPlay.Visible = true;
            }
            else if (cbAction.SelectedIndex == 6) // Play Show File(s)
            {
                gpDisplayMessage.Visible = false;
                gpWindowsCommand.Visible = false;
                gbBrightness.Visible = false;
                gbAudio.Text = "Play Show Files";
                gbAudio.Visible = true;
                lbShowsToPlay.Visible = true;
                nudShowsToPlay.Visible = true;
                cbSync.Visible = false ;
            }
        }

        /// <summary>
        /// Initialize the dialog with the existing settings
        /// </summary>
        /// <param name="evt">Existing event to edit</param>
        public void Init(Event evt)
        {
            // Mirrors the constructor's timed setup, then selects the action index that matches
            // the event's runtime type and copies its fields. Any exception ends the method
            // silently and leaves later controls at their defaults; NumericUpDown throws for
            // values outside its Minimum..Maximum, for instance a brightness above the default
            // maximum of 100.
            try
            {
                if (evt == null)
                {
                    return;
                }

                // The timed setup must run before the action index is set, because indices 4 to 6
                // exist only after these items are added.
                if (evt.EventType == Event.EEventType.Timed)
                {
                    nudMinutesPastHour.Visible = true;
                    nudMinutesPastHour.Value = evt.MinutesPast;
                    label1.Text = "Minutes Past";
                    cbEventType.Visible = false;
                    cbAction.Items.Add("Play Next in Playlist");
                    cbAction.Items.Add("Play First in Playlist");
                    cbAction.Items.Add("Play Show");
                }
                else
                {
                    try
                    {
                        // Works because ValueMember is the enum value; if the type is not in the
                        // bound list, the failure is ignored and the default selection stays.
                        cbEventType.SelectedValue = evt.EventType;
                    }
                    catch { }
                }

                tbComment.Text = evt.Comment;
                cbEnabled.Checked = evt.Enabled;
                // Each branch sets cbAction.SelectedIndex first, so the change handler shows the
                // right panel before the fields are filled.
                if (evt is AudioEvent)
                {
                    cbAction.SelectedIndex = 1;
                    AudioEvent aEvt = evt as AudioEvent;
                    foreach (String file in aEvt.AudioFiles)
                    {
                        lbAudioFiles.Items.Add(file);
                    }
                    cbRandom.Checked = aEvt.PlayRandom;
                    cbSync.Checked = aEvt.PlaySync; 

                }
                else if (evt is ChannelEvent)
                {
                    cbAction.SelectedIndex = 0;
                    ChannelEvent cEvt = evt as ChannelEvent;
                    IProtocol net = Manager.GetNetwork(cEvt.NetworkId);
                    if (net != null)
                    {
                        // Selecting by item needs the protocol returned here to match an entry in
                        // the list bound from Manager.GetNetworks; otherwise the selection does
                        // not change.
                        cbNetworkType.SelectedItem = net;
                    }
                    try
                    {
                        // DeviceId is stored as text (GetEvent writes the numeric value with
                        // ToString), so a non-numeric id or one outside 0..255 is skipped and the
                        // control keeps its default of 0.
                        nDeviceId.Value = int.Parse(cEvt.DeviceId);
                    }
                    catch { }
                    nChannelId.Value = cEvt.ChannelId;
                    cbFade.Checked = cEvt.Fade;
                    nStartBrightness.Value = cEvt.Brightness;
                    nEndBrightness.Value = cEvt.FadeToBrightness;
                    // Integer division drops fractions: 2500 ms becomes 2 seconds here, and
                    // GetEvent would then save 2000 ms.
                    nFadeDuration.Value = cEvt.FadeDurationMs / 1000;
                }
                else if (evt is PlayNextShowEvent)
                {
                    try
                    {
                        // On a form whose action list has only the four designer entries, index 4
                        // is out of range and throws; the inner catch then leaves the shows count
                        // unloaded.
                        cbAction.SelectedIndex = 4;
                        nudShowsToPlay.Value = ((PlayNextShowEvent)evt).NumberOfShowsToPlay;
                    }
                    catch { }
                }
                else if (evt is PlayFirstShowEvent)
                {
                    try
                    {
                        cbAction.SelectedIndex = 5;
                        nudShowsToPlay.Value = ((PlayFirstShowEvent)evt).NumberOfShowsToPlay;
                    }
                    catch { }
                }
               else if (evt is PlayShowEvent)
                {
                    try
                    {
                        cbAction.SelectedIndex = 6;
                        nudShowsToPlay.Value = ((PlayShowEvent)evt).NumberOfShowsToPlay;                        
                        // Show files share lbAudioFiles with the audio action; GetEvent reads the
                        // same list back into ShowFiles for index 6.
                        foreach (String file in ((PlayShowEvent)evt).ShowFiles)
                        {
                            lbAudioFiles.Items.Add(file);
                        }
                        cbRandom.Checked = ((PlayShowEvent)evt).PlayRandom;
                    }
                    catch { }
                }
                else if (evt is WindowsCommandEvent)
                {
                    cbAction.SelectedIndex = 3;
                    tbCommand.Text = ((WindowsCommandEvent)evt).command;
                    tbArgs.Text = ((WindowsCommandEvent)evt).args;
                }
                else if (evt is DisplayMessageEvent)
                {
                    cbAction.SelectedIndex = 2;
                    tbMessage.Text = ((DisplayMessageEvent)evt).message;
                }
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Fade reveals the end brightness and duration inputs and relabels the first one; GetEvent
        /// still reads all three whatever their visibility.
        /// </summary>
        private void cbFade_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFade.Checked)
            {
                lbStartBrightness.Text = "Start Brightness";
                lbEndBrightness.Visible = true;
                nEndBrightness.Visible = true;
                nFadeDuration.Visible = true;
                lbFadeDuration.Visible = true;
            }
            else
            {
                lbStartBrightness.Text = "Brightness";
                lbEndBrightness.Visible = false;
                nEndBrightness.Visible = false;
                nFadeDuration.Visible = false;
                lbFadeDuration.Visible = false;
            }
        }
        /// <summary>
        /// Returns an instance of an IEvent based on the settings on the dialog
        /// </summary>
        public Event GetEvent()
        {
            // evt stays null when no action is selected (index -1), and then null is returned
            // without comment, type or enabled state being set.
            Event evt=null;
            if (cbAction.SelectedIndex == 0)
            {
                // Set channel brightness
                ChannelEvent cevt = new ChannelEvent();
                // Without a selected network, NetworkId and NetworkType keep the ChannelEvent
                // defaults.
                if (cbNetworkType.SelectedIndex >= 0)
                {
                    cevt.NetworkId = ((IProtocol)cbNetworkType.SelectedItem).NetworkId;
                    cevt.NetworkType = ((IProtocol)cbNetworkType.SelectedItem).NetworkType.ToString();
                }
                cevt.DeviceId = nDeviceId.Value.ToString();
                cevt.ChannelId = (int)nChannelId.Value;
                cevt.Fade = cbFade.Checked;
                cevt.Brightness = (int)nStartBrightness.Value;
                cevt.FadeToBrightness = (int)nEndBrightness.Value;
                // Seconds from the control become milliseconds, e.g. 3 gives 3000; Init divides by
                // 1000 to reverse this.
                cevt.FadeDurationMs = (int)nFadeDuration.Value * 1000;
                evt = cevt;
            }
            else if (cbAction.SelectedIndex == 1)
            {
                AudioEvent aevt = new AudioEvent();
                aevt.PlayRandom =cbRandom.Checked;
                aevt.PlaySync = cbSync.Checked;
                // Add the audio files
                foreach (String file in lbAudioFiles.Items)
                {
                    // Items are whatever strings bnAdd_Click or Init put in the list, in list
                    // order.
                    aevt.AudioFiles.Add(file);
                }
                evt = aevt;
            }
            else if (cbAction.SelectedIndex == 2)
            {
                // Display Message
                DisplayMessageEvent dmevt = new DisplayMessageEvent();
                dmevt.message = tbMessage.Text;
                evt = dmevt;
            }
            else if (cbAction.SelectedIndex == 3)
            {
                // Run Windows Command
                WindowsCommandEvent wevt = new WindowsCommandEvent();
                wevt.command = tbCommand.Text;
                wevt.args = tbArgs.Text;
                evt = wevt;
            }
            else if (cbAction.SelectedIndex == 4)
            {
                // Play Next
                PlayNextShowEvent pevt = new PlayNextShowEvent();
                pevt.NumberOfShowsToPlay = (int)nudShowsToPlay.Value;
                evt = pevt;
            }
            else if (cbAction.SelectedIndex == 5)
            {
                // Play First
                PlayFirstShowEvent pevt = new PlayFirstShowEvent();
                pevt.NumberOfShowsToPlay = (int)nudShowsToPlay.Value;
                evt = pevt;
            }
            else if (cbAction.SelectedIndex == 6)
            {
                // Play Show File
                PlayShowEvent pevt = new PlayShowEvent();
                pevt.NumberOfShowsToPlay = (int)nudShowsToPlay.Value;
                pevt.PlayRandom = cbRandom.Checked;
                // Add the show files
                foreach (String file in lbAudioFiles.Items)
                {
                    pevt.ShowFiles.Add(file);
                }
                evt = pevt;
            }

            if (evt != null)
            {
                evt.Comment = tbComment.Text;
                // The label text set by the constructor or Init is the only record of timed mode,
                // so changing that text in either place also changes how the event is saved.
                if (label1.Text == "Minutes Past")
                {
                    evt.EventType = Event.EEventType.Timed;
                    // The minute control is limited to 0..59, so the short cast cannot overflow.
                    evt.MinutesPast = (short)nudMinutesPastHour.Value;
                }
                else
                {
                    // SelectedValue holds the enum because ValueMember is "value"; in timed mode
                    // the hidden combo is not consulted.
                    evt.EventType = (Event.EEventType)cbEventType.SelectedValue;
                }
                evt.Enabled = cbEnabled.Checked;

            }
            return evt;
        }

        /// <summary>
        /// Cancel needs no handler: the designer gives bnCancel DialogResult.Cancel and makes it
        /// the form's CancelButton.
        /// </summary>
        private void bnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void bnAdd_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter follows the action: index 1 browses for audio files, and any other action
            // browses for show files. One chosen file is appended per click.
            if (cbAction.SelectedIndex == 1)
            {
                ofd.Filter = "Audio Files |*.wav;*.mp3|All Files|*.*";
            }
            else
            {
                ofd.Filter = "Show Files |*.sho;*.shp|All Files|*.*";
            }

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                lbAudioFiles.Items.Add(ofd.FileName);
            }
        }

        private void bnDelete_Click(object sender, EventArgs e)
        {
            // The guard keeps RemoveAt from getting -1 when nothing is selected.
            if (lbAudioFiles.SelectedIndex >= 0)
            {
                lbAudioFiles.Items.RemoveAt(lbAudioFiles.SelectedIndex);
            }
        }

        private void lbAudioFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Delete is enabled only while a file is selected, matching the designer's initial
            // disabled state.
            bnDelete.Enabled = lbAudioFiles.SelectedIndex >= 0;
        }
    }
}
