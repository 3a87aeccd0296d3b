namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	
	
	
	
	/// <summary>
	/// Implementation class for the FiducialBarcodeConditionText object.
	/// </summary>
	[Serializable()]
	public sealed class FiducialBarcodeConditionText : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
	{
		void OnBusinessRuleCheckSetType()
		{
			// A barcode shape may sit either two or three levels above this condition. The deeper
			// ancestor is tried first, and only one shape reloads its business rules.
			FidShapeBarcode fsb = (Parent?.Parent?.Parent as FidShapeBarcode);
			if (fsb != null)
			{ fsb.BusinessRuleReload(); return; }
			fsb = (Parent?.Parent as FidShapeBarcode);
			if (fsb != null)
			{ fsb.BusinessRuleReload(); }
		}
		
		void OnBusinessRuleCheckSetPattern()
		{
			// This follows the same ancestor lookup as for Type: the great-grandparent first, then
			// the grandparent, and at most one reload.
			FidShapeBarcode fsb = (Parent?.Parent?.Parent as FidShapeBarcode);
			if (fsb != null)
			{ fsb.BusinessRuleReload(); return; }
			fsb = (Parent?.Parent as FidShapeBarcode);
			if (fsb != null)
			{ fsb.BusinessRuleReload(); }
		}
		
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The deserialized proxy is bound to the session that is currently being set up for
			// deserialization. Resource objects are then registered again in its static cache,
			// because the cache itself is not serialized with the object.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			if ((_session != null) &&
				(IsResourceObject))
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session has been attached.
			SetParentsAfterDeserialization();
		}

		private string _fieldType = "";
		private string _fieldPattern = "";
		
		/// <summary>
		/// Proxy object constructor. Do not use unless you are also connecting directly to the service yourself.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeConditionText(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FiducialBarcodeConditionText()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText()"); }
			int nRetryAttempt = 0;
			lock (LockObject)
			{
				// Each pass either retries after a liveness check or makes one service call. Only
				// communication and socket errors are counted and retried; any other exception is
				// logged and rethrown. If the attempts run out, the loop ends quietly without
				// loading any data.
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{					
						// While the session is still initializing, the call is made even if the
						// service is not yet known to be alive. Otherwise a liveness probe runs
						// first, and the loop restarts without making the call.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
					 	LoadData(GetChannel().Create());
					 	// A successful round trip marks the service alive, so later calls skip the
					 	// liveness probe.
					 	SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FiducialBarcodeConditionText(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// Proxy object constructor. Do not use unless you are also connecting directly to the service yourself.
		/// </summary>
		/// <param name="session">An object that holds the connection to a specific SPI adapter. Please remember to call Session.Close() when finished using this proxy.</param>
		public FiducialBarcodeConditionText(Session session): base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText()"); }
			int nRetryAttempt = 0;
			lock (LockObject)
			{
				// This uses the same retry rules as the parameterless constructor, but against the
				// session passed in rather than the default one.
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
					 	LoadData(GetChannel().Create());
					 	SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FiducialBarcodeConditionText(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		internal FiducialBarcodeConditionText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data, IObject parent, Session session): base(session)
		{
			// The parent is linked before data is loaded, so ParentId_Long and the session are
			// available while loading.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal FiducialBarcodeConditionText(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data, IObject parent, AssociationId aid, Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid= aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This builds the proxy from a create notification rather than a service call. Property
		/// values come only from the embedded update notification, and they stay empty if there is
		/// none.
		/// </summary>
		internal FiducialBarcodeConditionText(IObject parent, NotificationCreateSubObject notificationCreate, Session session): base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialBarcodeConditionText);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object is flagged loaded even when no update was supplied, so a later LoadData
			// on a resource object will be skipped.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal FiducialBarcodeConditionText(IObject parent, AssociationId aid, Session session): base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FiducialBarcodeConditionText);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText objData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText;
			if (objData != null)
			{
				LoadData(objData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data)
		{
			lock (LockObject)
			{
				// Resource objects load only once. Once loaded, later data is ignored so that the
				// cached shared instance is not overwritten.
				if (IsLoaded &&
					IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading FiducialBarcodeConditionText with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole refresh. It is set to true only after every
				// field and cache entry is in place.
				IsLoaded = false;
				// A negative OID is a temporary client-side id. If the session has mapped it to a
				// permanent OID, the mapped value replaces it in the data before it is used
				// anywhere.
				if (data.OID_Long < 0 &&
					SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				base.LoadData(data);
				// The object is registered in the newly-created cache under the final OID, meaning
				// after the remapping above.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldType = data.Type;
				_fieldPattern = data.Pattern;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.FiducialBarcodeConditionText);

				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Refreshes the state of the FiducialBarcodeConditionText proxy, bringing it in sync with an already existing underlying service object.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText.Reload()"); }
			int nRetryAttempt = 0;
			lock (LockObject)
			{
				// This follows the same retry rules as the constructors. If the attempts are
				// exhausted, the proxy keeps its old values and no exception is raised.
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
					 	Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeConditionText data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
					 	LoadData(data);
					 	SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FiducialBarcodeConditionText.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
			
		}

		
    /// <summary>
    /// RangeValue gives 50 as the limit for Type. Its values are kinds of textual condition, for
    /// example Wildcard or Regex.
    /// </summary>
    [RangeValue(50)]
    [System.ComponentModel.DefaultValue("")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Type of the textual condition e.g. Wildcard, Regex")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
	#region Property: Type
	public string Type
	{
		get
		{
			return _fieldType;
		}
		set
		{
			// Setting an unchanged value skips the service call, the rollback record and the
			// business rule reload. A null value throws here, because Equals is called on the
			// current field.
			if (_fieldType.Equals(value))
			{
				return; 
			}
			// The remote set and the rollback record belong to one transaction, which is committed
			// only after the retry loop ends.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int nRetryAttempt = 0;
				lock (LockObject)
				{
					while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{					
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}
						 	// The service is updated first. The old value is recorded for rollback
						 	// and the local field changed only after the call succeeds, so a
						 	// failed call leaves no rollback entry and no local change.
						 	GetChannel().set_Type_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
							RollbackManager.Set(_fieldType, PropertyId.FiducialBarcodeConditionText_Type, this);
							_fieldType = value;
						 	SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("FiducialBarcodeConditionText:string Type: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// The commit also runs when every retry failed, even though the local field was
				// then never changed.
				transaction.Commit();
			}
			// The business rule reload runs outside the lock and after the commit. It still runs
			// when the retries were exhausted.
			OnBusinessRuleCheckSetType();
		}
	}
	#endregion

		
    /// <summary>
    /// RangeValue gives 200 as the limit for Pattern, which is the text the condition checks.
    /// </summary>
    [RangeValue(200)]
    [System.ComponentModel.DefaultValue("")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Pattern which is checked.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
	#region Property: Pattern
	public string Pattern
	{
		get
		{
			return _fieldPattern;
		}
		set
		{
			// This uses the same rules as the Type setter: an equal value is ignored, and a null
			// value throws on the Equals call.
			if (_fieldPattern.Equals(value))
			{
				return; 
			}
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int nRetryAttempt = 0;
				lock (LockObject)
				{
					while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{					
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
								continue;
							}
						 	// As with Type, the rollback record and the local field update happen
						 	// only after the service call succeeds.
						 	GetChannel().set_Pattern_Long(OID_Long, ParentId_Long, this.ServerObjectId, value);
							RollbackManager.Set(_fieldPattern, PropertyId.FiducialBarcodeConditionText_Pattern, this);
							_fieldPattern = value;
						 	SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("FiducialBarcodeConditionText:string Pattern: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				transaction.Commit();
			}
			OnBusinessRuleCheckSetPattern();
		}
	}
	#endregion

		///<summary>
		/// Notfiy the service object that the relationship it has to an object has changed.
		/// A service side method might change the relation of two objects effectively, however the corresponding proxy objects are not updated automatically.
		/// Only the service object is notified about the change, and receives the updated object. When you have called a service side method, that changed the relation you might want to call .Reload() for the corresponding proxy object so it can update to reflect the new relationship.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText.OnUpdatedAssociation()"); }
			int nRetryAttempt = 0;
			lock (LockObject)
			{
				while (nRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{					
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempt);
							continue;
						}
					 	// The association id is passed to the service as its integer value.
					 	GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
					 	SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempt, se, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FiducialBarcodeConditionText.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		
		private IFiducialBarcodeConditionText GetChannel()
		{
			return SessionManager.GetChannel<IFiducialBarcodeConditionText>("IFiducialBarcodeConditionText", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id is read here but not used; the processing is handed entirely to
			// the custom hook.
			var aid = notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
		    // Packets are applied in array order. If one property appears more than once,
		    // SetVersionAndUpdate decides from each packet's version whether to apply it.
		    for (int i = 0; i < notificationUpdate.Packets.Count; i++)
			{
				var packet = notificationUpdate.Packets[i];
				var version = packet.Version;
				switch((PropertyId) packet.PropertyId_Int)
				{
					 case PropertyId.FiducialBarcodeConditionText_Type:
					{
						SetVersionAndUpdate(PropertyId.FiducialBarcodeConditionText_Type, version, ref _fieldType, (string)packet.NewValue);
						break;
					}
					 case PropertyId.FiducialBarcodeConditionText_Pattern:
					{
						SetVersionAndUpdate(PropertyId.FiducialBarcodeConditionText_Pattern, version, ref _fieldPattern, (string)packet.NewValue);
						break;
					}
				    // Property ids not handled here go to the custom hook, not to this class.
				    default:
				        OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>
		/// Find child object with the specified OID in the current object hierarchy starting with this object.
		/// Supports finding non published objects.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Find child object with the specified OID in the current object hierarchy starting with this object.
		/// Supports finding non published objects.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null if not found.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject obFoundObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindObject({0})", nOid, OID_Long); }
			try
			{
				obFoundObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obFoundObject != null)
					Logger.DoLog("FiducialBarcodeConditionText[{2}].FindObject({0}) found object type: {1}", nOid, obFoundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("FiducialBarcodeConditionText[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
			return obFoundObject;
		}

		/// <summary>
		/// Find child object with the specified OID in the current object hierarchy starting with this object.
		/// Supports finding non published objects.
		/// Additionally, supports resource objects.  The findObjectDeep will check first at the object parent and second at the object but the two calls are atomic (there is a lock).
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Find child object with the specified OID in the current object hierarchy starting with this object.
		/// Supports finding non published objects.
		/// Additionally, supports resource objects.  The findObjectDeep will check first at the object parent and second at the object but the two calls are atomic (there is a lock).
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Found object or null if not found.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject obFoundObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindObjectDeep({0})", nOid, OID_Long); }
			try
			{
				obFoundObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obFoundObject != null)
					Logger.DoLog("FiducialBarcodeConditionText[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obFoundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("FiducialBarcodeConditionText[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
			return obFoundObject;
		}
		

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects is null)
			{
				throw new ArgumentNullException(nameof(dictServerObjects));
			}

			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// This logs the dictionary size after the call, and it does so whether the search
				// succeeded or threw.
				Logger.DoLog("FiducialBarcodeConditionText[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects is null)
			{
				throw new ArgumentNullException(nameof(childObjects));
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Find child server object with the specified OID in the current object hierarchy starting with this object.
		/// </summary>
		/// <param name="nServerObjectId">OID of the object to find.</param>
		/// <returns>Found object or null if not found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Find child server object with the specified OID in the current object hierarchy starting with this object.
		/// </summary>
		/// <param name="nServerObjectId">OID of the object to find.</param>
		/// <returns>Found object or null if not found.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obFoundObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }
			try
			{
				obFoundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (obFoundObject != null)
					Logger.DoLog("FiducialBarcodeConditionText[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obFoundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("FiducialBarcodeConditionText[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
			return obFoundObject;
		}

		/// <summary>
		/// Test whether an object is referenced in the hierarchy of the current object.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Test whether an object is referenced in the hierarchy of the current object.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bIsReferenced = false;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("FiducialBarcodeConditionText[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
			}
			return bIsReferenced;
		}
	
	    void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the undo operation is used, and it is expected to be an
			// UndoProperty. Any other entry type causes a null dereference.
			UndoProperty undoProperty = operation[0] as UndoProperty;
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			switch(propertyId)
			{
				case PropertyId.FiducialBarcodeConditionText_Type:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldType + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					// The current value is swapped with the recorded one. The service is not
					// called, so only the local proxy value is reverted.
					string orgTypeValue = _fieldType;
					_fieldType = (string)value;
					// The displaced value is written back into a local variable only and does not
					// leave this method.
					value = orgTypeValue;
					break;
				case PropertyId.FiducialBarcodeConditionText_Pattern:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPattern + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					string orgPatternValue = _fieldPattern;
					_fieldPattern = (string)value;
					value = orgPatternValue;
					break;
				default:
					value = OnCustomUndo(propertyId, value);
					break;
			}
		}

		/// <summary>
		/// This method searches recursively for an object of the type nOid. It returns the first object found.
		/// (Internal only)
		/// </summary>
		/// <param name="nOid">Object identifier of the object to find</param>
		/// <returns>the found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// This method searches recursively for an object of the type nOid. It returns the first object found.
		/// (Internal only)
		/// </summary>
		/// <param name="nOid">Object identifier of the object to find</param>
		/// <returns>the found object or null</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method searches recursively for an object of the type nOid. It returns the first object found.
		/// Additionally, supports resource objects.  The findObjectDeep will check first at the object parent and second at the object but the two calls are atomic (there is a lock).
		/// (Internal only)
		/// </summary>
		/// <param name="nOid">Object identifier of the object to find</param>
		/// <returns>the found object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// This method searches recursively for an object of the type nOid. It returns the first object found.
		/// Additionally, supports resource objects.  The findObjectDeep will check first at the object parent and second at the object but the two calls are atomic (there is a lock).
		/// (Internal only)
		/// </summary>
		/// <param name="nOid">Object identifier of the object to find</param>
		/// <returns>the found object or null</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// This method searches for a server object and returns it.
		/// (Internal only)
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns>the found Server object or null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// This method searches for a server object and returns it.
		/// (Internal only)
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns>the found Server object or null</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}		

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The hierarchy level is raised before the descent, so children are reported one
				// level deeper than this object.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog ("FiducialBarcodeConditionText.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added to the list before its children, so the results come out in
				// pre-order.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog ("FiducialBarcodeConditionText.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Checks whether an object is referenced in the current object hierarchy.
		/// (Internal only)
		/// </summary>
		/// <param name="nOid">OID of the object to check.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Checks whether an object is referenced in the current object hierarchy.
		/// (Internal only)
		/// </summary>
		/// <param name="nOid">OID of the object to check.</param>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FiducialBarcodeConditionText.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	}
}
