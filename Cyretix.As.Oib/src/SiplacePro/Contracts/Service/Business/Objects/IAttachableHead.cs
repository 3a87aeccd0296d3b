/*
 * Declares the WCF service contract through which a client works on one attachable head object on
 * the server. Through it a client can reload the object, create it, read and set its static head
 * reference, position index and omit flag, and edit its segment list. Most operations address an
 * existing object by the triple nOid, nParentId, nServerId. Most obsolete int-addressed operations
 * have a twin ending in _Long that takes the same triple as long. The contract requires a session,
 * so calls from one client proxy share one sessionful channel. Every operation declared here can
 * return the same typed fault, which clients receive as a FaultException of that type.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    
    
    /// <summary>
    /// The namespace is split with + only for line length; the compiler joins it into one constant.
    /// That value is part of every operation's action, so changing it stops existing clients from
    /// matching. SessionMode.Required makes WCF refuse to open the contract over a binding that
    /// cannot carry a session. The contract also includes whatever operations IChannelPing
    /// declares.
    /// </summary>
    [ServiceContractAttribute(Namespace="http://www.placement-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IAttach" +
        "ableHead", SessionMode=SessionMode.Required)]
    public interface IAttachableHead : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns the object's current data as the AttachableHead data contract. The explicit Name
        /// keeps this int form a separate wire operation from Reload_Long.
        /// </summary>
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Same lookup with long identifiers. An nOid above Int32.MaxValue (2,147,483,647) can only
        /// be passed through this form.
        /// </summary>
        [OperationContractAttribute(Name="Reload_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The only Obsolete attribute here without a message, so compilers warn without naming a
        /// replacement. aid travels as the AssociationId type, while the _Int variants below pass
        /// it as a plain int.
        /// </summary>
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// No Name is given, so the wire operation name is the method name AssociationChanged_Int
        /// itself. aid is an int here instead of AssociationId.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Long-identifier form of AssociationChanged_Int; only the object triple widens, and aid
        /// stays an int.
        /// </summary>
        [OperationContractAttribute]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Takes no arguments and returns the AttachableHead data contract for the new object.
        /// CreateWithInitialData and CreateInitialized are the forms that take starting values.
        /// </summary>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead Create();

        /// <summary>
        /// dcInitializeData has the same AttachableHead type that the operation returns, so data
        /// read through Reload_Long fits this parameter as it is.
        /// </summary>
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead dcInitializeData);
        
        /// <summary>
        /// Returns the object's travel range as a SpatialCube; int-addressed form of
        /// GetTravelRangeCube_Long.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube GetTravelRangeCube(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpatialCube GetTravelRangeCube_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Both results travel back as out parameters in the reply message rather than as a return
        /// value. They are typed as StaticSupportPinPickerTypeTravelRangeSelector and
        /// StaticTableTravelRangeSelector.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void GetTravelRangeSelectors(int nOid, int nParentId, int nServerId, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector pnStaticSupportPinPickerTypeTravelRangeSelector, out Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StaticTableTravelRangeSelector pnStaticTableTravelRangeSelector);
        
        /// <summary>
        /// Returns the same two selectors as plain ints, so the client needs no copy of the two
        /// selector types.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void GetTravelRangeSelectors_Int(int nOid, int nParentId, int nServerId, out int pnStaticSupportPinPickerTypeTravelRangeSelector, out int pnStaticTableTravelRangeSelector);
        
        /// <summary>
        /// The only non-obsolete way to read both selectors: long identifiers in, int results out.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetTravelRangeSelectors_Int_Long(long nOid, long nParentId, long nServerId, out int pnStaticSupportPinPickerTypeTravelRangeSelector, out int pnStaticTableTravelRangeSelector);
        
        /// <summary>
        /// Returns nothing, so any result of initialising the segments can only be seen through
        /// later calls on the same object.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void InitSegments(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void InitSegments_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// get_StaticAttachableHeadNi and get_StaticAttachableHead have identical parameters and
        /// return types and differ only by the Ni suffix. Each explicit Name keeps them as distinct
        /// wire operations.
        /// </summary>
        [OperationContractAttribute(Name="get_StaticAttachableHeadNi")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead get_StaticAttachableHeadNi(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_StaticAttachableHeadNi_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead get_StaticAttachableHeadNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Reads the StaticAttachableHead data contract for the object; int-addressed twin of
        /// get_StaticAttachableHead_Long.
        /// </summary>
        [OperationContractAttribute(Name="get_StaticAttachableHead")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead get_StaticAttachableHead(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_StaticAttachableHead_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticAttachableHead get_StaticAttachableHead_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// value is Nullable&lt;int&gt;, so the message may carry no value. The _Long twin widens
        /// it to Nullable&lt;long&gt;.
        /// </summary>
        [OperationContractAttribute(Name="set_StaticAttachableHead")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_StaticAttachableHead(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContractAttribute(Name="set_StaticAttachableHead_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticAttachableHead_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Same shape as set_StaticAttachableHead, but the argument is named nCouplerOid; both
        /// accept null.
        /// </summary>
        [OperationContractAttribute(Name="set_StaticAttachableHeadRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_StaticAttachableHeadRef(int nOid, int nParentId, int nServerId, System.Nullable<int> nCouplerOid);
        
        [OperationContractAttribute(Name="set_StaticAttachableHeadRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_StaticAttachableHeadRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Returns a plain int rather than Nullable&lt;int&gt;, so the reply always holds a number,
        /// although the matching setter accepts null.
        /// </summary>
        [OperationContractAttribute(Name="get_StaticAttachableHeadRef")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        int get_StaticAttachableHeadRef(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_StaticAttachableHeadRef_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_StaticAttachableHeadRef_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The index is an int in both forms; only the object triple widens.
        /// </summary>
        [OperationContractAttribute(Name="set_HeadPositionIndex")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_HeadPositionIndex(int nOid, int nParentId, int nServerId, int value);
        
        [OperationContractAttribute(Name="set_HeadPositionIndex_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_HeadPositionIndex_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the omit flag. This contract declares no getter for the flag itself, only
        /// get_SupportsOmit below.
        /// </summary>
        [OperationContractAttribute(Name="set_OmitHead")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void set_OmitHead(int nOid, int nParentId, int nServerId, bool value);
        
        [OperationContractAttribute(Name="set_OmitHead_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_OmitHead_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Returns a bool for the object; int-addressed twin of get_SupportsOmit_Long.
        /// </summary>
        [OperationContractAttribute(Name="get_SupportsOmit")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool get_SupportsOmit(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_SupportsOmit_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_SupportsOmit_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Returns a single bool for the object rather than per-segment data.
        /// </summary>
        [OperationContractAttribute(Name="get_IsAnySegmentFixed")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        bool get_IsAnySegmentFixed(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="get_IsAnySegmentFixed_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool get_IsAnySegmentFixed_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// value is nullable; in SegmentsAdd_Long both the triple and value widen to long.
        /// </summary>
        [OperationContractAttribute(Name="SegmentsAdd")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SegmentsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        [OperationContractAttribute(Name="SegmentsAdd_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SegmentsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// nIndex stays an int even in the _Long form, so list positions are int while objects are
        /// long-addressed.
        /// </summary>
        [OperationContractAttribute(Name="SegmentsRemove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SegmentsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        [OperationContractAttribute(Name="SegmentsRemove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SegmentsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Takes only the object triple, so it acts on the whole segment list at once.
        /// </summary>
        [OperationContractAttribute(Name="SegmentsClear")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SegmentsClear(int nOid, int nParentId, int nServerId);
        
        [OperationContractAttribute(Name="SegmentsClear_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SegmentsClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// nKey1 and nKey2 are ints in both forms.
        /// </summary>
        [OperationContractAttribute(Name="SegmentsSwap")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SegmentsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        [OperationContractAttribute(Name="SegmentsSwap_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SegmentsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom and nKeyTo are ints in both forms, as in SegmentsSwap.
        /// </summary>
        [OperationContractAttribute(Name="SegmentsMove")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute(@"Please use the new overloaded method which uses OID of type long.")]
        void SegmentsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        [OperationContractAttribute(Name="SegmentsMove_Long")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void SegmentsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// objStaticAttachableHead is an int, no long form is declared, and the operation is not
        /// marked obsolete. nHeadPositionIndex and bOmitHead are nullable, so a caller may leave
        /// either without a value.
        /// </summary>
        [OperationContractAttribute(Name="CreateInitialized")]
        [FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AttachableHead CreateInitialized(int objStaticAttachableHead, System.Nullable<int> nHeadPositionIndex, System.Nullable<bool> bOmitHead);
    }
}
