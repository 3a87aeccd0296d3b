using System;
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
    [MessageContractAttribute(WrapperName="MaintenanceDataRequest", WrapperNamespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", IsWrapped=true)]
    public class MaintenanceDataRequest 
    {
        
        [MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string MsgId;
        
        [MessageHeaderAttribute(Namespace="http://www.siplace.com/OIB/2008/05/WS/Eventing/Contracts/Message")]
        public string SubscriptionTopic;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=0)]
        public www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.EquipmentConfigurationEventData EquipmentConfigurationEventData;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=1)]
        public string Isa95Path;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=2)]
        public string[] MetadataEndpoints;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=3)]
        public string Product;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=4)]
        public System.DateTime SendTimeStamp;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=5)]
        public string ServiceName;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=6)]
        public string ServiceVersion;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=7)]
        public www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.SetupConfigurationEventData SetupConfigurationEventData;
        
        [MessageBodyMemberAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Message", Order=8)]
        public www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceEventData StationServiceAndMaintenanceEventData;
        
        public MaintenanceDataRequest()
        {
        }
        
        public MaintenanceDataRequest(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.EquipmentConfigurationEventData EquipmentConfigurationEventData, string Isa95Path, string[] MetadataEndpoints, string Product, System.DateTime SendTimeStamp, string ServiceName, string ServiceVersion, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.SetupConfigurationEventData SetupConfigurationEventData, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceEventData StationServiceAndMaintenanceEventData)
        {
            this.MsgId = MsgId;
            this.SubscriptionTopic = SubscriptionTopic;
            this.EquipmentConfigurationEventData = EquipmentConfigurationEventData;
            this.Isa95Path = Isa95Path;
            this.MetadataEndpoints = MetadataEndpoints;
            this.Product = Product;
            this.SendTimeStamp = SendTimeStamp;
            this.ServiceName = ServiceName;
            this.ServiceVersion = ServiceVersion;
            this.SetupConfigurationEventData = SetupConfigurationEventData;
            this.StationServiceAndMaintenanceEventData = StationServiceAndMaintenanceEventData;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContractAttribute(IsWrapped=false)]
    public class NewMaintenanceDataResponse 
    {
        
        public NewMaintenanceDataResponse()
        {
        }
    }
}
#pragma warning restore 1591
