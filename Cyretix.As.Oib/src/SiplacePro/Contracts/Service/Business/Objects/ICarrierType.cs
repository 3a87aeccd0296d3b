/*
 * Defines the session-bound WCF contract for reading a carrier type's size and its zero-point
 * offset, each returned as three doubles and selected by the nOid, nParentId, nServerId triple.
 * Each reading has an obsolete form with Int32 ids and a _Long form with Int64 ids, and any of
 * them can report a SiplaceProInterfaceFault.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICarrierType", SessionMode = SessionMode.Required)]
    public interface ICarrierType : IChannelPing
    {
        /// <summary>
        /// The X, Y and Z values come back as out parameters, which WCF carries in the reply
        /// message. No operation Name is set, so the method names are also the wire operation
        /// names.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(Int32 nOid, Int32 nParentId, Int32 nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(Int32 nOid, Int32 nParentId, Int32 nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(Int64 nOid, Int64 nParentId, Int64 nServerId, out double pdX, out double pdY, out double pdZ);
    }
}
