namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using BaseObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Objects;
    using BaseTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    
    /// <summary>
    /// the contract of a static Segment
    /// </summary>
    [ServiceContract(
      SessionMode = SessionMode.Required,
      Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticSegment"
    )]
    public interface IStaticSegment 
    {

        /// <summary>
        /// Method Create the static Initialized
        /// </summary>
        /// <param name="bMatrixArranged">the bMatrixArranged</param>
        /// <param name="objStaticSegmentInfo">the objStaticSegmentInfo</param>
        /// <param name="nSegmentId">the nSegmentId</param>
        /// <returns>the static StaticSegment</returns>
        [OperationContract(Name="CreateInitialized")]
        [Obsolete]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.StaticSegment CreateInitialized(Nullable<System.Boolean> bMatrixArranged, Nullable<DataTypes.SegmentInfo> objStaticSegmentInfo, Nullable<Int32> nSegmentId);

        /// <summary>
        /// Method Reload the 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the StaticSegment</returns>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.StaticSegment Reload(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Method AssociationChanged the 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="aid">the AssociationId</param>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(Int32 nOid, Int32 nParentId, Int32 nServerId, BaseTypes.AssociationId aid);

        /// <summary>
        /// Method AssociationChanged_Int the 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="aid">the aid</param>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 aid);

        /// <summary>
        /// Method Create the static 
        /// </summary>
        /// <returns>the static StaticSegment</returns>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.StaticSegment Create();

        /// <summary>
        /// Method CreateWithInitialData the 
        /// </summary>
        /// <param name="dcInitializeData">the initialization data</param>
        /// <returns>the CreatedStaticSegment</returns>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.StaticSegment CreateWithInitialData(Data.StaticSegment dcInitializeData);

        /// <summary>
        /// call the set_ method
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="value">the value </param>
        [OperationContract(Name="set_MatrixArranged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MatrixArranged(Int32 nOid, Int32 nParentId, Int32 nServerId, System.Boolean value);

        /// <summary>
        /// call the set_ method
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="value">the as enum as int32</param>
        [OperationContract(Name="set_StaticSegmentInfo_Int")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticSegmentInfo_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);

        /// <summary>
        /// call the set_ method
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="value">the value </param>
        [OperationContract(Name="set_StaticSegmentInfo")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void set_StaticSegmentInfo(Int32 nOid, Int32 nParentId, Int32 nServerId, DataTypes.SegmentInfo value);

        /// <summary>
        /// call the set_ method
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="value">the value </param>
        [OperationContract(Name="set_SegmentId")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SegmentId(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 value);
    }
}
