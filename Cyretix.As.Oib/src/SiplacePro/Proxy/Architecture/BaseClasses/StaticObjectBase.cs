using System;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// This is the base class for all static objects (repository). A static object is a system
    /// object that is instantiated for each server only once. Static objects have a property "ResourceID",
    /// which is the key for repository access. Static object may not be created, nor deleted.
    /// </summary>
    [Serializable]
    public abstract class StaticObjectBase : NamedObjectBase, IDisposable
    {
        #region ResourceID
        /// <summary>
        /// Access: Read <br />
        /// This is the static objects key to access each static object like in a database.
        /// You need the session and the resource ID with the static objects class constructor to
        /// instantiate a static object:
        /// <code>
        /// String sirID = SIRs.Item(ResourceIDs.SIR1).Name;
        /// </code>
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs ResourceID
        {
            get
            {
                // The key is OID_Long cast to ResourceIDs. No check is made here: an OID with no
                // matching enum member still converts without error and simply has no name.
                return (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)OID_Long;
            }
        }
        #endregion

        #region static object load data
        /// <summary>
        /// Used to transfer server data to the client
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(Contracts.Data.Architecture.BaseClasses.StaticObjectBase data)
        {
            // This only forwards to the base loader, because static objects load no fields of
            // their own here.
            base.LoadData(data);
        }
        #endregion

        #region disposable
        /// <summary>
        /// Support using "using" statements
        /// </summary>
        void IDisposable.Dispose()
        {
        }
        #endregion

        /// <summary>
        /// Creates an unassociated instance of the static object.
        /// </summary>
        protected StaticObjectBase()
        { }

        /// <summary>
        /// Create an instance of the static object.
        /// </summary>
        /// <param name="session">The current session.</param>
        protected StaticObjectBase(Session session)
            : base(session)
        { }
    }
}
