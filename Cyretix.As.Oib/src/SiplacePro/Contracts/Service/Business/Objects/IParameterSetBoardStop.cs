/*
 * Declares the WCF service contract for reading, creating and editing a board-stop parameter set,
 * where each existing set is addressed by the triple nOid, nParentId and nServerId. Reload returns
 * the whole ParameterSetBoardStop data contract. Create and CreateWithInitialData return a new
 * one. The AssociationChanged variants pass an association id for a triple. Each set_ operation
 * writes one value and returns nothing. The int-keyed forms are Obsolete in favour of long-keyed
 * ones. Warning 1591 is disabled so these public members build without XML doc comments.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse a binding that cannot carry sessions when the host or
    /// channel is opened. The Namespace string fixes the contract's XML namespace, so client and
    /// service must use the same value.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IParameterSetBoardStop", SessionMode=SessionMode.Required)]
    public interface IParameterSetBoardStop : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Each operation here declares SiplaceProInterfaceFault, so a service error reaches the
        /// client as a typed FaultException of that type. Callers of this int form get an Obsolete
        /// compile warning.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetBoardStop Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long and int forms have distinct method and wire names rather than being C#
        /// overloads. Renaming either one breaks clients built against the old name.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetBoardStop Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message. Unlike the other two variants, the association id travels as
        /// the AssociationId type instead of an int.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// No Name is given, so the wire operation name is the method name itself.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The current form takes a long id triple, while the association id stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetBoardStop Create();

        /// <summary>
        /// dcInitializeData has the same data contract type that Reload and Create return.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetBoardStop CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetBoardStop dcInitializeData);

        /// <summary>
        /// The set_ operations are not one-way, so each call waits for the service's reply and can
        /// receive the declared fault. The value type differs per field: double here, bool, int or
        /// double below.
        /// </summary>
        [OperationContract(Name="set_BoardStopRetractDelay_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardStopRetractDelay_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(Name="set_BoardStopXFiducialAdjust_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_BoardStopXFiducialAdjust_Long(long nOid, long nParentId, long nServerId, bool value);

        [OperationContract(Name="set_DualSpeed_Int_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DualSpeed_Int_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name="set_DelayTime_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DelayTime_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Every field setter in this contract exists only in a long-keyed form.
        /// </summary>
        [OperationContract(Name="set_RightFeedDelay_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RightFeedDelay_Long(long nOid, long nParentId, long nServerId, double value);

    }
}
#pragma warning restore 1591
