namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using BaseObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Objects;
    using BaseTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    
    /// <summary>
    /// the contract of a static Table
    /// </summary>
    [ServiceContract(
      SessionMode = SessionMode.Required,
      Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticTable"
    )]
    public interface IStaticTable 
    {
        /// <summary>
        /// gets the offset
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="pdX">the pdX</param>
        /// <param name="pdY">the pdY</param>
        /// <param name="pdZ">the pdZ</param>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        void GetOffset(Int32 nOid, Int32 nParentId, Int32 nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// GetFeederSetupRuleList
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="feederType">the FeederType</param>
        /// <returns>returns the the feeder setup rule list</returns>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.FeederSetupRuleList GetFeederSetupRuleList(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> feederType);

        /// <summary>
        /// IsFeederTypeAllowed
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <param name="feederType">the FeederType</param>
        /// <returns>the bool value</returns>
        [OperationContract]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        bool IsFeederTypeAllowed(Int32 nOid, Int32 nParentId, Int32 nServerId, Nullable<Int32> feederType);

        /// <summary>
        /// Gets the property  or the proxy ref if not
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_TypeNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.TableType get_TypeNi(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the property 
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_Type")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Data.TableType get_Type(Int32 nOid, Int32 nParentId, Int32 nServerId);

        /// <summary>
        /// Gets the proxy ref  
        /// </summary>
        /// <param name="nOid">the oid of the object</param>
        /// <param name="nParentId">the parent id of the object</param>
        /// <param name="nServerId">the id of the server where the object resides on</param>
        /// <returns>the value</returns>
        [OperationContract(Name="get_TypeRef")]
        [FaultContract(typeof(Cyretix.As.Oib.SiplacePro.Contracts.Faults.SiplaceProInterfaceFault))]
        Int32 get_TypeRef(Int32 nOid, Int32 nParentId, Int32 nServerId);
    }
}
