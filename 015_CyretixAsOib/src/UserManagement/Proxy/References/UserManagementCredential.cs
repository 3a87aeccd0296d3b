namespace Cyretix.As.Oib.UserManagement.Proxy.References
{
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateWindowsCredentialRequest", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateWindowsCredentialRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=2)]
        public string UserId;
        
        public CreateWindowsCredentialRequest()
        {
        }
        
        public CreateWindowsCredentialRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product, string UserId)
        {
            this.Account = Account;
            this.Product = Product;
            this.UserId = UserId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateWindowsCredentialResponse", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateWindowsCredentialResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public int CredentialId;
        
        public CreateWindowsCredentialResponse()
        {
        }
        
        public CreateWindowsCredentialResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, int CredentialId)
        {
            this.Account = Account;
            this.CredentialId = CredentialId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCustomLogonCredentialRequest", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateCustomLogonCredentialRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=2)]
        public string UserId;
        
        public CreateCustomLogonCredentialRequest()
        {
        }
        
        public CreateCustomLogonCredentialRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product, string UserId)
        {
            this.Account = Account;
            this.Product = Product;
            this.UserId = UserId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCustomLogonCredentialResponse", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateCustomLogonCredentialResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public int CredentialId;
        
        public CreateCustomLogonCredentialResponse()
        {
        }
        
        public CreateCustomLogonCredentialResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, int CredentialId)
        {
            this.Account = Account;
            this.CredentialId = CredentialId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserCredentialRequest", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateUserCredentialRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public bool IsLoginOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=2)]
        public string Password;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=3)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=4)]
        public string UserId;
        
        public CreateUserCredentialRequest()
        {
        }
        
        public CreateUserCredentialRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, bool IsLoginOnly, string Password, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product, string UserId)
        {
            this.Account = Account;
            this.IsLoginOnly = IsLoginOnly;
            this.Password = Password;
            this.Product = Product;
            this.UserId = UserId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateUserCredentialResponse", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateUserCredentialResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public int CredentialId;
        
        public CreateUserCredentialResponse()
        {
        }
        
        public CreateUserCredentialResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, int CredentialId)
        {
            this.Account = Account;
            this.CredentialId = CredentialId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCustomCredentialRequest", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateCustomCredentialRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public bool IsLoginOnly;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=2)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Product Product;
        
        public CreateCustomCredentialRequest()
        {
        }
        
        public CreateCustomCredentialRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, bool IsLoginOnly, Cyretix.As.Oib.UserManagement.Proxy.References.Product Product)
        {
            this.Account = Account;
            this.IsLoginOnly = IsLoginOnly;
            this.Product = Product;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="CreateCustomCredentialResponse", WrapperNamespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", IsWrapped=true)]
    internal class CreateCustomCredentialResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Account Account;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public int CredentialId;
        
        public CreateCustomCredentialResponse()
        {
        }
        
        public CreateCustomCredentialResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Account Account, int CredentialId)
        {
            this.Account = Account;
            this.CredentialId = CredentialId;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateCredentialRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential;
        
        public UpdateCredentialRequest()
        {
        }
        
        public UpdateCredentialRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential)
        {
            this.Credential = Credential;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateCredentialResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential;
        
        public UpdateCredentialResponse()
        {
        }
        
        public UpdateCredentialResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential)
        {
            this.Credential = Credential;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteCredentialRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential;
        
        public DeleteCredentialRequest()
        {
        }
        
        public DeleteCredentialRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Credential Credential)
        {
            this.Credential = Credential;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class DeleteCredentialResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool Deleted;
        
        public DeleteCredentialResponse()
        {
        }
        
        public DeleteCredentialResponse(bool Deleted)
        {
            this.Deleted = Deleted;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CheckUniqueUserIdRequest1
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdRequest CheckUniqueUserIdRequest;
        
        public CheckUniqueUserIdRequest1()
        {
        }
        
        public CheckUniqueUserIdRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.CheckUniqueUserIdRequest CheckUniqueUserIdRequest)
        {
            this.CheckUniqueUserIdRequest = CheckUniqueUserIdRequest;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CheckUniqueUserIdResponse
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public bool IsUnique;
        
        public CheckUniqueUserIdResponse()
        {
        }
        
        public CheckUniqueUserIdResponse(bool IsUnique)
        {
            this.IsUnique = IsUnique;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class UpdateUserCredentialPasswordRequest
    {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public string NewPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=1)]
        public string OldPassword;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=2)]
        public string UserName;
        
        public UpdateUserCredentialPasswordRequest()
        {
        }
        
        public UpdateUserCredentialPasswordRequest(string NewPassword, string OldPassword, string UserName)
        {
            this.NewPassword = NewPassword;
            this.OldPassword = OldPassword;
            this.UserName = UserName;
        }
    }
}
