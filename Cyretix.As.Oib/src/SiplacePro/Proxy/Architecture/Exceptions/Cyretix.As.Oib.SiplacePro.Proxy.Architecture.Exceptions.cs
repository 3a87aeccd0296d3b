using System;
using System.Security;
using System.Security.Permissions;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions
{
    #region Enumerations

    /// <summary>
    /// A subset of the Faults returned from the Data Web Service.
    /// </summary>
    public enum SiplaceProInterfaceError
    {
        #region Members

        /// <summary>
        /// No Fault.
        /// </summary>
        Undefined							=	0,

        /// <summary>
        /// A generic system Fault from the Service.
        /// </summary>
        GenericSystem						=	1000,

        /// <summary>
        /// A generic business Fault from the Service.
        /// </summary>
        GenericBusiness						=	2000,


        /// <summary>
        /// A parameter Object name passed to the Service Endpoint is not supported.
        /// </summary>
        SpiObjectNameNotFound				=	2004,


        /// <summary>
        /// A parameter Object id passed to the Service Endpoint is not supported.
        /// </summary>
        SpiObjectIdNotFound					=	2005,

        /// <summary>
        /// The system has no (more) licenses available
        /// </summary>
        LicenseNotAvailable					=	2006,

        /// <summary>
        /// Property is not by DB-Adapter supported
        /// </summary>
        SpiObjectPropertyNotSupportedInAdapter				=	2007,

        /// <summary>
        /// Method is not by DB-Adapter supported
        /// </summary>
        SpiObjectMethodNotSupportedInAdapter				=	2008,

        /// <summary>
        /// A collection is not by DB-Adapter supported
        /// </summary>
        SpiObjectCollectionNotSupportedInAdapter				=	2009,

        #endregion Members
    }

    #endregion Enumerations
}
