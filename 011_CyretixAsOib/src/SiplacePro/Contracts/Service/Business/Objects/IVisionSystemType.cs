/*
 * Declares the session-bound WCF contract for loading a VisionSystemType by path name or by
 * integer id, each with an Ni variant. The C# overloads of Load and LoadNi share method names. The
 * Name values Load, LoadNi, LoadFromId and LoadFromIdNi therefore keep the four operations
 * distinct, since WCF requires unique operation names within a contract.
 */
using System.Messaging;
using System.Transactions;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using StaticShapeType = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.StaticShapeType;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The Namespace string is part of the message format; changing it breaks existing clients.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode = System.ServiceModel.SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IVisionSystemType")]
    public interface IVisionSystemType
    {
        
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType Load(string strPathName);
        
        /// <summary>
        /// Same argument and result as Load(string), with the ReferencePreservingDataContractFormat
        /// attribute added.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType LoadNi(string strPathName);
        
        /// <summary>
        /// Without Name set to LoadFromId, this overload would clash with Load(string) when WCF
        /// builds the contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType Load(int nOid);
        
        /// <summary>
        /// The int-id twin of LoadNi(string), exposed as LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormat()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType LoadNi(int nOid);
    }
}
