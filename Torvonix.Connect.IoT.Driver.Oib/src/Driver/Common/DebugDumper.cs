using System;
using System.IO;

using Newtonsoft.Json;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver.Common
{
    /// <summary>
    /// Writes received messages as JSON files under DumpMessagesReceivedPath, one folder per
    /// service and dump identifier, while DumpMessagesReceived is set.
    /// </summary>
    public class DebugDumper : IDebugDumper
    {
        private IDriverLogger m_Log;
        private ICommunicationSettings m_CommunicationSettings;

        public DebugDumper(IDriverLogger logger, ICommunicationSettings communicationSettings)
        {
            m_Log = logger;
            m_CommunicationSettings = communicationSettings;
        }

        /// <summary>
        /// Returns false when dumping is off or the file can't be written; the failure is only
        /// logged.
        /// </summary>
        public bool Dump(object objectToDump, string serviceName, string dumpIdentifier = null)
        {
            if (!m_CommunicationSettings.DumpMessagesReceived)
            {
                return false;
            }

            try
            {
                string folder = Path.Combine(m_CommunicationSettings.DumpMessagesReceivedPath ?? "", serviceName ?? "", dumpIdentifier ?? "");
                Directory.CreateDirectory(folder);
                string file = Path.Combine(folder, $"{DateTime.Now:yyyyMMdd_HHmmss_fff}_{Guid.NewGuid():N}.json");
                File.WriteAllText(file, JsonConvert.SerializeObject(objectToDump, Formatting.Indented, new JsonSerializerSettings { ReferenceLoopHandling = ReferenceLoopHandling.Ignore }));
                return true;
            }
            catch (Exception ex)
            {
                m_Log.Warning($"Unable to dump '{dumpIdentifier}' of '{serviceName}': {ex.Message}");
                return false;
            }
        }
    }
}
