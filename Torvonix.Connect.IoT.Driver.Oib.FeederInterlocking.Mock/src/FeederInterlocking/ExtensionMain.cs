/*
 * Declares the feeder-interlocking extension for the enterprise, site and line enable modes under
 * the Standard connect mode, and registers its types in the base class's service setup.
 * FeedersHandler and FeedersService are transient, so each resolution builds new instances, while
 * ExtensionSettings is a singleton shared by all of them.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking.Common;
using Microsoft.Extensions.DependencyInjection;
using System;

namespace Torvonix.Connect.IoT.Driver.Oib.FeederInterlocking
{
    /// <summary>
    /// Main Driver Class. Will call <see cref="FeedersHandler"/> to process specific logic
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerEnterprise,
        EnableMode.OnePerSite,
        EnableMode.OnePerLine)]
    [SupportedConnectModes(ConnectMode.Standard)]
    public class ExtensionMain : Extension<FeedersHandler, ExtensionSettings>
    {
        #region Constructors
        /// <summary>
        /// Creates a new instance of <see cref="ExtensionMain"/>
        /// </summary>
        public ExtensionMain(IServiceProvider provider) : base(provider, "FeederInterlocking")
        {
            PrepareBaseServices(provider, services =>
            {
                // Transient, so two handlers never share one instance; state that must be common
                // to them belongs in the singleton settings.
                services.AddTransient<FeedersHandler, FeedersHandler>();
                services.AddTransient<FeedersService, FeedersService>();
                // One settings instance serves every handler and service resolved from this
                // provider.
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
        #endregion
    }
}
