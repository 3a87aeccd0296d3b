namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Interfaces
{
    using Cyretix.As.Oib.Common.ServiceModel.Attributes;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using System.ServiceModel;

    /// <summary>
    /// IIFeeder
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Interfaces/IIFeeder")]
    public interface IIFeeder
    {
        /// <summary>
        /// Gets the offset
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
        void GetOffset(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        /// <summary>
        /// Sets the offset
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="dX">DX</param>
        /// <param name="dY">DY</param>
        /// <param name="dZ">DZ</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetOffset(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);
        /// <summary>
        /// Sets the all fixed
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetAllFixed(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Puts the feeder type
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="pFeederType">P feeder type</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void PutFeederType(int nOid, int nParentId, int nServerId, int? pFeederType);
        /// <summary>
        /// Copies the components
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="sourceFeeder">Source feeder</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void CopyComponents(int nOid, int nParentId, int nServerId, int? sourceFeeder);
        /// <summary>
        /// Sets the start track value
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_StartTrack")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_StartTrack(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// Sets the fixed value
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_Fixed")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Fixed(int nOid, int nParentId, int nServerId, bool value);
        /// <summary>
        /// Sets the offsetx value
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_OffsetX")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Sets the offsety value
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_OffsetY")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Sets the offsetz value
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <param name="value">Value</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "set_OffsetZ")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        /// <summary>
        /// Gets the table owner ni
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_TableOwnerNi")]
        [ReferencePreservingDataContractFormat]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwnerNi(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Gets the table owner
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_TableOwner")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Table get_TableOwner(int nOid, int nParentId, int nServerId);
        /// <summary>
        /// Gets the table owner ref
        /// </summary>
        /// <param name="nOid">OID</param>
        /// <param name="nParentId">Parent id</param>
        /// <param name="nServerId">Server id</param>
        /// <exception cref="SiplaceProInterfaceFault">if an error occurred.</exception>
        [OperationContract(Name = "get_TableOwnerRef")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        int get_TableOwnerRef(int nOid, int nParentId, int nServerId);
    }
}
