/*
 * Registers the extension under the name "BoardGateKeeper" and adds its handler, service and
 * settings to dependency injection.
 */
using Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.BoardGateKeeper
{
    
    /// <summary>
    /// The extension runs once per enterprise, site or line, with the standard connection only.
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerEnterprise, EnableMode.OnePerSite, EnableMode.OnePerLine)]
    [SupportedConnectModes(ConnectMode.Standard)]
    public class ExtensionMain : Extension<BoardGateKeeperHandler, ExtensionSettings>
    {
        #region Constructor

        public ExtensionMain(IServiceProvider provider) : base(provider, "BoardGateKeeper")
        {
            // The handler and service are transient, so each resolve creates a new instance. The
            // settings are a singleton, so every consumer from this provider shares one loaded
            // ExtensionSettings.
            PrepareBaseServices(provider, services =>
            {
                services.AddTransient<BoardGateKeeperHandler, BoardGateKeeperHandler>();
                services.AddTransient<BoardGateKeeperService, BoardGateKeeperService>();
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }

        #endregion
    }
}
