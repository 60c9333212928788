/*
 * Turns a text transcript into timed light events on the rows of a face prop. Each group of
 * letters becomes a mouth shape, and the shapes, face outline and eyes become events on the rows
 * that the show's lip-sync settings give for the parent row's name. BuildEvents drives the work:
 * it clears earlier output with ClearGeneratedEvents, splits the text with
 * ConvertToMouthPositions, and merges shapes with Normalise when they would be shorter than 100ms.
 * It then adds outline, eye, fill and fade events through CreateEvent, with colours from
 * GetColour. FinalisedState decides whether a build runs and whether its events are marked
 * SystemGenerated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using LorvoDex.Generic;
using System.Xml;
using System.Drawing;
using System.Speech.Synthesis;

namespace LorvoDex.Show
{
    [Serializable]
    public class AnimationLipSync : Animation, IPlay
    {
        
        /// <summary>
        /// Shared by every instance, so all lip-sync animations draw blink timings from one random
        /// sequence.
        /// </summary>
        static System.Random rand = new Random();
        /// <summary>
        /// Stays null until the first PlayEvents call that needs speech creates it; every instance
        /// then reuses it.
        /// </summary>
        static System.Speech.Synthesis.SpeechSynthesizer synth  = null;
        /// <summary>
        /// Controls rebuilding. BuildEvents returns at once when FINALIZED, and moves FINALIZING to
        /// FINALIZED after one build. Only UNFINALISED builds mark their events SystemGenerated,
        /// which ClearGeneratedEvents needs in order to remove them from other items' rows.
        /// </summary>
        public enum EFinalisedState 
        {
            UNFINALISED,        // Allow timings etc to change and regenerate the automated timings
            FINALIZING,         // Finalizing In Progress
            FINALIZED           // Lock timings and do not regenerate automated timings
        }
        /// <summary>
        /// Upper-cased by BuildEvents before matching; when it is null or empty, the mouth is held
        /// closed for the whole span instead.
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// When set, BuildEvents fills the gap up to the next object on the parent row, if one
        /// starts within 5s of the end. The fill is a closed mouth, the outline and open eyes, and
        /// the fade-down is then skipped.
        /// </summary>
        public bool AutoFillAfterWithClosed { get; set; }
        /// <summary>
        /// When set, the eyes alternate between open blocks and 300ms closed blinks; otherwise they
        /// stay open for the whole span.
        /// </summary>
        public bool BlinkEyes {get;set;}
        /// <summary>
        /// Used only at play time, when PlayEvents speaks Text.
        /// </summary>
        public bool UseSpeech { get; set; }
        public EFinalisedState FinalisedState { get; set; }
        /// <summary>
        /// Each fade lasts 1000ms and is skipped where another object already sits in that second.
        /// </summary>
        public bool AutoFade { get; set; }      // Fade on at start and off at end

        /// <summary>
        /// Per-element colour overrides. A missing or null entry falls back to the setting's
        /// DefaultColor in GetColour, and null entries are left out when saved.
        /// </summary>
        public Dictionary<LipSyncSetting.EFaceElement, Color?> Colours = new Dictionary<LipSyncSetting.EFaceElement, Color?>();

        public AnimationLipSync(IGridDisplay owner) : base(owner)
        { }

        public AnimationLipSync(IGridDisplay owner, int startTime, int duration) : base(owner, startTime, duration, null)
        { }

        /// <summary>
        /// Copy constructor used by Clone.
        /// </summary>
        public AnimationLipSync(AnimationLipSync orig) : base(orig)
        {
            this.Text = orig.Text;
            this.AutoFillAfterWithClosed = orig.AutoFillAfterWithClosed;
            this.BlinkEyes = orig.BlinkEyes;
            this.UseSpeech = orig.UseSpeech;
            this.AutoFade = orig.AutoFade;
            // A new dictionary, so changing the copy's colours leaves the original's untouched.
            this.Colours = new Dictionary<LipSyncSetting.EFaceElement, Color?>(orig.Colours);
            this.FinalisedState = orig.FinalisedState;
            // A FINALIZED copy would return from BuildEvents at once; dropping it to FINALIZING
            // lets it build once and then lock again.
            if (this.FinalisedState == EFinalisedState.FINALIZED)
            {
                this.FinalisedState = EFinalisedState.FINALIZING;     // Force recalculation
            }
        }

        public override string ToString()
        {
            return "LipSync";
        }

        public override Animation Clone()
        {
            return new AnimationLipSync(this);
        }

        /** Save to XML format **/
        public override string toXml()
        {
            // Writes an empty element; every setting travels as an attribute.
            return "<AnimationLipSync " + GetXmlAttributes() + ">\r\n" +
                 "</AnimationLipSync>\r\n";
        }

        /** Convert parameters to XML attributes **/
        public override string GetXmlAttributes()
        {
            ColorConverter conv = new ColorConverter();
            string output = base.GetXmlAttributes();
            // Encoded because free transcript text goes inside a quoted attribute.
            output += " Text=\"" + Show.HtmlEncode(Text) + "\"";
              output += " AutoFill=\"" + (AutoFillAfterWithClosed ? "1" : "0") + "\"";
            output += " Blink=\"" + (BlinkEyes ? "1" : "0") + "\"";
            output += " UseSpeech=\"" + (UseSpeech ? "1" : "0") + "\"";
            // FINALIZING also saves as 1, so a file written mid-finalising reloads as FINALIZED.
            output += " Final=\"" + (this.FinalisedState == EFinalisedState.UNFINALISED ? "0" : "1") + "\"";
            output += " AutoFade=\"" + (AutoFade ? "1" : "0") + "\"";
            // Entries take the form enum-integer#colour-text, joined by commas; for example,
            // MOUTH_OPEN set to red gives 1#Red.
            string cols = "";
            foreach (KeyValuePair<LipSyncSetting.EFaceElement, Color?> pair in Colours)
            {
                if (pair.Value.HasValue)
                {
                    cols += (cols.Length > 0 ? "," : "") + ((int) pair.Key).ToString() + "#" + conv.ConvertToString(pair.Value.Value);
                }
            }
            output += " MouthColours=\"" + cols + "\"";
            return output;
        }

        /** Setup the object from XML data **/
        public override void InitialiseFromXml(XmlNode node)
        {
            // Rejects any other element name before any attribute is read.
            if (node.Name != "AnimationLipSync")
            {
                throw (new Exception("Invalid file format - AnimationLipSync Expected"));
            }
            SetXmlAttributes(node);
            this.Modified = true;
        }

        /** Convert from XML attributes to parameters **/
        public override void SetXmlAttributes(XmlNode node)
        {
            // Base attributes are read first; names this switch does not list fall through and are
            // ignored here.
            base.SetXmlAttributes(node);
            ColorConverter conv = new ColorConverter();
            foreach (XmlNode child in node.Attributes)
            {
                switch (child.Name)
                {
                    case ("Text"):
                        Text = child.Value;
                        break;
                    case ("AutoFill"):
                        AutoFillAfterWithClosed = child.Value == "1";
                        break;
                    case ("Blink"):
                        BlinkEyes = child.Value == "1";
                        break;
                    case ("UseSpeech"):
                        UseSpeech = child.Value == "1";
                        break;
                    case ("Final"):
                        // Any value other than "1" unlocks the timings.
                        if (child.Value == "1")
                        {
                            this.FinalisedState = EFinalisedState.FINALIZED;
                        }
                        else
                        {
                            this.FinalisedState = EFinalisedState.UNFINALISED;
                        }
                        break;
                    case ("AutoFade"):
                        AutoFade = child.Value == "1";
                        break;
                    case ("MouthColours"):
                        try
                        {
                            // The map is replaced, not merged, so colours set before loading are
                            // dropped whenever this attribute is present.
                            Colours = new Dictionary<LipSyncSetting.EFaceElement, Color?>();
                            if (child.Value.ToString().Length > 0)
                            {
                                foreach (string c in child.Value.Split(','))
                                {
                                    string[] items = c.Split('#');
                                    // Entries without exactly one # separator are skipped.
                                    if (items.Length == 2)
                                    {
                                        // A parse failure jumps to the empty catch, which ends the
                                        // loop but keeps the entries already added.
                                        this.Colours.Add((LipSyncSetting.EFaceElement) (int.Parse(items[0])), (Color?) conv.ConvertFromString(items[1]));
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                        break;
                 }
            }
            this.Modified = true;
        }

        /// <summary>
        /// Resolves an element's colour in three steps. A non-null entry in Colours comes first;
        /// otherwise the DefaultColor of the first setting for the parent row with this element;
        /// otherwise null. Any exception during the lookup also gives null.
        /// </summary>
        public Color? GetColour(LipSyncSetting.EFaceElement faceElement)
        {
            try
            {
                if (Colours.ContainsKey(faceElement) && Colours[faceElement].HasValue)
                {
                    return Colours[faceElement].Value;
                }

                // Get default colour
                if (ParentGrid != null && ParentGrid.ParentGrid != null && ParentGrid.ParentGrid is Show)
                {
                    Show show = (Show)ParentGrid.ParentGrid;
                    // Settings are keyed by the parent row's name, the same key that BuildEvents
                    // and ClearGeneratedEvents use.
                    var settings = show.LipSyncConfig.Settings[ParentRow.Name];
                    if (settings != null)
                    {
                        LipSyncSetting setting = settings.Where(e => e.MouthPosition == faceElement).FirstOrDefault();
                        if (setting != null && setting  != null)
                            return setting.DefaultColor;
                    }
                }

            }
            catch (Exception) { }
            return null;
        }

        public void PlayInit(int start, bool x)
        {
        }

        public void ExportEvents(int start, int end)
        { }

        /// <summary>
        /// Only speaks; the timed light events come from BuildEvents. SpeakAsync returns without
        /// waiting, so the call does not block on speech.
        /// </summary>
        public void PlayEvents(int start, int end)
        {
            if (UseSpeech)
            {
                if (synth == null)
                {
                    synth = new System.Speech.Synthesis.SpeechSynthesizer();
                    synth.SetOutputToDefaultAudioDevice();
                }
                if (Text != null && Text.Length > 0)
                {
                    synth.SpeakAsync(Text);
                }
            }
        }

        /// <summary>
        /// Undoes an earlier BuildEvents; BuildEvents calls it only after confirming the global
        /// lip-sync data exists.
        /// </summary>
        public override void ClearGeneratedEvents()
        {
            this.ClearAllEvents();

            // Without a parent row there is no settings key, so only the base clear runs.
            if (ParentRow == null)
                return;
            if (ParentGrid.ParentGrid is Show)
            {
                Show show = (Show)ParentGrid.ParentGrid;
                if (!show.LipSyncConfig.Settings.ContainsKey(ParentRow.Name))
                    return;

                var settings = show.LipSyncConfig.Settings[ParentRow.Name];
                if (settings == null)
                    return;
                foreach (var setting in settings)
                {
                    // Every row the settings drive (both segments), on this item or another.
                    foreach (IGridRow gr in new[] { show.GetRow(setting.DisplayItemName, setting.SegmentName), show.GetRow(setting.DisplayItemName, setting.SegmentName2) })
                    {
                        if (gr != null)
                        {
                            // The search is widened by 5ms on each side so that objects meeting
                            // the span's edges are included.
                            var objects = gr.GetObjectsAt(this.StartTime - 5, this.StartTime + this.Duration + 5, true, false).ToList();
                            if (objects != null)
                            {
                                foreach (var gridObj in objects)
                                {
                                    // Removes the events an earlier build added: inside the span,
                                    // the fade-up before the start, and the fade-down or fill after
                                    // the end. ClearAllEvents cleared the span of this item's rows;
                                    // on another item's rows only generated events go.
                                    if (setting.DisplayItemName != ParentRow.Name && !(gridObj is Event && ((Event)gridObj).SystemGenerated))
                                    {
                                        continue;
                                    }
                                    if (gridObj.StartTime >= StartTime && gridObj.StartTime < StartTime + this.Duration)
                                    {
                                        gr.Remove(gridObj);
                                    }
                                    else if (gridObj.StartTime < StartTime && gridObj is EventFade && ((EventFade)gridObj).StartValue < ((EventFade)gridObj).EndValue)
                                    {
                                        gr.Remove(gridObj);
                                    }
                                    else if (gridObj.StartTime >= StartTime + this.Duration && gridObj is EventFade && ((EventFade)gridObj).StartValue > ((EventFade)gridObj).EndValue)
                                    {
                                        gr.Remove(gridObj);
                                    }
                                    else if (gridObj.StartTime >= StartTime + this.Duration && gridObj is EventOn && ((EventOn)gridObj).brightness == 255)
                                    {
                                        gr.Remove(gridObj);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /** Build events that represent this animation **/
        public override void BuildEvents(BackgroundWorker bg = null)
        {
            // Zero, so every OFFSET term below adds or subtracts nothing from starts and
            // durations.
            const int OFFSET = 0;

            // Both flags are cleared even when one of the returns below stops the build.
            this.Modified = false;
            this.RebuildRequired = false;

            if (this.FinalisedState == EFinalisedState.FINALIZED)
                return;

            if (ParentRow == null)
                return;
 
            if (ParentGrid.ParentGrid is Show)
            {
                // With no global letter-to-shape table nothing is built, and earlier events stay
                // in place because the clear comes after this check.
                Dictionary<string, LipSyncSetting.EFaceElement> lipSyncData = LipSyncGlobal.LipSyncData;
                if (lipSyncData == null || lipSyncData.Count() == 0)
                {
                    return;
                }
                ClearGeneratedEvents();

                Show show = (Show)ParentGrid.ParentGrid;
                if (!show.LipSyncConfig.Settings.ContainsKey(ParentRow.Name))
                    return;

                var settings = show.LipSyncConfig.Settings[ParentRow.Name];
                if (settings == null)
                    return;

                if (Text != null && Text.Length > 0)
                {
                    // Generate list of mouth position for each letter
                    string word = Text.ToUpper();
                    List<string> letters;
                    LipSyncSetting.EFaceElement[] positions = ConvertToMouthPositions(word, out letters);

                    // One equal slot per shape; for example, Duration 1000 with 3 shapes gives
                    // 333ms each.
                    int intervalTime = Duration / positions.Count();        // Default interval time

                    // Normalize to minimum interval
                    if (intervalTime < 100)
                    {
                        positions = Normalise(positions, Duration / 100, ref letters);
                        if (positions == null)
                            return;
                        // Recomputed from the merged count; the 20-shape example yields 11 groups,
                        // so 1000 / 11 gives 90ms.
                        intervalTime = Duration / positions.Count();
                    }

                    int startTime = this.StartTime;
                    for (int idx = 0; idx < positions.Count(); idx++)
                    {
                        // A shape with no setting for this face gets no event, but startTime still
                        // advances, so later shapes keep their slots.
                        LipSyncSetting setting = settings.Where(x => x.MouthPosition == positions[idx]).FirstOrDefault();
                        if (setting != null && setting != null)
                        {
                            // Calculate start time and duration
                            int start = startTime;
                            int duration = intervalTime;
                            if (idx == 0)
                            {
                                start += OFFSET;
                                duration -= OFFSET;
                            }
                            else if (idx == positions.Count() - 1)      // Last object
                            {
                                duration -= OFFSET;

                                // Fix last events to end correctly
                                duration = StartTime + Duration - start - OFFSET;
                            }
                            IGridRow gr = show.GetRow(setting.DisplayItemName, setting.SegmentName);
                            if (gr != null)
                            {
                                Color? colour = GetColour(positions[idx]);
                                Event newEvent = new EventOn(gr, start, duration, (byte)255, colour.HasValue ? colour.Value : (Color?)null);
                                if (FinalisedState == EFinalisedState.UNFINALISED)
                                    newEvent.SystemGenerated = true;
                                // The matched letters travel with the event as its Tag.
                                newEvent.Tag = letters[idx];
                                gr.Add(newEvent);
                            }
                            if (setting.SegmentName2 != "")
                            {
                                gr = show.GetRow(setting.DisplayItemName, setting.SegmentName2);
                                if (gr != null)
                                {
                                    Color? colour = GetColour(positions[idx]);
                                    Event newEvent = new EventOn(gr, start, duration, (byte)255, colour.HasValue ? colour.Value : (Color?)null);
                                    if (FinalisedState == EFinalisedState.UNFINALISED)
                                        newEvent.SystemGenerated = true;
                                    newEvent.Tag = letters[idx];
                                    gr.Add(newEvent);
                                }
                            }
                        }
                        startTime += intervalTime;
                    }
                }
                else
                {
                    // An empty transcript holds the mouth closed for the whole span.
                    CreateEvent(show, settings, LipSyncSetting.EFaceElement.MOUTH_CLOSED, StartTime + OFFSET, this.duration - 2 * OFFSET);
                }
                // Outline and eye events go through CreateEvent, which on the first segment adds
                // only where the span is empty.
                CreateEvent(show, settings, LipSyncSetting.EFaceElement.FACE_OUTLINE, StartTime + OFFSET, this.duration - 2 * OFFSET);
                if (BlinkEyes)
                {
                    int blockOffset = OFFSET;
                    bool firstLoop = true;
                    while (blockOffset < duration - OFFSET)
                    {
                        // The first open block lasts 0-1999ms and later ones 1000-2999ms, each
                        // followed by a 300ms blink. In a 5000ms span this might give open 0-1500,
                        // blink 1500-1800, open 1800-3500 and blink 3500-3800, with the next block
                        // cut to end at 5000.
                        int blockSize = rand.Next(2000);
                        if (firstLoop == false)
                        {
                            blockSize += 1000;      // Minimum 1s blocks after the first one
                        }
                        // Clipped so that the open block stops at the span end.
                        if (blockOffset + blockSize > duration - OFFSET)
                        {
                            blockSize = duration - 2 * OFFSET - blockOffset;
                        }

                        if (blockSize > 0)
                        {
                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.EYES_OPEN, StartTime + blockOffset, blockSize);
                            blockOffset += blockSize;
                        }

                        if (blockOffset < duration - OFFSET)    // Add closed eyes for 300ms
                        {
                            blockSize = 300;
                            if (blockOffset + blockSize > duration - OFFSET)
                            {
                                blockSize = duration - OFFSET - blockOffset;
                            }
                            if (blockSize > 0)
                            {
                                CreateEvent(show, settings, LipSyncSetting.EFaceElement.EYES_CLOSED, StartTime + blockOffset, blockSize);
                                blockOffset += blockSize;
                            }
                        }
                        firstLoop = false;
                    }
                }
                else
                {
                    CreateEvent(show, settings, LipSyncSetting.EFaceElement.EYES_OPEN, StartTime + OFFSET, this.duration - 2 * OFFSET);
                }
                // Now add additional events if necessary

                // If no speech sounds after, then have mouth close at the end
                bool filledAfter = false;

                if (AutoFillAfterWithClosed)
                {
                    // Looks up to 5s past the end for the next object on the parent row. A span
                    // ending at 2000 with the next object at 3500 gets a 1500ms fill starting at
                    // 2000.
                    IGridObject on = (IGridObject)ParentRow.GetObjectsAt(StartTime + duration, StartTime + Duration + 5000, false, false).FirstOrDefault();
                    if (on != null)
                    {
                        int start = StartTime + duration - OFFSET;
                        int time = on.StartTime - (StartTime + Duration) + OFFSET;

                        CreateEvent(show, settings, LipSyncSetting.EFaceElement.MOUTH_CLOSED, start, time);
                        CreateEvent(show, settings, LipSyncSetting.EFaceElement.FACE_OUTLINE, start, time);
                        CreateEvent(show, settings, LipSyncSetting.EFaceElement.EYES_OPEN, start, time);
                        filledAfter = true;
                     }
                }
                if (AutoFade)
                {
                    IGridRow gr = ParentRow;
                    // The fade-up is skipped if the latest lip-sync starting in the previous 5s
                    // fills after itself, because that fill reaches this start. It is also skipped
                    // if anything lies in the second before the start.
                    IGridObject ob = gr.GetObjectsAt(StartTime - 5000, StartTime, false, false).Where(x => x is AnimationLipSync).OrderByDescending(o => o.StartTime).FirstOrDefault();
                    if (ob == null || !(ob is AnimationLipSync) || !((AnimationLipSync)ob).AutoFillAfterWithClosed)
                    {
                        ob = gr.GetObjectsAt(StartTime - 1000 + OFFSET, StartTime, false, false).FirstOrDefault();
                        if (ob == null)
                        {
                            int start = StartTime - 1000 + OFFSET;
                            int time = 1000;

                            // A rising fade from 0 to 255 over the 1000ms that end at StartTime.
                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.MOUTH_CLOSED, start, time, 1);
                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.FACE_OUTLINE, start, time, 1);
                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.EYES_OPEN, start, time, 1);
                        } 

                    }
                    // The fade-down over the second after the end happens only when no fill was
                    // added and nothing starts in that second.
                    if (!filledAfter)
                    {
                        ob = gr.GetObjectsAt(StartTime + Duration, StartTime + Duration + 1000, false, false).FirstOrDefault();
                        if (ob == null)
                        {
                            int start = StartTime + Duration - OFFSET;
                            int time = 1000 + OFFSET;

                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.MOUTH_CLOSED, start, time, -1);
                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.FACE_OUTLINE, start, time, -1);
                            CreateEvent(show, settings, LipSyncSetting.EFaceElement.EYES_OPEN, start, time, -1);
                        }
                    }
                }
                // A FINALIZING build locks here; its events were created without the
                // SystemGenerated mark.
                if (FinalisedState == EFinalisedState.FINALIZING)
                    this.FinalisedState = EFinalisedState.FINALIZED;            // Now finalising
            }
        }

        /** Convert the transcript text to a sequence of mouth positions **/
        LipSyncSetting.EFaceElement[] ConvertToMouthPositions(string text, out List<string> letters)
        {
            // Greedy longest match: at each position the longest key length is tried first, then
            // shorter ones until the table holds the substring. If the table held "O" and "OO",
            // then "OOH" would give "OO" followed by "H".
            Dictionary<string, LipSyncSetting.EFaceElement> lipSyncData = LipSyncGlobal.LipSyncData;
            if (lipSyncData == null || lipSyncData.Count() == 0)
            {
                letters = null;
                return null;
            }

            letters = new List<string>();
            List<LipSyncSetting.EFaceElement> elements = new List<LipSyncSetting.EFaceElement>();
            int maxStringLen = lipSyncData.Keys.Max(x => x.Length);
            for (int i = 0; i < text.Length; )
            {
                bool found = false;
                int checkLen = maxStringLen;
                if (checkLen > text.Length - i)
                    checkLen = text.Length - i;
                LipSyncSetting.EFaceElement foundElement = LipSyncSetting.EFaceElement.MOUTH_CLOSED;
                string foundLetter = "";
                while (found == false && checkLen > 0)
                {
                    foundLetter = text.Substring(i, checkLen);
                    // A "-" repeats the previous shape for one more slot; a leading "-" is looked
                    // up in the table like any other text.
                    if (foundLetter == "-" && elements.Count > 0)
                    {
                        found = true;
                        foundElement = elements.Last();
                    }
                    else
                    {
                        found = (lipSyncData.TryGetValue(foundLetter, out foundElement));
                    }
                    if (found == false)
                        checkLen--;
                }
                // An unmatched character becomes MOUTH_OPEN. foundLetter then holds the single
                // character tried last, so the scan advances by one.
                if (found == false)
                {
                    foundElement = LipSyncSetting.EFaceElement.MOUTH_OPEN;       // Default for not found
                }
                elements.Add(foundElement);
                letters.Add(foundLetter);
                i += foundLetter != null ? foundLetter.Length : 1;
            }
            return elements.ToArray();
        }

        /** Normalise transcript with no more than 100ms interval **/
        LipSyncSetting.EFaceElement[] Normalise(LipSyncSetting.EFaceElement[] toNormalise, int numSteps, ref List<string> letters)
        {
            // Merges runs of shapes into groups of about Length / numSteps, keeping the
            // concatenated letters for each group. Returns null for zero steps. It returns the
            // input unchanged when no merging is needed or when any exception is caught.
            try
            {
                List<string> newLetters = new List<string>();
                List<LipSyncSetting.EFaceElement> events = new List<LipSyncSetting.EFaceElement>();
                if (numSteps == 0)
                    return null;
                if (numSteps >= toNormalise.Length)
                    return toNormalise;

                // Group n (counting from 1) ends before index ceil(n * numToGroupOver); 20 shapes
                // over 10 steps give 2.0, so the groups are indices 0-1, 2-3 and so on.
                float numToGroupOver = (float)toNormalise.Count() / (float)numSteps;
                int currIdx = 1;
                while (currIdx <= toNormalise.Length)
                {
                    string groupLetter = letters[currIdx - 1];              // Start with the first and then test location
                    LipSyncSetting.EFaceElement groupEvent = toNormalise[currIdx - 1];        // Start with the first and then test location
                    // The loop stops one short of the final index, so the last shape forms a group
                    // of its own. With 20 shapes over 10 steps that gives 9 pairs plus indices 18
                    // and 19 alone, 11 groups in all.
                    for (int i = (int)Math.Ceiling((events.Count + 1) * numToGroupOver); currIdx < i && currIdx < toNormalise.Length - 1; currIdx++)
                    {
                        // Enum order decides: the element declared later wins, for example
                        // MOUTH_OOH over MOUTH_OPEN.
                        if (toNormalise[currIdx] > groupEvent)       // Find the highest event in the sequence
                        {
                            groupEvent = toNormalise[currIdx];
                        }
                        groupLetter += letters[currIdx];            // Concatenate letters
                    }
                    currIdx++;

                    newLetters.Add(groupLetter);
                    events.Add(groupEvent);
                }
                // Assigned only on success, so after a caught exception the caller's letters still
                // match the original array returned.
                letters = newLetters;
                return events.ToArray();
            }
            catch (Exception) { }
            return toNormalise;
        }

        /** Possibly create an event if the element type is available **/
        void CreateEvent(Show show, List<LipSyncSetting> settings, LipSyncSetting.EFaceElement element, int start, int duration, int fade = 0)
        {

            // Adds an event for the element on each named segment, if the face has a setting for
            // it. A fade of 1 rises from 0 to 255, -1 falls from 255 to 0, and anything else is a
            // steady 255 EventOn. A duration of zero or less adds nothing.
            LipSyncSetting setting = settings.Where(x => x.MouthPosition == element).FirstOrDefault();
            if (setting != null && setting != null)
            {
                Color? colour = GetColour(element);
                if (!string.IsNullOrEmpty(setting.SegmentName) && duration > 0)
                {
                    IGridRow gr = show.GetRow(setting.DisplayItemName, setting.SegmentName);
                    if (gr != null)
                    {
                        List<IGridObject> events = gr.GetObjectsAt(start, start + duration, true, false).ToList();
                        // On the first segment a new event goes only into an empty span, so
                        // outline and eye events never stack on existing objects.
                        if (events.Count() == 0)
                        {
                            Event newEvent;
                            if (fade == 1)
                            {
                                newEvent = new EventFade(gr, start, duration, (byte)0, (byte)255, colour.HasValue ? colour.Value : (Color?)null);
                            }
                            else if (fade == -1)
                            {
                                newEvent = new EventFade(gr, start, duration, (byte)255, (byte)0, colour.HasValue ? colour.Value : (Color?)null);
                            }
                            else
                            {
                                newEvent = new EventOn(gr, start, duration, (byte)255, colour.HasValue ? colour.Value : (Color?)null);
                            }
                            if (FinalisedState == EFinalisedState.UNFINALISED)
                                newEvent.SystemGenerated = true;
                            gr.Add(newEvent);
                        }
                        else if (events.Count == 1 && events[0] is EventOn && ((EventOn)events[0]).SystemGenerated && ((EventOn)events[0]).StartTime >= this.StartTime)
                        {
                            events[0].Duration += duration - (events[0].StartTime + events[0].Duration - start);         // Extend the old event to fit. This helps with start and end since they are coplexed due to fade up/down
                        }
                    }
                }
                // The second segment has no overlap check and always receives the new event.
                if (!string.IsNullOrEmpty(setting.SegmentName2))
                {
                    IGridRow gr = show.GetRow(setting.DisplayItemName, setting.SegmentName2);
                    if (gr != null && duration > 0)
                    {
                        Event newEvent;
                        if (fade == 1)
                        {
                            newEvent = new EventFade(gr, start, duration, (byte)0, (byte)255, colour.HasValue ? colour.Value : (Color?)null);
                        }
                        else if (fade == -1)
                        {
                            newEvent = new EventFade(gr, start, duration, (byte)255, (byte)0, colour.HasValue ? colour.Value : (Color?)null);
                        }
                        else
                        {
                            newEvent = new EventOn(gr, start, duration, (byte)255, colour.HasValue ? colour.Value : (Color?)null);
                        }
                        if (FinalisedState == EFinalisedState.UNFINALISED)
                            newEvent.SystemGenerated = true;
                        gr.Add(newEvent);

                    }
                }

            }
        }
    }
}
