namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct")]
    public interface UserManagementProduct {
        
        // CODEGEN: Generating message contract since the wrapper name (GetAllProductsResponse) of message GetAllProductsResponse does not match the default value (GetAllProducts)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementPro" +
            "ductService/GetAllProducts", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/GetAllProductsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/GetAllProductsUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllProductsResponse GetAllProducts(GetAllProductsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetProductResponse) of message GetProductResponse does not match the default value (GetProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementPro" +
            "ductService/GetProduct", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementPro" +
            "duct/GetProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/GetProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetProductResponse GetProduct(GetProductRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateProductResponse) of message CreateProductResponse does not match the default value (CreateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementPro" +
            "ductService/CreateProduct", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/CreateProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/CreateProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateProductResponse CreateProduct(CreateProductRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (UpdateProductResponse) of message UpdateProductResponse does not match the default value (UpdateProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementPro" +
            "ductService/UpdateProduct", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/UpdateProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/UpdateProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateProductResponse UpdateProduct(UpdateProductRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (DeleteProductResponse) of message DeleteProductResponse does not match the default value (DeleteProduct)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementPro" +
            "ductService/DeleteProduct", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/DeleteProductResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagement" +
            "Product/DeleteProductUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteProductResponse DeleteProduct(DeleteProductRequest request);
    }
}
