using System;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// The namespace and the session requirement are part of the wire contract. Unlike the other
    /// contracts, the setters here exist only in a 64-bit identifier form.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClassicCommon",
                     SessionMode = SessionMode.Required)]
    public interface IClassicCommon : IChannelPing
    {
        /// <summary>
        /// 
        /// Reloads the current object from the SiPlacePro backend and 
        /// returns the updated values.  
        /// </summary>        
        /// 
        /// <returns>
        /// The complete object with the updated values of the object.
        /// </returns>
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
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ClassicCommon Reload(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of Reload. It needs its own wire name because WCF operation
        /// names must be unique within a contract.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		ClassicCommon Reload_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId);



        /// <summary>
        /// Register for association changed messages.
        /// </summary>
        ///
        /// <param name="nOid">
        /// OID of the object for which to register for association changed messages.
        /// </param>
        /// 
        /// <param name="nParentId">
        /// Parent Id of the object for which to register for association changed 
        /// messages. Value zero denotes the first Id of the correct type and value
        /// -1 signifies all objects on that level.
        /// </param>
        /// <param name="nServerId">
        /// Server Id of the object for which to register for association changed 
        /// messages. Value zero denotes the first Id of the correct type and value
        /// -1 signifies all objects on that level.
        /// </param>
        ///
        /// <param name="aid">
        /// Association identifier indicating the association to watch.
        /// </param>
        /// 
        /// <exception cref="SiplaceProInterfaceFault">
        /// <para>$ObjectDeleted$
        /// The object has been quietly deleted at the server. 
        /// This is the normal way of informing the client side that the object
        /// has been deleted.
        /// Reference objects should handle this error by removing the reference
        /// to the object, and invalidate the object itself.
        /// </para>
        /// <para>$WrongObjectOid$ Object OID is out of range.
        /// </para>
        /// <para>$ServerInternalError$ A data base error has occured during execution.
        /// </para>
        /// </exception> 
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(Int32 nOid,
                                Int32 nParentId,
                                Int32 nServerId,
                                AssociationId aid);

        /// <summary>
        /// This form takes the association identifier as a plain int. With no explicit Name, the
        /// method name is the wire operation name.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(Int32 nOid,
                                Int32 nParentId,
                                Int32 nServerId,
                                int aid);

        /// <summary>
        /// This is the 64-bit form of AssociationChanged_Int. The association identifier stays an
        /// int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid,
                                Int64 nParentId,
                                Int64 nServerId,
                                int aid);



        /// <summary>
        /// 
        /// Create a new ClassicCommon object.
        /// 
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClassicCommon Create();

        /// <summary>
        /// Create new object with given initial data.
        /// </summary>
        /// 
        /// <param name="dcInitializeData">
        /// Initial data for new object. These values override default values.
        /// </param>
        /// 
        /// <returns>
        /// The complete object with the updated values of the object.
        /// </returns>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClassicCommon CreateWithInitialData(ClassicCommon dcInitializeData);




        /// <summary>
        /// 
        /// Sets the value of the 'IdlePressure' simple property 
        /// of the classicCommon object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'IdlePressure' simple property.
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
        [OperationContract(Name = "set_IdlePressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IdlePressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'SystemPressure' simple property 
        /// of the classicCommon object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'SystemPressure' simple property.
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
        [OperationContract(Name = "set_SystemPressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SystemPressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'TransferHeadSize' simple property 
        /// of the classicCommon object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'TransferHeadSize' simple property.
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
        [OperationContract(Name = "set_TransferHeadSize_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TransferHeadSize_Int_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int value);


    }
}
