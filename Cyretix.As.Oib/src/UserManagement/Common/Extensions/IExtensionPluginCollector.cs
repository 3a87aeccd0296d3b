/*
 * Returns authentication plugins grouped by AppDomain, with each key mapping to a list of plugins.
 */
using System;
using System.Collections.Generic;

using Cyretix.As.Oib.UserManagement.Common;

namespace Cyretix.As.Oib.UserManagement.Common.Extensions
{
    public interface IExtensionPluginCollector
    {
        IDictionary<AppDomain, IList<IAuthenticationPluginExt>> GetAllPlugins();
    }
}
