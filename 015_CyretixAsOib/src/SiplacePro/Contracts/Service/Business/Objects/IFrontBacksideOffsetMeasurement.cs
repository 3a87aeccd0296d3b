/*
 * Declares the session-based service contract for reloading, creating and changing front-backside
 * offset measurement objects. Every operation declares SiplaceProInterfaceFault as its typed
 * fault. Each existing object is addressed by three identifiers together: its own, its parent's
 * and a server's. The setters come in pairs, an obsolete int form and a form ending in _Long,
 * while the two create operations take no identifiers and have no obsolete form.
 */
using System;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    [ServiceContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IFrontBacksideOffsetMeasurement", SessionMode = SessionMode.Required)]
    public interface IFrontBacksideOffsetMeasurement : IChannelPing
    {
        /// <summary>
        /// Returns a FrontBacksideOffsetMeasurement data object for the three given identifiers.
        /// The long form exists because identifiers above int.MaxValue cannot pass through this
        /// one.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        FrontBacksideOffsetMeasurement Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FrontBacksideOffsetMeasurement Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// Obsolete without a message, and takes the association as the AssociationId type.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// Takes the association as a plain int; with no Name set, the wire operation name is the
        /// method name.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Needs no identifiers and returns the new object, from which a caller takes the
        /// identifiers for later calls.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FrontBacksideOffsetMeasurement Create();

        /// <summary>
        /// Takes a whole FrontBacksideOffsetMeasurement data object as its initial values and
        /// returns the created one.
        /// </summary>
        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        FrontBacksideOffsetMeasurement CreateWithInitialData(FrontBacksideOffsetMeasurement dcInitializeData);

        [OperationContract(Name = "set_Enabled")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_Enabled(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_Enabled_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Enabled_Long(long nOid, long nParentId, long nServerId, bool value);

        /// <summary>
        /// The per-wafer count stays an int in the long form; only the three identifiers widen.
        /// </summary>
        [OperationContract(Name = "set_MeasurementsPerWafer")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MeasurementsPerWafer(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_MeasurementsPerWafer_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MeasurementsPerWafer_Long(long nOid, long nParentId, long nServerId, int value);

        /// <summary>
        /// The percentage is a double, and the contract places no range on it.
        /// </summary>
        [OperationContract(Name = "set_MinimumPercentageOfValidMeasurements")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_MinimumPercentageOfValidMeasurements(int nOid, int nParentId, int nServerId, double value);

        [OperationContract(Name = "set_MinimumPercentageOfValidMeasurements_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_MinimumPercentageOfValidMeasurements_Long(long nOid, long nParentId, long nServerId, double value);
    }
}
