using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using ServiceInterface = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable()]
    public sealed class UserGroup :
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
        IDeserializationCallback,
        IProxy,
        IUndo
    {
		#region Code attention, Design Model changes will remove markers
//BEGIN ConstructorSessionClassic //CODE_BLOCK:ID_DBKEY_6-0-81-433

        /// <summary>
        /// Initializes the UserGroup.
        /// </summary>
        /// <param name="strComment">The comment of the new Object to be created</param>
        /// <param name="strName">The name of the new Object to be created</param>
        /// <remarks>This is the default constructor for UserGroup that make create a new object on the adapter.  It should only be used when there is only one adapter connection (otherwise it would not be possible to know which adapter this new object is supposed to be created on).  But if more than one adapter connection is needed, then use the constructor with the session argument.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserGroup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public UserGroup( System.String strComment ,  System.String strName    )
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup(strComment,strName)");
            // The scope is committed only after the loop. When an exception propagates, the scope
            // is disposed without Commit.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // Retry loop shared by every server call in this class. Communication and socket
                // failures are passed to HandleCommunicationError together with the counter by
                // reference. Any other exception is logged and rethrown at once. If
                // MaxNumberOfRetryAttempts is zero or less, the loop body never runs.
                int retryCounter = 0;
                lock (LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // When the service is marked dead, a liveness check runs first and the
                            // loop restarts without making the call. During session initialisation
                            // the call is attempted anyway, since the alive flag may not be set
                            // yet.
                            if (!this.SessionInstance.IsServiceAlive)
                            {
                                if (!this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                    continue;
                                }
                            }

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup newParameters = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup();
                            if ( strComment != null) newParameters.Comment = strComment;
                            if ( strName != null) newParameters.Name = strName;
                            // Null arguments are not copied, so the data object keeps whatever
                            // defaults it has for those fields.
                            LoadData(GetChannel().CreateWithInitialData(newParameters));
                            // A successful call proves the channel works, so the alive flag is
                            // restored for later calls.
                            this.SessionInstance.IsServiceAlive = true;
                            break; // successful, drop out
                        }
                        catch (CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                        }
                        catch (SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                        }
                        catch (Exception GenericException)
                        {
                            Logger.DoLog("UserGroup(string strComment,string strName): Got exception!", Logger.LogLevel.Error, GenericException);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
//END ConstructorSessionClassic //CODE_BLOCK:ID_DBKEY_6-0-81-433

//BEGIN ConstructorSessionNormal //CODE_BLOCK:ID_DBKEY_6-0-84-422
		/// <summary>
        /// Initializes the UserGroup.
        /// </summary>
        /// <param name="strComment">The comment of the new Object to be created</param>
        /// <param name="strName">The name of the new Object to be created</param>
        /// <param name="session">The session instance used in this constructor</param>
        /// <remarks>This constructor lets you specify the Session that this object is based on.  This is necessary if you are connecting to more than one SPI adapter at a time and you need to have a fixed SPIAdapterId or ServiceAddress.  The latter is necessary if you are connecting to a single Moniker.  In that case, the session's ServiceAddress should refer to the SPI machine's actual Service address and not the Moniker name.</remarks>
        public UserGroup( System.String strComment ,  System.String strName    ,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup(strComment,strName)");
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int retryCounter = 0;
                lock (LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive)
                            {
                                if (!this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                    continue;
                                }
                            }

                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup newParameters = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup();
                            if ( strComment != null) newParameters.Comment = strComment;
                            if ( strName != null) newParameters.Name = strName;
                            LoadData(GetChannel().CreateWithInitialData(newParameters));
                            this.SessionInstance.IsServiceAlive = true;
                            break; // successful, drop out
                        }
                        catch (CommunicationException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                        }
                        catch (SocketException exc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                        }
                        catch (Exception GenericException)
                        {
                            Logger.DoLog("UserGroup(string strComment,string strName, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, GenericException);
                            throw;
                        }
                    }
                }
                scope.Commit();
            }
        }
