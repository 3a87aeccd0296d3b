/*
 * Holds one alternative for a component placement as a name and a full path, with no behavior of
 * its own.
 */
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Oib.Objects;
using Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.InternalExtensions.SiplacePro.Objects
{
    public class AlternativeComponent : IAlternativeComponent
    {
        public string Name { get; set; }
        public string FullPath { get; set; }
    }
    
}
