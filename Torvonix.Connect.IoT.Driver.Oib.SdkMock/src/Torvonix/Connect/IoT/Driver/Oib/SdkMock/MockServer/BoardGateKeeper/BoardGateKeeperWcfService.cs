/*
 * Serves the board notification server contract by answering each line-configuration request from
 * a public list that callers fill beforehand.
 */
using System.Collections.Generic;
using www.valvirio.com.OIB._2011._07.BoardGateKeeper.Contracts.Service;

namespace Torvonix.Connect.IoT.Driver.Oib.SdkMock.MockServer.BoardGateKeeper
{
    public class BoardGateKeeperWcfService : IBoardNotificationServer
    {
        public List<LineConfiguration> LineConfigurations = new List<LineConfiguration>();
        public LineConfigurationRequestResult BgkLineConfigurationsRequest(LineConfigurationRequestData data)
        {
            LineConfigurationRequestResult result = new LineConfigurationRequestResult();
            // ToArray copies the list's current contents, so configurations added later don't
            // change a result already returned.
            result.LineConfigurations = LineConfigurations.ToArray();
            return result;
        }
    }
}
