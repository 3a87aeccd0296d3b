namespace www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="ExecutionStatusType", Namespace="http://schemas.datacontract.org/2004/07/Cyretix.As.OIB.MaintenanceDataInterface.C" +
		"ontracts.Data")]
	public enum ExecutionStatusType : int {
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Undefined = 0,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Failed = 1,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Ok = 2,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved0 = 3,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved1 = 4,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved2 = 5,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved3 = 6,
		
		[System.Runtime.Serialization.EnumMemberAttribute()]
		Reserved4 = 7,
	}

}

namespace www.valvirio.com.OIB._2019._11.MaintenanceData.Contracts.Service {
	
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMainten" +
		"anceDataNotifyDuplex")]
	public interface IMaintenanceDataNotifyDuplex {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service\\NewMaintenanceData" +
			"", ReplyAction="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataNotifyDuplex/NewMaintenanceDataResponse")]
		NewMaintenanceDataResponse NewMaintenanceData(MaintenanceDataRequest request);
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMainten" +
		"anceDataNotifyOneWay")]
	public interface IMaintenanceDataNotifyOneWay {
		
		[System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service\\NewMaintenanceData" +
			"")]
		void NewMaintenanceData(MaintenanceDataRequest request);
	}
	
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2019._11.MaintenanceData.Contracts.Service.IMainten" +
		"anceDataSource")]
	public interface IMaintenanceDataSource {
		
		[System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetEquipmentConfiguration", ReplyAction="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetEquipmentConfigurationResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(MaintenanceDataFault), Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetEquipmentConfigurationMaintenanceDataFaultFault", Name="MaintenanceDataFault", Namespace="http://schemas.datacontract.org/2004/07/Cyretix.As.OIB.MaintenanceDataInterface.C" +
			"ontracts.Fault")]
		GetEquipmentConfigurationResponse GetEquipmentConfiguration(GetEquipmentConfigurationRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetServiceAndMaintenanceData", ReplyAction="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetServiceAndMaintenanceDataResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(MaintenanceDataFault), Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetServiceAndMaintenanceDataMaintenanceDataFaultFault", Name="MaintenanceDataFault", Namespace="http://schemas.datacontract.org/2004/07/Cyretix.As.OIB.MaintenanceDataInterface.C" +
			"ontracts.Fault")]
		GetServiceAndMaintenanceDataResponse GetServiceAndMaintenanceData(GetServiceAndMaintenanceDataRequest request);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetSetupConfiguration", ReplyAction="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetSetupConfigurationResponse")]
		[System.ServiceModel.FaultContractAttribute(typeof(MaintenanceDataFault), Action="http://www.siplace.com/OIB/2019/11/MaintenanceData/Contracts/Service/IMaintenanceD" +
			"ataSource/GetSetupConfigurationMaintenanceDataFaultFault", Name="MaintenanceDataFault", Namespace="http://schemas.datacontract.org/2004/07/Cyretix.As.OIB.MaintenanceDataInterface.C" +
			"ontracts.Fault")]
		GetSetupConfigurationResponse GetSetupConfiguration(GetSetupConfigurationRequest request);
	}
}
