using System;
using System.Collections.Generic;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// This is the base class of all proxies which are server objects.
    /// </summary>
    public abstract class ServerObjectBase : NamedObjectBase
    {
        /// <summary>
        /// Returns <code>true</code> if this object is a server object in the context, otherwise <code>false</code>
        /// </summary>
        public bool IsServerObject => true;

        /// <summary>
        /// Clears all dynamic data inside the object.
        /// <para />
        /// For internal purpose and server reload only.
        /// </summary>
        internal abstract void ReloadInitialize();

        /// <summary>
        /// Default constructor for serialisation purpose only.
        /// </summary>
        protected ServerObjectBase()
        {
        }

        /// <summary>
        /// Constructor, initializes with the session .
        /// </summary>
        /// <param name="session">The session in the PM context.</param>
        protected ServerObjectBase(Session session)
            : base(session)
        {
        }

        /// <summary>
        /// Returns an int value containing the level within the search hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag, if we should include only loaded sub-objects in the result</param>
        /// <returns>Dictionary containing the results, keyed by ServerObjectBase with int values</returns>
        public Dictionary<ServerObjectBase, int> GetChildServerObjects(bool bOnlyIncludeLoaded)
        {
            // Throws; the per-object hierarchy levels described above are never returned.
            throw new NotImplementedException("ServerObjectBase/GetChildServerObjects");
        }
    }
}
