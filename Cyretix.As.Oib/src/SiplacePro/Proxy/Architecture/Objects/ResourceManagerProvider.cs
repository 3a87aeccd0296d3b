/*
 * Exposes four shared ResourceManager instances, each reading a named resource set embedded in the
 * executing assembly, so callers fetch error, general, enum and class strings from one place.
 */
using System.Resources;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public static class ResourceManagerProvider
    {
        /// <summary>
        /// Each property is initialised once, when the class is first used; strings are looked up
        /// only later, when one is requested.
        /// </summary>
        public static ResourceManager ErrorStrings { get; } = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.ErrorStrings", System.Reflection.Assembly.GetExecutingAssembly());
        public static ResourceManager Strings { get; } = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.Strings", System.Reflection.Assembly.GetExecutingAssembly());
        public static ResourceManager GeneratedEnumStrings { get; } = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.GeneratedEnumStrings", System.Reflection.Assembly.GetExecutingAssembly());
        public static ResourceManager GeneratedClassStrings { get; } = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.GeneratedClassStrings", System.Reflection.Assembly.GetExecutingAssembly());
    }
}
