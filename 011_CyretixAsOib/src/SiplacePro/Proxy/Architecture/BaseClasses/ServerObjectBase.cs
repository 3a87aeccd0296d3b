/*
 * Base for proxy objects that have a server side; it reports IsServerObject as true, requires
 * subclasses to supply ReloadInitialize, and collects child server objects into a map.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses {
    using System;
    using System.Collections.Generic;
    using Session = Architecture.Objects.Session;


    /// <summary>
    ///     Abstract base class for all objects with a server site.
    /// </summary>
    [Serializable]
    public abstract class ServerObjectBase : NamedObjectBase, System.IDisposable {
        internal abstract void ReloadInitialize();

        protected ServerObjectBase() {
        }

        protected ServerObjectBase(Session session)
            : base(session) {
        }

        #region - Properties -


        public override Boolean IsServerObject
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        ///     Get Child Server bases
        /// </summary>
        public Dictionary<ServerObjectBase, int> GetChildServerObjects(Boolean bOnlyIncludeLoaded) {
            // Starts the collection with -1 and a fresh dictionary that the overload fills, so
            // each call returns a new map keyed by child object.
            Dictionary<ServerObjectBase, int> mapRes = new Dictionary<ServerObjectBase, int>();
            GetChildServerObjects(bOnlyIncludeLoaded, -1, mapRes);
            return mapRes;
        }
    }
}
