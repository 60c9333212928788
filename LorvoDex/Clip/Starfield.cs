/*
 * Lays out a field of copies of an object for each animation frame. Transform only records the
 * progress, and Pattern turns it into one rectangle per star. Each rectangle's X and Y hold the
 * copy's position and its width and height hold its scale. Transform must therefore run before
 * Pattern for the field to move.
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
    /// Repeater: copies of the object fly out from the object's position towards the screen
    /// edges, growing as they go, as the animation progresses.
    /// </summary>
    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class Starfield : IPropertyTransform, IReapeater
    {
        [Category("Starfield"), Description("Number of copies in flight"), DisplayName("Number of Stars")]
        public int NumberOfStars { get; set; }

        [Category("Starfield"), Description("Number of times each star crosses the screen during the animation"), DisplayName("Speed")]
        public float Speed { get; set; }

        [Category("Starfield"), Description("Size of a star at the screen edge (1 = object size)"), DisplayName("Maximum Scale")]
        public float MaxScale { get; set; }

        [Category("Starfield"), Description("Seed for the star directions"), DisplayName("Seed")]
        public int Seed { get; set; }

        /// <summary>
        /// Not saved, since it only holds the current frame's progress.
        /// </summary>
        [NonSerialized]
        private float progress;

        public Starfield()
        {
            NumberOfStars = 20;
            Speed = 1;
            MaxScale = 1;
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
            // Reseeded on every call, so each star keeps the same direction and phase from frame
            // to frame and only t changes.
            Random rnd = new Random(Seed);
            // Half the screen diagonal: for 800 by 600 that is 1000 / 2 = 500.
            float maxDistance = (float)Math.Sqrt(screenWidth * screenWidth + screenHeight * screenHeight) / 2;
            for (int i = 0; i < NumberOfStars; i++)
            {
                double angle = rnd.NextDouble() * 2 * Math.PI;
                double phase = rnd.NextDouble();
                // Position along the flight from 0 to 1, wrapping back to the centre. With
                // progress 50, Speed 2 and phase 0.3: 50 / 100 * 2 + 0.3 = 1.3, so t = 0.3 and the
                // star sits 150 from the object on an 800 by 600 screen.
                float t = (float)((progress / 100 * Speed + phase) % 1.0);
                float distance = t * maxDistance;
                // A floor of 0.05 keeps a star that is just leaving the centre from having zero
                // size.
                float scale = Math.Max(0.05f, t * MaxScale);
                pattern.Add(new RectangleF(obj.X + (float)Math.Cos(angle) * distance, obj.Y + (float)Math.Sin(angle) * distance, scale, scale));
            }
            return pattern;
        }

        public string DisplayName()
        {
            return "Starfield";
        }

        public override string ToString()
        {
            return "Starfield";
        }

        public virtual string toXml()
        {
            return SerialisationHelper.Serialise(this, null);
        }

        public void InitialiseFromXml(XmlNode node)
        {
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
            get { return Resources.starfield; }
        }
    }
}
