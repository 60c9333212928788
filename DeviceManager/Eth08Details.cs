/*
 * Shows and edits the settings of one Ethernet pixel controller, as described by an identify
 * response, and sends changes back through the protocol object. The constructor stores the
 * connection and the response, binds the RGB order list and creates the test pattern player. It
 * then calls DisplayControllerInfo, which fills every tab from the response and shows or hides
 * features by the parsed firmware number. Selecting a row in the output or virtual output list
 * loads that entry into the editor controls, and editor change events write the values back into
 * the response's entries, with isLoading blocking writes while the editors are being filled. Save
 * turns the text boxes and the response's output entries into one byte packet and sends it after a
 * ping, while Reboot, Factory Reset, Register, Export and Import work from the same response. The
 * Control tab sends live brightness commands and starts or stops a timed test pattern.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

using LorvoDex.Protocols;

using static LorvoDex.Protocols.LorvoDex_v1_Ethernet;
using static LorvoDex.Protocols.LorvoDex_v1_Ethernet.EventIdentifyResponse;

namespace LorvoDex.DeviceManager
{
  /// <summary>
  /// UserControl with four tabs built around a single shared response object. The editors read and
  /// set its entries, and bnSave serialises it, so edits stay only in that object until Save sends
  /// them.
  /// </summary>
  public class Eth08Details : UserControl
  {
    /// <summary>
    /// Identify response currently shown. The output editors read and set fields of its
    /// OutputConfig and VirtualOutputConfig entries, and Import replaces it with a new response.
    /// </summary>
    private EventIdentifyResponse info;
    /// <summary>
    /// Protocol object used for every command this control sends: reset, reconfigure,
    /// identification and brightness. It is also handed to the pattern player and to the
    /// registration form.
    /// </summary>
    private LorvoDex_v1_Ethernet net;
    /// <summary>
    /// Test pattern player created in the main constructor. It is null when only the parameterless
    /// constructor has run, which the speed and timer handlers check for.
    /// </summary>
    private RgbPattern1 pattern;
    /// <summary>
    /// A new timer is created each time the pattern starts. It refreshes the statistics label and
    /// is stopped when the pattern stops or when Close is called.
    /// </summary>
    private Timer timer;

    private System.ComponentModel.IContainer components = null;
    private DevComponents.DotNetBar.SuperTabControl superTabControl1;
    private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel1;
    private DevComponents.DotNetBar.SuperTabItem stiSettings;
    private DevComponents.DotNetBar.LabelX lblTemperatureLabel;
    private DevComponents.DotNetBar.LabelX lblTemperature;
    private DevComponents.DotNetBar.LabelX lblFirmwareUpdateMsg;
    private DevComponents.DotNetBar.LabelX lbRefreshRate;
    private DevComponents.DotNetBar.LabelX lblFrameRate;
    private DevComponents.DotNetBar.LabelX lbLicencedPixels;
    private DevComponents.DotNetBar.LabelX label3;
    private DevComponents.DotNetBar.LabelX label24;
    private DevComponents.DotNetBar.LabelX lblCtrlModel;
    private DevComponents.DotNetBar.LabelX lblMaxPixels;
    private DevComponents.DotNetBar.LabelX label22;
    private DevComponents.DotNetBar.LabelX label9;
    private DevComponents.DotNetBar.LabelX lblFirmware;
    private DevComponents.DotNetBar.LabelX lblInputs;
    private DevComponents.DotNetBar.LabelX label19;
    private DevComponents.DotNetBar.LabelX lbCtrlTyp;
    private DevComponents.DotNetBar.LabelX lblOutputs;
    private DevComponents.DotNetBar.LabelX label8;
    private DevComponents.DotNetBar.LabelX label6;
    private DevComponents.DotNetBar.LabelX lblModel;
    private DevComponents.DotNetBar.Controls.TextBoxX tbName;
    private DevComponents.DotNetBar.Controls.TextBoxX tbMulticast;
    private DevComponents.DotNetBar.LabelX label20;
    private DevComponents.DotNetBar.LabelX label1;
    private DevComponents.DotNetBar.LabelX label25;
    private DevComponents.DotNetBar.Controls.TextBoxX tbMacAddress;
    private DevComponents.DotNetBar.LabelX label26;
    private DevComponents.DotNetBar.Controls.TextBoxX tbGateway;
    private DevComponents.DotNetBar.LabelX label27;
    private DevComponents.DotNetBar.Controls.TextBoxX tbNetMask;
    private DevComponents.DotNetBar.Controls.TextBoxX tbIpAddress;
    private DevComponents.DotNetBar.ButtonX bnImport;
    private DevComponents.DotNetBar.ButtonX bnExport;
    private DevComponents.DotNetBar.ButtonX bnRegister;
    private DevComponents.DotNetBar.ButtonX bnFactoryReset;
    private DevComponents.DotNetBar.ButtonX bnReset;
    private DevComponents.DotNetBar.ButtonX bnSave;
    private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel2;
    private DevComponents.DotNetBar.Controls.GroupPanel gbOutputSettings;
    private DevComponents.DotNetBar.LabelX label4;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cbPixelSource;
    private DevComponents.DotNetBar.LabelX lbRGBFormat;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cbxPixelType;
    private System.Windows.Forms.NumericUpDown nudChannels;
    private DevComponents.DotNetBar.LabelX lbPixeltype;
    private System.Windows.Forms.NumericUpDown nudPixelsPerChannel;
    private DevComponents.DotNetBar.LabelX lbNumChannels;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cbxRgbFormat;
    private DevComponents.DotNetBar.LabelX lblPixelsPerChannel;
    private System.Windows.Forms.ListView lvOutputSettings;
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader2;
    private DevComponents.DotNetBar.LabelX labelX1;
    private DevComponents.DotNetBar.LabelX label5;
    private DevComponents.DotNetBar.SuperTabItem stiPixelOutputs;
    private DevComponents.DotNetBar.SuperTabControlPanel stpVirtual;
    private DevComponents.DotNetBar.Controls.GroupPanel gbVirtualSettings;
    private System.Windows.Forms.NumericUpDown nudVirtualPixelsPerChannel;
    private DevComponents.DotNetBar.LabelX lbVirtualPixelsPerChannel;
    private DevComponents.DotNetBar.LabelX lbVirtualStart;
    private DevComponents.DotNetBar.LabelX lbVirtualMapped;
    private DevComponents.DotNetBar.LabelX lbVirtualChannels;
    private System.Windows.Forms.NumericUpDown nudVirtualStart;
    private DevComponents.DotNetBar.LabelX labelX2;
    private System.Windows.Forms.ListView lvVirtualOutputs;
    private System.Windows.Forms.ColumnHeader columnHeader4;
    private System.Windows.Forms.ColumnHeader columnHeader5;
    private DevComponents.DotNetBar.LabelX label21;
    private DevComponents.DotNetBar.SuperTabItem stiVirtuualOutputs;
    private DevComponents.DotNetBar.SuperTabControlPanel superTabControlPanel3;
    private System.Windows.Forms.CheckBox cbWaitForAck;
    private DevComponents.DotNetBar.ButtonX bnPlayPattern;
    private System.Windows.Forms.TrackBar trackBar1;
    private DevComponents.DotNetBar.LabelX label7;
    private System.Windows.Forms.NumericUpDown nudTestSpeedHz;
    private DevComponents.DotNetBar.LabelX lbActualHz;
    private System.Windows.Forms.NumericUpDown nOutputPort;
    private DevComponents.DotNetBar.LabelX label2;
    private DevComponents.DotNetBar.LabelX label18;
    private DevComponents.DotNetBar.LabelX label17;
    private DevComponents.DotNetBar.LabelX label16;
    private DevComponents.DotNetBar.LabelX lbBlue;
    private DevComponents.DotNetBar.LabelX lbGreen;
    private System.Windows.Forms.NumericUpDown nRGBChannel;
    private DevComponents.DotNetBar.LabelX lbRed;
    private DevComponents.DotNetBar.LabelX label10;
    private DevComponents.DotNetBar.SuperTabItem stiControl;
    private DevComponents.DotNetBar.Controls.CheckBoxX cbDynamicRefresh;
    private System.Windows.Forms.NumericUpDown nudVirtualChannels;
    private DevComponents.DotNetBar.Controls.ComboBoxEx cbVirtualMapped;
    private DevComponents.DotNetBar.Controls.GroupPanel groupPanel2;
    private DevComponents.DotNetBar.Controls.GroupPanel gbRGBBrightness;
    private System.Windows.Forms.TrackBar tbBlue;
    private System.Windows.Forms.TrackBar tbGreen;
    private System.Windows.Forms.TrackBar tbRed;
    private DevComponents.DotNetBar.PanelEx panelEx1;
    private DevComponents.DotNetBar.ButtonX btxCopy;

    /// <summary>
    /// Starts true, so change events raised while the designer code sets up controls are ignored by
    /// the Store methods. DisplayControllerInfo and both list selection handlers set it and clear
    /// it around their own updates.
    /// </summary>
    private bool isLoading = true;
    /// <summary>
    /// Description and enum pairs bound to cbxPixelType. It is rebuilt on each
    /// DisplayControllerInfo call, and cbPixelOutput_SelectedIndexChanged searches it by value to
    /// select the current pixel type.
    /// </summary>
    List<KeyValuePair<string, Enum>> supportedPixels = new List<KeyValuePair<string, Enum>>();

    /// <summary>
    /// Builds only the controls. info, net and pattern stay null, so no device is shown.
    /// </summary>
    public Eth08Details()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Main constructor. It binds the RGB order list before DisplayControllerInfo runs, because
    /// selecting the first output row loads that output's RgbFormat into cbxRgbFormat.
    /// </summary>
    public Eth08Details(LorvoDex_v1_Ethernet net, EventIdentifyResponse info)
      : this()
    {
      this.net = net;
      this.info = info;

      // This is bound once here rather than in DisplayControllerInfo, so an Import keeps the same
      // RGB order list.
      cbxRgbFormat.DataSource = Enum.GetValues(typeof(DeviceOutputs.RgbOrder));

      // The pattern player is given the same protocol object, so test frames go out through the
      // same object as the settings commands.
      pattern = new RgbPattern1(net);

      DisplayControllerInfo();
    }

    /// <summary>
    /// Fills every tab from info. It runs from the constructor and again after Import, so it clears
    /// and rebuilds each list it fills instead of appending to it.
    /// </summary>
    private void DisplayControllerInfo()
    {
      // The label stays hidden until the background update check reports back.
      lblFirmwareUpdateMsg.Visible=false;
      float ver=0;
      // firmwareVer is expected to look like "V1.12". The first character is dropped and the rest
      // is parsed as a float. If parsing fails, ver stays 0 and the device is treated as the
      // oldest firmware, so every feature gated below is hidden.
      float.TryParse(info.firmwareVer.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out ver);

      // Stays set while the pixel type list is rebound, because rebinding can raise cbxPixelType
      // SelectedIndexChanged, which leads to StoreOutputChanges.
      isLoading = true;

      // A new list is made on each call, so entries from an earlier call, such as before an
      // Import, are not kept.
      supportedPixels = new List<KeyValuePair<string, Enum>>();

      // The pixel type list depends on firmware. Below 1.1 there are four types and no ack option.
      // Below 1.12 there are eight types. From 1.12 on, every PixelType value is offered in enum
      // order.
      if (ver < 1.1f)
      {
        AddPixelType(EarlyPixelType.WS2811);         // =0
        AddPixelType(EarlyPixelType.WS2801);         // =1
        AddPixelType(EarlyPixelType.LPD8806);        // =2
        AddPixelType(EarlyPixelType.LPPWM8);      // =8
        cbWaitForAck.Visible = false;
      }
      else
      {
        // From firmware 1.1 on, the No Data Loss option is offered for the test pattern.
        cbWaitForAck.Visible = true;
        // A ComboBox with a DataSource throws if its Items are modified, so the binding is cleared
        // before Items.Clear.
        cbxPixelType.DataSource = null;
        cbxPixelType.Items.Clear();

        if (ver < 1.12f)
        {
          AddPixelType(EarlyPixelType.WS2811);         // =0
          AddPixelType(EarlyPixelType.WS2801);         // =1
          AddPixelType(EarlyPixelType.LPD8806);        // =2
          AddPixelType(EarlyPixelType.APA102);         // =3
          AddPixelType(EarlyPixelType.APA102_GRB);     // =4
          AddPixelType(EarlyPixelType.WS2811_R);       // =5
          AddPixelType(EarlyPixelType.WS2811_B);       // =6
          AddPixelType(EarlyPixelType.WS2811_G);       // =7
        }
        else
        {
          // Each value's display text comes from GetDescription, the same call AddPixelType uses,
          // so both paths produce entries in the same form.
          foreach (Enum val in Enum.GetValues(typeof(DeviceOutputs.PixelType)))
          {
            supportedPixels.Add(new KeyValuePair<string, Enum>(val.GetDescription(), val));
          }
        }
      }

      // Setting DataSource to null first detaches any earlier binding before the new list is
      // attached.
      cbxPixelType.DataSource = null;
      cbxPixelType.DataSource = supportedPixels;
      // "Key" and "Value" are the property names of KeyValuePair, so the description is displayed
      // and the enum is the value.
      cbxPixelType.DisplayMember = "Key";
      cbxPixelType.ValueMember = "Value";

      isLoading = false;

      lblCtrlModel.Text = info.CtrlModel;
      lblFirmware.Text = info.firmwareVer;
      lbCtrlTyp.Text = info.CtrlTypeDescription;
      tbName.Text = info.CtrlName;
      // Each address is held as four bytes and shown as decimal numbers joined by dots, which is
      // the form IPAddress.TryParse reads back in bnSave.
      tbIpAddress.Text = info.IPAddress[0].ToString() + "." + info.IPAddress[1].ToString() + "." + info.IPAddress[2].ToString() + "." + info.IPAddress[3].ToString();
      tbGateway.Text = info.Gateway[0].ToString() + "." + info.Gateway[1].ToString() + "." + info.Gateway[2].ToString() + "." + info.Gateway[3].ToString();
      tbNetMask.Text = info.NetworkMask[0].ToString() + "." + info.NetworkMask[1].ToString() + "." + info.NetworkMask[2].ToString() + "." + info.NetworkMask[3].ToString();
      tbMulticast.Text = info.Multicast[0].ToString() + "." + info.Multicast[1].ToString() + "." + info.Multicast[2].ToString() + "." + info.Multicast[3].ToString();
      // Cleared first because the loop below appends to Text.
      tbMacAddress.Text = "";
      // The MAC is shown as six two-digit uppercase hex bytes separated by single spaces, for
      // example "00 1A 2B 3C 4D 5E". This is the exact format bnSave splits and parses.
      for (int i = 0; i < 6; i++)
      {
        tbMacAddress.Text += info.MacAddress[i].ToString("X2");
        if (i < 5)
          tbMacAddress.Text += " ";
      }


      // The reported output count sets the virtual mapping choices and the loops in bnSave and
      // bnPlayPattern. The output list itself always shows eight rows.
      lblOutputs.Text = info.Outputs.ToString();
      lblInputs.Text = info.Inputs.ToString();
      lblMaxPixels.Text = info.MaxLedsPerOutput.ToString();
      lbLicencedPixels.Text = info.LicencedPixels.ToString();

      // virtual outputs
      cbVirtualMapped.Items.Clear();
      // Index 0 is Disabled and index i is Output i. This lets the combo index be used directly as
      // MappedOutputId, where 0 means disabled.
      cbVirtualMapped.Items.Add("Disabled");
      // With info.Outputs of 8 the combo holds nine entries, Disabled and then Output 1 to Output
      // 8, which replaces the designer's sample items.
      for (int i = 1; i <= info.Outputs; i++)
        cbVirtualMapped.Items.Add("Output " + i);


      // outputs
      this.lvOutputSettings.Items.Clear();
      // Always eight rows, whatever info.Outputs says. SetOutputDescription shows Disabled for any
      // row beyond OutputConfig.
      for (int i = 0; i < 8; i++)
      {
        // Each row needs two extra subitems because SetOutputDescription writes to SubItems[1] and
        // SubItems[2].
        ListViewItem lvi = new ListViewItem();
        lvi.SubItems.Add("");
        lvi.SubItems.Add("");

        SetOutputDescription(lvi, i);

        this.lvOutputSettings.Items.Add(lvi);
      }
      // Selecting the first row raises SelectedIndexChanged, which loads that output into the
      // editor controls.
      lvOutputSettings.Items[0].Selected = true;

      // virtual outputs
      this.lvVirtualOutputs.Items.Clear();
      // Ten virtual rows are always shown, and SetVirtualOutputDescription marks any row beyond
      // VirtualOutputConfig as Disabled.
      for (int i = 0; i < 10; i++)
      {
        ListViewItem lvi = new ListViewItem();
        lvi.SubItems.Add("");
        lvi.SubItems.Add("");

        SetVirtualOutputDescription(lvi, i);

        this.lvVirtualOutputs.Items.Add(lvi);
      }
      // Raises lvVirtualOutputs SelectedIndexChanged, which loads virtual output 0 into the
      // virtual editors.
      lvVirtualOutputs.Items[0].Selected = true;


      tbName.Text = info.CtrlName;
      tbName.ReadOnly = false;



      if (ver < 1.1f)
      {
        // Below firmware 1.1 both refresh rate labels are hidden and the value text is left unset.
        lblFrameRate.Visible = false;
        lbRefreshRate.Visible = false;
      }
      else
      {
        // Shows the current rate followed by the device's range, for example "40Hz (20Hz - 60Hz)".
        lblFrameRate.Text = info.FrameRate.ToString() + "Hz (" + info.MinFrameRate.ToString() + "Hz - " + info.MaxFrameRate.ToString() + "Hz)";

        lbRefreshRate.Visible = true;
        lblFrameRate.Visible = true;
      }

      // A temperature of -128 is treated as no reading and hides the temperature line, like
      // firmware below 1.11.
      if ((ver < 1.11f) || (info.Temperature == -128))
      {
        lblTemperature.Visible = false;
        lblTemperatureLabel.Visible = false;
      }
      else
      {
        // Shows the current reading followed by the recorded range, for example "35°C (20°C -
        // 48°C)".
        lblTemperature.Text = info.Temperature.ToString() + "°C (" + info.MinTemperature + "°C - " + info.MaxTemperature + "°C)";
        lblTemperatureLabel.Visible = true;

      }

      if (ver >= (float)1.12)
      {
        cbDynamicRefresh.Visible = true;
        // Bit 0 of Flags set means dynamic refresh is off, so the check box shows the inverse.
        // bnSave applies the same inversion when writing the flag back.
        cbDynamicRefresh.Checked = (info.Flags & 0x01) == 0;  // flip the sense and send via a user friendly check box
      }
      else
      {
        cbDynamicRefresh.Visible = false;
      }

      // The callback may arrive on a worker thread; UpdateCheckCompleted marshals it back to the
      // UI thread.
      FirmwareUpdate.CheckForUpdateInBackground(info.CtrlModel, info.firmwareVer, UpdateCheckCompleted);

    }

    /// <summary>
    /// Pixel chips offered by firmware before 1.12, in the controller's own order (the list index is
    /// what is saved). DeviceOutputs.PixelType lists the chips of later firmware.
    /// </summary>
    private enum EarlyPixelType
    {
      [Description("WS 2811")] WS2811 = 0,
      [Description("WS 2801")] WS2801 = 1,
      [Description("LPD 8806")] LPD8806 = 2,
      [Description("APA 102")] APA102 = 3,
      [Description("APA 102 (GRB)")] APA102_GRB = 4,
      [Description("WS 2811 (R)")] WS2811_R = 5,
      [Description("WS 2811 (B)")] WS2811_B = 6,
      [Description("WS 2811 (G)")] WS2811_G = 7,
      /// <summary>
      /// StoreOutputChanges saves the enum value, not the list position, so on firmware below 1.1
      /// the fourth entry, at index 3, saves 8.
      /// </summary>
      [Description("LPD PWM 8")] LPPWM8 = 8
    }

    /// <summary>
    /// Appends one entry to supportedPixels with the value's description as display text. The order
    /// of the calls sets the order of the combo.
    /// </summary>
    private void AddPixelType(Enum value)
    {
      supportedPixels.Add(new KeyValuePair<string, Enum>(value.GetDescription(), value));
    }

    /// <summary>
    /// Callback passed to FirmwareUpdate.CheckForUpdateInBackground. Its signature must match
    /// FirmwareUpdate.CheckCompleted, because BeginInvoke wraps this method in that delegate type.
    /// </summary>
    private void UpdateCheckCompleted(string controllerType, string FirmwareVersion, bool updateAvailable, string version)
    {

      try
      {
        if (this.InvokeRequired)
        {
          // This re-enters the same method on the UI thread with the same arguments.
          this.BeginInvoke(new FirmwareUpdate.CheckCompleted(UpdateCheckCompleted), new object[] { controllerType, FirmwareVersion, updateAvailable, version });
        }
        else
        {
          // info is null only when the parameterless constructor was used.
          if (info != null)
          {
            // Results are ignored unless they match the model and firmware currently shown, which
            // may have changed after an import.
            if ((info.CtrlModel == controllerType) && (info.firmwareVer == FirmwareVersion))
            {

              if (updateAvailable)
              {
                lblFirmwareUpdateMsg.ForeColor = Color.Red;
                lblFirmwareUpdateMsg.Text = "New firmware V" + version + " is available for this device.";
                lblFirmwareUpdateMsg.Visible = true;
              }
              else
              {
                lblFirmwareUpdateMsg.ForeColor = Color.FromKnownColor(KnownColor.Control);
                lblFirmwareUpdateMsg.Text = "This device has the latest firmware installed";
                lblFirmwareUpdateMsg.Visible = true;
              }
            }
          }
        }
      }
      catch { } // user has closed thecontrol - ignore
    }

    /// <summary>
    /// Ping.Send is synchronous, so the UI thread blocks until a reply arrives or the default
    /// timeout expires. Any status other than Success counts as unreachable.
    /// </summary>
    private bool Ping(string ipaddress)
    {
      System.Net.NetworkInformation.Ping pingSender = new System.Net.NetworkInformation.Ping();
      System.Net.NetworkInformation.PingReply reply = pingSender.Send(ipaddress);

      if (reply.Status == System.Net.NetworkInformation.IPStatus.Success)
        return true;
      return false;
    }

    /// <summary>
    /// Asks for confirmation, checks that the device answers a ping, then sends reset code 0 to the
    /// address in IPDetails rather than the address in the IP text box.
    /// </summary>
    private void bnReset_Click(object sender, EventArgs e)
    {
      DialogResult ret;
      ret = MessageBox.Show("Are you sure you wish to Reboot this Device ?", "Device Reboot", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

      if (ret == System.Windows.Forms.DialogResult.Yes)
      {
        if (Ping(info.IPDetails.Address.ToString()))
        {
          net.ResetController(info.IPDetails.Address.ToString(), 0);
        }
        else
        {
          MessageBox.Show("Error - Please ensure the controller is connected and on the same subnet. The controller maybe visible but you cannot change settings on the controller if it is on a different subnet.", "Connect Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    /// <summary>
    /// Needs two confirmations before anything is sent. Declining either dialog sends nothing.
    /// </summary>
    private void bnFactoryReset_Click(object sender, EventArgs e)
    {
      // The modifier keys are read at click time, before the dialogs, so Shift+Ctrl must be held
      // when clicking the button. Adding Alt makes the comparison fail.
      bool reset_to_defaults = (System.Windows.Forms.Control.ModifierKeys == (Keys.Shift | Keys.Control)); // hidden admin override
      DialogResult ret;

      ret = MessageBox.Show("Are you sure you wish to Reset this Device to its Factory Settings?", "Device Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      if (ret == DialogResult.Yes)
      {
        ret = MessageBox.Show("All settings on this device will be lost and it will restart with its Factory default settings. Are you sure you want to continue?", "Device Reset", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
        {
          if (ret == DialogResult.Yes)
          {
            if (Ping(info.IPDetails.Address.ToString()))
            {
              // Reset code 2 is sent only with the Shift+Ctrl override and code 1 otherwise. Code
              // 0 is used by Reboot Device.
              if (reset_to_defaults)
              {
                net.ResetController(info.IPDetails.Address.ToString(), 2);
              }
              else
              {
                net.ResetController(info.IPDetails.Address.ToString(), 1);
              }
            }
            else
            {
              MessageBox.Show("Error - Please ensure the controller is connected and on the same subnet. The controller maybe visible but you cannot change settings on the controller if it is on a different subnet.", "Connect Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
          }
        }
      }

    }

    /// <summary>
    /// Opens the registration form for this device with its address, model, firmware and serial
    /// number. The identification request is made only when the form closes with OK.
    /// </summary>
    private void bnRegister_Click(object sender, EventArgs e)
    {
      if (info != null)
      {
        DeviceRegistrationForm form = new DeviceRegistrationForm(net, info.IPDetails.Address.ToString(), info.CtrlModel, info.firmwareVer, info.SerialNumber);

        if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
        {
          net.IdentificationRequest("");
        }

      }

    }

    /// <summary>
    /// Writes the current info through info.Export. The text boxes are not read here, so a name or
    /// address typed but not yet saved is not exported.
    /// </summary>
    private void bnExport_Click(object sender, EventArgs e)
    {
      if (info != null)
      {
        // A new dialog is created on each click, and Cancel writes nothing.
        SaveFileDialog saveDialog = new SaveFileDialog();
        saveDialog.Filter = "Export|*.exp";
        if (saveDialog.ShowDialog() == DialogResult.OK)
        {
          info.Export(saveDialog.FileName);
        }
      }
    }
    /// <summary>
    /// Loads a response from an .exp file. A null result leaves the display unchanged and shows no
    /// message.
    /// </summary>
    private void bnImport_Click(object sender, EventArgs e)
    {
      if (info != null)
      {
        OpenFileDialog openDialog = new OpenFileDialog();
        openDialog.Filter = "Export|*.exp";
        if (openDialog.ShowDialog() == DialogResult.OK)
        {
          EventIdentifyResponse response_new = info.Import(openDialog.FileName);
          if (response_new != null)
          {
            // The imported settings keep the live device's address details, so Ping and
            // Reconfigure still target the connected device. The IP text box, however, shows the
            // imported address, and Save sends that address.
            response_new.IPDetails = info.IPDetails; // dont want to override existing location
            info = response_new;
            // Redisplaying also starts a new firmware update check for the imported model and
            // version.
            DisplayControllerInfo();
            DevComponents.DotNetBar.MessageBoxEx.Show("Import completed. Please check settings before saving to the controller.", "Import", MessageBoxButtons.OK, MessageBoxIcon.Information);

          }
        }
      }
    }

    /// <summary>
    /// Builds the reconfigure packet in wire order: IP (4), mask (4), gateway (4), MAC (6),
    /// multicast (4), name (20), then 7 bytes per output, then 7 bytes per virtual output, then one
    /// optional flags byte. With 8 outputs and 10 virtual outputs that is 42 + 56 + 70 + 1 = 169
    /// bytes. Any reordering or resizing shifts every later field on the device side.
    /// </summary>
    private void bnSave_Click(object sender, EventArgs e)
    {
      // Packet bytes collect here in wire order. Any early return drops them without sending
      // anything.
      List<byte> response = new List<byte>();

      IPAddress value;

      // IPAddress.TryParse also accepts shortened forms, so "10.1" is stored as 10.0.0.1.
      if (!IPAddress.TryParse(tbIpAddress.Text, out value))
      {
        MessageBox.Show("Invalid IP Address. Must be in the format x.x.x.x", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // GetAddressBytes returns network order, so the first dotted number becomes the first byte
      // sent.
      response.AddRange(value.GetAddressBytes());

      if (!IPAddress.TryParse(tbNetMask.Text, out value))
      {
        MessageBox.Show("Invalid Network Mask. Must be in the format x.x.x.x", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      response.AddRange(value.GetAddressBytes());

      if (!IPAddress.TryParse(tbGateway.Text, out value))
      {
        MessageBox.Show("Invalid Gateway Address. Must be in the format x.x.x.x", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      response.AddRange(value.GetAddressBytes());


      // The text is split on single spaces only, so a MAC separated by colons or dashes gives one
      // part and fails the count check.
      string[] mac = tbMacAddress.Text.Split(' ');
      if (mac.Length != 6)
      {
        MessageBox.Show("Invalid Mac Address. Must be 6 hexadecimal values seperated by spaces", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }

      // Parses the six parts in order and adds one byte per part. A bad part stops the method
      // before any later field is added.
      for (int i = 0; i < 6; i++)
      {
        byte macByte;
        // HexNumber parsing takes the digits without any "0x" prefix, and each part must fit in a
        // byte, so "1FF" is rejected. Two spaces in a row produce an empty part, which fails
        // either the count or the parse.
        if (!Byte.TryParse(mac[i], NumberStyles.HexNumber, CultureInfo.InvariantCulture, out macByte))
        {
          MessageBox.Show("Invalid Mac Address. Must be 6 hexadecimal values seperated by spaces", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
        response.Add(macByte);
      }



      if (!IPAddress.TryParse(tbMulticast.Text, out value))
      {
        MessageBox.Show("Invalid Multicast Address. Must be in the format x.x.x.x", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      if (value.GetAddressBytes()[0] != 224)
      {
        MessageBox.Show("Invalid Multicast Address. Must be in the range 224.x.x.x", "Bad Format", MessageBoxButtons.OK, MessageBoxIcon.Information);
        return;
      }
      // These four bytes sit between the MAC and the name in the packet.
      response.AddRange(value.GetAddressBytes());


      // tbName has MaxLength 20, so a typed name pads to exactly 20 bytes. Characters outside
      // ASCII are encoded as '?'.
      response.AddRange(System.Text.Encoding.ASCII.GetBytes((tbName.Text).PadRight(20)));

      // Total channel count of the outputs that are not off, compared with LicencedPixels after
      // the output loop.
      int  SumOfUsedPixels=0;
      // This loops over info.Outputs, not the eight list rows, so the packet carries one 7-byte
      // block per reported output.
      for (int i = 0; i < info.Outputs; i++)
      {
        // Sixteen-bit values go high byte first, so 7200 is sent as 0x1C, 0x20. Anything above
        // 65535 would lose its upper bits, but the NumericUpDown limits of 7200 keep values well
        // inside that.
        response.Add((byte)(info.OutputConfig[i].NoOfChannels >> 8));
        response.Add((byte)(info.OutputConfig[i].NoOfChannels & 0xff));

        // Every output that is not off counts here, duplicates included, and only NoOfChannels is
        // summed, not multiplied by pixels per channel. Two 500-channel outputs where one
        // duplicates the other therefore count as 1000.
        if (info.OutputConfig[i].Source != 255)
        {
          SumOfUsedPixels += info.OutputConfig[i].NoOfChannels;
        }
        // Pixels per channel follows the channel count and is also sent high byte first.
        response.Add((byte)(info.OutputConfig[i].OutputsPerChannels >> 8));
        response.Add((byte)(info.OutputConfig[i].OutputsPerChannels & 0xff));


        // OutputType is the enum value saved by the editor. RgbFormat is cast to a byte, so its
        // enum value is what goes into the packet.
        response.Add(info.OutputConfig[i].OutputType);
        response.Add((byte)(info.OutputConfig[i].RgbFormat));
        // Source is the zero-based index of the output whose data this output repeats: its own
        // index when it drives its own pixels, or 255 when it is off.
        response.Add(info.OutputConfig[i].Source);
      }

      // Firmware reporting exactly "V1.02" skips the licence check. Any other string, including an
      // unparsable one, is checked.
      if (info.firmwareVer != "V1.02")
      {
        // The check runs after the output bytes are built but before anything is sent, so
        // returning here discards the packet and the device is left unchanged.
        if (SumOfUsedPixels> info.LicencedPixels)
        {
          MessageBox.Show("Your configuration requires " + SumOfUsedPixels.ToString() + " channels but your licence only allows "+ info.LicencedPixels.ToString() + " channels -  Please check output settings or upgrade your device licence.", "Licenced Channels Exceeded", MessageBoxButtons.OK, MessageBoxIcon.Information);
          return;
        }
      }
        
      

      // Each virtual entry adds seven bytes: the mapped output, then start, pixels per channel and
      // channel count as 16-bit values, high byte first. An empty list adds nothing.
      if (info.VirtualOutputConfig.Count > 0)
      {
        foreach (VirtualOutputs vo in info.VirtualOutputConfig)
        {
          // MappedOutputId 0 means disabled, and 1 to Outputs names an output, the same numbering
          // as the cbVirtualMapped index.
          response.Add((byte)vo.MappedOutputId);
          response.Add((byte)(vo.StartAddress >> 8));
          response.Add((byte)(vo.StartAddress & 0xff));
          response.Add((byte)(vo.OutputsPerChannels >> 8));
          response.Add((byte)(vo.OutputsPerChannels & 0xff));
          response.Add((byte)(vo.NoOfChannels >> 8));
          response.Add((byte)(vo.NoOfChannels & 0xff));
        }
      }

      // The version is parsed the same way as in DisplayControllerInfo. An unparsable string gives
      // 0, so no flags byte is added.
      float ver = 0;
      float.TryParse(info.firmwareVer.Substring(1), NumberStyles.Float, CultureInfo.InvariantCulture, out ver);

      // The flags byte is appended only for firmware 1.12 or later, so older firmware receives a
      // packet one byte shorter. This must stay in step with the visibility rule in
      // DisplayControllerInfo.
      if (ver >= 1.12 && cbDynamicRefresh.Visible == true)
      {
        // Only bit 0 is used, and the other bits of the byte are sent as zero.
        byte OtherControllerFlags = 0;
        if (cbDynamicRefresh.Checked == false)
        {
          OtherControllerFlags |= 0x01;     // dynamic refresh is set bu the 'off' bit
        }
        response.Add(OtherControllerFlags);
      }
      
      // Ping and send both use the address held in IPDetails, even when tbIpAddress holds a
      // different one.
      if (Ping(info.IPDetails.Address.ToString()))
      {
        // The packet holds 42 fixed bytes, followed by a length that depends on info.Outputs, the
        // number of virtual entries and the optional flags byte.
        net.Reconfigure(info.IPDetails.Address.ToString(), response.ToArray());
        System.Windows.Forms.MessageBox.Show("Settings sent to device.", "Completed", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }
      else
      {
        MessageBox.Show("Error - Please ensure the controller is connected and on the same subnet. The controller maybe visible but you cannot change settings on the controller if it is on a different subnet.", "Connect Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }
    }

    /// <summary>
    /// Shared handler for the source, pixel type and RGB format combos and both NumericUpDown
    /// editors. Nothing is stored while no source entry is selected.
    /// </summary>
    private void OutputConfig_ValueChanged(object sender, EventArgs e)
    {
      if (cbPixelSource.SelectedItem != null)
      {
        // Copy To All is offered only when the output drives its own pixels or is off, never when
        // it duplicates another output.
        btxCopy.Visible = (cbPixelSource.SelectedItem.ToString() == "Enabled" ||
                          cbPixelSource.SelectedItem.ToString() == "Disabled");
        StoreOutputChanges();
      }
    }

    /// <summary>
    /// Copies the five editor values into the selected output entry and redraws its list row. It
    /// returns early while loading, when info is null, or when exactly one row is not selected.
    /// </summary>
    private void StoreOutputChanges()
    {

      // While isLoading is set, change events come from the code filling the editors and must not
      // be written back into the config.
      if (isLoading)
        return;

      if (info == null)
        return;

      if (lvOutputSettings.SelectedIndices.Count != 1)
        return;

      int idx = lvOutputSettings.SelectedIndices[0];

      // idx indexes OutputConfig directly, so list row n edits OutputConfig[n].
      DeviceOutputs output = info.OutputConfig[idx];

      // The last entry is always Disabled, and -1 means nothing is selected. Both store 255,
      // meaning the output is off.
      if (cbPixelSource.SelectedIndex == cbPixelSource.Items.Count - 1 || cbPixelSource.SelectedIndex < 0 || cbPixelSource.SelectedIndex > 255)
        output.Source = 255; // pixel off
      else
        output.Source = (byte)cbPixelSource.SelectedIndex;

      // NumericUpDown values are decimals and the casts drop any fraction. These editors hold
      // whole numbers from 0 to 7200 and from 1 to 7200.
      output.NoOfChannels = (int)nudChannels.Value;
      output.OutputsPerChannels = (int)nudPixelsPerChannel.Value;
      // This stores the enum value of the selected entry, not its position in cbxPixelType.
      // SetOutputDescription casts it back to PixelType, and cbPixelOutput_SelectedIndexChanged
      // restores it as a value.
      output.OutputType = Convert.ToByte(cbxPixelType.SelectedValue);
      // cbxRgbFormat is bound to Enum.GetValues, so SelectedItem is a boxed RgbOrder.
      output.RgbFormat = (DeviceOutputs.RgbOrder)cbxRgbFormat.SelectedItem;

      SetOutputDescription(lvOutputSettings.Items[idx], idx);

    }

    /// <summary>
    /// Virtual counterpart of StoreOutputChanges with the same early returns. The mapped combo
    /// index is stored directly as MappedOutputId.
    /// </summary>
    private void StoreVirtualOutputChanges()
    {

      if (isLoading)
        return;

      if (info == null)
        return;

      if (lvVirtualOutputs.SelectedIndices.Count != 1)
        return;

      int idx = lvVirtualOutputs.SelectedIndices[0];

      VirtualOutputs output = info.VirtualOutputConfig[idx];

      output.MappedOutputId = cbVirtualMapped.SelectedIndex;
      output.StartAddress = (int)nudVirtualStart.Value;
      output.OutputsPerChannels = (int)nudVirtualPixelsPerChannel.Value;
      output.NoOfChannels = (int)nudVirtualChannels.Value;

      SetVirtualOutputDescription(lvVirtualOutputs.Items[idx], idx);

    }
    /// <summary>
    /// Shared handler for the mapped combo and the three virtual NumericUpDown editors.
    /// </summary>
    private void VirtualOutput_ValueChanged(object sender, EventArgs e)
    {
      StoreVirtualOutputChanges();
    }

    /// <summary>
    /// Writes the number and summary of output idx into a list row, with one-based numbering, so
    /// idx 0 shows as 1. It reads only info and never the editors, so the row shows whatever the
    /// Store methods last saved.
    /// </summary>
    private void SetOutputDescription(ListViewItem lvi, int idx)
    {
      lvi.Text = (idx + 1).ToString();

      // Rows past the end of OutputConfig show Disabled instead of failing, which is how the fixed
      // eight rows handle fewer configured outputs.
      if (info.OutputConfig.Count <= idx || info.OutputConfig[idx].Source == 255)
      {
        lvi.SubItems[1].Text = "Disabled";
        lvi.SubItems[2].Text = "";
        return;
      }

      // Source equal to the output's own index means it drives its own pixels. The label then
      // shows channels times pixels per channel, so 170 × 3 gives "510 x" followed by the type
      // name.
      if (info.OutputConfig[idx].Source == idx)
      {
        lvi.SubItems[1].Text = (info.OutputConfig[idx].NoOfChannels * info.OutputConfig[idx].OutputsPerChannels).ToString() + " x " + ((DeviceOutputs.PixelType)info.OutputConfig[idx].OutputType).GetDescription();
      }
      else
      {
        // Duplicate rows show the one-based source, so Source 2 displays "Duplicate 3".
        lvi.SubItems[1].Text = "Duplicate " + (info.OutputConfig[idx].Source + 1);
      }
    }

    /// <summary>
    /// Writes the id and mapping summary for virtual output idx. The Mapping text uses
    /// MappedOutputId directly as the one-based output number.
    /// </summary>
    private void SetVirtualOutputDescription(ListViewItem lvi, int idx)
    {
      // Virtual rows are labelled from 10 upward.
      lvi.Text = (idx + 10).ToString();

      // When the entry is missing or its MappedOutputId is 0, Disabled is shown and no channel
      // range is displayed.
      if (info.VirtualOutputConfig.Count <= idx || info.VirtualOutputConfig[idx].MappedOutputId == 0)
      {
        lvi.SubItems[1].Text = "Disabled";
        return;
      }


      // The end of the range is start plus channels minus one, so start 1 with 100 channels shows
      // "1 - 100".
      lvi.SubItems[1].Text = "Output " + info.VirtualOutputConfig[idx].MappedOutputId + " ( " + info.VirtualOutputConfig[idx].StartAddress + " - " + (info.VirtualOutputConfig[idx].StartAddress + info.VirtualOutputConfig[idx].NoOfChannels - 1) + " )";

    }
    /// <summary>
    /// Handles lvOutputSettings selection. It rebuilds the source list for the selected row, then
    /// loads that row's settings into the editors.
    /// </summary>
    private void cbPixelOutput_SelectedIndexChanged(object sender, EventArgs e)
    {
      // isLoading stays set while the editors are filled, so their change events do not write back
      // into the selected output.
      isLoading = true;

      if (info != null)
      {
        if (lvOutputSettings.SelectedItems.Count == 1)
        {
          DeviceOutputs output = info.OutputConfig[(int)lvOutputSettings.SelectedIndices[0]];

          // The group title uses the one-based output number, the same as the Output column.
          gbOutputSettings.Text = "Output " + (lvOutputSettings.SelectedIndices[0] + 1) + " Settings";

          // duplicate options
          cbPixelSource.Items.Clear();
          // Eight source entries, one per list row. For row 3, which is index 2, entry 2 reads
          // Enabled and entry 0 reads Duplicate Output 1, so the combo index equals the Source
          // value.
          for (int i = 0; i < 8; i++)
          {
            if (i != lvOutputSettings.SelectedIndices[0])
              cbPixelSource.Items.Add("Duplicate Output " + (i + 1));
            else
              cbPixelSource.Items.Add("Enabled");
          }
          // StoreOutputChanges and btxCopy_Click recognise Disabled by its being the last item.
          cbPixelSource.Items.Add("Disabled"); // 'disabled' listuitem should always be the last item

          // Any Source beyond the last output entry, which includes 255, selects the Disabled
          // entry at index 8.
          if (output.Source >= cbPixelSource.Items.Count - 1)
            cbPixelSource.SelectedIndex = 8;
          else
            cbPixelSource.SelectedIndex = output.Source;

          // NumericUpDown.Value throws when the value lies outside Minimum and Maximum. The catch
          // then leaves the previous value on screen.
          try
          {
            nudChannels.Value = output.NoOfChannels;
          }
          catch { }

          try
          {
            nudPixelsPerChannel.Value = output.OutputsPerChannels;
          }
          catch { }

          // When no entry matches OutputType, FindIndex returns -1, and assigning that clears the
          // pixel type selection.
          try
          {
            // The list holds EarlyPixelType or PixelType entries, so the entry is found by value.
            cbxPixelType.SelectedIndex = supportedPixels.FindIndex(p => Convert.ToByte(p.Value) == output.OutputType);
          }
          catch { }

          try
          {
            cbxRgbFormat.SelectedItem = output.RgbFormat;
          }
          catch { }

        }
      }

      isLoading = false;
    }

    /// <summary>
    /// Loads the selected virtual output into its editors while isLoading is set, so the change
    /// events this causes do not write back.
    /// </summary>
    private void cbVirtualOutput_SelectedIndexChanged(object sender, EventArgs e)
    {

      isLoading = true;

      if (info != null)
      {
        if (lvVirtualOutputs.SelectedIndices.Count == 1)
        {

          int idx = lvVirtualOutputs.SelectedIndices[0];

          // The title uses idx + 1 while the Virtual Id column shows idx + 10, so the first row is
          // titled Virtual Output 1 but listed as 10.
          gbVirtualSettings.Text = "Virtual Output " + (idx + 1);


          VirtualOutputs output = info.VirtualOutputConfig[idx];

          try
          {
            // An id above the combo's last index throws, and the exception is caught, leaving the
            // previous selection on screen.
            cbVirtualMapped.SelectedIndex = output.MappedOutputId;
          }
          catch { }

          try
          {
            // nudVirtualStart has a minimum of 1, so a StartAddress of 0 throws here and the
            // previous value stays shown.
            nudVirtualStart.Value = output.StartAddress;
          }
          catch { }

          try
          {
            nudVirtualPixelsPerChannel.Value = output.OutputsPerChannels;
          }
          catch { }

          try
          {
            nudVirtualChannels.Value = output.NoOfChannels;
          }
          catch { }

        }

      }

      isLoading = false;

    }

    /// <summary>
    /// Shared by the three colour trackbars. Only the moved bar's label is updated, but all three
    /// current values are sent together, so every move sends a full colour.
    /// </summary>
    private void RGBtrackbar_ValueChanged(object sender, EventArgs e)
    {
      if (sender == tbRed)
        lbRed.Text = tbRed.Value.ToString();
      else if (sender == tbGreen)
        lbGreen.Text = tbGreen.Value.ToString();
      else if (sender == tbBlue)
        lbBlue.Text = tbBlue.Value.ToString();
      // The trackbars run from 0 to 255, so these casts never wrap.
      Byte red = (byte)tbRed.Value;
      Byte green = (byte)tbGreen.Value;
      Byte blue = (byte)tbBlue.Value;

      // The target is sent as "address#output". Channel 0 sets every channel on that output; any
      // other number sets only that channel.
      string _host = info.IPDetails.Address.ToString();
      _host += "#" + nOutputPort.Value.ToString();
      if (nRGBChannel.Value == 0)
        net.BrightnessRGBAll(_host, red, green, blue);
      else
        net.BrightnessRGBSingle(_host, (int)nRGBChannel.Value, red, green, blue);
    }

    private void trackBar1_ValueChanged(object sender, EventArgs e)
    {
      // The trackbar and the NumericUpDown both cover 1 to 200 and update each other. The
      // inequality checks stop the two ValueChanged handlers from looping.
      if (trackBar1.Value != nudTestSpeedHz.Value)
        nudTestSpeedHz.Value = trackBar1.Value;
    }

    private void nudTestSpeedHz_ValueChanged(object sender, EventArgs e)
    {
      // This also changes the speed of a pattern that is already playing.
      if (pattern != null)
        pattern.TargetHz = (int)nudTestSpeedHz.Value;
      if (trackBar1.Value != nudTestSpeedHz.Value)
        trackBar1.Value = (int)nudTestSpeedHz.Value;
    }

    /// <summary>
    /// Toggles the test pattern. The button text, the lock on the ack check box and the timer all
    /// follow the player's IsPlaying state.
    /// </summary>
    private void bnPlayPattern_Click(object sender, EventArgs e)
    {
      if (pattern.IsPlaying)
      {
        pattern.Stop();
        timer.Stop();
        bnPlayPattern.Text = "Start RGB Pattern";
        cbWaitForAck.Enabled = true;
        lbActualHz.Text = "Stopped";
      }
      else
      {
        // One entry per reported output. Outputs that duplicate another output or are off get 0
        // channels.
        List<int> enabledPixelPerOutput = new List<int>();

        // ensure all pixel ouputs are included
        for (int ouput = 0; ouput < info.Outputs; ouput++)
        {
          if (info.OutputConfig[ouput].Source == ouput)
            enabledPixelPerOutput.Add(info.OutputConfig[ouput].NoOfChannels);
          else
            enabledPixelPerOutput.Add(0);
        }

        // Both the visibility and the tick of cbWaitForAck are passed. The box is visible only for
        // firmware 1.1 and later, as set in DisplayControllerInfo.
        pattern.Start(enabledPixelPerOutput, info.IPDetails.Address.ToString(), (int)nudTestSpeedHz.Value, cbWaitForAck.Visible, cbWaitForAck.Checked);
        // The ack choice is locked while the pattern plays and unlocked again on stop.
        cbWaitForAck.Enabled = false;
        bnPlayPattern.Text = "Stop RGB Pattern";
        // A new timer is created on each start and stopped on each stop. At 200 ms the statistics
        // refresh five times a second.
        timer = new Timer();
        timer.Interval = 200;
        timer.Tick += new EventHandler(timer_Tick);
        timer.Start();
      }


    }

    /// <summary>
    /// Runs on the UI thread every 200 ms while a pattern plays and rebuilds the statistics text
    /// from the player's counters each time.
    /// </summary>
    private void timer_Tick(object sender, EventArgs e)
    {
      if (pattern != null)
      {
        // ActualHz is read on every tick, so the label follows speed changes made while the
        // pattern plays.
        lbActualHz.Text = "Actual : " + pattern.ActualHz + "Hz" + Environment.NewLine;

        if(pattern.ControllerSupportsAcks)
        {
          lbActualHz.Text += "Data Sent : " + pattern.PacketsSent + Environment.NewLine;
          lbActualHz.Text += "Data Recvd :" + pattern.PacketsAcknowleged + Environment.NewLine;
          // Lost packets are counted as sent minus acknowledged.
          lbActualHz.Text += "Data Lost :" + (pattern.PacketsSent - pattern.PacketsAcknowleged);
        }


      }
    }

    /// <summary>
    /// Stops any running pattern so it does not keep sending after the panel is hidden. The control
    /// is hidden, not disposed.
    /// </summary>
    public void Close()
    {
      if ((pattern != null) && (pattern.IsPlaying))
      {
        pattern.Stop();
        timer.Stop();
      }
      this.Visible = false;
    }

    // this copies source settings from the currently selected output to all outputs
    private void btxCopy_Click(object sender, EventArgs e)
    {

      // Nothing happens when info is null or when exactly one row is not selected.
      if (info != null)
      {
        if (lvOutputSettings.SelectedIndices.Count == 1)
        {

          // is 'disabled' selected in the 'pixel source' dropdown?
          bool disable = false;
          // Uses the same Disabled rule as StoreOutputChanges, so Copy To All and single edits
          // agree on what Disabled means.
          if (cbPixelSource.SelectedIndex == cbPixelSource.Items.Count - 1 || cbPixelSource.SelectedIndex < 0 || cbPixelSource.SelectedIndex > 255)
          {
            disable = true;
          }

          // This assumes OutputConfig holds at least as many entries as the eight list rows. Each
          // output either becomes its own source or is switched off, and all take the editor's
          // current values.
          for (int i = 0; i < lvOutputSettings.Items.Count; i++)
          {

            DeviceOutputs output = info.OutputConfig[i];

            if(disable)
            {
              output.Source = 255;
            }
            else
            {
              output.Source = (byte)i; // this output is the pixel source
            }

            output.NoOfChannels = (int)nudChannels.Value;
            output.OutputsPerChannels = (int)nudPixelsPerChannel.Value;
            output.OutputType = Convert.ToByte(cbxPixelType.SelectedValue);
            output.RgbFormat = (DeviceOutputs.RgbOrder)cbxRgbFormat.SelectedItem;


            // Each row is redrawn right after its entry changes, so the list matches info when the
            // loop ends.
            SetOutputDescription(lvOutputSettings.Items[i], i);


          }

        }

      }


    }

    /// <summary>
    /// Disposes the component container, if present, before the base control disposes its child
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out four tabs (Settings, Pixel Outputs, Virtual Outputs and Control) and the bottom
    /// button row, and sets editor ranges such as 0 to 7200 channels, 1 to 200 Hz test speed,
    /// output 0 to 255 and brightness channel 0 to 800. The control event handlers of this class
    /// are attached here, while timer_Tick is attached only when a pattern starts. cbDynamicRefresh
    /// has no handler and is read only when saving.
    /// </summary>
    private void InitializeComponent()
    {
      this.superTabControl1 = new DevComponents.DotNetBar.SuperTabControl();
      this.stpVirtual = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.gbVirtualSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.nudVirtualChannels = new System.Windows.Forms.NumericUpDown();
      this.cbVirtualMapped = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.nudVirtualPixelsPerChannel = new System.Windows.Forms.NumericUpDown();
      this.lbVirtualPixelsPerChannel = new DevComponents.DotNetBar.LabelX();
      this.lbVirtualStart = new DevComponents.DotNetBar.LabelX();
      this.lbVirtualMapped = new DevComponents.DotNetBar.LabelX();
      this.lbVirtualChannels = new DevComponents.DotNetBar.LabelX();
      this.nudVirtualStart = new System.Windows.Forms.NumericUpDown();
      this.labelX2 = new DevComponents.DotNetBar.LabelX();
      this.lvVirtualOutputs = new System.Windows.Forms.ListView();
      this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
      this.label21 = new DevComponents.DotNetBar.LabelX();
      this.stiVirtuualOutputs = new DevComponents.DotNetBar.SuperTabItem();
      this.superTabControlPanel1 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.cbDynamicRefresh = new DevComponents.DotNetBar.Controls.CheckBoxX();
      this.lblTemperatureLabel = new DevComponents.DotNetBar.LabelX();
      this.lblTemperature = new DevComponents.DotNetBar.LabelX();
      this.lblFirmwareUpdateMsg = new DevComponents.DotNetBar.LabelX();
      this.lbRefreshRate = new DevComponents.DotNetBar.LabelX();
      this.lblFrameRate = new DevComponents.DotNetBar.LabelX();
      this.lbLicencedPixels = new DevComponents.DotNetBar.LabelX();
      this.label3 = new DevComponents.DotNetBar.LabelX();
      this.label24 = new DevComponents.DotNetBar.LabelX();
      this.lblCtrlModel = new DevComponents.DotNetBar.LabelX();
      this.lblMaxPixels = new DevComponents.DotNetBar.LabelX();
      this.label22 = new DevComponents.DotNetBar.LabelX();
      this.label9 = new DevComponents.DotNetBar.LabelX();
      this.lblFirmware = new DevComponents.DotNetBar.LabelX();
      this.lblInputs = new DevComponents.DotNetBar.LabelX();
      this.label19 = new DevComponents.DotNetBar.LabelX();
      this.lbCtrlTyp = new DevComponents.DotNetBar.LabelX();
      this.lblOutputs = new DevComponents.DotNetBar.LabelX();
      this.label8 = new DevComponents.DotNetBar.LabelX();
      this.label6 = new DevComponents.DotNetBar.LabelX();
      this.lblModel = new DevComponents.DotNetBar.LabelX();
      this.tbName = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.tbMulticast = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.label20 = new DevComponents.DotNetBar.LabelX();
      this.label1 = new DevComponents.DotNetBar.LabelX();
      this.label25 = new DevComponents.DotNetBar.LabelX();
      this.tbMacAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.label26 = new DevComponents.DotNetBar.LabelX();
      this.tbGateway = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.label27 = new DevComponents.DotNetBar.LabelX();
      this.tbNetMask = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.tbIpAddress = new DevComponents.DotNetBar.Controls.TextBoxX();
      this.stiSettings = new DevComponents.DotNetBar.SuperTabItem();
      this.superTabControlPanel3 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.groupPanel2 = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.nudTestSpeedHz = new System.Windows.Forms.NumericUpDown();
      this.cbWaitForAck = new System.Windows.Forms.CheckBox();
      this.lbActualHz = new DevComponents.DotNetBar.LabelX();
      this.bnPlayPattern = new DevComponents.DotNetBar.ButtonX();
      this.trackBar1 = new System.Windows.Forms.TrackBar();
      this.label7 = new DevComponents.DotNetBar.LabelX();
      this.gbRGBBrightness = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.tbBlue = new System.Windows.Forms.TrackBar();
      this.tbGreen = new System.Windows.Forms.TrackBar();
      this.tbRed = new System.Windows.Forms.TrackBar();
      this.nOutputPort = new System.Windows.Forms.NumericUpDown();
      this.label2 = new DevComponents.DotNetBar.LabelX();
      this.label10 = new DevComponents.DotNetBar.LabelX();
      this.label18 = new DevComponents.DotNetBar.LabelX();
      this.label17 = new DevComponents.DotNetBar.LabelX();
      this.lbRed = new DevComponents.DotNetBar.LabelX();
      this.label16 = new DevComponents.DotNetBar.LabelX();
      this.nRGBChannel = new System.Windows.Forms.NumericUpDown();
      this.lbBlue = new DevComponents.DotNetBar.LabelX();
      this.lbGreen = new DevComponents.DotNetBar.LabelX();
      this.stiControl = new DevComponents.DotNetBar.SuperTabItem();
      this.superTabControlPanel2 = new DevComponents.DotNetBar.SuperTabControlPanel();
      this.gbOutputSettings = new DevComponents.DotNetBar.Controls.GroupPanel();
      this.label4 = new DevComponents.DotNetBar.LabelX();
      this.cbPixelSource = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lbRGBFormat = new DevComponents.DotNetBar.LabelX();
      this.cbxPixelType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.nudChannels = new System.Windows.Forms.NumericUpDown();
      this.lbPixeltype = new DevComponents.DotNetBar.LabelX();
      this.nudPixelsPerChannel = new System.Windows.Forms.NumericUpDown();
      this.lbNumChannels = new DevComponents.DotNetBar.LabelX();
      this.cbxRgbFormat = new DevComponents.DotNetBar.Controls.ComboBoxEx();
      this.lblPixelsPerChannel = new DevComponents.DotNetBar.LabelX();
      this.lvOutputSettings = new System.Windows.Forms.ListView();
      this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
      this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
      this.labelX1 = new DevComponents.DotNetBar.LabelX();
      this.label5 = new DevComponents.DotNetBar.LabelX();
      this.stiPixelOutputs = new DevComponents.DotNetBar.SuperTabItem();
      this.bnImport = new DevComponents.DotNetBar.ButtonX();
      this.bnExport = new DevComponents.DotNetBar.ButtonX();
      this.bnRegister = new DevComponents.DotNetBar.ButtonX();
      this.bnFactoryReset = new DevComponents.DotNetBar.ButtonX();
      this.bnReset = new DevComponents.DotNetBar.ButtonX();
      this.bnSave = new DevComponents.DotNetBar.ButtonX();
      this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
      this.btxCopy = new DevComponents.DotNetBar.ButtonX();
      ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).BeginInit();
      this.superTabControl1.SuspendLayout();
      this.stpVirtual.SuspendLayout();
      this.gbVirtualSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudVirtualChannels)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudVirtualPixelsPerChannel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudVirtualStart)).BeginInit();
      this.superTabControlPanel1.SuspendLayout();
      this.superTabControlPanel3.SuspendLayout();
      this.groupPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTestSpeedHz)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
      this.gbRGBBrightness.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbRed)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nOutputPort)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nRGBChannel)).BeginInit();
      this.superTabControlPanel2.SuspendLayout();
      this.gbOutputSettings.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudChannels)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPixelsPerChannel)).BeginInit();
      this.panelEx1.SuspendLayout();
      this.SuspendLayout();
      // 
      // superTabControl1
      // 
      this.superTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.superTabControl1.ControlBox.CloseBox.Name = "";
      this.superTabControl1.ControlBox.MenuBox.Name = "";
      this.superTabControl1.ControlBox.Name = "";
      this.superTabControl1.ControlBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.superTabControl1.ControlBox.MenuBox,
            this.superTabControl1.ControlBox.CloseBox});
      this.superTabControl1.Controls.Add(this.superTabControlPanel2);
      this.superTabControl1.Controls.Add(this.superTabControlPanel3);
      this.superTabControl1.Controls.Add(this.superTabControlPanel1);
      this.superTabControl1.Controls.Add(this.stpVirtual);
      this.superTabControl1.Location = new System.Drawing.Point(3, 3);
      this.superTabControl1.Name = "superTabControl1";
      this.superTabControl1.ReorderTabsEnabled = true;
      this.superTabControl1.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
      this.superTabControl1.SelectedTabIndex = 0;
      this.superTabControl1.Size = new System.Drawing.Size(815, 422);
      this.superTabControl1.TabFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.superTabControl1.TabIndex = 4;
      this.superTabControl1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.stiSettings,
            this.stiPixelOutputs,
            this.stiVirtuualOutputs,
            this.stiControl});
      this.superTabControl1.Text = "superTabControl1";
      // 
      // stpVirtual
      // 
      this.stpVirtual.Controls.Add(this.gbVirtualSettings);
      this.stpVirtual.Controls.Add(this.labelX2);
      this.stpVirtual.Controls.Add(this.lvVirtualOutputs);
      this.stpVirtual.Controls.Add(this.label21);
      this.stpVirtual.Dock = System.Windows.Forms.DockStyle.Fill;
      this.stpVirtual.Location = new System.Drawing.Point(0, 25);
      this.stpVirtual.Name = "stpVirtual";
      this.stpVirtual.Size = new System.Drawing.Size(815, 397);
      this.stpVirtual.TabIndex = 2;
      this.stpVirtual.TabItem = this.stiVirtuualOutputs;
      // 
      // gbVirtualSettings
      // 
      this.gbVirtualSettings.BackColor = System.Drawing.Color.Transparent;
      this.gbVirtualSettings.CanvasColor = System.Drawing.SystemColors.Control;
      this.gbVirtualSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.gbVirtualSettings.Controls.Add(this.nudVirtualChannels);
      this.gbVirtualSettings.Controls.Add(this.cbVirtualMapped);
      this.gbVirtualSettings.Controls.Add(this.nudVirtualPixelsPerChannel);
      this.gbVirtualSettings.Controls.Add(this.lbVirtualPixelsPerChannel);
      this.gbVirtualSettings.Controls.Add(this.lbVirtualStart);
      this.gbVirtualSettings.Controls.Add(this.lbVirtualMapped);
      this.gbVirtualSettings.Controls.Add(this.lbVirtualChannels);
      this.gbVirtualSettings.Controls.Add(this.nudVirtualStart);
      this.gbVirtualSettings.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbVirtualSettings.Location = new System.Drawing.Point(315, 82);
      this.gbVirtualSettings.Name = "gbVirtualSettings";
      this.gbVirtualSettings.Size = new System.Drawing.Size(265, 156);
      this.gbVirtualSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.gbVirtualSettings.Style.BackColorGradientAngle = 90;
      this.gbVirtualSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.gbVirtualSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbVirtualSettings.Style.BorderBottomWidth = 1;
      this.gbVirtualSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.gbVirtualSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbVirtualSettings.Style.BorderLeftWidth = 1;
      this.gbVirtualSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbVirtualSettings.Style.BorderRightWidth = 1;
      this.gbVirtualSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbVirtualSettings.Style.BorderTopWidth = 1;
      this.gbVirtualSettings.Style.CornerDiameter = 4;
      this.gbVirtualSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
      this.gbVirtualSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.gbVirtualSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.gbVirtualSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
      this.gbVirtualSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbVirtualSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbVirtualSettings.TabIndex = 147;
      this.gbVirtualSettings.Text = "Virtual Output";
      // 
      // nudVirtualChannels
      // 
      this.nudVirtualChannels.Location = new System.Drawing.Point(123, 69);
      this.nudVirtualChannels.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
      this.nudVirtualChannels.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudVirtualChannels.Name = "nudVirtualChannels";
      this.nudVirtualChannels.Size = new System.Drawing.Size(68, 20);
      this.nudVirtualChannels.TabIndex = 123;
      this.nudVirtualChannels.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudVirtualChannels.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
      // 
      // cbVirtualMapped
      // 
      this.cbVirtualMapped.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbVirtualMapped.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbVirtualMapped.FormattingEnabled = true;
      this.cbVirtualMapped.ItemHeight = 15;
      this.cbVirtualMapped.Items.AddRange(new object[] {
            "Disabled",
            "Pixel Output 1",
            "Pixel Output 2",
            "Pixel Output 3",
            "Pixel Output 4"});
      this.cbVirtualMapped.Location = new System.Drawing.Point(123, 18);
      this.cbVirtualMapped.Name = "cbVirtualMapped";
      this.cbVirtualMapped.Size = new System.Drawing.Size(121, 21);
      this.cbVirtualMapped.TabIndex = 129;
      this.cbVirtualMapped.SelectedIndexChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
      // 
      // nudVirtualPixelsPerChannel
      // 
      this.nudVirtualPixelsPerChannel.Location = new System.Drawing.Point(123, 95);
      this.nudVirtualPixelsPerChannel.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
      this.nudVirtualPixelsPerChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudVirtualPixelsPerChannel.Name = "nudVirtualPixelsPerChannel";
      this.nudVirtualPixelsPerChannel.Size = new System.Drawing.Size(68, 20);
      this.nudVirtualPixelsPerChannel.TabIndex = 124;
      this.nudVirtualPixelsPerChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudVirtualPixelsPerChannel.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
      // 
      // lbVirtualPixelsPerChannel
      // 
      this.lbVirtualPixelsPerChannel.AutoSize = true;
      this.lbVirtualPixelsPerChannel.BackColor = System.Drawing.Color.Transparent;
      this.lbVirtualPixelsPerChannel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbVirtualPixelsPerChannel.Location = new System.Drawing.Point(11, 97);
      this.lbVirtualPixelsPerChannel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbVirtualPixelsPerChannel.Name = "lbVirtualPixelsPerChannel";
      this.lbVirtualPixelsPerChannel.Size = new System.Drawing.Size(98, 15);
      this.lbVirtualPixelsPerChannel.TabIndex = 120;
      this.lbVirtualPixelsPerChannel.Text = "Pixels per Channel:";
      // 
      // lbVirtualStart
      // 
      this.lbVirtualStart.AutoSize = true;
      this.lbVirtualStart.BackColor = System.Drawing.Color.Transparent;
      this.lbVirtualStart.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbVirtualStart.Location = new System.Drawing.Point(34, 47);
      this.lbVirtualStart.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbVirtualStart.Name = "lbVirtualStart";
      this.lbVirtualStart.Size = new System.Drawing.Size(73, 15);
      this.lbVirtualStart.TabIndex = 128;
      this.lbVirtualStart.Text = "Start Channel:";
      // 
      // lbVirtualMapped
      // 
      this.lbVirtualMapped.AutoSize = true;
      this.lbVirtualMapped.BackColor = System.Drawing.Color.Transparent;
      this.lbVirtualMapped.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbVirtualMapped.Location = new System.Drawing.Point(24, 21);
      this.lbVirtualMapped.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbVirtualMapped.Name = "lbVirtualMapped";
      this.lbVirtualMapped.Size = new System.Drawing.Size(81, 15);
      this.lbVirtualMapped.TabIndex = 130;
      this.lbVirtualMapped.Text = "Mapped Output:";
      // 
      // lbVirtualChannels
      // 
      this.lbVirtualChannels.AutoSize = true;
      this.lbVirtualChannels.BackColor = System.Drawing.Color.Transparent;
      this.lbVirtualChannels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbVirtualChannels.Location = new System.Drawing.Point(2, 71);
      this.lbVirtualChannels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbVirtualChannels.Name = "lbVirtualChannels";
      this.lbVirtualChannels.Size = new System.Drawing.Size(106, 15);
      this.lbVirtualChannels.TabIndex = 119;
      this.lbVirtualChannels.Text = "Number of Channels:";
      // 
      // nudVirtualStart
      // 
      this.nudVirtualStart.Location = new System.Drawing.Point(123, 45);
      this.nudVirtualStart.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
      this.nudVirtualStart.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudVirtualStart.Name = "nudVirtualStart";
      this.nudVirtualStart.Size = new System.Drawing.Size(68, 20);
      this.nudVirtualStart.TabIndex = 127;
      this.nudVirtualStart.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudVirtualStart.ValueChanged += new System.EventHandler(this.VirtualOutput_ValueChanged);
      // 
      // labelX2
      // 
      this.labelX2.AutoSize = true;
      this.labelX2.BackColor = System.Drawing.Color.Transparent;
      this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelX2.Location = new System.Drawing.Point(19, 347);
      this.labelX2.Name = "labelX2";
      this.labelX2.Size = new System.Drawing.Size(247, 15);
      this.labelX2.TabIndex = 146;
      this.labelX2.Text = "Select an item from this list to change its settings.";
      // 
      // lvVirtualOutputs
      // 
      this.lvVirtualOutputs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5});
      this.lvVirtualOutputs.FullRowSelect = true;
      this.lvVirtualOutputs.HideSelection = false;
      this.lvVirtualOutputs.Location = new System.Drawing.Point(19, 85);
      this.lvVirtualOutputs.MultiSelect = false;
      this.lvVirtualOutputs.Name = "lvVirtualOutputs";
      this.lvVirtualOutputs.Size = new System.Drawing.Size(219, 256);
      this.lvVirtualOutputs.TabIndex = 145;
      this.lvVirtualOutputs.UseCompatibleStateImageBehavior = false;
      this.lvVirtualOutputs.View = System.Windows.Forms.View.Details;
      this.lvVirtualOutputs.SelectedIndexChanged += new System.EventHandler(this.cbVirtualOutput_SelectedIndexChanged);
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Virtual Id";
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Mapping";
      this.columnHeader5.Width = 150;
      // 
      // label21
      // 
      this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.label21.BackColor = System.Drawing.Color.Transparent;
      this.label21.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label21.Location = new System.Drawing.Point(0, 18);
      this.label21.Name = "label21";
      this.label21.Size = new System.Drawing.Size(806, 61);
      this.label21.TabIndex = 144;
      this.label21.Text = "Additional 'Virtual' outputs may be defined to allow easy access to a specific block of pixels located on one of the outputs.";
      this.label21.TextAlignment = System.Drawing.StringAlignment.Center;
      this.label21.WordWrap = true;
      // 
      // stiVirtuualOutputs
      // 
      this.stiVirtuualOutputs.AttachedControl = this.stpVirtual;
      this.stiVirtuualOutputs.GlobalItem = false;
      this.stiVirtuualOutputs.Name = "stiVirtuualOutputs";
      this.stiVirtuualOutputs.Text = "Virtual Outputs";
      // 
      // superTabControlPanel1
      // 
      this.superTabControlPanel1.Controls.Add(this.cbDynamicRefresh);
      this.superTabControlPanel1.Controls.Add(this.lblTemperatureLabel);
      this.superTabControlPanel1.Controls.Add(this.lblTemperature);
      this.superTabControlPanel1.Controls.Add(this.lblFirmwareUpdateMsg);
      this.superTabControlPanel1.Controls.Add(this.lbRefreshRate);
      this.superTabControlPanel1.Controls.Add(this.lblFrameRate);
      this.superTabControlPanel1.Controls.Add(this.lbLicencedPixels);
      this.superTabControlPanel1.Controls.Add(this.label3);
      this.superTabControlPanel1.Controls.Add(this.label24);
      this.superTabControlPanel1.Controls.Add(this.lblCtrlModel);
      this.superTabControlPanel1.Controls.Add(this.lblMaxPixels);
      this.superTabControlPanel1.Controls.Add(this.label22);
      this.superTabControlPanel1.Controls.Add(this.label9);
      this.superTabControlPanel1.Controls.Add(this.lblFirmware);
      this.superTabControlPanel1.Controls.Add(this.lblInputs);
      this.superTabControlPanel1.Controls.Add(this.label19);
      this.superTabControlPanel1.Controls.Add(this.lbCtrlTyp);
      this.superTabControlPanel1.Controls.Add(this.lblOutputs);
      this.superTabControlPanel1.Controls.Add(this.label8);
      this.superTabControlPanel1.Controls.Add(this.label6);
      this.superTabControlPanel1.Controls.Add(this.lblModel);
      this.superTabControlPanel1.Controls.Add(this.tbName);
      this.superTabControlPanel1.Controls.Add(this.tbMulticast);
      this.superTabControlPanel1.Controls.Add(this.label20);
      this.superTabControlPanel1.Controls.Add(this.label1);
      this.superTabControlPanel1.Controls.Add(this.label25);
      this.superTabControlPanel1.Controls.Add(this.tbMacAddress);
      this.superTabControlPanel1.Controls.Add(this.label26);
      this.superTabControlPanel1.Controls.Add(this.tbGateway);
      this.superTabControlPanel1.Controls.Add(this.label27);
      this.superTabControlPanel1.Controls.Add(this.tbNetMask);
      this.superTabControlPanel1.Controls.Add(this.tbIpAddress);
      this.superTabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControlPanel1.Location = new System.Drawing.Point(0, 25);
      this.superTabControlPanel1.Name = "superTabControlPanel1";
      this.superTabControlPanel1.Size = new System.Drawing.Size(815, 397);
      this.superTabControlPanel1.TabIndex = 1;
      this.superTabControlPanel1.TabItem = this.stiSettings;
      // 
      // cbDynamicRefresh
      // 
      this.cbDynamicRefresh.BackColor = System.Drawing.Color.Transparent;
      this.cbDynamicRefresh.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.cbDynamicRefresh.Location = new System.Drawing.Point(25, 337);
      this.cbDynamicRefresh.Name = "cbDynamicRefresh";
      this.cbDynamicRefresh.Size = new System.Drawing.Size(215, 23);
      this.cbDynamicRefresh.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.cbDynamicRefresh.TabIndex = 139;
      this.cbDynamicRefresh.Text = "Enable Dynamic Refresh";
      // 
      // lblTemperatureLabel
      // 
      this.lblTemperatureLabel.AutoSize = true;
      this.lblTemperatureLabel.BackColor = System.Drawing.Color.Transparent;
      this.lblTemperatureLabel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTemperatureLabel.Location = new System.Drawing.Point(61, 303);
      this.lblTemperatureLabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTemperatureLabel.Name = "lblTemperatureLabel";
      this.lblTemperatureLabel.Size = new System.Drawing.Size(71, 15);
      this.lblTemperatureLabel.TabIndex = 131;
      this.lblTemperatureLabel.Text = "Temperature :";
      // 
      // lblTemperature
      // 
      this.lblTemperature.AutoSize = true;
      this.lblTemperature.BackColor = System.Drawing.Color.Transparent;
      this.lblTemperature.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblTemperature.Location = new System.Drawing.Point(145, 303);
      this.lblTemperature.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblTemperature.Name = "lblTemperature";
      this.lblTemperature.Size = new System.Drawing.Size(18, 15);
      this.lblTemperature.TabIndex = 130;
      this.lblTemperature.Text = "?  ";
      // 
      // lblFirmwareUpdateMsg
      // 
      this.lblFirmwareUpdateMsg.AutoSize = true;
      this.lblFirmwareUpdateMsg.BackColor = System.Drawing.Color.Transparent;
      this.lblFirmwareUpdateMsg.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFirmwareUpdateMsg.Location = new System.Drawing.Point(25, 372);
      this.lblFirmwareUpdateMsg.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblFirmwareUpdateMsg.Name = "lblFirmwareUpdateMsg";
      this.lblFirmwareUpdateMsg.Size = new System.Drawing.Size(265, 15);
      this.lblFirmwareUpdateMsg.TabIndex = 129;
      this.lblFirmwareUpdateMsg.Text = "A Firmware update (V1.01) is available for this device.";
      // 
      // lbRefreshRate
      // 
      this.lbRefreshRate.AutoSize = true;
      this.lbRefreshRate.BackColor = System.Drawing.Color.Transparent;
      this.lbRefreshRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbRefreshRate.Location = new System.Drawing.Point(61, 285);
      this.lbRefreshRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbRefreshRate.Name = "lbRefreshRate";
      this.lbRefreshRate.Size = new System.Drawing.Size(73, 15);
      this.lbRefreshRate.TabIndex = 128;
      this.lbRefreshRate.Text = "Refresh Rate :";
      // 
      // lblFrameRate
      // 
      this.lblFrameRate.AutoSize = true;
      this.lblFrameRate.BackColor = System.Drawing.Color.Transparent;
      this.lblFrameRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFrameRate.Location = new System.Drawing.Point(145, 285);
      this.lblFrameRate.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblFrameRate.Name = "lblFrameRate";
      this.lblFrameRate.Size = new System.Drawing.Size(18, 15);
      this.lblFrameRate.TabIndex = 127;
      this.lblFrameRate.Text = "?  ";
      // 
      // lbLicencedPixels
      // 
      this.lbLicencedPixels.AutoSize = true;
      this.lbLicencedPixels.BackColor = System.Drawing.Color.Transparent;
      this.lbLicencedPixels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbLicencedPixels.Location = new System.Drawing.Point(145, 248);
      this.lbLicencedPixels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbLicencedPixels.Name = "lbLicencedPixels";
      this.lbLicencedPixels.Size = new System.Drawing.Size(26, 15);
      this.lbLicencedPixels.TabIndex = 126;
      this.lbLicencedPixels.Text = "?     ";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label3.Location = new System.Drawing.Point(33, 248);
      this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(102, 15);
      this.label3.TabIndex = 125;
      this.label3.Text = "Licenced Channels :";
      // 
      // label24
      // 
      this.label24.AutoSize = true;
      this.label24.BackColor = System.Drawing.Color.Transparent;
      this.label24.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label24.Location = new System.Drawing.Point(95, 22);
      this.label24.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label24.Name = "label24";
      this.label24.Size = new System.Drawing.Size(39, 15);
      this.label24.TabIndex = 101;
      this.label24.Text = "Model :";
      // 
      // lblCtrlModel
      // 
      this.lblCtrlModel.AutoSize = true;
      this.lblCtrlModel.BackColor = System.Drawing.Color.Transparent;
      this.lblCtrlModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblCtrlModel.Location = new System.Drawing.Point(148, 22);
      this.lblCtrlModel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblCtrlModel.Name = "lblCtrlModel";
      this.lblCtrlModel.Size = new System.Drawing.Size(61, 15);
      this.lblCtrlModel.TabIndex = 102;
      this.lblCtrlModel.Text = "?                 ";
      // 
      // lblMaxPixels
      // 
      this.lblMaxPixels.AutoSize = true;
      this.lblMaxPixels.BackColor = System.Drawing.Color.Transparent;
      this.lblMaxPixels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblMaxPixels.Location = new System.Drawing.Point(145, 228);
      this.lblMaxPixels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblMaxPixels.Name = "lblMaxPixels";
      this.lblMaxPixels.Size = new System.Drawing.Size(26, 15);
      this.lblMaxPixels.TabIndex = 124;
      this.lblMaxPixels.Text = "?     ";
      // 
      // label22
      // 
      this.label22.AutoSize = true;
      this.label22.BackColor = System.Drawing.Color.Transparent;
      this.label22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label22.Location = new System.Drawing.Point(44, 59);
      this.label22.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label22.Name = "label22";
      this.label22.Size = new System.Drawing.Size(95, 15);
      this.label22.TabIndex = 103;
      this.label22.Text = "Firmware Version :";
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.BackColor = System.Drawing.Color.Transparent;
      this.label9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label9.Location = new System.Drawing.Point(37, 228);
      this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(98, 15);
      this.label9.TabIndex = 123;
      this.label9.Text = "Max Pixels/Output :";
      // 
      // lblFirmware
      // 
      this.lblFirmware.AutoSize = true;
      this.lblFirmware.BackColor = System.Drawing.Color.Transparent;
      this.lblFirmware.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblFirmware.Location = new System.Drawing.Point(148, 59);
      this.lblFirmware.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblFirmware.Name = "lblFirmware";
      this.lblFirmware.Size = new System.Drawing.Size(26, 15);
      this.lblFirmware.TabIndex = 104;
      this.lblFirmware.Text = "?     ";
      // 
      // lblInputs
      // 
      this.lblInputs.AutoSize = true;
      this.lblInputs.BackColor = System.Drawing.Color.Transparent;
      this.lblInputs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblInputs.Location = new System.Drawing.Point(145, 267);
      this.lblInputs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblInputs.Name = "lblInputs";
      this.lblInputs.Size = new System.Drawing.Size(26, 15);
      this.lblInputs.TabIndex = 110;
      this.lblInputs.Text = "?     ";
      // 
      // label19
      // 
      this.label19.AutoSize = true;
      this.label19.BackColor = System.Drawing.Color.Transparent;
      this.label19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label19.Location = new System.Drawing.Point(87, 209);
      this.label19.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label19.Name = "label19";
      this.label19.Size = new System.Drawing.Size(47, 15);
      this.label19.TabIndex = 105;
      this.label19.Text = "Outputs :";
      // 
      // lbCtrlTyp
      // 
      this.lbCtrlTyp.AutoSize = true;
      this.lbCtrlTyp.BackColor = System.Drawing.Color.Transparent;
      this.lbCtrlTyp.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbCtrlTyp.Location = new System.Drawing.Point(148, 40);
      this.lbCtrlTyp.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbCtrlTyp.Name = "lbCtrlTyp";
      this.lbCtrlTyp.Size = new System.Drawing.Size(61, 15);
      this.lbCtrlTyp.TabIndex = 122;
      this.lbCtrlTyp.Text = "?                 ";
      // 
      // lblOutputs
      // 
      this.lblOutputs.AutoSize = true;
      this.lblOutputs.BackColor = System.Drawing.Color.Transparent;
      this.lblOutputs.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblOutputs.Location = new System.Drawing.Point(145, 209);
      this.lblOutputs.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblOutputs.Name = "lblOutputs";
      this.lblOutputs.Size = new System.Drawing.Size(18, 15);
      this.lblOutputs.TabIndex = 106;
      this.lblOutputs.Text = "?  ";
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label8.Location = new System.Drawing.Point(95, 267);
      this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(38, 15);
      this.label8.TabIndex = 108;
      this.label8.Text = "Inputs :";
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label6.Location = new System.Drawing.Point(49, 78);
      this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(89, 15);
      this.label6.TabIndex = 107;
      this.label6.Text = "Controller Name :";
      // 
      // lblModel
      // 
      this.lblModel.AutoSize = true;
      this.lblModel.BackColor = System.Drawing.Color.Transparent;
      this.lblModel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblModel.Location = new System.Drawing.Point(100, 40);
      this.lblModel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblModel.Name = "lblModel";
      this.lblModel.Size = new System.Drawing.Size(33, 15);
      this.lblModel.TabIndex = 121;
      this.lblModel.Text = "Type :";
      // 
      // tbName
      // 
      this.tbName.Border.Class = "TextBoxBorder";
      this.tbName.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbName.Location = new System.Drawing.Point(148, 75);
      this.tbName.MaxLength = 20;
      this.tbName.Name = "tbName";
      this.tbName.Size = new System.Drawing.Size(156, 20);
      this.tbName.TabIndex = 109;
      // 
      // tbMulticast
      // 
      this.tbMulticast.Border.Class = "TextBoxBorder";
      this.tbMulticast.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbMulticast.Location = new System.Drawing.Point(148, 163);
      this.tbMulticast.MaxLength = 15;
      this.tbMulticast.Name = "tbMulticast";
      this.tbMulticast.Size = new System.Drawing.Size(116, 20);
      this.tbMulticast.TabIndex = 120;
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.BackColor = System.Drawing.Color.Transparent;
      this.label20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label20.Location = new System.Drawing.Point(73, 100);
      this.label20.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(62, 15);
      this.label20.TabIndex = 111;
      this.label20.Text = "IP Address :";
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label1.Location = new System.Drawing.Point(69, 166);
      this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(65, 15);
      this.label1.TabIndex = 119;
      this.label1.Text = "Multicast IP :";
      // 
      // label25
      // 
      this.label25.AutoSize = true;
      this.label25.BackColor = System.Drawing.Color.Transparent;
      this.label25.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label25.Location = new System.Drawing.Point(55, 122);
      this.label25.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label25.Name = "label25";
      this.label25.Size = new System.Drawing.Size(78, 15);
      this.label25.TabIndex = 112;
      this.label25.Text = "Network Mask :";
      // 
      // tbMacAddress
      // 
      this.tbMacAddress.Border.Class = "TextBoxBorder";
      this.tbMacAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbMacAddress.Location = new System.Drawing.Point(148, 185);
      this.tbMacAddress.MaxLength = 18;
      this.tbMacAddress.Name = "tbMacAddress";
      this.tbMacAddress.Size = new System.Drawing.Size(156, 20);
      this.tbMacAddress.TabIndex = 118;
      // 
      // label26
      // 
      this.label26.AutoSize = true;
      this.label26.BackColor = System.Drawing.Color.Transparent;
      this.label26.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label26.Location = new System.Drawing.Point(82, 144);
      this.label26.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label26.Name = "label26";
      this.label26.Size = new System.Drawing.Size(52, 15);
      this.label26.TabIndex = 113;
      this.label26.Text = "Gateway :";
      // 
      // tbGateway
      // 
      this.tbGateway.Border.Class = "TextBoxBorder";
      this.tbGateway.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbGateway.Location = new System.Drawing.Point(148, 141);
      this.tbGateway.MaxLength = 15;
      this.tbGateway.Name = "tbGateway";
      this.tbGateway.Size = new System.Drawing.Size(116, 20);
      this.tbGateway.TabIndex = 117;
      // 
      // label27
      // 
      this.label27.AutoSize = true;
      this.label27.BackColor = System.Drawing.Color.Transparent;
      this.label27.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label27.Location = new System.Drawing.Point(60, 188);
      this.label27.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label27.Name = "label27";
      this.label27.Size = new System.Drawing.Size(76, 15);
      this.label27.TabIndex = 114;
      this.label27.Text = "MAC Address :";
      // 
      // tbNetMask
      // 
      this.tbNetMask.Border.Class = "TextBoxBorder";
      this.tbNetMask.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbNetMask.Location = new System.Drawing.Point(148, 119);
      this.tbNetMask.MaxLength = 15;
      this.tbNetMask.Name = "tbNetMask";
      this.tbNetMask.Size = new System.Drawing.Size(116, 20);
      this.tbNetMask.TabIndex = 116;
      // 
      // tbIpAddress
      // 
      this.tbIpAddress.Border.Class = "TextBoxBorder";
      this.tbIpAddress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.tbIpAddress.Location = new System.Drawing.Point(148, 97);
      this.tbIpAddress.MaxLength = 15;
      this.tbIpAddress.Name = "tbIpAddress";
      this.tbIpAddress.Size = new System.Drawing.Size(116, 20);
      this.tbIpAddress.TabIndex = 115;
      // 
      // stiSettings
      // 
      this.stiSettings.AttachedControl = this.superTabControlPanel1;
      this.stiSettings.GlobalItem = false;
      this.stiSettings.Name = "stiSettings";
      this.stiSettings.Text = "Settings";
      // 
      // superTabControlPanel3
      // 
      this.superTabControlPanel3.Controls.Add(this.groupPanel2);
      this.superTabControlPanel3.Controls.Add(this.gbRGBBrightness);
      this.superTabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControlPanel3.Location = new System.Drawing.Point(0, 25);
      this.superTabControlPanel3.Name = "superTabControlPanel3";
      this.superTabControlPanel3.Size = new System.Drawing.Size(815, 397);
      this.superTabControlPanel3.TabIndex = 0;
      this.superTabControlPanel3.TabItem = this.stiControl;
      // 
      // groupPanel2
      // 
      this.groupPanel2.BackColor = System.Drawing.Color.Transparent;
      this.groupPanel2.CanvasColor = System.Drawing.SystemColors.Control;
      this.groupPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.groupPanel2.Controls.Add(this.nudTestSpeedHz);
      this.groupPanel2.Controls.Add(this.cbWaitForAck);
      this.groupPanel2.Controls.Add(this.lbActualHz);
      this.groupPanel2.Controls.Add(this.bnPlayPattern);
      this.groupPanel2.Controls.Add(this.trackBar1);
      this.groupPanel2.Controls.Add(this.label7);
      this.groupPanel2.DisabledBackColor = System.Drawing.Color.Empty;
      this.groupPanel2.Location = new System.Drawing.Point(212, 22);
      this.groupPanel2.Name = "groupPanel2";
      this.groupPanel2.Size = new System.Drawing.Size(200, 272);
      this.groupPanel2.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.groupPanel2.Style.BackColorGradientAngle = 90;
      this.groupPanel2.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.groupPanel2.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupPanel2.Style.BorderBottomWidth = 1;
      this.groupPanel2.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.groupPanel2.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupPanel2.Style.BorderLeftWidth = 1;
      this.groupPanel2.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupPanel2.Style.BorderRightWidth = 1;
      this.groupPanel2.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.groupPanel2.Style.BorderTopWidth = 1;
      this.groupPanel2.Style.CornerDiameter = 4;
      this.groupPanel2.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
      this.groupPanel2.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.groupPanel2.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.groupPanel2.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
      this.groupPanel2.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.groupPanel2.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.groupPanel2.TabIndex = 95;
      this.groupPanel2.Text = "Test Pattern";
      // 
      // nudTestSpeedHz
      // 
      this.nudTestSpeedHz.Location = new System.Drawing.Point(78, 65);
      this.nudTestSpeedHz.Margin = new System.Windows.Forms.Padding(2);
      this.nudTestSpeedHz.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
      this.nudTestSpeedHz.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudTestSpeedHz.Name = "nudTestSpeedHz";
      this.nudTestSpeedHz.Size = new System.Drawing.Size(56, 20);
      this.nudTestSpeedHz.TabIndex = 63;
      this.nudTestSpeedHz.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
      this.nudTestSpeedHz.ValueChanged += new System.EventHandler(this.nudTestSpeedHz_ValueChanged);
      // 
      // cbWaitForAck
      // 
      this.cbWaitForAck.AutoSize = true;
      this.cbWaitForAck.Location = new System.Drawing.Point(15, 141);
      this.cbWaitForAck.Name = "cbWaitForAck";
      this.cbWaitForAck.Size = new System.Drawing.Size(91, 17);
      this.cbWaitForAck.TabIndex = 91;
      this.cbWaitForAck.Text = "No Data Loss";
      this.cbWaitForAck.UseVisualStyleBackColor = true;
      this.cbWaitForAck.Visible = false;
      // 
      // lbActualHz
      // 
      this.lbActualHz.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbActualHz.Location = new System.Drawing.Point(12, 161);
      this.lbActualHz.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbActualHz.Name = "lbActualHz";
      this.lbActualHz.Size = new System.Drawing.Size(120, 80);
      this.lbActualHz.TabIndex = 86;
      // 
      // bnPlayPattern
      // 
      this.bnPlayPattern.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnPlayPattern.Location = new System.Drawing.Point(15, 13);
      this.bnPlayPattern.Margin = new System.Windows.Forms.Padding(2);
      this.bnPlayPattern.Name = "bnPlayPattern";
      this.bnPlayPattern.Size = new System.Drawing.Size(117, 40);
      this.bnPlayPattern.TabIndex = 85;
      this.bnPlayPattern.Text = "Start Test Pattern";
      this.bnPlayPattern.Click += new System.EventHandler(this.bnPlayPattern_Click);
      // 
      // trackBar1
      // 
      this.trackBar1.BackColor = System.Drawing.Color.White;
      this.trackBar1.Location = new System.Drawing.Point(15, 90);
      this.trackBar1.Maximum = 200;
      this.trackBar1.Minimum = 1;
      this.trackBar1.Name = "trackBar1";
      this.trackBar1.Size = new System.Drawing.Size(119, 45);
      this.trackBar1.TabIndex = 90;
      this.trackBar1.TickFrequency = 10;
      this.trackBar1.Value = 10;
      this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label7.Location = new System.Drawing.Point(12, 67);
      this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(58, 15);
      this.label7.TabIndex = 62;
      this.label7.Text = "Speed (Hz)";
      // 
      // gbRGBBrightness
      // 
      this.gbRGBBrightness.BackColor = System.Drawing.Color.Transparent;
      this.gbRGBBrightness.CanvasColor = System.Drawing.SystemColors.Control;
      this.gbRGBBrightness.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.gbRGBBrightness.Controls.Add(this.tbBlue);
      this.gbRGBBrightness.Controls.Add(this.tbGreen);
      this.gbRGBBrightness.Controls.Add(this.tbRed);
      this.gbRGBBrightness.Controls.Add(this.nOutputPort);
      this.gbRGBBrightness.Controls.Add(this.label2);
      this.gbRGBBrightness.Controls.Add(this.label10);
      this.gbRGBBrightness.Controls.Add(this.label18);
      this.gbRGBBrightness.Controls.Add(this.label17);
      this.gbRGBBrightness.Controls.Add(this.lbRed);
      this.gbRGBBrightness.Controls.Add(this.label16);
      this.gbRGBBrightness.Controls.Add(this.nRGBChannel);
      this.gbRGBBrightness.Controls.Add(this.lbBlue);
      this.gbRGBBrightness.Controls.Add(this.lbGreen);
      this.gbRGBBrightness.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbRGBBrightness.Location = new System.Drawing.Point(15, 22);
      this.gbRGBBrightness.Name = "gbRGBBrightness";
      this.gbRGBBrightness.Size = new System.Drawing.Size(191, 272);
      this.gbRGBBrightness.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.gbRGBBrightness.Style.BackColorGradientAngle = 90;
      this.gbRGBBrightness.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.gbRGBBrightness.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbRGBBrightness.Style.BorderBottomWidth = 1;
      this.gbRGBBrightness.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.gbRGBBrightness.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbRGBBrightness.Style.BorderLeftWidth = 1;
      this.gbRGBBrightness.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbRGBBrightness.Style.BorderRightWidth = 1;
      this.gbRGBBrightness.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbRGBBrightness.Style.BorderTopWidth = 1;
      this.gbRGBBrightness.Style.CornerDiameter = 4;
      this.gbRGBBrightness.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
      this.gbRGBBrightness.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.gbRGBBrightness.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.gbRGBBrightness.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
      this.gbRGBBrightness.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbRGBBrightness.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbRGBBrightness.TabIndex = 94;
      this.gbRGBBrightness.Text = "Channel Control";
      // 
      // tbBlue
      // 
      this.tbBlue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
      this.tbBlue.LargeChange = 20;
      this.tbBlue.Location = new System.Drawing.Point(117, 108);
      this.tbBlue.Margin = new System.Windows.Forms.Padding(2);
      this.tbBlue.Maximum = 255;
      this.tbBlue.Name = "tbBlue";
      this.tbBlue.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.tbBlue.Size = new System.Drawing.Size(45, 105);
      this.tbBlue.TabIndex = 98;
      this.tbBlue.TickFrequency = 20;
      this.tbBlue.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
      // 
      // tbGreen
      // 
      this.tbGreen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
      this.tbGreen.LargeChange = 20;
      this.tbGreen.Location = new System.Drawing.Point(68, 107);
      this.tbGreen.Margin = new System.Windows.Forms.Padding(2);
      this.tbGreen.Maximum = 255;
      this.tbGreen.Name = "tbGreen";
      this.tbGreen.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.tbGreen.Size = new System.Drawing.Size(45, 105);
      this.tbGreen.TabIndex = 97;
      this.tbGreen.TickFrequency = 20;
      this.tbGreen.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
      // 
      // tbRed
      // 
      this.tbRed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
      this.tbRed.LargeChange = 20;
      this.tbRed.Location = new System.Drawing.Point(19, 108);
      this.tbRed.Margin = new System.Windows.Forms.Padding(2);
      this.tbRed.Maximum = 255;
      this.tbRed.Name = "tbRed";
      this.tbRed.Orientation = System.Windows.Forms.Orientation.Vertical;
      this.tbRed.Size = new System.Drawing.Size(45, 105);
      this.tbRed.TabIndex = 96;
      this.tbRed.TickFrequency = 20;
      this.tbRed.ValueChanged += new System.EventHandler(this.RGBtrackbar_ValueChanged);
      // 
      // nOutputPort
      // 
      this.nOutputPort.Location = new System.Drawing.Point(77, 23);
      this.nOutputPort.Margin = new System.Windows.Forms.Padding(2);
      this.nOutputPort.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
      this.nOutputPort.Name = "nOutputPort";
      this.nOutputPort.Size = new System.Drawing.Size(56, 20);
      this.nOutputPort.TabIndex = 61;
      this.nOutputPort.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label2.Location = new System.Drawing.Point(28, 26);
      this.label2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(36, 15);
      this.label2.TabIndex = 60;
      this.label2.Text = "Output";
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label10.Location = new System.Drawing.Point(28, 52);
      this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(44, 15);
      this.label10.TabIndex = 4;
      this.label10.Text = "Channel";
      // 
      // label18
      // 
      this.label18.AutoSize = true;
      this.label18.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label18.Location = new System.Drawing.Point(128, 90);
      this.label18.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label18.Name = "label18";
      this.label18.Size = new System.Drawing.Size(25, 15);
      this.label18.TabIndex = 59;
      this.label18.Text = "Blue";
      // 
      // label17
      // 
      this.label17.AutoSize = true;
      this.label17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label17.Location = new System.Drawing.Point(76, 90);
      this.label17.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label17.Name = "label17";
      this.label17.Size = new System.Drawing.Size(33, 15);
      this.label17.TabIndex = 58;
      this.label17.Text = "Green";
      // 
      // lbRed
      // 
      this.lbRed.AutoSize = true;
      this.lbRed.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbRed.Location = new System.Drawing.Point(32, 218);
      this.lbRed.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbRed.Name = "lbRed";
      this.lbRed.Size = new System.Drawing.Size(9, 15);
      this.lbRed.TabIndex = 17;
      this.lbRed.Text = "0";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label16.Location = new System.Drawing.Point(26, 90);
      this.label16.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(23, 15);
      this.label16.TabIndex = 57;
      this.label16.Text = "Red";
      // 
      // nRGBChannel
      // 
      this.nRGBChannel.Location = new System.Drawing.Point(78, 50);
      this.nRGBChannel.Margin = new System.Windows.Forms.Padding(2);
      this.nRGBChannel.Maximum = new decimal(new int[] {
            800,
            0,
            0,
            0});
      this.nRGBChannel.Name = "nRGBChannel";
      this.nRGBChannel.Size = new System.Drawing.Size(56, 20);
      this.nRGBChannel.TabIndex = 52;
      this.nRGBChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      // 
      // lbBlue
      // 
      this.lbBlue.AutoSize = true;
      this.lbBlue.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbBlue.Location = new System.Drawing.Point(135, 218);
      this.lbBlue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbBlue.Name = "lbBlue";
      this.lbBlue.Size = new System.Drawing.Size(9, 15);
      this.lbBlue.TabIndex = 56;
      this.lbBlue.Text = "0";
      // 
      // lbGreen
      // 
      this.lbGreen.AutoSize = true;
      this.lbGreen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbGreen.Location = new System.Drawing.Point(82, 218);
      this.lbGreen.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbGreen.Name = "lbGreen";
      this.lbGreen.Size = new System.Drawing.Size(9, 15);
      this.lbGreen.TabIndex = 54;
      this.lbGreen.Text = "0";
      // 
      // stiControl
      // 
      this.stiControl.AttachedControl = this.superTabControlPanel3;
      this.stiControl.GlobalItem = false;
      this.stiControl.Name = "stiControl";
      this.stiControl.Text = "Control";
      // 
      // superTabControlPanel2
      // 
      this.superTabControlPanel2.Controls.Add(this.gbOutputSettings);
      this.superTabControlPanel2.Controls.Add(this.lvOutputSettings);
      this.superTabControlPanel2.Controls.Add(this.labelX1);
      this.superTabControlPanel2.Controls.Add(this.label5);
      this.superTabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.superTabControlPanel2.Location = new System.Drawing.Point(0, 25);
      this.superTabControlPanel2.Name = "superTabControlPanel2";
      this.superTabControlPanel2.Size = new System.Drawing.Size(815, 397);
      this.superTabControlPanel2.TabIndex = 0;
      this.superTabControlPanel2.TabItem = this.stiPixelOutputs;
      // 
      // gbOutputSettings
      // 
      this.gbOutputSettings.BackColor = System.Drawing.Color.Transparent;
      this.gbOutputSettings.CanvasColor = System.Drawing.SystemColors.Control;
      this.gbOutputSettings.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
      this.gbOutputSettings.Controls.Add(this.btxCopy);
      this.gbOutputSettings.Controls.Add(this.label4);
      this.gbOutputSettings.Controls.Add(this.cbPixelSource);
      this.gbOutputSettings.Controls.Add(this.lbRGBFormat);
      this.gbOutputSettings.Controls.Add(this.cbxPixelType);
      this.gbOutputSettings.Controls.Add(this.nudChannels);
      this.gbOutputSettings.Controls.Add(this.lbPixeltype);
      this.gbOutputSettings.Controls.Add(this.nudPixelsPerChannel);
      this.gbOutputSettings.Controls.Add(this.lbNumChannels);
      this.gbOutputSettings.Controls.Add(this.cbxRgbFormat);
      this.gbOutputSettings.Controls.Add(this.lblPixelsPerChannel);
      this.gbOutputSettings.DisabledBackColor = System.Drawing.Color.Empty;
      this.gbOutputSettings.Location = new System.Drawing.Point(298, 98);
      this.gbOutputSettings.Name = "gbOutputSettings";
      this.gbOutputSettings.Size = new System.Drawing.Size(326, 169);
      this.gbOutputSettings.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.gbOutputSettings.Style.BackColorGradientAngle = 90;
      this.gbOutputSettings.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.gbOutputSettings.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbOutputSettings.Style.BorderBottomWidth = 1;
      this.gbOutputSettings.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.gbOutputSettings.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbOutputSettings.Style.BorderLeftWidth = 1;
      this.gbOutputSettings.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbOutputSettings.Style.BorderRightWidth = 1;
      this.gbOutputSettings.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
      this.gbOutputSettings.Style.BorderTopWidth = 1;
      this.gbOutputSettings.Style.CornerDiameter = 4;
      this.gbOutputSettings.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
      this.gbOutputSettings.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
      this.gbOutputSettings.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.gbOutputSettings.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
      this.gbOutputSettings.StyleMouseDown.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbOutputSettings.StyleMouseOver.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.gbOutputSettings.TabIndex = 146;
      this.gbOutputSettings.Text = "Output";
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label4.Location = new System.Drawing.Point(73, 6);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(43, 15);
      this.label4.TabIndex = 115;
      this.label4.Text = "Source :";
      // 
      // cbPixelSource
      // 
      this.cbPixelSource.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbPixelSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbPixelSource.FormattingEnabled = true;
      this.cbPixelSource.ItemHeight = 15;
      this.cbPixelSource.Location = new System.Drawing.Point(135, 3);
      this.cbPixelSource.Name = "cbPixelSource";
      this.cbPixelSource.Size = new System.Drawing.Size(172, 21);
      this.cbPixelSource.TabIndex = 113;
      this.cbPixelSource.SelectedIndexChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
      // 
      // lbRGBFormat
      // 
      this.lbRGBFormat.AutoSize = true;
      this.lbRGBFormat.BackColor = System.Drawing.Color.Transparent;
      this.lbRGBFormat.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbRGBFormat.Location = new System.Drawing.Point(52, 112);
      this.lbRGBFormat.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbRGBFormat.Name = "lbRGBFormat";
      this.lbRGBFormat.Size = new System.Drawing.Size(67, 15);
      this.lbRGBFormat.TabIndex = 122;
      this.lbRGBFormat.Text = "RGB Format:";
      // 
      // cbxPixelType
      // 
      this.cbxPixelType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxPixelType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxPixelType.FormattingEnabled = true;
      this.cbxPixelType.ItemHeight = 15;
      this.cbxPixelType.Location = new System.Drawing.Point(135, 82);
      this.cbxPixelType.Name = "cbxPixelType";
      this.cbxPixelType.Size = new System.Drawing.Size(143, 21);
      this.cbxPixelType.TabIndex = 125;
      this.cbxPixelType.SelectedIndexChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
      // 
      // nudChannels
      // 
      this.nudChannels.Location = new System.Drawing.Point(135, 30);
      this.nudChannels.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
      this.nudChannels.Name = "nudChannels";
      this.nudChannels.Size = new System.Drawing.Size(91, 20);
      this.nudChannels.TabIndex = 123;
      this.nudChannels.ValueChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
      // 
      // lbPixeltype
      // 
      this.lbPixeltype.AutoSize = true;
      this.lbPixeltype.BackColor = System.Drawing.Color.Transparent;
      this.lbPixeltype.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbPixeltype.Location = new System.Drawing.Point(58, 85);
      this.lbPixeltype.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbPixeltype.Name = "lbPixeltype";
      this.lbPixeltype.Size = new System.Drawing.Size(60, 15);
      this.lbPixeltype.TabIndex = 121;
      this.lbPixeltype.Text = "Pixel Type :";
      // 
      // nudPixelsPerChannel
      // 
      this.nudPixelsPerChannel.Location = new System.Drawing.Point(135, 56);
      this.nudPixelsPerChannel.Maximum = new decimal(new int[] {
            7200,
            0,
            0,
            0});
      this.nudPixelsPerChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudPixelsPerChannel.Name = "nudPixelsPerChannel";
      this.nudPixelsPerChannel.Size = new System.Drawing.Size(91, 20);
      this.nudPixelsPerChannel.TabIndex = 124;
      this.nudPixelsPerChannel.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.nudPixelsPerChannel.ValueChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
      // 
      // lbNumChannels
      // 
      this.lbNumChannels.AutoSize = true;
      this.lbNumChannels.BackColor = System.Drawing.Color.Transparent;
      this.lbNumChannels.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lbNumChannels.Location = new System.Drawing.Point(14, 32);
      this.lbNumChannels.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lbNumChannels.Name = "lbNumChannels";
      this.lbNumChannels.Size = new System.Drawing.Size(106, 15);
      this.lbNumChannels.TabIndex = 119;
      this.lbNumChannels.Text = "Number of Channels:";
      // 
      // cbxRgbFormat
      // 
      this.cbxRgbFormat.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
      this.cbxRgbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cbxRgbFormat.FormattingEnabled = true;
      this.cbxRgbFormat.ItemHeight = 15;
      this.cbxRgbFormat.Location = new System.Drawing.Point(135, 109);
      this.cbxRgbFormat.Name = "cbxRgbFormat";
      this.cbxRgbFormat.Size = new System.Drawing.Size(67, 21);
      this.cbxRgbFormat.TabIndex = 126;
      this.cbxRgbFormat.SelectedIndexChanged += new System.EventHandler(this.OutputConfig_ValueChanged);
      // 
      // lblPixelsPerChannel
      // 
      this.lblPixelsPerChannel.AutoSize = true;
      this.lblPixelsPerChannel.BackColor = System.Drawing.Color.Transparent;
      this.lblPixelsPerChannel.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.lblPixelsPerChannel.Location = new System.Drawing.Point(23, 58);
      this.lblPixelsPerChannel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
      this.lblPixelsPerChannel.Name = "lblPixelsPerChannel";
      this.lblPixelsPerChannel.Size = new System.Drawing.Size(98, 15);
      this.lblPixelsPerChannel.TabIndex = 120;
      this.lblPixelsPerChannel.Text = "Pixels per Channel:";
      // 
      // lvOutputSettings
      // 
      this.lvOutputSettings.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
      this.lvOutputSettings.FullRowSelect = true;
      this.lvOutputSettings.HideSelection = false;
      this.lvOutputSettings.Location = new System.Drawing.Point(39, 109);
      this.lvOutputSettings.MultiSelect = false;
      this.lvOutputSettings.Name = "lvOutputSettings";
      this.lvOutputSettings.Size = new System.Drawing.Size(222, 186);
      this.lvOutputSettings.TabIndex = 145;
      this.lvOutputSettings.UseCompatibleStateImageBehavior = false;
      this.lvOutputSettings.View = System.Windows.Forms.View.Details;
      this.lvOutputSettings.SelectedIndexChanged += new System.EventHandler(this.cbPixelOutput_SelectedIndexChanged);
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Output";
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "Setting";
      this.columnHeader2.Width = 150;
      // 
      // labelX1
      // 
      this.labelX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.labelX1.BackColor = System.Drawing.Color.Transparent;
      this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.labelX1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelX1.Location = new System.Drawing.Point(0, 3);
      this.labelX1.Name = "labelX1";
      this.labelX1.Size = new System.Drawing.Size(812, 70);
      this.labelX1.TabIndex = 144;
      this.labelX1.Text = "The controller contains 8 outputs for connecting Pixel Outputs. ";
      this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
      this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label5.Location = new System.Drawing.Point(39, 301);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(247, 15);
      this.label5.TabIndex = 143;
      this.label5.Text = "Select an item from this list to change its settings.";
      // 
      // stiPixelOutputs
      // 
      this.stiPixelOutputs.AttachedControl = this.superTabControlPanel2;
      this.stiPixelOutputs.GlobalItem = false;
      this.stiPixelOutputs.Name = "stiPixelOutputs";
      this.stiPixelOutputs.Text = "Pixel Outputs";
      // 
      // bnImport
      // 
      this.bnImport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bnImport.Location = new System.Drawing.Point(358, 431);
      this.bnImport.Margin = new System.Windows.Forms.Padding(2);
      this.bnImport.Name = "bnImport";
      this.bnImport.Size = new System.Drawing.Size(69, 34);
      this.bnImport.TabIndex = 138;
      this.bnImport.Text = "Import Settings";
      this.bnImport.Click += new System.EventHandler(this.bnImport_Click);
      // 
      // bnExport
      // 
      this.bnExport.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bnExport.Location = new System.Drawing.Point(292, 431);
      this.bnExport.Margin = new System.Windows.Forms.Padding(2);
      this.bnExport.Name = "bnExport";
      this.bnExport.Size = new System.Drawing.Size(62, 34);
      this.bnExport.TabIndex = 137;
      this.bnExport.Text = "Export Settings";
      this.bnExport.Click += new System.EventHandler(this.bnExport_Click);
      // 
      // bnRegister
      // 
      this.bnRegister.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bnRegister.Location = new System.Drawing.Point(143, 431);
      this.bnRegister.Name = "bnRegister";
      this.bnRegister.Size = new System.Drawing.Size(75, 34);
      this.bnRegister.TabIndex = 133;
      this.bnRegister.Text = "Device Registration";
      this.bnRegister.Click += new System.EventHandler(this.bnRegister_Click);
      // 
      // bnFactoryReset
      // 
      this.bnFactoryReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnFactoryReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bnFactoryReset.Location = new System.Drawing.Point(71, 432);
      this.bnFactoryReset.Margin = new System.Windows.Forms.Padding(2);
      this.bnFactoryReset.Name = "bnFactoryReset";
      this.bnFactoryReset.Size = new System.Drawing.Size(67, 34);
      this.bnFactoryReset.TabIndex = 136;
      this.bnFactoryReset.Text = "Factory Reset";
      this.bnFactoryReset.Click += new System.EventHandler(this.bnFactoryReset_Click);
      // 
      // bnReset
      // 
      this.bnReset.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bnReset.Location = new System.Drawing.Point(2, 432);
      this.bnReset.Margin = new System.Windows.Forms.Padding(2);
      this.bnReset.Name = "bnReset";
      this.bnReset.Size = new System.Drawing.Size(65, 34);
      this.bnReset.TabIndex = 135;
      this.bnReset.Text = "Reboot Device";
      this.bnReset.Click += new System.EventHandler(this.bnReset_Click);
      // 
      // bnSave
      // 
      this.bnSave.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.bnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.bnSave.Location = new System.Drawing.Point(513, 432);
      this.bnSave.Margin = new System.Windows.Forms.Padding(2);
      this.bnSave.Name = "bnSave";
      this.bnSave.Size = new System.Drawing.Size(60, 35);
      this.bnSave.TabIndex = 134;
      this.bnSave.Text = "Save";
      this.bnSave.Click += new System.EventHandler(this.bnSave_Click);
      // 
      // panelEx1
      // 
      this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
      this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
      this.panelEx1.Controls.Add(this.superTabControl1);
      this.panelEx1.Controls.Add(this.bnImport);
      this.panelEx1.Controls.Add(this.bnReset);
      this.panelEx1.Controls.Add(this.bnExport);
      this.panelEx1.Controls.Add(this.bnSave);
      this.panelEx1.Controls.Add(this.bnRegister);
      this.panelEx1.Controls.Add(this.bnFactoryReset);
      this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
      this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelEx1.Location = new System.Drawing.Point(0, 0);
      this.panelEx1.Name = "panelEx1";
      this.panelEx1.Size = new System.Drawing.Size(821, 468);
      this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
      this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
      this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
      this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
      this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
      this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
      this.panelEx1.Style.GradientAngle = 90;
      this.panelEx1.TabIndex = 5;
      // 
      // btxCopy
      // 
      this.btxCopy.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btxCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btxCopy.Location = new System.Drawing.Point(235, 123);
      this.btxCopy.Margin = new System.Windows.Forms.Padding(2);
      this.btxCopy.Name = "btxCopy";
      this.btxCopy.Size = new System.Drawing.Size(83, 23);
      this.btxCopy.TabIndex = 136;
      this.btxCopy.Text = "Copy To All";
      this.btxCopy.Click += new System.EventHandler(this.btxCopy_Click);
      // 
      // Eth08Details
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelEx1);
      this.Name = "Eth08Details";
      this.Size = new System.Drawing.Size(821, 468);
      ((System.ComponentModel.ISupportInitialize)(this.superTabControl1)).EndInit();
      this.superTabControl1.ResumeLayout(false);
      this.stpVirtual.ResumeLayout(false);
      this.stpVirtual.PerformLayout();
      this.gbVirtualSettings.ResumeLayout(false);
      this.gbVirtualSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudVirtualChannels)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudVirtualPixelsPerChannel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudVirtualStart)).EndInit();
      this.superTabControlPanel1.ResumeLayout(false);
      this.superTabControlPanel1.PerformLayout();
      this.superTabControlPanel3.ResumeLayout(false);
      this.groupPanel2.ResumeLayout(false);
      this.groupPanel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudTestSpeedHz)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
      this.gbRGBBrightness.ResumeLayout(false);
      this.gbRGBBrightness.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.tbBlue)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbGreen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tbRed)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nOutputPort)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nRGBChannel)).EndInit();
      this.superTabControlPanel2.ResumeLayout(false);
      this.superTabControlPanel2.PerformLayout();
      this.gbOutputSettings.ResumeLayout(false);
      this.gbOutputSettings.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.nudChannels)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.nudPixelsPerChannel)).EndInit();
      this.panelEx1.ResumeLayout(false);
      this.ResumeLayout(false);

    }

  }
}
