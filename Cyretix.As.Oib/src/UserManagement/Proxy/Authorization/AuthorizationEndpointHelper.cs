/*
 * Creates a service channel from a WCF ChannelFactory after attaching the user-management
 * credential behavior, so the behavior is in place when the channel is obtained. Any failure is
 * logged at Debug level and rethrown with its original stack trace.
 */
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Authorization
{
    public class AuthorizationEndpointHelper
    {
        public static TService GetChannelWithCredential<TService>(ChannelFactory<TService> channelFactory)
        {
            TService channel;

            channel = default(TService);
            try
            {
                CredentialManager.AddUMEndpointBehaviorToFactory(channelFactory);

                EndpointHelper.GetProxyToService(channelFactory, ref channel);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(Logger.LogLevel.Debug, $"{nameof(GetChannelWithCredential)} got exception. {ex}");
                throw;
            }

            return channel;
        }
    }
}
