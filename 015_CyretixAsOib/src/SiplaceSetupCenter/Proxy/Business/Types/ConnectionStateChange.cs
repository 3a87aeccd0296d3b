namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Types
{
	/// <summary>
	/// defines states of connection
	/// </summary>
	public enum ConnectionStateChange {NoChange, Disconnected, Connected}
}
