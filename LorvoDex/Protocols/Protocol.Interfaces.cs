using System;

namespace LorvoDex.Protocols
{
    /// <summary>
    /// A network of output devices held by Manager. NetworkType is the type name saved in the
    /// network configuration ("LorvoDex", "DMX", "E131"...).
    /// </summary>
    public interface IProtocol
    {
        string NetworkType { get; }
        string NetworkId { get; set; }
        string Description { get; }
        void Open();
        void Close();
        void Brightness(string deviceId, int channelId, byte brightness);
        string toXML();
    }

    /// <summary>
    /// A network that can collect the commands of one frame and send them together.
    /// </summary>
    public interface IAdvancedProtocol
    {
        void BeginUpdate(bool clearAll = false);
        void EndUpdate();
    }

    /// <summary>
    /// A network on a serial port.
    /// </summary>
    public interface ISerialDevice
    {
        string ComPort { get; set; }
        int BaudRate { get; set; }
    }

    public interface IProtocolRGB
    {
        void RGBBrightness(string deviceId, int channelId, byte R, byte G, byte B);
    }

    public interface IProtocolFade
    {
        void Fade(string deviceId, int channelId, byte startBrightness, byte endBrightness, double DurationMs);
    }

    public interface IProtocolRGBFade
    {
        void RGBFade(string deviceId, int channelId, byte red, byte green, byte blue, byte lowColour, double DurationMs, bool fadeUp);
    }

    public interface IProtocolEffect
    {
        void Effect(string deviceId, int channelId, byte brightness, byte effectType, byte effectSpeed);
    }

    public interface IProtocolFadeEffect
    {
        void FadeWithEffect(string deviceId, int channelId, byte startBrightness, byte endBrightness, double durationMs, byte effectType, byte effectSpeed);
    }

    /// <summary>
    /// A controller with an SD card: list, create, write, read and delete files.
    /// </summary>
    public interface ISDCardDevice
    {
        event SDCardAckReceived SDCardAck;
        event SD_RequestFilesResponse SDCard_RequestFilesResponse;
        event SDCardDataBlockReceived SDCardDataBlock;

        void SDCard_RequestFiles(string deviceId, string directory = "/", string filter = "*.*");
        void SDCard_CreateFile(string deviceId, string filename, bool switchToHighBaud = false);
        void SDCard_FileBlock(string deviceId, byte[] data, byte seqNo, int dataLen, bool lastBlock = false, bool requestAck = false);
        void SDCard_ReadFile(string deviceId, string filename, bool switchToHighBaud = false);
        void SDCard_DeleteFile(string deviceId, string filename);
        void SDCard_Ack(string deviceId, byte result);
    }

    /// <summary>
    /// A controller that plays files stored on its SD card.
    /// </summary>
    public interface ISDShowPlayer
    {
        void StartSequence(string deviceId, string filename);
        void StartAudio(string deviceId, string filename);
        void StopPlaying(string deviceId);
    }

    public delegate void SD_RequestFilesResponse(string deviceId, string filename, byte attributes, ulong size, ulong timestamp);
    public delegate void SDCardAckReceived(string deviceId, int ErrorCode);
    /// <summary>
    /// Returns the result the host acks the block with (0 = ok).
    /// </summary>
    public delegate byte SDCardDataBlockReceived(string deviceId, byte[] data, bool lastBlock);
    public delegate void SequenceDataBlockReceived(string deviceId, byte[] data);
}
