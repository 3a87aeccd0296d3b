/*
 * Defines a session-required WCF service contract through which clients create AttachableHead
 * objects and read or change them. Apart from Create, CreateWithInitialData and CreateInitialized,
 * every operation names its target by the three identifiers nOid, nParentId and nServerId. Most
 * operations come in pairs: an int-id form marked Obsolete and a long-id form with its own wire
 * name. Results come back as AttachableHead, StaticAttachableHead or SpatialCube data contracts,
 * as scalars or as out parameters, and faults the service declares arrive as
 * ValvirioProInterfaceFault. Because SessionMode is Required, the binding must support sessions,
 * so successive calls through one proxy share a session.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.ValvirioPro.Contracts.Service.Architecture;
using Cyretix.As.Oib.ValvirioPro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.ValvirioPro.Contracts.Data.Root;
using Cyretix.As.Oib.ValvirioPro.Contracts.Data.Types;
using Cyretix.As.Oib.ValvirioPro.Contracts.Data.Log;
using Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.ValvirioPro.Contracts.Data.Business.Types;

using Cyretix.As.Oib.ValvirioPro.Contracts;
using Cyretix.As.Oib.ValvirioPro.Contracts.Faults;

namespace Cyretix.As.Oib.ValvirioPro.Contracts.Service.Business.Objects
{
    #region IAttachableHead

    /// <summary>
    /// Contract for accessing objects of type AttachableHead
    /// </summary>
    /// <remarks>
    /// Adapter generated code
    /// </remarks>
    [ServiceContract(SessionMode = SessionMode.Required,
        Namespace = @"http://www.oib-contracts.example/OIB/2008/05/ValvirioPro/Contracts/Service/Business/Objects/IAttachableHead")]
    public interface IAttachableHead : IChannelPing
    {
        #region GetOperations

        /// <summary>
        /// The int form carries ids only up to int.MaxValue (2,147,483,647), and calling it raises
        /// a compiler warning that points to Reload_Long. It returns the addressed object as an
        /// AttachableHead data contract.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        AttachableHead Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Name is set explicitly, so renaming the C# method would leave the wire operation name,
        /// and with it existing clients, unchanged.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        AttachableHead Reload_Long(long nOid, long nParentId, long nServerId);


        #endregion

        #region SetOperations

        /// <summary>
        /// Obsolete without a message, so callers get a warning but no pointer to a replacement.
        /// Unlike the _Int variants, the association is passed as an AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name given, the wire operation name is the method name AssociationChanged_Int,
        /// which stays distinct from "AssociationChanged" above. Here aid is a plain int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the object ids widen to long; aid stays int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        #endregion

        #region Class Operations

        /// <summary>
        /// Takes no ids and returns the new object as an AttachableHead.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        AttachableHead Create();

        /// <summary>
        /// The argument is serialized into the request, so changes made to dcInitializeData after
        /// the call do not reach the service; use the returned instance.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        AttachableHead CreateWithInitialData(AttachableHead dcInitializeData);

        #endregion

        #region Method Operations

        /// <summary>
        /// Returns a SpatialCube data contract for the addressed object.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        SpatialCube GetTravelRangeCube(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Ids above 2,147,483,647 reach the service only through this long form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        SpatialCube GetTravelRangeCube_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region Method Operations with Out Parameters

        /// <summary>
        /// The method returns void, so the two out values are its whole result; both come back in
        /// the reply message as typed selector contracts.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetTravelRangeSelectors(int nOid, int nParentId, int nServerId,
            out StaticSupportPinPickerTypeTravelRangeSelector pnStaticSupportPinPickerTypeTravelRangeSelector,
            out StaticTableTravelRangeSelector pnStaticTableTravelRangeSelector
);

        /// <summary>
        /// Runs the same query as the method above, but each selector arrives as an int rather than
        /// a typed contract.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetTravelRangeSelectors_Int(int nOid, int nParentId, int nServerId,
            out int pnStaticSupportPinPickerTypeTravelRangeSelector,
            out int pnStaticTableTravelRangeSelector
);
        /// <summary>
        /// The ids widen to long while both out values remain int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void GetTravelRangeSelectors_Int_Long(long nOid, long nParentId, long nServerId,
            out int pnStaticSupportPinPickerTypeTravelRangeSelector,
            out int pnStaticTableTravelRangeSelector
);

        /// <summary>
        /// Has no result, so the only sign of failure is a FaultException carrying
        /// ValvirioProInterfaceFault, when the service sends one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InitSegments(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id counterpart of InitSegments.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void InitSegments_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region Property Operations

        /// <summary>
        /// Shares its signature and result type with get_StaticAttachableHead, but each has its own
        /// Name and so is a separate wire operation.
        /// </summary>
        [OperationContract(Name = "get_StaticAttachableHeadNi")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StaticAttachableHead get_StaticAttachableHeadNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Int-id getter paired with the Ni variant above.
        /// </summary>
        [OperationContract(Name = "get_StaticAttachableHead")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        StaticAttachableHead get_StaticAttachableHead(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// value is nullable, so a caller can send no value; what null means is decided by the
        /// service.
        /// </summary>
        [OperationContract(Name = "set_StaticAttachableHead")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]

        void set_StaticAttachableHead(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Sets the reference by id instead of by data contract; nCouplerOid is nullable like value
        /// above.
        /// </summary>
        [OperationContract(Name = "set_StaticAttachableHeadRef")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]

        void set_StaticAttachableHeadRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        /// <summary>
        /// Returns the reference id as a non-nullable int, unlike the nullable parameter of the
        /// matching setter.
        /// </summary>
        [OperationContract(Name = "get_StaticAttachableHeadRef")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_StaticAttachableHeadRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Long-id form of get_StaticAttachableHeadNi.
        /// </summary>
        [OperationContract(Name = "get_StaticAttachableHeadNi_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        StaticAttachableHead get_StaticAttachableHeadNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_StaticAttachableHead_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        StaticAttachableHead get_StaticAttachableHead_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The nullable value widens from int? to long? along with the ids.
        /// </summary>
        [OperationContract(Name = "set_StaticAttachableHead_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]

        void set_StaticAttachableHead_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// nCouplerOid widens to long? along with the ids.
        /// </summary>
        [OperationContract(Name = "set_StaticAttachableHeadRef_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]

        void set_StaticAttachableHeadRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns the reference id as long, matching the long? setter above.
        /// </summary>
        [OperationContract(Name = "get_StaticAttachableHeadRef_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        long get_StaticAttachableHeadRef_Long(long nOid, long nParentId, long nServerId);
        #endregion

        #region Property Set Operations

        /// <summary>
        /// The get_/set_ prefixes only mimic property accessors; each of these is an ordinary
        /// operation costing one round trip.
        /// </summary>
        [OperationContract(Name = "set_HeadPositionIndex")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_HeadPositionIndex(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Only the ids widen; the index value stays int.
        /// </summary>
        [OperationContract(Name = "set_HeadPositionIndex_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void set_HeadPositionIndex_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// value is a plain bool, so unlike the nullable setters this one cannot send "no value".
        /// </summary>
        [OperationContract(Name = "set_OmitHead")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OmitHead(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_OmitHead_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void set_OmitHead_Long(long nOid, long nParentId, long nServerId, bool value);
 
        #endregion

        #region Property Get Operations

        /// <summary>
        /// A read-only flag: this contract declares no matching setter.
        /// </summary>
        [OperationContract(Name = "get_SupportsOmit")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsOmit(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_SupportsOmit_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        bool get_SupportsOmit_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Also read-only, exposed only through this getter and its long form.
        /// </summary>
        [OperationContract(Name = "get_IsAnySegmentFixed")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsAnySegmentFixed(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_IsAnySegmentFixed_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        bool get_IsAnySegmentFixed_Long(long nOid, long nParentId, long nServerId);

        #endregion

        #region Collection Operations

        /// <summary>
        /// Adds to the Segments collection of the addressed object; value is a nullable int.
        /// </summary>
        [OperationContract(Name = "SegmentsAdd")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SegmentsAdd(int nOid, int nParentId, int nServerId, int? value);

        /// <summary>
        /// Removes by position nIndex, not by an object id.
        /// </summary>
        [OperationContract(Name = "SegmentsRemove")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SegmentsRemove(int nOid, int nParentId, int nServerId, int nIndex);

        [OperationContract(Name = "SegmentsClear")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SegmentsClear(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// nKey1 and nKey2 are int in both the int-id and the long-id forms.
        /// </summary>
        [OperationContract(Name = "SegmentsSwap")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SegmentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);

        /// <summary>
        /// Moves the entry at nKeyFrom to nKeyTo; both keys are int.
        /// </summary>
        [OperationContract(Name = "SegmentsMove")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SegmentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);

        /// <summary>
        /// value widens to long?, while remove, swap and move keep int positions.
        /// </summary>
        [OperationContract(Name = "SegmentsAdd_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void SegmentsAdd_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Only the ids widen; nIndex stays int.
        /// </summary>
        [OperationContract(Name = "SegmentsRemove_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void SegmentsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        [OperationContract(Name = "SegmentsClear_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void SegmentsClear_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "SegmentsSwap_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void SegmentsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        [OperationContract(Name = "SegmentsMove_Long")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        void SegmentsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
       #endregion

        #region Initialization Operations

        /// <summary>
        /// Creates an object with up to three starting values in one call. nHeadPositionIndex and
        /// bOmitHead are nullable and may be left out, but objStaticAttachableHead must be given as
        /// an int.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(ValvirioProInterfaceFault))]
        AttachableHead CreateInitialized(int objStaticAttachableHead, int? nHeadPositionIndex, bool? bOmitHead);

        #endregion
    }
    #endregion
}
