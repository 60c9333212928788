/*
 * Carries a connection state change and the connection that raised it; AudioClientConnection
 * raises it and AudioClient maps it to its own states.
 */
using System;

namespace Lorvodex.AudioStream
{
	public class OnConnectionChangedEventArgs : EventArgs
	{
        public enum EConnectionState {  CONNECTING,CONNECTED, CONNECTION_FAILED, DISCONNECTED};
        public EConnectionState state;
		public IClientSocket client { get; set; }

        public OnConnectionChangedEventArgs(IClientSocket client , EConnectionState state)
		{
			this.client = client;
            this.state = state;
		}
	}
}
