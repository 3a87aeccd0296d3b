namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UserManagementCredentialClient : System.ServiceModel.ClientBase<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential>, Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential {
        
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
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateWindowsCredentialResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.CreateWindowsCredential(Cyretix.As.Oib.UserManagement.Proxy.References.CreateWindowsCredentialRequest request) {
            return base.Channel.CreateWindowsCredential(request);
        }
        
        public int CreateWindowsCredential(ref Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product, string UserId) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateWindowsCredentialRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateWindowsCredentialRequest();
            inValue.Account = Account;
            inValue.Product = Product;
            inValue.UserId = UserId;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateWindowsCredentialResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).CreateWindowsCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateUserCredentialResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.CreateUserCredential(Cyretix.As.Oib.UserManagement.Proxy.References.CreateUserCredentialRequest request) {
            return base.Channel.CreateUserCredential(request);
        }
        
        public int CreateUserCredential(ref Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, bool IsLoginOnly, string Password, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product, string UserId) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateUserCredentialRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateUserCredentialRequest();
            inValue.Account = Account;
            inValue.IsLoginOnly = IsLoginOnly;
            inValue.Password = Password;
            inValue.Product = Product;
            inValue.UserId = UserId;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateUserCredentialResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).CreateUserCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateCustomCredentialResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.CreateCustomCredential(Cyretix.As.Oib.UserManagement.Proxy.References.CreateCustomCredentialRequest request) {
            return base.Channel.CreateCustomCredential(request);
        }
        
        public int CreateCustomCredential(ref Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, bool IsLoginOnly, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateCustomCredentialRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateCustomCredentialRequest();
            inValue.Account = Account;
            inValue.IsLoginOnly = IsLoginOnly;
            inValue.Product = Product;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateCustomCredentialResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).CreateCustomCredential(inValue);
            Account = retVal.Account;
            return retVal.CredentialId;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateCredentialResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.UpdateCredential(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateCredentialRequest request) {
            return base.Channel.UpdateCredential(request);
        }
        
        public void UpdateCredential(ref Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential) {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateCredentialRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateCredentialRequest();
            inValue.Credential = Credential;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateCredentialResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).UpdateCredential(inValue);
            Credential = retVal.Credential;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.DeleteCredentialResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.DeleteCredential(Cyretix.As.Oib.UserManagement.Proxy.References.DeleteCredentialRequest request) {
            return base.Channel.DeleteCredential(request);
        }
        
        public void DeleteCredential(Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential) {
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteCredentialRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.DeleteCredentialRequest();
            inValue.Credential = Credential;
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteCredentialResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).DeleteCredential(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.CheckUniqueUserId(Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdRequest1 request) {
            return base.Channel.CheckUniqueUserId(request);
        }
        
        public bool CheckUniqueUserId(Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdRequest CheckUniqueUserIdRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdRequest1();
            inValue.CheckUniqueUserIdRequest = CheckUniqueUserIdRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).CheckUniqueUserId(inValue);
            return retVal.IsUnique;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateUserCredentialPasswordResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential.UpdateUserCredentialPassword(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateUserCredentialPasswordRequest request) {
            return base.Channel.UpdateUserCredentialPassword(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Credential UpdateUserCredentialPassword(string NewPassword, string OldPassword, string UserName) {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateUserCredentialPasswordRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateUserCredentialPasswordRequest();
            inValue.NewPassword = NewPassword;
            inValue.OldPassword = OldPassword;
            inValue.UserName = UserName;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateUserCredentialPasswordResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementCredential)(this)).UpdateUserCredentialPassword(inValue);
            return retVal.Credential;
        }
    }
}
