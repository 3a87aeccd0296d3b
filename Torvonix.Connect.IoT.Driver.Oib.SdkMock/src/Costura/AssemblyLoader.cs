/*
 * Serves assemblies that the runtime cannot resolve from manifest resources embedded in the
 * executing assembly. Attach hooks ResolveAssembly to the current AppDomain's AssemblyResolve
 * event. Each request is checked in this order: the cache of names already known to fail, then
 * assemblies already loaded in the domain, then the name tables filled by the static constructor.
 * A resource ending in ".compressed" is inflated in memory, and a symbol resource under the same
 * key is loaded along with the assembly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;

namespace Costura
{
    static class AssemblyLoader
    {
        /// <summary>
        /// Guards nullCache, which resolve handlers can reach from several threads; the name tables
        /// are filled once in the static constructor and only read afterwards.
        /// </summary>
        static object nullCacheLock;
        /// <summary>
        /// Keyed by the full display name, so two versions of one simple name are separate entries;
        /// only key presence matters.
        /// </summary>
        static Dictionary<string, bool> nullCache;
        /// <summary>
        /// Maps a lowercase simple name, prefixed with the culture name and a dot for
        /// culture-specific requests, to a manifest resource name.
        /// </summary>
        static Dictionary<string, string> assemblyNames;

        static Dictionary<string, string> symbolNames;

        static int isAttached;

        /// <summary>
        /// Null becomes the empty string, which is also the invariant culture's name, so a null
        /// culture and a neutral one compare equal.
        /// </summary>
        static string CultureToString(CultureInfo culture)
        {
            if (culture == null)
            {
                return "";
            }
            return culture.Name;
        }

        static Assembly ReadExistingAssembly(AssemblyName name)
        {
            // Compares only simple name and culture, ignoring case, so a loaded assembly of any
            // version satisfies the request; the first match in GetAssemblies order wins.
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var assemblyName = assembly.GetName();
                if ((string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase)) &&
                    (string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase)))
                {
                    return assembly;
                }
            }
            return null;
        }

        static void CopyTo(Stream source, Stream destination)
        {
            var buffer = new byte[81920];
            int read;
            while ((read = source.Read(buffer, 0, buffer.Length)) != 0)
            {
                destination.Write(buffer, 0, read);
            }
        }

        static Stream LoadStream(string fullName)
        {
            var executingAssembly = Assembly.GetExecutingAssembly();
            // The suffix test is case-sensitive. The inflated content is copied into a
            // MemoryStream rewound to 0, so ReadStream can use its Length; the returned stream
            // belongs to the caller.
            if (fullName.EndsWith(".compressed"))
            {
                using (var arrStream = executingAssembly.GetManifestResourceStream(fullName))
                using (var zipStream = new DeflateStream(arrStream, CompressionMode.Decompress))
                {
                    var memStream = new MemoryStream();
                    CopyTo(zipStream, memStream);
                    memStream.Position = 0;


                    return memStream;
                }
            }

            return executingAssembly.GetManifestResourceStream(fullName);
        }

        static Stream LoadStream(Dictionary<string, string> resourceNames, string name)
        {
            string resourceName;
            if (resourceNames.TryGetValue(name, out resourceName))
            {
                return LoadStream(resourceName);
            }
            return null;
        }

        static byte[] ReadStream(Stream stream)
        {
            // The buffer is sized from Length, so the stream must be seekable.
            var buffer = new byte[stream.Length];
            stream.Read(buffer, 0, buffer.Length);
            return buffer;
        }

        static Assembly ReadFromEmbeddedResources(Dictionary<string, string> assemblyNames, Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
        {
            // Builds the table key: "Newtonsoft.Json, Culture=neutral" gives "newtonsoft.json",
            // while "Foo, Culture=de-DE" gives "de-DE.foo", with the culture part left unchanged.
            var name = requestedAssemblyName.Name.ToLowerInvariant();
            if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
            {
                name = requestedAssemblyName.CultureInfo.Name + "." + name;
            }
            byte[] assemblyData;
            using (var stream = LoadStream(assemblyNames, name))
            {
                if (stream == null)
                {
                    return null;
                }
                assemblyData = ReadStream(stream);
            }

            // Checked only after the assembly bytes were found; with a symbol resource both arrays
            // are loaded together, otherwise only the bytes are loaded.
            using (var symbolStream = LoadStream(symbolNames, name))
            {
                if (symbolStream != null)
                {
                    var symbolData = ReadStream(symbolStream);
                    return Assembly.Load(assemblyData, symbolData);
                }
            }

            return Assembly.Load(assemblyData);
        }

        public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
        {
            lock (nullCacheLock)
            {
                if (nullCache.ContainsKey(e.Name))
                {
                    return null;
                }
            }

            var requestedAssemblyName = new AssemblyName(e.Name);
            var existingAssembly = ReadExistingAssembly(requestedAssemblyName);
            if (existingAssembly != null)
            {
                return existingAssembly;
            }

            var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, requestedAssemblyName);
            if (assembly == null)
            {
                lock (nullCacheLock)
                {
                    // The failure is cached before the retargetable attempt below, so a later
                    // request with the same full name returns null at the top whatever that
                    // attempt gave.
                    nullCache[e.Name] = true;
                }
                if ((requestedAssemblyName.Flags & AssemblyNameFlags.Retargetable) != 0)
                {
                    assembly = Assembly.Load(requestedAssemblyName);
                }
            }
            return assembly;
        }

        /// <summary>
        /// Keys are lowercase simple names and values are resource names with a "costura." prefix;
        /// only the first three names have symbol entries. Dictionary.Add throws on a repeated key.
        /// </summary>
        static AssemblyLoader()
        {
            nullCacheLock = new object();
            nullCache = new Dictionary<string, bool>();
            assemblyNames = new Dictionary<string, string>();
            symbolNames = new Dictionary<string, string>();

            assemblyNames.Add("cyretix.as.oib.common", "costura.cyretix.as.oib.common.dll");
            symbolNames.Add("cyretix.as.oib.common", "costura.cyretix.as.oib.common.pdb");

            assemblyNames.Add("cyretix.as.oib.common.proxy", "costura.cyretix.as.oib.common.proxy.dll");
            symbolNames.Add("cyretix.as.oib.common.proxy", "costura.cyretix.as.oib.common.proxy.pdb");

            assemblyNames.Add("torvonix.connect.iot.driver.oib.extensionbase", "costura.torvonix.connect.iot.driver.oib.extensionbase.dll");
            symbolNames.Add("torvonix.connect.iot.driver.oib.extensionbase", "costura.torvonix.connect.iot.driver.oib.extensionbase.pdb");

            assemblyNames.Add("costura", "costura.costura.dll");

            assemblyNames.Add("microsoft.bcl.asyncinterfaces", "costura.microsoft.bcl.asyncinterfaces.dll");

            assemblyNames.Add("microsoft.extensions.dependencyinjection.abstractions", "costura.microsoft.extensions.dependencyinjection.abstractions.dll");

            assemblyNames.Add("microsoft.extensions.dependencyinjection", "costura.microsoft.extensions.dependencyinjection.dll");

            assemblyNames.Add("microsoft.visualstudio.testplatform.testframework", "costura.microsoft.visualstudio.testplatform.testframework.dll");

            assemblyNames.Add("microsoft.visualstudio.testplatform.testframework.extensions", "costura.microsoft.visualstudio.testplatform.testframework.extensions.dll");

            assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll");

            assemblyNames.Add("system.runtime.compilerservices.unsafe", "costura.system.runtime.compilerservices.unsafe.dll");

            assemblyNames.Add("system.threading.tasks.extensions", "costura.system.threading.tasks.extensions.dll");

        }

        public static void Attach()
        {
            // Exchange stores 1 and returns the old value, so only the first call, even among
            // concurrent ones, sees 0 and subscribes the handler.
            if (Interlocked.Exchange(ref isAttached, 1) == 1)
            {
                return;
            }

            AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
        }
    }
}
