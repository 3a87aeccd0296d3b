namespace Cyretix.As.Oib.WS.Common.Faults.Types
{
	/// <summary>
	/// Declares a fault subcodes in the WS common WS services.
	/// </summary>
	public sealed class InvalidMessage 
	{
		/// <summary>
		/// Constants for the InvalidMessage fault sub-code and its reason text.
		/// </summary>
		public const string SubCode = "InvalidMessage";
		public const string Reason = "The message is not valid and cannot be processed.";
	}
}
