/*
 * Declares a sessionful WCF service contract that loads objects as InspectionSystemType data
 * contracts and reads or sets values on them. An object is addressed by a path name, by a single
 * oid, or by a list of long oids in LoadMultiple; no operation takes a parent or server id. The
 * int and long oid pairs follow the same pattern as the in-line contract, with the int forms
 * marked obsolete. Every operation declares SiplaceProInterfaceFault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// As in IInspectionSystemInLine, SessionMode.Required makes WCF refuse to open on a binding
    /// without session support.
    /// </summary>
    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IInspectionSystemType",
        SessionMode = SessionMode.Required)]
    public interface IInspectionSystemType : IChannelPing
    {
        /// <summary>
        /// The string forms take only strPathName and are the only operations here that address an
        /// object without an oid.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType Load(string strPathName);

        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType LoadNi(string strPathName);

        /// <summary>
        /// The explicit names LoadFromId and LoadFromIdNi are needed because the C# overloads
        /// Load(string) and Load(int) would otherwise both map to the operation name Load, which
        /// WCF rejects as a duplicate.
        /// </summary>
        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemType Load(int nOid);

        /// <summary>
        /// The C# method is Load_Long but the wire name is LoadFromId_Long, so the two names
        /// differ; the same holds for LoadNi_Long and LoadFromIdNi_Long.
        /// </summary>
        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType Load_Long(long nOid);

        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        InspectionSystemType LoadNi(int nOid);

        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        InspectionSystemType LoadNi_Long(long nOid);

        /// <summary>
        /// Has only a long form. With no Name set, the wire name is LoadMultiple, and the results
        /// come back as a Dictionary keyed by long.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Dictionary<long, InspectionSystemType> LoadMultiple(List<long> idsOfObjects);

        /// <summary>
        /// The out parameters travel in the reply message, so all three doubles arrive together in
        /// one round trip even though the operation returns void.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Sends all three doubles in one request; the long variant differs only in the type of
        /// nOid.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetSize(int nOid, double dX, double dY, double dZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetSize_Long(long nOid, double dX, double dY, double dZ);

        /// <summary>
        /// Uses the same three out doubles as GetSize, again filled from a single reply.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetOffsetZeroPoint(int nOid, double dX, double dY, double dZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffsetZeroPoint_Long(long nOid, double dX, double dY, double dZ);

        /// <summary>
        /// Each call returns a new List&lt;string&gt; deserialized from the reply, not a live view
        /// of the service's data.
        /// </summary>
        [OperationContract(Name = "get_SupportedSoftwareVersionsNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<string> get_SupportedSoftwareVersionsNi(int nOid);

        [OperationContract(Name = "get_SupportedSoftwareVersionsNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<string> get_SupportedSoftwareVersionsNi_Long(long nOid);

        [OperationContract(Name = "get_SupportedSoftwareVersions")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<string> get_SupportedSoftwareVersions(int nOid);

        [OperationContract(Name = "get_SupportedSoftwareVersions_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<string> get_SupportedSoftwareVersions_Long(long nOid);

        /// <summary>
        /// Returns a single string, in both the int and long forms.
        /// </summary>
        [OperationContract(Name = "get_DefaultSoftwareVersion")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        string get_DefaultSoftwareVersion(int nOid);

        [OperationContract(Name = "get_DefaultSoftwareVersion_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        string get_DefaultSoftwareVersion_Long(long nOid);

        /// <summary>
        /// These operation names repeat ones from IInspectionSystemInLine. WCF allows this because
        /// names need only be unique within one contract, and here they take just the oid.
        /// </summary>
        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountListNi(int nOid);

        [OperationContract(Name = "get_AllowedConveyorLaneCountListNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountListNi_Long(long nOid);

        [OperationContract(Name = "get_AllowedConveyorLaneCountList")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        List<int> get_AllowedConveyorLaneCountList(int nOid);

        [OperationContract(Name = "get_AllowedConveyorLaneCountList_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        List<int> get_AllowedConveyorLaneCountList_Long(long nOid);
    }
}
