namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetSettingsRequest {
        
        public GetSettingsRequest() {
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SettingsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Settings Settings;
        
        public SettingsResponse() {
        }
        
        public SettingsResponse(Cyretix.As.Oib.UserManagement.Proxy.References.Settings Settings) {
            this.Settings = Settings;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class SettingsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2009/12/UserManager/Contracts/Service", Order=0)]
        public Cyretix.As.Oib.UserManagement.Proxy.References.Settings Settings;
        
        public SettingsRequest() {
        }
        
        public SettingsRequest(Cyretix.As.Oib.UserManagement.Proxy.References.Settings Settings) {
            this.Settings = Settings;
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class UserManagementSettingsClient : System.ServiceModel.ClientBase<Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings>, Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings {
        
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
        Cyretix.As.Oib.UserManagement.Proxy.References.SettingsResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings.GetSettings(Cyretix.As.Oib.UserManagement.Proxy.References.GetSettingsRequest request) {
            return base.Channel.GetSettings(request);
        }
        
        public Cyretix.As.Oib.UserManagement.Proxy.References.Settings GetSettings() {
            Cyretix.As.Oib.UserManagement.Proxy.References.GetSettingsRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.GetSettingsRequest();
            Cyretix.As.Oib.UserManagement.Proxy.References.SettingsResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings)(this)).GetSettings(inValue);
            return retVal.Settings;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Cyretix.As.Oib.UserManagement.Proxy.References.SettingsResponse Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings.SetSettings(Cyretix.As.Oib.UserManagement.Proxy.References.SettingsRequest request) {
            return base.Channel.SetSettings(request);
        }
        
        public void SetSettings(ref Cyretix.As.Oib.UserManagement.Proxy.References.Settings Settings) {
            Cyretix.As.Oib.UserManagement.Proxy.References.SettingsRequest inValue = new Cyretix.As.Oib.UserManagement.Proxy.References.SettingsRequest();
            inValue.Settings = Settings;
            Cyretix.As.Oib.UserManagement.Proxy.References.SettingsResponse retVal = ((Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementSettings)(this)).SetSettings(inValue);
            Settings = retVal.Settings;
        }
    }
}
