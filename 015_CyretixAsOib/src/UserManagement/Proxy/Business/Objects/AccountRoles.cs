/*
 * Mirrors the Roles list of one account's data record as a collection of shared Role objects from
 * Role.GetRole, and keeps each role's Members in step. The constructor only ensures the list
 * exists, so Initialize must be called to load roles; Update swaps the record and reloads.
 * Ordinary inserts and removals change the record and notify the role's Members. The UpdateFrom
 * methods set _initializing, change the record directly and do not call the role side back.
 */
using System;
using System.Collections.ObjectModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DcAccount = Cyretix.As.Oib.UserManagement.Proxy.References.Account;


namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class AccountRoles : ObservableCollection<Role>
    {

        private DcAccount _account;
        private bool _initializing;

        internal AccountRoles(Account account)
        {
            try
            {
                _account = account.DataContract;
                if (_account.Roles == null)
                {
                    _account.Roles = new References.Roles();
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountRoles(Account account).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("AccountRoles(Account account).Constructor finished.");
            }

        }

        /// <summary>
        /// Loading runs with _initializing set, so roles already on the record are not added to it
        /// again and their Members are not touched.
        /// </summary>
        internal void Initialize()
        {
            _initializing = true;

            Clear();

            foreach (var dcRole in _account.Roles)
            {
                var role = Role.GetRole(dcRole.Id);

                Add(role);
            }
            _initializing = false;
        }

        internal void Update(DcAccount dcAccount)
        {
            _account = dcAccount;
            Initialize();
        }

        /// <summary>
        /// Applies a role addition to both lists with _initializing set, so InsertItem neither
        /// appends the record again nor calls the role's Members. A role Id already on the record
        /// is logged as a warning and ignored. Any exception is logged and not rethrown.
        /// </summary>
        internal void UpdateFromRoleAdded(References.Role dcRole)
        {
            _initializing = true;
            try
            {
                if (_account.Roles.Exists(r => r.Id == dcRole.Id))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, string.Format("Client tried to add the same role '{0}:{1}' multiple times to this Account '{2}:{3}'", dcRole.Id, dcRole.Name, _account.Id, _account.Name));

                    return;
                }

                var role = Role.GetRole(dcRole.Id);

                _account.Roles.Add(dcRole);
                Add(role);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountRoles.UpdateFromRoleAdded() got exception ", Logger.LogLevel.Error, ex);
            }
            finally
            {
                _initializing = false;
            }
        }

        /// <summary>
        /// Removes the first record with the given Id and, if it is present, the matching Role from
        /// this collection. The result is true only when this collection lost an item, so a role
        /// found on the record but not loaded here returns false.
        /// </summary>
        internal bool UpdateFromRoleDeleted(int roleId)
        {
            var updated = false;

            _initializing = true;
            try
            {
                foreach (var dcRole in _account.Roles)
                {
                    if (dcRole.Id == roleId)
                    {
                        // Both loops break right after a removal, since continuing a foreach over
                        // a changed list would throw.
                        _account.Roles.Remove(dcRole);

                        foreach (var item in this)
                        {
                            if (item.Id == roleId)
                            {
                                Remove(item);
                                updated = true;
                                break;
                            }
                        }

                        break;
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountRoles.UpdateFromRoleDeleted() got exception ", Logger.LogLevel.Error, ex);
            }
            finally
            {
                _initializing = false;
            }

            return updated;
        }

        protected override void InsertItem(int index, Role item)
        {
            if (item == null)
            {
                throw new ArgumentNullException("item");
            }

            // A role Id already on the record is logged, and the insert is dropped by returning
            // before base.InsertItem. Add then leaves the collection unchanged and raises no
            // change event.
            if (!_initializing)
            {
                if (_account.Roles.Exists(r => r.Id == item.Id))
                {
                    Logger.DoLog(Logger.LogLevel.Warn, string.Format("Client tried to add the same role '{0}' multiple times to this Account '{1}:{2}'", item, _account.Id, _account.Name));

                    return;
                }

                _account.Roles.Add(item.DataContract);

                // Passes this account's record to the role's Members so that side records the
                // addition too.
                item.Members.UpdateFromAccountAdded(_account); 
            }
            
            base.InsertItem(index, item);
        }


        protected override void RemoveItem(int index)
        {
            // While _initializing is set, the record and the role's Members are left alone and
            // only this collection changes.
            if (!_initializing)
            {
                var role = this[index];

                foreach (var dcRole in _account.Roles)
                {
                    if (dcRole.Id == role.Id)
                    {
                        _account.Roles.Remove(dcRole);

                        role.Members.UpdateFromAccountDeleted(_account.Id);

                        break;
                    }
                }
            }

            base.RemoveItem(index);
        }


    }
}
