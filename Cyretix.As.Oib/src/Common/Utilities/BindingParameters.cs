using System;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// This class can be used to manipulate the parameters of a binding.
    /// Currently used in ServiceHostParameters, as reliable binding is default configured in 
    /// ServiceHostFactory and thereby not available as endpoint in .config file.
    /// </summary>
    public class BindingParameters
    {
        // ReSharper disable once UnusedMember.Global
        public BindingParameters(string endpoint)
            : this(endpoint, null, true, false)
        {
        }

        // ReSharper disable once UnusedMember.Global
        public BindingParameters(string endpoint, bool useCentralClientCertificateParameters)
            : this(endpoint, null, true, useCentralClientCertificateParameters)
        {
        }

        // ReSharper disable once UnusedMember.Global
        public BindingParameters(string endpoint, string endpointConfigurationName)
            : this(endpoint, endpointConfigurationName, true, false)
        {
        }

        // ReSharper disable once MemberCanBePrivate.Global
        public BindingParameters(string endpoint, string endpointConfigurationName, bool useDefaultValuesFromEndpointHelper)
            : this(endpoint, endpointConfigurationName, useDefaultValuesFromEndpointHelper, false)
        {
        }

        /// <summary>
        /// Inactivity timeout of the reliable session, parameter OperationTimeout.
        /// Default in WCF: 10 min.
        /// </summary>
        public TimeSpan ReliableBindingInactivityTimeout { get; set; } = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Maximum size of buffer pool, parameter MaxBufferPoolSize.
        /// Default in WCF: 524288.
        /// </summary>
        public long MaxBufferPoolSize { get; set; } = 1048576L;

        /// <summary>
        /// Maximum size of received message, parameter MaxReceivedMessageSize.
        /// Default in WCF: 65536.
        /// </summary>
        public long MaxReceivedMessageSize { get; set; } = 524288000L; // 0.5 GB

        /// <summary>
        /// Size of incoming message buffer, parameter MaxBufferSize.
        /// Default in WCF: 65536.
        /// </summary>
        // ReSharper disable once InconsistentNaming
        public int MaxBufferSize { get; set; } = 524288000; // 0.5 GB

        /// <summary>
        /// Create binding parameters for a logical binding.
        /// </summary>
        /// <param name="endpoint"></param>
        /// <param name="endpointConfigurationName"></param>
        /// <param name="useDefaultValuesFromEndpointHelper"></param>
        /// <param name="useCentralClientCertificateParameters"></param>
        // ReSharper disable once MemberCanBePrivate.Global
        public BindingParameters(string endpoint, string endpointConfigurationName, bool useDefaultValuesFromEndpointHelper, bool useCentralClientCertificateParameters)
        {
            string message;
            if (string.IsNullOrEmpty(endpointConfigurationName) && !EndpointHelper.ValidateEndpointAddress(endpoint, out message))
            {
                throw new ArgumentException(message, "endpoint");
            }
            EndpointConfigurationName = endpointConfigurationName;
            Endpoint = endpoint;
            SecurityEnabled = (endpoint ?? string.Empty).ToLowerInvariant().EndsWith("secure");
            CloseTimeout = OpenTimeout = TimeSpan.FromMinutes(1);
            SendTimeout = TimeSpan.FromMinutes(10);
            ReceiveTimeout = TimeSpan.MaxValue;
            Reliable = (endpoint ?? string.Empty).ToLowerInvariant().Contains("reliable");

            // Transaction flow is disabled by default and can be enabled 
            // by the caller afterwards.
            TransactionFlowEnabled = false;

            // Initialize TcpPortSharingEnabled regarding given parameter.
            TcpPortSharingEnabled = useDefaultValuesFromEndpointHelper && EndpointHelper.TcpPortSharingEnabled;
            TcpListenBacklogSize = useDefaultValuesFromEndpointHelper ? EndpointHelper.TcpListenBackLogSize : 200;

            IsBindingForClient = true;

            if (useCentralClientCertificateParameters)
            {
                ClientCertificateParameters = EndpointHelper.CentralClientSecurityParameters;
            }
        }

        public string Endpoint { get; }
        public TimeSpan CloseTimeout { get; set; }
        public TimeSpan OpenTimeout { get; set; }
        public TimeSpan ReceiveTimeout { get; set; }
        public TimeSpan SendTimeout { get; set; }
        public bool Reliable { get; set; }
        public bool TransactionFlowEnabled { get; set; }
        public bool TcpPortSharingEnabled { get; set; }
        public int TcpListenBacklogSize { get; set; }

        /// <summary>
        /// Use security for this binding.
        /// </summary>
        public bool SecurityEnabled { get; set; }

        /// <summary>
        /// This binding is for client function.
        /// Relevant for setting additional security parameters.
        /// </summary>
        public bool IsBindingForClient { get; set; }

        /// <summary>
        /// Common name of host certificate if not default(single cert installed).
        /// </summary>
        public string CertificateCommonName { get; set; }

        /// <summary>
        /// All Security parameters needed to set client certificate.
        /// </summary>
        // ReSharper disable once MemberCanBePrivate.Global
        public ServiceSecurityParameters ClientCertificateParameters { get; set; }

        /// <summary>
        /// Definition of the binding
        /// </summary>
        public string EndpointConfigurationName { get; set; }

        /// <summary>
        /// Disable ordered messages with sequence for reliable sessions
        /// </summary>
        public bool ReliableBindingOrderedDisabled { get; set; }

        /// <summary>
        /// TransferMode to be used for the binding.
        /// Buffered or StreamMode(OIB >= 5.5)
        /// </summary>
        public TransferMode TcpTransferMode { get; set; }

        /// <summary>
        /// String representation for traces.
        /// </summary>
        /// <returns>String representation with only relevant properties</returns>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();

            try
            {
                if (string.IsNullOrEmpty(Endpoint) && string.IsNullOrEmpty(EndpointConfigurationName))
                {
                    builder.AppendFormatSafe("Invalid since neither Endpoint nor EndpointConfigurationName is set!");
                }
                else
                {
                    if (!string.IsNullOrEmpty(Endpoint))
                    {
                        builder.AppendFormatSafe("Endpoint: {0}, ", Endpoint);
                    }
                    if (!string.IsNullOrEmpty(EndpointConfigurationName))
                    {
                        builder.AppendFormatSafe("EndpointConfigurationName: {0}, ", EndpointConfigurationName);
                    }
                    builder.AppendFormatSafe("Reliable: {0}, ", Reliable);
                    builder.AppendFormatSafe("SecurityEnabled: {0}, ", SecurityEnabled);
                    if (IsBindingForClient)
                    {
                        if (SecurityEnabled && !string.IsNullOrEmpty(CertificateCommonName))
                        {
                            builder.AppendFormatSafe("CertificateCommonName: {0}, ", CertificateCommonName);
                        }
                        if (Reliable)
                        {
                            builder.AppendFormatSafe("InactivityTimeout: {0}, ", ReliableBindingInactivityTimeout);
                        }
                    }
                    else
                    {
                        builder.AppendFormatSafe("ReceiveTimeout: {0}, ", ReceiveTimeout);
                        builder.AppendFormatSafe("TcpPortSharingEnabled: {0}, ", TcpPortSharingEnabled);
                        builder.AppendFormatSafe("TcpListenBacklogSize: {0}, ", TcpListenBacklogSize);
                    }
                    builder.AppendFormatSafe("OpenTimeout: {0}, ", OpenTimeout);
                    builder.AppendFormatSafe("CloseTimeout: {0}, ", CloseTimeout);
                    builder.AppendFormatSafe("SendTimeout: {0}, ", SendTimeout);
                    builder.AppendFormatSafe("TransactionFlowEnabled: {0}, ", TransactionFlowEnabled);
                    if (Reliable)
                    {
                        builder.AppendFormatSafe("ReliableBindingOrderedDisabled: {0}, ", ReliableBindingOrderedDisabled);
                    }
                    builder.AppendFormatSafe("MaxBufferPoolSize: {0}, ", MaxBufferPoolSize);
                    builder.AppendFormatSafe("MaxReceivedMessageSize: {0}, ", MaxReceivedMessageSize);
                    builder.AppendFormatSafe("MaxBufferSize: {0}, ", MaxBufferSize);
                    builder.AppendFormatSafe("TcpTransferMode: {0}, ", TcpTransferMode);
                }
            }
            catch (Exception)
            {
                // Do not trace exceptions here as this could lead to never ending loop.
            }

            return builder.ToString();
        }
    }
}
