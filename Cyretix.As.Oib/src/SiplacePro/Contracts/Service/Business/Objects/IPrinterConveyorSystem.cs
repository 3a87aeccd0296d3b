namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
using System;
using System.Linq;
using System.Runtime.CompilerServices;

using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Base;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Metadata;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Comments;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Base;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Manufacturing.Classes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Machine.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Machine.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Machine.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Ui.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Ui.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Repair.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Ici.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Numbering.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Database.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.UserManagement.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.UserManagement.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.UserManagement.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Scrap.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.GlobalPpm.Enums;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.GlobalPpm.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.GlobalPpm.Helper;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    /// Sessions are required and the namespace and explicit operation Names fix the SOAP actions,
    /// so renaming either breaks existing clients. Ids follow the same pattern as the other
    /// contracts: obsolete int versions beside long versions named with a "_Long" suffix. Create
    /// and CreateWithInitialData have no id and so have a single version each. Every operation
    /// declares SiplaceProInterfaceFault as its typed fault.
    /// </summary>
    [ServiceContractAttribute(SessionMode = SessionMode.Required, Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterConveyorSystem")]
    public interface IPrinterConveyorSystem : IChannelPing
    {
        
        /// <summary>
        /// Reload one attribute from service side. So independent from service notification TransIDs. As reload differs from get functionality the last one can be used for a Reload functionality.
        /// </summary>
        /// <param name="nOid">Object ID of PrinterConveyorSystem (try casting to service side PrinterConveyorSystem if server and client share assembly) </param>
        /// <param name="nParentId">Parent id of the requested attribute server side object (alias ConnectTo/association "to") (try casting to service side PrinterConveyorSystem if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns> The new object filled with requested service data</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterConveyorSystem Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload one attribute from service side. So independent from service notification TransIDs. As reload differs from get functionality the last one can be used for a Reload functionality.
        /// </summary>
        /// <param name="nOid">Object ID of PrinterConveyorSystem (try casting to service side PrinterConveyorSystem if server and client share assembly) </param>
        /// <param name="nParentId">Parent id of the requested attribute server side object (alias ConnectTo/association "to") (try casting to service side PrinterConveyorSystem if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns> The new object filled with requested service data</returns>
        [OperationContractAttribute(Name = "Reload_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterConveyorSystem Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// !!! This function is called by the server so do not call this function from the client !!!
        /// Delta service notification method of the changed association
        /// </summary>
        /// <param name="nOid">Object ID of PrinterConveyorSystem (try casting to service side PrinterConveyorSystem if server and client share assembly) </param>
        /// <param name="nParentId">Parent id of the changed association</param>
        /// <param name="nServerId">Server id of the changed association</param>
        /// <param name="aid">Association ID to be changed</param>
        [Obsolete]
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// There is no Name, so the wire name is AssociationChanged_Int. It takes the association
        /// id as an int, so it does not clash with AssociationChanged, which takes the
        /// AssociationId type.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This is the long-id version, with its wire name taken from the method name. The
        /// association id stays an int.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Create a new PrinterConveyorSystem with specific initial data. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by default data.
        /// </summary>
        /// <returns> The new created PrinterConveyorSystem </returns>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterConveyorSystem Create();

        /// <summary>
        /// Create a new PrinterConveyorSystem with specific initial data. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by default data.
        /// </summary>
        /// <param name="dcInitializeData">Initialize data for new object of type PrinterConveyorSystem.</param>
        /// <returns>The new created PrinterConveyorSystem</returns>
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterConveyorSystem CreateWithInitialData(PrinterConveyorSystem dcInitializeData);
        
        /// <summary>
        /// This uses the int-id wire name set_StaticPrinterConveyorSystem. The nullable value lets
        /// a client send null. It stays callable, with only a compile warning, until the operation
        /// is removed from the contract.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="set_StaticPrinterConveyorSystem")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_StaticPrinterConveyorSystem(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// This is the long-id version. The value is widened to Nullable&lt;long&gt;, so ids beyond
        /// the int range can be set, and null can still be sent.
        /// </summary>
        [OperationContractAttribute(Name = "set_StaticPrinterConveyorSystem_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_StaticPrinterConveyorSystem_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
    }
}
