namespace www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.MESService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService", ConfigurationName="www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.MESService.ILineControlMesInte" +
        "rceptor")]
    public interface ILineControlMesInterceptor {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/Ping", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/PingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/PingLineControlServerFaultFault", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        bool Ping();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeActivationOnZenverixPrinter", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeActivationOnZenverixPrinterResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeActivationOnZenverixPrinterLineControlServerFaultFault" +
            "", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.MesVerificationResult VerifyRecipeActivationOnZenverixPrinter(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.VerifyRecipeActivationOnZenverixPrinterRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeDownload", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeDownloadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeDownloadLineControlServerFaultFault", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.MesVerificationResult VerifyRecipeDownload(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.VerifyRecipeDownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyStartAutoProgramDownload", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyStartAutoProgramDownloadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyStartAutoProgramDownloadLineControlServerFaultFault", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.MesVerificationResult VerifyStartAutoProgramDownload(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.VerifyRecipeForAutoProgramDownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeForAutoProgramDownload", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeForAutoProgramDownloadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeForAutoProgramDownloadLineControlServerFaultFault" +
            "", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.MesVerificationResult VerifyRecipeForAutoProgramDownload(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.VerifyRecipeForAutoProgramDownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyPcbForAutoProgramDownload", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyPcbForAutoProgramDownloadResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyPcbForAutoProgramDownloadLineControlServerFaultFault", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.MesVerificationResult VerifyPcbForAutoProgramDownload(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.VerifyPcbForAutoProgramDownloadRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeActivationOnProcessLens", ReplyAction="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeActivationOnProcessLensResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Fault.LineControlServerFault), Action="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/MESService/ILineC" +
            "ontrolMesInterceptor/VerifyRecipeActivationOnProcessLensLineControlServerFaultFault" +
            "", Name="LineControlServerFault", Namespace="http://www.valvirio.com/OIB/2015/10/LineControlServer/Contracts/Fault")]
        www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.MesVerificationResult VerifyRecipeActivationOnProcessLens(www.valvirio.com.OIB._2015._10.LineControlServer.Contracts.Data.VerifyRecipeActivationOnProcessLensRequest request);
    }
}
