using System.CodeDom.Compiler;
using System.ServiceModel;
namespace www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service {
    
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotification")]
    public interface IBoardNotification {
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardFailed", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardFailedResponse")]
        [FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardFailedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void BoardFailed(BoardFailedData data);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardReleased", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardReleasedResponse")]
        [FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardReleasedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void BoardReleased(BoardReleasedData data);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardRequest", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardRequestResponse")]
        [FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/BoardRequestBoardNotificationFaultFault", Name="BoardNotificationFault")]
        BoardRequestResult BoardRequest(BoardRequestData data);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/Ping", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/PingResponse")]
        [FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/PingBoardNotificationFaultFault", Name="BoardNotificationFault")]
        bool Ping();
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/ScannerConnectionStateChanged", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/ScannerConnectionStateChangedResponse")]
        [FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/ScannerConnectionStateChangedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void ScannerConnectionStateChanged(ScannerConnectionChangedData data);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/LineConfigurationChanged", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/LineConfigurationChangedResponse")]
        [FaultContractAttribute(typeof(BoardNotificationFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotification/LineConfigurationChangedBoardNotificationFaultFault", Name="BoardNotificationFault")]
        void LineConfigurationChanged(LineConfiguration lineConfiguration);
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service", ConfigurationName="www.siplace.com.OIB._2011._07.BoardGateKeeper.Contracts.Service.IBoardNotificationServer")]
    public interface IBoardNotificationServer {
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotificationServer/BgkLineConfigurationsRequest", ReplyAction="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotificationServer/BgkLineConfigurationsRequestResponse")]
        [FaultContractAttribute(typeof(BoardNotificationServerFault), Action="http://www.siplace.com/OIB/2011/07/BoardGateKeeper/Contracts/Service/IBoardNotificationServer/BgkLineConfigurationsRequestBoardNotificationServerFaultFault", Name="BoardNotificationServerFault")]
        LineConfigurationRequestResult BgkLineConfigurationsRequest(LineConfigurationRequestData data);
    }
}
