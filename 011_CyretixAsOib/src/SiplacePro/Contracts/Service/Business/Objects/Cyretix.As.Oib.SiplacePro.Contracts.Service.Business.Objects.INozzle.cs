namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    // Attention: This file might be overwritten the next time an object model reference is updated.
    // So, make changes to a copy of this file and replace this file with the changed copy.
    
    /// <summary>
    /// A Nozzle is the interface between machine and component, to pick up or release components. Known
    /// as head.\n
    /// <br> Request:
    /// <seealso cref="T:Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleRequest" />
    /// </summary>
    [ServiceContract(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzle", SessionMode=SessionMode.Required)]
    public interface INozzle
    {
        
        /// <summary>
        /// Creates and initializes an instance of class Nozzle in Object Model.\n
        /// </summary>
        /// <param name="objType">
        /// The type must match the type of the nozzle, e.g. for a universal nozzle this must be a type
        /// of a universal nozzle!\n
        /// </param>
        /// <returns>
        /// Returns an instance of Nozzle which matches the request from the business object model if
        /// succeeded
        /// </returns>
        [OperationContract(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Nozzle CreateInitialized(int objType);
        
        /// <summary>
        /// Creates an instance of type Nozzle which represents the server instance starting from
        /// the delta.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns an instance of Nozzle which matches the request from the business object model if
        /// succeeded
        /// </returns>
        [OperationContract(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Nozzle Reload(int nOid, int nParentId, int nServerId);
        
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
        /// one of 1 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_CAMERAS 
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
        /// one of 1 possible AssociationIds \n
        /// - SIPLACEPROINTERFACE_ASSOCIATIONID_CAMERAS 
        /// </param>
        [OperationContract()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Creates an instance of type Nozzle in Object Model and implicitely calls Initialize.\n
        /// </summary>
        /// <returns>
        /// Returns an instance of Nozzle which matches the request from the business object model if
        /// succeeded
        /// </returns>
        [OperationContract(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Nozzle Create();
        
        /// <summary>
        /// Creates an instance of type Nozzle in Object Model and calls Initialize with parameters.
        /// \n
        /// </summary>
        /// <param name="dcInitializeData">
        /// Descriptor containing initialization data\n
        /// </param>
        /// <returns>
        /// Returns an instance of Nozzle which matches the request from the business object model if
        /// succeeded
        /// </returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Nozzle CreateWithInitialData(Nozzle dcInitializeData);
        
        /// <summary>
        /// getter method for the nullable attribute Nozzle.TypeNi.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns the value of the attribute TypeNi as NozzleType, nullable.
        /// </returns>
        [OperationContract(Name="get_TypeNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        NozzleType get_TypeNi(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// getter method for the non-nullable attribute Nozzle.Type.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns the value of the attribute Type as NozzleType, non-nullable.
        /// </returns>
        [OperationContract(Name="get_Type")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        NozzleType get_Type(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// setter method for the non-nullable attribute Nozzle.Type.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="value">
        /// non-nullable; The type must match the type of the nozzle, e.g. for a universal nozzle
        /// this must be a type of a universal nozzle!
        /// </param>
        [OperationContract(Name="set_Type")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, Nullable<int> value);
        
        /// <summary>
        /// Non-nullable attribute ProcessReferenceSet is an optional link to the entity storing the
        /// complete specification of the nozzle. Only the link is given here.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <param name="nCouplerOid">
        /// non-nullable; oid of the ProcessReferenceSet to set
        /// </param>
        [OperationContract(Name="set_TypeRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);
        
        /// <summary>
        /// Non-nullable attribute ProcessReferenceSet is an optional link to a ProcessReferenceSet,
        /// which holds the corresponding equipment with detailed information depending on the type
        /// of equipment. Only the link is given here. Use ProcessReferenceSet.GetEquipmentTypeAssemblyNi
        /// to get the detailed information of the equipment. Use ProcessReferenceSet.GetEquipmentTypeNi
        /// to get the type of the equipment to chose the ... Service or ... Data from the Bo of the
        /// ProcessReferenceSet. Is undefined if not set.\n
        /// </summary>
        /// <param name="nOid">
        /// </param>
        /// <param name="nParentId">
        /// </param>
        /// <param name="nServerId">
        /// </param>
        /// <returns>
        /// Returns the oid of the ProcessReferenceSet as integer
        /// </returns>
        [OperationContract(Name="get_TypeRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
    }
}
