using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking.Common;

namespace Torvonix.Connect.IoT.Driver.Oib.NozzleInterlocking
{
    /// <summary>
    /// This class defines the main logic for this extension.
    /// </summary>
    /// <inheritdoc />
    [SupportedEnableModes(EnableMode.OnePerEnterprise, EnableMode.OnePerSite, EnableMode.OnePerLine)]
    [SupportedConnectModes(ConnectMode.Standard)]
    public class ExtensionMain : Extension<NozzlesHandler, ExtensionSettings>
    {
        /// <summary>
        /// Constructor used by OIB to dynamically create the extension.
        /// </summary>
        /// <param name="provider">The <see cref="IServiceProvider"/> to be used for dependency injection.</param>
        public ExtensionMain(IServiceProvider provider) : base(provider, "NozzleInterlocking")
        {
            /// This one will prepare the provider with the default services (Do NOT remove it) and will allow registration
            /// of custom services.
            PrepareBaseServices(provider,
                services => {
                    /// This is how to register the automatically generated entity service (Do NOT remove or edit these lines).
                    services.AddTransient<NozzlesHandler, NozzlesHandler>();
                    // Transient means every resolution creates a new NozzlesService, so nothing
                    // stored on one instance is visible to another. Values that must be shared
                    // across handlers and services belong in ExtensionSettings, which is
                    // registered below as a singleton and so resolves to one instance for this
                    // provider. Changing this lifetime changes whether service state persists
                    // between resolutions.
                    services.AddTransient<NozzlesService, NozzlesService>();
                    // Register singleton services here. (like helpers, external resources, etc).
                    services.AddSingleton<ExtensionSettings, ExtensionSettings>();
                }
            );
        }
    }
}
