/*
 * Keeps one process-wide, in-memory copy of accounts, roles, claim types and products, each keyed
 * by its integer Id, plus the latest settings object, all guarded by a single lock. AddOrUpdate
 * stores a new object. When the Id is already cached, it merges the incoming data contract into
 * the cached instance through the Update methods, so callers keep working with the first instance.
 * The Remove methods also strip cross-references, such as a deleted account's role memberships.
 * CacheUpdated subscribers are told about changes; some methods raise the event while still
 * holding the lock and others after releasing it.
 */
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.UserManagement.Proxy.Business.Objects;
using AccountDC = Cyretix.As.Oib.UserManagement.Proxy.References.Account;
using RoleDC = Cyretix.As.Oib.UserManagement.Proxy.References.Role;
using ProductDC = Cyretix.As.Oib.UserManagement.Proxy.References.Product;
using ClaimTypeDC = Cyretix.As.Oib.UserManagement.Proxy.References.ClaimType;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.UserManagement.Proxy.Architecture.Objects
{
    /// <summary>
    /// Every member is static, so all callers in the process share the same caches.
    /// </summary>
    internal class ObjectCache
    {
        #region Fields

        /// <summary>
        /// Each dictionary maps an object's Id to the single cached instance for that Id; lookups
        /// by name or other fields scan the values instead.
        /// </summary>
        private static readonly Dictionary<int, Account> AccountCache = new Dictionary<int, Account>();
        private static readonly Dictionary<int, Role> RoleCache = new Dictionary<int, Role>();
        private static readonly Dictionary<int, ClaimType> ClaimTypeCache = new Dictionary<int, ClaimType>();
        private static readonly Dictionary<int, Product> ProductCache = new Dictionary<int, Product>();
        /// <summary>
        /// Settings is a single slot rather than a dictionary: each AddOrUpdate with a Settings
        /// object replaces it, and Clear resets it to null.
        /// </summary>
        private static Settings s_settings;

        /// <summary>
        /// Guards all four dictionaries and writes to s_settings. Monitor locks are re-entrant, so
        /// UpdateAccount, UpdateDeletedRoles or RemoveClaimType can be called from code that
        /// already holds it.
        /// </summary>
        private static readonly object LockObject = new object();

        #endregion

        /// <summary>
        /// Raised with no arguments after the cache changes, so handlers must re-read whatever they
        /// need. In AddOrUpdate, UpdateAccount and UpdateRole it fires while LockObject is still
        /// held.
        /// </summary>
        internal static event CacheUpdatedEvent CacheUpdated;

        /// <summary>
        /// Returns the instance the cache holds for the object's Id, or null for Settings and for
        /// any unhandled type. Example: adding Account A with Id 5 stores and returns A; a later
        /// call with Account B, also Id 5, keeps A cached, copies B's data contract into it and
        /// returns A.
        /// </summary>
        internal static object AddOrUpdate(object objectToCache)
        {
            lock (LockObject)
            {
                object returnValue = null;
                bool updateCache = false; //Do notification only on changes

                // Types are tested in the order Account, Role, ClaimType, Product, Settings; the
                // first match wins and the rest are skipped.
                var nAccount = objectToCache as Account;
                if (nAccount != null)
                {
                    if (!AccountCache.ContainsKey(nAccount.Id))
                    {
                        AccountCache.Add(nAccount.Id, nAccount);
                        Logger.DoLog("AddOrUpdate() added Account {0}", nAccount);
                        returnValue = nAccount;
                        updateCache = true;
                    }
                    else
                    {
                        // This path leaves updateCache false because UpdateAccount raises
                        // CacheUpdated itself when it changes anything; the same holds for the
                        // other Update calls below.
                        returnValue = UpdateAccount(nAccount.DataContract);
                        Logger.DoLog("AddOrUpdate() updated Account {0}", nAccount);
                    }
                    
                }
                else
                {
                    var nRole = objectToCache as Role;
                    if (nRole != null)
                    {
                        if (!RoleCache.ContainsKey(nRole.Id))
                        {
                            returnValue = nRole;
                            RoleCache.Add(nRole.Id, nRole);
                            Logger.DoLog("AddOrUpdate() added Role {0}", nRole);
                            updateCache = true;
                        }
                        else
                        {
                            returnValue = UpdateRole(nRole.DataContract);
                            Logger.DoLog("AddOrUpdate() updated Role {0}", nRole);
                        }
                        
                    }
                    else
                    {
                        var nClaimType = objectToCache as ClaimType;
                        if (nClaimType != null)
                        {
                            if (!ClaimTypeCache.ContainsKey(nClaimType.Id))
                            {
                                returnValue = nClaimType;
                                ClaimTypeCache.Add(nClaimType.Id, nClaimType);
                                Logger.DoLog("AddOrUpdate() added ClaimType {0}", nClaimType);
                                updateCache = true;
                            }
                            else
                            {
                                returnValue = UpdateClaimType(nClaimType.DataContract);
                                Logger.DoLog("AddOrUpdate() updated ClaimType {0}", nClaimType);
                            }
                            
                        }
                        else
                        {
                            var nProduct = objectToCache as Product;
                            if (nProduct != null)
                            {
                                if (!ProductCache.ContainsKey(nProduct.Id))
                                {
                                    returnValue = nProduct;
                                    ProductCache.Add(nProduct.Id, nProduct);
                                    Logger.DoLog("AddOrUpdate() added Product {0}", nProduct);
                                    updateCache = true;
                                }
                                else
                                {
                                    returnValue = UpdateProduct(nProduct.DataContract);
                                    Logger.DoLog("AddOrUpdate() updated Product {0}", nProduct);
                                }
                                
                            }
                            else
                            {
                                // Settings are replaced on every call, even by an equal object,
                                // and the event fires each time; returnValue stays null.
                                var nSettings = objectToCache as Settings;
                                if (nSettings != null)
                                {
                                    s_settings = nSettings;
                                    Logger.DoLog("AddOrUpdate() updated Settings {0}", nSettings);
                                    updateCache = true;
                                }
                            }
                        }
                    }
                }

                //only if cache changed
                if (updateCache)
                    CacheUpdated?.Invoke();

                return returnValue;
            }
        }

        /// <summary>
        /// Empties every cache and raises CacheUpdated unconditionally, even if nothing was cached.
        /// The event is raised after the lock is released.
        /// </summary>
        internal static void Clear()
        {
            lock (LockObject)
            {
                AccountCache.Clear();
                RoleCache.Clear();
                ClaimTypeCache.Clear();
                ProductCache.Clear();
                s_settings = null;
                Logger.DoLog("Clear() called ");
            }
            //notify about the reset
            CacheUpdated?.Invoke();
        }

        #region accessor methods for cached objects

        internal static Account GetAccount(int id)
        {
            lock (LockObject)
            {
                Account returnValue;
                AccountCache.TryGetValue(id, out returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Copies the values to a list and returns the first account whose name matches exactly, or
        /// null. When several accounts share a name, which one is returned depends on dictionary
        /// enumeration order.
        /// </summary>
        internal static Account GetAccount(string name)
        {
            lock (LockObject)
            {
                return AccountCache.Values.ToList().FirstOrDefault(account => account.Name == name);
            }
        }

        internal static Product GetProduct(int id)
        {
            lock (LockObject)
            {
                Product returnValue;
                ProductCache.TryGetValue(id, out returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Name and version must both match, using case-sensitive ordinal comparison; null when no
        /// product matches.
        /// </summary>
        internal static Product GetProduct(string name, string version)
        {
            lock (LockObject)
            {
                
                return ProductCache.Values.ToList().FirstOrDefault(p => p.Name.Equals(name) && p.Version.Equals(version));
            }
        }

        /// <summary>
        /// Matches on UniqueIdentifier with ordinal, case-sensitive comparison; null when no
        /// product matches.
        /// </summary>
        internal static Product GetProduct(string uniqueId)
        {
            lock (LockObject)
            {
                return ProductCache.Values.ToList().FirstOrDefault(p => p.UniqueIdentifier.Equals(uniqueId));
            }
        }

        internal static ClaimType GetClaimType(int id)
        {
            lock (LockObject)
            {
                ClaimType returnValue;
                ClaimTypeCache.TryGetValue(id, out returnValue);
                return returnValue;
            }
        }

        /// <summary>
        /// Matches ClaimTypeString exactly; null when no cached claim type has it.
        /// </summary>
        internal static ClaimType GetClaimType(string claimString)
        {
            lock (LockObject)
            {
                return ClaimTypeCache.Values.ToList().FirstOrDefault(claimType => claimType.ClaimTypeString == claimString);
            }
        }

        internal static Role GetRole(int id)
        {
            lock (LockObject)
            {
                Role returnValue;
                RoleCache.TryGetValue(id, out returnValue);
                return returnValue;
            }
        }

        internal static Role GetRole(string name)
        {
            lock (LockObject)
            {
                return RoleCache.Values.ToList().FirstOrDefault(role => role.Name == name);
            }
        }

        #endregion

        #region remove methods for cached objects

        /// <summary>
        /// Role memberships are cleaned up even when the account itself is not cached, so every
        /// cached role drops that account Id. CacheUpdated fires once, after the lock is released,
        /// if either step changed anything. A null account does nothing.
        /// </summary>
        internal static void RemoveAccount(Account account)
        {
            bool hasChanged = false;

            lock (LockObject)
            {
                //check logical references / delete account if necessary
                if (account != null)
                {
                    foreach (var role in RoleCache.Values)
                    {
                        // The |= keeps the flag true once any role reports a change, while still
                        // visiting every role.
                        hasChanged |= role.Members.UpdateFromAccountDeleted(account.Id);
                    }

                    if (AccountCache.ContainsKey(account.Id))
                    {
                        AccountCache.Remove(account.Id);
                        hasChanged = true;
                        Logger.DoLog("ObjectCache.RemoveAccount({0}) from cache.", account);
                    }
                }
            }

            if (hasChanged)
            {
                CacheUpdated?.Invoke();
            }
        }

        /// <summary>
        /// Mirrors RemoveAccount: every cached account drops the role first, then the role leaves
        /// RoleCache, with one event after the lock if anything changed.
        /// </summary>
        internal static void RemoveRole(Role role)
        {
            bool hasChanged = false;

            lock (LockObject)
            {
                //logisch abhängige müssen auch weggehaut werden...
                if (role != null)
                {
                    foreach (var account in AccountCache.Values)
                    {
                        // Accounts are matched by the data contract's Id, while the cache key
                        // below uses role.Id.
                        hasChanged |= account.Roles.UpdateFromRoleDeleted(role.DataContract.Id);
                    }

                    if (RoleCache.ContainsKey(role.Id))
                    {
                        RoleCache.Remove(role.Id);
                        hasChanged = true;
                    }
                }
            }

            if (hasChanged)
            {
                CacheUpdated?.Invoke();
            }
        }

        internal static void RemoveClaimType(ClaimType claimType)
        {
            bool hasChanged = false;

            lock (LockObject)
            {
                if (claimType != null && ClaimTypeCache.ContainsKey(claimType.Id))
                {
                    ClaimTypeCache.Remove(claimType.Id);
                    hasChanged = true;
                }
            }

            if (hasChanged)
            {
                CacheUpdated?.Invoke();
            }
        }

        /// <summary>
        /// Removes each of the product's claim types before the product itself. Each
        /// RemoveClaimType call re-enters LockObject and raises its own CacheUpdated, so one
        /// product removal can fire the event several times. hasChanged here reflects only the
        /// product entry.
        /// </summary>
        internal static void RemoveProduct(Product product)
        {
            bool hasChanged = false;

            lock (LockObject)
            {
                if (product != null)
                {
                    foreach (var ct in product.ClaimTypes)
                    {
                        RemoveClaimType(ct);
                    }

                    if (ProductCache.ContainsKey(product.Id))
                    {
                        ProductCache.Remove(product.Id);
                        hasChanged = true;
                    }
                }
            }

            if (hasChanged)
            {
                CacheUpdated?.Invoke();
            }
        }

        #endregion

        #region update cache - merge invalid changes done via proxy client with better data that is available in cache

        /// <summary>
        /// Looks up the cached account by the data contract's Id. Roles missing from the update are
        /// pruned first, then the cached object takes the saved data. If no account with that Id is
        /// cached, nothing changes, no event is raised and null is returned.
        /// </summary>
        internal static Account UpdateAccount(AccountDC account)
        {
            lock (LockObject)
            {
                Account target;
                AccountCache.TryGetValue(account.Id, out target);
                bool hasChanged = UpdateDeletedRoles(account, target);
                if (target != null)
                {
                    target.UpdateAfterSave(account);
                    // Any merge counts as a change, so the event fires whenever the account was
                    // cached.
                    hasChanged = true;
                }

                if (hasChanged)
                {
                    CacheUpdated?.Invoke();
                }

                return target;
            }
        }

        /// <summary>
        /// Unlike UpdateAccount, CacheUpdated fires after the lock is released. It also fires when
        /// no product with that Id is cached, in which case null is returned.
        /// </summary>
        internal static Product UpdateProduct(ProductDC product)
        {
            Product target;

            lock (LockObject)
            {
                ProductCache.TryGetValue(product.Id, out target);
                if (target != null)
                {
                    target.UpdateAfterSave(product);
                }
            }

            CacheUpdated?.Invoke();

            return target;
        }

        /// <summary>
        /// Same pattern as UpdateProduct: merge if cached, then raise the event unconditionally
        /// outside the lock.
        /// </summary>
        internal static ClaimType UpdateClaimType(ClaimTypeDC claimType)
        {
            ClaimType target;

            lock (LockObject)
            {
                ClaimTypeCache.TryGetValue(claimType.Id, out target);
                if (target != null)
                {
                    target.UpdateAfterSave(claimType);
                }
            }

            CacheUpdated?.Invoke();

            return target;
        }

        /// <summary>
        /// Finds account Ids that are members of the cached role but absent from the update's
        /// MemberIds, and removes each from cachedRole.Members. Example: cached members 1, 2, 3 and
        /// updated MemberIds 2, 4 leave 1 and 3 to delete; 4 is ignored by this method. Returns
        /// true if any removal changed the collection.
        /// </summary>
        internal static bool UpdateDeletedAccounts(RoleDC updatedRole, Role cachedRole)
        {
            if (updatedRole == null || cachedRole == null)
            {
                return false;
            }

            lock (LockObject)
            {
                //is inside LockObject because only local read access to CachedAccounts
                bool hasChanged = false;

                var deletedMemberIds = new List<int>();

                var newAccountIds = new List<int>(updatedRole.MemberIds.Count);
                newAccountIds.AddRange(updatedRole.MemberIds);
                var deletedAccounts = new Dictionary<int, Account>(cachedRole.Members.Count);

                foreach (var cachedAccount in cachedRole.Members)
                {
                    // The indexer is used instead of Add, so a duplicated member Id overwrites the
                    // earlier entry instead of throwing.
                    deletedAccounts[cachedAccount.Id] = cachedAccount;
                    deletedMemberIds.Add(cachedAccount.Id);
                }

                foreach (var newAccountId in newAccountIds)
                {
                    // RemoveAll drops every occurrence of the Id, so duplicates in
                    // deletedMemberIds are also removed.
                    if (deletedAccounts.ContainsKey(newAccountId))
                    {
                        //remove from deleted list, if part of both
                        deletedMemberIds.RemoveAll(a => a == newAccountId);
                    }
                }

                foreach (var memberId in deletedMemberIds)
                {
                    hasChanged |= cachedRole.Members.UpdateFromAccountDeleted(memberId);
                }

                return hasChanged;
            }
        }

        /// <summary>
        /// Update the cache for deleted roles that are in the cachedAccount collection, but not in the updates 
        /// </summary>
        /// <param name="updatedAccount"></param>
        /// <param name="cachedAccount"></param>
        /// <returns>true if cachedAccount.Roles was changed.</returns>
        internal static bool UpdateDeletedRoles(AccountDC updatedAccount, Account cachedAccount)
        {
            // Applies the same set difference as UpdateDeletedAccounts to role Ids: cached roles
            // 10 and 20 against updated roles 20 and 30 remove only 10. Here the null check runs
            // inside the lock.
            lock (LockObject)
            {
                //is inside LockObject because only local read access to CachedAccounts
                if (updatedAccount == null || cachedAccount == null)
                {
                    return false;
                }

                bool hasChanged = false;

                var deletedRoleIds = new List<int>();

                // Keying by Id collapses duplicate roles in the update into one entry.
                var newRoles = new Dictionary<int, RoleDC>(updatedAccount.Roles.Count);
                var deletedRoles = new Dictionary<int, Role>(cachedAccount.Roles.Count);

                foreach (var newRole in updatedAccount.Roles)
                {
                    newRoles[newRole.Id] = newRole;
                }

                foreach (var cachedRole in cachedAccount.Roles)
                {
                    deletedRoles[cachedRole.Id] = cachedRole;
                    deletedRoleIds.Add(cachedRole.Id);
                }

                foreach (var nNewRole in newRoles)
                {
                    if (deletedRoles.ContainsKey(nNewRole.Key))
                    {
                        //remove from deleted list, if part of both
                        deletedRoleIds.RemoveAll(r => (r == nNewRole.Key));
                    }
                }

                foreach (var roleId in deletedRoleIds)
                {
                    hasChanged |= cachedAccount.Roles.UpdateFromRoleDeleted(roleId);
                }

                return hasChanged;
            }
        }

        /// <summary>
        /// Same flow as UpdateAccount, but for roles: prune members missing from the update, merge
        /// the saved data, and raise CacheUpdated under the lock if the role was cached.
        /// UpdateDeletedAccounts returns false for a null target, so an uncached Id yields null
        /// with no event.
        /// </summary>
        internal static Role UpdateRole(RoleDC role)
        {
            Role target;

            lock (LockObject)
            {
                RoleCache.TryGetValue(role.Id, out target);
                bool hasChanged = UpdateDeletedAccounts(role, target);
                if (target != null)
                {
                    target.UpdateAfterSave(role);
                    hasChanged = true;
                }

                if (hasChanged)
                {
                    CacheUpdated?.Invoke();
                }

                return target;
            }
        }

        #endregion

        /// <summary>
        /// Read without taking LockObject. Returns the last Settings stored by AddOrUpdate, or null
        /// before any were stored or after Clear.
        /// </summary>
        internal static Settings GetSettings()
        {
            return s_settings;
        }
    }
}
