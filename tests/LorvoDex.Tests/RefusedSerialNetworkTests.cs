/*
 * Points the config root at a temporary folder and writes a Network.xml holding a blank serial
 * entry and an Ethernet entry. MainForm is built while DialogCloser dismisses message boxes, and a
 * serial network with a bad key is then added. The test checks that both dismissed boxes were
 * errors and that only the Ethernet network remains. It also checks that the device manager opens
 * and that the saved file no longer holds the serial type.
 */
using System;
using System.IO;
using System.Reflection;
using LorvoDex.Designer;
using LorvoDex.Protocols;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// A serial network that the app-key check refuses is not kept: the designer starts on a
    /// Network.xml holding one (the blank entry earlier runs saved) and an Ethernet network.
    /// </summary>
    [Collection("Protocols")]
    public class RefusedSerialNetworkTests : IDisposable
    {
        private readonly string appData = Path.Combine(Path.GetTempPath(), "h20-netcfg-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Captured at construction so Dispose can put the variable back once the test ends.
        /// </summary>
        private readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public void Dispose()
        {
            Directory.Delete(appData, true);
            // Reopens the network configuration with an empty path before the variable is
            // restored, so Manager holds nothing read from the deleted folder.
            Manager.OpenNetworkConfig("", false);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }

        [Fact]
        public void TheDesignerKeepsOnlyTheNetworksThatAreAndItsDeviceManagerOpens()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            string configFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "Network.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(configFile));
            File.WriteAllText(configFile, "<Networks><Network type=\"LorvoDex\" id=\"\" port=\"\" baud=\"0\"/><Network type=\"LorvoDex (Ethernet)\" id=\"Eth\"/></Networks>");
            // The class factory is assigned before MainForm is created.
            LorvoDex.Generic.Factory.classFactory = new LorvoDex.Show.PixelEffects.ClassFactory();
            // With splash and first-use turned off, neither screen opens during startup.
            LorvoDex.Designer.Properties.Settings.Default.ShowSplash = false;
            LorvoDex.Designer.Properties.Settings.Default.FirstUse = false;
            MainForm main;
            using (var closer = new DialogCloser())
            {
                main = new MainForm();
                // as the Add Network form adds one
                Assert.False(Manager.AddNetwork("LorvoDex", "Net 1", "/dev/ttyLD0", 57600, "not-a-licence-key"));
                // Exactly two dialogs were dismissed inside the block, and both were titled Error.
                Assert.Equal(new[] { "Error", "Error" }, closer.Titles);
            }
            try
            {
                main.Show();
                // The blank serial entry from the file was not kept, and neither was the refused
                // one.
                Assert.Equal(new[] { "Eth" }, Manager.GetNetworkIds());
                bool deviceManager = false;
                using (var script = new FormScript())
                {
                    script.On<LorvoDex.DeviceManager.DeviceManagerV2>(f => { deviceManager = true; f.Close(); });
                    // Reflection calls the private click handler as a menu click would; if the
                    // method is renamed, GetMethod returns null and the call throws.
                    typeof(MainForm).GetMethod("deviceManagerToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, EventArgs.Empty });
                }
                Assert.True(deviceManager);
                Assert.True(Manager.SaveNetworkConfig());
                // The quoted type matches only the serial entry, because in the Ethernet type,
                // "LorvoDex (Ethernet)", the name is followed by a space, not a quote.
                Assert.DoesNotContain("\"LorvoDex\"", File.ReadAllText(configFile));
            }
            finally
            {
                // The finally block closes and disposes the form even when an assertion fails.
                main.Close();
                main.Dispose();
            }
        }
    }
}
