namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// StaticNozzleChanger
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticNozzleChanger", SessionMode = SessionMode.Required)]
    public interface IStaticNozzleChanger : IChannelPing
    {
        #region IStaticNozzleChanger Members

        /// <summary>
        /// Retrieves the static nozzle changer offset in relation to a reference nozzle changer in X, Y and Z direction
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X offset value of the nozzle changer.</param>
        /// <param name="pdY">The Y offset value of the nozzle changer.</param>
        /// <param name="pdZ">The Z offset value of the nozzle changer.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("This property was removed in SIPLACE Pro V7.0 and will be removed in future versions of OIB")]
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// NozzleChangerType which is not installed.
        /// The corresponding installed NozzleChangerType can be found at the children (Types).
        /// </summary>
        [OperationContract(Name="get_TypeNi"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleChangerType get_TypeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_TypeNi_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_TypeNi_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleChangerType get_TypeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Current NozzleChangerType.
        /// </summary>
        [OperationContract(Name="get_Type"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        NozzleChangerType get_Type(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_Type_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_Type_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        NozzleChangerType get_Type_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Reference ID to corresponding NozzleChangerType.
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
