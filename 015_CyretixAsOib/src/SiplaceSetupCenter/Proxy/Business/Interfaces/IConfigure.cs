namespace Cyretix.As.Oib.SiplaceSetupCenter.Proxy.Business.Interfaces
{
	/// <summary>
	/// Provides methods to change the endpoint for service invocation at runtime.
	/// </summary>
	public interface IConfigure
	{
		/// <summary>
		/// Configures the endpoint for service invocation by address and binding.
		/// </summary>
		void ConfigureByEndpoint( string strEndpoint, string strBinding ); 

		/// <summary>
		/// Overrides the configuration from the app.config.
		/// </summary>
		/// <param name="strEndpoinConfigurationName">The name of a &lt;endpoint&gt; entry in the app.config file.</param>
		void ConfigureByConfiguration( string strEndpoinConfigurationName );

		/// <summary>
		/// Contains the current used <see cref="System.ServiceModel.EndpointAddress"/>.
		/// </summary>
		string EndpointAddress { get; }

		/// <summary>
		/// Subscribes to event callbacks from the named core computer; returns whether the
		/// subscription succeeded.
		/// </summary>
		bool SubscribeToCoreEvents( string coreComputerName);

		bool SubscribeToCoreEvents( string coreComputerName, string strCallbackName );

		/// <summary>
		/// When bUnsubscribeWhenDisposing is set, the subscription is dropped when the object is
		/// disposed.
		/// </summary>
		bool SubscribeToCoreEvents( string coreComputerName, string strCallbackName, bool bUnsubscribeWhenDisposing );

		/// <summary>
		/// nPortNumber selects the port used for the callback endpoint.
		/// </summary>
		bool SubscribeToCoreEvents( string coreComputerName, string strCallbackName, int nPortNumber );

		bool SubscribeToCoreEvents( string coreComputerName, string strCallbackName, int nPortNumber, bool bUnsubscribeWhenDisposing );

		/// <summary>
		/// Ends the subscription set up by SubscribeToCoreEvents.
		/// </summary>
		void UnsubscribeToCoreEvents();		
	}
}
