/*
 * Data contract for one lane entry of the whispering configuration, giving a server port number
 * and an interface id; ToString writes both after the base text.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects
{
    [DataContract(Name = "TheHermesStandardWhisperingLaneConfiguration", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Objects/")]
    public class TheHermesStandardWhisperingLaneConfiguration : NonServerObjectBase
    {
        /// <summary>
        /// A plain int with no range check here, so values outside 0 to 65535 are stored as given.
        /// </summary>
        [DataMember]
        public int ServerPortNumber { get; set; }

        /// <summary>
        /// Order 26 places InterfaceId after ServerPortNumber in the serialised data; a sender that
        /// omits it leaves the property null.
        /// </summary>
        [DataMember(Order = 26)]
        public string InterfaceId { get; set; }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            try
            {
                builder.AppendFormatSafe("{0}, ", base.ToString());
                builder.AppendFormatSafe("ServerPortNumber: {0}, ", this.ServerPortNumber);
                builder.AppendFormatSafe("InterfaceId: {0}, ", this.InterfaceId);
            }
            catch
            {
            }
            return builder.ToString();
        }
    }

}
