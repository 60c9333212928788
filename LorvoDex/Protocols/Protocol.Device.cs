/*
 * Packs 1-based channel numbers into per-byte bitmasks and bundles them with the parameters of
 * lighting commands. Each command class takes a device id, its levels or timing, and one channel.
 * Its constructor adds that channel to the object's own ChannelBitmask. More channels can be added
 * later through that bitmask's AddChannel, so one command object can describe several channels of
 * the same device.
 */
using System;
using System.Collections.Generic;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// Sparse set of channels: each key is the byte index (channel-1)/8, and its value has bit
    /// (channel-1)%8 set for each member channel. SortedList enumerates the byte indexes in
    /// ascending order.
    /// </summary>
    public class ChannelBitmask
    {
        public SortedList<byte, byte> bitmasks = new SortedList<byte, byte>();

        public void AddChannel(byte channel)
        {
            // Channels are 1-based, so they are shifted to 0-based first. Channel 1 lands in byte
            // 0, bit 0 (mask 0x01); channel 10 becomes 9, giving byte 1, bit 1 (mask 0x02).
            channel--;
            byte key = (byte)(channel / 8);
            byte value = (byte)(channel % 8);

            // A later channel in the same group of eight ORs its bit into the existing byte, so
            // adding 9 then 10 leaves key 1 at 0x03. Adding the same channel twice changes
            // nothing.
            if (bitmasks.ContainsKey(key))
            {
                bitmasks[key] |= (byte)(1 << value);
            }
            else
            {
                bitmasks.Add(key, (byte)(1 << value));
            }
        }
    }

    /// <summary>
    /// Int version of Channel Bit Mask
    /// </summary>
    public class IntChannelBitmask
    {
        /// <summary>
        /// Same layout as ChannelBitmask, but int keys allow channel numbers beyond the byte range:
        /// channel 300 becomes 299, giving key 37, bit 3.
        /// </summary>
        public SortedList<int, byte> bitmasks = new SortedList<int, byte>();

        public void AddChannel(int channel)
        {
            channel--;
            int key = channel / 8;
            byte value = (byte)(channel % 8);

            if (bitmasks.ContainsKey(key))
            {
                bitmasks[key] |= (byte)(1 << value);
            }
            else
            {
                bitmasks.Add(key, (byte)(1 << value));
            }
        }
    }

    class BrightnessData
    {
        public String deviceId;
        public byte brightness;
        public ChannelBitmask channelBitmask = new ChannelBitmask();

        /// <summary>
        /// Seeds the bitmask with the single given channel; the one brightness value is stored
        /// alongside the mask.
        /// </summary>
        public BrightnessData(String deviceId, byte brightness, byte channel)
        {
            this.deviceId = deviceId;
            this.brightness = brightness;
            channelBitmask.AddChannel(channel);
        }
    }

    class RGBData
    {
        public String deviceId;
        public byte R;
        public byte G;
        public byte B;
        public ChannelBitmask channelBitmask = new ChannelBitmask();

        public RGBData(String deviceId, byte R, byte G, byte B, byte channel)
        {
            this.deviceId = deviceId;
            this.R = R;
            this.G = G;
            this.B = B;
            channelBitmask.AddChannel(channel);
        }
    }

    class RGBFadeData
    {
        public String deviceId;
        public byte R;
        public byte G;
        public byte B;
        public double durationMS;
        public byte lowColour;
        public bool fadeUp;
        public ChannelBitmask channelBitmask = new ChannelBitmask();

        /// <summary>
        /// Parameter order differs from field order: lowColour comes before durationMS, and channel
        /// is last.
        /// </summary>
        public RGBFadeData(String deviceId, byte R, byte G, byte B, byte lowColour, double durationMS, bool fadeUp, byte channel)
        {
            this.deviceId = deviceId;
            this.R = R;
            this.G = G;
            this.B = B;
            this.lowColour = lowColour;
            this.durationMS = durationMS;
            this.fadeUp = fadeUp;
            channelBitmask.AddChannel(channel);
        }
    }

    class FadeData
    {
        public String deviceId;
        public byte startBrightness;
        public byte endBrightness;
        public double durationMS;
        public ChannelBitmask channelBitmask = new ChannelBitmask();

        public FadeData(String deviceId, byte startBrightness, byte endBrightness, double durationMS, byte channel)
        {
            this.deviceId = deviceId;
            this.endBrightness = endBrightness;
            this.startBrightness = startBrightness;
            this.durationMS = durationMS;
            channelBitmask.AddChannel(channel);
        }
    }

    class EffectData
    {
        public String deviceId;
        public byte brightness;
        public byte effect;
        public byte effectSpeed;
        public ChannelBitmask channelBitmask = new ChannelBitmask();

        /// <summary>
        /// Here the channel comes third, before effect and effectSpeed, unlike BrightnessData where
        /// it is last.
        /// </summary>
        public EffectData(String deviceId, byte brightness, byte channel, byte effect, byte effectSpeed)
        {
            this.deviceId = deviceId;
            this.brightness = brightness;
            this.effect = effect;
            this.effectSpeed = effectSpeed;
            channelBitmask.AddChannel(channel);
        }
    }

    class FadeEffectData
    {
        public String deviceId;
        public byte startBrightness;
        public byte endBrightness;
        public double durationMS;
        public byte effect;
        public byte effectSpeed;
        public ChannelBitmask channelBitmask = new ChannelBitmask();

        /// <summary>
        /// channel sits after durationMS and before the effect values. Adjacent byte parameters
        /// accept swapped arguments without complaint, so callers must keep this order.
        /// </summary>
        public FadeEffectData(String deviceId, byte startBrightness, byte endBrightness, double durationMS, byte channel, byte effect, byte effectSpeed)
        {
            this.deviceId = deviceId;
            this.endBrightness = endBrightness;
            this.startBrightness = startBrightness;
            this.durationMS = durationMS;
            this.effectSpeed = effectSpeed;
            this.effect = effect;
            channelBitmask.AddChannel(channel);
        }
    }
}
