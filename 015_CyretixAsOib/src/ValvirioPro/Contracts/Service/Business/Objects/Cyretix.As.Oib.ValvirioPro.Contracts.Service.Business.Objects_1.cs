/*
 * Defines a session-required WCF contract that loads AttachableHeadType objects from the service
 * by a string path name, by a single object id, or by a list of ids in one call. The int-id loads
 * are marked Obsolete and use the wire names LoadFromId and LoadFromIdNi, while their long
 * counterparts append _Long. Faults the service declares arrive as ValvirioProInterfaceFault.
 */
namespace Cyretix.As.Oib.ValvirioPro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Contract for accessing objects of type AttachableHeadType
    /// </summary>
    /// <remarks>
    /// Adapter generated code
    /// </remarks>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace=@"http://www.oib-contracts.example/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IAttachableHeadType")]
    public interface IAttachableHeadType : Cyretix.As.Oib.ValvirioPro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        #region GetOperations
        
        /// <summary>
        /// Loads by path name; strPathName is sent unchanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType Load(string strPathName);
        
        /// <summary>
        /// Ni form of the path load, carried as a separate wire operation.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType LoadNi(string strPathName);

        /// <summary>
        /// Load(string) and Load(int) share a C# name, and WCF refuses a contract with two
        /// operations of the same name. The Name "LoadFromId" keeps them apart on the wire; without
        /// it, building the contract fails.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType Load(int nOid);
        
        /// <summary>
        /// Wire-named LoadFromId_Long rather than Load_Long, so here the Name and the method name
        /// differ.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType Load_Long(long nOid);

        /// <summary>
        /// Follows the same pattern as LoadFromId: LoadNi(int) overloads LoadNi(string) and goes on
        /// the wire as LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType LoadNi(int nOid);
        
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType LoadNi_Long(long nOid);

        /// <summary>
        /// Loads many objects in one round trip, with the result keyed by id. Dictionary keys are
        /// unique, so an id repeated in idsOfObjects yields at most one entry.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.ValvirioPro.Contracts.Faults.ValvirioProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects.AttachableHeadType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        #endregion
        }
}
