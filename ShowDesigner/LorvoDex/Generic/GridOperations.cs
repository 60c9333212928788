/*
 * Undoable edits to a show's grid (animations, events, rows, beats, colours, brightness and frame
 * data), each wrapped as a UserCommand. Each constructor stores its target and the values it
 * needs, Execute applies the edit, and Undo reverses it. Several commands capture their restore
 * state only inside Execute (the deleted row and its index, the removed beats, the beats whose
 * lock changed, the delta actually applied), so Undo depends on Execute having run first. Edits to
 * an Animation mark it with RebuildRequired and Modified, or queue it on
 * Designer.BackgroundBuilder, so that it is regenerated.
 */
using System.Collections.Generic;
using System.Linq;
using LorvoDex.Show;
using System.Reflection;
using System.Drawing;
using LorvoDex;

namespace LorvoDex.Generic
{
    /// <summary>
    /// Holds the row name rather than a row reference, so the row is looked up again on every
    /// Execute and Undo.
    /// </summary>
    public class AddAnimation_Cmd : UserCommand
    {
        private Show.Show show;
        private string displayItem;
        private Show.Animation anim;

        public AddAnimation_Cmd(Show.Show show, string displayItem, Show.Animation anim)
        {
            this.show = show;
            this.displayItem = displayItem;
            this.anim = anim;
        }

        public override void Execute()
        {
            // If no row has this name, or the row is not an IGridDisplay, Execute changes nothing,
            // including the Modified flag.
            IGridDisplay p = show.GetRow(displayItem) as IGridDisplay;
            if (p != null)
            {
                p.Add(anim);
                show.Modified = true;
                // The new animation is flagged so that its output is generated after it has been
                // placed in the row.
                anim.RebuildRequired = true;
            }
        }

        public override void Undo()
        {
            IGridDisplay p = show.GetRow(displayItem) as IGridDisplay;
            if (p != null)
            {
                p.Remove(anim);
            }
        }
    }

    /// <summary>
    /// Execute removes the animation through the show.items dictionary key, while Undo matches
    /// DisplayItem.Name, so both must refer to the same item.
    /// </summary>
    public class DeleteAnimation_Cmd : UserCommand
    {
        private Show.Show show;
        private string displayItem;
        private Show.Animation anim;

        public DeleteAnimation_Cmd(Show.Show show, string displayItem, Show.Animation anim)
        {
            this.show = show;
            this.displayItem = displayItem;
            this.anim = anim;
        }

        public override void Execute()
        {
            // A missing key skips the removal, but the show is still marked as modified.
            if (show.items.ContainsKey(displayItem))
            {
                this.show.items[displayItem].Remove(anim);
            }
            show.Modified = true;
        }

        public override void Undo()
        {
            // Undo scans every display item and re-adds the animation to each one whose Name
            // equals the stored name.
            foreach(DisplayItem di in show.items.Values)
            {
                if(di.Name == displayItem)
                {
                    di.Add(anim);
                }
            }
        }
    }

    /// <summary>
    /// Attaches an event or effect to a row. Execute is skipped when the object is null or when it
    /// ends up with no parent row.
    /// </summary>
    public class AddEvent_Cmd : UserCommand
    {
        private IGridRow segment;
        private IGridObject evt;

        public AddEvent_Cmd(IGridRow seg, IGridObject evt)
        {
            this.segment = seg;
            this.evt = evt;
        }

        public override void Execute()
        {
            if (evt == null)
                return;

            // Pixel effects are given the parent row before the null check, so they always pass
            // it. Other objects must already have a ParentRow, or Execute returns without adding
            // them.
            if (evt is IPlayPixelEffect)
                evt.ParentRow = segment;
            if (evt.ParentRow == null)
                return;

            // An Event is attached through SetOwner, with the row cast to Segment (the cast gives
            // null when the row is not a Segment). Any other object has its ParentRow set
            // directly.
            if (evt is Event)
            {
                ((Event)evt).SetOwner(segment as Segment);
            }
            else
                evt.ParentRow = segment;
            segment.Add(evt);
        }

        public override void Undo()
        {
            segment.Remove(evt);
        }
    }


