namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllProductsRequest {
        
        public GetAllProductsRequest() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllProductsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Products Products;
        
        public GetAllProductsResponse() {
        }
        
        public GetAllProductsResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Products Products) {
            this.Products = Products;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetProductRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.GetProductRequest GetProductRequest;
        
        public GetProductRequest1() {
        }
        
        public GetProductRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.GetProductRequest GetProductRequest) {
            this.GetProductRequest = GetProductRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        public GetProductResponse() {
        }
        
        public GetProductResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            this.Product = Product;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateProductRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductRequest CreateProductRequest;
        
        public CreateProductRequest1() {
        }
        
        public CreateProductRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductRequest CreateProductRequest) {
            this.CreateProductRequest = CreateProductRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        public CreateProductResponse() {
        }
        
        public CreateProductResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            this.Product = Product;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateProductRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        public UpdateProductRequest() {
        }
        
        public UpdateProductRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            this.Product = Product;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        public UpdateProductResponse() {
        }
        
        public UpdateProductResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            this.Product = Product;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteProductRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        public DeleteProductRequest() {
        }
        
        public DeleteProductRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            this.Product = Product;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteProductResponse {
        
        public DeleteProductResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UserManagementProductClient : System.ServiceModel.ClientBase<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct>, Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct {
        
        public UserManagementProductClient() {
        }
        
        public UserManagementProductClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementProductClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementProductClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementProductClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAllProductsResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct.GetAllProducts(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllProductsRequest request) {
            return base.Channel.GetAllProducts(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Products GetAllProducts() {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllProductsRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAllProductsRequest();
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllProductsResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct)(this)).GetAllProducts(inValue);
            return retVal.Products;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetProductResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct.GetProduct(Cyretix.As.Oib.UserManagement.Proxy.References.GetProductRequest1 request) {
            return base.Channel.GetProduct(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product GetProduct(Cyretix.As.Oib.UserManagement.Proxy.References.GetProductRequest GetProductRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetProductRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetProductRequest1();
            inValue.GetProductRequest = GetProductRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetProductResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct)(this)).GetProduct(inValue);
            return retVal.Product;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct.CreateProduct(Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductRequest1 request) {
            return base.Channel.CreateProduct(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product CreateProduct(Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductRequest CreateProductRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductRequest1();
            inValue.CreateProductRequest = CreateProductRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateProductResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct)(this)).CreateProduct(inValue);
            return retVal.Product;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateProductResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct.UpdateProduct(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateProductRequest request) {
            return base.Channel.UpdateProduct(request);
        }
        
        public void UpdateProduct(ref Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateProductRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateProductRequest();
            inValue.Product = Product;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateProductResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct)(this)).UpdateProduct(inValue);
            Product = retVal.Product;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.DeleteProductResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct.DeleteProduct(Cyretix.As.Oib.UserManagement.Proxy.References.DeleteProductRequest request) {
            return base.Channel.DeleteProduct(request);
        }
        
        public void DeleteProduct(Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteProductRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.DeleteProductRequest();
            inValue.Product = Product;
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteProductResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementProduct)(this)).DeleteProduct(inValue);
        }
    }
}
