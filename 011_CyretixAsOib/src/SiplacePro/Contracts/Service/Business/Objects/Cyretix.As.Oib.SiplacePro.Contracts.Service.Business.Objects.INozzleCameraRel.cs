namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using System;
    
    
    // Attention: This file might be overwritten the next time an object model reference is updated.
    // So, make changes to a copy of this file and replace this file with the changed copy.
    
    /// <summary>
    /// The NozzleCameraRelation is responsible for the holding the relation of the nozzle and the camera.
    /// This class is deprecated. Use the Interface-Methods of the NozzleClass
    /// instead!\n
    /// <br> Request:
    /// <seealso cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleCameraRelRequest" />
    /// </summary>
    [ServiceContract(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzle" +
        "CameraRel", SessionMode=SessionMode.Required)]
    public interface INozzleCameraRel
    {
        
        /// <summary>
        /// Creates and initializes an instance of class NozzleCameraRel in Object Model.\n
        /// </summary>
        /// <returns>
        /// Returns an instance of NozzleCameraRel which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleCameraRel CreateInitialized();
        
        /// <summary>
        /// Creates an instance of type NozzleCameraRel which represents the server instance starting
        /// from the delta.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns an instance of NozzleCameraRel which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleCameraRel Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Notifies the BusinessObject about association changes. This is required in cases when during
        /// an update an association was set by value instead of reference. The remote business object
        /// is then unable to recognize the changed association and has to be informed\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="aid">
        /// one of 2 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_CAMERAS - SIPLACEPROINTERFACE_ASSOCIATIONID_NOZZLESACCELS 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Auxiliary interface that notifies the BusinessObject about association changes. Change value
        /// of aid enum to simple type Int32 to avoid the enum issue in WCF. This is required in cases
        /// when during an update an association was set by value instead of reference. The remote business
        /// object is then unable to recognize the changed association and has to be informed\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="aid">
        /// one of 2 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_CAMERAS - SIPLACEPROINTERFACE_ASSOCIATIONID_NOZZLESACCELS 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates an instance of type NozzleCameraRel in Object Model and implicitely calls Initialize.\n
        /// </summary>
        /// <returns>
        /// Returns an instance of NozzleCameraRel which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleCameraRel Create();
        
        /// <summary>
        /// Creates an instance of type NozzleCameraRel in Object Model and calls Initialize with
        /// parameters. \n
        /// </summary>
        /// <param name="dcInitializeData">
        /// Descriptor containing initialization data\n
        /// </param>
        /// <returns>
        /// Returns an instance of NozzleCameraRel which matches the request from the business object
        /// model if succeeded
        /// </returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleCameraRel CreateWithInitialData(NozzleCameraRel dcInitializeData);
        
        /// <summary>
        /// Tries to create a new component sensor for each already defined camera
        /// if the automatic generation of component sensors has been deactivated.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns true if new component sensors were created, false otherwise.
        /// </returns>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool AddComponentSensors(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Get whether at least one component sensor has been configured for this nozzle\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// returns true if one or more component sensors have been configured
        /// </returns>
        [OperationContract(Name="get_HasAtLeastOneComponentSensorConfigured")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool get_HasAtLeastOneComponentSensorConfigured(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Adds an item to an array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="key1">
        /// non-nullable; key value of the new cell
        /// </param>
        /// <param name="value1">
        /// non-nullable; the new value
        /// </param>
        [OperationContract(Name="NozzleAccelerationsAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsAdd(int nOid, int nParentId, int nServerId, Nullable<int> key1, Nullable<int> value1);
        
        /// <summary>
        /// Removes contents of cell in an array at position index\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="key1">
        /// non-nullable; key value of the new cell
        /// </param>
        [OperationContract(Name="NozzleAccelerationsRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsRemove(int nOid, int nParentId, int nServerId, Nullable<int> key1);
        
        /// <summary>
        /// Removes entire array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        [OperationContract(Name="NozzleAccelerationsClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void NozzleAccelerationsClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Adds an item to an array\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; OID of the data object to set.
        /// </param>
        [OperationContract(Name="CamerasAdd")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CamerasAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Removes the nozzle processing object reference from the seq whose oid is idEntry\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; OID of the data object to remove.
        /// </param>
        [OperationContract(Name="CamerasRemove")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CamerasRemove(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Removes all nozzle processing objects references from the seq\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        [OperationContract(Name="CamerasClear")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void CamerasClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Adds a Camera to a list of cameras\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// OID of the newly added data object to set.
        /// </param>
        /// <returns>
        /// Returns the value of the attribute Idx as Integer, non-nullable.
        /// </returns>
        [OperationContract(Name="CamerasAdd2")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int CamerasAdd2(int nOid, int nParentId, int nServerId, Nullable<int> value);
    }
}
