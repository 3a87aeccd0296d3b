/*
 * Gives each client a GUID client id, can host a client-status callback service for that id, and
 * adds headers to outgoing requests that name the id, the process and, when enabled, the callback
 * address. Both constructors call Start. Start creates the id, builds the callback address from
 * EndpointHelper settings, can rewrite it for a gateway computer, and starts the host through
 * ThreadedCallbackHost, keeping the thread id that call returns. Restart and Initialize(bool) call
 * Start again only when that thread is no longer alive. CloseClientStatusCallback stops the host
 * and clears the id, the addresses and the flag, so the next Start begins with a new id.
 */
namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    using Cyretix.As.Oib.Common.Contracts.Service;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Dispatcher;
    using System.Text;

    public class ClientIdMessageInspector : IClientMessageInspector, IDispatchMessageInspector, IInstanceContextInitializer
    {
        /// <summary>
        /// Callback address to publish when a gateway computer is configured; null means the local
        /// address is published.
        /// </summary>
        private string _stateAddressBaseForOib;
        /// <summary>
        /// Static, so it is shared by every instance; when non-empty it is added in brackets to the
        /// ClientProcessInfo header and shown by ToString.
        /// </summary>
        public static string AdditionalClientInfo = string.Empty;
        private readonly string _appender;
        private bool _enableClientStatusCallback;
        /// <summary>
        /// Thread id returned by ThreadedCallbackHost for the running host; it is checked with
        /// IsAlive and reset to 0 by CloseClientStatusCallback.
        /// </summary>
        private int _threadId;
        public string ClientId
        {
            get
            {
                return this._clientId;
            }
        }

        public string ClientStatusCallbackEndpoint
        {
            get
            {
                return this._stateAddressBase;
            }
        }

        public string ClientStatusCallbackEndpointForOibService
        {
            get
            {
                // Falls back to the local address when no gateway address was built, so the
                // callback header always carries an address once a host runs.
                return this._stateAddressBaseForOib ?? this._stateAddressBase;
            }
        }
        /// <summary>
        /// Empty until Start creates a GUID string, and empty again after
        /// CloseClientStatusCallback; BeforeSendRequest sends whatever value it holds.
        /// </summary>
        private string _clientId = string.Empty;
        /// <summary>
        /// Starts as the configured base; after a host starts it holds the address that host
        /// reports, which already ends with the client id.
        /// </summary>
        private string _stateAddressBase;
        /// <summary>
        /// Used only when the base is empty and the address has to be built from the machine name.
        /// </summary>
        private readonly int _clientStatusStartPort;

        /// <summary>
        /// This constructor always enables the callback; the appender becomes an extra path segment
        /// when the address is built from scratch.
        /// </summary>
        public ClientIdMessageInspector(string strAppender)
        {
            this._stateAddressBase = EndpointHelper.ClientStatusCallbackBase;
            this._clientStatusStartPort = EndpointHelper.ClientStatusPort;

            Logger.DoLog("ClientIdMessageInspector({0}) called", new object[] { strAppender });
            this._appender = strAppender;
            this.Start(true);
        }

        /// <summary>
        /// The appender stays null here, so an address built from scratch gets no extra segment.
        /// </summary>
        public ClientIdMessageInspector(bool bEnableClientStatusCallback)
        {
            this._stateAddressBase = EndpointHelper.ClientStatusCallbackBase;
            this._clientStatusStartPort = EndpointHelper.ClientStatusPort;

            Logger.DoLog("ClientIdMessageInspector({0}) called", new object[] { bEnableClientStatusCallback });
            this.Start(bEnableClientStatusCallback);
        }

        /// <summary>
        /// Does nothing while the host thread is alive; otherwise it runs Start, which keeps an
        /// existing id.
        /// </summary>
        public void Restart(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Restart() started", new object[0]);

            if (!ThreadedCallbackHost.IsAlive(this._threadId))
            {
                this.Start(bEnableClientStatusCallback);
            }

            Logger.DoLog("ClientIdMessageInspector.Restart() completed", new object[0]);
        }

        /// <summary>
        /// This overload takes the callback flag and has the same body as Restart; it is separate
        /// from the IInstanceContextInitializer Initialize below.
        /// </summary>
        public void Initialize(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Initialize() started", new object[0]);

            if (!ThreadedCallbackHost.IsAlive(this._threadId))
            {
                this.Start(bEnableClientStatusCallback);
            }

            Logger.DoLog("ClientIdMessageInspector.Initialize() completed", new object[0]);
        }

        public void Start(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Start({0}) started", new object[] { bEnableClientStatusCallback });

            // The flag is stored before any host work, so BeforeSendRequest adds the callback
            // header according to the latest call even when no host is started here.
            this._enableClientStatusCallback = bEnableClientStatusCallback;
            bool startHost = false;
            // A new id is made only when none exists; after CloseClientStatusCallback clears it,
            // the next Start makes a fresh one and a new host. A host is also started for an
            // existing id when the callback is enabled and no host is alive.
            if (this._clientId == string.Empty)
            {
                this._clientId = Guid.NewGuid().ToString();
                startHost = true;
            }
            else if (bEnableClientStatusCallback && !ThreadedCallbackHost.IsAlive(this._threadId))
            {
                // The stored base ended with the old id after the last start, so it is read again
                // from EndpointHelper before the id is appended below.
                this._stateAddressBase = EndpointHelper.ClientStatusCallbackBase;
                startHost = true;
            }

            if (this._enableClientStatusCallback)
            {
                if (this._stateAddressBase == string.Empty)
                {
                    // Built from the net.tcp scheme, the machine name, the start port and a
                    // ClientStatusCallback path; each part ends in a slash, so the id added below
                    // becomes the last segment.
                    this._stateAddressBase = "net.tcp://" + EndpointHelper.MachineName + ":" + this._clientStatusStartPort.ToString() + "/ClientStatusCallback/";
                    if (this._appender != null)
                    {
                        this._stateAddressBase = this._stateAddressBase + this._appender + "/";
                    }
                }
                // The id is appended and a host started only when the id was just created or no
                // host is alive, so repeated Start calls never open a second host for the same id.
                if (startHost)
                {
                    // For example, a base ending in ClientStatusCallback/ becomes
                    // ClientStatusCallback/ followed by the GUID.
                    this._stateAddressBase = this._stateAddressBase + this._clientId;
                    try
                    {
                        string stateAddressFromThread;
                        // With a gateway, the host listens on the local address while clients are
                        // told the gateway address.
                        if (EndpointHelper.GatewayComputer != string.Empty)
                        {
                            UriBuilder uriBuilder = new UriBuilder(this._stateAddressBase)
                            {
                                Host = EndpointHelper.GatewayComputer
                            };
                            // The gateway port replaces the local port only when it is positive;
                            // otherwise the local port is kept.
                            if (EndpointHelper.ClientStatusGatewayPort > 0)
                            {
                                uriBuilder.Port = EndpointHelper.ClientStatusGatewayPort;
                            }
                            // This value goes into the ClientStatusCallback header through
                            // ClientStatusCallbackEndpointForOibService.
                            this._stateAddressBaseForOib = uriBuilder.ToString();
                            // The call returns the host thread id and gives back the address the
                            // host actually uses, which then replaces the local base.
                            this._threadId = ThreadedCallbackHost.StartClientStatusCallbackNew(this._stateAddressBase, this._stateAddressBaseForOib, typeof(ClientStatusService), typeof(IClientStatus), this._clientId, out stateAddressFromThread);
                        }
                        else
                        {
                            this._threadId = ThreadedCallbackHost.StartClientStatusCallback(this._stateAddressBase, "", typeof(ClientStatusService), typeof(IClientStatus), this._clientId, out stateAddressFromThread);
                        }

                        Logger.DoLog("ThreadedCallbackHost with id " + this._threadId.ToString() + " started on " + stateAddressFromThread, new object[0]);
                        this._stateAddressBase = stateAddressFromThread;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClientIdMessageInspector:StartCallback: got exception: ", Logger.LogLevel.Error, ex,new object[0]);
                        // The error is logged and then rethrown, so the constructor or the caller
                        // of Start receives it.
                        throw;
                    }
                }
            }
            Logger.DoLog("ClientIdMessageInspector.Start({0}) completed", new object[] { bEnableClientStatusCallback });
        }

        public void CloseClientStatusCallback()
        {
            Logger.DoLog("ClientIdMessageInspector.CloseClientStatusCallback() started", new object[0]);

            // Stops the host registered under the client id; if that call reports a different
            // thread than the stored one, the stored thread is stopped as well.
            if (ThreadedCallbackHost.StopClientStatusCallbackReturnThreadId(this._clientId) != this._threadId)
            {
                ThreadedCallbackHost.StopCallback(this._threadId);
            }
            // Clearing the id makes the next Start create a new id and host, and clearing the flag
            // stops the callback header on later requests.
            this._clientId = string.Empty;
            this._stateAddressBase = string.Empty;
            this._stateAddressBaseForOib = null;
            this._enableClientStatusCallback = false;
            this._threadId = 0;

            Logger.DoLog("ClientIdMessageInspector.CloseClientStatusCallback() completed", new object[0]);
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            //  nothing to do upon receiving the reply
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The ClientId header is sent on every request, as an empty string after
            // CloseClientStatusCallback until Start runs again.
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientId", "http://www.siplace.com/OIB/2008/05/Common/ClientIdHeader", this._clientId));
            // Made from Logger.Info and the machine name in brackets, with AdditionalClientInfo in
            // a second pair of brackets when it is set.
            string clientProcessInfo = Logger.Info + " on [" + EndpointHelper.MachineName + "]";
            if (!string.IsNullOrEmpty(ClientIdMessageInspector.AdditionalClientInfo))
            {
                clientProcessInfo = clientProcessInfo + "[" + ClientIdMessageInspector.AdditionalClientInfo + "]";
            }
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", clientProcessInfo));
            if (this._enableClientStatusCallback)
            {
                // Sends the gateway address when one was built, otherwise the address the host
                // reported.
                request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientStatusCallback", "http://www.siplace.com/OIB/2008/10/Common/ClientStatusHeader", this.ClientStatusCallbackEndpointForOibService));
            }
            // No correlation state is needed, because AfterReceiveReply does nothing.
            return null;
        }

        #region IDispatchMessageInspector Members

        /// <summary>
        /// Additional custom logic to be executed after an inbound message is received 
        /// and before it is dispatched to the operation.
        /// </summary>
        /// <param name="request">The request message.</param>
        /// <param name="channel">The incoming channel.</param>
        /// <param name="instanceContext">The current service instance.</param>
        /// <returns>
        /// The object used to correlate state. This object is passed back in the System.ServiceModel.Dispatcher.IDispatchMessageInspector.BeforeSendReply(System.ServiceModel.Channels.Message@,System.Object) method.
        /// </returns>
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // Nothing is read from incoming requests on the service side.
            return null;
        }

        /// <summary>
        /// Additional custom logic to be executed after an operation returns and before 
        /// the reply message is sent.
        /// </summary>
        /// <param name="reply">The reply message. This value is null if the operation is one way.</param>
        /// <param name="correlationState">The correlation object returned from the System.ServiceModel.Dispatcher.IDispatchMessageInspector.AfterReceiveRequest(System.ServiceModel.Channels.Message@,System.ServiceModel.IClientChannel,System.ServiceModel.InstanceContext) method.</param>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // nothing to do before we send the reply
        }
        #endregion

        #region IInstanceContextInitializer Members

        /// <summary>
        /// Initializes the instance context.
        /// </summary>
        /// <param name="instanceContext">The runtime instance context object.</param>
        /// <param name="message">The request message.</param>
        public void Initialize(InstanceContext instanceContext, Message message)
        {
            // no initialization necessary
        }
        #endregion

        /// <summary>
        /// Lists the id, the endpoint, the gateway endpoint only when it differs, the thread id and
        /// AdditionalClientInfo when set; any exception is swallowed and the text built so far is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe(" ClientId: '{0}', ", new object[] { this._clientId });
                stringBuilder.AppendFormatSafe(" CallbackEndpoint: '{0}', ", new object[] { this.ClientStatusCallbackEndpoint });
                if (this.ClientStatusCallbackEndpointForOibService != null && !this.ClientStatusCallbackEndpointForOibService.Equals(this.ClientStatusCallbackEndpoint))
                {
                    stringBuilder.AppendFormatSafe(" CallbackEndpointGateway: '{0}', ", new object[] { this.ClientStatusCallbackEndpointForOibService });
                }
                stringBuilder.AppendFormatSafe(" ThreadId: '{0}', ", new object[] { this._threadId });
                if (!string.IsNullOrEmpty(ClientIdMessageInspector.AdditionalClientInfo))
                {
                    stringBuilder.AppendFormatSafe(" AdditionalClientInfo: '{0}', ", new object[] { ClientIdMessageInspector.AdditionalClientInfo });
                }
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }
}
