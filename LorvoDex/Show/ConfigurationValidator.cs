/*
 * Checks configured show channels against what controllers report about themselves and reports
 * each verdict through the static OnValidationComplete event. ConfigurationValidator is the static
 * entry point. It finds the network through Manager, rejects networks that are missing, closed or
 * of an unsupported type, and hands each request to one NetworkValidator per network id, creating
 * and starting that validator the first time the id is seen. A NetworkValidator queues requests
 * and works on a System.Timers.Timer tick. It sends identity requests for controllers it has no
 * cached answer for, retries and times them out, and compares each request with the cached answer.
 * ConfigurationValidator.Start must run before any request is accepted.
 */
using LorvoDex.Protocols;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Diagnostics;

namespace LorvoDex.Show
{
    /// This class uses the NetworkValidator class to valdidate network connections.
    public class ConfigurationValidator
    {
        /// Dictionary of all network connections open for validation
        private static Dictionary<string, NetworkValidator> netValidators = new Dictionary<string, NetworkValidator>();
        /// <summary>
        /// Starts false, so ValidationRequest returns without raising any event until Start has
        /// been called.
        /// </summary>
        private static bool isRunning = false;
        public delegate void ValidationComplete(ValidationResponse resp);
        /// <summary>
        /// Raised on the caller's thread for the early rejections in ValidationRequest. It is
        /// raised on the timer's thread-pool thread for results coming back from a
        /// NetworkValidator, so handlers that touch UI must marshal themselves.
        /// </summary>
        public static event ValidationComplete OnValidationComplete;

