namespace Lorvodex.AudioStream
{

    // allows us to send commands to the remote party
    public interface IClientSocket
    {
        /// <summary>
        /// Underlying socket used to talk to the remote party.
        /// </summary>
        System.Net.Sockets.Socket socket { get; set; }
        bool connectionOpen { get; set; }
        /// <summary>
        /// Returns whether the data was handed off for sending.
        /// </summary>
        bool Send(byte[] data);

    }

    // allow us to close the connection, and offer physical status
    public interface ICommsInterface
    {
        string RemoteEndPoint { get; }

        bool Send(byte[] data);
        void Close();
        bool IsOK { get; }

    }

    // Allow the communication stream to talk directly to connected clients
    public interface ICommsMessageHandler
    {
        ICommsInterface Connection { get; set; }
        /// <summary>
        /// Handles received bytes; the return value is an offset into data, in the same terms as
        /// lastReadOffset.
        /// </summary>
        int ProcessData(byte[] data, int dataLength, int lastReadOffset);

        // a message from the communications manager, telling us the object should
        // not be used again, but may be reattached to new communications
        void Close(bool allowReuse);
    }

    // allow us to send native audio data to a native control
    public interface INativeAudioControl
    {
        /// <summary>
        /// Queues a block of audio data for the native control to play.
        /// </summary>
        void AddBuffer(byte[] buffer);
        void Play();
        void Stop();
        long GetPlayPosition();
        void ClearBuffers();
        /// <summary>
        /// Amount of audio queued but not yet played.
        /// </summary>
        long AmountBuffered { get; }
        long Latency { get; }

    }

    // allow us to learn which AudioBase item is playing
    public interface IPlayingAudioProvider
    {
        int Elapsedms();
    }

}



namespace Lorvodex.AudioStream
{

    public enum EAudioResultCode
    {
        OK,
        REQUEST_SUCCESS = OK, // older spelling
        MAX_CONNECTIONS_REACHED,
        ALREADY_REGISTERED,
        NOT_REGISTERED,
        BAD_REQUEST,
        DENIED
    }

}
