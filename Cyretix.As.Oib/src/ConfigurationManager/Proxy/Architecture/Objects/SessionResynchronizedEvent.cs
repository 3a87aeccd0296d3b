namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects
{
	/// <summary>
	/// Event used to indicate that a session has been resynchronized.
	/// </summary>
	public delegate void SessionResynchronizedEvent(object sender);
}
