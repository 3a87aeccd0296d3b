using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
  /// <summary>
  /// Base class for restricted object access
  /// </summary>
  [DataContract(Name = "IRestrictionObjectBase", Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interfaces/")] 
  [KnownType(typeof(Objects.Component))]
  [KnownType(typeof(Objects.ComponentShape))]
  [KnownType(typeof(Objects.LinearFeederType))]
  [KnownType(typeof(Objects.MatrixTrayFeederType))]
  [KnownType(typeof(Objects.TapeFeederType))]
  [KnownType(typeof(Objects.TrayFeederType))]   
  [KnownType(typeof(Objects.ProcessingFeederType))]
  public class IRestrictionObjectBase : NamedObjectBase 
  {
  }
}
