/*
 * Wraps one monitoring payload, or a batch of them, as a message contract whose message id and
 * subscription topic travel as headers. The single-item constructor sorts a payload by its runtime
 * type into one of five body fields. The list constructors fill only the batch field. ToString
 * lists whichever fields are set.
 */
namespace Cyretix.As.Oib.Monitoring.Contracts.Message
{
	using System.ServiceModel;
	using Cyretix.As.Oib.Common.Utilities;
	using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
	using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;
	using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
	using DownloadRecipe = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring.DownloadRecipe;

	

	[MessageContract(WrapperNamespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Message")]
	public class MonitoringDataMessageRequest
	{
		[MessageBodyMember]
		public MonitoringData MonitoringDataBody;

		/// <summary>
		/// This value is written on the wire under the header name MsgId rather than under the
		/// property name.
		/// </summary>
		[MessageHeader(Name = "MsgId")]
		public string MessageId { get; set; }

		[MessageBodyMember(Order = 1)]
		public System.Collections.Generic.List<MonitoringData> MonitoringBatchBody;
		
		[MessageBodyMember(Order = 3)]
		public DownloadRecipe DownloadRecipe;
		
		[MessageBodyMember(Order = 4)]
		public SpliceEventData SpliceEventData;

        [MessageBodyMember(Order = 5)]
		public HeartBeatEventData HeartBeatEventData;
		
		[MessageBodyMember(Order = 6)]
		public PickupErrorEventData PickupErrorEventData;

		[MessageHeader]
		public string SubscriptionTopic { get; set; }

		public MonitoringDataMessageRequest()
		{
		}

		/// <summary>
		/// Chains to the single-item constructor so the payload is sorted first, and then sets the
		/// topic header.
		/// </summary>
		public MonitoringDataMessageRequest(string topic, MonitoringData monitoringDataBody) : this(monitoringDataBody)
		{
			this.SubscriptionTopic = topic;
		}

		/// <summary>
		/// No element is inspected; the whole list goes into MonitoringBatchBody.
		/// </summary>
		public MonitoringDataMessageRequest(string topic, System.Collections.Generic.List<MonitoringData> monitoringDataBody)
		{
			this.SubscriptionTopic = topic;
			this.MonitoringBatchBody = monitoringDataBody;
		}

		/// <summary>
		/// The type tests run in order and the first match wins, so at most one body field gets a
		/// value. An object of any other MonitoringData type lands in MonitoringDataBody. A null
		/// argument fails every is test and leaves MonitoringDataBody null.
		/// </summary>
		public MonitoringDataMessageRequest(MonitoringData monitoringDataBody)
		{
			if (monitoringDataBody is DownloadRecipe)
			{
				this.DownloadRecipe = (DownloadRecipe) monitoringDataBody;
			}
			else if (monitoringDataBody is SpliceEventData)
			{
				this.SpliceEventData = (SpliceEventData) monitoringDataBody;
			}
			else if (monitoringDataBody is HeartBeatEventData)
			{
				this.HeartBeatEventData = (HeartBeatEventData) monitoringDataBody;
			}
			else if (monitoringDataBody is PickupErrorEventData)
			{
				this.PickupErrorEventData = (PickupErrorEventData) monitoringDataBody;
			}
			else
			{
				this.MonitoringDataBody = monitoringDataBody;
			}
		}

		public MonitoringDataMessageRequest(System.Collections.Generic.List<MonitoringData> monitoringDataBody)
		{
			this.MonitoringBatchBody = monitoringDataBody;
		}

		/// <summary>
		/// Each non-null field gets its own line after the MessageId line; an exception while
		/// formatting is swallowed and the partial text is returned.
		/// </summary>
		public override string ToString()
		{
			var stringBuilder = new System.Text.StringBuilder();
			try
			{
				stringBuilder.AppendFormatSafeLine("MessageId: {0}", this.MessageId);
				if (this.MonitoringDataBody != null)
					stringBuilder.AppendFormatSafeLine("MonitoringDataBody: {0}", this.MonitoringDataBody);
				if (this.MonitoringBatchBody != null)
					stringBuilder.AppendFormatSafeLine("MonitoringBatchBody: {0}", this.MonitoringBatchBody);
				if (this.DownloadRecipe != null)
					stringBuilder.AppendFormatSafeLine("DownloadRecipe: {0}", this.DownloadRecipe);
				if (this.SpliceEventData != null)
					stringBuilder.AppendFormatSafeLine("SpliceEventData: {0}", this.SpliceEventData);
				if (this.HeartBeatEventData != null)
					stringBuilder.AppendFormatSafeLine("HeartBeatEventData: {0}", this.HeartBeatEventData);
			}
			catch
			{
			}
			return stringBuilder.ToString();
		}
	}

}
#pragma warning restore 1591
