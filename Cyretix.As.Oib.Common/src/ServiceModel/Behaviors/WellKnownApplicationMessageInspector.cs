using System;
using System.Text;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;
using System.Reflection;
using System.Diagnostics;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Common.ServiceModel.Behaviors
{
    /// <summary>
    /// WellKnownApplicationMessageInspector class is used by clients
    /// to send the Message header that will determine what they are.
    /// </summary>
    public class WellKnownApplicationMessageInspector : IClientMessageInspector, IDispatchMessageInspector
    {
        /// <summary>
        /// Signature sent in the WellKnownApplication header: the entry assembly's public key token
        /// as lowercase hex, or "Unknown" when there is no entry assembly.
        /// </summary>
        private readonly string _callerSignature = string.Empty;
        /// <summary>
        /// Stays null when the parameterless constructor is used, so the ContractsVersion header
        /// then carries a null value.
        /// </summary>
        private readonly int[] _dataContractVersionNumbers;
        private readonly int[] _proxyVersionNumbers;
        /// <summary>
        /// These static values are filled once from the entry assembly or process and only where
        /// still empty, so values set by the client before the first inspector is built take
        /// precedence.
        /// </summary>
        public static string ClientApplicationName { get; set; }
        public static string ClientApplicationCompany { get; set; }
        public static string ClientApplicationCopyright { get; set; }
        public static string ClientApplicationProductName { get; set; }
        public static string ClientApplicationVersion { get; set; }

        private static bool s_isInternalApplication = false;



        /// <summary>
        /// Initializes a new instance of the <see cref="WellKnownApplicationMessageInspector"/> class.
        /// </summary>
        public WellKnownApplicationMessageInspector()
        {
            try
            {
                // obtain the application file that is running
                Assembly myAssembly = Assembly.GetEntryAssembly();
                // The field is initialised to empty, so this check always holds inside a
                // constructor.
                if (this._callerSignature == string.Empty)
                {
                    if (!s_isInternalApplication)
                    {
                        if (myAssembly != null)
                        {
                            // compute the hex string value of the PublicKeyToken
                            byte[] tokenBytes = myAssembly.GetName().GetPublicKeyToken();
                            StringBuilder stringBuilder = new StringBuilder();
                            // An unsigned entry assembly has no token here, which leaves the
                            // signature empty rather than "Unknown".
                            if (tokenBytes != null)
                            {
                                foreach (byte tokenByte in tokenBytes)
                                {
                                    stringBuilder.Append(tokenByte.ToString("x2"));
                                }
                                this._callerSignature = stringBuilder.ToString();
                            }
                        }
                        else
                        {
                            this._callerSignature = "Unknown";
                        }
                    }
                    else
                    {
                        this._callerSignature = "YOUR_INTERNAL_APPLICATION_TOKEN";
                    }
                }
                if (myAssembly != null)
                {
                    AssemblyName cyretixName = myAssembly.GetName();
                    if (string.IsNullOrEmpty(ClientApplicationName))
                        ClientApplicationName = cyretixName.Name;

                    if (string.IsNullOrEmpty(ClientApplicationVersion))
                        ClientApplicationVersion = cyretixName.Version.ToString();

                    try
                    {
                        FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(myAssembly.Location);
                        if (string.IsNullOrEmpty(ClientApplicationCompany))
                            ClientApplicationCompany = versionInfo.CompanyName;

                        if (string.IsNullOrEmpty(ClientApplicationCopyright))
                            ClientApplicationCopyright = versionInfo.LegalCopyright;

                        if (string.IsNullOrEmpty(ClientApplicationProductName))
                            ClientApplicationProductName = versionInfo.ProductName;
                    }
                    catch { }
                }
                // get the version of this assembly
                if (this._proxyVersionNumbers == null)
                {
                    var assemblyNameStr = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    this._proxyVersionNumbers = new int[4];
                    if (!String.IsNullOrEmpty(assemblyNameStr))
                    {
                        var segmentArray = assemblyNameStr.Split(".".ToCharArray());
                        
                        if (segmentArray.GetLength(0) == 4)
                        {
                            Int32.TryParse(segmentArray[0], out this._proxyVersionNumbers[0]);
                            Int32.TryParse(segmentArray[1], out this._proxyVersionNumbers[1]);
                            Int32.TryParse(segmentArray[2], out this._proxyVersionNumbers[2]);
                            Int32.TryParse(segmentArray[3], out this._proxyVersionNumbers[3]);
                        }
                    }
                }
                // Fallback for hosts without an entry assembly; access to MainModule may be
                // denied, which is ignored.
                try
                {
                    Process tProc = Process.GetCurrentProcess();
                    // Only null is replaced here, unlike the empty-string checks used for the
                    // other fields.
                    if (ClientApplicationName == null)
                        ClientApplicationName = tProc.ProcessName;

                    FileVersionInfo versionInfo = tProc.MainModule.FileVersionInfo;
                    if (string.IsNullOrEmpty(ClientApplicationCompany))
                        ClientApplicationCompany = versionInfo.CompanyName;

                    if (string.IsNullOrEmpty(ClientApplicationCopyright))
                        ClientApplicationCopyright = versionInfo.LegalCopyright;

                    if (string.IsNullOrEmpty(ClientApplicationProductName))
                        ClientApplicationProductName = versionInfo.ProductName;

                    if (string.IsNullOrEmpty(ClientApplicationVersion))
                        ClientApplicationVersion = versionInfo.ProductVersion;
                }
                catch { }
            }
            catch (Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Error, "WellKnownApplicationMessageInspector() got exception: " + ex, new object[] { });
            }

            // A host without version information leaves these null, and Mono cannot write a
            // header whose value is null.
            ClientApplicationName = ClientApplicationName ?? string.Empty;
            ClientApplicationCompany = ClientApplicationCompany ?? string.Empty;
            ClientApplicationCopyright = ClientApplicationCopyright ?? string.Empty;
            ClientApplicationProductName = ClientApplicationProductName ?? string.Empty;
            ClientApplicationVersion = ClientApplicationVersion ?? string.Empty;
        }



        /// <summary>
        /// Sends the contracts version as four ints in Major, Minor, Build, Revision order, the
        /// order in which EndpointHelper.CurrentClientDataContractsVersion reads them.
        /// </summary>
        public WellKnownApplicationMessageInspector(Version contractsVersion)
            : this()
        {
            this._dataContractVersionNumbers = new int[]{
                contractsVersion.Major,
                contractsVersion.Minor,
                contractsVersion.Build,
                contractsVersion.Revision};
        }


        #region IClientMessageInspector Members

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // nothing to do with the reply
        }



        /// <summary>
        /// Headers are added on every call, so the receiver sees the same client identity on each
        /// request.
        /// </summary>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // we send the header to OIB host so we know what kind of 
            // application made the request.
            System.ServiceModel.Channels.MessageHeader caller = System.ServiceModel.Channels.MessageHeader.CreateHeader("WellKnownApplication", "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader", this._callerSignature);
            request.Headers.Add(caller);

            // as well as the version number of the OIB Common assembly we are running
            System.ServiceModel.Channels.MessageHeader proxyAssemblyVersionHeader = System.ServiceModel.Channels.MessageHeader.CreateHeader("ProxyAssemblyVersion", "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader", this._proxyVersionNumbers);
            request.Headers.Add(proxyAssemblyVersionHeader);

            // as well as the version number of the OIB Contracts assembly we are running, when
            // the inspector was given one (Mono cannot write a header whose value is null)
            if (this._dataContractVersionNumbers != null)
            {
                System.ServiceModel.Channels.MessageHeader dataContractVersionHeader = System.ServiceModel.Channels.MessageHeader.CreateHeader("ContractsVersion", "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader", this._dataContractVersionNumbers);
                request.Headers.Add(dataContractVersionHeader);
            }

            // add process info to header
            System.ServiceModel.Channels.MessageHeader clientProcessInfoHeader2 = System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", Logger.Info + " on [" + EndpointHelper.MachineName + "]");
            request.Headers.Add(clientProcessInfoHeader2);
 
            // additionally add info that was explicitly published by the client or inferred by the SDK.
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationName));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationVersion", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationVersion));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationCompany", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationCompany));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationCopyright", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationCopyright));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationProductName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationProductName));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationProcessId", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", Logger.ProcessId));
            request.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationComputerName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", EndpointHelper.MachineName));


            // no correlation state
            return null;
        }
        #endregion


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
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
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
            if (reply == null)
                return;

            // we send the well known application information upon reply as well
            System.ServiceModel.Channels.MessageHeader caller = System.ServiceModel.Channels.MessageHeader.CreateHeader("WellKnownApplication", "http://www.siplace.com/OIB/2009/02/Common/WellKnownApplicationHeader", this._callerSignature);
            // Replies of one-way operations arrive here as null and are skipped above.
            reply.Headers.Add(caller);

            // as well as the version number of the OIB Common assembly we are running
            System.ServiceModel.Channels.MessageHeader assemblyVersionHeader = System.ServiceModel.Channels.MessageHeader.CreateHeader("ProxyAssemblyVersion", "http://www.siplace.com/OIB/2009/02/Common/ProxyAssemblyVersionHeader", this._proxyVersionNumbers);
            reply.Headers.Add(assemblyVersionHeader);

            // as well as the version number of the OIB Contracts assembly we are running, when
            // the inspector was given one (Mono cannot write a header whose value is null)
            if (this._dataContractVersionNumbers != null)
            {
                System.ServiceModel.Channels.MessageHeader dataContractVersionHeader = System.ServiceModel.Channels.MessageHeader.CreateHeader("ContractsVersion", "http://www.siplace.com/OIB/2009/02/Common/ContractsVersionHeader", this._dataContractVersionNumbers);
                reply.Headers.Add(dataContractVersionHeader);
            }

            // add process info to header
            System.ServiceModel.Channels.MessageHeader clientProcessInfoHeader2 = System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientProcessInfo2", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", Logger.Info + " on [" + EndpointHelper.MachineName + "]");
            reply.Headers.Add(clientProcessInfoHeader2);

            // add client application information to header
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationName));
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationVersion", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationVersion));
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationCompany", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationCompany));
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationCopyright", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationCopyright));
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationProductName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", ClientApplicationProductName));
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationProcessId", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", Logger.ProcessId));
            reply.Headers.Add(System.ServiceModel.Channels.MessageHeader.CreateHeader("ClientApplicationComputerName", "http://www.siplace.com/OIB/2008/05/Common/ClientProcessInfoHeader", EndpointHelper.MachineName));
        }
        #endregion
    }
}