    /// <summary>
    /// Sets a named public property through reflection and can reset it on Undo. property must name
    /// a property of the object's runtime type, because GetProperty returns null otherwise and the
    /// later uses of pi fail.
    /// </summary>
    public class PropertyChange_Cmd : UserCommand
    {
        object objectChanged;
        string property;
        object oldValue;
        object newValue;

        public PropertyChange_Cmd(object objectChanged, string property, object newValue, object oldValue)
        {
            this.objectChanged = objectChanged;
            this.property = property;
            this.oldValue = oldValue;
            this.newValue = newValue;
        }

        public override void Execute()
        {
            // The property is resolved on every call from the object's runtime type, not from a
            // declared type.
            PropertyInfo pi = objectChanged.GetType().GetProperty(property);
            if (objectChanged is Animation)
            {
                ((Animation)objectChanged).RebuildRequired = true;
                ((Animation)objectChanged).Modified = true;
                // Changing Duration or StartTime discards the events already generated from this
                // animation, because their timing no longer matches.
                if (pi.Name == "Duration" || pi.Name == "StartTime")
                    ((Animation)objectChanged).ClearGeneratedEvents();
            }
            else if (objectChanged is IPixelEffect && (((IGridObject)objectChanged).ParentRow != null && ((IGridObject)objectChanged).ParentRow.ParentGrid as AnimationPixelEffect != null))
            {
                // A pixel effect inside a row whose grid is an AnimationPixelEffect marks that
                // owning animation for rebuild, because the edit changes the animation's output.
                Animation anim = ((IGridObject)objectChanged).ParentRow.ParentGrid as AnimationPixelEffect;
                if (anim != null)
                {
                    anim.RebuildRequired = true;
                    anim.Modified = true;
                }
            }

            // The flags are set before the value is written, and the value is written in every
            // case.
            pi.SetValue(objectChanged, newValue, null);
        }

        public override void Undo()
        {
            PropertyInfo pi = objectChanged.GetType().GetProperty(property);
            // Undo repeats the flagging of Execute and then writes oldValue back.
            if (objectChanged is Animation)
            {
                ((Animation)objectChanged).RebuildRequired = true;
                ((Animation)objectChanged).Modified = true;
                if (pi.Name == "Duration")
                    ((Animation)objectChanged).ClearGeneratedEvents();
            }
            else if (objectChanged is IPixelEffect && ((IGridObject)objectChanged).ParentRow != null)
            {
                Animation anim = ((IGridObject)objectChanged).ParentRow.ParentGrid as AnimationPixelEffect;
                if (anim != null)
                {
                    anim.RebuildRequired = true;
                    anim.Modified = true;
                }
            }
            pi.SetValue(objectChanged, oldValue, null);
        }
    }

    /// <summary>
    /// Removes a grid object from its display. An Animation first loses its generated events.
    /// </summary>
    public class DeleteGridObject_Cmd : UserCommand
    {
        IGridDisplay gridDisplay;
        IGridObject gridObject;

        public DeleteGridObject_Cmd(IGridDisplay gridDisplay, IGridObject gridObject)
        {
            this.gridDisplay = gridDisplay;
            this.gridObject = gridObject;
        }

        public override void Execute()
        {
            if (gridObject is Animation)
                ((Animation)gridObject).ClearGeneratedEvents();
            // A null display makes Execute clear the generated events (for an Animation) without
            // removing anything.
            if (gridDisplay != null)
            {
                gridDisplay.Remove(gridObject);
            }

        }

        public override void Undo()
        {
            gridDisplay.Add(gridObject);
            // The re-added animation is flagged for rebuild because Execute cleared its generated
            // events.
            if (gridObject is Animation)
            {
                ((Animation)gridObject).RebuildRequired = true;
                ((Animation)gridObject).Modified = true;
            }
        }
    }

    /// <summary>
    /// The position, -1 by default, is passed unchanged to IGridDisplay.Add.
    /// </summary>
    public class AddGridRow_Cmd : UserCommand
    {
        IGridDisplay gridDisplay;
        IGridRow gridRow;
        int position;

        public AddGridRow_Cmd(IGridDisplay gridDisplay, IGridRow gridRow, int position = -1)
        {
            this.gridDisplay = gridDisplay;
            this.gridRow = gridRow;
            this.position = position;
        }

