/*
 * Declares the session-bound WCF service contract for remote operations on a polygon point, which
 * carries an X and a Y coordinate. It covers creating a point empty, from initial data or from
 * optional coordinates, reloading it, signalling an association change, and setting X or Y.
 * Existing points are named on every call by an object id, a parent id and a server id, each
 * operation having an obsolete int form and a current long form. Its operations match those of
 * IPoint2d one for one, differing only in the data type they return or accept.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using System;
    using System.ServiceModel;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

    [ServiceContract(
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPolygonPoint",
        SessionMode = SessionMode.Required)]
    public interface IPolygonPoint : IChannelPing
    {
        /// <summary>
        /// Either coordinate may be sent as null because both parameters are nullable.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolygonPoint CreateInitialized(System.Nullable<double> dX, System.Nullable<double> dY);
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        PolygonPoint Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolygonPoint Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The Name setting keeps this operation's wire name fixed, while the two forms below have
        /// no Name and are addressed by their method names.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Both create operations return a PolygonPoint data object and, unlike every other
        /// operation here, take no object identifiers.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolygonPoint Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        PolygonPoint CreateWithInitialData(PolygonPoint dcInitializeData);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_X")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_X(int nOid, int nParentId, int nServerId, double  value);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_X_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_X_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Y")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Y(int nOid, int nParentId, int nServerId, double  value);

        /// <summary>
        /// Every setter here is request-reply, so each call waits for the service's answer or a
        /// SiplaceProInterfaceFault.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Y_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Y_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
