using System;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// Represents a business object, which is only held in the process it was instantiated in. It will not be transfered
    /// to any process on a different server.
    /// </summary>
    // We need this implementation level to achieve an IsServerObject property, that is defined by the instatiation and
    // not language wise. Neither can we demand the property to be overridden, as it is not really allowed for the whole
    // object hierarchy to implement this property.
    [Serializable()]
    public abstract class NonServerObjectBase : ObjectBase
    {
        #region load data implementation
        /// <summary>
        /// Load the property values from server.
        /// </summary>
        internal void LoadData(Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
        {
            // Base data, subclass mappings and the association id are all applied under one lock,
            // so code that also takes LockObject never sees the object partly loaded.
            lock (LockObject)
            {
                // Base data is loaded first so that overrides of OnLoadDataSpecialMappings can
                // rely on the base property values already being set.
                LoadOBData(data);

                OnLoadDataSpecialMappings(data);

                // non server object base specific loading
                _aid = (AssociationId)data.AssociationId_Int;
            }
        }

        /// <summary>
        /// Hook for subclasses to map extra fields of the transfer object. The default does
        /// nothing. It runs inside the lock and before _aid is assigned, so an override still sees
        /// the previous association id.
        /// </summary>
        internal virtual void OnLoadDataSpecialMappings(Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
        {

        }
        #endregion

        /// <summary>
        /// Creates an empty local instance that is not yet associated to the server.
        /// </summary>
        protected NonServerObjectBase()
        { }

        /// <summary>
        /// Creates an empty local instance that is not yet associated to the server.
        /// </summary>
        protected NonServerObjectBase(Session session)
            : base(session)
        { }

        /// <summary>
        /// Creates an empty local instance that is not yet associated to the server.
        /// </summary>
        protected NonServerObjectBase(Session session, NotificationCreateSubObject notificationCreate)
            : base(session, notificationCreate)
        { }
    }
}
