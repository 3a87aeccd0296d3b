/*
 * Carries a machine identifier and its lists of upstream and downstream connection settings as a
 * WCF data contract. It can also render them as one line of text for logging.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.LineControl.Contracts.Data
{
    [DataContract(Namespace = "http://www.valvirio.com/OIB/2008/05/ValvirioPro/LineControl/Contracts/Data")]
    public class TheHermesStandardConfiguration
    {
        [DataMember]
        public String MachineId { get; set; }

        /// <summary>
        /// The initializer gives new objects an empty list, but DataContractSerializer runs neither
        /// constructors nor initializers, so a deserialized instance holds null here when the
        /// message lacks this member.
        /// </summary>
        [DataMember]
        public List<UpstreamConfiguration> UpstreamConfigurations { get; set; } = new List<UpstreamConfiguration>();

        [DataMember]
        public List<DownstreamConfiguration> DownstreamConfigurations { get; set; } = new List<DownstreamConfiguration>();

        public override string ToString()
        {
            var sb = new StringBuilder();
            // Any formatting exception is swallowed, so the result keeps whatever was appended
            // before the failure; every field, the last included, ends with ", ".
            try
            {
                sb.AppendFormatSafe("MachineId: {0}, ", MachineId);
                sb.AppendFormatSafe("UpstreamConfigurations: {0}, ", UpstreamConfigurations.Log());
                sb.AppendFormatSafe("DownstreamConfigurations: {0}, ", DownstreamConfigurations.Log());
            }
            catch
            {

            }

            return sb.ToString();
        }
    }
}
