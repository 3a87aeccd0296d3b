/*
 * Serializable base type that adds no members to NamedObjectBase. A member declared with this type
 * can carry any of seven known subtypes through one contract: a component, a component shape or
 * one of five feeder types.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Versioning;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Utilities;
namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Interfaces
{
    /// <summary>
    /// Without these KnownType entries, DataContractSerializer rejects a subclass instance sent
    /// where IRestrictionObjectBase is declared, so each new subtype needs an attribute here.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="IRestrictionObjectBase", Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Business/Interf" +
        "aces/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFeederType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayFeederType))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType))]
    public class IRestrictionObjectBase : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase
    {
    }
}
