namespace ShowPlayer
{
    /// <summary>
    /// One event read from a .shp file: when it is due, the network it goes to and its bytes.
    /// </summary>
    internal class PlayBuffer
    {
        internal int timeMs;
        internal int netId;
        internal byte[] data;
    }
}