//END ConstructorSessionNormal //CODE_BLOCK:ID_DBKEY_6-0-84-422

//BEGIN ConstructorSessionDeserialization //CODE_BLOCK:ID_DBKEY_6-0-87-235
void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Deserialized instances are bound to the session reserved for deserialization. They
            // are not bound to the session they were serialized from.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if(this._session != null)
            {
                if(this.IsResourceObject)
                {
                    // Resource objects are re-registered under their OID so that lookups through
                    // the cache find this restored instance.
                    this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }
            }
            // Parent links are not restored by deserialization itself and are rebuilt here once
            // the object graph exists.
            this.SetParentsAfterDeserialization();
        }

//END ConstructorSessionDeserialization //CODE_BLOCK:ID_DBKEY_6-0-87-235

//BEGIN ConstructorListManyClassic //CODE_BLOCK:ID_DBKEY_6-0-78-655
		/// <summary>
        /// Default constructor for the UserGroup.
        /// </summary>
        /// <remarks>This is the default constructor for UserGroup that make create a new object on the adapter.  It should only be used when there is only one adapter connection (otherwise it would not be possible to know which adapter this new object is supposed to be created on).  But if more than one adapter connection is needed, then use the constructor with the session argument.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use UserGroup(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public UserGroup() 
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup()");
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive)
                        {
                            if (!this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }
                        }

                        LoadData(GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break; // successful, drop out
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (Exception GenericException)
                    {
                        Logger.DoLog("UserGroup(): Got exception!", Logger.LogLevel.Error, GenericException);
                        throw;
                    }
                }
            }
        }
//END ConstructorListManyClassic //CODE_BLOCK:ID_DBKEY_6-0-78-655

//BEGIN ConstructorListManyNormal //CODE_BLOCK:ID_DBKEY_6-0-78-656
		/// <summary>
        /// Default constructor for the UserGroup.
        /// </summary>
        /// <param name="session">The session instance used in this constructor</param>
        /// <remarks>This constructor lets you specify the Session that this object is based on.  This is necessary if you are connecting to more than one SPI adapter at a time and you need to have a fixed SPIAdapterId or ServiceAddress.  The latter is necessary if you are connecting to a single Moniker.  In that case, the session's ServiceAddress should refer to the SPI machine's actual Service address and not the Moniker name.</remarks>
        public UserGroup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup()");
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive)
                        {
                            if (!this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }
                        }

                        LoadData(GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break; // successful, drop out
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (Exception GenericException)
                    {
                        Logger.DoLog("UserGroup(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, GenericException);
                        throw;
                    }
                }
            }
        }

//END ConstructorListManyNormal //CODE_BLOCK:ID_DBKEY_6-0-78-656

//BEGIN ConstructorDataParentId //CODE_BLOCK:ID_DBKEY_6-0-78-657

		/// <summary>
        /// Constructor for the UserGroup that takes the corresponding data object.
        /// </summary>
        /// <param name="session">The session instance used in this constructor</param>
        /// <param name="data">The data object is used for the initialization</param>
        /// <param name="parent">The parent object for this object</param>
        internal UserGroup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            
			// The parent is set before LoadData, so that loading and the cache registration below
			// already see it. This constructor passes true as the second SetParent argument, while
			// the other internal constructors pass false.
			SetParent(parent, true, true);
            LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

//END ConstructorDataParentId //CODE_BLOCK:ID_DBKEY_6-0-78-657

