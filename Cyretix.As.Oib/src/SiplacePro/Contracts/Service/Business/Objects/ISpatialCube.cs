namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using Faults;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SpatialCube
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpatialCube", SessionMode = SessionMode.Required)]
    public interface ISpatialCube : IChannelPing
    {
        #region ISpatialCube Members

        /// <summary>
        /// Retrieves the brim of a spatial cube, which is defined by two points on the cube's body diagonal.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X value of the brim.</param>
        /// <param name="pdY">The Y value of the brim.</param>
        /// <param name="pdZ">The Z value of the brim.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetDelta(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Retrieves the brim of a spatial cube, which is defined by two points on the cube's body diagonal.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X value of the brim.</param>
        /// <param name="pdY">The Y value of the brim.</param>
        /// <param name="pdZ">The Z value of the brim.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetDelta_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Retrieves the coordinates of the corner of a spatial cube in the SIPLACE machine coordinate system.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X value of the corner.</param>
        /// <param name="pdY">The Y value of the corner.</param>
        /// <param name="pdZ">The Z value of the corner.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCorner(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Retrieves the coordinates of the corner of a spatial cube in the SIPLACE machine coordinate system.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdX">The X value of the corner.</param>
        /// <param name="pdY">The Y value of the corner.</param>
        /// <param name="pdZ">The Z value of the corner.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCorner_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Retrieves the coordinates of a spatial cube's corner and the delta from that corner to the opposite corner of the cube.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdCornerX">The X value of the corner.</param>
        /// <param name="pdCornerY">The Y value of the corner.</param>
        /// <param name="pdCornerZ">The Z value of the corner.</param>
        /// <param name="pdDeltaX">The delta X value of the other corner of the cube used for defining the cube's section.</param>
        /// <param name="pdDeltaY">The delta Y value of the other corner of the cube used for defining the cube's section.</param>
        /// <param name="pdDeltaZ">The delta Z value of the other corner of the cube used for defining the cube's section.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCube(int nOid, int nParentId, int nServerId, out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ);

        /// <summary>
        /// Retrieves the coordinates of a spatial cube's corner and the delta from that corner to the opposite corner of the cube.
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        /// <param name="pdCornerX">The X value of the corner.</param>
        /// <param name="pdCornerY">The Y value of the corner.</param>
        /// <param name="pdCornerZ">The Z value of the corner.</param>
        /// <param name="pdDeltaX">The delta X value of the other corner of the cube used for defining the cube's section.</param>
        /// <param name="pdDeltaY">The delta Y value of the other corner of the cube used for defining the cube's section.</param>
        /// <param name="pdDeltaZ">The delta Z value of the other corner of the cube used for defining the cube's section.</param>
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCube_Long(long nOid, long nParentId, long nServerId, out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ);

        #endregion
    }
}
