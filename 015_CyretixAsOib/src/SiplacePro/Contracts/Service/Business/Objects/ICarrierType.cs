using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

using Cyretix.As.Oib.SiplacePro.Contracts.Communication;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The namespace and the session requirement are part of the wire contract. Changing either one
    /// breaks existing clients. This contract only reads composites, returning each one as three
    /// separate out doubles.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ICarrierType",
                     SessionMode = SessionMode.Required)]
    public interface ICarrierType : IChannelPing
    {
        /// <summary>
        /// 
        /// Returns the value of the 'Size' composite of simple property type 
        /// (<see cref="Dimension3D"/>).
        /// fields like simple properties of the carrier type object with the specified OID.
        /// 
        /// Attention: Returning the composite as out parameter doesn't work if SIZEOF(...) <= 12.
        ///            In this case WCF assumes that the passed value is the body.
        /// 
        /// </summary>
        /// 
        /// <param name="pdX">
        /// Out parameter: X-component of the composite.
        /// </param>
        /// <param name="pdY">
        /// Out parameter: Y-component of the composite.
        /// </param>
        /// <param name="pdZ">
        /// Out parameter: Z-component of the composite.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetSize(int nOid,
                          int nParentId,
                          int nServerId,
                          out Double pdX,
                          out Double pdY,
                          out Double pdZ);

        /// <summary>
        /// This is the 64-bit form of GetSize. The Dimension3D composite comes back as three out
        /// doubles, matching the 32-bit form. The note above explains why the composite is split
        /// this way.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize_Long(Int64 nOid,
                          Int64 nParentId,
                          Int64 nServerId,
                          out Double pdX,
                          out Double pdY,
                          out Double pdZ);





        /// <summary>
        /// 
        /// Returns the value of the 'OffsetZeroPoint' composite of simple property type 
        /// (<see cref="Point3D"/>).
        /// fields like simple properties of the carrier type object with the specified OID.
        /// 
        /// Attention: Returning the composite as out parameter doesn't work if SIZEOF(...) <= 12.
        ///            In this case WCF assumes that the passed value is the body.
        /// 
        /// </summary>
        /// 
        /// <param name="pdX">
        /// Out parameter: X-component of the composite.
        /// </param>
        /// <param name="pdY">
        /// Out parameter: Y-component of the composite.
        /// </param>
        /// <param name="pdZ">
        /// Out parameter: Z-component of the composite.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$WrongObjectOid$ The specified OID is wrong.
        /// </para>
        /// <para>$ObjectDeleted$ The object with the specified OID has been deleted at backend.
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the
        /// reference to the object, and invalidate the object itself.
        /// </para>
        /// <para>$ServerInternalError$ Internal error within the SiPlace Pro.
        /// </para>
        /// </exception>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffsetZeroPoint(int nOid,
                          int nParentId,
                          int nServerId,
                          out Double pdX,
                          out Double pdY,
                          out Double pdZ);

        /// <summary>
        /// This is the 64-bit form of GetOffsetZeroPoint. The Point3D composite comes back as three
        /// out doubles, just like GetSize_Long.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint_Long(Int64 nOid,
                          Int64 nParentId,
                          Int64 nServerId,
                          out Double pdX,
                          out Double pdY,
                          out Double pdZ);


    }
}
