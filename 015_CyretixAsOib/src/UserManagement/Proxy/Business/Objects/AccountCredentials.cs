/*
 * Mirrors the Credentials list of one account's data record as an observable collection of
 * Credential objects. Initialize rebuilds from the record with _initializing set, so InsertItem
 * fills only this collection. Outside that, each insert also appends the credential's record, and
 * each removal deletes the record with the same Id. Update swaps in a new record and reloads.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Cyretix.As.Oib.Common.Proxy.Logging;
using DcAccount = Cyretix.As.Oib.UserManagement.Proxy.References.Account;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
    public class AccountCredentials : ObservableCollection<Credential>
    {

        private DcAccount _account;
        private bool _initializing;

        internal AccountCredentials(Account account)
        {
            try
            {
                _account = account.DataContract;
                // A null list becomes an empty one and nothing is loaded.
                if (_account.Credentials == null)
                {
                    _account.Credentials = new References.Credentials();
                }
                else
                {
                    Initialize();
                }

            }
            catch (Exception ex)
            {
                Logger.DoLog("AccountCredentials(Account account).Constructor got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("AccountCredentials(Account account).Constructor finished.");
            }

            
        }

        internal void Update(DcAccount dcAccount)
        {
            _account = dcAccount;
            if (_account.Credentials == null)
            {
                _account.Credentials = new References.Credentials();
            }
            Initialize();
        }


        private void Initialize()
        {
            _initializing = true;

            // Clear goes through ClearItems rather than RemoveItem, so the record's list is not
            // emptied before it is read back.
            Clear();

            foreach (var dcCredential in _account.Credentials)
            {
                var cred = new Credential(dcCredential);

                Add(cred);
            }

            _initializing = false;
        }


        protected override void InsertItem(int index, Credential item)
        {
            if (!_initializing)
            {
                _account.Credentials.Add(item.DataContract);
            }

            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            var cred = this[index];
            // Matching is by Id only, and only the first match is removed. With no match the
            // record list stays as it is, while the item still leaves this collection.
            var dcCred = _account.Credentials.FirstOrDefault(c => c.Id == cred.Id);

            if (dcCred != null)
            {
                _account.Credentials.Remove(dcCred);
            }

            base.RemoveItem(index);
        }
    }
}
