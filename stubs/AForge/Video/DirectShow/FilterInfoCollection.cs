// Stand-in for AForge AForge.Video.DirectShow.FilterInfoCollection (not served by any registry): the capture devices of a category; here the one stand-in webcam of VideoCaptureDevice.
using System;
using System.Collections.ObjectModel;

namespace AForge.Video.DirectShow
{
    public class FilterInfoCollection : ReadOnlyCollection<FilterInfo>
    {
        public FilterInfoCollection(Guid category) : base(new[] { new FilterInfo(VideoCaptureDevice.StandInName, VideoCaptureDevice.StandInMoniker) })
        {
            if (category != FilterCategory.VideoInputDevice)
                throw new ArgumentException("Only video input devices are listed.");
        }
    }
}
