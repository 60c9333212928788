using System;
using System.Windows.Forms;

namespace ShowPlayer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both settings must be made before the first form is created, so they come before
            // MainForm.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Clips in the shows get their transitions from the show library.
            LorvoDex.Generic.Factory.classFactory = new LorvoDex.Show.PixelEffects.ClassFactory();
            Application.Run(new MainForm());
        }
    }
}
