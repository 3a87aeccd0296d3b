/*
 * Defines the service operations for a PrinterCleanSweepBlue object, addressed by object, parent
 * and server id. Besides the shared create, reload and association operations, it has two boolean
 * setters, Wet and Vac. Each setter changes one flag per call and returns nothing, and each can
 * fail with SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Under the required session, all calls through one client proxy share one session. A service
    /// exception that is not a declared fault faults that channel, and the proxy must then be
    /// recreated.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required, 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleanSweepBlue")]
    public interface IPrinterCleanSweepBlue : IChannelPing
    {
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterCleanSweepBlue Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// This is the long-id reload. The int form above is Obsolete, and its explicit Name
        /// "Reload" keeps the two distinct on the wire.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepBlue Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The association travels as an int here, so the contract itself applies no AssociationId
        /// type to the value.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepBlue Create();

        /// <summary>
        /// Sends a caller-built PrinterCleanSweepBlue as the initial data and returns a
        /// PrinterCleanSweepBlue. Like Create, it takes no id triple.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepBlue CreateWithInitialData(PrinterCleanSweepBlue dcInitializeData);

        // Generating setter operation for the Wet attribute
        [OperationContract(Name = "set_Wet_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Wet_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the Vac attribute
        [OperationContract(Name = "set_Vac_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Vac_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