//BEGIN ConstructorDataParentIdNAId //CODE_BLOCK:ID_DBKEY_230598-493

		/// <summary>
        /// Constructor for the UserGroup that takes the corresponding data object.
        /// </summary>
        /// <param name="session">The session instance used in this constructor</param>
        /// <param name="data">The data object is used for the initialization</param>
        /// <param name="parent">The parent object for this object</param>
        internal UserGroup(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored only after LoadData. It is the value
            // OnUpdatedAssociation later sends to the server.
            _aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

//END ConstructorDataParentIdNAId //CODE_BLOCK:ID_DBKEY_230598-493

//BEGIN ConstructorParentNotificationCreate //CODE_BLOCK:ID_DBKEY_6-0-78-658
        /// <summary>
        /// Constructor for the UserGroup that takes the corresponding notification object.
        /// </summary>
        /// <param name="session">The session instance used in this constructor</param>
        /// <param name="notificationCreate">The notification is used for the initialization</param>
        /// <param name="parent">The parent object for this object</param>
        internal UserGroup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
        {
            
			SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.UserGroup);
            // An optional update notification bundled with the create notification is applied
            // before the user list exists. Only Name and Comment packets are expected to reach the
            // fields here.
            if (notificationCreate.NotificationUpdate != null) //if NotificationUpdate are populated
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            // Objects created from a notification or a bare parent/aid start with an empty user
            // list. They are marked loaded without a server round trip.
            _fieldUsers = new ListProxy<User>(SessionInstance, this, AssociationId.UserGroup_m_spUsers, false, true);
            _fieldUsers.ListAdding += OnUsersAdding;
            _fieldUsers.ListRemoving += OnUsersRemoving;
            _fieldUsers.ListClearing += OnUsersClearing;
            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

//END ConstructorParentNotificationCreate //CODE_BLOCK:ID_DBKEY_6-0-78-658

//BEGIN ConstructorParentNAId //CODE_BLOCK:ID_DBKEY_230598-495
/// <summary>
        /// Constructor for the UserGroup for a given parent object and association id (Aid).
        /// </summary>
        /// <param name="session">The session instance used in this constructor</param>
        /// <param name="parent">The parent object for this object</param>
        /// <param name="aid">The AssociationId to the parent</param>
        internal UserGroup(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            
			SetParent(parent, false, true);

			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.UserGroup);
			_fieldUsers = new ListProxy<User>(SessionInstance, this, AssociationId.UserGroup_m_spUsers, false, true);
			_fieldUsers.ListAdding += OnUsersAdding;
            _fieldUsers.ListRemoving += OnUsersRemoving;
            _fieldUsers.ListClearing += OnUsersClearing;
            _aid = aid;
            IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

//END ConstructorParentNAId //CODE_BLOCK:ID_DBKEY_230598-495

//BEGIN ConstructorDataLoadAll //CODE_BLOCK:ID_DBKEY_6-0-78-659
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored silently.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup tmpData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup;
            if (tmpData != null)
                LoadData(tmpData);
        }

        /// <summary>
        /// Loading all attributes and associated child objects.
        /// </summary>
        /// <param name="data">The data object is used for the initialization</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup data)
        {
            lock (LockObject)
            {
                // Resource objects are loaded only once. A later LoadData on an already loaded
                // resource object keeps the current values and ignores the incoming data. The
                // first load still runs in full, because some properties are only initialised
                // here.
                if (IsLoaded && IsResourceObject)
                {
                    // Already loaded, so don't bother.
                    // Note: we need to load it first time because there could be properties
                    // that were never initialized.
                    return;
                }

                Logger.DoLog("Loading UserGroup with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the whole reload and is set back to true only at the
                // end. If anything in between throws, the object is left marked as not loaded.
                IsLoaded = false;
                
                // Server-assigned OIDs can replace temporary negative client OIDs. A negative OID
                // that already has an entry in MapOids is swapped for its mapped value before
                // SetOid, so the proxy and the cache key agree with what the session now uses.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerReference(OID_Long, this);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                
                _fieldName = data.Name;
            
                _fieldComment = data.Comment;
            
				
                // First load: create the list proxy and wire the handlers that forward
                // user-initiated changes to the server. Items loaded below go in through
                // AddInternal, so no server calls are made.
                if (_fieldUsers == null)
                {
				    _fieldUsers = new ListProxy<User>(SessionInstance, this, AssociationId.UserGroup_m_spUsers, false, true);
            		_fieldUsers.ListAdding += OnUsersAdding;
                    _fieldUsers.ListRemoving += OnUsersRemoving;
                    _fieldUsers.ListClearing += OnUsersClearing;
                    if (data.Users_CR_Long != null)
                    {
                        foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> keyValuePair in data.Users_CR_Long)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User noun = keyValuePair.Value;
                            Int64 Token = keyValuePair.Key;
                            // Reuses an existing User proxy from the session where
                            // GetOrCreateServer finds one, so the same user is shared rather than
                            // duplicated across groups.
                            User instance = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User, User>(SessionInstance, noun);
                            _fieldUsers.AddInternal(instance, Token);
                        }
                    }


                }
                else
                {
                    if (data.Users_CR_Long != null)
                    {
						// Reconciles the existing user list with the server's list instead of
						// rebuilding it. That keeps the same ListProxy instance and its event
						// handlers. The helper is expected to return the users that are no longer
						// present in the incoming data.
						List<User> itemToBeRemoved = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User, User>(ref _fieldUsers, data.Users);

                        // Items that needs to be Added or Updated
                        foreach (KeyValuePair<long, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User> keyValuePair in data.Users_CR_Long)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User noun = keyValuePair.Value;
                            Int64 Token = keyValuePair.Key;
                            User instance = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.User, User>(SessionInstance, noun);
                            // A user whose collection record (instance plus token) is already
                            // present is left untouched.
                            if (!_fieldUsers.ContainsCollectionRecord(instance, Token))
                            {
                                // The same user arrived with a different token. It is removed and
                                // re-added under the new token. It is also taken out of
                                // itemToBeRemoved, so the final removal loop does not drop the
                                // entry just re-added.
                                if (_fieldUsers.Contains(instance))
                                {
                                    _fieldUsers.RemoveInternal(instance);
                                    itemToBeRemoved.Remove(instance);
                                }
				                // The Internal variants change only the local list. They do not
				                // raise ListAdding or ListRemoving, so the server is not called
				                // back while applying its own data.
				                _fieldUsers.AddInternal(instance, Token);
                            }
                        }

                        foreach (User instance in itemToBeRemoved)
                        {
                            _fieldUsers.RemoveInternal(instance);
                        }

                    }
					else
                    {
                        // A null Users_CR_Long on an already loaded object empties the local list.
                        // On a first load, a null leaves the new list empty.
                        _fieldUsers.ClearInternal();
                    }
                }
                
				// Resource objects are also registered in the static cache. That is the same
				// registration OnDeserialization performs for restored instances.
				if (this.IsResourceObject)
				{
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

	            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.UserGroup);
                // Runs after all fields and the user list are populated, so completion handlers
                // see the final state.
                OnLoadDataComplete(data);
                IsLoaded = true;

            }
        }
