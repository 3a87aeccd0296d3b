/*
 * Starts and stops a listener, with or without an explicit callback endpoint.
 */
namespace Cyretix.As.Oib.SiplacePro.LineControl.Proxy.Business.Interfaces
{
	public interface IDownloadEventListener
	{
		
		void StartListener();
		
		void StartListener(string strCallbackEndpoint);
		
		void StopListener();
	}
}
