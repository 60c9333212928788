/*
 * Connects a show player display to an MQTT broker over TLS. It publishes the show list, play
 * status, audio stream address and a connected flag under topics built from the upper-cased,
 * trimmed client id. It also turns control, logging and text messages from the broker into handler
 * calls and events. BeginConnect runs Connect on a background task, pausing ten seconds after each
 * failed attempt until one succeeds or the loop is cancelled, and mq_ConnectionClosed restarts
 * that loop whenever a link closes without Disconnect having set disconnectRequested. After
 * AttachHandler, play-state and screen-text changes go through PublishInteractiveState, which
 * keeps the latest of each so every status message carries both. Control requests go to the
 * handler's UserRequest, and its answer returns to the requesting device as a popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net.Security;
using uPLibrary.Networking.M2Mqtt;
using System.Security.Cryptography.X509Certificates;
using uPLibrary.Networking.M2Mqtt.Messages;
using LorvoDex.Protocols;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace ShowPlayer
{
    internal class ShowPlayerMqtt
    {
        /// <summary>
        /// Current broker client; Connect replaces it with a new instance on each attempt, and
        /// every publish method uses whichever instance is current at the time.
        /// </summary>
        MqttClient mq;
        /// <summary>
        /// Per-display topics, all rebuilt by Connect as
        /// ShowPlayer/Display/&lt;ID&gt;/&lt;suffix&gt;; they stay null until Connect first reaches
        /// that step.
        /// </summary>
        string showsTopic;
        string statusTopic;
        string controlTopic;
        string connectedTopic;
        string loggingTopic;
        string textReqestTopic;
        string audioStreamAddressTopic;

        /// <summary>
        /// Normalised id from the last Connect, reused by mq_ConnectionClosed so a reconnect keeps
        /// the same topics.
        /// </summary>
        string clientId;

        /// <summary>
        /// Broker host from the last Connect call, reused by mq_ConnectionClosed for reconnects.
        /// </summary>
        string brokerName;

        /// <summary>
        /// The broker's TLS port; appSettings "MqttBrokerPort" points it elsewhere.
        /// </summary>
        internal static int BrokerPort = int.Parse(System.Configuration.ConfigurationManager.AppSettings["MqttBrokerPort"] ?? "8883");

        /// <summary>
        /// States reported through OnConnectionChanged: CONNECTING before each attempt, CONNECTED
        /// after a successful one, DISCONNECTED from Disconnect or from a connect loop that was
        /// cancelled.
        /// </summary>
        public enum EStatus
        {
            DISCONNECTED,
            CONNECTING,
            CONNECTED
        }

        public delegate void TraceMessage(string txt);
        public event TraceMessage OnTraceMessage;

        /// <summary>
        /// OnTextMessage receives the Text field of each request arriving on the SubmitTextRequest
        /// topic.
        /// </summary>
        public delegate void TextMessage(string txt);
        public event TextMessage OnTextMessage;

        /// <summary>
        /// Raised from the connect task's thread-pool thread as well as from the caller's thread,
        /// so a handler that touches UI has to marshal itself.
        /// </summary>
        public delegate void ConnectionChanged(EStatus connectionState);
        public event ConnectionChanged OnConnectionChanged;

        /// <summary>
        /// The running retry loop; BeginConnect starts a new one only when this is null or
        /// completed, and Disconnect cancels it while it runs.
        /// </summary>
        Task connectTask;
        /// <summary>
        /// Replaced on every BeginConnect call, even when no new loop starts; the running loop
        /// reads this field on each pass, so it always checks the newest source.
        /// </summary>
        CancellationTokenSource connectCancelToken;

        /// <summary>
        /// Latest play state and screen text, merged with each partial update; the state starts at
        /// 0 and the text at null until something is published.
        /// </summary>
        int lastPublishedState;
        string lastPublishedText;

        /// <summary>
        /// Set by Disconnect so mq_ConnectionClosed can tell a requested close from one caused by
        /// the server; Connect clears it.
        /// </summary>
        bool disconnectRequested;

        /// <summary>
        /// Set by AttachHandler; control messages are ignored while it is null.
        /// </summary>
        IClientHandler_ClientSide clientHandler;

        /// <summary>
        /// Instantiates a new Show Player Mqtt object.
        /// </summary>
        internal ShowPlayerMqtt()
        {
        }


        /// <summary>
        /// Attaches to an existing Client Handler
        /// </summary>
        /// <param name="clientHandler">The client hande to attach to.</param>
        internal void AttachHandler(IClientHandler_ClientSide clientHandler)
        {
            // Each call subscribes again, so attaching the same handler twice makes every change
            // publish twice.
            this.clientHandler = clientHandler;

            clientHandler.OnScreenTextChanged += new ScreenTextChanged(clientHandler_OnScreenTextChanged);
            clientHandler.OnPlayStateChanged += new InteractiveStateChanged(clientHandler_OnPlayStateChanged);
        }


        /// <summary>
        /// Sends the new play state as its int value and keeps the last screen text.
        /// </summary>
        private void clientHandler_OnPlayStateChanged(EInteractivePlayState state)
        {
            PublishInteractiveState(((int)state), null);
        }

        /// <summary>
        /// Sends new screen text and keeps the last play state.
        /// </summary>
        private void clientHandler_OnScreenTextChanged(string line)
        {
            PublishInteractiveState(null, line);
        }



        /// <summary>
        /// One blocking attempt: it normalises the id, drops any live connection, builds the
        /// topics, opens a TLS client, subscribes to the three inbound topics and publishes the
        /// connected flag. It returns true only when the broker answers with code 0; any exception
        /// is traced and gives false.
        /// </summary>
        bool Connect(string mqttBrokerName, string clientId)
        {
            try
            {
                brokerName = mqttBrokerName;
                // Example: " abc1 " becomes "ABC1", which gives topics such as
                // ShowPlayer/Display/ABC1/Status.
                clientId = clientId.ToUpper().Trim();
                this.clientId = clientId;

                // Cleared first, so a later close of the new connection counts as unexpected and
                // triggers a reconnect.
                disconnectRequested = false;


                if (mq != null && mq.IsConnected)
                {
                    // Disconnect sets disconnectRequested again, so it is cleared once more after
                    // the call. The old client's ConnectionClosed is unhooked first so its close
                    // cannot start a reconnect during this call.
                    mq.ConnectionClosed -= mq_ConnectionClosed;
                    Disconnect();
                    disconnectRequested = false;
                }


                if (OnTraceMessage != null)
                    OnTraceMessage("Connecting...");

                if (OnConnectionChanged != null)
                    OnConnectionChanged(EStatus.CONNECTING);

                showsTopic = "ShowPlayer/Display/" + clientId + "/Shows";
                statusTopic = "ShowPlayer/Display/" + clientId + "/Status";
                connectedTopic = "ShowPlayer/Display/" + clientId + "/Connected";
                controlTopic = "ShowPlayer/Display/" + clientId + "/Control";
                loggingTopic = "ShowPlayer/Display/" + clientId + "/Log";
                textReqestTopic = "ShowPlayer/Display/" + clientId + "/SubmitTextRequest";
                audioStreamAddressTopic = "ShowPlayer/Display/" + clientId + "/AudioStreamAddress";

                // TLS 1.2 on BrokerPort (8883 unless set). The remote certificate is accepted only when there are no
                // SSL policy errors, and no client certificate is offered.
                mq = new MqttClient(mqttBrokerName, BrokerPort, true, MqttSslProtocols.TLSv1_2, new RemoteCertificateValidationCallback(remoteCert), new LocalCertificateSelectionCallback(localCert));
                // Both handlers are attached to each new client; Disconnect later removes only the
                // message handler.
                mq.MqttMsgPublishReceived += new MqttClient.MqttMsgPublishEventHandler(mq_MqttMsgPublishReceived);
                mq.ConnectionClosed += new MqttClient.ConnectionClosedEventHandler(mq_ConnectionClosed);

                // The will message is "0", retained, on connectedTopic, with a 100-second
                // keep-alive. If the link drops without a clean disconnect, the broker sends "0"
                // on that topic.
                byte result = mq.Connect(clientId, "<MQTT_USERNAME>", "<MQTT_PASSWORD>", true, (byte)0, true, connectedTopic, "0", false, (UInt16)100);

                // Zero is the MQTT connection-accepted code; any other value is only traced here,
                // and the calling loop retries.
                if (result == 0)
                {
                    if (OnTraceMessage != null)
                        OnTraceMessage("Connected.");

                    // Each inbound topic is subscribed separately at QoS 1, so delivery is at
                    // least once and a handler can see the same message twice.
                    mq.Subscribe(new string[] { controlTopic }, new byte[] { 1 });
                    mq.Subscribe(new string[] { loggingTopic }, new byte[] { 1 });
                    mq.Subscribe(new string[] { textReqestTopic }, new byte[] { 1 });

                    // Publish Connected message
                    PublishConnectionState(true);
                }
                else
                {
                    if (OnTraceMessage != null)
                        OnTraceMessage("Error code " + result.ToString());
                }



                // CONNECTED is raised only after the subscriptions and the retained "1" have gone
                // out.
                if (result == 0 && OnConnectionChanged != null)
                    OnConnectionChanged(EStatus.CONNECTED);


                return (result == 0);

            }
            catch (Exception ex)
            {
                // Tracing has its own try, so a missing or throwing trace subscriber cannot escape
                // into the connect loop.
                try
                {
                    OnTraceMessage(ex.Message);
                }
                catch { }
            }


            return false;
        }

        /// <summary>
        /// Runs on the client's thread whenever a connection closes; an unrequested close restarts
        /// the retry loop with the stored broker and id, and any exception here is swallowed.
        /// </summary>
        private void mq_ConnectionClosed(object sender, EventArgs e)
        {
            try
            {
                if (disconnectRequested)
                {
                    if (OnTraceMessage != null)
                        OnTraceMessage("Connection Closed");
                }
                else
                {
                    if (OnTraceMessage != null)
                        OnTraceMessage("Connection Closed by server");

                    // If a connect loop is still running, this call only replaces the cancellation
                    // source and starts nothing.
                    BeginConnect(brokerName, clientId);
                }


            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Starts the retry loop on a thread-pool task and returns at once; the outcome is reported
        /// only through the events.
        /// </summary>
        internal void BeginConnect(string mqttBrokerName, string clientId)
        {
            try
            {
                connectCancelToken = new CancellationTokenSource();
                // This guard keeps two loops from calling Connect at the same time.
                if (connectTask == null || connectTask.IsCompleted)
                {

                    connectTask = Task.Run(() =>
                    {
                        bool result = false;
                        // Example: with the broker unreachable for 25 seconds, attempts run at
                        // roughly 0, 10, 20 and 30 seconds plus each attempt's own time, and the
                        // fourth succeeds.
                        while (!result && !connectCancelToken.Token.IsCancellationRequested)
                        {
                            result = Connect(mqttBrokerName, clientId);
                            if (!result)
                            {
                                // No pause once cancelled, so the loop ends promptly; a cancel
                                // made during the sleep is seen only when the sleep ends.
                                if (!connectCancelToken.Token.IsCancellationRequested)
                                {
                                    Thread.Sleep(10000);
                                }
                            }
                        }

                        // A successful run already raised CONNECTED inside Connect, so only the
                        // cancelled case is reported here.
                        if (!result)
                        {
                            if (connectCancelToken.Token.IsCancellationRequested)
                            {
                                try
                                {
                                    OnTraceMessage("Cancelled");

                                    if (OnConnectionChanged != null)
                                        OnConnectionChanged(EStatus.DISCONNECTED);

                                }
                                catch (Exception ex)
                                {

                                }

                            }
                        }
                    });
                }

            }
            catch (Exception ex)
            {
                OnTraceMessage(ex.Message);
            }
        }

        X509Certificate localCert(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            return null;
        }

        bool remoteCert(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// While a connect loop is still running, this only cancels it and returns. Otherwise it
        /// publishes "0" on the connected topic, closes the client and ends by raising
        /// DISCONNECTED.
        /// </summary>
        public void Disconnect()
        {
            try
            {
                // Set first, so the close that follows is not treated as a drop by the server.
                disconnectRequested = true;

                try
                {
                    if (connectTask != null && !connectTask.IsCompleted)
                    {
                        connectCancelToken.Cancel();
                        OnTraceMessage("Cancel Requested");
                        // The loop raises DISCONNECTED itself when it stops without having
                        // connected, so this path returns early.
                        return;
                    }

                }
                catch (Exception ex)
                {

                }



                // A clean MQTT disconnect suppresses the will message, so the explicit "0"
                // published here is what marks the display offline.
                if (mq != null && mq.IsConnected)
                {
                    // Publish Disconnected message
                    PublishConnectionState(false);
                    Thread.Sleep(10);


                    // Only the message handler is removed; ConnectionClosed stays attached and
                    // finds disconnectRequested set.
                    mq.MqttMsgPublishReceived -= mq_MqttMsgPublishReceived;
                    mq.Disconnect();
                }

                if (OnTraceMessage != null)
                    OnTraceMessage("Disconnected.");
            }
            catch (Exception ex)
            {
                OnTraceMessage(ex.Message);
            }

            try
            {
                if (OnConnectionChanged != null)
                    OnConnectionChanged(EStatus.DISCONNECTED);
            }
            catch (Exception ex)
            {
            }

        }

        /// <summary>
        /// Dispatches on an exact match against the current per-display topics. It runs on the
        /// client's receive thread, and any exception is traced rather than thrown.
        /// </summary>
        private void mq_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
            try
            {
                if (e.Topic == controlTopic)
                {
                    // Command from service
                    if (clientHandler != null)
                    {
                        var request = System.Text.UTF8Encoding.UTF8.GetString(e.Message);

                        SubmitShowRequest submitRequest = null;
                        try
                        {
                            // JSON is the newer format; a body that fails to parse falls back to
                            // the legacy one-byte format below. Example: "{}" parses to show_idx 0
                            // with no clientId.
                            submitRequest = JsonConvert.DeserializeObject<SubmitShowRequest>(request);
                        }
                        catch (Exception ex)
                        {
                            submitRequest = null;
                        }

                        if (submitRequest != null)
                        {
                            // New format request

                            if (OnTraceMessage != null)
                                OnTraceMessage("Request for show " + (submitRequest.show_idx + 1));


                            UserRequestEventArgs request_args = new UserRequestEventArgs(submitRequest.show_idx);

                            // The response is read straight after this call returns, and the popup
                            // is chosen from it.
                            clientHandler.UserRequest(request_args);

                            // A popup is sent only when the request named a device to answer and
                            // the handler set a response; any other response value sends nothing.
                            if (string.IsNullOrEmpty(submitRequest.clientId) == false && request_args.response != UserRequestEventArgs.ERequestResponse.NONE)
                            {
                                switch (request_args.response)
                                {

                                    case UserRequestEventArgs.ERequestResponse.FAIL_CURRENTLY_PLAYING:

                                        SendPopup(submitRequest.clientId, "Request Failed", "The requested show is currently playing.");
                                        break;
                                    case UserRequestEventArgs.ERequestResponse.FAIL_ALREADY_QUEUED:

                                        SendPopup(submitRequest.clientId, "Request Failed", "Your requested show is already in the queue.");
                                        break;
                                    case UserRequestEventArgs.ERequestResponse.FAIL_ERROR:

                                        SendPopup(submitRequest.clientId, "Request Failed", "Requests can not be accepted at the moment.");
                                        break;
                                    case UserRequestEventArgs.ERequestResponse.OK_PLAYS_NEXT:

                                        SendPopup(submitRequest.clientId, "Request Accepted", "Your requested show will play next.");
                                        break;
                                    case UserRequestEventArgs.ERequestResponse.OK_ADDED_TO_QUEUE:

                                        SendPopup(submitRequest.clientId, "Request Accepted", "Your requested show has been added to the queue");
                                        break;

                                }

                            }
                        }
                        else
                        {
                            // legacy format request


                            if (OnTraceMessage != null)
                                OnTraceMessage("Request for show " + e.Message[0]);


                            // In the legacy format the first payload byte is the show number as
                            // is; an empty payload throws, and the outer catch traces it.
                            UserRequestEventArgs request_args = new UserRequestEventArgs(e.Message[0]);
                            clientHandler.UserRequest(request_args);

                        }

                    }
                }
                else if (e.Topic == loggingTopic)
                {
                    // Logging message from service
                    var s = System.Text.UTF8Encoding.UTF8.GetString(e.Message);

                    if (OnTraceMessage != null)
                        OnTraceMessage("Message from server: " + s);

                }
                else if (e.Topic == textReqestTopic)
                {
                    // Text request from service
                    var msg = System.Text.UTF8Encoding.UTF8.GetString(e.Message);
                    // A body that is not JSON throws here; a literal null body gives a null
                    // object, which fails at the Text access. Both end in the catch below.
                    var incomingMsg = JsonConvert.DeserializeObject<SubmitTextRequest>(msg);


                    if (OnTextMessage != null)
                        OnTextMessage(incomingMsg.Text);

                    if (OnTraceMessage != null)
                        OnTraceMessage("Text Request : " + incomingMsg.Text);

                }
                else
                {
                    if (OnTraceMessage != null)
                        OnTraceMessage("Got Unknown message !");
                }


            }
            catch (Exception ex)
            {
                if (OnTraceMessage != null)
                    OnTraceMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sends to the shared locator topic at QoS 1 without retain; while disconnected nothing is
        /// sent and nothing is reported.
        /// </summary>
        internal void PublishRegistration(RegisterDisplay display)
        {
            var msgTxt = Newtonsoft.Json.JsonConvert.SerializeObject(display);
            byte[] msgBuffer = System.Text.UTF8Encoding.UTF8.GetBytes(msgTxt);

            if (mq != null && mq.IsConnected)
            {
                mq.Publish("ShowPlayer/Locator/Register", msgBuffer, 1, false);
            }
        }

        /// <summary>
        /// Counterpart of PublishRegistration on the unregister topic, skipping the send in the
        /// same way when not connected.
        /// </summary>
        internal void PublishUnregister(UnregisterDisplay display)
        {
            var msgTxt = Newtonsoft.Json.JsonConvert.SerializeObject(display);
            byte[] msgBuffer = System.Text.UTF8Encoding.UTF8.GetBytes(msgTxt);

            if (mq != null && mq.IsConnected)
            {
                mq.Publish("ShowPlayer/Locator/Unregister", msgBuffer, 1, false);
            }
        }

        /// <summary>
        /// Retained, so a device that subscribes later still receives the latest address; null is
        /// sent as an empty payload.
        /// </summary>
        internal void PublishAudioStream(string audioStreamAddress)
        {
            if (mq.IsConnected)
            {
                if (audioStreamAddress == null) 
                    audioStreamAddress = "";

                mq.Publish(audioStreamAddressTopic, System.Text.UTF8Encoding.UTF8.GetBytes(audioStreamAddress), 1, true);
            }
        }


        /// <summary>
        /// Builds the retained show list from the non-null entries, then republishes the status, so
        /// both retained topics are refreshed together.
        /// </summary>
        internal void PublishShows(ShowDetails[] showDetails)
        {
            try
            {
                List<ShowMessageBody> bodies = new List<ShowMessageBody>();

                foreach (ShowDetails p in showDetails)
                {
                    if (p != null)
                    {
                        ShowMessageBody body = new ShowMessageBody();

                        if (p.Title != null && p.Title.Length > 0)
                        {
                            body.ShowName = p.Title;
                        }
                        else
                        {
                            body.ShowName = "Untitled Track";
                        }
                        body.Artist = p.Artist;
                        // Minutes are not zero-padded; e.g. 3 minutes 5 seconds gives "3:05".
                        body.Duration = p.Duration.ToString("m\\:ss");
                        bodies.Add(body);
                    }
                }

                // The bodies are built even while disconnected but are published only when
                // connected.
                if (mq.IsConnected)
                {
                    var payload = new ShowsMqttMessage()
                    {
                        shows = bodies.ToArray()
                    };

                    string msg = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                    var msgBuffer = System.Text.UTF8Encoding.UTF8.GetBytes(msg);
                    mq.Publish(showsTopic, msgBuffer, 1, true);

                    // Publish the last state also
                    PublishInteractiveState(lastPublishedState, lastPublishedText);  // Will publish both.
                }
            }
            catch (Exception ex)
            {
                OnTraceMessage(ex.Message);
            }
        }

        /// <summary>
        /// Retained at QoS 1, so after a reconnect "1" replaces the "0" the broker may have kept
        /// from the will message.
        /// </summary>
        internal void PublishConnectionState(bool connected)
        {
            string msgStr = connected ? "1" : "0";
            mq.Publish(connectedTopic, System.Text.UTF8Encoding.UTF8.GetBytes(msgStr), 1, true);
        }

        /// <summary>
        /// A null argument keeps the previous value. Example: state 2 and then text "Hi" send
        /// {InteractiveState:2, Text:null} and then {InteractiveState:2, Text:"Hi"}. Values are
        /// stored even when no client exists yet, and go out with the next publish.
        /// </summary>
        private void PublishInteractiveState(int? state, string text)
        {
            try
            {

                if (state != null)
                    lastPublishedState = (int)state;

                if (text != null)
                    lastPublishedText = text;


                if (mq == null)
                    return;

                var payload = new ShowPlayerStatusMqttMessage()
                {
                    InteractiveState = lastPublishedState,
                    Text = lastPublishedText,
                };

                string msg = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                var msgBuffer = System.Text.UTF8Encoding.UTF8.GetBytes(msg);

                // Retained, so a newly subscribed device sees the latest status at once.
                mq.Publish(statusTopic, msgBuffer, 1, true);
            }
            catch (Exception ex)
            {
                OnTraceMessage(ex.Message);
            }
        }

        /// <summary>
        /// Wraps the popup in an MqttMessage envelope whose Data field holds the popup as a JSON
        /// string, so the popup is serialised twice; every error is swallowed.
        /// </summary>
        internal void SendPopup(string clientId, string title, string message)
        {
            try
            {
                if (OnTraceMessage != null)
                    OnTraceMessage(title + "-" + message);

                // The id is normalised like the display id, and the backslashes are ordinary
                // characters to MQTT, so "ab" gives the single-level topic ShowPlayer\Devices\AB.
                string topic = @"ShowPlayer\Devices\" + clientId.ToUpper().Trim();

                MessagePopup pop = new MessagePopup() { Title = title, Text = message };
                var payload = new MqttMessage()
                {
                    MessageType = "MessagePopup",
                    Data = Newtonsoft.Json.JsonConvert.SerializeObject(pop)
                };

                string msg = Newtonsoft.Json.JsonConvert.SerializeObject(payload);
                var msgBuffer = System.Text.UTF8Encoding.UTF8.GetBytes(msg);

                // No QoS or retain flag is passed here, so the library's defaults apply.
                mq.Publish(topic, msgBuffer);
            }
            catch (Exception ex)
            {
            }
        }


    }


    /// <summary>
    /// Inner popup payload, serialised into MqttMessage.Data.
    /// </summary>
    public class MessagePopup
    {
        public string Title;
        public string Text;

    }

    /// <summary>
    /// Envelope for device messages: MessageType names the kind, and Data holds that kind's JSON
    /// text.
    /// </summary>
    public class MqttMessage
    {
        public string MessageType;
        public string Data;

    }

    /// <summary>
    /// Body of the retained Shows topic; the field name is used as the JSON key.
    /// </summary>
    public class ShowsMqttMessage
    {
        public ShowMessageBody[] shows;

    }

    public class ShowMessageBody
    {
        public string ShowName;
        public string Artist;
        public string Duration;

    }

    /// <summary>
    /// Body of the retained Status topic.
    /// </summary>
    public class ShowPlayerStatusMqttMessage
    {
        public int InteractiveState;
        public string Text;

    }

    /// <summary>
    /// Incoming text request; only Text is read.
    /// </summary>
    public class SubmitTextRequest
    {
        public string ClientId;
        public string DisplayId;
        public string Text;
    }

    /// <summary>
    /// Incoming control request; the lower-case field names are the JSON keys, clientId names the
    /// device to answer, and show_idx is traced one-based.
    /// </summary>
    public class SubmitShowRequest
    {
        public string clientId;
        public int show_idx;
    }
}
