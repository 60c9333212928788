using System.Configuration;

namespace LorvoDex.DeviceManager.Properties
{
    /// <summary>
    /// User settings of the Device Manager: the serial port and baud rate last used, the controller
    /// id, search timings, and the addresses of the firmware-update and licence services.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ComPort
        {
            get { return (string)this["ComPort"]; }
            set { this["ComPort"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("57600")]
        public int BaudRate
        {
            get { return (int)this["BaudRate"]; }
            set { this["BaudRate"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool BaudRateEnabled
        {
            get { return (bool)this["BaudRateEnabled"]; }
            set { this["BaudRateEnabled"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("1")]
        public int ControllerId
        {
            get { return (int)this["ControllerId"]; }
            set { this["ControllerId"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool Diagnostics
        {
            get { return (bool)this["Diagnostics"]; }
            set { this["Diagnostics"] = value; }
        }

        /// <summary>Time (ms) a search waits for a ping reply.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("100")]
        public int SearchPingDelay
        {
            get { return (int)this["SearchPingDelay"]; }
            set { this["SearchPingDelay"] = value; }
        }

        /// <summary>Time (ms) a search waits for an identify reply.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("500")]
        public int SearchIdentifyDelay
        {
            get { return (int)this["SearchIdentifyDelay"]; }
            set { this["SearchIdentifyDelay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("10")]
        public int WhosOnlineSmallDelay
        {
            get { return (int)this["WhosOnlineSmallDelay"]; }
            set { this["WhosOnlineSmallDelay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("20")]
        public int WhosOnlineMediumDelay
        {
            get { return (int)this["WhosOnlineMediumDelay"]; }
            set { this["WhosOnlineMediumDelay"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("50")]
        public int WhosOnlineLongDelay
        {
            get { return (int)this["WhosOnlineLongDelay"]; }
            set { this["WhosOnlineLongDelay"] = value; }
        }

        /// <summary>Base address of the firmware update service (latest version and files per controller type).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/firmware/")]
        public string FirmwareUpdateUrl
        {
            get { return (string)this["FirmwareUpdateUrl"]; }
            set { this["FirmwareUpdateUrl"] = value; }
        }

        /// <summary>Address of the device licence web service (Device.asmx).</summary>
        [UserScopedSetting]
        [DefaultSettingValue("http://127.0.0.1:8731/licencing/webservice/Device.asmx")]
        public string LicenceServiceUrl
        {
            get { return (string)this["LicenceServiceUrl"]; }
            set { this["LicenceServiceUrl"] = value; }
        }

        public override void Save()
        {
            // Mono saves untouched string settings empty unless every property is assigned first.
            ComPort = ComPort; BaudRate = BaudRate; BaudRateEnabled = BaudRateEnabled; ControllerId = ControllerId;
            Diagnostics = Diagnostics; SearchPingDelay = SearchPingDelay; SearchIdentifyDelay = SearchIdentifyDelay;
            WhosOnlineSmallDelay = WhosOnlineSmallDelay; WhosOnlineMediumDelay = WhosOnlineMediumDelay; WhosOnlineLongDelay = WhosOnlineLongDelay;
            FirmwareUpdateUrl = FirmwareUpdateUrl; LicenceServiceUrl = LicenceServiceUrl;
            base.Save();
        }
    }
}
