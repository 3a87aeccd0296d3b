using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;
using System.ServiceModel.Channels;
using System.Transactions;
using System.Web;
using System.Web.Caching;
using System.Web.SessionState;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using PlantModelTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Implementation of AlternativeComponentShapeDescription.
	/// </summary>
    /// <CreationDate>20.01.2009</CreationDate> 
    [Serializable()]
	public sealed partial class AlternativeComponentShapeDescription : NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
        #pragma warning disable 169
        /// <summary>
        /// Backs SelectionRules. It stays null until LoadData or a new-object constructor creates
        /// it, and every search method checks for that.
        /// </summary>
        private ProxyArch.Collections.ListProxy<AlternativeComponentShapeSelectionRule> _fieldSelectionRules;
        #pragma warning restore 169

        #region IDeserializationCallback

        /// <summary>
        /// On deserialization the session must be obtained again since the session instance has been skipped
        /// during serialization. The same is valid for its parent object.
        /// </summary>
        /// <publickey>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.IDeserializationCallback.OnDeserialization(System.Object)</publickey>
        /// <MethodType>NotOverridable</MethodType>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is not serialized, so it is set again first. The cache registration and
            // parent links below both depend on it.
            this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered in the session cache after deserialization.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            // Parent links are rebuilt last, after the session is available.
            this.SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors

        /// <summary>
        /// The constructor.
        /// </summary>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.#ctor</key>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDescription(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AlternativeComponentShapeDescription()
        {
            // Only the start message is gated on debug logging; the error logs below are always
            // written.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription()");

            // retry fixture
            int numberOfTries = 0;

            // synchronize object creation for resource objects
            lock (this.LockObject)
            {
                // numberOfTries is passed by ref to the ReliableChannelHelper calls, and they
                // alone advance it. The loop ends on success (break) or once the count reaches
                // MaxNumberOfRetryAttempts.
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    // While the service is marked dead and the session is not initialising, only a
                    // liveness check is done and no call is made. A call is attempted on a later
                    // pass.
                    try
                    {
                        // check if we need to retry / wait before getting the service instance
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // perform connection check to determine if we need to wait ourselves
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        }
                        else
                        {
                            // try to create object
                            LoadData(this.GetChannel().Create());
                            // A successful create proves the connection works, so the flag is
                            // restored for other callers sharing this session.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Communication and socket failures count as transient. The helper records
                        // the failure and the loop tries again.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // this will signal some serious problem => no retry needed
                        Logger.DoLog("AlternativeComponentShapeDescription(): Got exception!", Logger.LogLevel.Error, e);
                        // Any other exception is logged and rethrown unchanged, with no retry.
                        throw;
                    }
                }
            }
		}

		/// <summary>
		/// The constructor with Session.
		/// </summary>
		/// <param name="session">The session object.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.#ctor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)</key>
        public AlternativeComponentShapeDescription(ProxyArch.Objects.Session session)
            : base(session)
		{
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription(ProxyArch.Session session)");

            // retry fixture
            int numberOfTries = 0;

            // synchronize object creation for resource objects
            lock (this.LockObject)
            {
                // Same retry loop as the parameterless constructor, but run against the session
                // passed in rather than the default one.
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if we need to retry / wait before getting the service instance
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // perform connection check to determine if we need to wait ourselves
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        }
                        else
                        {
                            // try to create object
                            LoadData(this.GetChannel().Create());
                            // Restores the alive flag only after LoadData has succeeded.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Transient WCF failure: counted by the helper, then retried.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // this will signal some serious problem => no retry needed
                        Logger.DoLog("AlternativeComponentShapeDescription(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        // Non-transient errors end the retry loop at once.
                        throw;
                    }
                }
            }
		}
	
		/// <summary>
		/// The constructor with data object.
		/// </summary>
		/// <param name="data">The data object.</param>
		/// <param name="parent">The parent object.</param>
		/// <param name="session">The session object.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.#ctor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription,IObject,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)</key>
		internal AlternativeComponentShapeDescription(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session)
			: base(session)
		{
            // set parents
            SetParent(parent);
            // LoadData sets the OID. It must run before AddToServerObjectSubObjectCache so the
            // object is registered under its real id.
            LoadData(data);
            // Registers this sub object with its server object only after the parent and the data
            // are in place.
            AddToServerObjectSubObjectCache(parent);
        }
		
		/// <summary>
		/// The constructor with data object and aid.
		/// </summary>
		/// <param name="data">The data object.</param>
		/// <param name="parent">The parent object.</param>
		/// <param name="aid">The assoc id.</param>
		/// <param name="session">The session object.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.#ctor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription,IObject,Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)</key>
		internal AlternativeComponentShapeDescription(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription data, ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
			: base(session)
		{
            // set parents
            SetParent(parent);
            // Data is loaded before the association id is assigned and before the object is
            // registered in the cache.
            LoadData(data);
            // The association id is kept for OnUpdatedAssociation, which sends it to the service.
            _aid = aid;
            // Cache registration happens last, once the OID and the association id are both set.
            AddToServerObjectSubObjectCache(parent);
        }
				
		/// <summary>
		/// The constructor for creating new object.
		/// </summary>
		/// <param name="parent">The parent object.</param>
		/// <param name="session">The session object.</param>
		/// <param name="notificationCreate">The corresponding notification.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.#ctor(IObject,Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)</key>
		internal AlternativeComponentShapeDescription(ProxyArch.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session)
			: base(session, notificationCreate)
        {
            // set parents
            SetParent(parent);

            // update object type
            UpdateObjectType(PlantModelTypes.ObjectType.AlternativeComponentShapeDescription);

            //Process creation notification packets
            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			// create child associations and collections
			_fieldSelectionRules = new ProxyArch.Collections.ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, PlantModelTypes.AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false, false);
				// Creation notifications may carry an update packet. It is applied before this
				// list exists, which works only because ProcessUpdateNotification touches custom
				// hooks alone and never the list.
				_fieldSelectionRules.ListAdding += new ListChangeEvent(OnSelectionRulesAdding);
				_fieldSelectionRules.ListRemoving += new ListChangeEvent(OnSelectionRulesRemoving);
				_fieldSelectionRules.ListClearing += new ListChangeEvent(OnSelectionRulesClearing);
				_fieldSelectionRules.ListSwapping += new ListChangeEvent(OnSelectionRulesSwapping);
				_fieldSelectionRules.ListMoving += new ListChangeEvent(OnSelectionRulesMoving);

			// set loaded
			IsLoaded = true;
            
            //Add newly created object to server object's sub objects
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// The constructor for creating new objects. 
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="aid">Association Id.</param>
        /// <param name="session">The session object.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.#ctor(IObject,Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId,Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)</key>
        internal AlternativeComponentShapeDescription(ProxyArch.Interfaces.IObject parent, AssociationId aid, ProxyArch.Objects.Session session)
            : base(session)
        {
            // set parents
            SetParent(parent);

            // update object type
            UpdateObjectType(PlantModelTypes.ObjectType.AlternativeComponentShapeDescription);

            // create child associations and collections
			_fieldSelectionRules = new ProxyArch.Collections.ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, PlantModelTypes.AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false, false);
				// A new object is never a resource object here, so the list always gets the
				// handlers that forward changes to the service.
				_fieldSelectionRules.ListAdding += new ListChangeEvent(OnSelectionRulesAdding);
				_fieldSelectionRules.ListRemoving += new ListChangeEvent(OnSelectionRulesRemoving);
				_fieldSelectionRules.ListClearing += new ListChangeEvent(OnSelectionRulesClearing);
				_fieldSelectionRules.ListSwapping += new ListChangeEvent(OnSelectionRulesSwapping);
				_fieldSelectionRules.ListMoving += new ListChangeEvent(OnSelectionRulesMoving);

			// Assigned after the list is built; nothing between depends on it.
			_aid = aid;

            // set loaded
            IsLoaded = true;

            //Add newly created object to server object's sub objects
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion
		
		#region Load Data Methods
		
        /// <summary>
        /// The load data method with base parameter.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)</key>
        /// <MethodType>NotOverridable</MethodType>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // type cast the data object
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription alternativecomponentshapedescriptionData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription;

            // check if type cast succeeded
            if (alternativecomponentshapedescriptionData != null)
                this.LoadData(alternativecomponentshapedescriptionData);
        }

        /// <summary>
        /// The load data method.
        /// </summary>
        /// <param name="data">The data object.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription)</key>
		/// <MethodType>NotOverridable</MethodType>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription data)
		{
            // synchronize data loading with the cache
            lock (this.LockObject)
			{
                Logger.DoLog("Loading AlternativeComponentShapeDescription with OID: {0}", data.OID_Long);
                // Resource objects are loaded once. A second call returns before anything is
                // touched, so IsLoaded stays true and the selection rules are not resynchronised.
                if (IsLoaded && IsResourceObject)
                {
                    // dont load twice
                    return;
                }

                // reset the object loaded flag - the load data might be a problem again in the future
                IsLoaded = false;

				// check if we were created as new object and loaded as normal object
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID marks an object that was created locally and has since been
					// given a server id; MapOids turns the temporary id into that server id. The
					// data object is rewritten before SetOid so the proxy and its cache entry use
					// the server id from here on.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// set object id
				this.SetOid(data.OID_Long);

				// load raw data
				base.LoadData(data);

                // register object in the cache
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
                
				// load associations and collections
				if (_fieldSelectionRules == null)
				{
					// A resource object's list is created without an association id and without
					// change handlers. Edits to it are therefore never forwarded to the service.
					if (IsResourceObject)
					{
						// no events for resource objects
						_fieldSelectionRules = new ProxyArch.Collections.ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, false, false);
					}
					else
					{
						// Any other object gets a list bound to the selection rules association,
						// with the five handlers below. They push each add, remove, clear, swap or
						// move to the service as it happens.
						_fieldSelectionRules = new ProxyArch.Collections.ListProxy<AlternativeComponentShapeSelectionRule>(SessionInstance, this, PlantModelTypes.AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules, false, false);
							_fieldSelectionRules.ListAdding += new ListChangeEvent(OnSelectionRulesAdding);
							_fieldSelectionRules.ListRemoving += new ListChangeEvent(OnSelectionRulesRemoving);
							_fieldSelectionRules.ListClearing += new ListChangeEvent(OnSelectionRulesClearing);
							_fieldSelectionRules.ListSwapping += new ListChangeEvent(OnSelectionRulesSwapping);
							_fieldSelectionRules.ListMoving += new ListChangeEvent(OnSelectionRulesMoving);
					}
					// we are sure, that collection is empty => use fast add
					if (data.SelectionRules != null)
					{
						// The list was null until just now, so it starts empty. Each rule from the
						// data is appended in the order the service sent it.
						foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule tmpData in data.SelectionRules)
						{
							// GetOrCreateNonserver may hand back a proxy already known to the
							// session, so the same rule is not duplicated as two instances.
							AlternativeComponentShapeSelectionRule tmpObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, tmpData, _fieldSelectionRules, PlantModelTypes.AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules);
							_fieldSelectionRules.AddInternal(tmpObject);
						}
					}
				}
				else
				{
                    // collection is not empty => use sync method for loading of data in the collection
                    if (data.SelectionRules != null)
                    {
                        //read store current attribute values for old create/update notifications which do not contain all entries
                        Dictionary<long, AlternativeComponentShapeSelectionRule> dictNewIndexesToSelectionRules = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(_fieldSelectionRules, data.SelectionRules);

                        //1. create list of synced objects
                        List<AlternativeComponentShapeSelectionRule> listNewList = new List<AlternativeComponentShapeSelectionRule>(data.SelectionRules.Count);

                        //2. find corresponding objects in the cache loaded.
                        int nPos = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule tmpData in data.SelectionRules)
                        {
                            AlternativeComponentShapeSelectionRule tmpObject = null;
                            // The dictionary is keyed by position in the new data. Where a proxy
                            // already stands for that position, it is reused and reloaded in
                            // place, so references held by callers stay valid.
                            if (dictNewIndexesToSelectionRules.ContainsKey(nPos))
                            {
                                tmpObject = dictNewIndexesToSelectionRules[nPos];
                                tmpObject.LoadData(tmpData);
                            }
                            else
                            {
                                // Any position with no matching proxy gets one from the session,
                                // either looked up or newly created.
                                tmpObject = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, tmpData, _fieldSelectionRules, PlantModelTypes.AssociationId.AlternativeComponentShapeDescription_m_spSelectionRules);
                            }
                            listNewList.Add(tmpObject);
                            // nPos must advance for every entry, including reused ones, so that it
                            // keeps matching the dictionary keys.
                            nPos++;
                        }

                        // Replaces the list contents with listNewList in the service's order.
                        // Rules missing from the new data drop out.
                        _fieldSelectionRules.SyncInternal(listNewList);
                    }
                    else
                    {
                        // or clear the collection
                        _fieldSelectionRules.ClearInternal();
                    }
				}

                // register proxy for events (dynamic objects only)
                if (IsResourceObject)
                {
                    // Resource objects are registered as static entries so they are found again
                    // after later loads and after deserialization.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // update object type
                UpdateObjectType(PlantModelTypes.ObjectType.AlternativeComponentShapeDescription);

                // set loaded
                OnLoadDataComplete(data);
                // Set only once the list, the type and the completion hook are all done. Callers
                // that check IsLoaded never see a half-built object.
                IsLoaded = true;
			}
		}
		
		/// <summary>
		/// The reload method.
		/// </summary>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.Reload</key>
        /// <MethodType>NotOverridable</MethodType>
        public override void Reload()
		{
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription.Reload()");

            // retry fixture
            int numberOfTries = 0;

            // synchronize object creation for resource objects
            lock (this.LockObject)
            {
                // Reload uses the same retry pattern; OID_Long, ParentId_Long and ServerObjectId
                // together locate the object on the service.
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if we need to retry / wait before getting the service instance
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // perform connection check to determine if we need to wait ourselves
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        }
                        else
                        {
                            // call data method and load result
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription loadData = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            // LoadData runs inside this object's lock, and it takes the same lock
                            // again. C# monitors are re-entrant, so this nesting does not
                            // deadlock.
                            this.LoadData(loadData);
                            // The alive flag is set after the data has been applied, not just
                            // after the call returned.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Transient failure during reload: retried under the helper's counter.
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // this will signal some serious problem => no retry needed
                        Logger.DoLog("AlternativeComponentShapeDescription.Reload(): Got exception!", Logger.LogLevel.Error, e);
                        // Other errors escape without retry, and the object keeps whatever state
                        // it had.
                        throw;
                    }
                }
            }
		}
		#endregion

		#region Association/Collection Change Events

		/// <summary>
		/// Every list handler returns -1 and leaves the new index to the list itself.
		/// </summary>
		private Int64 OnSelectionRulesAdding(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			Int64 nNewIndex = -1;
			
			// Commit runs only if the service call returned. If it throws, the scope is disposed
			// without committing, and the exception reaches the list operation that raised the
			// event.
			using (ProxyArch.Objects.TransactionScope tScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
                // Checked before the lock and before the call, so a rule from another session is
                // rejected before anything is sent.
                ValidateObjectSessionInstances(args.Item);
                lock (this.LockObject)
				{
					// Add is identified by the rule's OID, while remove sends a position; the item
					// must already have an OID when it is added.
					this.GetChannel().SelectionRulesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((AlternativeComponentShapeSelectionRule)args.Item).OID_Long);
				}
				tScope.Commit();
			}
			
			return nNewIndex;
		}

		private Int64 OnSelectionRulesRemoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			Int64 nNewIndex = -1;
			
			using (ProxyArch.Objects.TransactionScope tScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (this.LockObject)
				{
					// Remove is sent by position. The index is taken from the list as it stands
					// while the Removing event runs, so it must be computed before the item leaves
					// the list.
					this.GetChannel().SelectionRulesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, this.SelectionRules.IndexOf((AlternativeComponentShapeSelectionRule)args.Item));
				}
				tScope.Commit();
			}
			
			return nNewIndex;
		}

		private Int64 OnSelectionRulesClearing(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			Int64 nNewIndex = -1;
			
			using (ProxyArch.Objects.TransactionScope tScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (this.LockObject)
				{
					// Clear sends only the owner's ids. The service drops every rule of this
					// description.
					this.GetChannel().SelectionRulesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				tScope.Commit();
			}
			
			return nNewIndex;
		}

		private Int64 OnSelectionRulesSwapping(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			Int64 nNewIndex = -1;
			
			using (ProxyArch.Objects.TransactionScope tScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (this.LockObject)
				{
					// Swap and move pass the two values from the event args through unchanged,
					// just as the list supplied them.
					this.GetChannel().SelectionRulesSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				tScope.Commit();
			}
			
			return nNewIndex;
		}

		private Int64 OnSelectionRulesMoving(object sender, ProxyArch.Collections.ListChangeArgs args)
		{
			Int64 nNewIndex = -1;
			
			using (ProxyArch.Objects.TransactionScope tScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				lock (this.LockObject)
				{
					// Move uses the same pair of values as swap; how they are read is decided by
					// the service call.
					this.GetChannel().SelectionRulesMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				tScope.Commit();
			}
			
			return nNewIndex;
		}


		#endregion

        #region Association/Collection Property Implementation

#pragma warning disable 1591
        /// <summary>
        /// SelectionRules is null until LoadData or one of the new-object constructors has created
        /// the list.
        /// </summary>
        [Model(true)]
        [CollectionType("AlternativeComponentShapeSelectionRule", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.AlternativeComponentShapeSelectionRuleCollection_Token1)]
        [Documentation("Contains all selection rules for the component shape. Before adding rules the AlternativeComponentShapeDescription itself has to be added to the AlternativeComponentShape descriptions of the component.")]
        [PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
        [System.ComponentModel.TypeConverter( typeof( System.ComponentModel.ExpandableObjectConverter ))] 
		public ListProxy<AlternativeComponentShapeSelectionRule> SelectionRules
		{
			// Callers edit the rules through this ListProxy. On non-resource objects each edit
			// goes straight to the service through the handlers above.
			get { return _fieldSelectionRules; }
		}
#pragma warning restore 1591

        #endregion
		
		#region Interface Implementations

		/// <summary>
		/// The INonServerObject method.
		/// </summary>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.OnUpdatedAssociation</key>
		/// <MethodType>NotOverridable</MethodType>
        protected override void OnUpdatedAssociation()
		{
			// no transaction required
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting AlternativeComponentShapeDescription.OnUpdatedAssociation()");

            // retry fixture
            int numberOfTries = 0;

            // synchronize object creation
            lock (this.LockObject)
            {
                // Same retry pattern; the call reports that this object's association changed.
                while (numberOfTries < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if we need to retry / wait before getting the service instance
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            // perform connection check to determine if we need to wait ourselves
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfTries);
                        }
                        else
                        {
                            // call data method
                            this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref numberOfTries, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // this will signal some serious problem => no retry needed
                        Logger.DoLog("AlternativeComponentShapeDescription.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
		}

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponentShapeDescription GetChannel()
        {
            // Channels are resolved by contract name within the session, so each session talks to
            // its own adapter.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IAlternativeComponentShapeDescription>("IAlternativeComponentShapeDescription", SessionInstance);
        }

        Object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Exposes the raw service channel through IProxy.
            return GetChannel();
        }

        #endregion
		
		#region Event Notification Processing

        /// <summary>
        /// Process the creation of a sub object notification.
        /// </summary>
        /// <param name="notificationCreate">The notification data.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject)</key>
        /// <MethodType>NotOverridable</MethodType>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch (notificationCreate.AID_Int)
			{
				// Only creation notifications with this association id go to the selection rules
				// list. Every other id is passed to the custom hook.
				case 703:
					_fieldSelectionRules.ProcessCreateNotification(notificationCreate);
					break;
				default:
					this.OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
        /// Process the delete sub object notification.
		/// </summary>
        /// <param name="nDeleteSubObjectOid">Oid of the object to be deleted.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.ProcessDeleteSubObjectNotification(System.Int64)</key>
        /// <returns>True, if the notification was for the processed object.</returns>
        /// <MethodType>NotOverridable</MethodType>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			// The list is asked first. The custom hook sees the deletion only if no selection rule
			// matched the OID.
			if (_fieldSelectionRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Process the update notification.
		/// </summary>
        /// <param name="notificationUpdate">The notification data.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate)</key>
        /// <MethodType>NotOverridable</MethodType>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// This class has no own attributes to update, so every packet goes to the custom hook
			// in the order received.
			foreach (NotificationUpdatePacket tmpPacket in notificationUpdate.Packets)
			{
                this.OnCustomProcessUpdateNotification( tmpPacket );
			}
		}

        #endregion

        #region Object Search

#pragma warning disable 1591

        /// <summary>
        /// The find object method by oid.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.FindObject(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening an Int32 to Int64 never loses a value, including negative temporary ids.
            // All the obsolete overloads rely on this.
            return this.FindObject((Int64)nOid);
        }

        /// <summary>
        /// The find object method by oid.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.FindObject(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override IObject FindObject(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                // On an exception foundObject stays null, so the finally block also logs "did not
                // find" before the exception propagates.
                foundObject = this.InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged unconditionally, not only when debug logging is enabled.
                if (foundObject != null)
                    Logger.DoLog("AlternativeComponentShapeDescription[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("AlternativeComponentShapeDescription[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

        }

        /// <summary>
        /// The find object deep method by oid.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.FindObjectDeep(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// The find object deep method by oid.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.FindObjectDeep(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                // The deep search differs from FindObject only in the internal method it delegates
                // to.
                foundObject = this.InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("AlternativeComponentShapeDescription[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("AlternativeComponentShapeDescription[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

        }

        /// <summary>
        /// Adds all references child non serve objects to the passed list.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true objects are only added if IsLoaded().</param>
        /// <param name="nHierarchyLevel">Insertion level.</param>
        /// <param name="dictServerObjects">The Dictionary to add found objects.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.GetChildServerObjects(System.Boolean,System.Int32,System.Collections.Generic.Dictionary`2)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // Checked before the try, because the finally block reads dictServerObjects.Count and
            // would otherwise fail there.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs even after an exception and logs how many objects the dictionary holds at
                // that point, including any entries made before this call.
                Logger.DoLog("AlternativeComponentShapeDescription[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Adds all references child data objects to the passed list.
        /// </summary>
        /// <param name="childObjects">The list of ICMFObject's.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.GetChildSubObjects(System.Collections.Generic.List`1)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked up front so a null list fails with a clear argument error rather than inside
            // the recursive walk.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal find a server object.
        /// </summary>
        /// <param name="nServerObjectId">The object id of server object.</param>
        /// <returns>An interface of the object.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.FindServerObject(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Internal find a server object.
        /// </summary>
        /// <param name="nServerObjectId">The object id of server object.</param>
        /// <returns>An interface of the object.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.FindServerObject(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                // A server object id is matched only inside the list and the custom hook, never
                // against this object's own OID.
                foundObject = this.InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog("AlternativeComponentShapeDescription[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                else
                    Logger.DoLog("AlternativeComponentShapeDescription[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

        }

        /// <summary>
        /// Determines the oid is referenced in this object or child sub object.
        /// </summary>
        /// <param name="nOid">Oid which must be references in this object or sub objects.</param>
        /// <returns>Returns true if the object is referenced.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.IsReferencedInHierarchy(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Determines the oid is referenced in this object or child sub object.
        /// </summary>
        /// <param name="nOid">Oid which must be references in this object or sub objects.</param>
        /// <returns>Returns true if the object is referenced.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.IsReferencedInHierarchy(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean bRet = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeDescription[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                // bRet stays false if the search throws, so the finally log reports false in that
                // case.
                bRet = this.InternalIsReferencedInHierarchy(nOid);
                return bRet;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("AlternativeComponentShapeDescription[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
            }

        }
#pragma warning restore 1591
        #endregion

        #region Rollback

        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used. Its value is replaced by what the
            // custom hook returns, so the hook decides what is restored.
            UndoProperty up = operation[0];
            PropertyId id = up.Id;
            Object o = up.Value;

            // Only call custom method.
            o = this.OnCustomUndo(id, o);
            up.Value = o;
        }
        #endregion

        #region Internal Find Object

#pragma warning disable 1591

        /// <summary>
        /// Internally searches for an object by its oid.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalFindObject(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Internally searches for an object by its oid.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalFindObject(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Search order is this object, then the list itself, then its rules, then the
                // custom hook. The first match wins.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                IObject searchObject = null;
                if (_fieldSelectionRules != null)
                {
                    // The list proxy has its own OID and can be the object searched for.
                    if (this._fieldSelectionRules.OID_Long == nOid)
                    {
                        return this._fieldSelectionRules;
                    }
                    // Runs only when the list exists; before loading, only this object and the
                    // custom hook are searched.
                    searchObject = ((InternalIObject)this._fieldSelectionRules).InternalFindObject(nOid);
                    if (searchObject != null)
                    {
                        return searchObject;
                    }
                }
                searchObject = OnInternalFindObject(nOid);
                return searchObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internally searches for an object by its oid inside this and and the child association objects.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalFindObjectDeep(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Internally searches for an object by its oid inside this and and the child association objects.
        /// </summary>
        /// <param name="nOid">The OID being searched.</param>
        /// <returns>The object found.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalFindObjectDeep(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject searchObject = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (_fieldSelectionRules != null)
                {
                    if (this._fieldSelectionRules.OID_Long == nOid)
                    {
                        return this._fieldSelectionRules;
                    }
                    // Same order as InternalFindObject, but the list is searched with its deep
                    // variant.
                    searchObject = ((InternalIObject)this._fieldSelectionRules).InternalFindObjectDeep(nOid);
                    if (searchObject != null)
                    {
                        return searchObject;
                    }
                }
                searchObject = OnInternalFindObjectDeep(nOid);
                return searchObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal find a server object.
        /// </summary>
        /// <param name="nServerObjectId">The object id of server object.</param>
        /// <returns>An interface of the object.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalFindServerObject(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Internal find a server object.
        /// </summary>
        /// <param name="nServerObjectId">The object id of server object.</param>
        /// <returns>An interface of the object.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalFindServerObject(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                IObject searchObject = null;
                if (_fieldSelectionRules != null)
                {
                    // There is no check on this object's own id; the search starts at the list.
                    searchObject = ((InternalIObject)this._fieldSelectionRules).InternalFindServerObject(nServerObjectId);
                    if (searchObject != null)
                    {
                        return searchObject;
                    }
                }

                searchObject = OnInternalFindServerObject(nServerObjectId);

                return searchObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true objects are only added if IsLoaded().</param>
        /// <param name="nHierarchyLevel">Insertion level.</param>
        /// <param name="dictServerObjects">Reference to the dictionary for adding child objects.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalGetChildServerObjects(System.Boolean,System.Int32,System.Collections.Generic.Dictionary`2)</key>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so children are recorded one level deeper
                // than the caller: called with 2, the list receives 3 and so does the custom hook.
                nHierarchyLevel++;
                // A resource list is not walked for server objects.
                if (_fieldSelectionRules != null && _fieldSelectionRules.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldSelectionRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // call user exit
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal get child sub objects.
        /// </summary>
        /// <param name="childObjects">List of previously identified child sub objects.</param>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalGetChildSubObjects(System.Collections.Generic.List`1)</key>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the result lists parents ahead of
                // the sub objects they own.
                childObjects.Add(this);

                // Resource lists are skipped, and named lists below are skipped too; neither
                // contributes sub objects here.
                if (_fieldSelectionRules != null && !_fieldSelectionRules.IsResourceObject)
                {
                    // A named list is not expanded into this object's sub objects.
                    if (!_fieldSelectionRules.IsNamedObject)
                    {
                        ((InternalIObject)this._fieldSelectionRules).InternalGetChildSubObjects(childObjects);
                    }
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internally determines the oid is referenced in this object or child sub object.
        /// </summary>
        /// <param name="nOid">Oid which must be references in this object or sub objects.</param>
        /// <returns>True if oid was found else false.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalIsReferencedInHierarchy(System.Int32)</key>
        /// <MethodType>NotOverridable</MethodType>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Internally determines the oid is referenced in this object or child sub object.
        /// </summary>
        /// <param name="nOid">Oid which must be references in this object or sub objects.</param>
        /// <returns>True if oid was found else false.</returns>
        /// <key>Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeDescription.InternalIsReferencedInHierarchy(System.Int64)</key>
        /// <MethodType>NotOverridable</MethodType>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Same order as the find methods: this object, the list, the list's contents, then
                // the custom hook.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldSelectionRules != null)
                {
                    if (this._fieldSelectionRules.OID_Long == nOid)
                    {
                        return true;
                    }
                    // A match anywhere under the list ends the check without consulting the custom
                    // hook.
                    if (((InternalIObject)this._fieldSelectionRules).InternalIsReferencedInHierarchy(nOid)) return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeDescription.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
#pragma warning restore 1591
        #endregion
    }
}
