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
    internal class GetAllProductsResponse {
        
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
    internal class GetProductRequest1 {
        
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
    internal class CreateProductRequest1 {
        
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


}
