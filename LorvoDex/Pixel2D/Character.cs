/*
 * Holds one monochrome glyph as a flat array of width × height on/off flags. The string
 * constructor and DataBits read and write the same comma-separated form, where each entry stands
 * for one pixel and '1' means on.
 */
using System;

namespace LorvoDex.Pixel2D
{
    public class Character
    {
        public int Width;
        public int Height;
        public bool[] Data;

        public Character(int width, int height)
        {
            Width = width;
            Height = height;
            Data = new bool[width * height];
        }

        public Character(int width, int height, bool[] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        public Character(int width, int height, string data)
        {
            Width = width;
            Height = height;

            string[] bytes = data.Split(',');
            Data = new bool[width * height];
            int i = 0;
            foreach (string s in bytes)
            {
                // Only the first non-space character of each entry counts, and anything but '1' is
                // off. If there are fewer entries than width × height, the remaining pixels stay
                // off. If there are more, writing past the end of Data throws.
                if (s.Trim()[0] == '1')
                    Data[i++] = true;
                else
                    Data[i++] = false;
            }
        }

        internal string DataBits()
        {
            string bits = "";
            foreach (bool d in Data)
            {
                if (bits.Length > 0)
                    bits += ",";
                
                // For example, pixels on, off, on come out as "1,0,1", which the string
                // constructor reads back.
                bits +=  (d ? '1' : '0').ToString();
            }
            return bits;
        }
    }
}
