/*
 * A small top-most window with a bold title, a text and a link. Clicking the link raises
 * OnOptionsClick and closes the window, and Show(bool) starts a one-shot timer that closes it on
 * its own. The caller places it, since StartPosition is Manual.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace LorvoDex.Designer
{
    /// <summary>
    /// A desktop alert: a title, a text and one option link, sliding in and closing itself after
    /// AutoCloseTimeOut seconds when AutoClose is set.
    /// </summary>
    public class AlertCustom : Form
    {
        private Label lbTitle;
        private Label lbText;
        private LinkLabel lnkOption;
        private Timer closeTimer = new Timer();

        public event EventHandler OnOptionsClick;

        public bool AutoClose { get; set; }
        public int AutoCloseTimeOut { get; set; }
        public eAlertAnimation AlertAnimation { get; set; }
        public int AlertAnimationDuration { get; set; }

        public AlertCustom(string title, string text, string optionText)
        {
            // Any <b> and </b> tags are taken out of the title, which is drawn bold instead.
            lbTitle = new Label { Dock = DockStyle.Top, Height = 24, Font = new Font(Font, FontStyle.Bold), Text = title.Replace("<b>", "").Replace("</b>", "") };
            lbText = new Label { Dock = DockStyle.Fill, Text = text };
            lnkOption = new LinkLabel { Dock = DockStyle.Bottom, Height = 22, Text = optionText };
            lnkOption.LinkClicked += (s, e) => { if (OnOptionsClick != null) OnOptionsClick(this, EventArgs.Empty); Close(); };
            // The Fill label goes in first so that the title and link, docked top and bottom, take
            // their edges before it fills what is left.
            Controls.Add(lbText);
            Controls.Add(lbTitle);
            Controls.Add(lnkOption);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            TopMost = true;
            Size = new Size(300, 110);
            Text = "LorvoDex";
            closeTimer.Tick += (s, e) => { closeTimer.Stop(); Close(); };
        }

        /// <summary>
        /// Shows the alert, taking the focus only when activate is set.
        /// </summary>
        public void Show(bool activate)
        {
            Show();
            if (activate) Activate();
            if (AutoClose && AutoCloseTimeOut > 0)
            {
                // Seconds become milliseconds, so a time-out of 5 gives 5000. Zero or less starts
                // no timer, and the alert stays until it is closed.
                closeTimer.Interval = AutoCloseTimeOut * 1000;
                closeTimer.Start();
            }
        }

        protected override bool ShowWithoutActivation { get { return true; } }
    }
}
