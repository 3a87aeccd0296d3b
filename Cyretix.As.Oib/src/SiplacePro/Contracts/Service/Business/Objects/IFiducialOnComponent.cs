/*
 * Defines the WCF service contract through which clients load, create and change a
 * FiducialOnComponent business object and read or set its fiducial type over a session-bound
 * channel that also supports the ping inherited from IChannelPing. Every operation except the two
 * create calls names its target by the triple of object OID, parent id and server id. Each
 * int-keyed form is marked obsolete and has a long-keyed twin, so new callers should use the _Long
 * or _Int_Long names. Each operation declares SiplaceProInterfaceFault as its typed fault, so
 * service-side failures reach clients as that fault type. Compiler warning 1591 about missing XML
 * comments is silenced for the whole file and restored at the end.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;

    /// <summary>
    /// The namespace is built from two joined literals and becomes part of every message's wire
    /// identity, so changing it breaks existing clients. SessionMode.Required means the contract
    /// can only be hosted or called over a binding that supports sessions.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/" +
        "IFiducialOnComponent", SessionMode=System.ServiceModel.SessionMode.Required)]
    public interface IFiducialOnComponent : Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing
    {
        
        /// <summary>
        /// WCF needs a unique operation name within a contract, so each overload pair is given
        /// explicit names such as Reload and Reload_Long rather than relying on C# overloading.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Reload")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent Reload(int nOid, int nParentId, int nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="Reload_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent Reload_Long(long nOid, long nParentId, long nServerId);
        
        /// <summary>
        /// The parameterless Obsolete attribute carries no message, unlike the other obsolete
        /// members, so callers get a bare warning; AssociationChanged_Int_Long is the non-obsolete
        /// form taking a long triple.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="AssociationChanged")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, Cyretix.As.Oib.SiplacePro.Contracts.Data.Types.AssociationId aid);
        
        /// <summary>
        /// Without a Name argument the wire operation name defaults to the method name,
        /// AssociationChanged_Int, which already differs from the AssociationId-based
        /// AssociationChanged.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        
        [System.ServiceModel.OperationContractAttribute()]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        
        /// <summary>
        /// Unlike most operations this takes no identifying triple; the returned data object
        /// carries whatever identity the service assigns.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="Create")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent Create();
        
        /// <summary>
        /// The caller supplies a filled FiducialOnComponent, and the service returns a
        /// FiducialOnComponent data object.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="CreateWithInitialData")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent CreateWithInitialData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialOnComponent dcInitializeData);

        /// <summary>
        /// Shares its signature and return type with get_FiducialType but is a separate wire
        /// operation, so callers choose between them only by name.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialTypeNi")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_FiducialTypeNi(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialTypeNi_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_FiducialTypeNi_Long(long nOid, long nParentId, long nServerId);
        
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_FiducialType(int nOid, int nParentId, int nServerId);

        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialType get_FiducialType_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The value is nullable, so a caller can send null instead of a fiducial type value; the
        /// long twin widens it to long?.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FiducialType")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialType(int nOid, int nParentId, int nServerId, int? value);

        [System.ServiceModel.OperationContractAttribute(Name="set_FiducialType_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FiducialType_Long(long nOid, long nParentId, long nServerId, long? value);

        /// <summary>
        /// Sets the reference through a nullable coupler OID, so null can be passed as well as an
        /// id.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="set_FiducialTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_FiducialTypeRef(int nOid, int nParentId, int nServerId, int? nCouplerOid);

        [System.ServiceModel.OperationContractAttribute(Name="set_FiducialTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void set_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId, long? nCouplerOid);

        /// <summary>
        /// Returns a plain int, so unlike the nullable setter argument this getter cannot report
        /// null through its return type.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialTypeRef")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_FiducialTypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Same contract as the int form but with a long return and long key triple; pair it with
        /// set_FiducialTypeRef_Long.
        /// </summary>
        [System.ServiceModel.OperationContractAttribute(Name="get_FiducialTypeRef_Long")]
        [System.ServiceModel.FaultContractAttribute(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_FiducialTypeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
#pragma warning restore 1591
