using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>PR: Base for placing heads used for all shots, which means slots and chutes, statically attached to Stations and Tables</summary>

    public class AttachableHead : ObjectBase
    {
        /// <summary>
        /// The static head this attachable head refers to.
        /// </summary>
        public StaticAttachableHead StaticAttachableHead { get; set; }
    }
}
