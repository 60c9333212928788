/*
 * Ties one source connection for a show player id to a small set of listener connections. Messages
 * of type AUDIO_DATA_8BIT_MONO_44100 from the source are serialised once and sent to each listener
 * whose audioStreamingActive is set; other message types are not forwarded. Any connection change
 * on the source closes every listener. A listener whose connection is no longer open is removed
 * and also marks the source invalid and closed. audioClients is the lock for all list access.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lorvodex.AudioStream
{
    class AudioStreamGroup
    {
        private List<AudioClientConnection> audioClients = new List<AudioClientConnection>();
        public string ShowPlayerId { get; private set; }
        private int MaxClients;
        private AudioClientConnection sourceAudioStream;
        /// <summary>
        /// Defaults to 2 listeners. The constructor subscribes to both source events, so the group
        /// reacts as soon as it exists.
        /// </summary>
        internal AudioStreamGroup(AudioClientConnection sourceAudioStream, string showPlayerId, int maxClients = 2)
        {
            ShowPlayerId = showPlayerId;
            this.sourceAudioStream = sourceAudioStream;
            MaxClients = maxClients;
            sourceAudioStream.OnMessageReceived += SourceAudioStream_OnMessageReceived;
            sourceAudioStream.OnConnectionChanged += sourceAudioStream_OnConnectionChanged;
        }

        /// <summary>
        /// Any change on the source, not only a close, tears down all listeners.
        /// </summary>
        private void sourceAudioStream_OnConnectionChanged(object sender, OnConnectionChangedEventArgs e)
        {
            CloseAll();
        }

        /// <summary>
        /// ToByteArray runs once per message outside the lock. The active listeners are copied with
        /// ToList before sending.
        /// </summary>
        private void SourceAudioStream_OnMessageReceived(object sender, OnMessageReceivedEventArgs e)
        {
            if (e.message.MessageType == AudioStreamMessage.EAUDIO_STREAM_MESSAGE.AUDIO_DATA_8BIT_MONO_44100)
            {
                var bytes = e.message.ToByteArray();
                lock (audioClients)
                {
                    var validClients = audioClients.Where(x => x.audioStreamingActive).ToList();
                    foreach (var validClient in validClients)
                    {
                        validClient.Send(bytes);
                    }
                }
            }
        }

        /// <summary>
        /// Becomes false once CloseAll runs or a listener drops. AudioStreamPipelineServer uses
        /// this to decide whether a new source may replace the group.
        /// </summary>
        public bool IsConnected
        {
            get { return sourceAudioStream.connectionValid; }
        }

        /// <summary>
        /// Returns false when the group is full, so with the default of 2 the third call fails. The
        /// same connection is not checked for duplicates.
        /// </summary>
        internal bool AddClient(AudioClientConnection audioClientConnection)
        {
            lock (audioClients)
            {
                if (audioClients.Count < MaxClients)
                {
                    audioClients.Add(audioClientConnection);
                    audioClientConnection.OnConnectionChanged += audioClientConnection_OnConnectionChanged;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// One listener closing marks the whole source stream invalid, in addition to removing that
        /// listener.
        /// </summary>
        private void audioClientConnection_OnConnectionChanged(object sender, OnConnectionChangedEventArgs e)
        {
            if (!e.client.connectionOpen)
            {
                //Reconnect source stream
                sourceAudioStream.connectionValid = false;
                sourceAudioStream.connectionOpen = false;
                lock (audioClients)
                {
                    audioClients.Remove(e.client as AudioClientConnection);
                }
            }
        }
        internal void CloseAll()
        {
            sourceAudioStream.connectionValid = false;
            sourceAudioStream.connectionOpen = false;
            lock (audioClients)
            {
                foreach (var client in audioClients)
                {
                    client.Close();
                }
                audioClients.Clear();
            }
        }
    }
}
