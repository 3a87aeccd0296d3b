/*
 * Lets a proxy be aimed at a service either by endpoint and binding strings or by a named endpoint
 * configuration.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Interfaces
{
	public interface IConfigure
	{
		
		void Configure(string strEndpoint, string strBinding);
		
		void Configure(string strEndpoinConfigurationName);
		
		string EndpointAddress
		{
			get;
		}

		string SubscriptionManagerEndpoint
		{
			get;
			set;
		}
	}
}
