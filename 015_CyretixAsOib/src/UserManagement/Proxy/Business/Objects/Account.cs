/*
 * Wraps a References.Account data contract as a bindable business object, exposing its name,
 * description and lock flag as properties that raise PropertyChanged when set. Credentials, roles
 * and claims live in companion collection objects built from this wrapper, and their
 * CollectionChanged events are forwarded as PropertyChanged for the matching property. Static
 * methods hand lookup, creation, update and deletion to the Session singleton. After a save,
 * UpdateAfterSave swaps in the returned contract, refreshes the collections with forwarding
 * detached, then raises change events for every exposed property.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using Cyretix.As.Oib.UserManagement.Proxy.References;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
  public class Account : INotifyPropertyChanged
  {
    /// <summary>
    /// Created once per instance; the Roles getter re-initializes it in place rather than replacing
    /// it.
    /// </summary>
    private readonly AccountRoles _roles;
    /// <summary>
    /// Underlying contract; replaced by UpdateAfterSave and created on demand by DataContract, so
    /// the property getters guard against null.
    /// </summary>
    private References.Account _account;

    #region Constructors

    public Account()
    {
      // The contract is assigned first, and SubscribeNotifications must run last because it
      // dereferences all three collection objects.
      try
      {
        _account = new References.Account();
        Credentials = new AccountCredentials(this);
        _roles = new AccountRoles(this);
        Claims = new AccountClaims(this);
        SubscribeNotifications();
      }
      catch (Exception e)
      {
        // Failures are logged and rethrown; the finally block logs completion whether or not
        // construction failed.
        Logger.DoLog("Account.Constructor got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        Logger.DoLog("Account.Constructor finished.");
      }
    }

    /// <summary>
    /// Wraps the given contract instance directly rather than copying it, so later edits through
    /// this wrapper change that same object.
    /// </summary>
    internal Account(References.Account account)
    {
      try
      {
        _account = account;
        Credentials = new AccountCredentials(this);
        _roles = new AccountRoles(this);
        Claims = new AccountClaims(this);
        SubscribeNotifications();
      }
      catch (Exception e)
      {
        Logger.DoLog("Account(DC.Account account).Constructor got exception!", Logger.LogLevel.Error, e);
        throw;
      }
      finally
      {
        Logger.DoLog("Account(DC.Account account).Constructor finished.");
      }
    }

    #endregion

    #region Properties
    public int Id
    {
      // Yields 0 when there is no contract.
      get { return _account == null ? 0 : _account.Id; }
    }

    public string Name
    {
      // Returns null without a contract, whereas Description returns an empty string in that case.
      get { return _account == null ? (null) : _account.Name; }
      set
      {
        // Without a contract the setter does nothing and raises no event.
        if (_account != null)
        {
          _account.Name = value;
          PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
        }
      }
    }

    public string Description
    {
      get { return _account == null ? String.Empty : _account.Description; }
      set
      {
        if (_account != null)
        {
          _account.Description = value;
          PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Description"));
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
          PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsLocked"));
        }
      }
    }

    public AccountCredentials Credentials { get; private set; }

    public AccountRoles Roles
    {
      get
      {
        // Only the counts are compared: with 3 roles in the contract and 2 in the wrapper, the
        // collection is rebuilt with forwarding detached so the rebuild raises no Roles
        // PropertyChanged; equal counts leave it as is.
        if (_account.Roles.Count != _roles.Count)
        {
          UnsubscribeNotifications();
          _roles.Initialize();
          SubscribeNotifications();
        }
        return _roles;
      }
    }

    public AccountClaims Claims { get; private set; }

    internal References.Account DataContract
    {
      get
      {
        // Callers always get a non-null contract; an empty one is created and kept if none exists.
        if (_account == null)
        {
          _account = new References.Account();
        }
        return _account;
      }
    }
    #endregion

    #region Methods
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
      // A null or non-Account argument makes b null, so b?.Id is null and the comparison with an
      // int is false.
      var b = obj as Account;

      return Id == b?.Id;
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
      var accounts = new List<Account>();
      // Wraps the single lookup result in a list, which is empty when no account matches.
      var account = Session.GetInstance().GetAccountForUserNamePasswordCredential(userid);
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

    public static Account ReloadAccount(string account)
    {
      return Session.GetInstance().ReloadAccount(account);
    }

    public override int GetHashCode()
    {
      // Uses the same Id that Equals compares, so equal accounts share a hash code.
      return Id;
    }

    public override string ToString()
    {
      var sb = new StringBuilder();
      // Any exception is swallowed and the text built so far is returned; with no contract, the
      // first four fields print and the role count throws.
      try
      {
        sb.AppendFormatSafe("Name: '{0}'", Name);
        sb.AppendFormatSafe(" ID: '{0}'", Id);
        sb.AppendFormatSafe(" Description: '{0}'", Description);
        sb.AppendFormatSafe(" IsLocked: '{0}'", IsLocked);
        sb.AppendFormatSafe(" # of Roles: '{0}'", _account.Roles.Count);
      }
      catch
      {
        // ignored
      }

      return sb.ToString();
    }

    public static void UpdateAccount(Account account)
    {
      Logger.DoLog("UpdateAccount({0}) called", account);
      Session.GetInstance().UpdateObject(account);
    }

    internal Account Clone(bool bDeep)
    {
      // Shallow copy: the clone shares the contract, the three collection objects and the current
      // PropertyChanged subscribers.
      return MemberwiseClone() as Account;
    }

    internal static Account GetAccount(int id)
    {
      return Session.GetInstance().GetAccount(id);
    }

    internal void UpdateAfterSave(References.Account account)
    {
      _account = account;
      // Forwarding is detached before the collections are updated so their changes do not raise
      // individual events; one full set of six events follows, then forwarding is reattached.
      UnsubscribeNotifications();
      Credentials.Update(account);
      _roles.Update(account);
      Claims.Update(account);
      if (PropertyChanged != null)
      {
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Name"));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Description"));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("IsLocked"));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Credentials"));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Claims"));
        PropertyChanged.Invoke(this, new PropertyChangedEventArgs("Roles"));
      }
      SubscribeNotifications();
    }
    private void _claims_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Reset actions are not forwarded; every other collection action raises a Claims change.
        if (PropertyChanged != null && e.Action != NotifyCollectionChangedAction.Reset)
        {
            PropertyChanged(this, new PropertyChangedEventArgs("Claims"));
        }
    }

    private void _credentials_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Same rule as for claims, forwarded as a Credentials change.
      if (PropertyChanged != null && e.Action != NotifyCollectionChangedAction.Reset)
      {
        PropertyChanged(this, new PropertyChangedEventArgs("Credentials"));
      }
    }

    private void _roles_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      // Same rule again, forwarded as a Roles change.
      if (PropertyChanged != null && e.Action != NotifyCollectionChangedAction.Reset)
      {
        PropertyChanged(this, new PropertyChangedEventArgs("Roles"));
      }
    }

    private void SubscribeNotifications()
    {
      // Calls must alternate with UnsubscribeNotifications; subscribing twice would attach each
      // handler twice and double the forwarded events.
      Credentials.CollectionChanged += _credentials_CollectionChanged;
      _roles.CollectionChanged += _roles_CollectionChanged;
      Claims.CollectionChanged += _claims_CollectionChanged;
    }

    private void UnsubscribeNotifications()
    {
      Credentials.CollectionChanged -= _credentials_CollectionChanged;
      _roles.CollectionChanged -= _roles_CollectionChanged;
      Claims.CollectionChanged -= _claims_CollectionChanged;
    }

    #endregion

    /// <summary>
    /// Raised by the property setters, the forwarded collection handlers and UpdateAfterSave.
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;
  }
}
