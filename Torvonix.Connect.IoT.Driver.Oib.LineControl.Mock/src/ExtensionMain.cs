/*
 * Wires the LineControl extension into the driver base. The constructor hands the base class the
 * provider and the extension name "LineControl", then registers the line handler, the three
 * line-control commands and the settings in the service collection supplied to the callback.
 */
using System;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.LineControl.Commands;
using Torvonix.Connect.IoT.Driver.Oib.LineControl.Common;

using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControl
{
    /// <summary>
    /// Offered only in the OnePerLine enable mode and the Standard connect mode.
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerLine)]
    [SupportedConnectModes(ConnectMode.Standard)]
    public class ExtensionMain : Extension<LineControlHandler, ExtensionSettings>
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="provider">The service provider</param>
        public ExtensionMain(IServiceProvider provider) : base(provider, "LineControl")
        {
            PrepareBaseServices(provider, (services) =>
            {
                // Transient, so every resolution builds a new handler with its own proxy field,
                // and each new handler registers the commands again in its constructor.
                services.AddTransient<LineControlHandler, LineControlHandler>();
                // Singletons: one instance of each command is shared by all handlers and all
                // concurrent calls, so any field a command sets is shared too.
                services.AddSingleton<GetRecipeForStationCommand, GetRecipeForStationCommand>();
                services.AddSingleton<GetLineStatusCommand, GetLineStatusCommand>();
                services.AddSingleton<StopStationCommand, StopStationCommand>();
                // Singleton, so every handler that resolves ExtensionSettings gets the same
                // instance and the same loaded EnableMode.
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
