/*
 * Declares the mock line-control interceptor extension, offered only in the PerLine connect mode
 * and in the line, site or enterprise enable modes, and registers its types. Handler and service
 * are transient and get new instances per resolution, while one ExtensionSettings instance is
 * shared by everything resolved from this provider.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor.Common;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.LineControlInterceptor
{
    /// <summary>
    /// Mock Line Control Interceptor Extension
    /// </summary>
    [SupportedConnectModes(ConnectMode.PerLine)]
    [SupportedEnableModes(EnableMode.OnePerLine, EnableMode.OnePerSite, EnableMode.OnePerEnterprise)]
    public class ExtensionMain : Extension<LineControlInterceptorHandler, ExtensionSettings>
    {
        #region Public Constructors

        /// <summary>
        /// Builds a new instance of the <see cref="ExtensionMain"/>.
        /// </summary>
        /// <param name="provider">The <see cref="IServiceProvider"/> to use to resolve dependencies.</param>
        public ExtensionMain(IServiceProvider provider) : base(provider, "LineControlInterceptor")
        {
            PrepareBaseServices(provider, services =>
            {
                // The single-type form registers the concrete class as its own service type.
                services.AddTransient<LineControlInterceptorHandler>();
                services.AddTransient<LineControlInterceptorService>();

                // Singleton, so settings loaded once are seen by each handler and service.
                services.AddSingleton<ExtensionSettings>();
            });
        }
        #endregion Public Constructors
    }
}
