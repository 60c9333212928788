using System;
using System.Threading;

namespace Lorvodex.AudioStream
{
    /// <summary>
    /// The cloud audio relay: show players register on port 11012, phones join them by the show
    /// player's id on port 11013, at the local address (appSettings LocalIpProbeAddress).
    /// </summary>
    static class Program
    {
        static void Main()
        {
            AudioStreamPipelineServer relay = new AudioStreamPipelineServer();
            Console.WriteLine("Audio relay on " + RendezvousClientConnection.GetLocalIp() + ": show players 11012, phones 11013");
            Thread.Sleep(Timeout.Infinite);
            GC.KeepAlive(relay);
        }
    }
}
