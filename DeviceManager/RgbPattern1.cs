/*
 * Streams a rotating colour pattern to the numbered outputs (deviceIP#1, #2, …) of one controller
 * from a background thread. Start fills a buffer sized for the largest output and launches
 * threadMain. On each pass, threadMain rotates the buffer by one LED, sends each output its share
 * in chunks, optionally waits for acknowledgements counted by net_RGBRawAck, and then waits for
 * the next fixed-period deadline. The running flag is shared between the worker and Stop, which
 * clears it, joins the thread and blanks outputs 1 to 8. PacketsSent, PacketsAcknowleged and
 * ActualHz expose the worker's counters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LorvoDex.Protocols;

namespace LorvoDex.DeviceManager
{
    public class RgbPattern1
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        byte[] data;
        LorvoDex_v1_Ethernet net;
        string deviceIP;
        int hz;
        int packetsSent;
        int ackRecvd;
        bool running;
        int actualHz;
        Thread thread;
        /// <summary>
        /// Passed through to every BrightnessRGBRaw call the worker makes; the constructor turns it
        /// on.
        /// </summary>
        public bool Throttle { get; set; }
        public int Speed
        {
            set { timer.Interval = value; }
            get { return timer.Interval; }
        }
        /// <summary>
        /// Entry i is the LED count of output i+1, and entries of zero or less are skipped when
        /// sending. Start replaces this default single 160-LED entry.
        /// </summary>
        List<int> numberofLEDS=new List<int>{160};
        public bool IsPlaying { get { return running; } }
        public RgbPattern1(LorvoDex_v1_Ethernet net)
        {
            timer.Interval = 10;
            timer.Tick += timer_Tick;
            this.net = net;
            this.Throttle = true;
        }

        System.DateTime lastTick = System.DateTime.Now;
        private void timer_Tick(object sender, System.EventArgs e)
        {
            lock (this)
            {
                int maxLEDS = numberofLEDS.Max();
                
                for (int i = 0; i < numberofLEDS.Count(); i++)
                {
                    if (numberofLEDS[i] > 0)
                        packetsSent += net.BrightnessRGBRaw(deviceIP + "#" + (i + 1).ToString(), data.Take(numberofLEDS[i] * 3).ToArray(),false);
                }
                if (lastTick.Second == System.DateTime.Now.Second)
                    hz++;
                else
                {
                    if (hz > targetHz && timer.Interval > 5)
                        timer.Interval++;
                    else if (hz < targetHz)
                        timer.Interval--;    
                    hz = 0;
                    lastTick = System.DateTime.Now;
                }
            }
        }

        public int ActualHz {
            get {return actualHz;}
        }
        /// <summary>
        /// Start overwrites this with speedHz. The worker's period is 1000 / targetHz in integer
        /// milliseconds, so zero throws DivideByZeroException and values above 1000 give a zero
        /// period.
        /// </summary>
        int targetHz = 10;
        public int TargetHz {
            set { targetHz=value; }
        }

        public int PacketsSent {
            get { return packetsSent; }
        }
        public int PacketsAcknowleged {
            get {return ackRecvd;}
        }
        public bool WaitForAcks { set; get; }
        public bool ControllerSupportsAcks { set; get; }

        

        void threadMain()
        {
            running = true;
            // Later deadlines are added to the previous deadline rather than to the current time,
            // so a slow pass shortens the following waits instead of shifting the whole schedule.
            DateTime next = DateTime.Now.AddMilliseconds(1000 / targetHz);
            // Subscribed here and removed only after the loop, so acknowledgements are counted
            // only while the worker runs.
            net.RGBRawAck += net_RGBRawAck;
            while (running)
            {
                int maxLEDS = numberofLEDS.Max();
                // Rotates the buffer one LED toward the start and moves the first LED to the end,
                // so three LEDs A B C become B C A. The buffer must hold at least one LED.
                byte first0 = data[0], first1 = data[1], first2 = data[2];
                for (int i = 0; i < maxLEDS * 3 - 3; i += 3)
                {
                    data[i] = data[i + 3];
                    data[i + 1] = data[i + 4];
                    data[i + 2] = data[i + 5];
                }
                data[(maxLEDS - 1) * 3] = first0;
                data[(maxLEDS - 1) * 3 + 1] = first1;
                data[(maxLEDS - 1) * 3 + 2] = first2;
                
                // Every output reads the same buffer from offset 0, so an output shorter than the
                // largest shows only a prefix of the pattern.
                for (int i = 0; i < numberofLEDS.Count(); i++)
                {
                    if (numberofLEDS[i] > 0)
                    {
                        int offset=0;
                        // At most 1200 bytes (400 LEDs) go per call. For example, 500 LEDs make
                        // 1500 bytes, sent as 1200 at offset 0 and 300 at offset 1200.
                        int maxbytes=1200;
                        while (offset < numberofLEDS[i] * 3)
                        {
                            int tosend = numberofLEDS[i] * 3 - offset;
                            if (tosend > maxbytes)
                                tosend = maxbytes;
                            // packetsSent counts only calls that return true. A false return still
                            // advances the offset, so that chunk is skipped for this pass.
                            if (net.BrightnessRGBRaw(deviceIP + "#" + (i + 1).ToString(), offset, tosend, data, ControllerSupportsAcks, Throttle))
                            {
                                packetsSent++;
                                if (ControllerSupportsAcks && WaitForAcks)
                                {
                                    // Spins until every sent packet has been acknowledged.
                                    // Checking running lets Stop end the wait even if
                                    // acknowledgements never arrive.
                                    while (running && ackRecvd < packetsSent)
                                    {
                                        Thread.SpinWait(1);
                                    }
                                }
                            }
                            offset += tosend;
                        }
                    }
                }
                // Counts passes that fall in the same clock second. When the second changes, the
                // count is published as actualHz and restarts at 1 for the current pass.
                if (lastTick.Second == System.DateTime.Now.Second)
                    hz++;
                else
                {
                    actualHz = hz;
                    hz = 1;
                    lastTick = System.DateTime.Now;
                }
                // Busy-waits instead of sleeping. If the pass overran, the deadline has already
                // passed and the loop falls straight through.
                do
                {
                } while (DateTime.Now < next);
                next = next.AddMilliseconds(1000 / targetHz);
            }
            // The half-second pause before unsubscribing lets acknowledgements that arrive after
            // the last send still be counted.
            Thread.Sleep(500);
            net.RGBRawAck -= net_RGBRawAck;
        }

        /// <summary>
        /// Counts every acknowledgement regardless of controllerId or ErrorCode.
        /// </summary>
        void net_RGBRawAck(int controllerId, int ErrorCode)
        {
            ackRecvd++;
        }
        
        /// <summary>
        /// The largest entry in numberOfLEDS must be at least 1: Max throws on an empty list, and
        /// the worker indexes the buffer's first three bytes.
        /// </summary>
        public void Start(List<int> numberOfLEDS, string deviceIP, int speedHz,bool acksSupported, bool waitForAcks)
        {
            this.ControllerSupportsAcks = acksSupported;
            this.WaitForAcks = waitForAcks;
            packetsSent = 0; ackRecvd = 0;
            this.deviceIP = deviceIP;
            numberofLEDS = numberOfLEDS;
            int maxLEDS = numberofLEDS.Max();
            
            data = new byte[maxLEDS*3];
            // Fills the buffer as a gradient using j = i % maxLEDS and k = (i / maxLEDS) * 50 over
            // byte index i. With 160 LEDs this gives (255,0,0) at i 0, (252,3,0) at i 3 and
            // (98,157,100) at i 477, with k stepping 0, 50, 100 along the strip.
            for (int i = 0; i < maxLEDS*3;i+=3)
            {
                int j = i % maxLEDS;
                int k = (i / maxLEDS) * 50;
                data[i] = (byte)(255-j);
                data[i + 1] = (byte)j;
                data[i + 2] = (byte)k;
            }
            this.targetHz = speedHz;
            // running is set by the worker itself, so IsPlaying can still read false for a moment
            // after Start returns.
            thread = new Thread(threadMain);
            thread.Start();
        }
        /// <summary>
        /// Must follow Start, since it joins the thread Start created. Join returns only after the
        /// worker's final half-second pause and unsubscribe. Outputs 1 to 8 are then set to black,
        /// whatever counts Start was given.
        /// </summary>
        public void Stop()
        {
            running = false;
            thread.Join();
            timer.Stop();
            net.BrightnessRGBAll(deviceIP + "#" + "1", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "2", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "3", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "4", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "5", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "6", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "7", 0, 0, 0);
            net.BrightnessRGBAll(deviceIP + "#" + "8", 0, 0, 0);
        }
    }
}
