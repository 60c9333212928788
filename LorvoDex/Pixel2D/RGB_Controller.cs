/*
 * Keeps a colour for each channel of one pixel controller and turns changes into output commands.
 * SetLed, AllLedsOff and ResetBits update the colour array, the modified and hasValue flags and,
 * in the encoded modes, a chart that groups channels by colour. SendChanges reads that state. The
 * raw modes and the Ethernet overload pack every channel into one frame. The encoded path first
 * sends shared-colour commands from the chart, then runs of channels that are still modified, and
 * ends with ResetBits(true), so colours for the next send are set after that call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using LorvoDex.Protocols;

namespace LorvoDex.Pixel2D
{
    public class RGB_Controller
    {
        /// <summary>
        /// The raw values only store colours, while the encoded values also track changes so
        /// SendChanges sends only what differs; RawCompressionV1 selects compressed raw packets on
        /// the LorvoDex_v1 path, and in the code shown EncodedCompressionV1 is handled like
        /// Encoded.
        /// </summary>
        public enum Mode
        {
            Raw = 0,
            Encoded = 1,
            RawCompressionV1 = 2,
            EncodedCompressionV1 = 3,
            // Names the pixel controller forms use.
            RAW = Raw,
            RGB = Encoded,
        }

        public int channels { get; set; }
        /// <summary>
        /// ControllerIP and ControllerOutputPort split this on '#', and every send call receives
        /// the whole string.
        /// </summary>
        public string controllerId { get; set; }
        public string networkId { get; set; }
        public Mode DataMode { get; set; }
        public bool ReverseWired { get; set; }
        public int StartOffset { get; set; }

        
        public string ControllerIP    // The IPv4 address of the controller.
        {
            get 
            {
                try 
                {
                    // Gives the text before the first '#', or the whole id when there is no '#'; a
                    // null id throws inside the try and gives an empty string.
                    return controllerId.Split('#')[0];
                }
                catch { return "";}
            }
        }
        
        public int ControllerOutputPort // The Output Port on the controller.
        {
            get
            {
                try
                {
                    string[] sp = controllerId.Split('#');
                    // An id with no '#' gives port 0, and so does a second part that is not a
                    // whole number, because Parse throws into the empty catch.
                    if (sp.Count() >= 2)
                    {
                        return Int32.Parse(sp[1]);
                    }
                }
                catch { }
                return 0;
            }
        }

        /// <summary>
        /// Null means the channel has no colour; packed frames leave its three bytes zero.
        /// </summary>
        private Color?[] colour;
        /// <summary>
        /// Set by encoded SetLed on a real change and by AllLedsOff; cleared by ResetBits(true) and
        /// for channels covered by shared-colour commands.
        /// </summary>
        private bool[] modified;
        /// <summary>
        /// Set by encoded SetLed even when the colour is unchanged; cleared by AllLedsOff and
        /// ResetBits, and read only through HasValue.
        /// </summary>
        private bool[] hasValue;

        /// <summary>
        /// Maps each colour to the channels set since the last ResetBits that now hold it. It is only filled
        /// in the encoded modes and is used to send one shared-colour command in place of one
        /// command per channel.
        /// </summary>
        private Dictionary<Color?, List<int>> colourChart = new Dictionary<Color?, List<int>>();
        
        /// <summary>
        /// Create a new controller
        /// </summary>
        /// <param name="controllerId">id of the controller</param>
        /// <param name="noOfChannels">number of Colour Channels on this controller</param>
        public RGB_Controller(string controllerId, int noOfChannels, string networkId, Mode mode = Mode.Raw, int startOffset = 0)
        {
            ReverseWired = false;
            DataMode = mode;
            this.networkId = networkId;
            colour = new Color?[noOfChannels];
            modified = new bool[noOfChannels];
            hasValue = new bool[noOfChannels];
            channels = noOfChannels;
            this.controllerId = controllerId;
            StartOffset = startOffset;
            
            // Every channel starts black, not null, with both flags clear, so the encoded path
            // sends nothing until a channel changes colour or AllLedsOff marks all channels.
            for (int i = 0; i < noOfChannels; ++i)
            {
                colour[i] = Color.Black;
                hasValue[i] = false;
                modified[i] = false;
            }
        }

        /// <summary>
        /// Set the colour of a specific LED
        /// </summary>
        /// <param name="led">Colour Channel Number (0->n-1, where n = Number of Channels on Controller)</param>
        /// <param name="color">Colour for Channel</param>
        public void SetLed(int led, Color? color)
        {
            // In the raw modes no flags or chart entries are touched, because the raw send always
            // packs every channel.
            if (DataMode == Mode.Raw || DataMode == Mode.RawCompressionV1)
            {
                if (led >= 0 && led < channels)
                {
                    colour[led] = color;
                }
            }
            else if (led >= 0 && led < channels)
            {
                hasValue[led] = true;
                // Nullable Color equality compares the name as well as the ARGB value, so a named
                // colour and an unnamed one with the same ARGB count as a change.
                if (colour[led] != color)
                {
                    Color? old = colour[led];
                    colour[led] = color;
                    modified[led] = true;
                    List<int> li;
                    lock (colourChart)
                    {
                        // The channel leaves the list for its old colour, and a list left empty is
                        // dropped. Example: channels 3 and 4 are red and 3 turns blue, so red
                        // keeps [4] and blue gets [3]; if 4 then turns blue, red is dropped and
                        // blue holds [3, 4].
                        if (old != null && colourChart.TryGetValue(old, out li) && li.Remove(led) && li.Count == 0)
                            colourChart.Remove(old);
                        if (color == null)
                        {
                            // A null colour is not grouped; the block send covers it.
                        }
                        else if (colourChart.TryGetValue(color, out li))
                        {
                            li.Add(led);
                        }
                        else
                        {
                            li = new List<int>();
                            li.Add(led);
                            colourChart.Add(color, li);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get the colour of a specific led
        /// </summary>
        /// <param name="led">Colour Channel Number (0->n-1, where n = Number of Channels on Controller)</param>
        /// <returns>colour for Channel</returns>
        public Color? GetLed(int led)
        {
            if (led >= 0 && led < channels)
            return colour[led];
            return null;
        }

        /// <summary>
        /// Turn off all the LED's on the controller
        /// </summary>
        public void AllLedsOff(bool resetModified = true)
        {
            // Set all Pixels to Black and mark them as modified
            for (int i = 0; i < channels; ++i)
            {
                // Marking every channel modified makes the next encoded send cover all of them as
                // channel blocks; the colour chart is left as it is.
                colour[i] = Color.Black;
                hasValue[i] = false;
                modified[i] = true;
            }
        }

        /// <summary>
        /// Resets bitmasks used by the aggregated update.
        /// </summary>
        /// <param name="resetModified">true to also clear the modified flags</param>
        public void ResetBits(bool resetModified)
        {
            // Clear all modified flags.
            for (int i = 0; i < channels; ++i)
            {
                // With false, pending modified channels are still sent by the next encoded
                // SendChanges.
                if (resetModified)
                    modified[i] = false;
                hasValue[i] = false;
            }
            lock (colourChart)
                colourChart.Clear();
        }

        /// <summary>
        /// One run of channels: Data holds R, G, B bytes per channel from ChannelStart on,
        /// NoOfChannels of 0 means no modified channel was left, and NextModified is where the next
        /// search starts.
        /// </summary>
        internal struct DataBlock
        {
            public byte[] Data;
            public int ChannelStart;
            public int NoOfChannels;
            public int NextModified;
        }

        /// <summary>
        /// Another modified channel joins a block only if it lies fewer than this many channels
        /// past the last one found; unmodified channels in between are resent with their current
        /// colour.
        /// </summary>
        private const int ModifiedThreashold = 6;

        DataBlock GetModifiedBlock(int startIdx)
        {
            DataBlock dataBlock;
            dataBlock = new DataBlock();
            // Find next modified channel
            int start;
            for (start = startIdx; start < channels; ++start)
            {
                if (modified[start])
                {
                    break;
                }
            }
            if (start == channels)
            {
                dataBlock.NoOfChannels = 0;
                return dataBlock;
            }
            // Look for end of modified block
            int end = start;
            // End moves to each modified channel found, and the scan stops five channels past the
            // current end. Example with modified channels 2, 5 and 12: the block runs from 2 to 5,
            // with 3 and 4 included, NextModified is 6, and the next call starts a block at 12.
            for (int next = start; (next < channels) &&
                ( (next-end) < ModifiedThreashold ); ++next)
            {
                if (modified[next])
                {
                    end = next;
                }
            }

            int len = end - start + 1;
            byte[] data = new byte[len * 3];
            int idx = 0;
            for (int i = start; i <= end; ++i)
            {
                if (colour[i].HasValue)
                {
                    data[idx++] = colour[i].Value.R;
                    data[idx++] = colour[i].Value.G;
                    data[idx++] = colour[i].Value.B;
                }
                else
                {
                    idx += 3;
                }
            }
            dataBlock.Data = data;
            dataBlock.ChannelStart = start;
            dataBlock.NoOfChannels = len;
            dataBlock.NextModified = end + 1;
            return dataBlock;
        }

        public bool SendChanges(LorvoDex_v1_Ethernet net)
        {
            if (net == null)
                return false;

            // The whole frame is sent in one call with no splitting into packets. A null channel
            // keeps its three zero bytes, so later channels stay in place.
            byte[] data = new byte[colour.Length * 3];
            int idx = 0;

            for (int i = 0; i < colour.Length; ++i)
            {
                if (colour[i] != null)
                {
                    data[idx++] = ((Color)colour[i]).R;
                    data[idx++] = ((Color)colour[i]).G;
                    data[idx++] = ((Color)colour[i]).B;
                }
                else
                {
                    idx += 3;
                }
            }
            // DataMode and the modified flags play no part in this overload, and it clears nothing
            // after the send.
            net.BrightnessRGBRaw(controllerId, data, false, StartOffset);
            return true;
        }

        public bool SendChanges(LorvoDex_v1 net)
        {
            if (net == null)
            {
                return false;
            }
            if (DataMode == Mode.Raw || DataMode == Mode.RawCompressionV1)
            {
                byte[] data = new byte[colour.Length * 3];
                int idx = 0;
                for (int i = 0; i < colour.Length; ++i)
                {
                    if (colour[i] != null)
                    {
                        data[idx++] = ((Color)colour[i]).R;
                        data[idx++] = ((Color)colour[i]).G;
                        data[idx++] = ((Color)colour[i]).B;
                    }
                    else
                    {
                        idx += 3;
                    }
                }
                // Break update packets to 1014 bytes.
                for (int offset = 0; offset < data.Length; )
                {
                    // 1014 bytes is exactly 338 channels, so each packet starts on a channel
                    // boundary and offset / 3 is its first channel. Example: 500 channels make
                    // 1500 bytes, sent as 1014 bytes from channel 0 and 486 bytes from channel
                    // 338.
                    int len = data.Length - offset;
                    if (len > 1014) len = 1014;
                    if (offset == 0)
                    {
                        net.BrightnessRGBRaw(controllerId,
                            data.Skip(offset).Take(len).ToArray(),
                            DataMode == Mode.RawCompressionV1 ? LorvoDex_v1.CompressionMode.COMPRESSION_V1 : LorvoDex_v1.CompressionMode.NO_COMPRESSION);
                    }
                    else
                    {
                        net.BrightnessRGBRaw(controllerId,
                            data.Skip(offset).Take(len).ToArray(),
                            offset / 3,
                            DataMode == Mode.RawCompressionV1 ? LorvoDex_v1.CompressionMode.COMPRESSION_V1 : LorvoDex_v1.CompressionMode.NO_COMPRESSION);
                    }
                    offset += len;
                }

            }
            else
            {
                
                // This runs first because it clears the modified flags of the channels it covers,
                // so GetModifiedBlock then skips them.
                SendIdenticalColourBlocks(net);

                DataBlock data = GetModifiedBlock(0);
                // Each search resumes at NextModified, so blocks never overlap;
                // BrightnessRGBSingle takes one-based channel numbers (ChannelStart + 1), while
                // raw packets take zero-based starts.
                while (data.NoOfChannels > 0)
                {
                    // Make sure we have no more than 1014 bytes of data
                    if (data.NoOfChannels == 1)
                    {
                        // Single channel update can be performed faster with a special publish.
                        net.BrightnessRGBSingle(controllerId, data.ChannelStart+1,
                            data.Data[0], data.Data[1], data.Data[2]);
                    }
                    else
                    {
                        // Also Break long updates up, in case
                        // it exceeds the maximum 1014 byte size for UDP packets.
                        for (int offset = 0; offset < data.Data.Length;)
                        {
                            int len = data.Data.Length - offset;
                            if (len > 1014) len = 1014;
                            // Only a packet starting at channel 0 uses the overload without a
                            // start channel; later packets start at ChannelStart plus offset / 3.
                            if (data.ChannelStart == 0 && offset == 0)
                            {
                                net.BrightnessRGBRaw(controllerId, data.Data.Take(len).ToArray());
                            }
                            else
                            {
                                net.BrightnessRGBRaw(controllerId,
                                    data.Data.Skip(offset).Take(len).ToArray(),
                                    data.ChannelStart + offset / 3);
                            }
                            offset += len;
                        }
                    }
                    data = GetModifiedBlock(data.NextModified);
                }
                // Clear all modified flags.
                ResetBits(true);
                
            }
            return true;
        }

        /// <summary>
        /// Sends one command for each chart colour worth grouping. A colour held by every channel
        /// goes out as one all-channels command. Any other colour is grouped only when its channel
        /// count is at least the number of colours in the chart: with three colours, one on two
        /// channels is left to the block send, and one on four is grouped. Keys are never null,
        /// because SetLed does not add null colours.
        /// </summary>
        private void SendIdenticalColourBlocks(LorvoDex_v1 net)
        {
            lock (colourChart)
            {
                foreach (var col in colourChart)
                {
                    var li = col.Value;
                    if (li.Count == channels)
                    {
                        net.BrightnessRGBAll(controllerId, col.Key.Value.R, col.Key.Value.G, col.Key.Value.B);
                        foreach (var i in li)
                            modified[i] = false;
                    }
                    // Then send a list of channels
                    else if (li.Count() >= colourChart.Count)
                    {
                        IntChannelBitmask sendMask = new IntChannelBitmask();
                        foreach (var i in li)
                            sendMask.AddChannel(i + 1);
                        // Entries are walked in index order, and entries with consecutive keys are
                        // merged into one byte array so a run goes out as one command; i then
                        // jumps past the run.
                        for (int i = 0; i < sendMask.bitmasks.Count; )
                        {
                            // Find range of bitmasks
                            int j = 1;
                            int bitmaskStart = sendMask.bitmasks.Keys[i];
                            List<byte> bitmaskBytes = new List<byte>();
                            bitmaskBytes.Add(sendMask.bitmasks.Values[i]);
                            while ((i + j) < sendMask.bitmasks.Count &&
                                sendMask.bitmasks.Keys[i + j] == (bitmaskStart + j))
                            {
                                bitmaskBytes.Add(sendMask.bitmasks.Values[i + j]);
                                j++;
                            }
                            // The short command takes its start as a byte, so a run starting above
                            // 255 needs the long form.
                            if (bitmaskStart > 255)
                            {
                                net.BrightnessRGBMultiLong(controllerId, col.Key.Value.R, col.Key.Value.G, col.Key.Value.B,
                                bitmaskBytes.ToArray(), bitmaskStart);
                            }
                            else
                            {
                                net.BrightnessRGBMulti(controllerId, col.Key.Value.R, col.Key.Value.G, col.Key.Value.B,
                                bitmaskBytes.ToArray(), (byte)bitmaskStart);
                            }
                            i += j;
                        }
                        foreach (var i in li)
                            modified[i] = false;
                    }
                }
            }
        }

        internal bool IsModified(int led)
        {
            if (led >= 0 && led < channels)
                return this.modified[led];
            return false;
        }

        internal bool HasValue(int led)
        {
            if (led >= 0 && led < channels)
                return this.hasValue[led];
            return false;
        }
    }
}
