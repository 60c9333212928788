/*
 * Turns a flat RGB byte array into a compact run-length command stream and sends it to one device
 * through the LorvoDex_v1 object passed in. A first pass groups consecutive identical pixels into
 * RLE_Encoding runs. A second pass walks those runs and merges chains of single, mixed-colour
 * pixels into literal blocks. Each remaining run writes its own header and data bytes through
 * Encoder. The output buffer is flushed with BrigtnessRGBRawEncoded whenever it reaches
 * MaxEncodingMsgLength, and once more at the end, while long literal chains go out at once through
 * BrightnessRGBRaw.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace LorvoDex.Protocols
{
    class DataCompression
    {
        /// <summary>
        /// Flush threshold in bytes for the encoded buffer; it is checked only after a whole run
        /// has been appended, so a message can end up slightly longer than this.
        /// </summary>
        private const int MaxEncodingMsgLength = 800;

        /// <summary>
        /// pixelData holds 3 bytes per LED in R, G, B order; a length that is not a multiple of 3
        /// makes the last pixel read go past the end of the array. Always returns true.
        /// </summary>
        internal static bool ApplyCompressionV1(LorvoDex_v1 net, string strDeviceId, byte[] pixelData)
        {
            // Compression 
            List<PixelEncodingData> pixEncodeArray = new List<PixelEncodingData>();
            PixelEncodingData lastPix = null;

            // Create an array of basic RLE or FIE encodings sets, with a count of LEDs identical in colour
            // combining encoding to the extent possible clean up in later passes
            for (int j = 0; j < pixelData.Count(); j += 3)
            {
                // Only RLE_Encoding objects are ever created here, so each pixel either extends
                // the pending run or closes it and starts a new one.
                if(lastPix == null)
                {
                    lastPix = new RLE_Encoding(pixelData[j], pixelData[j + 1], pixelData[j + 2]);
                }
                else if(lastPix is RLE_Encoding)
                {
                    if(((RLE_Encoding)lastPix).SameColour(pixelData[j + 0], pixelData[j+1], pixelData[j+2]))
                    {
                        lastPix.NumLeds++;
                    }
                    else
                    {
                        pixEncodeArray.Add(lastPix);
                        lastPix = new RLE_Encoding(pixelData[j], pixelData[j + 1], pixelData[j + 2]);
                    }
                }
            }

            // add the last one we had pending
            if (lastPix != null)
            {
                pixEncodeArray.Add(lastPix);
            }


            // Cleanup pass 1
            List<byte> directUpdate = new List<byte>();
            int initialSkip = 0;
            for (int i = 0; i < pixEncodeArray.Count; i++)
            {
                PixelEncodingData curPix = pixEncodeArray[i];
                // Null on the last run, which stops the merge loop below.
                PixelEncodingData nextPix = i < pixEncodeArray.Count - 1 ? pixEncodeArray[i + 1] : null;
                List<byte> individuals = new List<byte>();
                // Collects the colour bytes of consecutive one-LED runs while the current run and
                // the next are both PoorEncoding; i advances, so the outer loop skips the merged
                // runs, and the run that ends the chain is still encoded below.
                while(curPix is RLE_Encoding && curPix.NumLeds == 1 && nextPix is RLE_Encoding)
                {
                    if (((RLE_Encoding)curPix).PoorEncoding() && ((RLE_Encoding)nextPix).PoorEncoding())
                    {
                        individuals.Add(((RLE_Encoding)curPix).R);
                        individuals.Add(((RLE_Encoding)curPix).G);
                        individuals.Add(((RLE_Encoding)curPix).B);
                        i++;
                        curPix = pixEncodeArray[i];
                        nextPix = i < pixEncodeArray.Count - 1 ? pixEncodeArray[i + 1] : null;
                        continue;
                    }
                    break;
                }

                // Short 1 followed by a short 2
                if(individuals.Count > 100)
                {
                    // More than 100 bytes (over 33 LEDs) is sent at once as uncompressed data
                    // starting at LED initialSkip, ahead of anything still held in directUpdate.
                    net.BrightnessRGBRaw(strDeviceId, individuals.ToArray(), initialSkip, LorvoDex_v1.CompressionMode.NO_COMPRESSION);
                    // initialSkip counts the LEDs consumed so far.
                    initialSkip += individuals.Count / 3;
                }
                else if (individuals.Count > 1)
                {
                    // Short 1
                    int cnt1 = individuals.Count / 3;
                    // individuals always holds a multiple of 3 bytes, so this branch needs at
                    // least one LED. With fewer than 8 LEDs a single header byte is written, with
                    // type 0 and the count in bits 4 to 6, e.g. 5 LEDs gives 0x50; otherwise 0x80
                    // marks the long form and the low count byte follows, e.g. 20 LEDs gives 0x80,
                    // 0x14.
                    if (cnt1 < 8)
                    {
                        directUpdate.Add((byte)(0 | (cnt1 << 4)));
                    }
                    else
                    {
                        directUpdate.Add((byte)(0x80 | (cnt1 >> 8 << 4)));
                        directUpdate.Add((byte)cnt1);
                    }
                    directUpdate.AddRange(individuals);
                    initialSkip += individuals.Count / 3;
                }

                // This is the run that ended the merge chain, or the current run when no merge
                // happened.
                if(curPix is RLE_Encoding)
                {
                    ((RLE_Encoding)curPix).Encoder(ref directUpdate);
                    initialSkip += curPix.NumLeds;
                }

                // Short 2
                if (directUpdate.Count >= MaxEncodingMsgLength)
                {
                    net.BrigtnessRGBRawEncoded(strDeviceId, directUpdate.ToArray());
                    directUpdate.Clear();
                }
            }
            // Sends whatever is left at the end, even when the buffer is empty.
            if (directUpdate.Count >= 0)
            {
                net.BrigtnessRGBRawEncoded(strDeviceId, directUpdate.ToArray());
                directUpdate.Clear();
            }
            return true;
        }

        internal class PixelEncodingData
        {
            internal int NumLeds;

            /// <summary>
            /// True when each channel is exactly 0 or 255, so all-off also qualifies; Encoder tests
            /// for off first.
            /// </summary>
            internal static bool isFullIntensity(byte R, byte G, byte B)
            {
                if(R == 0 || R == 255)
                {
                    if (G == 0 || G == 255)
                    {
                        if (B == 0 || B == 255)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        internal class RLE_Encoding : PixelEncodingData
        {
            internal byte R;
            internal byte G;
            internal byte B;

            internal RLE_Encoding(byte R, byte G,byte B)
            {
                this.R = R;
                this.G = G;
                this.B = B;
                NumLeds = 1;
            }
            internal bool SameColour(byte R, byte G,byte B)
            {
                if(this.R == R && this.B == B && this.G == G)
                {
                    return true;
                }
                return false;
            }

            /// <summary>
            /// True only for a single LED that is not full intensity and has at least two non-zero
            /// channels. Such a pixel can only take the RLE_RGB path, which costs 4 bytes against 3
            /// as a literal.
            /// </summary>
            internal bool PoorEncoding()
            {
                if(NumLeds > 1)
                {
                    return false;
                }
                if(!isFullIntensity(R,G,B))
                {
                    if((R > 0 && G > 0) || (R > 0 && B > 0) || (G > 0 && B > 0))
                    {
                        return true;
                    }
                }
                return false;
            }

            /// <summary>
            /// The low bits of the first byte hold cmd. A length below 8 goes in bits 4 to 6, e.g.
            /// RLE_RED with 3 LEDs gives 0x32 followed by R. Otherwise bit 7 is set and a second
            /// length byte follows, e.g. 20 blue LEDs gives 0x84, 0x14, B. Colour bytes are added
            /// in order, and each one only if the one before it was given.
            /// </summary>
            private void Encode(ref List<byte> append , EncodingMsgType cmd, Int32 Len, byte? d1 = null, byte? d2 = null, byte? d3 = null)
            {
                // 2 byte index [ OFF | len ]
                //short fmt ( < 8)  [ x | x ] [ x | x ] [ x | t ][t|I]   
                //                         type | SHORT     len  |  INCREASE
                // long fmt     (>= 8) [ x | x ] [ x | x ] [ x | t ][t|I][cb][I|Rep]  
                //                         type | LONG      len  |  INCREASE | CONT BIT
                //                        ocol | oval      len(256)   

                if (Len < 8)
                {
                    byte sf = (byte)(Len << 4);
                    append.Add((byte)((byte)cmd | sf));
                }
                else
                {
                    // LONG
                    append.Add((byte)(0x80 | (byte)cmd | ((Len >> 8) << 4)));
                    // The callers pass NumLeds as Len, so this writes the low byte of the same
                    // count.
                    append.Add((byte)NumLeds);
                }

                if (d1 != null)
                {
                    append.Add((byte)d1);
                    if (d2 != null)
                    {
                        append.Add((byte)d2);
                        if (d3 != null)
                        {
                            append.Add((byte)d3);
                        }
                    }
                }

            }

            /// <summary>
            /// Chooses the smallest form that fits the colour: off, full intensity, one single
            /// channel, or full RGB. A run of zero LEDs writes nothing.
            /// </summary>
            internal void Encoder(ref List<byte> append)
            {
                if (NumLeds > 0 )
                {
                    if (R == 0 && B == 0 && G == 0)
                    {
                        Encode(ref append, EncodingMsgType.RLE_OFF, NumLeds);
                    }
                    else if (isFullIntensity(R, G, B))
                    {
                        /* long
                            [E][cb][I|Rep]
                            [E][cb][I|Rep][ 7 bit / 1 byte extended len ]
                            [E][cb][I|Rep][ 15 bit / 2 byte extended len ]
                        */

                        // I & Rep either equal bit 0 of green

                        byte filtype = (byte)(NumLeds > 255 ? 7 : 6);
                        // Bits 4 to 6 of the header hold a 3-bit mask of channels at 255, and bit
                        // 7 is set for more than one LED. E.g. R=255, G=0, B=255 over 10 LEDs
                        // gives 6|0x80|0x50 = 0xD6, then 0x0A. Over 300 LEDs it gives 0xD7, then
                        // 0x01, 0x2C. A single LED writes the header byte alone.
                        byte ff = (byte)(((R == 255) ? 4: 0) | ((G == 255) ? 2 : 0) | ((B == 255) ? 1 : 0));
                        filtype = (byte)(filtype | (NumLeds > 1 ? 0x80 : 0x00) | ff << 4);
                        append.Add(filtype);
                        if (NumLeds > 255)
                        {
                            append.Add((byte)(NumLeds >> 8));
                            append.Add((byte)(NumLeds & 0xff));
                        }
                        else if( NumLeds > 1)
                        {
                            append.Add((byte)NumLeds);
                        }
                    }
                    else if (R > 0 && B == 0 && G == 0)
                    {
                        Encode(ref append, EncodingMsgType.RLE_RED, NumLeds, R);
                    }
                    else if (R== 0 && G > 0 && B == 0)
                    {
                        Encode(ref append, EncodingMsgType.RLE_GREEN, NumLeds, G);
                    }
                    else if (R == 0 && G == 0 && B > 0)
                    {
                        Encode(ref append, EncodingMsgType.RLE_BLUE, NumLeds, B);
                    }
                    else  
                    {
                        // Worst case RGB encoding
                        Encode(ref append, EncodingMsgType.RLE_RGB, NumLeds, R, G, B);
                    } 
                }
            }
        }

        internal class FIE_Encoding : PixelEncodingData
        {
            /// <summary>
            /// Bitmap byte list; no code in this file reads or writes it.
            /// </summary>
            internal List<byte> fie_bitmap = new List<byte>();
        }

        /// <summary>
        /// Header type codes that occupy the low bits of each command byte; 6 and 7 match the type
        /// values that the full-intensity path writes directly.
        /// </summary>
        enum EncodingMsgType : int
        {
            NONE = 0,
            RLE_OFF = 1,
            RLE_RED = 2,
            RLE_GREEN = 3,
            RLE_BLUE = 4,
            RLE_RGB = 5,
            RLE_FIE = 6,
            RLE_FIE2 = 7
        }


    }
}
