using Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data;

namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
    /// <summary>
    /// Report for messages received
    /// </summary>
	public class MessagesReceivedReport
	{

		/// <summary>
		/// Has no data. The type alone marks the event.
		/// </summary>
		public MessagesReceivedReport()
		{
		}
	}
}
