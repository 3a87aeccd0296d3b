using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.WS.Eventing.Contracts.Data;

namespace Cyretix.As.Oib.WS.Eventing.Contracts.Messages
{
	[MessageContract(WrapperNamespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
	public class GetStatusRequest
	{
		#region properties

		/// <summary>
		/// Gets or sets the Identifier.
		/// </summary>
		/// 
		/// <value>
		/// The Identifier.
		/// </value>
		[MessageHeader(Name="Identifier", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
		public Identifier Identifier { get; set; }

		/// <summary>
		/// Gets or sets the body.
		/// </summary>
		/// 
		/// <value>
		/// The body.
		/// </value>
		[MessageBodyMember(Name="GetStatusBody", Namespace="http://schemas.xmlsoap.org/ws/2004/08/eventing")]
		public GetStatus Body { get; set; }

		#endregion

		#region constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="GetStatusRequest"/> class.
		/// </summary>
		/// 
		/// <remarks>
		/// A new instance of the Identifier is created.
		/// </remarks>
		public GetStatusRequest()
		{
			// Only the parameterless constructor creates a fresh Identifier. The other
			// constructors store whatever they are given, null included.
			Identifier = new Identifier();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetStatusRequest"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		public GetStatusRequest(Identifier id)
		{
			Identifier = id;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GetStatusRequest"/> class.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="status">The status.</param>
		public GetStatusRequest(Identifier id,
					GetStatus status)
		{
			Identifier = id;
			Body = status;
		}
		#endregion

		public override string ToString()
		{
			var strBuilder = new StringBuilder();

			try
			{
				strBuilder.AppendFormatSafe("Identifier: '{0}',", Identifier);
				// There is no space after the preceding comma, so the output runs together, for
				// example "Identifier: 'x',Body: 'y',".
				strBuilder.AppendFormatSafe("Body: '{0}',", Body);
			}
			catch
			{
			}

			return (strBuilder.ToString());
		}
	}
}
