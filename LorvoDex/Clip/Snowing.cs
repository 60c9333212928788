/*
 * Places a fixed set of falling copies of a clip object for the repeater. Transform stores the
 * animation progress, and Pattern then turns that progress into one rectangle per copy. The Random
 * is reseeded from Seed on every Pattern call, so each flake keeps the same column, phase and size
 * across frames, and only its height and sideways drift change. Transform must run before Pattern
 * for the current frame; otherwise the previous progress is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using Lorvodex.Clip.Properties;

namespace Lorvodex.Clip
{
    /// <summary>
    /// Repeater: copies of the object fall from the top of the screen to the bottom, drifting
    /// sideways, as the animation progresses.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Snowing : IPropertyTransform, IReapeater
    {
        [Category("Snowing"), Description("Number of falling copies"), DisplayName("Number of Flakes")]
        public int NumberOfFlakes { get; set; }

        [Category("Snowing"), Description("Number of times each flake falls the height of the screen during the animation"), DisplayName("Speed")]
        public float Speed { get; set; }

        [Category("Snowing"), Description("Smallest flake size (1 = object size)"), DisplayName("Minimum Scale")]
        public float MinScale { get; set; }

        [Category("Snowing"), Description("Seed for the flake positions"), DisplayName("Seed")]
        public int Seed { get; set; }

        /// <summary>
        /// This is not saved, so after loading it is 0 until the next Transform call.
        /// </summary>
        [NonSerialized]
        private float progress;

        public Snowing()
        {
            NumberOfFlakes = 30;
            Speed = 1;
            MinScale = 0.5f;
            Seed = 1;
        }

        public bool Transform(IClipObject obj, float percentComplete)
        {
            progress = percentComplete;
            return true;
        }

        public List<RectangleF> Pattern(IClipObject obj, int screenWidth, int screenHeight)
        {
            List<RectangleF> pattern = new List<RectangleF>();
            // Each flake draws three values in a fixed order: x, phase, then scale. Reordering or
            // adding draws moves every flake for the same seed.
            Random rnd = new Random(Seed);
            float margin = Math.Abs(obj.Height);
            for (int i = 0; i < NumberOfFlakes; i++)
            {
                float x = (float)rnd.NextDouble() * screenWidth;
                double phase = rnd.NextDouble();
                // The scale is a multiplier between MinScale and 1, stored in the rectangle's
                // width and height rather than as pixels.
                float scale = MinScale + (float)rnd.NextDouble() * (1 - MinScale);
                // For example, progress 50, Speed 1 and phase 0.3 give t = (0.5 + 0.3) % 1 = 0.8.
                float t = (float)((progress / 100 * Speed + phase) % 1.0);
                float drift = (float)Math.Sin(t * 2 * Math.PI + phase * 6) * Math.Abs(obj.Width);
                // With margin 10 and screenHeight 100, t = 0.8 gives y = -10 + 0.8 × 120 = 86. As
                // t runs from 0 to 1, the flake starts one object height above the screen and ends
                // one object height below it.
                pattern.Add(new RectangleF(x + drift, -margin + t * (screenHeight + 2 * margin), scale, scale));
            }
            return pattern;
        }

        public string DisplayName()
        {
            return "Snowing";
        }

        public override string ToString()
        {
            return "Snowing";
        }

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this, null);
        }

        public void InitialiseFromXml(XmlNode node)
        {
            // The node must be named after the runtime type, so a subclass cannot load a plain
            // Snowing node.
            if (node.Name != GetType().Name)
                throw new Exception("Invalid file format");

            SerialisationHelper.SetPropertiesFromXml(this, node);
        }

        public Bitmap GetIcon()
        {
            return Icon;
        }

        public static Bitmap Icon
        {
            get { return Resources.snowing; }
        }
    }
}
