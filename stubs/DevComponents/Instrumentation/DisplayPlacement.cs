// Stand-in for DevComponents DevComponents.Instrumentation.DisplayPlacement (UI library not served by any registry): gauge pointer placement.
using System;

namespace DevComponents.Instrumentation
{
    public enum DisplayPlacement
    {
        Near,
        Center,
        Far
    }
}
