/*
 * Exposes inspection system types over a sessionful WCF service. Callers load a type by path or
 * numeric id, then read or change its size and zero-point offset, and read the software versions
 * and conveyor lane counts it allows, passing the type's nOid each time. Failures arrive as
 * SiplaceProInterfaceFault, and each Ni operation differs from its plain twin only by
 * ReferencePreservingDataContractFormat.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    
    
    [ServiceContract(Namespace="http://www.contracts.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspec" +
        "tionSystemType", SessionMode=SessionMode.Required)]
    public  interface IInspectionSystemType {
        
        /// <summary>
        /// As in IInspectionSystem, the two Load overloads are told apart on the wire only by the
        /// Names Load and LoadFromId.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType Load(string strPathName);
        
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType LoadNi(string strPathName);
        
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType Load(int nOid);
        
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.InspectionSystemType LoadNi(int nOid);
        
        /// <summary>
        /// The out parameters make WCF send the three values back in the reply message, so the
        /// operation answers with data even though it returns void.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// SetSize and SetOffsetZeroPoint take X, Y and Z as three doubles in that order, matching
        /// the out parameters of their Get counterparts.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetSize(int nOid, double dX, double dY, double dZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint(int nOid, double dX, double dY, double dZ);
        
        [OperationContract(Name="get_SupportedSoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        System.Collections.Generic.List<string> get_SupportedSoftwareVersionsNi(int nOid);
        
        [OperationContract(Name="get_SupportedSoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.List<string> get_SupportedSoftwareVersions(int nOid);
        
        /// <summary>
        /// Returns a single string, alongside the full list given by get_SupportedSoftwareVersions.
        /// </summary>
        [OperationContract(Name="get_DefaultSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultSoftwareVersion(int nOid);
        
        /// <summary>
        /// Same lane-count list operations as in IInspectionSystemInLine, but addressed by the
        /// type's nOid alone.
        /// </summary>
        [OperationContract(Name="get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormat()]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountListNi(int nOid);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.List<int> get_AllowedConveyorLaneCountList(int nOid);
    }
}
