/*
 * Tests Manager's static network registry as saved to and loaded from Network.xml. Each test
 * points the application-data folder at its own temporary directory through XDG_CONFIG_HOME, then
 * reloads the configuration so the registry starts empty. Networks that need a licence are put
 * straight into the registry's private dictionary. The tests then list, look up, save and reload
 * them. Dispose reloads again before restoring the environment, so no network is left in the
 * shared registry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// Manager's network configuration (Network.xml under %APPDATA%) with a serial, an Ethernet,
    /// an E1.31 and a DMX network. No licence is installed, so DMX / E1.31 and more than one
    /// network stay refused: the test puts those networks in behind the checks itself.
    /// </summary>
    [Collection("Protocols")]
    public class NetworkConfigTests : IDisposable
    {
        private readonly string appData;
        private readonly string configFile;
        /// <summary>
        /// Read when the instance is built, before the constructor changes it, so Dispose can put
        /// back the caller's value, even if that value is null.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public NetworkConfigTests()
        {
            appData = Path.Combine(Path.GetTempPath(), "h015-netcfg-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(appData);
            // The application-data folder follows XDG_CONFIG_HOME; the StartsWith check stops the
            // test before it could touch a real configuration file.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "Network.xml");
            Assert.StartsWith(appData, configFile);
            // Reloading from the empty directory clears whatever networks an earlier test left in
            // the static registry.
            Manager.OpenNetworkConfig("", false);
        }

        public void Dispose()
        {
            Directory.Delete(appData, true);
            // The reload runs before the variable is restored, so it reads the deleted test
            // directory and clears the registry, rather than loading the user's own file.
            Manager.OpenNetworkConfig("", false);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }

        // Puts a network into Manager's registry past the licence checks (as only a test may).
        internal static void AddBehindLicence(IProtocol network)
        {
            // Dictionary.Add throws ArgumentException if the id is already registered, so each
            // network id can be added only once per test.
            var networks = (Dictionary<string, IProtocol>)typeof(Manager).GetField("networks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            networks.Add(network.NetworkId, network);
        }

        // A serial controller network past its app-key check (as only a test may).
        internal static LorvoDex_v1 SerialBehindKeyCheck(string networkId, string port, int baud)
        {
            LorvoDex_v1 net;
            using (var closer = new DialogCloser())
            {
                // The constructor rejects the key, as the Error dialog shows, and the fields below
                // are set afterwards by reflection.
                net = new LorvoDex_v1(networkId, baud, port, "not-a-licence-key");
                Assert.Contains("Error", closer.Titles);
            }
            // what the constructor sets once the key is valid
            typeof(LorvoDex_v1).GetField("keyValid", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(net, true);
            typeof(LorvoDex_v1).GetField("showSelectorButtonsEnabled", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(net, true);
            net.NetworkId = networkId;
            net.ComPort = port;
            net.BaudRate = baud;
            return net;
        }

        private List<XmlElement> SavedNetworks()
        {
            var doc = new XmlDocument();
            doc.Load(configFile);
            Assert.Equal("Networks", doc.DocumentElement.Name);
            // Only element children, in file order, so the indexes below line up with the order in
            // which the networks were added.
            return doc.DocumentElement.ChildNodes.OfType<XmlElement>().ToList();
        }

        [Fact]
        public void SaveListLookUpRemoveAndReopenFourNetworks()
        {
            Assert.True(Manager.AddNetwork("LorvoDex (Ethernet)", "Eth", "", 0, ""));
            AddBehindLicence(SerialBehindKeyCheck("Serial", "/dev/ttyLD0", 57600));
            AddBehindLicence(new E131("Sacn"));
            AddBehindLicence(new DMX("Dmx", "/dev/ttyLD1"));

            // Ids come back in the order the networks were added, and the typed overload filters
            // by network type.
            Assert.Equal(new[] { "Eth", "Serial", "Sacn", "Dmx" }, Manager.GetNetworkIds());
            Assert.Equal(new[] { "Sacn" }, Manager.GetNetworkIds("E131"));
            Assert.IsType<DMX>(Manager.GetNetwork("Dmx"));
            // An unknown id yields a DummyDevice rather than null.
            Assert.IsType<DummyDevice>(Manager.GetNetwork("none"));
            // The match is on the port alone: "other" is not a network id, but /dev/ttyLD1 belongs
            // to Dmx.
            Assert.True(Manager.DoesNetworkExist("other", "/dev/ttyLD1"));
            Assert.False(Manager.DoesNetworkExist("other", "/dev/ttyLD9"));

            using (var closer = new DialogCloser())
            {
            Assert.True(Manager.SaveNetworkConfig());
            var saved = SavedNetworks();
            Assert.Equal(new[] { "LorvoDex (Ethernet)", "LorvoDex", "E131", "DMX" }, saved.Select(n => n.GetAttribute("type")));
            Assert.Equal("/dev/ttyLD0", saved[1].GetAttribute("port"));
            Assert.Equal("57600", saved[1].GetAttribute("baud"));
            Assert.Equal("239.255.0.1", ((XmlElement)saved[2].SelectSingleNode("Universe")).GetAttribute("ip"));
            // An E131 rebuilt from its saved element writes the same XML as a new default one, so
            // the default universe survives a save and a load.
            Assert.Equal(new E131("Sacn").toXML(), new E131(saved[2]).toXML());

            Manager.RemoveNetwork("Dmx");
            // The second removal of an id that is already gone is a no-op, leaving 3 networks.
            Manager.RemoveNetwork("Dmx");
            Assert.Equal(3, Manager.GetNetworks().Length);
            Assert.True(Manager.SaveNetworkConfig());
            Assert.Equal(3, SavedNetworks().Count);

            // Reopened without a multiple-network licence only the first saved network comes back.
            Assert.True(Manager.OpenNetworkConfig("", false));
            Assert.Equal(new[] { "Eth" }, Manager.GetNetworkIds());
            Assert.IsType<LorvoDex_v1_Ethernet>(Manager.GetNetwork("Eth"));
            Assert.Empty(closer.Titles);
            }
        }

        [Fact]
        public void UnlicensedDmxAndE131AreRefusedWithTheLicenceWarning()
        {
            using (var closer = new DialogCloser())
            {
                Assert.False(Manager.AddNetwork("DMX", "Dmx", "/dev/ttyLD1", 250000, ""));
                Assert.Equal(new[] { "Invalid Licence" }, closer.Titles);
            }
            Assert.Empty(Manager.GetNetworks());

            // An E1.31 network alone in the file is refused on load too; nothing is created.
            Directory.CreateDirectory(Path.GetDirectoryName(configFile));
            File.WriteAllText(configFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Networks>\n" + new E131("Sacn").toXML() + "\n</Networks>\n");
            using (var closer = new DialogCloser())
            {
                // Loading still reports success when its only network is refused; the refusal
                // shows only as the dialog and an empty registry.
                Assert.True(Manager.OpenNetworkConfig("", false));
                Assert.Equal(new[] { "Invalid Licence" }, closer.Titles);
            }
            Assert.Empty(Manager.GetNetworks());
        }
    }
}
