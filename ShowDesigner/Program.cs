using System;
using System.Windows.Forms;

namespace LorvoDex.Designer
{
    static class Program
    {
        /// <summary>
        /// MainForm shows its own splash screen and opens the .sho files given on the command line.
        /// </summary>
        [STAThread]
        static void Main()
        {
            LorvoDex.Generic.Factory.classFactory = new LorvoDex.Show.PixelEffects.ClassFactory();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
