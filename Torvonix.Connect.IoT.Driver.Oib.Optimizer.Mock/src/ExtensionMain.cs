/*
 * Registers the Optimizer extension and its services with the container. Handlers and the
 * recipe-results command are created anew on each request, while one ExtensionSettings instance is
 * shared, so settings loaded or changed by one consumer are seen by both the handler and the
 * command.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.Optimizer.Common;
using Torvonix.Connect.IoT.Driver.Oib.Optimizer.Optimizer.Commands;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.Optimizer
{
    /// <summary>
    /// Declares three enable modes and the standard connect mode for this extension.
    /// </summary>
    [SupportedEnableModes( EnableMode.OnePerEnterprise, EnableMode.OnePerSite, EnableMode.OnePerLine)]
    [SupportedConnectModes( Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums.ConnectMode.Standard)]
    public class ExtensionMain : Extension<OptimizerHandler, ExtensionSettings>
    {
        public ExtensionMain(IServiceProvider provider) : base(provider, "Optimizer")
        {
            PrepareBaseServices(provider, (services) =>
            {
                services.AddTransient<OptimizerHandler, OptimizerHandler>();

                services.AddTransient<GetOptimizerResultsForRecipe, GetOptimizerResultsForRecipe>();

                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
