using System;

namespace Cyretix.As.Oib.Common.Utilities
{
	/// <summary>
	/// Helper class for encapsulating the binding parameters for <see cref="EndpointHelper.CreateNetTcpBinding" />
	/// </summary>
	/// <since>4.0.0</since>
	public class BindingParameters
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="BindingParameters" /> class.
		/// </summary>
		/// <param name="endpoint">the endpoint to work with</param>
		public BindingParameters(string endpoint) : this(endpoint, null, true, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BindingParameters" /> class.
		/// </summary>
		/// <param name="endpoint">the endpoint to work with</param>
		/// <param name="useCentralClientCertificateParameters">
		/// the client certificate to use, if not supplied the default value derived from
		/// the endpoint configuration name will be used
		/// </param>
		public BindingParameters(string endpoint, bool useCentralClientCertificateParameters)
			: this(endpoint, null, true, useCentralClientCertificateParameters)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BindingParameters" /> class.
		/// </summary>
		/// <param name="endpoint">the endpoint to work with</param>
		/// <param name="endpointConfigurationName">the configured endpoint to work with</param>
		public BindingParameters(string endpoint, string endpointConfigurationName) : this(endpoint, endpointConfigurationName, true, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BindingParameters" /> class.
		/// </summary>
		/// <param name="endpoint">the endpoint to work with</param>
		/// <param name="endpointConfigurationName">the configured endpoint to work with</param>
		/// <param name="useDefaultValuesFromEndpointHelper">
		/// <see langword="false" /> to use the values from the configuration file,
		/// <see langword="true" /> to use the default framework values as defined in <see cref="EndpointHelper" />
		/// </param>
		public BindingParameters(string endpoint, string endpointConfigurationName, bool useDefaultValuesFromEndpointHelper) : this(endpoint, endpointConfigurationName,
			useDefaultValuesFromEndpointHelper, false)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="BindingParameters" /> class.
		/// </summary>
		/// <param name="endpoint">the endpoint to work with</param>
		/// <param name="endpointConfigurationName">the configured endpoint to work with</param>
		/// <param name="useDefaultValuesFromEndpointHelper">
		/// <see langword="false" /> to use the values from the configuration file,
		/// <see langword="true" /> to use the default framework values as defined in <see cref="EndpointHelper" />
		/// </param>
		/// <param name="useCentralClientCertificateParameters">
		/// the client certificate to use, if not supplied the default value derived from
		/// the endpoint configuration name will be used
		/// </param>
		/// <since>5.0.0</since>
		public BindingParameters(string endpoint, string endpointConfigurationName, bool useDefaultValuesFromEndpointHelper, bool useCentralClientCertificateParameters)
		{
			string msg;
			// An endpoint address is validated only when no configuration name is given; with a
			// configuration name, any endpoint string is accepted.
			if (string.IsNullOrEmpty(endpointConfigurationName) && !EndpointHelper.ValidateEndpointAddress(endpoint, out msg))
			{
				throw new ArgumentException(msg, "endpoint");
			}

			EndpointConfigurationName = endpointConfigurationName;
			Endpoint = endpoint;
			// Security and reliability are inferred from the address text: an address ending in
			// "secure" turns on transport security, and one containing "reliable" turns on
			// reliable sessions.
			SecurityEnabled = !string.IsNullOrEmpty(endpoint) && endpoint.ToLowerInvariant().EndsWith("secure");
			OpenTimeout = CloseTimeout = TimeSpan.FromMinutes(1d);
			SendTimeout = TimeSpan.FromMinutes(10d);
			ReceiveTimeout = TimeSpan.MaxValue;
			Reliable = !string.IsNullOrEmpty(endpoint) && endpoint.ToLowerInvariant().Contains("reliable");
			TransactionFlowEnabled = false;
			// When the helper defaults are not used, port sharing is off and the listen backlog is
			// 200.
			TcpPortSharingEnabled = useDefaultValuesFromEndpointHelper ? EndpointHelper.TcpPortSharingEnabled : false;
			TcpListenBacklogSize = (useDefaultValuesFromEndpointHelper) ? EndpointHelper.TcpListenBackLogSize : 200;
			// Every constructor marks the binding as a client binding; a server must clear this
			// after construction to get the long server inactivity timeout.
			IsBindingForClient = true;
			
			// If central parameters are not requested, ClientCertificateParameters stays null and
			// CreateNetTcpBinding will not ask for a client certificate.
			if (useCentralClientCertificateParameters)
			{
				ClientCertificateParameters = EndpointHelper.CentralClientSecurityParameters;
			}
		}

		/// <summary>
		/// The endpoint for the binding that includes the protocol, e.g: net.tcp://127.0.0.1:2000/.
		/// Only used when <see cref="EndpointConfigurationName" /> is not set.
		/// </summary>
		public string Endpoint { get; }

		/// <summary>
		/// Specifies for how long the NetTcpBinding will try to close/disconnect
		/// gracefully from an endpoint - the SendTimeout property MUST be smaller than the client status timeout interval
		/// that is passed to the ClientStatus(new List<IReachabilityEndpoint>, TimeSpan interval, ...) of the broadcast manager!
		/// </summary>
		public TimeSpan CloseTimeout { get; set; }

		/// <summary>
		/// Specifies for how long the NetTcpBinding will try to open - the SendTimeout property MUST be smaller than the client status timeout interval
		/// that is passed to the ClientStatus(new List<IReachabilityEndpoint>, TimeSpan interval, ...) of the broadcast manager!
		/// </summary>
		public TimeSpan OpenTimeout { get; set; }

		/// <summary>
		/// Receive and process timeout (this affects the duration of method calls)
		/// </summary>
		public TimeSpan ReceiveTimeout { get; set; }

		/// <summary>
		/// Specifies for how long the NetTcpBinding will have a valid reliable session without doing any activity - the InactivityTimeout MUST be smaller than the client status timeout interval
		/// that is passed to the ClientStatus(new List<IReachabilityEndpoint>, TimeSpan interval, ...) of the broadcast manager!
		/// </summary>
		public TimeSpan ReliableBindingInactivityTimeout { get; set; } = TimeSpan.FromMinutes(10d);

		/// <summary>
		/// Specifies for how long the NetTcpBinding will try to send a whole message - the SendTimeout property MUST be smaller than the client status timeout interval
		/// that is passed to the ClientStatus(new List<IReachabilityEndpoint>, TimeSpan interval, ...) of the broadcast manager!
		/// </summary>
		public TimeSpan SendTimeout { get; set; }

		/// <summary>
		/// indicates if the connection of the NetTcpBinding will be reliable or not
		/// </summary>
		public bool Reliable { get; set; }

		/// <summary>
		/// sets the size of the biggest buffer pool element allowed (in byte)
		/// </summary>
		public long MaxBufferPoolSize { get; set; } = 1048576;

		/// <summary>
		/// sets the size of the biggest allowed receive message (in byte)
		/// </summary>
		public long MaxReceivedMessageSize { get; set; } = 524288000;

		/// <summary>
		/// indicates if the connection is pushing an transaction
		/// </summary>
		public bool TransactionFlowEnabled { get; set; }

		/// <summary>
		/// Gets/sets whether to enable the TcpPortSharing service or not
		/// </summary>
		public bool TcpPortSharingEnabled { get; set; }

		/// <summary>
		/// the maximum buffer size to use when trying to connect, by default we assume that the buffer is big enough
		/// to hold the whole message received. Note: this setting is only used when serializing/deserializing with WCF.
		/// Set this value larger if the buffer in a Deserialize gets too small
		/// </summary>
		public int MaxBufferSize { get; set; } = 524288000;

		/// <summary>
		/// Gets/sets the TCP port listen back log size
		/// </summary>
		public int TcpListenBacklogSize { get; set; }

		/// <summary>
		/// Gets/sets indicator of whether to use security or not
		/// </summary>
		public bool SecurityEnabled { get; set; }

		/// <summary>
		/// indicates if this binding is used for a client (incoming) or a server (outgoing)
		/// </summary>
		public bool IsBindingForClient { get; set; }

		/// <summary>
		/// For MessageSecurity the certificate name that will be used
		/// </summary>
		public string CertificateCommonName { get; set; }

		/// <summary>
		/// Security parameters for the Client certificate
		/// </summary>
		public ServiceSecurityParameters ClientCertificateParameters { get; set; }

		/// <summary>
		/// If set the infromation attached to the corresponding endpoint configuration will be
		/// used rather than the manual parameters
		/// </summary>
		public string EndpointConfigurationName { get; set; }

		/// <summary>
		/// Indicates if the option ordered should be disabled for the reliable session.
		/// </summary>
		/// <since>5.0.0</since>
		public bool ReliableBindingOrderedDisabled { get; set; }

		/// <summary>
		/// Gets/sets the transfer mode of the binding, default is <see cref="System.ServiceModel.TransferMode.Buffered" />
		/// </summary>
		public System.ServiceModel.TransferMode TcpTransferMode { get; set; }

		/// <summary>
		/// Returns a string representation of this class instance
		/// </summary>
		/// <returns>a string representation of this class instance</returns>
		public override string ToString()
		{
			var sb = new System.Text.StringBuilder();

			try
			{
				// This validity check only affects the text; the constructor itself can accept an
				// empty endpoint when a configuration name is given.
				if (string.IsNullOrEmpty(Endpoint) && string.IsNullOrEmpty(EndpointConfigurationName))
				{
					sb.AppendFormatSafe("Invalid since neither Endpoint nor EndpointConfigurationName is set!");
				}
				else
				{
					if (!string.IsNullOrEmpty(Endpoint))
					{
						sb.AppendFormatSafe("Endpoint: {0}, ", Endpoint);
					}

					if (!string.IsNullOrEmpty(EndpointConfigurationName))
					{
						sb.AppendFormatSafe("EndpointConfigurationName: {0}, ", EndpointConfigurationName);
					}

					sb.AppendFormatSafe("Reliable: {0}, ", Reliable);
					sb.AppendFormatSafe("SecurityEnabled: {0}, ", SecurityEnabled);

					// Client descriptions show certificate and inactivity settings, while server
					// descriptions show receive, port sharing and backlog settings.
					if (IsBindingForClient)
					{
						if (SecurityEnabled && !string.IsNullOrEmpty(CertificateCommonName))
						{
							sb.AppendFormatSafe("CertificateCommonName: {0}, ", CertificateCommonName);
						}

						if (Reliable)
						{
							sb.AppendFormatSafe("InactivityTimeout: {0}, ", ReliableBindingInactivityTimeout);
						}
					}
					else
					{
						sb.AppendFormatSafe("ReceiveTimeout: {0}, ", ReceiveTimeout);
						sb.AppendFormatSafe("TcpPortSharingEnabled: {0}, ", TcpPortSharingEnabled);
						sb.AppendFormatSafe("TcpListenBacklogSize: {0}, ", TcpListenBacklogSize);
					}

					sb.AppendFormatSafe("OpenTimeout: {0}, ", OpenTimeout);
					sb.AppendFormatSafe("CloseTimeout: {0}, ", CloseTimeout);
					sb.AppendFormatSafe("SendTimeout: {0}, ", SendTimeout);
					sb.AppendFormatSafe("TransactionFlowEnabled: {0}, ", TransactionFlowEnabled);

					if (Reliable)
					{
						sb.AppendFormatSafe("ReliableBindingOrderedDisabled: {0}, ", ReliableBindingOrderedDisabled);
					}

					sb.AppendFormatSafe("MaxBufferPoolSize: {0}, ", MaxBufferPoolSize);
					sb.AppendFormatSafe("MaxReceivedMessageSize: {0}, ", MaxReceivedMessageSize);
					sb.AppendFormatSafe("MaxBufferSize: {0}, ", MaxBufferSize);
					sb.AppendFormatSafe("TcpTransferMode: {0}, ", TcpTransferMode);
				}
			}
			catch
			{
			}

			return sb.ToString();
		}
	}
}
