/*
 * Passes a general contract object into this cluster job proxy, forwarding it to the typed loader
 * only when it really is a cluster job contract.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.Diagnostics.CodeAnalysis;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Contracts.Data.Architecture.BaseClasses;
    using Contracts.Data.Business.Objects;

    /// <summary>
    /// Proxy object for cluster jobs
    /// </summary>
    public sealed partial class ClusterJob : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IReferableNamedObject
    {
        #region Methods
        /// <summary>
        /// Receives the data as the common contract base type, so callers may pass any contract
        /// object.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.ClusterJob clusterJob = data as Contracts.Data.Business.Objects.ClusterJob;
            // A null argument or another contract type leaves the cast result null, so the call is
            // silently ignored and the proxy keeps its current data.
            if (clusterJob != null)
            {
                // Hands the typed contract to the cluster job overload of LoadData.
                this.LoadData(clusterJob);
            }
        }
        #endregion
    }
}
