using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Contracts.Data;

namespace Cyretix.As.Oib.Common.Contracts.Service
{
	/// <summary>
	/// Uses the shared service namespace, so the contract's qualified name depends on
	/// Constants.NamespaceUriService.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IOIBSecurity
	{
		/// <summary>
		/// Gets the users who are assigned to the domain profile.
		/// </summary>
        /// <returns>A list of users</returns>
		[OperationContract]
        List<SecurityInformation> GetSecurityInformation();
	}
}
