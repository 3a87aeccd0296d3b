namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount")]
    internal interface UserManagementAccount {
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllAccountsResponse) of message GetAllAccountsResponse does not match the default value (GetAllAccounts)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementSer" +
            "vice/GetAllAccounts", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/" +
            "GetAllAccountsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccou" +
            "nt/GetAllAccountsUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllAccountsResponse GetAllAccounts(GetAllAccountsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAccountResponse) of message GetAccountResponse does not match the default value (GetAccount)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementSer" +
            "vice/GetAccount", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/GetA" +
            "ccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccou" +
            "nt/GetAccountUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAccountResponse GetAccount(GetAccountRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateAccountResponse) of message UpdateAccountResponse does not match the default value (UpdateAccount)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementSer" +
            "vice/UpdateAccount", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/Up" +
            "dateAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccou" +
            "nt/UpdateAccountUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateAccountResponse UpdateAccount(UpdateAccountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteAccountResponse) of message DeleteAccountResponse does not match the default value (DeleteAccount)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementSer" +
            "vice/DeleteAccount", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/De" +
            "leteAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccou" +
            "nt/DeleteAccountUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteAccountResponse DeleteAccount(DeleteAccountRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateAccountResponse) of message CreateAccountResponse does not match the default value (CreateAccount)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementSer" +
            "vice/CreateAccount", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccount/Cr" +
            "eateAccountResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccou" +
            "nt/CreateAccountUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateAccountResponse CreateAccount(CreateAccountRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAccountForUserIdResponse) of message GetAccountForUserIdResponse does not match the default value (GetAccountForUserId)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAcc" +
            "ount/GetAccountForUserId", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccoun" +
            "t/GetAccountForUserIdResponse")]
        GetAccountForUserIdResponse GetAccountForUserId(GetAccountForUserIdRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAccountsForCustomUserIdResponse) of message GetAccountsForCustomUserIdResponse does not match the default value (GetAccountsForCustomUserId)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAcc" +
            "ount/GetAccountsForCustomUserId", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccoun" +
            "t/GetAccountsForCustomUserIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAccou" +
            "nt/GetAccountsForCustomUserIdUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAccountsForCustomUserIdResponse GetAccountsForCustomUserId(GetAccountsForCustomUserIdRequest request);
    }
}
