/*
 * Holds the options of a connection-state check as a data contract: two check flags that default
 * to true, a force-update flag, and a ToString for logging.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.Monitoring.Contracts.Data
{
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2009/06/Monitoring/Contracts/Data")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public class CheckConnectionStateRequest
    {
        /// <summary>
        /// These defaults hold only for instances built with new; DataContractSerializer skips this
        /// constructor, so a received request that lacks a flag has it false.
        /// </summary>
        public CheckConnectionStateRequest()
        {
            CheckIsAdapterConnectedToAdapter = true;
            CheckIsAdapterConnectedToCore = true;
        }

        [DataMember]
        public bool CheckIsAdapterConnectedToAdapter { get; set; }

        [DataMember]
        public bool CheckIsAdapterConnectedToCore { get; set; }

        /// <summary>
        /// Order 1 places this member after the two flags, which have no Order and are therefore
        /// written first, in alphabetical order.
        /// </summary>
        [DataMember(Order = 1)]
        public bool ForceUpdateCoreConnectionState { get; set; }

        /// <summary>
        /// Any exception while formatting is swallowed, and whatever text was already appended is
        /// returned.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormatSafe("CheckIsAdapterConnectedToAdapter: '{0}', ", CheckIsAdapterConnectedToAdapter);
                stringBuilder.AppendFormatSafe(" CheckIsAdapterConnectedToCore: '{0}', ", CheckIsAdapterConnectedToCore);
                stringBuilder.AppendFormatSafe(" ForceUpdateCoreConnectionState: '{0}', ", ForceUpdateCoreConnectionState);
            }
            catch
            {
            }
            return stringBuilder.ToString();
        }
    }
}
