/*
 * Exposes a read-only property that returns feeder types from SiplacePro. Get walks the lines held
 * by the core service and queries feeder types through the first line that has a full path and a
 * non-empty endpoint. It returns an object whose FeederTypes member is the sequence of ToJson
 * shapes. Set always throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Microsoft.Extensions.DependencyInjection;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Properties;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Properties
{
    public class FeederTypes : IProperty
    {
        IServiceProvider m_Provider;
        IDriverLogger m_Log;
        IOibSiplacePro m_OibSiplacePro;
        IOibCore m_OibCore;

        public string Id => "OIB.Property.FeederTypes";

        public FeederTypes(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_OibSiplacePro = provider.GetRequiredService<IOibSiplacePro>();
            m_OibCore = provider.GetRequiredService<IOibCore>();
        }

        public void Set(object value)
        {
            throw new Exception(Id + " doesn't support Set operation");
        }
        public object Get()
        {
            List<IFeederData> result = new List<IFeederData>();

            // Lines with a null value or a null FullPath are skipped without a log. Lines whose
            // endpoint is null or renders as an empty string log a warning. The loop breaks at the
            // first usable line, so later lines are neither queried nor warned about.
            foreach (var line in m_OibCore.Lines)
            {
                if (line.Value != null && line.Value.FullPath != null)
                {
                    if (line.Value.SiplaceProEndPoint != null && !string.IsNullOrEmpty(line.Value.SiplaceProEndPoint.ToString()))
                    {
                        result.AddRange(m_OibSiplacePro.GetFeederTypes(line.Value.FullPath));
                        break;
                    }
                    else
                        m_Log.Warning($"Ignoring FeederTypes for Line '{line.Value.FullPath}' since endpoint could not be resolved.");
                }
            }
            // If no line qualifies, FeederTypes is an empty sequence. Select is lazy, so ToJson
            // runs only when the sequence is enumerated.
            return new { FeederTypes = result.Select(f => f.ToJson()) };
        }
    }
}
