using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using System;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// The namespace ObservableCollection of Claim objects.
    /// Provides helpful methods like GetByName and 
    /// </summary>
    /// <remarks>
    /// <para>
    /// This collection does not act on DataContract.Claims data object
    /// as the intent for this collection in the UI is to combine 
    /// ClaimTypes from multiple sources and group them by product.
    /// like 'Account Claim Types' and 'Role Claim Types'.
    /// </para>
    /// </remarks>
    /// <seealso cref="Cyretix.As.Oib.UserManagement.Proxy.Business.Objects.Claim"/>
    public class Claims : ObservableCollection<Claim>
    {
        /// <summary>
        /// This collection never writes to a data contract. Its constructors copy item references
        /// from the source, so the Claim objects themselves are shared.
        /// </summary>
        public Claims()
        {
            log.DoLog("Claims.Constructor finished.");
        }

        public Claims(IEnumerable<Claim> claimCollection)
        {
            try
            {
                foreach (Claim curClaim in claimCollection)
                {
                    Add(curClaim);
                }
            }
            catch (Exception ex)
            {
                log.DoLog("Claims(ObservableCollection<Claim> claimCollection).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("Claims(ObservableCollection<Claim> claimCollection).Constructor finished.");
            }
        }

        /// <summary>
        /// Accepts the derived claim types directly, so role, account and credential claims can be
        /// shown in one list.
        /// </summary>
        public Claims(IEnumerable<RoleClaim> claimCollection)
        {
            try
            {
                foreach (RoleClaim curClaim in claimCollection)
                {
                    Add(curClaim);
                }
            }
            catch (Exception ex)
            {
                log.DoLog("Claims(ObservableCollection<RoleClaim> claimCollection).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("Claims(ObservableCollection<RoleClaim> claimCollection).Constructor finished.");
            }
        }

        public Claims(IEnumerable<AccountClaim> claimCollection)
        {
            try
            {
                foreach (AccountClaim curClaim in claimCollection)
                {
                    Add(curClaim);
                }
            }
            catch (Exception ex)
            {
                log.DoLog("Claims(ObservableCollection<AccountClaim> claimCollection).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("Claims(ObservableCollection<AccountClaim> claimCollection).Constructor finished.");
            }
        }

        public Claims(IEnumerable<CredentialClaim> claimCollection)
        {
            try
            {
                foreach (CredentialClaim curClaim in claimCollection)
                {
                    Add(curClaim);
                }
            }
            catch (Exception ex)
            {
                log.DoLog("Claims(ObservableCollection<CredentialClaim> claimCollection).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("Claims(ObservableCollection<CredentialClaim> claimCollection).Constructor finished.");
            }
        }

        /// <summary>
        /// Gets a claim for a "name" of a ClaimType.  Gets based on
        /// the ClaimType.Name or if product based
        /// ClaimType.Product.UniqueProductString/ClaimType.Name.
        /// </summary>
        /// <param name="strName"></param>
        /// <returns></returns>
        public Claim GetByClaimTypeName(string strName)
        {
            // Matches either the plain Name or the product-qualified string, and the first match
            // wins. For example, a type named Email under product string P matches both "Email"
            // and "P/Email".
            return this.FirstOrDefault(curClaim => curClaim.ClaimType.Name == strName || curClaim.ClaimType.ClaimTypeString == strName);
        }
    }
}
