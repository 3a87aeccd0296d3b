using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common.Extensions;
using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
  /// <summary>
  /// Finds plugin DLLs and groups the valid plugins by the AppDomain that loaded them. A domain
  /// that has no valid plugin is unloaded before the result is returned.
  /// </summary>
  internal class PluginCollector : IExtensionPluginCollector
  {
    /// <summary>
    /// The absolute path to the main plugin directory
    /// </summary>
    private static readonly string PluginDir = "C:\\ProgramData\\SIPLACE\\OIB\\UserManagement\\AuthenticationPlugins";

    /// <summary>
    ///   Collects all plugins found in %ProgramData%\SIPLACE\OIB\UserManagement\AuthenticationPlugins, each assembly
    ///   loaded into its own appdomain.
    /// </summary>
    /// <returns></returns>
    public IDictionary<AppDomain, IList<IAuthenticationPluginExt>> GetAllPlugins()
    {
      // Created before the try block, so even when scanning fails partway the caller still gets
      // every domain collected up to that point.
      var result = new Dictionary<AppDomain, IList<IAuthenticationPluginExt>>();
      try
      {
        var lstDlls = new List<string>();
        Logger.DoLog(Logger.LogLevel.Info, "Search for plugins in all folders below folder '" + PluginDir + "'.");
        // Only DLLs named UMPlugin*.dll that sit directly inside a first-level subfolder are
        // found. DLLs placed in the root folder or in deeper folders are ignored.
        if (Directory.Exists(PluginDir))
        {
          // iterate each subfolder 
          foreach (var subDir in Directory.GetDirectories(PluginDir, "*", SearchOption.TopDirectoryOnly))
          {
            Logger.DoLog(Logger.LogLevel.Info, "Search for plugin assemblies matching 'UMPlugin*.dll' in in folder '" + subDir + "'.");
            // check for plugin .dll                
            foreach (var dll in Directory.GetFiles(subDir, "UMPlugin*.dll", SearchOption.TopDirectoryOnly))
            {
              lstDlls.Add(dll);
            }
          }
        }
        Logger.DoLog("Found these potential plugins: {0}", lstDlls.Log());

        {
          var pdll = new PluginDllLoader();

          foreach (var sdll in lstDlls)
          {
            AssemblyName assemblyName;
            // Each DLL is loaded into its own AppDomain, which comes back as the key of the
            // returned pair.
            var pluginDict = pdll.LoadPluginClassesFromDll(sdll, out assemblyName);
            var lstPlugins = new List<IAuthenticationPluginExt>();

            foreach (var plugin in pluginDict.Value)
            {
              // we need to check for the plugin having a name, a description and the interface implementation success
              var container = new PluginContainer(plugin, assemblyName);
              // Invalid classes are dropped individually, so a DLL can still contribute its
              // remaining valid classes.
              if (!container.IsValid)
              {
                Logger.DoLog(Logger.LogLevel.Error, "Found an invalid plugin class: " + container);
              }
              else
              {
                lstPlugins.Add(container);
              }
            }

            // get rid of the appdomain if there are no plugins
            if (lstPlugins.Count > 0)
            {
              // if appdomain isn't used - there's no need to add it to the list!
              result.Add(pluginDict.Key, lstPlugins);
            }
            else
            {
              // there aren't any plugins here - unload the appdomain!
                Logger.DoLog("LoginExtensionPluginCollector.GetAllPlugins() unloading appdomain since there are no valid plugins: {0}", pluginDict.Key);
                // An unload failure is logged and the loop continues with the next DLL.
                try
                {
                  AppDomain.Unload(pluginDict.Key);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(string.Format("Failed to unload AppDomain that was created to load dll '{0}':{1}.",sdll,ex));
                }
            }
          }
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Warn, "LoginExtensionPluginCollector.GetAllPlugins() got exception: " + exc);
      }
      finally
      {
        Logger.DoLog("LoginExtensionPluginCollector.GetAllPlugins() finished, retuning {0}", result);
      }

      return result;
    }
  }
}
