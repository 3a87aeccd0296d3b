using System;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	/// <summary>
	/// Callback for the One-Way subscription to the core
	/// </summary>
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, IncludeExceptionDetailInFaults = true)]
	public class ReceiverCallback : IPublishDataOneWay
	{
		#region Public Methods (2) 

		/// <summary>
		/// Receives data from the core
		/// </summary>
		/// <param name="request">The data the core sends and the information to whom data should delivered</param>
		public void Publish(MonitoringDataMessageRequest request)
		{
			try
			{
				Logger.DoLog("ReceiverCallback.Publish({0})", request);

				// The receiver is picked by the address this call arrived on; when none matches,
				// the data is dropped without an error.
				ReceiverManager.GetReceiverInstanceForCurrentCall()?.OnDataReceived(
					request, EndpointHelper.CurrentMessageOIDInfo);
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Error, "ReceiverCallback.Publish({0}) got exception: {1}",
					request, ex);
				// Rethrown so the fault reaches WCF after logging.
				throw;    // this marker is needed to enable JIT debugging when this exception is processed by a global exception handler (WCF instance client e.g.)
			}
		}
		#endregion Public Methods

		#region Internal Methods (1) 

		/// <summary>
		/// Returns the XPath filter of the subscription carried in the SubscriptionReference
		/// header, or null when the header is missing or its filter is not an XPathMessageFilter.
		/// </summary>
		internal static XPathMessageFilter GetXPathFilter(OperationContext operationContext)
		{
			XPathMessageFilter filter = null;

			int headerIndex = operationContext.IncomingMessageHeaders.FindHeader(
				"SubscriptionReference", "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Message");

			if (headerIndex != -1)
			{
				var xPathMessageFilter = operationContext.IncomingMessageHeaders.GetHeader<Cyretix.As.Oib.WS.Eventing.Contracts.Data.Subscription>(headerIndex)
						.Filter as XPathMessageFilter;

				if (xPathMessageFilter != null)
				{
					filter = xPathMessageFilter;
				}
			}
			return filter;
		}
		#endregion Internal Methods
	}
}
