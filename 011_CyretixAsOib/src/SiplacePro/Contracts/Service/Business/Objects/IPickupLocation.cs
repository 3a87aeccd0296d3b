namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// PickupLocation
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPi" +
        "ckupLocation")]
    public interface IPickupLocation
    {
        
        /// <summary>
        /// Creates an inialized instance of PickupLocation.
        /// </summary>
        /// <returns>Data contract containing initial value.</returns>
        /// <param name="dOffsetX">PickupOffsetX</param>
        /// <param name="dOffsetY">PickupOffsetY</param>
        /// <param name="dOffsetZ">PickupOffsetZ</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation CreateInitialized(System.Nullable<double> dOffsetX, System.Nullable<double> dOffsetY, System.Nullable<double> dOffsetZ);
        
        /// <summary>
        /// Loads PickupLocation by its OID (server-wide unique Id).
        /// </summary>
        /// <returns>Data contract containing the requested object.</returns>
        /// <param name="nOid">The server-wide unique Id of the object to load.</param>
        /// <param name="nParentId">(unused)</param>
        /// <param name="nServerId">(unused)</param>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Signals to the SiPlaceProServer that a specified association has changed.
        /// </summary>
        /// <param name="nOid">OID (server wide unique Id) of the object to reload.</param>
        /// <param name="nParentId">OID of the attacher, can be 0 if the object is top level</param>
        /// <param name="nServerId">unused</param>
        /// <param name="aid">ID see <see cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId"/></param>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Signals to the SiPlaceProServer that a specified association has changed.
        /// </summary>
        /// <param name="nOid">OID (server wide unique Id) of the object to reload.</param>
        /// <param name="nParentId">OID of the attacher, can be 0 if the object is top level</param>
        /// <param name="nServerId">unused</param>
        /// <param name="aid">AID</param>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates a new uninitialized PickupLocation.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation Create();
        
        /// <summary>
        /// Creates a new initialized PickupLocation.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        /// <param name="dcInitializeData">Contains the initial value of the object to create.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation dcInitializeData);
        
        /// <summary>
        /// Sets the value CreateInitialized takes as dOffsetX. Here it is a non-nullable double, so
        /// this setter cannot send an absent value. Changing all three axes of an existing location
        /// takes three separate request-reply calls. CreateWithInitialData supplies all of them at
        /// once, but only for a new object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Y axis of the pickup offset. It addresses the object by nOid; nParentId may be 0 for a
        /// top-level object, and nServerId is unused.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Z axis of the pickup offset, which CreateInitialized takes as dOffsetZ. A server-side
        /// failure reaches the caller as a FaultException of SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetZ")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
    }
}
