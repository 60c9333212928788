using System;
using System.Windows.Forms;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DeviceManagerV2(true));
        }
    }
}
