/*
 * Defines observable collections that keep a service data contract's child list in step with local
 * edits, plus a claim wrapper and a read-only view of core and database details. Each collection
 * holds a reference to a contract and copies a local insert or remove into that contract's list.
 * The copy is skipped while an _initializing flag is set, because the collection is then being
 * filled from that same list and copying would double the entries. Clear is not overridden, so it
 * empties only the local items, which lets the rebuild methods clear and refill from the contract.
 * Role inserts and removes are also reported to the affected role's Members collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using DC = Cyretix.As.Oib.UserManagement.Proxy.References;
using Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.UserManagement.Proxy.Business.Objects
{
   public class AccountClaim : Claim
   {
      #region Constructors

      internal AccountClaim(DC.Claim coreClaim, Account account)
      : base(coreClaim)
      {
         try
         {
            // Links the claim to its owning account wrapper; the contract itself is handled by the
            // base constructor.
            Account = account;
         }
         catch (Exception ex) 
         {
            Logger.DoLog("AccountClaim(DC.Claim coreClaim, Account account).Constructor got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            Logger.DoLog("AccountClaim(DC.Claim coreClaim, Account account).Constructor finished.");
         }
      }

      public AccountClaim(string claimValue, ClaimType claimType)
       : base(new DC.Claim())
      {
         try
         {
            // Starts from an empty contract and sets the type and value through the setters
            // inherited from Claim.
            ClaimType = claimType;
            ClaimValue = claimValue;
         }
         catch (Exception ex) 
         {
            Logger.DoLog("AccountClaim(string claimValue, ClaimType claimType).Constructor got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            Logger.DoLog("AccountClaim(string claimValue, ClaimType claimType).Constructor finished.");
         }
      }

      public AccountClaim() :
          base(new DC.Claim())
      {
          Logger.DoLog("AccountClaim().Constructor finished.");
      }

      #endregion

      #region Methods (Public)

      /// <summary>
      /// Equality is by Id against any Claim, not just AccountClaim. Null or a non-Claim gives
      /// false, and claims that share id 0 compare equal.
      /// </summary>
      public override bool Equals(object obj)
      {
         Claim claim = obj as Claim;
         if (claim == null)
            return false;
         else
            return this.Id == claim.Id;
      }

      public override int GetHashCode()
      {
         return base.GetHashCode();
      }

      #endregion

      #region Properties (Public)

      /// <summary>
      /// Only the internal constructor assigns this; the two public constructors leave it null.
      /// </summary>
      public Account Account { get; set; }

      #endregion
   }

   public class AccountClaims : ObservableCollection<AccountClaim>
   {
      #region Fields (Private)

      /// <summary>
      /// The account contract whose Claims list this collection keeps in step.
      /// </summary>
      private DC.Account _account;
      /// <summary>
      /// True only while the collection is refilled from the contract, so InsertItem skips both the
      /// duplicate check and the copy into the contract.
      /// </summary>
      private bool _initializing;

      #endregion

      #region Constructors

      internal AccountClaims(Account account)
      {
         try
         {
            this._account = account.DataContract;
            // A missing list is replaced by an empty one, which leaves nothing to load; otherwise
            // the existing claims are wrapped.
            if (_account.Claims == null)
            {
               _account.Claims = new DC.Claims();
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

      #endregion

      #region Methods (Private)

      /// <summary>
      /// Clear empties only the local items, so the contract list survives and each of its claims
      /// is wrapped again with the given account.
      /// </summary>
      private void Initialize(Account account)
      {
         _initializing = true;

         this.Clear();

         foreach (DC.Claim accClaim in this._account.Claims)
         {
            AccountClaim claim = new AccountClaim(accClaim, account);
            this.Add(claim);
         }

         _initializing = false;
      }

      #endregion

      #region Methods (Protected)

      protected override void InsertItem(int index, AccountClaim item)
      {
         if (_initializing == false)
         {
            // Outside a rebuild, at most one claim per claim type is allowed. If the account
            // already holds a claim of type 5, adding another of type 5 throws and neither list
            // changes.
            if (_account.Claims.FirstOrDefault(c => c.ClaimTypeId == item.ClaimType.Id) != null)
               throw new ArgumentException("A claim with the same type already exists in the collection.");

            // Copied into the account's list before the local insert. During a rebuild this step
            // is skipped because the item already comes from that list.
            _account.Claims.Add(item.DataContract);
         }

         base.InsertItem(index, item);
      }

      /// <summary>
      /// Removal runs even during a rebuild, but rebuilds only call Clear, which does not go
      /// through RemoveItem.
      /// </summary>
      protected override void RemoveItem(int index)
      {
         AccountClaim claim = this[index];
         // The claim's own contract is matched first, then the Id, so of two unsaved claims (both
         // Id 0) the right one is removed. If neither matches, only the local item is removed.
         object dcClaim = _account.Claims.FirstOrDefault(c => ReferenceEquals(c, claim.DataContract))
                          ?? _account.Claims.FirstOrDefault(c => c.Id == claim.Id);
         if (dcClaim != null)
         {
            this._account.Claims.Remove(dcClaim as DC.Claim);
         }

         base.RemoveItem(index);
      }

      #endregion

      #region Methods (Internal)

      internal void Update(DC.Account dcAccount)
      {
         // Swaps in the saved contract and rebuilds the same way as Initialize. The difference is
         // that each claim is linked to the Account that Session.GetInstance().GetAccount returns
         // for the contract's id.
         _account = dcAccount;
         if (_account.Claims == null)
         {
            _account.Claims = new DC.Claims();
         }
         Account account = Session.GetInstance().GetAccount(_account.Id);
         _initializing = true;
         this.Clear();

         foreach (DC.Claim dcClaim in this._account.Claims)
         {
            AccountClaim claim = new AccountClaim(dcClaim, account);
            this.Add(claim);
         }

         _initializing = false;
      }

      #endregion
   }

   public class AccountRoles : ObservableCollection<Role>
   {
      #region Fields (Private)

      private DC.Account _account;
      private bool _initializing;

      #endregion

      #region Constructors

      /// <summary>
      /// Unlike the other collections, nothing is loaded here even when the contract already has
      /// roles. The Account.Roles getter fills the collection on first read, because its count
      /// check then sees, for example, 2 contract roles against 0 items.
      /// </summary>
      internal AccountRoles(Account account)
      {
         try
         {
            _account = account.DataContract;
            if (_account.Roles == null)
            {
                _account.Roles = new DC.Roles();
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

      #endregion

      #region Methods (Internal)

      internal void Initialize()
      {
         _initializing = true;
         this.Clear();
         foreach (DC.Role dcRole in _account.Roles)
         {
            // Each item is the Role that Role.GetRole returns for the contract role's id, not a
            // wrapper built around the contract role itself.
            Role myRole = Role.GetRole(dcRole.Id);
            Add(myRole);
         }
         _initializing = false;
      }

      /// <summary>
      /// Swaps in the saved contract and refills the local items from its Roles list.
      /// </summary>
      internal void Update(DC.Account dcAccount)
      {
         _account = dcAccount;
         Initialize();
      }

      /// <summary>
      /// Mirrors a role added from elsewhere. With the flag set, InsertItem neither copies into the
      /// contract nor calls the role's Members, so the role side is not told again.
      /// </summary>
      internal void UpdateFromRoleAdded(DC.Role dcRole)
      {
         _initializing = true;
         try
         {
             // A role id already on the contract is logged as a warning and ignored. The finally
             // block still clears the flag after this return.
             if (_account.Roles.Exists(r => r.Id == dcRole.Id))
             {
                 Logger.DoLog(Logger.LogLevel.Warn,
                  String.Format("Client tried to add the same role '{0}:{1}' multiple times to this Account '{2}:{3}'", dcRole.Id, dcRole.Name, _account.Id, _account.Name));
                 return;
             }
             // The role is looked up before the contract is touched, so a failure here leaves both
             // lists as they were. Exceptions are logged and swallowed rather than rethrown.
             Role role = Role.GetRole(dcRole.Id);
             _account.Roles.Add(dcRole);
             this.Add(role);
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
      /// Returns true only when a local item was removed. If the id is on the contract but not in
      /// this collection, the contract entry is still removed and the result is false.
      /// </summary>
      internal bool UpdateFromRoleDeleted(int roleId)
      {
         bool changed = false;
         _initializing = true;
         try
         {
             foreach (DC.Role dcRole in this._account.Roles)
             {
                 if (dcRole.Id == roleId)
                 {
                     // The breaks right after each Remove stop both loops before their modified
                     // collections are enumerated any further.
                     _account.Roles.Remove(dcRole);
                     foreach (Role role in this)
                     {
                         if (role.Id == roleId)
                         {
                             Remove(role);
                             changed = true;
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
         return changed;
      }

      #endregion

      #region Methods (Protected)

      protected override void InsertItem(int index, Role item)
      {
         // Null is rejected whether or not a rebuild is in progress.
         if (item == null)
         {
            throw new ArgumentNullException("item");
         }

         if (_initializing == false)
         {
            // Outside a rebuild, a duplicate role id is only logged and the insert returns without
            // adding anything, whereas AccountClaims throws for a duplicate type.
            if (_account.Roles.Exists(r => r.Id == item.Id))
            {
                Logger.DoLog(Logger.LogLevel.Warn, 
                  String.Format("Client tried to add the same role '{0}' multiple times to this Account '{1}:{2}'", item, _account.Id, _account.Name));
                return;
            }
            this._account.Roles.Add(item.DataContract);

            // The role's Members collection is told about this account so the link is also
            // recorded from the role's side.
            item.Members.UpdateFromAccountAdded(_account);
         }

         base.InsertItem(index, item);
      }

      protected override void RemoveItem(int index)
      {
         // UpdateFromRoleDeleted sets the flag, because it has already updated the contract itself
         // and the role's Members must not be called back.
         if (_initializing == false)
         {
            Role role = this[index];
            foreach (DC.Role dcRole in this._account.Roles)
            {
                if (dcRole.Id == role.Id)
                {
                    this._account.Roles.Remove(dcRole);

                    // Reached only when a matching contract role exists. If none matches, only the
                    // local item is removed and Members is not told.
                    role.Members.UpdateFromAccountDeleted(_account.Id);
                    break;
                }
            }
         }

         base.RemoveItem(index);
      }

      #endregion
   }

   public class AccountCredentials : ObservableCollection<Credential>
   {
      #region Fields (Private)

      DC.Account _account;
      bool _initializing;

      #endregion

      #region Constructors

      internal AccountCredentials(Account account)
      {
         try
         {
            // Existing credentials are loaded immediately; a null list is replaced by an empty one
            // with nothing to load.
            this._account = account.DataContract;
            if (_account.Credentials == null)
            {
               _account.Credentials = new DC.Credentials();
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

      #endregion

      #region Methods (Internal)

      internal void Update(DC.Account dcAccount)
      {
         _account = dcAccount;
         if (_account.Credentials == null)
         {
            _account.Credentials = new DC.Credentials();
         }
         Initialize();
      }

      #endregion

      #region Methods (Protected)

      private void Initialize()
      {
         _initializing = true;
         this.Clear();

         foreach (DC.Credential dcCred in _account.Credentials)
         {
            Credential cred = new Credential(dcCred);
            Add(cred);
         }

         _initializing = false;
      }

      /// <summary>
      /// There is no duplicate check, so outside a rebuild every added credential's contract is
      /// appended to the account's list.
      /// </summary>
      protected override void InsertItem(int index, Credential item)
      {
         if (_initializing == false)
         {
            this._account.Credentials.Add(item.DataContract);
         }

         base.InsertItem(index, item);
      }

      protected override void RemoveItem(int index)
      {
         Credential cred = this[index];

         // Matched by Id only, so the first contract credential with that id is removed. With no
         // match, only the local item is removed.
         Object o = _account.Credentials.FirstOrDefault(c => c.Id == cred.Id);
         if (o != null)
         {
            this._account.Credentials.Remove(o as DC.Credential);
         }

         base.RemoveItem(index);
      }

      #endregion
   }

   public class ClaimTypeAllowableValues : ObservableCollection<AllowableValue>
   {
      #region Fields (Private)

      readonly DC.ClaimType _claimType;
      /// <summary>
      /// Because the field is readonly it can change only inside this constructor, so every insert
      /// after construction is copied into the claim type's AllowableValues.
      /// </summary>
      readonly bool _initializing;

      #endregion

      #region Constructors

      internal ClaimTypeAllowableValues(ClaimType claimType)
      {
         try
         {
            this._claimType = claimType.DataContract;
            if (this._claimType.AllowableValues == null)
            {
                this._claimType.AllowableValues = new DC.AllowableValues();
            }
            else
            {
                _initializing = true;
                foreach (DC.AllowableValue dcVal in this._claimType.AllowableValues)
                {
                    AllowableValue val = new AllowableValue(dcVal);
                    this.Add(val);
                }
                _initializing = false;
            }
         }
         catch (Exception ex) 
         {
            Logger.DoLog("ClaimTypeAllowableValues(ClaimType claimType).Constructor got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            Logger.DoLog("ClaimTypeAllowableValues(ClaimType claimType).Constructor finished.");
         }
      }

      #endregion

      #region Methods (Protected)

      protected override void InsertItem(int index, AllowableValue item)
      {
         if (_initializing == false)
         {
            this._claimType.AllowableValues.Add(item.DataContract);
         }

         base.InsertItem(index, item);
      }

      protected override void RemoveItem(int index)
      {
         AllowableValue av = this[index];
         // Uses the same id-based removal as AccountCredentials: the first contract value with a
         // matching id is removed, and a missing one leaves only the local removal.
         object dcVal = _claimType.AllowableValues.FirstOrDefault(c => c.Id == av.Id);
         if (dcVal != null)
         {
            this._claimType.AllowableValues.Remove(dcVal as DC.AllowableValue);
         }

         base.RemoveItem(index);
      }

      #endregion
   }

   /// <summary>
   /// Read-only view over a core and database info contract. Its values change only when the whole
   /// contract is replaced through the private setter.
   /// </summary>
   public class OIBCoreAndDbInfo : INotifyPropertyChanged
   {
      private DC.OIBCoreAndDbInfo _oibCoreAndDbInfo;

      #region Constructors

      public OIBCoreAndDbInfo()
      {
         this._oibCoreAndDbInfo = new DC.OIBCoreAndDbInfo();
      }

      /// <summary>
      /// Assigns through the setter, which raises PropertyChanged three times. No handler can be
      /// attached yet, so the null-conditional invoke makes these calls no-ops.
      /// </summary>
      public OIBCoreAndDbInfo(DC.OIBCoreAndDbInfo oibCoreAndDbInfo)
      {
         this.OIBCoreAndDbInfoContract = oibCoreAndDbInfo;
      }

      #endregion

      #region Public

      public string GetOIBCoreAndDbInfoLocalized(string databaseInstanceLocalized, string databaseNameLocalized, string coreNameLocalized)
      {
         // String concatenation turns null into empty text, so with no contract the result is just
         // the labels and separators. For labels Instance, DB, Core and values SQL1, Main, host,
         // it reads "Instance SQL1, DB Main, Core host".
         return databaseInstanceLocalized + " " + _oibCoreAndDbInfo?.DatabaseInstance + ", "
             + databaseNameLocalized + " " + _oibCoreAndDbInfo?.DatabaseName + ", "
             + coreNameLocalized + " " + _oibCoreAndDbInfo?.OIBCoreHostName;
      }

      public override string ToString()
      {
         var returnValue = new StringBuilder();
         try
         {
            // The three parts are appended without separators, giving for example OIBCoreHostName:
            // 'h'DatabaseInstance: 'i'DatabaseName: 'd'. With a null contract the first getter
            // throws, and the catch returns an empty string.
            returnValue.AppendFormat("OIBCoreHostName: '{0}'", OIBCoreHostName);
            returnValue.AppendFormat("DatabaseInstance: '{0}'", DatabaseInstance);
            returnValue.AppendFormat("DatabaseName: '{0}'", DatabaseName);
         }
         catch
         {
            // cannot access sth that could not be retrieved from WCF service
         }
         return returnValue.ToString();
      }

      #endregion

      #region Private

      private DC.OIBCoreAndDbInfo OIBCoreAndDbInfoContract
      {
         set
         {
            this._oibCoreAndDbInfo = value;

            OnPropertyChanged("DatabaseInstance");
            OnPropertyChanged("DatabaseName");
            OnPropertyChanged("OIBCoreHostName");
         }
         get { return _oibCoreAndDbInfo; }
      }

      #endregion

      public string DatabaseInstance
      {
         // These getters have no null check, so with a null contract they throw
         // NullReferenceException.
         get { return this.OIBCoreAndDbInfoContract.DatabaseInstance; }
      }

      public string DatabaseName
      {
         get { return this.OIBCoreAndDbInfoContract.DatabaseName; }
      }

      public string OIBCoreHostName
      {
         get { return this.OIBCoreAndDbInfoContract.OIBCoreHostName; }
      }

      #region Events

      public event PropertyChangedEventHandler PropertyChanged;
      protected virtual void OnPropertyChanged(string propertyName)
      {
         this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      }

      #endregion
   }

   public class ProductClaimTypes : ObservableCollection<ClaimType>
   {
      #region Fields (Private)

      /// <summary>
      /// As in ClaimTypeAllowableValues, the flag can be true only inside the constructor.
      /// </summary>
      readonly bool _initializing;
      readonly DC.Product _product;

      #endregion

      #region Constructors

      internal ProductClaimTypes(Product product)
      {
         try
         {
            this._product = product.DataContract;
            if (this._product.ClaimTypes == null)
            {
               this._product.ClaimTypes = new DC.ClaimTypes();
            }
            else
            {
                _initializing = true;

                foreach (DC.ClaimType dcClaimType in this._product.ClaimTypes)
                {
                    // Each wrapper is tied to the owning product and passed through
                    // ObjectCache.AddOrUpdate. The collection holds whatever instance that call
                    // returns.
                    ClaimType ct = new ClaimType(dcClaimType) { Product = product };
                    ct = ObjectCache.AddOrUpdate(ct) as ClaimType;
                    this.Add(ct);
                }

                _initializing = false;
            }
         }
         catch (Exception ex) 
         {
            Logger.DoLog("ProductClaimTypes(Product product).Constructor got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
         finally
         {
            Logger.DoLog("ProductClaimTypes(Product product).Constructor finished.");
         }
      }

      #endregion

      #region Methods (Protected)

      protected override void InsertItem(int index, ClaimType item)
      {
         if (_initializing == false)
         {
            this._product.ClaimTypes.Add(item.DataContract);
         }

         base.InsertItem(index, item);
      }

      protected override void RemoveItem(int index)
      {
         ClaimType claim = this[index];
         // Removed from the product's ClaimTypes by id, first match only; with no match, only the
         // local item is removed.
         object dcClaimType = _product.ClaimTypes.FirstOrDefault(c => c.Id == claim.Id);
         if (dcClaimType != null)
         {
            this._product.ClaimTypes.Remove(dcClaimType as DC.ClaimType);
         }

         base.RemoveItem(index);
      }

      #endregion
   }
}
