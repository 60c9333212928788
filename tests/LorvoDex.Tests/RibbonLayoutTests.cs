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

        /// <summary>
        /// The clip editor, designed wider than this screen: it is shown within the screen and its
        /// ribbon scrolls to the Exit Editor group (OK, Cancel), placed by its location, also after Move
        /// is clicked with the ribbon scrolled (the ribbon lays out again), after a switch to other tabs and back, and after
        /// the editor is resized.
        /// </summary>
        [Fact]
        public void TheClipEditorsExitGroupCanBeScrolledIntoTheScreen()
        {
            var grid = new LorvoDex.Show.PixelItem(new LorvoDex.Show.Show(), "Grid", new List<LorvoDex.Pixel2D.RGB_Controller> { new LorvoDex.Pixel2D.RGB_Controller("1", 12, "NONE") }, LorvoDex.Generic.PixelLayout.GRID, null, 4, 3);
            using (var editor = new Lorvodex.Clip.Editor.EditorForm(grid, new Lorvodex.Clip.ClipMaster(null, 40, 30, 2000)))
            {
                editor.Show();
                Pump(200);
                RibbonBar exit = (RibbonBar)FormScript.Field(editor, "ribbonBar4");
                var panel = (RibbonPanel)exit.Parent;
                ((ToolStripItem)FormScript.Field(editor, "btiAddRectangle")).PerformClick();
                Action switchTabs = () => { foreach (string tab in new[] { "ribbonTabItem3", "ribbonTabItem2", "ribbonTabItem1" }) { ((ToolStripItem)FormScript.Field(editor, tab)).PerformClick(); Pump(50); } };
                foreach (Action step in new Action[] { () => { }, ((ToolStripItem)FormScript.Field(editor, "btiMovement")).PerformClick, switchTabs, () => editor.Width -= 40, () => editor.Width -= 40 })
                {
                    step();
                    Pump(50);
                    // (the scroll thumb dragged as far right as it goes)
                    panel.AutoScrollPosition = new Point(panel.HorizontalScroll.Maximum, 0);
                    Pump(50);
                    Rectangle seen = Rectangle.Intersect(Screen.FromControl(editor).WorkingArea, panel.RectangleToScreen(panel.ClientRectangle));
                    // (each button's middle is seen and can be clicked: anchored to no side, the group moves by half the
                    // height the panel's scroll bar takes)
                    Func<Rectangle, Point> middle = r => new Point(r.X + r.Width / 2, r.Y + r.Height / 2);
                    Assert.All(exit.Items.Cast<ToolStripItem>().Where(i => i.Available), i => Assert.True(seen.Contains(middle(exit.RectangleToScreen(i.Bounds))), i.Text + " at " + exit.RectangleToScreen(i.Bounds) + ", seen " + seen));
                }
            }
        }
    }
}
