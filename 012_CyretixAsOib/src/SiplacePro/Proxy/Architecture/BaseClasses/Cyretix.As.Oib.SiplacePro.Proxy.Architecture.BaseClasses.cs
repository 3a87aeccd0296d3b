namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    using System;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Base for proxy objects that are not server objects; their state, including the association
    /// id, is filled from server data by LoadData.
    /// </summary>
    [Serializable]
    public abstract class NonServerObjectBase : ObjectBase
    {
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
        {
            // Holding LockObject across both loading steps means readers never see base fields
            // loaded while special mappings or the association id are still stale.
            lock (LockObject)
            {
                LoadOBData(data);

                // Special mappings run after the base data is loaded, so overrides can rely on
                // base fields already holding the new values.
                OnLoadDataSpecialMappings(data);
                // The association id arrives as an int and is cast to AssociationId with no range
                // check, so an unknown number becomes an undeclared enum value rather than an
                // error.
                _aid = (AssociationId)data.AssociationId_Int;
            }
        }

        /// <summary>
        /// Hook for derived classes to copy fields that need special treatment; runs inside the
        /// lock, so it must not wait on another thread that takes the same lock.
        /// </summary>
        internal virtual void OnLoadDataSpecialMappings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
        {
        }

        protected NonServerObjectBase()
        {
        }

        protected NonServerObjectBase(Session session)
            : base(session)
        {
        }

        protected NonServerObjectBase(Session session, NotificationCreateSubObject notificationCreate)
            : base(session, notificationCreate)
        {
        }
    }

    /// <summary>
    /// Base for objects that are server objects; IsServerObject is always true here.
    /// </summary>
    [Serializable]
    public abstract class ServerObjectBase : NamedObjectBase
    {
        /// <summary>
        /// Each server object type supplies its own reinitialisation for reloads.
        /// </summary>
        internal abstract void ReloadInitialize();

        protected ServerObjectBase()
        {
        }

        protected ServerObjectBase(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Is a server object, fix to true
        /// </summary>
        public override bool IsServerObject
        {
            get { return true; }
        }

        /// <summary>
        /// This method returns a dictionary that contains a list of child server objects. The key of the dictionary is the Server Object. The value of the dictonary
        /// shows the number of relations. All indirect relations, where this server object is not the parent, but contains it as any child underneath
        /// are also included.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only object that are loaded are included in the search.</param>
        public Dictionary<ServerObjectBase, int> GetChildServerObjects(bool bOnlyIncludeLoaded)
        {
            Dictionary<ServerObjectBase, int> childObjects = new Dictionary<ServerObjectBase, int>();
            // Minus one is passed as the starting value so the recursive overload walks the whole
            // subtree; the dictionary collects each child with its relation count.
            GetChildServerObjects(bOnlyIncludeLoaded, -1, childObjects);
            return childObjects;
        }
    }

    [Serializable]
    public abstract class StaticObjectBase : NamedObjectBase, IDisposable
    {
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs ResourceID
        {
            get
            {
                // The object id is narrowed from long to int before the cast, so an id outside the
                // int range wraps instead of failing.
                return (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(int)OID_Long;
            }
        }

        /// <summary>
        /// Hides the base LoadData only to accept the static object data type; it simply forwards
        /// to the base.
        /// </summary>
        internal new void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.StaticObjectBase data)
        {
            base.LoadData(data);
        }

        #region IDisposable Members

        void IDisposable.Dispose()
        {
            // Nothing to do for static objects, in the Dispose method
        }

        #endregion

        protected StaticObjectBase()
        {
        }

        protected StaticObjectBase(Session session)
            : base(session)
        {
        }
    }
}
