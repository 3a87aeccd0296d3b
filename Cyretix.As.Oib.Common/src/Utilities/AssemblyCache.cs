using System;
using System.Collections.Generic;
using System.Text;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Globalization;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    /// This class contains methods for enumerating the item in the Global Assembly Cache (GAC).
    /// It will be used to find the Optimizer interface object.
    /// </summary>
	public class AssemblyCache
    {
        #region SCOPE

        #region DLL Imports
        /// <summary>
        /// PreserveSig = false turns a failing HRESULT into a thrown exception, so out parameters
        /// are only meaningful when the call returns normally.
        /// </summary>
        [DllImport("fusion.dll", SetLastError = true, PreserveSig = false)]
        static extern void CreateAssemblyCache(out IAssemblyCache ppCyretixCache, uint dwReserved);

        [DllImport("fusion.dll", SetLastError = true, PreserveSig = false, CharSet = CharSet.Unicode)]
        static extern void CreateAssemblyNameObject(out IAssemblyName ppAssemblyNameObj, string szAssemblyName, uint dwFlags, IntPtr pvReserved);

        [DllImport("fusion.dll", SetLastError = true, PreserveSig = false )]
        static extern void CreateAssemblyEnum(out IAssemblyEnum pEnum, IntPtr pUnkReserved, IAssemblyName pName, CYRETIX_CACHE_FLAGS dwFlags, IntPtr pvReserved);

        [DllImport("fusion.dll", SetLastError = true, PreserveSig = false, CharSet = CharSet.Unicode )]
        static extern void GetCachePath( CYRETIX_CACHE_FLAGS dwCacheFlags, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder pwzCachePath, ref uint pcchPath );
        #endregion

        #region Constants
        /// <summary>
        /// These are expression-bodied properties, so each read builds a new Guid.
        /// </summary>
        public static Guid FUSION_REFCOUNT_UNINSTALL_SUBKEY_GUID => new Guid("8cedc215-ac4b-488b-93c0-a50a49cb2fb8");
        public static Guid FUSION_REFCOUNT_FILEPATH_GUID => new Guid("b02f9d65-fb77-4f7a-afa5-b391309f11c9");
        public static Guid FUSION_REFCOUNT_OPAQUE_STRING_GUID => new Guid("2ec93463-b0c3-45e1-8364-327e96aea856");
        public static Guid FUSION_REFCOUNT_MSI_GUID => new Guid("25df0fc1-7f97-4070-add7-4b13bbfd7cb8");
        #endregion
        #endregion

        #region Methods
        public static IAssemblyCache CreateAssemblyCache()
        {
            IAssemblyCache assemblyCache;
            CreateAssemblyCache(out assemblyCache, 0);
            return assemblyCache;
        }

        /// <summary>
        /// Matches on the simple name only and returns the first hit in enumeration order, which
        /// need not be the newest version. GetAssemblyWithName picks the highest version instead.
        /// </summary>
        public static AssemblyName GetAssembly(string displayName)
        {
            AssemblyName fusionName = null;
            IAssemblyEnum assemblyEnum = CreateGACEnum();
            IAssemblyName assemblyNameRef;
            if (assemblyEnum != null)
            {
                // Enumeration continues only while the call returns 0; any other result ends the
                // walk.
                while (GetNextAssembly(assemblyEnum, out assemblyNameRef) == 0)
                {
                    // The comparison is ordinal and case-sensitive and looks only at the simple
                    // name, not at version, culture or token.
                    if (GetName(assemblyNameRef) == displayName)
                    {
                        fusionName = GetFullAssemblyName(assemblyNameRef);
                        break;
                    }
                }
            }
            return fusionName;
        }

        public static AssemblyName GetFullAssemblyName(IAssemblyName an)
        {
            AssemblyName fusionName = new AssemblyName();
            fusionName.Name = GetName(an);
            fusionName.Version = GetVersion(an);
            fusionName.CultureInfo = GetCulture(an);
            fusionName.SetPublicKeyToken(GetPublicKeyToken(an));
            return fusionName;
        }

        public static IAssemblyName CreateAssemblyName(string name)
        {
            IAssemblyName assemblyName;
            CreateAssemblyNameObject(out assemblyName, name, 2, IntPtr.Zero);
            return assemblyName;
        }

        public static string GetDisplayName(IAssemblyName name, CYRETIX_DISPLAY_FLAGS which)
        {
            // The buffer holds up to 255 characters. size is passed by reference so Fusion can
            // report the length it used or needs.
            uint size = 255;
            StringBuilder sb = new StringBuilder((int)size);
            name.GetDisplayName(sb, ref size, which);
            return sb.ToString();
        }

        public static string GetName(IAssemblyName name)
        {
            uint nameLen = 255;
            StringBuilder sb = new StringBuilder((int)nameLen);
            name.GetName(ref nameLen, sb);
            return sb.ToString();
        }

        public static Version GetVersion(IAssemblyName name)
        {
            uint major;
            uint minor;
            name.GetVersion(out major, out minor);
            // Fusion packs two 16-bit parts into each value. For example, major 0x00040002 and
            // minor 0x00050007 give version 4.2.5.7.
            return new Version( (int)(major >> 16), (int)(major & 0x0000FFFF),
                (int)(minor >> 16), (int)(minor & 0x0000FFFF));
        }
    
        public static byte[] GetPublicKeyToken(IAssemblyName name)
        {
            // A public key token is always 8 bytes, so a fixed-size buffer is enough. The bytes
            // are copied out before the unmanaged buffer is freed.
            byte[] pk = new byte[8];
            uint size = 8;
            IntPtr buf = Marshal.AllocHGlobal((int)size);
            name.GetProperty(CYRETIX_NAME.CYRETIX_NAME_PUBLIC_KEY_TOKEN, buf, ref size);
            for (int i = 0; i < 8; i++)
                pk[i] = Marshal.ReadByte(buf, i);
            Marshal.FreeHGlobal(buf);
            return pk;
        }

        public static byte[] GetPublicKey(IAssemblyName name)
        {
            uint size = 512;
            IntPtr buf = Marshal.AllocHGlobal((int)size);
            name.GetProperty(CYRETIX_NAME.CYRETIX_NAME_PUBLIC_KEY, buf, ref size);
            // On return, size holds the number of bytes actually written, so the array matches the
            // real key length rather than the 512-byte buffer.
            byte[] pk = new byte[(int)size];
            for (int i = 0; i < size; i++)
                pk[i] = Marshal.ReadByte(buf, i);
            Marshal.FreeHGlobal(buf);
            return pk;
        }

        public static CultureInfo GetCulture(IAssemblyName name)
        {
            uint len = 255;
            IntPtr buf = Marshal.AllocHGlobal((int)len);
            name.GetProperty(CYRETIX_NAME.CYRETIX_NAME_CULTURE, buf, ref len);
            string culture = len > 0 ? Marshal.PtrToStringAuto(buf) : null;
            Marshal.FreeHGlobal(buf);
            if (culture != null)
                return new CultureInfo(culture);
            else
                return CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// This method returns the assembly name from an IAssemblyName
        /// </summary>
        /// <param name="nameRef"></param>
        /// <returns></returns>
        public static AssemblyName GetAssemblyName( IAssemblyName nameRef )
        {
            AssemblyName assemblyName = new AssemblyName();
            assemblyName.Name = GetName(nameRef);
            assemblyName.Version = GetVersion(nameRef);
            assemblyName.CultureInfo = GetCulture(nameRef);
            assemblyName.SetPublicKeyToken(GetPublicKeyToken(nameRef));
            return assemblyName;
        }

        /// <summary>
        /// This method returns a list of all of the assemblies in the GAC
        /// </summary>
        /// <returns></returns>
        public static List<AssemblyName> GetAllGACAssemblies()
        {
            // Each installed version of an assembly appears as its own entry.
            List<AssemblyName> assemblyNames = new List<AssemblyName>();
            IAssemblyEnum assemblyEnum = CreateGACEnum();
            IAssemblyName assemblyNameRef;
            if (assemblyEnum != null)
            {
                while (GetNextAssembly(assemblyEnum, out assemblyNameRef) == 0)
                {
                        AssemblyName assemblyName = GetAssemblyName(assemblyNameRef);
                        assemblyNames.Add(assemblyName);
                }
            }
            return assemblyNames;
        }

        /// <summary>
        /// This method will return the AssemblyName of the assembly with strAssemblyName
        /// that has the latest version number.
        /// </summary>
        /// <param name="strAssemblyName"></param>
        /// <returns></returns>
        public static AssemblyName GetAssemblyWithName(string strAssemblyName)
        {
            // Every matching version in the cache is collected first. An empty list means the name
            // is not installed, and the method returns null.
            List<AssemblyName> assemblyNames = GetAssembliesWithName(strAssemblyName);
            // Return null if no entries have been found.
            if (assemblyNames.Count == 0)
            {
                return null;
            }
            // Return the single entry if there is only one.
            else if (assemblyNames.Count == 1)
            {
                return assemblyNames[0];
            }
            else
            {
                // Determine the highest version number
                int Index = 0;
                int HighestIndex = 0;
                Version currentHighestVersion = new Version( 0,0,0,0 );
                foreach (AssemblyName assemblyName in assemblyNames)
                {
                    if (currentHighestVersion < assemblyName.Version)
                    {
                        currentHighestVersion = assemblyName.Version;
                        HighestIndex = Index;
                    }
                    Index++;
                }
                return assemblyNames[HighestIndex];
            }
        }

        /// <summary>
        /// This method returns a list of assemblies that have the name strAssemblyName
        /// </summary>
        /// <param name="strAssemblyName"></param>
        /// <returns></returns>
        public static List<AssemblyName> GetAssembliesWithName ( string strAssemblyName )
        {
            List<AssemblyName> assemblyNames = new List<AssemblyName>();
            // Every call creates a fresh enumerator and walks the whole cache, so repeated lookups
            // repeat the full scan.
            IAssemblyEnum assemblyEnum = CreateGACEnum();
            IAssemblyName assemblyNameRef;
            if (assemblyEnum != null)
            {
                while (GetNextAssembly(assemblyEnum, out assemblyNameRef) == 0)
                {
                    string assemblyName = GetName(assemblyNameRef);
                    if (assemblyName == strAssemblyName)
                    {
                        AssemblyName assemblyInfo = GetAssemblyName(assemblyNameRef);
                        assemblyNames.Add(assemblyInfo);
                    }
                }
            }
            return assemblyNames;
        }

        /// <summary>
        /// This method returns the version of the SPI or null if it does not exist.
        /// </summary>
        /// <returns></returns>
        public static Version GetSPIVersion()
        {
            AssemblyName assemblyName = GetSPI();
            if (assemblyName == null)
            {
                return null;
            }
            return assemblyName.Version;
        }

        /// <summary>
        /// This method returns the AssemblyName of the latest SPI in the GAC, or null if one can not be found.
        /// </summary>
        /// <returns></returns>
        public static AssemblyName GetSPI()
        {
            // Each of these helpers returns the newest installed version for one fixed library
            // name, or null when that name is not in the cache.
            AssemblyName spiAssemblyName = GetAssemblyWithName("Siemens.SIPLACEPro.SPI");
            return spiAssemblyName;
        }

        public static AssemblyName GetSetupCenterInterface()
        {
            AssemblyName spiAssemblyName = GetAssemblyWithName("SetupCenterInterface.Interface");
            return spiAssemblyName;
        }

        public static AssemblyName GetLineControlApi()
        {
            AssemblyName lineControlAssemblyName = GetAssemblyWithName("Siemens.SiplacePro.LineControl.Api");
            return lineControlAssemblyName;
        }

        public static AssemblyName GetSiplaceProSharedLibrary()
        {
            AssemblyName siplaceProSharedLibrary = GetAssemblyWithName("SiplacePro.SharedLibrary");
            return siplaceProSharedLibrary;
        }

        public static AssemblyName GetLineControlApiNativeWrapper()
        {
            AssemblyName lineControlNativeWrapperAssemblyName = GetAssemblyWithName("Siemens.SiplacePro.LineControl.Api.NativeWrapper");
            return lineControlNativeWrapperAssemblyName;
        }

        public static AssemblyName GetOptimizerServer()
        {
            AssemblyName optimizerServerAssemblyName = GetAssemblyWithName("Interop.OPTSERVERLib");
            return optimizerServerAssemblyName;
        }

        public static AssemblyName GetIntegrityCheck()
        {
            AssemblyName integrityCheckAssemblyName = GetAssemblyWithName("Interop.INTEGRITYCHECKLib");
            return integrityCheckAssemblyName;
        }
        #endregion

        #region Private Functions
        /// <summary>
        /// This method will try to load the assembly with the given name from teh application's working directory.
        /// 
        /// This will be used to try to load the Optimizer DLLs from the working directory.
        /// </summary>
        /// <param name="assemblyName">The name of hte assembly to attempt to load.></param>
        /// <returns>An AssemblyName if the load succeeds, or null if it does not.</returns>
        private static AssemblyName GetAssemblyFromCurrentDir(string assemblyName)
        {
            // LoadFrom loads the file into the current process. Any failure is traced and reported
            // as null instead of being thrown.
            try
            {
                // Try to load the assembly out of the current working directory.
                Assembly assember = Assembly.LoadFrom(assemblyName);
                if (assember != null)
                {
                    return assember.GetName();
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("GetAssemblyFromCurrentDir(" + assemblyName +") got exception: " + ex );
            }
            return null;
        }
        #endregion
        
        #region GAC related functions
        /// <summary>
        /// This method create an enumerator over all items in the GAC.
        /// </summary>
        /// <returns></returns>
        public static IAssemblyEnum CreateGACEnum()
        {
            IAssemblyEnum fusionEnum = null;

            // A failing HRESULT arrives here as an exception because of PreserveSig = false.
            // FileLoadException is retried once per second for up to 60 attempts, so this call can
            // block for about a minute. Any other exception propagates to the caller. If every
            // attempt fails, the method returns null, and callers treat that as an empty cache.
            for (int i = 0; i < 60; i++)
            {
                try
                {
                    CreateAssemblyEnum(out fusionEnum, IntPtr.Zero, null, CYRETIX_CACHE_FLAGS.CYRETIX_CACHE_GAC, IntPtr.Zero);
                    break;
                }
                catch (System.IO.FileLoadException)
                {
                    if (i < 60)
                    {
                        System.Threading.Thread.Sleep(1000);
                        continue;
                    }
                    break;
                }
            }
            return fusionEnum;
        }

        /// <summary>
        /// This method gets the next assembly from the enumerator
        /// when it returns a fail there are no assemblies left
        /// </summary>
        /// <param name="enumerator">A GAC enumerator.</param>
        /// <param name="name">The returned name.</param>
        /// <returns>0 if success, -1 if error</returns>
        public static int GetNextAssembly(
            IAssemblyEnum enumerator,
            out IAssemblyName name)
        {
            // This is the raw result from Fusion; 0 means an entry was returned in name.
            return enumerator.GetNextAssembly(IntPtr.Zero, out name, 0);
        }

        /// <summary>
        /// This method returns the path of the GAC directory
        /// </summary>
        /// <returns></returns>
        public static string GetGACPath()
        {
            // The path buffer is limited to 255 characters. size is passed by reference so Fusion
            // can report the length.
            uint size = 255;
            StringBuilder sb = new StringBuilder((int)size);
            GetCachePath(CYRETIX_CACHE_FLAGS.CYRETIX_CACHE_GAC, sb, ref size);
            return sb.ToString();
        }
 
        /// <summary>
        /// This method returns the path of the ZAP directory
        /// </summary>
        /// <returns></returns>
        public static string GetZapPath()
        {
            uint size = 255;
            StringBuilder sb = new StringBuilder((int)size);
            GetCachePath(CYRETIX_CACHE_FLAGS.CYRETIX_CACHE_ZAP, sb, ref size);
            return sb.ToString();
        }

        /// <summary>
        /// This method returns the path of the download cache directory
        /// </summary>
        /// <returns></returns>
        public static string GetDownloadPath()
        {
            uint size = 255;
            StringBuilder sb = new StringBuilder((int)size);
            GetCachePath(CYRETIX_CACHE_FLAGS.CYRETIX_CACHE_DOWNLOAD, sb, ref size);
            return sb.ToString();
        }
        #endregion
    }
}
