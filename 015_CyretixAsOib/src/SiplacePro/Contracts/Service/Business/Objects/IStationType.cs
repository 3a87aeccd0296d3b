/*
 * Declares the session-bound WCF service contract through which a client reads station-type data
 * by numeric object id: nested restriction tables, per-string-key feeder-type and velocity-profile
 * lists, PCB stop edges, sizes and offsets, support-pin options and conveyor widths, plus loading
 * whole StationType objects by path, id or id list. Most queries come in up to three shapes: an
 * enum-typed form, an _Int form where the enums travel as Int32, and an _Int_Long form taking an
 * Int64 id. The obsolete markings that carry a message point callers to the Int64-id form. Every
 * operation declares SiplaceProInterfaceFault as its fault type, so a client can catch
 * FaultException<SiplaceProInterfaceFault> instead of a generic fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    
    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the endpoint opens, any binding that cannot
    /// carry a session, so calls from one proxy share a session. The Namespace string and the
    /// contract name form the prefix of every operation's SOAP action, so changing either breaks
    /// existing clients. The contract also inherits the operations of IChannelPing.
    /// </summary>
    [System.ServiceModel.ServiceContract(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStationType" +
        "")]
    public interface IStationType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// Returns three nested dictionaries: a string key, then two StationRestrictionElements
        /// keys leading to a ConfigureType, which is a table of element-to-element settings per
        /// string key. Obsolete() without a message gives callers compiler warning CS0612 but still
        /// compiles. The two forms below return the same shape with the enums as Int32.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Dictionary<System.String,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>>> get_Restrictions(int nOid);
        
        /// <summary>
        /// Same nesting as get_Restrictions, but every enum key and value arrives as an Int32, so
        /// the client receives raw numbers instead of StationRestrictionElements and ConfigureType
        /// values. The Obsolete message raises warning CS0618 and names the Int64 overload as the
        /// replacement.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<System.String,Dictionary<System.Int32,Dictionary<System.Int32,System.Int32>>> get_Restrictions_Int(int nOid);
        
        /// <summary>
        /// Int64-id counterpart of get_Restrictions_Int. An id above 2,147,483,647, such as
        /// 3,000,000,000, fits only in this parameter, because the int forms cannot hold it.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.String,Dictionary<System.Int32,Dictionary<System.Int32,System.Int32>>> get_Restrictions_Int_Long(System.Int64 nOid);
        
        /// <summary>
        /// Each string key maps to a List of ResourceIDs. The _Int forms return the same lists with
        /// each entry as an Int32.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Dictionary<System.String,List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>> get_VersionDependentAllowedFeederTypes(int nOid);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<System.String,List<System.Int32>> get_VersionDependentAllowedFeederTypes_Int(int nOid);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.String,List<System.Int32>> get_VersionDependentAllowedFeederTypes_Int_Long(System.Int64 nOid);
        
        /// <summary>
        /// Groups VelocityProfile lists first by string key and then by VelocityProfileType. The
        /// VelocityProfile objects keep their type in all three forms; only the middle key becomes
        /// Int32 in the _Int variants.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Dictionary<System.String,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.VelocityProfileType,List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles(int nOid);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<System.String,Dictionary<System.Int32,List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles_Int(int nOid);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.String,Dictionary<System.Int32,List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> get_VersionDependentVelocityProfiles_Int_Long(System.Int64 nOid);
        
        /// <summary>
        /// Takes the rail orientation as a FixedConveyorRailOrientation here and as an Int32 in the
        /// two forms below. The result is a plain Point3d array whose length is whatever the
        /// service returns, so callers should not assume a fixed number of edges.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges_Int(int nOid, int nFixedRailOrientation);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] GetPIIPCBStopEdges_Int_Long(System.Int64 nOid, int nFixedRailOrientation);
        
        /// <summary>
        /// Returns a single restriction table for a software-version string and a
        /// StationTopologyConfiguration. Its type is the same as the value type of the
        /// get_Restrictions dictionary.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>> GetRestrictionCollection(int nOid, string strSoftwareVersion, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration stationTopologyConfiguration);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Dictionary<System.Int32,Dictionary<System.Int32,System.Int32>> GetRestrictionCollection_Int(int nOid, string strSoftwareVersion, int stationTopologyConfiguration);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.Int32,Dictionary<System.Int32,System.Int32>> GetRestrictionCollection_Int_Long(System.Int64 nOid, string strSoftwareVersion, int stationTopologyConfiguration);
        
        /// <summary>
        /// Adds a StationTopologyConfiguration level between the string key and the restriction
        /// table, so its two innermost levels have the same type as a GetRestrictionCollection
        /// result. The _Int forms turn all three enum levels into Int32.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        Dictionary<System.String,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationTopologyConfiguration,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements,Dictionary<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.StationRestrictionElements,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConfigureType>>>> GetStationConfigurations(int nOid);
        
        /// <summary>
        /// Unlike the other int-id _Int operations, this one carries no Obsolete attribute, so
        /// callers get no compiler warning when they use it.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.String,Dictionary<System.Int32,Dictionary<System.Int32,Dictionary<System.Int32,System.Int32>>>> GetStationConfigurations_Int(int nOid);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.String,Dictionary<System.Int32,Dictionary<System.Int32,Dictionary<System.Int32,System.Int32>>>> GetStationConfigurations_Int_Long(System.Int64 nOid);
        
        /// <summary>
        /// Load and LoadNi are overloaded in C#, and WCF needs a unique operation name per
        /// contract, so each overload gets its own Name. That Name, not the method name, appears in
        /// the SOAP action, so renaming it breaks existing clients.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load(string strPathName);
        
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi(string strPathName);
        
        /// <summary>
        /// Published as LoadFromId so it does not clash with Load(string) on the wire. The Int32 id
        /// limits it to ids up to 2,147,483,647.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load(int nOid);
        
        /// <summary>
        /// Int64-id load, published under its own name LoadFromId_Long.
        /// </summary>
        [OperationContract(Name="LoadFromId_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType Load_Long(System.Int64 nOid);
        
        /// <summary>
        /// Int32-id form of LoadNi, published as LoadFromIdNi.
        /// </summary>
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi(int nOid);
        
        [OperationContract(Name="LoadFromIdNi_Long")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType LoadNi_Long(System.Int64 nOid);
        
        /// <summary>
        /// Takes a List of Int64 ids and returns the loaded StationType objects in a Dictionary
        /// keyed by Int64, so the caller finds each result by its id rather than by its position in
        /// the list.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Dictionary<System.Int64,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType> LoadMultiple(List<System.Int64> idsOfObjects);
        
        /// <summary>
        /// In WCF each out parameter becomes a part of the reply message, so one call returns the
        /// X, Y and Z values together without a return value.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, [System.Runtime.InteropServices.OutAttribute()] out double pdX, [System.Runtime.InteropServices.OutAttribute()] out double pdY, [System.Runtime.InteropServices.OutAttribute()] out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetSize_Long(System.Int64 nOid, [System.Runtime.InteropServices.OutAttribute()] out double pdX, [System.Runtime.InteropServices.OutAttribute()] out double pdY, [System.Runtime.InteropServices.OutAttribute()] out double pdZ);
        
        /// <summary>
        /// Follows the same out-parameter pattern as GetSize and returns three doubles in the
        /// reply.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, [System.Runtime.InteropServices.OutAttribute()] out double pdX, [System.Runtime.InteropServices.OutAttribute()] out double pdY, [System.Runtime.InteropServices.OutAttribute()] out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(System.Int64 nOid, [System.Runtime.InteropServices.OutAttribute()] out double pdX, [System.Runtime.InteropServices.OutAttribute()] out double pdY, [System.Runtime.InteropServices.OutAttribute()] out double pdZ);
        
        /// <summary>
        /// Returns only X and Y, unlike GetSize and GetOffsetZeroPoint, which also return Z.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetMachineOriginToZeroPoint(int nOid, [System.Runtime.InteropServices.OutAttribute()] out double pdX, [System.Runtime.InteropServices.OutAttribute()] out double pdY);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffsetMachineOriginToZeroPoint_Long(System.Int64 nOid, [System.Runtime.InteropServices.OutAttribute()] out double pdX, [System.Runtime.InteropServices.OutAttribute()] out double pdY);
        
        /// <summary>
        /// Returns an Option for one SupportPinModuleType. The _Int forms accept any Int32 for the
        /// module type instead of the enum.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption(int nOid, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.SupportPinModuleType supportPinModuleType);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption_Int(int nOid, int supportPinModuleType);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option GetSupportPinModuleOption_Int_Long(System.Int64 nOid, int supportPinModuleType);
        
        /// <summary>
        /// Takes a lane count, a lane id, the fixed-rail orientation and position, and two flags,
        /// and returns a ConveyorWideness. Across all three forms, only the id type and the
        /// enum-or-int types change, so the arguments keep this order. The _Int forms return the
        /// result as an Int32.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ConveyorWideness GetConveyorWideness(int nOid, int laneCount, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetConveyorWideness_Int(int nOid, int laneCount, int railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
        
        [OperationContract()]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        int GetConveyorWideness_Int_Long(System.Int64 nOid, int laneCount, int railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck);
    }
}
