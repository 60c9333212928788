/*
 * Base for timed objects placed on a grid row: it holds a start time and duration and keeps them
 * from overlapping other objects in the same row. Both setters silently ignore a value that is out
 * of range or that would overlap any other object returned by ParentRow.GetObjects. On success
 * they flag the row as modified.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LorvoDex.Generic
{
    [Serializable]
    public abstract class BaseGridObject
    {
        /// <summary>
        /// Not serialized, so a deserialized object has no row until ParentRow is set again;
        /// without one, no overlap check runs and nothing is flagged.
        /// </summary>
        [NonSerialized]
        private IGridRow _parentRow = null;

        public IGridRow ParentRow
        {
            get
            {
                return _parentRow;
            }
            set
            {
                _parentRow = value;
            }
        }

        public BaseGridObject()
        {
        }

        private int startTime = 0;

        public int StartTime
        {
            get
            {
                return startTime;
            }
            set
            {
                if (value < 0)
                    return;

                if ( ParentRow != null )
                { 
                    // Spans are half-open: with another object at 100 lasting 50, a start of 150
                    // with duration 20 passes (150 > 150 is false), but 140 is refused.
                    List<IGridObject> overlapping = ParentRow.GetObjects().Where(x => x.StartTime < value + duration && x.StartTime + x.Duration > value).ToList();

                    foreach ( IGridObject o in overlapping)
                    {
                        if (o != this )
                            return;
                    }
                }

                startTime = value;

                if (ParentRow != null)
                    ParentRow.Modified = true;
            }
        }

        public int duration = 0;

        public int Duration
        {
            get
            {
                return duration;
            }
            set
            {
                if (value <= 0 )
                    return;

                if ( ParentRow != null )
                { 
                    List<IGridObject> overlapping = ParentRow.GetObjects().Where(x => x.StartTime < startTime + value && x.StartTime + x.Duration > startTime).ToList();

                    foreach ( IGridObject o in overlapping)
                    {
                        if (o != this )
                            return;
                    }
                }

                duration = value;

                if (ParentRow != null)
                    ParentRow.Modified = true;
            }
        }


        public string RowName
        {
            get
            {
                return ParentRow.Name;
            }
        }
    }
}
