using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// The namespace ObservableCollection of ClaimType objects.
    /// Provides helpful methods like GetByName and 
    /// </summary>
    /// <remarks>
    /// <para>
    /// This collection does not act on DataContract.ClaimTypes data object
    /// as the intent for this collection in the UI is to combine 
    /// ClaimTypes from multiple sources and group them by product.
    /// like 'Account Claim Types' and 'Role Claim Types'.
    /// </para>
    /// </remarks>
    /// <seealso cref="Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.ClaimType"/>
    public class ClaimTypes : ObservableCollection<ClaimType>
    {
        /// <summary>
        /// default constructor that will build and empty list of ClaimType objects.
        /// </summary>
        public ClaimTypes()
        {
            // This collection never writes to a data contract. Constructors copy only the item
            // references.
            log.DoLog("ClaimTypes.Constructor finished.");
        }

        /// <summary>
        /// Constructs a ClaimTypes list with required data.
        /// </summary>
        /// <param name="collectionToCopy">List of ClaimType objects to build the ClaimTypes list with.</param>
        public ClaimTypes(IEnumerable<ClaimType> collectionToCopy)
        {
            try
            {
                foreach (ClaimType curClaimType in collectionToCopy )
                {
                    Add(curClaimType);
                }
            }
            catch (Exception ex)
            {
                log.DoLog("ClaimTypes(ObservableCollection<ClaimType> collectionToCopy).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("ClaimTypes(ObservableCollection<ClaimType> collectionToCopy).Constructor finished.");
            }
        }

        /// <summary>
        /// Gets a claimtype from the collection by its name value.
        /// </summary>
        /// <param name="strName">string name of ClaimType to get from the ClaimTypes collection.</param>
        /// <returns>ClaimType object that has the strName; or null id not found.</returns>
        public ClaimType GetClaimTypeByName(string strName)
        {
            // Matches the plain Name only, not the product-qualified string. If two products share
            // a name, the first one in the list is returned.
            return this.FirstOrDefault(curClaimType => curClaimType.Name == strName);
        }
    }
}
