using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Contracts.Communication;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The namespace and the session requirement are part of the wire contract that generated
    /// clients are built against. Changing either one breaks existing clients. SessionMode.Required
    /// also means the service can only be hosted on a binding that supports sessions.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICarrier",
                     SessionMode = SessionMode.Required)]
    public interface ICarrier : IChannelPing
    {
        /// <summary>
        /// 
        /// Reloads the current object from the SiPlacePro backend and 
        /// returns the updated values.  
        /// </summary>        
        /// 
        /// <returns>
        /// The complete object with the updated values of the object.
        /// </returns>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Carrier Reload(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of Reload. WCF needs every operation name in a contract to be
        /// unique, so the overload gets its own wire name through the _Long suffix instead of
        /// sharing "Reload". It takes the same three identifiers as the 32-bit form, widened to
        /// Int64, and is not marked obsolete.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		Carrier Reload_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId);



        /// <summary>
        /// Register for association changed messages.
        /// </summary>
        ///
        /// <param name="nOid">
        /// OID of the object for which to register for association changed messages.
        /// </param>
        /// 
        /// <param name="nParentId">
        /// Parent Id of the object for which to register for association changed 
        /// messages. Value zero denotes the first Id of the correct type and value
        /// -1 signifies all objects on that level.
        /// </param>
        /// <param name="nServerId">
        /// Server Id of the object for which to register for association changed 
        /// messages. Value zero denotes the first Id of the correct type and value
        /// -1 signifies all objects on that level.
        /// </param>
        ///
        /// <param name="aid">
        /// Association identifier indicating the association to watch.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// </para>
        /// <para>$WrongObjectOid$ Object OID is out of range.
        /// </para>
        /// <para>$ServerInternalError$ A data base error has occured during execution.
        /// </para>
        /// </exception> 
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(Int32 nOid,
                                Int32 nParentId,
                                Int32 nServerId,
                                AssociationId aid);

        /// <summary>
        /// This form takes the association identifier as a plain int instead of the AssociationId
        /// type. It has no explicit Name, so the method name becomes the wire operation name, and
        /// renaming the method changes the contract.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid,
                                Int32 nParentId,
                                Int32 nServerId,
                                int aid);

        /// <summary>
        /// This is the 64-bit form of AssociationChanged_Int. Only the three object identifiers are
        /// widened; the association identifier stays an int. There is no 64-bit form that takes
        /// AssociationId, so callers moving to long OIDs must pass the association as an int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid,
                                Int64 nParentId,
                                Int64 nServerId,
                                int aid);



        /// <summary>
        /// 
        /// Create a new Carrier object.
        /// 
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier Create();

        /// <summary>
        /// Create new object with given initial data.
        /// </summary>
        /// 
        /// <param name="dcInitializeData">
        /// Initial data for new object. These values override default values.
        /// </param>
        /// 
        /// <returns>
        /// The complete object with the updated values of the object.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier CreateWithInitialData(Carrier dcInitializeData);


        /// <summary>
        /// 
        /// Sets the value of the 'OmitLevel' simple property 
        /// of the carrier object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'OmitLevel' simple property.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "set_OmitLevel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OmitLevel(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              Boolean value);

        /// <summary>
        /// This is the 64-bit form of set_OmitLevel. The faults and the value type match the 32-bit
        /// form; only the identifier width differs.
        /// </summary>
        [OperationContract(Name = "set_OmitLevel_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OmitLevel_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Boolean value);





        /// <summary>
        /// 
        /// Sets the value of the 'ConveyorTrayLane' simple property 
        /// of the carrier object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'ConveyorTrayLane' simple property.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "set_ConveyorTrayLane_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorTrayLane_Int(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              int value);

        /// <summary>
        /// This is the 64-bit form of set_ConveyorTrayLane_Int. The lane is passed as a plain int.
        /// </summary>
        [OperationContract(Name = "set_ConveyorTrayLane_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayLane_Int_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int value);


		/// <summary>
		/// This form takes the lane as ConveyorLaneType. The contract has no 64-bit form with the
		/// typed value, so a caller using long OIDs must use the int variant above.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_ConveyorTrayLane")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayLane(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              ConveyorLaneType value);

        



        /// <summary>
        /// 
        /// Sets the value of the 'ConveyorTrayPositionRelativeToBoard' simple property 
        /// of the carrier object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'ConveyorTrayPositionRelativeToBoard' simple property.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "set_ConveyorTrayPositionRelativeToBoard_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ConveyorTrayPositionRelativeToBoard_Int(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              int value);

        /// <summary>
        /// This is the 64-bit form of set_ConveyorTrayPositionRelativeToBoard_Int. The position is
        /// passed as a plain int.
        /// </summary>
        [OperationContract(Name = "set_ConveyorTrayPositionRelativeToBoard_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayPositionRelativeToBoard_Int_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int value);


		/// <summary>
		/// This form takes the position as ConveyorTrayPosition and exists only with 32-bit
		/// identifiers. Long-OID callers must pass the position as an int through the _Int_Long
		/// operation.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContract(Name = "set_ConveyorTrayPositionRelativeToBoard")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ConveyorTrayPositionRelativeToBoard(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              ConveyorTrayPosition value);



        /// <summary>
        /// 
        /// Returns the value of the 'Level' simple property 
        /// of the specified Carrier instance.
        /// 
        /// </summary>
        /// 
        /// <returns>
        /// The value of the 'Level' simple property.
        /// </returns>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "get_Level")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Level(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_Level. Only the identifiers are widened; the returned
        /// level remains an int.
        /// </summary>
        [OperationContract(Name = "get_Level_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_Level_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId);





        /// <summary>
        /// 
        /// Returns the value of the 'CarrierType' non inheriting single association role 
        /// of the specified 'Carrier' instance.
        /// 
        /// </summary>
        /// 
        /// <returns>
        /// The value of the 'CarrierType' single association role.
        /// </returns>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong or does not reference
        /// an object of the correct type.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "get_CarrierTypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CarrierType get_CarrierTypeNi(Int32 nOid,
                                          Int32 nParentId,
                                          Int32 nServerId);

        /// <summary>
        /// This operation shares its return type and parameters with get_CarrierTypeNi but is
        /// exposed under a separate wire name. Both forms are kept, so removing either one breaks
        /// clients bound to that name.
        /// </summary>
        [OperationContract(Name = "get_CarrierType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CarrierType get_CarrierType(Int32 nOid,
                                          Int32 nParentId,
                                          Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_CarrierTypeNi.
        /// </summary>
        [OperationContract(Name = "get_CarrierTypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CarrierType get_CarrierTypeNi_Long(Int64 nOid,
                                          Int64 nParentId,
                                          Int64 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_CarrierType. It is paired with get_CarrierTypeNi_Long in
        /// the same way as the 32-bit pair.
        /// </summary>
        [OperationContract(Name = "get_CarrierType_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CarrierType get_CarrierType_Long(Int64 nOid,
                                          Int64 nParentId,
                                          Int64 nServerId);



        /// <summary>
        /// 
        /// Returns the value of the 'TableOwner' optional non inheriting single association role 
        /// of the specified 'Carrier' instance.
        /// 
        /// Attention: If you want to query the reference value use the 
        /// optimized method 'get_TableOwnerRef(...)'.
        /// 
        /// </summary>
        /// 
        /// <returns>
        /// The value of the 'TableOwner' optional single role or null if there is no value.
        /// </returns>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract(Name = "get_TableOwnerNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Table get_TableOwnerNi(Int32 nOid,
                                                    Int32 nParentId,
                                                    Int32 nServerId);

        /// <summary>
        /// This operation has the same signature as get_TableOwnerNi under a separate wire name. As
        /// documented above, it returns null when the optional role has no value.
        /// </summary>
        [OperationContract(Name = "get_TableOwner")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Table get_TableOwner(Int32 nOid,
                                                    Int32 nParentId,
                                                    Int32 nServerId);

        /// <summary>
        /// This returns only the reference identifier of the table owner instead of the full Table
        /// object. Its width follows the OID width: Int32 here and Int64 in the _Long form.
        /// </summary>
        [OperationContract(Name = "get_TableOwnerRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Int32 get_TableOwnerRef(Int32 nOid,
                                                    Int32 nParentId,
                                                    Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_TableOwnerNi.
        /// </summary>
        [OperationContract(Name = "get_TableOwnerNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwnerNi_Long(Int64 nOid,
                                                    Int64 nParentId,
                                                    Int64 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_TableOwner.
        /// </summary>
        [OperationContract(Name = "get_TableOwner_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwner_Long(Int64 nOid,
                                                    Int64 nParentId,
                                                    Int64 nServerId);

        /// <summary>
        /// This is the 64-bit form of get_TableOwnerRef. The returned reference is Int64 so that it
        /// can hold long OIDs.
        /// </summary>
        [OperationContract(Name = "get_TableOwnerRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Int64 get_TableOwnerRef_Long(Int64 nOid,
                                                    Int64 nParentId,
                                                    Int64 nServerId);





        /// <summary>
        /// Add value to collection 'TrayReserves'.
        /// </summary>
        /// 
        /// <param name="value">
        /// Value to add
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// $WrongObjectOid$ Object OID is wrong.
        /// $ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// $ServerInternalError$ A data base error has occured during execution.
        /// </exception>
        [OperationContract(Name = "TrayReservesAdd")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesAdd(Int32 nOid,
                           Int32 nParentId,
                           Int32 nServerId,
                           Nullable<Int32> value);
 
        /// <summary>
        /// Removes an item from an attribute collection.
        /// </summary>
        /// 
        /// <param name="nIndex">
        /// Index of item to remove.
        /// 
        /// Note: The index is not compatible with the old
        ///       SiPlace Network (SPN) because it is zero based. 
        ///       The old SPN was 1 based.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// $WrongObjectOid$ Object OID is wrong.
        /// $ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// $ServerInternalError$ A data base error has occured during execution.
        /// </exception>
        [OperationContract(Name = "TrayReservesRemove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))] 
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesRemove(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              int nIndex);

        /// <summary>
        /// Remove all values from this collection.
        /// </summary>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// $WrongObjectOid$ Object OID is wrong.
        /// $ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// $ServerInternalError$ A data base error has occured during execution.
        /// </exception>
        [OperationContract(Name = "TrayReservesClear")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesClear(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId);
 

        /// <summary>
        /// Swap to values in an attribute collection.
        /// </summary>
        /// 
        /// <param name="nKey1">
        /// Index of first item to swap.
        /// 
        /// Note: The index is not compatible with the old
        ///       SiPlace Network (SPN) because it is zero based. 
        ///       The old SPN was 1 based.
        /// </param>
        /// 
        /// <param name="nKey2">
        /// Index of second item to swap.
        /// 
        /// Note: The index is not compatible with the old
        ///       SiPlace Network (SPN) because it is zero based. 
        ///       The old SPN was 1 based.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// $WrongObjectOid$ Object OID is wrong.
        /// $ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// $ServerInternalError$ A data base error has occured during execution.
        /// </exception>
        [OperationContract(Name = "TrayReservesSwap")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesSwap(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              Int32 nKey1,
                              Int32 nKey2);
 
        /// <summary>
        /// Move a value in an attribute collection.
        /// </summary>
        /// 
        /// <param name="nKeyFrom">
        /// Index of item to move.
        /// 
        /// Note: The index is not compatible with the old
        ///       SiPlace Network (SPN) because it is zero based. 
        ///       The old SPN was 1 based.
        /// </param>
        /// 
        /// <param name="nKeyTo">
        /// New index to move item to.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// $WrongObjectOid$ Object OID is wrong.
        /// $ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// $ServerInternalError$ A data base error has occured during execution.
        /// </exception>
        [OperationContract(Name = "TrayReservesMove")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void TrayReservesMove(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId,
                              Int32 nKeyFrom,
                              Int32 nKeyTo);

        /// <summary>
        /// This is the 64-bit form of TrayReservesAdd. The added value widens to
        /// Nullable&lt;Int64&gt; along with the identifiers, and it may still be null.
        /// </summary>
        [OperationContract(Name = "TrayReservesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesAdd_Long(Int64 nOid,
                           Int64 nParentId,
                           Int64 nServerId,
                           Nullable<Int64> value);

        /// <summary>
        /// In this 64-bit form, only the object identifiers widen. The collection index stays an
        /// int and is zero based, as in the 32-bit form.
        /// </summary>
        [OperationContract(Name = "TrayReservesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesRemove_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int nIndex);

        /// <summary>
        /// This is the 64-bit form of TrayReservesClear. It takes no arguments beyond the object
        /// identifiers.
        /// </summary>
        [OperationContract(Name = "TrayReservesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesClear_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId);

        /// <summary>
        /// In this 64-bit form, both swap indices stay Int32 and zero based. Only the identifiers
        /// are widened.
        /// </summary>
        [OperationContract(Name = "TrayReservesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesSwap_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Int32 nKey1,
                              Int32 nKey2);

        /// <summary>
        /// In this 64-bit form, the source and target indices stay Int32, as in TrayReservesMove.
        /// Only the identifiers are widened.
        /// </summary>
        [OperationContract(Name = "TrayReservesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void TrayReservesMove_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Int32 nKeyFrom,
                              Int32 nKeyTo);






        /// <summary>
        /// 
        /// Create a new Carrier object and intialize it.
        /// 
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Carrier CreateInitialized(Nullable<Boolean> bOmitLevel);

    }
}
