namespace www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ITransa" +
        "ctionNotificationService", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface ITransactionNotificationService
    {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvirio.com/OIB/2008/05/Common/Contracts/Service/ICheckAlive/Chec" +
            "kAlive")]
        void CheckAlive(CheckAlive request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/Common/Contracts/Service/ICheckAlive/Chec" +
            "kAlive2", ReplyAction="http://www.valvirio.com/OIB/2008/05/Common/Contracts/Service/ICheckAlive/Chec" +
            "kAlive2Response")]
        CheckAlive2Response CheckAlive2(CheckAlive2Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ITr" +
            "ansactionNotificationService/Start", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ITr" +
            "ansactionNotificationService/StartResponse")]
        void Start(string strEndpointAddress, string strBinding);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ITr" +
            "ansactionNotificationService/Stop", ReplyAction="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ITr" +
            "ansactionNotificationService/StopResponse")]
        void Stop();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service", ConfigurationName="www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Service.ITransa" +
        "ctionNotificationServiceCallback")]
    public interface ITransactionNotificationServiceCallback
    {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://www.valvirio.com/OIB/2008/05/ConfigurationManager/Contracts/Service/ITr" +
            "ansactionNotificationServiceCallback/Transact" +
            "ionComplete")]
        void TransactionComplete(www.valvirio.com.OIB._2008._05.ConfigurationManager.Contracts.Data.NotificationUserPacket packet);
    }
}
