using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using log = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    /// <summary>
    /// Wraps a DataContract.Role.MemberIds collection, each item holds an Account.
    /// </summary>
    /// <remarks>The DC.Role is updated when the Account is added or removed from 
    /// this collection.</remarks>
    public class RoleMembers : ObservableCollection<Account>
    {

        /// <summary>
        /// The DataContract object whose MemberIds will contain an collection
        /// of Account objects.
        /// </summary>
        readonly DC.Role _role;

        /// <summary>
        /// Used to indicate member variable is being initialized and the
        /// collection is recreated from the DC.Role.
        /// </summary>
        private bool _initializing;

        /// <summary>
        /// Constructor not public as this object is created and maintained from
        /// the parent object Role.
        /// </summary>
        /// <param name="role"></param>
        internal RoleMembers(Role role)
        {
            // Either the member id list is created empty or the wrappers are rebuilt from the ids
            // already stored. Failures are logged and rethrown.
            try
            {
                _role = role.DataContract;
                if (_role.MemberIds == null)
                {
                    _role.MemberIds = new List<int>();
                }
                else
                {
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                log.DoLog("RoleMembers(Role role).Constructor got exception!", log.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                log.DoLog("RoleMembers(Role role).Constructor finished.");
            }
        }

        /// <summary>
        /// This method gets called when an account gets added to this Role.  This 
        /// method will update the local collection to reflect that this Account
        /// is being added to this Role.
        /// </summary>
        /// <param name="dcAccount">DataContract Account that has the Role
        /// to be added to.</param>
        internal void UpdateFromAccountAdded(DC.Account dcAccount)
        {
            // The flag makes InsertItem skip its duplicate check and skip the call back into the
            // Account's roles. This method updates MemberIds itself, so the change does not bounce
            // back to the Account.
            _initializing = true;
            try
            {
                // The account is fetched before its id is recorded, so a failed lookup leaves
                // MemberIds unchanged. Failures are logged and not rethrown, and the finally block
                // always clears the flag.
                Account newAccount = Account.GetAccount(dcAccount.Id);
                _role.MemberIds.Add(dcAccount.Id);
                Add(newAccount);
            }
            catch (Exception err)
            {
                log.DoLog("RoleMembers.UpdateFromAccountAdded() got exception ", log.LogLevel.Error, err);
            }
            finally
            {
                _initializing = false;
            }
        }

        /// <summary>
        /// This method gets called when an account gets deleted.  This will update
        /// this collection if the removed account is in this collection.
        /// </summary>
        /// <param name="deletedAccountId">Id of the Account that is being
        /// deleted</param>
        internal bool UpdateFromAccountDeleted(int deletedAccountId)
        {
            bool rtnVal = false;
            // The flag keeps RemoveItem from calling back into the Account's roles while the
            // deleted account is taken out.
            _initializing = true;
            try
            {
                // The id is removed from MemberIds even when no wrapper matches. In that case the
                // method returns false.
                if (_role.MemberIds.Contains(deletedAccountId))
                {
                    _role.MemberIds.Remove(deletedAccountId);
                    foreach (var account in this)
                    {
                        if (account.Id != deletedAccountId) continue;
                        Remove(account);
                        rtnVal = true;
                        log.DoLog("Removed account {0} from Role {1}", account, _role);
                        // Leaving the loop right after Remove is required. Continuing a foreach
                        // over a collection that was just modified would throw on the next step.
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                log.DoLog("RoleMembers.UpdateFromAccountDeleted() got exception ", log.LogLevel.Error, ex);
            }
            finally
            {
                _initializing = false;
            }

            return rtnVal;
        }

        /// <summary>
        /// This method is used to initialize collection.
        /// </summary>
        private void Initialize()
        {
            // The wrappers are rebuilt from MemberIds without writing any id back. The constructor
            // calls this only when MemberIds is not null.
            _initializing = true;
            Clear();
            foreach (int accountId in _role.MemberIds)
            {
                Account curAccount = Account.GetAccount(accountId);
                Add(curAccount);
            }
            _initializing = false;
        }

        /// <summary>
        /// This method gets called when the item is being added via InsertItem.
        /// </summary>
        /// <param name="index">Where the insertion is taking place.</param>
        /// <param name="item">the Item that is being inserted.</param>
        protected override void InsertItem(int index, Account item)
        {
            // Only adds made from outside are checked and mirrored. A duplicate account Id throws
            // before the role or the account is changed.
            if (!_initializing)
            {
                if (_role.MemberIds.Contains(item.Id))
                {
                    throw new ArgumentException("Account with name " + item.Name + " is already a member of the Role: " + _role.Name + "!");
                }
                // The role is updated before the account, and the wrapper is inserted last.
                _role.MemberIds.Add(item.Id);          // update Role.
                item.Roles.UpdateFromRoleAdded(_role); // updated Account.
            }
            base.InsertItem(index, item);
        }

        /// <summary>
        /// Only removals made from outside update the role and the account. The account is told
        /// only when its id was still listed on the role.
        /// </summary>
        protected override void RemoveItem(int index)
        {
            if (!_initializing)
            {
                Account removedAccount = this[index];
                if (_role.MemberIds.Contains(removedAccount.Id))
                {
                    _role.MemberIds.Remove(removedAccount.Id);
                    removedAccount.Roles.UpdateFromRoleDeleted(_role.Id);
                }
            }
            base.RemoveItem(index);
        }
    }
}
