#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// SessionMode.Required makes WCF refuse any binding that cannot carry a session, so clients
    /// and hosts must use a session-capable binding. The namespace string is part of the contract's
    /// wire identity, and changing it breaks clients built against the current one.
    /// </summary>
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IStationType", SessionMode=global::System.ServiceModel.SessionMode.Required)]
    public interface IStationType
    {
        
        /// <summary>
        /// Returns one table per string key, mapping a StationRestrictionElements value to a second
        /// StationRestrictionElements value and then to a ConfigureType. The bare ObsoleteAttribute
        /// only raises a compiler warning for callers; the operation stays on the wire.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>>> get_Restrictions(int nOid);
        
        /// <summary>
        /// Returns the same three nesting levels as get_Restrictions with the two element keys and
        /// the ConfigureType value sent as int, read as string, then int, then int to int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>> get_Restrictions_Int(int nOid);
        
        /// <summary>
        /// Obsolete form that passes the fixed rail orientation as FixedConveyorRailOrientation and
        /// returns the points as a Point3d array.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges(int nOid, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation);
        
        /// <summary>
        /// nFixedRailOrientation is an int standing for a FixedConveyorRailOrientation value.
        /// Nothing in this contract limits it to values that type defines.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges_Int(int nOid, int nFixedRailOrientation);
        
        /// <summary>
        /// Obsolete form returning, per string key, a list of ResourceIDs.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>> get_VersionDependentAllowedFeederTypes(int nOid);
        
        /// <summary>
        /// Int twin of get_VersionDependentAllowedFeederTypes: each list entry is the int of a
        /// ResourceIDs value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> get_VersionDependentAllowedFeederTypes_Int(int nOid);
        
        /// <summary>
        /// Obsolete form that groups VelocityProfile lists by VelocityProfileType under each string
        /// key.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VelocityProfileType, System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles(int nOid);
        
        /// <summary>
        /// Only the VelocityProfileType key turns into int here; the VelocityProfile objects in the
        /// lists are the same type as in the Obsolete form.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles_Int(int nOid);
        
        /// <summary>
        /// Takes a software version string and a StationTopologyConfiguration in addition to nOid.
        /// It returns a single element-to-element-to-ConfigureType table with no outer string key,
        /// unlike get_Restrictions.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>> GetRestrictionCollection(int nOid, string strSoftwareVersion, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stationTopologyConfiguration);
        
        /// <summary>
        /// Int twin of GetRestrictionCollection: stationTopologyConfiguration goes out as int, and
        /// both table keys and the value come back as int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> GetRestrictionCollection_Int(int nOid, string strSoftwareVersion, int stationTopologyConfiguration);
        
        /// <summary>
        /// Four levels deep: a string key, then StationTopologyConfiguration, then the same
        /// element-to-element-to-ConfigureType table that GetRestrictionCollection returns for one
        /// configuration.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>>>> GetStationConfigurations(int nOid);
        
        /// <summary>
        /// Int twin of GetStationConfigurations with the topology configuration, both element keys
        /// and the ConfigureType value as int.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>>> GetStationConfigurations_Int(int nOid);
        
        /// <summary>
        /// Load and LoadNi each have a string overload and an int overload. WCF needs unique
        /// operation names within a contract, so the Name values Load, LoadNi, LoadFromId and
        /// LoadFromIdNi tell them apart on the wire, and renaming one breaks clients built against
        /// it.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="Load")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load(string strPathName);
        
        /// <summary>
        /// Differs from Load(string) only by carrying
        /// ReferencePreservingDataContractFormatAttribute on the operation.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi(string strPathName);
        
        /// <summary>
        /// Loads by key instead of path; its wire name is LoadFromId although the C# name is Load.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load(int nOid);
        
        /// <summary>
        /// Key-based counterpart of LoadNi(string), carrying the same
        /// ReferencePreservingDataContractFormatAttribute.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [global::Cyretix.As.Oib.Common.ServiceModel.Attributes.ReferencePreservingDataContractFormatAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi(int nOid);
        
        /// <summary>
        /// The three sizes come back as out parameters inside the reply message. When the call ends
        /// in a fault, the client gets an exception instead of the values.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Gives only X and Y, unlike GetOffsetZeroPoint, which also returns Z through pdZ.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetMachineOriginToZeroPoint(int nOid, out double pdX, out double pdY);

        /// <summary>
        /// Obsolete form selecting the Option by a SupportPinModuleType value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption(int nOid, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType supportPinModuleType);
        
        /// <summary>
        /// Int twin of GetSupportPinModuleOption: supportPinModuleType is the int of a
        /// SupportPinModuleType value.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption_Int(int nOid, int supportPinModuleType);
        
        /// <summary>
        /// Takes lane count, rail orientation, lane id, fixed rail position and two flags, and
        /// returns a single ConveyorWideness.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [global::System.ObsoleteAttribute()]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness GetConveyorWideness(int nOid, int laneCount, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
        
        /// <summary>
        /// Returns the ConveyorWideness result as int, so a caller that wants the typed value casts
        /// it back.
        /// </summary>
        [global::System.ServiceModel.OperationContractAttribute()]
        [global::System.ServiceModel.FaultContractAttribute(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetConveyorWideness_Int(int nOid, int laneCount, int railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
    }
    
}

#pragma warning restore 1591
