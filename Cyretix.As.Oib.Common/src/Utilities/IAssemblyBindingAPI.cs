/*
 * COM interop declarations for a native assembly cache and assembly-name API: property
 * identifiers, display and comparison flags, marshalled structs and ComImport interfaces. These
 * are declarations only, and no method here creates an instance. Every enum value, struct field
 * order and interface method order must match the native definitions exactly. Methods marked
 * PreserveSig hand back the HRESULT as an int that the caller has to check, while
 * IAssemblyCacheItem methods lack it, so a failing HRESULT there surfaces as a COMException.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Cyretix.As.Oib.Common.Utilities
{
    public enum CREATE_CYRETIX_NAME_OBJ_FLAGS
    {
        CANOF_PARSE_DISPLAY_NAME = 0x1,
        CANOF_SET_DEFAULT_VALUES = 0x2,
    }

    /// <summary>
    /// Property identifiers take implicit values in declaration order, from 0 to 20: for example,
    /// CYRETIX_NAME_NAME is 3 and CYRETIX_NAME_MAX_PARAMS is 20. Inserting or reordering a member
    /// shifts every identifier after it.
    /// </summary>
    public enum CYRETIX_NAME
    {
        CYRETIX_NAME_PUBLIC_KEY,
        CYRETIX_NAME_PUBLIC_KEY_TOKEN,
        CYRETIX_NAME_HASH_VALUE,
        CYRETIX_NAME_NAME,
        CYRETIX_NAME_MAJOR_VERSION,
        CYRETIX_NAME_MINOR_VERSION,
        CYRETIX_NAME_BUILD_NUMBER,
        CYRETIX_NAME_REVISION_NUMBER,
        CYRETIX_NAME_CULTURE,
        CYRETIX_NAME_PROCESSOR_ID_ARRAY,
        CYRETIX_NAME_OSINFO_ARRAY,
        CYRETIX_NAME_HASH_ALGID,
        CYRETIX_NAME_ALIAS,
        CYRETIX_NAME_CODEBASE_URL,
        CYRETIX_NAME_CODEBASE_LASTMOD,
        CYRETIX_NAME_NULL_PUBLIC_KEY,
        CYRETIX_NAME_NULL_PUBLIC_KEY_TOKEN,
        CYRETIX_NAME_CUSTOM,
        CYRETIX_NAME_NULL_CUSTOM,
        CYRETIX_NAME_MVID,
        CYRETIX_NAME_MAX_PARAMS
    }

    /// <summary>
    /// Each bit selects one part of the display name produced by GetDisplayName; for example,
    /// VERSION | CULTURE | PUBLIC_KEY_TOKEN is 0x7.
    /// </summary>
    [Flags]
    public enum CYRETIX_DISPLAY_FLAGS
    {
        VERSION = 0x1,
        CULTURE = 0x2,
        PUBLIC_KEY_TOKEN = 0x4,
        PUBLIC_KEY = 0x8,
        CUSTOM = 0x10,
        PROCESSORARCHITECTURE = 0x20,
        LANGUAGEID = 0x40,
    }

    [Flags]
    public enum CYRETIX_CMP_FLAGS
    {
        NAME = 0x1,
        MAJOR_VERSION = 0x2,
        MINOR_VERSION = 0x4,
        BUILD_NUMBER = 0x8,
        REVISION_NUMBER = 0x10,
        PUBLIC_KEY_TOKEN = 0x20,
        CULTURE = 0x40,
        CUSTOM = 0x80,
        /// <summary>
        /// ALL ORs the eight bits 0x1 through 0x80 into 0xFF; DEFAULT is the separate bit 0x100 and
        /// is not part of ALL.
        /// </summary>
        ALL = (NAME | MAJOR_VERSION | MINOR_VERSION | BUILD_NUMBER | REVISION_NUMBER | PUBLIC_KEY_TOKEN | CULTURE | CUSTOM),
        DEFAULT = 0x100,
    }
    #region Old API definitions

    /// <summary>
    /// Sequential layout keeps the fields in declaration order, and the Unicode CharSet marshals
    /// the string as a UTF-16 pointer, so the field order must not change.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ASSEMBLY_INFO
    {
        public uint cbAssemblyInfo;
        public uint dwAssemblyFlags;
        public UInt64 uliAssemblySizeInKB;
        public string pszCurrentAssemblyPathBuf;
        public uint cchBuf;
    }

    /// <summary>
    /// Same layout rule as ASSEMBLY_INFO; the Guid is marshalled inline as its 16 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct FUSION_INSTALL_REFERENCE
    {
        public uint cbSize;
        public uint dwFlags;
        public Guid guidScheme;
        public string szIdentifier;
        public string szNonCannonicalData;
    }

    public enum QUERYASMINFO_FLAG
    {
        QUERYASMINFO_FLAG_VALIDATE = 0x1,
        QUERYASMINFO_FLAG_GETSIZE = 0x2,
    }

    [Flags]
    public enum CYRETIX_CACHE_FLAGS
    {
        CYRETIX_CACHE_ZAP = 0x1,
        CYRETIX_CACHE_GAC = 0x2,
        CYRETIX_CACHE_DOWNLOAD = 0x4,
    }

    public enum IASSEMBLYCACHE_INSTALL_FLAG
    {
        IASSEMBLYCACHE_INSTALL_FLAG_REFRESH = 0x1,
        IASSEMBLYCACHE_INSTALL_FLAG_FORCE_REFRESH = 0x2,
    }

    /// <summary>
    /// Explicit values start at 1; compare them with the uint disposition returned by
    /// UninstallAssembly after a cast.
    /// </summary>
    public enum IASSEMBLYCACHE_UNINSTALL_DISPOSITION
    {
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_UNINSTALLED = 1,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_STILL_IN_USE = 2,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_ALREADY_UNINSTALLED = 3,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_DELETE_PENDING = 4,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_HAS_INSTALL_REFERENCES = 5,
        IASSEMBLYCACHE_UNINSTALL_DISPOSITION_REFERENCE_NOT_FOUND = 6,
    }
    #endregion

    #region COM interfaces
    /// <summary>
    /// The Guid selects the COM interface, and InterfaceIsIUnknown places these methods in vtable
    /// slots right after the three IUnknown methods, in declaration order, so members must never be
    /// reordered.
    /// </summary>
    [ComImport, Guid("CD193BC0-B4BC-11d2-9833-00C04FC31D2E"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyName
    {
        /// <summary>
        /// The property value is passed as a raw pointer with its size in bytes, and the caller
        /// owns that memory.
        /// </summary>
        [PreserveSig]
        int SetProperty(CYRETIX_NAME PropertyId, IntPtr pvProperty, uint cbProperty);
        [PreserveSig]
        int GetProperty(CYRETIX_NAME PropertyId, IntPtr pvProperty, ref uint pcbProperty);
        [PreserveSig]
        int Finalize();
        /// <summary>
        /// The StringBuilder is marshalled as a writable wide-character buffer; pccDisplayName
        /// carries its character count in and out.
        /// </summary>
        [PreserveSig]
        int GetDisplayName([Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder szDisplayName, ref uint pccDisplayName, CYRETIX_DISPLAY_FLAGS dwDisplayFlags);
        [PreserveSig]
        int BindToObject(ref Guid refIID, [MarshalAs(UnmanagedType.IUnknown)]Object pUnkSink, [MarshalAs(UnmanagedType.IUnknown)]Object pUnkContext, [MarshalAs(UnmanagedType.LPWStr)]String szCodeBase, Int64 llFlags, IntPtr pvReserved, uint cbReserved, out IntPtr ppv);
        [PreserveSig]
        int GetName(ref uint lpcwBuffer, [Out, MarshalAs(UnmanagedType.LPWStr)]StringBuilder pwzName);
        [PreserveSig]
        int GetVersion(out uint pdwVersionHi, out uint pdwVersionLow);
        /// <summary>
        /// The comparison flags choose which parts of the two names are compared.
        /// </summary>
        [PreserveSig]
        int IsEqual(IAssemblyName pName, CYRETIX_CMP_FLAGS dwCmpFlags);
        [PreserveSig]
        int Clone(out IAssemblyName pName);
    }

    [ComImport, Guid("21b8916c-f28e-11d2-a473-00c04f8ef448"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAssemblyEnum
    {
        /// <summary>
        /// The HRESULT is returned rather than thrown, so both the end of enumeration and a failure
        /// appear only in the returned int.
        /// </summary>
        [PreserveSig]
        int GetNextAssembly(IntPtr pvReserved, out IAssemblyName ppName, uint dwFlags);
        [PreserveSig]
        int Reset();
        [PreserveSig]
        int Clone(out IAssemblyEnum ppEnum);
    }

    [ComImport, Guid("e707dcde-d1cd-11d2-bab9-00c04f8eceae"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]	// IUnknown
    public interface IAssemblyCache
    {
        [PreserveSig]
        int UninstallAssembly(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String pszAssemblyName, [MarshalAs(UnmanagedType.LPArray)] FUSION_INSTALL_REFERENCE[] pRefData, out uint pulDisposition);
        /// <summary>
        /// ASSEMBLY_INFO is passed by reference, so the native side can write its results into the
        /// caller's struct.
        /// </summary>
        [PreserveSig]
        int QueryAssemblyInfo(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String pszAssemblyName, ref ASSEMBLY_INFO pCyretixInfo);
        [PreserveSig]
        int CreateAssemblyCacheItem(uint dwFlags, IntPtr pvReserved, out IAssemblyCacheItem ppCyretixItem, [MarshalAs(UnmanagedType.LPWStr)] String pszAssemblyName);
        [PreserveSig]
        int CreateAssemblyScavenger([MarshalAs(UnmanagedType.IUnknown)] out Object ppCyretixScavenger);
        [PreserveSig]
        int InstallAssembly(uint dwFlags, [MarshalAs(UnmanagedType.LPWStr)] String pszManifestFilePath, [MarshalAs(UnmanagedType.LPArray)] FUSION_INSTALL_REFERENCE[] pRefData);
    }

    /// <summary>
    /// These methods have no PreserveSig, so they return void or out values, and a failing HRESULT
    /// throws.
    /// </summary>
    [ComImport, Guid("9E3AAEB4-D1CD-11D2-BAB9-00C04F8ECEAE"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]	// IUnknown
    public interface IAssemblyCacheItem
    {
        void CreateStream(uint dwFlags,
                          [MarshalAs(UnmanagedType.LPWStr)] string pszStreamName,
                          uint dwFormat,
                          uint dwFormatFlags,
                          out UCOMIStream ppIStream,
                          ref Int64 puliMaxSize);
        void Commit(uint dwFlags, out Int64 pulDisposition);
        void AbortItem();
    }

    [ComImport, Guid("582dac66-e678-449f-aba6-6faaec8a9394"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]	// IUnknown
    public interface IInstallReferenceItem
    {
        /// <summary>
        /// The out array is marshalled back from a native array of FUSION_INSTALL_REFERENCE
        /// structs.
        /// </summary>
        [PreserveSig]
        int GetReference([MarshalAs(UnmanagedType.LPArray)] out FUSION_INSTALL_REFERENCE[] ppRefData, uint dwFlags, IntPtr pvReserved);
    }

    [ComImport, Guid("56b1a988-7c0c-4aa2-8639-c3eb5a90226f"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]	// IUnknown
    public interface IInstallReferenceEnum
    {
        [PreserveSig]
        int GetNextInstallReferenceItem(out IInstallReferenceItem ppRefItem, uint dwFlags, IntPtr pvReserved);
    }
    #endregion
}
