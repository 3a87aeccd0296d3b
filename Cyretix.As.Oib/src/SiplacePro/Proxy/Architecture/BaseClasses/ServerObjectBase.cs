using System;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// Represents a business object that is instantiated in an executing process.
    /// </summary>
    [Serializable()]
    public abstract class ServerObjectBase : NamedObjectBase
    {
        #region ReloadInitialize
        /// <summary>
        /// Used when after reload is called, also load the properties
        /// </summary>
        internal abstract void ReloadInitialize();
        #endregion

        /// <summary>
        /// Creates a local instance of the server object without any association to an instance on the server.
        /// </summary>
        protected ServerObjectBase()
        { }

        /// <summary>
        /// Creates a local instance of the server object without any association to an instance on the server.
        /// </summary>
        protected ServerObjectBase(Session session)
            : base(session)
        { }

        /// <summary>
        /// Implementation level property you can use if your class is both mounted and executed. It is <b>true</b>
        /// for the default level instantiated objects from class <see cref="WorkareaBase" />.
        /// </summary>
        public override bool IsServerObject
        {
            get
            {
                // Fixed at true for every class below this level unless a subclass overrides it
                // again.
                return true;
            }
        }

        #region get child server objects
        /// <summary>
        /// Recursively collect non null server object child objects. 
        /// Server object child objects are all object association child objects.
        /// Used by the SetupObjectChangedEventArgs implementation
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        public Dictionary<ServerObjectBase, int> GetChildServerObjects(bool bOnlyIncludeLoaded)
        {
            // A new dictionary is built on every call, so the caller owns the result and repeated
            // calls share no state.
            Dictionary<ServerObjectBase, int> setupObjects = new Dictionary<ServerObjectBase, int>();
            // The recursive overload fills setupObjects in place. The -1 start value is passed to
            // it unchanged, and the int values stored come from that overload.
            GetChildServerObjects(bOnlyIncludeLoaded, -1, setupObjects);
            return setupObjects;
        }
        #endregion
    }
}
