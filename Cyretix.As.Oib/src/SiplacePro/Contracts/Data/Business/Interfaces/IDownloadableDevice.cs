/*
 * Plain data contract class that pairs a device Identity with a RecipeDownload flag; it has two
 * serialized members and no logic.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    [DataContract(Name = "IDownloadableDevice", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
    public class IDownloadableDevice
    {
        [DataMember]
        public Identity Identity { get; set; }

        [DataMember]
        public bool RecipeDownload { get; set; }
    }
}
