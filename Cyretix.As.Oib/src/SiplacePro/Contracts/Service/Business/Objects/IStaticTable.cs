/*
 * Declares the session-bound WCF contract for querying a machine table: its offset, its feeder
 * setup rules and allowed feeder types, and its table type. Each operation is identified by nOid,
 * nParentId and nServerId, declares SiplaceProInterfaceFault, and comes as an obsolete int form
 * plus a _Long form. In the _Long forms of the feeder operations, the nullable feederType widens
 * to long along with the identifiers.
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
    /// Business object for machine table in SiplacePro
    /// </summary>
    [ServiceContract(Namespace= "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticTable", SessionMode=SessionMode.Required)]
    public interface IStaticTable : global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces.IChannelPing {
        
        /// <summary>
        /// Returns nothing directly. The coordinates pdX, pdY and pdZ arrive as out doubles in the
        /// reply message, so a caller must supply all three variables.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out System.Double pdX, out System.Double pdY, out System.Double pdZ);

        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out System.Double pdX, out System.Double pdY, out System.Double pdZ);

        /// <summary>
        /// feederType is nullable, so the contract lets a client send null in place of a feeder
        /// type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList GetFeederSetupRuleList(int nOid, int nParentId, int nServerId, System.Nullable<int> feederType);

        /// <summary>
        /// Widens feederType to long? along with the identifiers, so a type value of 3,000,000,000
        /// can only be passed through this form.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList GetFeederSetupRuleList_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> feederType);

        /// <summary>
        /// Answers with a bool for one feederType. GetFeederSetupRuleList above takes the same
        /// arguments but returns a FeederSetupRuleList instead.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        bool IsFeederTypeAllowed(int nOid, int nParentId, int nServerId, System.Nullable<int> feederType);

        [OperationContract]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederTypeAllowed_Long(long nOid, long nParentId, long nServerId, System.Nullable<long> feederType);

        /// <summary>
        /// The Ni and plain getters both return a TableType data object. get_Type can share its
        /// name with the vision system contract's get_Type because each contract has its own
        /// Namespace.
        /// </summary>
        [OperationContract(Name="get_TypeNi")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType get_TypeNi(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TypeNi_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType get_Type(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_Type_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The Ref getter returns a number instead of a TableType: an int here and a long in
        /// get_TypeRef_Long, matching the width of the identifiers.
        /// </summary>
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        [OperationContract(Name="get_TypeRef_Long")]
        [FaultContract(typeof(global::Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);
    }
}
