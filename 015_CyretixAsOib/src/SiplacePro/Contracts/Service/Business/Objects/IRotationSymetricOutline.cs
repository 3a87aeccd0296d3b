namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Service contract hast getters/setters for object "RotationSymetricOutline".
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRotati" +
        "onSymetricOutline")]
    public interface IRotationSymetricOutline : IChannelPing
    {
        /// <summary>
        /// Creates a new initialized RotationSymetricOutline.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricOutline CreateInitialized();
        /// <summary>
        /// Reload RotationSymetricOutline.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        RotationSymetricOutline Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Reload RotationSymetricOutline.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricOutline Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Notify the DataCarrier of an association change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.ObsoleteAttribute()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        /// <summary>
        /// Notify the DataCarrier of an association change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        /// <summary>
        /// Notify the DataCarrier of an association change.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        /// <summary>
        /// Creates a new RotationSymetricOutline.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricOutline Create();
        /// <summary>
        /// Creates a new initialized RotationSymetricOutline.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricOutline CreateWithInitialData(RotationSymetricOutline dcInitializeData);
        /// <summary>
        /// Gets the MinLength min value.
        /// You have to consider the radian values!
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetMinLength(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Gets the MinLength min value.
        /// You have to consider the radian values!
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double GetMinLength_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Gets the MaxLength max value.
        /// You have to consider the radian values!
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetMaxLength(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Gets the MaxLength max value.
        /// You have to consider the radian values!
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double GetMaxLength_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Gets the Radius for the passed Length.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetRadius(int nOid, int nParentId, int nServerId, double dLength);
        /// <summary>
        /// Gets the Radius for the passed Length.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double GetRadius_Long(long nOid, long nParentId, long nServerId, double dLength);
        /// <summary>
        /// Gets the Radius for the passed Length and the passed Angle on the Outline.
        /// Function is usefull in case of concave Outline to get back the
        /// continued Nozzle-Outline radius.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double GetOutlineRadius(int nOid, int nParentId, int nServerId, double dLength, double dAngle);
        /// <summary>
        /// Gets the Radius for the passed Length and the passed Angle on the Outline.
        /// Function is usefull in case of concave Outline to get back the
        /// continued Nozzle-Outline radius.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double GetOutlineRadius_Long(long nOid, long nParentId, long nServerId, double dLength, double dAngle);
        /// <summary>
        /// Add RotationSymetricInterpolationPoint value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsAdd")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsAdd(int nOid, int nParentId, int nServerId, System.Nullable<int> value);
        /// <summary>
        /// Remove RotationSymetricInterpolationPoint value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsRemove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsRemove(int nOid, int nParentId, int nServerId, int nIndex);
        /// <summary>
        /// Clear the RotationSymetricInterpolationPoint value list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsClear")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsClear(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Swaps two RotationSymetricInterpolationPoint items by their keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsSwap")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsSwap(int nOid, int nParentId, int nServerId, int nKey1, int nKey2);
        /// <summary>
        /// Move RotationSymetricInterpolationPoint item in the value list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsMove")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void InterpolationPointsMove(int nOid, int nParentId, int nServerId, int nKeyFrom, int nKeyTo);
        /// <summary>
        /// Add RotationSymetricInterpolationPoint value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsAdd_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsAdd_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> value);
        /// <summary>
        /// Remove RotationSymetricInterpolationPoint value item.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsRemove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsRemove_Long(long nOid, long nParentId, long nServerId, int nIndex);
        /// <summary>
        /// Clear the RotationSymetricInterpolationPoint value list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsClear_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsClear_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Swaps two RotationSymetricInterpolationPoint items by their keys.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsSwap_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsSwap_Long(long nOid, long nParentId, long nServerId, int nKey1, int nKey2);
        /// <summary>
        /// Move RotationSymetricInterpolationPoint item in the value list.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="InterpolationPointsMove_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void InterpolationPointsMove_Long(long nOid, long nParentId, long nServerId, int nKeyFrom, int nKeyTo);
    }
}
