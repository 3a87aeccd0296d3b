/*
 * Printer and InspectionSystem each carry an IP address and software version as strings, and
 * Printer also has a PrinterType; the in-line wrappers on Line refer to them.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Printer : ObjectBase
    {
        #region Properties

        public string IPAddressString { get; set; }

        public string SoftwareVersion { get; set; }

        public PrinterType Type { get; set; }

        #endregion
    }

    public class InspectionSystem : ObjectBase
    {
        #region Properties

        public string IPAddressString { get; set; }

        public string SoftwareVersion { get; set; }
        #endregion
    }
}
