using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces
{
    /// <summary>
    /// An object whose resource data the user can customize.
    /// </summary>
    public interface ICustomizableResourceObject
        : IObject
    {
    }
}
