/*
 * Declares the session-bound WCF contract for a paste-recovery parameter set. It has the shared
 * Reload, Create and AssociationChanged operations, plus four set_ operations. One of those
 * setters takes an int and three take a double. Sets are named by the nOid, nParentId and
 * nServerId triple, with the int-keyed forms marked Obsolete in favour of long ones.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF reject non-session bindings when the host or channel is
    /// opened.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IParameterSetPasteRecovery", SessionMode=SessionMode.Required)]
    public interface IParameterSetPasteRecovery : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// Every operation declares SiplaceProInterfaceFault as its typed fault. Using this int
        /// form produces an Obsolete compile warning.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same triple as long. It returns the whole ParameterSetPasteRecovery data contract.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message. It passes the association id as AssociationId.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Name is omitted, so the wire name is the method name AssociationChanged_Int.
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
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery Create();

        /// <summary>
        /// dcInitializeData has the same data contract type the call returns.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPasteRecovery dcInitializeData);

        /// <summary>
        /// Setters return void but are request-reply, so the caller waits for completion and can
        /// receive the declared fault.
        /// </summary>
        [OperationContract(Name="set_Rate_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Rate_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// The three setters from here on take a double value, unlike set_Rate_Long.
        /// </summary>
        [OperationContract(Name="set_Pressure_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_Pressure_Long(long nOid, long nParentId, long nServerId, double value);
        
        [OperationContract(Name="set_FrontRecoveryDistance_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FrontRecoveryDistance_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Takes the same parameters as set_FrontRecoveryDistance_Long, so a mixed-up call still
        /// compiles.
        /// </summary>
        [OperationContract(Name="set_RearRecoveryDistance_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RearRecoveryDistance_Long(long nOid, long nParentId, long nServerId, double value);

    }
}
#pragma warning restore 1591
