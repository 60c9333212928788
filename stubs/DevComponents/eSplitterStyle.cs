// Stand-in for DevComponents DevComponents.DotNetBar.eSplitterStyle (UI library not served by any registry): splitter look.
using System;

namespace DevComponents.DotNetBar
{
    public enum eSplitterStyle
    {
        Default,
        Office2007
    }
}
