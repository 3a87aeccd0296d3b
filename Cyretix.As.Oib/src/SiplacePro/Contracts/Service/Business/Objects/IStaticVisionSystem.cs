/*
 * Declares the session-bound WCF contract that reads the type of a static vision system, addressed
 * by nOid, nParentId and nServerId. It exposes the same Ni, plain and Ref getters as the table
 * contract, each as an obsolete int form and a _Long form, and every operation declares
 * SiplaceProInterfaceFault.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;

    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ServiceModel;
    using System.Xml.Serialization.Advanced;

    /// <summary>
    /// Business object for static vision system off a station segment in SiplacePro
    /// </summary>
    [ServiceContract(Namespace= "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticVisionSystem", SessionMode=SessionMode.Required)]
    public interface IStaticVisionSystem : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// The Ni and plain getters both return a VisionSystemType data object. Their operation
        /// names match those in IStaticTable, which WCF allows because each contract has its own
        /// Namespace.
        /// </summary>
        [OperationContract(Name="get_TypeNi")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType get_TypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TypeNi_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType get_Type(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_Type_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Returns a number in place of the VisionSystemType object. An int result cannot exceed
        /// 2,147,483,647, so larger values are only readable through get_TypeRef_Long.
        /// </summary>
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// Current form of the Ref getter, taking long identifiers and returning a long, for
        /// callers moving off the obsolete int getters.
        /// </summary>
        [OperationContract(Name="get_TypeRef_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
