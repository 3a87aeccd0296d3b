/*
 * Declares the session-bound WCF contract for a periodics parameter set. It covers Reload by the
 * nOid, nParentId and nServerId triple, Create with or without seed data, three AssociationChanged
 * forms, and three long-keyed set_ operations. The int-keyed Reload and AssociationChanged_Int are
 * Obsolete in favour of their long-keyed counterparts.
 */
#pragma warning disable 1591

using System;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Because sessions are required, WCF refuses a binding that cannot carry them when the host or
    /// channel opens.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IParameterSetPeriodics", SessionMode=SessionMode.Required)]
    public interface IParameterSetPeriodics : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        /// <summary>
        /// SiplaceProInterfaceFault is declared on each operation, so errors reach clients as
        /// FaultException of that type. This int form raises an Obsolete warning.
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the complete ParameterSetPeriodics data contract for the long triple.
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete with no message. This is the only form taking an AssociationId.
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// <summary>
        /// Wire name defaults to the method name because Name is not set.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Long id triple with an int association id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name="Create")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics Create();

        /// <summary>
        /// dcInitializeData has the same data contract type the call returns.
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ParameterSetPeriodics dcInitializeData);

        /// <summary>
        /// The only string-valued setter in this contract. Like the others it is request-reply and
        /// returns void.
        /// </summary>
        [OperationContract(Name="set_AutoStopMessage_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AutoStopMessage_Long(long nOid, long nParentId, long nServerId, string value);
        
        /// <summary>
        /// Takes an int value.
        /// </summary>
        [OperationContract(Name="set_AutoStopEveryBoardCount_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_AutoStopEveryBoardCount_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Takes an int value with the same signature as the setter above, so only the operation
        /// name tells them apart.
        /// </summary>
        [OperationContract(Name="set_PRHMMeasurementRate_Long")] [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PRHMMeasurementRate_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
#pragma warning restore 1591
