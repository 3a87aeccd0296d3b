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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class MaintenanceDataSourceClient : System.ServiceModel.ClientBase<www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource>, www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource
    {
        
        public MaintenanceDataSourceClient()
        {
        }
        
        public MaintenanceDataSourceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName)
        {
        }
        
        public MaintenanceDataSourceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MaintenanceDataSourceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress)
        {
        }
        
        public MaintenanceDataSourceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress)
        {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetEquipmentConfigurationResponse www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource.GetEquipmentConfiguration(www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetEquipmentConfigurationRequest request)
        {
            return base.Channel.GetEquipmentConfiguration(request);
        }
        
        public System.Collections.Generic.Dictionary<string, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.EquipmentConfigurationResponseData> GetEquipmentConfiguration(string LineFullPath, string[] MachineIds)
        {
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetEquipmentConfigurationRequest inValue = new www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetEquipmentConfigurationRequest();
            inValue.LineFullPath = LineFullPath;
            inValue.MachineIds = MachineIds;
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetEquipmentConfigurationResponse retVal = ((www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource)(this)).GetEquipmentConfiguration(inValue);
            return retVal.EquipmentConfigurations;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetServiceAndMaintenanceDataResponse www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource.GetServiceAndMaintenanceData(www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetServiceAndMaintenanceDataRequest request)
        {
            return base.Channel.GetServiceAndMaintenanceData(request);
        }
        
        public System.Collections.Generic.Dictionary<string, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.StationServiceAndMaintenanceResponseData> GetServiceAndMaintenanceData(string LineFullPath, string[] MachineIds)
        {
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetServiceAndMaintenanceDataRequest inValue = new www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetServiceAndMaintenanceDataRequest();
            inValue.LineFullPath = LineFullPath;
            inValue.MachineIds = MachineIds;
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetServiceAndMaintenanceDataResponse retVal = ((www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource)(this)).GetServiceAndMaintenanceData(inValue);
            return retVal.StationServiceAndMaintenanceData;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetSetupConfigurationResponse www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource.GetSetupConfiguration(www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetSetupConfigurationRequest request)
        {
            return base.Channel.GetSetupConfiguration(request);
        }
        
        public System.Collections.Generic.Dictionary<string, www.valvirio.com.OIB._2019_11.MaintenanceData.Contracts.Data.SetupConfigurationResponseData> GetSetupConfiguration(string LineFullPath, string[] MachineIds)
        {
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetSetupConfigurationRequest inValue = new www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetSetupConfigurationRequest();
            inValue.LineFullPath = LineFullPath;
            inValue.MachineIds = MachineIds;
            www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.GetSetupConfigurationResponse retVal = ((www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMaintenanceDataSource)(this)).GetSetupConfiguration(inValue);
            return retVal.SetupConfigurations;
        }
    }
}
#pragma warning restore 1591
