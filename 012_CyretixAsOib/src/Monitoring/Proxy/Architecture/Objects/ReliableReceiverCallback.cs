using System;
using System.ServiceModel;
using Cyretix.As.Oib.Monitoring.Contracts.Message;
using Cyretix.As.Oib.Monitoring.Contracts.Service;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects
{
	/// Callback for the Two-Way Subscription
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
	public class ReliableReceiverCallback : IPublishDataRequestReply
	{
		#region Public Methods (1) 

		/// <summary>
		/// Receives data from the core
		/// </summary>
		/// <param name="request">The data the core sends and the information to whom data should delivered</param>
		public void Publish(MonitoringDataMessageRequest request)
		{
			// Same routing as ReceiverCallback, but per call and request-reply, so a rethrown
			// error reaches the sender as a fault.
			try
			{
				Logger.DoLog("ReliableReceiverCallback.Publish({0})", request);

				ReceiverManager.GetReceiverInstanceForCurrentCall()?.OnDataReceived(
					request, EndpointHelper.CurrentMessageOIDInfo);
			}
			catch (Exception ex)
			{
				Logger.DoLog(Logger.LogLevel.Error, "ReliableReceiverCallback.Publish({0}) got exception: {1}",
					request, ex);
				// Rethrown so the sender sees the failure after logging.
				throw;    // this marker is needed to enable JIT debugging when this exception is processed by a global exception handler (WCF instance client e.g.)
			}
		}
		#endregion Public Methods
	}
}
