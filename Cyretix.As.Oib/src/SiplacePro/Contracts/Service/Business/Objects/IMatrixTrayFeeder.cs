namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Declaration of the OIB methods for an instance of the class MatrixTrayFeeder.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMatrixTrayFeeder", 
        SessionMode = SessionMode.Required)]
    public interface IMatrixTrayFeeder : IChannelPing
    {
        #region Static methods

        /// <summary>
        /// It creates a object on the custom server to expose the OIB server methods and stores the 
        /// class properties if they were provided in the method call.
        /// </summary>
        /// <param name="dAccelerationY">Initialization value for the member dAccelerationY. If set to
        /// null the default value will be used.</param>
        /// <param name="bFixed">Initialization value for the member bFixed. If set to null the default
        /// value will be used.</param>
        /// <param name="dOffsetZ">Initialization value for the member dOffsetZ. If set to null the
        /// default value will be used.</param>
        /// <param name="dAccelerationZ">Initialization value for the member dAccelerationZ. If set
        /// to null the default value will be used.</param>
        /// <param name="nStartTrack">Not documented!</param>
        /// <param name="dOffsetX">Initialization value for the member dOffsetX. If set to null the
        /// default value will be used.</param>
        /// <param name="dOffsetY">Initialization value for the member dOffsetY. If set to null the
        /// default value will be used.</param>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeeder CreateInitialized(
            System.Nullable<System.Double> dAccelerationZ, 
            System.Nullable<System.Double> dAccelerationY, 
            System.Nullable<System.Int32> nStartTrack, 
            System.Nullable<System.Boolean> bFixed, 
            System.Nullable<System.Double> dOffsetX, 
            System.Nullable<System.Double> dOffsetY, 
            System.Nullable<System.Double> dOffsetZ,
            int objType);

        #endregion

        #region Non static methods

        /// <summary>
        /// Loads the class properties from the OIB server instance.
        /// </summary>
        /// <returns>Object instance filled with instance data.</returns>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MatrixTrayFeeder Reload(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Loads the class properties from the OIB server instance.
        /// </summary>
        /// <returns>Object instance filled with instance data.</returns>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeeder Reload_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <summary>
        ///  Association Ids are used to get notfication about changes of the value of members of type wrapper.
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="aid">The object id of the association to changed object.</param>
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(System.Int32 nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        ///  Association Ids are used to get notfication about changes of the value of members of type wrapper.
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="aid">The object id of the association to changed object.</param>
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(System.Int32 nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        ///  Association Ids are used to get notfication about changes of the value of members of type wrapper.
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="aid">The object id of the association to changed object.</param>
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(System.Int64 nOid, long nParentId, long nServerId, int aid);

        #endregion

        #region Create methods

        /// <summary>
        /// Creates a object on the custom server to expose the OIB server methods and 
        /// initializes all the class properties with default values. The default values
        /// are normally the values which exist in the hardcoded environment!
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeeder Create();


        /// <summary>
        /// Creates a object on the custom server to expose the OIB server methods and 
        /// initializes all the class properties with default values. The default values
        /// are normally the values which exist in the hardcoded environment!
        /// </summary>
        /// <param name="initObj">The initial object passed to the constructor.</param>
        [OperationContract(Name = "CreateOverloadedConstructor")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MatrixTrayFeeder Create(System.Nullable<System.Int32> initObj);

        /// <summary>
        /// Creates a object on the custom server to expose the OIB server methods and 
        /// initializes all the class properties with default values. The default values
        /// are normally the values which exist in the hardcoded environment!
        /// </summary>
        /// <param name="initObj">The initial object passed to the constructor.</param>
        [OperationContract(Name = "CreateOverloadedConstructor_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeeder Create_Long(System.Nullable<System.Int64> initObj);

        /// <summary>
        /// Creates an object on the custom server side. A constructor with the passed 
        /// initial objects is used. The dcInitializeData is used to initialize more 
        /// than one data item (instead of one). On server side an overloaded constructor
        /// is used to create the instance of the class MatrixTrayFeeder.
        /// </summary>
        /// <param name="dcInitializeData">The class with all the initial values 
        /// (which are not set in the other create methods).</param>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeeder CreateWithInitialData(MatrixTrayFeeder dcInitializeData);

        #endregion

        #region Methods

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean AddTrayReserve(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> pReserve, int lTower, int lLevel, System.Boolean bFitReserve);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean AddTrayReserve_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> pReserve, int lTower, int lLevel, System.Boolean bFitReserve);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean RemoveTrayReserve(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> pReserve);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean RemoveTrayReserve_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> pReserve);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean RemoveTrayReserveFromLevelIndex(System.Int32 nOid, int nParentId, int nServerId, int lTower, int lIndex, int lLevel);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean RemoveTrayReserveFromLevelIndex_Long(System.Int64 nOid, long nParentId, long nServerId, int lTower, int lIndex, int lLevel);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean AssignComponent(System.Int32 nOid, int nParentId, int nServerId, int lTower, int lLevel, System.Nullable<int> pReserve, System.Nullable<int> pComponent);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean AssignComponent_Long(System.Int64 nOid, long nParentId, long nServerId, int lTower, int lLevel, System.Nullable<System.Int64> pReserve, System.Nullable<System.Int64> pComponent);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(System.Int32 nOid, int nParentId, int nServerId, out System.Double pdX, out System.Double pdY, out System.Double pdZ);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(System.Int64 nOid, long nParentId, long nServerId, out System.Double pdX, out System.Double pdY, out System.Double pdZ);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(System.Int32 nOid, int nParentId, int nServerId, System.Double dX, System.Double dY, System.Double dZ);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(System.Int64 nOid, long nParentId, long nServerId, System.Double dX, System.Double dY, System.Double dZ);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed(System.Int32 nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederType(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> pFeederType);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederType_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> pFeederType);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CopyComponents(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> sourceFeeder);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyComponents_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<long> sourceFeeder);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean MoveTrayToLevel(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> trayReserve, int nTower, int nToLevel);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean MoveTrayToLevel_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> trayReserve, int nTower, int nToLevel);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 GetLevel(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> carrierType, int nTower);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int32 GetLevel_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> carrierType, int nTower);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 GetLevel2(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> carrier, int nTower);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int32 GetLevel2_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> carrier, int nTower);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Boolean AddTrayReserve2(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> trayReserveType, int nTower, int nLevel, System.Boolean bFitReserve);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Boolean AddTrayReserve2_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> trayReserveType, int nTower, int nLevel, System.Boolean bFitReserve);


        #endregion

        /// <summary>
        /// Sets the current value to the member StartTrack.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_StartTrack")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StartTrack(System.Int32 nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the current value to the member StartTrack.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_StartTrack_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StartTrack_Long(System.Int64 nOid, long nParentId, long nServerId, int value);


        /// <summary>
        /// Sets the current value to the member AccelerationZ.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_AccelerationZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AccelerationZ(System.Int32 nOid, int nParentId, int nServerId, System.Double value);

        /// <summary>
        /// Sets the current value to the member AccelerationZ.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_AccelerationZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AccelerationZ_Long(System.Int64 nOid, long nParentId, long nServerId, System.Double value);


        /// <summary>
        /// Sets the current value to the member Fixed.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_Fixed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Fixed(System.Int32 nOid, int nParentId, int nServerId, System.Boolean value);

        /// <summary>
        /// Sets the current value to the member Fixed.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_Fixed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed_Long(System.Int64 nOid, long nParentId, long nServerId, System.Boolean value);


        /// <summary>
        /// Sets the current value to the member AccelerationY.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_AccelerationY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AccelerationY(System.Int32 nOid, int nParentId, int nServerId, System.Double value);

        /// <summary>
        /// Sets the current value to the member AccelerationY.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_AccelerationY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AccelerationY_Long(System.Int64 nOid, long nParentId, long nServerId, System.Double value);


        /// <summary>
        /// Sets the current value to the member OffsetX.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(System.Int32 nOid, int nParentId, int nServerId, System.Double value);

        /// <summary>
        /// Sets the current value to the member OffsetX.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(System.Int64 nOid, long nParentId, long nServerId, System.Double value);


        /// <summary>
        /// Sets the current value to the member OffsetY.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(System.Int32 nOid, int nParentId, int nServerId, System.Double value);

        /// <summary>
        /// Sets the current value to the member OffsetY.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(System.Int64 nOid, long nParentId, long nServerId, System.Double value);


        /// <summary>
        /// Sets the current value to the member OffsetZ.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(System.Int32 nOid, int nParentId, int nServerId, System.Double value);

        /// <summary>
        /// Sets the current value to the member OffsetZ.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_OffsetZ_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(System.Int64 nOid, long nParentId, long nServerId, System.Double value);

        /// <summary>
        /// Sets the current value to the member MultipleTraysPerLevel.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_MultipleTraysPerLevel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MultipleTraysPerLevel(System.Int32 nOid, int nParentId, int nServerId, System.Boolean value);

        /// <summary>
        /// Sets the current value to the member MultipleTraysPerLevel.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_MultipleTraysPerLevel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MultipleTraysPerLevel_Long(System.Int64 nOid, long nParentId, long nServerId, System.Boolean value);



        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_TrayFeederTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MatrixTrayFeederType get_TrayFeederTypeNi(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_TrayFeederTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeederType get_TrayFeederTypeNi_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_TrayFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MatrixTrayFeederType get_TrayFeederType(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_TrayFeederType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeederType get_TrayFeederType_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <summary>
        /// Sets the current value to the member TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_TrayFeederType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TrayFeederType(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<System.Int32> value);

        /// <summary>
        /// Sets the current value to the member TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_TrayFeederType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TrayFeederType_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> value);


        /// <summary>
        /// Sets a reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="nCouplerOid">value == 0 sets a null reference, else the reference will be created!</param>
        [OperationContract(Name = "set_TrayFeederTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TrayFeederTypeRef(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<Int32> nCouplerOid);

        /// <summary>
        /// Sets a reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="nCouplerOid">value == 0 sets a null reference, else the reference will be created!</param>
        [OperationContract(Name = "set_TrayFeederTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TrayFeederTypeRef_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> nCouplerOid);


        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>ServerId == 0 if no reference exists or the reference is null, else returns a valid ServerId.</returns>
        [OperationContract(Name = "get_TrayFeederTypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 get_TrayFeederTypeRef(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>ServerId == 0 if no reference exists or the reference is null, else returns a valid ServerId.</returns>
        [OperationContract(Name = "get_TrayFeederTypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int64 get_TrayFeederTypeRef_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MatrixTrayFeederType get_TypeNi(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeederType get_TypeNi_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        MatrixTrayFeederType get_Type(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the current reference to a TrayFeederType.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>Returns the instance of type TrayFeederType</returns>
        [OperationContract(Name = "get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        MatrixTrayFeederType get_Type_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <summary>
        /// Sets the current value to the member type.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<System.Int32> value);

        /// <summary>
        /// Sets the current value to the member type.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="value">The value which should be set.</param>
        [OperationContract(Name = "set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> value);


        /// <summary>
        /// Sets a reference to a type.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="nCouplerOid">value == 0 sets a null reference, else the reference will be created!</param>
        [OperationContract(Name = "set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<Int32> nCouplerOid);

        /// <summary>
        /// Sets a reference to a type.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <param name="nCouplerOid">value == 0 sets a null reference, else the reference will be created!</param>
        [OperationContract(Name = "set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> nCouplerOid);


        /// <summary>
        /// Gets the current reference to a type.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>ServerId == 0 if no reference exists or the reference is null, else returns a valid ServerId.</returns>
        [OperationContract(Name = "get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Int32 get_TypeRef(System.Int32 nOid, int nParentId, int nServerId);

        /// <summary>
        /// Gets the current reference to a type.
        /// </summary>
        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        /// <returns>ServerId == 0 if no reference exists or the reference is null, else returns a valid ServerId.</returns>
        [OperationContract(Name = "get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Int64 get_TypeRef_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersAdd(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersAdd_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> value);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersRemove(System.Int32 nOid, int nParentId, int nServerId, int nIndex);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersRemove_Long(System.Int64 nOid, long nParentId, long nServerId, int nIndex);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersClear(System.Int32 nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersClear_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersSwap(System.Int32 nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersSwap_Long(System.Int64 nOid, long nParentId, long nServerId, int nKey1, int nKey2);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersMove(System.Int32 nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower1CarriersMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersMove_Long(System.Int64 nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersAdd(System.Int32 nOid, int nParentId, int nServerId, System.Nullable<int> value);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersAdd_Long(System.Int64 nOid, long nParentId, long nServerId, System.Nullable<System.Int64> value);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersRemove(System.Int32 nOid, int nParentId, int nServerId, int nIndex);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersRemove_Long(System.Int64 nOid, long nParentId, long nServerId, int nIndex);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersClear(System.Int32 nOid, int nParentId, int nServerId);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersClear_Long(System.Int64 nOid, long nParentId, long nServerId);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersSwap(System.Int32 nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersSwap_Long(System.Int64 nOid, long nParentId, long nServerId, int nKey1, int nKey2);


        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersMove(System.Int32 nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <param name="nOid">The OID of the requested object.</param>
        /// <param name="nParentId">The oid of the machine.</param>
        /// <param name="nServerId">The server id of the connection class.</param>
        [OperationContract(Name = "Tower2CarriersMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersMove_Long(System.Int64 nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
