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
    [MessageContractAttribute(WrapperName="GetServiceAndMaintenanceDataRequest", WrapperNamespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", IsWrapped=true)]
    public class GetServiceAndMaintenanceDataRequest 
    {
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=0)]
        public string LineFullPath;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=1)]
        public string[] MachineIds;
        
        public GetServiceAndMaintenanceDataRequest()
        {
        }
        
        public GetServiceAndMaintenanceDataRequest(string LineFullPath, string[] MachineIds)
        {
            this.LineFullPath = LineFullPath;
            this.MachineIds = MachineIds;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(WrapperName="GetServiceAndMaintenanceDataResponse", WrapperNamespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", IsWrapped=true)]
    public class GetServiceAndMaintenanceDataResponse 
    {
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=0)]
        public System.Collections.Generic.Dictionary<string, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceResponseData> StationServiceAndMaintenanceData;
        
        public GetServiceAndMaintenanceDataResponse()
        {
        }
        
        public GetServiceAndMaintenanceDataResponse(System.Collections.Generic.Dictionary<string, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceResponseData> StationServiceAndMaintenanceData)
        {
            this.StationServiceAndMaintenanceData = StationServiceAndMaintenanceData;
        }
    }
}
#pragma warning restore 1591
