/*
 * Declares the session-bound WCF contract for reading a linear fixed reserve, which is addressed
 * like a feeder by object id, parent id and server id. It offers only reads: the reserve's type as
 * a LinearReserveType object or as a number, and its offset through three out parameters. Each
 * read comes in an Obsolete int form and a _Long form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using System;
  using System.ServiceModel;

  [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.pickplace.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearFixedReserve")]
  public interface ILinearFixedReserve : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    /// <summary>
    /// Here get_TypeRef returns the LinearReserveType object itself, while get_TypeRefRef returns a
    /// number. In ILinearFeeder, get_TypeRef returns the number, so the same wire name means
    /// different things in the two contracts.
    /// </summary>
    [OperationContract(Name="get_TypeRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    LinearReserveType get_TypeRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="get_TypeRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    LinearReserveType get_TypeRef_Long(long nOid, long nParentId, long nServerId);

    [OperationContract]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

    /// <summary>
    /// The _Long form widens both the ids and the returned number to long.
    /// </summary>
    [OperationContract(Name="get_TypeRefRef")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    int get_TypeRefRef(int nOid, int nParentId, int nServerId);

    [OperationContract(Name="get_TypeRefRef_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    long get_TypeRefRef_Long(long nOid, long nParentId, long nServerId);

    /// <summary>
    /// Same parameters and return type as get_TypeRef, but under its own wire name.
    /// </summary>
    [OperationContract(Name="get_TypeRefNi")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    LinearReserveType get_TypeRefNi(int nOid, int nParentId, int nServerId);

    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [OperationContract(Name="get_TypeRefNi_Long")]
    LinearReserveType get_TypeRefNi_Long(long nOid, long nParentId, long nServerId);
  }
}
