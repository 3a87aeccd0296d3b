namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>Service interface for the Segment business class.</summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISegment")]
    public interface ISegment
    {
        /// <summary>Create a segment and initialize the nozzle carrier. This only affects segments of pickup arms. This is intended for
        /// sequence building, where this type of handling is needed. Non programming code should simply use create followed
        /// by getNozzleCarrier().correctSegmentInfo() if the information is needed to be correct.</summary>
        /// <param name="nSegmentIndex">The logical position of the future segment. The segment index begins with zero.</param>
        /// <param name="objNozzleType">A pointer pointing to a nozzle type object to be associated to the segement.</param>
        /// <param name="objSegmentInfo">Predefined value for the nesting of the segment.</param>
        /// <returns>The initialized segment.</returns>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Segment CreateInitialized(Nullable<int> nSegmentIndex, int objNozzleType, Nullable<SegmentInfo> objSegmentInfo);

        /// <summary>Sets the physical position by which the segment is fixed, if left unset, the value will be calculated.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The physical segment position.</param>
        [OperationContract(Name = "set_SegmentPosition")]
        [System.Obsolete("This property was removed in SIPLACE Pro V6.0 and will be removed in future versions of OIB")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SegmentPosition(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Reloads the complete object from the database.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The reloaded object.</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Segment Reload(int nOid, int nParentId, int nServerId);

        /// <summary>This is called by OBC whenever an object is being disassociated, so if the iecSegment object needs
        /// an update in this case, create this event and perform the update. Also see the description of the
        /// IAssociationEventListener interface in OOS.</summary>
        /// <param name="nOid">Object identifier of the iecSegment object to manage.</param>
        /// <param name="nParentId">The database identifier of the parent object, if the iecSegment object is part of a composition.</param>
        /// <param name="nServerId">The site database identifier where the parent object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="aid">Identifier of the association that just changed.</param>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>This is called by OBC whenever an object is being disassociated, so if the iecSegment object needs
        /// an update in this case, create this event and perform the update. Also see the description of the
        /// IAssociationEventListener interface in OOS.</summary>
        /// <param name="nOid">Object identifier of the iecSegment object to manage.</param>
        /// <param name="nParentId">The database identifier of the parent object, if the iecSegment object is part of a composition.</param>
        /// <param name="nServerId">The site database identifier where the parent object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="aid">Identifier of the association that just changed.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>Method to create a new object.</summary>
        /// <returns>The newly created object.</returns>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Segment Create();

        /// <summary>Method to create a new object with initial data, this has to be done in one call because later write access might not be possible.</summary>
        /// <param name="dcInitializeData">The data the initialize the new object with, primitive members like int etc. as well as references to existing objects are set immediately.</param>
        /// <returns>The newly created object.</returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Segment CreateWithInitialData(Segment dcInitializeData);

        /// <summary>Sets the logical position of the segment.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The logical segment position.</param>
        [OperationContract(Name = "set_SegmentIndex")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SegmentIndex(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Gets The nozzle type to be used on the nozzle.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The NozzleType.</returns>
        [OperationContract(Name = "get_NozzleTypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleType get_NozzleTypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>Gets The nozzle type to be used on the nozzle.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The NozzleType.</returns>
        [OperationContract(Name = "get_NozzleType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleType get_NozzleType(int nOid, int nParentId, int nServerId);

        /// <summary>Sets a reference to a NozzleType object.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The reference to the business object.</param>
        [OperationContract(Name = "set_NozzleType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleType(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>Sets the reference to a business object.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="nCouplerOid">The database identifier for the reference to set.</param>
        [OperationContract(Name = "set_NozzleTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_NozzleTypeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        /// <summary>Gets an OID of an object reference.  If no object is referenced, zero is returned.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The database identifier.</returns>
        [OperationContract(Name = "get_NozzleTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_NozzleTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>Gets More detailed segment type that can be changed independently of the nozzle type.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The Segment info.</returns>
        [OperationContract(Name = "get_SegmentInfo_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_SegmentInfo_Int(int nOid, int nParentId, int nServerId);

        /// <summary>Sets More detailed segment type that can be changed independently of the nozzle type.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The Segment info.</param>
        [OperationContract(Name = "set_SegmentInfo_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SegmentInfo_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Gets More detailed segment type that can be changed independently of the nozzle type.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <returns>The Segment info.</returns>
        [OperationContract(Name = "get_SegmentInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        SegmentInfo get_SegmentInfo(int nOid, int nParentId, int nServerId);

        /// <summary>Sets More detailed segment type that can be changed independently of the nozzle type.</summary>
        /// <param name="nOid">The database identifier of the object.</param>
        /// <param name="nParentId">The database identifier of the parent object, only needed for archived branches.</param>
        /// <param name="nServerId">The site database identifier where the object resides, only needed if the selected site is kept by failure mode.</param>
        /// <param name="value">The Segment info.</param>
        [OperationContract(Name = "set_SegmentInfo")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void set_SegmentInfo(int nOid, int nParentId, int nServerId, SegmentInfo value);
    }
}
