/*
 * Declares a data contract with no members, so a serialized instance carries no data.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    [DataContract(Name = "TimeStampManager", Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class TimeStampManager
    {

    }

}
