/*
 * Declares a class whose only member is a private static string field; nothing in the class
 * assigns it, so it stays null.
 */
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using Cyretix.As.Oib.Common.ServiceModel.Behaviors;

namespace Cyretix.As.Oib.Common.Utilities
{
    public class EndpointHelper
    {
        #region Private field members
        private static string s_machineName;
        #endregion
    }
}
