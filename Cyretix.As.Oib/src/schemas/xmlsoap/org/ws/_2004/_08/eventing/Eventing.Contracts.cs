namespace schemas.xmlsoap.org.ws._2004._08.eventing {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", ConfigurationName="schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManager")]
    public interface INotificationManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="CancelSubscription", IsOneWay=true)]
        void CancelSubscription(System.Uri code, string reason, string culturename);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", ConfigurationName="schemas.xmlsoap.org.ws._2004._08.eventing.IOneWay")]
    public interface IOneWay {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/IOneWay/OneWay", IsOneWay=true)]
        void OneWay(System.ServiceModel.Channels.Message request);
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", ConfigurationName="schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager")]
    public interface ISubscriptionManager {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetAvailableSubscri" +
            "ptionTopics", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetAvailableSu" +
            "bscriptionTopicsResponse")]
        string[] GetAvailableSubscriptionTopics();

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/CreateSubscriptionT" +
            "opic", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/CreateSubscriptionT" +
            "opicResponse")]
        void CreateSubscriptionTopic(string strTopic);

        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetSubscriptions", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetSubscripti" +
            "onsResponse")]
        Subscription[] GetSubscriptions(SubscriptionDescriptor searchCriteria);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/SubscribeOIBW" +
            "SFaultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Eventing.Faults.SupportedDeliveryMode), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/SubscribeSupportedDelivery" +
            "Mode", Name="SupportedDeliveryMode")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Eventing.Faults.SupportedDialect), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/SubscribeSupportedDialect", Name="SupportedDialect")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Subscribe", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/SubscribeResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.SubscribeResponse Subscribe(SubscribeRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetStatusOIBWS" +
            "FaultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/GetStatus", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/GetStatusResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.GetStatusResponse GetStatus(GetStatusRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/RenewOIBWSF" +
            "aultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Renew", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/RenewResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.RenewResponse Renew(RenewRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/Unsubscribe" +
            "OIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Unsubscribe", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/UnsubscribeResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UnsubscribeResponse Unsubscribe(UnsubscribeRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/PauseOIBWSF" +
            "aultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Pause", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/PauseResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseResponse Pause(Cyretix.As.Oib.WS.Eventing.Contracts.Messages.PauseRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/ResumeOIBW" +
            "SFaultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Resume", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeResponse Resume(Cyretix.As.Oib.WS.Eventing.Contracts.Messages.ResumeRequest request);
        
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.WS.Common.Faults.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetServiceU" +
            "tcTimeOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.valvirio.com/OIB/2008/05/WS/Common/Contracts/Data")]
        [System.ServiceModel.OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/UtcTime", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeResponse GetServiceUtcTime(Cyretix.As.Oib.WS.Eventing.Contracts.Messages.UtcTimeRequest request);
    }
}
