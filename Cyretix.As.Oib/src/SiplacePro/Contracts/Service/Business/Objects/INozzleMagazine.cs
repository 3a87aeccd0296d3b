/*
 * Declares the WCF service contract through which a client, inside a session, queries one nozzle
 * magazine instance identified by its OID, parent id and server id. The three pairs of operations
 * return either the magazine's NozzleMagazineType data object or, for get_TypeRef, only the OID of
 * the referenced object. Each pair has an obsolete int-OID form and a _Long form, and all six
 * operations declare SiplaceProInterfaceFault as their typed fault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    /// <summary>
    /// SessionMode.Required makes WCF refuse, when the channel or host is opened, any binding
    /// without session support, so a plain BasicHttpBinding cannot carry this contract. The
    /// Namespace string and each OperationContract Name form the action names that clients bind to.
    /// Renaming a C# method is harmless while its Name stays the same, but editing either string
    /// breaks existing clients. An int OID tops out at 2,147,483,647, so an object with OID
    /// 3,000,000,000 is reachable only through the _Long operations.
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required
, Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/INozzleMagazine")]
    public interface INozzleMagazine: IChannelPing
    {
        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="get_TypeNi")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_TypeNi(int nOid, int nParentId, int nServerId);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="get_TypeNi_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_Type(int nOid, int nParentId, int nServerId);

        /// <returns>
        /// <para><see cref="Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType" /></para>
        /// </returns>
        [OperationContract(Name="get_Type_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazineType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <returns>
        /// <para><see cref="int" /></para>
        /// <para>Oid of the referenced object</para>
        /// </returns>
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        /// <returns>
        /// <para><see cref="long" /></para>
        /// <para>Oid of the referenced object</para>
        /// </returns>
        [OperationContract(Name="get_TypeRef_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
