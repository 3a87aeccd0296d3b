/*
 * Declares the session-bound WCF service contract for remote operations on a two-dimensional point
 * object. It covers creating a point empty, from initial data or from optional X and Y values,
 * reloading it, signalling an association change, and setting X or Y individually. Existing points
 * are named by an object id, a parent id and a server id on each call, and each such operation has
 * an obsolete int-identifier form and a current long-identifier form. All operations declare
 * SiplaceProInterfaceFault as their typed fault.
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
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPoint2d",
        SessionMode = SessionMode.Required)]
    public interface IPoint2d : IChannelPing
    {
        /// <summary>
        /// Both coordinates are nullable, so either may be sent without a value.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point2d CreateInitialized(System.Nullable<double> dX, System.Nullable<double> dY);
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Point2d Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point2d Reload_Long(long nOid, long nParentId, long nServerId);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "AssociationChanged")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        /// <summary>
        /// Without a Name setting, the wire operation name is the method name itself, so renaming
        /// these C# methods changes the contract seen by clients.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point2d Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point2d CreateWithInitialData(Point2d dcInitializeData);

        /// <summary>
        /// IsOneWay = false makes each setter wait for a reply even though it returns nothing. This
        /// is also what lets the declared fault reach the caller, because WCF rejects a
        /// FaultContract on a one-way operation.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_X")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_X(int nOid, int nParentId, int nServerId, double  value);

        /// <summary>
        /// X and Y are set through separate calls, so changing both takes two round trips; no
        /// operation here sets them together.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_X_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_X_Long(long nOid, long nParentId, long nServerId, double value);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Y")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Y(int nOid, int nParentId, int nServerId, double  value);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Y_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Y_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
