/*
 * A link test window drives repeated send-and-echo exchanges with one controller through a
 * LorvoDex_v1 connection. The constructor hooks the echo and NAK events and prepares a default
 * payload. Start copies length and start value from the numeric controls, rebuilds the payload and
 * sends it. From then on each incoming event decides the next send, so the loop runs on protocol
 * replies rather than a timer. The payload list, start byte, length, run flag and last checksum
 * are shared between the button handlers and the event handlers. Trace text is marshalled to the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// Send-and-echo link test: each good echo advances the payload; a mismatch or NAK resends the
    /// same payload.
    /// </summary>
    public class CommsTestForm : Form
    {
        // Fields
        private byte ctrlId;
        private IContainer components;
        /// <summary>
        /// Connection used both to transmit test frames and to raise the echo and NAK events that
        /// drive the loop.
        /// </summary>
        private LorvoDex_v1 net;
        /// <summary>
        /// Current payload length; during a run it grows by one each time the start byte wraps.
        /// </summary>
        private int numBytes = 1;
        /// <summary>
        /// Set and cleared only by the Start/Stop button; the event handlers send again only while
        /// it is true.
        /// </summary>
        private bool runTest;
        private List<byte> sendData = new List<byte>();
        /// <summary>
        /// Kept only so a checksum mismatch trace can show what was sent.
        /// </summary>
        private byte sentChecksum;
        /// <summary>
        /// Value of the first payload byte; later bytes count up from it.
        /// </summary>
        private byte startByte;
        private PanelEx panelEx1;
        private TextBoxX tbxTrace;
        private ButtonX btxCommsTest;
        private ButtonX btxClearLog;
        private ButtonX btxOne;
        private TextBoxX tbxSent;
        private CheckBoxX cbxBadChecksum;
        private LabelX lbStartIdx;
        private LabelX lbNumBytes;
        private NumericUpDown nudStartIdx;
        private NumericUpDown nudNumBytes;

        // Constructors
        public CommsTestForm( LorvoDex_v1 net, byte ctrlId )
        {
            // Controls must exist before the handlers attached below can write to the trace boxes.
            InitializeComponent();
            this.net = net;
            this.ctrlId = ctrlId;
            net.CommsTestEcho += net_CommsTestEcho;
            net.SDCardAck += net_SDCardAck;
            numBytes = 1;
            startByte = 0;
            // Until Start is pressed, Send One sends a single byte of value 0, not the control
            // defaults.
            buildData( startByte, numBytes );
        }

        // Private Methods
        private void buildData( byte StartNum, int len )
        {
            // Clearing first keeps the list exactly len bytes long; a length of zero leaves it
            // empty.
            sendData.Clear();
            for( int i = 0; i < len; i++ )
            {
                // The byte cast wraps, e.g. start 254 with length 4 gives 254, 255, 0, 1.
                sendData.Add( (byte)( StartNum + i ) );
            }
        }

        private void net_SDCardAck( string controllerId, int ErrorCode )
        {
            UpdateTrace( null, "NAK " + ErrorCode.ToString() );
            // While a run is active, a NAK resends the current payload without advancing it.
            if( runTest )
            {
                Send( false );
            }
        }

        /// <summary>
        /// The checksums and declared length are supplied by the protocol event; this handler only
        /// compares them.
        /// </summary>
        private void net_CommsTestEcho( byte deviceId, byte[] data, int dataLength, byte expectedChecksum, byte calculatedChecksum )
        {
            // An echo fails if its length differs from the declared length or the checksums
            // disagree.
            if( ( data.Length != dataLength ) || ( expectedChecksum != calculatedChecksum ) )
            {
                // The payload has not been rebuilt since it was sent, so it still shows what went
                // out.
                UpdateTrace( null, "> " + DataToString( sendData ) );
                UpdateTrace( null, "< " + DataToString( data.ToList() ) );
                if( data.Length != dataLength )
                {
                    UpdateTrace( null, "< Recv Data Length=" + data.Length.ToString() + " Expected=" + dataLength.ToString() );
                }
                if( expectedChecksum != calculatedChecksum )
                {
                    UpdateTrace( null, "< Sent Checksum=" + sentChecksum.ToString() + " Expected Checksum=" + expectedChecksum.ToString() + " Calculated =" + calculatedChecksum.ToString() );
                }
                // A failed echo repeats the same payload, so a run never moves past a failing
                // pattern.
                if( runTest )
                {
                    Send( false );
                }
            }
            else if( runTest )
            {
                Send( true );
            }
        }

        private void UpdateTrace( string textSent, string traceText )
        {
            // Echo and NAK events may be raised off the UI thread; BeginInvoke queues the update
            // without blocking the caller.
            if( InvokeRequired )
            {
                // Re-enters this method on the UI thread with the same two arguments.
                BeginInvoke( new updatedelegatestring( UpdateTrace ), new object[]{ textSent, traceText } );
            }
            else
            {
                // A null argument leaves that box unchanged; Send passes only sent text, the
                // handlers only trace text.
                if( textSent != null )
                {
                    tbxSent.Text = textSent;
                }
                if( traceText != null )
                {
                    // The whole trace is rewritten on each line, so it keeps growing until Clear
                    // Log empties it.
                    tbxTrace.Text = ( tbxTrace.Text + traceText + Environment.NewLine );
                    tbxTrace.ScrollToCaret();
                }
            }
        }

        private void btxCommsTest_Click( object sender, EventArgs e )
        {
            // After Stop, a reply that is still pending is traced but triggers no further send.
            runTest = !runTest;
            if( runTest )
            {
                // The controls allow 1 to 4096 bytes and a start value of 0 to 255, so the cast
                // fits a byte.
                numBytes = (int)nudNumBytes.Value;
                startByte = (byte)nudStartIdx.Value;
                buildData( startByte, numBytes );
                btxCommsTest.Text = "Stop";
                Send( false );
            }
            else
            {
                // Copies the start and length the run reached back into the controls.
                nudNumBytes.Value = numBytes;
                nudStartIdx.Value = startByte;
                btxCommsTest.Text = "Start";
            }
        }

        private string DataToString( List<byte> d )
        {
            string s = "";
            foreach( var b in d )
            {
                // Decimal with at least two digits: 5 becomes "05", 200 stays "200".
                s += string.Format( "{0:00} ", b );
            }
            return s;
        }

        private void btxClearLog_Click( object sender, EventArgs e )
        {
            tbxTrace.Text = "";
        }

        private void btxOne_Click( object sender, EventArgs e )
        {
            // Sends the current payload unchanged; without an active run its echo is traced but
            // starts no loop.
            Send( false );
        }

        private void Send( bool increment )
        {
            if( increment )
            {
                // Casting back to byte makes 255 + 1 wrap to 0, which the next check detects.
                startByte = (byte)( startByte + 1 );
                // The start byte wrapped from 255 to 0, so the payload grows by one byte, e.g.
                // start 255, length 3 becomes start 0, length 4.
                if( startByte == 0 )
                {
                    numBytes++;
                }
                buildData( startByte, numBytes );
            }
            // The sent box shows the payload before transmission, so a failure trace can be
            // compared with it.
            UpdateTrace( DataToString( sendData ), null );
            // The returned checksum is stored before any echo arrives, so the echo handler can
            // report it.
            sentChecksum = net.SendCommsTest( ctrlId, sendData.ToArray(), cbxBadChecksum.Checked );
        }

        // Protected Methods
        protected override void Dispose( bool disposing )
        {
            // Form designer containers own any components added to them and dispose of them here.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // Private Methods
        private void InitializeComponent()
        {
            panelEx1 = new PanelEx();
            lbStartIdx = new LabelX();
            lbNumBytes = new LabelX();
            nudStartIdx = new NumericUpDown();
            nudNumBytes = new NumericUpDown();
            cbxBadChecksum = new CheckBoxX();
            tbxSent = new TextBoxX();
            btxOne = new ButtonX();
            btxClearLog = new ButtonX();
            btxCommsTest = new ButtonX();
            tbxTrace = new TextBoxX();
            panelEx1.SuspendLayout();
            ( (ISupportInitialize)nudStartIdx ).BeginInit();
            ( (ISupportInitialize)nudNumBytes ).BeginInit();
            SuspendLayout();
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add( lbStartIdx );
            panelEx1.Controls.Add( lbNumBytes );
            panelEx1.Controls.Add( nudStartIdx );
            panelEx1.Controls.Add( nudNumBytes );
            panelEx1.Controls.Add( cbxBadChecksum );
            panelEx1.Controls.Add( tbxSent );
            panelEx1.Controls.Add( btxOne );
            panelEx1.Controls.Add( btxClearLog );
            panelEx1.Controls.Add( btxCommsTest );
            panelEx1.Controls.Add( tbxTrace );
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new Point( 0, 0 );
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size( 913, 408 );
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            lbStartIdx.BackgroundStyle.CornerType = eCornerType.Square;
            lbStartIdx.Location = new Point( 279, 29 );
            lbStartIdx.Name = "lbStartIdx";
            lbStartIdx.Size = new Size( 75, 23 );
            lbStartIdx.TabIndex = 9;
            lbStartIdx.Text = "Start Index";
            lbNumBytes.BackgroundStyle.CornerType = eCornerType.Square;
            lbNumBytes.Location = new Point( 177, 17 );
            lbNumBytes.Name = "lbNumBytes";
            lbNumBytes.Size = new Size( 75, 35 );
            lbNumBytes.TabIndex = 8;
            lbNumBytes.Text = "Number of Bytes";
            lbNumBytes.WordWrap = true;
            nudStartIdx.Location = new Point( 279, 58 );
            int[] nudStartIdxMaximum;
            nudStartIdxMaximum = new int[4];
            nudStartIdxMaximum[0] = 255;
            nudStartIdx.Maximum = new decimal( nudStartIdxMaximum );
            int[] nudStartIdxMinimum;
            nudStartIdxMinimum = new int[4];
            nudStartIdxMinimum[0] = 0;
            nudStartIdx.Minimum = new decimal( nudStartIdxMinimum );
            nudStartIdx.Name = "nudStartIdx";
            nudStartIdx.Size = new Size( 63, 20 );
            nudStartIdx.TabIndex = 7;
            int[] nudStartIdxValue;
            nudStartIdxValue = new int[4];
            nudStartIdxValue[0] = 1;
            nudStartIdx.Value = new decimal( nudStartIdxValue );
            nudNumBytes.Location = new Point( 177, 58 );
            int[] nudNumBytesMaximum;
            nudNumBytesMaximum = new int[4];
            nudNumBytesMaximum[0] = 4096;
            nudNumBytes.Maximum = new decimal( nudNumBytesMaximum );
            int[] nudNumBytesMinimum;
            nudNumBytesMinimum = new int[4];
            nudNumBytesMinimum[0] = 1;
            nudNumBytes.Minimum = new decimal( nudNumBytesMinimum );
            nudNumBytes.Name = "nudNumBytes";
            nudNumBytes.Size = new Size( 63, 20 );
            nudNumBytes.TabIndex = 6;
            int[] nudNumBytesValue;
            nudNumBytesValue = new int[4];
            nudNumBytesValue[0] = 1;
            nudNumBytes.Value = new decimal( nudNumBytesValue );
            cbxBadChecksum.BackgroundStyle.CornerType = eCornerType.Square;
            cbxBadChecksum.Location = new Point( 360, 55 );
            cbxBadChecksum.Name = "cbxBadChecksum";
            cbxBadChecksum.Size = new Size( 100, 23 );
            cbxBadChecksum.Style = eDotNetBarStyle.StyleManagerControlled;
            cbxBadChecksum.TabIndex = 5;
            cbxBadChecksum.Text = "Send Bad Checksum";
            tbxSent.Anchor = ( ( ( AnchorStyles.Top | AnchorStyles.Left ) | AnchorStyles.Right ) );
            tbxSent.Border.Class = "TextBoxBorder";
            tbxSent.Border.CornerType = eCornerType.Square;
            tbxSent.Location = new Point( 3, 114 );
            tbxSent.Multiline = true;
            tbxSent.Name = "tbxSent";
            tbxSent.PreventEnterBeep = true;
            tbxSent.ScrollBars = ScrollBars.Both;
            tbxSent.Size = new Size( 907, 154 );
            tbxSent.TabIndex = 4;
            btxOne.AccessibleRole = AccessibleRole.PushButton;
            btxOne.ColorTable = eButtonColor.BlueWithBackground;
            btxOne.Location = new Point( 93, 25 );
            btxOne.Name = "btxOne";
            btxOne.Size = new Size( 56, 41 );
            btxOne.Style = eDotNetBarStyle.StyleManagerControlled;
            btxOne.TabIndex = 3;
            btxOne.Text = "Send One";
            btxOne.Click += btxOne_Click;
            btxClearLog.AccessibleRole = AccessibleRole.PushButton;
            btxClearLog.ColorTable = eButtonColor.BlueWithBackground;
            btxClearLog.Location = new Point( 515, 25 );
            btxClearLog.Name = "btxClearLog";
            btxClearLog.Size = new Size( 56, 41 );
            btxClearLog.Style = eDotNetBarStyle.StyleManagerControlled;
            btxClearLog.TabIndex = 2;
            btxClearLog.Text = "Clear Log";
            btxClearLog.Click += btxClearLog_Click;
            btxCommsTest.AccessibleRole = AccessibleRole.PushButton;
            btxCommsTest.ColorTable = eButtonColor.BlueWithBackground;
            btxCommsTest.Location = new Point( 31, 25 );
            btxCommsTest.Name = "btxCommsTest";
            btxCommsTest.Size = new Size( 56, 41 );
            btxCommsTest.Style = eDotNetBarStyle.StyleManagerControlled;
            btxCommsTest.TabIndex = 1;
            btxCommsTest.Text = "Start";
            btxCommsTest.Click += btxCommsTest_Click;
            tbxTrace.Anchor = ( ( ( ( AnchorStyles.Top | AnchorStyles.Bottom ) | AnchorStyles.Left ) | AnchorStyles.Right ) );
            tbxTrace.Border.Class = "TextBoxBorder";
            tbxTrace.Border.CornerType = eCornerType.Square;
            tbxTrace.Location = new Point( 3, 274 );
            tbxTrace.Multiline = true;
            tbxTrace.Name = "tbxTrace";
            tbxTrace.PreventEnterBeep = true;
            tbxTrace.ScrollBars = ScrollBars.Both;
            tbxTrace.Size = new Size( 907, 131 );
            tbxTrace.TabIndex = 0;
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size( 913, 408 );
            Controls.Add( panelEx1 );
            Name = "CommsTestForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "CommsTestForm";
            panelEx1.ResumeLayout( false );
            ( (ISupportInitialize)nudStartIdx ).EndInit();
            ( (ISupportInitialize)nudNumBytes ).EndInit();
            ResumeLayout( false );
        }

        // Nested Types
        private delegate void updatedelegatestring( string text, string trace );
    }
}
