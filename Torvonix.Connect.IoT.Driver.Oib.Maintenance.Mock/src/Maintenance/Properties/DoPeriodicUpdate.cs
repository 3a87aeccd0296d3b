/*
 * Exposes a write-only property, Maintenance.Property.DoPeriodicUpdate, that turns periodic
 * maintenance updates on or off on every line handler. The constructor resolves the logger,
 * settings, shared services and the line-handler registry from the service provider. Set converts
 * the incoming value to a boolean and passes it to each registered MaintenanceHandler. Get always
 * throws.
 */
using System;
using System.Collections.Generic;

using Microsoft.Extensions.DependencyInjection;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Extension;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Enums;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.Maintenance.Properties
{
    public class DoPeriodicUpdate : IProperty
    {
        private SharedServices m_SharedServices;
        private ExtensionSettings m_ExtensionSettings;
        private IDriverLogger m_Log;
        private ILineHandlers<MaintenanceHandler> m_LineData;

        public string Id => "Maintenance.Property.DoPeriodicUpdate";

        public DoPeriodicUpdate(IServiceProvider provider)
        {
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
            m_LineData = provider.GetRequiredService<ILineHandlers<MaintenanceHandler>>();
        }

        public void Set(object value)
        {
            // A null value becomes an empty string before conversion, so ToString is never called
            // on null.
            bool valueBool = (value ?? "").ToString().ToBoolean();
            foreach(KeyValuePair<string,MaintenanceHandler> kv in m_LineData.GetAll())
            {
                // The log text depends only on the enable mode, so in OnePerEnterprise mode the
                // same enterprise message is written once per handler returned by GetAll.
                if (m_ExtensionSettings.EnableMode == EnableMode.OnePerEnterprise)
                    m_SharedServices.Log.Info($"Enterprise: Setting DoPeriodicUpdate to '{valueBool}'");
                else
                    m_SharedServices.Log.Info($"Setting DoPeriodicUpdate to '{valueBool}' on line '{kv.Key}'");
                //false -> disables the update. true->reenables it if it was stopped
                kv.Value.EnableDisablePeriodicMaintenanceUpdate(valueBool);
            }
        }

        /// <summary>
        /// Reading is not supported: every call throws.
        /// </summary>
        public object Get()
        {
            throw new Exception("Not Supported");
        }
    }
}
