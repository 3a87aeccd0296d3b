/*
 * Resolves this library's dependent assemblies from compressed or plain embedded resources instead
 * of from disk. Attach hooks ResolveAssembly to the current AppDomain's AssemblyResolve event
 * once. When the runtime cannot resolve a name, ResolveAssembly first returns a matching assembly
 * that is already loaded; otherwise it maps the lower-cased, culture-prefixed name through
 * assemblyNames to a resource, inflates it if the resource name ends in .compressed, and loads it
 * from bytes, with symbols when symbolNames has an entry. Names that resolve to nothing are
 * remembered in nullCache under a lock, so later requests for them return null at once.
 */
using Costura;
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;

namespace Costura
{
	/// <summary>
	/// Loads compressed embedded assemblies.
	/// </summary>
	static class AssemblyLoader
	{
		/// <summary>
		/// Guards nullCache, because AssemblyResolve can be raised on several threads at once.
		/// </summary>
		static object nullCacheLock;
		/// <summary>
		/// Keyed by the full requested name (e.Name), so different versions or cultures of one
		/// assembly are cached separately.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, bool> nullCache;
		/// <summary>
		/// Maps lower-cased simple names, prefixed by the culture name for satellite assemblies, to
		/// manifest resource names; it is filled only in the static constructor.
		/// </summary>
		static System.Collections.Generic.Dictionary<string, string> assemblyNames;
		static System.Collections.Generic.Dictionary<string, string> symbolNames;

		static AssemblyLoader()
		{
			nullCacheLock = new object();
			nullCache = new System.Collections.Generic.Dictionary<string, bool>();

			assemblyNames = new System.Collections.Generic.Dictionary<string, string>();
			symbolNames = new System.Collections.Generic.Dictionary<string, string>();

			assemblyNames.Add("costura", "costura.costura.dll");
			assemblyNames.Add("microsoft.bcl.asyncinterfaces", "costura.microsoft.bcl.asyncinterfaces.dll");
			assemblyNames.Add("microsoft.extensions.dependencyinjection.abstractions", "costura.microsoft.extensions.dependencyinjection.abstractions.dll");
			assemblyNames.Add("microsoft.extensions.dependencyinjection", "costura.microsoft.extensions.dependencyinjection.dll");
			assemblyNames.Add("newtonsoft.json", "costura.newtonsoft.json.dll");
			assemblyNames.Add("system.runtime.compilerservices.unsafe", "costura.system.runtime.compilerservices.unsafe.dll");
			assemblyNames.Add("system.threading.tasks.extensions", "costura.system.threading.tasks.extensions.dll");
		}

		/// <summary>
		/// Stays 0 until Attach runs; Interlocked.Exchange sets it to 1 so the handler is added at
		/// most once.
		/// </summary>
		static int isAttached;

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
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				var assemblyName = assembly.GetName();

				// Matches on simple name and culture only, ignoring version and public key, so any
				// loaded version is reused.
				if (string.Equals(assemblyName.Name, name.Name, StringComparison.InvariantCultureIgnoreCase) &&
				    string.Equals(CultureToString(assemblyName.CultureInfo), CultureToString(name.CultureInfo), StringComparison.InvariantCultureIgnoreCase))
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
			var a = Assembly.GetExecutingAssembly();
			
			// Compressed resources are inflated into a MemoryStream rewound to 0, giving the
			// caller a seekable stream with a Length, which ReadStream needs; the resource and
			// deflate streams are disposed before returning.
			if (fullName.EndsWith(".compressed"))
			{
				using (var stream = a.GetManifestResourceStream(fullName))
				using (var compression = new DeflateStream(stream, CompressionMode.Decompress))
				{
					var memStream = new MemoryStream();
					CopyTo(compression, memStream);
					memStream.Position = 0;
					return memStream;
				}
			}
			
			return a.GetManifestResourceStream(fullName);
		}



		static Stream LoadStream(System.Collections.Generic.Dictionary<string, string> resourceNames, string name)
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
			var buffer = new byte[stream.Length];
			stream.Read(buffer, 0, buffer.Length);
			return buffer;
		}

		static Assembly ReadFromEmbeddedResources(System.Collections.Generic.Dictionary<string, string> assemblyNames, System.Collections.Generic.Dictionary<string, string> symbolNames, AssemblyName requestedAssemblyName)
		{
			// Example: a request for Newtonsoft.Json with neutral culture looks up
			// newtonsoft.json; with culture de it looks up de.newtonsoft.json.
			var name = requestedAssemblyName.Name.ToLowerInvariant();
			if (requestedAssemblyName.CultureInfo != null && !string.IsNullOrEmpty(requestedAssemblyName.CultureInfo.Name))
			{
				name = requestedAssemblyName.CultureInfo.Name + "." + name;
			}

			byte[] assemblyBytes;
			using (var assemblyStream = LoadStream(assemblyNames, name))
			{
				if (assemblyStream == null)
				{
					return null;
				}
				assemblyBytes = ReadStream(assemblyStream);
			}

			using (var symbolsStream = LoadStream(symbolNames, name))
			{
				if (symbolsStream != null)
				{
					var symbolsBytes = ReadStream(symbolsStream);
					return Assembly.Load(assemblyBytes, symbolsBytes);
				}
			}

			return Assembly.Load(assemblyBytes);
		}


		public static Assembly ResolveAssembly(object sender, ResolveEventArgs e)
		{
			lock (nullCacheLock)
			{
				// Returns early for names already known to have no embedded resource, so the
				// resource lookup is not repeated.
				if (nullCache.ContainsKey(e.Name))
				{
					return null;
				}
			}

			var name = new AssemblyName(e.Name);

			var existingAssembly = ReadExistingAssembly(name);
			if (existingAssembly != null)
			{
				return existingAssembly;
			}

			var assembly = ReadFromEmbeddedResources(assemblyNames, symbolNames, name);
			if (assembly == null)
			{
				lock (nullCacheLock)
				{
					nullCache[e.Name] = true;
				}

				// Retargetable references fall back to a normal Assembly.Load by name, even though
				// they are now cached as missing.
				if ((name.Flags & AssemblyNameFlags.Retargetable) != 0)
				{
					assembly = Assembly.Load(name);
				}
			}

			return assembly;
		}


		public static void Attach()
		{
			// Returns early on repeat calls, so ResolveAssembly is never subscribed twice.
			if (Interlocked.Exchange(ref isAttached, 1) == 1)
			{
				return;
			}

			AppDomain.CurrentDomain.AssemblyResolve += ResolveAssembly;
		}

	}
}

#pragma warning disable 1591
internal class ProcessedByFody
{
    internal const string FodyVersion = "4.2.1.0";
    internal const string Costura = "3.3.3.0";
}
#pragma warning restore 1591
