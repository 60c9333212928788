/*
 * Modal dialog that asks for the actual PCB temperature, limited to 10 to 30 °C and starting at
 * 20, and exposes the chosen value through Temperature. Calibrate closes the dialog with OK and
 * Cancel closes it with Cancel, so callers read Temperature after ShowDialog returns OK.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace LorvoDex.DeviceManager
{
    public class CalibrateTemperatureForm : Form
    {
        // Fields
        private IContainer components;
        private PanelEx panelEx1;
        private ButtonX bnCalibrate;
        private ButtonX btCancel;
        private LabelX lbStartIdx;
        private LabelX labelX1;
        private NumericUpDown nudTemperature;

        // Properties
        public int Temperature
        {
            get
            {
                // The cast drops any fraction, and the control's range keeps the result between 10
                // and 30.
                return (int)nudTemperature.Value;
            }
        }

        // Constructors
        public CalibrateTemperatureForm()
        {
            InitializeComponent();
        }

        // Protected Methods
        protected override void Dispose( bool disposing )
        {
            // The container is released only on explicit disposal.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        // Private Methods
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager( typeof( CalibrateTemperatureForm ) );
            panelEx1 = new PanelEx();
            lbStartIdx = new LabelX();
            labelX1 = new LabelX();
            nudTemperature = new NumericUpDown();
            btCancel = new ButtonX();
            bnCalibrate = new ButtonX();
            panelEx1.SuspendLayout();
            ( (ISupportInitialize)nudTemperature ).BeginInit();
            SuspendLayout();
            panelEx1.CanvasColor = SystemColors.Control;
            panelEx1.ColorSchemeStyle = eDotNetBarStyle.StyleManagerControlled;
            panelEx1.Controls.Add( lbStartIdx );
            panelEx1.Controls.Add( labelX1 );
            panelEx1.Controls.Add( nudTemperature );
            panelEx1.Controls.Add( btCancel );
            panelEx1.Controls.Add( bnCalibrate );
            panelEx1.DisabledBackColor = Color.Empty;
            panelEx1.Dock = DockStyle.Fill;
            panelEx1.Location = new Point( 0, 0 );
            panelEx1.Name = "panelEx1";
            panelEx1.Size = new Size( 610, 306 );
            panelEx1.Style.Alignment = StringAlignment.Center;
            panelEx1.Style.BackColor1.ColorSchemePart = eColorSchemePart.PanelBackground;
            panelEx1.Style.BackColor2.ColorSchemePart = eColorSchemePart.PanelBackground2;
            panelEx1.Style.Border = eBorderType.SingleLine;
            panelEx1.Style.BorderColor.ColorSchemePart = eColorSchemePart.PanelBorder;
            panelEx1.Style.ForeColor.ColorSchemePart = eColorSchemePart.PanelText;
            panelEx1.Style.GradientAngle = 90;
            panelEx1.TabIndex = 0;
            lbStartIdx.BackgroundStyle.CornerType = eCornerType.Square;
            lbStartIdx.Location = new Point( 99, 177 );
            lbStartIdx.Name = "lbStartIdx";
            lbStartIdx.Size = new Size( 153, 23 );
            lbStartIdx.TabIndex = 9;
            lbStartIdx.Text = "Actual PCB Temperature (°C)";
            labelX1.BackgroundStyle.CornerType = eCornerType.Square;
            labelX1.Font = new Font( "Microsoft Sans Serif", 12F, FontStyle.Italic, GraphicsUnit.Point, ( (byte)( 0 ) ) );
            labelX1.Location = new Point( 0, 12 );
            labelX1.Name = "labelX1";
            labelX1.Size = new Size( 607, 127 );
            labelX1.TabIndex = 8;
            labelX1.Text = resources.GetString( "labelX1.Text" );
            labelX1.TextAlignment = StringAlignment.Center;
            labelX1.TextLineAlignment = StringAlignment.Near;
            labelX1.WordWrap = true;
            nudTemperature.Location = new Point( 258, 180 );
            int[] nudTemperatureMaximum = new int[4];
            nudTemperatureMaximum[0] = 30;
            nudTemperature.Maximum = new decimal( nudTemperatureMaximum );
            int[] nudTemperatureMinimum = new int[4];
            nudTemperatureMinimum[0] = 10;
            nudTemperature.Minimum = new decimal( nudTemperatureMinimum );
            nudTemperature.Name = "nudTemperature";
            nudTemperature.Size = new Size( 63, 20 );
            nudTemperature.TabIndex = 7;
            int[] nudTemperatureValue = new int[4];
            nudTemperatureValue[0] = 20;
            nudTemperature.Value = new decimal( nudTemperatureValue );
            btCancel.AccessibleRole = AccessibleRole.PushButton;
            btCancel.ColorTable = eButtonColor.BlueWithBackground;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Location = new Point( 542, 253 );
            btCancel.Name = "btCancel";
            btCancel.Size = new Size( 56, 41 );
            btCancel.Style = eDotNetBarStyle.StyleManagerControlled;
            btCancel.TabIndex = 3;
            btCancel.Text = "Cancel";
            bnCalibrate.AccessibleRole = AccessibleRole.PushButton;
            bnCalibrate.ColorTable = eButtonColor.BlueWithBackground;
            bnCalibrate.DialogResult = DialogResult.OK;
            bnCalibrate.Location = new Point( 480, 253 );
            bnCalibrate.Name = "bnCalibrate";
            bnCalibrate.Size = new Size( 56, 41 );
            bnCalibrate.Style = eDotNetBarStyle.StyleManagerControlled;
            bnCalibrate.TabIndex = 1;
            bnCalibrate.Text = "Calibrate";
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size( 610, 306 );
            Controls.Add( panelEx1 );
            Name = "CalibrateTemperatureForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Temperature Calibration";
            panelEx1.ResumeLayout( false );
            ( (ISupportInitialize)nudTemperature ).EndInit();
            ResumeLayout( false );
        }
    }
}
