// Stand-in for DevComponents DevComponents.Instrumentation.PointerChangedEventArgs (UI library not served by any registry): the pointer and its old and new value.
using System;

namespace DevComponents.Instrumentation
{
    public class PointerChangedEventArgs : EventArgs
    {
        public GaugePointer Pointer { get; private set; }
        public double OldValue { get; private set; }
        public double NewValue { get; private set; }
        public PointerChangedEventArgs(GaugePointer pointer, double oldValue, double newValue) { Pointer = pointer; OldValue = oldValue; NewValue = newValue; }
    }
}
