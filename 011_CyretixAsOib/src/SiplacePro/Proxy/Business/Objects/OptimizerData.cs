/*
 * Client-side proxy for a server object whose only data is a dictionary from Identity to double,
 * kept in step with a remote service through the session's IOptimizerData channel. The public
 * constructors ask the server to create the object, and Reload fetches its current state. Both go
 * through LoadData, which builds or reconciles the dictionary under LockObject; two internal
 * constructors also use it, and two others build an empty dictionary directly. Edits made through
 * the dictionary raise its Adding, Removing and Clearing events, and the handlers here forward
 * each edit to the server inside a TransactionScope. The find, hierarchy and notification methods
 * check this object first, where relevant, and then delegate to the dictionary.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;

using CBCM = Cyretix.As.Oib.SiplacePro.Proxy;
using objects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using sessions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable, sealed proxy. IDeserializationCallback reattaches the session and parents
    /// after deserialization, IProxy exposes the service channel, and IUndo lets a rollback reapply
    /// a property value.
    /// </summary>
    [Serializable]
    public sealed class OptimizerData :
        CBCM.Architecture.BaseClasses.NonServerObjectBase ,
        IDeserializationCallback,
        IProxy
    ,
        Architecture.Interfaces.IUndo
    {
		#region Class Members
		/// <summary>
		/// Backing store for RecipesLastOptimized. It is null until a constructor or LoadData
		/// creates it, and its three change events are wired to the handlers below at creation.
		/// LoadData creates it only while it is null; on later loads it reconciles the same
		/// instance in place.
		/// </summary>
		private Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, double> _fieldRecipesLastOptimized;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates a new OptimizerData on the server using the default session
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptimizerData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public OptimizerData()
		{
			// Uses the default session behind SessionInstance; apart from that, the body is the
			// same retry loop as the session constructor.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData()", new object[0]);
            }
            // retryAttempt is passed by ref to the ReliableChannelHelper methods, the only code in
            // this loop that can change it. The loop ends on a successful return, on a rethrown
            // exception, or when the counter reaches SessionInstance.MaxNumberOfRetryAttempts, in
            // which case the constructor returns without LoadData having run.
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					// While the session is flagged not alive and is not initializing, no server
					// call is made; the session and counter go to ForceCheckAlive, and the next
					// pass tries again.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
					else
					{
						// Create asks the server for a new object and returns its data contract,
						// which LoadData copies into this proxy: OID, base fields and the
						// dictionary.
						LoadData(GetChannel().Create());

						// Reached only after a successful round trip, so the session is flagged
						// alive again for later calls.
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch(System.ServiceModel.CommunicationException ex)
                {
                    // Communication and socket failures pass the exception, counter and session to
                    // HandleCommunicationError; unless that throws, the loop goes round again.
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(Exception ex)
                {
                    // Any other exception is logged at error level and rethrown, ending the loop
                    // at once.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}

		/// <summary>
		/// Creates a new OptimizerData on the server using the given session
		/// </summary>
		public OptimizerData(Architecture.Objects.Session session)
			: base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData(ProxyArch.Session session)", new object[0]);
            }
            // Same retry loop as the parameterless constructor, run against the session handed to
            // the base constructor.
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
					else
					{
						LoadData(GetChannel().Create());

						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch(System.ServiceModel.CommunicationException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}

		/// <summary>
		/// Builds a proxy from data already fetched from the server, as a sub-object of parent. The
		/// parent is set before LoadData, and the object is cached under the parent last, once
		/// LoadData has set its OID.
		/// </summary>
		internal OptimizerData(Contracts.Data.Business.Objects.OptimizerData data, IObject parent, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also records the association id that
		/// OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal OptimizerData(Contracts.Data.Business.Objects.OptimizerData data, IObject parent, Types.AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a proxy from a server create notification with no server round trip. The OID and
		/// association id come from the notification, any bundled update is applied, and the
		/// dictionary starts empty. LoadData does not run, so the object is not added to the
		/// ObjectCache's newly created list here.
		/// </summary>
		internal OptimizerData(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			SetOid(notificationCreate.OID);
			UpdateObjectType(Types.ObjectType.OptimizerData);
			_aid = (Types.AssociationId)notificationCreate.AID_Int;
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// A list holding one false is passed to the dictionary proxy; each place in this class
			// that creates the dictionary passes the same one-element list.
			List<bool> lstRecipesLastOptimizedOrder = new List<bool>(){false};
			_fieldRecipesLastOptimized = new Architecture.Collections.DictionaryProxy<Architecture.Objects.Identity, double>(SessionInstance, this, Types.AssociationId.OptimizerData_m_spRecipesLastOptimized, false, lstRecipesLastOptimizedOrder);
			_fieldRecipesLastOptimized.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedAdding);
			_fieldRecipesLastOptimized.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedRemoving);
			_fieldRecipesLastOptimized.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedClearing);
			// Being marked loaded matters to LoadData: a resource object that is already loaded
			// returns from LoadData unchanged.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a new, empty sub-object locally under parent for association aid, with no server
		/// call and no data contract.
		/// </summary>
		internal OptimizerData(IObject parent, Types.AssociationId aid, Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.OptimizerData);
			List<bool> lstRecipesLastOptimizedOrder = new List<bool>(){false};
			_fieldRecipesLastOptimized = new Architecture.Collections.DictionaryProxy<Architecture.Objects.Identity, double>(SessionInstance, this, Types.AssociationId.OptimizerData_m_spRecipesLastOptimized, false, lstRecipesLastOptimizedOrder);
			// Taken from the parent's Remodeled flag here, whereas LoadData uses this object's own
			// Remodeled.
			_fieldRecipesLastOptimized.IsRemodeled = parent.Remodeled;
			_fieldRecipesLastOptimized.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedAdding);
			_fieldRecipesLastOptimized.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedRemoving);
			_fieldRecipesLastOptimized.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedClearing);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Get/Set
		/// <summary>
		/// Collection of Identity, double:
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Identity", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Identity)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("double", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, double> RecipesLastOptimized
		{
			// Returns the live proxy itself, so edits through it raise the events handled below
			// and reach the server.
			get
			{
				return _fieldRecipesLastOptimized;
			}
		}
		#endregion

		#region CreateOrLoadSubObject
        /// <summary>
        /// Accepts any base data contract but loads only an OptimizerData contract; any other type,
        /// including null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.OptimizerData dataInternal = data as Contracts.Data.Business.Objects.OptimizerData;
            if(dataInternal != null)
            {
                LoadData(dataInternal);
            }
        }

		/// <summary>
		/// Copies a server data contract into this proxy while holding LockObject, so loads of the
		/// same object run one at a time. IsLoaded stays false for the whole load and becomes true
		/// only at the end; if any step throws, it stays false.
		/// </summary>
		internal void LoadData(Contracts.Data.Business.Objects.OptimizerData data)
		{
			lock(LockObject)
			{
				// This log call is not behind IsDebugEnabled, so it runs on every load. data must
				// be non-null, because data.OID is read here first.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading OptimizerData with OID: {0}", new object[]{data.OID});
				// A resource object that is already loaded is never overwritten; the call returns
				// with IsLoaded still true.
				if (IsLoaded && IsResourceObject)
					return;
				IsLoaded = false;
				// A negative OID that has an entry in SessionInstance.MapOids is replaced by the
				// mapped value, and the contract itself is changed. For example, with MapOids[-3]
				// = 120 the proxy takes OID 120. A negative OID with no entry is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				base.LoadData(data);

				// Registered in the session's object cache under the final OID, so this must
				// follow SetOid.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				
				// First load: build the dictionary and fill it from the contract. Later loads take
				// the else branch and reconcile the existing instance.
				if (_fieldRecipesLastOptimized == null)
				{
						#region Collection<Identity(m_spRecipesLastOptimized)>
						List<bool> lstRecipesLastOptimizedOrder = new List<bool>(){false};
						_fieldRecipesLastOptimized = 
 new Architecture.Collections.DictionaryProxy<Architecture.Objects.Identity, double>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.OptimizerData_m_spRecipesLastOptimized, false, lstRecipesLastOptimizedOrder){IsRemodeled=Remodeled};
						_fieldRecipesLastOptimized.DictionaryAdding += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedAdding);
						_fieldRecipesLastOptimized.DictionaryRemoving += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedRemoving);
						_fieldRecipesLastOptimized.DictionaryClearing += new Architecture.Collections.DictionaryChangeEvent(OnRecipesLastOptimizedClearing);
						if (data.RecipesLastOptimized_CR != null)
					{
						// Each contract entry maps an identity to a pair: the int is passed to
						// AddInternal as the record key and the double is the value. The key is
						// resolved through the session's IdentityCache.
						foreach (KeyValuePair<Contracts.Data.Architecture.Objects.Identity, KeyValuePair<int, double>> kp in data.RecipesLastOptimized_CR)
						{
									Architecture.Objects.Identity keyRecipesLastOptimized;
						keyRecipesLastOptimized = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kp.Key);
								double valueRecipesLastOptimized = (double)kp.Value.Value;

							_fieldRecipesLastOptimized.AddInternal(keyRecipesLastOptimized, valueRecipesLastOptimized, kp.Value.Key);
						}
					}
					
					#endregion
				}
				else
				{
						#region Update Collections
						// Reconcile step: entries that are missing locally, or whose record key
						// changed, are added again, and the keys left in the helper's list are
						// removed afterwards.
						if (data.RecipesLastOptimized_CR != null)
					{
								List<Architecture.Objects.Identity> itemsToBeRemoved = CBCM.Architecture.Collections.CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldRecipesLastOptimized, data.RecipesLastOptimized_CR);
						foreach (KeyValuePair<Contracts.Data.Architecture.Objects.Identity, KeyValuePair<int, double>> kp in data.RecipesLastOptimized_CR)
						{
									Contracts.Data.Architecture.Objects.Identity keyRecipesLastOptimized = kp.Key;
							Architecture.Objects.Identity idTempRecipesLastOptimized = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(keyRecipesLastOptimized);
							double valueRecipesLastOptimized = (double)kp.Value.Value;
							// An entry whose identity and record key both match is left untouched.
							// If the identity exists under another record key, the old entry is
							// removed and the key is taken off itemsToBeRemoved, so the final
							// removal loop cannot delete the entry just added. For example, local
							// B with record 2 and incoming B with record 3 and value 0.5: B is
							// removed, dropped from the list, and then added back with record 3
							// and 0.5.
							if (!_fieldRecipesLastOptimized.ContainsCollectionRecord(idTempRecipesLastOptimized, kp.Value.Key))
							{
								if (_fieldRecipesLastOptimized.ContainsKey(idTempRecipesLastOptimized))
								{
									_fieldRecipesLastOptimized.RemoveInternal(idTempRecipesLastOptimized);
									itemsToBeRemoved.Remove(idTempRecipesLastOptimized);
								}
								_fieldRecipesLastOptimized.AddInternal(idTempRecipesLastOptimized, valueRecipesLastOptimized, kp.Value.Key);
							}
						}
						// Runs after all adds and removes only the keys still left in the list.
						foreach(Architecture.Objects.Identity key in itemsToBeRemoved)
						{
									_fieldRecipesLastOptimized.RemoveInternal(key);
						}
						}
					else
					{
							// A null collection in the contract is treated as an empty one, so
							// every local entry is dropped.
							_fieldRecipesLastOptimized.ClearInternal();
					}
						#endregion
				}

					// Resource objects are also registered in the session's static non-server
					// cache, as they are again after deserialization.
					if (IsResourceObject) {
						SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
					}

				// The object type, the completion hook and IsLoaded are set only after the
				// dictionary has been built or reconciled.
				UpdateObjectType(Types.ObjectType.OptimizerData);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads an existing OptimizerData from the server
		/// </summary>
		public override void Reload()
		{
		#region Non Interesting
			// Fetches the current server state by OID, ParentId and ServerObjectId and loads it
			// through LoadData, with the same retry handling as the constructors. OID must already
			// be set.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData:Reload()", new object[0]);
            }
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {			
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
					else
					{

						Contracts.Data.Business.Objects.OptimizerData data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);

						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch(System.ServiceModel.CommunicationException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		#endregion
        }


		#endregion

        #region Event Handlers
		/// <summary>
		/// Handler for DictionaryAdding: it sends the new key's OID and value to the server and
		/// returns the server's result to the dictionary proxy. The key must be an Identity and the
		/// value a double, or the casts throw. ValidateObjectSessionInstances is called with the
		/// key before anything is sent.
		/// </summary>
		private int OnRecipesLastOptimizedAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
			int retVal = -1;
				using (objects.TransactionScope scope = new objects.TransactionScope(SessionInstance))
				{
					ValidateObjectSessionInstances((Architecture.Objects.Identity)args.Key);
					retVal = GetChannel().RecipesLastOptimizedAdd2(OID, ParentId, ServerObjectId, (int?)((Architecture.Objects.Identity)args.Key).OID, (double)args.Value);
					// Commit is reached only if the server call returned. An exception disposes
					// the scope without a commit and propagates to the caller.
					scope.Commit();
				}
			return retVal;
        }

        /// <summary>
        /// Handler for DictionaryRemoving: it asks the server to remove the entry by the key's OID.
        /// The server call returns nothing, so this handler always returns -1.
        /// </summary>
        private int OnRecipesLastOptimizedRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
			int retVal = -1;
				using (objects.TransactionScope scope = new objects.TransactionScope(SessionInstance))
				{
					GetChannel().RecipesLastOptimizedRemove(OID, ParentId, ServerObjectId, (int?)((Architecture.Objects.Identity)args.Key).OID);
					scope.Commit();
				}
			return retVal;
        }

        /// <summary>
        /// Handler for DictionaryClearing: it asks the server to clear the whole collection for
        /// this object, and it always returns -1.
        /// </summary>
        private int OnRecipesLastOptimizedClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
			int retVal = -1;
				using (objects.TransactionScope scope = new objects.TransactionScope(SessionInstance))
				{
					GetChannel().RecipesLastOptimizedClear(OID, ParentId, ServerObjectId);
					scope.Commit();
				}
			return retVal;
		}
		#endregion

        #region Update Associations
		/// <summary>
		/// Tells the server this object's association changed, passing _aid as an int, with the
		/// same retry loop as the constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
        {
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData:OnUpdatedAssociation()", new object[0]);
            }
            int retryAttempt = 0;
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {

					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
                catch(System.ServiceModel.CommunicationException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(System.Net.Sockets.SocketException ex)
                {
                    objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                }
                catch(Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
			}
        }
		#endregion

        #region Create Channel
        /// <summary>
        /// Looks up the IOptimizerData channel by name in the session on each call instead of
        /// storing it, so every call uses whatever SessionManager returns for this session at that
        /// moment.
        /// </summary>
        private Contracts.Service.Business.Objects.IOptimizerData GetChannel()
        {
            return sessions.SessionManager.GetChannel<Contracts.Service.Business.Objects.IOptimizerData>("IOptimizerData", SessionInstance);
        }
		#endregion
        
		#region Find
        /// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.FindObject documentation
        /// </summary>
		public override IObject FindObject(int nOid)
		{
			// Public wrapper around InternalFindObject that adds logging. The start log is behind
			// IsDebugEnabled, but the result log in finally is not. On an exception, finally logs
			// "did not find" before the exception is rethrown.
			IObject returnObject = null;

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData[{1}]:FindObject({0})", new object[]{nOid, OID});

			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(returnObject != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{2}].FindObject({0}) found object type: {1}", new object[]{nOid, returnObject.GetType().Name, OID});
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{1}].FindObject({0}) did not find Object", new object[]{nOid, OID});
			}
			return returnObject;
		}

        /// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.FindObjectDeep documentation
        /// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
			IObject returnObject = null;

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData[{1}]:FindObjectDeep({0})", new object[]{nOid, OID});

			try
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(returnObject != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{2}].FindObjectDeep({0}) found object type: {1}", new object[]{nOid, returnObject.GetType().Name, OID});
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{1}].FindObjectDeep({0}) did not find Object", new object[]{nOid, OID});
			}
			return returnObject;
		}
		#endregion

		#region GetChildServerObjects
		/// <summary>
        /// Using this method, you can retrieve all child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Defines whether to include all child server objects in the hierarchy, or only the ones that you already have loaded.</param>
        /// <param name="nHierarchyLevel">Defines the hierarchy level. Should be set to 0 if you use this method on a server object and will be filled for inner objects.</param>
        /// <param name="dictServerObjects">When using this method on the server object it should be an empty Dictionary such as Dictionary&lt;ServerObjectBase, int&gt; dictServerObjects = new Dictionary&lt;ServerObjectBase, int&gt;(); so that it can be filled with all required sub objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<CBCM.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
			// Checked before anything else, because the finally block reads
			// dictServerObjects.Count.
			if(dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData[{2}]:GetChildServerObjects({0},{1})", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, OID});
				
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
            }
			finally
			{
				// Logs the dictionary's total count, which includes any entries the caller put in
				// before this call.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[]{bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count});
			}
        }
		#endregion

		#region GetChildSubObjects
		/// <summary>
        /// Using this method, you can retrieve all of the loaded subobjects of the objects in the business layer
        /// </summary>
        /// <param name="childObjects">This list must be initialized, but it should be empty in the first call; later it will be filled with items of type IObject, which holds all loaded child sub objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected up front; the list is then filled by InternalGetChildSubObjects,
            // starting with this object itself.
            if(childObjects == null)
                throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception ex)
            {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
            }
        }
		#endregion

		#region ServerObjectFind
		/// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.FindServerObject documentation
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same logging wrapper as FindObject, but it matches by server object id through
			// InternalFindServerObject.
			IObject returnObject = null;

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData[{1}]:FindServerObject({0})", new object[]{nServerObjectId, OID});

			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(returnObject != null)
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{2}].FindServerObject({0}) found object type: {1}", new object[]{nServerObjectId, returnObject.GetType().Name, OID});
				else
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{1}].FindServerObject({0}) did not find Object", new object[]{nServerObjectId, OID});
			}
			return returnObject;
		}
		#endregion
		
		#region IsReferencedInHierarchy
		/// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.IsReferencedInHierarchy documentation
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// The result is logged in finally even when an exception is thrown, in which case
			// false is logged.
			bool returnValue = false;

			if(Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting OptimizerData[{1}]:IsReferencedInHierarchy({0})", new object[]{nOid, OID});

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[]{nOid, returnValue, OID});
			}
			return returnValue;
		}
		#endregion
     
		#region InternalFind
		/// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.InternalFindObject documentation
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Search order: this object first, then anything inside the dictionary, then the
				// dictionary itself. The first match wins.
				if(OID == nOid)
				{
					return this;
				}
				
				if(_fieldRecipesLastOptimized != null)
				{
					IObject tempObject = ((InternalIObject)_fieldRecipesLastOptimized).InternalFindObject(nOid);
					if(tempObject != null)
					{
						return (IObject)tempObject;
					}
					if (((IObject)_fieldRecipesLastOptimized).OID == nOid)
					{
						return _fieldRecipesLastOptimized;
					}
				}
				return null;
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.InternalFindObjectDeep documentation
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Same order as InternalFindObject, but it delegates to the dictionary's deep search.
			try
			{
				if(OID == nOid)
				{
					return this;
				}

				if(_fieldRecipesLastOptimized != null)
				{
					IObject tempObject = ((InternalIObject)_fieldRecipesLastOptimized).InternalFindObjectDeep(nOid);
					if(tempObject != null)
					{
						return (IObject)tempObject;
					}
					if (((IObject)_fieldRecipesLastOptimized).OID == nOid)
					{
						return _fieldRecipesLastOptimized;
					}
				}
				return null;
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

        
		#endregion
		
		#region InternalFindByServerObjectId
		/// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.InternalFindServerObject documentation
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnObject = null;


				// Unlike the OID searches, this object itself is never matched; only the
				// dictionary is searched, and a null dictionary gives null through the
				// null-conditional call.
				returnObject = ((InternalIObject)_fieldRecipesLastOptimized)?.InternalFindServerObject(nServerObjectId);

				return returnObject;
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		
		#region InternalGetChildServerObjects
		/// <summary>
        /// Kindly refer to the BaseClasses.ObjectBase.InternalGetChildServerObjects documentation
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<CBCM.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
				// nHierarchyLevel is a by-value copy, so the increment affects only what is passed
				// down. Called with 0, the dictionary receives 1 and the caller's value is
				// unchanged. A dictionary that is a resource object is skipped.
				nHierarchyLevel++;
				if(_fieldRecipesLastOptimized != null && !((IObject)_fieldRecipesLastOptimized).IsResourceObject)
				{
					((InternalIObject)_fieldRecipesLastOptimized).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
            }
        }
		#endregion

		#region InternalGetChildSubObjects
		/// <summary>
        /// Kindly refer to the BaseClasses.ObjectBase.InternalGetChildSubObjects documentation
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
				// This object is always added first, ahead of its descendants. A dictionary that
				// is a resource object adds nothing.
				childObjects.Add(this);

				if(_fieldRecipesLastOptimized != null && !((IObject)_fieldRecipesLastOptimized).IsResourceObject)
				{
					((InternalIObject)_fieldRecipesLastOptimized).InternalGetChildSubObjects(childObjects);
				}
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
            }
        }
		#endregion
		
		#region InternalIsReferencedInHierarchy
		/// <summary>
		/// Kindly refer to the BaseClasses.ObjectBase.InternalIsReferenceInHierarchey documentation
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Returns true as soon as this object, something inside the dictionary, or the
				// dictionary itself has the OID.
				if(OID == nOid)
				{
					return true;
				}
				
				if(_fieldRecipesLastOptimized != null)
				{
					if(((InternalIObject)_fieldRecipesLastOptimized).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldRecipesLastOptimized).OID == nOid)
					{
						return true;
					}
				}
				return false;
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("OptimizerData:InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		#region Notifications
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only create notifications for the dictionary's association are forwarded; any other
			// association id is ignored.
			Types.AssociationId aid = (Types.AssociationId)notificationCreate.AID_Int;
			if (aid == Types.AssociationId.OptimizerData_m_spRecipesLastOptimized)
			{
				_fieldRecipesLastOptimized.ProcessCreateNotification(notificationCreate);
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Delegates to the dictionary and returns its answer, which is true when the
			// dictionary handled the deletion.
			if (_fieldRecipesLastOptimized.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return false;
		}

		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet goes to OnCustomProcessUpdateNotification in the order received; nothing
			// is applied here directly.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				OnCustomProcessUpdateNotification(packet);
			}
		}
		#endregion

		void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Runs after the object graph is deserialized. The session is taken from
            // Session.InitializingSessionForDeserialization, not from serialized state.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            // As in LoadData, a resource object is put back in the static non-server cache, but
            // only when a session was found.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session is in place.
            SetParentsAfterDeserialization();
        }
        /// <summary>
        /// Exposes the raw service channel to callers that need to talk to the server directly.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
       #region IUndo Members
		void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the undo operation is read. Every property id falls to
            // the default branch, so OnCustomUndo decides the value, which is then written back
            // into the operation.
            var property = operation[0];

            Types.PropertyId pid = property.Id;
            object value = property.Value;

            switch (pid)
            {
                

                default:
                    value = OnCustomUndo(pid, value);
                    break;
            }

            property.Value = value;
        }
        #endregion
    }
}
