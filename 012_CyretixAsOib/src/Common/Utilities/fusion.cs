using System;

namespace Cyretix.As.Oib.Common.Utilities
{
    /// <summary>
    ///     Indicates conditions for assemblies goverened by the GAC's cache folder.
    /// </summary>
    [Flags]
    public enum CYRETIX_CACHE_FLAGS
    {
        /// <summary>
        ///     Discard the file on refresh.
        /// </summary>
        CYRETIX_CACHE_ZAP = 0x1,

        /// <summary>
        ///     May be cached in a private store.
        /// </summary>
        CYRETIX_CACHE_GAC = 0x2,

        /// <summary>
        ///     Downloaded file.
        /// </summary>
        CYRETIX_CACHE_DOWNLOAD = 0x4
    }

    /// <summary>
    ///     Indicates what parameters of the assembly can be used when searching in the GAC's cache folder.
    /// </summary>
    [Flags]
    public enum CYRETIX_CMP_FLAGS
    {
        /// <summary>
        ///     The assembly name is specified.
        /// </summary>
        NAME = 0x1,

        /// <summary>
        ///     The major version number is specified.
        /// </summary>
        MAJOR_VERSION = 0x2,

        /// <summary>
        ///     The minor version number is specified.
        /// </summary>
        MINOR_VERSION = 0x4,

        /// <summary>
        ///     The build number is specified.
        /// </summary>
        BUILD_NUMBER = 0x8,

        /// <summary>
        ///     The revision number is specified.
        /// </summary>
        REVISION_NUMBER = 0x10,

        /// <summary>
        ///     The public key token is specified.
        /// </summary>
        PUBLIC_KEY_TOKEN = 0x20,

        /// <summary>
        ///     The culture is specified.
        /// </summary>
        CULTURE = 0x40,

        /// <summary>
        ///     The custom information is specified.
        /// </summary>
        CUSTOM = 0x80,

        /// <summary>
        ///     All above information can be used to search for assemblies in the GAC's cache folder.
        /// </summary>
        ALL = 0xFF,

        /// <summary>
        ///     The assembly name, public key token and version will be used to search for assemblies in the GAC's cache folder.
        /// </summary>
        DEFAULT = 0x100
    }

    /// <summary>
    ///     Indicates what parts of information of the assembly will be displayed
    /// </summary>
    [Flags]
    public enum CYRETIX_DISPLAY_FLAGS
    {
        /// <summary>
        ///     Display version information.
        /// </summary>
        VERSION = 0x1,

        /// <summary>
        ///     Display culture information.
        /// </summary>
        CULTURE = 0x2,

        /// <summary>
        ///     Display public key token information.
        /// </summary>
        PUBLIC_KEY_TOKEN = 0x4,

        /// <summary>
        ///     Display public key information.
        /// </summary>
        PUBLIC_KEY = 0x8,

        /// <summary>
        ///     Display custom information.
        /// </summary>
        CUSTOM = 0x10,

        /// <summary>
        ///     Display processor architecture information.
        /// </summary>
        PROCESSORARCHITECTURE = 0x20,

        /// <summary>
        ///     Display the language identifier.
        /// </summary>
        LANGUAGEID = 0x40
    }
}
