namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System;
    using System.CodeDom.Compiler;
    using System.Security.Permissions;
    using System.ServiceModel;
    using Cyretix.As.Oib.UserManagement.Common.Utilities;
    using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
    using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;

    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName = "Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin")]
    internal interface UserManagementAdmin
    {

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportData", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportDataResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportDataUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        ImportDataResponse ImportData(ImportDataRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportJson", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportJsonResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportJsonUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        ImportJsonResponse ImportJson(ImportJsonRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ExportData", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ExportDataResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ExportDataUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        ExportDataResponse ExportData(ExportDataRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/CheckAlive", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/CheckAliveResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/CheckAliveUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        int CheckAlive();

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/GetOIBCoreAndDbInfo", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/GetOIBCoreAndDbInfoResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/GetOIBCoreAndDbInfoUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        OIBCoreAndDbInfoResponse GetOIBCoreAndDbInfo(GetOIBCoreAndDbInfoRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/SynchronizeAdGroups", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/SynchronizeAdGroupsResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/SynchronizeAdGroupsUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        SynchronizeAdGroupsResponse SynchronizeAdGroups(SynchronizeAdGroupsRequest request);
    }
    
}