        public override void Execute()
        {
            if (gridRow != null)
            {
                gridDisplay.Add(gridRow, position);
            }
        }

        public override void Undo()
        {
            if (gridRow != null)
            {
                gridDisplay.Remove(gridRow);
            }
        }
    }

    /// <summary>
    /// Deletes a row found by name and remembers its index so that Undo can put the row back at the
    /// same place.
    /// </summary>
    public class DeleteGridRow_Cmd : UserCommand
    {
        IGridDisplay gridDisplay;
        string rowName;
        IGridRow gridRow;
        int rowIdx;

        public DeleteGridRow_Cmd(IGridDisplay gridDisplay, string rowName)
        {
            this.gridDisplay = gridDisplay;
            this.rowName = rowName;
            gridRow = null;
        }

        public override void Execute()
        {
            // The row is resolved when Execute runs, not when the command is built.
            gridRow = gridDisplay.GetRow(rowName);
            // The index is read before Remove, while the row is still in the list.
            rowIdx = gridDisplay.GetRows().IndexOf(gridRow);
            (gridDisplay).Remove(gridRow);
        }

        public override void Undo()
        {
            // Before any Execute, gridRow is null and Undo does nothing.
            if (gridRow != null)
            {
                gridDisplay.Add(gridRow, rowIdx);
            }
        }
    }

    /// <summary>
    /// Shifts a grid object's start time. amount is the requested delta, and Execute replaces it
    /// with the delta that was actually applied.
    /// </summary>
    public class MoveGridObject_Cmd : UserCommand
    {
        IGridObject gridObject;
        int amount;

        public MoveGridObject_Cmd(IGridObject gridObject, int amount)
        {
            this.gridObject = gridObject;
            this.amount = amount;
        }

        public override void Execute()
        {
            int oldTime = gridObject.StartTime;
            // An Event moves through ChangeStartTime, which may place it elsewhere than requested.
            // Any other object has StartTime added to directly.
            if (gridObject is Event) ((Event)gridObject).ChangeStartTime(oldTime + amount);
            else gridObject.StartTime += amount;
            // amount keeps the real change, so Undo subtracts exactly that. Example: a request of
            // +500 from 1000 that leaves the start at 1200 stores 200, and Undo returns the start
            // to 1000.
            amount = gridObject.StartTime - oldTime;
        }

        public override void Undo()
        {
            gridObject.StartTime -= amount;
        }
    }

    /// <summary>
    /// Changes a grid object's duration the same way MoveGridObject_Cmd changes the start time.
    /// </summary>
    public class ResizeGridObject_Cmd : UserCommand
    {
        IGridObject gridObject;
        int amount;

        public ResizeGridObject_Cmd(IGridObject gridObject, int amount)
        {
            this.gridObject = gridObject;
            this.amount = amount;
        }

        public override void Execute()
        {
            int old = gridObject.Duration;
            if (gridObject is Event) ((Event)gridObject).ChangeDuration(old + amount);
            else gridObject.Duration += amount;
            // amount keeps the real change in duration. Example: +300 from 1000 that ends at 1100
            // stores 100, so Undo restores 1000.
            amount = gridObject.Duration - old;
        }

        public override void Undo()
        {
            gridObject.Duration -= amount;
        }
    }

    /// <summary>
    /// Pairs AddChange with DeleteChange. DeleteAnimationChange_Cmd is the same pair in reverse
    /// order.
    /// </summary>
    public class AddAnimationChange_Cmd : UserCommand
    {
        AnimationPattern animPattern;
        AnimationChange animChange;

        public AddAnimationChange_Cmd(AnimationPattern animPattern, AnimationChange animChange)
        {
            this.animChange = animChange;
            this.animPattern = animPattern;
        }

        public override void Execute()
        {
            animPattern.AddChange(animChange);
        }

        public override void Undo()
        {
			animPattern.DeleteChange (animChange);
        }
    }

    public class DeleteAnimationChange_Cmd : UserCommand
    {
        AnimationPattern animPattern;
        AnimationChange animChange;

        public DeleteAnimationChange_Cmd(AnimationPattern animPattern, AnimationChange animChange)
        {
            this.animChange = animChange;
            this.animPattern = animPattern;
        }

        public override void Execute()
        {
            animPattern.DeleteChange(animChange);
        }

