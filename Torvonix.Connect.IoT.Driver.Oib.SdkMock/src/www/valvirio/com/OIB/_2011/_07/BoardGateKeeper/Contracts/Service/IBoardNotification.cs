namespace www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotifi" +
        "cation")]
    public interface IBoardNotification {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardFailed", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardFailedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardFailedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void BoardFailed(BoardFailedData data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardReleased", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardReleasedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardReleasedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void BoardReleased(BoardReleasedData data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardRequest", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardRequestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/BoardRequestBoardNotificationFaultFault", Name="BoardNotificationFault")]
        BoardRequestResult BoardRequest(BoardRequestData data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/Ping", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/PingBoardNotificationFaultFault", Name="BoardNotificationFault")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/ScannerConnectionStateChanged", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/ScannerConnectionStateChangedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/ScannerConnectionStateChangedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void ScannerConnectionStateChanged(ScannerConnectionChangedData data);

        [System.ServiceModel.OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/LineConfigurationChanged", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/LineConfigurationChangedResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotifi" +
            "cation/LineConfigurationChangedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void LineConfigurationChanged(LineConfiguration lineConfiguration);
    }
}
