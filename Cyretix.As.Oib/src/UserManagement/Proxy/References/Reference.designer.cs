namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementRole")]
    internal interface UserManagementRole {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/GetAllRoles", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/GetAllRolesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/GetAllRolesUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetAllRolesResponse GetAllRoles(GetAllRolesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/GetRole", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/GetRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/GetRoleUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        GetRoleResponse GetRole(GetRoleRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/CreateRole", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/CreateRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/CreateRoleUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        CreateRoleResponse CreateRole(CreateRoleRequest1 request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/UpdateRole", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/UpdateRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/UpdateRoleUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        UpdateRoleResponse UpdateRole(UpdateRoleRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/DeleteRole", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/DeleteRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementR" +
            "ole/DeleteRoleUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        DeleteRoleResponse DeleteRole(DeleteRoleRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings")]
    internal interface UserManagementSettings {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementS" +
            "ettings/GetSettings", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementS" +
            "ettings/GetSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementS" +
            "ettings/GetSettingsUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        SettingsResponse GetSettings(GetSettingsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementS" +
            "ettings/SetSettings", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementS" +
            "ettings/SetSettingsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementS" +
            "ettings/SetSettingsUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        SettingsResponse SetSettings(SettingsRequest request);
    }
}
