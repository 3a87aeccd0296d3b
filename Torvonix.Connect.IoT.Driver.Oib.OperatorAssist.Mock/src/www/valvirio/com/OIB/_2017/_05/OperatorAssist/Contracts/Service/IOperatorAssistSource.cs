using System.CodeDom.Compiler;
using System.ServiceModel;

namespace www.valvirio.com.OIB._2017._05.OperatorAssist.Contracts.Service
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service", ConfigurationName = "www.siplace.com.OIB._2017._05.OperatorAssist.Contracts.Service.IOperatorAssistSource")]
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    public interface IOperatorAssistSource
    {
        [OperationContract(Action = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistS" +
            "ource/CheckConnectionState", ReplyAction = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistS" +
            "ource/CheckConnectionStateResponse")]
        CheckConnectionStateResponse CheckConnectionState(CheckConnectionStateRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistS" +
            "ource/GetAllOperatorAssists", ReplyAction = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistS" +
            "ource/GetAllOperatorAssistsResponse")]
        GetAllOperatorAssistsResponse GetAllOperatorAssists(GetAllOperatorAssistsRequest request);

        [OperationContract(Action = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistS" +
            "ource/HandleAssist", ReplyAction = "http://www.siplace.com/OIB/2017/05/OperatorAssist/Contracts/Service/IOperatorAssistS" +
            "ource/HandleAssistResponse")]
        HandleAssistResponse HandleAssist(HandleAssistRequest request);
    }
}
