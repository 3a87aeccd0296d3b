using System.CodeDom.Compiler;
using System.ServiceModel;

namespace schemas.xmlsoap.org.ws._2004._08.eventing
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", ConfigurationName="schemas.xmlsoap.org.ws._2004._08.eventing.ISubscriptionManager")]
    public interface ISubscriptionManager
    {
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/CreateSubscriptionTopic", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/CreateSubscriptionTopi" +
            "cResponse")]
        void CreateSubscriptionTopic(string strTopic);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetAvailableSubscriptio" +
            "nTopics", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetAvailableSubscription" +
            "TopicsResponse")]
        string[] GetAvailableSubscriptionTopics();
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/UtcTime", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetService" +
            "UtcTimeOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        UtcTimeResponse GetServiceUtcTime(UtcTimeRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/GetStatus", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/GetStatusResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetStatu" +
            "sOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        GetStatusResponse GetStatus(GetStatusRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetSubscriptions", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/GetSubscriptionsRespon" +
            "se")]
        Subscription[] GetSubscriptions(SubscriptionDescriptor searchCriteria);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Pause", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/PauseResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/PauseOIBWSFaultF" +
            "ault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        PauseResponse Pause(PauseRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Renew", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/RenewResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/RenewOIBWSFaul" +
            "tFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        RenewResponse Renew(RenewRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Resume", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ResumeResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/ResumeOIBWSFa" +
            "ultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        ResumeResponse Resume(ResumeRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Subscribe", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/SubscribeRespo" +
            "nse")]
        [FaultContractAttribute(typeof(SupportedDeliveryMode), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/SubscribeS" +
            "upportedDeliveryMode", Name="SupportedDeliveryMode")]
        [FaultContractAttribute(typeof(SupportedDialect), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/SubscribeSu" +
            "pportedDialect", Name="SupportedDialect")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/SubscribeO" +
            "IBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        SubscribeResponse Subscribe(SubscribeRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/Unsubscribe", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/UnsubscribeResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/Unsubscri" +
            "beOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        UnsubscribeResponse Unsubscribe(UnsubscribeRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/UpdateSubscription", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/UpdateSubscrip" +
            "tionResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/UpdateSubscrip" +
            "tionOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.UpdateSubscriptionResponse UpdateSubscription(www.valvirio.com.OIB._2008._05.WS.Eventing.Contracts.Data.UpdateSubscriptionRequest request);
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/ReadSubscriptionSettings", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/ReadSubscriptionSet" +
            "tingsResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/ReadSubscriptio" +
            "nSettingsOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        SubscriptionSettingsRequestResult ReadSubscriptionSettings();
        
        [OperationContractAttribute(Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/UpdateSubscriptionSettings", ReplyAction="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/UpdateSubscript" +
            "ionSettingsResponse")]
        [FaultContractAttribute(typeof(www.valvirio.com.OIB._2008._05.WS.Common.Contracts.Data.OIBWSFault), Action="http://schemas.xmlsoap.org/ws/2004/08/eventing/ISubscriptionManager/UpdateSubscrip" +
            "tionSettingsOIBWSFaultFault", Name="OIBWSFault", Namespace="http://www.siplace.com/OIB/2008/05/WS/Common/Contracts/Data")]
        bool UpdateSubscriptionSettings(SubscriptionSettingsRequestResult subscriptionSettings);
    }
}
