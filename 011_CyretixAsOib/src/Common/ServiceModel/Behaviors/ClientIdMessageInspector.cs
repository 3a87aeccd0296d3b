/*
 * Creates a GUID client id for a WCF client and adds it to every outgoing request as a SOAP
 * header. Each request also carries process info and, optionally, a status callback address. When
 * the callback is enabled, Start hosts a ClientStatusService on a ThreadedCallbackHost at an
 * address ending in the client id. Both constructors call Start at once. CloseClientStatusCallback
 * stops the host and empties the id, after which Start, Restart or Initialize creates a new id and
 * host. The dispatch-side and instance-context members do nothing.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;


namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    public class ClientIdMessageInspector  : IClientMessageInspector, IDispatchMessageInspector, IInstanceContextInitializer
    {
        /// <summary>
        /// Extra path segment put before the id in the default callback address; the bool
        /// constructor leaves it null, so no segment is added.
        /// </summary>
        private readonly string _appender;
        /// <summary>
        /// Static and shared by every inspector: when non-empty it is appended in brackets to each
        /// ClientProcessInfo header.
        /// </summary>
        public static string AdditionalClientInfo = string.Empty;

        private string _clientId = string.Empty;
        /// <summary>
        /// Starts as the configured callback base address or empty; after a host starts it holds
        /// the full address the host reported.
        /// </summary>
        private string _stateAddressBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.ClientStatusCallbackBase", "");
        private readonly int _clientStatusStartPort = EndpointHelper.ClientStatusPort;
        private bool _enableClientStatusCallback;
        /// <summary>
        /// Handle returned by ThreadedCallbackHost for this inspector's host; zero after close.
        /// </summary>
        private int _threadId;

        #region properties

        public string ClientId => _clientId;
        public string ClientStatusCallbackEndpoint => _stateAddressBase;

        #endregion

        #region constructors

        public ClientIdMessageInspector(string strAppender)
        {
            Logger.DoLog("ClientIdMessageInspector({0}) called", strAppender);
            _appender = strAppender; 
            Start(true);
        }

        public ClientIdMessageInspector(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector({0}) called", bEnableClientStatusCallback);
            Start(bEnableClientStatusCallback);
        }
        
        #endregion constructors

        #region methods

        /// <summary>
        /// Start opens a host when it creates a client id, or when the callback is enabled and no
        /// host is alive for the existing id.
        /// </summary>
        public void Restart(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Restart() started");
            // Does nothing while the recorded host is alive, so repeated calls start no extra
            // hosts; Initialize below behaves the same way.
            if (!ThreadedCallbackHost.IsAlive(_threadId))
            {
                Start(bEnableClientStatusCallback);
            }
            Logger.DoLog("ClientIdMessageInspector.Restart() completed");
        }

        public void Initialize(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Initialize() started");
            if (!ThreadedCallbackHost.IsAlive(_threadId))
            {
                Start(bEnableClientStatusCallback);
            }
            Logger.DoLog("ClientIdMessageInspector.Initialize() completed");
        }

        public void Start(bool bEnableClientStatusCallback)
        {
            Logger.DoLog("ClientIdMessageInspector.Start({0}) started", bEnableClientStatusCallback);
            _enableClientStatusCallback = bEnableClientStatusCallback;
            var bNeedToStartThread = false;
            // An empty id means the inspector is new or closed. Only then is a new GUID made; a
            // host is started then, or when the callback is enabled and no host is alive.
            if (_clientId == string.Empty)
            {
                _clientId = Guid.NewGuid().ToString();
                bNeedToStartThread = true;
            }
            else if (bEnableClientStatusCallback && !ThreadedCallbackHost.IsAlive(_threadId))
            {
                // Reloads the configured base because the field still holds the old host's full
                // address, which already ends in the id and would otherwise get the id appended
                // twice.
                _stateAddressBase = EndpointHelper.GetAppSettingString("Cyretix.As.Oib.SiplacePro.Proxy.ClientStatusCallbackBase", "");
                bNeedToStartThread = true;
            }

            if (_enableClientStatusCallback)
            {
                if (_stateAddressBase == string.Empty)
                {
                    _stateAddressBase = "net.tcp://" + EndpointHelper.MachineName + ":" + _clientStatusStartPort + "/ClientStatusCallback/";

                    if (_appender != null)
                    {
                        _stateAddressBase += _appender + "/";
                    }
                }

                if (bNeedToStartThread)
                {
                    // Appending the id makes each client's callback address distinct.
                    _stateAddressBase += _clientId;
                    try
                    {
                        string sAddr;
                        _threadId = ThreadedCallbackHost.StartClientStatusCallback(_stateAddressBase, "", typeof(ClientStatusService), typeof(Common.Contracts.Service.IClientStatus), _clientId, out sAddr);
                        Logger.DoLog("ThreadedCallbackHost with id " + _threadId + " started on " + sAddr);
                        // The reported address replaces the requested one and is what
                        // BeforeSendRequest sends.
                        _stateAddressBase = sAddr;
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("ClientIdMessageInspector:StartCallback: got exception: ", Logger.LogLevel.Error, ex);
                        // Rethrown, so a constructor also fails when the host cannot start.
                        throw;
                    }
                }
            }
            Logger.DoLog("ClientIdMessageInspector.Start({0}) completed", bEnableClientStatusCallback);
        }

        public void CloseClientStatusCallback()
        {
            Logger.DoLog("ClientIdMessageInspector.CloseClientStatusCallback() started");
            // Stops the host found by client id; if that handle differs from the recorded one, the
            // recorded host is stopped by handle as well. The fields are then reset so the next
            // Start makes a fresh id.
            var threadId = ThreadedCallbackHost.StopClientStatusCallbackReturnThreadId(_clientId);
            if (threadId != _threadId)
            {
                ThreadedCallbackHost.StopCallback(_threadId);
            }
            _clientId = string.Empty;
            _stateAddressBase = string.Empty;
            _enableClientStatusCallback = false;
            _threadId = 0;
            Logger.DoLog("ClientIdMessageInspector.CloseClientStatusCallback() completed");
        }

        #endregion methods

        #region IClientMessageInspector implementation
        
        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel)
        {
            // Added to every request, even when the id is empty after a close.
            MessageHeader clientHeader = MessageHeader.CreateHeader("ClientId", "http://www.siplace.com/OIB/2008/05/Common/ClientIdHeader", _clientId);
            request.Headers.Add(clientHeader);

            var clientProcessInfo = $"{Logger.Info} on [{EndpointHelper.MachineName}]";
            if (!string.IsNullOrEmpty(AdditionalClientInfo))
            {
                clientProcessInfo += "[" + AdditionalClientInfo + "]";
            }


            // The process info header is added only if the request does not already carry it,
            // while the ClientId and callback headers are added unconditionally.
            var headerIndex = request.Headers.FindHeader("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader"); //only add 1nce!
            if (headerIndex == -1)
            {
                MessageHeader clientProcInfoHeader = MessageHeader.CreateHeader("ClientProcessInfo", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", clientProcessInfo);
                request.Headers.Add(clientProcInfoHeader);
            }

            // The flag is false after CloseClientStatusCallback and for the factory calendar
            // inspector, so those requests carry no callback address.
            if (_enableClientStatusCallback)
            {
                MessageHeader clientStatusCallbackHeader = MessageHeader.CreateHeader("ClientStatusCallback", "http://www.siplace.com/OIB/2008/10/Common/ClientStatusHeader", _stateAddressBase );
                request.Headers.Add(clientStatusCallbackHeader);
            }

            return null;
        }
        
        #endregion IClientMessageInspector Implementation

        #region IDispatchMessageInspector implementation

        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {}
        
        #endregion IDispatchMessageInspector Implementation

        #region IInstanceContextInitializer implementation

        public void Initialize(InstanceContext instanceContext, Message message)
        {}

        #endregion
    }
}
