namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System;
    using System.CodeDom.Compiler;
    using System.Security.Permissions;
    using System.ServiceModel;
    using Cyretix.As.Oib.UserManagement.Common.Utilities;
    using Cyretix.As.Oib.UserManagement.Proxy.Business.Types;

    using EntityType = Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.EntityType;

    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName = "Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount")]
    internal interface UserManagementAccount
    {
        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementService/GetAllAccounts", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAllAccountsResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAllAccountsUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllAccountsResponse GetAllAccounts(GetAllAccountsRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementService/GetAccount", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAccountResponse GetAccount(GetAccountRequest1 request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementService/UpdateAccount", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/UpdateAccountResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/UpdateAccountUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateAccountResponse UpdateAccount(UpdateAccountRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementService/DeleteAccount", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/DeleteAccountResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/DeleteAccountUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteAccountResponse DeleteAccount(DeleteAccountRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementService/CreateAccount", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/CreateAccountResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/CreateAccountUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateAccountResponse CreateAccount(CreateAccountRequest1 request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountForUserId", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountForUserIdResponse")]
        GetAccountForUserIdResponse GetAccountForUserId(GetAccountForUserIdRequest request);
        

        [OperationContract(Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountsForCustomUserId", ReplyAction = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountsForCustomUserIdResponse"), FaultContract(typeof(UserManagementFault), Action = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetAccountsForCustomUserIdUserManagementFaultFault", Name = "UserManagementFault", Namespace = "http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAccountsForCustomUserIdResponse GetAccountsForCustomUserId(GetAccountsForCustomUserIdRequest request);

    }


}
