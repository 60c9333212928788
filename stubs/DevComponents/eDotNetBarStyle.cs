// Stand-in for DevComponents DevComponents.DotNetBar.eDotNetBarStyle (UI library not served by any registry): enum with the values the designer code sets.
namespace DevComponents.DotNetBar
{
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, StyleManagerControlled, Office2010, Windows7, Metro, Office2013, VS2012 }
}
