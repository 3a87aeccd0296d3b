namespace www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Service {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2008/05/WS/Eventing/Contracts/Service", ConfigurationName="IEventingAdministration")]
    public interface IEventingAdministration {
        
        [System.ServiceModel.OperationContractAttribute()]
        int CheckAlive();
        
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.Dictionary<System.ServiceModel.EndpointAddressAugust2004, www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue> GetAllQueues();
        
        [System.ServiceModel.OperationContractAttribute()]
        System.Collections.Generic.Dictionary<System.ServiceModel.EndpointAddressAugust2004, www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue> GetLiveQueues();
        
        [System.ServiceModel.OperationContractAttribute()]
        void RestartQueue(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue queue);
        
        [System.ServiceModel.OperationContractAttribute()]
        void RemoveMessage(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.QueuedMessage message);
        
        [System.ServiceModel.OperationContractAttribute()]
        void PauseQueue(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue queue);
        
        [System.ServiceModel.OperationContractAttribute()]
        void ResumeQueue(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue queue);
        
        [System.ServiceModel.OperationContractAttribute()]
        www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.ReceiverQueue GetReceiverQueue(string strEndpoint);
    }
}
