/*
 * Defines a session-bound WCF contract that reads a cube's corner and delta, each as X, Y, Z
 * doubles. Every read exists twice: an obsolete form taking int ids and a form taking long ids.
 * Failures come back as SiplaceProInterfaceFault.
 */
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// Methods of the object <see cref="SpatialCube"></see>
    /// </summary>
    [ServiceContract(SessionMode = SessionMode.Required, Namespace = "http://www.pnp-vendor.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ISpatialCube")]
    public interface ISpatialCube : IChannelPing
    {
    
        #region Method Declarations
        /// <summary>
        /// The out parameters travel back in the WCF reply, so one call returns all three values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetDelta(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        
        /// <summary>
        /// With no Name set, the wire operation takes the method name, so this form and GetDelta
        /// stay distinct.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetDelta_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Same ids and out pattern as GetDelta, but this returns the corner's three values.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCorner(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);
        
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCorner_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// Joins GetCorner and GetDelta in one round trip: the corner fills the first three outs
        /// and the delta the last three.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetCube(int nOid, int nParentId, int nServerId, out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ);
        
        /// <summary>
        /// Long-id form to use in place of GetCube.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetCube_Long(long nOid, long nParentId, long nServerId, out double pdCornerX, out double pdCornerY, out double pdCornerZ, out double pdDeltaX, out double pdDeltaY, out double pdDeltaZ);
        #endregion
        
    }
}
