/*
 * Holds a controller's type name, firmware version, memory size and channel count as settable
 * properties, which the single constructor sets.
 */
namespace DeviceSequenceManager
{
    class Controller
    {
        public string ctrlType
        {
            get;
            set;
        }
        public double firmwareVersion
        {
            get;
            set;
        }
        public int totalMemory
        {
            get;
            set;
        }
        public int totalChannels
        {
            get;
            set;
        }
        /// <summary>
        /// Copies each argument without checks, so zero or negative sizes are kept as given.
        /// </summary>
        public Controller(string ctrlType, double firmwareVersion, int totalMemory, int totalChannels)
        {
            this.ctrlType = ctrlType;
            this.firmwareVersion = firmwareVersion;
            this.totalMemory = totalMemory;
            this.totalChannels = totalChannels;
        }
    }
}
