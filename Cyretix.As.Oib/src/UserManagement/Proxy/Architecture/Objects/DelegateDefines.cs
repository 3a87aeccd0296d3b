namespace Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects
{
	//////////////////////////////////////////////////////////////////////////
	#region public delegate definitions

	public delegate void ServiceUnreachableEvent( string strServiceEndpoint, string strComment );

	//////////////////////////////////////////////////////////////////////////
	public delegate void ServiceReconnectEvent( string strServiceEndpoint, string strComment );

	//////////////////////////////////////////////////////////////////////////
	public delegate void CacheUpdatedEvent();

	#endregion
}
