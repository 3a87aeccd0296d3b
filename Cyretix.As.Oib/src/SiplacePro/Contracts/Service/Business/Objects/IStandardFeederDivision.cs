namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// StandardFeederDivision
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IStandardFeederDivision", SessionMode = SessionMode.Required)]
    public interface IStandardFeederDivision
    {
        #region IStandardFeederDivision Members

        /// <summary>
        /// The associated not installed component of the feeder division. May be null.
        /// </summary>
        [OperationContract(Name="get_ComponentNi"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_ComponentNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_ComponentNi_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_ComponentNi_Long")]
        Component get_ComponentNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The associated component of the feeder division. May be null.
        /// </summary>
        [OperationContract(Name="get_Component"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Component get_Component(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_Component_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_Component_Long")]
        Component get_Component_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The not installed shape.
        /// The corresponding installed shape can be found at the children (Shapes).
        /// </summary>
        [OperationContract(Name="get_ComponentShapeNi"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape get_ComponentShapeNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_ComponentShapeNi_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_ComponentShapeNi_Long")]
        ComponentShape get_ComponentShapeNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The component shape of the feeder division.
        /// </summary>
        [OperationContract(Name="get_ComponentShape"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentShape get_ComponentShape(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_ComponentShape_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_ComponentShape_Long")]
        ComponentShape get_ComponentShape_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The not installed X-feeder fiducial.
        /// The corresponding installed X-feeder fiducial can be found at the children (XFeederFiducials).
        /// </summary>
        [OperationContract(Name="get_XFeederFiducialNi"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_XFeederFiducialNi(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_XFeederFiducialNi_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_XFeederFiducialNi_Long")]
        FiducialType get_XFeederFiducialNi_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The X-feeder fiducial type of the feeder division.
        /// </summary>
        [OperationContract(Name="get_XFeederFiducial"), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FiducialType get_XFeederFiducial(int nOid, int nParentId, int nServerId);

        /// <summary>
        /// get_XFeederFiducial_Long
        /// </summary>
        /// <param name="nOid">The OID of the instance.</param>
        /// <param name="nParentId">The parent ID of the instance.</param>
        /// <param name="nServerId">The server ID of the instance.</param>
        [OperationContract(Name="get_XFeederFiducial_Long")]
        FiducialType get_XFeederFiducial_Long(long nOid, long nParentId, long nServerId);

        #endregion
    }
}
