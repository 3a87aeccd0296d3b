namespace www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotifi" +
        "cationServer")]
    public interface IBoardNotificationServer {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cationServer/BgkLineConfigurationsRequest", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cationServer/BgkLineConfigurationsRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationServerFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cationServer/BgkLineConfigurationsRequestBoardNotificationServerFaultFault", Name="BoardNotificationServerFault")]
        LineConfigurationRequestResult BgkLineConfigurationsRequest(LineConfigurationRequestData data);
    }
}
