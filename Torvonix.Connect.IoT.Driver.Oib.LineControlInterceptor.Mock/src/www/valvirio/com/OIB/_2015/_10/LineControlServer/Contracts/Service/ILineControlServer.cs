namespace www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Service {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Service.ILineControlSer" +
        "ver")]
    public interface ILineControlServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Service/ILineCont" +
            "rolServer/Ping", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Service/ILineCont" +
            "rolServer/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Service/ILineCont" +
            "rolServer/PingLineControlServerFaultFault", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        bool Ping();
    }
}
