namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using BaseObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Objects;
    using BaseTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    
    /// <summary>
    /// the contract of a static StationConveyorSystem
    /// </summary>
    [ServiceContract(
      SessionMode = SessionMode.Required,
      Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticStationConveyorSystem"
    )]
    public interface IStaticStationConveyorSystem 
    {

        /// <summary>
        /// RetrieveFixedRailSetting
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="lLaneId">the LaneId</param>
        /// <param name="nFixedRailOrientation">the NFixedRailOrientation</param>
        /// <param name="nConveyorWideness">the NConveyorWideness</param>
        /// <param name="nConveyorMode">the NConveyorMode</param>
        /// <param name="nPlacmentMode">the NPlacmentMode</param>
        /// <param name="pdFixedRailPosition">the PdFixedRailPosition</param>
        /// <returns>returns the bool value</returns>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        bool RetrieveFixedRailSetting(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 lLaneId, DataTypes.FixedConveyorRailOrientation nFixedRailOrientation, DataTypes.ConveyorWideness nConveyorWideness, DataTypes.ConveyorMode nConveyorMode, DataTypes.StationPlacementMode nPlacmentMode, out double pdFixedRailPosition);

        /// <summary>
        /// RetrieveFixedRailSetting_Int
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="lLaneId">the LaneId</param>
        /// <param name="nFixedRailOrientation">the NFixedRailOrientation</param>
        /// <param name="nConveyorWideness">the NConveyorWideness</param>
        /// <param name="nConveyorMode">the NConveyorMode</param>
        /// <param name="nPlacmentMode">the NPlacmentMode</param>
        /// <param name="pdFixedRailPosition">the PdFixedRailPosition</param>
        /// <returns>returns the bool value</returns>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RetrieveFixedRailSetting_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 lLaneId, Int32 nFixedRailOrientation, Int32 nConveyorWideness, Int32 nConveyorMode, Int32 nPlacmentMode, out double pdFixedRailPosition);

        /// <summary>
        /// Method RetrieveFixedRailSetting2 the 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="lLaneId">the LaneId</param>
        /// <param name="nFixedRailOrientation">the NFixedRailOrientation</param>
        /// <param name="nConveyorWideness">the NConveyorWideness</param>
        /// <param name="nConveyorMode">the NConveyorMode</param>
        /// <param name="pdFixedRailPosition">the PdFixedRailPosition</param>
        /// <returns>returns the bool value</returns>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        bool RetrieveFixedRailSetting2(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 lLaneId, DataTypes.FixedConveyorRailOrientation nFixedRailOrientation, DataTypes.ConveyorWideness nConveyorWideness, DataTypes.ConveyorMode nConveyorMode, out double pdFixedRailPosition);

        /// <summary>
        /// RetrieveFixedRailSetting2_Int
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="lLaneId">the LaneId</param>
        /// <param name="nFixedRailOrientation">the NFixedRailOrientation</param>
        /// <param name="nConveyorWideness">the NConveyorWideness</param>
        /// <param name="nConveyorMode">the NConveyorMode</param>
        /// <param name="pdFixedRailPosition">the PdFixedRailPosition</param>
        /// <returns>returns the bool value</returns>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool RetrieveFixedRailSetting2_Int(Int32 nOid, Int32 nParentId, Int32 nServerId, Int32 lLaneId, Int32 nFixedRailOrientation, Int32 nConveyorWideness, Int32 nConveyorMode, out double pdFixedRailPosition);

        /// <summary>
        /// Gets the property  or the proxy ref if not
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_OptionalInputConveyorExtensionNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.ConveyorExtension get_OptionalInputConveyorExtensionNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the property 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_OptionalInputConveyorExtension")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.ConveyorExtension get_OptionalInputConveyorExtension(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the proxy ref  
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_OptionalInputConveyorExtensionRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Int32 get_OptionalInputConveyorExtensionRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the property  or the proxy ref if not
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_OptionalOutputConveyorExtensionNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.ConveyorExtension get_OptionalOutputConveyorExtensionNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the property 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_OptionalOutputConveyorExtension")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.ConveyorExtension get_OptionalOutputConveyorExtension(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the proxy ref  
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_OptionalOutputConveyorExtensionRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Int32 get_OptionalOutputConveyorExtensionRef(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the property  or the proxy ref if not
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_ConveyorSystemTypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.ConveyorSystemType get_ConveyorSystemTypeNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the property 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_ConveyorSystemType")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.ConveyorSystemType get_ConveyorSystemType(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the proxy ref  
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_ConveyorSystemTypeRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Int32 get_ConveyorSystemTypeRef(Int32 nOid, Int32 nParentId, Int32 nServerId);
    }
}
