/*
 * Declares the session-bound WCF contract for reading camera type objects. Unlike the editable
 * objects beside it, these are addressed by nOid alone or by a path name. Four load operations
 * cover the two lookup keys, each with and without the reference-preserving format attribute. The
 * remaining operations answer single queries about a camera type given its nOid.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.SiplacePro.Contracts;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    
    
    [ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/I" +
        "CameraType")]
    public interface ICameraType {
        
        /// <summary>
        /// Load is overloaded by string and by int, and WCF requires operation names to be unique
        /// within a contract. The Name values Load and LoadFromId keep the two overloads apart;
        /// dropping either Name would make the contract description fail to build.
        /// </summary>
        [OperationContractAttribute(Name="Load")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load(string strPathName);
        
        /// <summary>
        /// Same lookup by path as Load, but the operation carries
        /// ReferencePreservingDataContractFormatAttribute.
        /// </summary>
        [OperationContractAttribute(Name="LoadNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi(string strPathName);
        
        [OperationContractAttribute(Name="LoadFromId")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType Load(int nOid);
        
        [OperationContractAttribute(Name="LoadFromIdNi")]
        [ReferencePreservingDataContractFormatAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType LoadNi(int nOid);
        
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [ObsoleteAttribute]
        bool SupportsPrecisionClass(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.PrecisionClass nPrecisionClass);
        
        /// <summary>
        /// Int form of the obsolete query above. It sets no Name, so its wire name is
        /// SupportsPrecisionClass_Int.
        /// </summary>
        [OperationContractAttribute()]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool SupportsPrecisionClass_Int(int nOid, int nPrecisionClass);
        
        [OperationContractAttribute(Name="get_IsLedSensor")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool get_IsLedSensor(int nOid);
        
        [OperationContractAttribute(Name="get_IsCompTopUndersideCorrelation")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool get_IsCompTopUndersideCorrelation(int nOid);
        
        [OperationContractAttribute(Name="get_IsFlipChipOrLedSensor")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        bool get_IsFlipChipOrLedSensor(int nOid);
        
        /// <summary>
        /// Returns an int for the camera type named by nOid. Like the other getters here, it needs
        /// no parent or server id.
        /// </summary>
        [OperationContractAttribute(Name="get_StationDeviceId")]
        [FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        int get_StationDeviceId(int nOid);
    }
}
