/*
 * Defines the service operations for a PrinterCleanSweepTQ object, addressed by object, parent and
 * server id. Next to the shared create, reload and association operations, it has setters of three
 * value types. Wet and Vac take a bool, FabricAdvanceBefore and CleanSweepSpeed take a double, and
 * VacuumPowerLevel takes an int under the wire name set_VacuumPowerLevel_Int_Long. Each setter
 * changes one value per call and returns nothing.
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
    /// SessionMode.Required rejects sessionless bindings when the channel or host opens. The
    /// namespace separates this contract's Wet and Vac operations from same-named ones in the other
    /// clean sweep contracts.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required, 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleanSweepTQ")]
    public interface IPrinterCleanSweepTQ : IChannelPing
    {
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterCleanSweepTQ Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// With long ids, objects beyond the int limit of 2,147,483,647 can be reached, which the
        /// Obsolete Reload cannot do.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepTQ Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// The wire name is the method name, because no Name is set. The call is still
        /// request-reply, so the caller blocks until the service answers or faults.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no ids and returns a PrinterCleanSweepTQ for the new object.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepTQ Create();

        /// <summary>
        /// Sends a whole caller-built PrinterCleanSweepTQ as the new object's starting data and
        /// returns a PrinterCleanSweepTQ.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepTQ CreateWithInitialData(PrinterCleanSweepTQ dcInitializeData);

        // Generating setter operation for the Wet attribute
        [OperationContract(Name = "set_Wet_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Wet_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the Vac attribute
        [OperationContract(Name = "set_Vac_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Vac_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the FabricAdvanceBefore attribute
        [OperationContract(Name = "set_FabricAdvanceBefore_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FabricAdvanceBefore_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the CleanSweepSpeed attribute
        [OperationContract(Name = "set_CleanSweepSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CleanSweepSpeed_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the VacuumPowerLevel attribute
        [OperationContract(Name = "set_VacuumPowerLevel_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_VacuumPowerLevel_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
