namespace Cyretix.As.Oib.UserManagement.Proxy.References {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service", ConfigurationName="Cyretix.As.Oib.UserManagement.Proxy.References.UserManagementAdmin")]
    public interface UserManagementAdmin {
        
        // CODEGEN: Generating message contract since the wrapper name (ImportDataResponse) of message ImportDataResponse does not match the default value (ImportData)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/ImportData", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ImportD" +
            "ataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/ImportDataUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        ImportDataResponse ImportData(ImportDataRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ExportDataResponse) of message ExportDataResponse does not match the default value (ExportData)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/ExportData", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/ExportD" +
            "ataResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/ExportDataUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        ExportDataResponse ExportData(ExportDataRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/CheckAlive", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/CheckAliv" +
            "eResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/CheckAliveUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        int CheckAlive();
        
        // CODEGEN: Generating message contract since the wrapper name (OIBCoreAndDbInfoResponse) of message OIBCoreAndDbInfoResponse does not match the default value (GetOIBCoreAndDbInfo)
        [System.ServiceModel.OperationContractAttribute(Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/GetOIBCoreAndDbInfo", ReplyAction="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmin/G" +
            "etOIBCoreAndDbInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(UserManagementFault), Action="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Service/UserManagementAdmi" +
            "n/GetOIBCoreAndDbInfoUserManagementFaultFault", Name="UserManagementFault", Namespace="http://www.valvirio.com/OIB/2009/12/UserManager/Contracts/Data")]
        OIBCoreAndDbInfoResponse GetOIBCoreAndDbInfo(GetOIBCoreAndDbInfoRequest request);
    }
}