        /// Request for an item (eg controller) to be validated.
        /// Validation Request
        public static void ValidationRequest(ValidationRequest req)
        {
            // Every exit from this method either raises exactly one response or passes the request
            // to a NetworkValidator, which answers later from its timer; the only silent exit is
            // the not-running check.
            try
            {
                if (!isRunning)
                    return;

                IProtocol net = Manager.GetNetwork(req.NetworkId);
                // A missing network and a DummyDevice are treated alike: the request is answered
                // at once with an error and no validator is created.
                if (net == null || net is DummyDevice)
                {
                    if (OnValidationComplete != null)
                        OnValidationComplete(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Network '" + req.NetworkId + "' does not exist", req));
                    return;

                }
                
                // check for open network
                if (net is LorvoDex_v1)
                {
                    // Only the two LorvoDex protocol types can answer identity requests, so each
                    // must be open here; any other protocol gets a warning instead of an error.
                    if (!(net as LorvoDex_v1).isOpen())
                    {
                        if (OnValidationComplete != null)
                            OnValidationComplete(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Network '" + req.NetworkId + "' is not open", req));
                        return;
                    }
                }
                else if (net is LorvoDex_v1_Ethernet)
                {
                    if (!(net as LorvoDex_v1_Ethernet).isOpen())
                    {
                        if (OnValidationComplete != null)
                            OnValidationComplete(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Network '" + req.NetworkId + "' is not open", req));
                        return;
                    }
                }
                else
                {
                    if (OnValidationComplete != null)
                        OnValidationComplete(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Validation not supported on this network type", req));
                    return;
                }

                // create network validator and start
                NetworkValidator val;
                bool found = false;
                // The dictionary is only held locked for the lookup and the add, not while the
                // validator is built and started.
                lock (netValidators)
                {
                    found = netValidators.TryGetValue(req.NetworkId, out val);
                }
                // An existing validator may be stopped (after Stop) and will then drop the request
                // silently, since NetworkValidator.ValidationRequest ignores requests while not
                // running.
                if (found)
                {
                    val.ValidationRequest(req);
                }
                else
                {
                    val = new NetworkValidator(net);
                    // Start must come before the request is passed on, because a fresh
                    // NetworkValidator is not running and would discard it; Start also clears its
                    // queue, so calling it afterwards would lose the request.
                    val.Start();
                    lock (netValidators)
                    {
                        // If another thread added the same key between the two locks, Add throws
                        // and the catch below answers this request with a warning.
                        netValidators.Add(net.NetworkId, val);
                    }
                    val.ValidationRequest(req);
                }
            }
            catch (Exception)
            {
                // Any exception while looking up or creating the validator becomes a warning
                // response rather than propagating to the caller.
                if (OnValidationComplete != null)
                    OnValidationComplete(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Error submiting controller details for validation", req));
            }
        }

        /// Called by network handlers to report request completed or failed
        internal static void ValidationCompleted(ValidationResponse resp)
        {
            try
            {
                // Exceptions thrown by subscribers are swallowed so a failing handler cannot break
                // the validator's timer processing that called it.
                if (OnValidationComplete != null) OnValidationComplete(resp);
            }
            catch (Exception) { }
        }

        /// close down all worker threads
        public static void Close()
        {
            // Unlike Stop, this discards the validators entirely, so after Start the next request
            // per network builds a new validator with an empty controller cache.
            try
            {
                isRunning = false;
                foreach (KeyValuePair<string, NetworkValidator> kvp in netValidators) kvp.Value.Stop();
                netValidators.Clear();
            }
            catch (Exception) { }
        }

        /// stop network validation
        public static void Stop()
        {
            // Validators are kept along with their cached controller answers; their queued
            // requests are dropped without any response being raised.
            try
            {
                isRunning = false;
                foreach (KeyValuePair<string, NetworkValidator> kvp in netValidators) kvp.Value.Stop();
            }
            catch (Exception) { }
        }

        /// restart network validation
        public static void Start()
        {
            // Restarting each validator clears its queue, so only requests made after this call
            // are processed.
            try
            {
                isRunning = true;
                foreach (KeyValuePair<string, NetworkValidator> kvp in netValidators) kvp.Value.Start();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Forgets every cached controller answer on every network, so the next request for any
        /// controller sends a fresh identity request; queued requests are kept.
        /// </summary>
        public static void ClearCache()
        {
            try
            {
                foreach (KeyValuePair<string, NetworkValidator> kvp in netValidators) kvp.Value.ClearCache();
            }
            catch { }

        }
    }

    /// Validates network and controller configuration
    public class NetworkValidator
    {
        /// <summary>
        /// One instance serves one network. The identify-response events fill controllerInfo, which
        /// is keyed by controller id string. Timer ticks turn queued ValidationRequests into
        /// identity requests tracked in controllerRequests, or into responses once an answer is
        /// cached. The three collections are locked separately because the event handlers and the
        /// timer run on different threads.
        /// </summary>
        private IProtocol net;
        private Timer timer;
        /// <summary>
        /// Both supported protocols set this to 1 in the constructor; timeouts are measured against
        /// DateTime.Now in CheckForTimeouts.
        /// </summary>
        private int timeoutSecs; // time allowed between identity requests being sent and timeout errors occuring
        private int maxRetries; // number of retries to attempt
        private bool isRunning;
        private List<ValidationRequest> validationRequests;                 // list of requests being validated
        /// <summary>
        /// Values are identify-response objects, or null when a controller timed out; either stays
        /// cached until ClearCache, because ControllerRequestCompleted never overwrites an existing
        /// key.
        /// </summary>
        private Dictionary<string, object> controllerInfo;                  // info available for discussed controllers
        /// <summary>
        /// Holds at most one entry per controller id, because SendIdentityRequest removes any
        /// earlier entry for the id before adding.
        /// </summary>
        private List<ControllerRequest> controllerRequests;                 // list of identity requests for controllers in workspace

        /// <summary>
        /// Subscribes this instance to the protocol's identify-response events for its lifetime.
        /// The timer is configured but not started; Start does that.
        /// </summary>
        public NetworkValidator(IProtocol net)
        {
            this.net = net;
            validationRequests = new List<ValidationRequest>();
            controllerInfo = new Dictionary<string, object>();
            controllerRequests = new List<ControllerRequest>();

            // Set Protocol specific stuff
            if (net is LorvoDex_v1)
            {
                maxRetries = 1;
                timeoutSecs = 1;
                (net as LorvoDex_v1).IdentifyResponse += new LorvoDex_v1.IdentifyResponceRecieved(RS485_IdentifyResponse);
            }
            else if (net is LorvoDex_v1_Ethernet)
            {
                maxRetries = 1;
                timeoutSecs = 1;
                (net as LorvoDex_v1_Ethernet).IdentifyResponse += new LorvoDex_v1_Ethernet.IdentifyResponceRecieved(Ethernet_IdentifyResponse);
                (net as LorvoDex_v1_Ethernet).IdentifyResponseGeneric += new LorvoDex_v1_Ethernet.IdentifyResponceGenericRecieved(NetworkValidator_IdentifyResponseGeneric);

            }

            // setup timer
            timer = new Timer();
            // This is the idle poll interval; ValidationRequest drops it to 500 ms while there is
            // work, and CheckRequests restores it once the queue empties.
            timer.Interval = 15000;
            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            isRunning = false;
        }

        void NetworkValidator_IdentifyResponseGeneric(object sender, LorvoDex_v1.IEventIdentityResponse identifyResp)
        {
            // Generic Ethernet answers are keyed by the controller's own id string, unlike the
            // typed Ethernet answer, which is keyed by IP address.
            if (sender is LorvoDex_v1_Ethernet && identifyResp != null)
            {
                String controllerId = identifyResp.ControllerIdString;
                ControllerRequestCompleted(controllerId, identifyResp);
            }
        }

        public void ValidationRequest(ValidationRequest req)
        {
            // Requests arriving while stopped are dropped without a response.
            if (!isRunning) return;

            lock (validationRequests)
            {
                // Item is typed object, so == compares references: the same Channel instance is
                // queued only once, even if its ValidationRequest wrappers differ.
                if (!validationRequests.Any(x => x.Item == req.Item))
                {
                    validationRequests.Add(req);
                    // The interval is lowered only when it is still at the idle value, so a burst
                    // of requests does not keep restarting the timer.
                    if (timer.Interval > 500)
                    {
                        timer.Interval = 500;
                        timer.Start();
                    }
                }
            }
        }

        /// Controller request completed (timeout or success)
        /// controller id
        /// controller identification request response
        private void ControllerRequestCompleted(String controllerId, object identifyResp)
        {
            // Answers or timeouts arriving while stopped are neither cached nor cleared from
            // controllerRequests.
            if (!isRunning) return;

            lock (controllerInfo)
            {
                // The first answer for an id wins, including a null timeout result, so a
                // controller that timed out is reported as not found until ClearCache is called.
                if (!controllerInfo.ContainsKey(controllerId)) controllerInfo.Add(controllerId, identifyResp);
            }

            lock (controllerRequests)
            {
                // When no outstanding request matches, req is null and Remove(null) simply returns
                // false.
                ControllerRequest req = controllerRequests.Where(x => x.ControllerId == controllerId).FirstOrDefault();
                if (controllerRequests != null) controllerRequests.Remove(req);
            }
        }

        private void Ethernet_IdentifyResponse(object sender, LorvoDex_v1_Ethernet.EventIdentifyResponse identifyResp)
        {
            if (sender is LorvoDex_v1_Ethernet && identifyResp != null)
            {
                String controllerId = identifyResp.IPAddress[0].ToString() + "." + identifyResp.IPAddress[1].ToString() + "." + identifyResp.IPAddress[2].ToString() + "." + identifyResp.IPAddress[3].ToString();
                ControllerRequestCompleted(controllerId, identifyResp);
            }
        }
        private void RS485_IdentifyResponse(object sender, LorvoDex_v1.IEventIdentityResponse identifyResp)
        {
            if (sender is LorvoDex_v1 && identifyResp != null)
            {
                // RS485 controllers are keyed by their numeric id in decimal, matching the
                // int.TryParse in SendIdentityRequest.
                String controllerId = identifyResp.ctrlId.ToString();
                ControllerRequestCompleted(controllerId, identifyResp);
            }
        }

        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Stopping first keeps ticks from overlapping while a pass runs, and the lock
                // additionally serialises any pass already in progress.
                timer.Stop();
                lock (timer)
                {
                    // check for timeouts from previously issued identity requests
                    CheckForTimeouts();
                    // process requests
                    CheckRequests();
                }
            }
            catch (Exception) { }
            finally
            {
                // The timer is restarted only while running, so a Stop during a pass leaves it
                // stopped.
                if (isRunning) timer.Start();
            }
        }

        /// <summary>
        /// Each call takes the lock afresh and re-checks the count, so the list can grow while
        /// CheckRequests walks it; an index past the end, or any exception, yields null and ends
        /// the walk.
        /// </summary>
        private ValidationRequest GetRequest(int idx)
        {
            try
            {
                lock (validationRequests)
                {
                    if (idx < validationRequests.Count())
                    {
                        return validationRequests[idx];
                    }
                }
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// A request with a cached answer is validated and completed in this pass. Otherwise an
        /// identity request is sent for its controller, unless one is already outstanding, and the
        /// request stays queued for later ticks. Removal is deferred to the end so the index walk
        /// never skips an entry.
        /// </summary>
        private void CheckRequests()
        {
            List<ValidationRequest> reqIssued = new List<ValidationRequest>();
            List<ValidationRequest> reqCompleted = new List<ValidationRequest>();

            int i = 0;
            // iterate through requests in a thread safe manner (add and delete during scan possible)
            ValidationRequest req = GetRequest(i++);
            while (req != null)
            {
                // send new request
                object info = null;
                bool found = false;
                lock (controllerInfo)
                {
                    found = controllerInfo.TryGetValue(req.ControllerId, out info);
                }
                if (found)
                {
                    // A cached null (timeout) fails both type tests and falls to the not-found
                    // warning. The Ethernet type is tested first, before the RS485 response
                    // interface.
                    if (info is LorvoDex_v1_Ethernet.EventIdentifyResponse)
                    {
                        DoValidation(req, info as LorvoDex_v1_Ethernet.EventIdentifyResponse);
                    }
                    else if (info is LorvoDex_v1.IEventIdentityResponse)
                    {
                        DoValidation(req, info as LorvoDex_v1.IEventIdentityResponse);
                    }
                    else
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Controller '" + req.ControllerId + "' was not found", req));

                    // Completed means answered, whatever the verdict; the request leaves the queue
                    // at the end of the pass.
                    reqCompleted.Add(req);
                }
                else
                {
                    // check if request is already out there
                    bool already = false;
                    lock (controllerRequests)
                    {
                        already = controllerRequests.Any(x => x.ControllerId == req.ControllerId);
                    }

                    // Several queued requests for one controller produce at most one identity
                    // request per pass.
                    if (!already)
                        if (!reqIssued.Any(x => x.ControllerId == req.ControllerId))
                            reqIssued.Add(req);
                }
                req = GetRequest(i++);
            }

            // issue requests for controllers that have not been found
            if (reqIssued.Count > 0)
            {
                // A false result means nothing was sent, e.g. a non-numeric id on RS485, so the
                // request is answered with an error and dropped instead of waiting forever.
                foreach (ValidationRequest r in reqIssued)
                    if (!SendIdentityRequest(r.ControllerId))
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Error sending request. Check the Controller Id", r));
                        reqCompleted.Add(r);
                    }
            }

            // clean up
            if (reqCompleted.Count > 0)
            {
                foreach (ValidationRequest r in reqCompleted)
                    lock (validationRequests)
                    {
                        validationRequests.Remove(r);
                    }
                // With the queue empty the timer returns to the 15 second idle interval.
                lock (validationRequests)
                {
                    if (validationRequests.Count == 0)
                        timer.Interval = 15000;
                }
            }
        }

        /// <summary>
        /// Walk-through with timeoutSecs = 1 and maxRetries = 1: a first send has NumRetries 0.
        /// Once it is more than a second old it is resent with NumRetries 1, and when that is more
        /// than a second old the controller is completed with null. With 500 ms ticks this takes
        /// roughly 1 to 1.5 seconds per stage.
        /// </summary>
        private void CheckForTimeouts()
        {
            try
            {
                List<ControllerRequest> reqCompleted = new List<ControllerRequest>();
                lock (controllerRequests)
                {
                    // The selection is made under the lock, but retries and completions run after
                    // it is released, because both take the same lock themselves.
                    reqCompleted = controllerRequests.Where(x => x.RequestTime.AddSeconds(timeoutSecs) < DateTime.Now).ToList();
                }

                // process completed requests
                foreach (ControllerRequest req in reqCompleted)
                {
                    if (req.NumRetries >= maxRetries) // timeout
                    {
                        ControllerRequestCompleted(req.ControllerId, null);
                    }
                    else // retry
                    {
                        // The resend replaces the old entry, which resets RequestTime and carries
                        // the incremented retry count.
                        SendIdentityRequest(req.ControllerId, req.NumRetries + 1);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Handles every non-Ethernet answer. A generic answer is checked against its outputs block
        /// if present, or else against its pixel parallel block; an answer with neither block
        /// passes. A classic RS485 answer is checked against its output count. Range checks accept
        /// 0 up to the count inclusive: with 16 outputs, 16 passes and 17 is an error.
        /// </summary>
        private void DoValidation(ValidationRequest req, LorvoDex_v1.IEventIdentityResponse info)
        {
            try
            {
                // determine if controller was found
                if (info == null)
                {
                    ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Controller '" + req.ControllerId + "' was not found", req));
                }
                // non-Ethernet
                else if (info is EventIdentityResponceGeneric)
                {
                    EventIdentityResponceGeneric gen = info as EventIdentityResponceGeneric;
                    EventIdentityResponceGeneric.IdentityBlock_Outputs outputs = (EventIdentityResponceGeneric.IdentityBlock_Outputs)gen.dataBlocks.Where(x => x is EventIdentityResponceGeneric.IdentityBlock_Outputs).FirstOrDefault();
                    EventIdentityResponceGeneric.IdentityBlock_PixelParallelOutput parallel = (EventIdentityResponceGeneric.IdentityBlock_PixelParallelOutput)gen.dataBlocks.Where(x => x is EventIdentityResponceGeneric.IdentityBlock_PixelParallelOutput).FirstOrDefault();
                    // check if it is in range
                    // Traditional Controller
                    if (outputs != null)
                    {
                        // req.Output is the output number; 0 is accepted by this check.
                        if (req.Output < 0 || req.Output > outputs.outputs)
                        {
                            ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Invalid Output " + req.Output.ToString() + " : Output Controller '" + req.ControllerId + "' is a " + gen.CtrlType + " and has " + outputs.outputs.ToString() + " Outputs ", req));
                        }
                        else
                        {
                            ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_OK, "Configuration is Valid", req));
                        }
                    }
                    // Pixel Controller
                    else if (parallel != null)
                    {
                        if (req.Output < 0 || req.Output > parallel.numberOfOutputs)
                        {
                            ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Invalid Output " + req.Output.ToString() + " : Output Controller '" + req.ControllerId + "' is a " + gen.CtrlType + " and has " + parallel.numberOfOutputs.ToString() + " Output(s) ", req));
                        }
                        else if (req.NumberOfPixels > parallel.pixelsPerOutput)
                        {
                            ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Invalid Number of Pixels : Output Controller '" + req.ControllerId + "' is a " + gen.CtrlType + " and only has " + parallel.pixelsPerOutput.ToString() + " pixels configured. You have " + req.NumberOfPixels.ToString() + " configured in the show ", req));
                        }
                        else
                        {
                            ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_OK, "Configuration is Valid", req));
                        }
                    }
                    else
                    {
                        // A generic answer without an outputs block or a parallel-output block has
                        // nothing to check against, so it is reported valid.
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_OK, "Configuration is Valid", req));
                    }
                }

                // RS485 protocol
                else if (info is LorvoDex_v1.EventIdentifyResponse)
                {
                    LorvoDex_v1.EventIdentifyResponse resp = info as LorvoDex_v1.EventIdentifyResponse;
                    // check if it is in range
                    if (req.Output < 0 || req.Output > resp.Outputs)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Invalid Output " + req.Output.ToString() + " : Output Controller '" + req.ControllerId + "' is " + resp.CtrlType + " and has " + resp.Outputs.ToString() + " Outputs ", req));
                    }
                    else
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_OK, "Configuration is Valid", req));
                    }
                }
            }
            catch
            {
                ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Error occured whilst checking configuration", req));
            }
        }

