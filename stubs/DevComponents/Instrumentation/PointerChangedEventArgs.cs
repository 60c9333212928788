// Stand-in for DevComponents DevComponents.Instrumentation.PointerChangedEventArgs (UI library not served by any registry): the pointer whose value changed, with old and new values.
using System;

namespace DevComponents.Instrumentation
{
    public class PointerChangedEventArgs : EventArgs
    {
        public PointerChangedEventArgs(GaugePointer pointer, double oldValue, double newValue)
        {
            Pointer = pointer;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public GaugePointer Pointer { get; private set; }
        public double OldValue { get; private set; }
        public double NewValue { get; private set; }
    }
}
