using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
	[MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
	public class GetStatusResponse
	{
		#region properties

		/// <summary>
		/// Gets or sets the Body.
		/// </summary>
		/// 
		/// <value>
		/// The Body.
		/// </value>
		[MessageBodyMember(Name="GetStatusResponse", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
		public GetStatusResult Body { get; set; }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GetStatusResponse"/> class.
		/// </summary>
		public GetStatusResponse()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetStatusResponse"/> class.
		/// </summary>
		/// <param name="result">The result.</param>
		public GetStatusResponse(GetStatusResult result)
		{
			Body = result;
		}
		#endregion

		public override string ToString()
		{
			var strBuilder = new StringBuilder();

			try
			{
				strBuilder.AppendFormatSafe("Body: '{0}',", Body);
			}
			catch
			{
			}

			return (strBuilder.ToString());
		}
	}
}