//END ConstructorDataLoadAll //CODE_BLOCK:ID_DBKEY_6-0-78-659

//BEGIN MethodReload //CODE_BLOCK:ID_DBKEY_6-0-77-695

		/// <summary>
        /// Reload this Object instance.
        /// </summary>
        public override void Reload()
        {            
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup.Reload()");
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive)
                        {
                            if (!this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }
                        }

                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup newParameters = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
                        LoadData(newParameters);
						this.SessionInstance.IsServiceAlive = true;
						break; // successful, drop out
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (Exception GenericException)
                    {
                        Logger.DoLog("UserGroup.Reload(): Got exception!", Logger.LogLevel.Error, GenericException);
                        throw;
                    }
                }
            }
        }
//END MethodReload //CODE_BLOCK:ID_DBKEY_6-0-77-695
        #endregion
        #region  Code temporary for backwards compact - Ensure UserControls work Properly
		private long OnUsersAdding(Object sender, ListChangeArgs args)
		{
			long Index = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Checks that the user proxy belongs to the same session before it is sent to this
				// object's channel.
				ValidateObjectSessionInstances(args.Item);
				lock (LockObject)
				{

				    // The server assigns the position of the added user, and that index is
				    // returned to the list proxy. Removing and clearing always return -1.
				    Index = GetChannel().UsersAdd2_Long(OID_Long,ParentId_Long,ServerObjectId,((User)args.Item).OID_Long);
				}
				scope.Commit();
			}
			return Index;
		}
        private long OnUsersRemoving(Object sender, ListChangeArgs args)
        {
            long Index = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
				    GetChannel().UsersRemove_Long(OID_Long,ParentId_Long,ServerObjectId,((User)args.Item).OID_Long);
                }
                scope.Commit();
            }
            return Index;
        }
        private long OnUsersClearing(Object sender, ListChangeArgs args)
        {
            long Index = -1;
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                lock (LockObject)
                {
				    GetChannel().UsersClear_Long(OID_Long,ParentId_Long,ServerObjectId);
                }
                scope.Commit();
            }
            return Index;
        }
        #endregion
		#region Code attention, Design Model changes will remove markers 
