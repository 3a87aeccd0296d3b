namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// StaticPrinterConveyorSystem
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStaticPrinterConveyorSystem", SessionMode = SessionMode.Required)]
    public interface IStaticPrinterConveyorSystem : IChannelPing
    {
        #region IStaticPrinterConveyorSystem Members

        /// <summary>
        /// Number of lanes of the conveyor line system.
        /// </summary>
        [OperationContract(Name="get_ConveyorLaneCount"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        int get_ConveyorLaneCount(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_ConveyorLaneCount_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_ConveyorLaneCount_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_ConveyorLaneCount_Long(long nOid, long nParentId, long nServerId);

        #endregion
    }
}
