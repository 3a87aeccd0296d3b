/*
 * Keeps an observable list of AccountClaim objects in step with the Claims list of one account's
 * data record. Loading from the record sets _initializing, so InsertItem only fills this
 * collection. Any later Add also appends the claim's record and refuses a second claim of the same
 * type. Removal drops the matching record too. Clear is fine during a rebuild because it goes
 * through ClearItems, not RemoveItem, so the record's list is left intact.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using DcClaim = Cyretix.As.Oib.UserManagement.Proxy.References.Claim;
using DcAccount = Cyretix.As.Oib.UserManagement.Proxy.References.Account;


namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class AccountClaims : ObservableCollection<AccountClaim>
    {

        /// <summary>
        /// The account record whose Claims list this collection mirrors; Update replaces it.
        /// </summary>
        private DcAccount _account;
        /// <summary>
        /// True while the collection is rebuilt from the record, so InsertItem skips both the
        /// duplicate check and the write-back.
        /// </summary>
        private bool _initializing;

        internal AccountClaims(Account account)
        {
            try
            {
                _account = account.DataContract;
                // A null list is replaced by an empty one and there is nothing to load; otherwise
                // the existing claims are wrapped.
                if (_account.Claims == null)
                {
                    _account.Claims = new References.Claims();
                }
                else
                {
                    Initialize(account);
                }
                
            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountClaimsAccount account).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("AccountClaimsAccount account).Constructor finished.");
            }

            
        }

        private void Initialize(Account account)
        {
            _initializing = true;

            Clear();

            foreach (DcClaim dcClaim in _account.Claims)
            {
                var claim = new AccountClaim(dcClaim, account);

                Add(claim);
            }
            
            _initializing = false;
        }

        internal void Update(DcAccount dcAccount)
        {
            _account = dcAccount;
            if (_account.Claims == null)
            {
                _account.Claims = new References.Claims();
            }
            // The claims are bound to the Account that the Session instance returns for the
            // record's Id, not to an object the caller passes in.
            var account = Session.GetInstance().GetAccount(_account.Id);

            _initializing = true;

            Clear();

            foreach (DcClaim dcClaim in _account.Claims)
            {
                var claim = new AccountClaim(dcClaim, account);

                Add(claim);
            }

            _initializing = false;
            
        }


        protected override void InsertItem(int index, AccountClaim item)
        {
            if (!_initializing)
            {
                // Duplicates are judged on the record list by claim type. For example, if the
                // record already has ClaimTypeId 5, adding a claim whose ClaimType.Id is 5 throws
                // and leaves both lists unchanged.
                var existingItem = _account.Claims.FirstOrDefault(c => c.ClaimTypeId == item.ClaimType.Id);

                if (existingItem != null)
                {
                    throw new ArgumentException("A claim with the same type already exists in the collection.");
                }

                _account.Claims.Add(item.DataContract);
            }

            base.InsertItem(index, item);
        }


        protected override void RemoveItem(int index)
        {
            var claim = this[index];
            // Matching is by the claim's own record first, then by Id, so a claim whose record is
            // not found is still dropped from this collection.
            var dcClaim = _account.Claims.FirstOrDefault(c => ReferenceEquals(c, claim.DataContract))
                          ?? _account.Claims.FirstOrDefault(c => c.Id == claim.Id);

            if (dcClaim != null)
            {
                _account.Claims.Remove(dcClaim);
            }

            base.RemoveItem(index);
        }
    }
}
