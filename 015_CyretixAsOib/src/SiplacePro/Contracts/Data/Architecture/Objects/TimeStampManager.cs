using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects
{
    /// <summary>
    /// Time stamp manager.
    /// </summary>
    [DataContract(Name = "TimeStampManager", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Objects/")]
    public class TimeStampManager
    {
    }
}
