namespace Torvonix.Connect.IoT.Driver.Oib.ProcessData
{
    using System;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
    using Torvonix.Connect.IoT.Driver.Oib.ProcessData.Common;
    using Microsoft.Extensions.DependencyInjection;

    /// <summary>
    /// ProcessData extension: receives the process data of the stations by subscription
    /// </summary>
    public class ExtensionMain : Extension<ProcessDataHandler, ExtensionSettings>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ExtensionMain"/> class.
        /// </summary>
        /// <param name="provider">The service provider</param>
        public ExtensionMain(IServiceProvider provider) : base(provider, "ProcessData")
        {
            PrepareBaseServices(provider, services =>
            {
                services.AddTransient<ProcessDataHandler, ProcessDataHandler>();
                services.AddTransient<ProcessDataSubscriptionService, ProcessDataSubscriptionService>();
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }
    }
}
