/*
 * Defines the service operations for a PrinterCleanSweepCyclone object, addressed by object,
 * parent and server id. It offers the shared create, reload and association operations and four
 * boolean setters: Osscilate, Advanced, Wet and Vac. Wet and Vac carry the same operation names as
 * in the Blue and TQ contracts. Each is still a separate operation, because each contract has its
 * own namespace. Every setter sends one flag and returns nothing.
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
    /// The required session ties every call from one proxy to one channel instance. The namespace
    /// string must stay exactly as it is for existing clients to match the messages.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required, 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterCleanSweepCyclone")]
    public interface IPrinterCleanSweepCyclone : IChannelPing
    {
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterCleanSweepCyclone Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Takes long ids and returns the object's current data as a PrinterCleanSweepCyclone. A
        /// service error arrives as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepCyclone Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// The preferred association call: long ids for the object, parent and server, with the
        /// association as an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Takes no arguments. This and CreateWithInitialData are the only operations here without
        /// the id triple.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepCyclone Create();

        /// <summary>
        /// The caller fills a PrinterCleanSweepCyclone and sends it whole as the starting data.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleanSweepCyclone CreateWithInitialData(PrinterCleanSweepCyclone dcInitializeData);

        // Generating setter operation for the Osscilate attribute
        [OperationContract(Name = "set_Osscilate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Osscilate_Long(long nOid, long nParentId, long nServerId, bool value);

        // Generating setter operation for the Advanced attribute
        [OperationContract(Name = "set_Advanced_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Advanced_Long(long nOid, long nParentId, long nServerId, bool value);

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
