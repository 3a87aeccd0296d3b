namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateUserCredentialPasswordResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Credential Credential;
        
        public UpdateUserCredentialPasswordResponse() {
        }
        
        public UpdateUserCredentialPasswordResponse(Credential Credential) {
            this.Credential = Credential;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementCredentialClient : System.ServiceModel.ClientBase<UserManagementCredential>, UserManagementCredential {
        
        public UserManagementCredentialClient() {
        }
        
        public UserManagementCredentialClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementCredentialClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementCredentialClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementCredentialClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateWindowsCredentialResponse UserManagementCredential.CreateWindowsCredential(CreateWindowsCredentialRequest request) {
            return this.Channel.CreateWindowsCredential(request);
        }
        
        public int CreateWindowsCredential(ref Account Account, Product Product, string UserId) {
            CreateWindowsCredentialRequest inValue = new CreateWindowsCredentialRequest();
            inValue.Account = Account;
            inValue.Product = Product;
            inValue.UserId = UserId;
            CreateWindowsCredentialResponse retVal = ((UserManagementCredential)(this)).CreateWindowsCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCustomLogonCredentialResponse UserManagementCredential.CreateCustomLogonCredential(CreateCustomLogonCredentialRequest request) {
            return this.Channel.CreateCustomLogonCredential(request);
        }
        
        public int CreateCustomLogonCredential(ref Account Account, Product Product, string UserId) {
            CreateCustomLogonCredentialRequest inValue = new CreateCustomLogonCredentialRequest();
            inValue.Account = Account;
            inValue.Product = Product;
            inValue.UserId = UserId;
            CreateCustomLogonCredentialResponse retVal = ((UserManagementCredential)(this)).CreateCustomLogonCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateUserCredentialResponse UserManagementCredential.CreateUserCredential(CreateUserCredentialRequest request) {
            return this.Channel.CreateUserCredential(request);
        }
        
        public int CreateUserCredential(ref Account Account, bool IsLoginOnly, string Password, Product Product, string UserId) {
            CreateUserCredentialRequest inValue = new CreateUserCredentialRequest();
            inValue.Account = Account;
            inValue.IsLoginOnly = IsLoginOnly;
            inValue.Password = Password;
            inValue.Product = Product;
            inValue.UserId = UserId;
            CreateUserCredentialResponse retVal = ((UserManagementCredential)(this)).CreateUserCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateUserCredentialResponse UserManagementCredential.CreateSimpleUserCredential(CreateUserCredentialRequest request) {
            return this.Channel.CreateSimpleUserCredential(request);
        }
        
        public int CreateSimpleUserCredential(ref Account Account, bool IsLoginOnly, string Password, Product Product, string UserId) {
            CreateUserCredentialRequest inValue = new CreateUserCredentialRequest();
            inValue.Account = Account;
            inValue.IsLoginOnly = IsLoginOnly;
            inValue.Password = Password;
            inValue.Product = Product;
            inValue.UserId = UserId;
            CreateUserCredentialResponse retVal = ((UserManagementCredential)(this)).CreateSimpleUserCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateCustomCredentialResponse UserManagementCredential.CreateCustomCredential(CreateCustomCredentialRequest request) {
            return this.Channel.CreateCustomCredential(request);
        }
        
        public int CreateCustomCredential(ref Account Account, bool IsLoginOnly, Product Product) {
            CreateCustomCredentialRequest inValue = new CreateCustomCredentialRequest();
            inValue.Account = Account;
            inValue.IsLoginOnly = IsLoginOnly;
            inValue.Product = Product;
            CreateCustomCredentialResponse retVal = ((UserManagementCredential)(this)).CreateCustomCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateCredentialResponse UserManagementCredential.UpdateCredential(UpdateCredentialRequest request) {
            return this.Channel.UpdateCredential(request);
        }
        
        public void UpdateCredential(ref Credential Credential) {
            UpdateCredentialRequest inValue = new UpdateCredentialRequest();
            inValue.Credential = Credential;
            UpdateCredentialResponse retVal = ((UserManagementCredential)(this)).UpdateCredential(inValue);
            Credential = retVal.Credential;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteCredentialResponse UserManagementCredential.DeleteCredential(DeleteCredentialRequest request) {
            return this.Channel.DeleteCredential(request);
        }
        
        public bool DeleteCredential(Credential Credential) {
            DeleteCredentialRequest inValue = new DeleteCredentialRequest();
            inValue.Credential = Credential;
            return ((UserManagementCredential)(this)).DeleteCredential(inValue).Deleted;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CheckUniqueUserIdResponse UserManagementCredential.CheckUniqueUserId(CheckUniqueUserIdRequest1 request) {
            return this.Channel.CheckUniqueUserId(request);
        }
        
        public bool CheckUniqueUserId(CheckUniqueUserIdRequest CheckUniqueUserIdRequest) {
            CheckUniqueUserIdRequest1 inValue = new CheckUniqueUserIdRequest1();
            inValue.CheckUniqueUserIdRequest = CheckUniqueUserIdRequest;
            return ((UserManagementCredential)(this)).CheckUniqueUserId(inValue).IsUnique;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateUserCredentialPasswordResponse UserManagementCredential.UpdateUserCredentialPassword(UpdateUserCredentialPasswordRequest request) {
            return this.Channel.UpdateUserCredentialPassword(request);
        }
        
        public Credential UpdateUserCredentialPassword(string NewPassword, string OldPassword, string UserName) {
            UpdateUserCredentialPasswordRequest inValue = new UpdateUserCredentialPasswordRequest();
            inValue.NewPassword = NewPassword;
            inValue.OldPassword = OldPassword;
            inValue.UserName = UserName;
            UpdateUserCredentialPasswordResponse retVal = ((UserManagementCredential)(this)).UpdateUserCredentialPassword(inValue);
            return retVal.Credential;
        }
    }










    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteProductResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool Deleted;
        
        public DeleteProductResponse() {
        }
        
        public DeleteProductResponse(bool Deleted) {
            this.Deleted = Deleted;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementProductClient : System.ServiceModel.ClientBase<UserManagementProduct>, UserManagementProduct {
        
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
        GetAllProductsResponse UserManagementProduct.GetAllProducts(GetAllProductsRequest request) {
            return this.Channel.GetAllProducts(request);
        }
        
        public Products GetAllProducts() {
            GetAllProductsRequest inValue = new GetAllProductsRequest();
            GetAllProductsResponse retVal = ((UserManagementProduct)(this)).GetAllProducts(inValue);
            return retVal.Products;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetProductResponse UserManagementProduct.GetProduct(GetProductRequest1 request) {
            return this.Channel.GetProduct(request);
        }
        
        public Product GetProduct(GetProductRequest GetProductRequest) {
            GetProductRequest1 inValue = new GetProductRequest1();
            inValue.GetProductRequest = GetProductRequest;
            GetProductResponse retVal = ((UserManagementProduct)(this)).GetProduct(inValue);
            return retVal.Product;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateProductResponse UserManagementProduct.CreateProduct(CreateProductRequest1 request) {
            return this.Channel.CreateProduct(request);
        }
        
        public Product CreateProduct(CreateProductRequest CreateProductRequest) {
            CreateProductRequest1 inValue = new CreateProductRequest1();
            inValue.CreateProductRequest = CreateProductRequest;
            CreateProductResponse retVal = ((UserManagementProduct)(this)).CreateProduct(inValue);
            return retVal.Product;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateProductResponse UserManagementProduct.UpdateProduct(UpdateProductRequest request) {
            return this.Channel.UpdateProduct(request);
        }
        
        public void UpdateProduct(ref Product Product) {
            UpdateProductRequest inValue = new UpdateProductRequest();
            inValue.Product = Product;
            UpdateProductResponse retVal = ((UserManagementProduct)(this)).UpdateProduct(inValue);
            Product = retVal.Product;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteProductResponse UserManagementProduct.DeleteProduct(DeleteProductRequest request) {
            return this.Channel.DeleteProduct(request);
        }
        
        public bool DeleteProduct(Product Product) {
            DeleteProductRequest inValue = new DeleteProductRequest();
            inValue.Product = Product;
            return ((UserManagementProduct)(this)).DeleteProduct(inValue).Deleted;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllowableValuesRequest {

        public GetAllowableValuesRequest() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllowableValuesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public AllowableValues AllowableValues;
        
        public GetAllowableValuesResponse() {
        }
        
        public GetAllowableValuesResponse(AllowableValues AllowableValues) {
            this.AllowableValues = AllowableValues;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementAllowableValueClient : System.ServiceModel.ClientBase<UserManagementAllowableValue>, UserManagementAllowableValue {
        
        public UserManagementAllowableValueClient() {
        }
        
        public UserManagementAllowableValueClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementAllowableValueClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementAllowableValueClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementAllowableValueClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllowableValuesResponse UserManagementAllowableValue.GetAllowableValues(GetAllowableValuesRequest request) {
            return this.Channel.GetAllowableValues(request);
        }
        
        public AllowableValues GetAllowableValues() {
            GetAllowableValuesRequest inValue = new GetAllowableValuesRequest();
            GetAllowableValuesResponse retVal = ((UserManagementAllowableValue)(this)).GetAllowableValues(inValue);
            return retVal.AllowableValues;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteAllowableValueResponse UserManagementAllowableValue.DeleteAllowableValue(DeleteAllowableValueRequest request) {
            return this.Channel.DeleteAllowableValue(request);
        }
        
        public bool DeleteAllowableValue(AllowableValue AllowableValue) {
            DeleteAllowableValueRequest inValue = new DeleteAllowableValueRequest();
            inValue.AllowableValue = AllowableValue;
            return ((UserManagementAllowableValue)(this)).DeleteAllowableValue(inValue).Deleted;
        }
    }










    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteRoleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool Deleted;
        
        public DeleteRoleResponse() {
        }
        
        public DeleteRoleResponse(bool Deleted) {
            this.Deleted = Deleted;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementRoleClient : System.ServiceModel.ClientBase<UserManagementRole>, UserManagementRole {
        
        public UserManagementRoleClient() {
        }
        
        public UserManagementRoleClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementRoleClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementRoleClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementRoleClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetAllRolesResponse UserManagementRole.GetAllRoles(GetAllRolesRequest request) {
            return this.Channel.GetAllRoles(request);
        }
        
        public Roles GetAllRoles() {
            GetAllRolesRequest inValue = new GetAllRolesRequest();
            GetAllRolesResponse retVal = ((UserManagementRole)(this)).GetAllRoles(inValue);
            return retVal.Roles;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRoleResponse UserManagementRole.GetRole(GetRoleRequest1 request) {
            return this.Channel.GetRole(request);
        }
        
        public Role GetRole(GetRoleRequest GetRoleRequest) {
            GetRoleRequest1 inValue = new GetRoleRequest1();
            inValue.GetRoleRequest = GetRoleRequest;
            GetRoleResponse retVal = ((UserManagementRole)(this)).GetRole(inValue);
            return retVal.Role;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        CreateRoleResponse UserManagementRole.CreateRole(CreateRoleRequest1 request) {
            return this.Channel.CreateRole(request);
        }
        
        public Role CreateRole(CreateRoleRequest CreateRoleRequest) {
            CreateRoleRequest1 inValue = new CreateRoleRequest1();
            inValue.CreateRoleRequest = CreateRoleRequest;
            CreateRoleResponse retVal = ((UserManagementRole)(this)).CreateRole(inValue);
            return retVal.Role;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UpdateRoleResponse UserManagementRole.UpdateRole(UpdateRoleRequest request) {
            return this.Channel.UpdateRole(request);
        }
        
        public void UpdateRole(ref Role Role) {
            UpdateRoleRequest inValue = new UpdateRoleRequest();
            inValue.Role = Role;
            UpdateRoleResponse retVal = ((UserManagementRole)(this)).UpdateRole(inValue);
            Role = retVal.Role;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DeleteRoleResponse UserManagementRole.DeleteRole(DeleteRoleRequest request) {
            return this.Channel.DeleteRole(request);
        }
        
        public bool DeleteRole(Role Role) {
            DeleteRoleRequest inValue = new DeleteRoleRequest();
            inValue.Role = Role;
            return ((UserManagementRole)(this)).DeleteRole(inValue).Deleted;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetSettingsRequest {

        public GetSettingsRequest() {
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class SettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Settings Settings;
        
        public SettingsResponse() {
        }
        
        public SettingsResponse(Settings Settings) {
            this.Settings = Settings;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class SettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Settings Settings;
        
        public SettingsRequest() {
        }
        
        public SettingsRequest(Settings Settings) {
            this.Settings = Settings;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementSettingsClient : System.ServiceModel.ClientBase<UserManagementSettings>, UserManagementSettings {
        
        public UserManagementSettingsClient() {
        }
        
        public UserManagementSettingsClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementSettingsClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementSettingsClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementSettingsClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SettingsResponse UserManagementSettings.GetSettings(GetSettingsRequest request) {
            return this.Channel.GetSettings(request);
        }
        
        public Settings GetSettings() {
            GetSettingsRequest inValue = new GetSettingsRequest();
            SettingsResponse retVal = ((UserManagementSettings)(this)).GetSettings(inValue);
            return retVal.Settings;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SettingsResponse UserManagementSettings.SetSettings(SettingsRequest request) {
            return this.Channel.SetSettings(request);
        }
        
        public void SetSettings(ref Settings Settings) {
            SettingsRequest inValue = new SettingsRequest();
            inValue.Settings = Settings;
            SettingsResponse retVal = ((UserManagementSettings)(this)).SetSettings(inValue);
            Settings = retVal.Settings;
        }
    }
}
