/*
 * Animates a scrolling band of colours across the effect bitmap, either as a smooth tiled gradient
 * or as a texture of solid stripes whose width can grow and shrink over time. Setters for the
 * tracked settings raise settingsChanged, and DrawFrame then rebuilds the gradient or the stripe
 * texture through InitFirstFrame before painting. Each frame paints the bitmap in Splits bands,
 * with neighbouring bands running in opposite directions. It then advances the scroll offset pos
 * and, for the expand and shrink styles, the stripe fill percentage. toXml and InitialiseFromXml
 * write and read every setting as attributes of one element.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using LorvoDex.Generic;
using System.Xml.Serialization;

namespace LorvoDex.Show.PixelEffects
{
    [Serializable]
    public class ColourGradient : BasePixelEffect
    {
        public static String DisplayName = "Colour Gradient";

        /// <summary>
        /// Raised by the RotateAngle, Speed, Size, Splits and Colours setters. DrawFrame clears it
        /// and rebuilds the blend or stripe texture on the next frame. Style, FillSpeed and
        /// FillRepeat are plain auto-properties and do not raise it.
        /// </summary>
        private bool settingsChanged = false;

        public override string Name
        {
            get { return DisplayName; }
        }

        /// <summary>
        /// The numeric values are what toXml writes and what InitialiseFromXml casts back, so a
        /// saved Style maps to whichever member holds its number.
        /// </summary>
        public enum EStyle
        {
            COLOUR_BLEND = 0,
            STRIPED_100 = 1,
            STRIPED_75 = 2,
            STRIPED_50 = 3,
            STRIPED_25 = 4,
            STRIPE_EXPAND = 5,
            STRIPE_SHRINK = 6,
            STRIPE_EXAPAND_SHRINK = 7
        };

        int _rotateAngle;
        public int RotateAngle
        {
            get { return _rotateAngle; }
            // Assigning the current value leaves settingsChanged untouched, so only real changes
            // trigger a rebuild.
            set { if (_rotateAngle != value) { _rotateAngle = value; settingsChanged = true; } }
        }

        int _speed;
        public int Speed
        {
            get { return _speed; }
            set { if (_speed != value) { _speed = value; settingsChanged = true; } }
        }

        int _size;
        public int Size
        {
            get { return _size; }
            set { if (_size != value) { _size = value; settingsChanged = true; } }
        }

        int _splits;
        public int Splits
        {
            get { return _splits; }
            set { if (_splits != value) { _splits = value; settingsChanged = true; } }
        }

        List<Color> _colours;
        public List<Color> Colours
        {
            get { return _colours; }
            // Compares list references only, so adding to or editing the existing list in place
            // does not raise settingsChanged.
            set { if (_colours != value) { _colours = value; settingsChanged = true; } }
        }

        public EStyle Style { get; set; }
        public int FillSpeed { get; set; }
        public bool FillRepeat { get; set; }

        /// <summary>
        /// blend is non-null only for COLOUR_BLEND, and stripedBitmap holds the texture for every
        /// other style.
        /// </summary>
        [NonSerialized]
        private ColorBlend blend;
        /// <summary>
        /// Scroll offset in pixels. It is reset to 0 on the first frame and wrapped by Size for the
        /// blend, or by overlap for the stripes.
        /// </summary>
        [NonSerialized]
        private float pos;
        /// <summary>
        /// Current stripe width as a percentage from 0 to 100, driven by the expand and shrink
        /// styles.
        /// </summary>
        [NonSerialized]
        private int stripeFillPercent;
        /// <summary>
        /// Direction flag for STRIPE_EXAPAND_SHRINK: true while the stripes grow, false while they
        /// shrink.
        /// </summary>
        [NonSerialized]
        private bool expanding;
        [NonSerialized]
        private Bitmap stripedBitmap;

        /// <summary>
        /// The defaults go through the tracked setters, so settingsChanged starts out true. The
        /// first frame rebuilds everything in any case.
        /// </summary>
        public ColourGradient(IGridRow parent, int startTime = 0, int duration = 100)
            : base(parent, startTime, duration)
        {
            Colours = new List<Color>() { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo };
            Speed = 5;
            Size = 100;
            Splits = 1;
            this.Style = EStyle.COLOUR_BLEND;
            this.FillSpeed = 10;
            this.FillRepeat = false;
        }

        public override void EndEffect()
        {
            base.EndEffect();
            // Releases the stripe texture built for the non-blend styles.
            if (stripedBitmap != null) stripedBitmap.Dispose();
        }

        public override IPlayPixelEffect Clone()
        {
            // Colours is copied into a new list, so edits to the clone's list leave this effect
            // alone. pos, blend and the texture are not copied; the clone rebuilds them on its
            // first frame.
            ColourGradient clone = new ColourGradient(null, this.StartTime, this.Duration);
            clone.Speed = Speed;
            clone.Size = Size;
            clone.Colours = new List<Color>(Colours);
            clone.RotateAngle = RotateAngle;
            clone.Style = Style;
            clone.Splits = Splits;
            clone.FillSpeed = FillSpeed;
            clone.FillRepeat = FillRepeat;
            this.CopyTo(clone);

            return clone;
        }

        private void InitFirstFrame(Graphics GC)
        {
            // More splits than pixels along the shorter side would give bands of zero size, so
            // this falls back to one band. For example, a 10x4 bitmap with Splits 6 becomes Splits
            // 1.
            if (Splits > Math.Min(bmp.Width, bmp.Height))
            {
                Splits = 1;
            }

            if (Style == EStyle.COLOUR_BLEND)
            {
                blend = new ColorBlend();
                // With no colours, a fixed six-colour rainbow is used, with red repeated at
                // position 1 so the tiled gradient wraps without a seam.
                if (Colours.Count == 0)
                {
                    blend.Positions = new float[] { 0.0f, 0.16666667f, 0.33333333f, 0.5f, 0.66666666f, 0.83333333f, 1f };
                    blend.Colors = new Color[] { Color.Red, Color.Orange, Color.Yellow, Color.Green, Color.Blue, Color.Indigo, Color.Red };
                }
                else
                {
                    // One extra stop repeats the first colour at position 1, so each tile ends
                    // where the next begins. With 3 colours the positions are 0, 1/3, 2/3 and 1.
                    blend.Colors = new Color[Colours.Count + 1];
                    blend.Positions = new float[Colours.Count + 1];
                    for (int t = 0; t <= Colours.Count; t++)
                    {
                        blend.Positions[t] = (float)t / (float)Colours.Count;
                        if (t < Colours.Count)
                        {
                            // Black entries become black with alpha 0 in the blend. The stripe
                            // styles instead keep black opaque.
                            blend.Colors[t] = (Colours[t] == Color.Black ? Color.FromArgb(0, 0, 0, 0) : Colours[t]);
                        }
                        else
                        {
                            blend.Colors[t] = (Colours[0] == Color.Black ? Color.FromArgb(0, 0, 0, 0) : Colours[0]);
                        }

                    }
                }
            }
            else
            {
                blend = null;
                // Disposes the previous texture before it is replaced on a rebuild.
                if (stripedBitmap != null) stripedBitmap.Dispose();
                switch (Style)
                {
                    case EStyle.STRIPED_100:
                        stripedBitmap = CreateColourBitmap(100);
                        break;
                    case EStyle.STRIPED_75:
                        stripedBitmap = CreateColourBitmap(75);
                        break;
                    case EStyle.STRIPED_50:
                        stripedBitmap = CreateColourBitmap(50);
                        break;
                    case EStyle.STRIPED_25:
                        stripedBitmap = CreateColourBitmap(25);
                        break;
                    // Both expanding styles start at 1 percent filled and grow from there.
                    // STRIPE_SHRINK starts full.
                    case EStyle.STRIPE_EXPAND:
                    case EStyle.STRIPE_EXAPAND_SHRINK:
                        stripeFillPercent = 1;
                        stripedBitmap = CreateColourBitmap(stripeFillPercent);
                        expanding = true;
                        break;
                    case EStyle.STRIPE_SHRINK:
                        stripeFillPercent = 100;
                        stripedBitmap = CreateColourBitmap(stripeFillPercent);
                        expanding = false;
                        break;
                }
            }
        }

        protected override void DrawFrame(Graphics gc, bool firstFrame)
        {
            // A rebuild happens only on the first frame or after a tracked setting changes. pos is
            // reset only on the first frame, so a settings change does not jump the scroll back.
            if (firstFrame || settingsChanged)
            {
                settingsChanged = false;
                if (firstFrame) pos = 0;
                InitFirstFrame(gc);
            }

            if (blend != null)
            {
                // The gradient axis runs from pos to pos + Size and Tile repeats it, so one colour
                // cycle spans Size pixels and changing pos scrolls it. The Black end colours are
                // overridden by InterpolationColors.
                LinearGradientBrush brush = new LinearGradientBrush(new Point((int)pos, 0), new Point((int)pos + Size, 0), Color.Black, Color.Black);
                brush.InterpolationColors = blend;
                brush.WrapMode = WrapMode.Tile;
                if (RotateAngle > 0) brush.RotateTransform(RotateAngle);

                // Angles from 90 to 270, except 180, split the bitmap into vertical columns. Every
                // other angle splits it into horizontal rows.
                if ((RotateAngle >= 90 && RotateAngle <= 270) && RotateAngle != 180)
                {
                    // Integer division: a width of 50 with 3 splits gives 16-pixel columns
                    // starting at 0, 16 and 32.
                    int pixelsPerSplit = bmp.Width / Splits;
                    int currentX = 0;
                    for (int split = 0; split < Splits; split++)
                    {
                        if (split % 2 == 0)
                        {
                            gc.FillRectangle(brush, currentX, 0, pixelsPerSplit, bmp.Height);
                        }
                        else
                        {
                            // Odd bands turn the brush a further 180 degrees so their gradient
                            // runs the opposite way. The brush is then turned back for the next
                            // even band.
                            brush.RotateTransform(180);
                            gc.FillRectangle(brush, currentX, 0, pixelsPerSplit, bmp.Height);
                            brush.RotateTransform(180);
                        }
                        currentX += pixelsPerSplit;
                    }
                }
                else
                {
                    int pixelsPerSplit = bmp.Height / Splits;
                    int currentY = 0;
                    for (int split = 0; split < Splits; split++)
                    {
                        if (split % 2 == 0)
                        {
                            gc.FillRectangle(brush, 0, currentY, bmp.Width, pixelsPerSplit);
                        }
                        else
                        {
                            brush.RotateTransform(180);
                            gc.FillRectangle(brush, 0, currentY, bmp.Width, pixelsPerSplit);
                            brush.RotateTransform(180);
                        }
                        gc.ResetTransform();
                        currentY += pixelsPerSplit;
                    }
                }

                // Example: with Size 100 and Speed 5, pos reaches 105 on the 21st frame and wraps
                // to 5.
                pos += Speed;

                if (pos > Size) pos -= Size;

                if (RotateAngle > 0) brush.ResetTransform();
                brush.Dispose();
            }
            else
            {
                TextureBrush brush = new TextureBrush(stripedBitmap);

                // Width of one repeat of the stripe texture. Size 100 with 6 colours gives 10 * 6
                // = 60, which matches the bitmap width from CreateColourBitmap when Size is at
                // least 10.
                float overlap = ((Size / 10) * Colours.Count());

                // Dividing by the cosine of the tilt away from the band axis lengthens the overlap
                // for slanted stripes. At 135 degrees, 60 becomes about 85; at 90 and 270 the
                // cosine has magnitude 1, so the value is unchanged.
                if ((RotateAngle >= 90 && RotateAngle <= 270) && RotateAngle != 180)
                {
                    float modifier = (float)Math.Cos(Math.PI * ((RotateAngle - 90) / 180.0));
                    overlap = Math.Abs(overlap / modifier);
                }
                else if (RotateAngle > 0 && RotateAngle != 180)
                {
                    // The same stretch is applied to the row layout: 45 degrees also turns 60 into
                    // about 85, and 360 leaves it unchanged.
                    float modifier = (float)Math.Cos(Math.PI * (RotateAngle / 180.0));
                    overlap = Math.Abs(overlap / modifier);
                }

                // Near 180 in the column branch the cosine approaches zero, so overlap is capped
                // at ten times the longer bitmap side.
                int maxOverlap = Math.Max(bmp.Width, bmp.Height) * 10;
                if (overlap > maxOverlap) overlap = maxOverlap;

                if (RotateAngle > 0) brush.RotateTransform(RotateAngle);

                // Even bands shift back by overlap and forward by pos, while odd bands shift back
                // by pos, so neighbouring bands scroll in opposite directions. Each rectangle is
                // drawn overlap pixels longer so the shifted fill still covers its whole band.
                float primaryOffset = (-overlap + pos);
                float secondaryOffset = (-pos);
                if ((RotateAngle >= 90 && RotateAngle <= 270) && RotateAngle != 180)
                {
                    // Above 180 the two offsets swap, which reverses which band moves which way.
                    if (RotateAngle > 180)
                    {
                        primaryOffset = -pos;
                        secondaryOffset = -overlap + pos;
                    }

                    int pixelsPerSplit = bmp.Width / Splits;
                    int currentX = 0;
                    for (int split = 0; split < Splits; split++)
                    {
                        if (split % 2 == 0)
                        {
                            // Columns slide along Y. The transform is reset after each band so the
                            // offsets do not add up.
                            gc.TranslateTransform(0, primaryOffset);
                            gc.FillRectangle(brush, currentX, 0, pixelsPerSplit, bmp.Height + overlap);
                        }
                        else
                        {
                            gc.TranslateTransform(0, secondaryOffset);
                            gc.FillRectangle(brush, currentX, 0, pixelsPerSplit, bmp.Height + overlap);
                        }
                        gc.ResetTransform();
                        currentX += pixelsPerSplit;
                    }
                }
                else
                {
                    // At exactly 180 the row offsets swap, as they do for angles above 180 in the
                    // column layout.
                    if (RotateAngle == 180)
                    {
                        primaryOffset = -pos;
                        secondaryOffset = -overlap + pos;
                    }

                    int pixelsPerSplit = bmp.Height / Splits;
                    int currentY = 0;
                    for (int split = 0; split < Splits; split++)
                    {
                        if (split % 2 == 0)
                        {
                            gc.TranslateTransform(primaryOffset, 0);
                            gc.FillRectangle(brush, 0, currentY, bmp.Width + overlap, pixelsPerSplit);
                        }
                        else
                        {
                            gc.TranslateTransform(secondaryOffset, 0);
                            gc.FillRectangle(brush, 0, currentY, bmp.Width + overlap, pixelsPerSplit);
                        }
                        gc.ResetTransform();
                        currentY += pixelsPerSplit;
                    }
                }
                gc.ResetTransform();
                brush.Dispose();

                // Each frame advances Speed/200 of one texture repeat. With overlap 60 and Speed
                // 5, pos gains 1.5 pixels per frame, so a cycle takes 40 frames. The two checks
                // wrap pos back within plus or minus overlap, which also covers negative speeds.
                pos += (overlap * Speed / 200.0f);

                if (pos > overlap) pos -= overlap;
                if (pos < -overlap) pos += overlap;

                // Growing phase: FillSpeed is added each frame, clamped at 100, and the texture is
                // rebuilt. Once full, EXPAND_SHRINK switches to shrinking, and STRIPE_EXPAND with
                // FillRepeat restarts from 0, with the texture rebuilt from the next frame.
                if (Style == EStyle.STRIPE_EXPAND || (Style == EStyle.STRIPE_EXAPAND_SHRINK && expanding))
                {
                    if (stripeFillPercent < 100)
                    {
                        stripeFillPercent += FillSpeed;
                        if (stripeFillPercent > 100) stripeFillPercent = 100;
                        if (stripedBitmap != null) stripedBitmap.Dispose();
                        stripedBitmap = CreateColourBitmap(stripeFillPercent);
                    }
                    else if (Style == EStyle.STRIPE_EXAPAND_SHRINK)
                    {
                        expanding = false;
                    }
                    else if (FillRepeat)
                    {
                        stripeFillPercent = 0;
                    }
                }
                else if (Style == EStyle.STRIPE_SHRINK || (Style == EStyle.STRIPE_EXAPAND_SHRINK && !expanding))
                {
                    if (stripeFillPercent > 0)
                    {
                        stripeFillPercent -= FillSpeed;
                        if (stripeFillPercent < 0) stripeFillPercent = 0;
                        if (stripedBitmap != null) stripedBitmap.Dispose();
                        stripedBitmap = CreateColourBitmap(stripeFillPercent);
                    }
                    else
                    {
                        if (Style == EStyle.STRIPE_EXAPAND_SHRINK && FillRepeat)
                        {
                            expanding = true;
                        }
                        else if (FillRepeat)
                        {
                            stripeFillPercent = 100;
                        }
                    }
                }
            }
        }

        protected Bitmap CreateColourBitmap()
        {
            int totalWidth = Size / 10;

            Bitmap bitmap = new Bitmap(Colours.Count * totalWidth, bmp.Height);
            Graphics graphics = Graphics.FromImage(bitmap);

            int currentX = 0;
            foreach (Color colour in Colours)
            {
                SolidBrush brush = new SolidBrush(colour);
                graphics.FillRectangle(brush, currentX, 0, totalWidth, bmp.Height);
                brush.Dispose();
                currentX += totalWidth;
            }

            return bitmap;
        }

        protected Bitmap CreateColourBitmap(int percentFilled)
        {
            // Each colour owns a slot of Size/10 pixels, at least 1, and its stripe covers
            // percentFilled of that slot, centred. For Size 100 at 50 percent: slot 10, stripe 5,
            // offset 2, so pixels 2 to 6 of each slot are coloured.
            int totalWidth = Math.Max(1, Size / 10);
            int actualWidth = totalWidth * percentFilled / 100;

            int offsetX = 0;
            if (totalWidth > actualWidth)
            {
                offsetX = (totalWidth - actualWidth) / 2;
            }

            Bitmap bitmap = new Bitmap(Colours.Count * totalWidth, bmp.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            // The uncovered part of each slot stays opaque black.
            graphics.Clear(Color.Black);

            int currentX = 0;
            foreach (Color colour in Colours)
            {
                SolidBrush brush = new SolidBrush(colour);
                graphics.FillRectangle(brush, currentX + offsetX, 0, actualWidth, bmp.Height);
                brush.Dispose();
                currentX += totalWidth;
            }
            graphics.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Skipped frames leave pos and the fill state unchanged, so the animation carries on from
        /// where it was.
        /// </summary>
        public override void SkipFrame()
        {
        }

        #region Load / Save

        public override string toXml()
        {
            // Named colours are written by name and all others as a signed ARGB integer, separated
            // by commas. InitialiseFromXml accepts both forms.
            string colours = "";
            foreach (Color col in Colours)
            {
                if (colours.Length > 0) colours += ",";
                if (col.IsNamedColor)
                {
                    colours += col.Name;
                }
                else
                {
                    colours += col.ToArgb().ToString();
                }
            }

            // Style is written as its enum number and FillRepeat as 1 or 0.
            return ""
                +
                "<" + typeof(ColourGradient).Name + " "
                    + GetBaseXmlAttributes()
                    + "RotateAngle=\"" + RotateAngle.ToString() + "\" "
                    + "Speed=\"" + Speed.ToString() + "\" "
                    + "Size=\"" + Size.ToString() + "\" "
                    + "Splits=\"" + Splits.ToString() + "\" "
                    + "Style=\"" + ((int)Style).ToString() + "\" "
                    + "FillSpeed=\"" + FillSpeed.ToString() + "\" "
                    + "FillRepeat=\"" + (FillRepeat ? "1" : "0") + "\" "
                    + "Colours=\"" + colours + "\" "
                + ">" + GetBaseXmlNodes() + "</" + typeof(ColourGradient).Name + ">";
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != typeof(ColourGradient).Name)
            {
                throw new Exception("Invalid file format");
            }

            this.SetBaseXmlAttributes(node);

            foreach (XmlNode attribute in node.Attributes)
            {
                switch (attribute.Name)
                {
                    case "RotateAngle":
                        RotateAngle = int.Parse(attribute.Value);
                        break;

                    case "Colours":
                        {
                            // The existing list is cleared and refilled in place, which does not
                            // go through the Colours setter.
                            Colours.Clear();

                            string[] colours = attribute.Value.Split(',');

                            TypeConverter converter = TypeDescriptor.GetConverter(typeof(Color));
                            foreach (string colour in colours)
                            {
                                int arbgInt;
                                // Numeric entries, including negative ARGB values, are read as
                                // ARGB. Anything else goes through the Color type converter as a
                                // colour name.
                                if (int.TryParse(colour, out arbgInt))
                                {
                                    Colours.Add(Color.FromArgb(arbgInt));
                                }
                                else
                                {
                                    Colours.Add((Color)converter.ConvertFromString(colour));
                                }

                            }
                            break;
                        }
                    case "Speed":
                        Speed = int.Parse(attribute.Value);
                        break;

                    case "Size":
                        Size = int.Parse(attribute.Value);
                        break;

                    case "Splits":
                        Splits = int.Parse(attribute.Value);
                        break;
                    case "Blend":
                        // A Blend attribute maps 1 to COLOUR_BLEND and any other value to
                        // STRIPED_100. A Style attribute later in the attribute order overrides
                        // it.
                        if(attribute.Value.Trim() == "1")
                        {
                            Style = EStyle.COLOUR_BLEND;
                        }
                        else
                        {
                            Style = EStyle.STRIPED_100;
                        }
                        break;
                    case "Style":
                        // A Style value that does not parse is ignored and the current style is
                        // kept. The other numeric attributes throw on bad input.
                        try { Style = (EStyle)int.Parse(attribute.Value); } catch { }
                        break;
                    case "FillSpeed":
                        FillSpeed = int.Parse(attribute.Value);
                        break;
                    case "FillRepeat":
                        FillRepeat = attribute.Value.Trim() == "1";
                        break;

                }
            }
        }
        #endregion
    }
}
