// Stand-in for InstallLicence.exe, the maker's separate licence installer (an outside program, not in
// the parts) that the designer's Home > Licence Manager and the licence warning's install action start
// from the program's folder: a small window that installs no licence. Whatever key is typed is refused;
// closing the window ends the program, so the caller's Exited handler runs.
using System;
using System.Windows.Forms;

namespace InstallLicenceStandIn
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new InstallLicenceForm());
        }
    }
}
