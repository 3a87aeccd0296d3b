namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System;
    using System.CodeDom.Compiler;
    using System.Security.Permissions;
    using System.ServiceModel;
    using Cyretix.As.Oib.UserManagement.Common.Utilities;

    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName = "Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType")]
    internal interface UserManagementClaimType
    {
        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimTypeService/GetAllClaimTypes", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetAllClaimTypesResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetAllClaimTypesUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllClaimTypesResponse GetAllClaimTypes(GetAllClaimTypesRequest1 request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimTypeService/GetClaimType", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetClaimTypeResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetClaimTypeUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetClaimTypeResponse GetClaimType(GetClaimTypeRequest1 request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimTypeService/CreateClaimType", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/CreateClaimTypeResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/CreateClaimTypeUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateClaimTypeResponse CreateClaimType(CreateClaimTypeRequest1 request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimTypeService/UpdateClaimType", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/UpdateClaimTypeResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/UpdateClaimTypeUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateClaimTypeResponse UpdateClaimType(UpdateClaimTypeRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimTypeService/DeleteClaimType", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/DeleteClaimTypeResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/DeleteClaimTypeUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteClaimTypeResponse DeleteClaimType(DeleteClaimTypeRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/CreateAllowableValue", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/CreateAllowableValueResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/CreateAllowableValueUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateAllowableValueResponse CreateAllowableValue(CreateAllowableValueRequest1 request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/UpdateAllowableValue", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/UpdateAllowableValueResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/UpdateAllowableValueUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateAllowableValueResponse UpdateAllowableValue(UpdateAllowableValueRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/DeleteAllowableValue", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/DeleteAllowableValueResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/DeleteAllowableValueUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteAllowableValueResponse DeleteAllowableValue(DeleteAllowableValueRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetAllowableValue", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetAllowableValueResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementClaimType/GetAllowableValueUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllowableValueResponse GetAllowableValue(GetAllowableValueRequest1 request);
    }
}
