// Stand-in for DevComponents DevComponents.DotNetBar.eTaskDialogIcon (UI library not served by any registry): enum with the values the code uses.
namespace DevComponents.DotNetBar
{
    public enum eTaskDialogIcon { None, Information, Help, Exclamation, Stop, ShieldStop, ShieldOk, ShieldHelp }
}
