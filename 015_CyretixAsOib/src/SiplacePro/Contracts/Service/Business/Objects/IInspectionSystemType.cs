/*
 * Declares a session-bound WCF service contract for inspection system type objects, which are
 * addressed by a single object id rather than an id triple. A type can be loaded by path name or
 * by id, or loaded in a batch through LoadMultiple. Size and zero-point offset are read and
 * written through separate operations, while supported and default software versions and allowed
 * conveyor lane counts are only read. As in the in-line contract, id-taking operations come in an
 * obsolete int form and a long form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    
    
    /// <summary>
    /// The namespace and SessionMode.Required have the same wire and session effects as in
    /// IInspectionSystemInLine, so the binding must support sessions.
    /// </summary>
    [ServiceContract(Namespace="http://www.placement-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspectionS" +
        "ystemType", SessionMode=SessionMode.Required)]
    public interface IInspectionSystemType : IChannelPing
    {
        
        /// <summary>
        /// Load and LoadNi by path share one signature and return type and differ only by wire
        /// name.
        /// </summary>
        [OperationContract(Name="Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType Load(string strPathName);
        
        [OperationContract(Name="LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType LoadNi(string strPathName);
        
        /// <summary>
        /// WCF requires unique operation names within a contract, so the int-id overloads of Load
        /// and LoadNi go on the wire as LoadFromId and LoadFromIdNi. Without these Name values,
        /// Load(string) and Load(int) would share one name, and building the contract description
        /// would throw InvalidOperationException.
        /// </summary>
        [OperationContract(Name="LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemType Load(int nOid);
        
        [OperationContract(Name="LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType Load_Long(long nOid);
        
        [OperationContract(Name="LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemType LoadNi(int nOid);
        
        [OperationContract(Name="LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType LoadNi_Long(long nOid);
        
        /// <summary>
        /// LoadMultiple takes ids only as long and returns the types keyed by id. Dictionary keys
        /// are unique, so an id repeated in the request can appear only once in the reply. Because
        /// it has no Name, its wire name follows the C# name.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, InspectionSystemType> LoadMultiple(List<long> idsOfObjects);
        
        /// <summary>
        /// The three dimensions come back as out parameters, which WCF carries in the reply message
        /// alongside the void return.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSize(int nOid, double dX, double dY, double dZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetSize_Long(long nOid, double dX, double dY, double dZ);
        
        /// <summary>
        /// GetOffsetZeroPoint and SetOffsetZeroPoint have the same shape as GetSize and SetSize:
        /// three doubles out or in, in X, Y, Z order, keyed by the type id.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetZeroPoint(int nOid, double dX, double dY, double dZ);
        
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint_Long(long nOid, double dX, double dY, double dZ);
        
        /// <summary>
        /// Supported versions come back as a List&lt;string&gt; and the default version as a single
        /// string, and the contract has no setter for either.
        /// </summary>
        [OperationContract(Name="get_SupportedSoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<string> get_SupportedSoftwareVersionsNi(int nOid);
        
        [OperationContract(Name="get_SupportedSoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<string> get_SupportedSoftwareVersions(int nOid);
        
        [OperationContract(Name="get_SupportedSoftwareVersionsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<string> get_SupportedSoftwareVersionsNi_Long(long nOid);
        
        [OperationContract(Name="get_SupportedSoftwareVersions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<string> get_SupportedSoftwareVersions_Long(long nOid);
        
        [OperationContract(Name="get_DefaultSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DefaultSoftwareVersion(int nOid);
        
        [OperationContract(Name="get_DefaultSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultSoftwareVersion_Long(long nOid);
        
        /// <summary>
        /// These share C# and wire names with the in-line contract's lane count getters but take
        /// only the type id. Because they sit on a separate contract, the repeated names do not
        /// clash.
        /// </summary>
        [OperationContract(Name="get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountListNi(int nOid);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountList(int nOid);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountListNi_Long(long nOid);
        
        [OperationContract(Name="get_AllowedConveyorLaneCountList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountList_Long(long nOid);
    }
}
