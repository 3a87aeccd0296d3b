/*
 * Declares the session-bound WCF service contract for creating, reloading and changing a component
 * sensor settings object on the service. Every operation declares SiplaceProInterfaceFault for
 * service errors. Apart from Create and CreateWithInitialData, each operation names its target
 * with nOid, nParentId and nServerId. No getters are declared, so current values come back only
 * through Reload.
 */
using System;
using System.ServiceModel;

using Cyretix.As.Oib.Common.Client;
using Cyretix.As.Oib.Common.ServiceModel.Attributes;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Faults;
using COMPONENTSENSORHEIGHTTOLERANCECLASS=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentSensorHeightToleranceClass;
using COMPONENTSENSORHEIGHTTRIGGERLEVEL=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ComponentSensorHeightTriggerLevel;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects
{
	/// <summary>
	/// SessionMode.Required restricts hosting and calling to bindings that support sessions.
	/// </summary>
	[ServiceContract(
		Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IComponentSensorSettings",
		SessionMode=SessionMode.Required)]
	public interface IComponentSensorSettings
	{
		[OperationContract(Name="Reload")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentSensorSettings Reload(int nOid, int nParentId, int nServerId);
		/// <summary>
		/// Marked Obsolete. AssociationChanged_Int below takes the association as an int and,
		/// having no Name, uses its method name on the wire.
		/// </summary>
		[OperationContract(Name="AssociationChanged")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void AssociationChanged(int nOid, int nParentId, int nServerId, AssociationId aid);
		[OperationContract]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void AssociationChanged_Int(int nOid, int nParentId, int nServerId, int aid);
		[OperationContract(Name="Create")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentSensorSettings Create();
		/// <summary>
		/// Initialize this instance using DataContract
		/// </summary>
		/// <param name="dcInitializeData">DataContract used for initialization</param>
		[OperationContract(Name="CreateWithInitialData")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		ComponentSensorSettings CreateWithInitialData(ComponentSensorSettings dcInitializeData);
		/// <summary>
		/// Takes the height class as a plain int. The Obsolete operation below takes the
		/// COMPONENTSENSORHEIGHTTOLERANCECLASS type instead, and each keeps its own wire name.
		/// </summary>
		[OperationContract(Name = "set_ComponentSensorHeightClass_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentSensorHeightClass_Int(int nOid, int nParentId, int nServerId, int value);
		[OperationContract(Name="set_ComponentSensorHeightClass")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_ComponentSensorHeightClass(int nOid, int nParentId, int nServerId, COMPONENTSENSORHEIGHTTOLERANCECLASS value);
		/// <summary>
		/// Int form of the trigger level setter. The Obsolete operation below takes
		/// COMPONENTSENSORHEIGHTTRIGGERLEVEL and remains a separate operation on the wire.
		/// </summary>
		[OperationContract(Name = "set_ComponentSensorHeightTriggerLevel_Int")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_ComponentSensorHeightTriggerLevel_Int(int nOid, int nParentId, int nServerId, int value);
		[OperationContract(Name="set_ComponentSensorHeightTriggerLevel")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		[Obsolete]
		void set_ComponentSensorHeightTriggerLevel(int nOid, int nParentId, int nServerId, COMPONENTSENSORHEIGHTTRIGGERLEVEL value);
		/// <summary>
		/// Both remaining setters take a bool, one per sensor feature, with a wire name equal to
		/// the method name.
		/// </summary>
		[OperationContract(Name="set_DeactivateComponentSensorDriftCompensation")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DeactivateComponentSensorDriftCompensation(int nOid, int nParentId, int nServerId, bool value);
		[OperationContract(Name="set_DeactivateComponentSensorPresenceCheck")]
		[FaultContract(typeof(SiplaceProInterfaceFault))]
		void set_DeactivateComponentSensorPresenceCheck(int nOid, int nParentId, int nServerId, bool value);
	}
}
