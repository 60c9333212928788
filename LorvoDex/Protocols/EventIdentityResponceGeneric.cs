/*
 * Parses a controller's identity response: a byte message that holds a controller id followed by a
 * run of typed, length-prefixed blocks. The outer FromByteData walks the blocks, builds a new
 * parser for each one based on its type byte, and keeps a parser in dataBlocks only when that
 * parser's FromByteData returns true. Each nested block class implements IIdentityBlock and checks
 * a minimum length. It then reads fields at fixed offsets, with 16-bit values stored high byte
 * first, and turns any exception into a false result. The properties at the end read and write the
 * first Identity block in dataBlocks, so they need FromByteData to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Holds the parsed identity of one controller. It has the controller id, the parsed blocks in
    /// the order they arrived, and shortcuts into the Identity block.
    /// </summary>
    public class EventIdentityResponceGeneric : LorvoDex_v1.IEventIdentityResponse
    {
        /// <summary>
        /// Block type codes, as read from the type byte in front of each block. A byte with no
        /// named value still casts to this enum; the switch in FromByteData then matches no case,
        /// and that block is skipped.
        /// </summary>
        public enum EBlockType
        {
            Identity = 0,
            RS485 = 1,
            Wifi = 2,
            Registration = 3,
            PixelOutputs = 4,
            VirtualOutputs = 5,
            ShowPlayer = 6,
            Clock = 7,
            Schedule = 8,
            Temperature = 9,
            SupportedPixelTypes = 10,
            ParallelPixelOutputs = 11,
            Outputs = 16,
            Ethernet = 17,
            SDCardStatus = 18,
            FanTemperature = 19,
            GenericOption = 20,
            DutyCycleOutputLimits = 21,
        }

        /// <summary>
        /// Reads a one-byte block into a private property. Nothing outside this class can read that
        /// property.
        /// </summary>
        public class IdentityBlock_StandAloneSequences : IIdentityBlock
        {
            private int available { get; set; }

            /// <summary>
            /// Needs at least one byte. Any extra bytes are ignored.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 1)
                    {
                        available = msg[0];
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Block that reports whether a card is present.
        /// </summary>
        public class IdentityBlock_SDCardStatus : IIdentityBlock
        {
            public bool cardInserted { get; set; }

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 1)
                    {
                        // Any nonzero byte counts as inserted, so 0x01 and 0xFF both give true.
                        cardInserted = (msg[0] > 0);
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Block holding a 16-bit serial number.
        /// </summary>
        public class IdentityBlock_Registration : IIdentityBlock
        {
            public uint serialNumber { get;  set; }

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 2)
                    {
                        // The high byte comes first: bytes 0x12, 0x34 give 0x1234 = 4660. A block
                        // shorter than two bytes returns false, and the serial number stays 0.
                        serialNumber = ((uint)msg[0] << 8) + msg[1];
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Describes one pixel output. It has counts, colour order, brightness and limits, read
        /// from a fixed 13-byte layout.
        /// </summary>
        public class IdentityBlock_PixelOutput : IIdentityBlock
        {
            /// <summary>
            /// Display text for each chip code is kept in Description attributes. Code that wants
            /// the text has to read it through reflection.
            /// </summary>
            public enum PixelType
            {
                [Description("LPD 8806")]
                IC_8806 = 0,
                [Description("TM 1803")]
                IC_1803 = 1,
                [Description("WS 2801")]
                IC_2801 = 2,
                [Description("WS 2811 or WS 2812")]
                IC_2811 = 3,
                [Description("UCS 1903")]
                IC_1903 = 4,
                [Description("LPD 6803")]
                IC_6803 = 5,
                [Description("LPD 1886")]
                IC_1886 = 6,
                [Description("UCS 2912")]
                IC_2912 = 7,
            };
            /// <summary>
            /// These values are sums of the listed constants: RGB = 6, RBG = 9, GRB = 18, BRG = 24,
            /// GBR = 33, BGR = 36. They differ from the 0 to 5 numbering of the enum with the same
            /// name in IdentityBlock_PixelParallelOutput, so the two cannot be cast into each
            /// other.
            /// </summary>
            public enum RgbOrder
            {
                RGB = 0x02 + 0x04,
                RBG = 0x01 + 0x08,
                GRB = 0x02 + 0x10,
                BRG = 0x00 + 0x10 + 0x08,
                GBR = 0x01 + 0x20,
                BGR = 0x04 + 0x20,
            }
            public int outputId { get; set; }
            public byte source { get; set; }
            public byte outputType { get; set; }
            public int numOfChannels { get; set; }
            public int ledsPerChannels { get; set; }
            public RgbOrder rgbFormat { get; set; }
            public byte brightnessAdjust { get; set; }
            public int maxChannels { get; set; }
            public int maxLedsPerChannels { get; set; }
            /// <summary>
            /// Layout by offset: 0 id, 1 source, 2 type, 3-4 channel count, 5-6 LEDs per channel, 7
            /// colour order, 8 brightness, 9-10 max channels, 11-12 max LEDs per channel. The
            /// length check asks for at least 14 bytes.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 14)
                    {
                        int idx = 0;

                        outputId = msg[idx++];
                        source = msg[idx++];
                        outputType = msg[idx++];
                        // Each 16-bit value is the first byte shifted left by 8 plus the second
                        // byte. Bytes 0x01, 0x2C give 300.
                        numOfChannels = (msg[idx++] << 8); numOfChannels += msg[idx++];
                        ledsPerChannels = (msg[idx++] << 8); ledsPerChannels += msg[idx++];
                        // The raw byte is cast without a check. A byte matching none of the six
                        // sums (for example 7) is still stored as an unnamed RgbOrder value.
                        rgbFormat = (RgbOrder)msg[idx++];
                        brightnessAdjust = msg[idx++];
                        maxChannels = (msg[idx++] << 8); maxChannels += msg[idx++];
                        maxLedsPerChannels = (msg[idx++] << 8); maxLedsPerChannels += msg[idx++];

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Block that carries a comma-separated list of pixel type names as UTF-8 text.
        /// </summary>
        public class IdentityBlock_SupportedPixelTypes : IIdentityBlock
        {
            public string[] PixelTypes { get; set; }
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 2)
                    {
                        // The whole block is decoded as text, so there is no length prefix and no
                        // terminator. Bytes for "WS2811,UCS1903" give two entries.
                        string s = Encoding.UTF8.GetString(msg, 0, msg.Length);
                        PixelTypes = s.Split(',');
                        // string.Split always returns at least one element. So this is true
                        // whenever the two-byte length check passes, even if the text has no
                        // comma.
                        return (PixelTypes.Count() > 0);
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Describes a group of parallel pixel outputs. Its colour order and brightness arrays have
        /// one entry per output.
        /// </summary>
        public class IdentityBlock_PixelParallelOutput : IIdentityBlock
        {
            /// <summary>
            /// Numbered 0 to 5 in declaration order, unlike IdentityBlock_PixelOutput.RgbOrder.
            /// </summary>
            public enum RgbOrder
            {
                RGB = 0,
                RBG,
                GRB,
                BRG,
                GBR,
                BGR,
            }
            public byte pixelType { get; set; }
            public int pixelsPerOutput { get; set; }
            public byte ledsPerPixel { get; set; }
            public RgbOrder[] rgbFormat { get; set; }
            public byte[] brightnessAdjust { get; set; }
            public byte numberOfOutputs { get; set; }
            public byte outputStartIdx { get; set; }
            public int maxPixels { get; set; }
            public int licencedPixels { get; private set; }
            public byte maxLedsPerPixel { get; set; }
            public byte maxOutputs { get; private set; }
            public byte refreshRate { get; set; }
            public byte minRefreshRate { get; set; }
            public byte maxRefreshRate { get; set; }

              /// <summary>
              /// The layout is variable. The numberOfOutputs byte at offset 3 sets the size of the
              /// two per-output arrays, so the block needs 15 + 2 × N bytes. With N = 4 that is 23
              /// bytes. If the block is too short, an index goes past the end, the catch returns
              /// false, and the outer parser drops the half-filled object.
              /// </summary>
              public bool FromByteData(byte[] msg)
            {
                try 
                {
                    if (msg.Length >= 14)
                    {
                        int idx = 0;

                        pixelType = msg[idx++];
                        // The pixel count is 16-bit with the high byte first.
                        pixelsPerOutput = (msg[idx++] << 8); pixelsPerOutput += msg[idx++];
                        numberOfOutputs = msg[idx++];
                        ledsPerPixel = msg[idx++];

                        // The arrays are sized from the count byte just read. The two loops must
                        // stay in this order, colour orders and then brightness values, because
                        // idx moves forward through both.
                        rgbFormat = new RgbOrder[numberOfOutputs];
                        for (int i = 0; i < numberOfOutputs; i++)
                        {
                            rgbFormat[i] = (RgbOrder)msg[idx++];
                        }

                        brightnessAdjust = new byte[numberOfOutputs];
                        for (int i = 0; i < numberOfOutputs; i++)
                        {
                            brightnessAdjust[i] = msg[idx++];
                        }

                        // After the per-output arrays come: start index, licensed pixels (2), max
                        // pixels (2), max LEDs per pixel, max outputs, and the current, minimum
                        // and maximum refresh rate.
                        outputStartIdx = msg[idx++];

                        // The licensed count comes before the max count in the byte stream.
                        // Swapping these two lines would swap the values.
                        licencedPixels = (msg[idx++] << 8); licencedPixels += msg[idx++];
                        maxPixels = (msg[idx++] << 8); maxPixels += msg[idx++];

                        maxLedsPerPixel= msg[idx++];
                        maxOutputs= msg[idx++];

                        refreshRate = msg[idx++];
                        minRefreshRate = msg[idx++];
                        maxRefreshRate = msg[idx++];

                        return true;
                    }
                } catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Three single-byte rates: current, minimum and maximum. No case in the outer switch
        /// builds this type.
        /// </summary>
        public class IdentityBlock_FrameRate : IIdentityBlock
        {
            public byte frameRate { get; set; }
            public byte minFrameRate { get; set; }
            public byte maxFrameRate { get; set; }

              public bool FromByteData(byte[] msg)
            {
                try 
                {
                    if (msg.Length >= 3)
                    {
                        int idx = 0;

                        frameRate = msg[idx++];
                        minFrameRate = msg[idx++];
                        maxFrameRate = msg[idx++];

                        return true;
                    }
                } catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Maps a virtual output onto a physical one. The layout is two single bytes followed by
        /// three 16-bit values.
        /// </summary>
        public class IdentityBlock_VirtualOutput : IIdentityBlock
        {
            public int virtualOutputId {get; set;}
            public int mappedOutputId   {get; set;}
            public int startAddress {get; set;}
            public int numOfChannels {get; set;}
            public int outputsPerChannels {get; set;}
         
            /// <summary>
            /// Reads exactly eight bytes: ids at offsets 0 and 1, then start address (2-3), channel
            /// count (4-5) and outputs per channel (6-7), each with the high byte first.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 8)
                    {
                        int idx = 0;

                        virtualOutputId = msg[idx++];
                        mappedOutputId = msg[idx++];
                        startAddress = (msg[idx++] << 8); startAddress += msg[idx++];
                        numOfChannels = (msg[idx++] << 8); numOfChannels += msg[idx++];
                        outputsPerChannels = (msg[idx++] << 8); outputsPerChannels += msg[idx++];

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Show player settings: a mode, an interval, a count to play, and a byte of feature flags.
        /// </summary>
        public class IdentityBlock_ShowPlayer : IIdentityBlock
        {
            /// <summary>
            /// The numbering matches the mode codes that schedule.ModeToString turns into text.
            /// </summary>
            public enum EShowPlayerMode
            {
                SlaveMode = 0,
                PlayContinual = 1,
                PlayInterval = 2,
                PlayButton = 3,
                MusicPlayer = 4,
                UseShowSelector = 5,
            };
            public EShowPlayerMode mode { get; set; }
            public byte interval { get; set; }
            public byte numToPlay { get; set; }
            public bool consumeLocalEvents {get; set;}
            public bool disableLocalOutputs {get; set;}
            public bool supportsAudio { get; set; }
            public bool supportsShowSelector { get; set; }


            /// <summary>
            /// Bytes 0 to 2 are mode, interval and count. Byte 3 holds bit flags.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 4)
                    {
                        int idx = 0;

                        // The cast is not checked, so a mode byte above 5 is stored as an unnamed
                        // value.
                        mode = (EShowPlayerMode)msg[idx++];
                        interval = msg[idx++];
                        numToPlay = msg[idx++];
                        // Four flags are read from the same byte before idx moves on. For example,
                        // a flag byte of 0x05 sets consumeLocalEvents and supportsAudio and clears
                        // the other two.
                        consumeLocalEvents = (msg[idx] & 0x01) > 0 ? true : false;
                        disableLocalOutputs = (msg[idx] & 0x02) > 0 ? true : false;
                        supportsAudio = (msg[idx] & 0x04) > 0 ? true : false;
                        supportsShowSelector = (msg[idx] & 0x08) > 0 ? true : false;
                        idx++;

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Controller clock reading. The parts are kept as raw bytes, and the local time of receipt
        /// is stored next to them.
        /// </summary>
        public class IdentityBlock_Clock : IIdentityBlock
        {
            public byte day;
            public byte month;
            public byte year;
            public byte dayOfWeek;
            public byte hour;
            public byte minute;
            public byte second;
            /// <summary>
            /// Set from DateTime.Now when parsing starts, so callers can tell how old the
            /// controller's time is.
            /// </summary>
            public DateTime recvdTime;

            public bool FromByteData(byte[] msg)
            {
                // Stamped before the length check, so it is set even when the block is too short
                // and false is returned.
                recvdTime = DateTime.Now;

                try
                {
                    if (msg.Length >= 7)
                    {
                        int idx = 0;

                        day = msg[idx++];
                        month = msg[idx++];
                        // The year is a single byte and is stored as sent, without adding any
                        // century.
                        year = msg[idx++];
                        dayOfWeek = msg[idx++];
                        hour = msg[idx++];
                        minute = msg[idx++];
                        second = msg[idx++];

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Scheduler block: one global enable bit, then a count byte and that many fixed-size
        /// schedule entries.
        /// </summary>
        public class IdentityBlock_Schedule : IIdentityBlock
        {
            /// <summary>
            /// One schedule entry. It holds a start and end time, a day bitmask, a show player mode
            /// with its count and interval, and an enabled flag.
            /// </summary>
            public class schedule
            {
                /// <summary>
                /// Bit values that daysOfWeek uses. The field itself is a plain byte, so code has
                /// to cast it to use these names.
                /// </summary>
                [Flags]
                public enum DaysOfWeek
                {
                    Sunday = 0x01,
                    Monday = 0x02,
                    Tuesday = 0x04,
                    Wednesday = 0x08,
                    Thursday = 0x10,
                    Friday = 0x20,
                    Saturday = 0x40,
                }
                public byte startHour;
                public byte startMinute;
                public byte endHour;
                public byte endMinute;
                public byte daysOfWeek;

                public byte mode { get; set; }
                public byte numToPlay { get; set; }
                public byte interval { get; set; }
                public bool enabled;

                public schedule() { }
                /// <summary>
                /// Copy constructor. It copies each field and property one by one, so later edits
                /// to either object do not affect the other.
                /// </summary>
                public schedule(schedule schedule1)
                {
                    startHour = schedule1.startHour;
                    startMinute = schedule1.startMinute;
                    endHour = schedule1.endHour;
                    endMinute = schedule1.endMinute;
                    daysOfWeek = schedule1.daysOfWeek;
                    mode = schedule1.mode;
                    numToPlay = schedule1.numToPlay;
                    interval = schedule1.interval;
                    enabled = schedule1.enabled;
                }

                /// <summary>
                /// Turns the day bitmask into display text. Known combinations get a name; any
                /// other mask becomes short day names joined by commas, Sunday first.
                /// </summary>
                public string DaysToString()
                {
                    if (daysOfWeek == 0)
                    {
                        return "";
                    }

                    // 0x7F has all seven day bits set. Any byte with bit 7 set is also 0x80 or
                    // more, so it too gives "Everyday".
                    if (daysOfWeek >= 0x7f)
                    {
                        return "Everyday";
                    }

                    // 0x41 is Sunday (0x01) plus Saturday (0x40).
                    if (daysOfWeek == 0x41)
                    {
                        return "Weekends";
                    }

                    // 0x3E is Monday through Friday (0x02 + 0x04 + 0x08 + 0x10 + 0x20).
                    if (daysOfWeek == 0x3e)
                    {
                        return "Weekdays";
                    }

                    // Other masks fall through to here. For example, 0x15 = 0x01 + 0x04 + 0x10
                    // gives "Sun,Tue,Thu". Each later day adds a comma only when the text is
                    // already non-empty.
                    string str = "";
                    if ((daysOfWeek & 0x01) > 0)
                    {
                        str = "Sun";
                    }

                    if ((daysOfWeek & 0x02) > 0)
                    {
                        str += (str.Length > 0 ? "," : "") + "Mon";
                    }

                    if ((daysOfWeek & 0x04) > 0)
                    {
                        str += (str.Length > 0 ? "," : "") + "Tue";
                    }

                    if ((daysOfWeek & 0x08) > 0)
                    {
                        str += (str.Length > 0 ? "," : "") + "Wed";
                    }

                    if ((daysOfWeek & 0x10) > 0)
                    {
                        str += (str.Length > 0 ? "," : "") + "Thu";
                    }

                    if ((daysOfWeek & 0x20) > 0)
                    {
                        str += (str.Length > 0 ? "," : "") + "Fri";
                    }

                    if ((daysOfWeek & 0x40) > 0)
                    {
                        str += (str.Length > 0 ? "," : "") + "Sat";
                    }

                    return str;
                }

                /// <summary>
                /// Returns display text typed as object. The codes match
                /// IdentityBlock_ShowPlayer.EShowPlayerMode.
                /// </summary>
                public object ModeToString()
                {
                    switch (mode)
                    {
                        case 0x00:
                            {
                                return "Disabled (Slave Mode)";
                            }
                        case 0x01:
                            {
                                return "Play Continuous";
                            }
                        // Interval mode is the only mode whose text uses numToPlay and interval.
                        // With numToPlay 3 and interval 10 the text is "Play 3 shows every 10
                        // Mins".
                        case 0x02:
                            {
                                if (numToPlay == 1)
                                {
                                    return "Play a show every " + interval.ToString() + " Mins";
                                }
                                else if (numToPlay > 1)
                                {
                                    return "Play " + numToPlay.ToString() + " shows every " + interval.ToString() + " Mins";
                                }
                            }
                            // Reached when numToPlay is 0. Control then leaves the switch and the
                            // method returns an empty string, as it also does for mode codes above
                            // 5.
                            break;
                        case 0x03:
                            {
                                return "Play on Button press";
                            }
                        case 0x04:
                            {
                                return "Music Player";
                            }
                        case 0x05:
                            {
                                return "Use Show Selector";
                            }
                    }

                    return "";
                }

                /// <summary>
                /// Field-by-field comparison that matches what ModeToString shows. This overload
                /// takes a schedule, so it does not override object.Equals; collections and ==
                /// still compare references. A null argument throws.
                /// </summary>
                public bool Equals(schedule obj)
                {
                    if (startHour != obj.startHour || startMinute != obj.startMinute)
                    {
                        return false;
                    }

                    if (endHour != obj.endHour || endMinute != obj.endMinute)
                    {
                        return false;
                    }

                    if (daysOfWeek != obj.daysOfWeek)
                    {
                        return false;
                    }

                    if (mode != obj.mode)
                    {
                        return false;
                    }

                    // numToPlay and interval only count when both entries are in interval mode
                    // (0x02). In other modes, differences in these fields are ignored.
                    if (mode == 0x02 && numToPlay != obj.numToPlay)
                    {
                        return false;
                    }

                    if (mode == 0x02 && interval != obj.interval)
                    {
                        return false;
                    }

                    if (enabled != obj.enabled)
                    {
                        return false;
                    }

                    return true;
                }
            };

            /// <summary>
            /// Taken from bit 0 of the first byte. The other bits of that byte are ignored.
            /// </summary>
            public bool schedulerEnabled;
            /// <summary>
            /// Has one element per entry that the controller reports. It stays null until parsing
            /// succeeds.
            /// </summary>
            public schedule[] schedules;

            /// <summary>
            /// Layout: flag byte, entry count N, then N entries of 9 bytes each (start hour, start
            /// minute, end hour, end minute, days, mode, count, interval, enabled byte). The block
            /// needs 2 + 9 × N bytes. For example, N = 2 needs 20.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 4)
                    {
                        int idx = 0;

                        schedulerEnabled = ((msg[idx++] & 0x01) > 0) ? true : false;
                        int maxSchedules = msg[idx++];

                        // The array is sized from the count byte before any entry is read. If the
                        // block holds fewer entries, a read past the end throws and the method
                        // returns false.
                        schedules = new schedule[maxSchedules];
                        for (int i = 0; i < maxSchedules; i++)
                        {
                            schedules[i] = new schedule();

                            schedules[i].startHour = msg[idx++];
                            schedules[i].startMinute = msg[idx++];
                            schedules[i].endHour = msg[idx++];
                            schedules[i].endMinute = msg[idx++];
                            schedules[i].daysOfWeek = msg[idx++];

                            schedules[i].mode = msg[idx++];
                            schedules[i].numToPlay = msg[idx++];
                            schedules[i].interval = msg[idx++];

                            // Only bit 0 of the enabled byte is used.
                            schedules[i].enabled = (msg[idx++] & 0x01) > 0 ? true : false; 
                        }

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Identity block: controller id, name, type code and firmware version. The outer class's
        /// name, type and firmware properties use the first one of these.
        /// </summary>
        public class IdentityBlock_Identity : IIdentityBlock
        {
            public int controllerId { get; set; }
            public string controllerName { get; set; }
            public string controllerType { get; set; }
            public string firmwareVersion { get; set; }

            /// <summary>
            /// Fixed layout: 1 id byte, a 20-byte name, an 8-byte type and an 8-byte firmware
            /// field, 37 bytes in all. Each text field is read at its offset whatever its content.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 4)
                    {
                        int idx = 0;

                        controllerId = msg[idx++];
                        // Fields are padded to a fixed width. Trim() removes whitespace at the
                        // ends, and then Trim('\0') removes NUL padding at the ends. A block too
                        // short for the 20-byte read throws, and the method returns false.
                        controllerName = System.Text.Encoding.UTF8.GetString(msg, idx, 20).Trim().Trim('\0');
                        idx += 20;
                        controllerType = System.Text.Encoding.UTF8.GetString(msg, idx, 8).Trim().Trim('\0');
                        idx += 8;
                        firmwareVersion = System.Text.Encoding.UTF8.GetString(msg, idx, 8).Trim().Trim('\0');
                        idx += 8;
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Serial port status for one RS485 port. Each value is a single byte.
        /// </summary>
        public class IdentityBlock_RS485 : IIdentityBlock
        {
            public int internalPortId = 0;
            public int controllerId = 0;
            /// <summary>
            /// Holds the raw byte from the block. Nothing here converts it into a rate in bits per
            /// second.
            /// </summary>
            public int baudRate = 0;
            public int checksumErrors { get; set; }
            public int framingErrors { get; set; }
            public int overrunErrors { get; set; }

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 6)
                    {
                        int idx = 0;

                        internalPortId = msg[idx++];
                        controllerId = msg[idx++];
                        baudRate = msg[idx++];

                        // The three error counters are one byte each, so each reports at most 255.
                        checksumErrors = msg[idx++];
                        framingErrors = msg[idx++];
                        overrunErrors = msg[idx++];

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Port index and start channel. No case in the outer switch builds this type.
        /// </summary>
        public class IdentityBlock_DMX : IIdentityBlock
        {
            public int internalPortId = 0;
            public int StartChannelId = 0;

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 3)
                    {
                        int idx = 0;

                        internalPortId = msg[idx++];
                        // C# evaluates operands left to right, so msg[1] is read and shifted
                        // before msg[2] is added. Bytes 0x02, 0x01 give 513.
                        StartChannelId = (msg[idx++] << 8) + msg[idx++];
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Output count plus a bitmask of optional features.
        /// </summary>
        public class IdentityBlock_Outputs : IIdentityBlock
        {
            [Flags]
            public enum EOutputSupport
            {
                None = 0,
                Fading = 0x01,
                Effects = 0x02,
            }
            public EOutputSupport outputSupport;
            public int outputs { get; set; }

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 2)
                    {
                        int idx = 0;

                        outputs = msg[idx++];
                        // The raw byte is cast to the flags enum: 0x03 gives Fading | Effects.
                        // Bits above 0x02 are kept as unnamed flags.
                        outputSupport = (EOutputSupport)msg[idx++];
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        public class IdentityBlock_Temperature : IIdentityBlock
        {
            /// <summary>
            /// Nullable so that a block that was never parsed can be told apart from a reading of
            /// zero. Each byte is read unsigned, so values range from 0 to 255.
            /// </summary>
            public int? temperature;
            public int? minTemperature;
            public int? maxTemperature;

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 3)
                    {
                        int idx = 0;

                        temperature = (int)msg[idx++];
                        minTemperature = (int)msg[idx++];
                        maxTemperature = (int)msg[idx++]; 
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Two single-byte readings, unsigned (0 to 255). Both stay null until a block of at least
        /// two bytes is parsed.
        /// </summary>
        public class IdentityBlock_FanTemperature : IIdentityBlock
        {
            public int? fanTemperature;
            public int? shutdownTemperature;

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 2)
                    {
                        int idx = 0;

                        fanTemperature = (int)msg[idx++];
                        shutdownTemperature = (int)msg[idx++];
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Wired network settings, parsed from the block. There are static helpers to turn
        /// addresses into display strings and back.
        /// </summary>
        public class IdentityBlock_Ethernet : IIdentityBlock
        {
            public bool UseDHCP {get;set;}
            public byte[] IPAddress {get;set;}
            public byte[] Subnet {get; set;}
            public byte[] Gateway {get; set;}
            public byte[] MAC {get; set;}
            public byte[] DNS { get; set; }
            public byte[] Multicast { get; set; }

            public static string IPToString(byte[] ip)
            {
                try
                {
                    return ip[0].ToString() + "." + ip[1].ToString() + "." + ip[2].ToString() + "." + ip[3].ToString();
                }
                catch
                {
                    return "0.0.0.0";
                }
            }

            /// <summary>
            /// Reverse of IPToString. It splits on dots and parses the first four parts; any extra
            /// parts are ignored.
            /// </summary>
            public static byte[] IPStringToByte(string ipStr)
            {
                try
                {

                    string[] s = ipStr.Split('.');
                    return (new byte[] {
                        byte.Parse(s[0]),
                        byte.Parse(s[1]),
                        byte.Parse(s[2]),
                        byte.Parse(s[3]) });
                }
                catch
                {
                    // A missing part, a non-number or a value above 255 ends up here and gives
                    // four zero bytes.
                    return new byte[4];
                }
            }

            /// <summary>
            /// Parses six space-separated hex pairs, the format MACToString produces. "00 1A 2B 3C
            /// 4D 5E" gives those six bytes. Pairs separated by colons or dashes fail and give six
            /// zero bytes.
            /// </summary>
            public static byte[] MACStringToByte(string macStr)
            {
                try
                {
                    string[] s = macStr.Split(' ');
                    return (new byte[] {
                        byte.Parse(s[0], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture),
                        byte.Parse(s[1], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture),
                        byte.Parse(s[2], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture),
                        byte.Parse(s[3], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture),
                        byte.Parse(s[4], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture),
                        byte.Parse(s[5], System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture)});
                }
                catch
                {
                    return new byte[6];
                }
            }

            /// <summary>
            /// Reads, in order: the DHCP flag byte, IP (4 bytes), subnet (4), gateway (4), MAC (6),
            /// DNS (4) and multicast (4), 27 bytes in all. Any read past the end goes to the catch
            /// and returns false.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length >= 26)
                    {
                        int idx = 0;

                        // Any nonzero byte means DHCP is on.
                        UseDHCP = (msg[idx++] > 0);
                        IPAddress = new byte[4];
                        IPAddress[0] = msg[idx++];
                        IPAddress[1] = msg[idx++];
                        IPAddress[2] = msg[idx++];
                        IPAddress[3] = msg[idx++];
                        Subnet = new byte[4];
                        Subnet[0] = msg[idx++];
                        Subnet[1] = msg[idx++];
                        Subnet[2] = msg[idx++];
                        Subnet[3] = msg[idx++];
                        Gateway = new byte[4];
                        Gateway[0] = msg[idx++];
                        Gateway[1] = msg[idx++];
                        Gateway[2] = msg[idx++];
                        Gateway[3] = msg[idx++];
                        MAC = new byte[6];
                        MAC[0] = msg[idx++];
                        MAC[1] = msg[idx++];
                        MAC[2] = msg[idx++];
                        MAC[3] = msg[idx++];
                        MAC[4] = msg[idx++];
                        MAC[5] = msg[idx++];
                        DNS = new byte[4];
                        DNS[0] = msg[idx++];
                        DNS[1] = msg[idx++];
                        DNS[2] = msg[idx++];
                        DNS[3] = msg[idx++];
                        Multicast = new byte[4];
                        Multicast[0] = msg[idx++];
                        Multicast[1] = msg[idx++];
                        Multicast[2] = msg[idx++];
                        Multicast[3] = msg[idx++];

                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }

            /// <summary>
            /// Formats each byte as two uppercase hex digits separated by spaces, for example "00
            /// 1A 2B 3C 4D 5E". MACStringToByte accepts this format. A null array or one shorter
            /// than six bytes gives the all-zero text instead of a partial string.
            /// </summary>
            public static string MACToString(byte[] mac)
            {
                string txt = "";
                try
                {
                    for (int i = 0; i < 6; i++)
                    {
                        txt += mac[i].ToString("X2");
                        if (i < 5)
                        {
                            txt += " ";
                        }
                    }
                    return txt;
                }
                catch
                {
                    return "00 00 00 00 00 00";
                }
            }
        }

        /// <summary>
        /// Wireless settings and link status. The parser below does not fill these from the block.
        /// </summary>
        public class IdentityBlock_Wifi : IIdentityBlock
        {
            public bool WifiEnabled { get; set; }
            public bool WifiUseDHCP { get; set; }
            public string WifiSSID { get; set; }
            public byte[] WifiIPAddress { get; set; }
            public byte[] WifiSubnet { get; set; }
            public byte[] WifiGateway { get; set; }
            public byte[] WifiMAC {get; set;}
            public byte[] WifiMulticast { get; set; }
            public byte WifiStatus { get; set; }

            /// <summary>
            /// Maps the status byte to text. Codes 0 to 5 have names, and any other value gives
            /// "Unknown".
            /// </summary>
            public string WifiStatusString
            {
                get
                {
                    switch (WifiStatus)
                    {
                        case 0: return "Idle";
                        case 1: return "Connecting";
                        case 2: return "Incorrect Password";
                        case 3: return "Access Point not found";
                        case 4: return "Connect fail";
                        case 5: return "Connected";
                        default: return "Unknown";
                    }
                }
            }

            /// <summary>
            /// Returns true without reading msg. So every Wifi block is added to dataBlocks, with
            /// its properties left at their defaults (false, or null for strings and arrays).
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                return true;
            }
        }

        /// <summary>
        /// One selectable option: an id, the selected index, a title and the choices, sent as
        /// comma-separated text.
        /// </summary>
        public class IdentityBlock_GenericOptions : IIdentityBlock
        {
            public byte OptionId { get; set; }
            public string Title { get; set; }
            public byte SelectedIdx {get; set;}
            public string[] Options {get; set;}

            /// <summary>
            /// Layout: option id, selected index, text length L, then L bytes of UTF-8 text. The
            /// check needs at least four bytes. If L is larger than the bytes left, GetString
            /// throws and the method returns false.
            /// </summary>
            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length > 3)
                    {
                        int idx = 0;

                        OptionId = msg[idx++];
                        SelectedIdx = msg[idx++];
                        int msgLen = msg[idx++];

                        string txt = System.Text.Encoding.UTF8.GetString(msg, idx, msgLen);
                        string[] opts = txt.Split(',');
                        // At least three comma-separated parts are needed: a title and two or more
                        // choices. "Mode,Fast,Slow" gives Title "Mode" and Options
                        // ["Fast","Slow"]. "Mode,Only" returns false even though OptionId and
                        // SelectedIdx were already set.
                        if (opts.Count() > 2)
                        {
                            Title = opts[0];
                            Options = opts.Skip(1).ToArray();
                            return true;
                        }
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Keeps the whole block as an array of limit bytes, with no further parsing.
        /// </summary>
        public class IdentityBlock_DutyCycleLimits : IIdentityBlock
        {
            public byte[] Limits { get; set;}

            public bool FromByteData(byte[] msg)
            {
                try
                {
                    if (msg.Length > 1)
                    {
                        // A fresh array is filled with CopyTo, so later changes to the message
                        // buffer do not reach Limits. The block must be at least two bytes long.
                        Limits = new byte[msg.Length];
                        msg.CopyTo(Limits, 0);
                        return true;
                    }
                }
                catch (Exception ) { }

                return false;
            }
        }

        /// <summary>
        /// Contract for every block parser: fill this object from one block's bytes and return true
        /// only when it is usable. The outer FromByteData keeps only blocks that return true.
        /// </summary>
        public interface IIdentityBlock
        {
            bool FromByteData(byte[] msg);
        }

        /// <summary>
        /// Taken from the first byte of the message.
        /// </summary>
        public int ctrlId { get; set; }
        /// <summary>
        /// Null until FromByteData runs, then refilled on each call in arrival order. It may hold
        /// more than one block of the same type, and the properties below only use the first
        /// Identity block.
        /// </summary>
        public List<IIdentityBlock> dataBlocks;

        /// <summary>
        /// Reads or writes the type of the first Identity block. It returns an empty string when
        /// there is none, and a set with no Identity block does nothing. Where on a null dataBlocks
        /// throws, so FromByteData must run first.
        /// </summary>
        public string CtrlType 
        {
            get
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x=>x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    return idObj.controllerType;
                }
                return "";
            }
            set
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    idObj.controllerType = value;
                }
            }
        }

        /// <summary>
        /// Same lookup as CtrlType, for the firmware version text.
        /// </summary>
        public string firmwareVer
        {
            get
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    return idObj.firmwareVersion;
                }
                return "";
            }
            set
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    idObj.firmwareVersion = value;
                }
            }
        }

        /// <summary>
        /// Same lookup as CtrlType, for the controller name. Setting it changes the stored block,
        /// not the controller.
        /// </summary>
        public string CtrlName
        {
            get
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    return idObj.controllerName;
                }
                return "";
            }
            set
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    idObj.controllerName = value;
                }
            }
        }

        /// <summary>
        /// A plain property that no code here assigns.
        /// </summary>
        public string ControllerIdString { get; set; }

        /// <summary>
        /// True only for the type codes listed with true, compared after trimming and with case
        /// counting. Unlisted types, the listed false types, and a missing Identity block all give
        /// false.
        /// </summary>
        public bool canUpgrade
        {
            get
            {
                IdentityBlock_Identity idObj = (IdentityBlock_Identity)dataBlocks.Where(x => x is IdentityBlock_Identity).FirstOrDefault();
                if (idObj != null)
                {
                    switch (idObj.controllerType.Trim())
                    {
                        case "DC08B": return false;
                        case "DC03A": return true;
                        case "AC08A": return true;
                        case "SHOW_SEL": return false;
                        case "DC08A": return true;
                        case "DC03A-V2": return true;
                        case "DC03A-FL": return true;
                        case "DC16A": return true;
                        case "RL03A": return true;
                        case "DC24C": return true;
                        case "SP10": return true;
                        case "GW02": return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Walks the message as [controller id][one byte not read here][type][length][data]...
        /// Example: {5, x, 0, 37, &lt;37 bytes&gt;, 18, 1, 1} gives ctrlId 5, an Identity block
        /// read from offsets 4 to 40, then an SDCardStatus block at offset 43 with cardInserted
        /// true. Always returns true; bad blocks are just left out. msg must hold at least one
        /// byte.
        /// </summary>
        internal bool FromByteData(byte[] msg)
        {
            ctrlId = msg[0];
            // A new list each call, so blocks from an earlier message do not carry over.
            dataBlocks = new List<IIdentityBlock>();
            // Blocks start at offset 2; offset 1 is stepped over.
            int idx = 2;
            while (idx < msg.Length)
            {
                // Each block header is one type byte followed by one length byte, so a block
                // carries at most 255 data bytes.
                EventIdentityResponceGeneric.EBlockType blockType = (EventIdentityResponceGeneric.EBlockType)msg[idx++];
                int blockLen = (int)msg[idx++];

                // A failure in one block is caught here, so parsing moves on to the next block.
                try
                {
                    IIdentityBlock newBlock = null;
                    switch (blockType)
                    {
                        case EventIdentityResponceGeneric.EBlockType.Identity:
                            IdentityBlock_Identity identityBlock = new IdentityBlock_Identity();
                            // Skip/Take gives each parser its own array starting at the data
                            // offset. If the length byte goes past the end of the message, Take
                            // returns only the bytes that remain, and the block's own length check
                            // decides the result.
                            if (identityBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = identityBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.RS485:
                            IdentityBlock_RS485 rs485Block = new IdentityBlock_RS485();
                            if (rs485Block.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = rs485Block;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Ethernet:
                            IdentityBlock_Ethernet etherBlock = new IdentityBlock_Ethernet();
                            if (etherBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = etherBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Wifi:
                            IdentityBlock_Wifi wifiBlock = new IdentityBlock_Wifi();
                            if (wifiBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = wifiBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Registration:
                            IdentityBlock_Registration registrationBlock = new IdentityBlock_Registration();
                            if (registrationBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = registrationBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.PixelOutputs:
                            IdentityBlock_PixelOutput pixelBlock = new IdentityBlock_PixelOutput();
                            if (pixelBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = pixelBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.ParallelPixelOutputs:
                            IdentityBlock_PixelParallelOutput pxpBlock = new IdentityBlock_PixelParallelOutput();
                            if (pxpBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = pxpBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.SupportedPixelTypes:
                            IdentityBlock_SupportedPixelTypes spxBlock = new IdentityBlock_SupportedPixelTypes();
                            if (spxBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = spxBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.VirtualOutputs:
                            IdentityBlock_VirtualOutput virtBlock = new IdentityBlock_VirtualOutput();
                            if (virtBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = virtBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.ShowPlayer:
                            IdentityBlock_ShowPlayer playerBlock = new IdentityBlock_ShowPlayer();
                            if (playerBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = playerBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Clock:
                            IdentityBlock_Clock clockBlock = new IdentityBlock_Clock();
                            if (clockBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = clockBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Schedule:
                            IdentityBlock_Schedule timerBlock = new IdentityBlock_Schedule();
                            if (timerBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = timerBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Temperature:
                            IdentityBlock_Temperature tempBlock = new IdentityBlock_Temperature();
                            if (tempBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = tempBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.Outputs:
                            IdentityBlock_Outputs outBlock = new IdentityBlock_Outputs();
                            if (outBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = outBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.SDCardStatus:
                            IdentityBlock_SDCardStatus sdcardBlock = new IdentityBlock_SDCardStatus();
                            if (sdcardBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = sdcardBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.FanTemperature:
                            IdentityBlock_FanTemperature fantempBlock = new IdentityBlock_FanTemperature();
                            if (fantempBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = fantempBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.GenericOption:
                            IdentityBlock_GenericOptions genOptBlock = new IdentityBlock_GenericOptions();
                            if (genOptBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = genOptBlock;
                            }
                            break;

                        case EventIdentityResponceGeneric.EBlockType.DutyCycleOutputLimits:
                            IdentityBlock_DutyCycleLimits dutyCycleBlock = new IdentityBlock_DutyCycleLimits();
                            if (dutyCycleBlock.FromByteData(msg.Skip(idx).Take(blockLen).ToArray()))
                            {
                                newBlock = dutyCycleBlock;
                            }
                            break;
                    }

                    // A type with no case, or a parser that returned false, leaves newBlock null,
                    // so nothing is added.
                    if (newBlock != null)
                    {
                        dataBlocks.Add(newBlock);
                    }

                }
                catch (Exception ) { }

                // Moves forward by the declared length whether or not the block was parsed.
                // Unknown block types are skipped by the same step, and a length larger than what
                // remains ends the loop.
                idx += blockLen;
            }
            return true;
        }
    }
}
