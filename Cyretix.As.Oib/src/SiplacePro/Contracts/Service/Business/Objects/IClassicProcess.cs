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
    /// The namespace and the session requirement are part of the wire contract. As in
    /// IClassicCommon, the property setters exist only in a 64-bit identifier form, with int or
    /// Double values.
    /// </summary>
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IClassicProcess",
                     SessionMode = SessionMode.Required)]
    public interface IClassicProcess : IChannelPing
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
        ClassicProcess Reload(Int32 nOid,
                              Int32 nParentId,
                              Int32 nServerId);

        /// <summary>
        /// This is the 64-bit form of Reload. It needs its own wire name because WCF operation
        /// names must be unique within a contract.
        /// </summary>
        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
		ClassicProcess Reload_Long(Int64 nOid,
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
        /// This is the 64-bit form of AssociationChanged_Int. Only the object identifiers are
        /// widened.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(Int64 nOid,
                                Int64 nParentId,
                                Int64 nServerId,
                                int aid);



        /// <summary>
        /// 
        /// Create a new ClassicProcess object.
        /// 
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ClassicProcess Create();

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
        ClassicProcess CreateWithInitialData(ClassicProcess dcInitializeData);



        /// <summary>
        /// 
        /// Sets the value of the 'PrintDeposits' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'PrintDeposits' simple property.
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
        [OperationContract(Name = "set_PrintDeposits_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PrintDeposits_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int value);



        /// <summary>
        /// 
        /// Sets the value of the 'FrontSpeed' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'FrontSpeed' simple property.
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
        [OperationContract(Name = "set_FrontSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_FrontSpeed_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int value);



        /// <summary>
        /// 
        /// Sets the value of the 'RearSpeed' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'RearSpeed' simple property.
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
        [OperationContract(Name = "set_RearSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_RearSpeed_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              int value);



        /// <summary>
        /// 
        /// Sets the value of the 'Pressure' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'Pressure' simple property.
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
        [OperationContract(Name = "set_Pressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Pressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedFwdStartSpeed' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedFwdStartSpeed' simple property.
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
        [OperationContract(Name = "set_AdvancedFwdStartSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedFwdStartSpeed_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedFwdEndSpeed' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedFwdEndSpeed' simple property.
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
        [OperationContract(Name = "set_AdvancedFwdEndSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedFwdEndSpeed_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedFwdStartPressure' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedFwdStartPressure' simple property.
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
        [OperationContract(Name = "set_AdvancedFwdStartPressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedFwdStartPressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedFwdEndPressure' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedFwdEndPressure' simple property.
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
        [OperationContract(Name = "set_AdvancedFwdEndPressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedFwdEndPressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedRwdStartSpeed' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedRwdStartSpeed' simple property.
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
        [OperationContract(Name = "set_AdvancedRwdStartSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedRwdStartSpeed_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedRwdEndSpeed' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedRwdEndSpeed' simple property.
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
        [OperationContract(Name = "set_AdvancedRwdEndSpeed_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedRwdEndSpeed_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedRwdStartPressure' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedRwdStartPressure' simple property.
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
        [OperationContract(Name = "set_AdvancedRwdStartPressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedRwdStartPressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);



        /// <summary>
        /// 
        /// Sets the value of the 'AdvancedRwdEndPressure' simple property 
        /// of the classicProcess object with the specified OID.
        /// 
        /// The OID has to be obtained using the OIDCache.
        /// 
        /// </summary>
        /// 
        /// <param name="value">
        /// The new value of the 'AdvancedRwdEndPressure' simple property.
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
        [OperationContract(Name = "set_AdvancedRwdEndPressure_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_AdvancedRwdEndPressure_Long(Int64 nOid,
                              Int64 nParentId,
                              Int64 nServerId,
                              Double value);


    }
}
