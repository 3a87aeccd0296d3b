namespace Cyretix.As.Oib.SiplaceSetupCenter.Contracts.Data
{
	/// <summary>
	/// One message in an external control result.
	/// </summary>
	public class ExternalControlResultMessage
	{
		public string Message { get; set; }
	}
}
