/*
 * Declares the session-bound WCF contract for loading reserve type objects, by path name or by
 * numeric id, one at a time or many at once. It also reads the size and zero-point offset for an
 * id and checks whether a feeder setting is supported. Several overloads share a C# name, so each
 * carries an explicit operation Name to keep the names on the wire distinct. Most id-based calls
 * have an int form marked Obsolete plus a long twin. Every operation declared here lists
 * SiplaceProInterfaceFault as its typed fault.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

[ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearReserveType", SessionMode = SessionMode.Required)]
public interface ILinearReserveType : IChannelPing
{
    [OperationContract(Name = "Load")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserveType Load(string strPathName);

    [OperationContract(Name = "LoadNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserveType LoadNi(string strPathName);

    /// <summary>
    /// Load(string) and Load(int) would both default to the operation name Load, and WCF rejects
    /// two operations with the same name in one contract. The Names Load and LoadFromId keep them
    /// apart, and LoadNi uses the same scheme.
    /// </summary>
    [OperationContract(Name = "LoadFromId")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    LinearReserveType Load(int nOid);

    [OperationContract(Name = "LoadFromId_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserveType Load_Long(long nOid);

    [OperationContract(Name = "LoadFromIdNi")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    LinearReserveType LoadNi(int nOid);

    [OperationContract(Name = "LoadFromIdNi_Long")]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    LinearReserveType LoadNi_Long(long nOid);

    /// <summary>
    /// Ids are taken as long only, with no int form. The result is a Dictionary keyed by long, and
    /// since a Dictionary holds each key once, duplicate ids in idsOfObjects cannot produce
    /// duplicate entries.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    Dictionary<long, LinearReserveType> LoadMultiple(List<long> idsOfObjects);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void GetSize(int nOid, out double pdX, out double pdY);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void GetSize_Long(long nOid, out double pdX, out double pdY);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY);

    /// <summary>
    /// setting stays a plain int in both forms; only nOid widens to long.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool IsFeederSettingSupported_Int(int nOid, int setting);

    [OperationContract]
    [FaultContract(typeof(SiplaceProInterfaceFault))]
    bool IsFeederSettingSupported_Int_Long(long nOid, int setting);
}
