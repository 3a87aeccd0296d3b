/*
 * Non-server object wrapping one recipe reference; Job keeps a list of these.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public class RecipeElement : NonServerObjectBase
    {
        public Recipe Recipe { get; set; }

    }
}
