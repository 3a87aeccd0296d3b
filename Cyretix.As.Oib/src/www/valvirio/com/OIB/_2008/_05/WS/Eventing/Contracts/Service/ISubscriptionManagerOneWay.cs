namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service", ConfigurationName="ISubscriptionManagerOneWay")]
    public interface ISubscriptionManagerOneWay {
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Subscribe")]
        void Subscribe(SubscribeOneWayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Renew")]
        void Renew(RenewOneWayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Unsubscribe")]
        void Unsubscribe(UnsubscribeOneWayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Pause")]
        void Pause(PauseOneWayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Resume")]
        void Resume(ResumeOneWayRequest request);
        
        [System.ServiceModel.OperationContractAttribute(IsOneWay=true, Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/CreateSubscriptionTopic")]
        void CreateSubscriptionTopic(string strTopic);
    }
}
