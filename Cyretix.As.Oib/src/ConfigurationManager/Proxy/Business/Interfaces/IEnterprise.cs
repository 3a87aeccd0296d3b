/*
 * Client-side view of an enterprise: a single IVector of sites, plus a helper that creates a site,
 * adds it to that collection and returns it as ISite.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Interfaces
{
    using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Summary description for Enterprise.
    /// </summary>
    [Guid("7EEA74F6-41F5-4929-81AD-04FC83169A48")]
	public interface IEnterprise : IIsa95Base
    {
        #region Collections

        IVector Sites { get; }
        #endregion

        #region Helpers

        ISite CreateNewSiteAndAddToCollection();

        #endregion
    }
}
