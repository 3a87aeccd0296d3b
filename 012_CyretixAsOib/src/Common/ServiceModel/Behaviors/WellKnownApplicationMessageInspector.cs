/*
 * Adds identification headers to WCF messages in both directions. The inspector works out two
 * values once, at construction: a caller signature from the entry assembly's public key token, and
 * a four-part version of its own assembly. It then attaches these, an optional data-contract
 * version and a process description to every outgoing request and every non-null reply.
 * WellKnownClientIdEndpointBehavior creates one inspector lazily and registers it with each client
 * runtime or endpoint dispatcher it is applied to, so all of them share the same precomputed
 * values.
 */
using System;
using System.Text;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Reflection;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// Works on both sides: as a client inspector it stamps outgoing requests, and as a dispatch
    /// inspector it stamps replies, while incoming requests are left untouched.
    /// </summary>
    public class WellKnownApplicationMessageInspector : System.ServiceModel.Dispatcher.IClientMessageInspector
    ,System.ServiceModel.Dispatcher.IDispatchMessageInspector
    {
        /// <summary>
        /// Fixed for the inspector's lifetime: empty, "Unknown", a hex token or the fixed literal,
        /// depending on which constructor branch is taken.
        /// </summary>
        private readonly string _callerSignature;	// parts of PublicKeyToken of Assembly
        private readonly int[] _proxyVersionNumbers; // version of OIBProxy instance
        /// <summary>
        /// Null unless the Version constructor runs; with the parameterless constructor, the
        /// ContractsVersion header is created with that null value.
        /// </summary>
        private readonly int[] _dataContractVersionNumbers; // Data contract version default

        /// <summary>
        /// To be set to true from an internally tested application to display a special Signature:
        /// 200430302DA482E6
        /// </summary>
        private static bool s_isInternalApplication;

        public WellKnownApplicationMessageInspector()
        {
            _callerSignature = string.Empty;

            #region Calculates the SignatureString of a signed executing client
            
            if (_callerSignature == string.Empty)
            {
                if (s_isInternalApplication == false)
                {
                    // A null entry assembly, as when code is started from an unmanaged host, gives
                    // the signature "Unknown" instead of a token.
                    if (Assembly.GetEntryAssembly() != null)
                    {
                        byte[] token = Assembly.GetEntryAssembly()?.GetName().GetPublicKeyToken();

                        StringBuilder sIdentityString = new StringBuilder();
                        if (token != null)
                        {
                            // Each byte becomes two lowercase hex digits, so bytes 0x0A, 0xFF give
                            // "0aff" and an 8-byte token gives 16 characters; a null token leaves
                            // the signature empty.
                            foreach (byte b in token)
                            {
                                sIdentityString.Append(b.ToString("x2"));
                            }

                            _callerSignature = sIdentityString.ToString();
                        }

                    }
                    else
                    {
                        _callerSignature = "Unknown";
                    }
                }
                else
                {
                    _callerSignature = "200430302DA482E6"; // Special SIPLACE Pro Connect OIB Sdk Integration signature!!!!!
                }
            }

            #endregion

            #region Calculates the Version Number of SCON Assembly
            
            if (_proxyVersionNumbers == null)
            {
                string src = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                _proxyVersionNumbers = new int[4];

                if (!string.IsNullOrEmpty(src))
                {
                    string[] strs = src.Split(".".ToCharArray());
                    // Any other part count leaves all four entries at zero, which is also the
                    // value a part gets when TryParse fails.
                    if (strs.GetLength(0) == 4)
                    {
                        int.TryParse(strs[0], out _proxyVersionNumbers[0]);
                        int.TryParse(strs[1], out _proxyVersionNumbers[1]);
                        int.TryParse(strs[2], out _proxyVersionNumbers[2]);
                        int.TryParse(strs[3], out _proxyVersionNumbers[3]);
                    }
                }
            }

            #endregion
        }

        public WellKnownApplicationMessageInspector(System.Version contractsVersion)
            :this()
        {
            // Copies the four components once; a Build or Revision left undefined in the given
            // Version comes through as -1.
            _dataContractVersionNumbers = new int[] { contractsVersion.Major, contractsVersion.Minor, contractsVersion.Build, contractsVersion.Revision };
        }
        #region Implementation of IClientMessageInspector

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        /// <summary>
        /// Returns null, so no correlation state reaches AfterReceiveReply. Headers are created
        /// fresh for each call, but from fields fixed at construction.
        /// </summary>
        public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
        {
            // first put the _callerSignature header with the _callerSignature
            MessageHeader header = MessageHeader.CreateHeader("WellKnownApplication", "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader", _callerSignature);
            request.Headers.Add(header);

            // second MessageHeader header proxy version
            MessageHeader headerProxyVersion = MessageHeader.CreateHeader("ProxyAssemblyVersion", "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader", _proxyVersionNumbers);
            request.Headers.Add(headerProxyVersion);
			
			// third DataContract version
            MessageHeader headerContractsVersion = MessageHeader.CreateHeader("ContractsVersion", "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader", _dataContractVersionNumbers);
            request.Headers.Add(headerContractsVersion);
			
			// fourth ClientProcessInfo - in case we are a server talking to another server
			string strProcessInfo = Logger.Info + " on [" + EndpointHelper.MachineName + "]";
            // Unlike the other three header values, the process text is rebuilt for each message
            // from Logger.Info and the machine name.
            MessageHeader headerProcessInfo2 = MessageHeader.CreateHeader("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", strProcessInfo);
            request.Headers.Add(headerProcessInfo2);
            
            return null;
        }
        #endregion

        #region Implementation of IDispatchMessageInspector

        public object AfterReceiveRequest(ref Message request, System.ServiceModel.IClientChannel channel, InstanceContext instanceContext)
        {
            // For future use!
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            // Replies of one-way operations arrive here as null.
            if (reply == null)
            {
                return;
            }

            // first MessageHeader header with name WellKnownApplication
            MessageHeader header = MessageHeader.CreateHeader("WellKnownApplication", "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader", _callerSignature);
            // The reply carries this side's own signature and versions, not the values sent in the
            // request, since AfterReceiveRequest reads nothing from the incoming message.
            reply.Headers.Add(header);

            // second MessageHeader header proxy version
            MessageHeader headerProxyVersion = MessageHeader.CreateHeader("ProxyAssemblyVersion", "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader", _proxyVersionNumbers);
            reply.Headers.Add(headerProxyVersion);

            // third DataContract version
            MessageHeader headerContractsVersion = MessageHeader.CreateHeader("ContractsVersion", "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader", _dataContractVersionNumbers);
            reply.Headers.Add(headerContractsVersion);

            // fourth ClientProcessInfo - in case we are a server talking to another server
            string strProcessInfo = Logger.Info + " on [" + EndpointHelper.MachineName + "]";
            MessageHeader headerProcessInfo2 = MessageHeader.CreateHeader("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", strProcessInfo);
            reply.Headers.Add(headerProcessInfo2);
        }

        #endregion
    }

    public class WellKnownClientIdEndpointBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Created by whichever Apply method runs first and reused afterwards, so ContractsVersion
        /// is read only at that first creation; setting it later does not change the existing
        /// inspector.
        /// </summary>
        internal WellKnownApplicationMessageInspector Inspector;
        /// <summary>
        /// version of data contracts in Adapter
        /// For internal use only.
        /// </summary>
        public Version ContractsVersion { get; set; }
        #region ImplmentedMethods

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            if (null == Inspector)
            {
                if (ContractsVersion == null)
                {
                    Inspector = new WellKnownApplicationMessageInspector();
                }
                else
                {
                    Inspector = new WellKnownApplicationMessageInspector(ContractsVersion);
                }
            }
            // Applying the behavior to several client runtimes registers this one instance with
            // each of them.
            clientRuntime.MessageInspectors.Add(Inspector);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            if (null == Inspector)
            {
                if (ContractsVersion == null)
                {
                    Inspector = new WellKnownApplicationMessageInspector();
                }
                else
                {
                    Inspector = new WellKnownApplicationMessageInspector(ContractsVersion);
                }
            }
            // As on the client side, the inspector is added on every call, even when it already
            // existed.
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(Inspector);
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        #endregion
    }
}