//BEGIN PropertyPrimitveList //CODE_BLOCK:ID_DBKEY_6-0-77-694

		private ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.User> _fieldUsers;
		/// <summary>
        /// The set of users that are members of this group
        /// </summary>
		[Documentation("The set of users that are members of this group")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("User", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject,PropertyId.UserCollection_Token1)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.User> Users
		{
			get
			{
				return _fieldUsers;
			}
		}

//END PropertyPrimitveList //CODE_BLOCK:ID_DBKEY_6-0-77-694
//BEGIN PropertySimple //CODE_BLOCK:ID_293653-1102
		private System.String _fieldName = "";

		/// <summary>
        /// Name of the usergroup.
        /// </summary>
		[Documentation("Name of the usergroup.")]
		[RangeValue(150)]
		[DefaultValue("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public System.String Name
        {
    	    get
    	    {
        	    return _fieldName;
    	    }
            set
    	    {
                // Setting the current value again makes no server call and records no rollback
                // entry. The static string.Equals compares by value and accepts a null field. Null
                // is not equal to "", so it goes through to the server.
                if (string.Equals(_fieldName, value))
                    return;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive)
                                {
                                    if (!this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                        continue;
                                    }
                                }

								// The server is updated first. The rollback entry and the local
								// field change only after that call returns. A failed call
								// therefore leaves the local value and the undo history unchanged.
								GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                                // The rollback manager records the old value. IUndo.Undo below
                                // restores it for this PropertyId.
                                RollbackManager.Set(_fieldName, PropertyId.UserGroup_Name, this);
                                _fieldName = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break; // successful, drop out
                            }
                            catch (CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                            }
                            catch (Exception GenericException)
                            {
                                Logger.DoLog("UserGroup:string Name: Got exception!", Logger.LogLevel.Error, GenericException);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
		}

//END PropertySimple //CODE_BLOCK:ID_293653-1102
//BEGIN PropertySimple //CODE_BLOCK:ID_293654-1102
		private System.String _fieldComment = "";

		/// <summary>
        /// Description of the usergroup.
        /// </summary>
		[Documentation("Description of the usergroup.")]
		[RangeValue(150)]
		[DefaultValue("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
        public System.String Comment
        {
    	    get
    	    {
        	    return _fieldComment;
    	    }
            set
    	    {
                if (string.Equals(_fieldComment, value))
                    return;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    lock (LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive)
                                {
                                    if (!this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                        continue;
                                    }
                                }

								// The same order as Name: the server call first, then the rollback
								// record, then the local field.
								GetChannel().set_Comment_Long(OID_Long, ParentId_Long, ServerObjectId,value);
                                RollbackManager.Set(_fieldComment, PropertyId.UserGroup_Comment, this);
                                _fieldComment = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break; // successful, drop out
                            }
                            catch (CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                            }
                            catch (SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                            }
                            catch (Exception GenericException)
                            {
                                Logger.DoLog("UserGroup:string Comment: Got exception!", Logger.LogLevel.Error, GenericException);
                                throw;
                            }
                        }
                    }
                    scope.Commit();
                }
            }
		}

//END PropertySimple //CODE_BLOCK:ID_293654-1102
//BEGIN Association //CODE_BLOCK:ID_DBKEY_292789-493

        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup.OnUpdatedAssociation()");
            int retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive)
                        {
                            if (!this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }
                        }

						GetChannel().AssociationChanged_Int_Long(ServerObjectId,ParentId_Long,ServerObjectId,(int)_aid);
						this.SessionInstance.IsServiceAlive = true;
						break; // successful, drop out
                    }
                    catch (CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, exc, this.SessionInstance);
                    }
                    catch (Exception GenericException)
                    {
                        Logger.DoLog("UserGroup.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, GenericException);
                        throw;
                    }
                }
            }
        }
