/*
 * Defines the service operations for a PrinterCleaning object, addressed by object, parent and
 * server id. It offers the shared create, reload and association operations and double setters for
 * FrontStartOffset and RearStartOffset. It also has five operations on the CleaningModes list. Add
 * appends a Nullable<long>, so a null element can be sent. Remove takes an int index, Swap takes
 * two int keys, Move takes a from key and a to key, and Clear takes only the ids. None of the list
 * operations takes the element value except Add, so callers name existing elements only by
 * position or key.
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
    /// The required session keeps every call from one proxy on one channel. The namespace must
    /// match what clients were built against.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required, 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleaning")]
    public interface IPrinterCleaning : IChannelPing
    {
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterCleaning Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Returns the object's data with long ids. Its counterpart with int ids is Obsolete and is
        /// limited to 2,147,483,647.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleaning Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The association is given as an AssociationId value. A bare Obsolete attribute gives a
        /// warning without a message.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This is the current association call, taking long ids and an int association. As with
        /// every operation here, it is request-reply and can return SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Creates an object without input; only the two create operations omit the id triple.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleaning Create();

        /// <summary>
        /// Sends a caller-built PrinterCleaning in full as the starting data and returns a
        /// PrinterCleaning.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleaning CreateWithInitialData(PrinterCleaning dcInitializeData);

        // Generating setter operation for the FrontStartOffset attribute
        [OperationContract(Name = "set_FrontStartOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FrontStartOffset_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating setter operation for the RearStartOffset attribute
        [OperationContract(Name = "set_RearStartOffset_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RearStartOffset_Long(long nOid, long nParentId, long nServerId, double value);

        // Generating add operation for the CleaningModes attribute
        [OperationContract(Name = "CleaningModesAdd_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CleaningModesAdd_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);

        // Generating RemoveAt operation for the CleaningModes attribute
        [OperationContract(Name = "CleaningModesRemove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CleaningModesRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);

        // Generating Clear operation for the CleaningModes attribute
        [OperationContract(Name = "CleaningModesClear_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CleaningModesClear_Long(long nOid, long nParentId, long nServerId);

        // Generating SwapElements operation for the CleaningModes attribute
        [OperationContract(Name = "CleaningModesSwap_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CleaningModesSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);

        // Generating MoveElement operation for the CleaningModes attribute
        [OperationContract(Name = "CleaningModesMove_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CleaningModesMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
