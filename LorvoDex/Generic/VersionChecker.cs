/*
 * Checks a web service for a newer release of the program on a background task. CheckVersionAsync
 * waits the optional delay in milliseconds, fetches an XML reply and reads the latest version,
 * upgrade and info links and server names into properties. It then compares that version with the
 * entry assembly's. Read the properties only after the returned task completes, as they are set on
 * the task's thread.
 */
using System;
using System.Reflection;
using System.IO;
using System.Xml;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace LorvoDex.Generic
{
	public class VersionChecker
	{
		public Version latestVersion { get; private set; }

		public string UpgradeInfoURL { get; private set; } = "";

        public string UpgradeURL { get; private set; } = "";

		public bool UpgradeAvailable { get; private set; } = false;

		public bool UpgradeReady { get; private set; } = false;

		public string Server { get; private set; }
        public string AudioServer { get; private set; }

        public Task CheckVersionAsync( int startupDelay = 0 )
		{
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    if (startupDelay > 0)
                        Thread.Sleep(startupDelay);

                    // The program's VersionCheckUrl setting points the check at another server.
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(System.Configuration.ConfigurationManager.AppSettings["VersionCheckUrl"] ?? "https://updates.example/swcheck.aspx?AppKey=YOUR_APP_KEY");

                    Stream response = request.GetResponse().GetResponseStream();

                    XmlDocument xdoc = new XmlDocument();
                    // No resolver, so the reply cannot pull in external DTDs or entities.
                    xdoc.XmlResolver = null;

                    xdoc.Load(response);

                    // A missing node makes InnerText throw, ending in the catch with
                    // UpgradeAvailable false and any properties read so far kept.
                    string majV = xdoc.SelectSingleNode("//currentVersion/major").InnerText;
                    string minV = xdoc.SelectSingleNode("//currentVersion/minor").InnerText;
                    string buildV = xdoc.SelectSingleNode("//currentVersion/build").InnerText;

                    UpgradeURL = xdoc.SelectSingleNode("//upgrade").InnerText;
                    UpgradeInfoURL = xdoc.SelectSingleNode("//info").InnerText;

                    Server = xdoc.SelectSingleNode("//server").InnerText;

                    if (xdoc.SelectSingleNode("//audio_server") != null)
                        AudioServer = xdoc.SelectSingleNode("//audio_server").InnerText;
                    else
                        AudioServer = null;

                    response.Dispose();


                    Assembly assembly = Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly();

                    AssemblyName aName = assembly.GetName();

                    int maj = 0;
                    int min = 0;
                    int build = 0;

                    // A part that will not parse counts as 0.
                    Int32.TryParse(majV, out maj);
                    Int32.TryParse(minV, out min);
                    Int32.TryParse(buildV, out build);

                    latestVersion = new Version(maj, min, build);

                    if (latestVersion > aName.Version && !string.IsNullOrEmpty(UpgradeInfoURL))
                    {
                        UpgradeAvailable = true;
                    }
                    else
                        UpgradeAvailable = false;
                }
                catch (Exception)
                {
                    UpgradeAvailable = false;
                }
            });
        }
	}
}
