/*
 * Pairs a parsed AudioStreamMessage with the AudioClientConnection that received it, for
 * OnMessageReceived handlers.
 */
using System;

namespace Lorvodex.AudioStream
{
	public class OnMessageReceivedEventArgs : EventArgs
	{
        public AudioClientConnection client { get; set; }
        public AudioStreamMessage message { get; set; }

        public OnMessageReceivedEventArgs(AudioClientConnection client, AudioStreamMessage message)
		{
			this.client = client;
			this.message = message;
		}
	}
}
