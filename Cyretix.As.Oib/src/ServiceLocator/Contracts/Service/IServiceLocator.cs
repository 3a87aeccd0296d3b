/*
 * Defines a WCF service contract through which clients register, unregister, look up and save
 * service descriptions. Every operation except CheckAlive declares ServiceLocatorFault, so a
 * service-side failure can reach the client as a typed fault. Lookups return lists of
 * descriptions: all of them, those for a configured Isa95Base object, or those matching a
 * ServiceMatchCriteria.
 */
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
	/// The contract namespace comes from Constants.NamespaceUriService, so changing that constant
	/// changes the wire contract that existing clients bind to.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IServiceLocator
	{
		/// <summary>
		/// Registration returns a ServiceDescription rather than void, so the caller receives the
		/// description as the service returns it.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription RegisterService(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		void UnregisterService(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription> GetAllServices();

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription> GetServices(Isa95Base configuredObject);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription> FindServices(ServiceMatchCriteria description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		[Obsolete("Please use new SaveServiceDescription() method instead")]
		void Save(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		List<Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription> GetServicesWithoutParents(Isa95Base configuredObject);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		void SaveServiceDescription(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description);

		/// <summary>
		/// WCF does not allow two operations with the same name in one contract, so the variant
		/// with the overwrite flag needs its own name instead of overloading
		/// SaveServiceDescription.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		void SaveServiceDescription2(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description, bool allowConfigurationOverwrite);

		/// <summary>
		/// No fault contract is declared here, so a failure does not arrive as a
		/// ServiceLocatorFault.
		/// </summary>
		[OperationContract]
		int CheckAlive();

		/// <summary>
		/// Unlike UnregisterService, this operation returns a ServiceDescription to the caller.
		/// </summary>
		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription UnregisterServiceEnhanced(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description);

		[OperationContract]
		[FaultContract(typeof(ServiceLocatorFault))]
		Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription SaveServiceDescriptionEnhanced(Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription description, bool allowConfigurationOverwrite);


	}
}
