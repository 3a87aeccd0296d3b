/*
 * Holds a fixed sub-code and reason text for an invalid-message fault.
 */
namespace Cyretix.As.Oib.WS.Common.Faults.Types
{
	public sealed class InvalidMessage
	{
		public const string SubCode = "InvalidMessage";
		public const string Reason = "The message is not valid and cannot be processed.";
	}
}
