using System;
using LorvoDex.Protocols;

namespace ShowPlayer
{
    public partial class ChannelEvent
    {
        /// <summary>
        /// Sets the channel to Brightness, or fades it from Brightness to FadeToBrightness over
        /// FadeDurationMs, on the network named by NetworkId. A network that cannot fade is set
        /// straight to FadeToBrightness.
        /// </summary>
        public override void PlayEvent()
        {
            try
            {
                if (!Enabled)
                    return;

                IProtocol network = Manager.GetNetwork(NetworkId);
                if (network == null)
                    return;

                if (Fade)
                {
                    if (network is IProtocolFade)
                        ((IProtocolFade)network).Fade(DeviceId, ChannelId, (byte)Brightness, (byte)FadeToBrightness, FadeDurationMs);
                    else if (network is LorvoDex_v1_Ethernet)
                        ((LorvoDex_v1_Ethernet)network).Fade(DeviceId, ChannelId, (byte)Brightness, (byte)FadeToBrightness, FadeDurationMs);
                    else
                        network.Brightness(DeviceId, ChannelId, (byte)FadeToBrightness);
                }
                else
                    network.Brightness(DeviceId, ChannelId, (byte)Brightness);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Exception in Channel PlayEvent -" + ex.Message);
            }
        }
    }
}
