namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Xml.Linq;

    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using X = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Y = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

    /// <summary>
    /// Session-bound service contract for one rotation symmetric interpolation point.
    /// SessionMode.Required means the binding must support sessions, so these calls cannot be made
    /// over a sessionless channel. Each object is addressed by the triple of object id, parent id
    /// and server id, and every int-based operation has a _Long twin with the same meaning. New
    /// callers should use the _Long forms; the int forms stay only so older clients keep working.
    /// The OperationContract names are the wire names: renaming one breaks existing clients even if
    /// the C# method name stays the same. The Namespace string is also part of the wire contract
    /// and must not change. Failures reach the caller as SiplaceProInterfaceFault. Getters named
    /// "by reload" read the current value from the server, not a cached copy. CreateInitialized
    /// takes a nullable radius; passing null means no radius is supplied.
    /// </summary>
    [ServiceContract(
        SessionMode=SessionMode.Required,
        Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IRotationSymetricInterpolationPoint")]
    public interface IRotationSymetricInterpolationPoint : IChannelPing
    {
        /// <summary>Create initialized instance of RotationSymetricInterpolationPoint with default or constructor provided data</summary>
        [OperationContract(Name="CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricInterpolationPoint CreateInitialized(System.Nullable<System.Double> dRadius);

        /// <summary>Reload all properties of a specific RotationSymetricInterpolationPoint</summary>
        [OperationContract(Name="Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        X.RotationSymetricInterpolationPoint Reload(int nOid, int nParentId, int nServerId);

        /// <summary>Reload all properties of a specific RotationSymetricInterpolationPoint</summary>
        [OperationContract(Name="Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricInterpolationPoint Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Provides informations about added/removed relation</summary>
        [OperationContract(Name="AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Y.AssociationId aid);

        /// <summary>Provides informations about added/removed relation</summary>
        /// <remarks>This is a workaround to ensure backward compatibility</remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, System.Int32 aid);

        /// <summary>Provides informations about added/removed relation</summary>
        /// <remarks>This is a workaround to ensure backward compatibility</remarks>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, System.Int32 aid);

        /// <summary>Create an empty instance of RotationSymetricInterpolationPoint</summary>
        [OperationContract(Name="Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricInterpolationPoint Create();

        /// <summary>Create an instance of RotationSymetricInterpolationPoint with initial data</summary>
        [OperationContract(Name="CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        X.RotationSymetricInterpolationPoint CreateWithInitialData(X.RotationSymetricInterpolationPoint dcInitializeData);

        /// <summary>Get the property Length by reload</summary>
        [OperationContract(Name="get_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Length(int nOid, int nParentId, int nServerId);

        /// <summary>Get the property Length by reload</summary>
        [OperationContract(Name="get_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Length_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Set the property Length</summary>
        [OperationContract(Name="set_Length")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Length(int nOid, int nParentId, int nServerId, double value);

        /// <summary>Set the property Length</summary>
        [OperationContract(Name="set_Length_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Length_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>Get the property Radius by reload</summary>
        [OperationContract(Name="get_Radius")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        double get_Radius(int nOid, int nParentId, int nServerId);

        /// <summary>Get the property Radius by reload</summary>
        [OperationContract(Name="get_Radius_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        double get_Radius_Long(long nOid, long nParentId, long nServerId);

        /// <summary>Set the property Radius</summary>
        [OperationContract(Name="set_Radius")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Radius(int nOid, int nParentId, int nServerId, double value);

        /// <summary>Set the property Radius</summary>
        [OperationContract(Name="set_Radius_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Radius_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