        /// <summary>
        /// Output numbers up to ethResp.Outputs are physical outputs, indexed 1-based into
        /// OutputConfig; larger numbers are looked up as virtual output ids. Output 0 gives index
        /// -1, which throws and is answered by the catch with the generic error.
        /// </summary>
        private void DoValidation(ValidationRequest req, LorvoDex_v1_Ethernet.EventIdentifyResponse ethResp)
        {
            try
            {
                // determine if controller was found
                if (ethResp == null)
                {
                    ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Controller '" + req.ControllerId + "' was not found", req));
                }
                else if (req.Output <= ethResp.Outputs)
                {
                    // A Source of 255 on the output's own slot marks it disabled, and this is
                    // reported before anything else is checked.
                    if (ethResp.OutputConfig[req.Output - 1].Source == 255)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Controller '" + req.ControllerId + "' output " + req.Output.ToString() + " is disabled.", req));
                        return;
                    }

                    // Entries are matched by their zero-based Source, so several entries may draw
                    // from this output; the one with the most channels decides the pixel check.
                    LorvoDex_v1_Ethernet.EventIdentifyResponse.DeviceOutputs op = ethResp.OutputConfig.Where(x => x.Source == req.Output - 1).OrderByDescending(y => y.NoOfChannels).FirstOrDefault();

                    if (op == null)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Controller '" + req.ControllerId + "' Output " + req.Output.ToString() + " is not configured.", req));
                        return;
                    }

                    // The last required pixel is StartPixel + NumberOfPixels, e.g. start 100 with
                    // 80 pixels needs 180, so an output with 170 channels gives this warning.
                    if (op.NoOfChannels < req.StartPixel + req.NumberOfPixels)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Not enough Pixels configured on Controller '" + req.ControllerId + "' Output " + req.Output.ToString() + Environment.NewLine + "Controller has " + op.NoOfChannels.ToString() + " pixels but " + (req.StartPixel + req.NumberOfPixels).ToString() + " are required.", req));
                        return;
                    }