        public override void Undo()
        {
            animPattern.AddChange(animChange);
        }
    }

    /// <summary>
    /// colours starts as the new colours. Each Execute or Undo swaps it with the object's current
    /// colours, so it always holds the value the next call will apply. Objects that are not
    /// ISetableColour are left unchanged.
    /// </summary>
    public class RecolourGridObject_Cmd : UserCommand
    {
        IGridObject gridObject;
        List<Color> colours;

        public RecolourGridObject_Cmd(IGridObject gridObject, Color newColour)
        {
            this.gridObject = gridObject;
            // A single colour is wrapped in a one-element list. The list overload stores the
            // caller's list reference as it is.
            this.colours = new List<Color>() { newColour };
        }
        public RecolourGridObject_Cmd(IGridObject gridObject, List<Color> newColours)
        {
            this.gridObject = gridObject;
            this.colours = newColours;
        }

        public override void Execute()
        {
            if (gridObject is ISetableColour)
            {
                var oldColours = (gridObject as ISetableColour).Colours;
                (gridObject as ISetableColour).Colours = this.colours;
                // After the swap, colours holds the previous colours that Undo will apply.
                this.colours = oldColours;
                // Animations are queued on the background builder instead of being flagged
                // directly.
                if (gridObject is Animation)
                    Designer.BackgroundBuilder.AddItemForRebuild(gridObject as Animation);
            }
        }

        public override void Undo()
        {
            if (gridObject is ISetableColour)
            {
                var oldColours = (gridObject as ISetableColour).Colours;
                (gridObject as ISetableColour).Colours = this.colours;
                this.colours = oldColours;
                if (gridObject is Animation)
                    Designer.BackgroundBuilder.AddItemForRebuild(gridObject as Animation);
            }
        }
    }


    /// <summary>
    /// Uses the same swap as RecolourGridObject_Cmd: brightness holds the value for the next
    /// Execute or Undo. Objects that are not ISetableBrightness are left unchanged.
    /// </summary>
    public class ChangeBrightnessGridObject_Cmd : UserCommand
    {
        IGridObject gridObject;
        byte brightness;

        public ChangeBrightnessGridObject_Cmd(IGridObject gridObject, byte newBrightness)
        {
            this.gridObject = gridObject;
            this.brightness = newBrightness;
        }

        public override void Execute()
        {
            if (gridObject is ISetableBrightness)
            {
                var oldBrightness = (gridObject as ISetableBrightness).brightness;
                (gridObject as ISetableBrightness).brightness = this.brightness;
                this.brightness = oldBrightness;
                if (gridObject is Animation)
                    Designer.BackgroundBuilder.AddItemForRebuild(gridObject as Animation);
            }
        }

        public override void Undo()
        {
            if (gridObject is ISetableBrightness)
            {
                var oldBrightness = (gridObject as ISetableBrightness).brightness;
                (gridObject as ISetableBrightness).brightness = this.brightness;
                this.brightness = oldBrightness;
                if (gridObject is Animation)
                    Designer.BackgroundBuilder.AddItemForRebuild(gridObject as Animation);
            }
        }
    }

    /// <summary>
    /// Removes beats from a show and keeps a list of them so that Undo can add them back.
    /// </summary>
    public class DeleteBeats_Cmd : UserCommand
    {
        private Show.Show show;
        private int startTime;
        private int endTime;
        private EBeatType beatTypes;
        private List<Beat> oldBeats;

        /// <summary>
        /// The defaults of -1 mean no time range, and EBeatType.ALL matches every beat type through
        /// the bitwise AND.
        /// </summary>
        public DeleteBeats_Cmd(Show.Show show, int startTime = -1, int endTime = -1, EBeatType beatTypes = EBeatType.ALL)
        {
            this.startTime = startTime;
            this.endTime = endTime;
            this.show = show;
            this.beatTypes = beatTypes;
        }

