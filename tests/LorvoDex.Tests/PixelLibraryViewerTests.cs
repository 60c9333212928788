/*
 * Saves a two-item pixel-effect library under a throwaway config root and opens the viewer as a
 * modal dialog. FormScript then reads the list, unticks the grid and megatree filters,
 * double-clicks the one item left and closes the viewer. The assertions check the list before and
 * after filtering, and check that OnEditPixelEffect handed back the same effect instance the
 * library returns for that name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LorvoDex.Generic;
using LorvoDex.Show.PixelEffects;
using Lorvodex.Library;
using Xunit;

namespace LorvoDex.Tests
{
    /// <summary>
    /// The pixel-effect library (004): saved under %APPDATA%/LorvoDex and browsed in its viewer,
    /// driven under Xvfb by FormScript.
    /// </summary>
    [Collection("Protocols")]
    public class PixelLibraryViewerTests : IDisposable
    {
        private readonly string appData;

        public PixelLibraryViewerTests()
        {
            // A fresh directory per test instance keeps runs apart; on Linux, .NET resolves
            // SpecialFolder.ApplicationData under XDG_CONFIG_HOME, so every later path lands
            // inside it.
            appData = Path.Combine(Path.GetTempPath(), "h006-library-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", appData);
            // The LorvoDex folder must exist before the library saves into it.
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex"));
        }

        public void Dispose()
        {
            // The recursive delete removes the saved library file along with the folders.
            Directory.Delete(appData, true);
        }

        [Fact]
        public void LibraryViewerListsItemsBySuitabilityAndHandsTheChosenOneBack()
        {
            PixelLibrary library = new PixelLibrary();
            // The filename follows from ApplicationData, which proves the library writes inside
            // the temporary root.
            Assert.Equal(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LorvoDex", "PixelEffects.library"), library.Filename);
            // The flags are combined, so Snow stays listed while either the grid or the megatree
            // box is ticked; Hello carries only PIXEL_STRINGS.
            library.Add(new LibraryItem { Name = "Snow", Suitability = LibraryItem.ESuitability.PIXEL_GRIDS | LibraryItem.ESuitability.PIXEL_MEGATREE, Style = LibraryItem.EStyle.REPEATING, Effect = PixelUtilities.PixelEffectFactory("Snowing", null, -1, -1) });
            library.Add(new LibraryItem { Name = "Hello", Suitability = LibraryItem.ESuitability.PIXEL_STRINGS, Style = LibraryItem.EStyle.STATIC, Effect = PixelUtilities.PixelEffectFactory("StaticText", null, -1, -1) });
            // The save must succeed before the viewer opens, because the viewer loads its items
            // from this file.
            Assert.True(library.Save());

            LibraryViewer viewer = new LibraryViewer();
            IPlayPixelEffect chosen = null;
            viewer.OnEditPixelEffect += (sender, effect) => chosen = effect;
            // Snapshots the item texts in display order, so a later filter change does not alter
            // an earlier result.
            Func<ListView, string[]> names = list => list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            string[] all = null, strings = null;

            using (var script = new FormScript())
            {
                script.On<LibraryViewer>(f =>
                    {
                        ListView list = FormScript.Find<ListView>(f, "listView2");
                        all = names(list);
                        // only the pixel string box left ticked
                        ((CheckBoxItem)FormScript.Field(f, "cbxGrids")).Checked = false;
                        ((CheckBoxItem)FormScript.Field(f, "cbxMegaTrees")).Checked = false;
                        // With grids and megatrees unticked, Snow no longer matches, leaving only
                        // Hello.
                        strings = names(list);
                        list.Items[0].Selected = true;
                        Rectangle bounds = list.Items[0].Bounds;
                        // The double-click lands in the centre of the first item's bounds, which
                        // raises OnEditPixelEffect for the selected item.
                        FormScript.Mouse(list, "MouseDoubleClick", new Point(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2));
                        f.Close();
                    })
                    .Answer("Confirm", "No");
                // The call blocks until the scripted handler closes the form.
                viewer.ShowDialog();
            }

            // the viewer read the library back from the file
            Assert.Equal(new[] { "Snow", "Hello" }, all);
            Assert.Equal(new[] { "Hello" }, strings);
            Assert.IsType<StaticText>(chosen);
            // The check is by reference, not just by type or name.
            Assert.Same(library.GetEffect("Hello"), chosen);
        }
    }
}