                    // The frame-rate check runs only after the pixel checks pass, so at most one
                    // warning is reported per request.
                    if (ethResp.MaxFrameRate < 20)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Low Frame rate. Please try reducing the number of pixels.", req));
                        return;
                    }

                    ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_OK, "Configuration is Valid", req));
                }
                else
                {
                    LorvoDex_v1_Ethernet.EventIdentifyResponse.VirtualOutputs outp = ethResp.VirtualOutputConfig.Where(x => x.VirtualOutputId == req.Output).FirstOrDefault();
                    if (outp == null)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Invalid virtual output " + req.Output.ToString() + " for controller '" + req.ControllerId + "'", req));
                        return;
                    }

                    // Mapped ids are 1-based physical output numbers, with 0 meaning disabled.
                    // This upper bound is checked before the zero test so that the index below
                    // stays within the physical outputs.
                    if (outp.MappedOutputId > ethResp.Outputs)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Virtual output " + req.Output.ToString() + " for controller '" + req.ControllerId + "' is mapped to an invalid output.", req));
                        return;
                    }

                    // look for mapped output
                    if (outp.MappedOutputId == 0)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Virtual Output " + req.Output.ToString() + " for controller '" + req.ControllerId + "' is not enabled.", req));
                        return;
                    }

                    // get mapped output
                    LorvoDex_v1_Ethernet.EventIdentifyResponse.DeviceOutputs mapped_outp = ethResp.OutputConfig[outp.MappedOutputId - 1];

                    // look for pixels on the virtual output
                    if (outp.NoOfChannels < req.NumberOfPixels)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Not enough Pixels configured on virtual output " + req.Output.ToString() + " of controller '" + req.ControllerId + "'" + Environment.NewLine + "Virtual output has " + outp.NoOfChannels.ToString() + " pixels but " + req.NumberOfPixels.ToString() + " are required.", req));
                        return;
                    }

                    // look for pixels on the mapped output output
                    if (mapped_outp.NoOfChannels < req.NumberOfPixels)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Not enough Pixels configured on mapped output " + outp.MappedOutputId.ToString() + " of controller '" + req.ControllerId + "'" + Environment.NewLine + "Mapped output has " + mapped_outp.NoOfChannels.ToString() + " pixels but " + req.NumberOfPixels.ToString() + " are required.", req));
                        return;
                    }

                    // look for frame rate
                    if (ethResp.MaxFrameRate < 20)
                    {
                        ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_WARNING, "Low Frame rate. Try reducing the number of pixels.", req));
                        return;
                    }

                    ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_OK, "Configuration is Valid", req));
                }

            }
            catch
            {
                ConfigurationValidator.ValidationCompleted(new ValidationResponse(ValidationResponse.ResponseCode.VALIDATION_ERROR, "Error occured whilst checking configuration", req));
            }
        }

        // send identity request
        private bool SendIdentityRequest(String controllerId, int retry = 0)
        {
            // Returns true when a request was sent and recorded. It also returns true on RS485
            // when another controller's request is still outstanding: nothing is sent or recorded,
            // and the validation request stays queued and is tried again on a later tick. It
            // returns false for a non-numeric RS485 id or a failed send.
            Boolean res = false;

            ControllerRequest req = new ControllerRequest();
            req.ControllerId = controllerId;
            req.RequestTime = DateTime.Now;
            req.NumRetries = retry;

            try
            {
                if (net is LorvoDex_v1)
                {
                    int cid = 0;
                    if (int.TryParse(controllerId, out cid))
                    {
                        Boolean canSend = false;
                        // RS485 allows one outstanding identity request at a time; the only
                        // exception is a retry for the controller that already holds that slot.
                        lock (controllerRequests) { canSend = controllerRequests.Count == 0 || (controllerRequests.Count == 1 && controllerRequests[0].ControllerId == controllerId); }
                        if (canSend)
                        {
                            (net as LorvoDex_v1).IdentificationRequest((byte)cid);
                            Trace.TraceInformation("RS485 Id Req " + controllerId + " resend " + retry.ToString());
                            res = true;
                        }
                        else
                            return true;
                    }
                }
                else if (net is LorvoDex_v1_Ethernet)
                {
                    {
                        (net as LorvoDex_v1_Ethernet).IdentificationRequest(controllerId);
                        Trace.TraceInformation("Id Req " + controllerId + " resend " + retry.ToString());
                        res = true;
                    }
                }
            }
            catch (Exception) { }

            if (res)
                lock (controllerRequests)
                {
                    // Any earlier entry for this controller is replaced, so CheckForTimeouts times
                    // the newest send with its retry count.
                    controllerRequests.RemoveAll(x => x.ControllerId == controllerId);
                    controllerRequests.Add(req);
                }
            return res;
        }

        // clear cache
        internal void ClearCache()
        {
            // Only the answers are cleared. Outstanding identity requests are left alone, and
            // their answers will be cached again when they arrive.
            try
            {
                lock (controllerInfo)
                {
                    controllerInfo.Clear();
                }
            }
            catch
            { }
        }

        // start validation
        internal void Start()
        {
            // Clearing the queue before setting isRunning drops anything left from before a stop.
            // The timer keeps whatever interval it last had; the next request lowers it again if
            // it is still at 15 seconds.
            try
            {
                if (!isRunning)
                {
                    lock (validationRequests)
                    {
                        validationRequests.Clear();
                    }
                    isRunning = true;
                    timer.Start();
                }
            }
            catch (Exception) { }
        }

        internal void Stop()
        {
            try
            {
                // Queued requests are cleared without responses; cached answers and outstanding
                // identity requests are kept for a later Start.
                isRunning = false;
                timer.Stop();
                lock (validationRequests)
                {
                    validationRequests.Clear();
                }
            }
            catch (Exception) { }
        }
    }


    /// Controller identity request
    public class ControllerRequest
    {
        /// <summary>
        /// Ids here use the same string form as the keys of controllerInfo: a decimal number on
        /// RS485 and a dotted IP address for typed Ethernet answers.
        /// </summary>
        public String ControllerId { get; set; }
        public DateTime RequestTime { get; set; }
        public int NumRetries { get; set; }
    }

    /// Validation Request
    public class ValidationRequest
    {
        public ValidationRequest() { }

        /// <summary>
        /// A DeviceId containing '#' is read as controller#output, with ChannelId holding the pixel
        /// count. For example, DeviceId "12#3" with ChannelId 50 gives ControllerId "12", Output 3
        /// and NumberOfPixels 50. Without '#', ChannelId is the output number and the pixel count
        /// is 0. StartPixel is left at 0 by this constructor.
        /// </summary>
        public ValidationRequest(Channel chan)
        {
            try
            {
                if (chan.DeviceId.Contains('#')) // pixel output (DeviceID#OUTPUT ChannelID=NoOfPixels)
                {
                    String[] devDetails = chan.DeviceId.Split('#');
                    NetworkId = chan.NetworkId;
                    ControllerId = devDetails[0];
                    Output = int.Parse(devDetails[1]);
                    NumberOfPixels = chan.ChannelId; // number of pixels
                    Item = chan;
                }
                else
                {

                    NetworkId = chan.NetworkId;
                    ControllerId = chan.DeviceId;
                    Output = chan.ChannelId;
                    NumberOfPixels = 0;
                    Item = chan;
                }
            }
            catch (Exception)
            {
                // If the output part fails to parse, e.g. "12#x", the whole DeviceId becomes the
                // ControllerId and ChannelId becomes the output, exactly as in the plain case.
                NetworkId = chan.NetworkId;
                ControllerId = chan.DeviceId;
                Output = chan.ChannelId;
                NumberOfPixels = 0;
                Item = chan;
            }
        }
        public String NetworkId { get; set; }
        public String ControllerId { get; set; }
        public int Output { get; set; }
        public int StartPixel { get; set; }
        public int NumberOfPixels { get; set; }
        /// <summary>
        /// Compared by reference in NetworkValidator.ValidationRequest to keep one queued request
        /// per item.
        /// </summary>
        public Object Item { get; set; }
        public Object Tag { get; set; }
    }
}
