namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// Contract for a pattern feature object held on the server. SessionMode.Required means the
    /// endpoint binding must support sessions; a binding without them is rejected when the channel
    /// is built. The two namespace literals join into one string, and it must match the server's
    /// exactly.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPa" +
        "tternFeature")]
    public interface IPatternFeature
    {
        
        /// <summary>
        /// Loads PatternFeature by its OID (server-wide unique Id).
        /// </summary>
        /// <returns>Data contract containing the requested object.</returns>
        /// <param name="nOid">The server-wide unique Id of the object to load.</param>
        /// <param name="nParentId">(unused)</param>
        /// <param name="nServerId">(unused)</param>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature Reload(int nOid, int nParentId, int nServerId);
        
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
        /// Creates a new uninitialized PatternFeature.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature Create();
        
        /// <summary>
        /// Creates a new initialized PatternFeature.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        /// <param name="dcInitializeData">Contains the initial value of the object to create.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeature dcInitializeData);
        
        /// <summary>
        /// Sets the X size of the feature with OID nOid. The operation has no matching getter here,
        /// so read the value back through Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Y counterpart of set_SizeX, with no matching getter in this contract.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SizeY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SizeY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The value travels as a serialized System.Drawing.Color. Client and server must agree on
        /// that type's serialized form, and the contract must reference the System.Drawing
        /// assembly.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Color")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Color(int nOid, int nParentId, int nServerId, System.Drawing.Color value);
        
        /// <summary>
        /// Sets a double on the feature. The client applies no range check, so zero or negative
        /// values reach the server, and any rejection comes back as a SiplaceProInterfaceFault.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PointPairDistance")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PointPairDistance(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Add to Edgels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EdgelsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void EdgelsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Remove a pair from Edgels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EdgelsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void EdgelsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Remove all Edgels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EdgelsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void EdgelsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Swap Edgels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EdgelsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void EdgelsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Move Edgels
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="EdgelsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void EdgelsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
    }
}
