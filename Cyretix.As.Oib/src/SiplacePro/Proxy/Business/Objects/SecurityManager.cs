/*
 * Client-side proxy for a server-side security manager. It mirrors two server collections, user
 * groups and privileges, in local ListProxy lists, together with a reference to the current user.
 * It also forwards logon, user-group creation and privilege checks to the server through a channel
 * fetched on every call. LoadData builds or synchronises both lists and the current-user reference
 * from a data contract, all under LockObject. Reload, LogonUser and CreateUserGroup reload from
 * the server so that the local state follows it. For non-resource instances, each edit to either
 * list raises a list event, and a handler sends the same edit to the server inside a
 * TransactionScope. Remote calls retry on communication and socket errors through
 * ReliableChannelHelper, and the notification, search and child-enumeration overrides walk user
 * groups before privileges and then fall back to the On* hooks.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region clause ClassGenerator.BusinessObject
    /// <summary>
    /// This object has no documentation defined.\nProgID: SwPlace.SecurityManager
    /// </summary>
    [Serializable]
    public sealed class SecurityManager : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase, IProxy, IUndo
    {
        #region clause ClassGenerator.BusinessObject.Constructor
        /// <summary>
        /// Runs the base constructor with the session first, then loads the given contract at once.
        /// A new instance therefore already holds its OID, both collections and the current-user
        /// reference. The contract must not be null, because LoadData reads its OID before anything
        /// else.
        /// </summary>
        internal SecurityManager(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager data, Session session) : 
                base(session)
        {
            this.LoadData(data);
        }

        /// <summary>
        /// Entry point used through the base type. Only a SecurityManager contract is loaded here.
        /// Any other ObjectBase subtype, or null, fails the as-cast, and the call then does nothing
        /// and raises no error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager specificData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager;
            if (specificData != null)
            {
                this.LoadData(specificData);
            }
        }
        #endregion
        
        //ClassGenerator.BusinessObject.LoadData execute="Once"
        #region clause ClassGenerator.BusinessObject.LoadData

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager data)
        {
            // All loading happens under LockObject. The same lock is held by Reload, by the
            // list-change handlers and by the remote methods, so a reload cannot interleave with
            // an edit being forwarded to the server. C# locks are reentrant, so Reload can call
            // this method while it already holds the lock.
            lock(LockObject)
            {
                // The OID is logged as received, before the temporary-OID mapping below and before
                // the early-return check. Skipped loads therefore show up in the log as well.
                Logger.DoLog("Loading SecurityManager with OID: {0}", data.OID_Long);

                // A resource object that has already loaded keeps its state: later loads return
                // here without touching the OID, the collections or the current user. Non-resource
                // objects are fully reloaded every time.
                if(IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                // IsLoaded becomes true again only on the last line of this block. If any step
                // below throws, the lock is released with IsLoaded still false, so the
                // resource-object shortcut above will not skip the next attempt.
                IsLoaded = false;        // Avoid setting IsModified = true;

                // Example: a contract arrives with OID -5 and MapOids maps -5 to 1200. The
                // contract object itself is rewritten to 1200 before SetOid, so this proxy is
                // keyed by 1200. A negative OID with no map entry is kept unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Some dependent property has an old temporary OID, so get the new real one.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The final OID is set before the base class loads its part of the contract and
                // before the collections, which take this object as their parent, are created or
                // filled.
                SetOid(data.OID_Long);
                base.LoadData(data);

                //ClassGenerator.BusinessObject.Property.LoadData name="UserGroup" execute="Once"
                #region ClassGenerator.BusinessObject.Property.LoadData.UserGroup
                bool isUserGroupsNull = _fieldUserGroups == null;
                // On the first load the user-group list does not exist yet, so it is created and
                // filled straight from the contract. Later loads take the synchronising branch
                // below and keep this same ListProxy instance, so the event handlers are
                // subscribed only once.
                if (isUserGroupsNull)
                {
                    // A resource object gets a list with no association id and no change handlers.
                    // Edits made to it are therefore not forwarded to the server by this class.
                    if (this.IsResourceObject)
                    {
                        _fieldUserGroups = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(SessionInstance, this, false, false);
                    }
                    else 
                    {
                        // A non-resource object gets a list bound to the user-groups association.
                        // The five handlers subscribed below turn each add, remove, clear, swap
                        // and move on the list into the matching server call.
                        _fieldUserGroups = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(SessionInstance, this, AssociationId.SecurityManager_m_spUserGroups, false, false);
                        _fieldUserGroups.ListAdding += new ListChangeEvent(this.OnUserGroupsAdding);
                        _fieldUserGroups.ListRemoving += new ListChangeEvent(this.OnUserGroupsRemoving);
                        _fieldUserGroups.ListClearing += new ListChangeEvent(this.OnUserGroupsClearing);
                        _fieldUserGroups.ListSwapping += new ListChangeEvent(this.OnUserGroupsSwapping);
                        _fieldUserGroups.ListMoving += new ListChangeEvent(this.OnUserGroupsMoving);
                    }
                    // A null contract list on the first load leaves the new collection empty.
                    if (data.UserGroups != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup dto in data.UserGroups)
                        {
                            // Each DTO is resolved to a proxy through the session's object cache,
                            // with this list as owner and the user-groups association. The proxy
                            // is then added with AddInternal in contract order, passing -1 as the
                            // position.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(SessionInstance, dto, _fieldUserGroups, AssociationId.SecurityManager_m_spUserGroups, false);
                            _fieldUserGroups.AddInternal(newObject, -1);
                        }
                    }
                }
                else if (data.UserGroups != null)
                {
                    // Maps positions in the incoming DTO list to proxies the collection already
                    // holds. A position with no entry has no existing match and is resolved
                    // through the cache instead.
                    Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup> newObjectIndexes = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(_fieldUserGroups, data.UserGroups);

                    // newActive will hold exactly one proxy per DTO, in contract order. It is
                    // presized to the DTO count.
                    List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup> newActive = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(data.UserGroups.Count);
                    int nIndex = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup dto in data.UserGroups)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup existingObject = null;

                        // Example: three DTOs and a map with keys 0 and 2. The proxies at
                        // positions 0 and 2 are reused and reloaded from their DTOs, position 1 is
                        // resolved through the object cache, and newActive ends with three
                        // entries.
                        if (newObjectIndexes.ContainsKey(nIndex))
                        {
                            existingObject = newObjectIndexes[nIndex];
                            // Reused proxies are refreshed in place. Any other reference to the
                            // same instance sees the new data without being replaced.
                            existingObject.LoadData(dto);
                        }
                        else
                        {
                            existingObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(SessionInstance, dto, _fieldUserGroups, AssociationId.SecurityManager_m_spUserGroups, false);
                        }
                        newActive.Add(existingObject);

                        // nIndex must advance for every DTO, matched or not, because it is the key
                        // into newObjectIndexes.
                        nIndex++;
                    }

                    // Applied once, after every DTO has been resolved. The collection is brought
                    // in line with newActive as a whole rather than item by item.
                    _fieldUserGroups.SyncInternal(newActive);
                }
                else
                {
                    // The list exists but the contract sends null, so the collection is emptied
                    // rather than left holding old entries. An empty but non-null list takes the
                    // SyncInternal path instead, with zero items.
                    _fieldUserGroups.ClearInternal();
                }
                #endregion ClassGenerator.BusinessObject.Property.LoadData.UserGroup

                //ClassGenerator.BusinessObject.Property.LoadData name="Privilege" execute="Once"
                #region ClassGenerator.BusinessObject.Property.LoadData.Privilege
                bool isPrivilegesNull = _fieldPrivileges == null;
                // Privileges follow the same three cases as user groups. The list is created and
                // filled on the first load, synchronised by DTO position on later loads, and
                // cleared when the contract list is null.
                if (isPrivilegesNull)
                {
                    // As with user groups, a resource object's privilege list has no association
                    // id and no change handlers.
                    if (this.IsResourceObject)
                    {
                        _fieldPrivileges = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege>(SessionInstance, this, false, false);
                    }
                    else 
                    {
                        // The handlers subscribed below forward edits of a non-resource privilege
                        // list to the server's Privileges* channel calls.
                        _fieldPrivileges = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege>(SessionInstance, this, AssociationId.SecurityManager_m_spPrivileges, false, false);
                        _fieldPrivileges.ListAdding += new ListChangeEvent(this.OnPrivilegesAdding);
                        _fieldPrivileges.ListRemoving += new ListChangeEvent(this.OnPrivilegesRemoving);
                        _fieldPrivileges.ListClearing += new ListChangeEvent(this.OnPrivilegesClearing);
                        _fieldPrivileges.ListSwapping += new ListChangeEvent(this.OnPrivilegesSwapping);
                        _fieldPrivileges.ListMoving += new ListChangeEvent(this.OnPrivilegesMoving);
                    }
                    // A null privilege list on the first load leaves the new collection empty.
                    if (data.Privileges != null)
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege dto in data.Privileges)
                        {
                            // Same cache lookup as for user groups, keyed to the privileges
                            // association, with each proxy added in contract order.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege newObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege>(SessionInstance, dto, _fieldPrivileges, AssociationId.SecurityManager_m_spPrivileges, false);
                            _fieldPrivileges.AddInternal(newObject, -1);
                        }
                    }
                }
                else if (data.Privileges != null)
                {
                    // Position map for the privilege DTOs, with the same meaning as for user
                    // groups: incoming index to existing proxy.
                    Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege> newObjectIndexes = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege>(_fieldPrivileges, data.Privileges);

                    List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege> newActive = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege>(data.Privileges.Count);
                    int nIndex = 0;
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege dto in data.Privileges)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege existingObject = null;

                        if (newObjectIndexes.ContainsKey(nIndex))
                        {
                            existingObject = newObjectIndexes[nIndex];
                            // A matched privilege proxy reloads from its DTO in place instead of
                            // being recreated.
                            existingObject.LoadData(dto);
                        }
                        else
                        {
                            existingObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Privilege, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege>(SessionInstance, dto, _fieldPrivileges, AssociationId.SecurityManager_m_spPrivileges, false);
                        }
                        newActive.Add(existingObject);

                        // Counts every DTO so that the index stays aligned with newObjectIndexes.
                        nIndex++;
                    }

                    // Applied once per load, after all privilege DTOs are resolved.
                    _fieldPrivileges.SyncInternal(newActive);
                }
                else
                {
                    // A null privilege list on a later load empties the existing collection.
                    _fieldPrivileges.ClearInternal();
                }
                #endregion ClassGenerator.BusinessObject.Property.LoadData.Privilege

                // Runs after both collections are loaded and before the current-user reference is
                // reset and IsLoaded is set.
                UpdateObjectType(ObjectType.SecurityManager);

                // Resolves the current-user OID from the same contract while the lock is still
                // held. Readers that also take the lock never see new collections next to an old
                // user.
                OnLoadDataComplete(data);

                // Only reached when every step above succeeded.
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Only a SecurityManager contract updates the current-user reference. Any other object
        /// leaves the coupler and the cached User untouched.
        /// </summary>
        internal override void OnLoadDataComplete(object dataContractInstance)
        {
            Contracts.Data.Business.Objects.SecurityManager loadData = dataContractInstance as Contracts.Data.Business.Objects.SecurityManager;
            if (loadData != null)
            {
                // The coupler stores only the user's OID at this point. No User proxy is created
                // or fetched here.
                _fieldCurrentUserId.SetOID(loadData.CurrentUser_Long, this.SessionInstance);
                // Clearing the cached User makes the CurrentUser getter resolve the new OID on its
                // next access. Without this, a reload that changed the logged-on user would keep
                // returning the earlier User proxy.
                _fieldCurrentUser = null;
            }
        }
        #endregion
        
        //ClassGenerator.BusinessObject.Reload execute="Once"
        #region clause ClassGenerator.BusinessObject.Reload
        /// <summary>
        /// This method is not documented.
        /// </summary>
        public override void Reload()
        {
            // nTrials counts attempts across the whole loop. The loop body never increments it, so
            // the loop ends only when ForceCheckAlive or HandleCommunicationError advances it
            // through the ref parameter, or when a call succeeds or a non-communication exception
            // is thrown.
            int nTrials = 0;
            lock(LockObject)
            {
                // If the count reaches MaxNumberOfRetryAttempts without a successful call, the
                // loop just ends and the proxy keeps its previous state; nothing is thrown here.
                // With a maximum of 0, the server is never contacted.
                while(nTrials < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try 
                    {
                        // While the session marks the service as down and is not initializing, no
                        // server call is made. The helper checks the connection and the loop
                        // restarts with the updated count.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrials);
                            continue;
                        }    
                        // Fetches the full contract for this object's OID and hands it to
                        // LoadData. For a non-resource object, that replaces the OID mapping, both
                        // collections and the current user.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SecurityManager data = GetChannel().LoadNi_Long(this.OID_Long);
                        LoadData(data);
                        // A successful round trip marks the service alive again, so later calls
                        // skip the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Communication and socket failures are treated as transient. The helper
                        // records the error against the trial count, and the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref nTrials, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nTrials, socketException, SessionInstance);
                    }
                    catch(Exception e)
                    {
                        // Any other exception, including one thrown inside LoadData, is logged and
                        // rethrown unchanged and ends the retry loop.
                        Logger.DoLog("SecurityManager.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }
        #endregion
        
        #region clause ClassGenerator.BusinessObject.UserGroup
        /// <summary>
        /// This method is not documented.
        /// </summary>
        /// <returns>Returns Identity.</returns>
        [Model(false)]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> AllUsers
        {
            // Rebuilt on every access: the session's identity list is queried with the wildcard
            // pattern below, and the internal application account is then dropped by its OID.
            get 
            {
                System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> allUsers = 
                    SessionInstance.IdentityList.GetIdentities("User:\\System\\*");
                // we need to remove the internal SIPLACE Application user from the list, otherwise we would need to manually check it within the UI
                Identity siplaceApplicationUser = SessionInstance.GetIdentityNoRetry(OIDOfSIPLACEApplicationUser);
                // The account is removed only when the OID lookup returns an identity and its name
                // matches exactly. A missing identity and a name mismatch both lead to the log
                // line below and leave the list as returned.
                if (siplaceApplicationUser != null && siplaceApplicationUser.Name == "SIPLACE Application")
                {
                    allUsers.Remove(siplaceApplicationUser);
                }
                else
                {
                    Logger.DoLog("Internal Application User Account could not be found!");
                }
                // Callers get the identity list's state at the time of the call. Nothing is cached
                // in this object.
                return allUsers;
            }
        }
        #endregion

        #region clause ClassGenerator.BusinessObject.UserGroup
        /// <summary>
        /// This method is not documented.
        /// </summary>
        /// <returns>Returns Identity.</returns>
        [Model(false)]
        public System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> AvailableUsers
        {
            get 
            {
                // Starts from AllUsers, so the internal application account is already excluded,
                // then removes every identity that is a member of any group in UserGroups.
                // Example: AllUsers holds a, b and c, one group contains a and another contains c;
                // the result holds only b.
                System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity> availableIdentities = this.AllUsers;
                foreach (UserGroup userGroup in UserGroups)
                {
                    foreach (User user in userGroup.Users)
                    {
                        // A user who belongs to several groups is removed at the first match.
                        // Later matches find Contains false and leave the list unchanged.
                        if (availableIdentities.Contains(user.Identity))
                        {
                            availableIdentities.Remove(user.Identity);
                        }
                    }
                }
                
                // Identities not assigned to any group remain, in the order AllUsers returned
                // them.
                return availableIdentities;
            }
        }
        #endregion

        //ClassGenerator.BusinessObject.Property name="DBCheckSecurity"
        #region clause ClassGenerator.BusinessObject.Property.DBCheckSecurity
        /// <summary>
        /// Not currently supported.
        /// </summary>
        [Documentation("Not currently supported.")]
        [Model(false)]
        [DefaultValue(true)]
        [Obsolete]
        public bool DBCheckSecurity
        {
            get 
            {
                // The getter always returns true and the setter discards its value, so this
                // property never changes any state of the object.
                return true;
            }            
            set 
            {
                
            }
        }
        #endregion ClassGenerator.BusinessObject.Property.DBCheckSecurity

        //ClassGenerator.BusinessObject.Property name="CurrentUser"
        #region clause ClassGenerator.BusinessObject.Property.CurrentUser
        /// <summary>
        /// The user who is currently logged in to the system.  The system runs under the privileges granted to the group that the user belongs to.
        /// </summary>
        /// <returns>Returns User.</returns>
        [Documentation("The user who is currently logged in to the system.  The system runs under the privileges granted to the group that the user belongs to.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.User CurrentUser 
        {
            get 
            {
                // Returns the User resolved since the last load, if there is one.
                // OnLoadDataComplete sets this back to null on every load.
                if (_fieldCurrentUser != null)
                {
                    return _fieldCurrentUser;
                }
                else if (_fieldCurrentUserId.IsLoaded)
                {

                    // Resolved lazily from the coupler's OID through the session's object cache,
                    // then kept until the next load clears it.
                    _fieldCurrentUser = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.User>(this.SessionInstance, _fieldCurrentUserId);
                }
                // Null when the coupler has not been loaded, for example before any contract
                // supplied a current-user OID.
                return this._fieldCurrentUser;
            }
        }

        /// <summary>
        /// Cached User proxy for CurrentUser. OnLoadDataComplete resets it to null whenever a
        /// contract is loaded.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.User _fieldCurrentUser;
        /// <summary>
        /// Holds the current user's OID as set by OnLoadDataComplete. It is readonly, so the same
        /// coupler is updated in place on every reload.
        /// </summary>
        readonly Coupler _fieldCurrentUserId = new Coupler();
        #endregion

        //ClassGenerator.BusinessObject.Property name="UserGroups"
        #region clause ClassGenerator.BusinessObject.Property.UserGroups
        /// <summary>
        /// Accesses a list of existing SIPLACE Pro user groups.
        /// </summary>
        /// <returns>Returns Collection:UserGroup.</returns>
        [Documentation("Accesses a list of existing SIPLACE Pro user groups.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("UserGroup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.UserGroupCollection_Token1)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup> UserGroups
        {
            get 
            {
                // Null only before the first LoadData. LoadData assigns this field only while it
                // is null, so the instance created there stays in place and is updated on reloads.
                return this._fieldUserGroups;
            }
        }

        /// <summary>
        /// Created once in LoadData. For non-resource objects, its change events drive the
        /// OnUserGroups* handlers.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup> _fieldUserGroups;
        #endregion

        /// <summary>
        /// OID of the internal application account that AllUsers looks up and removes from its
        /// result.
        /// </summary>
        internal static long OIDOfSIPLACEApplicationUser = 91188L;
        internal static int OIDOfSIPLACEApplicationUserGroup = 91190;

        //ClassGenerator.BusinessObject.Property name="Privileges"
        #region clause ClassGenerator.BusinessObject.Property.Privileges
        /// <summary>
        /// Lists existing privileges, which grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, etc.) based on SIPLACE Pro user groups.
        /// </summary>
        /// <returns>Returns Collection:Privilege.</returns>
        [Documentation("Lists existing privileges, which grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, etc.) based on SIPLACE Pro user groups.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Privilege", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.PrivilegeCollection_Token1)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege> Privileges
        {
            get 
            {
                // Same lifecycle as UserGroups: created on the first load, then synchronised or
                // cleared in place.
                return this._fieldPrivileges;
            }
        }

        /// <summary>
        /// Created once in LoadData. For non-resource objects, its change events drive the
        /// OnPrivileges* handlers.
        /// </summary>
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege> _fieldPrivileges;
        #endregion

        //ClassGenerator.BusinessObject.Property.ListChange name="UserGroups"
        #region clause ClassGenerator.BusinessObject.Property.ListChange.UserGroups
        private long OnUserGroupsAdding(object sender, ListChangeArgs args)
        {
            // Each handler works by side effect and always returns -1. The server call runs inside
            // a TransactionScope and under LockObject and is committed only when it returns
            // normally. If it throws, Commit is skipped and the exception propagates to the
            // ListProxy that raised the event.
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The added item is passed to the session validation before the lock is taken and
                // before anything is sent to the server.
                ValidateObjectSessionInstances(args.Item);
                lock(LockObject)
                {
                    // The server is told which group to add by its OID. The cast throws
                    // InvalidCastException if the event item is not a UserGroup.
                    GetChannel().UserGroupsAdd_Long(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnUserGroupsRemoving(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Removal is sent by position, not by OID: the server uses the item's index in
                    // UserGroups at the moment the event fires. The local order must match the
                    // server's for the right entry to be removed.
                    GetChannel().UserGroupsRemove_Long(UserGroups.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup)args.Item));
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnUserGroupsClearing(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Clear carries no arguments; the whole server-side user-group list is cleared
                    // in one call.
                    GetChannel().UserGroupsClear_Long();
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnUserGroupsSwapping(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Value1 and Value2 are passed through unchanged. Their meaning is set by
                    // ListProxy and by the server's swap call, not here.
                    GetChannel().UserGroupsSwap_Long(args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnUserGroupsMoving(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Move forwards the same two event values as swap, again without interpreting
                    // them locally.
                    GetChannel().UserGroupsMove_Long(args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return nResult;
        }
        #endregion ClassGenerator.BusinessObject.Property.ListChange.UserGroups

        //ClassGenerator.BusinessObject.Property.ListChange name="Privileges"
        #region clause ClassGenerator.BusinessObject.Property.ListChange.Privileges
        private long OnPrivilegesAdding(object sender, ListChangeArgs args)
        {
            // Privilege handlers mirror the user-group ones: one server call per list event,
            // inside a committed TransactionScope and under LockObject, always returning -1.
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // As with user groups, the added privilege is validated against the session before
                // any server call.
                ValidateObjectSessionInstances(args.Item);
                lock(LockObject)
                {
                    // Adds by the privilege's OID. The cast fails if the event item is not a
                    // Privilege.
                    GetChannel().PrivilegesAdd_Long(((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnPrivilegesRemoving(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Removes by the item's index in Privileges, computed when the event fires, so
                    // the local and server order must agree.
                    GetChannel().PrivilegesRemove_Long(Privileges.IndexOf((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Privilege)args.Item));
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnPrivilegesClearing(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // A single server call clears the whole privilege list.
                    GetChannel().PrivilegesClear_Long();
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnPrivilegesSwapping(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // The two event values go to the server unchanged.
                    GetChannel().PrivilegesSwap_Long(args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return nResult;
        }

        private long OnPrivilegesMoving(object sender, ListChangeArgs args)
        {
            long nResult = -1;
            using(TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock(LockObject)
                {
                    // Same pass-through of the two event values as for swap.
                    GetChannel().PrivilegesMove_Long(args.Value1, args.Value2);
                }
                scope.Commit();
            }
            return nResult;
        }
        #endregion ClassGenerator.BusinessObject.Property.ListChange.Privileges

        //ClassGenerator.BusinessObject.Method name="LogonUser"
        public bool LogonUser(string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            // The inner loop catches only communication and socket errors. Any other failure from
            // the channel, from the commit or from the reload in the rule check reaches this outer
            // catch and is logged and rethrown.
            try
            {
                // Method local variables
                string nbstrUserID = bstrUserID;
                string nbstrPassword = bstrPassword;
                bool nbJustCheckPassword = bJustCheckPassword;

                bool ret = false;

                // Unlike the privilege checks, the logon call runs inside a TransactionScope. The
                // scope is committed after the retry loop whatever the loop's outcome, including a
                // result that is still false.
                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    bool proxyRet = false;

                    // Proxy call
                    int nTrials = 0;
                    lock(LockObject)
                    {
                        // Same retry scheme as Reload. If attempts run out, proxyRet stays false
                        // and LogonUser reports failure without throwing.
                        while(nTrials < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrials);
                                    continue;
                                }    
                                // The user ID, password and check-only flag go straight to the
                                // server. None of them is validated or interpreted locally.
                                proxyRet = GetChannel().LogonUser(nbstrUserID, nbstrPassword, nbJustCheckPassword);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTrials, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTrials, socketException, SessionInstance);
                            }
                        }
                    }

                    // Return value
                    ret = proxyRet;

                    scope.Commit();
                }

                // Handle business rule checks
                ret = OnLogonUserBusinessRuleCheck(ret, bstrUserID, bstrPassword, bJustCheckPassword);

                return ret;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.LogonUser(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Called after the transaction has committed. It reloads this object so that CurrentUser
        /// and both collections match the server after the logon, then returns the server's result
        /// unchanged. The reload happens even when the logon returned false.
        /// </summary>
        bool OnLogonUserBusinessRuleCheck(bool proxyReturn, string bstrUserID, string bstrPassword, bool bJustCheckPassword)
        {
            Reload();

            return proxyReturn;
        }
        //ClassGenerator.BusinessObject.Method name="CreateUserGroup"
        public UserGroup CreateUserGroup(string bstrParams)
        {
            // bstrParams is forwarded as given. The server answers with the new group's contract,
            // which is turned into a proxy through the session cache with this object as parent.
            // Non-communication exceptions are logged and rethrown.
            try
            {
                // Method local variables
                string nbstrParams = bstrParams;

                // Out variables
                UserGroup spUserGroup = null;

                using(TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    // Stays null if no attempt succeeds. The method then returns null instead of
                    // throwing.
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup outspUserGroupData = null;
                
                    // Proxy call
                    int nTrials = 0;
                    lock(LockObject)
                    {
                        while(nTrials < this.SessionInstance.MaxNumberOfRetryAttempts) {
                            try 
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrials);
                                    continue;
                                }    
                                // A successful call yields the new group's data contract and marks
                                // the service alive.
                                outspUserGroupData = GetChannel().CreateUserGroup(nbstrParams);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTrials, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nTrials, socketException, SessionInstance);
                            }
                        }
                        // Reload runs inside the lock, before the new group's proxy is resolved,
                        // so the user-group collection already reflects the server. It runs even
                        // when the loop ended without a result. Because the lock is reentrant,
                        // Reload's own lock on LockObject does not block here.
                        Reload();
                    }
                                
                    // Return value
                    if (outspUserGroupData != null)
                    {
                        //Get the object from cache
                        spUserGroup = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.UserGroup>(SessionInstance, outspUserGroupData, this, true);
                    }
                                
                    // Committed only after the returned contract has been turned into a proxy.
                    scope.Commit();
                }
                
                // Handle business rule checks
                spUserGroup = OnCreateUserGroupBusinessRuleCheck(spUserGroup, bstrParams);

                return spUserGroup;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.CreateUserGroup(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Reloads once more after the transaction and returns the group proxy it was given
        /// unchanged, including null.
        /// </summary>
        UserGroup OnCreateUserGroupBusinessRuleCheck(UserGroup proxyReturn, string bstrParams)
        {
            Reload();

            return proxyReturn;
        }
        //ClassGenerator.BusinessObject.Method name="IsPrivilegeGranted"
        public bool IsPrivilegeGranted(PrivilegeType nPrivilege, AccessRights nAccess, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder spFolder)
        {
            // Asks the server whether a privilege with the given access is granted, optionally
            // scoped to a folder. There is no TransactionScope and no reload, so this object's
            // state is not touched.
            try
            {
                // Method local variables
                int nnPrivilege = (int)nPrivilege;
                // Both enums are sent as their int values, so client and server must use the same
                // numbering.
                int nnAccess = (int)nAccess;
                // A null folder is sent as a null OID rather than rejected. Otherwise the folder's
                // OID is sent.
                long? nspFolder_Long = null;
                if (spFolder != null)
                    nspFolder_Long = spFolder.OID_Long;

                // Stays false unless a call succeeds, so exhausted retries read as not granted.
                bool ret = false;
                int nTrials = 0;
                lock(LockObject)
                {
                    while(nTrials < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrials);
                                continue;
                            }    
                            // On success the server's answer is taken as is and the service is
                            // marked alive.
                            ret = GetChannel().IsPrivilegeGranted_Int_Long(nnPrivilege, nnAccess, nspFolder_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTrials, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTrials, socketException, SessionInstance);
                        }
                    }
                }
                return ret;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.IsPrivilegeGranted_Int(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        //ClassGenerator.BusinessObject.Method name="IsPrivilegeGrantedForUser"
        public bool IsPrivilegeGrantedForUser(PrivilegeType nPrivilege, AccessRights nAccess, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder spFolder, string bstrUserID, string bstrPassword)
        {
            // Same scheme as IsPrivilegeGranted, but the check is made for explicitly supplied
            // credentials. The user ID and password are forwarded without local validation.
            try
            {
                // Method local variables
                int nnPrivilege = (int)nPrivilege;
                int nnAccess = (int)nAccess;
                long? nspFolder_Long = null;
                if (spFolder != null)
                    nspFolder_Long = spFolder.OID_Long;
                string nbstrUserID = bstrUserID;
                string nbstrPassword = bstrPassword;

                // False when no attempt succeeds, the same as a refusal from the server.
                bool ret = false;
                int nTrials = 0;
                lock(LockObject)
                {
                    while(nTrials < this.SessionInstance.MaxNumberOfRetryAttempts) {
                        try 
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTrials);
                                continue;
                            }    
                            ret = GetChannel().IsPrivilegeGrantedForUser_Int_Long(nnPrivilege, nnAccess, nspFolder_Long, nbstrUserID, nbstrPassword);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTrials, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nTrials, socketException, SessionInstance);
                        }
                    }
                }
                return ret;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.IsPrivilegeGrantedForUser_Int(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        //ClassGenerator.BusinessObject.Proxy

        #region clause ClassGenerator.BusinessObject.Proxy
        private ISecurityManager GetChannel()
        {
            // Looked up from SessionManager on every call, keyed by the interface name and this
            // session. No channel is kept on the proxy.
            return SessionManager.GetChannel<ISecurityManager>("ISecurityManager", this.SessionInstance);
        }
        #endregion

        #region interface IProxy
        //ClassGenerator.BusinessObject.Proxy.InterfaceIProxy
        object IProxy.GetProxy()
        {
            // Returns the same channel that GetChannel produces for this session.
            return GetChannel();
        }
        #endregion

        //ClassGenerator.BusinessObject.ProcessCreateNotification

        #region clause ClassGenerator.BusinessObject.ProcessCreateNotification
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // The notification's association id decides which collection, if any, handles it.
            AssociationId associationId = (AssociationId)notificationCreate.AID_Int;

            switch(associationId)
            {
                // User-group and privilege notifications are handled by their own collection and
                // return at once. Any other association id falls through to the custom hook below.
                case AssociationId.SecurityManager_m_spUserGroups:
                    _fieldUserGroups.ProcessCreateNotification(notificationCreate);
                    return;
                case AssociationId.SecurityManager_m_spPrivileges:
                    _fieldPrivileges.ProcessCreateNotification(notificationCreate);
                    return;
            }

            OnCustomProcessCreateNotification(notificationCreate);
        }
        #endregion ClassGenerator.BusinessObject.ProcessCreateNotification

        //ClassGenerator.BusinessObject.ProcessDeleteSubObjectNotification
        #region clause ClassGenerator.BusinessObject.ProcessDeleteSubObjectNotification
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // User groups are asked first. The first collection that reports handling the deletion
            // ends the search, and the custom hook runs only when neither does.
            if(_fieldUserGroups.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
            if(_fieldPrivileges.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        #endregion ClassGenerator.BusinessObject.ProcessDeleteSubObjectNotification

        //ClassGenerator.BusinessObject.ProcessUpdateNotification
        #region clause ClassGenerator.BusinessObject.ProcessUpdateNotification
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach(NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int nVersion = updatePacket.Version;
                PropertyId propId = (PropertyId)updatePacket.PropertyId_Int;

                // Every packet is handed to the custom hook. This class maps none of its own
                // properties from update packets.
                OnCustomProcessUpdateNotification(updatePacket);
            }
        }
        #endregion ClassGenerator.BusinessObject.ProcessUpdateNotification

        //ClassGenerator.BusinessObject.FindObject
        #region clause ClassGenerator.BusinessObject.FindObject
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the OID to long and delegates. Every int converts without
            // loss.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// This method is not documented.\nThe source code for this method was autogenerated.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject spObject = null;
            
            // The start message is written only at debug level, while the result line in finally
            // is always written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try 
            {
                // Implement FindObject
                spObject = InternalFindObject(nOid);

                return spObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // finally also runs on the exception path, where spObject is still null. A failed
                // search therefore also logs that no object was found before the exception
                // propagates.
                if (spObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, spObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        }
        #endregion ClassGenerator.BusinessObject.FindObject

        //ClassGenerator.BusinessObject.FindObjectDeep
        #region clause ClassGenerator.BusinessObject.FindObjectDeep
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates to the long overload.
            return this.FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// This method is not documented.\nThe source code for this method was autogenerated.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            // Same logging pattern as FindObject, but it delegates to InternalFindObjectDeep,
            // which also looks inside both collections.
            IObject spObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try 
            {
                // Implement FindObjectDeep
                spObject = this.InternalFindObjectDeep(nOid);

                return spObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Logged on every exit, including after an exception, when the result is still
                // null.
                if (spObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",nOid, spObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object",nOid, this.ToString());
                }
            }
        }
        #endregion ClassGenerator.BusinessObject.FindObjectDeep

        //ClassGenerator.BusinessObject.GetChildServerObjects
        #region clause ClassGenerator.BusinessObject.GetChildServerObjects
        /// <summary>
        /// This method is not documented.\nThe source code for this method was autogenerated.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,  System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before any logging, because the finally block reads dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try 
            {
                // Implement GetChildServerObjects
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Reports the dictionary's total count, which includes any entries the caller had
                // already put in before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        #endregion ClassGenerator.BusinessObject.GetChildServerObjects

        //ClassGenerator.BusinessObject.GetChildSubObjects
        #region clause ClassGenerator.BusinessObject.GetChildSubObjects
        /// <summary>
        /// This method is not documented.\nThe source code for this method was autogenerated.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            // The null check sits outside the try, so this ArgumentNullException is not logged by
            // the catch below.
            if(childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try 
            {
                // Implement GetChildSubObjects
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.GetChildSubObjects

        //ClassGenerator.BusinessObject.FindServerObject
        #region clause ClassGenerator.BusinessObject.FindServerObject
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and delegates.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is not documented.\nThe source code for this method was autogenerated.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Same wrapper as FindObject, around InternalFindServerObject, with the same
            // always-written result line.
            IObject spObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                // Implement FindServerObject
                spObject = InternalFindServerObject(nServerObjectId);

                return spObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (spObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, spObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }
        #endregion ClassGenerator.BusinessObject.FindServerObject

        //ClassGenerator.BusinessObject.IsReferencedInHierarchy
        #region clause ClassGenerator.BusinessObject.IsReferencedInHierarchy
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates.
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// This method is not documented.\nThe source code for this method was autogenerated.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Stays false if the search throws. The finally block logs that value before the
            // exception propagates.
            bool bIsReferenceFound = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try 
            {
                // Implement IsReferencedInHierarchy
                bIsReferenceFound = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenceFound, this.ToString());
            }
            return bIsReferenceFound;
        }
        #endregion ClassGenerator.BusinessObject.IsReferencedInHierarchy

        #region interface IUndo
        //ClassGenerator.BusinessObject.Undo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read. This class has no undo logic of
            // its own per property; the custom hook decides the value.
            UndoProperty property = operation[0];
            PropertyId propId = property.Id;
            object val = property.Value;
            
            val = OnCustomUndo(propId, val);
            
            // The possibly replaced value is written back into the operation's property; no field
            // of this object is set here.
            property.Value = val;
        }
        #endregion
        
        #region clause ClassGenerator.BusinessObject.InternalFindObject
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This member overrides the base class implementation.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // It could be you
                if (this.OID_Long == nOid)
                {
                    // A match on this object's own OID ends the search before any sub-object is
                    // examined.
                    return this; 
                }
            
                // Otherwise the base class's sub-object search decides the result.
                return InternalFindSubObject(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.InternalFindObject

        #region clause ClassGenerator.BusinessObject.InternalFindObjectDeep
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This member overrides the base class implementation.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject spObject = null;

                // It could be you
                if (this.OID_Long == nOid)
                {
                    // A match on this object's own OID returns at once.
                    return this; 
                }

                //ClassGenerator.BusinessObject.FindObjectDeep.Collection.Call
                #region ClassGenerator.BusinessObject.FindObjectDeep.Collection.Call 
                if (_fieldUserGroups != null)
                {
                    // The collection object has its own OID and can itself be the target, so it is
                    // checked before its members are searched.
                    if (_fieldUserGroups.OID_Long == nOid)
                    {
                        return _fieldUserGroups;
                    }
                    
                    // User groups are searched before privileges, and the first hit is returned.
                    spObject = ((InternalIObject)_fieldUserGroups).InternalFindObjectDeep(nOid);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }
                #endregion ClassGenerator.BusinessObject.FindObjectDeep.Collection.Call

                //ClassGenerator.BusinessObject.FindObjectDeep.Collection.Call
                #region ClassGenerator.BusinessObject.FindObjectDeep.Collection.Call 
                if (_fieldPrivileges != null)
                {
                    // Same two-step check for the privilege list: first its own OID, then its
                    // contents.
                    if (_fieldPrivileges.OID_Long == nOid)
                    {
                        return _fieldPrivileges;
                    }
                    
                    spObject = ((InternalIObject)_fieldPrivileges).InternalFindObjectDeep(nOid);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }
                #endregion ClassGenerator.BusinessObject.FindObjectDeep.Collection.Call

                // Only reached when neither this object nor either collection matched. The hook
                // may return null.
                spObject = OnInternalFindObjectDeep(nOid);
                return spObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.InternalFindObjectDeep

        #region clause ClassGenerator.BusinessObject.InternalFindServerObject
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widens the int id to long and delegates.
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This member overrides the base class implementation.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject spObject = null;

                // It could be you
                if (this.OID_Long == nServerObjectId)
                {
                    // This object counts as a match for its own OID.
                    return this; 
                }

                //ClassGenerator.BusinessObject.FindServerObject.Collection.Call
                #region ClassGenerator.BusinessObject.FindServerObject.Collection.Call 
                if (_fieldUserGroups != null)
                {
                    // Unlike the deep search, the collections' own OIDs are not compared here;
                    // only their contents are searched for a server object.
                    spObject = ((InternalIObject)_fieldUserGroups).InternalFindServerObject(nServerObjectId);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }
                #endregion ClassGenerator.BusinessObject.FindServerObject.Collection.Call

                //ClassGenerator.BusinessObject.FindServerObject.Collection.Call
                #region ClassGenerator.BusinessObject.FindServerObject.Collection.Call 
                if (_fieldPrivileges != null)
                {
                    // Privileges are searched only when user groups gave no result.
                    spObject = ((InternalIObject)_fieldPrivileges).InternalFindServerObject(nServerObjectId);
                    if (spObject != null)
                    {
                        return spObject;
                    }
                }
                #endregion ClassGenerator.BusinessObject.FindServerObject.Collection.Call

                // Fallback hook, reached only when neither collection found the id.
                spObject = OnInternalFindServerObject(nServerObjectId);
                return spObject;
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.InternalFindServerObject

        #region clause ClassGenerator.BusinessObject.InternalGetChildServerObjects
        /// <summary>
        /// This member overrides the base class implementation.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Example: called with level 0, both collections and the hook receive level 1.
                // Only this call's copy of the parameter changes, so the caller's value stays 0.
                nHierarchyLevel++;

                //ClassGenerator.BusinessObject.GetChildServerObjects.Collection.Call
                #region ClassGenerator.BusinessObject.GetChildServerObjects.Collection.Call 
                if ((_fieldUserGroups != null) && !_fieldUserGroups.IsResourceObject)
                {
                    ((InternalIObject)_fieldUserGroups).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion ClassGenerator.BusinessObject.GetChildServerObjects.Collection.Call

                //ClassGenerator.BusinessObject.GetChildServerObjects.Collection.Call
                #region ClassGenerator.BusinessObject.GetChildServerObjects.Collection.Call 
                if ((_fieldPrivileges != null) && !_fieldPrivileges.IsResourceObject)
                {
                    ((InternalIObject)_fieldPrivileges).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                #endregion ClassGenerator.BusinessObject.GetChildServerObjects.Collection.Call

                // The hook receives the already incremented level and the same dictionary the
                // collections filled.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.InternalGetChildServerObjects

        #region clause ClassGenerator.BusinessObject.InternalGetChildSubObjects
        /// <summary>
        /// This member overrides the base class implementation.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            // Collections that are resource objects or named objects are not walked. The others
            // add their members to childObjects, user groups first, then the hook adds its own.
            try
            {
                //ClassGenerator.BusinessObject.GetChildSubObjects.Collection.Call
                #region ClassGenerator.BusinessObject.GetChildSubObjects.Collection.Call 
                if ((_fieldUserGroups != null) 
                    && !_fieldUserGroups.IsResourceObject 
                    && !_fieldUserGroups.IsNamedObject)
                {
                    ((InternalIObject)_fieldUserGroups).InternalGetChildSubObjects(childObjects);
                }
                #endregion ClassGenerator.BusinessObject.GetChildSubObjects.Collection.Call

                //ClassGenerator.BusinessObject.GetChildSubObjects.Collection.Call
                #region ClassGenerator.BusinessObject.GetChildSubObjects.Collection.Call 
                if ((_fieldPrivileges != null) 
                    && !_fieldPrivileges.IsResourceObject 
                    && !_fieldPrivileges.IsNamedObject)
                {
                    ((InternalIObject)_fieldPrivileges).InternalGetChildSubObjects(childObjects);
                }
                #endregion ClassGenerator.BusinessObject.GetChildSubObjects.Collection.Call

                // Runs after both collections have contributed, so it sees their entries in
                // childObjects.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.InternalGetChildSubObjects
        
        #region clause ClassGenerator.BusinessObject.InternalIsReferencedInHierarchy
        /// <summary>
        /// This method is obsolete. Please use the corresponding overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widens the int OID to long and delegates.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// This member overrides the base class implementation.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // It could be you
                if (this.OID_Long == nOid)
                {
                    // This object's own OID counts as referenced.
                    return true;
                }                                

                //ClassGenerator.BusinessObject.IsReferencedInHierarchy.Collection.Call
                #region ClassGenerator.BusinessObject.IsReferencedInHierarchy.Collection.Call 
                if (_fieldUserGroups != null) 
                {
                    // A collection's own OID counts as a reference, as does anything found inside
                    // it.
                    if (_fieldUserGroups.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)_fieldUserGroups).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion ClassGenerator.BusinessObject.IsReferencedInHierarchy.Collection.Call

                //ClassGenerator.BusinessObject.IsReferencedInHierarchy.Collection.Call
                #region ClassGenerator.BusinessObject.IsReferencedInHierarchy.Collection.Call 
                if (_fieldPrivileges != null) 
                {
                    // Privileges are checked the same way, only after user groups found nothing.
                    if (_fieldPrivileges.OID_Long == nOid)
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)_fieldPrivileges).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion ClassGenerator.BusinessObject.IsReferencedInHierarchy.Collection.Call

                // Returns false unless the hook finds the OID elsewhere.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception e)
            {
                Logger.DoLog("SecurityManager.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion ClassGenerator.BusinessObject.InternalIsReferencedInHierarchy
    }
    #endregion ClassGenerator.BusinessObject
}
