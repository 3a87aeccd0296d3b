/*
 * Has the same five members and wire names as the start report and is sent when an optimization
 * stops. Only the contract name differs, so receivers tell the two reports apart by root element,
 * not by content. ToString lists the members comma-separated for logging.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Optimizer.Contracts.Data
{
    /// <summary>
    /// The explicit Name keeps this contract distinct on the wire even though its members match the
    /// started report exactly.
    /// </summary>
    [DataContract(Namespace = Constants.NamespaceUriData, Name = @"OptimizerStoppedReport")]
    public class OptimizerStoppedReport
    {
        /// <summary>
        /// All five members are required: a message lacking any one of them fails to deserialize.
        /// </summary>
        [DataMember(Name = "ServiceComputer", IsRequired = true)]
        public string strServiceComputer;

        [DataMember(Name = "JobName", IsRequired = true)]
        public string strJobName;

        [DataMember(Name = "ClusterJob", IsRequired = true)]
        public bool bClusterJob;

        [DataMember(Name = "ClientEndpoint", IsRequired = true)]
        public string strClientEndpoint;

        /// <summary>
        /// Nothing here converts or checks the DateTimeKind; the value is serialized as it was
        /// assigned.
        /// </summary>
        [DataMember(Name = "UTCTime", IsRequired = true)]
        public DateTime timeUTCTime;

        public override string ToString()
        {
            StringBuilder sbResult = new StringBuilder();
            try
            {
                sbResult.AppendFormatSafe("ServiceComputer: {0}", strServiceComputer);
                sbResult.AppendFormatSafe(", JobName: {0}", strJobName);
                sbResult.AppendFormatSafe(", ClusterJob: {0}", bClusterJob);
                sbResult.AppendFormatSafe(", ClientEndpoint: {0}", strClientEndpoint);
                sbResult.AppendFormatSafe(", UTCTime: {0}", timeUTCTime);
            }
            catch {/* eat exceptions in case of invalid itens in object*/}

            return sbResult.ToString();
        }
    }
}
