using System.CodeDom.Compiler;
using System.ServiceModel;

namespace www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2017._05.OperatorAssist.Contracts.Service.IOperatorAssistNotifyDuplex")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IOperatorAssistNotifyDuplex
    {
        [OperationContract(Action = @"http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service\SendOperatorAssist", ReplyAction = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistNotifyD" +
            "uplex/SendOperatorAssistResponse")]
        SendOperatorAssistResponse SendOperatorAssist(OperatorAssistRequest request);
    }

    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2017._05.OperatorAssist.Contracts.Service.IOperatorAssistNotifyOneWay")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IOperatorAssistNotifyOneWay
    {
        [OperationContract(IsOneWay = true, Action = @"http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service\SendOperatorAssist")]
        void SendOperatorAssist(OperatorAssistRequest request);
    }
}
