namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.ServiceModel;

    /// <summary>
    /// IIFeeder type
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIFeederType")]
    public interface IIFeederType
    {
        /// <summary>
        /// Accepts the start track ltrack
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="lStartTrack">L start track</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        bool AcceptStartTrack(int nOid, int nParentId, int nServerId, int lStartTrack);
        /// <summary>
        /// Gets the size
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="pdX">PdX</param>
        /// <param name="pdY">PdY</param>
        /// <param name="pdZ">PdZ</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetSize(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// Gets the offset hole1hole2
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="pdX">PdX</param>
        /// <param name="pdY">PdY</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetHole1Hole2(int nOid, int nParentId, int nServerId, out double pdX, out double pdY);
        /// <summary>
        /// Gets the offset zero point
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="pdX">PdX</param>
        /// <param name="pdY">PdY</param>
        /// <param name="pdZ">PdZ</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetOffsetZeroPoint(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
    }
}
