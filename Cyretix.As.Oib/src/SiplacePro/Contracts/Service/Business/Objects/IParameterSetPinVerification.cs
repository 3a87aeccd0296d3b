/*
 * Declares the session-bound WCF contract for a pin-verification parameter set. Sets are read with
 * Reload, made with Create or CreateWithInitialData, and receive association ids through three
 * AssociationChanged forms. The single field setter is set_Rate_Long. All are addressed by the
 * nOid, nParentId and nServerId triple, with int-keyed forms Obsolete in favour of long ones.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required ties the contract to bindings with session support, or the host and
    /// channel fail to open.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IParameterSetPinVerification", SessionMode=SessionMode.Required)]
    public interface IParameterSetPinVerification : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Each operation declares SiplaceProInterfaceFault as its typed fault. Calling this int
        /// form triggers an Obsolete warning.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPinVerification Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// The long-keyed replacement. It returns the whole ParameterSetPinVerification data
        /// contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPinVerification Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message. The association id is the AssociationId type.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Exposed on the wire as AssociationChanged_Int, because Name is omitted.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long ids with an int association id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPinVerification Create();

        /// <summary>
        /// The seed has the same data contract type as the result.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPinVerification CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPinVerification dcInitializeData);

        /// <summary>
        /// The int rate is written by a request-reply call that returns void, so the caller still
        /// waits for the service and can receive the declared fault.
        /// </summary>
        [OperationContract(Name="set_Rate_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rate_Long(long nOid, long nParentId, long nServerId, int value);

    }
}
#pragma warning restore 1591
