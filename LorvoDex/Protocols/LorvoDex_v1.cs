/*
 * Drives lighting controllers on a serial bus: most commands become a frame of SOM, device id,
 * message type, payload, an optional checksum and EOM, and controller replies are decoded into
 * events. Outbound frames pass through SendMsgSerial, which either writes them to an open export
 * file or queues them for a background thread that escapes and writes them to the port. Inbound
 * bytes collect in a shared read buffer, where they are cut into frames, unescaped, checksummed
 * and dispatched by ProcessMessage. A 500 ms poll timer keeps sending Poll frames, and request
 * methods pause it and lengthen its next interval while they wait for replies. Between BeginUpdate
 * and EndUpdate, per-channel calls are grouped by their parameters and sent as mask-based
 * messages. The constructor's licence check must pass and Open must run before anything reaches
 * the port; Close stops the search, the timer, the send thread and the port.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Diagnostics;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using System.Timers;
using System.Net.Sockets;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// One instance serves one serial port. NetworkId, BaudRate and ComPort are set by the
    /// constructor and read by Open, Description and toXML; SendCheckSum and the batching
    /// dictionaries decide how output commands are framed and grouped.
    /// </summary>
    public class LorvoDex_v1 : IProtocol, IAdvancedProtocol, ISerialDevice, IProtocolRGB, IProtocolFade, IProtocolRGBFade, IProtocolEffect, IProtocolFadeEffect, ISDCardDevice, ISDShowPlayer 
    {
        private UdpClient udpClient;
        /// <summary>
        /// Send thread started by OpenSerial; it runs RS485SendThread until Close sets
        /// queueShutdown, and a reopen starts a new one.
        /// </summary>
        private Thread thread;

        public const string Name = "LorvoDex";
        /// <summary>
        /// SOM opens and EOM closes every frame. The receive parser looks for these same values,
        /// and WriteMsg escapes them when they occur inside a frame.
        /// </summary>
        private const byte SOM = 0x80;
        private const byte EOM = 0x81;
        /// <summary>
        /// ESC goes in front of any in-frame byte equal to SOM, EOM or ESC so the reader takes that
        /// byte literally instead of as a delimiter; an ESC is itself escaped the same way.
        /// </summary>
        private const byte ESC = 0x7F;
        private const byte RADIO_ZERO = 0x82;

        /// <summary>
        /// Decrypts ApplicationKey and expects exactly three comma-separated fields with a known
        /// first field. On any failure it shows an error box and returns with keyValid false and
        /// the port settings never stored, so Open will not open a port and every send returns
        /// false.
        /// </summary>
        public LorvoDex_v1(string networkId, int baudRate, string port, string ApplicationKey)
        {
            // Validate the licence before continuing, without validation the device must not function.
            string[] lic = Decrypt(ApplicationKey, "").Split(',');
            // Decrypt turns every failure into an empty string, and an empty string splits into a
            // single field, so a bad key is caught by this count check.
            if (lic.Length != 3)
            {
                keyValid = false;
               MessageBox.Show("Licence Error - Please contact lighting-support.example for assistance.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!lic[0].Equals("LICENCE-PRODUCT-ID-PLACEHOLDER"))
            {
                keyValid = false;
                MessageBox.Show("Licence Error - Please contact lighting-support.example for assistance.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;

            }


            

            // Reached only after both licence checks. The settings are stored here, but nothing is
            // opened until Open is called.
            NetworkId = networkId;
            BaudRate = baudRate;
            ComPort = port;
            // Selector buttons start enabled; the SSEL_RequestReply case in ProcessMessage reads
            // this flag to decide whether a press selects a show or is answered with the current
            // state.
            this.showSelectorButtonsEnabled = true;

            // isOpen only looks at the serial port when the transport is SERIAL, which is the
            // value set here.
            transport = ETransport.SERIAL;

            // Set last, so keyValid is true only when both licence checks above passed.
            keyValid = true;

        }

        /// <summary>
        /// Reverses a Base64-wrapped TripleDES encryption. The key is the MD5 hash of the UTF-8
        /// bytes of securityKey, giving the 16 bytes TripleDES accepts as a two-part key, with ECB
        /// mode and PKCS7 padding. Bad Base64, a wrong key or bad padding all throw, and each
        /// exception is turned into an empty string.
        /// </summary>
        private string Decrypt(string cipherString, string securityKey)
        {
            try
            {
                byte[] keyArray;
                byte[] toEncryptArray = Convert.FromBase64String(cipherString);
                MD5CryptoServiceProvider hashmd5 = new MD5CryptoServiceProvider();
                keyArray = hashmd5.ComputeHash(UTF8Encoding.UTF8.GetBytes(securityKey));
                hashmd5.Clear();
                TripleDESCryptoServiceProvider tdes = new TripleDESCryptoServiceProvider();
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                ICryptoTransform cTransform = tdes.CreateDecryptor();
                byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();
                return UTF8Encoding.UTF8.GetString(resultArray);
            }
            catch (Exception)
            {
                return "";
            }
        }

        #region Interface Members

        /// <summary>
        /// Returns the Name constant, which Description and toXML also print and StartExportSD
        /// writes as the export file's leading bytes.
        /// </summary>
        public string NetworkType
        {
            get { return LorvoDex_v1.Name; }
        }

        /// <summary>
        /// These events are raised from ProcessMessage on the thread that delivers serial data (or
        /// the polling thread under Mono), not the UI thread, so handlers that touch controls need
        /// to marshal to the UI thread.
        /// </summary>
        public event PingResponseReceived PingResponse;
        public event FirmwareAckReceived FirmwareAck;
        public event SequenceDownloadAckReceived SequenceDownloadAck;
        public event WifiAccessPointsReceived WifiAccessPointScanResults;
        public event IdentifyResponceRecieved IdentifyResponse;
        public event WhosOnlineResponceRecieved WhosOnlineResponse;
        public event ShowSelected ShowSelection;
        public event SequenceDataBlockReceived SequenceBlockRecieved;
        public event SD_RequestFilesResponse SDCard_RequestFilesResponse;
        public event SDCardAckReceived SDCardAck;
        public event SDCardDataBlockReceived SDCardDataBlock;

        public event CurveDataReceived CurveDataReply;
        public event CurveMappingReceived CurveMappingReply;
        public event CurveDataSaveResponse CurveDataSaveReply;
        public event CurveMappingSaveResponce CurveMappingSaveReply;

        public event CommsTestEchoReceived CommsTestEcho;
        public event LCD_DisplayMessageReceived LCD_DisplayMessage;

        #endregion

        public string NetworkId
        {
            get;
            set;
        }

        public int BaudRate
        {
            get;
            set;
        }

        public string ComPort
        {
            get;
            set;
        }

        /// <summary>
        /// Decides whether the output commands (Brightness, Effect, Fade and their variants) carry
        /// a checksum byte. Request commands follow the SRL_UseChecksum setting instead, and
        /// several commands, such as Reconfigure, firmware, SD card and show selector frames,
        /// always carry one.
        /// </summary>
        public bool SendCheckSum
        {
            get;
            set;
        }

        /// <summary>
        /// With NetworkId 3 and port COM4 this gives "LorvoDex - 3 (COM4)".
        /// </summary>
        public string Description
        {
            get
            {
                return this.NetworkType + " - " + this.NetworkId + " (" + ComPort +")";
            }
        }


        /// <summary>
        /// One batch per command family, filled between BeginUpdate and EndUpdate. Each key joins
        /// the device id with that family's parameters, so calls that differ only in channel merge
        /// into one entry and only its channel mask grows.
        /// </summary>
        private Dictionary<string, BrightnessData> brightnessData = new Dictionary<string, BrightnessData>();
        private Dictionary<string, FadeData> fadeData = new Dictionary<string, FadeData>();
        private Dictionary<string, EffectData> effectData = new Dictionary<string, EffectData>();
        private Dictionary<string, FadeEffectData> fadeEffectData = new Dictionary<string, FadeEffectData>();
        private Dictionary<string, RGBData> rgbData = new Dictionary<string, RGBData>();
        private Dictionary<string, RGBFadeData> rgbFadeData = new Dictionary<string, RGBFadeData>();
        /// <summary>
        /// Whether the poll timer should run. Request methods check it before stopping and after
        /// sending, so they never restart polling that EnablePoll turned off.
        /// </summary>
        private bool pollEnabled = true;
        /// <summary>
        /// Frames waiting for RS485SendThread. Every access locks the queue object itself, and
        /// queueSignal stays set while frames are waiting.
        /// </summary>
        private Queue<byte[]> queue = new Queue<byte[]>();
        /// <summary>
        /// Manual-reset event set by SendMsgSerial on each enqueue and reset by the send thread
        /// only once the queue is about to be empty.
        /// </summary>
        private ManualResetEvent queueSignal = new ManualResetEvent(false);
        /// <summary>
        /// Set by Close to end the send thread and reset by OpenSerial, so a reopened port gets a
        /// send thread that does not exit at once.
        /// </summary>
        private ManualResetEvent queueShutdown = new ManualResetEvent(false);



        System.IO.Ports.SerialPort serialPort;
        /// <summary>
        /// Receive buffer of 5000 bytes, allocated by OpenSerial. readBufferIdx counts the valid
        /// bytes at its start, and both are read and changed only while the SerialPort object is
        /// locked.
        /// </summary>
        byte[] readBuffer;
        int readBufferIdx = 0;
        /// <summary>
        /// A System.Timers.Timer, so its Elapsed handler runs on a pool thread. The timer object is
        /// also the lock that keeps a poll and a request send from interleaving.
        /// </summary>
        System.Timers.Timer pollTimer;
        /// <summary>
        /// Last text sent through ShowSelector_DisplayText; it is sent again to a selector that
        /// asks for its state while its buttons are disabled.
        /// </summary>
        string lastShowSelectorText;
        /// <summary>
        /// Current button state of the show selectors, changed only by ShowSelector_Enable once the
        /// licence bit check passes.
        /// </summary>
        bool showSelectorButtonsEnabled;
        
        private ETransport transport;
        
        private enum ETransport { SERIAL, ETHERNET };
        

        
        /// <summary>
        /// Set by the constructor's licence check. False makes OpenSerial do nothing and
        /// SendMsgSerial return false, for exports as well as the port.
        /// </summary>
        private bool keyValid;
        internal bool KeyValid { get { return keyValid; } }
        /// <summary>
        /// Sequence number of the last SD card block accepted from a device. SDCard_ReadFile resets
        /// it to 0, so the first block expected is 1, and byte arithmetic lets 255 roll over to 0.
        /// </summary>
        private byte lastSeqNo;
        /// <summary>
        /// True between BeginUpdate and EndUpdate; while set, Brightness, RGBBrightness, Effect,
        /// Fade, RGBFade and FadeWithEffect store channels in the batches instead of sending.
        /// </summary>
        private bool updatePhaseStarted;


        /// <summary>
        /// The type byte of a message: on send it follows SOM and the device id; in a received
        /// message it is byte 1, right after the device id.
        /// </summary>
        internal enum MessageType
        {
            Poll = 0,
            Ping_Request,                           //1
            Ping_Response,                          //2
            Identify_Request,                       //3
            Identify_Response,                       //4
            Input_Request,                          //5
            Input_Response,                         //6
            Output_Request,                         //7
            Output_Response,                        //8
            Reconfigure,                            //9
            Reset_Checksum,                         //10
            Reset_Controller,                       //11
            Identify_ResponseBasic,                 //12
            ReconfigureBasic,                       //13
            Whos_Online_Request,                    //14
            Whos_Online_Response,                   //15
            /// <summary>
            /// Bright, Effects, Fade and FadeEffects start their families at 16, 32, 48 and 64, and
            /// the members after each count up from there; Bright_RGB_Multi restarts at 26, so 23
            /// to 25 have no name.
            /// </summary>
            Bright = 16,                            //16
            Bright_Lo,                              //17
            Bright_Hi,                              //18
            Bright_Double,                          //19
            Bright_Multi,                           //20
            Bright_All,                             //21
            Bright_RGB,                             //22
            Bright_RGB_Multi = 26,                  //26
            Bright_RGB_All,                         //27
            Bright_RGB_Raw,                         //28
            Bright_RGB_RawOffset,                   //29
            Bright_RGB_EncodedV1,                   //30
            Bright_RGB_Multi_Long,                  //31

            Effects = 32,                           //32
            Effects_Lo,                             //33
            Effects_Hi,                             //34
            Effects_Double,                         //35
            Effects_Multi,                          //36
            Effects_All,                            //37

            Fade = 48,			                    //48
            Fade_Lo,	                            //49
            Fade_Hi ,		                        //50
            Fade_Double,	                        //51
            Fade_Multi,		                        //52
            Fade_All,		                        //53
            Fade_RGB_Up,                            //54
            Fade_RGB_Down,                          //55
            Fade_RGB_Multi_Up,                      //56
            Fade_RGB_Multi_Down,                    //57
            Fade_RGB_All_Up,                        //58
            Fade_RGB_All_Down,                      //59

            FadeEffects = 64,			            //64
            FadeEffects_Lo,		                    //65
            FadeEffects_Hi,		                    //66
            FadeEffects_Double,	                    //67
            FadeEffects_Multi,	                    //68
            FadeEffects_All,	                    //69

            SSEL_Clear = 81,                        // Remove all buttons from Show Selector device
            SSEL_Title,                             // Add a button that when pressed will select show X, where X is a unique id. Buttons are displayed in the order they are passed
            SSEL_Text,                              // Display text on the LCD of the device.
            SSEL_Disable,                           // Disable the selection buttons while a show is running
            SSEL_Enable,                            // Enable the selection buttons when a show is not running
            SSEL_RequestReply,                      // Sent by the unit to indicate a selection has been made. This contains the numeric identifier as passed in SSEL_Title command
            
            Firmware_Begin = 96,
            Firmware_Data,
            Firmware_End,
            Firmware_Ack,                           // Acknowlegement that the firmware block was correctly transmit. Resend block if this is false    
            Sequence_Upload_Request = 101,          // Request the sequence data from the controller
            Sequence_Upload_Data,                   // Upload the requested sequence data from the server
            Sequence_Download_Data,                 // Download sequence data to the controller ready for playback. Only allowed on serial port
            Sequence_Download_Ack,                  // Acknowledgement that a sequence download was completed.
            Notification_StartSequence = 112,       // Notify the device to start on controlId a sequence contained in optional data field
            Notification_StartVideo,                // Notify the device to start a video contained in optional data field 
            Notification_Audio,                     // Play an audio file contained in the optional data field
            Notification_Stop,                      // Stop playback of a video or audio piece. Causes a playback to be interrupted, not waiting until its finish

            SDCard_RequestFiles = 128,              // Read files from the SD Card
            SDCard_RequestFilesReply,               // Reply from device
            SDCard_CreateFile,                      // Open a file on the SD Card ready for writing
            SDCard_Ack,                             // Acknowledgement of a data block
            SDCard_FileBlock,                       // Download a block of data to the controller
            SDCard_ReadFile,                        // Request a file be read from the SD card. File is uploaded in blocks
            SDCard_DeleteFile,                      // Delete a file from the SD Card
            SDCard_CreateDirectory,                 // Create a directory on the SD card
            SDCard_CreateDirectoryReply,            // Reply to a create directory request
            SDCard_Rename,                          // Request SD File be renamed

            Wifi_Scan_APs = 144,                     // Scan for access points and return data for each AP found
            Wifi_Scan_APs_Reply,                     // Reply from scan request for APs

            Curve_Data_Request = 160,               // Request the tables of curve data for the specified controller
            Curve_Data_Reply,                       // Uploaded contents of the curve for the specified controller
            Curve_Data_Save_Request,                // Save tables of curve data to the controller
            Curve_Data_Save_Reply,                  // Acknowledgement that controller has saved curve data
            Curve_Mapping_Request,                  // Request the PWM to Curve mapping table for the specified controller
            Curve_Mapping_Reply,                    // Uploaded contents of the curve mapping table for the controller
            Curve_Mapping_Save_Request,             // Save the PWM to Curve mapping table for the controller
            Curve_Mapping_Save_Reply,               // Acknowledgement that controller has received and saved the new mapping

            Identify_Response_Blocks = 0xB0,
            Comms_Test_Echo,                        // Request that controller echo the data/event sent using a standard packet
            Calibrate,                              // Request that a device be calibrates temperature, etc
            LCD_Edit_Setting = 0xC0,                // Request from device to edit a setting
            LCD_Display,                             // Instruct the device to display specified message
            LCD_ButtonPress                         // Send button press to device

        }

      

        /// <summary>
        /// How SendMsgSerial writes frames while exporting: SD_CARD strips SOM and EOM and uses a
        /// 2-byte length, SHOW_PLAYER keeps the whole frame and adds a net id and a 4-byte length.
        /// </summary>
        private enum EXPORT_FORMAT { NONE, SD_CARD, SHOW_PLAYER }

        private EXPORT_FORMAT exportType = EXPORT_FORMAT.NONE;
        private FileStream export;
        /// <summary>
        /// Millisecond timestamp written in front of each exported frame; set by ExportTime and
        /// reset to 0 when an export starts.
        /// </summary>
        private int exportElapsedTime;
        /// <summary>
        /// Net id written into each show-player record; set by StartExportShowPlayer.
        /// </summary>
        private byte exportNetId; 
        
        /// <summary>
        /// An active export counts as open, so callers keep sending while exporting even with no
        /// port; otherwise it is true only when the serial port exists and is open.
        /// </summary>
        public bool isOpen()
        {
            if (export != null)
            {
                return true;
            }
            if (transport == ETransport.SERIAL)
            {
                if (serialPort != null && serialPort.IsOpen)
                {
                    return true;
                }
            }
            return false;
           
        }

        /// <summary>
        /// Starts the optional hex trace, then opens the serial port only if a port name is set and
        /// the licence check passed.
        /// </summary>
        public void Open()
        {
            if (Protocols.Properties.Settings.Default.SRL_Tracing)
            {
                // The trace file is named after the port and overwritten, not appended, on every
                // Open. It is created before the port-name check, so it can exist even when no
                // port is opened.
                ioTrace = new System.IO.StreamWriter("LorvoDex_" + this.ComPort + ".txt", false);
            }
            // A null or blank port name leaves the protocol closed without any error.
            if (this.ComPort == null || this.ComPort.Trim().Length == 0)
            {                
                return;
            }            
            if (keyValid)
            {
                OpenSerial();       

            }
        }

        /// <summary>
        /// Allocates the receive buffer, opens the port at 8 data bits, no parity and one stop bit
        /// with RTS raised, then starts the send thread and the 500 ms poll timer and attaches the
        /// receive handler. Any exception along the way is reported in a message box instead of
        /// being thrown.
        /// </summary>
        private void OpenSerial()
        {
            try
            {
                if (keyValid)
                {
                    readBuffer = new byte[5000];
                  
                    serialPort = new SerialPort(ComPort, BaudRate, Parity.None, 8, StopBits.One);

                    serialPort.RtsEnable = true;
                    serialPort.Open();

                    // A reopen drops frames left from the previous session and clears the shutdown
                    // signal Close set; without the reset the new send thread would leave its loop
                    // on its first wait.
                    queue.Clear();
                    queueShutdown.Reset();

                    // The send thread starts before the poll timer, so the first Poll frame queued
                    // by a tick is written as soon as it is queued.
                    thread = new Thread(RS485SendThread);
                    thread.Start();

                    pollTimer = new System.Timers.Timer();
                    // 500 ms is the normal poll period; pollTimer_Tick puts it back after any
                    // longer interval a request has set.
                    pollTimer.Interval = 500;
                    pollTimer.Elapsed += new System.Timers.ElapsedEventHandler(pollTimer_Tick);

                    pollEnabled = true;

                    pollTimer.Start();
                    

                    // The handler is attached after the port opened; bytes that arrive before this
                    // are read on the next DataReceived call, as they stay in the port's input
                    // buffer.
                    serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(serialPort_DataReceived);
                    // Mono's SerialPort never raises DataReceived: read the port for it there
                    SerialPort sp = serialPort;
                    // Type.GetType("Mono.Runtime") is non-null only under Mono. The substitute
                    // thread checks BytesToRead every 2 ms and calls the same handler with sp as
                    // sender and null event args, which the handler does not read. It is a
                    // background thread, ends when the port closes, and on any exception waits 2
                    // ms and tries again.
                    if (Type.GetType("Mono.Runtime") != null)
                        new Thread(() => { while (sp.IsOpen) { try { if (sp.BytesToRead > 0) serialPort_DataReceived(sp, null); else Thread.Sleep(2); } catch { Thread.Sleep(2); } } }) { IsBackground = true }.Start();
                }
            }
            catch
            {
                MessageBox.Show("Cannot connect to Serial Port " + ComPort + ". Please check the port is not being used by any other software package.", "Control Lights", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            
        }

        /// <summary>
        /// Does nothing before Open or after Close, when there is no timer. Taking the timer lock
        /// means a tick or a request that is running finishes before polling is turned on or off.
        /// </summary>
        public void EnablePoll(bool enabled)
        {

            if (pollTimer == null)
            {
                return;
            }
            lock (pollTimer)
            {
                if (enabled)
                {
                    pollEnabled = true;
                    pollTimer.Start();
                }
                else
                {
                    pollTimer.Stop();
                    pollEnabled = false;
                }
            }
        }



        /// <summary>
        /// Appends the bytes waiting on the port to readBuffer, scans it for every complete SOM…EOM
        /// frame, unescapes each, computes its checksum and hands it to ProcessMessage, then moves
        /// any trailing partial frame to the start of the buffer. The lock on the port object is
        /// shared with ClearReadBuffer and WriteMsg, so neither a buffer clear nor a write can run
        /// in the middle of a parse.
        /// </summary>
        private void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;

            lock (sp)
            {
                //read the incomming data into the buffer
                int readSize = sp.BytesToRead;

                // If the new bytes would not fit, everything buffered is discarded and the read is
                // capped at the buffer size. E.g. with 4990 bytes buffered and 20 waiting, the
                // index drops to 0 and all 20 are read into a now empty buffer.
                if (readBufferIdx + readSize > readBuffer.Length)
                {
                    readBufferIdx = 0;  // something has gone wrong 'resync'
                    readSize = readSize > readBuffer.Length ? readBuffer.Length : readSize;
                }

                // Read can return fewer bytes than asked, so the index moves by the count actually
                // read.
                readBufferIdx += sp.Read(readBuffer, readBufferIdx, readSize);

                //search for frames within the receive buffer
                int idx = 0;
                // Index of the EOM that closed the last decoded frame; it stays 0 when no complete
                // frame was found, which leaves the buffer untouched for the next call.
                int decodeIdx = 0;

                while (idx != -1)
                {
                    // Finds the next unescaped SOM at or after idx; -1 ends the scan.
                    idx = FindMessageDemimiter(idx, SOM);
                    byte chk = 0;
                    //parse the frame 
                    if (idx != -1)
                    {
                        // The EOM search starts just after SOM. If none is found the frame is
                        // still arriving, idx becomes -1 and the loop ends, so its bytes wait in
                        // the buffer for the next call.
                        int endIdx = FindMessageDemimiter(idx + 1, EOM);

                        if (endIdx != -1)
                        {
                            //verified frame, extract data to a new array

                            List<byte> data = new List<byte>();

                            int i = idx + 1;

                            while (i < endIdx)
                            {
                                // An ESC is dropped and the byte after it is taken literally, so
                                // an escaped SOM, EOM or ESC ends up in data as its plain value.
                                if (readBuffer[i] == ESC)
                                {
                                    i++;
                                }

                                if (i < endIdx)
                                {
                                    // The checksum sums every payload byte except the last one
                                    // before EOM, which is the checksum the device sent; the test
                                    // is on the raw buffer index.
                                    if (i < endIdx - 1)   // but not the EOM
                                    {
                                        chk += readBuffer[i];
                                    }
                                    data.Add(readBuffer[i++]);
                                }
                            }

                            // Negates the 8-bit sum, the same rule as CalculateChecksum: payload
                            // bytes summing to 224 give 32, so a device checksum of 32 matches.
                            // ProcessMessage receives this computed value, not the byte from the
                            // frame.
                            chk = (byte)((chk ^ 0xff) + 1);

                            ProcessMessage(data.ToArray(), chk);

                            decodeIdx = endIdx;
                            // Scanning resumes after this EOM, so several frames that arrived in
                            // one read are all handled, in order.
                            idx = endIdx + 1;

                        }
                        else
                        {
                            idx = endIdx;
                        }
                    }

                }

                //shuffle down the buffer to remove decoded frames
                if (decodeIdx > 0)
                {
                    // When nothing but the last EOM, or less, is buffered, the buffer simply
                    // empties. Otherwise the bytes after that EOM move to the start: 12 bytes with
                    // the last EOM at index 7 leave bytes 8 to 11 as a new 4-byte buffer.
                    if (readBufferIdx <= decodeIdx + 1)
                    {
                        readBufferIdx = 0;

                    }
                    else
                    {
                        try
                        {
                            System.Array.Copy(readBuffer, decodeIdx + 1, readBuffer, 0, readBufferIdx - decodeIdx);
                            readBufferIdx = readBufferIdx - decodeIdx - 1;
                        }
                        catch
                        {
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Drops every buffered byte, partial frames included, so leftovers cannot be joined with
        /// the reply to the request that follows. It takes the same port lock as the parser, so the
        /// port must already be open.
        /// </summary>
        private void ClearReadBuffer()
        {
            lock(serialPort)
            {
                this.readBufferIdx = 0;
            }
        }

        /// <summary>
        /// Counts the ESC bytes just before idx, stopping at the first non-ESC byte or at startIdx,
        /// which is never counted; an odd count means the byte at idx is escaped. E.g. in 7F 81 the
        /// 81 is escaped, but in 7F 7F 81 the two ESCs are one escaped ESC and the 81 is a real
        /// EOM.
        /// </summary>
        private bool isCharEscaped(int startIdx, int idx)
        {
            int count = 0;
            int i = idx - 1;
            while (i > startIdx)
            {
                if (readBuffer[i] == ESC)
                {
                    count++;
                }
                else
                {
                    break;
                }
                i--;
            }
            if ((count % 2) != 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the buffer index of the next unescaped delimiter at or after startIdx within the
        /// valid bytes, or -1 when there is none or startIdx is past the data. An escaped match is
        /// skipped by searching again from just after it.
        /// </summary>
        private int FindMessageDemimiter(int startIdx, byte delimiter)
        {
            if (startIdx >= readBufferIdx)
            {
                return -1;
            }

            int idx = 0;
            try
            {
                idx = System.Array.IndexOf(readBuffer, delimiter, startIdx, readBufferIdx - startIdx);

                //walk over escaped characters
                while (idx > 1 && isCharEscaped(startIdx, idx))
                {
                    // The next search covers only the valid bytes after the escaped match; a miss
                    // gives -1, which fails idx > 1 and ends the loop, as do hits at positions 0
                    // and 1, which are never tested for escaping.
                    idx = System.Array.IndexOf(readBuffer, delimiter, idx+1, readBufferIdx - idx - 1);
                }
            }
            catch
            {
            }

            return idx;
        }




        /// <summary>
        /// Takes an unframed message and raises the event matching its type byte, decoding fields
        /// at fixed offsets. checksum is the value computed on receipt and is used only by SD card
        /// blocks and the comms test. Every exception, including reading past the end of a short
        /// message, is swallowed, so a malformed message is just dropped.
        /// </summary>
        private void ProcessMessage(byte[] msg, byte checksum)
        {
       

            try
            {
                // First byte is always the device ID. Second byte is then Command, Response, Event, etc followed by a data section  
                //       
                if (msg.Length < 2)
                {
                    // A message shorter than 2 bytes has no type byte and is ignored.
                    return;
                }
                // Type bytes with no case below are ignored without any event.
                MessageType messageType = (MessageType)msg[1];
                switch (messageType)
                {
                    case MessageType.Ping_Response:
                        {
                            // While a search runs, ping replies go only into searchResults and
                            // PingResponse is not raised.
                            if (searchThread!=null && searchResults!=null)
                            {
                                searchResults.Add(msg[0]);
                            }
                            else if (PingResponse != null)
                            {
                                PingResponse(msg[0]);
                            }
                            break;
                        }

                    case MessageType.SSEL_RequestReply:
                        {
                            // Sent by the show selection event

                            if (msg.Length != 3)
                            {
                                // Only a 3-byte message (device id, type, event number) is
                                // handled.
                                break;
                            }
                            int eventNumber = msg[2];
                            // 255 is the selector asking for its state, and a press while the
                            // buttons are disabled is answered the same way instead of selecting a
                            // show. Polling is paused while the replies are queued and resumed
                            // afterwards.
                            if (eventNumber == 255 || !this.showSelectorButtonsEnabled)
                            {
                                // Received request for show data
                                // Send back the unit details 
                                EnablePoll(false);
                                Thread.Sleep(10);

                                // Sends the current button state again; ShowSelector_Enable sends
                                // nothing without the interactive-shows licence bit.
                                ShowSelector_Enable(msg[0], showSelectorButtonsEnabled);

                                if (!this.showSelectorButtonsEnabled && lastShowSelectorText != null && lastShowSelectorText.Length > 0)
                                {
                                    ShowSelector_DisplayText(msg[0], lastShowSelectorText);
                                }
                                else
                                {
                                    // Sending "Connected." also replaces lastShowSelectorText,
                                    // since ShowSelector_DisplayText stores every text it sends.
                                    ShowSelector_DisplayText(msg[0], "Connected.");
                                }

                                EnablePoll(true);
                            }
                            else if (eventNumber > 0 && this.ShowSelection != null)
                            {
                                // Event numbers 1 to 254 select a show while the buttons are
                                // enabled; 0 is ignored.
                                ShowSelection(msg[0], eventNumber);
                            }
                            break;
                        }

                    case MessageType.Identify_Response:
                        {
                            // 33 bytes is exactly the fixed part
                            // EventIdentifyResponse.FromByteData reads: id, type, two 8-byte
                            // strings, a flags byte, four counters and 10 config bytes.
                            if (msg.Length >= 33 && IdentifyResponse != null)
                            {
                                // The 8-byte controller type at offsets 2 to 9 picks the parser.
                                // An SD4-020 reply gets the extended SD card layout, which reads
                                // far past 33 bytes, so a short one throws and is dropped by the
                                // catch at the end.
                                if (System.Text.Encoding.UTF8.GetString(msg, 2, 8).Trim().Trim() == "SD4-020")
                                {
                                    EventIdentifyResponse_SDCardV2 evt = new EventIdentifyResponse_SDCardV2();
                                    // Both parsers return true whenever they finish without
                                    // throwing, so this check only matters if FromByteData starts
                                    // returning false.
                                    if (!evt.FromByteData(msg))
                                    {
                                        break;
                                    }
                                    IdentifyResponse(this, evt);
                                }
                                else
                                {
                                    EventIdentifyResponse evt = new EventIdentifyResponse();
                                    if (!evt.FromByteData(msg))
                                    {
                                        break;
                                    }
                                    IdentifyResponse(this, evt);
                                }
                            }
                            break;
                        }
                    case MessageType.Identify_ResponseBasic:
                        {
                            // A basic reply of at least 20 bytes carries the id, type and firmware
                            // at the same offsets as the full reply, plus one config byte at
                            // offset 19 stored as Config[1].
                            if (msg.Length >= (4 * 5) && IdentifyResponse != null)
                            {
                                EventIdentifyResponse evt = new EventIdentifyResponse();
                                evt.ctrlId = msg[0];
                                evt.CtrlType = System.Text.Encoding.UTF8.GetString(msg, 2, 8).Trim();
                                evt.firmwareVer = System.Text.Encoding.UTF8.GetString(msg, 10, 8).Trim();
                                evt.Config[1] = msg[19];

                                IdentifyResponse(this, evt);
                                evt.DeviceType = "BASIC";
                            }
                            break;
                        }

                    case MessageType.Firmware_Ack:
                        {
                            // The byte after the type is passed to the handler as the error code.
                            if (this.FirmwareAck != null && msg.Length > 1)
                            {
                                this.FirmwareAck(msg[0], msg[2]);
                            }
                            break;
                        }

                    case MessageType.Sequence_Download_Ack:
                        {
                            if (this.SequenceDownloadAck != null && msg.Length > 1)
                            {
                                this.SequenceDownloadAck(msg[0], msg[2]);
                            }
                            break;
                        }


                    case MessageType.Sequence_Upload_Data:
                        {
                            // Sequence data under 5 bytes is ignored; otherwise every byte after
                            // the type, up to and including the final byte of the message, goes to
                            // the handler with the device id as a decimal string.
                            if (msg.Length < 5)
                            {
                                break;
                            }

                            if (SequenceBlockRecieved!=null)
                            {
                            int idx = 2;
                            List<byte> dat = new List<byte>();
                            while (idx < msg.Length)
                            {
                                dat.Add(msg[idx++]);
                            }

                            SequenceBlockRecieved(msg[0].ToString(), dat.ToArray());
                            }

                            break;
                        }

                    case MessageType.SDCard_RequestFilesReply:
                        {
                            // The fixed part is 11 bytes: id, type, an attribute byte, a 4-byte
                            // length and a 4-byte timestamp, both lowest byte first; the filename
                            // follows, one character per byte, and may be empty.
                            if (msg.Length > 10)
                            {
                                string filename = "";
                                int idx = 2;
                                SD_FileAttribs attributes = (SD_FileAttribs)msg[idx++];
                                // E.g. length bytes 00 10 00 00 give 0x1000 = 4096.
                                ulong length = msg[idx++] | ((ulong)msg[idx++] << 8) | ((ulong)msg[idx++] << 16) | ((ulong)msg[idx++] << 24);
                                ulong timestamp = msg[idx++] | ((ulong)msg[idx++] << 8) | ((ulong)msg[idx++] << 16) | ((ulong)msg[idx++] << 24);
                                while (idx < msg.Length)
                                {
                                    filename = filename + (char)msg[idx++]; 
                                }


                                if (SDCard_RequestFilesResponse != null)
                                {
                                    this.SDCard_RequestFilesResponse(msg[0].ToString(), filename, (byte)attributes, length, timestamp);
                                }
                            }
                            break;
                        }
                    case MessageType.SDCard_Ack:
                        {
                            if (SDCardAck!=null)
                            {
                                SDCardAck(msg[0].ToString(), msg[2]);
                            }
                            break;
                        }
                    case MessageType.SDCard_FileBlock:
                        {
                            if (SDCardDataBlock != null)
                            {
                                // Inbound blocks put the sequence number at offset 2 and the flags
                                // at offset 3, where 0x80 marks the last block; data runs from
                                // offset 4 to the byte before the last, and the last byte is the
                                // device's checksum.
                                byte seqNo = msg[2];
                                bool lastBlock = (msg[3] & 0x80) > 0 ? true : false;
                                
                                int idx = 4;
                                List<byte> dat = new List<byte>();
                                while (idx < msg.Length - 1)
                                {
                                    dat.Add(msg[idx++]);
                                }

                                // The expected number is one past the last accepted one, wrapping
                                // 255 to 0. A repeat of the last accepted block is acked with 0
                                // without being passed on again, and any other gap is acked with
                                // 1; both replies wait 20 ms first.
                                if (seqNo != (byte)(lastSeqNo + 1))
                                {
                                    Thread.Sleep(20);
                                    if (seqNo == lastSeqNo)
                                    {
                                        SDCard_Ack(msg[0].ToString(), 0);
                                    }
                                    else
                                    {
                                        SDCard_Ack(msg[0].ToString(), 1);
                                    }
                                    return;
                                }

                                // idx now points at the final byte, which is compared with the
                                // checksum computed on receipt; a mismatch is acked with 1 and the
                                // block is not passed on.
                                if (msg[idx]!= checksum)
                                {
                                    Thread.Sleep(20);
                                    SDCard_Ack(msg[0].ToString(), 1);
                                    return;
                                }

                                // The handler's return value is sent back as the ack; only 0
                                // advances lastSeqNo, so any other result leaves the same number
                                // expected again.
                                byte res = this.SDCardDataBlock(msg[0].ToString(), dat.ToArray(), lastBlock);
                                if (res == 0)
                                {
                                    lastSeqNo = seqNo;
                                }
                                SDCard_Ack(msg[0].ToString(), res);
                            }
                            break;
                        }

                    case MessageType.Wifi_Scan_APs_Reply:
                        {
                            // The reply is a run of entries, each an SSID, a comma, one
                            // security-type byte and one more byte that is skipped. E.g. bytes A B
                            // , 03 x give SSID "AB" with type 3, described as WPA2; characters
                            // after the last complete entry are dropped.
                            List<WifiAccessPoint> aps = new List<WifiAccessPoint>();

                            int i = 2; // the response number
                            
                            int length = msg.Length;
                            string ssid = "";
                            while (i < length)
                            {
                                if (msg[i] == ',')
                                {
                                    i++;
                                    WifiAccessPoint ap = new WifiAccessPoint();
                                    ap.SSID = ssid;
                                    ap.SecurityType = msg[i++];
                                    aps.Add(ap);
                                    i++;
                                    ssid = "";
                                    continue;
                                }
                                ssid = ssid + Convert.ToChar(msg[i++]);
                            }

                            if (WifiAccessPointScanResults != null)
                            {
                                WifiAccessPointScanResults(aps);
                            }
                            break;
                        }

                    // Byte 2 is the curve id, and everything after it, up to the end of the
                    // message, is passed as the curve data.
                    case MessageType.Curve_Data_Reply:
                        {
                            byte deviceId = msg[0];
                            byte curveId = msg[2];
                            List<byte> data = new List<byte>();

                            int i = 3;
 
                            while (i < msg.Length )
                            {
                                data.Add(msg[i++]);
                            }

                            if (this.CurveDataReply != null)
                            {
                                CurveDataReply(deviceId, curveId, data.ToArray());
                            }

                            break;
                        }
                    case MessageType.Curve_Mapping_Reply:
                        {
                            byte deviceId = msg[0];
                            List<byte> data = new List<byte>();

                            // Mapping data is every byte after the type byte, passed unchanged to
                            // the handler.
                            int i = 2;

                            while (i < msg.Length)
                            {
                                data.Add(msg[i++]);
                            }

                            if (this.CurveMappingReply != null)
                            {
                                CurveMappingReply(deviceId, data.ToArray());
                            }

                            break;
                        }
                    case MessageType.Curve_Data_Save_Reply:
                        {
                            byte deviceId = msg[0];
                            // Byte 2 names the curve the controller saved.
                            byte curveId = msg[2];
                            if (this.CurveDataSaveReply != null)
                            {
                                CurveDataSaveReply(deviceId, curveId);
                            }
                            break;
                        }

                    case MessageType.Curve_Mapping_Save_Reply:
                        {
                            byte deviceId = msg[0];
                            if (this.CurveMappingSaveReply != null)
                            {
                                CurveMappingSaveReply(deviceId);
                            }
                            break;
                        }



                    case MessageType.Whos_Online_Response:
                        {
                            if (this.WhosOnlineResponse != null)
                            {
                                WhosOnlineResponse(msg[0]);
                            }
                            break;
                        }

                    case MessageType.Identify_Response_Blocks:
                        {
                            // Replies under 26 bytes are ignored; decoding the rest is left to
                            // EventIdentityResponceGeneric.FromByteData.
                            if (msg.Length < 26)
                            {
                                break;
                            }

                            if (this.IdentifyResponse != null)
                            {
                                EventIdentityResponceGeneric evt = new EventIdentityResponceGeneric();
                                if (!evt.FromByteData(msg))
                                {
                                    break;
                                }
                                // Sets the id text from the decoded numeric id before handlers
                                // read it.
                                evt.ControllerIdString = evt.ctrlId.ToString();
                                this.IdentifyResponse(this,evt);
                            }

                            break;
                        }
                    case MessageType.Comms_Test_Echo:
                        {
                            byte deviceId = msg[0];
                            // Bytes 2 and 3 are the echoed length, high byte first, so 01 2C gives
                            // 300. The data is offset 4 up to the last byte, and the last byte is
                            // passed as the expected checksum next to the one computed on receipt.
                            int dataLength = msg[2];
                            dataLength = dataLength << 8;
                            dataLength += msg[3];
                            List<byte> data = new List<byte>();
                            int i = 4;

                            while (i < msg.Length - 1)
                            {
                                data.Add(msg[i++]);
                            }

                            if (this.CommsTestEcho != null)
                            {
                                this.CommsTestEcho(deviceId, data.ToArray(), dataLength, msg[i], checksum);
                            }

                            break;
                            
                        }
                    case MessageType.LCD_Display:
                        {
                            byte deviceId = msg[0];
                            string line1 = "";
                            string line2 = "";
                            int i = 2;

                            // Two length-prefixed lines: a length byte, that many characters, then
                            // the same for the second line. A length running past the end of the
                            // message throws and the reply is dropped.
                            byte len1 = msg[i++];

                            for (int idx = 0; idx < len1; idx++)
                            {
                                line1 = line1 + (char)msg[i++];
                            }

                            byte len2 = msg[i++];

                            for (int idx = 0; idx < len2; idx++)
                            {
                                line2 = line2 + (char)msg[i++];
                            }

                            if (this.LCD_DisplayMessage!=null)
                            {
                                this.LCD_DisplayMessage(deviceId, line1, line2);
                            }

                            break;
                        }
                 
                }
            }
            catch (Exception )
            {
            }
        }

        /// <summary>
        /// Stops, in order, the search thread, the poll timer, the send thread (through
        /// queueShutdown), the port and the trace. An exception ends that sequence early, but the
        /// port and timer fields are cleared either way, so isOpen reports closed afterwards.
        /// </summary>
        public void Close()
        {
            try
            {

                if (searchThread != null)
                {
                    searchThread.Abort();
                    searchThread = null;
                }

                if (pollTimer != null)
                {
                    // Locked so a tick or a request in progress finishes before the timer is
                    // disposed; the field is nulled so later ticks and requests see no timer.
                    lock (pollTimer)
                    {
                        pollTimer.Stop();
                        pollTimer.Dispose();
                        pollTimer = null;
                    }
                }

                // WaitAny reports the lowest signalled index, so the send thread takes any frames
                // still queued before it sees this signal.
                queueShutdown.Set();

                if (serialPort != null)
                {
                    serialPort.Close();
                    serialPort.Dispose();
                }

                if (ioTrace != null)
                {
                    ioTrace.Close();
                }
            }
            catch
            {
            }

            // Cleared outside the try, so even a failed close leaves the instance looking closed
            // to isOpen and to the null checks in the send and request paths.
            this.serialPort = null;
            this.pollTimer = null;
        }

        System.IO.StreamWriter ioTrace = null;

        /// <summary>
        /// Writes each byte as two lowercase hex digits and a space, one line per call, and flushes
        /// every time so the file holds everything traced so far.
        /// </summary>
        private void Trace(byte[] data)
        {
            if (ioTrace != null)
            {
                foreach (byte b in data)
                {
                    ioTrace.Write("{0:x2} ", b);
                }
                ioTrace.WriteLine("");
                ioTrace.Flush();
            }
        }


        /// <summary>
        /// Frames queued but not yet written. Callers can compare it with the limit they pass as
        /// discardQueueSize to the RGB methods.
        /// </summary>
        public int SendQueueSize()
        {
            lock (queue)
            {
                return queue.Count;
            }
        }
        /// <summary>
        /// Every frame built in this class goes through here to the serial path.
        /// </summary>
        private bool SendMsg(byte[] msg, int discardQueueSize = -1)
        {

                return SendMsgSerial(msg, discardQueueSize);



        }

        /// <summary>
        /// Routes a finished frame: with an export open it goes to the file with the current
        /// timestamp and counts as sent; otherwise it is queued for the send thread. Returns false
        /// when the licence check failed, no port exists, the frame was dropped because of
        /// discardQueueSize, or an exception occurred.
        /// </summary>
        public bool SendMsgSerial(byte[] msg, int discardQueueSize = -1)
        {
            bool res = false;
            try
            {
                if (!keyValid)
                {
                    return false;
                }

                if (export != null)
                {
                    if (exportType == EXPORT_FORMAT.SHOW_PLAYER)
                    {
                        lock (export)   // handle collision with show player thread
                        {
                            // Show-player record: 4-byte elapsed time, 1-byte net id, 4-byte
                            // length, then the whole frame with SOM and EOM, all numbers in
                            // BitConverter's machine byte order.
                            byte[] elapsedTime = BitConverter.GetBytes(exportElapsedTime);
                            export.Write(elapsedTime, 0, 4);
                            export.WriteByte(exportNetId);
                            byte[] len = BitConverter.GetBytes(msg.Length);
                            export.Write(len, 0, 4);
                            export.Write(msg, 0, msg.Length);
                        }
                    }
                    else
                    {

                            // SD Format - 4 byte time code, 2 byte length, length bytes of the message
                            lock (export)   // handle collision with show player thread
                            {
                                byte[] elapsedTime = BitConverter.GetBytes(exportElapsedTime);
                                export.Write(elapsedTime, 0, elapsedTime.Length);
                                // The cast binds to msg.Length before the subtraction, so GetBytes
                                // gets an int and only its first two bytes are written, the low
                                // ones on a little-endian machine. The record drops SOM and EOM: a
                                // 7-byte frame gives length 5 and bytes 1 to 5.
                                byte[] len = BitConverter.GetBytes((UInt16)msg.Length - 2);
                                export.Write(len, 0, 2);
                                // Exported bytes are never escaped, since only WriteMsg escapes.
                                export.Write(msg, 1, msg.Length - 2);
                            }

                        }
                    

                    // An exported frame never reaches the port, even when one is open.
                    return true;
                }


                // Before Open, or after Close, there is nowhere to send, so the frame is refused
                // rather than queued.
                if (serialPort == null)
                {
                    return false;
                }

                bool sent = false;

                lock (queue)
                {
                    // -1 means no limit. With discardQueueSize 2, a frame is queued while 0 to 2
                    // are waiting and dropped when 3 are.
                    if (discardQueueSize == -1 || queue.Count <= discardQueueSize)
                    {
                        queue.Enqueue(msg);
                        // queueSignal is a manual-reset event, so it stays set until the send
                        // thread finds the queue about to empty.
                        queueSignal.Set();
                        sent = true;
                    }
                }

                res = sent;
            }
            catch (Exception )
            {
                return false;
            }

            return res;
        }

        /// <summary>
        /// Escapes the frame and writes it to the port under the port lock; returns false if the
        /// port is gone or closed or the write throws.
        /// </summary>
        private bool WriteMsg(byte[] msg)
        {
            try
            {
                if (serialPort == null)
                {
                    return false;
                }

                // The checks run first so a frame with nothing to escape is written as it is. The
                // leading SOM and the trailing EOM are exempt; any ESC, any SOM after the first
                // byte and any EOM before the last get an ESC in front. E.g. 80 05 16 80 03 81
                // becomes 80 05 16 7F 80 03 81.
                if (System.Array.IndexOf(msg, ESC) >= 0 || System.Array.IndexOf(msg, SOM, 1) >= 0 || System.Array.IndexOf(msg, EOM, 0, msg.Length - 1) >= 0)
                {
                    List<byte> buf = new List<byte>();

                    for (int i = 0; i < msg.Length; i++)
                    {
                        if (msg[i] == ESC || (i > 0 && msg[i] == SOM) || (i < msg.Length - 1 && msg[i] == EOM))
                        {
                            buf.Add(ESC);
                        }
                        buf.Add(msg[i]);
                    }

                    msg = buf.ToArray();
                }

                // Shares the port lock with the receive parser and ClearReadBuffer, so a write
                // never runs during a parse.
                lock (serialPort)
                {
                    if (serialPort.IsOpen)
                    {
                        serialPort.Write(msg, 0, msg.Length);
                        return true;
                        
                    }
                }
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// Builds a frame with no payload: SOM, id, type, an optional checksum and EOM, so 4 or 5
        /// bytes.
        /// </summary>
        private void SendMsg(byte deviceId, MessageType msgType, bool useChecksum)
        {
            byte[] msg = new byte[useChecksum ? 5 : 4];

            int i = 0;
            msg[i++] = SOM;
            msg[i++] = deviceId;
            msg[i++] = (byte)msgType;

            if (useChecksum)
            {
                // The array is still one slot short of full here, so CalculateChecksum covers
                // exactly the id and type bytes.
                msg[i++] = CalculateChecksum(msg);
            }

            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// Sums bytes 1 to Length-3, skipping SOM and the two last slots kept for checksum and EOM,
        /// then negates the 8-bit sum so the covered bytes plus the checksum total 0 mod 256. The
        /// buffer must hold its full payload and be sized with exactly those two slots left. E.g.
        /// id 5, Bright (16), brightness 200 and channel 3 sum to 224 and give 32.
        /// </summary>
        private byte CalculateChecksum(byte[] data)
        {
            byte sum = 0;

            for (int i = 1; i < data.Length - 2; i++)
            {
                sum += data[i];
            }

            sum = (byte)((sum ^ 0xff) + 1);

            return sum;
        }


        /// <summary>
        /// Stops the timer so ticks cannot pile up, queues a Poll to device 0 under the timer lock,
        /// then restarts at 500 ms if polling is still enabled and the timer still exists. That
        /// restart also ends any longer interval a request set.
        /// </summary>
        private void pollTimer_Tick(object sender, EventArgs e)
        {
            if (pollTimer == null)
            {
                return;
            }
            pollTimer.Stop();
            lock (pollTimer)
            {
                try
                {
                    // The poll follows the SRL_UseChecksum setting, not SendCheckSum.
                    SendMsg(0, MessageType.Poll, Protocols.Properties.Settings.Default.SRL_UseChecksum);
                }
                catch
                {
                }
            }
            if(pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 500;
                pollTimer.Start();
            }
        }
        
        /// <summary>
        /// Before Open there is no timer and nothing is sent. The read buffer is cleared first so
        /// old partial frames cannot join the reply; the ping itself never carries a checksum.
        /// </summary>
        public void PingRequest(byte deviceId)
        {
            if (pollTimer == null)
            {
                return;
            }
            lock (pollTimer)
            {
                if (pollEnabled)
                {
                    pollTimer.Stop();
                }
                ClearReadBuffer();
                SendMsg(deviceId, MessageType.Ping_Request, false);

                if (pollEnabled)
                {
                    pollTimer.Start();
                }
            }
        }

        public void IdentificationRequest(byte deviceId)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }
                    ClearReadBuffer();
                    SendMsg(deviceId, MessageType.Identify_Request, Protocols.Properties.Settings.Default.SRL_UseChecksum);

                    if (pollEnabled)
                    {
                        pollTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Sent as one byte in Whos_Online_Request, so ANY, BASIC, PIXEL and SD go out as 0 to 3.
        /// </summary>
        public enum DeviceType { ANY, BASIC, PIXEL, SD }
        
        /// <summary>
        /// Broadcasts to device 0 with a device-type filter and ctrlRespMs, then delays the next
        /// poll by ctrlRespMs × 255 + 500 ms; with the default 3 that is 1265 ms, and with 255 it
        /// is 66025 ms.
        /// </summary>
        public void WhosOnlineRequest(DeviceType devType, byte ctrlRespMs = 3 )
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }
                    
                    
                    ClearReadBuffer();

                    // 6 bytes are SOM, id 0, type, device type, response time and EOM; the
                    // checksum setting adds a seventh.
                    byte[] buffer = new byte[Protocols.Properties.Settings.Default.SRL_UseChecksum ? 7 : 6];
                    int dataIdx = 0;
                    buffer[dataIdx++] = SOM;
                    buffer[dataIdx++] = 0;
                    buffer[dataIdx++] = (byte)MessageType.Whos_Online_Request;
                    buffer[dataIdx++] = (byte)devType;
                    buffer[dataIdx++] = ctrlRespMs;

                    if (Protocols.Properties.Settings.Default.SRL_UseChecksum)
                    {
                        buffer[dataIdx++] = CalculateChecksum(buffer);
                    }

                    buffer[dataIdx++] = EOM;

                    SendMsg(buffer);

                    if (pollEnabled)
                    {
                        pollTimer.Interval = (((int)ctrlRespMs)*255)+500;
                        pollTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Asks the device for a Wi-Fi scan and holds off the next poll for 10 s; the answer
        /// arrives as Wifi_Scan_APs_Reply.
        /// </summary>
        public void WifiScanAP(byte deviceId)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }


                    ClearReadBuffer();

                    byte[] buffer = new byte[Protocols.Properties.Settings.Default.SRL_UseChecksum ? 5 : 4];
                    int dataIdx = 0;
                    buffer[dataIdx++] = SOM;
                    buffer[dataIdx++] = deviceId;
                    buffer[dataIdx++] = (byte)MessageType.Wifi_Scan_APs;

                    if (Protocols.Properties.Settings.Default.SRL_UseChecksum)
                    {
                        buffer[dataIdx++] = CalculateChecksum(buffer);
                    }

                    buffer[dataIdx++] = EOM;

                    SendMsg(buffer);

                    if (pollEnabled)
                    {
                        pollTimer.Interval = 10000;
                        pollTimer.Start();
                    }
                }
            }
        }
        
        /// <summary>
        /// Unlike most requests it keeps the read buffer as it is, and it delays the next poll by 1
        /// s. curveNumber defaults to 0.
        /// </summary>
        public void RequestCurveData(byte deviceId, byte curveNumber = 0)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }


                    // 5 bytes are SOM, id, type, curve number and EOM; the checksum setting adds
                    // one more.
                    byte[] buffer = new byte[Protocols.Properties.Settings.Default.SRL_UseChecksum ? 6 : 5];
                    int dataIdx = 0;
                    buffer[dataIdx++] = SOM;
                    buffer[dataIdx++] = deviceId;
                    buffer[dataIdx++] = (byte)MessageType.Curve_Data_Request;
                    buffer[dataIdx++] = curveNumber;

                    if (Protocols.Properties.Settings.Default.SRL_UseChecksum)
                    {
                        buffer[dataIdx++] = CalculateChecksum(buffer);
                    }

                    buffer[dataIdx++] = EOM;

                    SendMsg(buffer);

                    if (pollEnabled)
                    {
                        pollTimer.Interval = 1000;
                        pollTimer.Start();
                    }
                }
            }
        }
        
        /// <summary>
        /// Sends the curve number and the table bytes unchanged, then delays the next poll by 2 s;
        /// the controller's answer comes back as Curve_Data_Save_Reply.
        /// </summary>
        public void SaveCurveData(byte deviceId, byte curveNumber, byte[] data)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }


                    // Sized for the payload plus the fixed bytes, so the checksum, when enabled,
                    // lands just before EOM as CalculateChecksum expects.
                    byte[] buffer = new byte[Protocols.Properties.Settings.Default.SRL_UseChecksum ? 6 + data.Length : 5 + data.Length];
                    int dataIdx = 0;
                    buffer[dataIdx++] = SOM;
                    buffer[dataIdx++] = deviceId;
                    buffer[dataIdx++] = (byte)MessageType.Curve_Data_Save_Request;
                    buffer[dataIdx++] = curveNumber;
                    foreach(byte b in data)
                    {
                        buffer[dataIdx++] = b;
                    }

                    if (Protocols.Properties.Settings.Default.SRL_UseChecksum)
                    {
                        buffer[dataIdx++] = CalculateChecksum(buffer);
                    }

                    buffer[dataIdx++] = EOM;

                    SendMsg(buffer);

                    if (pollEnabled)
                    {
                        pollTimer.Interval = 2000;
                        pollTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Clears the read buffer, requests the mapping table and delays the next poll by 1 s; the
        /// reply is passed on through CurveMappingReply.
        /// </summary>
        public void RequestCurveMapping(byte deviceId)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }
                    ClearReadBuffer();

                    byte[] buffer = new byte[Protocols.Properties.Settings.Default.SRL_UseChecksum ? 5 : 4];
                    int dataIdx = 0;
                    buffer[dataIdx++] = SOM;
                    buffer[dataIdx++] = deviceId;
                    buffer[dataIdx++] = (byte)MessageType.Curve_Mapping_Request;

                    if (Protocols.Properties.Settings.Default.SRL_UseChecksum)
                    {
                        buffer[dataIdx++] = CalculateChecksum(buffer);
                    }

                    buffer[dataIdx++] = EOM;

                    SendMsg(buffer);

                    if (pollEnabled)
                    {
                        pollTimer.Interval = 1000;
                        pollTimer.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Sends the mapping bytes unchanged after the type byte and delays the next poll by 2 s.
        /// </summary>
        public void SaveCurveMapping(byte deviceId, byte[] mapping)
        {
            if (pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }
                    ClearReadBuffer();

                    byte[] buffer = new byte[Protocols.Properties.Settings.Default.SRL_UseChecksum ? 5 + mapping.Length : 4 + mapping.Length];
                    int dataIdx = 0;
                    buffer[dataIdx++] = SOM;
                    buffer[dataIdx++] = deviceId;
                    buffer[dataIdx++] = (byte)MessageType.Curve_Mapping_Save_Request;

                    foreach (byte b in mapping)
                    {
                        buffer[dataIdx++] = b;
                    }

                   if (Protocols.Properties.Settings.Default.SRL_UseChecksum)
                    {
                        buffer[dataIdx++] = CalculateChecksum(buffer);
                    }

                    buffer[dataIdx++] = EOM;

                    SendMsg(buffer);

                    if (pollEnabled)
                    {
                        pollTimer.Interval = 2000;
                        pollTimer.Start();
                    }
                }
            }
        }


        /// <summary>
        /// Sent without pausing the poll timer or clearing the read buffer.
        /// </summary>
        public void InputStatusRequest(byte deviceId)
        {
            SendMsg(deviceId, MessageType.Input_Request, Protocols.Properties.Settings.Default.SRL_UseChecksum);

        }

        public void OutputStatusRequest(byte deviceId)
        {
            SendMsg(deviceId, MessageType.Output_Request, Protocols.Properties.Settings.Default.SRL_UseChecksum);

        }
        /// <summary>
        /// Always carries a checksum, whatever SendCheckSum says; the config bytes go in unchanged
        /// between the type and the checksum.
        /// </summary>
        public void Reconfigure(byte deviceId, byte[] config)
        {
            int i = 0;
            byte[] msg = new byte[5 + config.Length];
            msg[i++] = SOM;
            msg[i++] = deviceId;
            msg[i++] = (byte)MessageType.Reconfigure;

            for (int j = 0; j < config.Length; j++)
            {
                msg[i++] = config[j];
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg);
        }

        /// <summary>
        /// Sends the new device id and a baud-rate code as single bytes, always with a checksum.
        /// </summary>
        public void ReconfigureBasic(byte deviceId, byte newDeviceId, byte baudRate)
        {
            int i = 0;
            byte[] msg = new byte[7];
            msg[i++] = SOM;
            msg[i++] = deviceId;
            msg[i++] = (byte)MessageType.ReconfigureBasic;
            msg[i++] = newDeviceId;
            msg[i++] = baudRate;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;
            SendMsg(msg);
        }

       

        /// <summary>
        /// Follows SRL_UseChecksum and carries no payload.
        /// </summary>
        public void ResetChecksum(byte deviceId)
        {

            SendMsg(deviceId, MessageType.Reset_Checksum, Protocols.Properties.Settings.Default.SRL_UseChecksum);

        }

        /// <summary>
        /// Device 0 is refused, so no reset is ever sent to id 0; resetType is passed through as
        /// one byte, always with a checksum.
        /// </summary>
        public void ResetController(byte deviceId, byte resetType)
        {
            if (deviceId == 0)
            {
                return;
            }
            byte[] msg = new byte[6];
            int i = 0;

            msg[i++] = SOM;
            msg[i++] = deviceId;
            msg[i++] = (byte)MessageType.Reset_Controller;
            msg[i++] = resetType;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// Outside an update it sends a single-channel Bright frame at once; inside, it adds the
        /// channel to the group for this device and brightness. E.g. channels 1, 2 and 9 at
        /// brightness 200 on device 3 all land under the key "3_200".
        /// </summary>
        public void Brightness(string strDeviceId, int channelId, byte brightness)
        {
            if (this.updatePhaseStarted)
            {
                BrightnessData data = null;
                string key = strDeviceId + "_" + brightness.ToString();
                if (brightnessData.TryGetValue(key, out data))
                {
                    data.channelBitmask.AddChannel((byte)channelId);
                }
                else
                {
                    brightnessData.Add(key, new BrightnessData(strDeviceId, brightness, (byte)channelId));
                }
            }
            else
            {
                BrightnessSingle(strDeviceId, channelId, brightness);
            }
        }

        /// <summary>
        /// Ids that do not parse as integers send nothing. The id is cast to a byte, so 300 would
        /// go out as 44, and channelId keeps only its low 8 bits as well.
        /// </summary>
        public void BrightnessSingle(string strDeviceId, int channelId, byte brightness)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 7 : 6];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright;
                msg[i++] = brightness;
                msg[i++] = (byte)channelId;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// channelMask keeps only its low 8 bits; EndUpdate passes the mask byte stored under key
        /// 0.
        /// </summary>
        public void BrightnessLoByte(string strDeviceId, int channelMask, byte brightness)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 7 : 6];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_Lo;
                msg[i++] = brightness;
                msg[i++] = (byte)channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Same frame as BrightnessLoByte but with Bright_Hi; EndUpdate passes the mask byte stored
        /// under key 1.
        /// </summary>
        public void BrightnessHiByte(string strDeviceId, int channelMask, byte brightness)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 7 : 6];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_Hi;
                msg[i++] = brightness;
                msg[i++] = (byte)channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Carries both mask bytes, low then high; EndUpdate uses it when a group has mask bytes at
        /// keys 0 and 1 and no others.
        /// </summary>
        public void BrightnessDoubleByte(string strDeviceId, byte loChannels, byte hiChannels, byte brightness)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 8 : 7];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_Double;
                msg[i++] = brightness;
                msg[i++] = loChannels;
                msg[i++] = hiChannels;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Sends the mask length, then the starting mask index, then the mask bytes; EndUpdate
        /// gives the first key of each run as offset.
        /// </summary>
        public void BrightnessMultiByte(string strDeviceId, byte offset, byte[] mask, byte brightness)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 8 + mask.Length : 7 + mask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_Multi;
                msg[i++] = brightness;
                // The length is cast to a byte, so only its low 8 bits go out.
                msg[i++] = (byte)mask.Length;
                msg[i++] = offset;
                for (int j = 0; j < mask.Length; j++)
                {
                    msg[i++] = mask[j];
                }
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// One brightness for every channel of the device, with no mask.
        /// </summary>
        public void BrightnessAll(string strDeviceId, byte brightness)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 6 : 5];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_All;
                msg[i++] = brightness;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Channel 0 means all channels and is sent at once even during an update; other channels
        /// are grouped per device and colour during an update, or sent singly otherwise.
        /// </summary>
        public void RGBBrightness(string strDeviceId, int channelId, byte R, byte G, byte B)
        {
            if (channelId == 0)
            {
                BrightnessRGBAll(strDeviceId, R, G, B);
                return;
            }
            if (this.updatePhaseStarted)
            {
                RGBData data = null;
                // E.g. red 255, green 0, blue 0 on device 2 gives the key "2_255_0_0".
                string key = strDeviceId + "_" + R.ToString() + "_" + G.ToString() + "_" + B.ToString();
                if (rgbData.TryGetValue(key, out data))
                {
                    data.channelBitmask.AddChannel((byte)channelId);
                }
                else
                {
                    rgbData.Add(key, new RGBData(strDeviceId, R, G, B, (byte)channelId));
                }
            }
            else
            {
                BrightnessRGBSingle(strDeviceId, channelId, R, G, B);
            }
        }

        /// <summary>
        /// Channel ids are 1-based here and go out 0-based, so channel 1 is sent as 0.
        /// discardQueueSize lets the caller drop the frame when the send queue is backed up; the
        /// result says whether it was queued or exported.
        /// </summary>
        public bool BrightnessRGBSingle(string strDeviceId, int channelId, byte red, byte green, byte blue, int discardQueueSize = -1)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 9 : 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB;
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                msg[i++] = (byte)(channelId - 1);
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg, discardQueueSize);
            }
            return false;
        }

        /// <summary>
        /// One colour for every channel of the device; passes discardQueueSize through like
        /// BrightnessRGBSingle.
        /// </summary>
        public bool BrightnessRGBAll(string strDeviceId, byte red, byte green, byte blue, int discardQueueSize = -1)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 8 : 7];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_All;
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg, discardQueueSize);
            }
            return false;
        }

        /// <summary>
        /// The offset comes before the mask length here, the opposite order to BrightnessMultiByte;
        /// both are single bytes, and the length keeps only its low 8 bits.
        /// </summary>
        public bool BrightnessRGBMulti(string strDeviceId, byte red, byte green, byte blue, byte[] bitmask, byte offset)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 10 + bitmask.Length : 9 + bitmask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_Multi;
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                msg[i++] = offset;
                msg[i++] = (byte)bitmask.Length;
                for (int j = 0; j < bitmask.Length; j++)
                {
                    msg[i++] = bitmask[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg);
            }
            return false;
        }

        /// <summary>
        /// The offset and the mask length are 16-bit values, high byte first, so offset 300 is sent
        /// as 01 2C.
        /// </summary>
        public bool BrightnessRGBMultiLong(string strDeviceId, byte red, byte green, byte blue, byte[] bitmask, int offset)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 12 + bitmask.Length : 11 + bitmask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_Multi_Long;
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                msg[i++] = (byte)(offset >> 8); ;
                msg[i++] = (byte)(offset & 0xff);
                msg[i++] = (byte)(bitmask.Length >> 8); ;
                msg[i++] = (byte)(bitmask.Length & 0xff);

                for (int j = 0; j < bitmask.Length; j++)
                {
                    msg[i++] = bitmask[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg);
            }
            return false;
        }

        /// <summary>
        /// With COMPRESSION_V1 the whole job goes to DataCompression.ApplyCompressionV1 and its
        /// result is returned. Otherwise the data go out after a 16-bit length, high byte first, so
        /// for more than 65535 bytes only the low 16 bits of the length are sent.
        /// </summary>
        public bool BrightnessRGBRaw(string strDeviceId, byte[] data, LorvoDex.Protocols.LorvoDex_v1.CompressionMode compression = CompressionMode.NO_COMPRESSION)
        {
            if (compression == CompressionMode.COMPRESSION_V1)
            {
                return DataCompression.ApplyCompressionV1(this, strDeviceId, data);
            }
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? data.Length + 7 : data.Length + 6];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_Raw;
                msg[i++] = (byte)(data.Length >> 8);
                msg[i++] = (byte)(data.Length & 0xff);

                for (int j = 0; j < data.Length; j++)
                {
                    msg[i++] = data[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg);
            }
            return false;
        }
        /// <summary>
        /// Compression is used only at offset 0; any other offset sends the data uncompressed as
        /// Bright_RGB_RawOffset, with a 16-bit offset and length, high bytes first.
        /// </summary>
        public bool BrightnessRGBRawOffset(string strDeviceId, byte[] data, int offset, LorvoDex.Protocols.LorvoDex_v1.CompressionMode compression = CompressionMode.NO_COMPRESSION)
        {
            if (compression == CompressionMode.COMPRESSION_V1 && offset == 0)
            {
                return DataCompression.ApplyCompressionV1(this, strDeviceId, data);
            }
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? data.Length + 9 : data.Length + 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_RawOffset;
                msg[i++] = (byte)(offset >> 8);
                msg[i++] = (byte)(offset & 0xff);
                msg[i++] = (byte)(data.Length >> 8);
                msg[i++] = (byte)(data.Length & 0xff);

                for (int j = 0; j < data.Length; j++)
                {
                    msg[i++] = data[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg);
            }
            return false;
        }

        /// <summary>
        /// Builds the same Bright_RGB_RawOffset frame as BrightnessRGBRawOffset, with the same rule
        /// that compression applies only at offset 0.
        /// </summary>
        public bool BrightnessRGBRaw(string strDeviceId, byte[] data, int channelOffset, LorvoDex.Protocols.LorvoDex_v1.CompressionMode compression = CompressionMode.NO_COMPRESSION)
        {
            if (compression == CompressionMode.COMPRESSION_V1 && channelOffset == 0)
            {
                return DataCompression.ApplyCompressionV1(this, strDeviceId, data);
            }
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? data.Length + 9 : data.Length + 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_RawOffset;
                msg[i++] = (byte)(channelOffset >> 8);
                msg[i++] = (byte)(channelOffset & 0xff);
                msg[i++] = (byte)(data.Length >> 8);
                msg[i++] = (byte)(data.Length & 0xff);

                for (int j = 0; j < data.Length; j++)
                {
                    msg[i++] = data[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg);
            }
            return false;
        }

        /// <summary>
        /// Sends caller-prepared data as Bright_RGB_EncodedV1 without changing it, behind the same
        /// 16-bit length header as the raw form.
        /// </summary>
        public bool BrigtnessRGBRawEncoded(string strDeviceId, byte[] data)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? data.Length + 7 : data.Length + 6];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Bright_RGB_EncodedV1;
                msg[i++] = (byte)(data.Length >> 8);
                msg[i++] = (byte)(data.Length & 0xff);

                for (int j = 0; j < data.Length; j++)
                {
                    msg[i++] = data[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                return SendMsg(msg);
            }
            return false;
        }
        
        /// <summary>
        /// Outside an update, channel -1 sends to all channels. Inside, the channel joins the group
        /// for this device, brightness, effect and speed, and -1 would be stored as channel 255 by
        /// the byte cast.
        /// </summary>
        public void Effect(string strDeviceId, int channelId, byte brightness, byte effectType, byte effectSpeed)
        {
            if (!this.updatePhaseStarted)
            {
                if (channelId == -1)
                {
                    EffectAll(strDeviceId, brightness, effectType, effectSpeed);
                }
                else
                {
                    EffectSingle(strDeviceId, channelId, brightness, effectType, effectSpeed);
                }
            }
            else
            {
                EffectData data = null;
                string key = strDeviceId + "_" + brightness.ToString() +"_"+ effectType.ToString()+"_"+effectSpeed.ToString();
                if (effectData.TryGetValue(key, out data))
                {
                    data.channelBitmask.AddChannel((byte)channelId);
                }
                else
                {
                    effectData.Add(key, new EffectData(strDeviceId, brightness, (byte)channelId, effectType, effectSpeed));
                }
            }
        }

        /// <summary>
        /// Byte order after the type: brightness, effect type, speed, then the channel; each int
        /// keeps only its low 8 bits.
        /// </summary>
        public void EffectSingle(string strDeviceId, int channelId, int brightness, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 9 : 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Effects;
                msg[i++] = (byte)brightness;
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)channelId;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Same layout as EffectSingle with a low-byte channel mask in place of the channel.
        /// </summary>
        public void EffectLoByte(string strDeviceId, int channelMask, int brightness, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 9 : 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Effects_Lo;
                msg[i++] = (byte)brightness;
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        public void EffectHiByte(string strDeviceId, int channelMask, int brightness, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 9 : 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Effects_Hi;
                msg[i++] = (byte)brightness;
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Low mask byte first, then high, after the effect speed.
        /// </summary>
        public void EffectDoubleByte(string strDeviceId, int channelMaskLo, int channelMaskHi, int brightness, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 10 : 9];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Effects_Double;
                msg[i++] = (byte)brightness;
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)channelMaskLo;
                msg[i++] = (byte)channelMaskHi;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// The mask length comes before the offset, as in BrightnessMultiByte; the offset keeps
        /// only its low 8 bits.
        /// </summary>
        public void EffectMultiByte(string strDeviceId, int offset, byte[] mask, int brightness, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 10 + mask.Length : 9 + mask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Effects_Multi;
                msg[i++] = (byte)brightness;
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)mask.Length;
                msg[i++] = (byte)offset;
                for (int j = 0; j < mask.Length; j++)
                {
                    msg[i++] = mask[j];
                }
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Effect on every channel of the device, with no channel field.
        /// </summary>
        public void EffectAll(string strDeviceId, int brightness, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 8 : 7];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Effects_All;
                msg[i++] = (byte)brightness;
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Channel -1 means all channels outside an update. The duration is cut to whole
        /// milliseconds before FadeAll or FadeSingle gets it; inside an update the group key
        /// includes the duration as text.
        /// </summary>
        public void Fade(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs)
        {
            if (!this.updatePhaseStarted)
            {
                if (channelId == -1)
                {
                    FadeAll(strDeviceId, startBrightness, endBrightness, (int)DurationMs);
                }
                else
                {
                    FadeSingle(strDeviceId, channelId, startBrightness, endBrightness, (int)DurationMs);
                }
            }
            else
            {
                FadeData data = null; 
                string key = strDeviceId + "_" + startBrightness.ToString()+"_"+ endBrightness.ToString()+"_"+ startBrightness.ToString()+"_"+ DurationMs.ToString();
                if (fadeData.TryGetValue(key, out data))
                {
                    data.channelBitmask.AddChannel((byte)channelId);
                }
                else
                {
                    fadeData.Add(key, new FadeData(strDeviceId, startBrightness, endBrightness, DurationMs, (byte)channelId));
                }
            }
        }

        public void FadeSingle(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                // The duration goes on the wire in 20 ms units, high byte first: 1500 ms gives 75
                // (00 4B). Beyond 65535 units, about 1311 s, only the low 16 bits are kept.
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 10 : 9];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Fade;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)channelId;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Same layout as FadeSingle with a low-byte channel mask in place of the channel.
        /// </summary>
        public void FadeLoByte(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 10 : 9];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Fade_Lo;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Same layout as FadeLoByte with Fade_Hi; EndUpdate passes the mask byte stored under key
        /// 1.
        /// </summary>
        public void FadeHiByte(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 10 : 9];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Fade_Hi;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Both mask bytes follow the duration, low then high.
        /// </summary>
        public void FadeDoubleByte(string strDeviceId, byte channelMaskLo, byte channelMaskHi, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 11 : 10];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Fade_Double;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = channelMaskLo;
                msg[i++] = channelMaskHi;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Mask length comes before offset, matching BrightnessMultiByte; durations use the same 20
        /// ms units as FadeSingle.
        /// </summary>
        public void FadeMultiByte(string strDeviceId, byte offset, byte[] mask, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 11 + mask.Length : 10 + mask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Fade_Multi;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)mask.Length;
                msg[i++] = offset;
                for (int j = 0; j < mask.Length; j++)
                {
                    msg[i++] = mask[j];
                }
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Fade on every channel of the device, with no channel field.
        /// </summary>
        public void FadeAll(string strDeviceId, byte startBrightness, byte endBrightness, double DurationMs)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 9 : 8];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.Fade_All;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }


        /// <summary>
        /// Channel 0 fades all channels at once even during an update. Otherwise, inside an update,
        /// the key includes the fade direction, so an up fade and a down fade with the same colours
        /// stay separate groups.
        /// </summary>
        public void RGBFade(string strDeviceId, int channelId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {
            if (channelId == 0)
            {
                FadeRGBAll(strDeviceId, red, green, blue, lowColour, DurationMs, fadeUp);
                return;
            }


            if (!this.updatePhaseStarted)
            {
                FadeRGBSingle(strDeviceId, channelId, red, green, blue, lowColour, DurationMs, fadeUp);
            }
            else
            {
                RGBFadeData data = null; 
                string key = strDeviceId + "_" + red.ToString() + "_" + green.ToString() + "_" + blue.ToString() + "_" + lowColour.ToString() + "_" + DurationMs.ToString() + "_" + fadeUp.ToString();
                if (rgbFadeData.TryGetValue(key, out data))
                {
                    data.channelBitmask.AddChannel((byte)channelId);
                }
                else
                {
                    rgbFadeData.Add(key, new RGBFadeData(strDeviceId, red, green, blue, lowColour, DurationMs, fadeUp, (byte)channelId));
                }
            }
        }

        /// <summary>
        /// Turns a fade's size and duration into one rate byte. It takes the largest of red, green
        /// and blue and halves its distance to the end value, then divides by 20 × the duration in
        /// seconds.
        /// </summary>
        private byte CalculateRGBFadeRate(byte red, byte green, byte blue, byte end, double DurationMs)
        {
            double d = DurationMs / 1000.0;

            byte v = 0;

            // determine who has highest value

            // get max
            int max = red;
            if (green > max) max = green;
            if (blue > max) max = blue;


            // calculate delta
            float dv = (float)((System.Math.Abs(max - end) / 2));

            // The integer division happens before the float conversion, so a 255-to-0 fade gives
            // dv 127, not 127.5.
            float val = (float)(dv / (20.0 * d));

            // The top two bits select a scale: under 1 s the rate is sent as it is with 0xC0 set,
            // under 5 s tenfold with 0x80 set, otherwise hundredfold with neither. E.g. 255 to 0
            // gives 12 | 0xC0 = 0xCC over 0.5 s, 31 | 0x80 = 0x9F over 2 s, and 63 over 10 s.
            if (d < 1)
            {
                v = (byte)val;
                v = (byte)(v | 0xC0);
            }
            else if (d < 5)
            {
                v = (byte)(val * 10);
                v = (byte)(v | 0x80);
            }
            else
            {
                v = (byte)((float)(val * 100));
            }

            return v;
        }

        /// <summary>
        /// The message type carries the direction, and the 1-based channel goes out 0-based as in
        /// BrightnessRGBSingle.
        /// </summary>
        public void FadeRGBSingle(string strDeviceId, int channelId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 11 : 10];

                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                if (fadeUp)
                {
                    msg[i++] = (byte)MessageType.Fade_RGB_Up;
                }
                else
                {
                    msg[i++] = (byte)MessageType.Fade_RGB_Down;
                }
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                msg[i++] = lowColour;
                msg[i++] = CalculateRGBFadeRate(red, green, blue, lowColour, DurationMs);
                msg[i++] = (byte)(channelId - 1);
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Like FadeRGBSingle with no channel byte, for every channel of the device.
        /// </summary>
        public void FadeRGBAll(string strDeviceId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 10 : 9];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                if (fadeUp)
                {
                    msg[i++] = (byte)MessageType.Fade_RGB_All_Up;
                }
                else
                {
                    msg[i++] = (byte)MessageType.Fade_RGB_All_Down;
                }
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                msg[i++] = lowColour;
                msg[i++] = CalculateRGBFadeRate(red,green,blue,lowColour,DurationMs);
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// The offset comes before the mask length, the same order as BrightnessRGBMulti; EndUpdate
        /// sends runs of at most 10 mask bytes through here.
        /// </summary>
        public void FadeRGBMulti(string strDeviceId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp, byte[] bitmask, byte offset)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                byte[] msg = new byte[SendCheckSum ? 12 + bitmask.Length : 11 + bitmask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                if (fadeUp)
                {
                    msg[i++] = (byte)MessageType.Fade_RGB_Multi_Up;
                }
                else
                {
                    msg[i++] = (byte)MessageType.Fade_RGB_Multi_Down;
                }
                msg[i++] = red;
                msg[i++] = green;
                msg[i++] = blue;
                msg[i++] = lowColour;
                msg[i++] = CalculateRGBFadeRate(red, green, blue, lowColour, DurationMs);
                msg[i++] = offset;
                msg[i++] = (byte)bitmask.Length;
                for (int j = 0; j < bitmask.Length; j++)
                {
                    msg[i++] = bitmask[j];
                }

                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Here channel 0, not -1 as in Effect and Fade, means all channels outside an update.
        /// </summary>
        public void FadeWithEffect(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double durationMs, byte effectType, byte effectSpeed)
        {
            if (!this.updatePhaseStarted)
            {
                if (channelId == 0)
                {
                    FadeAllWithEffect(strDeviceId, startBrightness, endBrightness, durationMs, effectType, effectSpeed);
                }
                else
                {
                    FadeSingleWithEffect(strDeviceId, channelId, startBrightness, endBrightness, durationMs, effectType, effectSpeed);
                }
            }
            else
            {
                FadeEffectData data = null; 
                string key = strDeviceId + "_" + startBrightness.ToString()+"_"+ endBrightness.ToString()+"_"+ startBrightness.ToString()+"_"+ durationMs.ToString()+"_"+ effectType.ToString()+"_"+ effectSpeed.ToString();
                if (fadeEffectData.TryGetValue(key, out data))
                {
                    data.channelBitmask.AddChannel((byte)channelId);
                }
                else
                {
                    fadeEffectData.Add(key, new FadeEffectData(strDeviceId, startBrightness, endBrightness, durationMs, (byte)channelId, effectType, effectSpeed));
                }
            }
        }

        /// <summary>
        /// Byte order after the type: start, end, the duration in 20 ms units high byte first,
        /// effect type, speed and channel.
        /// </summary>
        public void FadeSingleWithEffect(string strDeviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 12 : 11];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.FadeEffects;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)channelId;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Same layout as FadeSingleWithEffect with a low-byte channel mask in place of the
        /// channel.
        /// </summary>
        public void FadeLoByteWithEffect(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 12 : 11];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.FadeEffects_Lo;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Same layout as FadeLoByteWithEffect with FadeEffects_Hi; EndUpdate passes the mask byte
        /// stored under key 1.
        /// </summary>
        public void FadeHiByteWithEffect(string strDeviceId, byte channelMask, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 12 : 11];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.FadeEffects_Hi;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = channelMask;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Both mask bytes, low then high, follow the effect speed.
        /// </summary>
        public void FadeDoubleByteWithEffect(string strDeviceId, byte channelMaskLo, byte channelMaskHi, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 13 : 12];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.FadeEffects_Double;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = channelMaskLo;
                msg[i++] = channelMaskHi;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Takes the mask before the offset, unlike the other Multi methods, but still sends the
        /// mask length and then the offset.
        /// </summary>
        public void FadeMultiByteWithEffect(string strDeviceId, byte[] mask, byte offset, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 13 + mask.Length : 12 + mask.Length];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.FadeEffects_Multi;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                msg[i++] = (byte)mask.Length;
                msg[i++] = offset;
                for (int j = 0; j < mask.Length; j++)
                {
                    msg[i++] = mask[j];
                }
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Fade with an effect on every channel of the device, with no mask.
        /// </summary>
        public void FadeAllWithEffect(string strDeviceId, byte startBrightness, byte endBrightness, double DurationMs, int effectType, int effectSpeed)
        {
            int deviceId = 0;
            if (int.TryParse(strDeviceId, out deviceId))
            {
                int intDuration = (int)((DurationMs * 50) / 1000);
                byte[] msg = new byte[SendCheckSum ? 11 : 10];
                int i = 0;
                msg[i++] = SOM;
                msg[i++] = (byte)deviceId;
                msg[i++] = (byte)MessageType.FadeEffects_All;
                msg[i++] = startBrightness;
                msg[i++] = endBrightness;
                msg[i++] = (byte)(intDuration >> 8);
                msg[i++] = (byte)(intDuration & 0xff);
                msg[i++] = (byte)effectType;
                msg[i++] = (byte)effectSpeed;
                if (SendCheckSum)
                {
                    msg[i++] = CalculateChecksum(msg);
                }
                msg[i++] = EOM;

                SendMsg(msg);
            }
        }

        /// <summary>
        /// Starts a batch by discarding any groups left from an earlier one, so nothing gathered
        /// before it is sent by the next EndUpdate.
        /// </summary>
        public void BeginUpdate(bool clearAll=false)
        {
            updatePhaseStarted = true;
            brightnessData.Clear();
            effectData.Clear();
            fadeData.Clear();
            fadeEffectData.Clear();
            rgbData.Clear();
            rgbFadeData.Clear();
        }
        
        /// <summary>
        /// Turns batching off first, so the sends below go out directly, then sends every group.
        /// The form is chosen by which mask keys a group has: the double, low or high forms when
        /// only keys 0 and 1 occur, one Multi frame for a single other key, and runs of Multi
        /// frames otherwise. Brightness groups go out sorted by device id and brightness, the
        /// others in the order their dictionaries yield them.
        /// </summary>
        public void EndUpdate()
        {
            updatePhaseStarted = false;
            foreach (BrightnessData bd in brightnessData.Values.OrderBy(d => d.deviceId).ThenBy(d=>d.brightness))
            {
                bool ch0 = bd.channelBitmask.bitmasks.ContainsKey(0);
                bool ch1 = bd.channelBitmask.bitmasks.ContainsKey(1);
                int len = bd.channelBitmask.bitmasks.Count;
                // Exactly keys 0 and 1 fit the two-byte form; key 0 or key 1 alone uses the
                // one-byte forms.
                if (ch0 && ch1 && len == 2)
                {
                    this.BrightnessDoubleByte(bd.deviceId, bd.channelBitmask.bitmasks[0], bd.channelBitmask.bitmasks[1], bd.brightness);
                }           
                else if (ch0 && len == 1)
                {
                    BrightnessLoByte(bd.deviceId, bd.channelBitmask.bitmasks[0], bd.brightness);
                }
                else if (ch1 && len == 1)
                {
                    BrightnessHiByte(bd.deviceId, bd.channelBitmask.bitmasks[1], bd.brightness);
                }
                else if (len == 1)
                {
                    // A single key other than 0 or 1 becomes one Multi frame whose offset is that
                    // key.
                    BrightnessMultiByte(bd.deviceId, bd.channelBitmask.bitmasks.Keys[0], bd.channelBitmask.bitmasks.Values.ToArray(), bd.brightness);
                }
                else
                {
                    // Splits the mask into runs, each sent as one Multi frame. E.g. keys 0, 2 and
                    // 9 give offset 0 with bytes [v0, 0, v2], then offset 9 with [v9].
                    int i = 0;
                    List<byte> mask = new List<byte>();
                    while (i < len)
                    {
                        byte key = bd.channelBitmask.bitmasks.Keys[i];
                        int keyVal = key;
                        // A key no more than 4 past the next expected index stays in the current
                        // run, with a zero byte for each index skipped; a larger gap ends the run,
                        // and that key starts the next frame.
                        while (i < len && (keyVal + 4) >= bd.channelBitmask.bitmasks.Keys[i])
                        {
                            if (bd.channelBitmask.bitmasks.Keys[i] > keyVal)
                            {
                                mask.Add(0);
                                keyVal++;
                            }
                            else
                            {
                                mask.Add(bd.channelBitmask.bitmasks.Values[i]);
                                keyVal++;
                                i++;
                            }
                        }
                        BrightnessMultiByte(bd.deviceId, key, mask.ToArray(), bd.brightness);
                        // Cleared after each frame, so every run starts with an empty mask.
                        mask.Clear();
                    }
                }
            }

            // Fade groups use the same form choice and run splitting as the brightness groups.
            foreach(FadeData fd in fadeData.Values)
            {
                bool ch0 = fd.channelBitmask.bitmasks.ContainsKey(0);
                bool ch1 = fd.channelBitmask.bitmasks.ContainsKey(1);
                int len = fd.channelBitmask.bitmasks.Count;
                if (ch0 && ch1 && len == 2)
                {
                    this.FadeDoubleByte(fd.deviceId, fd.channelBitmask.bitmasks[0], fd.channelBitmask.bitmasks[1], fd.startBrightness, fd.endBrightness, fd.durationMS);
                }
                else if (ch0 && len == 1)
                {
                    FadeLoByte(fd.deviceId, fd.channelBitmask.bitmasks[0], fd.startBrightness, fd.endBrightness, fd.durationMS);
                }
                else if (ch1 && len == 1)
                {
                    FadeHiByte(fd.deviceId, fd.channelBitmask.bitmasks[1], fd.startBrightness, fd.endBrightness, fd.durationMS);
                }
                else if (len == 1)
                {
                    FadeMultiByte(fd.deviceId, fd.channelBitmask.bitmasks.Keys[0], fd.channelBitmask.bitmasks.Values.ToArray(), fd.startBrightness, fd.endBrightness, fd.durationMS);
                }
                else
                {
                    int i = 0;
                    List<byte> mask = new List<byte>();
                    while (i < len)
                    {
                        byte key = fd.channelBitmask.bitmasks.Keys[i];
                        int keyVal = key;
                        while (i < len && (keyVal + 4) >= fd.channelBitmask.bitmasks.Keys[i])
                        {
                            if (fd.channelBitmask.bitmasks.Keys[i] > keyVal)
                            {
                                mask.Add(0);
                                keyVal++;
                            }
                            else
                            {
                                mask.Add(fd.channelBitmask.bitmasks.Values[i]);
                                keyVal++;
                                i++;
                            }
                        }
                        FadeMultiByte(fd.deviceId, key, mask.ToArray(), fd.startBrightness, fd.endBrightness, fd.durationMS);
                        mask.Clear();
                    }
                }
            }
            // Effect groups use the same form choice and run splitting as the brightness groups.
            foreach (EffectData ed in effectData.Values)
            {
                bool ch0 = ed.channelBitmask.bitmasks.ContainsKey(0);
                bool ch1 = ed.channelBitmask.bitmasks.ContainsKey(1);
                int len = ed.channelBitmask.bitmasks.Count;
                if (ch0 && ch1 && len == 2)
                {
                    this.EffectDoubleByte(ed.deviceId, ed.channelBitmask.bitmasks[0], ed.channelBitmask.bitmasks[1], ed.brightness, ed.effect, ed.effectSpeed);
                }
                else if (ch0 && len == 1)
                {
                    EffectLoByte(ed.deviceId, ed.channelBitmask.bitmasks[0], ed.brightness, ed.effect, ed.effectSpeed);
                }
                else if (ch1 && len == 1)
                {
                    EffectHiByte(ed.deviceId, ed.channelBitmask.bitmasks[1], ed.brightness, ed.effect, ed.effectSpeed);
                }
                else if (len == 1)
                {
                    EffectMultiByte(ed.deviceId, ed.channelBitmask.bitmasks.Keys[0], ed.channelBitmask.bitmasks.Values.ToArray(), ed.brightness, ed.effect, ed.effectSpeed);
                }
                else
                {
                    int i = 0;
                    List<byte> mask = new List<byte>();
                    while (i < len)
                    {
                        byte key = ed.channelBitmask.bitmasks.Keys[i];
                        int keyVal = key;
                        while (i < len && (keyVal + 4) >= ed.channelBitmask.bitmasks.Keys[i])
                        {
                            if (ed.channelBitmask.bitmasks.Keys[i] > keyVal)
                            {
                                mask.Add(0);
                                keyVal++;
                            }
                            else
                            {
                                mask.Add(ed.channelBitmask.bitmasks.Values[i]);
                                keyVal++;
                                i++;
                            }
                        }
                        EffectMultiByte(ed.deviceId, key, mask.ToArray(), ed.brightness, ed.effect, ed.effectSpeed);
                        mask.Clear();
                    }
                }
            }
            // Fade-with-effect groups use the same scheme, reading the key 0 and key 1 bytes with
            // TryGetValue in place of indexing.
            foreach (FadeEffectData ed in fadeEffectData.Values)
            {
                byte keyLo = 0;
                byte keyHi = 0;
                int len = ed.channelBitmask.bitmasks.Count;
                bool ch0 = ed.channelBitmask.bitmasks.TryGetValue(0, out keyLo);
                bool ch1 = ed.channelBitmask.bitmasks.TryGetValue(1, out keyHi);
                if (ch0 && ch1 && len ==2)
                {
                    this.FadeDoubleByteWithEffect(ed.deviceId, keyLo, keyHi, ed.startBrightness, ed.endBrightness, ed.durationMS, ed.effect, ed.effectSpeed);
                }
                else if (ch0 && len == 1)
                {
                    FadeLoByteWithEffect(ed.deviceId, keyLo, ed.startBrightness, ed.endBrightness, ed.durationMS, ed.effect, ed.effectSpeed);
                }
                else if (ch1 && len == 1)
                {
                    FadeHiByteWithEffect(ed.deviceId, keyHi, ed.startBrightness, ed.endBrightness, ed.durationMS, ed.effect, ed.effectSpeed);
                }
                else if (len == 1)
                {
                    FadeMultiByteWithEffect(ed.deviceId, ed.channelBitmask.bitmasks.Values.ToArray(), ed.channelBitmask.bitmasks.Keys[0], ed.startBrightness, ed.endBrightness, ed.durationMS, ed.effect, ed.effectSpeed);
                }
                else
                {
                    int i = 0;
                    List<byte> mask = new List<byte>();
                    while (i < len)
                    {
                        byte key = ed.channelBitmask.bitmasks.Keys[i];
                        int keyVal = key;
                        while (i < len && (keyVal + 4) >= ed.channelBitmask.bitmasks.Keys[i])
                        {
                            if (ed.channelBitmask.bitmasks.Keys[i] > keyVal)
                            {
                                mask.Add(0);
                                keyVal++;
                            }
                            else
                            {
                                mask.Add(ed.channelBitmask.bitmasks.Values[i]);
                                keyVal++;
                                i++;
                            }
                        }
                        FadeMultiByteWithEffect(ed.deviceId, mask.ToArray(), key, ed.startBrightness, ed.endBrightness, ed.durationMS, ed.effect, ed.effectSpeed);
                        mask.Clear();
                    }
                }
            }

            // One list reused for every RGB and RGB-fade group; each group ends by sending and
            // clearing it.
            List<byte> mask2 = new List<byte>();    
            foreach(RGBData rgb in rgbData.Values)
            {
                int i = 0;
                foreach (var kvp in rgb.channelBitmask.bitmasks)
                {
                    if (kvp.Value >= 1)
                    {
                        // A run breaks when the key is not the next index after the run or the run
                        // already holds 10 bytes; the run so far is sent at offset i and the new
                        // run starts at this key. E.g. keys 0, 1, 2 and 5 give offset 0 with three
                        // bytes, then offset 5 with one; zero-valued entries are skipped.
                        if ((kvp.Key != (i + mask2.Count)) || (mask2.Count >= 10))
                        {
                            if (mask2.Count > 0) this.BrightnessRGBMulti(rgb.deviceId, rgb.R, rgb.G, rgb.B, mask2.ToArray(), (byte)i);
                            mask2.Clear();
                            i = kvp.Key;
                         
                        }
                        mask2.Add(kvp.Value);
                    }
                }
                if (mask2.Count > 0)
                {
                    this.BrightnessRGBMulti(rgb.deviceId, rgb.R, rgb.G, rgb.B, mask2.ToArray(), (byte)i);
                    mask2.Clear();
                }
            }

            // RGB-fade groups are split into runs the same way and sent through FadeRGBMulti.
            foreach (RGBFadeData rgb in rgbFadeData.Values)
            {
                int i = 0;
                foreach (var kvp in rgb.channelBitmask.bitmasks)
                {
                    if (kvp.Value >= 1)
                    {
                        if ((kvp.Key != (i + mask2.Count)) || (mask2.Count >= 10))
                        {
                            if (mask2.Count > 0) this.FadeRGBMulti(rgb.deviceId, rgb.R, rgb.G, rgb.B, rgb.lowColour, rgb.durationMS, rgb.fadeUp, mask2.ToArray(), (byte)i);
                            mask2.Clear();
                            i = kvp.Key;
                        }
                        mask2.Add(kvp.Value);
                    }
                }
                if (mask2.Count > 0)
                {
                    this.FadeRGBMulti(rgb.deviceId, rgb.R, rgb.G, rgb.B, rgb.lowColour, rgb.durationMS, rgb.fadeUp, mask2.ToArray(), (byte)i);
                    mask2.Clear();
                }
            }
        }

        /// <summary>
        /// Always carries a checksum and no payload.
        /// </summary>
        public void FirmwareUpdateBegin(byte deviceId)
        {
            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.Firmware_Begin;

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// The address is 16 bits, high byte first, so 0x1234 goes out as 12 34; any higher bits of
        /// address are dropped.
        /// </summary>
        public void FirmwareData(byte deviceId, byte[] data, int address)
        {
            int i = 0;
            byte[] msg = new byte[7 + data.Length];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.Firmware_Data;

            msg[i++] = (byte)(address >> 8);
            msg[i++] = (byte)address;

            for (int j = 0; j < data.Length; j++)
            {
                msg[i++] = data[j];
            }

          msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }

        public void FirmwareUpdateEnd(byte deviceId)
        {
            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.Firmware_End;


            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            this.SendMsg(msg);
        }

        /// <summary>
        /// Clears the read buffer before asking, so the Sequence_Upload_Data reply starts from an
        /// empty buffer.
        /// </summary>
        public void SequenceUploadRequest(byte deviceId)
        {
            if (this.pollTimer != null)
            {
                lock (pollTimer)
                {
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }
                    ClearReadBuffer();
                    SendMsg(deviceId, MessageType.Sequence_Upload_Request, Protocols.Properties.Settings.Default.SRL_UseChecksum);

                    if (pollEnabled)
                    {
                        pollTimer.Start();
                    }
                }
            }
        }

        
        /// <summary>
        /// Null or empty data, or an unopened protocol, sends nothing. The offset is one byte after
        /// the type, and a checksum is always added.
        /// </summary>
        public void SequenceDownloadBlock(byte deviceId, byte offset, byte[] data)
        {
            if (this.pollTimer != null && data !=null && data.Length > 0)
            {
                lock (pollTimer)
                {
                    int i = 0;
                    byte[] msg = new byte[6 + data.Length];
                    msg[i++] = SOM;
                    msg[i++] = deviceId;

                    msg[i++] = (byte)MessageType.Sequence_Download_Data;

                    msg[i++] = offset;

                    foreach (byte b in data)
                    {
                        msg[i++] = b;
                    }

                    msg[i++] = CalculateChecksum(msg);
                    msg[i++] = EOM;

                    
                   
                    if (pollEnabled)
                    {
                        pollTimer.Stop();
                    }
                    SendMsg(msg);
                    if (pollEnabled)
                    {
                        pollTimer.Start();
                    }
                }
            }
        }
 
        /// <summary>
        /// deviceId must parse as a byte, or byte.Parse throws to the caller. Directory and filter
        /// go out length-prefixed, one byte per character, and the next poll waits 5 s; the
        /// defaults are "/" and "*.*".
        /// </summary>
        public void SDCard_RequestFiles(string deviceId,string directory="/", string filter = "*.*")
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] msg = new byte[7 + directory.Length +filter.Length];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.SDCard_RequestFiles;
            msg[i++] = (byte)directory.Length;
            for (int j = 0; j < directory.Length; j++)
            {
                msg[i++] = (byte)directory[j];
            }
            msg[i++] = (byte)filter.Length;
            for (int j = 0; j < filter.Length; j++)
            {
                msg[i++] = (byte)filter[j];
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }
        }

        /// <summary>
        /// The flag byte after the filename is 0x08 when switchToHighBaud is set and 0 otherwise;
        /// this method does not change the port speed itself.
        /// </summary>
        public void SDCard_CreateFile(string deviceId, string filename, bool switchToHighBaud = false)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] msg = new byte[7 + filename.Length];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.SDCard_CreateFile;
            msg[i++] = (byte)filename.Length;
            for (int j =0; j < filename.Length; j++)
            {
                msg[i++] = (byte)filename[j];
            }
            if (switchToHighBaud)
            {
                msg[i++] = 0x08;
            }
            else
            {
                msg[i++] = 0x00;
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }
        }

        /// <summary>
        /// Carries no checksum; the result is the byte ProcessMessage or the block handler chose, 0
        /// or 1 in the cases shown.
        /// </summary>
        public void SDCard_Ack(string deviceId, byte result)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.SDCard_Ack;
            msg[i++] = result;

            msg[i++] = EOM;
            SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }
        }

        public void SDCard_DeleteFile(string deviceId, string filename)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] msg = new byte[6 + filename.Length];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.SDCard_DeleteFile;
            msg[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
            {
                msg[i++] = (byte)filename[j];
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }
        }

        /// <summary>
        /// Changes the open port's speed and discards any unread input; it needs an open port.
        /// RevertToDefaultBaud goes back to the BaudRate given at construction.
        /// </summary>
        public void ChangeBaud(int newBaud)
        {
            serialPort.BaudRate = newBaud;
            serialPort.DiscardInBuffer();
        }
        public void RevertToDefaultBaud()
        {
            serialPort.BaudRate = BaudRate;
            serialPort.DiscardInBuffer();
        }

        /// <summary>
        /// Outbound flags come before the sequence number: 0x80 marks the last block and 0x01 asks
        /// for an ack. Only the first dataLen bytes of data are sent.
        /// </summary>
        public void SDCard_FileBlock(string deviceId, byte[] data, byte seqNo, int dataLen, bool lastBlock = false, bool requestAck = false)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] msg = new byte[7 + dataLen];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.SDCard_FileBlock;
            byte flags = 0;
            if (lastBlock)
            {
                flags = (byte)(flags | 0x80);
            }
            if (requestAck)
            {
                flags = (byte)(flags | 0x01);
            }
            msg[i++] = flags;
            msg[i++] = seqNo;
            
            for (int j = 0; j < dataLen; j++)
            {
                msg[i++] = data[j];
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

                SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }
        }

        /// <summary>
        /// Resets lastSeqNo, so the first block the device sends back is expected to carry 1.
        /// </summary>
        public void SDCard_ReadFile(string deviceId, string filename, bool switchToHighBaud = false)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }
            lastSeqNo = 0;

            int i = 0;
            byte[] msg = new byte[7 + filename.Length];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.SDCard_ReadFile;
            msg[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
            {
                msg[i++] = (byte)filename[j];
            }
            if (switchToHighBaud)
            {
                msg[i++] = 0x08;
            }
            else
            {
                msg[i++] = 0x00;
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }
        }

        /// <summary>
        /// Stops polling without restarting it; polling resumes only when another call restarts the
        /// timer. No checksum is sent.
        /// </summary>
        public void SendLcdEditSettings(byte deviceId)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }
            
            int i = 0;
            byte[] msg = new byte[4];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.LCD_Edit_Setting;
            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// Sends one button code with no checksum and, like SendLcdEditSettings, leaves polling
        /// stopped.
        /// </summary>
        public void SendLcdButtonPress(byte deviceId, byte buttonCode)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.LCD_ButtonPress;
            msg[i++] = buttonCode;
            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// Queues three fixed padding bytes as their own write ahead of the frame; they hold no
        /// SOM, EOM or ESC, so they go out unframed and unescaped. With sendInvalidChecksum the
        /// checksum is raised by 2, wrapping past 255, so it no longer matches the frame; the value
        /// actually sent is returned for comparison with the CommsTestEcho reply.
        /// </summary>
        public byte SendCommsTest(byte deviceId, byte[] data, bool sendInvalidChecksum = false)
        {
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Stop();
            }

            int i = 0;
            byte[] padding = new byte[3];
            padding[0] = 0x55;   // 01010101
            padding[1] = 0x86;   // 10000110
            padding[2] = 0x00;   // 00000000
            
            
            byte[] msg = new byte[7 + data.Length];
            msg[i++] = SOM;
            msg[i++] = deviceId;
            msg[i++] = (byte)MessageType.Comms_Test_Echo;
            msg[i++] = (byte)(data.Length >> 8);
            msg[i++] = (byte)(data.Length & 0xFF);
            
            for (int j = 0; j < data.Length; j++)
            {
                msg[i++] = data[j];
            }

            byte chk = this.CalculateChecksum(msg);
            if (sendInvalidChecksum)
            {
                chk += 2;
            }
            msg[i++] = chk;
            msg[i++] = EOM;

            SendMsg(padding);
            SendMsg(msg);
            if (pollEnabled && pollTimer!=null)
            {
                pollTimer.Interval = 5000;
                pollTimer.Start();
            }

            return chk;
        }

        /// <summary>
        /// Sends subcommand 1 followed by the measured temperature, with no checksum.
        /// </summary>
        public void CalibrateTemperature(byte deviceId, byte actualTemperature)
        {
            byte[] msg = new byte[6];
            int i = 0;

            msg[i++] = SOM;
            msg[i++] = deviceId;
            msg[i++] = (byte)MessageType.Calibrate;
            msg[i++] = 1;
            msg[i++] = actualTemperature;
            msg[i++] = EOM;

            SendMsg(msg);

            
        }


        /// <summary>
        /// Creates or overwrites the file and writes a header: the protocol name in UTF-8, bytes 2
        /// and 10, the duration as 4 bytes in machine order, then six bytes of 16; the four
        /// duration bytes and six following bytes make up the ten given as header length. Later
        /// frames go to this file until EndExport.
        /// </summary>
        public void StartExportSD(string Filename, int duration)
        {
            exportElapsedTime = 0;
            this.export = File.Create(Filename);
            byte[] id = UTF8Encoding.UTF8.GetBytes(LorvoDex_v1.Name);
            export.Write(id, 0, id.Length);
            export.WriteByte(2);
            export.WriteByte(10);       // header length = 10

            byte[] len = BitConverter.GetBytes(duration);
            export.Write(len, 0, 4);
            export.WriteByte(16);
            export.WriteByte(16);
            export.WriteByte(16);
            export.WriteByte(16);
            export.WriteByte(16);
            export.WriteByte(16);

            this.exportType = EXPORT_FORMAT.SD_CARD;
        }

        /// <summary>
        /// Writes into a stream the caller owns; EndExport lets go of it without closing it.
        /// </summary>
        public void StartExportShowPlayer(System.IO.FileStream export, byte netId)
        {
            exportElapsedTime = 0;
            this.export = export;
            exportType = EXPORT_FORMAT.SHOW_PLAYER;
            this.exportNetId = netId;

        }

        /// <summary>
        /// Only an SD export's file is closed here; after this, frames go to the port again.
        /// </summary>
        public void EndExport()
        {
            if (export != null)
            {
                if (exportType == EXPORT_FORMAT.SD_CARD)
                {
                    export.Close();
                }
                export = null;
                exportType = EXPORT_FORMAT.NONE;
            }
        }

        /// <summary>
        /// Sets the timestamp written in front of every frame exported after this call.
        /// </summary>
        public void ExportTime(int elapsedms)
        {
            exportElapsedTime = elapsedms;
        }

        public bool Validate()
        {
            return true;
        }

        /// <summary>
        /// Like ShowSelector_Upload and ShowSelector_Enable, sends nothing unless
        /// LicenceManager.Validate accepts the interactive-shows bit; the frame always carries a
        /// checksum.
        /// </summary>
        public void ShowSelector_Clear(byte deviceId)
        {
            if (!LicenceManager.Validate(LicenceManager.LicenceBits1.LIC1_INTERACTIVE_SHOWS))
            {
                return;
            }
            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.SSEL_Clear;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);

        }

        /// <summary>
        /// Title characters are cut to their low byte and followed by a 0 terminator, then the
        /// checksum.
        /// </summary>
        public void ShowSelector_Upload(byte deviceId, string title)
        {
            if (!LicenceManager.Validate(LicenceManager.LicenceBits1.LIC1_INTERACTIVE_SHOWS))
            {
                return;
            }
            int i = 0;
            byte[] msg = new byte[6+title.Length];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.SSEL_Title;
            for (int j = 0; j < title.Length; j++)
            {
                    msg[i++] = (byte)title[j];
            }

            msg[i++] = 0;
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// Has no licence check, unlike the other selector commands, and stores the text so a
        /// reconnecting selector can be sent it again.
        /// </summary>
        public void ShowSelector_DisplayText(byte deviceId, string text)
        {
            this.lastShowSelectorText = text;
            int i = 0;
            byte[] msg = new byte[5 + text.Length];
            msg[i++] = SOM;
            msg[i++] = deviceId;

            msg[i++] = (byte)MessageType.SSEL_Text;
            
            for (int j = 0; j < text.Length; j++)
            {
                msg[i++] = (byte)text[j];
            }
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);

        }

        /// <summary>
        /// The new state is stored only once the licence check passes, so a refused call leaves
        /// showSelectorButtonsEnabled unchanged.
        /// </summary>
        public void ShowSelector_Enable(byte deviceId, bool enabled)
        {
            if (!LicenceManager.Validate(LicenceManager.LicenceBits1.LIC1_INTERACTIVE_SHOWS))
            {
                return;
            }
            this.showSelectorButtonsEnabled = enabled;

            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = deviceId;
            if (enabled)
            {
                msg[i++] = (byte)MessageType.SSEL_Enable;
            }
            else
            {
                msg[i++] = (byte)MessageType.SSEL_Disable;
            }
            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);

        }



        /// <summary>
        /// Writes one queued frame per wake-up. The signal is reset only when the queue held at
        /// most one frame, so it stays set and WaitAny returns at once until the queue is empty;
        /// the write happens outside the queue lock so callers can keep queueing. The loop ends
        /// when queueShutdown is signalled.
        /// </summary>
        private void RS485SendThread()
        {
            WaitHandle[] handles = new WaitHandle[2];
            handles[0] = queueSignal;
            handles[1] = queueShutdown;
            bool bShuttingDown = false;
            while (!bShuttingDown)
            {

                int handle = WaitHandle.WaitAny(handles); //Wait for a signal
                switch (handle)
                {
                    case 0:
                        byte[] data = null;
                        lock (queue)
                        {
                            int qSize = queue.Count;
                            if (qSize > 0)
                            {
                                data = queue.Dequeue();
                            }
                            if (qSize <= 1)
                            {
                                queueSignal.Reset(); //Clear the signal
                            }
                        }

                        if (data != null)
                        {
                            WriteMsg(data);
                        }

                        break;
                    case 1: //Quit signal
                        bShuttingDown = true;
                        break;
                }
            }
        }

        /// <summary>
        /// E.g. NetworkId 3, port COM4 and baud 9600 give &lt;Network type="LorvoDex" id="3"
        /// port="COM4" baud="9600"/&gt;.
        /// </summary>
        public string toXML()
        {
            return "<Network type=\"" + this.NetworkType + "\" id=\"" + this.NetworkId + "\" port=\"" + this.ComPort + "\" baud=\"" + this.BaudRate.ToString() + "\"/>";
        }


        /// <summary>
        /// deviceId must parse as a byte; the filename goes out length-prefixed, one byte per
        /// character, always with a checksum.
        /// </summary>
        public void StartSequence(string deviceId, string filename)
        {

            int i = 0;
            byte[] msg = new byte[6 + filename.Length];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.Notification_StartSequence;
            msg[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
            {
                msg[i++] = (byte)filename[j];
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }
        /// <summary>
        /// Same layout as StartSequence with Notification_Audio.
        /// </summary>
        public void StartAudio(string deviceId, string filename)
        {

            int i = 0;
            byte[] msg = new byte[6 + filename.Length];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.Notification_Audio;
            msg[i++] = (byte)filename.Length;
            for (int j = 0; j < filename.Length; j++)
            {
                msg[i++] = (byte)filename[j];
            }

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }
        /// <summary>
        /// Carries no payload, only a checksum.
        /// </summary>
        public void StopPlaying(string deviceId)
        {

            int i = 0;
            byte[] msg = new byte[5];
            msg[i++] = SOM;
            msg[i++] = byte.Parse(deviceId);

            msg[i++] = (byte)MessageType.Notification_Stop;

            msg[i++] = CalculateChecksum(msg);
            msg[i++] = EOM;

            SendMsg(msg);
        }

        /// <summary>
        /// True from StartExportSD or StartExportShowPlayer until EndExport.
        /// </summary>
        public bool Exporting()
        {
            return this.export != null;
        }


        /// <summary>
        /// searchThread is non-null only while a search runs, and ProcessMessage uses that to send
        /// ping replies into searchResults.
        /// </summary>
        Thread searchThread;
        byte searchId;
        List<byte> searchResults;

        public delegate void SearchCompleteDelegate(List<byte> results);
        public delegate void SearchProgressDelegate(byte id);
        
        /// <summary>
        /// Starts at most one search; a call while one is running is ignored. Both callbacks run on
        /// the search thread.
        /// </summary>
        public void StartSearch(SearchProgressDelegate progress_callback, SearchCompleteDelegate completed_callback, byte maxId = 255)
        {
            if (searchThread == null)
            {
                this.searchThread = new Thread(RS485SearchThread);
                this.searchThread.Start(new object[] { maxId, progress_callback, completed_callback });
            }
        }

        /// <summary>
        /// Pings ids 1 to maxId - 1, 80 ms apart, so the default 255 covers 1 to 254 in about 20 s;
        /// it then clears searchThread, waits 100 ms and passes the collected ids to the completion
        /// callback. Each PingRequest clears the read buffer and sends nothing before Open.
        /// </summary>
        private void RS485SearchThread(object param)
        {
            object[] paramArray = param as object[];
            byte maxId = (byte)paramArray[0];
            var progress_callback = paramArray[1] as SearchProgressDelegate;
            var completed_callback = paramArray[2] as SearchCompleteDelegate;
            
            this.searchResults = new List<byte>();
            
            string msg = param.ToString();

            searchId = 1;
            while (searchId < maxId)
            {
                this.PingRequest(searchId);
                if (progress_callback!=null)
                {
                    progress_callback(searchId);
                }
                Thread.Sleep(80);
                searchId++;
            }
            searchId = 0;
            this.searchThread = null;
            Thread.Sleep(100);

            if (completed_callback!=null)
            {
                completed_callback(searchResults);
            }


        }


        /// <summary>
        /// A decoded identify reply; FromByteData fills it from fixed offsets, and the DisplayName
        /// attributes give labels for its properties.
        /// </summary>
        public class EventIdentifyResponse : IEventIdentityResponse
        {
            [DisplayName("Id")]
            public int ctrlId { get; set; }

            public string ControllerIdString
            {
                get {
                        return this.ctrlId.ToString();
                }
            }



            [DisplayName("Controller Name")]
            public string CtrlName { get; set; }
            
            [DisplayName("Controller Type")]
            public string CtrlType { get; set; }
            [DisplayName("Firmware Version")]
            public string firmwareVer { get; set; }
            [DisplayName("Outputs")]
            public int Outputs { get; set; }
            [DisplayName("Checksum Errors")]
            public int checksumErrors { get; set; }
            [DisplayName("Framing Errors")]
            public int framingErrors { get; set; }
            [DisplayName("Overrun Errors")]
            public int overrunErrors { get; set; }
            [DisplayName("Device Type")]
            public string DeviceType { get; set; }
            /// <summary>
            /// Needs CtrlType set, since it is trimmed; controller types not listed return false.
            /// </summary>
            [DisplayName("Upgradable")]
            public bool canUpgrade
            {
                get
                {
                    switch (CtrlType.Trim())
                    {

                        case "DC08B":
                            return false;            // Obsolete
                        case "DC03A":
                            return true;
                        case "AC08A":
                            return true;
                        case "SHOW_SEL":            // Obsolete
                            return false;
                        case "DC08A":
                            return true;
                        case "DC03A-V2":
                            return true;
                        case "DC03A-FL":
                            return true;
                        case "DC16A":
                            return true;
                        case "RL03A":
                            return true;
                        case "DC24C":
                            return true;
                        // SD Card devices
                        case "SP10":
                            return true;
                        case "GW02":
                            return true;
                        case "DC04HP":
                            return true;
                       

                        default:
                            return false;
                    }
                    
                }
            }

            /// <summary>
            /// Holds the 10 config bytes at offsets 23 to 32; the basic reply fills only index 1.
            /// </summary>
            public byte[] Config = new byte[10];

            /// <summary>
            /// -1 means the reply was too short to carry byte 44.
            /// </summary>
            public int AvailableSequences = -1;

            /// <summary>
            /// Null when the reply is shorter than 48 bytes.
            /// </summary>
            public int? Temperature;
            public int? MinTemperature;
            public int? MaxTemperature;

            /// <summary>
            /// Reads the id at 0, the type text at 2 to 9, firmware at 10 to 17, flags at 18 (bit 0
            /// set means RGB), outputs and three error counters at 19 to 22 and config at 23 to 32,
            /// so 33 bytes are needed before the optional tail. Returns true whenever it finishes;
            /// a short message throws out of it.
            /// </summary>
            internal bool FromByteData(byte[] msg)
            {

                int i = 0;
                this.ctrlId = msg[i++];
                i++;

                this.CtrlType = System.Text.Encoding.UTF8.GetString(msg, i, 8).Trim();
                i += 8;

                this.firmwareVer = System.Text.Encoding.UTF8.GetString(msg, i, 8).Trim();
                i += 8;
                if ((msg[i] & 0x01) > 0)
                {
                    this.DeviceType = "RGB";
                }
                else
                {
                    this.DeviceType = "CHANNEL";
                }

                // Pre-increment: i still points at the flags byte, so these read offsets 19 to 22.
                this.Outputs = msg[++i];
                this.checksumErrors = msg[++i];
                this.framingErrors = msg[++i];
                this.overrunErrors = msg[++i];

                for (int dataIdx = 0; dataIdx < 10; dataIdx++)
                {
                    this.Config[dataIdx] = msg[++i];
                }

                this.CtrlName = "";

                try
                {
                    // Byte 33 is skipped; the name is 10 bytes from offset 34, taken only when its
                    // first byte is printable ASCII (32 to 126). A 34-byte message throws here,
                    // and the catch leaves the name empty.
                    if (msg.Length > 33)
                    {
                                // check that first letter is an acceptable ascii character
                        if (msg[34] >= 32 && msg[34] <= 126)
                        {
                            this.CtrlName = System.Text.Encoding.UTF8.GetString(msg, 34, 10).Trim();
                        }
                    }
                    else
                    {
                        this.CtrlName = null;
                    }
                    // Byte 44 is the number of available sequences, and bytes 45 to 47 the
                    // current, minimum and maximum temperature.
                    if (msg.Length >= 45)
                    {
                        this.AvailableSequences = msg[44];
                    }

                    if (msg.Length >= 48)
                    {
                                // Extended info on temperature is supported
                        this.Temperature = msg[45];
                        this.MinTemperature = msg[46];
                        this.MaxTemperature = msg[47];
                    }
                    else
                    {
                                // Temperature is not supported
                        this.Temperature = null;
                        this.MinTemperature = null;
                        this.MaxTemperature = null;
                    }
                }
                catch
                {
                }

                return true;
            }
        }

        /// <summary>
        /// SD card controller reply: the same fixed part as the base class followed by a long block
        /// of mode, output, virtual output and Wi-Fi settings.
        /// </summary>
        public class EventIdentifyResponse_SDCardV2 : EventIdentifyResponse
        {
            public class VirtualOutput
            {
                public int VirtualOutputId { get; set; }

                public int MappedOutputId { get; set; }

                public int StartAddress { get; set; }

                public int NoOfChannels { get; set; }

                public int OutputsPerChannels { get; set; }

                public byte DeviceId { get; set; }
            }

            public class DeviceOutput 
            {
                public int NoOfChannels { get; set; }

                public int OutputsPerChannels { get; set; }

                public byte OutputType { get; set; }

                /// <summary>
                /// Description attributes give display names for the pixel chip types.
                /// </summary>
                public enum PixelType { [Description("LPD 8806")] IC_8806=0x00, 
                                        [Description("TM 1803")]IC_1803=0x01, 
                                        [Description("WS 2801")]IC_2801=0x02, 
                                        [Description("WS 2811 or WS 2812")]IC_2811=0x03, 
                                        [Description("UCS 1903")]IC_1903=0x04,  
                                        [Description("LPD 6803")]IC_6803=0x05,  
                                        [Description("LPD 1886")]IC_1886=0x06,  
                                        [Description("UCS 2912")]IC_2912=0x07
                }

                public enum RgbOrder { RGB=0x06, RBG=0x09, GRB=0x12, BRG=0x18, GBR=0x21, BGR=0x24 }

                public RgbOrder RgbFormat { get; set; }

                public byte Source { get; set; }

                public byte DeviceId { get; set; }

                public byte BrightnessAdjust { get; set; }
            }


            public List<DeviceOutput> OutputConfig { get; set; }

            public List<VirtualOutput> VirtualOutputConfig { get; set; }

            public UInt32 SerialNumber { get; set; }

            public byte FrameRate { get; set; }

            public byte MinFrameRate { get; set; }

            public byte MaxFrameRate { get; set; }

            public byte ControllerMode { get; set; }

            public byte SdCardMode { get; set; }
            
            public byte ServoDeviceId { get; set; }

            public bool ConsumeLocalEvents { get; set; }





            public bool WifiEnabled { get; set; }

            public bool WifiUseDHCP { get; set; }

            public string WifiSSID { get; set; }

            public byte[] WifiIPAddress { get; set; }

            public byte[] WifiSubnet { get; set; }

            public byte[] WifiGateway { get; set; }

            public byte[] WifiMAC { get; set; }

            public byte[] WifiMulticast { get; set; }
            
            public byte WifiStatus { get; set; }

            /// <summary>
            /// Status codes 0 to 5 map to text; any other value reads "Unknown".
            /// </summary>
            public string WifiStatusString
            {
                get {
                    switch (WifiStatus)
                    {
                        case 0:
                            return "Idle";
                        case 1:
                            return "Connecting";
                        case 2:
                            return "Incorrect Password";
                        case 3:
                            return "Access Point not found";
                        case 4:
                            return "Connect fail";
                        case 5:
                            return "Connected";
                        default:
                            return "Unknown";
                    }
                }
            }

            /// <summary>
            /// Reads the base fixed part, then SD fields at fixed offsets without length checks:
            /// mode bytes at 45 to 47, flag bits at 48, four 13-byte output records from 57, ten
            /// 12-byte virtual output records, the network addresses, the status byte at 251 and a
            /// 32-byte SSID. The status byte alone needs a 252-byte message.
            /// </summary>
            internal bool FromByteData(byte[] msg)
            {

                int i = 0;
                this.ctrlId = msg[i++];
                i++;

                this.CtrlType = System.Text.Encoding.UTF8.GetString(msg, i, 8).Trim();
                i += 8;

                this.firmwareVer = System.Text.Encoding.UTF8.GetString(msg, i, 8).Trim();
                i += 8;
                if ((msg[i] & 0x01) > 0)
                {
                    this.DeviceType = "RGB";
                }
                else
                {
                    this.DeviceType = "CHANNEL";
                }

                this.Outputs = msg[++i];
                this.checksumErrors = msg[++i];
                this.framingErrors = msg[++i];
                this.overrunErrors = msg[++i];

                for (int dataIdx = 0; dataIdx < 10; dataIdx++)
                {
                    this.Config[dataIdx] = msg[++i];
                }

                this.CtrlName = "";

                try
                {
                    // The name is read with no printable-character check, and an out-of-range read
                    // leaves it empty.
                    this.CtrlName = System.Text.Encoding.UTF8.GetString(msg, 34, 10).Trim();
                }
                catch
                {

                }

                this.ControllerMode = msg[45];
                this.SdCardMode = msg[46];
                this.ServoDeviceId = msg[47];
                // Bit 0 is local event consumption, bit 1 Wi-Fi enabled and bit 2 DHCP.
                this.ConsumeLocalEvents = (msg[48] & 0x01) > 0;
                this.WifiEnabled = (msg[48] & 0x02) > 0;
                this.WifiUseDHCP = (msg[48] & 0x04) > 0;

                int idx = 57;

                OutputConfig = new List<DeviceOutput>();
                for (int j = 0; j < 4; j++)
                {
                    DeviceOutput outConfig = new DeviceOutput();
                    outConfig.Source = msg[idx++];
                    outConfig.DeviceId = msg[idx++];
                    outConfig.OutputType = msg[idx++];

                    // Counts are 16 bits, high byte first, so 01 F4 gives 500.
                    outConfig.NoOfChannels = msg[idx++] << 8;
                    outConfig.NoOfChannels += msg[idx++];
                    outConfig.OutputsPerChannels = msg[idx++] << 8;
                    outConfig.OutputsPerChannels += msg[idx++];

                    outConfig.RgbFormat = (DeviceOutput.RgbOrder)msg[idx++];
                    outConfig.BrightnessAdjust = msg[idx++];
                    // Each output record ends with 4 bytes that are skipped, making 13 in all.
                    idx += 4;
                    OutputConfig.Add(outConfig);
                }

                VirtualOutputConfig = new List<VirtualOutput>();
                for (int j = 0; j < 10; j++)
                {
                    VirtualOutput vo = new VirtualOutput();
                    vo.MappedOutputId = msg[idx++];
                    vo.DeviceId = msg[idx++];

                    vo.StartAddress = msg[idx++] << 8;
                    vo.StartAddress += msg[idx++];
                    vo.OutputsPerChannels = msg[idx++] << 8;
                    vo.OutputsPerChannels += msg[idx++]; ;
                    vo.NoOfChannels = msg[idx++] << 8;
                    vo.NoOfChannels += msg[idx++];

                    // Each virtual output record ends with 4 bytes that are skipped, making 12 in
                    // all.
                    idx += 4;
                    VirtualOutputConfig.Add(vo);
                }


                WifiIPAddress = new byte[4];
                WifiIPAddress[0] = msg[idx++];
                WifiIPAddress[1] = msg[idx++];
                WifiIPAddress[2] = msg[idx++];
                WifiIPAddress[3] = msg[idx++];

                WifiSubnet = new byte[4];
                WifiSubnet[0] = msg[idx++];
                WifiSubnet[1] = msg[idx++];
                WifiSubnet[2] = msg[idx++];
                WifiSubnet[3] = msg[idx++];

                WifiGateway = new byte[4];
                WifiGateway[0] = msg[idx++];
                WifiGateway[1] = msg[idx++];
                WifiGateway[2] = msg[idx++];
                WifiGateway[3] = msg[idx++];

                WifiMAC = new byte[6];
                WifiMAC[0] = msg[idx++];
                WifiMAC[1] = msg[idx++];
                WifiMAC[2] = msg[idx++];
                WifiMAC[3] = msg[idx++];
                WifiMAC[4] = msg[idx++];
                WifiMAC[5] = msg[idx++];

                WifiMulticast = new byte[4];
                WifiMulticast[0] = msg[idx++];
                WifiMulticast[1] = msg[idx++];
                WifiMulticast[2] = msg[idx++];
                WifiMulticast[3] = msg[idx++];

                WifiStatus = msg[idx++];

                this.WifiSSID = "";
                try
                {
                    // Trims whitespace first and then NUL padding; a message too short for the 32
                    // bytes leaves the SSID empty.
                    this.WifiSSID = System.Text.Encoding.UTF8.GetString(msg, idx, 32).Trim().Trim('\0');
                }
                catch
                {
                }
                idx += 32;

                return true;
            }
        }



        public class EventWhosOnlineResponse
        {
            [DisplayName("Id")]
            public int ctrlId { get; set; }
        }

        /// <summary>
        /// SSID with a security type parameter
        /// </summary>
        public class WifiAccessPoint
        {
            public string SSID { get; set; }

            public byte SecurityType { get; set; }

            /// <summary>
            /// SSID "Home" with type 3 gives "Home  (WPA2)" with two spaces, and type 0 gives "Home
            /// " with a trailing space.
            /// </summary>
            public string Description
            {
                get {
                    string security = SecurityTypeDescription;
                    return SSID + " "+ (security.Length > 0 ? " (" + security + ")" : "");
                    
                }
            }

            /// <summary>
            /// Type 0 and any unknown type both give an empty string.
            /// </summary>
            public string SecurityTypeDescription
            {
                get {
                    switch (this.SecurityType)
                    {
                        case 0:
                            return "";
                        case 1:
                            return "WEP";
                        case 2:
                            return "WPA";
                        case 3:
                            return "WPA2";
                        case 4:
                            return "WPA / WPA2";
                        default:
                            return "";
                    }
                }
            
            
            
            }



        }

        /// <summary>
        /// Chosen by callers of the BrightnessRGBRaw methods; COMPRESSION_V1 hands the data to
        /// DataCompression.
        /// </summary>
        public enum CompressionMode { NO_COMPRESSION=0, COMPRESSION_V1=1 }

        /// <summary>
        /// Common view of the identify replies passed to IdentifyResponse, whichever parser built
        /// them.
        /// </summary>
        public interface IEventIdentityResponse
        {
            int ctrlId { get; set; }

            string CtrlType { get; set; }
            string firmwareVer { get; set; }

            string CtrlName { get; set; }

            string ControllerIdString { get; }
        }

        public delegate void PingResponseReceived(int ControllerId);

        public delegate void FirmwareAckReceived(int controllerId, int ErrorCode);

        public delegate void SequenceDownloadAckReceived(int controllerId, int ErrorCode);

        public delegate void WifiAccessPointsReceived(List<WifiAccessPoint> aps);

        public delegate void IdentifyResponceRecieved(object sender, IEventIdentityResponse evt);

        public delegate void WhosOnlineResponceRecieved(int ControllerId);


        public delegate void ShowSelected(byte deviceId, int showNo);


        public delegate void CurveDataReceived(byte deviceId, byte curveId, byte[] data);

        public delegate void CurveMappingReceived(byte deviceId, byte[] data);

        public delegate void CurveDataSaveResponse(byte deviceId, byte curveId);

        public delegate void CurveMappingSaveResponce(byte deviceId);

        /// <summary>
        /// expectedChecksum is the last byte the device sent; calculatedChecksum is the value
        /// computed on receipt over the bytes before it.
        /// </summary>
        public delegate void CommsTestEchoReceived(byte deviceId, byte[] data, int dataLength, byte expectedChecksum, byte calculatedChecksum);

        public delegate void LCD_DisplayMessageReceived(byte deviceId, string line1, string line2);

        /// <summary>
        /// ATTR_LONG_NAME equals the four lowest flags together (0x01 | 0x02 | 0x04 | 0x08), so an
        /// entry with it also tests as read-only, hidden, system and volume.
        /// </summary>
        [Flags] public enum SD_FileAttribs
        {
            ATTR_READ_ONLY = 0x01,
            ATTR_HIDDEN = 0x02,
            ATTR_SYSTEM = 0x04,
            ATTR_VOLUME = 0x08,
            ATTR_LONG_NAME = 0x0f,
            ATTR_DIRECTORY = 0x10,
            ATTR_ARCHIVE = 0x20
        }
    }
}
