/*
 * Defines the session-required WCF contract for a DIPF fiducial object: creating it empty, from
 * six optional values or from a full data contract, reloading it, and writing its size, tolerance,
 * completeness, placement, shape and evaluation-mode values. Instance operations address the
 * object by nOid, nParentId and nServerId. Shape changes go through NewFiducialShapeType, which
 * returns an ObjectBase rather than nothing. Every operation may report a
 * SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;

    [ServiceContract(SessionMode=SessionMode.Required, Namespace="http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFiducialDIPF")]
    public interface IFiducialDIPF
    {
        #region Methods
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        /// <summary>
        /// With no Name given, WCF uses the method name AssociationChanged_Int, which keeps it
        /// distinct on the wire from the obsolete AssociationChanged.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialDIPF Create();
        /// <summary>
        /// All six arguments are nullable, so the contract accepts null for any of them. They line
        /// up with set_Length, set_Width, set_SizeTolX, set_SizeTolY, set_IsComplete and
        /// set_PlaceWhenPresent below, which take non-nullable values.
        /// </summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialDIPF CreateInitialized(double? dLength, double? dWidth, double? dSizeTolX, double? dSizeTolY, bool? bIsComplete, bool? bPlaceWhenPresent);
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialDIPF CreateWithInitialData(FiducialDIPF dcInitializeData);
        /// <summary>
        /// Unlike the void setters, this returns an ObjectBase. The obsolete form takes a
        /// FidShapeType; NewFiducialShapeType_Int takes the same choice as an int.
        /// </summary>
        [OperationContract(Name="NewFiducialShapeType")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        ObjectBase NewFiducialShapeType(int nOid, int nParentId, int nServerId, FidShapeType newVal);
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ObjectBase NewFiducialShapeType_Int(int nOid, int nParentId, int nServerId, int newVal);
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FiducialDIPF Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// The only setter here with a nullable value, so a caller can send null.
        /// </summary>
        [OperationContract(Name="set__FidShape")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set__FidShape(int nOid, int nParentId, int nServerId, int? value);
        [OperationContract(Name="set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_Width")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Width(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_SizeTolX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_SizeTolY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_SizeTolY(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_IsComplete")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_IsComplete(int nOid, int nParentId, int nServerId, bool value);
        [OperationContract(Name="set_PlaceWhenPresent")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_PlaceWhenPresent(int nOid, int nParentId, int nServerId, bool value);
        /// <summary>
        /// EvaluationMode is exposed only in this int form; the contract has no enum-typed setter
        /// for it.
        /// </summary>
        [OperationContract(Name="set_EvaluationMode_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_EvaluationMode_Int(int nOid, int nParentId, int nServerId, int value);
        #endregion
    }
}
