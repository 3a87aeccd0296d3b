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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MaintenanceDataNotifyDuplexClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyDuplex>, www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyDuplex
    {
        
        public MaintenanceDataNotifyDuplexClient()
        {
        }
        
        public MaintenanceDataNotifyDuplexClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public MaintenanceDataNotifyDuplexClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MaintenanceDataNotifyDuplexClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MaintenanceDataNotifyDuplexClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.NewMaintenanceDataResponse www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyDuplex.NewMaintenanceData(www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.MaintenanceDataRequest request)
        {
            return base.Channel.NewMaintenanceData(request);
        }
        
        public void NewMaintenanceData(string MsgId, string SubscriptionTopic, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.EquipmentConfigurationEventData EquipmentConfigurationEventData, string Isa95Path, string[] MetadataEndpoints, string Product, System.DateTime SendTimeStamp, string ServiceName, string ServiceVersion, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.SetupConfigurationEventData SetupConfigurationEventData, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceEventData StationServiceAndMaintenanceEventData)
        {
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.MaintenanceDataRequest inValue = new www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.MaintenanceDataRequest();
            inValue.MsgId = MsgId;
            inValue.SubscriptionTopic = SubscriptionTopic;
            inValue.EquipmentConfigurationEventData = EquipmentConfigurationEventData;
            inValue.Isa95Path = Isa95Path;
            inValue.MetadataEndpoints = MetadataEndpoints;
            inValue.Product = Product;
            inValue.SendTimeStamp = SendTimeStamp;
            inValue.ServiceName = ServiceName;
            inValue.ServiceVersion = ServiceVersion;
            inValue.SetupConfigurationEventData = SetupConfigurationEventData;
            inValue.StationServiceAndMaintenanceEventData = StationServiceAndMaintenanceEventData;
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.NewMaintenanceDataResponse retVal = ((www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyDuplex)(this)).NewMaintenanceData(inValue);
        }
    }
}
#pragma warning restore 1591
