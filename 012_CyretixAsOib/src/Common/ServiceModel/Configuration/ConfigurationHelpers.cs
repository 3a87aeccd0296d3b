#region Imports

using System;

#endregion Imports

// ReSharper disable CheckNamespace


namespace Cyretix.As.Oib.Common.ServiceModel.Configuration
{
    /// <summary>
    ///     The different available modes of how an OIB client should find its servers.
    /// </summary>
    ///<remarks>
    ///     <list type="table">
    ///         <listheader>
    ///             <term>
    ///                 <see cref="DiscoveryMode" />
    ///             </term>
    ///             <description>
    ///                 Description
    ///             </description>
    ///         </listheader>
    ///         <item>
    ///             <term>
    ///                 <see cref="Eventing" />
    ///             </term>
    ///             <description>
    ///                 (default) Client checks for all available servers on the local network by sending out an eventing request.
    ///             </description>
    ///         </item>
    ///         <item>
    ///             <term>
    ///                 <see cref="UDP" />
    ///             </term>
    ///             <description>
    ///                 Client checks for all available servers on the network by sending out an UDP package per endpoint address.
    ///             </description>
    ///         </item>
    ///     </list>
    /// </remarks>
    public enum DiscoveryMode
    {
        /// <summary>
        ///     (default) Client checks for all available servers on the local network by sending out an eventing request.
        /// </summary>
        Eventing,

        /// <summary>
        ///     Client checks for all available servers on the network by sending out an UDP package per endpoint address.
        /// </summary>
        UDP
    }

    /// <summary>
    ///     The different configurations an OIB client's child process pooling can have.
    /// </summary>
    ///<remarks>
    ///     <list type="table">
    ///         <listheader>
    ///             <term>
    ///                 <see cref="PoolingMode" />
    ///             </term>
    ///             <description>
    ///                 Description
    ///             </description>
    ///         </listheader>
    ///         <item>
    ///             <term>
    ///                 <see cref="Process" />
    ///             </term>
    ///             <description>
    ///                 Use a worker process to host an OIB client application
    ///             </description>
    ///         </item>
    ///         <item>
    ///             <term>
    ///                 <see cref="AppDomain" />
    ///             </term>
    ///             <description>
    ///                 Use the current appdomain to host an OIB client application #NYI#
    ///             </description>
    ///         </item>
    ///     </list>
    /// </remarks>
    public enum PoolingMode
    {
        /// <summary>
        ///     Use a child process to host an OIB client application
        /// </summary>
        Process,

        /// <summary>
        ///     Use the current AppDomain to host an OIB client application #NYI#
        /// </summary>
        AppDomain
    }
}
