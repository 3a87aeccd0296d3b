/*
 * Wraps monitoring data in a message contract that carries a subscription topic and a message id
 * as headers. A single item is routed by its runtime type into exactly one typed body member, and
 * any unmatched type falls back to the general MonitoringDataBody. A list goes into
 * MonitoringBatchBody unchanged. The topic-taking constructors reuse the same routing, and
 * ToString lists the message id followed by whichever bodies are set, one per line.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Contracts.Faults;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Monitoring;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Monitoring;
using Cyretix.As.Oib.Monitoring.Contracts.Data.Ois;

namespace Cyretix.As.Oib.Monitoring.Contracts.Message
{
    [MessageContract(WrapperNamespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Message")]
    public class MonitoringDataMessageRequest
    {
        /// <summary>
        /// Holds a single item only when its runtime type matched none of the typed members below;
        /// see the routing constructor.
        /// </summary>
        [MessageBodyMember]
        public MonitoringData MonitoringDataBody;
        /// <summary>
        /// Set only by the two list constructors, which store the caller's list reference as given.
        /// </summary>
        [MessageBodyMember(Order = 1)]
        public List<MonitoringData> MonitoringBatchBody;
        [MessageBodyMember(Order = 3)]
        public DownloadRecipe DownloadRecipe;
        [MessageBodyMember(Order = 4)]
        public SpliceEventData SpliceEventData;
        [MessageBodyMember(Order = 5)]
        public HeartBeatEventData HeartBeatEventData;
        [MessageBodyMember(Order = 6)]
        public PickupErrorEventData PickupErrorEventData;
        [MessageBodyMember(Order = 7)]
        public StationAvailabilityEventData StationAvailabilityEventData;
        [MessageBodyMember(Order = 8)]
        public FeederErrorEventData FeederErrorEventData;
        [MessageBodyMember(Order = 9)]
        public BoardTrackingEventData BoardTrackingEventData;
        [MessageBodyMember(Order = 10)]
        public BoardCanceledEventData BoardCanceledEventData;
        [MessageBodyMember(Order = 11)]
        public LineJobGuidChangedEventData LineJobGuidChangedEventData;
        [MessageBodyMember(Order = 12)]
        public SpeedLossReasonChangedEventData SpeedLossReasonChangedEventData;

        [MessageHeader]
        public string SubscriptionTopic { get; set; }

        /// <summary>
        /// Appears on the wire under the header name MsgId rather than the property name.
        /// </summary>
        [MessageHeader(Name = "MsgId")]
        public string MessageId { get; set; }

        /// <summary>
        /// Leaves every body member and both headers null.
        /// </summary>
        public MonitoringDataMessageRequest()
        {
        }

        /// <summary>
        /// Runs the type routing of the single-item constructor first, then sets the topic header.
        /// </summary>
        public MonitoringDataMessageRequest(string topic, MonitoringData monitoringDataBody)
            : this(monitoringDataBody)
        {
            SubscriptionTopic = topic;
        }

        /// <summary>
        /// Does not chain to the list constructor. It assigns the topic and the list directly,
        /// which gives the same result as that constructor plus the header.
        /// </summary>
        public MonitoringDataMessageRequest(string topic, List<MonitoringData> monitoringDataBody)
        {
            SubscriptionTopic = topic;
            MonitoringBatchBody = monitoringDataBody;
        }

        /// <summary>
        /// Tests the item's runtime type against each event type in the order written, and the
        /// first match wins, so a type derived from more than one of them lands in the earliest
        /// branch. Example: a HeartBeatEventData goes to HeartBeatEventData and leaves
        /// MonitoringDataBody null. A null argument fails every test and reaches the else branch,
        /// so all members stay null.
        /// </summary>
        public MonitoringDataMessageRequest(MonitoringData monitoringDataBody)
        {
            // The as-cast tests and converts in one step, while the later branches test with is
            // and then cast.
            DownloadRecipe downloadRecipe = monitoringDataBody as DownloadRecipe;
            if (downloadRecipe != null)
            {
                DownloadRecipe = downloadRecipe;
            }
            else if (monitoringDataBody is SpliceEventData)
            {
                SpliceEventData = (SpliceEventData) monitoringDataBody;
            }
            else if (monitoringDataBody is HeartBeatEventData)
            {
                HeartBeatEventData = (HeartBeatEventData) monitoringDataBody;
            }
            else if (monitoringDataBody is PickupErrorEventData)
            {
                PickupErrorEventData = (PickupErrorEventData) monitoringDataBody;
            }
            else if (monitoringDataBody is StationAvailabilityEventData)
            {
                StationAvailabilityEventData = (StationAvailabilityEventData) monitoringDataBody;
            }
            else if (monitoringDataBody is FeederErrorEventData)
            {
                FeederErrorEventData = (FeederErrorEventData) monitoringDataBody;
            }
            else if(monitoringDataBody is LineJobGuidChangedEventData)
            {
              LineJobGuidChangedEventData = (LineJobGuidChangedEventData) monitoringDataBody;
            }
            else if(monitoringDataBody is BoardCanceledEventData)
            {
              BoardCanceledEventData = (BoardCanceledEventData) monitoringDataBody;
            }
            else if (monitoringDataBody is BoardTrackingEventData)
            {
              BoardTrackingEventData = (BoardTrackingEventData) monitoringDataBody;
            }
            else if (monitoringDataBody is SpeedLossReasonChangedEventData)
            {
              SpeedLossReasonChangedEventData = (SpeedLossReasonChangedEventData) monitoringDataBody;
            }
            else
            {
                // Fallback for any MonitoringData subtype not listed above, including the base
                // type itself.
                MonitoringDataBody = monitoringDataBody;
            }
        }

        /// <summary>
        /// A null list is stored as null, and ToString then writes no batch line.
        /// </summary>
        public MonitoringDataMessageRequest(List<MonitoringData> monitoringDataBody)
        {
            MonitoringBatchBody = monitoringDataBody;
        }

        /// <summary>
        /// Writes the MessageId line first, then one line for each body member that is not null, in
        /// the fixed order below.
        /// </summary>
        public override string ToString()
        {
            var builder = new StringBuilder();
            // An exception thrown while formatting is swallowed by the empty catch, and the lines
            // appended before it are still returned.
            try
            {
                builder.AppendFormatSafeLine("MessageId: {0}", MessageId);
                if (MonitoringDataBody != null)
                {
                    builder.AppendFormatSafeLine("MonitoringDataBody: {0}", MonitoringDataBody);
                }
                if(MonitoringBatchBody != null)
                {
                  // Unlike the collection types in this program, which format their lists with
                  // Log(), this hands the batch list to the formatter directly.
                  builder.AppendFormatSafeLine("MonitoringBatchBody: {0}", MonitoringBatchBody);
                }
                if (DownloadRecipe != null)
                {
                    builder.AppendFormatSafeLine("DownloadRecipe: {0}", DownloadRecipe);
                }
                if (SpliceEventData != null)
                {
                    builder.AppendFormatSafeLine("SpliceEventData: {0}", SpliceEventData);
                }
                if (HeartBeatEventData != null)
                {
                    builder.AppendFormatSafeLine("HeartBeatEventData: {0}", HeartBeatEventData);
                }
                if (PickupErrorEventData != null)
                {
                    builder.AppendFormatSafeLine("PickupErrorEventData: {0}", PickupErrorEventData);
                }
                if (StationAvailabilityEventData != null)
                {
                    builder.AppendFormatSafeLine("StationAvailabilityEventData: {0}", StationAvailabilityEventData);
                }
                if (FeederErrorEventData != null)
                {
                    builder.AppendFormatSafeLine("FeederErrorEventData: {0}", FeederErrorEventData);
                }
                if (BoardTrackingEventData != null)
                {
                  builder.AppendFormatSafeLine("BoardTrackingEventData: {0}", BoardTrackingEventData);
                }
                if (BoardCanceledEventData != null)
                {
                  builder.AppendFormatSafeLine("BoardCanceledEventData: {0}", BoardCanceledEventData);
                }
                if(LineJobGuidChangedEventData != null)
                {
                  builder.AppendFormatSafeLine("LineJobGuidChangedEventData: {0}", LineJobGuidChangedEventData);
                }
                if (SpeedLossReasonChangedEventData != null)
                {
                  builder.AppendFormatSafeLine("SpeedLossReasonChangedEventData: {0}", SpeedLossReasonChangedEventData);
                }
            }
            catch { }
            return builder.ToString();
        }
    }
}
