namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// StaticAttachableHead
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticAttachableHead", SessionMode = SessionMode.Required)]
    public interface IStaticAttachableHead : IChannelPing
    {
        #region IStaticAttachableHead Members

        /// <summary>
        /// Retrieves the static attachable head offset in relation to a reference attachable head in X, Y and Z direction.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X offset value of the attachable head.</param>
        /// <param name="pdY">The Y offset value of the attachable head.</param>
        /// <param name="pdZ">The Z offset value of the attachable head.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Retrieves the static attachable head offset in relation to a reference attachable head in X, Y and Z direction.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X offset value of the attachable head.</param>
        /// <param name="pdY">The Y offset value of the attachable head.</param>
        /// <param name="pdZ">The Z offset value of the attachable head.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffset_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// AttachableHeadType which is not installed.
        /// The corresponding installed AttachableHeadType can be found at the children (Types).
        /// </summary>
        [OperationContract(Name="get_TypeNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        AttachableHeadType get_TypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_TypeNi_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_TypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        AttachableHeadType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Current AttachableHeadType.
        /// </summary>
        [OperationContract(Name="get_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        AttachableHeadType get_Type(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_Type_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        AttachableHeadType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Reference ID to corresponding AttachableHeadType.
        /// </summary>
        [OperationContract(Name="get_TypeRef"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_TypeRef(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_TypeRef_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_TypeRef_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        long get_TypeRef_Long(long nOid, long nParentId, long nServerId);

        #endregion
    }
}
