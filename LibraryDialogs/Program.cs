using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Lorvodex.Library;
using LorvoDex.Generic;
using LorvoDex.Pixel2D;
using LorvoDex.Show;

namespace LorvoDex.Examples
{
    /// <summary>
    /// Opens one of the library's dialogs by name:
    /// LibraryDialogs LibraryViewer | FontEditorForm | ColourEffectForm
    /// </summary>
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            switch (args.Length > 0 ? args[0] : "")
            {
                case "LibraryViewer":
                    // The viewer shows the library created last: %APPDATA%\LorvoDex\PixelEffects.library.
                    new PixelLibrary();
                    Application.Run(new LibraryViewer());
                    return 0;
                case "FontEditorForm":
                    FontEditorForm fonts = new FontEditorForm();
                    fonts.AttachFont(LEDFontManager.LedFonts);
                    Application.Run(fonts);
                    return 0;
                case "ColourEffectForm":
                    // An LED preview of a 32 x 16 grid: its right-click menu opens the colour-effect
                    // editor (Background Colour) and the wiring editor.
                    PixelItem grid = new PixelItem(null, "Preview", new List<RGB_Controller> { new RGB_Controller("1", 512, "Net 1") }, PixelLayout.GRID, null, 32, 16);
                    Animation2DManager manager = new Animation2DManager { PixelGrid = grid, ControlLights = false, AutoRepeat = true, BackgroundEffect = new MultiColourBlender(Color.Red) };
                    Form host = new Form { Text = "LED Preview", ClientSize = new Size(400, 220) };
                    LEDDisplayControl preview = new LEDDisplayControl { Dock = DockStyle.Fill };
                    host.Controls.Add(preview);
                    // The preview paints only when asked: each frame of the manager repaints it.
                    manager.displayUpdate += delegate { preview.Invalidate(); };
                    host.Shown += delegate { preview.Init(manager, grid); manager.Start(true); };
                    Application.Run(host);
                    return 0;
                default:
                    Console.Error.WriteLine("usage: LibraryDialogs LibraryViewer | FontEditorForm | ColourEffectForm");
                    return 1;
            }
        }
    }
}
