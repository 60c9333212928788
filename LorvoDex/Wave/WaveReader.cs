/*
 * Parses a RIFF WAVE file entirely in the constructor. It checks the RIFF and WAVE tags, then
 * walks the chunks, reading the fmt fields and keeping the raw bytes of the data chunk. For PCM
 * only, Split then turns those interleaved bytes into one int array per channel, using the
 * Channels and BitsPerSample values the walk has set.
 */
using System;
using System.IO;
using System.Text;

namespace LorvoDex.Wave
{
    /// <summary>
    /// Reads a RIFF .wav file: its format chunk and, for integer PCM, its samples per channel.
    /// </summary>
    public class WaveReader
    {
        /// <summary>WAV format code: 1 is uncompressed PCM.</summary>
        public int CompressionCode { get; private set; }
        public int Channels { get; private set; }
        public int SampleRate { get; private set; }
        public int BitsPerSample { get; private set; }

        /// <summary>Samples per channel: 8-bit samples as stored (0..255), wider ones signed.</summary>
        public int[][] Data { get; private set; }

        public WaveReader(string filename)
        {
            using (BinaryReader reader = new BinaryReader(File.OpenRead(filename)))
            {
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF")
                    throw new InvalidDataException("Not a RIFF file");
                // The RIFF size field is skipped; the chunk walk is bounded by the real stream
                // length instead.
                reader.ReadInt32();
                if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "WAVE")
                    throw new InvalidDataException("Not a WAVE file");

                byte[] samples = null;
                while (reader.BaseStream.Position + 8 <= reader.BaseStream.Length)
                {
                    string chunkId = Encoding.ASCII.GetString(reader.ReadBytes(4));
                    int chunkSize = reader.ReadInt32();
                    // Chunks are padded to an even length, so an odd size adds one: a 17-byte
                    // chunk starting at 100 gives next = 118.
                    long next = reader.BaseStream.Position + chunkSize + (chunkSize & 1);
                    if (chunkId == "fmt ")
                    {
                        CompressionCode = reader.ReadInt16();
                        Channels = reader.ReadInt16();
                        SampleRate = reader.ReadInt32();
                        // Byte rate and block align are skipped; any extra fmt bytes are passed
                        // over by the seek to next.
                        reader.ReadInt32();
                        reader.ReadInt16();
                        BitsPerSample = reader.ReadInt16();
                    }
                    else if (chunkId == "data")
                    {
                        samples = reader.ReadBytes((int)Math.Min(chunkSize, reader.BaseStream.Length - reader.BaseStream.Position));
                    }
                    if (next > reader.BaseStream.Length) break;
                    reader.BaseStream.Position = next;
                }

                // Channels stays 0 unless a fmt chunk set it, so a file without one is rejected;
                // Data stays null for non-PCM codes or when no data chunk was found.
                if (Channels == 0)
                    throw new InvalidDataException("No format chunk");
                if (CompressionCode == 1 && samples != null)
                    Data = Split(samples);
            }
        }

        private int[][] Split(byte[] samples)
        {
            int bytesPerSample = BitsPerSample / 8;
            // Frames are whole interleaved groups with one sample per channel, and a partial
            // trailing frame is dropped, so 10 bytes of 16-bit stereo give 10 / 4 = 2 frames.
            int frames = samples.Length / (bytesPerSample * Channels);
            int[][] data = new int[Channels][];
            for (int c = 0; c < Channels; c++)
                data[c] = new int[frames];

            int pos = 0;
            for (int f = 0; f < frames; f++)
            {
                for (int c = 0; c < Channels; c++)
                {
                    switch (bytesPerSample)
                    {
                        case 1: data[c][f] = samples[pos]; break;
                        case 2: data[c][f] = BitConverter.ToInt16(samples, pos); break;
                        // Samples are 24-bit little-endian; the top byte is cast to sbyte so the
                        // sign carries, e.g. bytes 00 00 80 give -128 << 16 = -8388608.
                        case 3: data[c][f] = (samples[pos] | (samples[pos + 1] << 8) | ((sbyte)samples[pos + 2] << 16)); break;
                        default: data[c][f] = BitConverter.ToInt32(samples, pos); break;
                    }
                    pos += bytesPerSample;
                }
            }
            return data;
        }
    }
}