//END Association //CODE_BLOCK:ID_DBKEY_292789-493
        #endregion
		#region Code do not change, Not controlled by Designmodel
        private ServiceInterface.IUserGroup GetChannel() 
        {
			// A channel is resolved from the session on every call rather than cached, so each
			// call uses the session's current channel.
			return Architecture.Objects.SessionManager.GetChannel<ServiceInterface.IUserGroup>("IUserGroup", SessionInstance);
		}
		object IProxy.GetProxy()
		{
			return (object)GetChannel();
		}

#region "Methods For Notification"

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            //Determine the correct handling depending on Aid 
            if (notificationCreate.AID_Int == (int)AssociationId.UserGroup_m_spUsers)
            {
				_fieldUsers.ProcessCreateNotification(notificationCreate);
			}
			else
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            // Returns true as soon as one handler claims the OID. The list is asked first, then
            // the custom hook.
            if (_fieldUsers.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                return true;
			if (OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
				return true;
            return false;
        }
        /// <summary>
        /// Processing of a received update notification.
        /// </summary>
        /// <param name="notificationUpdate">The notification is used for the processing</param>

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                // Each packet carries its own version. SetVersionAndUpdate receives it together
                // with the field reference, so the update goes through the version handling there
                // and does not overwrite the field directly.
                int version = updatePacket.Version;
                PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;
                // Only Name and Comment are handled here. Unknown property ids go to the custom
                // hook instead of being dropped.
                switch (propertyId)
                {
				case PropertyId.UserGroup_Comment:
					SetVersionAndUpdate<string>(PropertyId.UserGroup_Comment, version, ref _fieldComment, (System.String)updatePacket.NewValue);
					break;
				case PropertyId.UserGroup_Name:
					SetVersionAndUpdate<string>(PropertyId.UserGroup_Name, version, ref _fieldName, (System.String)updatePacket.NewValue);
					break;
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
#endregion
#region "Methods For FindObject"

		/// <summary>
		/// Finds this or any contained resource Object that has the given OID_Long, on all levels.
		/// This checks if this Object or any Object contained  has the given OID_Long. The method searches in all (/all loaded) contained Objects (on all levels).
		/// </summary>
		/// <param name="nOid">The OID_Long of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Widening int to long is lossless, so the int overloads behave exactly like the long
			// ones.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Finds this or any contained resource Object that has the given OID_Long, on all levels.
		/// This checks if this Object or any Object contained  has the given OID_Long. The method searches in all (/all loaded) contained Objects (on all levels).
		/// </summary>
		/// <param name="nOid">The OID_Long of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.FindObject(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
            finally
            {
                // The finally block logs the outcome even when the search throws. In that case
                // result is still null, so the log reports that nothing was found.
                if (result != null)
                {
                    Logger.DoLog("UserGroup[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("UserGroup[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return result;
		}

		/// <summary>
		/// Finds any contained Object that has the given OID_Long, on all levels.
		/// This checks if any Object contained  has the given OID_Long. This finds not this object itself. The method searches in all (/all loaded) contained Objects (on all levels).
		/// </summary>
		/// <param name="nOid">The OID_Long of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Finds any contained Object that has the given OID_Long, on all levels.
		/// This checks if any Object contained  has the given OID_Long. This finds not this object itself. The method searches in all (/all loaded) contained Objects (on all levels).
		/// </summary>
		/// <param name="nOid">The OID_Long of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
			    result = InternalFindObjectDeep(nOid);
			}
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
            finally
            {
            if (result != null)
            {
                Logger.DoLog("UserGroup[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
            }
            else
            {
                Logger.DoLog("UserGroup[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return result;
		}

		/// <summary>
		/// Get all child objects of this object which are server managed.
		/// Collect in a list all Objects contained by this UserGroup that are server managed objects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only loaded objects will be added</param>
		/// <param name="nHierarchyLevel">The hierachy level that shall be added to the object</param>
		/// <param name="dictServerObjects">The dictionary that will be populated with the child objects</param>

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
            // The null check runs before the try block, so the finally block that reads
            // dictServerObjects.Count never sees null.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
			    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
            finally
            {
                // The count logged is the dictionary total after the call. It includes any entries
                // the caller passed in.
                Logger.DoLog("UserGroup[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

		/// <summary>
		/// Collect all Objects referenced by this server object.
		/// Collects in a list all Objects referenced by this server object
		/// </summary>
		/// <param name="childObjects">List to be populated with child Objects</param>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            
            try
            {
            InternalGetChildSubObjects(childObjects);
            }
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
        }

		/// <summary>
		/// Finds the child server Object that has the given server Object Id.
		/// The given server Object ID must have the server name space removed.
        /// This finds not this object itself. The method searches in all (/all loaded) contained Objects (on all levels).
		/// </summary>
		/// <param name="nServerObjectId">The server Object Id of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Finds the child server Object that has the given server Object Id.
		/// The given server Object ID must have the server name space removed.
        /// This finds not this object itself. The method searches in all (/all loaded) contained Objects (on all levels).
		/// </summary>
		/// <param name="nServerObjectId">The server Object Id of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.FindServerObject(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("UserGroup[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("UserGroup[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return result;
		}

		/// <summary>
		/// This checks if this Object, or any Object contained has the given OID_Long, on all levels. If this Object is master, then that means it is referenced.
		/// The search is done by calling FindObject. If any object is found in the hierarchy that is not the Hercules Master...
		/// ... then that object should be loaded locally so that the local user can inherit containment with that object.
		/// If all objects in the hierarchy is Hercules master, then that means this whole branch that this object is the root for comes from the backup, so we do not need to do anything special in this case
		/// </summary>
		/// <param name="nOid">The OID_Long of the object to be checked</param>
		/// <returns>True- if this or any contained object is found to have the same OID_Long, otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// This checks if this Object, or any Object contained has the given OID_Long, on all levels. If this Object is master, then that means it is referenced.
		/// The search is done by calling FindObject. If any object is found in the hierarchy that is not the Hercules Master...
		/// ... then that object should be loaded locally so that the local user can inherit containment with that object.
		/// If all objects in the hierarchy is Hercules master, then that means this whole branch that this object is the root for comes from the backup, so we do not need to do anything special in this case
		/// </summary>
		/// <param name="nOid">The OID_Long of the object to be checked</param>
		/// <returns>True- if this or any contained object is found to have the same OID_Long, otherwise false</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting UserGroup[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
            finally
            {
                Logger.DoLog("UserGroup[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
			return result;
		}
#endregion
#region "Methods For Undo"

		/// <summary>
		/// Undo changes only the local field and makes no server call. Only the first property of
		/// the operation is read.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty property0 = operation[0];
            PropertyId id = property0.Id;
            object origValue = property0.Value;
            switch (id)
            {
				case PropertyId.UserGroup_Comment:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldComment + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", "Undo");
                    System.String oldComment = _fieldComment;
                    // The original value is cast straight to string. A null original value sets
                    // the field to null.
                    _fieldComment = (System.String) origValue;
                    origValue = oldComment;
					break;
				case PropertyId.UserGroup_Name:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldName + "] Orig Value = [" + ((origValue != null) ? origValue.ToString() : null) + "].", "Undo");
                    System.String oldName = _fieldName;
                    _fieldName = (System.String) origValue;
                    origValue = oldName;
					break;
				default: 
                    // Properties not declared on this class are left to the custom undo hook.
                    origValue = OnCustomUndo(id, origValue); 
                    break;
			}
		}
#endregion
#region "Internal Methods"
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
                // The search order is this object, then the Users list proxy itself, then its
                // contents, then the custom hook. The first match wins.
                if (OID_Long == nOid)
                {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

				if (_fieldUsers != null)
				{
					if (_fieldUsers.OID_Long == nOid)
					{
						return _fieldUsers;
					}
                    foundObject = _fieldUsers.InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
				}
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
			}
			catch (Exception GenericException)
			{
				Logger.DoLog("UserGroup.InternalFindObject(): Got exception!", Logger.LogLevel.Error, GenericException);
				throw;
			}
		}

		/// <summary>
		/// Finds the child Object that has the given Object Id. This is internal. If the Object is not found, the containment children are itterated.
		/// </summary>
		/// <param name="nOid">The Object Id of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;

                // Unlike what the FindObjectDeep summary says, this object itself matches when its
                // OID equals nOid.
                if (OID_Long == nOid)
                {
                    return this;
                }
				if (_fieldUsers != null)
				{
					if (_fieldUsers.OID_Long == nOid)
					{
						return _fieldUsers;
					}
					foundObject = _fieldUsers.InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception GenericException)
			{
				Logger.DoLog("UserGroup.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, GenericException);
				throw;
			}
		}

		/// <summary>
		/// Finds the child Object that has the given server Object Id. This is internal. This calls FindObject in this class and all child classes.
		/// </summary>
		/// <param name="nServerObjectId">The server Object Id of the Object to be found</param>
		/// <returns>The IObject instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

				// This object itself is never matched here. Only the user list and the custom hook
				// are searched.
				if (_fieldUsers != null)
				{
				    result = _fieldUsers.InternalFindServerObject(nServerObjectId);
					if (result != null)
					{
						return result;
					}
				}
				result = OnInternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception GenericException)
			{
				Logger.DoLog("UserGroup.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, GenericException);
				throw;
			}
		}

		/// <summary>
		/// Gets the child server Objects that are server managed. This is internal. The hierarchy level that would be be added is one greater than the current hierarchy level.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True - Only objects that are loaded will be added, otherwise all objects will be added</param>
		/// <param name="nHierarchyLevel">The hierarchy level that this object is on in the tree</param>
		/// <param name="dictServerObjects">The dictionary to be populated with the child objects</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are recorded one level below this object. For example, when this group
				// is at level 2, its users are added at level 3. The increment applies only to
				// this call's copy of the parameter.
				nHierarchyLevel++;
				if (_fieldUsers != null)
				{
                    // When the user list is itself a resource object, it is not descended into.
                    if (!_fieldUsers.IsResourceObject)
					    _fieldUsers.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);				    
				}
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception GenericException)
			{
				Logger.DoLog("UserGroup.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, GenericException);
				throw;
			}
		}
		/// <summary>
		/// Collects all Objects referenced by this server object
		/// </summary>
		/// <param name="childObjects">List to be populated with child Objects</param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added first, before its children, so the list begins with
                // the server object itself.
                childObjects.Add(this);
				if (_fieldUsers != null)
				{
                    // The user list is skipped when it is a resource or named object, so those are
                    // not collected as sub-objects of this group.
                    if ((!_fieldUsers.IsResourceObject) && (!_fieldUsers.IsNamedObject))
					    _fieldUsers.InternalGetChildSubObjects(childObjects);				    
				}
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception GenericException)
            {
                Logger.DoLog("UserGroup.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, GenericException);
                throw;
            }
        }
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
                // An OID equal to this object, the user list or any object inside it counts as
                // referenced. Otherwise the custom hook decides.
                if (OID_Long == nOid)
                {
                    return true;
                }
				if (_fieldUsers != null)
				{
					if (_fieldUsers.OID_Long == nOid)
					{
						return true;
					}
                    if (_fieldUsers.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception GenericException)
			{
				Logger.DoLog("UserGroup.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, GenericException);
				throw;
			}
		}
#endregion
		#endregion
    }
}
