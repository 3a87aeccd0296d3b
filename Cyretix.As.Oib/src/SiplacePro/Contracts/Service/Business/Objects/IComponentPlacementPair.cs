/*
 * Declares a session-bound WCF contract for creating, reloading and editing a component placement
 * pair. Every operation except the two create calls identifies its target by three values: object
 * ID, parent ID and server ID. Most operations come in pairs. One form is obsolete and takes int
 * IDs; the other is suffixed _Long and takes long IDs. Any operation may fail with a declared
 * SiplaceProInterfaceFault, which clients receive as a typed fault rather than a generic one.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse to open this contract on a binding that cannot carry
    /// sessions, so endpoints must use a session-capable binding. The concatenated Namespace string
    /// is part of the contract's wire identity, and changing it breaks clients built against the
    /// current value.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required,
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/" + "Business/Objects/IComponentPlacementPair")]
    public interface IComponentPlacementPair : IChannelPing
    {

        #region methods

        /// <summary>
        /// The int overloads can only address IDs up to 2,147,483,647, so a larger ID must go
        /// through the _Long variant. Calling an obsolete member raises a compile-time warning that
        /// carries the attribute's message.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacementPair Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Operation names must be unique within one contract, which is why the long-ID variant has
        /// its own Name. Renaming either operation would change the action that clients send.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacementPair Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The parameterless Obsolete attribute still warns at compile time but names no
        /// replacement. The non-obsolete form is AssociationChanged_Int_Long, which takes the
        /// association as a plain int instead of an AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name given, WCF uses the method name, so this operation is exposed as
        /// AssociationChanged_Int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Only the ID parameters widen to long here; the association value stays an int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create takes no IDs and CreateWithInitialData takes a ComponentPlacementPair, so neither
        /// needs the ID triple of an existing object. Both return a ComponentPlacementPair.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacementPair Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacementPair CreateWithInitialData(ComponentPlacementPair dcInitializeData);

        #endregion

        #region properties


        /// <summary>
        /// A service contract carries only methods, so properties are exposed as get_ and set_
        /// operations. Each of these takes the object's ID triple first.
        /// </summary>
        [OperationContract(Name = "get_Placement1Ni")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_Placement1Ni(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Placement1Ni_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_Placement1Ni_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_Placement1")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_Placement1(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Placement1_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_Placement1_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The setter takes a Nullable&lt;int&gt;, so a caller can send no value at all. The _Long
        /// variant below widens both the IDs and the value to long.
        /// </summary>
        [OperationContract(Name = "set_Placement1")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Placement1(int nOid, int nParentId, int nServerId, Nullable<int> value);

        [OperationContract(Name = "set_Placement1_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Placement1_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        /// <summary>
        /// The Ref setters take the OID of the referenced placement in nCouplerOid rather than a
        /// placement object.
        /// </summary>
        [OperationContract(Name = "set_Placement1Ref")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Placement1Ref(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        [OperationContract(Name = "set_Placement1Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Placement1Ref_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        /// <summary>
        /// This getter returns a plain int, so unlike set_Placement1Ref it has no null to pass
        /// back.
        /// </summary>
        [OperationContract(Name = "get_Placement1Ref")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Placement1Ref(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Placement1Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_Placement1Ref_Long(long nOid, long nParentId, long nServerId);


        /// <summary>
        /// The Placement2 operations mirror the Placement1 operations one for one, with the same
        /// int and long pairing.
        /// </summary>
        [OperationContract(Name = "get_Placement2Ni")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_Placement2Ni(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Placement2Ni_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_Placement2Ni_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "get_Placement2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentPlacement get_Placement2(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Placement2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentPlacement get_Placement2_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "set_Placement2")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Placement2(int nOid, int nParentId, int nServerId, Nullable<int> value);

        [OperationContract(Name = "set_Placement2_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Placement2_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        [OperationContract(Name = "set_Placement2Ref")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Placement2Ref(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        [OperationContract(Name = "set_Placement2Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Placement2Ref_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);

        [OperationContract(Name = "get_Placement2Ref")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_Placement2Ref(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "get_Placement2Ref_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_Placement2Ref_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The _Int_Long variant widens only the IDs; the pair type value is an int in both forms.
        /// </summary>
        [OperationContract(Name = "set_PairType_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PairType_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_PairType_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PairType_Int_Long(long nOid, long nParentId, long nServerId, int value);



        #endregion properties
    }
}
