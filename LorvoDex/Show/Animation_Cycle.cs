/*
 * Lights a group's rows one after another in a chosen order, reusing Animation_ON's fade-up, on
 * and fade-down event creation for each row. GenerateSequence turns the Sequence setting into an
 * ordered list of index groups, where the rows in one group light together. BuildEvents then
 * splits each loop's time into equal slots and gives each group a slot, shaping the on-time per
 * Style. BlockSize lets several consecutive groups share one slot, and ReverseOnLoops flips the
 * order between loops. Settings are saved as attributes only, with no child elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using LorvoDex.Generic;
using System.Xml.Linq;

namespace LorvoDex.Show
{
    /// <summary>
    /// Cycle effect over the owner's rows; its timing comes from Duration, NumberOfLoops, LoopGap,
    /// BlockSize and the inherited fade durations.
    /// </summary>
    [Serializable()]
    //event that effects all rows in a group in turn
    public class Animation_CYCLE : Animation_ON, ISetableColour, IFlashEffect
    {

        /// <summary>
        /// SEQUENCE_NAMES follows this order from FORWARD to CROSSOVER; CUSTOM has no name there,
        /// and GenerateSequence has no case for it, so it yields an empty sequence.
        /// </summary>
        public enum SEQUENCE { FORWARD, BACKWARD, CENTER_OUT, CENTER_IN, CROSSOVER=4, CUSTOM };
        public static string[] SEQUENCE_NAMES = {"Forward", "Backward", "Center Out", "Center In", "Crossover",};

        public enum STYLE { NORMAL, INVERSE,  FILL_ON, FILL_OFF };
        /// <summary>
        /// Display names in the same order as STYLE, one per value.
        /// </summary>
        public static string[] STYLE_NAMES = { "Normal", "Inverse", "Fill On", "Fill Off"  };

        private STYLE style;
        private SEQUENCE sequence;

        /// <summary>
        /// Number of times the whole sequence repeats within Duration; BuildEvents divides Duration
        /// by it.
        /// </summary>
        private int numberOfLoops;

        private bool reverseOnLoops;

        /// <summary>
        /// Milliseconds at the end of each loop that are kept out of the slots.
        /// </summary>
        private int loopGap;

        /// <summary>
        /// Number of consecutive sequence groups that share one time slot; BuildEvents caps it at
        /// the row count.
        /// </summary>
        private int blockSize;

        public Animation_CYCLE(IGridDisplay owner) : base(owner)
        {
            Sequence = SEQUENCE.FORWARD;
            Style = STYLE.NORMAL;
            Style = STYLE.NORMAL;
            ReverseOnLoops = false;
            NumberOfLoops = 1;
            LoopGap = 0;
            BlockSize = 1;
        }

        public Animation_CYCLE(Animation_CYCLE orig) : base(orig)
        {
            Sequence = orig.sequence;
            Style = orig.Style;
            ReverseOnLoops = orig.ReverseOnLoops;
            NumberOfLoops = orig.NumberOfLoops;
            LoopGap = orig.LoopGap;
            BlockSize = orig.BlockSize;
        }

        /// <summary>
        /// Durations below GetMinDuration are raised to it by writing the duration field directly;
        /// the defaults above are set first because GetMinDuration reads BlockSize, LoopGap and
        /// NumberOfLoops.
        /// </summary>
        public Animation_CYCLE(IGridDisplay owner, int startMs, int durationMs, object color) : base(owner, startMs, durationMs, color)
        {
            Sequence = SEQUENCE.FORWARD;
            Style = STYLE.NORMAL;
            ReverseOnLoops = false;
            NumberOfLoops = 1;
            LoopGap = 0;
            BlockSize = 1;

            int minduration = GetMinDuration();
            if(durationMs < minduration)
            {
                duration = minduration;
            }
        }

        public override Animation Clone()
        {
            return new Animation_CYCLE(this);
        }

        public override void BuildEvents(BackgroundWorker bg = null)
        {
            // Built once per rebuild, before the old events are cleared; it may be reversed in
            // place between loops below.
            List<List<int>> sequence = GenerateSequence();

            ClearGeneratedEvents();

            if(BlockSize > Owner.GetRowCount())
            {
                BlockSize = Owner.GetRowCount();
            }
            
            //calculate how much duration each cycle gets
            float loopDur = Duration / NumberOfLoops;

            float segmentDuration = 0;

            // loopDur comes from integer division before the float conversion, e.g. 1001 over 2
            // loops gives 500. A slot is the loop time less gap and fades, divided by the group
            // count, times BlockSize: loopDur 500, LoopGap 100, no fades, 10 groups, BlockSize 2
            // gives (500 - 100)/10*2 = 80 ms.
            segmentDuration = (loopDur - (float)LoopGap- FadeUpDuration- FadeDownDuration)  / (float)sequence.Count * BlockSize;
            
            // OnDuration is overwritten with the slot length, which the INVERSE case uses to find
            // where each row's slot ends.
            OnDuration = (int)segmentDuration;
            //loop the cycle animation Loop times...
            for (int loop = 0 ; loop < NumberOfLoops; loop++)
			{
                // Slot number for the current group; it and current start again at the beginning
                // of each loop.
                int cycleOffset = 0;

                int current = 1;
                foreach(List<int> seq in sequence)
                {
                    // Indices from GenerateSequence point into this list.
                    List<IGridRow> pixels = Owner.GetRows();
                    foreach (int segIdx in seq)
                    {
                        IGridRow pixSeg = pixels[segIdx];

                        // Loop window, e.g. loopDur 500 and LoopGap 100 give 500 to 900 for loop
                        // 1.
                        int segmentStartTime = (int)(loop * loopDur);
                        int segmentEndTime = (int)(segmentStartTime + loopDur - LoopGap);

                        // E.g. a 40 ms slot with cycleOffset 3 in loop 0 starts at 120 ms; times
                        // are relative to StartTime, which CreateEvents adds.
                        int timeOffset = (int)(segmentDuration * cycleOffset) + segmentStartTime;


                        switch (Style)
                        {
                            // NORMAL lights the row only during its own slot, e.g. 120 to 160.
                            case STYLE.NORMAL:
                                CreateEvents(pixSeg, timeOffset, (int)segmentDuration);
                                break;

                            // INVERSE is on from the loop start up to its slot, off during the
                            // slot, then on again to the loop end. For the first slot the first
                            // call gets zero length, and CreateEvents then adds no on event.
                            case STYLE.INVERSE:
                                //turn on then off at end
                                CreateEvents(pixSeg, segmentStartTime, (timeOffset - segmentStartTime));
                                CreateEvents(pixSeg, timeOffset + this.OnDuration, segmentEndTime - (timeOffset + OnDuration) - FadeUpDuration - FadeDownDuration);
                                break;
                            // FILL_ON lights the row from its slot to the end of the loop, so rows
                            // stay lit once reached.
                            case STYLE.FILL_ON:
                                CreateEvents(pixSeg, timeOffset, segmentEndTime - timeOffset - FadeUpDuration - FadeDownDuration);
                                break;
                            // FILL_OFF keeps the row lit from the loop start until its slot ends,
                            // e.g. 0 to 160.
                            case STYLE.FILL_OFF:
                                CreateEvents(pixSeg, segmentStartTime, (int)(segmentDuration + timeOffset - segmentStartTime));
                                break;
                        }

                    }
                    // After BlockSize groups the slot advances, e.g. BlockSize 2 puts groups 0 and
                    // 1 in slot 0 and groups 2 and 3 in slot 1.
                    if (++current > blockSize)
                    {
                        cycleOffset++;
                        current = 1;
                    }
                }   //next row


                //if reverse on loop reverse sequence list...
                if (ReverseOnLoops)
                {
                    // Each reversal carries into the next loop, so successive loops run in
                    // alternating order.
                    sequence.Reverse();
                }
            }   //next loop


            Modified = true;
            RebuildRequired = false;
        }

        /// <summary>
        /// Only attributes are written; the element has no children.
        /// </summary>
        public override string toXml()
        {
            string strXml = "<Animation_Cycle " + GetXmlAttributes() + " >\r\n";

            strXml += "</Animation_Cycle>\r\n";
            return strXml;
        }

        public override string GetXmlAttributes()
        {
            string retstr = base.GetXmlAttributes() + " Style=\"" + Style.ToString() + "\"";
            retstr += " Sequence=\"" + Sequence.ToString() + "\"";
            retstr += " Loops=\"" + NumberOfLoops.ToString() + "\"";
            // Written as TRUE or FALSE to match the exact test in SetXmlAttributes.
            retstr += " ReverseLoop=\"" + (ReverseOnLoops ? "TRUE" : "FALSE") + "\"";
            retstr += " LoopGap=\"" + LoopGap.ToString() + "\"";
            retstr += " BlockSize=\"" + BlockSize.ToString() + "\"";
            return retstr;
        }

        public override void InitialiseFromXml(XmlNode node)
        {
            if (node.Name != "Animation_Cycle") throw new Exception("Invalid file format - Animation_cycle Expected");

            // first the element specific attributes
            SetXmlAttributes(node);

            Modified = true;
        }

        public override void SetXmlAttributes(XmlNode node)
        {
            base.SetXmlAttributes(node);     //do base class attrubutes first

            //now ours
            foreach (XmlAttribute attr in node.Attributes)
            {
                switch (attr.Name)
                {
                    case "Style":
                        TypeConverter conv = TypeDescriptor.GetConverter(typeof(STYLE));
                        Style = (STYLE)conv.ConvertFromString(attr.Value);
                        break;
                    case "Sequence":
                        TypeConverter conv3 = TypeDescriptor.GetConverter(typeof(SEQUENCE));
                        Sequence = (SEQUENCE)conv3.ConvertFromString(attr.Value);
                        break;
                    case "Loops":
                        NumberOfLoops = Convert.ToInt32(attr.Value);
                        break;
                    case "ReverseLoop":
                        // Only the exact text TRUE turns it on; any other value turns it off.
                        ReverseOnLoops = attr.Value == "TRUE";
                        break;
                    case "LoopGap":
                        LoopGap = Convert.ToInt32(attr.Value);
                        break;
                    case "BlockSize":
                        BlockSize = Convert.ToInt32(attr.Value);
                        break;
                }
            }
            Modified = true;
        }

        public override string ToString()
        {
            return "Animation Cycle";
        }


        /// <summary>
        /// Returns groups of row indices in lighting order; rows in one group light together. It
        /// returns an empty list when there is no owner.
        /// </summary>
        private List<List<int>> GenerateSequence()
        {
            List<List<int>> theSeq = new List<List<int>>();

            if (Owner == null) return theSeq;

            List<IGridRow > pixels = Owner.GetRows();

            //first to build the set of pixels to use
            switch (Sequence)
            {
                case SEQUENCE.FORWARD:
                case SEQUENCE.BACKWARD:
                    // When colours are set, a row is kept only if it supports colour and can
                    // show every chosen colour; otherwise the row is left out of the sequence.
                    for (int idx = 0; idx < pixels.Count; idx++)
                    {
                        //if a colour is set, check that the pixel supports it...
                        if (colours.Count == 0)
                        {
                            List<int> list = new List<int>();
                            list.Add(idx);
                            theSeq.Add(list);
                        }
                        else if (pixels[idx] is IColorSupport)  //not all indices may be pixels...
                        {
                            // The check uses the row's own colour support.
                            IColorSupport rowColour = (IColorSupport)pixels[idx];
                            if (rowColour.SupportsAnyColour() || colours.All(c => rowColour.GetAvailableColours().Contains(c)))
                            {
                                List<int> list = new List<int>();
                                list.Add(idx);
                                theSeq.Add(list);
                            }
                        }
                    }
                    break;

                // Pairs rows from both ends moving inward, with a lone middle row for odd counts,
                // e.g. 5 rows give [0,4],[1,3],[2]; CENTER_OUT is that list reversed below.
                case SEQUENCE.CENTER_OUT:
                case SEQUENCE.CENTER_IN:
                    {
                        int frontCounter = 0;
                        int backCounter = Owner.GetRowCount() - 1;

                        while (backCounter >= frontCounter)
                        {
                            List<int> list = new List<int>();
                            list.Add(frontCounter);
                            if (backCounter != frontCounter)
                            {
                                list.Add(backCounter);
                            }

                            frontCounter++;
                            backCounter--;

                            theSeq.Add(list);
                        }
                        break;
                    }

                // Like CENTER_IN but runs until the back counter passes 0, so the ends cross and
                // every row appears twice, e.g. 4 rows give [0,3],[1,2],[2,1],[3,0].
                case SEQUENCE.CROSSOVER:
                    {
                        int frontCounter = 0;
                        int backCounter = Owner.GetRowCount() - 1;


                        while (backCounter >= 0)
                        {
                            List<int> list = new List<int>();
                            list.Add(frontCounter);
                            if (backCounter != frontCounter)
                            {
                                list.Add(backCounter);
                            }

                            frontCounter++;
                            backCounter--;

                            theSeq.Add(list);
                        }
                        break;
                    }
            }


            // Reversal happens after grouping and filtering, so BACKWARD is FORWARD's filtered
            // list from last to first.
            if (Sequence == SEQUENCE.CENTER_OUT || Sequence == SEQUENCE.BACKWARD)
            {
                theSeq.Reverse();
            }

            return theSeq;
        }



        public STYLE Style
        {
            get { return style; }
            set { 
                style = value; 
                Modified = true; 
            }
        }
        public SEQUENCE Sequence
        {
            get { return sequence; }
            set {
                sequence = value;
                Modified = true; 
            }
        }

        public int NumberOfLoops
        {
            get { return numberOfLoops; }
            set { 
                numberOfLoops = value;
                Modified = true;
            }
        }

        public bool ReverseOnLoops
        {
            get { return reverseOnLoops; }
            set { 
                reverseOnLoops = value;
                Modified = true;
            }
        }

        public int LoopGap
        {
            get { return loopGap; }
            set { 
                loopGap = value;
                Modified = true;
            }
        }

        public int BlockSize
        {
            get { return blockSize; }
            set { 
                blockSize = value;
                Modified = true;
            }
        }


        /// <summary>
        /// Minimum of 30 ms per slot plus gap and fades, times the loop count, computed in decimal
        /// so the division is not truncated before the sum. E.g. 20 rows, BlockSize 2, LoopGap 100,
        /// no fades, 2 loops: (300 + 100) * 2 = 800.
        /// </summary>
        public override int GetMinDuration()
        {
            return (int) ((30M * Owner.GetRowCount() / blockSize + loopGap + FadeUpDuration + FadeDownDuration) * NumberOfLoops);
        }
    }

}
