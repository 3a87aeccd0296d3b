using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
	/// <summary>
	/// Subscribe Request.
	/// </summary>
	/// 
	/// <remarks>This request shall be used by a subscriber node to issue a subscription with another node's publisher service.</remarks>
	[MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
	public class SubscribeRequest : EventContractBase
	{
		#region Constructors

		public SubscribeRequest()
		{
		}

		/// <summary>
		/// The passed value replaces the Subscribe instance created by the property initializer, so
		/// a null argument leaves Subscribe null.
		/// </summary>
		public SubscribeRequest(Subscribe subscribe)
		{
			Subscribe = subscribe;
		}
		#endregion

		/// <summary>
		/// Gets or sets the Subscribe.
		/// </summary>
		/// 
		/// <value>
		/// The Subscribe.
		/// </value>
		[MessageBodyMember(Name="Subscribe", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
		public Subscribe Subscribe { get; set; } = new Subscribe();

		public override string ToString()
		{
			var sb = new StringBuilder();

			try
			{
				// The base text is passed as a format string. Braces inside the topic or message
				// id could make the format fail, and the catch then drops everything after it.
				sb.AppendFormatSafe(base.ToString());
				sb.AppendFormatSafe(" Subscribe: '{0}',", Subscribe);
			}
			catch
			{
			}

			return (sb.ToString());
		}
	}
}
