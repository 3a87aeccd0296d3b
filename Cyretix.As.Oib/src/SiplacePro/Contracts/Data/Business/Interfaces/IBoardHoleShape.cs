/*
 * Serializable class, not an interface, that derives from NonServerObjectBase. KnownType admits
 * BoardHoleShapeCircular as its runtime type in payloads.
 */
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    [DataContract(Name = "IBoardHoleShape", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")]
    [KnownType(typeof(BoardHoleShapeCircular))]
    public class IBoardHoleShape  : NonServerObjectBase
    {
    }
}
