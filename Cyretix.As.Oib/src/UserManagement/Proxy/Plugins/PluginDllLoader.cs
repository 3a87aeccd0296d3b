/*
 * Loads authentication plugins from one DLL into a fresh AppDomain and returns both the domain and
 * the plugin objects found there. LoadPluginClassesFromDll creates the domain, instantiates
 * LoadHelper inside it, and calls SetProxyReferencedAssemblies before
 * LoadPluginClassInNewAppDomain. Loading, signature checks and instantiation all run in the new
 * domain, and the results come back across the boundary. During a load, LoadHelper's AssemblyLoad
 * and AssemblyResolve handlers share static fields holding the plugin's path, directory and
 * references. A domain that yields no plugins is unloaded before returning.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Extensions;

namespace Cyretix.As.Oib.UserManagement.Proxy.Plugins
{
    internal class PluginDllLoader
    {
        /// <summary>
        /// Created inside the new domain through CreateInstanceAndUnwrap. As a MarshalByRefObject,
        /// the caller holds a proxy and each call runs in that domain, so the static fields below
        /// belong to that domain alone.
        /// </summary>
        private class LoadHelper : MarshalByRefObject
        {
            /// <summary>
            /// Holds assemblies pulled in for the plugin, keyed by assembly with the file name as
            /// value. Both event handlers fill it, and it is cleared at the start and end of each
            /// load.
            /// </summary>
            private static readonly Dictionary<Assembly, string> ModelDependentAssemblies = new Dictionary<Assembly, string>();
            /// <summary>
            /// Holds the full names of assemblies that the helper's own assembly references. The
            /// load handler skips these when recording plugin dependencies.
            /// </summary>
            private static Dictionary<string, byte> s_proxyReferencedAssemblies = new Dictionary<string, byte>();
            /// <summary>
            /// Compared case-insensitively with the lowercase hex form of the plugin assembly's
            /// public key.
            /// </summary>
            private static readonly string ExpectedKey = "0024000004800000940000000602000000240000525341310004000001000100c7813891fbd2af98a755d21f1014527a010d19cac3b84a8c538f9a18385cbc3766b542fbb674c922894ef9731f1aa8760fc5fb2657a755998b17b6a4d8234879073fd48bb7ecbea627d8498ad349f34d85fc6f6bffe554e0100e551bda90968d829d5c6f2017bb60fecb9c0821ea2463611c28917f0d58e79f9a5ec01c697efd";
            /// <summary>
            /// Compared case-insensitively with the lowercase hex form of the plugin assembly's
            /// public key token.
            /// </summary>
            private static readonly string ExpectedToken = "200430302DA482E6";
            private static readonly Type InterfaceType = typeof(IAuthenticationPlugin);

            private static string s_modelDirectoryPath;
            private static string s_modelFilePath;
            /// <summary>
            /// Remembers the name the resolve handler tried last, so a repeated request for the
            /// same name is refused.
            /// </summary>
            private static string s_currentAssemblyResolveName;
            private static AssemblyName[] s_modelReferencedAssemblies;

            internal List<IAuthenticationPlugin> LoadPluginClassInNewAppDomain(string assemblyPath, out AssemblyName name)
            {
                s_modelFilePath = assemblyPath;
                s_modelDirectoryPath = Path.GetDirectoryName(assemblyPath);
                s_modelReferencedAssemblies = null;
                ModelDependentAssemblies.Clear();
                var result = new List<IAuthenticationPlugin>();
                // The handlers must be attached before LoadFrom, so that the plugin's own load
                // event and any dependency lookups during it are seen.
                AppDomain.CurrentDomain.AssemblyResolve += CurrentDomainOnAssemblyResolveProxy;
                AppDomain.CurrentDomain.AssemblyLoad += CurrentDomainOnAssemblyLoad2;

                System.Diagnostics.Trace.WriteLine($"LoadPluginClassInNewAppDomain('{assemblyPath}') executing in {AppDomain.CurrentDomain.FriendlyName}");
                try
                {
                    var assembly = Assembly.LoadFrom(assemblyPath);
                    name = assembly.GetName();
                    var publicKeyToken = name.GetPublicKeyToken();
                    // A null token here, or an empty one caught by the empty-string check below,
                    // ends with an empty list rather than an exception.
                    if (publicKeyToken == null) { return result; }

                    // Each byte becomes two hex digits, so the 8-byte token turns into 16
                    // characters.
                    var sb = new System.Text.StringBuilder();
                    foreach (var b in publicKeyToken)
                    {
                        sb.Append(b.ToString("x2"));
                    }
                    var token = sb.ToString().ToLowerInvariant();
                    if (string.IsNullOrEmpty(token)) { return result; }
                    if (!token.Equals(ExpectedToken, StringComparison.InvariantCultureIgnoreCase)) { return result; }

                    // The full public key is checked the same way, so a matching token alone does
                    // not pass.
                    var key = name.GetPublicKey();
                    if (key == null) { return result; }
                    sb = new System.Text.StringBuilder();
                    foreach (var b in key)
                    {
                        sb.Append(b.ToString("x2"));
                    }
                    var sKey = sb.ToString().ToLowerInvariant();
                    if (string.IsNullOrEmpty(sKey)) { return result; }
                    if (!sKey.Equals(ExpectedKey, StringComparison.InvariantCultureIgnoreCase)) { return result; }

                    // The load handler filled s_modelReferencedAssemblies when LoadFrom loaded
                    // this file. Loading each reference now makes a missing dependency throw here,
                    // where it is traced and rethrown before any type is touched.
                    if (s_modelReferencedAssemblies != null)
                    {
                        foreach (var mra in s_modelReferencedAssemblies)
                        {
                            Assembly.Load(mra);
                        }
                    }

                    // Only public types are scanned. A class qualifies if it is a
                    // MarshalByRefObject, implements IAuthenticationPlugin (matched by full name
                    // rather than Type identity) and can be built with a parameterless
                    // constructor.
                    var types = assembly.GetExportedTypes();
                    if (types.Length == 0) { return result; }

                    foreach (var type in types)
                    {
                        if (!type.IsClass) { continue; }
                        if (!type.IsMarshalByRef) { continue; }
                        if (type.GetInterfaces().All(i => i.FullName != InterfaceType.FullName)) { continue; }

                        // Looked up so the new instance's own lease setting can be read below. A
                        // type with no public virtual method of this name is skipped.
                        var methodInfo = type.GetMethod("InitializeLifetimeService", BindingFlags.Public | BindingFlags.Instance);
                        if (methodInfo == null) { continue; }
                        if (!methodInfo.IsVirtual) { continue; }

                        try
                        {
                            if (Activator.CreateInstance(type) is IAuthenticationPlugin plugin)
                            {
                                // Keeps only instances whose InitializeLifetimeService returns
                                // null, meaning a lease that never expires, so the proxies handed
                                // back do not time out.
                                if (methodInfo.Invoke(plugin, null) != null) { continue; }
                                result.Add(plugin);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failing constructor, such as a missing parameterless one, skips
                            // just this type, and the remaining types are still tried.
                            System.Diagnostics.Trace.WriteLine($"LoadPluginClassInNewAppDomain() trying to instantiate class of type {type} and got Exception: {e}");
                        }
                    }

                    ModelDependentAssemblies.Clear();
                    s_modelFilePath = null;

                    return result;
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine($"LoadPluginClassInNewAppDomain() got Exception: {e}");
                    // Rethrown so LoadPluginClassesFromDll logs it and unloads the domain.
                    throw;
                }
                finally
                {
                    // Runs on each exit, including the early returns, so a later load in this
                    // domain starts without handlers or leftover paths.
                    AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomainOnAssemblyResolveProxy;
                    AppDomain.CurrentDomain.AssemblyLoad -= CurrentDomainOnAssemblyLoad2;
                    s_modelFilePath = null;
                    s_modelDirectoryPath = null;
                    s_modelReferencedAssemblies = null;
                    ModelDependentAssemblies.Clear();
                }
            }

            internal void SetProxyReferencedAssemblies()
            {
                // Only the keys are looked up, so the dictionary acts as a set of full names. Two
                // references sharing a full name would make ToDictionary throw.
                s_proxyReferencedAssemblies = typeof(LoadHelper).Assembly.GetReferencedAssemblies().ToDictionary(x => x.FullName, x => (byte)1);
            }

            /// <summary>
            /// Ignores assemblies from the GAC and those whose file name does not also exist in the
            /// plugin's directory. When the plugin file itself loads, its references are captured.
            /// After that, any assembly that this helper's assembly does not reference and that is
            /// not yet recorded is added to ModelDependentAssemblies.
            /// </summary>
            private void CurrentDomainOnAssemblyLoad2(object sender, AssemblyLoadEventArgs args)
            {
                try
                {
                    var fullName = args.LoadedAssembly.CodeBase;
                    var fileName = Path.GetFileName(fullName);
                    var req = new Uri(args.LoadedAssembly.CodeBase);

                    if (args.LoadedAssembly.GlobalAssemblyCache) { return; }
                    if (!File.Exists(Path.Combine(s_modelDirectoryPath, fileName))) { return; }
                    if (!File.Exists(req.LocalPath)) { return; }

                    fullName = Path.GetFullPath(req.LocalPath);
                    if (string.Equals(s_modelFilePath, fullName, StringComparison.OrdinalIgnoreCase))
                    {
                        s_modelReferencedAssemblies = args.LoadedAssembly.GetReferencedAssemblies();
                    }
                    else if (s_modelReferencedAssemblies != null &&
                             !s_proxyReferencedAssemblies.ContainsKey(args.LoadedAssembly.FullName) &&
                             !ModelDependentAssemblies.ContainsKey(args.LoadedAssembly))
                    {
                        ModelDependentAssemblies.Add(args.LoadedAssembly, fileName);
                    }
                }
                catch (Exception e)
                {
                    // Failures are only traced, so they do not abort the load that raised the
                    // event.
                    System.Diagnostics.Trace.WriteLine($"Exception: {e}");
                }
            }

            /// <summary>
            /// Looks first in the plugin's directory for the requested simple name plus ".dll",
            /// then falls back to Assembly.Load on the full name. A found assembly is recorded in
            /// ModelDependentAssemblies and returned, while null tells the runtime that resolution
            /// failed.
            /// </summary>
            private Assembly CurrentDomainOnAssemblyResolveProxy(object sender, ResolveEventArgs args)
            {
                var arg = args.Name;
                // The stored name is never reset, so a repeat request for the same name, including
                // one raised by Assembly.Load below, returns null instead of recursing.
                if (s_currentAssemblyResolveName == arg) { return null; }

                s_currentAssemblyResolveName = arg;
                Assembly loadAssembly = null;
                var filename = string.Empty;
                try
                {
                    filename = arg.Substring(0, arg.IndexOf(",", StringComparison.Ordinal)) + ".dll";

                    if (s_modelDirectoryPath != null)
                    {
                        var filenamePath = Path.Combine(s_modelDirectoryPath, filename);
                        if (File.Exists(filenamePath))
                        {
                            try
                            {
                                loadAssembly = Assembly.LoadFrom(filenamePath);
                                System.Diagnostics.Trace.WriteLine($"Loaded LoadFile() with '{filenamePath}' for '{arg}'");
                            }
                            catch (Exception e)
                            {
                                System.Diagnostics.Trace.WriteLine($"Could NOT load LoadFile() with '{filenamePath}' for '{arg}' got {e}");
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Trace.WriteLine($"Could NOT load LoadFile() with '{arg}' got {e}");
                }

                if (loadAssembly == null)
                {
                    try
                    {
                        loadAssembly = Assembly.Load(arg);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.WriteLine($"Could NOT load LoadFile() with '{arg}' got {e}");
                    }
                }

                if (loadAssembly != null)
                {
                    if (!ModelDependentAssemblies.ContainsKey(loadAssembly))
                    {
                        ModelDependentAssemblies.Add(loadAssembly, filename);
                    }
                }
                else
                {
                    System.Diagnostics.Trace.WriteLine($"Could not load Assembly: '{arg}'");
                }

                return loadAssembly;
            }
        }

        /// <summary>
        /// Returns a pair of the new domain (null if creation failed) and the plugins, with the
        /// list empty on failure. When the list is empty the domain has already been unloaded but
        /// is still returned as the key, so the list is what tells success. name stays null unless
        /// the helper set it.
        /// </summary>
        internal KeyValuePair<AppDomain, List<IAuthenticationPlugin>> LoadPluginClassesFromDll(string dllFullPath, out AssemblyName name)
        {
            var outList = new List<IAuthenticationPlugin>();
            AppDomain newDomain = null;
            name = null;
            try
            {
                // ApplicationBase is the process's current directory, not the plugin's folder;
                // plugin-local files are found through the helper's resolve handler instead.
                var domainSetup = new AppDomainSetup
                {
                    ApplicationBase = Directory.GetCurrentDirectory()
                };
                var domainDirectoryInfo = new FileInfo(dllFullPath).Directory;
                var domainName = "TemporaryLoaderDomainProxy";
                if (domainDirectoryInfo != null)
                {
                    domainName += domainDirectoryInfo.Name;
                }

                domainSetup.DisallowCodeDownload = true;
                // For C:\p\A.dll, the domain uses C:\p\A.dll.config if that file exists.
                var configurationFile = dllFullPath + ".config";
                if (File.Exists(configurationFile))
                {
                    domainSetup.ConfigurationFile = configurationFile;
                }

                newDomain = AppDomain.CreateDomain(domainName, null, domainSetup);
                // The executing assembly must be loadable under the new ApplicationBase. The cast
                // yields a proxy to the helper living in newDomain.
                var loadHelper = (LoadHelper)newDomain.CreateInstanceAndUnwrap(Assembly.GetExecutingAssembly().FullName, typeof(LoadHelper).FullName);
                // Must run before the load call, because the load handler consults this set.
                loadHelper.SetProxyReferencedAssemblies();
                outList = loadHelper.LoadPluginClassInNewAppDomain(dllFullPath, out name);
            }
            catch (Exception e)
            {
                Logger.DoLog(Logger.LogLevel.Warn, $"{nameof(LoadPluginClassesFromDll)}() got Exception: '{e}'");
            }
            finally
            {
                // This is also true after an exception, because outList then still holds the empty
                // list created at the start.
                if (newDomain != null && outList.Count == 0)
                {
                    Logger.DoLog("LoadPluginClassesFromDll() unloading appdomain since there are no valid plugins: {0}", newDomain);
                    AppDomain.Unload(newDomain);
                }
            }

            return new KeyValuePair<AppDomain, List<IAuthenticationPlugin>>(newDomain, outList);
        }
    }
}
