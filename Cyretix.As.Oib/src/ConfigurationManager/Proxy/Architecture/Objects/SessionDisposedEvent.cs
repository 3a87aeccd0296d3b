namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
	/// <summary>
	/// Event used to indicate that a session was disposed.	
	/// </summary>
	public delegate void SessionDisposedEvent(Session session);
}
