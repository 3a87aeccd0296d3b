/*
 * Declares the session-required WCF contract for a fiducial object. It covers creation, reload,
 * reading and setting its type or type reference, reading and writing its offset, and setting its
 * angle, omit flag, position tolerance and tolerance mode. Nearly every instance operation comes
 * in two forms: one addressing the object by int nOid, nParentId, nServerId, and a _Long form
 * taking the same triple as longs. set_UseMaxFieldOfView and the obsolete AssociationChanged and
 * set_ToleranceMode lack a _Long form. Every operation may return a SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    /// <summary>
    /// The namespace and operation names make up the wire contract, so changing them breaks
    /// existing clients.
    /// </summary>
    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducial")]
    public interface IFiducial
    {
        #region Methods
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// The _Long form widens only the identifiers; aid stays an int.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Fiducial Create();
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Fiducial CreateInitialized(int objType, double? dOffsetX, double? dOffsetY, double? dAngle);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Fiducial CreateWithInitialData(Fiducial dcInitializeData);
        /// <summary>
        /// get_Type and get_TypeNi have the same signature and return type, but get_TypeNi also
        /// carries ReferencePreservingDataContractFormat. get_TypeRef returns a plain int instead
        /// of a FiducialType.
        /// </summary>
        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_Type(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialType get_TypeNi(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TypeRef(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// X and Y come back through out parameters, which WCF returns in the reply message.
        /// SetOffset writes both in one call, while set_OffsetX and set_OffsetY each write one
        /// coordinate.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Fiducial Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Fiducial Reload_Long(long nOid, long nParentId, long nServerId);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset_Long(long nOid, long nParentId, long nServerId, double dX, double dY);
        [OperationContract(Name="set_Angle")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_Angle_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Angle_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set_Omit")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name="set_Omit_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Omit_Long(long nOid, long nParentId, long nServerId, bool value);
        [OperationContract(Name="set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetX_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetY_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set_PositionTolerance")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionTolerance(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_PositionTolerance_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PositionTolerance_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// set_Type takes a nullable int, not a FiducialType. Its _Long form widens the identifiers
        /// but keeps the value as int?.
        /// </summary>
        [OperationContract(Name="set_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Type_Long(long nOid, long nParentId, long nServerId, int? value);
        /// <summary>
        /// Obsolete enum-typed form. set_ToleranceMode_Int and set_ToleranceMode_Int_Long carry the
        /// same setting as an int.
        /// </summary>
        [OperationContract(Name="set_ToleranceMode")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void set_ToleranceMode(int nOid, int nParentId, int nServerId, FiducialPositionToleranceMode value);
        [OperationContract(Name="set_ToleranceMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Int(int nOid, int nParentId, int nServerId, int value);
        [OperationContract(Name="set_ToleranceMode_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ToleranceMode_Int_Long(long nOid, long nParentId, long nServerId, int value);
        /// <summary>
        /// The value is named nCouplerOid and is nullable. Unlike set_Type_Long, set_TypeRef_Long
        /// widens this value to long? along with the identifiers.
        /// </summary>
        [OperationContract(Name="set_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);
        [OperationContract(Name="set_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_TypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);
        /// <summary>
        /// Its Obsolete message marks it as unsupported, yet it is still exposed on the contract
        /// and has no _Long counterpart.
        /// </summary>
        [OperationContract(Name="set_UseMaxFieldOfView")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("This type is not supported in this SIPLACE Pro Version. It has been removed in the associated SIPLACE Pro build 11.1.0.20.")]
        void set_UseMaxFieldOfView(int nOid, int nParentId, int nServerId, bool value);
        #endregion
    }
}
