namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementClaimType")]
    internal interface UserManagementClaimType {
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllClaimTypesResponse) of message GetAllClaimTypesResponse does not match the default value (GetAllClaimTypes)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imTypeService/GetAllClaimTypes", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/GetAllClaimTypesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/GetAllClaimTypesUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllClaimTypesResponse GetAllClaimTypes(GetAllClaimTypesRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetClaimTypeResponse) of message GetClaimTypeResponse does not match the default value (GetClaimType)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imTypeService/GetClaimType", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/GetClaimTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/GetClaimTypeUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetClaimTypeResponse GetClaimType(GetClaimTypeRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateClaimTypeResponse) of message CreateClaimTypeResponse does not match the default value (CreateClaimType)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imTypeService/CreateClaimType", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/CreateClaimTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/CreateClaimTypeUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateClaimTypeResponse CreateClaimType(CreateClaimTypeRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateClaimTypeResponse) of message UpdateClaimTypeResponse does not match the default value (UpdateClaimType)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imTypeService/UpdateClaimType", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/UpdateClaimTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/UpdateClaimTypeUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateClaimTypeResponse UpdateClaimType(UpdateClaimTypeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteClaimTypeResponse) of message DeleteClaimTypeResponse does not match the default value (DeleteClaimType)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imTypeService/DeleteClaimType", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/DeleteClaimTypeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagemen" +
            "tClaimType/DeleteClaimTypeUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteClaimTypeResponse DeleteClaimType(DeleteClaimTypeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateAllowableValueResponse) of message CreateAllowableValueResponse does not match the default value (CreateAllowableValue)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imType/CreateAllowableValue", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/CreateAllowableValueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/CreateAllowableValueUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateAllowableValueResponse CreateAllowableValue(CreateAllowableValueRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateAllowableValueResponse) of message UpdateAllowableValueResponse does not match the default value (UpdateAllowableValue)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imType/UpdateAllowableValue", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/UpdateAllowableValueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/UpdateAllowableValueUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateAllowableValueResponse UpdateAllowableValue(UpdateAllowableValueRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteAllowableValueResponse) of message DeleteAllowableValueResponse does not match the default value (DeleteAllowableValue)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imType/DeleteAllowableValue", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/DeleteAllowableValueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/DeleteAllowableValueUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteAllowableValueResponse DeleteAllowableValue(DeleteAllowableValueRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllowableValueResponse) of message GetAllowableValueResponse does not match the default value (GetAllowableValue)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCla" +
            "imType/GetAllowableValue", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/GetAllowableValueResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "ClaimType/GetAllowableValueUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllowableValueResponse GetAllowableValue(GetAllowableValueRequest1 request);
    }
}
