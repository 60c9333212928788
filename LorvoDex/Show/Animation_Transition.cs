/*
 * For each row, chains fade events that cross-fade through the block's colours in order. The
 * colours are first narrowed for rows that cannot show any colour. The block is split into n−1
 * equal steps for n colours. In step k, colour k fades out from 255 while colour k+1 fades in from
 * 0 over the same span. A single colour gets one fade up over the whole block.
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
    /// Cross-fades through the colours over the block: each colour fades in while the one before
    /// fades out. A single colour just fades up.
    /// </summary>
    [Serializable()]
    public class Animation_Transition : Animation
    {
        public Animation_Transition(IGridDisplay owner)
            : base(owner)
        {
        }

        public Animation_Transition(Animation_Transition orig)
            : base(orig)
        {
        }

        public override Animation Clone()
        {
            return new Animation_Transition(this);
        }

        public override void BuildEvents(BackgroundWorker bg = null)
        {
            ClearGeneratedEvents();
            foreach (IGridRow row in Owner.GetRows())
            {
                List<Color> col = colours;
                if (row is IColorSupport && !((IColorSupport)row).SupportsAnyColour())
                    col = intersect(((IColorSupport)row).GetAvailableColours(), colours);
                int n = col.Count;
                if (n == 0) continue;
                // With Duration 9000 and four colours, step is 3000: colour 0 fades out over
                // 0–3000, colour 1 fades in over 0–3000 and out over 3000–6000, and colour 3 fades
                // in over 6000–9000. Integer division can end the last fade up to n−2 ms before
                // the block does.
                int step = n == 1 ? Duration : Duration / (n - 1);
                // Happens when there are more colours than milliseconds, or when Duration is not
                // positive; that row then gets nothing.
                if (step <= 0) continue;
                for (int i = 0; i < n; i++)
                {
                    // The first colour fades in only when it is the only one; otherwise it starts
                    // at full and fades out.
                    if (n == 1 || i > 0)
                        AddFade(row, StartTime + (n == 1 ? 0 : (i - 1) * step), step, 0, 255, col[i]);
                    // The last colour never fades out, so the block ends on it at full brightness.
                    if (n > 1 && i < n - 1)
                        AddFade(row, StartTime + i * step, step, 255, 0, col[i]);
                }
            }
            Modified = true;
            RebuildRequired = false;
        }

        private void AddFade(IGridRow row, int start, int length, byte from, byte to, Color colour)
        {
            Event e = new EventFade(row, start, length, from, to, colour, effectType, effectSpeed);
            e.SystemGenerated = true;
            Add(e);
        }

        public override string toXml()
        {
            return "<Animation_Transition " + GetXmlAttributes() + " >\r\n</Animation_Transition>\r\n";
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation_Transition") throw new Exception("Invalid file format - Animation_Transition Expected");
            SetXmlAttributes(node);
            Modified = true;
        }

        public override string ToString()
        {
            return "Transition";
        }
    }
}
