using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// DMX512 over a serial port: a dedicated thread repeatedly sends break, mark-after-break, then
    /// start code and 512 levels at 250000 baud with two stop bits.
    /// </summary>
    public class DMX : IProtocol, ISerialDevice
    {
        public const string Name = "DMX";
        private SerialPort serialPort;

        private bool enabled;

        public string NetworkType
        {
            get { return Name; }
        }
        public string NetworkId { get; set;}
        public int BaudRate { get; set; }
        public string ComPort { get; set; }

        private Stopwatch sw = new Stopwatch();
        public string Description
        {
            get { return this.NetworkType + " - " + NetworkId + " (" + ComPort +")"; }
        }

        private byte[] DMX_Data = new byte[512];


        private Thread DMXThreadHandle = null;

        /// <summary>
        /// Adds a new DMX Network
        /// </summary>
        /// <param name="networkId">Network Id</param>
        /// <param name="port">Com Port Number</param>
        public DMX(string networkId, string port)
        {
            NetworkId = networkId;
            BaudRate = 250000;
            ComPort = port;
        }
       
        /// <summary>
        /// Open the DMX Port
        /// </summary>
        public void Open()
        {
            // Check licence for network type
            if (LicenceManager.IsProtocolSupported(NetworkType, true))
            {
                if (!enabled)
                {
                    enabled = true;
                    // The port is opened on the worker thread, so an open failure shows the
                    // message from that thread and ends it; enabled remains true.
                    DMXThreadHandle = new Thread(new ThreadStart(DMX_WorkerThread));
                    DMXThreadHandle.Start();
                }
            }
        }

        /// <summary>
        /// Close the DMX Port
        /// </summary>
        public void Close()
        {
            if (enabled)
            {
                // Cleared even if the worker already exited after a port failure, so Open starts
                // a new thread.
                enabled = false;
                if (DMXThreadHandle != null && DMXThreadHandle.IsAlive)
                {
                    // Allow worker thread time to clear down
                    Thread.Sleep(100);

                    if(DMXThreadHandle.IsAlive)
                    {
                        // Forcibly abort the worker thread
                        DMXThreadHandle.Abort();
                    }
                }
            }
        }

        /// <summary>
        /// Worker thread to send DMX Data
        /// </summary>
        private void DMX_WorkerThread()
        {
            // Index 0 carries the start code, so the 512 levels shift up by one.
            byte[] dmxCopyData = new byte[513];

            try
            {
                serialPort = new SerialPort(ComPort, BaudRate, Parity.None, 8, StopBits.Two);
                serialPort.RtsEnable = true;       // Enable RTS signal

                serialPort.Open();
            }
            catch
            {
                MessageBox.Show("Cannot connect to Serial Port " + ComPort + ". Please check the port is not being used by any other software package.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            /* Break needs to be between 12 & 1,000us long
             * period between ends of data & start of break also min 12 us
             * Minimum gap of 44us between packets
             */

            float ticksPerUs = Stopwatch.Frequency / 1000000.0f;
            // Break held about 3000 us, above the 12 us minimum.
            long mark = (long)(ticksPerUs * 3000);
            // Mark after break of about 12 us, the minimum, before the start code.
            long space = (long)(ticksPerUs * 12);

            // Busy-wait loops below keep one core occupied for the whole time output runs.
            while (enabled && serialPort != null && serialPort.IsOpen)
            {
                dmxCopyData[0] = 0x00;  // DMX Packet type for slots

                // Send break
                sw.Reset(); sw.Start();
                serialPort.BreakState = true;
                while (!serialPort.BreakState) ;
                long breakStart = sw.ElapsedTicks;

                // Copy data into local buffer for serial send
                lock (DMX_Data)
                {
                    // Copies under the lock so Brightness never blocks during the timed serial
                    // writes.
                    Array.Copy(DMX_Data, 0, dmxCopyData, 1, 512);
                }

                // Data block must be at least 12 us, and less then either the refresh rate or 1 Second
                while ((sw.ElapsedTicks < breakStart + mark)) ;
                
                // Remove break and wait for end
                serialPort.BreakState = false;
                while (serialPort.BreakState) ;
                long breakEnd = sw.ElapsedTicks;

                // Wait while line is high
                while (sw.ElapsedTicks < breakEnd + space) ;
                
                // Send data
                serialPort.Write(dmxCopyData, 0, 513);

                // Wait for all data to be transmitted before starting next update - minimum 44 us since break end
                while (serialPort.BytesToWrite > 0) ;
            }
            // Not reached if the thread is aborted, in which case the port is left open.
            serialPort.Close();
        }

        /// <summary>
        /// Sets the Brightness for a single DMX Light
        /// </summary>
        /// <param name="channel"></param>
        /// <param name="value"></param>
        public void Brightness(string device, int channel, byte value)
        {
            // Channel is 1-based; channel 1 is stored at index 0 and sent as byte 1 after the
            // start code.
            if (channel < 1 || channel > 512)
                return;
            lock (DMX_Data)
            {
                DMX_Data[channel - 1] = value;
            }
        }

        /// <summary>
        /// Convert Network data to XML
        /// </summary>
        /// <returns>XML Node</returns>
        public string toXML()
        {
            return "<Network type=\"" + NetworkType + "\" id=\"" + NetworkId + "\" port=\"" + ComPort + "\" baud=\"" + BaudRate.ToString() + "\"/>";
        }
    }
}
