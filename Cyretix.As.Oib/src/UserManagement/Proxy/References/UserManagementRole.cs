namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllRolesRequest {
        
        public GetAllRolesRequest() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetAllRolesResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Roles Roles;
        
        public GetAllRolesResponse() {
        }
        
        public GetAllRolesResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Roles Roles) {
            this.Roles = Roles;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class GetRoleRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleRequest GetRoleRequest;
        
        public GetRoleRequest1() {
        }
        
        public GetRoleRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleRequest GetRoleRequest) {
            this.GetRoleRequest = GetRoleRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetRoleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role Role;
        
        public GetRoleResponse() {
        }
        
        public GetRoleResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            this.Role = Role;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    internal class CreateRoleRequest1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleRequest CreateRoleRequest;
        
        public CreateRoleRequest1() {
        }
        
        public CreateRoleRequest1(Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleRequest CreateRoleRequest) {
            this.CreateRoleRequest = CreateRoleRequest;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class CreateRoleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role Role;
        
        public CreateRoleResponse() {
        }
        
        public CreateRoleResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            this.Role = Role;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateRoleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role Role;
        
        public UpdateRoleRequest() {
        }
        
        public UpdateRoleRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            this.Role = Role;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class UpdateRoleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role Role;
        
        public UpdateRoleResponse() {
        }
        
        public UpdateRoleResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            this.Role = Role;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteRoleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role Role;
        
        public DeleteRoleRequest() {
        }
        
        public DeleteRoleRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            this.Role = Role;
        }
    }


}
