/*
 * Declares a session-bound WCF contract for creating, reloading and setting component sensor
 * settings. Each object is identified by object ID, parent ID and server ID. It follows the same
 * pattern as the placement pair contract: obsolete int-ID operations are paired with _Long ones,
 * and failures are reported as SiplaceProInterfaceFault. The properties section holds only
 * setters. Values are read back through Reload or Reload_Long, which return the whole
 * ComponentSensorSettings.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
    /// <summary>
    /// A session-capable binding is required. The Namespace string fixes the contract's wire
    /// identity, so changing it breaks existing clients.
    /// </summary>
    [ServiceContract(
        SessionMode = SessionMode.Required,
        Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Service/" + "Business/Objects/IComponentSensorSettings")]
    public interface IComponentSensorSettings : IChannelPing
    {

        #region methods

        /// <summary>
        /// The int IDs are capped at Int32.MaxValue, so larger IDs need Reload_Long.
        /// </summary>
        [OperationContract(Name = "Reload")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        ComponentSensorSettings Reload(int nOid, int nParentId, int nServerId);

        [OperationContract(Name = "Reload_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentSensorSettings Reload_Long(long nOid, long nParentId, long nServerId);

        /// <summary>
        /// The parameterless Obsolete attribute names no replacement. The non-obsolete form is
        /// AssociationChanged_Int_Long, which takes an int in place of AssociationId.
        /// </summary>
        [OperationContract(Name = "AssociationChanged")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete()]
        void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);

        /// <summary>
        /// With no Name given, this operation is exposed under its method name,
        /// AssociationChanged_Int.
        /// </summary>
        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);

        [OperationContract()]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void AssociationChanged_Int_Long(long nOid, long nParentId, long nServerId, int aid);

        /// <summary>
        /// Neither create call takes an ID triple. CreateWithInitialData takes a
        /// ComponentSensorSettings as its input.
        /// </summary>
        [OperationContract(Name = "Create")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentSensorSettings Create();

        [OperationContract(Name = "CreateWithInitialData")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        ComponentSensorSettings CreateWithInitialData(ComponentSensorSettings dcInitializeData);

        #endregion

        #region properties


        /// <summary>
        /// The height class setting has three forms. The _Int form takes a raw integer with int
        /// IDs, and the typed form takes a ComponentSensorHeightToleranceClass with int IDs. Only
        /// _Int_Long accepts long IDs, and it also takes the value as an int.
        /// </summary>
        [OperationContract(Name = "set_ComponentSensorHeightClass_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentSensorHeightClass_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_ComponentSensorHeightClass_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentSensorHeightClass_Int_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name = "set_ComponentSensorHeightClass")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentSensorHeightClass(int nOid, int nParentId, int nServerId, ComponentSensorHeightToleranceClass value);

        /// <summary>
        /// The trigger level uses the same three-way split: _Int, _Int_Long, and an obsolete
        /// overload typed as ComponentSensorHeightTriggerLevel.
        /// </summary>
        [OperationContract(Name = "set_ComponentSensorHeightTriggerLevel_Int")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentSensorHeightTriggerLevel_Int(int nOid, int nParentId, int nServerId, int value);

        [OperationContract(Name = "set_ComponentSensorHeightTriggerLevel_Int_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_ComponentSensorHeightTriggerLevel_Int_Long(long nOid, long nParentId, long nServerId, int value);

        [OperationContract(Name = "set_ComponentSensorHeightTriggerLevel")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_ComponentSensorHeightTriggerLevel(int nOid, int nParentId, int nServerId, ComponentSensorHeightTriggerLevel value);

        /// <summary>
        /// Both Deactivate flags take a bool in the int-ID and long-ID forms alike, so only the ID
        /// width differs between them.
        /// </summary>
        [OperationContract(Name = "set_DeactivateComponentSensorDriftCompensation")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeactivateComponentSensorDriftCompensation(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_DeactivateComponentSensorDriftCompensation_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeactivateComponentSensorDriftCompensation_Long(long nOid, long nParentId, long nServerId, bool value);

        [OperationContract(Name = "set_DeactivateComponentSensorPresenceCheck")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        void set_DeactivateComponentSensorPresenceCheck(int nOid, int nParentId, int nServerId, bool value);

        [OperationContract(Name = "set_DeactivateComponentSensorPresenceCheck_Long")]
        [FaultContract(typeof(SiplaceProInterfaceFault))]
        void set_DeactivateComponentSensorPresenceCheck_Long(long nOid, long nParentId, long nServerId, bool value);


        #endregion properties
    }
}
