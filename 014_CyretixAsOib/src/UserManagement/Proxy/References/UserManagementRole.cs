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
    public class GetRoleRequest1 {
        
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
    public class CreateRoleRequest1 {
        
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

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class DeleteRoleResponse {
        
        public DeleteRoleResponse() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UserManagementRoleClient : System.ServiceModel.ClientBase<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole>, Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole {
        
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
        Cyretix.As.Oib.UserManagement.Proxy.References.GetAllRolesResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole.GetAllRoles(Cyretix.As.Oib.UserManagement.Proxy.References.GetAllRolesRequest request) {
            return base.Channel.GetAllRoles(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Roles GetAllRoles() {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllRolesRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetAllRolesRequest();
            Cyretix.As.Oib.UserManagement.Proxy.References.GetAllRolesResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole)(this)).GetAllRoles(inValue);
            return retVal.Roles;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole.GetRole(Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleRequest1 request) {
            return base.Channel.GetRole(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role GetRole(Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleRequest GetRoleRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleRequest1();
            inValue.GetRoleRequest = GetRoleRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.GetRoleResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole)(this)).GetRole(inValue);
            return retVal.Role;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole.CreateRole(Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleRequest1 request) {
            return base.Channel.CreateRole(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Role CreateRole(Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleRequest CreateRoleRequest) {
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleRequest1 inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleRequest1();
            inValue.CreateRoleRequest = CreateRoleRequest;
            Cyretix.As.Oib.UserManagement.Proxy.References.CreateRoleResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole)(this)).CreateRole(inValue);
            return retVal.Role;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.UpdateRoleResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole.UpdateRole(Cyretix.As.Oib.UserManagement.Proxy.References.UpdateRoleRequest request) {
            return base.Channel.UpdateRole(request);
        }
        
        public void UpdateRole(ref Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateRoleRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.UpdateRoleRequest();
            inValue.Role = Role;
            Cyretix.As.Oib.UserManagement.Proxy.References.UpdateRoleResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole)(this)).UpdateRole(inValue);
            Role = retVal.Role;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.DeleteRoleResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole.DeleteRole(Cyretix.As.Oib.UserManagement.Proxy.References.DeleteRoleRequest request) {
            return base.Channel.DeleteRole(request);
        }
        
        public void DeleteRole(Cyretix.As.Oib.UserManagement.Proxy.References.Role Role) {
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteRoleRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.DeleteRoleRequest();
            inValue.Role = Role;
            Cyretix.As.Oib.UserManagement.Proxy.References.DeleteRoleResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole)(this)).DeleteRole(inValue);
        }
    }
}
