/*
 * Base for proxy objects that exist only on the client side; it fills their state from a matching
 * data contract object while holding the object's lock, and passes the session and creation
 * notification to the base constructors.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses {
    using System;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Session = Architecture.Objects.Session;
    using NotificationCreateSubObject =
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject;


    /// <summary>
    ///     Abstract base class for all objects that have client sites only. they don't have server sites.
    /// </summary>
    [Serializable]
    public abstract class NonServerObjectBase : ObjectBase {        
        /// <summary>
        /// Holds LockObject through Monitor for the whole load, so other code that takes the same
        /// lock never sees a half-loaded object; the finally releases it even if a mapping throws.
        /// The order is: base fields, then the subclass hook, then the association id cast from its
        /// integer form.
        /// </summary>
        internal void LoadData(Data.Architecture.BaseClasses.NonServerObjectBase data)
        {
            object lockObj = LockObject;
            System.Threading.Monitor.Enter(lockObj);
            try {
                LoadOBData(data);
                OnLoadDataSpecialMappings(data);
                _aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)data.AssociationId_Int;
            }
            finally {
                System.Threading.Monitor.Exit(lockObj);
            }
        }

        /// <summary>
        /// An empty hook that subclasses override to copy extra fields; it runs inside the lock
        /// after LoadOBData and before the association id is set.
        /// </summary>
        internal virtual void OnLoadDataSpecialMappings(Data.Architecture.BaseClasses.NonServerObjectBase data) {
        }
        protected NonServerObjectBase() {
        }

        protected NonServerObjectBase(Session session)
            : base(session) {
        }

        protected NonServerObjectBase(Session session,
                                      NotificationCreateSubObject notificationCreate)
            : base(session, notificationCreate) {
        }
    }
}
