/*
 * Declares a sessionful WCF service contract through which a client works on matrix tray feeder
 * objects held by the service. It covers creating a feeder, reloading it, adding, removing and
 * moving tray reserves, assigning components, reading and writing offsets, setting single
 * properties, and editing the carrier lists of two towers. Apart from the create operations, every
 * operation names its target with the triple of object OID, parent OID and server id, so each call
 * carries the identity of the object it acts on. Most operations come in pairs: an int-keyed form
 * marked Obsolete and a _Long twin taking 64-bit identifiers, and each member of a pair needs its
 * own wire name. SessionMode.Required means the contract can only be exposed over a binding that
 * supports sessions, and every operation declares SiplaceProInterfaceFault as a typed fault it can
 * return.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The IMatrixTrayFeeder contract Interace
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMatrixTrayFeeder")]
    public interface IMatrixTrayFeeder : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Create a simple MatrixTrayFeeder object.
        /// </summary>
        /// <param name="dAccelerationZ">(double?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="dAccelerationY">(double?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="nStartTrack">(int?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="bFixed">(bool?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="dOffsetX">(double?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="dOffsetY">(double?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="dOffsetZ">(double?) - The MatrixTrayFeeder object initialized over with the passed values.</param>
        /// <param name="objType">ObjectType value to be assigned</param>
        [OperationContract(Name = "CreateInitialized"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder CreateInitialized(
            Nullable<double> dAccelerationZ, 
            Nullable<double> dAccelerationY, 
            Nullable<int> nStartTrack, 
            Nullable<bool> bFixed, 
            Nullable<double> dOffsetX, 
            Nullable<double> dOffsetY, 
            Nullable<double> dOffsetZ,
            int objType);

        /// <summary>
        /// Reload the value of the selected object. Method invokes the service's objects' GetMatrixTrayFeeder method.
        /// </summary>
        /// <param name="nOid">The MatrixTrayFeeder object OID. Identity property.</param>
        /// <param name="nParentId">The data's parent OID.</param>
        /// <param name="nServerId">The data's provider or server id.</param>
        /// <returns>Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder</returns>
        [OperationContract(Name = "Reload"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Reload(
            int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload the value of the selected object. Method invokes the service's objects' GetMatrixTrayFeeder method.
        /// </summary>
        /// <param name="nOid">The MatrixTrayFeeder object OID. Identity property.</param>
        /// <param name="nParentId">The data's parent OID.</param>
        /// <param name="nServerId">The data's provider or server id.</param>
        /// <returns>Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder</returns>
        [OperationContract(Name = "Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Reload_Long(
            long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Requests for a reference update from the given association.
        /// </summary>
        /// <param name="nOid">The MatrixTrayFeeder object OID. Identity property.</param>
        /// <param name="nParentId">The data's parent OID.</param>
        /// <param name="nServerId">The data's provider or server id.</param>
        /// <param name="aid">Association type</param>
        [OperationContract(Name = "AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(
            int nOid,
            int nParentId,
            int nServerId,
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Requests for a reference update from the given association.
        /// </summary>
        /// <param name="nOid">The MatrixTrayFeeder object OID. Identity property.</param>
        /// <param name="nParentId">The data's parent OID.</param>
        /// <param name="nServerId">The data's provider or server id.</param>
        /// <param name="aid">Association type</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(
            int nOid,
            int nParentId,
            int nServerId,
            int aid);

        /// <summary>
        /// Requests for a reference update from the given association.
        /// </summary>
        /// <param name="nOid">The MatrixTrayFeeder object OID. Identity property.</param>
        /// <param name="nParentId">The data's parent OID.</param>
        /// <param name="nServerId">The data's provider or server id.</param>
        /// <param name="aid">Association type</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]        
        void AssociationChanged_Int_Long(
            long nOid,
            long nParentId,
            long nServerId,
            int aid);

        #region AbstractApplicationData
        
        /// <summary>
        /// Create a simple MatrixTrayFeeder object.
        /// </summary>
        [OperationContract(Name = "Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Create();

        /// <summary>
        /// Create a MatrixTrayFeeder object. A new instance of a OIB4 data structure is being created and initialized
        /// according to the passed arguments.
        /// </summary>
        /// <param name="initObj">If specified, the object is initialized with
        /// the same data as is contained in <paramref name="initObj">initObj</paramref></param>
        [OperationContract(Name = "CreateOverloadedConstructor"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Create(
            Nullable<int> initObj);

        /// <summary>
        /// Create a MatrixTrayFeeder object. A new instance of a OIB4 data structure is being created and initialized
        /// according to the passed arguments.
        /// </summary>
        /// <param name="initObj">If specified, the object is initialized with
        /// the same data as is contained in <paramref name="initObj">initObj</paramref></param>
        [OperationContract(Name = "CreateOverloadedConstructor_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder Create_Long(
            Nullable<long> initObj);

        /// <summary>
        /// Create a simple MatrixTrayFeeder object. A new instance of a OIB4 data structure is being created and initialized
        /// to with the given values.
        /// </summary>
        /// <param name="dcInitializeData">MatrixTrayFeeder object</param>
        [OperationContract(Name = "CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder CreateWithInitialData(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeeder dcInitializeData);
        #endregion

        /// <summary>
        /// Int-keyed form of AddTrayReserve_Long. Obsolete only makes the compiler warn callers;
        /// the operation is still exposed under its own method name, so both forms stay callable.
        /// Any OID above int.MaxValue (2,147,483,647), for example 3,000,000,000, cannot be passed
        /// here and needs the _Long form.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddTrayReserve(int nOid, int nParentId, int nServerId,
                                        Nullable<int> pReserve,
                                        int lTower,
                                        int lLevel,
                                        bool bFitReserve);

        /// <summary>
        /// Adds the reserve referenced by pReserve at tower lTower and level lLevel of the feeder
        /// named by the OID triple, and passes bFitReserve through as given; the bool result
        /// returns in the reply. Only the identifiers widen to long, while tower and level stay
        /// int, so the two forms differ only in the range of OIDs they accept.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AddTrayReserve_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> pReserve,
                                        int lTower,
                                        int lLevel,
                                        bool bFitReserve);

        /// <summary>
        /// Int-keyed form of RemoveTrayReserve_Long; pReserve is a Nullable&lt;int&gt;, so a client
        /// can send null for it.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveTrayReserve(int nOid, int nParentId, int nServerId,
                                        Nullable<int> pReserve);

        /// <summary>
        /// Removes a reserve chosen by its OID in pReserve, whereas
        /// RemoveTrayReserveFromLevelIndex_Long chooses it by tower, index and level; the bool
        /// result returns in the reply.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool RemoveTrayReserve_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> pReserve);

        /// <summary>
        /// Int-keyed form of RemoveTrayReserveFromLevelIndex_Long; the parameter order is tower,
        /// index, level, not tower, level, index.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool RemoveTrayReserveFromLevelIndex(int nOid, int nParentId, int nServerId,
                                        int lTower, int lIndex, int lLevel);

        /// <summary>
        /// Removes a reserve found by position instead of by OID. Because lTower, lIndex and lLevel
        /// are all int, a call that swaps lIndex and lLevel still compiles, so callers must follow
        /// the order in the signature.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool RemoveTrayReserveFromLevelIndex_Long(long nOid, long nParentId, long nServerId,
                                        int lTower, int lIndex, int lLevel);

        /// <summary>
        /// Int-keyed form of AssignComponent_Long; unlike the reserve operations, it places tower
        /// and level before the reserve reference.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AssignComponent(int nOid, int nParentId, int nServerId,
                                        int lTower, int lLevel, Nullable<int> pReserve,
                                        Nullable<int> pComponent);

        /// <summary>
        /// Assigns the component in pComponent to the reserve in pReserve at the given tower and
        /// level of the identified feeder. Both references are nullable, so null can be sent for
        /// either, and the bool result returns in the reply.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AssignComponent_Long(long nOid, long nParentId, long nServerId,
                                        int lTower, int lLevel, Nullable<long> pReserve,
                                        Nullable<long> pComponent);

        /// <summary>
        /// Int-keyed form of GetOffset_Long. WCF returns out parameters in the reply message, so
        /// pdX, pdY and pdZ receive values only when the call completes without a fault.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId,
                                        out double pdX,
                                        out double pdY,
                                        out double pdZ);

        /// <summary>
        /// Reads the feeder's three offsets through out parameters instead of a return value.
        /// SetOffset_Long is the matching write, and set_OffsetX_Long, set_OffsetY_Long and
        /// set_OffsetZ_Long change one coordinate each.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId,
                                        out double pdX,
                                        out double pdY,
                                        out double pdZ);

        /// <summary>
        /// Int-keyed form of SetOffset_Long. The three doubles are plain values, so unlike the
        /// offsets of CreateInitialized none of them can be sent as null.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffset(int nOid, int nParentId, int nServerId,
                                        double dX,
                                        double dY,
                                        double dZ);

        /// <summary>
        /// Writes all three offsets in one call, which would otherwise take three round trips
        /// through the single-coordinate setters.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId,
                                        double dX,
                                        double dY,
                                        double dZ);

        /// <summary>
        /// Int-keyed form of SetAllFixed_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetAllFixed(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes only the OID triple and no value, whereas set_Fixed_Long takes an explicit bool
        /// for the feeder's Fixed field.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Int-keyed form of PutFeederType_Long; pFeederType is a nullable OID reference.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void PutFeederType(int nOid, int nParentId, int nServerId,
                                        Nullable<int> pFeederType);

        /// <summary>
        /// Sets the feeder type through a nullable long reference. set_TrayFeederType_Long and
        /// set_Type_Long take a reference of the same kind.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederType_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> pFeederType);

        /// <summary>
        /// Int-keyed form of CopyComponents_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void CopyComponents(int nOid, int nParentId, int nServerId,
                                        Nullable<int> sourceFeeder);

        /// <summary>
        /// The target feeder is named by the full triple, but sourceFeeder is a bare nullable OID
        /// with no parent or server id of its own.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyComponents_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> sourceFeeder);

        /// <summary>
        /// Int-keyed form of MoveTrayToLevel_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool MoveTrayToLevel(int nOid, int nParentId, int nServerId,
                                        Nullable<int> trayReserve,
                                        int nTower,
                                        int nToLevel);

        /// <summary>
        /// Moves the reserve referenced by trayReserve to level nToLevel in tower nTower of the
        /// identified feeder; the bool result returns in the reply.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool MoveTrayToLevel_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> trayReserve,
                                        int nTower,
                                        int nToLevel);

        /// <summary>
        /// Int-keyed form of GetLevel_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetLevel(int nOid, int nParentId, int nServerId,
                                        Nullable<int> carrierType,
                                        int nTower);

        /// <summary>
        /// Returns an int level for the carrier type referenced by carrierType in tower nTower. The
        /// level stays int in both forms, and only the inputs widen.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetLevel_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> carrierType,
                                        int nTower);

        /// <summary>
        /// Int-keyed form of GetLevel2_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetLevel2(int nOid, int nParentId, int nServerId,
                                        Nullable<int> carrier,
                                        int nTower);

        /// <summary>
        /// Has the same parameter types as GetLevel_Long but takes a carrier reference instead of a
        /// carrier type. C# cannot overload two methods with identical signatures, so this one
        /// needs its own name.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetLevel2_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> carrier,
                                        int nTower);

        /// <summary>
        /// Int-keyed form of AddTrayReserve2_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AddTrayReserve2(int nOid, int nParentId, int nServerId,
                                        Nullable<int> trayReserveType,
                                        int nTower,
                                        int nLevel,
                                        bool bFitReserve);

        /// <summary>
        /// Differs from AddTrayReserve_Long by taking trayReserveType, a reference to a reserve
        /// type, instead of a reserve. The two signatures have identical parameter types, so they
        /// cannot share one C# name as overloads.
        /// </summary>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AddTrayReserve2_Long(long nOid, long nParentId, long nServerId,
                                        Nullable<long> trayReserveType,
                                        int nTower,
                                        int nLevel,
                                        bool bFitReserve);

#region properties
        /// <summary>
        /// Property setters and getters follow, each reading or writing one field of the feeder
        /// named by the triple. The explicit Name sets the wire operation name, so renaming the C#
        /// method does not change the contract that clients see.
        /// </summary>
        [OperationContract(Name = "set_StartTrack"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Writes StartTrack; only the identifiers are long, and the value keeps its int type.
        /// </summary>
        [OperationContract(Name = "set_StartTrack_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StartTrack_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// Int-keyed form of set_AccelerationZ_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_AccelerationZ"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AccelerationZ(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Writes AccelerationZ as a plain double. CreateInitialized accepts this value as a
        /// nullable double, but this setter cannot receive null.
        /// </summary>
        [OperationContract(Name = "set_AccelerationZ_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AccelerationZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Int-keyed form of set_Fixed_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_Fixed"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Writes the single Fixed flag from value, whereas SetAllFixed_Long is a separate
        /// operation that takes no value.
        /// </summary>
        [OperationContract(Name = "set_Fixed_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Int-keyed form of set_AccelerationY_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_AccelerationY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_AccelerationY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Writes AccelerationY as a plain double, matching the dAccelerationY parameter of
        /// CreateInitialized except that null cannot be sent.
        /// </summary>
        [OperationContract(Name = "set_AccelerationY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AccelerationY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Int-keyed form of set_OffsetX_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_OffsetX"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Writes only the X offset; SetOffset_Long writes all three at once, and GetOffset_Long
        /// reads them back.
        /// </summary>
        [OperationContract(Name = "set_OffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Int-keyed form of set_OffsetY_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_OffsetY"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Writes only the Y offset and leaves X and Z as they are in the call.
        /// </summary>
        [OperationContract(Name = "set_OffsetY_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Int-keyed form of set_OffsetZ_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_OffsetZ"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);

        /// <summary>
        /// Writes only the Z offset and leaves X and Y as they are in the call.
        /// </summary>
        [OperationContract(Name = "set_OffsetZ_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Int-keyed form of set_MultipleTraysPerLevel_Long, limited to OIDs that fit in an int.
        /// </summary>
        [OperationContract(Name = "set_MultipleTraysPerLevel"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MultipleTraysPerLevel(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Writes MultipleTraysPerLevel, which is not among CreateInitialized's parameters, so this
        /// setter is the per-field way to change it.
        /// </summary>
        [OperationContract(Name = "set_MultipleTraysPerLevel_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MultipleTraysPerLevel_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Int-keyed getter that returns the MatrixTrayFeederType data object itself; the
        /// get_TrayFeederTypeRef operations return only an OID.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederTypeNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TrayFeederTypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-keyed getter returning a MatrixTrayFeederType data object; it has its own operation
        /// name apart from get_TrayFeederTypeNi.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TrayFeederType(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-keyed form of set_TrayFeederType_Long; value is a nullable OID reference, not a data
        /// object.
        /// </summary>
        [OperationContract(Name = "set_TrayFeederType"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TrayFeederType(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Int-keyed form of set_TrayFeederTypeRef_Long; its reference parameter is named
        /// nCouplerOid.
        /// </summary>
        [OperationContract(Name = "set_TrayFeederTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TrayFeederTypeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        /// <summary>
        /// Returns the reference as a bare int OID, so it cannot report an OID above int.MaxValue;
        /// get_TrayFeederTypeRef_Long returns a long.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederTypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TrayFeederTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-keyed counterpart of get_TrayFeederTypeNi, returning the full MatrixTrayFeederType
        /// data object.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederTypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TrayFeederTypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Long-keyed counterpart of get_TrayFeederType, returning the full MatrixTrayFeederType
        /// data object.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TrayFeederType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets the tray feeder type from a nullable long OID, so a client can send null as the
        /// reference.
        /// </summary>
        [OperationContract(Name = "set_TrayFeederType_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TrayFeederType_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Sets the tray feeder type reference from nCouplerOid, which is a nullable long like the
        /// value in set_TrayFeederType_Long.
        /// </summary>
        [OperationContract(Name = "set_TrayFeederTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TrayFeederTypeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        /// <summary>
        /// Returns the reference as a long, so OIDs above int.MaxValue, for example 3,000,000,000,
        /// come back intact.
        /// </summary>
        [OperationContract(Name = "get_TrayFeederTypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TrayFeederTypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Int-keyed getter of the Type family, which mirrors the TrayFeederType family operation
        /// for operation and also returns a MatrixTrayFeederType.
        /// </summary>
        [OperationContract(Name = "get_TypeNi"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-keyed getter returning a MatrixTrayFeederType data object for Type.
        /// </summary>
        [OperationContract(Name = "get_Type"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_Type(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-keyed form of set_Type_Long; value is a nullable OID reference.
        /// </summary>
        [OperationContract(Name = "set_Type"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Type(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Int-keyed form of set_TypeRef_Long; its reference parameter is also named nCouplerOid.
        /// </summary>
        [OperationContract(Name = "set_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_TypeRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        /// <summary>
        /// Returns the Type reference as an int OID, limited to int.MaxValue.
        /// </summary>
        [OperationContract(Name = "get_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-keyed counterpart of get_TypeNi, returning a MatrixTrayFeederType data object.
        /// </summary>
        [OperationContract(Name = "get_TypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Long-keyed counterpart of get_Type, returning a MatrixTrayFeederType data object.
        /// </summary>
        [OperationContract(Name = "get_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Sets Type from a nullable long OID; null can be sent as the reference.
        /// </summary>
        [OperationContract(Name = "set_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Sets the Type reference from nCouplerOid as a nullable long.
        /// </summary>
        [OperationContract(Name = "set_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        /// <summary>
        /// Returns the Type reference as a long OID.
        /// </summary>
        [OperationContract(Name = "get_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Tower 1 carrier list operations follow. This int-keyed add takes the carrier as a
        /// nullable int OID.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Int-keyed removal from tower 1's carriers, chosen by position nIndex rather than by
        /// carrier OID.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// Int-keyed form of Tower1CarriersClear_Long; it takes only the OID triple.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-keyed form of Tower1CarriersSwap_Long; nKey1 and nKey2 are int keys, not OIDs.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Int-keyed form of Tower1CarriersMove_Long; nKeyFrom and nKeyTo are int keys.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower1CarriersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Adds a carrier to tower 1 by nullable long OID; the int position parameters of the other
        /// list operations stay int in the _Long forms.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Removes the tower 1 carrier at position nIndex. Only the feeder identity widens to long,
        /// while the index stays int.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        /// Clears tower 1's carrier list of the identified feeder and takes no other argument.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Exchanges the tower 1 carriers under keys nKey1 and nKey2.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Moves a tower 1 carrier from key nKeyFrom to key nKeyTo; unlike Swap, the parameter
        /// names give the operation a direction.
        /// </summary>
        [OperationContract(Name = "Tower1CarriersMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower1CarriersMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Tower 2 carrier list operations mirror the tower 1 set with the same signatures. This
        /// int-keyed add takes a nullable int OID.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersAdd"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersAdd(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Int-keyed removal from tower 2's carriers by position nIndex.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersRemove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersRemove(int nOid, int nParentId, int nServerId, int nIndex);

        /// <summary>
        /// Int-keyed form of Tower2CarriersClear_Long, taking only the OID triple.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersClear"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-keyed form of Tower2CarriersSwap_Long with int keys nKey1 and nKey2.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersSwap"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Int-keyed form of Tower2CarriersMove_Long with int keys nKeyFrom and nKeyTo.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersMove"), FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void Tower2CarriersMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// Adds a carrier to tower 2 by nullable long OID, matching Tower1CarriersAdd_Long except
        /// for the tower.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersAdd_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// Removes the tower 2 carrier at int position nIndex of the identified feeder.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersRemove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        /// <summary>
        /// Clears tower 2's carrier list of the identified feeder and leaves tower 1's list to the
        /// Tower1 operations.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersClear_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersClear_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Exchanges the tower 2 carriers under keys nKey1 and nKey2.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersSwap_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Moves a tower 2 carrier from key nKeyFrom to key nKeyTo, matching
        /// Tower1CarriersMove_Long for the other tower.
        /// </summary>
        [OperationContract(Name = "Tower2CarriersMove_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void Tower2CarriersMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
#endregion
    }
}
