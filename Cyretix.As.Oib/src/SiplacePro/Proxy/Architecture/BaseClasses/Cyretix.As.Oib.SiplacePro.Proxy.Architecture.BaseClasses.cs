using System;
using System.Security;
using System.Security.Permissions;

using System.Runtime.Serialization.Formatters.Binary;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Mapping;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SubscriptionService;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.OperationCalls;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System.Windows.Forms;
#if DEBUG
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tracing;
#endif

using Cyretix.As.Oib.Common.ThreadSafe;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    #region Enumerations

    public enum BaseType : int
    {
        /// <summary>
        /// An Object property.
        /// </summary>
        Object		=	0,

        /// <summary>
        /// A Map object.
        /// </summary>
        Map			=	1,

        /// <summary>
        /// A Vector object.
        /// </summary>
        Vector		=	2,

        /// <summary>
        /// A Set object.
        /// </summary>
        Set			=	3,

        /// <summary>
        /// An Identity element.
        /// </summary>
        Identity	=	4,

        /// <summary>
        /// A Folder element.
        /// </summary>
        Folder		=	5,


        /// <summary>
        /// An Alias element.
        /// </summary>
        Alias		=	6,
    }

    #endregion Enumerations
}
