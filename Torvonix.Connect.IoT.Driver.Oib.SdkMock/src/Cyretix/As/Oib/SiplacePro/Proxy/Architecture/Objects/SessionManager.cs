/*
 * Holds process-wide static state: a callback endpoint base string and one shared session.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public class SessionManager
    {
        public static string CurrentCallbackEndpointBase { get; set; }
        public static Session Session { get; set; }

        /// <summary>
        /// Returns the stored Session when set; otherwise it builds a new one from the endpoint
        /// without storing it.
        /// </summary>
        public static Session GetOrCreateSession(EndpointAddress adapterEndpoint)
        {
            return Session ?? (new Session(adapterEndpoint));
        }
    }
}
