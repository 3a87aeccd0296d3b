using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.Xml.Serialization;
using www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service;
using www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data;
#pragma warning disable 1591
namespace www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetSetupConfigurationRequest", WrapperNamespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", IsWrapped=true)]
    public class GetSetupConfigurationRequest 
    {
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=0)]
        public string LineFullPath;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=1)]
        public string[] MachineIds;
        
        public GetSetupConfigurationRequest()
        {
        }
        
        public GetSetupConfigurationRequest(string LineFullPath, string[] MachineIds)
        {
            this.LineFullPath = LineFullPath;
            this.MachineIds = MachineIds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetSetupConfigurationResponse", WrapperNamespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", IsWrapped=true)]
    public class GetSetupConfigurationResponse 
    {
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=0)]
        public System.Collections.Generic.Dictionary<string, SetupConfigurationResponseData> SetupConfigurations;
        
        public GetSetupConfigurationResponse()
        {
        }
        
        public GetSetupConfigurationResponse(System.Collections.Generic.Dictionary<string, SetupConfigurationResponseData> SetupConfigurations)
        {
            this.SetupConfigurations = SetupConfigurations;
        }
    }
}
#pragma warning restore 1591