        public override void Execute()
        {
            if (show != null)
            {
                // Execute collects the unlocked beats that match before ClearBeats runs, because
                // afterwards they can no longer be read.
                oldBeats = show.GetBeats();
                // An endTime of -1 selects the whole show, and startTime is then not used in the
                // filter. A beat matches when its type shares at least one bit with beatTypes.
                if (endTime == -1)
                {
                    oldBeats = oldBeats.Where(b => !b.IsLocked && (b.BeatType & beatTypes) > 0).ToList();
                }
                else
                {
                    oldBeats = oldBeats.Where(b => !b.IsLocked && b.TimeMs >= startTime && b.TimeMs <= endTime && (b.BeatType & beatTypes) > 0).ToList();
                }
                show.ClearBeats(startTime, endTime, beatTypes);
           }
        }

        public override void Undo()
        {
            if (show != null && oldBeats != null)
            {
                foreach (Beat b in oldBeats)
                {
                    // Each beat is re-added as a new beat with its saved time, type and lock
                    // state.
                    show.AddBeat(b.TimeMs, b.BeatType, b.IsLocked);
                }
            }
        }
    }


    /// <summary>
    /// Sets the lock state of matching beats (lockBeats true locks them, false unlocks them). Only
    /// beats not already in that state are recorded, so Undo changes back just those.
    /// </summary>
    public class LockBeats_Cmd : UserCommand
    {
        private Show.Show show;
        private int startTime;
        private int endTime;
        private EBeatType beatTypes;
        private bool lockBeats;
        private List<Beat> beatsLocked;


        public LockBeats_Cmd(Show.Show show, int startTime = -1, int endTime = -1, EBeatType beatTypes = EBeatType.ALL,bool lockBeats = true)
        {
            this.startTime = startTime;
            this.endTime = endTime;
            this.show = show;
            this.beatTypes = beatTypes;
            this.lockBeats = lockBeats;
        }

        public override void Execute()
        {
            if (show != null)
            {
                // Uses the same range and type-bit filter as DeleteBeats_Cmd, plus the condition
                // that the beat's lock state differs from the target.
                beatsLocked = show.GetBeats();
                if (endTime == -1)
                {
                    beatsLocked = beatsLocked.Where(b => b.IsLocked != lockBeats && (b.BeatType & beatTypes) > 0).ToList();
                }
                else
                {
                    beatsLocked = beatsLocked.Where(b => b.IsLocked != lockBeats&& b.TimeMs >= startTime && b.TimeMs <= endTime && (b.BeatType & beatTypes) > 0).ToList();
                }
                foreach (Beat b in beatsLocked)
                {
                    b.IsLocked = lockBeats;
                }
                show.Modified = true;
            }
        }

        public override void Undo()
        {
            if (show != null && beatsLocked != null)
            {
                foreach (Beat b in beatsLocked)
                {
                    foreach (Beat beat in beatsLocked)
                    {
                        beat.IsLocked = !lockBeats;
                    }
                }
                show.Modified = true;
            }
        }
    }

    /// <summary>
    /// Gives a frame animation the frames of an edited copy (the frame editor's OK); Undo gives
    /// it back the frames it had.
    /// </summary>
    public class FrameAnimationChange_Cmd : UserCommand
    {
        /// <summary>
        /// The edited copy whose frames Execute applies.
        /// </summary>
        FrameAnimation anim;
        FrameAnimation newFrames;
        /// <summary>
        /// A clone taken when the command is built, so Undo restores the state at construction
        /// time, not at Execute.
        /// </summary>
        FrameAnimation oldFrames;

        public FrameAnimationChange_Cmd(FrameAnimation anim, FrameAnimation newFrames)
        {
            this.anim = anim;
            this.newFrames = newFrames;
            this.oldFrames = (FrameAnimation)anim.Clone();
            // pre2017Data is assigned explicitly so that the snapshot holds the same reference as
            // the animation.
            this.oldFrames.pre2017Data = anim.pre2017Data;
        }

        public override void Execute()
        {
            SetFrames(newFrames);
        }

        public override void Undo()
        {
            SetFrames(oldFrames);
        }

        private void SetFrames(FrameAnimation frames)
        {
            anim.NoOfLEDs = frames.NoOfLEDs;
            anim.NoOfFrames = frames.NoOfFrames;
            // The frame array is cloned so that later edits to anim do not change newFrames or
            // oldFrames, which lets Execute and Undo be repeated.
            anim.frameData = (int[,])frames.frameData.Clone();
            anim.pre2017Data = frames.pre2017Data;
            anim.RebuildRequired = true;
            anim.Modified = true;
        }
    }
}
