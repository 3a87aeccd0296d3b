/*
 * Keeps the authentication plugins of the process in one shared map from each plugin to an active
 * flag, and runs their load, activation and deactivation. InitializePlugins gets the plugins from
 * PluginCollector, grouped by the AppDomain each was loaded into. It initializes each one, drops
 * duplicates and failures, unloads AppDomains left without plugins, and registers the rest as
 * inactive. The activate and deactivate methods only work on plugins already in the map, so
 * InitializePlugins must run first; each method locks the map for its whole run. Every plugin gets
 * the same callback object on activation, and its login, logoff and status events are passed on to
 * CredentialManager.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Common.Extensions;
using Cyretix.As.Oib.UserManagement.Proxy.Utilities;

namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
  /// <summary>
  /// Reached only through GetInstance, so there is one map and one callback object per process;
  /// their state is kept between calls.
  /// </summary>
  internal class PluginManager
  {
    // We register with all the plugin events here
    private readonly PluginEventCallback _pluginCallback = new PluginEventCallback();

    /// <summary>
    ///   This is the result dictionary that contains the IAuthenticationPlugin instances and the result flags whether the
    ///   respective plugin is active or
    ///   not.
    ///   value==true means it is active, value==false means that the plugin is inactive and must not be called!
    /// </summary>
    private readonly Dictionary<IAuthenticationPluginExt, bool> _plugins = new Dictionary<IAuthenticationPluginExt, bool>();
    // singleton stuff
    private static PluginManager s_instance;
    /// <summary>
    /// Used only to guard creation of the instance; the instance methods lock _plugins instead.
    /// </summary>
    private static readonly object LockObject = new object();

    /// <summary>
    /// Subscribes the handlers once, on the single callback object; every plugin gets this object
    /// in Activate, so all plugin events arrive at these handlers.
    /// </summary>
    private PluginManager()
    {
      this._pluginCallback.LoginEvent += PluginCallbackOnLoginEvent;
      this._pluginCallback.LogoffEvent += PluginCallbackOnLogoffEvent;
      this._pluginCallback.DisplayStatusMessageEvent += PluginCallbackOnDisplayStatusMessageEvent;
    }

    /// <summary>
    /// Returns a new dictionary on each read, so changes made by the caller do not touch _plugins.
    /// Entries whose key does not implement IAuthenticationPluginDescription are left out.
    /// </summary>
    internal Dictionary<IAuthenticationPluginDescription, bool> InitializedPlugins
    {
      get
      {
        try
        {
          lock (this._plugins)
          {
            // Capacity set to the full count, since usually every key passes the cast.
            var result = new Dictionary<IAuthenticationPluginDescription, bool>(this._plugins.Count);
            foreach (var kvp in this._plugins)
            {
              var plugin = kvp.Key as IAuthenticationPluginDescription;
              if (plugin != null)
              {
                result.Add(plugin, kvp.Value);
              }
            }
            return result;
          }
        }
        catch (Exception exc)
        {
          // On any failure the caller gets an empty dictionary, never null.
          Logger.DoLog(Logger.LogLevel.Warn, "InitializedPlugins getter got exception, returning empty list: {0}", exc);
        }
        return new Dictionary<IAuthenticationPluginDescription, bool>();
      }
    }

    /// <summary>
    /// Returns false without calling the plugin if it is not an IAuthenticationPluginExt or was not
    /// registered by InitializePlugins. Otherwise it returns the plugin's own Activate result, with
    /// false when Activate throws.
    /// </summary>
    internal bool ActivatePlugin(IAuthenticationPluginDescription plugin)
    {
      try
      {
        lock (this._plugins)
        {
          var result = false;
          try
          {
            var pluginExt = plugin as IAuthenticationPluginExt;
            if (pluginExt == null)
            {
              Logger.DoLog(Logger.LogLevel.Error, "ActivatePlugin(): the plugin {0} is not valid", plugin);
              return false;
            }
            if (!this._plugins.ContainsKey(pluginExt))
            {
              Logger.DoLog(Logger.LogLevel.Error, "ActivatePlugin() the plugin {0} is not in the initialized plugins", plugin);
              return false;
            }
            Logger.DoLog(Logger.LogLevel.Info, "PluginManager.ActivatePlugin(): Now trying to activate plugin {0}",
                         pluginExt);
            try
            {
              // The shared callback is passed in so the plugin can raise login, logoff and status
              // events later.
              result = pluginExt.Activate(this._pluginCallback);
              if (!result)
              {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "PluginManager.ActivatePlugin(): Plugin returned false when trying to activate it: {0}",
                             plugin);
              }
            }
            catch (Exception exc)
            {
              result = false;
              Logger.DoLog(Logger.LogLevel.Error,
                          "PluginManager.ActivatePlugin(): got exception when trying to activate plugin: {0}. Exception: {1}",
                          plugin, exc);
            }
            // Written even when activation fails, so an active plugin whose repeated Activate
            // returns false or throws is now marked inactive.
            this._plugins[pluginExt] = result;
          }
          finally
          {
            // Runs on the early returns too, so each call logs the current active set when the map
            // is not empty.
            if (this._plugins != null && this._plugins.Count > 0)
            {
              Logger.DoLog(Logger.LogLevel.Info, "PluginManager.ActivatePlugin(): # All plugins:{1}. The following logon plugins are now active: {0}",
                    this._plugins.Where(p => p.Value).Select(p => p.Key.ToString()).Log(),
                    this._plugins.Count);
            }
          }
          return result;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Warn, "PluginManager().ActivatePlugin got exception: {0}", exc);
        return false;
      }
    }

    /// <summary>
    /// Returns true when the map is empty and also when some plugins fail; per-plugin failures only
    /// set that plugin's flag to false. It returns false only if something outside the per-plugin
    /// handler throws.
    /// </summary>
    internal bool ActivatePlugins()
    {
      try
      {
        lock (this._plugins)
        {
          try
          {
            if (this._plugins.Count <= 0)
            {
              return true;
            }
            Logger.DoLog(Logger.LogLevel.Info, "PluginManager.ActivatePlugins(): Found {0} initialized plugins, now trying to activate all.", this._plugins.Count);
            // The keys are copied first, so that writing flags into _plugins during the loop does
            // not change the collection being enumerated.
            var pluginList = new List<IAuthenticationPluginExt>(this._plugins.Keys);

            foreach (var plugin in pluginList)
            {
              try
              {
                if (plugin.Activate(this._pluginCallback))
                {
                  this._plugins[plugin] = true;
                }
                else
                {
                  Logger.DoLog(Logger.LogLevel.Warn,
                               "PluginManager.ActivatePlugins(): Plugin returned false when trying to activate it: {0}",
                               plugin);
                  // A refused activation clears the flag, even for a plugin that was active
                  // before.
                  this._plugins[plugin] = false;
                }
              }
              catch (Exception exc)
              {
                Logger.DoLog(Logger.LogLevel.Error,
                            "PluginManager.ActivatePlugins(): got exception when trying to activate plugin: {0}. Exception: {1}",
                            plugin, exc);
                this._plugins[plugin] = false;
              }
            }


            return true;
          }
          finally
          {
            if (this._plugins != null && this._plugins.Count > 0)
            {
              Logger.DoLog(Logger.LogLevel.Info, "PluginManager.ActivatePlugins(): # All plugins:{1}. The following logon plugins are now active: {0}",
                    this._plugins.Where(p => p.Value).Select(p => p.Key.ToString()).Log(),
                    this._plugins.Count);
            }
          }
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Error, "PluginManager().ActivatePlugins got exception: {0}", exc);
        return false;
      }
    }

    /// <summary>
    /// Mirrors ActivatePlugin: unknown or wrongly typed plugins give false. The stored flag is the
    /// negation of the Deactivate result.
    /// </summary>
    internal bool DeactivatePlugin(IAuthenticationPluginDescription plugin)
    {
      try
      {
        lock (this._plugins)
        {
          var result = false;
          try
          {
            var pluginExt = plugin as IAuthenticationPluginExt;
            if (pluginExt == null)
            {
              Logger.DoLog(Logger.LogLevel.Error, "DeactivatePlugin() the plugin {0} is not valid", plugin);
              return false;
            }
            if (!this._plugins.ContainsKey(pluginExt))
            {
              Logger.DoLog(Logger.LogLevel.Warn, "DeactivatePlugin() the plugin {0} is not in the initialized plugins", plugin);
              return false;
            }
            Logger.DoLog(Logger.LogLevel.Info, "PluginManager.DeactivatePlugin(): Now trying to deactivate plugin {0}",
                         pluginExt);
            try
            {
              result = pluginExt.Deactivate();
              if (!result)
              {
                Logger.DoLog(Logger.LogLevel.Warn,
                             "PluginManager.DeactivatePlugin(): Plugin returned false when trying to deactivate it: {0}",
                             plugin);
              }
            }
            catch (Exception exc)
            {
              result = false;
              Logger.DoLog(Logger.LogLevel.Error,
                          "PluginManager.DeactivatePlugin(): got exception when trying to deactivate plugin: {0}. Exception: {1}",
                          plugin, exc);
            }
            // Example: Deactivate returns true, so the flag becomes false (inactive). If it
            // returns false or throws, result is false and the flag becomes true, whatever the
            // flag was before.
            this._plugins[pluginExt] = !result;
          }
          finally
          {
            if (this._plugins != null && this._plugins.Count > 0)
            {
              Logger.DoLog(Logger.LogLevel.Info, "PluginManager.DeactivatePlugin(): # All plugins:{1}. The following logon plugins are now inactive: {0}",
                    this._plugins.Where(p => !p.Value).Select(p => p.Key.ToString()).Log(),
                    this._plugins.Count);
            }
          }
          return result;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Error, "PluginManager().DeactivatePlugin got exception: {0}", exc);
        return false;
      }
    }

    /// <summary>
    /// Unlike DeactivatePlugin, a refused or throwing Deactivate leaves that plugin's flag
    /// unchanged; only a true result sets it to false. Returns true even if some plugins stay
    /// active.
    /// </summary>
    internal bool DeactivatePlugins()
    {
      try
      {
        lock (this._plugins)
        {
          try
          {
            if (this._plugins.Count <= 0)
            {
              return true;
            }
            Logger.DoLog(Logger.LogLevel.Info, "PluginManager.DeactivatePlugins(): Found {0} plugins, now trying to deactivate all.", this._plugins.Count);
            // Copied for the same reason as in ActivatePlugins: flags are written during the loop.
            var pluginList = new List<IAuthenticationPluginExt>(this._plugins.Keys);

            foreach (var plugin in pluginList)
            {
              try
              {
                if (plugin.Deactivate())
                {
                  this._plugins[plugin] = false;
                }
                else
                {
                  Logger.DoLog(Logger.LogLevel.Warn,
                               "PluginManager.DeactivatePlugins(): Plugin returned false when trying to activate it: {0}",
                               plugin);
                }
              }
              catch (Exception exc)
              {
                Logger.DoLog(Logger.LogLevel.Error,
                            "PluginManager.DeactivatePlugins(): got exception when trying to activate plugin: {0}. Exception: {1}",
                            plugin, exc);
              }
            }


            return true;
          }
          finally
          {
            if (this._plugins != null && this._plugins.Count > 0)
            {
              Logger.DoLog(Logger.LogLevel.Info, "PluginManager.DeactivatePlugins(): # All plugins:{1}. The following logon plugins are now inactive: {0}",
                    this._plugins.Where(p => !p.Value).Select(p => p.Key.ToString()).Log(),
                    this._plugins.Count);
            }
          }
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Error, "PluginManager().DeactivatePlugins got exception: {0}", exc);
        return false;
      }
    }

    /// <summary>
    /// The first check skips the lock once the instance exists. The second check, inside the lock,
    /// stops two callers that both saw null from each building an instance.
    /// </summary>
    internal static PluginManager GetInstance()
    {
      if (s_instance == null)
      {
        lock (LockObject)
        {
          if (s_instance == null)
          {
            s_instance = new PluginManager();
          }
        }
      }
      return s_instance;
    }

    /// <summary>
    ///   Init all plugins found in %ProgramData%\SIPLACE\OIB\UserManagement\AuthenticationPlugins - automatically deactivates
    ///   each one of them.
    /// </summary>
    /// <returns></returns>
    internal bool InitializePlugins()
    {
      // Returns true even when no plugins are found. Plugins are registered only in the second
      // loop, after all AppDomains have been processed.
      try
      {
        // lock to avoid damage!
        lock (this._plugins)
        {
          try
          {
            // OK - let's get started!
            var pluginCollector = new PluginCollector();
            // GetAllPlugins catches its own exceptions and returns whatever it had collected, so
            // an empty or partial result is possible here.
            var colPlugins = pluginCollector.GetAllPlugins();
            if (colPlugins.Count > 0)
            {


              // First pass: initialize and filter the plugins of each AppDomain in place.
              foreach (var kvp in colPlugins)
              {
                var plugins = kvp.Value;
                var lstPluginsToRemove = new List<IAuthenticationPluginExt>();
                // colPlugins.Count here is the number of AppDomains, not of plugins.
                Logger.DoLog(Logger.LogLevel.Info, "Found {0} plugins, now trying to initialize all.", colPlugins.Count);

                foreach (var plugin in plugins)
                {
                  // The duplicate check compares the assembly CodeBase only against plugins
                  // registered by earlier calls. Two classes from one DLL in the same call both
                  // pass, while a second call skips every plugin from a DLL already registered.
                  try
                  {
                    // check if there are already more exemplars of this plugin
                    if (
                      this._plugins.Keys.All(
                        p => p.AssemblyName.CodeBase != plugin.AssemblyName.CodeBase))
                    {
                      // Every plugin that passes the duplicate check gets the logger returned by
                      // PluginLogger.GetPluginLogger before it can be activated.
                      plugin.Initialize(PluginLogger.GetPluginLogger());
                    }
                    else
                    {
                      // exact same plugin already exists - we don't need it
                      lstPluginsToRemove.Add(plugin);
                    }
                  }
                  catch (Exception exc)
                  {
                    // A plugin whose Initialize throws is dropped, so it is never registered or
                    // activated.
                    lstPluginsToRemove.Add(plugin);
                    Logger.DoLog(Logger.LogLevel.Error, "PluginManager.InitializePlugins() got exception when trying to initialize plugin: {0}. Exception: {1}", plugin, exc);
                  }
                }
                // Removal waits until the loop ends, because removing from the list while
                // enumerating it would throw.
                foreach (var plugin in lstPluginsToRemove)
                {
                  // This changes the list inside the collector's result, so the second pass sees
                  // only the plugins that are kept.
                  plugins.Remove(plugin);
                }
              }

              // iterate the collected plugins and add them to our list
              foreach (var kvp in colPlugins)
              {
                // if we have an empty plugins list here we don't need this appdomain any longer!
                if (kvp.Value.Count == 0)
                {
                  // An AppDomain whose plugins were all duplicates or failed is no longer needed.
                  Logger.DoLog(Logger.LogLevel.Info, "InitializePlugins() unloading appdomain since there are no valid plugins: {0}", kvp.Key);
                  // If Unload throws, the catch below returns false. Plugins from AppDomains
                  // handled before it stay registered, and later ones are not added.
                  AppDomain.Unload(kvp.Key);
                }
                else
                {
                  // Set through the indexer rather than Add, so the same key coming up again
                  // resets its flag to inactive instead of throwing.
                  foreach (var plugin in kvp.Value)
                  {
                    // initialized plugins start as inactive
                    this._plugins[plugin] = false;
                  }
                }
              }
            }
          }
          catch (Exception exc)
          {
            Logger.DoLog(Logger.LogLevel.Error, "PluginManager.InitializePlugins() got exception: {0}", exc);
            // _plugins may already hold some of the new plugins at this point; they stay
            // registered but inactive.
            return false;
          }
          finally
          {
            // Runs on both the success and the failure path and lists every registered plugin,
            // active or not.
            if (this._plugins.Count > 0)
            {
              Logger.DoLog(Logger.LogLevel.Info, "The following logon plugins are initialized: {0}",
                    this._plugins.Keys.Select(p => p.ToString()).Log());
            }
          }

          return true;
        }
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Error, "PluginManager.InitializePlugins() got exception: {0}", exc);
        return false;
      }
    }

    /// <summary>
    /// Passes the message on only when something has subscribed to
    /// CredentialManager.DisplayPluginStatusMessage. Exceptions are logged here, so they do not
    /// reach the plugin that raised the event.
    /// </summary>
    private static void PluginCallbackOnDisplayStatusMessageEvent(string message,
                                                                  Dictionary<CultureInfo, string> translatedMessage,
                                                                  IAuthenticationPluginExt sender)
    {
      try
      {
        CredentialManager.DisplayPluginStatusMessage?.Invoke(message, translatedMessage, sender);
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Error, "DisplayPluginStatusMessage got exception: {0}", exc);
      }
    }

    /// <summary>
    /// The user id comes straight from the plugin. Errors in CredentialManager are logged, not
    /// thrown back to the plugin.
    /// </summary>
    private static void PluginCallbackOnLoginEvent(string userid, IAuthenticationPluginExt sender)
    {
      Logger.DoLog("Login event for user id '{1}' received from plugin {0}", sender, userid);
      try
      {
        CredentialManager.PluginCallbackOnLoginEvent(userid, sender);
      }
      catch (Exception exc)
      {
        Logger.DoLog(Logger.LogLevel.Error, "PluginCallbackOnLoginEvent got exception: {0}", exc);
      }
    }

    /// <summary>
    ///   We received a Logoff event from an initialized plugin - need to synchronise with the main thread
    /// </summary>
    /// <param name="sender">The sending plugin </param>
    private static void PluginCallbackOnLogoffEvent(IAuthenticationPluginExt sender)
    {
      // Unlike the other two handlers there is no try/catch here, so an exception from
      // ClearCurrentCredentials reaches the code that raised the event.
      Logger.DoLog("Logoff event received from plugin {0}", sender);
      CredentialManager.ClearCurrentCredentials();
    }
  }
}
