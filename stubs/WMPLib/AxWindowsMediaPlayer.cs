// Stand-in for the Windows Media Player ActiveX control (AxWMPLib.AxWindowsMediaPlayer), a host
// program that can't be had here: a plain panel that keeps the URL and the play state it is told
// and raises the state events, without decoding or showing any media.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace AxWMPLib
{
    public class _WMPOCXEvents_PlayStateChangeEvent
    {
        public int newState;
        public _WMPOCXEvents_PlayStateChangeEvent(int newState) { this.newState = newState; }
    }

    public delegate void _WMPOCXEvents_PlayStateChangeEventHandler(object sender, _WMPOCXEvents_PlayStateChangeEvent e);

    public class AxWindowsMediaPlayer : Panel, ISupportInitialize
    {
        /// <summary>Play states as the real control numbers them.</summary>
        public const int Stopped = 1, Paused = 2, Playing = 3;

        public event EventHandler StatusChange;
        public event _WMPOCXEvents_PlayStateChangeEventHandler PlayStateChange;

        public AxWindowsMediaPlayer() { Ctlcontrols = new Controls(this); status = "Ready"; }

        public string URL { get; set; }
        public string uiMode { get; set; }
        public bool stretchToFit { get; set; }
        public AxHost.State OcxState { get; set; }
        public string status { get; private set; }
        public int playState { get; private set; }
        public Controls Ctlcontrols { get; private set; }

        internal void SetState(int state, string text)
        {
            playState = state;
            status = text;
            PlayStateChange?.Invoke(this, new _WMPOCXEvents_PlayStateChangeEvent(state));
            StatusChange?.Invoke(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }

        public class Controls
        {
            private readonly AxWindowsMediaPlayer owner;
            internal Controls(AxWindowsMediaPlayer owner) { this.owner = owner; }

            public double currentPosition { get; set; }
            public void play() { owner.SetState(Playing, "Playing"); }
            public void pause() { owner.SetState(Paused, "Paused"); }
            public void stop() { currentPosition = 0; owner.SetState(Stopped, "Stopped"); }
        }
    }
}
