/*
 * Plays a binary show file by streaming its timed events to output networks, a UDP socket or the
 * video player. The constructor reads only the header, which gives the network list and the offset
 * where events start. PlayInit stops any earlier reader, then starts a background thread that
 * reopens the file and fills a shared queue up to a read-ahead window past the last played time.
 * PlayInit waits until that queue is primed. Repeated PlayEvents calls with advancing times then
 * dequeue and dispatch every due event. The queue is shared between the two threads under a lock,
 * and Stopped ends the reader loop.
 */
using LorvoDex.Generic;
using LorvoDex.Protocols;
using System;
using System.Collections.Generic;
using System.Linq;
using LorvoDex.Show;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.IO;

namespace ShowPlayer
{
    public class PlayerFormattedShow : IShow
    { 
        /// <summary>
        /// The version byte in the header must equal this, or the constructor reports the file as
        /// unreadable.
        /// </summary>
        const int VERSION = 1;
        /// <summary>
        /// Local video-control packets must begin with this byte and end with VIDEO_END_BYTE.
        /// </summary>
        const byte VIDEO_START_BYTE = 128;
        const byte VIDEO_END_BYTE = 129;

        public string MediaFile { get; set; }       // The audio file for this show
        public string Filename { get; set; }
        public int Duration { get; set; }

        internal string Name { private set; get; }
        internal string Artist { private set; get; }

        internal int fileVersion;
        /// <summary>
        /// Indexed by each event's netId byte, in the order the ids appear in the header; null
        /// entries are skipped when dispatching.
        /// </summary>
        internal List<IProtocol> networks = new List<IProtocol>();
        /// <summary>
        /// The reader thread enqueues and the playing thread dequeues, so every access is made
        /// under lock(buffer).
        /// </summary>
        internal Queue<PlayBuffer> buffer = new Queue<PlayBuffer>();
        /// <summary>
        /// An event already taken from the queue but not yet due; it is kept between PlayEvents
        /// calls.
        /// </summary>
        PlayBuffer nextData = null;

        /// <summary>
        /// Offset just past the header, set by FileReadHeader; the reader thread seeks here before
        /// reading events.
        /// </summary>
        long filePosDataStart = 0;
        /// <summary>
        /// The start time, then the latest time passed to PlayEvents; the reader measures its
        /// read-ahead window from it and drops earlier events.
        /// </summary>
        int lastPlayedMs = 0;
        FileStream fileStream = null;
        /// <summary>
        /// With lastPlayedMs at 10000, the reader keeps reading while the last event it read is
        /// before 15000.
        /// </summary>
        int ReadAheadMs = 5000;     // How far ahead to we read the file 
        /// <summary>
        /// Cleared by the reader while it is filling the window and set once the window is full or
        /// the file ends; PlayInit polls it.
        /// </summary>
        bool bufferReady = false;
       
