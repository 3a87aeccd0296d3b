/*
 * Data contract holding whispering settings: an activation flag, a flag for using default ports,
 * and a dictionary of lane configurations keyed by int. ToString writes the base text followed by
 * all three values.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TheHermesStandardWhisperingConfiguration", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TheHermesStandardWhisperingConfiguration : NonServerObjectBase
    {
        [DataMember]
        public bool IsActivated { get; set; }

        /// <summary>
        /// Nothing in this class chooses between UseDefaultPorts and CustomPortConfiguration. Both
        /// are carried as set, and the dictionary may be null or filled whatever the flag says.
        /// </summary>
        [DataMember]
        public bool UseDefaultPorts { get; set; }

        [DataMember]
        public Dictionary<int, TheHermesStandardWhisperingLaneConfiguration> CustomPortConfiguration { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("IsActivated: {0}, ", this.IsActivated);
                builder.AppendFormatSafe("UseDefaultPorts: {0}, ", this.UseDefaultPorts);
                builder.AppendFormatSafe("CustomPortConfiguration: {0}, ", (this.CustomPortConfiguration).Log());
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

}
