/*
 * Reads a 16-bit stereo PCM WAV file in fixed blocks for streaming. Open checks the 44-byte header
 * through ReadWavHeader, which leaves the stream at the first byte after the header. Each
 * GetNextBlock call then returns one block behind a 16-byte header whose bytes 8-15 hold a
 * position index, either as raw stereo bytes or as the left channel converted to unsigned 8-bit.
 * GetNextBlock returns null at end of file or on any error, and Close releases the file.
 */
using System;
using System.Text;
using System.IO;

namespace Lorvodex.AudioStream
{
    public class AudioTrack
    {
        public string wavFilename { get; private set; }
        public int BitsPerSample { get; private set; }
        public int NumberOfChannels { get; private set; }
        public int SampleRate { get; private set; }
        public int DataSize { get; private set; }
        public int BlockAlign { get; private set; }

        FileStream stream = null;
        /// <summary>
        /// Counted in source bytes: GetNextBlock reads BLOCK_SIZE * BlockAlign / 4 bytes, which
        /// with the required BlockAlign of 4 is 44100 bytes, or 11025 stereo frames.
        /// </summary>
        const int BLOCK_SIZE = 44100;
        /// <summary>
        /// The running mono sample index; Open resets it and each mono block advances it by the
        /// samples returned.
        /// </summary>
        long BlockPosition;

        public bool Open(string wavFilename)
        {
            try
            {
                this.wavFilename = wavFilename;
                stream = new FileStream(wavFilename, FileMode.Open, FileAccess.Read, FileShare.Read);
                BlockPosition = 0;
                if (ReadWavHeader())
                {
                    return true;
                }
                else
                {
                    stream.Close();
                    return false;
                }
            }
            catch (Exception)
            {
                if (stream != null)
                    stream.Close();
                return false;
            }
        }

        public bool IsEof()
        {
            // stream is null before a successful Open, so this throws then; GetNextBlock's catch
            // turns that into a null result.
            return stream.Length == stream.Position;
        }

        /// <summary>
        /// Gets the next audio block of 11,025 samples (250ms at 44.1kHz) after a 16 byte header.
        /// If Stereo is false, the left channel is returned as unsigned 8-bit mono audio.
        /// </summary>
        /// <returns></returns>
        public byte[] GetNextBlock(bool Stereo)
        {
            try
            {
                if (!IsEof())
                {
                    int blockSize = BLOCK_SIZE * BlockAlign / 4;
                        // byte[] 16 byte header for client info + block size
                    byte[] block = new byte[16 + blockSize];
                    // A short final read leaves the rest of the block zeroed; in mono, those zero
                    // bytes become 128, the 8-bit midpoint.
                    Int32 size = stream.Read(block, 16, blockSize);
                    if (Stereo)
                    {
                        // Fill in audio block time indexes for sync for the client..
                        byte[] curByte = BitConverter.GetBytes(stream.Position - 44);
                        for (int i = 0; i < 8; i++)
                            block[8 + i] = curByte[i];
                        return block;
                    }
                    else
                    {
                        // Fill in audio block time indexes for sync for the client..
                        byte[] curByte = BitConverter.GetBytes(BlockPosition);
                        for (int i = 0; i < 8; i++)
                            block[8 + i] = curByte[i];

                        // Return the left channel as unsigned 8-bit mono audio
                        byte[] b = new byte[16 + blockSize / 4];
                        for (int i = 0; i < 16; i++)
                            b[i] = block[i];
                        int b_index = 16;
                        // The loop steps one 4-byte stereo frame at a time and keeps only the high
                        // byte of the left sample.
                        for (int i = 16; i < blockSize + 16; i += 4)
                        {
                            int s16 = block[i + 1];     // high byte
                            s16 <<= 8;                  // shift up
                            s16 |= block[i + 0];        // low byte 
                            // Adding 128 and masking flips the sign bit, turning signed into
                            // unsigned: high byte 0x00 gives 128, 0xFF (-1) gives 127, and 0x7F
                            // gives 255.
                            b[b_index++] = (byte)(((s16 >> 8) + 128) & 0xff);
                        }
                        BlockPosition += blockSize / 4;
                        return b;
                    }
                }
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }
        public void Close()
        {
            try
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                    stream = null;
                }
            }
            catch (Exception)
            {
            }
        }

        bool ReadWavHeader()
        {
            byte[] b = new byte[44];
            // The header is read as a fixed 44-byte layout, with every field taken little-endian
            // from a fixed offset.
            if (stream.Read(b, 0, 44) != 44)
                return false;
            // The container signature bytes at offsets 0 and 8 and the format chunk tag at offset
            // 12 must match.
            if (!(b[0] == 0x52 && b[1] == 0x49 && b[2] == 0x46 && b[3] == 0x46))
                return false;
            if (!(b[8] == 0x57 && b[9] == 0x41 && b[10] == 0x56 && b[11] == 0x45))
                return false;
            if (!(b[12] == 0x66 && b[13] == 0x6D && b[14] == 0x74))
                return false;
            if (b[20] != 1) // PCM
                return false;
            BitsPerSample = b[34];
            NumberOfChannels = b[22];
            // Only the low two bytes of the rate are read; for example, 0x44 then 0xAC gives
            // 44100. The rate itself is never checked.
            SampleRate = (b[25] << 8) | b[24];
            DataSize = (b[43] << 24) | (b[42] << 16) | (b[41] << 8) | b[40];
            BlockAlign = b[32];
            // Odd bit depths are rounded up to 8 or 16; only BlockAlign and the channel count
            // decide acceptance below.
            if (BitsPerSample < 8)
            {
                BitsPerSample = 8;
            }
            else if (BitsPerSample < 16)
            {
                BitsPerSample = 16;
            }
            if (!((BlockAlign == 4) && (NumberOfChannels == 2)))  // 44100Hz, 16 bit, stereo == 4 block align
                return false;
                 
                
            return true;
        }
    }
}
