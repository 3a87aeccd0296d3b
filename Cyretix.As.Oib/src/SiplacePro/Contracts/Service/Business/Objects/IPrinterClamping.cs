/*
 * Exposes, over a sessionful WCF channel, the operations for one printer clamping object. A client
 * can create it, reload it and report association changes using the triple of object, parent and
 * server id, and can set its BoardProtrusion value as a double. Long-id operations stand beside
 * Obsolete int-id ones, as in the other printer contracts here.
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
    /// The final path segment of this namespace sets this contract apart from the other printer
    /// contracts. Operation names such as Reload can therefore recur across them without clashing.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required, 
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterClamping")]
    public interface IPrinterClamping : IChannelPing
    {
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PrinterClamping Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Use this in place of Reload, whose int ids cannot exceed 2,147,483,647.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterClamping Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Carries the association as a plain int; the form taking the AssociationId type is
        /// Obsolete.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterClamping Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterClamping CreateWithInitialData(PrinterClamping dcInitializeData);

        // Generating setter operation for the BoardProtrusion attribute
        [OperationContract(Name = "set_BoardProtrusion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_BoardProtrusion_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
