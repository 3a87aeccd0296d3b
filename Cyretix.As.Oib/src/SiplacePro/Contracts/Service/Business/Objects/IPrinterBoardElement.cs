namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
using System;
using System.Linq;
using System.Runtime.CompilerServices;

using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPrinterBoardElement")]
    public interface IPrinterBoardElement : IChannelPing
    {
        
        /// <summary>
        /// Reload one attribute from service side. So independent from service notification TransIDs. As reload differs from get functionality the last one can be used for a Reload functionality.
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">Parent id of the requested attribute server side object (alias ConnectTo/association "to") (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>The new object filled with requested service data</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="Reload")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement Reload(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Reload one attribute from service side. So independent from service notification TransIDs. As reload differs from get functionality the last one can be used for a Reload functionality.
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">Parent id of the requested attribute server side object (alias ConnectTo/association "to") (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>The new object filled with requested service data</returns>
        [OperationContractAttribute(Name = "Reload_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// !!! This function is called by the server so do not call this function from the client !!!
        /// Delta service notification method of the changed association
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">Parent id of the changed association</param>
        /// <param name="nServerId">Server id of the changed association</param>
        /// <param name="aid">Association ID to be changed</param>
        [Obsolete]
        [OperationContractAttribute(Name="AssociationChanged")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        
        /// <summary>
        /// There is no Name, so the wire operation is called AssociationChanged_Int. It passes the
        /// association id as a plain int, where AssociationChanged takes the AssociationId type,
        /// which lets both coexist under distinct names.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// This is the long-id version of AssociationChanged_Int. It is not marked Obsolete, and
        /// its wire name is the method name itself. The association id stays int while the three
        /// ids become long.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Create a new PrinterBoardElement with specific initial data. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by default data.
        /// </summary>
        /// <returns> The new created PrinterBoardElement </returns>
        [OperationContractAttribute(Name="Create")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement Create();

        /// <summary>
        /// Create a new PrinterBoardElement with specific initial data. Registers it for service notification as well. The ID could not be
        /// predicted. The new object is created by default data.
        /// </summary>
        /// <param name="dcInitializeData">Initialize data for new object of type PrinterBoardElement.</param>
        /// <returns>The new created PrinterBoardElement</returns>
        [OperationContractAttribute(Name="CreateWithInitialData")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoardElement CreateWithInitialData(PrinterBoardElement dcInitializeData);
        
        /// <summary>
        /// Get attribute PrinterBoard from service without notification. Will do nothing but directly return the server side attribute/association: no notification generation, no client cache handling, independent of notification transaction/counter
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">Parent id of the requested attribute server side object (alias ConnectTo/association "to") (try casting to service side PrinterBoardElement  if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>PrinterBoard</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="get_PrinterBoardNi")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoardNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get attribute PrinterBoard from service without notification. Will do nothing but directly return the server side attribute/association: no notification generation, no client cache handling, independent of notification transaction/counter
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">Parent id of the requested attribute server side object (alias ConnectTo/association "to") (try casting to service side PrinterBoardElement  if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>PrinterBoard</returns>
        [OperationContractAttribute(Name = "get_PrinterBoardNi_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoardNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Get attribute PrinterBoard  from service. Subscribes for service notification with Prefix counter
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>PrinterBoard</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="get_PrinterBoard")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get attribute PrinterBoard  from service. Subscribes for service notification with Prefix counter
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>PrinterBoard</returns>
        [OperationContractAttribute(Name = "get_PrinterBoard_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        PrinterBoard get_PrinterBoard_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Set attribute PrinterBoard  at server
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">PrinterBoard ID</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="set_PrinterBoard")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard(int nOid, int nParentId, int nServerId, Nullable<int> value);

        /// <summary>
        /// Set attribute PrinterBoard  at server
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">PrinterBoard ID</param>
        [OperationContractAttribute(Name = "set_PrinterBoard_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoard_Long(long nOid, long nParentId, long nServerId, Nullable<long> value);
        
        /// <summary>
        /// Set attribute PrinterBoardRef for server. In case of supported multiple server environment the case of different server ids have to be considered.
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="nCouplerOid">PrinterBoardRef ID</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="set_PrinterBoardRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardRef(int nOid, int nParentId, int nServerId, Nullable<int> nCouplerOid);

        /// <summary>
        /// Set attribute PrinterBoardRef for server. In case of supported multiple server environment the case of different server ids have to be considered.
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="nCouplerOid">PrinterBoardRef ID</param>
        [OperationContractAttribute(Name = "set_PrinterBoardRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_PrinterBoardRef_Long(long nOid, long nParentId, long nServerId, Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Get attribute PrinterBoardRef from server. In case of supported multiple server environment the case of different server ids have to be considered. Subscribes for service notification with Current counter
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>PrinterBoardRef</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="get_PrinterBoardRef")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_PrinterBoardRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Get attribute PrinterBoardRef from server. In case of supported multiple server environment the case of different server ids have to be considered. Subscribes for service notification with Current counter
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <returns>PrinterBoardRef</returns>
        [OperationContractAttribute(Name = "get_PrinterBoardRef_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Int64 get_PrinterBoardRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the BoardSide state for an element
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">The value for the BoardSide property</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="set_BoardSide_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BoardSide_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the BoardSide state for an element
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">The value for the BoardSide property</param>
        [OperationContractAttribute(Name = "set_BoardSide_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_BoardSide_Int_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Sets the SetOrientationManually state for an element
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">The value for the SetOrientationManually property</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="set_SetOrientationManually")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SetOrientationManually(int nOid, int nParentId, int nServerId, bool value);

        /// <summary>
        /// Sets the SetOrientationManually state for an element
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">The value for the SetOrientationManually property</param>
        [OperationContractAttribute(Name = "set_SetOrientationManually_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_SetOrientationManually_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Sets the custom board orientation state for an element
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">The value for the CustomBoardOrientation property</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        [OperationContractAttribute(Name="set_CustomBoardOrientation_Int")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CustomBoardOrientation_Int(int nOid, int nParentId, int nServerId, int value);

        /// <summary>
        /// Sets the custom board orientation state for an element
        /// </summary>
        /// <param name="nOid">Object ID of PrinterBoardElement (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nParentId">ParentId of the requested attribute server side object (alias Target/Reference) (try casting to service side PrinterBoardElement if server and client share assembly)</param>
        /// <param name="nServerId">0 for the standard data otherwise one of the enum Architecture::SiplaceServerId::SiplaceServerId values</param>
        /// <param name="value">The value for the CustomBoardOrientation property</param>
        [OperationContractAttribute(Name = "set_CustomBoardOrientation_Int_Long")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_CustomBoardOrientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
