/*
 * Declares WCF service contracts through which clients load, create and edit electrical entity
 * objects and measuring capabilities; every contract requires a session and extends IChannelPing,
 * and every operation declares SiplaceProInterfaceFault as its fault. Objects are addressed by an
 * object, parent and server id triple, as int in obsolete operations or long in the _Long ones,
 * and distinct operation names keep each pair apart. Reload and Create return data contracts,
 * while set_ and Capabilities_ operations change values. The polarized capacitor contract
 * redeclares the standard capacitor operations instead of inheriting that interface, so changes to
 * one do not reach the other.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Service interface class for ElectricalEntityCapacitorPolarized
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalEntityCapacitorPolarized")]
    public interface IElectricalEntityCapacitorPolarized : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Set method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RatedVoltage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("This was removed in SIPLACE Pro 16.0.")]
        void set_RatedVoltage(int nOid, int nParentId, int nServerId, int? value);

        /// Set method that accepts 64bit ids for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_RatedVoltage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_RatedVoltage_Long(long nOid, long nParentId, long nServerId, long? value);

        /// Reload method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalEntityCapacitorPolarized for 64 bit is. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalEntityCapacitorPolarized. This method uses raw integers. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalEntityCapacitorPolarized. This method uses raw integers and supports 64bit ids. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized Create();

        /// CreateWithInitialData method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorPolarized dcInitializeData);

        /// Set method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringFrequency")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMeasuringFrequency(int nOid, int nParentId, int nServerId, bool value);

        /// Set method that accepts 64bit ids for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringFrequency_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringFrequency_Long(long nOid, long nParentId, long nServerId, bool value);

        /// Set method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringVoltage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMeasuringVoltage(int nOid, int nParentId, int nServerId, bool value);

        /// Set method that accepts 64bit ids for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringVoltage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringVoltage_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// Set method for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CheckPolarity")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_CheckPolarity(int nOid, int nParentId, int nServerId, bool value);

        /// Set method that accepts 64bit ids for ElectricalEntityCapacitorPolarized. See base class ElectricalEntityCapacitorStandard for more information
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_CheckPolarity_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_CheckPolarity_Long(long nOid, long nParentId, long nServerId, bool value);
    }
    
    /// <summary>
    /// Service interface class for ElectricalEntityCapacitorStandard
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalEntityCapacitorStandard")]
    public interface IElectricalEntityCapacitorStandard : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Reload method for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalEntityCapacitorStandard for 64 bit is
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalEntityCapacitorStandard. This method uses raw integers
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalEntityCapacitorStandard. This method uses raw integers and supports 64bit ids
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard Create();

        /// CreateWithInitialData method for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityCapacitorStandard dcInitializeData);

        /// Set method for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringFrequency")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMeasuringFrequency(int nOid, int nParentId, int nServerId, bool value);

        /// Set method that accepts 64bit ids for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringFrequency_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringFrequency_Long(long nOid, long nParentId, long nServerId, bool value);

        /// Set method for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringVoltage")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void set_UseCustomMeasuringVoltage(int nOid, int nParentId, int nServerId, bool value);

        /// Set method that accepts 64bit ids for ElectricalEntityCapacitorStandard
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringVoltage_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringVoltage_Long(long nOid, long nParentId, long nServerId, bool value);
    }
    
    /// <summary>
    /// Service interface class for ElectricalEntityDiode
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalEntityDiode")]
    public interface IElectricalEntityDiode : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Reload method for ElectricalEntityDiode
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalEntityDiode for 64 bit is
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalEntityDiode
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalEntityDiode. This method uses raw integers
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalEntityDiode. This method uses raw integers and supports 64bit ids
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalEntityDiode
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode Create();

        /// CreateWithInitialData method for ElectricalEntityDiode
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode dcInitializeData);

        /// <summary>
        /// Sends a double to the object identified by the 64-bit object, parent and server id
        /// triple. The value is a non-nullable double, so, unlike the long? of
        /// set_RatedVoltage_Long, this operation cannot carry an absent value. A declared failure
        /// reaches WCF clients as FaultException&lt;SiplaceProInterfaceFault&gt;.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_MeasuringCurrent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_MeasuringCurrent_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// Sets a bool flag on the object addressed by the same 64-bit id triple. The explicit Name
        /// fixes the operation name clients see, so renaming only the C# method keeps existing
        /// clients working, while changing Name breaks them.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_UseCustomMeasuringCurrent_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_UseCustomMeasuringCurrent_Long(long nOid, long nParentId, long nServerId, bool value);
    }
    
    /// <summary>
    /// Service interface class for ElectricalEntityInductor
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalEntityInductor")]
    public interface IElectricalEntityInductor : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Reload method for ElectricalEntityInductor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalEntityInductor for 64 bit is
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalEntityInductor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalEntityInductor. This method uses raw integers
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalEntityInductor. This method uses raw integers and supports 64bit ids
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalEntityInductor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor Create();

        /// CreateWithInitialData method for ElectricalEntityInductor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor dcInitializeData);
    }
    
    /// <summary>
    /// Service interface class for ElectricalEntityResistor
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalEntityResistor")]
    public interface IElectricalEntityResistor : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Reload method for ElectricalEntityResistor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalEntityResistor for 64 bit is
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalEntityResistor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalEntityResistor. This method uses raw integers
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalEntityResistor. This method uses raw integers and supports 64bit ids
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalEntityResistor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor Create();

        /// CreateWithInitialData method for ElectricalEntityResistor
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityResistor dcInitializeData);
    }
    
    /// <summary>
    /// Service interface class for ElectricalMeasuringCapabilities
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalMeasuringCapabilities")]
    public interface IElectricalMeasuringCapabilities : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Reload method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalMeasuringCapabilities for 64 bit is
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalMeasuringCapabilities. This method uses raw integers
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalMeasuringCapabilities. This method uses raw integers and supports 64bit ids
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities Create();

        /// CreateWithInitialData method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities dcInitializeData);

        /// Add method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void Capabilities_IntAdd(int nOid, int nParentId, int nServerId, int key1, int? value1);

        /// Add method that accepts 64bit ids for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntAdd_Long(long nOid, long nParentId, long nServerId, int key1, long? value1);

        /// Remove method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void Capabilities_IntRemove(int nOid, int nParentId, int nServerId, int key1);

        /// Remove method that accepts 64bit ids for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntRemove_Long(long nOid, long nParentId, long nServerId, int key1);

        /// Clear method for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void Capabilities_IntClear(int nOid, int nParentId, int nServerId);

        /// Clear method that accepts 64bit ids for ElectricalMeasuringCapabilities
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Capabilities_IntClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void Capabilities_IntClear_Long(long nOid, long nParentId, long nServerId);
    }
    
    /// <summary>
    /// Service interface class for ElectricalMeasuringCapability
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.pnp-line.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IElectr" +
        "icalMeasuringCapability")]
    public interface IElectricalMeasuringCapability : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// Reload method for ElectricalMeasuringCapability
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability Reload(int nOid, int nParentId, int nServerId);

        /// Reload method for ElectricalMeasuringCapability for 64 bit is
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability Reload_Long(long nOid, long nParentId, long nServerId);

        /// AssociationChanged method for ElectricalMeasuringCapability
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);

        /// AssociationChanged helper method for ElectricalMeasuringCapability. This method uses raw integers
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// AssociationChanged helper method for ElectricalMeasuringCapability. This method uses raw integers and supports 64bit ids
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// Create method for ElectricalMeasuringCapability
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability Create();

        /// CreateWithInitialData method for ElectricalMeasuringCapability
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability dcInitializeData);
    }
    
}
#pragma warning restore 1591
