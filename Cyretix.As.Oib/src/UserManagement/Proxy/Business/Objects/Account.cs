/*
 * Wraps a service data contract for one account as a bindable object. The simple properties read
 * and write the contract directly and raise PropertyChanged. Credentials, roles and claims are
 * observable collections, and each one mirrors its own list on the same contract. Changes in those
 * collections are forwarded as PropertyChanged for the collection's name through handlers that are
 * detached and reattached around bulk rebuilds. Lookups, creation, saving and deletion are
 * delegated to Session.GetInstance(), and saved data comes back through UpdateAfterSave. The
 * contract must be in place before the collections are built, because each collection constructor
 * reads it through DataContract.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.Properties;
using Cyretix.As.Oib.UserManagement.Proxy.References;

using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using Session = Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
   public class Account : INotifyPropertyChanged
   {
      #region Fields (Private)

      /// <summary>
      /// Kept in a field rather than an auto-property so the Roles getter can resync it against the
      /// contract before handing it out.
      /// </summary>
      readonly AccountRoles _roles;
      /// <summary>
      /// The contract backing every property. The getters tolerate null, and DataContract creates
      /// an empty contract on first access if it is still null.
      /// </summary>
      DC.Account _account;

      #endregion

      #region Constructors

      public Account()
      {
         try
         {
             // Assigned first because each collection constructor below reads it through
             // DataContract. Subscribing comes last, once all three collections exist.
             _account = new DC.Account();
             Credentials = new AccountCredentials(this);
             _roles = new AccountRoles(this);
             Claims = new AccountClaims(this);
             SubscribeNotifications();
         }
         catch (Exception ex) 
         {
             Logger.DoLog("Account.Constructor got exception!", Logger.LogLevel.Error, ex);
             throw;
         }
         finally
         {
             Logger.DoLog("Account.Constructor finished.");
         }
      }

      /// <summary>
      /// If null is passed, the first collection constructor's call to DataContract substitutes a
      /// new empty contract, which then becomes this account's backing data.
      /// </summary>
      internal Account(DC.Account account)
      {
         try
         {
             _account = account;
             Credentials = new AccountCredentials(this);
             _roles = new AccountRoles(this);
             Claims = new AccountClaims(this);
             SubscribeNotifications();
         }
         catch (Exception ex) 
         {
             Logger.DoLog("Account(DC.Account account).Constructor got exception!", Logger.LogLevel.Error, ex);
             throw;
         }
         finally
         {
             Logger.DoLog("Account(DC.Account account).Constructor finished.");
         }
      }

      #endregion

      #region Properties (Public)

      /// <summary>
      /// Without a contract the id reads as 0, and Equals and GetHashCode then use that 0 like any
      /// other id.
      /// </summary>
      public int Id { get { return _account == null ? 0 : _account.Id; } }

      public string Name
      {
         // Returns null when there is no contract, whereas Description returns an empty string in
         // the same case.
         get { return _account == null ? null : _account.Name; }
         set
         {
            // With no contract the value is discarded and no PropertyChanged is raised.
            // Description and IsLocked behave the same way.
            if (_account != null)
            {
               _account.Name = value;
               if (PropertyChanged != null)
               {
                  PropertyChanged(this, new PropertyChangedEventArgs("Name"));
               }
            }
         }
      }

      public string Description
      {
         get
         {
            return _account == null ? string.Empty : _account.Description;
         }
         set
         {
            if (_account != null)
            {
               _account.Description = value;
               if (PropertyChanged != null)
               {
                  PropertyChanged(this, new PropertyChangedEventArgs("Description"));
               }
            }
         }
      }

      public bool IsLocked
      {
         get { return _account == null ? false : _account.IsLocked; }
         set
         {
            if (_account != null)
            {
               _account.IsLocked = value;
               if (PropertyChanged != null)
               {
                  PropertyChanged(this, new PropertyChangedEventArgs("IsLocked"));
               }
            }
         }
      }

      public AccountCredentials Credentials { get; private set ; }

      public AccountRoles Roles
      {
         get
         {
            // Only the counts are compared. If the contract holds 3 roles and this collection
            // holds 2, the collection is rebuilt from the contract; equal counts leave it as it
            // is.
            if (_account.Roles.Count != _roles.Count)
            {
               // someone else has changed the roles on the account and we don't know about this
               // so we need to re-initialize our roles collection
               UnsubscribeNotifications();
               // The handlers are detached around the rebuild because each Add inside Initialize
               // raises an Add notification. Without that, every role would surface as a separate
               // Roles PropertyChanged.
               _roles.Initialize();
               SubscribeNotifications();
            }

            return _roles;
         }
      }

      public AccountClaims Claims { get; private set; }

      #endregion

      #region Properties (Internal)

      internal DC.Account DataContract
      {
         get
         {
            // Lazily supplies an empty contract so the collection constructors never see null, and
            // the new contract becomes this account's backing data from then on.
            if (_account == null)
            {
              _account = new DC.Account();
            }

            return _account;
         }
      }

      #endregion

      #region Methods (Public)

      #region Static methods (Public)

      /// <summary>
      /// These static members forward to the object returned by Session.GetInstance() and return
      /// whatever it produces.
      /// </summary>
      public static Account CreateAccount(string name, string description)
      {
         return Session.GetInstance().CreateAccount(name, description);
      }

      public static void DeleteAccount(Account selectedAccount)
      {
         Session.GetInstance().DeleteObject(selectedAccount);
      }

      public override bool Equals(object obj)
      {
         Account acc = obj as Account;
         // A null or non-Account argument puts a null Id on the right, so the comparison is false.
         // Otherwise two accounts are equal whenever their ids match, including two accounts whose
         // id reads 0.
         return Id == acc?.Id;
      }

      public static Account GetAccount(string name)
      {
         return Session.GetInstance().GetAccount(name);
      }

      public static Account GetAccount(string name, bool useCache)
      {
         return Session.GetInstance().GetAccount(name, useCache);
      }

      public static Account GetAccountForUserId(string userid)
      {
         return Session.GetInstance().GetAccountForUserId(userid);
      }

      [Obsolete("This method does not make sense since only one account can exist that has this credential. Please use the method GetAccountForUserNamePasswordCredential() instead")]
      public static List<Account> GetAccountsForUserNamePasswordCredential(string userid)
      {
         // Wraps the single lookup result, so the list holds either no items or exactly one.
         List<Account> accounts = new List<Account>();
         Account account = Session.GetInstance().GetAccountForUserNamePasswordCredential(userid);
         if (account != null)
         {
            accounts.Add(account);
         }
         return accounts;
      }

      public static Account GetAccountForUserNamePasswordCredential(string userid)
      {
         return Session.GetInstance().GetAccountForUserNamePasswordCredential(userid);
      }

      public static List<Account> GetAllAccounts()
      {
         return Session.GetInstance().GetAllAccounts();
      }

      public override int GetHashCode()
      {
         // Matches Equals, since both use only Id.
         return Id;
      }

      public static Account ReloadAccount(string account)
      {
         return Session.GetInstance().ReloadAccount(account);
      }

      public override string ToString()
      {
         StringBuilder returnValue = new StringBuilder();
         try
         {
            // Each part is appended in turn, so a failure keeps the parts already written. With no
            // contract, Name, ID, Description and IsLocked are written, then reading the role
            // count throws and the catch returns what was built so far.
            returnValue.AppendFormat("Name: '{0}'", this.Name);
            returnValue.AppendFormat(" ID: '{0}'", this.Id);
            returnValue.AppendFormat(" Description: '{0}'", this.Description);
            returnValue.AppendFormat(" IsLocked: '{0}'", this.IsLocked);
            returnValue.AppendFormat(" # of Roles: '{0}'", this._account.Roles.Count);
         }
         catch 
         {
            // cannot access sth that could not be retrieved from WCF service
         }
         return returnValue.ToString();
      }

      public static void UpdateAccount(Account account)
      {
         // The account is formatted through ToString for the log before the session persists it.
         Logger.DoLog("UpdateAccount({0}) called", account);
         Session.GetInstance().UpdateObject(account);
      }

      #endregion

      #endregion

      #region Methods (Internal)

      #region Static Methods (Internal)

      internal Account Clone(bool bDeep)
      {
         return this.MemberwiseClone() as Account;
      }

      internal static Account GetAccount(int id)
      {
         return Session.GetInstance().GetAccount(id);
      }

      #endregion

      internal void UpdateAfterSave(DC.Account account)
      {
         // The saved contract is adopted first, because each collection's Update below is handed
         // the same object to rebind to.
         _account = account;
         
         // unsubscribing event handler to avoid that the notifications cause the intialization of the collections again.
         // since this is not needed since we just did this.
         UnsubscribeNotifications();
         // Each collection drops its local items and rebuilds them from the new contract's lists.
         Credentials.Update(account);
         _roles.Update(account);
         Claims.Update(account); 

         // we need to do this manually since we are not supporting the CollectionChanged event on the collections
         if (PropertyChanged != null)
         {
            // Raised for every property because the whole contract was replaced, so any of the
            // values may differ.
            PropertyChanged(this, new PropertyChangedEventArgs("Name"));
            PropertyChanged(this, new PropertyChangedEventArgs("Description"));
            PropertyChanged(this, new PropertyChangedEventArgs("IsLocked"));
            PropertyChanged(this, new PropertyChangedEventArgs("Credentials"));
            PropertyChanged(this, new PropertyChangedEventArgs("Claims"));
            PropertyChanged(this, new PropertyChangedEventArgs("Roles"));
         }
         
         // Reattached last so later single adds or removes in the collections are reported again.
         SubscribeNotifications();
      }

      #endregion

      #region Methods (Private)

      private void _claims_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
         // Reset actions are filtered out, and Clear raises one at the start of every rebuild. The
         // Adds that follow a Reset are not filtered, which is why rebuilds detach these handlers.
         if (PropertyChanged != null && e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
         {
            PropertyChanged(this, new PropertyChangedEventArgs("Claims"));
         }
      }

      private void _credentials_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
         if (PropertyChanged != null && e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
         {
            PropertyChanged(this, new PropertyChangedEventArgs("Credentials"));
         }
      }

      private void _roles_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
      {
         if (PropertyChanged != null && e.Action != System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
         {
            PropertyChanged(this, new PropertyChangedEventArgs("Roles"));
         }
      }

      private void SubscribeNotifications()
      {
         // Each call adds another registration, so calls must pair with UnsubscribeNotifications
         // or every change would raise PropertyChanged more than once.
         Credentials.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_credentials_CollectionChanged);
         _roles.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_roles_CollectionChanged);
         Claims.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_claims_CollectionChanged);
      }

      private void UnsubscribeNotifications()
      {
         // A new delegate for the same instance method compares equal to the attached one, so -=
         // removes it. Removing a handler that is not attached has no effect.
         Credentials.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_credentials_CollectionChanged);
         _roles.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_roles_CollectionChanged);
         Claims.CollectionChanged -= new System.Collections.Specialized.NotifyCollectionChangedEventHandler(_claims_CollectionChanged);
      }

      #endregion

      #region Events (Public)

      public event PropertyChangedEventHandler PropertyChanged;

      #endregion
   }
}
