/*
 * Declares the session-bound WCF contract for feeder type objects, which a caller looks up by a
 * single object id or by a path name rather than by the id triple used for feeders. Load and
 * LoadNi return a LinearFeederType data object, and LoadMultiple fetches several types in one
 * call. The Get operations return geometry values through out parameters. As in the feeder
 * contract, the int-id forms are marked Obsolete beside _Long forms, and every operation declares
 * SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using System;
  using System.Collections.Generic;
  using System.ServiceModel;

  [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.pickplace.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ILinearFeederType")]
  public interface ILinearFeederType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
  {
    /// <summary>
    /// lStartTrack stays int in both forms; only the object id widens to long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool AcceptStartTrack(int nOid, int lStartTrack);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    bool AcceptStartTrack_Long(long nOid, int lStartTrack);

    /// <summary>
    /// Load has three wire names: Load for a path string, LoadFromId for an int id and
    /// LoadFromId_Long for a long id. The Names keep the C# overloads apart on the wire.
    /// </summary>
    [OperationContract(Name="Load")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType Load(string strPathName);

    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="LoadFromId")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType Load(int nOid);

    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [OperationContract(Name="LoadFromId_Long")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType Load_Long(long nOid);

    /// <summary>
    /// LoadNi follows the same pattern as Load, with its own wire names for the path, int-id and
    /// long-id forms.
    /// </summary>
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [OperationContract(Name="LoadNi")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType LoadNi(string strPathName);

    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract(Name="LoadFromIdNi")]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType LoadNi(int nOid);

    [OperationContract(Name="LoadFromIdNi_Long")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType LoadNi_Long(long nOid);

    /// <summary>
    /// Only a long-id form exists. The list of ids goes in one request and the reply is a
    /// dictionary keyed by long, so several types cost one round trip.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeederType> LoadMultiple(List<long> idsOfObjects);

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

    /// <summary>
    /// The caller sends only the id, and the three sizes come back as out parameters in the reply.
    /// </summary>
    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);

    [OperationContract]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);

    /// <summary>
    /// Returns only two out values, X and Y, unlike the three-axis size and zero-point operations.
    /// </summary>
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [OperationContract]
    void GetOffsetHole1Hole2_Long(long nOid, out double pdX, out double pdY);

    [OperationContract]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

    [OperationContract]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);

    /// <summary>
    /// Reads a single flag by id; the get_ prefix is part of the explicit wire name.
    /// </summary>
    [OperationContract(Name="get_HasCombinableReserves")]
    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    bool get_HasCombinableReserves(int nOid);

    [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
    [OperationContract(Name="get_HasCombinableReserves_Long")]
    bool get_HasCombinableReserves_Long(long nOid);
  }
}
