/*
 * Declares native entry points in K8062D.dll that start and stop the device, set its channel count
 * and write one channel value.
 */
using System.Runtime.InteropServices;

namespace LorvoDex.Protocols
{
    class K8062
    {
        [DllImport("K8062D.dll")]
        public static extern int StartDevice();

        [DllImport("K8062D.dll")]
        public static extern void SetData(int Channel, int Data);

        [DllImport("K8062D.dll")]
        public static extern void StopDevice();

        [DllImport("K8062D.dll")]
        public static extern void SetChannelCount(int Count);
    }
}
