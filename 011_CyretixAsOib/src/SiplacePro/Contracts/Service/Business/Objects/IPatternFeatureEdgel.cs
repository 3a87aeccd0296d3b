namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    
    
    /// <summary>
    /// Contract for a single pattern feature edgel. Like the other object contracts, it requires a
    /// session-capable binding. Its operations address one edgel by nOid, while adding, removing,
    /// swapping and moving edgels in a list is done through IPatternFeature.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPa" +
        "tternFeatureEdgel")]
    public interface IPatternFeatureEdgel
    {
        
        /// <summary>
        /// Loads PatternFeatureEdgel by its OID (server-wide unique Id).
        /// </summary>
        /// <returns>Data contract containing the requested object.</returns>
        /// <param name="nOid">The server-wide unique Id of the object to load.</param>
        /// <param name="nParentId">(unused)</param>
        /// <param name="nServerId">(unused)</param>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel Reload(int nOid, int nParentId, int nServerId);
        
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
        /// Creates a new uninitialized PatternFeatureEdgel.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel Create();
        
        /// <summary>
        /// Creates a new initialized PatternFeatureEdgel.
        /// </summary>
        /// <returns>Data contract containing the newly created object.</returns>
        /// <param name="dcInitializeData">Contains the initial value of the object to create.</param>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PatternFeatureEdgel dcInitializeData);
        
        /// <summary>
        /// Sets the X offset of the edgel. There is no getter here, so read it back through Reload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Y counterpart of set_OffsetX for the edgel.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_OffsetY")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the edgel angle as a double. The client passes the value unchanged, with no range
        /// or unit check.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Angle")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// The string is sent as an opaque value. The client neither parses nor checks it, so its
        /// format is whatever the server expects.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_VisionInternalProperties")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_VisionInternalProperties(int nOid, int nParentId, int nServerId, string value);
        
        /// <summary>
        /// Sets the draw line width; the client passes the value as given.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DrawLineWidth")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DrawLineWidth(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Sets the draw line length; it pairs with set_DrawLineWidth.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DrawLineLength")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DrawLineLength(int nOid, int nParentId, int nServerId, double value);
    }
}
