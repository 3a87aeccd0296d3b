namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential")]
    public interface UserManagementCredential {
        
        // CODEGEN: Generating message contract since the wrapper name (CreateWindowsCredentialResponse) of message CreateWindowsCredentialResponse does not match the default value (CreateWindowsCredential)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/" +
            "CreateWindowsCredential", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/CreateWindowsCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/CreateWindowsCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateWindowsCredentialResponse CreateWindowsCredential(CreateWindowsCredentialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateUserCredentialResponse) of message CreateUserCredentialResponse does not match the default value (CreateUserCredential)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/" +
            "CreateUserCredential", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/CreateUserCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/CreateUserCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateUserCredentialResponse CreateUserCredential(CreateUserCredentialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateCustomCredentialResponse) of message CreateCustomCredentialResponse does not match the default value (CreateCustomCredential)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/" +
            "CreateCustomCredential", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/CreateCustomCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/CreateCustomCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateCustomCredentialResponse CreateCustomCredential(CreateCustomCredentialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateCredentialResponse) of message UpdateCredentialResponse does not match the default value (UpdateCredential)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/" +
            "UpdateCredential", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCre" +
            "dential/UpdateCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/UpdateCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateCredentialResponse UpdateCredential(UpdateCredentialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteCredentialResponse) of message DeleteCredentialResponse does not match the default value (DeleteCredential)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/" +
            "DeleteCredential", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/" +
            "DeleteCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/DeleteCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteCredentialResponse DeleteCredential(DeleteCredentialRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckUniqueUserIdResponse) of message CheckUniqueUserIdResponse does not match the default value (CheckUniqueUserId)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCre" +
            "dential/CheckUniqueUserId", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/CheckUniqueUserIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/CheckUniqueUserIdUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CheckUniqueUserIdResponse CheckUniqueUserId(CheckUniqueUserIdRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateUserCredentialPasswordResponse) of message UpdateUserCredentialPasswordResponse does not match the default value (UpdateUserCredentialPassword)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCre" +
            "dential/UpdateUserCredentialPassword", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/UpdateUserCredentialPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCrede" +
            "ntial/UpdateUserCredentialPasswordUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateUserCredentialPasswordResponse UpdateUserCredentialPassword(UpdateUserCredentialPasswordRequest request);
    }
}
