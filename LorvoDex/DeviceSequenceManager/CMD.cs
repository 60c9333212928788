/*
 * Holds one sequence step as a command type plus three data bytes and turns it into display text.
 * GetText joins the label from GetCommandText with the channel list from GetChannelText. For
 * Pause, data1 holds a cycle count instead of channel bits. A command value with no label shows an
 * error box and gives an empty label.
 */
using System;
using System.Windows.Forms;

namespace DeviceSequenceManager
{
    public class CMD
    {
        /// <summary>
        /// Fade-on codes run 16 to 21 (0x10 set) and fade-off codes 32 to 37 (0x20 set), with the
        /// low bits counting through the six durations.
        /// </summary>
        public enum cmdtype
        {
            Pause = 0,
            On = 1,
            Half = 2,
            Off = 3,
            FadeOn0 = 16,
            FadeOn1 = 17,
            FadeOn2 = 18,
            FadeOn3 = 19,
            FadeOn4 = 20,
            FadeOn5 = 21,
            FadeOff0 = 32,
            FadeOff1 = 33,
            FadeOff2 = 34,
            FadeOff3 = 35,
            FadeOff4 = 36,
            FadeOff5 = 37
        }

        public cmdtype command_type;
        /// <summary>
        /// Bit masks for channels 1-8, 9-16 and 17-24, bit 0 being the lowest channel; for Pause,
        /// only data1 is read, as a count.
        /// </summary>
        public byte data1, data2, data3;

        /// <summary>
        /// The data bytes stay zero, so the channel text is empty, or "0 Cycles" for Pause.
        /// </summary>
        public CMD(cmdtype type)
        {
            command_type = type;
        }

        /// <summary>
        /// Packs the low 24 bits of data into three bytes, least significant first; higher bits are
        /// dropped. For example 0x050003 gives data1=3, data2=0, data3=5, meaning channels 1, 2 and
        /// 19.
        /// </summary>
        public CMD(cmdtype type, int data)
        {
            command_type = type;
            data1 = (byte)(data & 0xFF);
            data2 = (byte)((data >> 8) & 0xFF);
            data3 = (byte)((data >> 16) & 0xFF);
        }

        public string GetChannelText()
        {
            // For example, data1 = 4 gives "4 Cycles"; data2 and data3 are ignored.
            if (command_type == cmdtype.Pause)
                return data1.ToString() + " Cycles";
            else
            {
                string output = "";

                // Tests bit i-1 and lists matches in ascending order, each followed by a space, so
                // data1 = 0x05 gives "1 3 ".
                for (int i = 1; i <= 8; i++)
                {
                    if ((((1 << (i-1)) & data1) > 0))
                        output += (i).ToString() + " ";
                }
                for (int i = 1; i <= 8; i++)
                {
                    if ((((1 << (i - 1)) & data2) > 0))
                        output += (i + 8).ToString() + " ";
                }
                // Offset by 16, so data3 = 0x05 adds "17 19 ".
                for (int i = 1; i <= 8; i++)
                {
                    if ((((1 << (i - 1)) & data3) > 0))
                        output += (i + 16).ToString() + " ";
                }

                return output;
            }
        }

        private string GetCommandText()
        {
            switch (command_type)
            {
                case cmdtype.On:
                    return "On";
                case cmdtype.Off:
                    return "Off";
                case cmdtype.Half:
                    return "50% Brightness";
                case cmdtype.FadeOn0:
                    return "Fade On 0.5s";
                case cmdtype.FadeOn1:
                    return "Fade On 1s";
                case cmdtype.FadeOn2:
                    return "Fade On 2s";
                case cmdtype.FadeOn3:
                    return "Fade On 3s";
                case cmdtype.FadeOn4:
                    return "Fade On 4s";
                case cmdtype.FadeOn5:
                    return "Fade On 5s";
                case cmdtype.FadeOff0:
                    return "Fade Off 0.5s";
                case cmdtype.FadeOff1:
                    return "Fade Off 1s";
                case cmdtype.FadeOff2:
                    return "Fade Off 2s";
                case cmdtype.FadeOff3:
                    return "Fade Off 3s";
                case cmdtype.FadeOff4:
                    return "Fade Off 4s";
                case cmdtype.FadeOff5:
                    return "Fade Off 5s";
                case cmdtype.Pause:
                    return "Pause";
                // Reached only for a value with no named member, such as a cast integer, and it
                // shows the box on every call.
                default:
                    MessageBox.Show("Select a command.", "Error", MessageBoxButtons.OK);
                    return "";
            }
        }

        public string GetText
        {
            // For example, FadeOn1 with data 0x000003 gives "Fade On 1s 1 2 ", with the trailing
            // space kept.
            get { return GetCommandText() + " " + GetChannelText(); }
        }

    }
}
