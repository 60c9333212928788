using System.Net.Sockets;

namespace Lorvodex.AudioStream
{
    /// <summary>
    /// Holds no state or behaviour; the constructor does nothing.
    /// </summary>
    class HolePunchUDPClient
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HolePunchUDPClient"/> class.
        /// </summary>
        public HolePunchUDPClient()
        {

        }
    }
}
