#region Using Directives
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects {
	/// <summary>
	/// Service contract interface for this object.
	/// </summary>
	[System.ServiceModel.ServiceContractAttribute(SessionMode=SessionMode.Required, Namespace="http://www.placement.example/OIB/2008/05/SiplacePro/Contracts/Service/Business/Objects/IPickupOffset")]
	public interface IPickupOffset : IChannelPing {
	}
}
