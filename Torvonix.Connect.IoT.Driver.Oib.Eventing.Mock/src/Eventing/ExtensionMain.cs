/*
 * Registers the eventing extension with the base extension machinery under the name "Eventing" and
 * declares which enable modes and connect modes it supports. The constructor hands
 * PrepareBaseServices a callback that adds the handler and settings types to the service
 * collection.
 */
using Torvonix.Connect.IoT.Driver.Oib.Eventing.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.Eventing
{
    /// <summary>
    ///     Connector extension for eventing
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerEnterprise, EnableMode.OnePerSite)]
    [SupportedConnectModes(ConnectMode.Standard, ConnectMode.PerLine)]
    public class ExtensionMain : Extension<EventingHandler, ExtensionSettings>
    {
        /// <summary>
        ///     Default constructor
        /// </summary>
        /// <param name="provider">Parent provider that will instantiate this class</param>
        public ExtensionMain(IServiceProvider provider) : base(provider, "Eventing")
        {
            //prepare services
            PrepareBaseServices(provider, (services) =>
            {
                // Transient lifetime, so each resolution of EventingHandler creates a new
                // instance.
                services.AddTransient<EventingHandler, EventingHandler>();
                // Singleton lifetime, so every EventingHandler resolved from this container
                // receives the same ExtensionSettings instance.
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
