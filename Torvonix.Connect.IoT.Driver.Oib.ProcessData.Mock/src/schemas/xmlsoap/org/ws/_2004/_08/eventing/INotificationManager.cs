using System.CodeDom.Compiler;
using System.ServiceModel;

namespace schemas.xmlsoap.org.ws._2004._08.eventing
{
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing", ConfigurationName="schemas.xmlsoap.org.ws._2004._08.eventing.INotificationManager")]
    public interface INotificationManager
    {
        [OperationContractAttribute(IsOneWay=true, Action="CancelSubscription")]
        void CancelSubscription(System.Uri code, string reason, string culturename);
    }
}
