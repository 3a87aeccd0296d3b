namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Using directives

    using System;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyData = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Data;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    #endregion Using directives


    /// <summary>
    /// Proxy object for the UserGroup class. See the SiplacePro.Server doc for more information on this object.
    /// </summary>
    [Serializable]
    public sealed partial class UserGroup : NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
    {
        #region Constructors

        /// <summary>
        /// <para>Constructor. Create a new constructor.</para>
        /// </summary>#
        /// <param name="strComment">
        /// The following summary documentation is for the Cyretix.As.Oib.SiplacePro.Server.UserGroup.Comment property. It is included here since there is no parameter documentation scheme that supports the inclusion of setter and getter documentation.
        /// 
        /// <para>Sets or gets the Comment for this type. This property represents Description of the usergroup. It is mapped to the Domain Model property UserGroup.Comment.</para>
        /// </param>
        /// <param name="strName">
        /// The following summary documentation is for the Cyretix.As.Oib.SiplacePro.Server.UserGroup.Name property. It is included here since there is no parameter documentation scheme that supports the inclusion of setter and getter documentation.
        /// 
        /// <para>Sets or gets the Name for this type. This property represents Name of the usergroup. It is mapped to the Domain Model property UserGroup.Name.</para>
        /// </param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserGroup(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public UserGroup(string strComment, string strName)
        {
            // Generate Client->SysLib Log
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup(strComment,strName)");

            // Starts a database transaction. Make all create calls within a single transaction.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Go ahead and try to connect and communicate with the server.
                for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
                {
                    // Each pass either probes the connection or makes the create call.
                    // CommunicationException and SocketException go to HandleCommunicationError,
                    // which receives the attempt counter by ref and so can change how many passes
                    // remain. Any other exception is logged and rethrown, which leaves the
                    // transaction scope without Commit.
                    try
                    {
                        // While the session is initializing, the liveness flag is not checked and
                        // the call goes straight to the server.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force a CheckAlive call to try to reset the Session if found now available.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                        }
                        else
                        {
                            // Create the Data object and optionally populate with data provided by the client.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup();
                            // A null argument leaves the contract object's own value for that
                            // field. Only non-null strings are sent.
                            if (strComment != null) data.Comment = strComment;
                            if (strName != null) data.Name = strName;
                            // Create the object on the Server. Updates the OID and NotificationUpdate data items with informtion from the server.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            // It will now exist in cache, no need to check for it here.

                            SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                            // The loop ends early only after a successful server call.
                            break; // Service call was successful. Break from the retrycount looping.
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        // ForceCheckAlive and this handler both take retryAttemptIdx by ref, so
                        // one pass of the loop does not always count as exactly one attempt.
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Some other type of error. This could be our own specific errors or some other type of error.
                        Logger.DoLog("UserGroup(string strComment,string strName): Got exception!", Logger.LogLevel.Error, exc);
                        // The exception is rethrown with its original stack after logging.
                        throw;
                    }
                }

                // At this point we have ensured that the object has been created on the remote server.
                transaction.Commit();
            }
        }

        /// <summary>
        /// <para>Constructor. Create a new constructor.</para>
        /// </summary>#
        /// <param name="strComment">
        /// The following summary documentation is for the Cyretix.As.Oib.SiplacePro.Server.UserGroup.Comment property. It is included here since there is no parameter documentation scheme that supports the inclusion of setter and getter documentation.
        /// 
        /// <para>Sets or gets the Comment for this type. This property represents Description of the usergroup. It is mapped to the Domain Model property UserGroup.Comment.</para>
        /// </param>
        /// <param name="strName">
        /// The following summary documentation is for the Cyretix.As.Oib.SiplacePro.Server.UserGroup.Name property. It is included here since there is no parameter documentation scheme that supports the inclusion of setter and getter documentation.
        /// 
        /// <para>Sets or gets the Name for this type. This property represents Name of the usergroup. It is mapped to the Domain Model property UserGroup.Name.</para>
        /// </param>
        /// <param name="session">The session in which to create this object.</param>
        public UserGroup(string strComment, string strName, ProxyArch.Objects.Session session) : base(session)
        {
            // Generate Client->SysLib Log
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup(strComment,strName)");

            // Starts a database transaction. Make all create calls within a single transaction.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // Go ahead and try to connect and communicate with the server.
                for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
                {
                    // Same retry pattern as the constructor without a session, but the object is
                    // created in the given session.
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // Force a CheckAlive call to try to reset the Session if found now available.
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                        }
                        else
                        {
                            // Create the Data object and optionally populate with data provided by the client.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup();
                            // A null argument keeps the contract default. Only non-null values
                            // overwrite it.
                            if (strComment != null) data.Comment = strComment;
                            if (strName != null) data.Name = strName;
                            // Create the object on the Server. Updates the OID and NotificationUpdate data items with informtion from the server.
                            LoadData(GetChannel().CreateWithInitialData(data));

                            // It will now exist in cache, no need to check for it here.

                            SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                            break; // Service call was successful. Break from the retrycount looping.
                        }
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        // Some other type of error. This could be our own specific errors or some other type of error.
                        Logger.DoLog("UserGroup(string strComment,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                        // Any error other than a communication or socket error ends the
                        // constructor without committing the transaction.
                        throw;
                    }
                }

                // At this point we have ensured that the object has been created on the remote server.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Deserialization callback.
        /// </summary>
        /// <param name="sender">The serialize method.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // A deserialized object has no live session. It is attached to the session used for
            // deserialization before anything else touches the cache.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go back into the static cache, keyed by their deserialized
            // OID.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID, this);
            // Parent links are restored last, once the session is set.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// <para>Constructor. Create a new constructor.</para>
        /// </summary>#
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserGroup(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
        public UserGroup()
        {
            // Generate Client->SysLib Log
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup()");

            // Go ahead and try to connect and communicate with the server.
            for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
            {
                // Creates an empty group on the server with Create(). Unlike the constructors that
                // take initial values, this one opens no transaction scope.
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a CheckAlive call to try to reset the Session if found now available.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                    }
                    else
                    {
                        // Create the object on the Server. Updates the OID and NotificationUpdate data items with informtion from the server.
                        LoadData(GetChannel().Create());

                        // It will now exist in cache, no need to check for it here.

                        SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                        break; // Service call was successful. Break from the retrycount looping.
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    // Some other type of error. This could be our own specific errors or some other type of error.
                    Logger.DoLog("UserGroup(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// <para>Constructor. Create a new constructor.</para>
        /// </summary>#
        /// <param name="session">The session in which to create this object.</param>
        public UserGroup(ProxyArch.Objects.Session session) : base(session)
        {
            // Generate Client->SysLib Log
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup()");

            // Go ahead and try to connect and communicate with the server.
            for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
            {
                // Same as the parameterless constructor, in the given session. The group is
                // created empty, with no transaction scope.
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a CheckAlive call to try to reset the Session if found now available.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                    }
                    else
                    {
                        // Create the object on the Server. Updates the OID and NotificationUpdate data items with informtion from the server.
                        LoadData(GetChannel().Create());

                        // It will now exist in cache, no need to check for it here.

                        SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                        break; // Service call was successful. Break from the retrycount looping.
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    // Some other type of error. This could be our own specific errors or some other type of error.
                    Logger.DoLog("UserGroup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// <para>Constructor. Create a new instance used to represent an existing object.</para>
        /// </summary>
        /// <param name="data">The data object containing the initial state.</param>
        /// <param name="parent">The new object's parent.</param>
        /// <param name="session">The session in which to create this object.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UserGroup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data, IObject parent, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, true, true);

            LoadData(data); // Make sure to call this after SetParent and adding to the parent's collection. LoadData resets the parent object according to the values in the Data contract.

            // Registered in the cache only after LoadData has set the OID.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para>Constructor. Create a new instance used to represent an existing object.</para>
        /// </summary>
        /// <param name="data">The data object containing the initial state.</param>
        /// <param name="parent">The new object's parent.</param>
        /// <param name="aid">The association the object uses to interface to the parent.</param>
        /// <param name="session">The session in which to create this object.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UserGroup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data, IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data); // Make sure to call this after SetParent and setting the Aid Identifier. LoadData resets the parent object according to the values in the Data contract.

            _aid = aid; // Association ID AFTER LoadData call!
            // Registration comes after LoadData, so the OID set there is already in place.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is used by the client to remotely add a UserGroup to the object tree.
        /// </summary>
        /// <param name="parent">The newly created objects parent.</param>
        /// <param name="notificationCreate">The notification with the current data model values on the server.</param>
        /// <param name="session">The session in which to create this object.</param>
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal UserGroup(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
        {
            // Order of steps: attach to the parent, set the object type, apply any update
            // notification carried with the create notification, build the Users list, and only
            // then register in the cache.
            SetParent(parent, false, true);

            // Update the object type (since it uses inheritance) to the type of this class.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.UserGroup);

            // If we have an NotificationUpdate change the values of the object properties to those of the NotificationUpdate (notificationCreate.notificationUpdate).
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // The Users list starts empty here and is not filled from the notification. Members
            // arrive through later create notifications for UserGroup_m_spUsers, which
            // ProcessCreateNotification routes into this list.
            _fieldUsers = new ListProxy<User>(SessionInstance, this, AssociationId.UserGroup_m_spUsers, false, true);

            _fieldUsers.ListAdding += OnUsersAdding;
            _fieldUsers.ListRemoving += OnUsersRemoving;
            _fieldUsers.ListClearing += OnUsersClearing;
            // Marked as loaded without a LoadData call. Its state comes only from the
            // notification.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// <para>Constructor. Create a new instance used to represent an existing object.</para>
        /// </summary>
        /// <param name="parent">The new object's parent.</param>
        /// <param name="aid">The association the object uses to interface to the parent.</param>
        /// <param name="session">The session in which to create this object.</param>
        internal UserGroup(IObject parent, AssociationId aid, ProxyArch.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);

            // Update the object type (since it uses inheritance) to the type of this class.
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.UserGroup);

            // This object is created empty: the Users list has no members until notifications or a
            // reload fill it.
            _fieldUsers = new ListProxy<User>(SessionInstance, this, AssociationId.UserGroup_m_spUsers, false, true);

            _fieldUsers.ListAdding += OnUsersAdding;
            _fieldUsers.ListRemoving += OnUsersRemoving;
            _fieldUsers.ListClearing += OnUsersClearing;
            // No LoadData call happens in this constructor. The association id is taken from the
            // argument as it is.
            _aid = aid; // Association ID AFTER LoadData call!
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors

        #region Load Methods

        /// <summary>
        /// <para>Load method. Loads the state of this object with the value in the data parameter.</para>
        /// </summary>
        /// <param name="data">The data object with the new object state.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data contracts of any other type are ignored without an error.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup myData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup;

            if (myData != null)
                LoadData(myData);
        }

        /// <summary>
        /// Load the data this object with the data sent to this method.
        /// </summary>
        /// <param name="data">The new object state.</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		[SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its state. Every later LoadData
                // call, including the one made by Reload, returns here without changing anything.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading UserGroup with OID: {0}", data.OID);

                // IsLoaded stays false while fields and the Users list are rebuilt, and becomes
                // true again only at the end of this method. An exception part-way through leaves
                // it false.
                IsLoaded = false;

                // If we find the oid in map, make it reload.
                if (data.OID < 0)
                {
                    // A negative OID that the session has mapped is replaced by its mapped value
                    // before anything is keyed on it. For example, if data.OID is -5 and MapOids
                    // maps -5 to 1234, this object takes OID 1234. An unmapped negative OID is
                    // kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID has to be set before base.LoadData and before the cache registrations
                // below, because they use the OID of this object.
                SetOid(data.OID);

                base.LoadData(data); // Have to load all values from baseclasses first

                // Both non-server caches are keyed by the OID that was just set.
                SessionInstance.ObjectCache.AddNonServerReference(OID, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                _fieldComment = data.Comment;
                _fieldName = data.Name;

                // First load. The Users list is built, the handlers that forward membership
                // changes to the server are attached, and the list is filled from Users_CR keyed
                // by record index. A null Users_CR leaves the list empty.
                if (_fieldUsers == null)
                {
                    _fieldUsers = new ListProxy<User>(SessionInstance, this, AssociationId.UserGroup_m_spUsers, false, true);
                    _fieldUsers.ListAdding += OnUsersAdding;
                    _fieldUsers.ListRemoving += OnUsersRemoving;
                    _fieldUsers.ListClearing += OnUsersClearing;
                    if (data.Users_CR != null)
                    {
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> keyValuePair in data.Users_CR)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User item = keyValuePair.Value;
                            int recordIdx = keyValuePair.Key;

                            User element = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User, User>(SessionInstance, item);
                            // Users_CR keys are record indexes. Each user is stored under its own
                            // key, so key order is kept in the list.
                            _fieldUsers.AddInternal(element, recordIdx); // Have to do straight add since GetOrCreateServer<U,T> may or may not have already added the item to the Users collection.
                        }
                    }
                }
                else
                {
                    // Add or activate item in collection
                    if (data.Users_CR != null)
                    {
                        // List to store objects that needs to be removed. This will only contain objects that is not referenced in data
                        List<User> removableElements = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User, User>(ref this._fieldUsers, data.Users);

                        // Resync on reload. removableElements starts as the local users not found
                        // in data.Users. Each entry in Users_CR is then matched to its proxy and
                        // placed at its record index. Whatever is still in removableElements after
                        // the loop is dropped.
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> keyValuePair in data.Users_CR)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User item = keyValuePair.Value;
                            int recordIdx = keyValuePair.Key;

                            User element = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User, User>(SessionInstance, item);

                            // This item will reside in a key collection will with a different recordIdx key. No two items (object instance) can exist in a collection
                            // with two slots with same key. It will therefore remove the existing one and add it with the new key.
                            if (!_fieldUsers.ContainsCollectionRecord(element, recordIdx))
                            {
                                // This element is already in Users but under a different record
                                // index. It is removed first and then re-added under recordIdx,
                                // because one instance cannot hold two key slots. For example, a
                                // user held at key 2 and now reported at key 5 ends up at key 5
                                // only. Taking it out of removableElements keeps the final sweep
                                // from removing it a second time.
                                if (_fieldUsers.Contains(element))
                                {
                                    _fieldUsers.RemoveInternal(element);
                                    removableElements.Remove(element);
                                }
                                _fieldUsers.AddInternal(element, recordIdx);
                            }
                        }

                        // Remove objects not referenced in data
                        foreach (User item in removableElements)
                        {
                            _fieldUsers.RemoveInternal(item);
                        }

                    }
                    else
                    {
                        // On a reload, a null Users_CR empties the local Users list.
                        _fieldUsers.ClearInternal();
                    }
                }

                if (IsResourceObject)
                {
                    // Resource objects are also kept in the static cache, which the early return
                    // at the top of this method relies on for later loads.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.UserGroup);
                // The completion hook runs while IsLoaded is still false, so it sees the object as
                // loading.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        #endregion Load Methods

        #region Reload method

        /// <summary>
        /// Reloads the attribute values of this object with data from the database.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup.Reload()");

            for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a CheckAlive call to try to reset the Session if found now available.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                    }
                    else
                    {
                        // The group is fetched again by OID, parent id and server object id, the
                        // same identity that every channel call here uses.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data = GetChannel().Reload(OID, ParentId, ServerObjectId);

                        // The retry loop repeats only the server fetch. LoadData then applies the
                        // result, so a resource object that is already loaded is left unchanged.
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                        break; // Service call was successful. Break from the retrycount looping.
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    // Some other type of error. This could be our own specific errors or some other type of error.
                    Logger.DoLog("UserGroup.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion Reload method

        #region Collection Delegates

        /// <summary>
        /// Event handler for remotely handling the ListAdding event of the Users collection. Not intended for client side use.
        /// <para>The collection containing the actual items does not exist locally on the client side. Any operation to this method
        /// should immediately trigger a call and pass the necessary information to the server.</para>
        /// </summary>
        /// <param name="sender">The list that will have the object added.</param>
        /// <param name="args">The argument to pass to the method intended to handle this event.</param>
        /// <returns>-1 if operation is successful and 0 or higher if a processing exception occurs while processing the operation on the host.</returns>
        private int OnUsersAdding(object sender, ListChangeArgs args)
        {
            int errorCode = -1;
            // Each membership change runs as its own transaction, and there is no retry loop
            // around it. Communication errors pass straight back to the list operation.
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Item);
                // The server's result becomes the handler's return value: -1 means success, and 0
                // or higher is an error code.
                errorCode = GetChannel().UsersAdd2(OID, ParentId, ServerObjectId, ((User) args.Item).OID);

                transaction.Commit();
            }
            return errorCode;
        }

        /// <summary>
        /// Event handler for remotely handling the ListRemoving event of the Users collection. Not intended for client side use.
        /// <para>The collection containing the actual items does not exist locally on the client side. Any operation to this method
        /// should immediately trigger a call and pass the necessary information to the server.</para>
        /// </summary>
        /// <param name="sender">The list that will have the object removed.</param>
        /// <param name="args">The argument to pass to the method intended to handle this event.</param>
        /// <returns>-1 if operation is successful and 0 or higher if a processing exception occurs while processing the operation on the host.</returns>
        private int OnUsersRemoving(object sender, ListChangeArgs args)
        {
            int errorCode = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // UsersRemove returns no code. This handler returns -1 whenever the call does not
                // throw.
                GetChannel().UsersRemove(OID, ParentId, ServerObjectId, ((User)args.Item).OID);

                transaction.Commit();
            }
            return errorCode;
        }

        /// <summary>
        /// Event handler for remotely handling the ListClearing event of the Users collection. Not intended for client side use.
        /// <para>The collection containing the actual items does not exist locally on the client side. Any operation to this method
        /// should immediately trigger a call and pass the necessary information to the server.</para>
        /// </summary>
        /// <param name="sender">The list that will have the objects cleared.</param>
        /// <param name="args">The argument to pass to the method intended to handle this event.</param>
        /// <returns>-1 if operation is successful and 0 or higher if a processing exception occurs while processing the operation on the host.</returns>
        private int OnUsersClearing(object sender, ListChangeArgs args)
        {
            int errorCode = -1;
            using (TransactionScope transaction = new TransactionScope(SessionInstance))
            {
                // UsersClear returns no code. This handler returns -1 whenever the call does not
                // throw.
                GetChannel().UsersClear(OID, ParentId, ServerObjectId);

                transaction.Commit();
            }
            return errorCode;
        }

        #endregion Collection Delegates

        #region Attribute Properties

        /// <summary>
        /// <para>Sets or gets the Comment for this type. This property represents Description of the usergroup. It is mapped to the Domain Model property UserGroup.Comment.</para>
        /// </summary>
        /// <value>This property supports/returns the following type of values.
        /// <para>A System.String value defining the current value of the attribute for this object.</para>
        /// </value>
        [RangeValue(150)]
        [DefaultValue("")]
        [Documentation(@"Description of the usergroup.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Comment
        {
            get
            {
                return _fieldComment;
            }
            set
            {
                // Assigning the current value does nothing: there is no server call, no undo entry
                // and no transaction.
                if (string.Equals(_fieldComment, value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    // Go ahead and try to connect and communicate with the server.
                    for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a CheckAlive call to try to reset the Session if found now available.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                            }
                            else
                            {
                                // The order is server first, then the undo record, then the local
                                // field. If set_Comment throws, no rollback entry is written and
                                // _fieldComment keeps its old value. For example, changing "A" to
                                // "B" sends "B" to the server, records "A" for undo, and then
                                // stores "B".
                                GetChannel().set_Comment(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldComment, PropertyId.UserGroup_Comment, this);

                                _fieldComment = value;

                                SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                                break; // Service call was successful. Break from the retrycount looping.
                            }
                        }
                        catch (CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                        }
                        catch (SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Some other type of error. This could be our own specific errors or some other type of error.
                            Logger.DoLog("UserGroup:string Comment: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    // The transaction is committed after the retry loop, once the server has
                    // accepted the new comment.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns the collection containing the objects referenced by the Users collection.
        /// <para>This property provides the following details.</para>
        /// <para>The following summary defines the remote collection type for which this collection maps. </para>
        /// <para>Type: Key collection of n associated User instances</para>
        /// <para>This collection provides the following methods for adding and removing elements (The objects need already exists in the server database object model,
        /// see constructors on the proxy classes.</para>
        /// <para>This class has the following events which can processed for this collection.</para>
        /// <para>1. ListAdding. Raised before any server comparisons are done an immediately before an object is added to the collection.</para>
        /// <para>2. ListAdded. Raised after a successful call is confirmed from the server and after the element was added to the collection.</para>
        /// <para>3. ListRemoving. Raised before any server comparisons are done and immediately before an object is removed from the collection.</para>
        /// <para>4. ListRemoved. Raised after a successful call is confirmed from the server and after the element was removed from the collection.</para>
        /// <para>5. ListClearing. Raised before any server comparisons are done and immediately before all elements in the collection are removed.</para>
        /// <para>6. ListCleared. Raised after a successful call is confirmed from the server and after all elements in the collection are removed.</para>
        /// <para>7. ListSet. Raised if one of the following operations was successful.AddRange In place specified index has been set Add Range is called UnModified.</para>
        /// </summary>
        /// <value>This property supports value assignment to the following types.
        /// <para>Multi-Key collection containing associated User instances</para>
        /// </value>
        [Documentation(@"The set of users that are members of this group")]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("User", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<User> Users
        {
            get { return _fieldUsers; }
        }

        #region Attribute fields and backing properties
        /// <summary>
        /// Both strings start as "", matching [DefaultValue("")], so the setters compare against a
        /// string before the first load.
        /// </summary>
        private string _fieldComment = "";

        private string _fieldName = "";

        /// <summary>
        /// The list stays null until a constructor or LoadData creates it, which is why every
        /// finder checks it for null.
        /// </summary>
        ListProxy<User> _fieldUsers;

        /// <summary>
        /// <para>Sets or gets the Name for this type. This property represents Name of the usergroup. It is mapped to the Domain Model property UserGroup.Name.</para>
        /// </summary>
        /// <value>This property supports/returns the following type of values.
        /// <para>A System.String value defining the current value of the attribute for this object.</para>
        /// </value>
        [RangeValue(150)]
        [DefaultValue("")]
        [Documentation(@"Name of the usergroup.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                // Assigning the current name skips the server call and leaves no undo entry.
                if (string.Equals(_fieldName, value))
                    return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    // Go ahead and try to connect and communicate with the server.
                    for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // Force a CheckAlive call to try to reset the Session if found now available.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                            }
                            else
                            {
                                // Same order as Comment: the server call, then the undo record of
                                // the old name, then the local field.
                                GetChannel().set_Name(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldName, PropertyId.UserGroup_Name, this);

                                _fieldName = value;

                                SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                                break; // Service call was successful. Break from the retrycount looping.
                            }
                        }
                        catch (CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                        }
                        catch (SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            // Some other type of error. This could be our own specific errors or some other type of error.
                            Logger.DoLog("UserGroup:string Name: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        #endregion Attribute fields and backing properties

        #endregion Attribute Properties

        #region On_Associations

        /// <summary>
        /// <para>The method sends notification that an association (user association) has been changed (New or different object instance).</para>
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup.OnUpdatedAssociation()");

            for (int retryAttemptIdx = 0; retryAttemptIdx < SessionInstance.MaxNumberOfRetryAttempts; retryAttemptIdx++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // Force a CheckAlive call to try to reset the Session if found now available.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptIdx); // May or many not be able to reset SessionInstance.HasSessionFailed depending upon the network connectivity to the Server.
                    }
                    else
                    {
                        // Tells the server which association, _aid, has changed, with the same
                        // retry pattern used by the property setters.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);

                        SessionInstance.IsServiceAlive = true; // By getting this call come through alive we should be live now.
                        break; // Service call was successful. Break from the retrycount looping.
                    }
                }
                catch (CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryAttemptIdx, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    // Some other type of error. This could be our own specific errors or some other type of error.
                    Logger.DoLog("UserGroup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion On_Associations

		#region Channel Specific Methods

        /// <summary>
        /// <para>Returns the IUserGroup channel for the communication with the server.</para>
        /// </summary>
		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUserGroup GetChannel()
        {
            // The IUserGroup channel is fetched from the session manager for this object's session
            // on every call, and is never kept in a field.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IUserGroup>("IUserGroup", SessionInstance);
        }
        /// <summary>
        /// Exposing service object here.
        /// </summary>
        Object IProxy.GetProxy()
        {
            // Gives IProxy callers the same service channel that this class uses.
            return GetChannel();
        }

        #endregion Channel Specific Methods

        #region IProxy Members

        #region Notifications

        /// <summary>
        /// Updates the UserGroup object instance with new Create data from the server.
        /// </summary>
        /// <param name="notificationCreate">The data object with the new create state from the server.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only create notifications for the Users association are handled here. All others go
            // to the custom hook.
            AssociationId aid = (AssociationId) notificationCreate.AID_Int;
            switch (aid)
            {
                case AssociationId.UserGroup_m_spUsers:
                    _fieldUsers.ProcessCreateNotification(notificationCreate);
                    return; // EXIT
            }
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Processes a delete sub object notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The Oid of the object to be deleted</param>
        /// <returns>True if the object was found, false if not</returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The Users list gets the first chance at a delete notification. The custom hook runs
            // only if the list did not contain the object.
            if (_fieldUsers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Updates the UserGroup object instance with new Update data from the server.
        /// </summary>
        /// <param name="notificationUpdate">The data object with the new update state from the server.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, and each one carries its own version, which is passed
            // on with the new value.
            foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
            {
                int version = notificationUpdatePacket.Version;
                switch((PropertyId) notificationUpdatePacket.PropertyId_Int)
                {
                    case PropertyId.UserGroup_Comment:
                        SetVersionAndUpdate(PropertyId.UserGroup_Comment, version, ref _fieldComment, (string) notificationUpdatePacket.NewValue);
                        break;
                    case PropertyId.UserGroup_Name:
                        SetVersionAndUpdate(PropertyId.UserGroup_Name, version, ref _fieldName, (string) notificationUpdatePacket.NewValue);
                        break;
                    // Property ids that this class does not own go to the custom update hook.
                    default:
                        OnCustomProcessUpdateNotification(notificationUpdatePacket);
                        break;
                }
            }
        }

        #endregion Notifications

        #region Cache related methods

        /// <summary>
        /// Find the object using an Object Identifier (OID). This method will return
        /// a reference to this object only if not found in child objects.
        /// <para>NOTE: This method does not create a remote call.</para>
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <returns>The IObject if the OID is found local.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliclyvisiblemethods")]
        public override IObject FindObject(int nOid)
        {
            IObject proxyObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:FindObject({0})", nOid, OID);

            try
            {
                proxyObject = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // This log entry is written whether or not debug logging is on, and also when the
                // search threw an exception.
                if (proxyObject != null)
                    Logger.DoLog("UserGroup[{2}].FindObject({0}) found object type: {1}", nOid, proxyObject.GetType().Name, OID);
                else
                    Logger.DoLog("UserGroup[{1}].FindObject({0}) did not find Object", nOid, OID);
            }

            return proxyObject;
        }

        /// <summary>
        /// Find the object using an Object Identifier (OID). This method will
        /// return a reference to this object or any object in the child object hierarchy.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <returns>The IObject if the OID is found local.</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliclyvisiblemethods")]
        public override IObject FindObjectDeep(int nOid)
        {
            IObject proxyObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:FindObjectDeep({0})", nOid, OID);

            try
            {
                proxyObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (proxyObject != null)
                    Logger.DoLog("UserGroup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, proxyObject.GetType().Name, OID);
                else
                    Logger.DoLog("UserGroup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }

            return proxyObject;
        }

        /// <summary>
        ///  Gets all Server Objects in the hierarchy and returns them in the dictServerObjects Dictionary.
        ///  Inserts the server object along with a "tree level" entry
        /// 
        ///  Tree Level 0 indicates the current server object
        ///  Tree Level 1 indicates a referenced server object
        ///  Tree Level 2 indicates a referenced sub object
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates if only loaded objects should be included</param>
        /// <param name="nHierarchyLevel">Indicates a tree level</param>
        /// <param name="dictServerObjects">Returns the list in a dictionary</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliclyvisiblemethods")]
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The count is logged in the finally block, so it is written even when the walk
                // threw an exception.
                Logger.DoLog("UserGroup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all sub objects in the hierarchy.
        /// </summary>
        /// <param name="childObjects">Returns the list of sub objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// This method is used to find a server object given a server object id that is embedded in the object.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID</param>
        /// <returns>IObject object or null if not found</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliclyvisiblemethods")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject proxyObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:FindServerObject({0})", nServerObjectId, OID);

            try
            {
                proxyObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (proxyObject != null)
                    Logger.DoLog("UserGroup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, proxyObject.GetType().Name, OID);
                else
                    Logger.DoLog("UserGroup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }

            return proxyObject;
        }

        /// <summary>
        /// This method is used to determine if an object is referenced within the object hierarchy
        /// under this object.
        /// </summary>
        /// <param name="nOid">Object identifier to find reference to</param>
        /// <returns>True if the object ID is found as a reference, otherwise False</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliclyvisiblemethods")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:IsReferencedInHierarchy({0})", nOid, OID);

            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                // The result is logged in the finally block, and on an exception it logs false.
                Logger.DoLog("UserGroup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID);
            }

            return bReferenced;
        }

        #endregion Cache related methods

        #endregion IProxy Members

        #region IUndo Members

        /// <summary>
        /// Undo the action stored in the undo operation object passed in.
        /// </summary>
        /// <param name="operation">Server side object that contains the previous value for the requested change.</param>
		[SuppressMessage("Microsoft.Design", "CA1062:Validateargumentsofpubliclyvisiblemethods")]
        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used. Undo swaps the stored previous
            // value back into the local field and makes no server call.
            UndoProperty undoProperty = operation[0]; // This is limited to a single property for now.
            PropertyId propId = undoProperty.Id;
            object oPreviousValue = undoProperty.Value;

            switch (propId)
            {
                case PropertyId.UserGroup_Comment:
                {
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldComment + "] Orig Value = [" + oPreviousValue + "].", "Undo");
                    // Swap: the field gets the previous value, and oPreviousValue holds the value
                    // it replaced. For example, with Comment at "B" and a recorded value of "A",
                    // Comment becomes "A" and oPreviousValue becomes "B".
                    object switchVar1 = _fieldComment;
                    _fieldComment = (string) oPreviousValue;
                    oPreviousValue = switchVar1;
                    break;
                }
                case PropertyId.UserGroup_Name:
                {
                     Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldName + "] Orig Value = [" + oPreviousValue + "].", "Undo");
                    object switchVar2 = _fieldName;
                    _fieldName = (string) oPreviousValue;
                    oPreviousValue = switchVar2;
                    break;
                }
                default:
                    // Properties that are not handled above go to the custom undo hook together
                    // with the recorded value.
                    oPreviousValue = OnCustomUndo(propId, oPreviousValue); // Pass value not returned to the Property OnCustomUndo method
                    break;
            }
        }

        #endregion IUndo Members

        #region IProxy OverRidable Methods

        /// <summary>
        /// Internal method to Find an object using an Object Identifier (OID). This method will return
        /// a reference to this object only if not found in child objects.
        /// <para>NOTE: This method does not create a remote call.</para>
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <returns>The IObject if the OID is found local.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Search order: this object, then the users in the list, then the list object
                // itself by its own OID, and finally the custom hook.
                if (OID == nOid)
                    return this;

                IObject findObject = null;

                if (_fieldUsers != null)
                {
                    findObject = ((InternalIObject) _fieldUsers).InternalFindObject(nOid);
                    if (findObject != null)
                        return findObject;

                    // The Users list has an OID of its own and can be the object that is found.
                    if (((IObject) _fieldUsers).OID == nOid)
                        return _fieldUsers;
                }

                findObject = OnInternalFindObject(nOid);
                return findObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Internal method to and returns if the specified OID points to a reference within it.
        /// </summary>
        /// <param name="nOid">Object Identifier</param>
        /// <returns>The IObject if the OID is found local.</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject findObject = null;

                // Same search order as InternalFindObject, with the deep search applied to the
                // list's contents.
                if (OID == nOid)
                    return this;

                if (_fieldUsers != null)
                {
                    findObject = ((InternalIObject) _fieldUsers).InternalFindObjectDeep(nOid);
                    if (findObject != null)
                        return findObject;

                    if (((IObject) _fieldUsers).OID == nOid)
                        return _fieldUsers;
                }

                findObject = OnInternalFindObjectDeep(nOid);
                return findObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// This method is used to find a server object given a server object id that is embedded in the object.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID</param>
        /// <returns>IObject object or null if not found</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject findObject = null;

                // This object is not checked itself. Only the Users list and the custom hook are
                // searched for the server object id.
                if (_fieldUsers != null)
                {
                    findObject = ((InternalIObject) _fieldUsers).InternalFindServerObject(nServerObjectId);
                    if (findObject != null)
                        return findObject;
                }

                findObject = OnInternalFindServerObject(nServerObjectId);
                return findObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// This method is used to get all Server Objects within the object hierarchy (at lower levels) relative
        /// to this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// If true, return only those objects which are loaded in the client proxy,
        /// otherwise return all objects known to the server regardless of
        /// whether they are loaded in the proxy or not.  Set bOnlyIncludeLoaded
        /// to FALSE to get entire list of server objects.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Indicates the number of hierarchical levels we are at.
        /// 
        /// For each server object, the proxy calls this API to obtain a list of all proxy objects (children) associated
        /// with the server object.
        /// 
        /// Tree Level 0 indicates the current server object
        /// Tree Level 1 indicates a referenced server object
        /// Tree Level 2 indicates a referenced sub object
        /// </param>
        /// <param name="dictServerObjects">
        /// If the proxy is NamedObject, it then requests the remote server to get all the ServerObject identifiers
        /// that the proxy should know about.
        /// </param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before children are visited. When called with level 0, the
                // Users list and its contents see level 1.
                nHierarchyLevel++;

                // Resource lists are not walked for child server objects.
                if (_fieldUsers != null && !((IObject) _fieldUsers).IsResourceObject)
                    ((InternalIObject) _fieldUsers).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// This method is used to get all sub objects within the object hierarchy (at lower levels) relative
        /// to this object.
        /// </summary>
        /// <param name="childObjects">The list to add the sub objects to</param>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, before its sub objects.
                childObjects.Add(this);

                // Resource and named lists are skipped. Only a plain Users list is walked for sub
                // objects.
                if (_fieldUsers != null && !((IObject) _fieldUsers).IsResourceObject && !((IObject) _fieldUsers).IsNamedObject)
                    ((InternalIObject) _fieldUsers).InternalGetChildSubObjects(childObjects);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// This method is used to determine if an object is referenced within the object hierarchy
        /// under this object.
        /// </summary>
        /// <param name="nOid">Object identifier to find reference to</param>
        /// <returns>True if the object ID is found as a reference, otherwise False</returns>
		[SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
		[SuppressMessage("Microsoft.Design", "CA1031:CatchGeneralExceptionTypes")]
		[SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Same order as the finders: this OID, then the list's contents, then the list's
                // own OID, then the hook.
                if (OID == nOid)
                    return true;

                if (_fieldUsers != null)
                {
                    if (((InternalIObject) _fieldUsers).InternalIsReferencedInHierarchy(nOid))
                        return true;

                    if (((IObject) _fieldUsers).OID == nOid)
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("UserGroup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion IProxy OverRidable Methods
    }
}
