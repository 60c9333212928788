using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Designer;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The designer's ribbon: every item the window makes visible can be seen and clicked.
    /// </summary>
    [Collection("Protocols")]
    public class RibbonLayoutTests
    {
        static void Pump(int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        [Fact]
        public void EveryVisibleRibbonItemIsPlacedWithinReachOnEachTab()
        {
            LorvoDex.Generic.Factory.classFactory = new LorvoDex.Show.PixelEffects.ClassFactory();
            LorvoDex.Designer.Properties.Settings.Default.ShowSplash = false;
            LorvoDex.Designer.Properties.Settings.Default.FirstUse = false;
            MainForm main = new MainForm();
            main.Show();
            try
            {
                string show = Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "Sample Shows", "Musical", "SugarPlum.sho");
                main.GetType().GetMethod("LoadShow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { show, false });
                RibbonControl ribbon = (RibbonControl)FormScript.Field(main, "ribbonControl1");
                var faults = new List<string>();
                foreach (Size size in new[] { main.Size, new Size(1280, 1024) })
                {
                    main.Size = size;
                    Rectangle window = main.RectangleToScreen(main.ClientRectangle);
                    var tabs = ribbon.Items.OfType<RibbonTabItem>().Where(t => t.Available).ToList();
                    // each tab after each other tab, each panel scrolled right item by item and back left
                    foreach (RibbonTabItem tab in tabs)
                        foreach (RibbonTabItem before in tabs.Where(t => t != tab))
                        {
                            before.PerformClick();
                            Pump(50);
                            tab.PerformClick();
                            Pump(100);
                            RibbonPanel panel = tab.Panel;
                            var items = panel.Controls.OfType<RibbonBar>().SelectMany(bar => bar.Items.Cast<ToolStripItem>().Where(i => i.Available)).ToList();
                            foreach (ToolStripItem item in items.Concat(Enumerable.Reverse(items)))
                            {
                                ToolStrip bar = item.Owner;
                                // scrolled to as far as the panel goes
                                panel.AutoScrollPosition = new Point(bar.Left - panel.AutoScrollPosition.X + item.Bounds.Left, 0);
                                Rectangle seen = Rectangle.Intersect(window, panel.RectangleToScreen(panel.ClientRectangle));
                                if (item.Placement != ToolStripItemPlacement.Main || !seen.Contains(bar.RectangleToScreen(item.Bounds)))
                                    faults.Add(size + " " + before.Text + ", " + tab.Text + "/" + bar.Text + ": " + item.Text + " out of reach");
                            }
                        }
                }
                Assert.True(faults.Count == 0, string.Join("\n", faults));
            }
            finally { main.Close(); main.Dispose(); }
        }
    }
}
