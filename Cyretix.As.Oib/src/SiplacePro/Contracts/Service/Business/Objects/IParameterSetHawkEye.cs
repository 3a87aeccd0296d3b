/*
 * Defines the session-bound WCF contract for a HawkEye parameter set. It carries the Reload,
 * Create and three AssociationChanged operations shared with the other parameter-set contracts,
 * plus five int-valued set_ operations. It also has a HawkEyeAreas group that adds, removes,
 * clears, swaps and moves entries of a collection. Each call on an existing set names it by the
 * nOid, nParentId and nServerId triple. Int-keyed Reload and AssociationChanged_Int are Obsolete
 * in favour of the long-keyed forms.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Because sessions are required, the binding must support them or the host and channel fail to
    /// open.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IParameterSetHawkEye", SessionMode=SessionMode.Required)]
    public interface IParameterSetHawkEye : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// SiplaceProInterfaceFault is the declared fault type for every operation in this
        /// contract, so clients can catch FaultException of that type. This int-keyed form raises
        /// an Obsolete warning at compile time.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload_Long takes the same triple widened to long and returns the full
        /// ParameterSetHawkEye data contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete with no message. The association id is passed as AssociationId rather than an
        /// int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// With no Name set, the wire operation name is AssociationChanged_Int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// A long id triple with an int association id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye Create();

        /// <summary>
        /// dcInitializeData has the same data contract type that Create and Reload return.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetHawkEye dcInitializeData);

        /// <summary>
        /// The set_ operations return void but remain request-reply, so the caller still waits for
        /// the service's answer.
        /// </summary>
        [OperationContract(Name="set_ScreenVertical_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ScreenVertical_Long(long nOid, long nParentId, long nServerId, int value);
        
        [OperationContract(Name="set_ScreenOblique_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ScreenOblique_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name="set_BoardVertical_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardVertical_Long(long nOid, long nParentId, long nServerId, int value);
        
        [OperationContract(Name="set_BoardOblique_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardOblique_Long(long nOid, long nParentId, long nServerId, int value);
         
        /// <summary>
        /// This setter takes an int value like the four screen and board setters above it.
        /// </summary>
        [OperationContract(Name="set_PostPrintAnalysis_Int_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PostPrintAnalysis_Int_Long(long nOid, long nParentId, long nServerId, int value);
         
        /// <summary>
        /// IsOneWay = false is the WCF default, written out here, so the call blocks until the
        /// service answers and faults reach the caller. The value is Nullable&lt;long&gt;, so null
        /// is a legal argument.
        /// </summary>
        [OperationContract(Name="HawkEyeAreasAdd_Long", IsOneWay = false)] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HawkEyeAreasAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Entries are removed by an int nIndex, while the object ids stay long.
        /// </summary>
        [OperationContract(Name="HawkEyeAreasRemove_Long", IsOneWay = false)] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HawkEyeAreasRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Takes only the id triple, with no entry argument.
        /// </summary>
        [OperationContract(Name="HawkEyeAreasClear_Long", IsOneWay = false)] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HawkEyeAreasClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// nKey1 and nKey2 are ints, like the Remove index.
        /// </summary>
        [OperationContract(Name="HawkEyeAreasSwap_Long", IsOneWay = false)] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HawkEyeAreasSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// nKeyFrom and nKeyTo are also ints. Their order in the signature is part of the contract
        /// and must match on both sides.
        /// </summary>
        [OperationContract(Name="HawkEyeAreasMove_Long", IsOneWay = false)] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void HawkEyeAreasMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);

    }
}
#pragma warning restore 1591
