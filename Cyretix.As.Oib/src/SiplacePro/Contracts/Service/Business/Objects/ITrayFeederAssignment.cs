/*
 * Defines the session-bound operations for a tray feeder assignment: creating one, reloading it,
 * setting its X, Y and Z offsets and its orientation, and reporting association changes. Each
 * existing object is named by the triple of object, parent and server ids rather than by a held
 * reference, so every setter and reload call carries that triple. Most operations exist twice, as
 * an int-id form marked Obsolete and a _Long form, and new callers should use the _Long form.
 */
namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
    using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
    using System;
    using System.ServiceModel;

    /// <summary>
    /// SessionMode.Required makes WCF refuse any binding that cannot carry a session, so hosts and
    /// clients of this contract must use a session-capable binding such as NetTcpBinding.
    /// </summary>
    [ServiceContract(Namespace="http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/ITrayFeederAssignment", SessionMode=SessionMode.Required)]
    public interface ITrayFeederAssignment : IChannelPing
    {
        /// <summary>
        /// Of the three AssociationChanged operations, only _Int_Long has no Obsolete attribute;
        /// this one passes the association as an AssociationId, the other two as a raw int.
        /// </summary>
        [OperationContract(Name="AssociationChanged"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
        [OperationContract, FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);
        [OperationContract(Name="Create"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederAssignment Create();
        [OperationContract(Name="CreateInitialized"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederAssignment CreateInitialized(double? dOffsetX, double? dOffsetY, double? dOffsetZ);
        [OperationContract(Name="CreateWithInitialData"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederAssignment CreateWithInitialData(TrayFeederAssignment dcInitializeData);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="Reload")]
        TrayFeederAssignment Reload(int nOid, int nParentId, int nServerId);
        [OperationContract(Name="Reload_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        TrayFeederAssignment Reload_Long(long nOid, long nParentId, long nServerId);
        /// <summary>
        /// WCF exposes methods, not properties, so each setter is an operation named after a
        /// property accessor that takes the identity triple followed by the new value.
        /// </summary>
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_OffsetX")]
        void set_OffsetX(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetX_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetX_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set_OffsetY"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetY(int nOid, int nParentId, int nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_OffsetY_Long")]
        void set_OffsetY_Long(long nOid, long nParentId, long nServerId, double value);
        [OperationContract(Name="set_OffsetZ"), FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_OffsetZ(int nOid, int nParentId, int nServerId, double value);
        [OperationContract(Name="set_OffsetZ_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_OffsetZ_Long(long nOid, long nParentId, long nServerId, double value);
        [FaultContract(typeof(SiplaceProInterfaceFault)), Obsolete("Please use the new overloaded method which uses OID of type long."), OperationContract(Name="set_Orientation")]
        void set_Orientation(int nOid, int nParentId, int nServerId, Orientation90Degrees value);
        [Obsolete("Please use the new overloaded method which uses OID of type long."), FaultContract(typeof(SiplaceProInterfaceFault)), OperationContract(Name="set_Orientation_Int")]
        void set_Orientation_Int(int nOid, int nParentId, int nServerId, int value);
        /// <summary>
        /// This is the only orientation setter with no Obsolete attribute, and it takes the
        /// orientation as an int rather than the Orientation90Degrees type that set_Orientation
        /// uses.
        /// </summary>
        [OperationContract(Name="set_Orientation_Int_Long"), FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_Orientation_Int_Long(long nOid, long nParentId, long nServerId, int value);
    }
}
