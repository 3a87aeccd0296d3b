using System;
using System.Collections.Generic;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Attributes;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Commands;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.EventUtilities;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Maintenance.Properties;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.ServiceObjects;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.SetupConfiguration;
using Microsoft.Extensions.DependencyInjection;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance
{
    /// <summary>
    /// Entry class of the maintenance extension. One handler serves the enterprise or the site;
    /// per-line mode is refused.
    /// </summary>
    [SupportedEnableModes(EnableMode.OnePerEnterprise, EnableMode.OnePerSite)]
    public class ExtensionMain : Extension<MaintenanceHandler, ExtensionSettings>
    {
        public ExtensionMain(IServiceProvider provider) : base(provider, "Maintenance")
        {
            PrepareBaseServices(provider, services =>
            {
                // Transient: each handler hosts its own service with its own bulk event, and the
                // service resolves new DP-axis and nozzle stores when it clears its data.
                services.AddTransient<MaintenanceHandler, MaintenanceHandler>();
                services.AddTransient<MaintenanceService, MaintenanceService>();
                services.AddTransient<BulkEvent, BulkEvent>();
                services.AddTransient<DPAxisMaintenance, DPAxisMaintenance>();
                services.AddTransient<NozzleMaintenance, NozzleMaintenance>();
                services.AddSingleton<TriggerServiceAndMaintenanceDataCommand, TriggerServiceAndMaintenanceDataCommand>();
                services.AddSingleton<TriggerEquipmentAndSetupConfigurationCommand, TriggerEquipmentAndSetupConfigurationCommand>();
                services.AddSingleton<DoPeriodicUpdate, DoPeriodicUpdate>();
                services.AddSingleton<ExtensionSettings, ExtensionSettings>();
            });
        }

        public override void InitializeExtension(IDictionary<string, object> extensionSettings)
        {
            base.InitializeExtension(extensionSettings);
            SharedServices.PropertiesHandler.Register(Provider.GetRequiredService<DoPeriodicUpdate>());
        }
    }
}
