using System;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver {
    /// <summary>
    /// Writes an object to a dump target configured in the application config. Implementations
    /// report the result as a bool, not by throwing.
    /// </summary>
    public interface IDebugDumper {
        /// <summary>
        /// Using the DebugDumper in app.config, tries to dump a message to a specific format
        /// </summary>
        /// <param name="objectToDump">Object to serialize and dump</param>
        /// <param name="serviceName">iSit95 service initialize by the driver, ex: OpcServices</param>
        /// <param name="dumpIdentifier">Debug dumper ID</param>
        /// <returns>Bool value, if dump was successfull</returns>
        bool Dump(object objectToDump, string serviceName, string dumpIdentifier = null);
    }
}
