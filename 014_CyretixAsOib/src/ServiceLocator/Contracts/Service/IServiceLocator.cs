using System;
using System.Collections.Generic;

using System.ServiceModel;

using Cyretix.As.Oib.ServiceLocator.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;

using Cyretix.As.Oib.ServiceLocator.Contracts.Faults;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Faults;

namespace Cyretix.As.Oib.ServiceLocator.Contracts.Service
{
	/// <summary>
	/// The namespace is part of the WCF contract; changing it breaks existing clients.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IServiceLocator
	{
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		ServiceDescription RegisterService(ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		void UnregisterService(ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<ServiceDescription> GetAllServices();

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<ServiceDescription> GetServices(Isa95Base configuredObject);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<ServiceDescription> FindServices(ServiceMatchCriteria description);

		/// <summary>
		/// Kept as an operation so older clients can still call it; new code uses
		/// SaveServiceDescription.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		[Obsolete("Please use new SaveServiceDescription() method instead")]
		void Save(ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		void SaveServiceDescription(ServiceDescription description);

		/// <summary>
		/// The flag says whether an existing configuration may be overwritten by the saved
		/// description.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		void SaveServiceDescription2(ServiceDescription description, bool allowConfigurationOverwrite);

		/// <summary>
		/// This operation has no declared fault contract, so it cannot return a typed
		/// ServiceLocatorFault.
		/// </summary>
		[OperationContract]
		int CheckAlive();

		/// <summary>
		/// Unlike UnregisterService, this returns a ServiceDescription to the caller.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		ServiceDescription UnregisterServiceEnhanced(ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		ServiceDescription SaveServiceDescriptionEnhanced(ServiceDescription description, bool allowConfigurationOverwrite);


	}
}
