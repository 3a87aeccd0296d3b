namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Serialization;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Service contract hast getters/setters for object "RotationSymetricInterpolationPoint".
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(SessionMode=System.ServiceModel.SessionMode.Required, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRotati" +
        "onSymetricInterpolationPoint")]
    public interface IRotationSymetricInterpolationPoint : IChannelPing
    {
        /// <summary>
        /// Creates a new initialized RotationSymetricInterpolationPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateInitialized")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricInterpolationPoint CreateInitialized(System.Nullable<double> dRadius);
        /// <summary>
        /// Reload RotationSymetricInterpolationPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        RotationSymetricInterpolationPoint Reload(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Reload RotationSymetricInterpolationPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricInterpolationPoint Reload_Long(long nOid, long nParentId, long nServerId);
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
        /// Creates a new RotationSymetricInterpolationPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricInterpolationPoint Create();
        /// <summary>
        /// Creates a new initialized RotationSymetricInterpolationPoint.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        RotationSymetricInterpolationPoint CreateWithInitialData(RotationSymetricInterpolationPoint dcInitializeData);
        /// <summary>
        /// Reloads the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Length(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Reloads the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_Length_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Length_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);
        /// <summary>
        /// Reloads the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Radius")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Radius(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Radius")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Radius(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Reloads the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_Radius_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        double get_Radius_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// Sets the requested property.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_Radius_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(SiplaceProInterfaceFault))]
        void set_Radius_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
