/*
 * Describes a grab point on an object: the cursor to show, an arbitrary tag, and which kinds of
 * manipulation it performs.
 */
using System;
using System.Windows.Forms;

namespace Lorvodex.Clip
{
    public class GrabPointInfo
    {
        /// <summary>
        /// Bit flags, so values combine with `|` and are tested with `HasFlag`; ALL covers all four
        /// defined bits.
        /// </summary>
        [Flags]
        public enum EGrabPointType
        {
            NONE = 0,
            ALL = 0xFF,
            DRAG_POINT = 1 << 0,
            ANGLE = 1 << 1,
            MOVE_OBJECT = 1 << 2,
            ROTATE_CENTER = 1 << 3,
        }

        public Cursor DisplayCursor { get; set; }
        public object Tag { get; set; }

        public EGrabPointType GrabPointType { get; set; }

        public GrabPointInfo(object tag, Cursor cursor, EGrabPointType grabType)
        {
            Tag = tag;
            DisplayCursor = cursor;
            GrabPointType = grabType;
        }
    }
}
