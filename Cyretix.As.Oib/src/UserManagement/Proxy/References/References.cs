namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential")]
    internal interface UserManagementCredential {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/CreateW" +
            "indowsCredential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateWindowsCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateWindowsCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateWindowsCredentialResponse CreateWindowsCredential(CreateWindowsCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/CreateC" +
            "ustomLogonCredential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateCustomLogonCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateCustomLogonCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateCustomLogonCredentialResponse CreateCustomLogonCredential(CreateCustomLogonCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/CreateU" +
            "serCredential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateUserCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateUserCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateUserCredentialResponse CreateUserCredential(CreateUserCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/CreateS" +
            "impleUserCredential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateSimpleUserCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateSimpleUserCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateUserCredentialResponse CreateSimpleUserCredential(CreateUserCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/CreateC" +
            "ustomCredential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateCustomCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/C" +
            "reateCustomCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateCustomCredentialResponse CreateCustomCredential(CreateCustomCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/UpdateC" +
            "redential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/U" +
            "pdateCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/U" +
            "pdateCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateCredentialResponse UpdateCredential(UpdateCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/ServiceContract1/DeleteC" +
            "redential", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/D" +
            "eleteCredentialResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCredential/D" +
            "eleteCredentialUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteCredentialResponse DeleteCredential(DeleteCredentialRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/CheckUniqueUserId", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/CheckUniqueUserIdResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/CheckUniqueUserIdUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CheckUniqueUserIdResponse CheckUniqueUserId(CheckUniqueUserIdRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/UpdateUserCredentialPassword", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/UpdateUserCredentialPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementCreden" +
            "tial/UpdateUserCredentialPasswordUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateUserCredentialPasswordResponse UpdateUserCredentialPassword(UpdateUserCredentialPasswordRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct")]
    internal interface UserManagementProduct {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProductS" +
            "ervice/GetAllProducts", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/GetAllProductsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/GetAllProductsUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllProductsResponse GetAllProducts(GetAllProductsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProductS" +
            "ervice/GetProduct", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/GetProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/GetProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetProductResponse GetProduct(GetProductRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProductS" +
            "ervice/CreateProduct", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/CreateProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/CreateProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateProductResponse CreateProduct(CreateProductRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProductS" +
            "ervice/UpdateProduct", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/UpdateProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/UpdateProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateProductResponse UpdateProduct(UpdateProductRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProductS" +
            "ervice/DeleteProduct", ReplyAction="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/DeleteProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementProduc" +
            "t/DeleteProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteProductResponse DeleteProduct(DeleteProductRequest request);
    }
    
    
}
