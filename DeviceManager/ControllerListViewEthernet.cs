/*
 * Fills a details-mode list view with one row per discovered controller, built from identity
 * responses of two shapes: a generic response carrying typed data blocks, and an Ethernet response
 * with flat fields. ShowControllers rebuilds the whole list through AddController, and
 * AddController appends a single row. Each row's subitems must follow the order of the fourteen
 * designer columns: IP, name, type, firmware, outputs, MAC, multicast, licence, refresh, min and
 * max refresh, temp, min and max temp. The Refresh button does not reload the list itself; it
 * raises OnRefreshList so the owner can supply new data.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static LorvoDex.Protocols.LorvoDex_v1;
using System.Linq;
using LorvoDex.Protocols;
using System.Net;

namespace LorvoDex.DeviceManager
{
    /// <summary>
    /// The ControllerListView class provides a specialised means of managing the lists of controllers 
    /// available on the network and presenting them to the user
    /// </summary>
    partial class ControllerListViewEthernet : UserControl
    {
        #region Methods

        /// <summary>
        /// ControllerListView class constructor
        /// </summary>
        internal ControllerListViewEthernet()
        {
            // Creates the list view, its columns and the Refresh button and wires the button's
            // Click handler, so it must run before any other member touches listViewEx1.
            InitializeComponent();
        }

        /// <summary>
        /// ShowControllers method clears the list view and adds all of the items in the passed list
        /// </summary>
        /// <param name="list">A list of the connected controllers as <see cref="IEventIdentityResponse">IEventIdentityResponse</see> objects</param>
        internal void ShowControllers(List<IEventIdentityResponse> list)
        {
            // Clearing first makes the call a full replacement rather than a merge; a null list
            // throws in the foreach after the view has already been emptied.
            listViewEx1.Items.Clear();
            foreach (IEventIdentityResponse iresp in list)
            {
                // AddController silently skips some entries: null ones, unrecognised types, and
                // generic responses with no Ethernet block. So the row count can be lower than
                // list.Count.
                AddController(iresp);
            }
        }

        /// <summary>
        /// Removes all rows and resets nothing else.
        /// </summary>
        internal void ClearControllers()
        {
            listViewEx1.Items.Clear();
        }

        /// <summary>
        /// AddController method adds a controller to the list view with the 
        /// data embedded into the passed identity response object
        /// </summary>
        /// <param name="iresp">The <see cref="IEventIdentityResponse">IEventIdentityResponse</see> object containing the data to be added</param>
        internal void AddController(IEventIdentityResponse iresp)
        {
            if (iresp != null)
            {
                 // The generic type is tested before the Ethernet type; any other implementation
                 // of the interface adds no row.
                 if (iresp is LorvoDex.Protocols.EventIdentityResponceGeneric)
                 {
                    var identityResponse = iresp as LorvoDex.Protocols.EventIdentityResponceGeneric;
                    // Each lookup keeps the first block of the matching type, or null if there is
                    // none; later blocks of the same type are ignored.
                    var fanBlock = identityResponse.dataBlocks.Where(x => x is LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_FanTemperature).FirstOrDefault() as LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_FanTemperature;
                    var ethernetBlock = identityResponse.dataBlocks.Where(x => x is LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_Ethernet).FirstOrDefault() as LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_Ethernet;
                    var pixelParallelOutputBlock = identityResponse.dataBlocks.Where(x => x is LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_PixelParallelOutput).FirstOrDefault() as LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_PixelParallelOutput;
                    var temperatureBlock = identityResponse.dataBlocks.Where(x => x is LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_Temperature).FirstOrDefault() as LorvoDex.Protocols.EventIdentityResponceGeneric.IdentityBlock_Temperature;

                    // The IP for the first column comes only from the Ethernet block, so without
                    // one the whole response is dropped.
                    if (ethernetBlock != null)
                    {
                        string multicastIP = ethernetBlock.Multicast[0].ToString() + "." + ethernetBlock.Multicast[1].ToString() + "." + ethernetBlock.Multicast[2].ToString() + "." + ethernetBlock.Multicast[3].ToString();
                        string macAddress = "";
                        // Each of the six bytes becomes two uppercase hex digits, separated by
                        // spaces but with none after the last. For example
                        // 0x0A,0x1B,0x2C,0x3D,0x4E,0x5F gives "0A 1B 2C 3D 4E 5F".
                        for (int x = 0; x < 6; x++)
                        {
                            macAddress += ethernetBlock.MAC[x].ToString("X2");
                            if (x < 5) macAddress += " ";
                        }

                        string ipAddress = "";
                        for (int x = 0; x < 4; x++)
                        {
                            // Adds a dot only after the first three octets, so the result has no
                            // trailing dot.
                            ipAddress += ethernetBlock.IPAddress[x].ToString() +  ((x < 3) ? "." : "" );
                        }

                        // The item text fills the IP column. Every missing value below is still
                        // added as "" so that later values stay under the right headers.
                        ListViewItem lv = new ListViewItem(ipAddress);
                        lv.SubItems.Add(identityResponse.CtrlName);
                        lv.SubItems.Add(identityResponse.CtrlType);
                        lv.SubItems.Add(identityResponse.firmwareVer);
                        if (pixelParallelOutputBlock != null)
                        {
                            lv.SubItems.Add(pixelParallelOutputBlock.numberOfOutputs.ToString());
                        }
                        else
                        {
                            lv.SubItems.Add("");
                        }
                        lv.SubItems.Add(macAddress);
                        lv.SubItems.Add(multicastIP);
                        // The licence column is always blank for generic responses.
                        lv.SubItems.Add("");
                        if (pixelParallelOutputBlock != null)
                        {
                            lv.SubItems.Add(pixelParallelOutputBlock.refreshRate.ToString());
                            lv.SubItems.Add(pixelParallelOutputBlock.minRefreshRate.ToString());
                            lv.SubItems.Add(pixelParallelOutputBlock.maxRefreshRate.ToString());
                        }
                        else
                        {
                            lv.SubItems.Add("");
                            lv.SubItems.Add("");
                            lv.SubItems.Add("");
                        }
                        float ver_x;
                        ver_x = 0;
                        float.TryParse(identityResponse.firmwareVer.Substring(1), out ver_x);
                        // With no temperature block, all three temperature columns are left blank.
                        if (temperatureBlock == null)
                        {
                            lv.SubItems.Add("");
                            lv.SubItems.Add("");
                            lv.SubItems.Add("");
                        }
                        else
                        {
                            lv.SubItems.Add(temperatureBlock.temperature.ToString());
                            lv.SubItems.Add(temperatureBlock.minTemperature.ToString());
                            lv.SubItems.Add(temperatureBlock.maxTemperature.ToString());
                        }

                        // Rows are appended without checking for an existing row with the same
                        // address, so repeated calls without clearing give duplicate rows.
                        listViewEx1.Items.Add(lv);
                    }

                }  else if (iresp is Protocols.LorvoDex_v1_Ethernet.EventIdentifyResponse)
                {
                    Protocols.LorvoDex_v1_Ethernet.EventIdentifyResponse identificationResponse = iresp as Protocols.LorvoDex_v1_Ethernet.EventIdentifyResponse;
            
                    string multicastIP = identificationResponse.Multicast[0].ToString() + "." + identificationResponse.Multicast[1].ToString() + "." + identificationResponse.Multicast[2].ToString() + "." + identificationResponse.Multicast[3].ToString();
                        string macAddress = "";
                        for (int x = 0; x < 6; x++)
                        {
                            macAddress += identificationResponse.MacAddress[x].ToString("X2");
                            if (x < 5) macAddress += " ";
                        }
                        
                        // Here the IP column comes from IPDetails.Address rather than from raw
                        // bytes.
                        ListViewItem lv = new ListViewItem(identificationResponse.IPDetails.Address.ToString());
                        lv.SubItems.Add(identificationResponse.CtrlName);
                        lv.SubItems.Add(identificationResponse.CtrlModel);
                        lv.SubItems.Add(identificationResponse.firmwareVer);
                        lv.SubItems.Add(identificationResponse.Outputs.ToString());
                        lv.SubItems.Add(macAddress);
                        lv.SubItems.Add(multicastIP);
                        // The licence column shows the licensed pixel count.
                        lv.SubItems.Add(identificationResponse.LicencedPixels.ToString());
                        lv.SubItems.Add(identificationResponse.FrameRate.ToString());
                        lv.SubItems.Add(identificationResponse.MinFrameRate.ToString());
                        lv.SubItems.Add(identificationResponse.MaxFrameRate.ToString());
                        float ver_x;
                        ver_x = 0;
                        // Skips the first character of the firmware string and parses the rest
                        // with the invariant culture, so "V1.12" gives 1.12 whatever the locale. A
                        // failed parse leaves ver_x at 0, and an empty string throws in Substring.
                        float.TryParse(identificationResponse.firmwareVer.Substring(1), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out ver_x);
                         // Temperatures are blanked when the firmware is below 1.11, which
                         // includes an unparsable version (0), or when the reading is -128. For
                         // example "V1.10" leaves them blank, while "V1.11" with a reading of 35
                         // shows them.
                         if (ver_x < 1.11f || identificationResponse.Temperature == -128)
                        {
                            lv.SubItems.Add("");
                            lv.SubItems.Add("");
                            lv.SubItems.Add("");
                        }
                        else
                        {
                            lv.SubItems.Add(identificationResponse.Temperature.ToString());
                            lv.SubItems.Add(identificationResponse.MinTemperature.ToString());
                            lv.SubItems.Add(identificationResponse.MaxTemperature.ToString());
                        }

                        listViewEx1.Items.Add(lv);
                }
            }
        }

        #endregion
        /// <summary>
        /// Signature for the refresh request; the sender passed is this control.
        /// </summary>
        internal delegate void RefreshList(object sender);

        internal event RefreshList OnRefreshList;

        private void bnRefresh_Click(object sender, EventArgs e)
        {
            // With no subscribers the event field is null, so a click then does nothing.
            if (OnRefreshList != null)
            {
                OnRefreshList(this);
            }
        }

    }
}
