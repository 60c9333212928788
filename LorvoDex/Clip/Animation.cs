/*
 * Animation ties one transform to one trigger for a named clip object. SetMs looks up the playing
 * copy of that object through the master's ClipManager, asks the trigger for its progress, and
 * hands the capped progress to the transform. The TriggerType setter builds a new trigger of the
 * chosen kind, carrying over the old start time and duration read through StartTime and
 * DurationMs. toXml writes an Animation element holding the transform and trigger child elements,
 * and InitialiseFromXml reads them back by turning each child element name into a type.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Xml;

namespace Lorvodex.Clip
{
    /// <summary>
    /// One chain of a clip: a transform applied to the named clip object while its trigger is
    /// active. Written as an Animation element holding the transform and trigger elements.
    /// </summary>
    [Serializable]
    public class Animation : IDrawable
    {
        [Category("Animation"), Description("Name of the object this animation acts on"), DisplayName("Object")]
        [ReadOnly(true)]
        public string ClipObjectName { get; set; }

        [Category("Animation"), Description("Animation applied to the object"), DisplayName("Transform")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ITransformation Transform { get; set; }

        [Category("Trigger"), Description("When the animation runs"), DisplayName("Trigger Settings")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ITrigger Trigger { get; set; }

        /// <summary>
        /// Setting another type replaces the trigger, keeping its duration.
        /// </summary>
        [Category("Trigger"), Description("Type of trigger that starts the animation"), DisplayName("Trigger Type")]
        public ETriggerType TriggerType
        {
            get { return Trigger != null ? Trigger.TriggerType : ETriggerType.ONCE; }
            set
            {
                // Choosing the current type keeps the existing trigger and its settings; a null
                // trigger is always replaced.
                if (Trigger != null && value == Trigger.TriggerType)
                    return;
                // The duration is read before Trigger is replaced, because DurationMs reads from
                // the old trigger.
                int duration = DurationMs;
                switch (value)
                {
                    case ETriggerType.ONCE:
                        // StartTime is -1 for beat and channel triggers, so Math.Max turns it into
                        // 0 when switching away from them.
                        Trigger = new TriggerOnce() { StartTime = Math.Max(StartTime, 0), DurationMs = duration };
                        break;
                    case ETriggerType.REPEAT:
                        Trigger = new TriggerRepeat() { StartTime = Math.Max(StartTime, 0), DurationMs = duration, RepeatInterval = duration, NumberOfRepeats = 2 };
                        break;
                    case ETriggerType.BEAT:
                        Trigger = new TriggerBeat() { BeatType = LorvoDex.Generic.EBeatType.BEAT_A, DurationMs = duration };
                        break;
                    case ETriggerType.CHANNEL:
                        // A channel trigger keeps the duration as MaxOnDuration, and DurationMs
                        // reads it back from there.
                        Trigger = new TriggerChannel() { MaxOnDuration = duration };
                        break;
                }
            }
        }

        /// <summary>
        /// Start of the animation in clip time; -1 for triggers that have no fixed start (beat,
        /// channel).
        /// </summary>
        [Browsable(false)]
        public int StartTime
        {
            get
            {
                if (Trigger is TriggerOnce)
                    return ((TriggerOnce)Trigger).StartTime;
                if (Trigger is TriggerRepeat)
                    return ((TriggerRepeat)Trigger).StartTime;
                return -1;
            }
        }

        private int DurationMs
        {
            get
            {
                if (Trigger is TriggerOnce)
                    return ((TriggerOnce)Trigger).DurationMs;
                if (Trigger is TriggerRepeat)
                    return ((TriggerRepeat)Trigger).DurationMs;
                if (Trigger is TriggerBeat)
                    return ((TriggerBeat)Trigger).DurationMs;
                if (Trigger is TriggerChannel)
                    return ((TriggerChannel)Trigger).MaxOnDuration;
                // With no trigger or an unknown kind, a new trigger gets 1000 ms; for example,
                // setting TriggerType while Trigger is null yields a 1000 ms trigger.
                return 1000;
            }
        }

        public Animation()
        {
        }

        public Animation(string clipObjectName, ITransformation transform, int durationMs)
        {
            ClipObjectName = clipObjectName;
            Transform = transform;
            // A new animation starts as a once trigger at clip time 0.
            Trigger = new TriggerOnce() { StartTime = 0, DurationMs = durationMs };
        }

        /// <summary>
        /// Applies the transform to the live copy of the object for the trigger's progress at
        /// this clip time. Nothing happens while the trigger reports -1.
        /// </summary>
        public void SetMs(float currentMs, ClipMaster master)
        {
            // A transform that does not implement IPropertyTransform does nothing here.
            IPropertyTransform transform = Transform as IPropertyTransform;
            if (transform == null || Trigger == null)
                return;

            IClipObject obj = master.ClipManager.GetPlayingObject(ClipObjectName);
            if (obj == null)
                return;

            float progress = Trigger.GetProgressPercentage(currentMs);
            // A NaN fails every comparison, so it is tested on its own; a negative value such as
            // -1 means the trigger is not active.
            if (progress < 0 || float.IsNaN(progress))
                return;

            // Progress above 100 is capped, so a value of 130 is applied as 100.
            transform.Transform(obj, Math.Min(progress, 100));
        }

        public string DisplayName()
        {
            return Transform != null ? Transform.DisplayName() : "Animation";
        }

        public override string ToString()
        {
            return (Transform != null ? Transform.ToString() : "Animation") + (Trigger != null ? " " + Trigger.ToString() : "");
        }

        public Bitmap GetIcon()
        {
            return Transform != null ? Transform.GetIcon() : null;
        }

        /// <summary>
        /// Draws the transform's own editing marks (a path, target boxes) where it has any.
        /// </summary>
        public void Draw(Graphics g)
        {
            IDrawable d = Transform as IDrawable;
            if (d != null)
                d.Draw(g);
        }

        public string toXml()
        {
            // The object name goes through SerialisationHelper before it is placed in the
            // attribute; the transform and trigger then append their own elements.
            string xml = "<Animation ClipObjectName=\"" + SerialisationHelper.SerializeObject(ClipObjectName ?? "") + "\" >" + Environment.NewLine;
            if (Transform != null)
                xml += Transform.toXml();
            if (Trigger != null)
                xml += Trigger.toXml();
            xml += "</Animation>" + Environment.NewLine;
            return xml;
        }

        public void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation")
                throw new Exception("Invalid file format");

            // A missing attribute leaves ClipObjectName as it was.
            if (node.Attributes["ClipObjectName"] != null)
                ClipObjectName = node.Attributes["ClipObjectName"].Value;

            foreach (XmlNode child in node.ChildNodes)
            {
                // Text, whitespace and comment nodes are skipped.
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                // Each child element name must match a class name in Lorvodex.Clip. Without an
                // assembly name, Type.GetType searches only the calling assembly and mscorlib, and
                // an unknown name throws.
                Type type = Type.GetType("Lorvodex.Clip." + child.Name);
                if (type == null)
                    throw new Exception("Failed to create " + child.Name);

                // The type needs a public parameterless constructor for Activator.CreateInstance.
                object o = Activator.CreateInstance(type);
                // An object that is neither a transform nor a trigger is created and then dropped.
                // A later child of the same kind replaces an earlier one.
                if (o is ITransformation)
                {
                    ((ITransformation)o).InitialiseFromXml(child);
                    Transform = (ITransformation)o;
                }
                else if (o is ITrigger)
                {
                    ((ITrigger)o).InitialiseFromXml(child);
                    Trigger = (ITrigger)o;
                }
            }
        }
    }
}