        /// <summary>
        /// Any failure while opening or parsing is reported in a message box instead of being
        /// thrown.
        /// </summary>
        internal PlayerFormattedShow(string filename)
        {
            try
            {
                Filename = filename;
                fileStream = File.OpenRead(filename);
                FileReadHeader();
                fileStream.Close();
            }
            catch (Exception)
            {
                MessageBoxEx.Show("Error opening file :" + filename, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                fileStream = null;
            }
        }


        #region IShow Interface

        bool isPlaying = false;
        Thread readerThread = null;
        /// <summary>
        /// The order matters: stop and join the old reader, clear the queue, start the new reader,
        /// wait for it to prime, then take the first event.
        /// </summary>
        public void PlayInit(int startMs, bool checkForRebuilds)
        {
            if (readerThread != null && readerThread.IsAlive)
            {
                isPlaying = false;
                readerThread.Join();
            }
            lock (buffer)
            {
                buffer.Clear();
            }
            isPlaying = true;
            lastPlayedMs = startMs;

            bufferReady = false;
            readerThread = new Thread(FileReader_Thread);
            readerThread.Start();
            while (!bufferReady) { Thread.Sleep(10); }
            lock (buffer)
            {
                if (buffer.Count > 0)
                {
                    nextData = buffer.Dequeue();
                }
                else
                    nextData = null;
            }
        }

        public void PlayEvents(int lastMs, int currentMs)
        {
            try
            {
                // Picks up an event if the queue was empty when the previous call ended.
                if (nextData == null)
                {
                    lock (buffer)
                    {
                        if (buffer.Count > 0)
                            nextData = buffer.Dequeue();
                    }
                }
                // Sends every event timed strictly before currentMs, so an event at exactly
                // currentMs waits for the next call. If an exception escapes, the rest of this
                // call is skipped and the event in hand is dropped so later events still play.
                while (nextData != null && nextData.timeMs < currentMs)
                {
                    // Check for any video commands
                    if (nextData.netId == 255)
                    {
                        // Need to process the contents
                        if (nextData.data != null && nextData.data.Count() > 1)
                        {
                            // Payload layout is a host length byte, that many UTF-8 host bytes,
                            // then the packet. For example [3,'a','b','c',9,8] gives host "abc"
                            // and packet [9,8].
                            int lenHost = nextData.data[0];
                            // Ensures the host bytes at positions 1 to lenHost lie inside the
                            // payload.
                            if (nextData.data.Count() > lenHost)
                            {
                                string host = "";
                                if (lenHost > 0)
                                    host = Encoding.UTF8.GetString(nextData.data, 1, lenHost);
                                int index = 1 + lenHost;
                                byte[] ArtNetPacket = nextData.data.Skip(index).ToArray();

                                IPEndPoint destinationAddress = null;
                                try
                                {
                                    IPAddress ip;
                                    // A literal address is used as it is; otherwise DNS is asked
                                    // and the first IPv4 result is taken. Any lookup error leaves
                                    // destinationAddress null, so nothing is sent by UDP.
                                    if (IPAddress.TryParse(host, out ip))      // Did it parse
                                    {
                                        destinationAddress = new IPEndPoint(ip, 11001);
                                    }
                                    else
                                    {
                                        IPAddress[] ips = System.Net.Dns.GetHostAddresses(host);
                                        if (ips != null && ips.Count() > 0)
                                        {
                                            IPAddress ipAddress = ips.Where(x => x.AddressFamily == AddressFamily.InterNetwork).FirstOrDefault();
                                            if (ipAddress != null)
                                                destinationAddress = new IPEndPoint(ipAddress, 11001);
                                        }
                                    }
                                }
                                catch { }

                                // This host is matched as text, and its packets go to the video
                                // player rather than the network. The layout is start byte,
                                // command, display id, ASCII file name, end byte. Command 1 plays,
                                // 2 plays on top and 3 stops the given display. For example, a
                                // 7-byte packet yields a 3-character name from offset 3.
                                if (host == "127.0.0.1")
                                {
                                    // Handle video player control messages
                                    if (ArtNetPacket.Length >= 4 && ArtNetPacket[0] == VIDEO_START_BYTE && ArtNetPacket[ArtNetPacket.Length - 1] == VIDEO_END_BYTE)
                                    {
                                        int VideoPlayerCmd = ArtNetPacket[1];
                                        if (VideoPlayerCmd == 1 || VideoPlayerCmd == 2)
                                        {
                                            int displayId = ArtNetPacket[2];
                                            bool onTop = false;
                                            if (VideoPlayerCmd == 2)
                                                onTop = true;
                                            VideoPlayer.Play(Encoding.ASCII.GetString(ArtNetPacket, 3, ArtNetPacket.Length - 4), displayId, onTop);
                                        }
                                        else if (VideoPlayerCmd == 3)
                                        {
                                            VideoPlayer.Stop(ArtNetPacket[2]);
                                        }
                                    }
                                }
                                else if (destinationAddress != null)
                                {
                                    // A socket is created and closed for each packet.
                                    UdpClient udpClient = new UdpClient() { DontFragment = true };
                                    udpClient.Send(ArtNetPacket, ArtNetPacket.Length, destinationAddress);
                                    udpClient.Close();
                                }
                            }
                        }
                    }
                    else if (nextData.netId < networks.Count)
                    {
                        IProtocol network = networks[nextData.netId];
                        if (network != null)
                        {
                            // Is this a serial net
                            if (network is LorvoDex_v1)
                            {
                                ((LorvoDex_v1)network).SendMsgSerial(nextData.data, -1);
                            }
                            else if (network is LorvoDex_v1_Ethernet)
                            {
                                // Need to process the contents of the packet to extract the host
                                if (nextData.data != null && nextData.data.Count() > 1)
                                {
                                    int lenHost = nextData.data[0];
                                    if (nextData.data.Count() > lenHost)
                                    {
                                        string host = "";
                                        if (lenHost > 0)
                                            host = Encoding.UTF8.GetString(nextData.data, 1, lenHost);
                                        int index = 1 + lenHost;
                                        byte[] ArtNetPacket = nextData.data.Skip(index).ToArray();
                                        if (ArtNetPacket != null && ArtNetPacket.Count() > 0)
                                            ((LorvoDex_v1_Ethernet)network).SendMsg(ArtNetPacket, host, true);
                                    }
                                }
                            }
                        }
                    }
                    // Cleared before dequeuing so the loop stops when the queue is empty; the next
                    // call tries again.
                    nextData = null;
                    lock (buffer)
                    {
                        if (buffer.Count > 0)
                            nextData = buffer.Dequeue();
                    }
                }
            }
            catch(Exception)
            {
                nextData = null;
            }
            // Updated even after an exception, so the reader's window keeps moving forward.
            lastPlayedMs = currentMs;
        }

        /// <summary>
        /// The reader thread exits at its next loop check; the video player is told to stop with
        /// -1.
        /// </summary>
        public void Stopped()
        {
            isPlaying = false;
            VideoPlayer.Stop(-1);
        }
        #endregion

        #region File read
        /// <summary>
        /// One length byte (0–255) followed by that many UTF-8 bytes. At end of stream ReadByte
        /// returns -1 and the array allocation throws, which the constructor's catch reports.
        /// </summary>
        string FileReadString()
        {
            int strLength = fileStream.ReadByte();
            byte[] data = new byte[strLength];
            fileStream.Read(data, 0, strLength);
            return Encoding.UTF8.GetString(data);
        }
        string FileReadString(int len)
        {
            byte[] data = new byte[len];
            fileStream.Read(data, 0, len);
            return Encoding.UTF8.GetString(data);
        }
        /// <summary>
        /// Record layout is int32 time, a netId byte, int32 length, then the payload. Null is
        /// returned when a time or length read gets no bytes, or when the length is negative or
        /// runs past the end of the file; the reader treats null as the end of the show.
        /// </summary>
        PlayBuffer ReadEventData()
        {
            PlayBuffer ret = new PlayBuffer();
            byte[] data = new byte[4];
            if (fileStream.Read(data, 0, 4) < 1)        // Time of event
                return null;
            ret.timeMs = BitConverter.ToInt32(data, 0);
            ret.netId = fileStream.ReadByte();
            data = new byte[4];
            if (fileStream.Read(data, 0, 4) < 1)        // Event length
                return null;
            int len = BitConverter.ToInt32(data, 0);
            if (len < 0 || len > fileStream.Length - fileStream.Position)
                return null;
            ret.data = new byte[len];
            fileStream.Read(ret.data, 0, len);
            return ret;
        }
        #endregion

        private void FileReadHeader()
        {
            // Header layout is the 12-character tag, a version byte that must equal VERSION, then
            // name, media file and artist. After those come an int32 duration, a count byte and
            // that many network ids.
            string formatID = FileReadString(12);
            if (formatID != "LorvoDex-SLP")
                throw new System.Exception("Invalid file format");
            fileVersion = fileStream.ReadByte();
            if (fileVersion != VERSION)
                throw new System.Exception("Invalid file format - Incompatable version");
            Name = FileReadString();
            MediaFile = FileReadString();
            Artist = FileReadString();
            byte[] data = new byte[4];
            fileStream.Read(data, 0, 4);
            Duration = BitConverter.ToInt32(data, 0);
            int numNetworks = fileStream.ReadByte();
            for (int loop = 0; loop < numNetworks; loop++)
            {
                string netId = FileReadString();
                // Each network is resolved from its id string, and its list position becomes the
                // netId that events refer to.
                networks.Add(Manager.GetNetwork(netId));
            }
            filePosDataStart = fileStream.Position;
        }

        /// <summary>
        /// Opens its own stream over the file and replaces the fileStream field. It reads events
        /// while their time stays inside the read-ahead window. Once the window is full, it marks
        /// the buffer ready and sleeps 10 ms before checking again.
        /// </summary>
        private void FileReader_Thread()
        {
            fileStream = File.OpenRead(Filename);
            fileStream.Seek(filePosDataStart, SeekOrigin.Begin);
            int lastMs = 0;
            
            bool lastEvent = true;
            while (isPlaying & lastEvent)
            {
                if (lastMs < lastPlayedMs + ReadAheadMs)
                {
                    // Add new events to the buffer
                    bufferReady = false;
                    PlayBuffer nextData = ReadEventData();
                    if (nextData == null)
                        lastEvent = false;
                    else
                    {
                        lastMs = nextData.timeMs;
                        // Starting at 30000 drops an event at 29990 but still moves lastMs
                        // forward.
                        if (nextData.timeMs >= lastPlayedMs)
                            lock (buffer)
                            {
                                buffer.Enqueue(nextData);
                            }
                    }
                }
                else
                {
                    bufferReady = true;
                    System.Threading.Thread.Sleep(10);
                }
            }
            // Set here too, so PlayInit stops waiting even when the file is empty or ends inside
            // the window.
            bufferReady = true;
            fileStream.Close();
        }

        internal void Close()
        { }
    }
}
