/*
 * Mirrors one serial controller's two-line LCD and forwards keypad presses to it. The constructor
 * subscribes to the protocol's display event, and OnLoad sends the edit-settings request. Each
 * button sends one press code through Press, and closing the form removes the subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Drives a serial controller's LCD settings menu from the PC: puts the controller into its
    /// settings editor, shows the two LCD lines the controller sends back, and sends the keypad
    /// button presses.
    /// </summary>
    public class LCDSettingsTestForm : Form
    {
        // Button codes sent with LCD_ButtonPress.
        private const byte BUTTON_UP = 1;
        private const byte BUTTON_DOWN = 2;
        private const byte BUTTON_ENTER = 3;
        private const byte BUTTON_BACK = 4;

        private LorvoDex_v1 net;
        private byte ctrlId;

        private Label lbLine1;
        private Label lbLine2;
        private ButtonX bnUp;
        private ButtonX bnDown;
        private ButtonX bnEnter;
        private ButtonX bnBack;
        private ButtonX bnClose;

        public LCDSettingsTestForm(LorvoDex_v1 net, byte ctrlId)
        {
            InitializeComponent();
            this.net = net;
            this.ctrlId = ctrlId;
            // Paired with the removal in OnFormClosed; without it, the protocol would keep calling
            // into a closed form.
            net.LCD_DisplayMessage += net_LCD_DisplayMessage;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            net.SendLcdEditSettings(ctrlId);
        }

        void net_LCD_DisplayMessage(byte deviceId, string line1, string line2)
        {
            // The event can arrive on a protocol thread, so the handler re-posts itself with the
            // same arguments onto the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new LorvoDex_v1.LCD_DisplayMessageReceived(net_LCD_DisplayMessage), new object[] { deviceId, line1, line2 });
                return;
            }
            // Several controllers share the bus, so messages from other ids are ignored.
            if (deviceId != ctrlId)
                return;
            lbLine1.Text = line1;
            lbLine2.Text = line2;
        }

        private void Press(byte button)
        {
            net.SendLcdButtonPress(ctrlId, button);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            net.LCD_DisplayMessage -= net_LCD_DisplayMessage;
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.lbLine1 = new Label();
            this.lbLine2 = new Label();
            this.bnUp = new ButtonX();
            this.bnDown = new ButtonX();
            this.bnEnter = new ButtonX();
            this.bnBack = new ButtonX();
            this.bnClose = new ButtonX();
            this.SuspendLayout();
            Font lcdFont = new Font(FontFamily.GenericMonospace, 14F);
            this.lbLine1.BackColor = Color.DarkOliveGreen;
            this.lbLine1.ForeColor = Color.White;
            this.lbLine1.Font = lcdFont;
            this.lbLine1.Location = new Point(12, 12);
            this.lbLine1.Size = new Size(240, 26);
            this.lbLine1.Name = "lbLine1";
            this.lbLine2.BackColor = Color.DarkOliveGreen;
            this.lbLine2.ForeColor = Color.White;
            this.lbLine2.Font = lcdFont;
            this.lbLine2.Location = new Point(12, 38);
            this.lbLine2.Size = new Size(240, 26);
            this.lbLine2.Name = "lbLine2";
            this.bnUp.Location = new Point(12, 76);
            this.bnUp.Size = new Size(56, 26);
            this.bnUp.Text = "Up";
            this.bnUp.Click += (s, e) => Press(BUTTON_UP);
            this.bnDown.Location = new Point(73, 76);
            this.bnDown.Size = new Size(56, 26);
            this.bnDown.Text = "Down";
            this.bnDown.Click += (s, e) => Press(BUTTON_DOWN);
            this.bnEnter.Location = new Point(134, 76);
            this.bnEnter.Size = new Size(56, 26);
            this.bnEnter.Text = "Enter";
            this.bnEnter.Click += (s, e) => Press(BUTTON_ENTER);
            this.bnBack.Location = new Point(195, 76);
            this.bnBack.Size = new Size(56, 26);
            this.bnBack.Text = "Back";
            this.bnBack.Click += (s, e) => Press(BUTTON_BACK);
            this.bnClose.DialogResult = DialogResult.Cancel;
            this.bnClose.Location = new Point(195, 110);
            this.bnClose.Size = new Size(56, 26);
            this.bnClose.Text = "Close";
            this.CancelButton = this.bnClose;
            this.ClientSize = new Size(264, 146);
            this.Controls.Add(this.lbLine1);
            this.Controls.Add(this.lbLine2);
            this.Controls.Add(this.bnUp);
            this.Controls.Add(this.bnDown);
            this.Controls.Add(this.bnEnter);
            this.Controls.Add(this.bnBack);
            this.Controls.Add(this.bnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Text = "LCD Settings Test";
            this.ResumeLayout(false);
        }
    }
}
