/*
 * Replaces application-setting lookups made by the library's EndpointHelper with values computed
 * by the driver. Intercept redirects its string, bool and two int getters to the static methods
 * here. Those statics read a logger, core and communication settings that the constructor stores
 * in static fields, so an instance must exist before any redirected lookup. Callback and core
 * address settings are derived from the machine name and configured ports. Other keys come from a
 * shared override table, and unknown keys fall back to the caller's default with a warning.
 */
using Cyretix.As.Oib.Common.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Driver.Utilities;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase;
using Microsoft.Extensions.DependencyInjection;
using System;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Common
{
    public class OibAppConfigReplacement
    {
        /// <summary>
        /// Static because the redirected methods are static; each new instance overwrites these
        /// fields.
        /// </summary>
        private static IDriverLogger _log;
        private static IOibCore _oibCore;
        private static ICommunicationSettings _communicationSettings;

        public OibAppConfigReplacement(IServiceProvider provider, IOibCore oibCore)
        {
            _log = provider.GetRequiredService<IDriverLogger>();
            _oibCore = oibCore;
            _communicationSettings = provider.GetRequiredService<ICommunicationSettings>();

            // Makes the redirected bool lookup return false for this key instead of the caller's
            // default.
            _overrideValues["Cyretix.As.Oib.Monitoring.Proxy.UseSecureEndpointsWhenConnectingToAdapter"] = "False";

        }

        /// <summary>
        /// Target overloads are picked by the parameter type names given. The int getter is
        /// redirected twice, once for each overload.
        /// </summary>
        public void Intercept()
        {
            Interceptor.Intercept(
                Interceptor.FindMethod<EndpointHelper>(nameof(EndpointHelper.GetAppSettingString), "String", "String"),
                Interceptor.FindMethod<OibAppConfigReplacement>(nameof(OibAppConfigReplacement.GetAppSettingString))
            );
            Interceptor.Intercept(
                Interceptor.FindMethod<EndpointHelper>(nameof(EndpointHelper.GetAppSettingBool), "String", "Boolean"),
                Interceptor.FindMethod<OibAppConfigReplacement>(nameof(OibAppConfigReplacement.GetAppSettingBool))
            );
            Interceptor.Intercept(
                Interceptor.FindMethod<EndpointHelper>(nameof(EndpointHelper.GetAppSettingInt), "String", "Int32"),
                Interceptor.FindMethod<OibAppConfigReplacement>(nameof(OibAppConfigReplacement.GetAppSettingInt), "String", "Int32")
            );
            Interceptor.Intercept(
                Interceptor.FindMethod<EndpointHelper>(nameof(EndpointHelper.GetAppSettingInt), "String", "Int32", "Int32", "Int32"),
                Interceptor.FindMethod<OibAppConfigReplacement>(nameof(OibAppConfigReplacement.GetAppSettingInt), "String", "Int32", "Int32", "Int32")
            );
        }

        public static string GetAppSettingString(string strAppSetting, string strDefaultValue = "")
        {
            _log.Debug($"Intercepted AppSettings for '{strAppSetting}' (as String)");
            // Both URLs are rebuilt on every call. coreUrl ends in a fresh GUID in 'N' form, so
            // each lookup gets a distinct path. cmUrl has a fixed path and passes the callback
            // base port plus 50 to TcpPort; a base of 8000, for instance, passes 8050.
            string coreUrl = $"net.tcp://{_oibCore.MachineName()}:{_oibCore.TcpPort(_communicationSettings.ConfigurationManagerCallbackPort, _communicationSettings.CallbackBasePort)}/ConnectIoT_ClientStatusCallbackBase/{Guid.NewGuid().ToString("N")}";
            string cmUrl = $"net.tcp://{_oibCore.MachineName()}:{_oibCore.TcpPort(_communicationSettings.ConfigurationManagerCallbackPort, _communicationSettings.CallbackBasePort + 50)}/ConnectIoT_CallbackEndpointBase";

            // These keys must match exactly, case included, whereas the override table below
            // ignores case.
            switch (strAppSetting)
            {
                case "Cyretix.As.Oib.Proxies.ClientStatusCallbackBase":
                    _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (string): {coreUrl}");
                    return coreUrl;
                case "Cyretix.As.Oib.SiplacePro.Proxy.CallbackEndpointBase":
                case "Cyretix.As.Oib.SiplacePro.Proxy.ClientStatusCallbackBase":
                    _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (string): {coreUrl}");
                    return coreUrl;
                case "Cyretix.As.Oib.ConfigurationManager.Proxy.CallbackEndpointBase":
                    _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (string): {cmUrl}");
                    return cmUrl;
                case "Cyretix.As.Oib.SetupCenter.Proxy.CoreName":
                    _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (string): {_communicationSettings.ConfigurationManagerAddress}");
                    return _communicationSettings.ConfigurationManagerAddress;
            }

            // Keys not handled above are answered from the override table, such as the one added
            // in the constructor.
            if (_overrideValues.TryGetValue(strAppSetting, out string strValue))
            {
                _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (string): '{strValue}'");
                return strValue;
            }

            _log.Warning($"No value is expected to override the intercepted AppSettings for '{strAppSetting}' (string). Returning default value '{strDefaultValue}'");
            return strDefaultValue;
        }

        /// <summary>
        /// Only keys in the override table are converted; nothing is derived here. The default is
        /// passed to ToBoolean as its fallback.
        /// </summary>
        public static bool GetAppSettingBool(string strAppSetting, bool bDefault)
        {
            _log.Debug($"Intercepted AppSettings for '{strAppSetting}' (as Bool)");
            if (_overrideValues.TryGetValue(strAppSetting, out string value))
            {
                bool retVal = value.ToBoolean(bDefault);
                _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (boolean): '{value}', converted to '{retVal}'");
                return retVal;
            }

            _log.Warning($"No value is expected to override the intercepted AppSettings for '{strAppSetting}' (boolean). Returning default value '{bDefault}'");
            return bDefault;
        }

        /// <summary>
        /// Delegates with the full int range, which the overload below logs as [NoLimits].
        /// </summary>
        public static int GetAppSettingInt(string strAppSetting, int nDefault)
        {
            return GetAppSettingInt(strAppSetting, nDefault, int.MinValue, int.MaxValue);
        }

        /// <summary>
        /// minValue and maxValue only choose the label in the debug log, for example [0..100]. The
        /// returned value comes from ToInt, with nDefault as its fallback argument.
        /// </summary>
        public static int GetAppSettingInt(string strAppSetting, int nDefault, int minValue, int maxValue)
        {
            string debugText = "[NoLimits]";

            if (minValue != int.MinValue || maxValue != int.MaxValue)
            {
                debugText = $"[{minValue}..{maxValue}]";
            }

            _log.Debug($"Intercepted AppSettings for '{strAppSetting}' (as Int {debugText})");

            if (_overrideValues.TryGetValue(strAppSetting, out string value))
            {
                int retVal = value.ToInt(nDefault);
                _log.Debug($"Result for intercepted AppSettings for '{strAppSetting}' (int): '{value}', converted to '{retVal}'");
                return retVal;
            }

            _log.Warning($"No value is expected to override the intercepted AppSettings for '{strAppSetting}' (int). Returning default value '{nDefault}'");
            return nDefault;
        }

        /// <summary>
        /// Shared by all instances and set up before any constructor runs. Keys are compared
        /// ignoring case under the current culture.
        /// </summary>
        private static Dictionary<string, string> _overrideValues = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
    }
}
