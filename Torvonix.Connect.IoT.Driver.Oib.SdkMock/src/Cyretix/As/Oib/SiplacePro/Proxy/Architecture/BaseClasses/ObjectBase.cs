using System;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    /// <summary>
    /// Collection and object proxy base, including generic object properties and base functionality.
    /// </summary>
    public class ObjectBase
    {
        /// <summary>
        /// Returns the object name of the PM object.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Returns the full path of the PM object
        /// </summary>
        public string FullPath { get; set; }

        /// <summary>
        /// Returns the object id of the PM object.
        /// </summary>
        public int OID { get; set; }

        /// <summary>
        /// Returns the object id of the PM object.
        /// </summary>
        public long OID_Long { get; set; }

        /// <summary>
        /// Returns the index of the PM object.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// Returns LockObject of the PM object.
        /// LockObject needs to be used for active object.<br/>
        /// i.e.<br/>
        /// lock (pcb.LockObject)<br/>
        /// </summary>
        public object LockObject { get; internal set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        protected ObjectBase()
        {
            
        }

        /// <summary>
        /// Constructor, which is creating a proxy from a server context.
        /// </summary>
        /// <param name="session">The current server session.</param>
        protected ObjectBase(Session session)
        {
            // Any subclass built with a session fails here, so only the parameterless constructors
            // produce objects.
            throw new NotImplementedException("ObjectBase");
        }

        /// <summary>
        /// Returns the parent object, which is owning this object. Is <code> null </code> for top level objects.
        /// <para/>
        /// As an exeption, it is not <code>null</code>, if the parent is not present in the current instance. 
        /// In this case the parent is a sub-node of the persistent context back, which this proxy object is part.
        /// <para/>
        /// In all other cases it's always the one parent in context, as long as this object is attached to the context.
        /// </summary>
        public IObject Parent { get; }
    }
}
