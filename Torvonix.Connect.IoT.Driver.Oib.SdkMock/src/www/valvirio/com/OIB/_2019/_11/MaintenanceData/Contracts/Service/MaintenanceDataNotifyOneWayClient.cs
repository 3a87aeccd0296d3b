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
    public class MaintenanceDataNotifyOneWayClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyOneWay>, www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyOneWay
    {
        
        public MaintenanceDataNotifyOneWayClient()
        {
        }
        
        public MaintenanceDataNotifyOneWayClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public MaintenanceDataNotifyOneWayClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MaintenanceDataNotifyOneWayClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MaintenanceDataNotifyOneWayClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyOneWay.NewMaintenanceData(www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.MaintenanceDataRequest request)
        {
            base.Channel.NewMaintenanceData(request);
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
            ((www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataNotifyOneWay)(this)).NewMaintenanceData(inValue);
        }
    }
}
#pragma warning restore 1591
