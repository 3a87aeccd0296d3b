using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// Client-side inspector that tags every outgoing request with a per-instance client id,
    /// process info and, when enabled, the address of this client's ClientStatus callback. It also
    /// implements the dispatch and instance-context interfaces, but those members do nothing.
    /// </summary>
    public class ClientIdMessageInspector : System.ServiceModel.Dispatcher.IClientMessageInspector
    ,System.ServiceModel.Dispatcher.IDispatchMessageInspector
    ,System.ServiceModel.Dispatcher.IInstanceContextInitializer
    {
        public static string AdditionalClientInfo = string.Empty;
        private string _clientId = string.Empty;
        /// <summary>
        /// The address is built in Start only while this is empty. CloseClientStatusCallback
        /// empties it, so a later Start rebuilds it from machine name and port.
        /// </summary>
        private string _stateAddressBase = EndpointHelper.ClientStatusCallbackBase;
        /// <summary>
        /// The start port for the ClientStatus port.
        /// </summary>
        private readonly int _clientStatusStartPort = EndpointHelper.ClientStatusPort;

        private readonly string _appender;
        /// <summary>
        /// Controls if ClientIdMessageInspector starts a ClientStatus callback instance 
        /// </summary>
        private bool _enableClientStatusCallback;
        /// <summary>
        /// used to identify the callback thread instance
        /// </summary>
        private int _threadId;

        #region Constructors

        public ClientIdMessageInspector(string strAppender)
        {
            Logger.DoLog("ClientIdMessageInspector({0}) called", strAppender);
            _appender = strAppender;
            // This constructor always enables the callback, and the appender becomes part of the
            // callback address.
            Start(true);
        }

        public ClientIdMessageInspector(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector({0}) called", bEnableClientStatusCallback);
            Start(bEnableClientStatusCallback);
        }
        #endregion

        #region Public functions

        public string ClientId
        {
            get { return _clientId; }
        }

        public string ClientStatusCallbackEndpoint
        {
            get { return _stateAddressBase; }
        }

        /// <summary>
        /// Restarts a closed ClientStatus callback
        /// </summary>
        /// <param name="bEnableClientStatusCallback">true to restart the callback</param>
        public void Restart(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Restart() started");
            // Start is called only when the host reports the callback thread is no longer alive. A
            // running callback is never started twice.
            if (!ThreadedCallbackHost.IsAlive(_threadId))
            {
                Start(bEnableClientStatusCallback);
            }
            Logger.DoLog("ClientIdMessageInspector.Restart() completed");
        }

        /// <summary>
        /// Starts a closed ClientStatus callback
        /// </summary>
        /// <param name="bEnableClientStatusCallback">true to start the callback</param>
        public void Initialize(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Initialize() started");
            if (!ThreadedCallbackHost.IsAlive(_threadId))
            {
                Start(bEnableClientStatusCallback);
            }
            Logger.DoLog("ClientIdMessageInspector.Initialize() completed");
        }

        /// <summary>
        /// Starts the ClientId Message Inspector
        /// </summary>
        /// <param name="bEnableClientStatusCallback">true to start the ClientStatus callback instance</param>
        public void Start(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Start({0}) started", bEnableClientStatusCallback);
            _enableClientStatusCallback = bEnableClientStatusCallback;
            bool bNewInstance = false;

            // The id is created once and kept until CloseClientStatusCallback clears it. The
            // callback host is started on the call that creates a new id, or when the callback is
            // enabled and no host is alive, so repeated Start calls reuse the existing callback.
            if (_clientId == string.Empty)
            {
                _clientId = System.Guid.NewGuid().ToString();
                bNewInstance = true;
            }
            else if (bEnableClientStatusCallback && !ThreadedCallbackHost.IsAlive(_threadId))
            {
                _stateAddressBase = EndpointHelper.ClientStatusCallbackBase;
                bNewInstance = true;
            }
            
            if (_enableClientStatusCallback)
            {
                if (_stateAddressBase == string.Empty)
                {
                    _stateAddressBase = "net.tcp://" + EndpointHelper.MachineName + ":" + _clientStatusStartPort + "/ClientStatusCallback/";
                    if (_appender != null)
                        _stateAddressBase += _appender + "/"; // Append the name of the process
                }
                if (bNewInstance)
                {
                    // The client id ends the address, so each inspector instance gets its own
                    // callback endpoint.
                    _stateAddressBase += _clientId;
                    // start the ClientStatus callback instance
                    try
                    {
                        string strFallbackAddress;
                        _threadId = ThreadedCallbackHost.StartClientStatusCallback(_stateAddressBase, //address for ClientStatus instance
                            string.Empty, // Clientcallback url, empty so client implements ICallback contract
                            typeof(ClientStatusService), // The class type that implements the DCs
                            typeof(Cyretix.As.Oib.Common.Contracts.Service.IClientStatus), // The interface of ClientStatus calback
                            _clientId, // the id we want assigned to the ClientStatus callback
                            out strFallbackAddress // holds the address of the ClientStatus instance
                            );

                        Logger.DoLog("ThreadedCallbackHost with id " + _threadId + " started on " + strFallbackAddress);
                        // The address the host actually opened replaces the requested one, because
                        // the ClientStatusCallback header must carry the live address.
                        _stateAddressBase = strFallbackAddress;
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("ClientIdMessageInspector:StartCallback: got exception: ", Logger.LogLevel.Error, ex);
                        // The exception is logged and rethrown, so a failed callback start also
                        // fails the constructor that called Start.
                        throw;
                    }
                }
            }
            Logger.DoLog("ClientIdMessageInspector.Start({0}) completed", bEnableClientStatusCallback);
        }

        /// <summary>
        /// Closes the ClientStatus callback
        /// </summary>
        public void CloseClientStatusCallback()
        {
            Logger.DoLog("ClientIdMessageInspector.CloseClientStatusCallback() started");
            // The thread id from the stop call is compared with our own. If they differ, our
            // thread was not the one stopped, so it is stopped explicitly.
            if (ThreadedCallbackHost.StopClientStatusCallbackReturnThreadId(_clientId) != _threadId)
            { // just in case the callback was already closed. If not closed, closes it here 
                ThreadedCallbackHost.StopCallback(_threadId);
            }
            // Clearing the id and address makes the next Start create a fresh id and callback, not
            // reuse the old ones.
            _clientId = string.Empty;
            _stateAddressBase = string.Empty;
            _enableClientStatusCallback = false;
            _threadId = 0;
            Logger.DoLog("ClientIdMessageInspector.CloseClientStatusCallback() completed");
        }

        #endregion
        #region Implementation of IClientMessageInspector

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        /// <summary>
        /// Adds up to three headers per request. The ClientStatusCallback header is added only
        /// while the callback is enabled, and it carries the address reported by the host.
        /// </summary>
        public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
        {
            // first put the ClientId header with the ClientId
            MessageHeader header = MessageHeader.CreateHeader("ClientId", "http://www.siplace.com/OIB/2008/05/Common/ClientIdHeader", _clientId);
            request.Headers.Add(header);

            // second ClientProcessInfo header with information about the type of process the client belongs to, when running multi-threaded this gets important when used to control ClientStates
            string strProcessInfo = Logger.Info + " on [" + EndpointHelper.MachineName + "]";
            // Optional extra text is appended in brackets. An empty static value adds nothing.
            if (!String.IsNullOrEmpty(AdditionalClientInfo))
                strProcessInfo += "[" + AdditionalClientInfo + "]";

            MessageHeader headerProcessInfo = MessageHeader.CreateHeader("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", strProcessInfo);
            request.Headers.Add(headerProcessInfo);

            // lastly third ClientStatus header with info about the ClientStatus callback instance
            if (_enableClientStatusCallback)
            {
                MessageHeader headerClientStatus = MessageHeader.CreateHeader("ClientStatusCallback", "http://www.siplace.com/OIB/2008/10/Common/ClientStatusHeader", _stateAddressBase);
                request.Headers.Add(headerClientStatus);
            }

            // There is no correlation state, because AfterReceiveReply does nothing with the
            // reply.
            return null;
        }

        #endregion

        #region Implementation of IDispatchMessageInspector

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            // For future use!
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // For future use!
        }

        #endregion

        #region Implementation of IInstanceContextInitializer

        public void Initialize(InstanceContext instanceContext, Message message)
        {
            // For future use!
        }

        #endregion
    }
}
