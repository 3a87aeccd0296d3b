namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses
{
    using System;
    using Session = Architecture.Objects.Session;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using BD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;

    /// <summary>
    /// Abstract base class for static objects.
    /// ResourceID gives an easy way to get from the OID to the resource id.
    /// </summary>
    [Serializable]
    public abstract class StaticObjectBase : NamedObjectBase, System.IDisposable {
        public ResourceIDs ResourceID
        {
            // A plain enum cast, so an OID with no matching ResourceIDs member still yields a
            // value, just an unnamed one.
            get { return (ResourceIDs)this.OID; }            
        }

        internal void LoadData(Data.Architecture.BaseClasses.StaticObjectBase data)
        {
            // Only delegates to the base loader and adds a typed entry point for static-object
            // data.
            base.LoadData(data);
        }        

        /// <summary>
        /// Explicit and empty: disposing a static object releases nothing here.
        /// </summary>
        void System.IDisposable.Dispose() {
        }
        protected StaticObjectBase() {
        }

        protected StaticObjectBase(Session session)
            : base(session) {
        }
    }
}
