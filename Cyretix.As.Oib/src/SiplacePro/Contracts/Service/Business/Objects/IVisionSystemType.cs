/*
 * Declares the session-bound WCF contract for loading vision system types by path name, by object
 * id, or as a batch of ids. Unlike the object contracts, each single lookup takes one identifier
 * rather than an address triple. Load and LoadNi are overloaded in C#, so every overload carries
 * its own Name (Load, LoadFromId, LoadNi, LoadFromIdNi), because WCF requires unique operation
 * names within a contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    using System.ServiceModel;
    
    /// <summary>
    /// The binding must support sessions. The namespace keeps these Load operation names apart from
    /// the same names in other contracts.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IV" +
        "isionSystemType")]
    public interface IVisionSystemType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Looks up by the string strPathName; the id-based forms below are the alternatives when
        /// the numeric id is known.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType Load(string strPathName);
        
        /// <summary>
        /// Same signature and return type as Load(string); only the wire name LoadNi differs.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType LoadNi(string strPathName);
        
        /// <summary>
        /// This C# overload of Load is kept separate on the wire by the Name LoadFromId. Ids above
        /// 2,147,483,647 need Load_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType Load(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType Load_Long(long nOid);
        
        /// <summary>
        /// Int-id overload of LoadNi, exposed as LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType LoadNi(int nOid);
        
        /// <summary>
        /// 64-bit id form, exposed as LoadFromIdNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType LoadNi_Long(long nOid);
        
        /// <summary>
        /// No Name is set, so the wire name is LoadMultiple. The result is keyed by long id, so an
        /// id listed twice in idsOfObjects can appear at most once as a key.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
    }
}
