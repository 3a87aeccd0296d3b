namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateAllowableValueRequest", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    internal class CreateAllowableValueRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AllowableValueField;
        
        private ClaimType ClaimTypeField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string AllowableValue {
            get {
                return this.AllowableValueField;
            }
            set {
                this.AllowableValueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal ClaimType ClaimType {
            get {
                return this.ClaimTypeField;
            }
            set {
                this.ClaimTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CheckUniqueUserIdRequest", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    internal class CheckUniqueUserIdRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ClaimTypeNameField;
        
        private string UserIdField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string ClaimTypeName {
            get {
                return this.ClaimTypeNameField;
            }
            set {
                this.ClaimTypeNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UserId {
            get {
                return this.UserIdField;
            }
            set {
                this.UserIdField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.CollectionDataContractAttribute(Name="Products", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Data", ItemName="Products")]
    internal class Products : System.Collections.Generic.List<Product> {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetProductRequest", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    internal class GetProductRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int IdField;
        
        private string NameField;
        
        private string UniqueIdField;
        
        private string VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal int Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                this.UniqueIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateProductRequest", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    internal class CreateProductRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CompanyField;
        
        private string DescriptionField;
        
        private string NameField;
        
        private string UniqueIdField;
        
        private string VersionField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Company {
            get {
                return this.CompanyField;
            }
            set {
                this.CompanyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string UniqueId {
            get {
                return this.UniqueIdField;
            }
            set {
                this.UniqueIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Version {
            get {
                return this.VersionField;
            }
            set {
                this.VersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateRoleRequest", Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service")]
    internal class CreateRoleRequest : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AdGroupNameField;
        
        private string DescriptionField;
        
        private string NameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string AdGroupName {
            get {
                return this.AdGroupNameField;
            }
            set {
                this.AdGroupNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string Name {
            get {
                return this.NameField;
            }
            set {
                this.NameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllAccountsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Accounts Accounts;
        
        public GetAllAccountsResponse() {
        }
        
        public GetAllAccountsResponse(Accounts Accounts) {
            this.Accounts = Accounts;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAccountRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public GetAccountRequest GetAccountRequest;
        
        public GetAccountRequest1() {
        }
        
        public GetAccountRequest1(GetAccountRequest GetAccountRequest) {
            this.GetAccountRequest = GetAccountRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Account Account;
        
        public GetAccountResponse() {
        }
        
        public GetAccountResponse(Account Account) {
            this.Account = Account;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Account Account;
        
        public UpdateAccountRequest() {
        }
        
        public UpdateAccountRequest(Account Account) {
            this.Account = Account;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Account Account;
        
        public UpdateAccountResponse() {
        }
        
        public UpdateAccountResponse(Account Account) {
            this.Account = Account;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteAccountRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Account Account;
        
        public DeleteAccountRequest() {
        }
        
        public DeleteAccountRequest(Account Account) {
            this.Account = Account;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool Deleted;
        
        public DeleteAccountResponse() {
        }
        
        public DeleteAccountResponse(bool Deleted) {
            this.Deleted = Deleted;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateAccountRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public CreateAccountRequest CreateAccountRequest;
        
        public CreateAccountRequest1() {
        }
        
        public CreateAccountRequest1(CreateAccountRequest CreateAccountRequest) {
            this.CreateAccountRequest = CreateAccountRequest;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateAccountResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Account Account;
        
        public CreateAccountResponse() {
        }
        
        public CreateAccountResponse(Account Account) {
            this.Account = Account;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAccountForUserIdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public string UserId;
        
        public GetAccountForUserIdRequest() {
        }
        
        public GetAccountForUserIdRequest(string UserId) {
            this.UserId = UserId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAccountForUserIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Account Account;
        
        public GetAccountForUserIdResponse() {
        }
        
        public GetAccountForUserIdResponse(Account Account) {
            this.Account = Account;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAccountsForCustomUserIdRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public string UserId;
        
        public GetAccountsForCustomUserIdRequest() {
        }
        
        public GetAccountsForCustomUserIdRequest(string UserId) {
            this.UserId = UserId;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAccountsForCustomUserIdResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Accounts Accounts;
        
        public GetAccountsForCustomUserIdResponse() {
        }
        
        public GetAccountsForCustomUserIdResponse(Accounts Accounts) {
            this.Accounts = Accounts;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementAccountClient : System.ServiceModel.ClientBase<UserManagementAccount>, UserManagementAccount {
        
        public UserManagementAccountClient() {
        }
        
        public UserManagementAccountClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementAccountClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementAccountClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementAccountClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAllAccountsResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.GetAllAccounts(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllAccountsRequest request) {
            return base.Channel.GetAllAccounts(request);
        }
        
        public Accounts GetAllAccounts() {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllAccountsRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAllAccountsRequest();
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllAccountsResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).GetAllAccounts(inValue);
            return retVal.Accounts;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.GetAccount(Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountRequest1 request) {
            return base.Channel.GetAccount(request);
        }
        
        public Account GetAccount(GetAccountRequest GetAccountRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountRequest1();
            inValue.GetAccountRequest = GetAccountRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).GetAccount(inValue);
            return retVal.Account;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAccountResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.UpdateAccount(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAccountRequest request) {
            return base.Channel.UpdateAccount(request);
        }
        
        public void UpdateAccount(ref Account Account) {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAccountRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAccountRequest();
            inValue.Account = Account;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateAccountResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).UpdateAccount(inValue);
            Account = retVal.Account;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAccountResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.DeleteAccount(Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAccountRequest request) {
            return base.Channel.DeleteAccount(request);
        }
        
        public bool DeleteAccount(Account Account) {
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAccountRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAccountRequest();
            inValue.Account = Account;
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteAccountResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).DeleteAccount(inValue);
            return retVal.Deleted;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateAccountResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.CreateAccount(Cyretix.As.Oib.UserManagement.Proxy.References.CreateAccountRequest1 request) {
            return base.Channel.CreateAccount(request);
        }
        
        public Account CreateAccount(CreateAccountRequest CreateAccountRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateAccountRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateAccountRequest1();
            inValue.CreateAccountRequest = CreateAccountRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateAccountResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).CreateAccount(inValue);
            return retVal.Account;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountForUserIdResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.GetAccountForUserId(Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountForUserIdRequest request) {
            return base.Channel.GetAccountForUserId(request);
        }
        
        public Account GetAccountForUserId(string UserId) {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountForUserIdRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountForUserIdRequest();
            inValue.UserId = UserId;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountForUserIdResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).GetAccountForUserId(inValue);
            return retVal.Account;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountsForCustomUserIdResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount.GetAccountsForCustomUserId(Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountsForCustomUserIdRequest request) {
            return base.Channel.GetAccountsForCustomUserId(request);
        }
        
        public Accounts GetAccountsForCustomUserId(string UserId) {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountsForCustomUserIdRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountsForCustomUserIdRequest();
            inValue.UserId = UserId;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAccountsForCustomUserIdResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAccount)(this)).GetAccountsForCustomUserId(inValue);
            return retVal.Accounts;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ImportDataRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public string XmlData;
        
        public ImportDataRequest() {
        }
        
        public ImportDataRequest(string XmlData) {
            this.XmlData = XmlData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ImportJsonRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public ImportRoot JsonImportData;
        
        public ImportJsonRequest() {
        }
        
        public ImportJsonRequest(ImportRoot JsonImportData) {
            this.JsonImportData = JsonImportData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ImportJsonResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public ImportJsonResults ImportJsonResults;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public int ImportType;
        
        public ImportJsonResponse() {
        }
        
        public ImportJsonResponse(ImportJsonResults ImportJsonResults, int ImportType) {
            this.ImportJsonResults = ImportJsonResults;
            this.ImportType = ImportType;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class ExportDataResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public string XmlData;
        
        public ExportDataResponse() {
        }
        
        public ExportDataResponse(string XmlData) {
            this.XmlData = XmlData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class OIBCoreAndDbInfoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public OIBCoreAndDbInfo OIBCoreAndDbInfo;
        
        public OIBCoreAndDbInfoResponse() {
        }
        
        public OIBCoreAndDbInfoResponse(OIBCoreAndDbInfo OIBCoreAndDbInfo) {
            this.OIBCoreAndDbInfo = OIBCoreAndDbInfo;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    internal class UserManagementAdminClient : System.ServiceModel.ClientBase<UserManagementAdmin>, UserManagementAdmin {
        
        public UserManagementAdminClient() {
        }
        
        public UserManagementAdminClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserManagementAdminClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementAdminClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserManagementAdminClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.ImportDataResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin.ImportData(Cyretix.As.Oib.UserManagement.Proxy.References.ImportDataRequest request) {
            return base.Channel.ImportData(request);
        }
        
        public void ImportData(string XmlData) {
            Cyretix.As.Oib.UserManagement.Proxy.References.ImportDataRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.ImportDataRequest();
            inValue.XmlData = XmlData;
            ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin)(this)).ImportData(inValue);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin.ImportJson(Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonRequest request) {
            return base.Channel.ImportJson(request);
        }
        
        public ImportJsonResults ImportJson(ImportRoot JsonImportData, out int ImportType) {
            Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonRequest();
            inValue.JsonImportData = JsonImportData;
            Cyretix.As.Oib.UserManagement.Proxy.References.ImportJsonResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin)(this)).ImportJson(inValue);
            ImportType = retVal.ImportType;
            return retVal.ImportJsonResults;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.ExportDataResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin.ExportData(Cyretix.As.Oib.UserManagement.Proxy.References.ExportDataRequest request) {
            return base.Channel.ExportData(request);
        }
        
        public string ExportData() {
            Cyretix.As.Oib.UserManagement.Proxy.References.ExportDataRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.ExportDataRequest();
            Cyretix.As.Oib.UserManagement.Proxy.References.ExportDataResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin)(this)).ExportData(inValue);
            return retVal.XmlData;
        }
        
        public int CheckAlive() {
            return base.Channel.CheckAlive();
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.OIBCoreAndDbInfoResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin.GetOIBCoreAndDbInfo(Cyretix.As.Oib.UserManagement.Proxy.References.GetOIBCoreAndDbInfoRequest request) {
            return base.Channel.GetOIBCoreAndDbInfo(request);
        }
        
        public OIBCoreAndDbInfo GetOIBCoreAndDbInfo() {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetOIBCoreAndDbInfoRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetOIBCoreAndDbInfoRequest();
            Cyretix.As.Oib.UserManagement.Proxy.References.OIBCoreAndDbInfoResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin)(this)).GetOIBCoreAndDbInfo(inValue);
            return retVal.OIBCoreAndDbInfo;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.SynchronizeAdGroupsResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin.SynchronizeAdGroups(Cyretix.As.Oib.UserManagement.Proxy.References.SynchronizeAdGroupsRequest request) {
            return base.Channel.SynchronizeAdGroups(request);
        }
        
        public void SynchronizeAdGroups() {
            Cyretix.As.Oib.UserManagement.Proxy.References.SynchronizeAdGroupsRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.SynchronizeAdGroupsRequest();
            ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin)(this)).SynchronizeAdGroups(inValue);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetAllClaimTypesRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public GetAllClaimTypesRequest GetAllClaimTypesRequest;
        
        public GetAllClaimTypesRequest1() {
        }
        
        public GetAllClaimTypesRequest1(GetAllClaimTypesRequest GetAllClaimTypesRequest) {
            this.GetAllClaimTypesRequest = GetAllClaimTypesRequest;
        }
    }
}
