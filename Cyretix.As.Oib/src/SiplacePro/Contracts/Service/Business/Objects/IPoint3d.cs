/*
 * Declares the session-bound WCF service contract for remote operations on a three-dimensional
 * point object. It covers creating and reloading a point, signalling association changes, reading
 * all three coordinates in one call, and writing them either together or one axis at a time.
 * Existing points are named on every call by an object id, a parent id and a server id, and each
 * such operation has an obsolete int-identifier form and a current long-identifier form. All
 * operations declare SiplaceProInterfaceFault, so service-side errors arrive as typed faults.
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
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPoint3d",
        SessionMode = SessionMode.Required)]
    public interface IPoint3d : IChannelPing
    {
        /// <summary>
        /// Each of the three coordinates is nullable, so any of them may be sent without a value.
        /// </summary>
        [OperationContract(Name = "CreateInitialized")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point3d CreateInitialized(System.Nullable<double> dX, System.Nullable<double> dY, System.Nullable<double> dZ);
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        Point3d Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point3d Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The obsolete form carries an AssociationId value, while the two forms below carry the
        /// association id as a plain int.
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

        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point3d Create();
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        Point3d CreateWithInitialData(Point3d dcInitializeData);

        /// <summary>
        /// The three out parameters travel back in the reply message, which is why this operation
        /// cannot be one-way. A caller gets X, Y and Z together from a single round trip.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void GetXYZ(int nOid, int nParentId, int nServerId, out double pdX, out double pdY, out double pdZ);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void GetXYZ_Long(long nOid, long nParentId, long nServerId, out double pdX, out double pdY, out double pdZ);

        /// <summary>
        /// GetXYZ, SetXYZ and their long forms carry no Name, so their wire names are the method
        /// names themselves; renaming them in C# would change the contract.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void SetXYZ(int nOid, int nParentId, int nServerId, double dX, double dY, double dZ);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false)]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void SetXYZ_Long(long nOid, long nParentId, long nServerId, double dX, double dY, double dZ);

        /// <summary>
        /// The explicit Name strings fix the wire names of the per-axis setters. Each call sends
        /// one coordinate, so updating all three this way takes three requests where SetXYZ takes
        /// one.
        /// </summary>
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

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Y_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Y_Long(long nOid, long nParentId, long nServerId, double value);

        /// <summary>
        /// As with X and Y, calling the int form raises an obsolete warning at compile time; the
        /// _Long form below takes the same value with long identifiers.
        /// </summary>
        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Z")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Z(int nOid, int nParentId, int nServerId, double  value);

        [OperationContract(IsOneWay = false, IsInitiating = true, IsTerminating = false, Name = "set_Z_Long")]
        [System.ServiceModel.FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Z_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
