using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// This is the base class of all proxies which are not server objects.
    /// </summary>
    [Serializable]
    public abstract class NonServerObjectBase : ObjectBase
    {
        internal void LoadData(NonServerObjectBase data)
        {
            // Throws before OnLoadDataSpecialMappings, so overrides of that hook are never called.
            throw new NotImplementedException("NonServerObjectBase/LoadData");
        }

        /// <summary>
        /// Hook that does nothing by default; subclasses can override it to add extra field
        /// mappings after LoadData.
        /// </summary>
        internal virtual void OnLoadDataSpecialMappings(NonServerObjectBase data)
        {

        }

        /// <summary>
        /// Default constructor for serialisation purpose only.
        /// </summary>
        protected NonServerObjectBase() : base()
        {
        }

        /// <summary>
        /// Constructor, initializes with the session .
        /// </summary>
        /// <param name="session">The session in the PM context.</param>
        protected NonServerObjectBase(Session session): base (session)
        {
        }
    }
}
