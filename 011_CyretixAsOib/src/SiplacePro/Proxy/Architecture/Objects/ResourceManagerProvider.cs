/*
 * Keeps four shared ResourceManager instances, one for each embedded string table. Each is created
 * once, when the class is first used, and is bound to the assembly that contains this code. The
 * properties return these same instances, so callers look up strings without building their own
 * managers.
 */
using System.Reflection;
using System.Resources;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    public static class ResourceManagerProvider
    {
        /// <summary>
        /// ResourceManager reads resources only on the first lookup, so a base name with no
        /// matching embedded resource fails with MissingManifestResourceException at GetString
        /// time, not here.
        /// </summary>
        private static readonly ResourceManager _errorStrings = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.ErrorStrings", Assembly.GetExecutingAssembly());
        private static readonly ResourceManager _componentStrings = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.Strings", Assembly.GetExecutingAssembly());
        private static readonly ResourceManager _modelGeneratedEnumStrings = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.Resources.GeneratedEnumStrings", Assembly.GetExecutingAssembly());
        private static readonly ResourceManager _modelGeneratedClassStrings = new ResourceManager("Cyretix.As.Oib.SiplacePro.Proxy.GeneratedClassStrings", Assembly.GetExecutingAssembly());

        public static ResourceManager ErrorStrings
        {
            get { return _errorStrings; }
        }

        public static ResourceManager Strings
        {
            get { return _componentStrings; }
        }

        public static ResourceManager GeneratedEnumStrings
        {
            get { return _modelGeneratedEnumStrings; }
        }

        public static ResourceManager GeneratedClassStrings
        {
            get { return _modelGeneratedClassStrings; }
        }
    }
}
