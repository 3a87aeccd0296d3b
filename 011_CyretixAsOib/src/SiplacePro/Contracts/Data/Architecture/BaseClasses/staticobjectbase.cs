/*
 * Declares a named data contract with no members of its own. Its KnownType list lets the
 * serializer accept the listed business object types wherever StaticObjectBase is the declared
 * type. Any further subtype sent through such a member must be added to that list, or
 * deserialization fails.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses
{
    [DataContract (Name = "StaticObjectBase", Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/BaseClasses/")]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScannerType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHeadType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType))]
    [KnownType(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType))]
    public class StaticObjectBase : NamedObjectBase
    {
    }
}
