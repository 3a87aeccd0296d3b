/*
 * Entry point of the nozzle interlocking extension: it names the extension, declares which enable
 * and connect modes it supports, and adds the handler, the hosted service and the settings to the
 * service provider the base class uses.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking.Common;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking
{
    [SupportedEnableModes(new EnableMode[] { EnableMode.remote, EnableMode.slave, EnableMode.master })]
    [SupportedConnectModes(new ConnectMode[] { ConnectMode.rarely })]
    public class ExtensionMain : Extension<NozzlesHandler, ExtensionSettings>
    {
        public ExtensionMain(IServiceProvider provider)
            : base(provider, "NozzleInterlocking")
        {
            // Prepare services
            PrepareBaseServices(provider, services =>
            {
                // Handler and service are transient, so each resolution creates a new object,
                // while the settings object is a singleton that both of them share.
                services.AddTransient<NozzlesHandler, NozzlesHandler>();
                services.AddTransient<NozzlesService, NozzlesService>();
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
