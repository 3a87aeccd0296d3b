/*
 * Declares the PackagingUnit extension for enterprise, site or line enable modes with standard
 * connect mode, and registers the handler, service and settings types in the provider the base
 * extension later builds them from.
 */
namespace Torvonix.Connect.IoT.Driver.Oib.PackagingUnit
{
    using System;

    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
    using Torvonix.Connect.IoT.Driver.Oib.PackagingUnit.Common;

    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// PackagingUnit extension working like a wrapper.
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerEnterprise, EnableMode.OnePerSite, EnableMode.OnePerLine)]
    [SupportedConnectModes(ConnectMode.Standard)]
    public class ExtensionMain : Extension<PackagingUnitHandler, ExtensionSettings>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionMain" /> class.
        /// </summary>
        /// <param name="provider">The service collection.</param>
        public ExtensionMain(IServiceProvider provider)
            : base(provider, "PackagingUnit")
        {
            PrepareBaseServices(provider, services =>
            {
                // Transient, so each resolution gets a new handler instance.
                _ = services.AddTransient<PackagingUnitHandler, PackagingUnitHandler>();
                _ = services.AddTransient<PackagingUnitService, PackagingUnitService>();
                // Singleton, so every resolution from this provider returns the one settings
                // instance that Load fills.
                _ = services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
