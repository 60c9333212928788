/*
 * Event data naming a display item and segment, with its list of colours and the time in
 * milliseconds; NewValue is not set by the constructor and stays 0 unless assigned.
 */
using System;
using System.Collections.Generic;

namespace LorvoDex.Generic
{
    public class SegmentColorChangedEventArgs : EventArgs
    {
        public string DisplayItemName { get; set; }
        public string SegmentName { get; set; }
        public List<System.Drawing.Color> Colours { get; set; }
        public int NewValue { get; set; }

        public int CurrentMs { get; set; }

        public SegmentColorChangedEventArgs(string displayItemName, string segmentName, List<System.Drawing.Color> colours, int currentMs )
        {
            DisplayItemName = displayItemName;
            SegmentName = segmentName;
            Colours = colours;
            CurrentMs = currentMs;
        }
    }
}
