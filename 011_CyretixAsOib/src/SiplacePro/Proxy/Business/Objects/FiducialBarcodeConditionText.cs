/*
 * Client-side proxy for a remote sub-object that holds two strings, Type and Pattern. Its
 * constructors either ask the service to create a new instance or build the proxy from data,
 * notifications or an association handed over with a parent. LoadData fills the fields under a
 * lock and registers the proxy in the session's object cache. The setters send each change to the
 * service first, then record the old value with RollbackManager inside a TransactionScope, and
 * only then change the field. Update notifications and IUndo.Undo change the fields locally
 * without calling the service. Every service call uses the same retry loop, driven by the
 * session's retry limit.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	
	using System;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Helper;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using System.ServiceModel;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	

	[Serializable()]
	public sealed partial class FiducialBarcodeConditionText : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {
		
		#region Deserialization Handler
		/// <summary>
		/// Implementation of IDeserializationCallBack
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
			// This command will make the session instance read from current thread storage
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// This will readd the object to the session when we deselialize
			if(_session != null && this.IsResourceObject)	{
				// A deserialized object is a new instance, so resource objects must be added to
				// the static non-server cache again under their OID. Non-resource objects are not
				// re-added here.
				_session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			
			// Runs after the cache step, whether or not the object was re-added.
			this.SetParentsAfterDeserialization();
		}
		#endregion
		
		#region Private member variables
		/// <summary>
		/// Both fields start as "" rather than null, so the setters' Equals check can run on an
		/// object whose data was never loaded.
		/// </summary>
		private string _fieldType = "";
		private string _fieldPattern = "";
		#endregion
		
		#region Constructors
		/// <summary>
		/// This constructor uses the ProxyArch.Session.DefaultSessionInstance{get;set;}. This only works if the user is only
		/// connected to one SPI adapter. Please see ProxyArch.Session for more information on how to set up connections.
		/// </summary> 
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeConditionText(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeConditionText() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText()");
			}
			
			// The loop ends on a successful call (break), or once retryCounter reaches the
			// session's MaxNumberOfRetryAttempts. The helper calls take retryCounter by ref and
			// can change it.
			int retryCounter = 0;
			while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
				//Instantiate Server Object
				try {
					// If the service is marked dead and the session is not initializing, no
					// service call is made. ForceCheckAlive runs instead, and continue re-tests
					// the loop condition with the counter it may have changed.
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
						continue;
					}
					// Create returns the data contract for the new server object, and LoadData
					// fills this proxy from it.
					LoadData(GetChannel().Create());
					// Marking the service alive lets later calls skip the ForceCheckAlive branch.
					this.SessionInstance.IsServiceAlive = true;
					break;
				} catch (System.ServiceModel.CommunicationException ex) {
					// Communication and socket errors are handed to the helper with the counter,
					// and the loop goes round again.
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(Exception ex) {
						// Any other exception is logged and rethrown, so construction fails with
						// no retry.
						Logger.DoLog("FiducialBarcodeConditionText(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// This constructor is the primary constructor for new objects. Use an instance of ProxyArch.Session to create the object.
		/// </summary>
		/// <param name='session'>
		/// Current instance of ProxyArch.Session that we are connected to.
		/// The instance of ProxyArch.Session handles communication to a SPI adapter if connected.</param>
		public FiducialBarcodeConditionText(Session session) : base(session) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText()");
			}
			
			// Same create-and-retry sequence as the parameterless constructor, but against the
			// session given to the base constructor rather than the default one.
			int retryCounter = 0;
			while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
				//Instantiate Server Object
				try {
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
						continue;
					}
					LoadData(GetChannel().Create());
					this.SessionInstance.IsServiceAlive = true;
					break;
				} catch (System.ServiceModel.CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(Exception ex) {
						Logger.DoLog("FiducialBarcodeConditionText(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Builds the proxy from data the service already sent, so no Create call is made. This is
		/// the only constructor that passes true as the second SetParent argument.
		/// </summary>
		internal FiducialBarcodeConditionText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data, IObject parent, Session session) : base(session) {
			#region Load parent
			SetParent(parent, true, true);
			#endregion

			LoadData(data);
					
			// Runs after LoadData, which is where SetOid assigns this object's OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the data constructor, but it also keeps the association id in _aid, which
		/// OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal FiducialBarcodeConditionText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data, IObject parent, AssociationId aid, Session session) : base(session) {
			#region Load parent
			SetParent(parent, false, true);
			#endregion

			LoadData(data);
			_aid = aid;
			
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds the proxy from a create notification rather than from a data contract. LoadData
		/// does not run, so the object type is set explicitly.
		/// </summary>
		internal FiducialBarcodeConditionText(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			#region Load parent
			SetParent(parent, false, true);
			#endregion
				
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialBarcodeConditionText);
			
			// If the notification carries no update, Type and Pattern stay "".
			if(notificationCreate.NotificationUpdate != null) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// IsLoaded is set before the proxy goes into the parent's cache.
			IsLoaded = true;
				
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty proxy for a given association: both fields remain "", and no service
		/// call is made.
		/// </summary>
		internal FiducialBarcodeConditionText(IObject parent, AssociationId aid, Session session) : base(session) {
			#region Load parent
			SetParent(parent, false, true);
			#endregion

			
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialBarcodeConditionText);
			_aid = aid;

			IsLoaded = true;
		
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		/// <summary>
		/// This method makes the object behave in a generic way when we cast it down as a ProxyArch.Architecture.BaseClasses.ObjectBase
		/// to properly serialize this object.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			// The as cast gives null for any other contract type, and then nothing is loaded and
			// no error is raised.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText typedData 
				= data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText;

			if(typedData != null) {
				LoadData(typedData);
			} 
		}


		/// <summary>
		/// Loads the fields from a data contract under LockObject, so a concurrent load cannot
		/// interleave with this one.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data) {
			lock(this.LockObject) {
				// The non-short-circuit & evaluates both flags. Only a resource object that is
				// already loaded returns early; any other object reloads each time.
				if (this.IsLoaded & this.IsResourceObject) {
					//we already have this data loaded
					return;
				} else {
					Logger.DoLog("Loading FiducialBarcodeConditionText with OID: {0}", new object[] { data.OID });
					
					// IsLoaded stays false for the whole load. If a step below throws, it is never
					// set back to true.
					IsLoaded = false;
			
					// A negative OID whose key is in MapOids is replaced by the mapped value, and
					// the data contract itself is changed. For example, with MapOids[-5] = 1234,
					// data.OID becomes 1234. A negative OID with no entry is kept as it is.
					if(data.OID < 0) {
						if(SessionInstance.MapOids.ContainsKey(data.OID)) {
							data.OID = SessionInstance.MapOids[data.OID];
						}
					}
					
					// SetOid must come before the cache calls below, because they key on this.OID.
					SetOid(data.OID);
					base.LoadData(data);
					SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
	
					this._fieldType = data.Type;
					this._fieldPattern = data.Pattern;
					
					// Resource objects also go into the static non-server cache, the same one
					// OnDeserialization fills.
					if(IsResourceObject) {
						SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
					}

					UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FiducialBarcodeConditionText);

					OnLoadDataComplete(data);

					// Set only after OnLoadDataComplete returns.
					IsLoaded = true;
				}
			}
		}

		/// <summary>
		/// Fetches the current server data by OID, ParentId and ServerObjectId, then passes it to
		/// LoadData. A loaded resource object returns early there, so its fields do not change.
		/// </summary>
		public override void Reload() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText.Reload()");
			}

			int retryCounter = 0;
			while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
				//Reload data from server
				try {
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
						continue;
					}
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data 
						= GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
					LoadData(data);
					this.SessionInstance.IsServiceAlive = true;
					break;
				} catch (System.ServiceModel.CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(Exception ex) {
					Logger.DoLog("FiducialBarcodeConditionText.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Type of the textual condition e.g. Wildcard, Regex
		/// </summary>
		[Model(true)]
		[System.ComponentModel.DefaultValue("")]
		[RangeValue(50)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Type of the textual condition e.g. Wildcard, Regex")]
		public string Type {
			get { return _fieldType; }
			set {
              	// An unchanged value is skipped with no service call. A null value is never equal
              	// to the field (unless the field is null), so null is sent on to the service.
              	if (_fieldType.Equals(value)) return;

				// The TransactionScope groups the service call and the rollback record. Commit
				// runs after the retry loop ends.
				using (TransactionScope scope = new TransactionScope(SessionInstance)) {
					int retryCounter = 0;
					while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							
							// The service is called first. If it throws, no rollback entry is
							// written and the field keeps its old value.
							GetChannel().set_Type(this.OID, this.ParentId, this.ServerObjectId, value);
							// The rollback entry must take the old value before the next line
							// overwrites it. IUndo.Undo later reads that entry back.
							RollbackManager.Set(_fieldType, PropertyId.FiducialBarcodeConditionText_Type, this);
							_fieldType = value;
							this.SessionInstance.IsServiceAlive = true;
							break;
						} catch (System.ServiceModel.CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						} catch(System.Net.Sockets.SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						} catch(Exception ex) {
							// Errors other than communication or socket errors are logged and
							// rethrown. The using block disposes the scope without Commit being
							// called.
							Logger.DoLog("FiducialBarcodeConditionText:string Type: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Pattern which is checked.
		/// </summary>
		[Model(true)]
		[System.ComponentModel.DefaultValue("")]
		[RangeValue(200)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Pattern which is checked.")]
		public string Pattern {
			get { return _fieldPattern; }
			set {
              	// Same sequence as the Type setter, using
              	// PropertyId.FiducialBarcodeConditionText_Pattern for the rollback entry.
              	if (_fieldPattern.Equals(value)) return;

				using (TransactionScope scope = new TransactionScope(SessionInstance)) {
					int retryCounter = 0;
					while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
								continue;
							}
							
							// The service is updated before the rollback entry and the local
							// field, as in the Type setter.
							GetChannel().set_Pattern(this.OID, this.ParentId, this.ServerObjectId, value);
							RollbackManager.Set(_fieldPattern, PropertyId.FiducialBarcodeConditionText_Pattern, this);
							_fieldPattern = value;
							this.SessionInstance.IsServiceAlive = true;
							break;
						} catch (System.ServiceModel.CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						} catch(System.Net.Sockets.SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
						} catch(Exception ex) {
							Logger.DoLog("FiducialBarcodeConditionText:string Pattern: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Tells the service about this object's association by sending _aid as an int, using the
		/// same retry loop as the other service calls.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText.OnUpdatedAssociation()");
			}

			int retryCounter = 0;
			while(retryCounter < SessionInstance.MaxNumberOfRetryAttempts) {
				try {
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
						continue;
					}
					GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
					this.SessionInstance.IsServiceAlive = true;
					break;
				} catch (System.ServiceModel.CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				} catch(Exception ex) {
					Logger.DoLog("FiducialBarcodeConditionText.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Every service call in this class gets its channel here. The channel is looked up by
		/// contract name and session on each call.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialBarcodeConditionText GetChannel() {
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducialBarcodeConditionText>("IFiducialBarcodeConditionText", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through IProxy.
		/// </summary>
		object IProxy.GetProxy() {
			return GetChannel();
		}

		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			AssociationId currentAssociation = (AssociationId)notificationCreate.AID_Int;
			// The switch has only a default branch, so every association id goes to
			// OnCustomProcessCreateNotification.
			switch(currentAssociation) {
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Applies each update packet to the local fields, with no service call and no rollback
		/// entry. A packet with any other property id goes to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket np in notificationUpdate.Packets) {
				int version = np.Version;

				switch((PropertyId)np.PropertyId_Int) {
					case PropertyId.FiducialBarcodeConditionText_Type:
						// The field is passed by ref, so SetVersionAndUpdate can assign the new
						// value, together with the packet's version, directly.
						SetVersionAndUpdate(PropertyId.FiducialBarcodeConditionText_Type, version, ref _fieldType, (string)np.NewValue);
						break;
					case PropertyId.FiducialBarcodeConditionText_Pattern:
						SetVersionAndUpdate(PropertyId.FiducialBarcodeConditionText_Pattern, version, ref _fieldPattern, (string)np.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(np);
						break;
				}
			}
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs "found" or "did not find"
		/// even when an exception is being rethrown.
		/// </summary>
		public override IObject FindObject(int nOid) {
			IObject foundObj = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindObject({0})", new object[] {nOid, OID});
			}

			try {
				foundObj = InternalFindObject(nOid);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (foundObj != null) {
					Logger.DoLog("FiducialBarcodeConditionText[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, foundObj.GetType().Name, OID });
				} else {
					Logger.DoLog("FiducialBarcodeConditionText[{1}].FindObject({0}) did not find Object", new object[] { nOid, OID });
				}
			}

			return foundObj;
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, but it calls InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(int nOid) {
			IObject foundObj = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindObjectDeep({0})", new object[] {nOid, OID});
			}

			try {
				foundObj = InternalFindObjectDeep(nOid);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (foundObj != null) {
					Logger.DoLog("FiducialBarcodeConditionText[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, foundObj.GetType().Name, OID });
				} else {
					Logger.DoLog("FiducialBarcodeConditionText[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, OID });
				}
			}

			return foundObj;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
			// The null check must come before the try, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText[{2}]:GetChildServerObjects({0},{1})", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, OID});
			}

			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				Logger.DoLog("FiducialBarcodeConditionText[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count });
			}
		}

		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
			// Validates childObjects before the walk. InternalGetChildSubObjects adds to it
			// without checking.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try {
				InternalGetChildSubObjects(childObjects);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Same logging wrapper as FindObject, keyed by server object id.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId) {
			IObject foundObj = null;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindServerObject({0})", new object[] {nServerObjectId, OID});
			}

			try {
				foundObj = InternalFindServerObject(nServerObjectId);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (foundObj != null) {
					Logger.DoLog("FiducialBarcodeConditionText[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, foundObj.GetType().Name, OID });
				} else {
					Logger.DoLog("FiducialBarcodeConditionText[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, OID });
				}
			}

			return foundObj;
		}
		
		/// <summary>
		/// Logs the result in finally. If an exception is rethrown, that logged result is false.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid) {
			bool bFound = false;

			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:IsReferencedInHierarchy({0})", new object[] {nOid, OID});
			}

			try {
				bFound = InternalIsReferencedInHierarchy(nOid);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				Logger.DoLog("FiducialBarcodeConditionText[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, bFound, OID });
			}

			return bFound;
		}

		/// <summary>
		/// Only the first UndoProperty in the operation is read. The field is restored directly,
		/// without calling the service or writing a new rollback entry.
		/// </summary>
		void IUndo.Undo(UndoOperation operation) {
			UndoProperty propUndo = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = propUndo.Id;
			object oldValue = propUndo.Value;

			switch(propId) {
				case PropertyId.FiducialBarcodeConditionText_Type:
					// The message shows the current value before the swap, then the recorded value
					// it is being restored to.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldType + "] Orig Value = [" + oldValue + "].", new Object[]{"Undo"});
					object tempType = _fieldType;
					_fieldType = (string)oldValue;
					oldValue = tempType;
					break;
				case PropertyId.FiducialBarcodeConditionText_Pattern:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldPattern + "] Orig Value = [" + oldValue + "].", new Object[]{"Undo"});
					object tempPattern = _fieldPattern;
					_fieldPattern = (string)oldValue;
					oldValue = tempPattern;
					break;
				default:
					// Property ids not handled here go to OnCustomUndo.
					oldValue = OnCustomUndo(propId, oldValue);
					break;
			}
		}

		/// <summary>
		/// If nOid is this object's own OID, this object is returned and OnInternalFindObject is
		/// not called.
		/// </summary>
		public override IObject InternalFindObject(int nOid) {
			try {
				if (this.OID == nOid) {
					return this;
				}
				IObject foundObj = null;
				foundObj = OnInternalFindObject(nOid);
				return foundObj;
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same own-OID check as InternalFindObject, then it hands off to OnInternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid) {
			try {
				IObject foundObj = null;
				if (this.OID == nOid) {
					return this;
				}
				foundObj = OnInternalFindObjectDeep(nOid);
				return foundObj;
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Does not compare any id of its own. The lookup goes straight to
		/// OnInternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId) {
			try {
				IObject foundObj = null;
				foundObj = OnInternalFindServerObject(nServerObjectId);
				return foundObj;
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects) {
			try {
				// The level is raised before handing off, so what is passed on is one deeper. For
				// example, a call with 0 passes 1.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects) {
			try {
				// This object is added before anything OnInternalGetChildSubObjects adds, so it
				// comes first in its part of the list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid) {
			try {
				// A match on this object's own OID returns true without asking
				// OnInternalIsReferencedInHierarchy.
				if (this.OID == nOid) {
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			} catch(Exception ex) {
				Logger.DoLog("FiducialBarcodeConditionText.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}
