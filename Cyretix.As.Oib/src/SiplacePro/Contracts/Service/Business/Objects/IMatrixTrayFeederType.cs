/*
 * Defines a WCF service contract that needs a session, for reading matrix tray feeder type data by
 * path name or by numeric OID. Most lookups appear twice: an int-OID operation marked Obsolete,
 * which callers can still compile against with a warning, and a _Long twin that takes a long OID.
 * Geometry queries return their parts through out parameters, which WCF carries back in the reply
 * message. Every operation declares SiplaceProInterfaceFault, so a service fault of that type
 * reaches the client as a typed FaultException. The interface extends IChannelPing, so a proxy for
 * it also exposes that interface's operations.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;


    /// <summary>
    /// Interface of matrix tray feeder type contract.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required,
              Namespace = @"http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IMatrixTrayFeederType")]
    public interface IMatrixTrayFeederType : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        #region Methods

        #region NonStatic

        /// <summary>
        /// No Name is set here, so the wire operation name is the method name; that works only
        /// because the long variant carries the _Long suffix and stays distinct.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool AcceptStartTrack(int nOid, int lStartTrack);
        /// <summary>
        /// Differs from the obsolete form only in the long nOid; lStartTrack stays int in both.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        bool AcceptStartTrack_Long(long nOid, int lStartTrack);
        /// <summary>
        /// Load and LoadNi are overloaded in C#, but WCF needs a distinct name for each operation
        /// in a contract, so each overload gets an explicit Name; changing any of these strings
        /// changes the wire contract and breaks existing clients.
        /// </summary>
        [OperationContract(Name = @"Load")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType Load(string strPathName);
        [OperationContract(Name = @"LoadNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType LoadNi(string strPathName);
        /// <summary>
        /// Shares the C# name Load with the path-based operation; the Name LoadFromId is what
        /// separates them on the wire.
        /// </summary>
        [OperationContract(Name = @"LoadFromId")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType Load(int nOid);
        [OperationContract(Name = @"LoadFromId_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType Load_Long(long nOid);
        [OperationContract(Name = @"LoadFromIdNi")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType LoadNi(int nOid);
        [OperationContract(Name = @"LoadFromIdNi_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType LoadNi_Long(long nOid);
        /// <summary>
        /// Takes a batch of long ids and has no int-OID form; the result dictionary is keyed by
        /// long, the same type as the requested ids.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        Dictionary<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType> LoadMultiple(List<long> idsOfObjects);
        /// <summary>
        /// The three coordinates come back as out parameters rather than a returned object, so a
        /// caller must supply all three variables even if it needs only one.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCarrierOffset1(int nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void GetCarrierOffset1_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCarrierOffset2(int nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void GetCarrierOffset2_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void GetSize_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// Returns only X and Y, while the other offset and size queries here also return Z.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetHole1Hole2(int nOid, out double pdX, out double pdY);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void GetOffsetHole1Hole2_Long(long nOid, out double pdX, out double pdY);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid, out double pdX, out double pdY, out double pdZ);
        [OperationContract]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(long nOid, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// The explicit Name repeats the method name, which keeps the wire name fixed even if the
        /// C# method is renamed.
        /// </summary>
        [OperationContract(Name = @"get_IsLowSetTrayFeeder")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool get_IsLowSetTrayFeeder(int nOid);
        [OperationContract(Name = @"get_IsLowSetTrayFeeder_Long")]
        [FaultContract(typeof(Faults.SiplaceProInterfaceFault))]
        bool get_IsLowSetTrayFeeder_Long(long nOid);

        #endregion

        #endregion
    }
}
