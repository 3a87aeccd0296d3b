/*
 * Declares the WCF service contract for tape feeder type objects. It loads them by path, by id or
 * as a batch, and reads geometric values and derived numbers from a type named only by its nOid.
 * Unlike the feeder contract, no parent or server id is passed. Each int-id operation is marked
 * Obsolete and has a _Long twin that takes a long id.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// Sessions are required here as well, so this contract also needs a sessionful binding.
    /// </summary>
    [ServiceContract(Namespace = @"http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITapeFeederType", SessionMode = SessionMode.Required)]
    public interface ITapeFeederType : IChannelPing
    {
        /// <summary>
        /// Returns a bool for a given start track. Only the type id widens in the _Long form;
        /// lStartTrack stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AcceptStartTrack(int nOid, int lStartTrack);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack_Long(long nOid, int lStartTrack);

        /// <summary>
        /// Load and LoadNi each have a path overload and an id overload. The Names Load, LoadNi,
        /// LoadFromId and LoadFromIdNi keep these four wire operations distinct.
        /// </summary>
        [OperationContract(Name = "Load")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeederType Load(string strPathName);

        [OperationContract(Name = "LoadNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeederType LoadNi(string strPathName);

        [OperationContract(Name = "LoadFromId")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFeederType Load(int nOid);

        [OperationContract(Name = "LoadFromId_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeederType Load_Long(long nOid);

        [OperationContract(Name = "LoadFromIdNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        TapeFeederType LoadNi(int nOid);

        [OperationContract(Name = "LoadFromIdNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        TapeFeederType LoadNi_Long(long nOid);

        /// <summary>
        /// Only a long-id form exists. The result dictionary uses long keys, the same type as the
        /// list of requested ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        System.Collections.Generic.Dictionary<long, TapeFeederType> LoadMultiple(System.Collections.Generic.List<long> idsOfObjects);

        /// <summary>
        /// The size comes back through three out parameters in one reply. GetOffsetZeroPoint
        /// follows the same X, Y, Z pattern, while GetOffsetHole1Hole2 returns only X and Y.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetHole1Hole2_Long(long nOid, out double pdX, out double pdY);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Takes a component length as a double and returns an int for the type named by nOid. The
        /// _Long form widens only the id.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int GetPUPValue(int nOid, double dComponentLenght);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int GetPUPValue_Long(long nOid, double dComponentLenght);
    }
}
