/*
 * Station object holding an IP address and a software version, both as unparsed strings, plus a
 * station type value.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class Station : ObjectBase
    {
        public string IPAddressString { get; set; }

        public string SoftwareVersion { get; set; }

        public StationType Type { get; set; }

    }
}
