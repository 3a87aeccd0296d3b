/*
 * Defines the OperatorAssist extension entry point. The constructor passes the provider and the
 * extension name to the base class, then uses PrepareBaseServices to add the handler, the two
 * command objects and the settings to the service collection.
 */
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Commands;
using Torvonix.Connect.IoT.Driver.Oib.OperatorAssist.Common;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.OperatorAssist
{
    [SupportedConnectModes(ConnectMode.Standard)]
    [SupportedEnableModes(EnableMode.OnePerSite, EnableMode.OnePerEnterprise)]
    public class ExtensionMain : Extension<OperatorAssistHandler, ExtensionSettings>
    {
        public ExtensionMain(IServiceProvider provider) : base(provider, "OperatorAssist")
        {
            PrepareBaseServices(provider, services =>
            {
                // The handler is transient, so each resolution builds a new instance; the commands
                // and settings are singletons shared by every consumer.
                services.AddTransient<OperatorAssistHandler, OperatorAssistHandler>();
                services.AddSingleton<CreateOrUpdateOperatorAssistCommand, CreateOrUpdateOperatorAssistCommand>();
                services.AddSingleton<DeleteOperatorAssistCommand, DeleteOperatorAssistCommand>();

                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
