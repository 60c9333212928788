/*
 * Builds one full-length event per row of the owning item and cycles through the block's colours
 * from row to row. Each event carries the block's effect type and speed. BuildEvents first clears
 * earlier generated events, so a rebuild does not stack copies, then marks the block modified and
 * no longer needing a rebuild. Only the shared attributes are saved, and loading rejects any
 * element not named Animation_SuperEffects.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using LorvoDex.Generic;

namespace LorvoDex.Show
{
    /// <summary>
    /// Runs the block's effect (flicker, sparkle, twinkle, strobe) on every pixel of a pixel item
    /// for the whole block, the colours taken in turn from pixel to pixel.
    /// </summary>
    [Serializable()]
    public class AnimationSuperEffects : Animation
    {
        public AnimationSuperEffects(IGridDisplay owner)
            : base(owner)
        {
        }

        public AnimationSuperEffects(AnimationSuperEffects orig)
            : base(orig)
        {
        }

        public override Animation Clone()
        {
            return new AnimationSuperEffects(this);
        }

        public override void BuildEvents(BackgroundWorker bg = null)
        {
            ClearGeneratedEvents();
            // With no colours nothing is added, but the block is still marked as built below.
            if (colours.Count > 0)
            {
                int i = 0;
                foreach (IGridRow row in Owner.GetRows())
                {
                    // Row i gets colour i modulo the colour count, so with three colours and five
                    // rows the rows get colours 0, 1, 2, 0, 1, all at full brightness 255.
                    Event e = new EventOn(row, StartTime, Duration, (byte)255, colours[i++ % colours.Count], effectType, effectSpeed);
                    e.SystemGenerated = true;
                    Add(e);
                }
            }
            Modified = true;
            RebuildRequired = false;
        }

        public override string toXml()
        {
            return "<Animation_SuperEffects " + GetXmlAttributes() + " >\r\n</Animation_SuperEffects>\r\n";
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation_SuperEffects") throw new Exception("Invalid file format - Animation_SuperEffects Expected");
            SetXmlAttributes(node);
            Modified = true;
        }

        public override string ToString()
        {
            return "Super Effects";
        }
    }
}
