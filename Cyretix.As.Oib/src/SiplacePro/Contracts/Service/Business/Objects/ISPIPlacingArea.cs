namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Xml.Linq;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using X = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Y = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using BT = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

    /// <summary>
    /// Session-bound contract for an inspection placing area. Objects are addressed by object id,
    /// parent id and server id, with _Long twins for 64-bit ids. PlacementMode can be set either as
    /// a raw int (set_PlacementMode_Int and set_PlacementMode_Int_Long) or as the
    /// BT.PlacementAreaPlacementMode enum. Only the int form has a _Long twin, so a long-id caller
    /// must pass the enum's numeric value. CustomPlacementRangeLimit is nullable, and null is
    /// passed through as no value. The conveyor lane tool setups are keyed by lane through key1,
    /// which stays int in both variants. The tool value is nullable and widens to long along with
    /// the ids. The Clear operations empty the vacuum or support setups of every lane at once,
    /// while the Remove operations affect only the given key1. The vacuum and support setups are
    /// separate maps, so clearing one leaves the other untouched.
    /// </summary>
    [ServiceContract(
        SessionMode=SessionMode.Required,
        Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISPIPlacingArea")]
    public interface ISPIPlacingArea : IChannelPing
    {
        /// <summary>Create initialized instance of SPIPlacingArea with default or constructor provided data</summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        X.SPIPlacingArea CreateInitialized(System.Nullable<BT.PlacementAreaPlacementMode> objPlacementMode);

        /// <summary>Reload all properties of a specific SPIPlacingArea</summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        X.SPIPlacingArea Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Reload all properties of a specific SPIPlacingArea</summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.SPIPlacingArea Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Provides informations about added/removed relation</summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Y.AssociationId aid);

        /// <summary>Provides informations about added/removed relation</summary>
        /// <remarks>This is a workaround to ensure backward compatibility</remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, System.Int32 aid);

        /// <summary>Provides informations about added/removed relation</summary>
        /// <remarks>This is a workaround to ensure backward compatibility</remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, System.Int32 aid);

        /// <summary>Create an empty instance of SPIPlacingArea</summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.SPIPlacingArea Create();

        /// <summary>Create an instance of SPIPlacingArea with initial data</summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.SPIPlacingArea CreateWithInitialData(X.SPIPlacingArea dcInitializeData);

        /// <summary>Set the property PlacementMode</summary>
        [OperationContract(Name="set_PlacementMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementMode_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>Set the property PlacementMode</summary>
        [OperationContract(Name="set_PlacementMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlacementMode_Int_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>Set the property PlacementMode</summary>
        [OperationContract(Name="set_PlacementMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PlacementMode(int nOid, int nParentId, int nServerId, BT.PlacementAreaPlacementMode value);

        /// <summary>Set the property CustomPlacementRangeLimit</summary>
        [OperationContract(Name="set_CustomPlacementRangeLimit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_CustomPlacementRangeLimit(int nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <summary>Set the property CustomPlacementRangeLimit</summary>
        [OperationContract(Name="set_CustomPlacementRangeLimit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CustomPlacementRangeLimit_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);

        /// <summary>Add a new vacuum tool setup for the specified lane by feeder slot number.</summary>
        [OperationContract(Name="ConveyorLaneVacuumToolSetupAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneVacuumToolSetupAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);

        /// <summary>Add a new vacuum tool setup for the specified lane by feeder slot number.</summary>
        [OperationContract(Name="ConveyorLaneVacuumToolSetupAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneVacuumToolSetupAdd_Long(long nOid, long nParentId, long nServerId, int key1, System.Nullable<long> value1);

        /// <summary>Remove a vacuum tool setup for the specified lane.</summary>
        [OperationContract(Name="ConveyorLaneVacuumToolSetupRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneVacuumToolSetupRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>Remove a vacuum tool setup for the specified lane.</summary>
        [OperationContract(Name="ConveyorLaneVacuumToolSetupRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneVacuumToolSetupRemove_Long(long nOid, long nParentId, long nServerId, int key1);

        /// <summary>Removes all the vacuum tool setup(s) of all conveyor lanes.</summary>
        [OperationContract(Name="ConveyorLaneVacuumToolSetupClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneVacuumToolSetupClear(int nOid, int nParentId, int nServerId);

        /// <summary>Removes all the vacuum tool setup(s) of all conveyor lanes.</summary>
        [OperationContract(Name="ConveyorLaneVacuumToolSetupClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneVacuumToolSetupClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Add a new support tool setup for the specified lane by feeder slot number.</summary>
        [OperationContract(Name="ConveyorLaneSupportToolSetupAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneSupportToolSetupAdd(int nOid, int nParentId, int nServerId, int key1, System.Nullable<int> value1);

        /// <summary>Add a new support tool setup for the specified lane by feeder slot number.</summary>
        [OperationContract(Name="ConveyorLaneSupportToolSetupAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneSupportToolSetupAdd_Long(long nOid, long nParentId, long nServerId, int key1, System.Nullable<long> value1);

        /// <summary>Remove a support tool setup for the specified lane.</summary>
        [OperationContract(Name="ConveyorLaneSupportToolSetupRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneSupportToolSetupRemove(int nOid, int nParentId, int nServerId, int key1);

        /// <summary>Remove a support tool setup for the specified lane.</summary>
        [OperationContract(Name="ConveyorLaneSupportToolSetupRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneSupportToolSetupRemove_Long(long nOid, long nParentId, long nServerId, int key1);

        /// <summary>Removes all the support tool setup(s) of all conveyor lanes.</summary>
        [OperationContract(Name="ConveyorLaneSupportToolSetupClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void ConveyorLaneSupportToolSetupClear(int nOid, int nParentId, int nServerId);

        /// <summary>Removes all the support tool setup(s) of all conveyor lanes.</summary>
        [OperationContract(Name="ConveyorLaneSupportToolSetupClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void ConveyorLaneSupportToolSetupClear_Long(long nOid, long nParentId, long nServerId);
    }
}
