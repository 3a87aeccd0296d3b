namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Xml.Serialization;
    
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;


    /// <summary>
    /// Access to cleaning mode object
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICleaningMode")]
    public interface ICleaningMode : IChannelPing
    {
        /// <summary>
        /// Reloads a printer / coupler cleaning profile
        /// </summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        CleaningMode Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reloads a printer / coupler cleaning profile
        /// </summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CleaningMode Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Inform the CleaningMode object that an associated object has been changed
        /// </summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Inform the CleaningMode object that an associated object has been changed
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Inform the CleaningMode object that an associated object has been changed
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a printer/coupler cleaning profile
        /// </summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CleaningMode Create();
        
        /// <summary>
        /// Creates a printer/coupler cleaning profile
        /// </summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        CleaningMode CreateWithInitialData(CleaningMode dcInitializeData);
        
        /// <summary>
        /// Gets the "CleanModeNi" field
        /// </summary>
        [OperationContract(Name="get_CleanModeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleaningProfile get_CleanModeNi_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Gets the "CleanMode" field
        /// </summary>
        [OperationContract(Name="get_CleanMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PrinterCleaningProfile get_CleanMode_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the "CleanMode" field
        /// </summary>
        [OperationContract(Name="set_CleanMode_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CleanMode_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// sets the parent ref for Printer/Coupler cleaning profile
        /// </summary>
        [OperationContract(Name="set_CleanModeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CleanModeRef_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> nCouplerOid);
        
        /// <summary>
        /// Gets the parent ref for Printer/Coupler cleaning profile
        /// </summary>
        [OperationContract(Name="get_CleanModeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_CleanModeRef_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Sets the "CleanRate" field
        /// </summary>
        [OperationContract(Name="set_CleanRate_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_CleanRate_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
