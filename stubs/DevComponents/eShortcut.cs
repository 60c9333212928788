// Stand-in for DevComponents DevComponents.DotNetBar.eShortcut (UI library not served by any registry): keyboard shortcut, each valued as the Keys it stands for.
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eShortcut
    {
        None = (int)(Keys.None),
        AltDown = (int)(Keys.Alt | Keys.Down),
        AltF4 = (int)(Keys.Alt | Keys.F4),
        CtrlB = (int)(Keys.Control | Keys.B),
        CtrlC = (int)(Keys.Control | Keys.C),
        CtrlD = (int)(Keys.Control | Keys.D),
        CtrlLeft = (int)(Keys.Control | Keys.Left),
        CtrlO = (int)(Keys.Control | Keys.O),
        CtrlP = (int)(Keys.Control | Keys.P),
        CtrlRight = (int)(Keys.Control | Keys.Right),
        CtrlS = (int)(Keys.Control | Keys.S),
        CtrlU = (int)(Keys.Control | Keys.U),
        CtrlV = (int)(Keys.Control | Keys.V),
        CtrlX = (int)(Keys.Control | Keys.X),
        CtrlY = (int)(Keys.Control | Keys.Y),
        CtrlZ = (int)(Keys.Control | Keys.Z),
        Del = (int)(Keys.Delete),
        F2 = (int)(Keys.F2),
        F5 = (int)(Keys.F5),
        F6 = (int)(Keys.F6)
    }
}
