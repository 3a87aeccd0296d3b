/*
 * Links an alternative component entry to the Component it stands for.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	public class AlternativeComponent : ObjectBase
    {
        public Component Component { get; set; }
    }
}
