/*
 * Wraps one loaded authentication plugin so the rest of the program talks to the wrapper instead
 * of the plugin directly. The constructor checks Name, Description and the assembly name once, and
 * caches both the result (IsValid) and a descriptive string that ToString returns. Activate stores
 * the host's callback and hands the plugin this wrapper as its event sink. Login and
 * DisplayStatusMessage raised by the plugin therefore come back here and are forwarded with the
 * wrapper, not the plugin, as sender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Cyretix.As.Oib.UserManagement.Common.Extensions;
using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
    internal class PluginContainer : MarshalByRefObject, IAuthenticationPluginExt, IAuthenticationPluginEvents, IAuthenticationPluginDescription
    {
        public string Name => _plugin.Name;
        public string Description => _plugin.Description;
        public Icon PluginIcon => _plugin.PluginIcon;
        /// <summary>
        /// Each read asks the plugin again. A null from the plugin becomes a fresh empty
        /// dictionary, so callers can use Count without a null check.
        /// </summary>
        public Dictionary<CultureInfo, KeyValuePair<string, string>> TranslatedNameAndDescription => _plugin.TranslatedNameAndDescription ?? new Dictionary<CultureInfo, KeyValuePair<string, string>>();

        public AssemblyName AssemblyName { get; }
        public bool IsValid { get; }

        private readonly IAuthenticationPlugin _plugin;
        private readonly string _string;

        internal PluginContainer(IAuthenticationPlugin containedPlugin, AssemblyName assemblyName)
        {
            _plugin = containedPlugin ?? throw new ArgumentNullException("containedPlugin");
            AssemblyName = assemblyName ?? throw new ArgumentNullException("assemblyName");
            // Runs only after _plugin and AssemblyName are set, because the check reads both of
            // them.
            IsValid = IsThisClassValid(out var pluginString);
            _string = pluginString;
        }

        /// <summary>
        /// Stays null until Activate runs, and Login and DisplayStatusMessage silently drop events
        /// while it is null.
        /// </summary>
        private IAuthenticationPluginEventsExt _callbackClass;

        public bool Activate(IAuthenticationPluginEventsExt callbackClass)
        {
            _callbackClass = callbackClass;

            // The plugin receives this wrapper, not callbackClass, so events it raises on this
            // sink pass through the methods below.
            return _plugin.Activate(this);
        }

        public bool Deactivate()
        {
            return _plugin.Deactivate();
        }

        private bool IsThisClassValid(out string pluginString)
        {
            pluginString = "null";
            pluginString = _plugin.ToString();
            if (AssemblyName == null) { return false; }

            pluginString = $"{AssemblyName} and type {pluginString}";
            if (string.IsNullOrEmpty(Description)) { return false; }

            pluginString = "[" + Description + "] in " + pluginString;
            if (string.IsNullOrEmpty(Name)) { return false; }

            pluginString = Name + pluginString;
            return true;
        }
        public void DisplayStatusMessage(string message, Dictionary<CultureInfo, string> translatedMessage, IAuthenticationPlugin sender)
        {
            // Replaces null with an empty map so the receiver never gets null translations from
            // here.
            if (translatedMessage == null) { translatedMessage = new Dictionary<CultureInfo, string>(); }

            // Forwards with this wrapper as sender, and the plugin's own sender argument is
            // ignored.
            _callbackClass?.DisplayStatusMessage(message, translatedMessage, this);
        }
        public string GetInfoString()
        {
            return $"{Name}:[{Description}]\n{AssemblyName}";
        }

        /// <summary>
        /// Picks a translated name and description in this order: exact culture first; then any
        /// entry with the same two-letter language, where the last such entry wins even over the
        /// exact hit; then English; then the only entry, if there is just one. For info de-AT with
        /// entries de-DE and en-US, the de-DE pair is used. A null info throws from TryGetValue
        /// when translations exist.
        /// </summary>
        public string GetInfoString(CultureInfo info)
        {
            if (TranslatedNameAndDescription.Count > 0)
            {
                var name = default(string);
                var description = default(string);
                if (TranslatedNameAndDescription.TryGetValue(info, out var tempKvp))
                {
                    name = tempKvp.Key;
                    description = tempKvp.Value;
                }

                foreach (var kvp in TranslatedNameAndDescription)
                {
                    if (info.TwoLetterISOLanguageName == kvp.Key.TwoLetterISOLanguageName)
                    {
                        name = kvp.Value.Key;
                        description = kvp.Value.Value;
                    }
                }

                if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(description))
                {
                    foreach (var kvp in TranslatedNameAndDescription)
                    {
                        if ("en" == kvp.Key.TwoLetterISOLanguageName)
                        {
                            name = kvp.Value.Key;
                            description = kvp.Value.Value;
                        }
                    }
                }

                if (string.IsNullOrEmpty(name) && string.IsNullOrEmpty(description) && TranslatedNameAndDescription.Count == 1)
                {
                    name = TranslatedNameAndDescription.First().Value.Key;
                    description = TranslatedNameAndDescription.First().Value.Value;
                }

                // Both parts are joined with Environment.NewLine. If only one is non-empty it is
                // returned alone, and if neither is, the untranslated string at the end is used.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(description))
                {
                    return name + Environment.NewLine + description;
                }

                if (!string.IsNullOrEmpty(name))
                {
                    return name;
                }

                if (!string.IsNullOrEmpty(description))
                {
                    return description;
                }
            }

            return GetInfoString();
        }
        public bool Initialize(ILogger logger)
        {
            return _plugin.Initialize(logger);
        }

        /// <summary>
        /// Returning null gives this remote object a lease that never expires, so it stays
        /// reachable across the domain boundary until its domain unloads.
        /// </summary>
        public override object InitializeLifetimeService() { return null; }

        /// <summary>
        /// As in DisplayStatusMessage, sender is dropped, so subscribers see this wrapper.
        /// </summary>
        public void Login(string userId, IAuthenticationPlugin sender)
        {
            _callbackClass?.Login(userId, this);
        }

        public override string ToString() { return _string; }
    }
}
