/*
 * Declares three session-bound WCF service contracts. Through them a client queries and loads
 * station-type data, and creates and edits stop edges and stopper entries on a service. Every
 * contract extends IChannelPing, and every operation declares SiplaceProInterfaceFault as the
 * typed fault it may return. Most operations come in up to three forms: a base form that takes int
 * ids and typed values, an _Int form that sends those typed values as plain int, and a _Long form
 * that widens the object ids to long. Most int-id forms carry Obsolete. Stop-edge and stopper
 * operations name their target by the triple nOid, nParentId and nServerId, so the caller supplies
 * all three on every call.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
    using System;
    
    
    /// <summary>
    /// Queries a station type chosen by nOid and loads whole StationType objects by path or id.
    /// SessionMode.Required means a host or client can open this contract only over a binding that
    /// supports sessions; opening it on a sessionless binding such as BasicHttpBinding throws. The
    /// Namespace value is the XML namespace of the contract on the wire, so changing it breaks
    /// clients built against the current value.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationType" +
        "")]
    public interface IStationType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns a three-level map: a string key, then two StationRestrictionElements keys,
        /// ending in a ConfigureType. The two inner levels have the same shape as the result of
        /// GetRestrictionCollection. Obsolete has no message here, so a call raises warning CS0612
        /// rather than CS0618. get_Restrictions_Int_Long is the form that carries no Obsolete.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>>> get_Restrictions(int nOid);
        
        /// <summary>
        /// Has the same nesting as get_Restrictions, but every StationRestrictionElements key and
        /// ConfigureType value travels as int, so the client maps those ints back itself. For
        /// example, result["a"][3][5] == 1 means inner key 3, innermost key 5 and value 1.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>> get_Restrictions_Int(int nOid);
        
        /// <summary>
        /// Returns the same int-coded map as get_Restrictions_Int, with the OID widened to long so
        /// that ids above Int32.MaxValue (2147483647) can be addressed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>> get_Restrictions_Int_Long(long nOid);
        
        /// <summary>
        /// Returns Point3d values for the station type under one fixed-rail orientation. A caller
        /// that caches the array must key the cache on both arguments. The array is a reference
        /// type, so check it for null before indexing.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation);
        
        /// <summary>
        /// Sends the rail orientation as an int in place of FixedConveyorRailOrientation. The id
        /// stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges_Int(int nOid, int nFixedRailOrientation);
        
        /// <summary>
        /// Uses the int-coded orientation with a long OID, so it is the form to call for new code.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges_Int_Long(long nOid, int nFixedRailOrientation);
        
        /// <summary>
        /// Maps each string key to a list of ResourceIDs. The dictionary keys are unique, but a
        /// list keeps its order across serialization and may hold repeated entries.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>> get_VersionDependentAllowedFeederTypes(int nOid);
        
        /// <summary>
        /// Returns the same map with each ResourceIDs entry sent as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> get_VersionDependentAllowedFeederTypes_Int(int nOid);
        
        /// <summary>
        /// Uses int entries with a long OID. It matches get_VersionDependentAllowedFeederTypes_Int
        /// entry for entry in type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<int>> get_VersionDependentAllowedFeederTypes_Int_Long(long nOid);
        
        /// <summary>
        /// Returns a map from a string key to a map from VelocityProfileType to a list of
        /// VelocityProfile objects. In the _Int forms only the VelocityProfileType key turns into
        /// int; the VelocityProfile objects stay typed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VelocityProfileType, System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles(int nOid);
        
        /// <summary>
        /// Sends the middle key as int and keeps the VelocityProfile lists typed.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles_Int(int nOid);
        
        /// <summary>
        /// Uses the int middle key with a long OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles_Int_Long(long nOid);
        
        /// <summary>
        /// Unlike get_Restrictions, this operation takes a software version string and a
        /// StationTopologyConfiguration as well as the OID. It returns only the two-level
        /// element-to-element map, with no outer string level.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>> GetRestrictionCollection(int nOid, string strSoftwareVersion, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stationTopologyConfiguration);
        
        /// <summary>
        /// Sends the topology configuration as an int argument and gets back an int-to-int-to-int
        /// map. The innermost int stands in for ConfigureType.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> GetRestrictionCollection_Int(int nOid, string strSoftwareVersion, int stationTopologyConfiguration);
        
        /// <summary>
        /// Sends the same int arguments and returns the same map, with the OID as long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>> GetRestrictionCollection_Int_Long(long nOid, string strSoftwareVersion, int stationTopologyConfiguration);
        
        /// <summary>
        /// Returns the deepest map in this contract: string key, then StationTopologyConfiguration,
        /// then two StationRestrictionElements levels, ending in ConfigureType. Below the first two
        /// keys each entry has the shape of a GetRestrictionCollection result.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>>>> GetStationConfigurations(int nOid);
        
        /// <summary>
        /// Every key below the string level, and the final value, travels as int. This int-OID form
        /// carries no Obsolete attribute, so calling it raises no compiler warning.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>>> GetStationConfigurations_Int(int nOid);
        
        /// <summary>
        /// Returns the same four-level int map, addressed by a long OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, int>>>> GetStationConfigurations_Int_Long(long nOid);
        
        /// <summary>
        /// Loads a StationType by path name. WCF rejects a contract in which two operations share a
        /// name, so each C# overload of Load and LoadNi below gets its own Name. Those names travel
        /// in the message action, so changing one breaks clients built against the old name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Load")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load(string strPathName);
        
        /// <summary>
        /// Has the same parameter and result types as Load but is a separate wire operation,
        /// LoadNi, with its own id-based overloads below.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi(string strPathName);
        
        /// <summary>
        /// Loads by int OID under the wire name LoadFromId, which keeps it apart from Load(string).
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load(int nOid);
        
        /// <summary>
        /// Loads by long OID. The C# name Load_Long and the wire name LoadFromId_Long both differ
        /// from the int overload.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromId_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load_Long(long nOid);
        
        /// <summary>
        /// Is the int-OID overload of LoadNi, sent as LoadFromIdNi.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi(int nOid);
        
        /// <summary>
        /// Is the long-OID overload of LoadNi, sent as LoadFromIdNi_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="LoadFromIdNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi_Long(long nOid);
        
        /// <summary>
        /// Loads many station types in one round trip. Because the reply is a dictionary keyed by
        /// id, read results by id rather than by list position. Repeated ids in the request cannot
        /// produce repeated keys in the reply.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);
        
        /// <summary>
        /// Returns three dimensions through out parameters, which WCF carries back in the reply. If
        /// the service answers with a fault, the call throws
        /// FaultException&lt;SiplaceProInterfaceFault&gt;, and the out values must not be used.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Is the long-OID form of GetSize with the same three out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Returns an X, Y, Z offset through out parameters. Its shape matches GetSize.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Is the long-OID form of GetOffsetZeroPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// Returns only X and Y through out parameters, unlike the three-axis GetOffsetZeroPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetMachineOriginToZeroPoint(int nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// Is the long-OID form, with the same two out values.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetMachineOriginToZeroPoint_Long(long nOid, out double pdX, out double pdY);
        
        /// <summary>
        /// Returns the Option that applies to the given SupportPinModuleType on this station type.
        /// This base form already carries the long-OID Obsolete message, as the _Int form does.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType supportPinModuleType);
        
        /// <summary>
        /// Sends the support-pin module type as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption_Int(int nOid, int supportPinModuleType);

        /// <summary>
        /// Sends the int-coded module type with a long OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption_Int_Long(long nOid, int supportPinModuleType);
        
        /// <summary>
        /// Sends seven arguments in one request: the lane count, rail orientation, lane id,
        /// fixed-rail position and two flags together select the ConveyorWideness returned for the
        /// station type. The _Int forms return that result as an int, which the caller maps back.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness GetConveyorWideness(int nOid, int laneCount, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
        
        /// <summary>
        /// Uses int for both the rail orientation and the result; the other arguments keep their
        /// types.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetConveyorWideness_Int(int nOid, int laneCount, int railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
        
        /// <summary>
        /// Uses the int-coded orientation and result with a long OID.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetConveyorWideness_Int_Long(long nOid, int laneCount, int railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
    }
    
    /// <summary>
    /// Creates stop edges and edits their fields and their stopper collection. Every edit names its
    /// target by nOid, nParentId and nServerId. The _Long forms widen all three together, while
    /// indexes, keys, aid and SubID stay int. Like IStationType, this contract needs a sessionful
    /// binding.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStopEdg" +
        "e")]
    public interface IStopEdge : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Creates a stop edge from an optional sub id. Nullable lets the caller pass null in place
        /// of a value.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge CreateInitialized(System.Nullable<int> nSubID);
        
        /// <summary>
        /// Returns a fresh StopEdge for the addressed object. The Name Reload keeps it distinct
        /// from the long form's Reload_Long on the wire.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reloads with all three ids widened to long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Has no return value but is not marked IsOneWay, so the caller still waits for the reply
        /// and receives any fault. Obsolete has no message here.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Sends aid as an int in place of AssociationId.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Widens the three ids to long; aid stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a StopEdge with no arguments. The explicit Name keeps it distinct from the two
        /// other create operations.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge Create();
        
        /// <summary>
        /// The argument is serialized and sent, so any values the service sets show only in the
        /// returned StopEdge, never in dcInitializeData itself.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge dcInitializeData);
        
        /// <summary>
        /// Sets the sub id of the addressed stop edge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubID")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_SubID(int nOid, int nParentId, int nServerId, int value);
        
        /// <summary>
        /// Widens the ids to long; the value stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_SubID_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_SubID_Long(long nOid, long nParentId, long nServerId, int value);
        
        /// <summary>
        /// Reads one double from the addressed edge. Like every property-style operation here, it
        /// takes the full id triple rather than working on a local object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultPositionX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_DefaultPositionX(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reads the same value through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_DefaultPositionX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        double get_DefaultPositionX_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Writes the value to the addressed edge. The change reaches a client-side StopEdge only
        /// when that client reloads the edge.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultPositionX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DefaultPositionX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Writes the value through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_DefaultPositionX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_DefaultPositionX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Adds one entry to the edge's stopper collection. The value is nullable, so the call
        /// accepts null.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        
        /// <summary>
        /// Unlike the index and key arguments of the other collection operations, the value here
        /// widens to long along with the three ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        
        /// <summary>
        /// Removes by position, so an earlier removal, move or swap shifts the index that the next
        /// call must use.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosRemove(int nOid, int nParentId, int nServerId, int nIndex);
        
        /// <summary>
        /// Removes by int position through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        
        /// <summary>
        /// Empties the edge's stopper collection in one call, in place of a loop of
        /// StopperInfosRemove calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosClear(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Clears through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosClear_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Exchanges two entries named by nKey1 and nKey2. Both keys stay int in every form.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Swaps through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        
        /// <summary>
        /// Moves one entry from nKeyFrom to nKeyTo. As with removal, later positions depend on this
        /// call having run first.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void StopperInfosMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        
        /// <summary>
        /// Moves through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="StopperInfosMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void StopperInfosMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
    
    /// <summary>
    /// Creates stopper entries and sets their position, active flag and reverse flag, each entry
    /// named by the same id triple as IStopEdge. Like the other contracts here, it needs a
    /// sessionful binding.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStopperInf" +
        "o")]
    public interface IStopperInfo : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Both arguments are Nullable, so a caller may pass null for either the position or the
        /// active flag.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo CreateInitialized(System.Nullable<double> dPositionX, System.Nullable<bool> bIsActive);
        
        /// <summary>
        /// Returns a fresh StopperInfo for the addressed entry.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo Reload(int nOid, int nParentId, int nServerId);
        
        /// <summary>
        /// Reloads through long ids, under the wire name Reload_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// Takes the typed AssociationId. It is request-reply, so faults reach the caller.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Sends aid as int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        /// <summary>
        /// Widens the ids to long; aid stays int.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Creates a StopperInfo with no arguments.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo Create();
        
        /// <summary>
        /// dcInitializeData is serialized into the request, so read the result from the returned
        /// object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo dcInitializeData);
        
        /// <summary>
        /// Writes a double position to the addressed stopper.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PositionX")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_PositionX(int nOid, int nParentId, int nServerId, double value);
        
        /// <summary>
        /// Writes the position through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_PositionX_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_PositionX_Long(long nOid, long nParentId, long nServerId, double value);
        
        /// <summary>
        /// Sets the active flag on the addressed stopper.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsActive")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_IsActive(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the active flag through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_IsActive_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_IsActive_Long(long nOid, long nParentId, long nServerId, bool value);
        
        /// <summary>
        /// Sets the reverse flag on the addressed stopper. It is a separate round trip from
        /// set_IsActive, so changing both takes two calls.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ReverseStopper")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ReverseStopper(int nOid, int nParentId, int nServerId, bool value);
        
        /// <summary>
        /// Sets the reverse flag through long ids.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_ReverseStopper_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_ReverseStopper_Long(long nOid, long nParentId, long nServerId, bool value);
    }
}
