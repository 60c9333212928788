using System;

namespace ShowPlayer
{
    /// <summary>
    /// A display's registration with the cloud service: saved as registration.xml by
    /// RegisterDisplayForm and published as JSON on ShowPlayer/Locator/Register.
    /// </summary>
    public class RegisterDisplay
    {
        public enum EAudioStreamType
        {
            DISABLED,
            WAN,
            LAN,
            WIFI,
            CLOUD_SERVICE
        }

        public string ShowPlayerId;
        public string DisplayName;
        public string Address1;
        public string Address2;
        public string Address3;
        public string Address4;
        public string Postcode;
        public string About;
        public string WebsiteURL;
        public double Longitude;
        public double Latitude;
        public DateTime StartDate;
        public DateTime EndDate;
        public byte DaysOfWeek;
        public string CharityName;
        public string CharityURL;
        public string CharityLogoURL;
        public string DonationsURL;
        public bool AllowReviews;
        public bool AllowMessages;
        public bool AllowInteractiveShows;
        public string ApplicationKey;
        public bool overwrite;
        public int maxQueue;
        public bool ShowOnWebsite;
        public EAudioStreamType AudioStreamType;
        public string AudioStreamIP;
        public int AudioStreamPort;
        public string AudioStreamWIFI_SSID;
        public string AudioStreamWIFI_PWD;
        public int AudioStreamMaxConnections = 5;

        public void SetAudioStream_WAN(string ip, string port)
        {
            SetAudioStream(EAudioStreamType.WAN, ip, port, null, null);
        }

        public void SetAudioStream_LAN(string ip, string port)
        {
            SetAudioStream(EAudioStreamType.LAN, ip, port, null, null);
        }

        public void SetAudioStream_WIFI(string ip, string port, string ssid, string pwd)
        {
            SetAudioStream(EAudioStreamType.WIFI, ip, port, ssid, pwd);
        }

        public void SetAudioStream_CLOUD()
        {
            SetAudioStream(EAudioStreamType.CLOUD_SERVICE, null, null, null, null);
        }

        public void SetAudioStream_DISABLED()
        {
            SetAudioStream(EAudioStreamType.DISABLED, null, null, null, null);
        }

        private void SetAudioStream(EAudioStreamType type, string ip, string port, string ssid, string pwd)
        {
            AudioStreamType = type;
            AudioStreamIP = ip;
            int p;
            AudioStreamPort = int.TryParse(port, out p) ? p : 0;
            AudioStreamWIFI_SSID = ssid;
            AudioStreamWIFI_PWD = pwd;
        }
    }

    /// <summary>
    /// Asks the cloud service to drop a display; published on ShowPlayer/Locator/Unregister.
    /// </summary>
    public class UnregisterDisplay
    {
        public string ShowPlayerId;
    }
}
