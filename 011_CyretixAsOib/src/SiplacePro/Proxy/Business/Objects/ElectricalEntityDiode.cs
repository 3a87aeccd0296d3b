/*
 * Proxies a diode electrical entity whose data lives on a remote service, holding two owned
 * composite children: the forward-voltage upper and lower limits. Remote calls (create, reload,
 * association change) go through a channel fetched per call and run in a shared retry loop that
 * checks service liveness and hands communication failures to ReliableChannelHelper. The LoadData
 * overloads copy a data contract into this proxy and build or reuse the two child proxies,
 * registering them in the session's object cache. Server notifications then create, delete or
 * update those children. The Find, GetChild and IsReferenced walks visit this object, then the
 * upper limit, then the lower limit, then a custom hook.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ServiceModel;
	using System.Collections.Generic;
  using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	
	/// <summary>
	/// Serializable, so after deserialization the IDeserializationCallback hook below must rebind
	/// session, cache entry and parent links that are not restored by field copying alone.
	/// </summary>
	[Serializable]
	public sealed class ElectricalEntityDiode : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Owned child holding the upper forward-voltage limit; null when the loaded data carries
		/// none or after a delete notification removes it.
		/// </summary>
		private ScaledValueWithTolerances _fieldForwardVoltageUpperLimit = null;
		private ScaledValueWithTolerances _fieldForwardVoltageLowerLimit = null;
	    
    /// <summary>
    /// Runs after the whole object graph is deserialized: it attaches the deserialization session
    /// first, because the cache registration that follows reads _session.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      this.SetSessionInstance(Session.InitializingSessionForDeserialization);
      // Only resource objects are put in the static non-server cache; other deserialized instances
      // are not registered here.
      if(_session != null && this.IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(this.OID,this);
      }
      // Parent links are restored last, once the session is set.
      this.SetParentsAfterDeserialization();
    }
		
		/// <summary>
		/// Uses the default SessionInstance and asks the service to create a new diode, loading the
		/// returned data into this proxy.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityDiode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalEntityDiode() : base()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode()");

			// Retry loop shared by every remote call in this class. ForceCheckAlive and
			// HandleCommunicationError get the counter by reference, so they can change how many
			// attempts remain. If the loop ends without reaching the return, the constructor still
			// completes, but no data has been loaded.
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					// The call is only attempted when the service is known alive or the session is
					// still initializing; otherwise a liveness check is forced first.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
            
						this.LoadData(GetChannel().Create());
						// A successful call marks the service alive, so later calls skip the
						// forced check.
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					// Any exception other than the two communication types is logged and rethrown
					// without retrying.
					Logger.DoLog("ElectricalEntityDiode(): Got exception!",  Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		/// <summary>
		/// Same create-and-load retry loop as the parameterless constructor, but bound to the given
		/// session, so several sessions can coexist.
		/// </summary>
		public ElectricalEntityDiode(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode(ProxyArch.Session session)");

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
            
						this.LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ElectricalEntityDiode(ProxyArch.Session session): Got exception!",  Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps data already fetched for a parent. The parent is set before LoadData runs, and the
		/// object is added to the parent's sub-object cache only afterwards, once OID and children
		/// are known.
		/// </summary>
		internal ElectricalEntityDiode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			this.SetParent(parent);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also records which association of the parent
		/// this object fills. OnUpdatedAssociation later sends that association to the server.
		/// </summary>
		internal ElectricalEntityDiode(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			this.SetParent(parent);
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification and needs no server round trip. If the
		/// notification carries an update, its packets fill the properties. The object is then
		/// marked loaded before it is cached under the parent.
		/// </summary>
		internal ElectricalEntityDiode(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			this.SetParent(parent);
			this.UpdateObjectType(ObjectType.ElectricalEntityDiode);

			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty, already-loaded placeholder for the given association. No data is
		/// applied, so both limit children stay null until a notification or load fills them.
		/// </summary>
		internal ElectricalEntityDiode(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			this.SetParent(parent);
			this.UpdateObjectType(ObjectType.ElectricalEntityDiode);
			this._aid = aid;

			IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

    /// <summary>
    /// Accepts the base data type and loads it only when it is actually diode data; any other type
    /// is ignored silently.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dataLocal = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode;
			if (dataLocal != null)
			{
				LoadData(dataLocal);
			}
		}

		/// <summary>
		/// Copies a data contract into this proxy under LockObject, so concurrent loads and
		/// notifications do not interleave on the child fields.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode data)
		{
			lock (this.LockObject)
			{
				Logger.DoLog("Loading ElectricalEntityDiode with OID: {0}", data.OID);

				// Resource objects load only once: a second load of an already loaded resource
				// object returns without touching anything, which also means Reload cannot refresh
				// it.
				if ((IsLoaded) && (IsResourceObject))
					return;
				// IsLoaded stays false for the whole load and is set back to true only at the end.
				IsLoaded = false;

				//Check if a OID is negativ - if this is true then It can be necessary that the oid map has a current oid mapping for this negative oid.
				if (data.OID < 0)
				{
					// Negative OIDs belong to objects not yet known to the server. If the session
					// has since mapped one (for example -5 to 1234), the incoming data is
					// rewritten to 1234 before SetOid, so the proxy is keyed by the server OID.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);

				base.LoadData(data);

				// Registered as newly created before the children are built, so lookups made while
				// they are created can already find this parent.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

				//initialize owned properties
				if (data.ForwardVoltageUpperLimit != null)
				{
					// An existing child is reloaded in place only when both its OID and its object
					// type match the new data. This keeps object identity for callers holding a
					// reference; otherwise a child is fetched from or added to the session via the
					// helper under the upper-limit association.
					if (_fieldForwardVoltageUpperLimit != null && _fieldForwardVoltageUpperLimit.OID == data.ForwardVoltageUpperLimit.OID && _fieldForwardVoltageUpperLimit.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.ForwardVoltageUpperLimit.ObjectType_Int)
					{
						_fieldForwardVoltageUpperLimit.LoadData(data.ForwardVoltageUpperLimit);
					}
					else
					{
						_fieldForwardVoltageUpperLimit = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageUpperLimit, this, AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit);
					}
				}
				else
				{
					// Data without an upper limit drops the current child reference.
					_fieldForwardVoltageUpperLimit = null;
				}
				if (data.ForwardVoltageLowerLimit != null)
				{
					// Same reuse-or-replace rule as for the upper limit, using the lower-limit
					// association.
					if (_fieldForwardVoltageLowerLimit != null && _fieldForwardVoltageLowerLimit.OID == data.ForwardVoltageLowerLimit.OID && _fieldForwardVoltageLowerLimit.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.ForwardVoltageLowerLimit.ObjectType_Int)
					{
						_fieldForwardVoltageLowerLimit.LoadData(data.ForwardVoltageLowerLimit);
					}
					else
					{
						_fieldForwardVoltageLowerLimit = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.ForwardVoltageLowerLimit, this, AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit);
					}
				}
				else
				{
					_fieldForwardVoltageLowerLimit = null;
				}

				// Resource objects are also kept in the static non-server cache, as in
				// OnDeserialization.
				if (this.IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
				}

				this.UpdateObjectType(ObjectType.ElectricalEntityDiode);
				
				// The completion hook runs while IsLoaded is still false, just before loading is
				// marked done.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
    /// Reloads the Object from WF when changed since last load.
    /// </summary>
    public override void Reload()
    {
			// Fetches the current server state by OID, parent id and server object id, then runs
			// it through LoadData inside the shared retry loop.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode.Reload()");

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
            
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityDiode data = GetChannel().Reload(this.OID, this.ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ElectricalEntityDiode.Reload(): Got exception!",  Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}

		/// <summary>
    /// Forward voltage upper limit.
    /// </summary>
		[RangeValue(0.3, 5)]
		[Documentation("Forward voltage upper limit.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public ScaledValueWithTolerances ForwardVoltageUpperLimit
    {
			// Plain getter. The RangeValue attribute above is metadata only and no range is
			// checked here; the child is replaced only through LoadData or notifications.
			get { return _fieldForwardVoltageUpperLimit; }
		}

		/// <summary>
    /// Forward voltage lower limit.
    /// </summary>
		[RangeValue(0.3, 5)]
		[Documentation("Forward voltage lower limit")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Composite)]
    public ScaledValueWithTolerances ForwardVoltageLowerLimit
    {
			// Plain getter with the same rules as the upper limit.
			get { return _fieldForwardVoltageLowerLimit; }
		}


		/// <summary>
    /// Implementation / Communication to the server. (Datalayer)
    /// Called, when a object was linked to another one, to update the link on the server.
    /// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that this object's link changed. It passes ServerObjectId in both
			// the first and third argument positions, ParentId, and the association id stored by
			// the aid constructors, cast to int.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode.OnUpdatedAssociation()");

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
            
						// If _aid was never set, its default value is sent.
						GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int) _aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (CommunicationException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exc)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, exc, SessionInstance);
				}
				catch (Exception exc)
				{
					Logger.DoLog("ElectricalEntityDiode.OnUpdatedAssociation(): Got exception!",  Logger.LogLevel.Error, exc);
					throw;
				}
			}
		}


		/// <summary>
		/// Each call asks SessionManager for the diode service channel of this session by contract
		/// name; no channel is stored in the proxy.
		/// </summary>
		private IElectricalEntityDiode GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityDiode>("IElectricalEntityDiode", SessionInstance);
		}
    
    /// <summary>
    /// Exposes the same channel through IProxy so callers can make raw service calls.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Routes a create notification by association id; ids of other associations go to the
			// custom hook.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.ElectricalEntityDiode_m_spForwardVoltageUpperLimit:
          // A child is only built when none exists or the existing one has OID 0. A child that
          // already has a real OID is kept, so a repeated create notification does not replace it.
          if(_fieldForwardVoltageUpperLimit == null || _fieldForwardVoltageUpperLimit.OID == 0)
          {
            _fieldForwardVoltageUpperLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
          }
					break;
				case AssociationId.ElectricalEntityDiode_m_spForwardVoltageLowerLimit:
          if(_fieldForwardVoltageLowerLimit == null || _fieldForwardVoltageLowerLimit.OID == 0)
          {
            _fieldForwardVoltageLowerLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
          }
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Checks the upper limit first, then the lower one. The first child whose OID matches
			// is detached from the named server parent, if there is one, and cleared.
			if (_fieldForwardVoltageUpperLimit != null)
			{
				if (_fieldForwardVoltageUpperLimit.OID == nDeleteSubObjectOid)
				{
          if (this.ServerParentNamed != null)
          {
            this.ServerParentNamed.RemoveSubObject(_fieldForwardVoltageUpperLimit);
          }
          
					_fieldForwardVoltageUpperLimit = null;
					// Returning true reports that the delete was handled here, so the custom hook
					// is skipped.
					return true;
				}
			}
			if (_fieldForwardVoltageLowerLimit != null)
			{
				if (_fieldForwardVoltageLowerLimit.OID == nDeleteSubObjectOid)
				{
          if (this.ServerParentNamed != null)
          {
            this.ServerParentNamed.RemoveSubObject(_fieldForwardVoltageLowerLimit);
          }
          
					_fieldForwardVoltageLowerLimit = null;
					return true;
				}
			}

			// An OID matching neither child, including any case where both are null, goes to the
			// custom hook.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet is applied in order with its own version. A later packet for the same
			// property passes through SetVersionAndUpdate again.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int Version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.ElectricalEntityDiode_ForwardVoltageUpperLimit:
            // NewValue is cast directly. A non-null value of another type throws
            // InvalidCastException and stops processing of the remaining packets.
            this.SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageUpperLimit, Version, ref _fieldForwardVoltageUpperLimit, (ScaledValueWithTolerances) packet.NewValue);
						break;
					case PropertyId.ElectricalEntityDiode_ForwardVoltageLowerLimit:
            this.SetVersionAndUpdate(PropertyId.ElectricalEntityDiode_ForwardVoltageLowerLimit, Version, ref _fieldForwardVoltageLowerLimit, (ScaledValueWithTolerances) packet.NewValue);
						break;
					default:
						// Property ids other than the two limits go to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

    /// <summary>
    /// Finds the object with the specified oid in this object's hierarchy.
    /// </summary>
    /// <param name="nOid">Oid of the object in WF</param>
    /// <returns>The found object</returns>
    public override IObject FindObject(int nOid)
    {
      IObject result = null;
			// Thin wrapper around InternalFindObject that adds logging. An exception is logged and
			// rethrown, and the finally block still logs, reporting "did not find" because result
			// is still null.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindObject({0})", nOid, this.OID);
			try
			{

				result = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.FindObject(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (result != null) Logger.DoLog("ElectricalEntityDiode[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID);
				else Logger.DoLog("ElectricalEntityDiode[{1}].FindObject({0}) did not find Object", nOid, this.OID);
			}

			return result;
    }

    /// <summary>
    /// Finds the object with the specified oid deep in this object's hierarchy.
    /// </summary>
    /// <param name="nOid">OID of the related object</param>
    /// <returns>The matching object</returns>
    public override IObject FindObjectDeep(int nOid)
    {
      IObject result = null;
			// Logging wrapper around InternalFindObjectDeep with the same log-and-rethrow
			// behaviour as FindObject.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindObjectDeep({0})", nOid, this.OID);
			try
			{

				result = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.FindObjectDeep(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (result != null) Logger.DoLog("ElectricalEntityDiode[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID);
				else Logger.DoLog("ElectricalEntityDiode[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
			}

			return result;
    }

    /// <summary>
    /// Returns a dictionary of Server Objects that are children this objects hierachy.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Only include loaded objects</param>
    /// <param name="nHierarchyLevel">Recursive counter, used to check for cycles.</param>
    /// <param name="dictServerObjects">Output dictionary of ServerObjects</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase,int> dictServerObjects)
    {
			// Null is rejected before logging, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			try
			{

				// Results accumulate in the caller's dictionary; the count logged below includes
				// entries that were already there before this call.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.GetChildServerObjects(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalEntityDiode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
    }

    /// <summary>
    /// Get a list of all child objects to this oib object
    /// </summary>
    /// <param name="childObjects">Contains a list of all child objects including this object</param>
    public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
    {
			// Unlike the other wrappers this one writes no debug log on entry or exit, only on
			// error.
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");
			try
			{

				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.GetChildSubObjects(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
    }

    /// <summary>
    /// Finds the object with the specified server object id in this object's hierarchy.
    /// </summary>
    /// <param name="nServerObjectId">ServerObjectId of the object</param>
    /// <returns></returns>
    public override IObject FindServerObject(int nServerObjectId)
    {
      IObject result = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			try
			{

				// Logging wrapper around InternalFindServerObject.
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.FindServerObject(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (result != null) Logger.DoLog("ElectricalEntityDiode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID);
				else Logger.DoLog("ElectricalEntityDiode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
			}

			return result;
    }

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool result = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityDiode[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			try
			{

				// Logging wrapper; the finally block logs false when an exception was thrown.
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.IsReferencedInHierarchy(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalEntityDiode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID);
			}
			
			return result;
		}

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read; any further entries are left
			// untouched.
			UndoProperty uProperty = operation[0];

			PropertyId property = (PropertyId)uProperty.Id;
			object value = uProperty.Value;

			// The switch has no case of its own, so every property id is handed to OnCustomUndo.
			// Whatever the hook returns is written back into the undo entry.
			switch (property)
			{

                default:
          value = OnCustomUndo((PropertyId)uProperty.Id, uProperty.Value);
					break;
			}
			uProperty.Value = value;
		}

		/// <summary>
		/// Shallow search. A match on this object wins first; then each child's own search runs
		/// before the child's OID is compared, upper limit before lower, and the custom hook runs
		/// last.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
    {
      try
      {
        //search upward:
        if (this.OID == nOid)
        {
          return this;
        }

        //search hierarchy:
        IObject tempObj = null;
        if (_fieldForwardVoltageUpperLimit != null)
        {
          // For example, if nOid equals the lower limit's OID, the upper child's search and OID
          // check both miss, and the lower block returns either its search result or the child
          // itself.
          tempObj = _fieldForwardVoltageUpperLimit.InternalFindObject(nOid);
          if (tempObj != null)
            return tempObj;

          if (_fieldForwardVoltageUpperLimit.OID == nOid)
            return _fieldForwardVoltageUpperLimit;
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          tempObj = _fieldForwardVoltageLowerLimit.InternalFindObject(nOid);
          if (tempObj != null)
            return tempObj;

          if (_fieldForwardVoltageLowerLimit.OID == nOid)
            return _fieldForwardVoltageLowerLimit;
        }

        tempObj = OnInternalFindObject(nOid);

        return tempObj;
      }
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.InternalFindObject(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
    }

		/// <summary>
		/// Same order as InternalFindObject, but it recurses through each child's deep search.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
    {
			try
			{
				IObject result = null;

        //search upward:
        if (this.OID == nOid)
        {
          return this;
        }

        //search hierarchy:
        if (_fieldForwardVoltageUpperLimit != null)
        {
          result = _fieldForwardVoltageUpperLimit.InternalFindObjectDeep(nOid);
          if (result != null)
            return result;

          if (_fieldForwardVoltageUpperLimit.OID == nOid)
            return _fieldForwardVoltageUpperLimit;
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          result = _fieldForwardVoltageLowerLimit.InternalFindObjectDeep(nOid);
          if (result != null)
            return result;

          if (_fieldForwardVoltageLowerLimit.OID == nOid)
            return _fieldForwardVoltageLowerLimit;
        }

        result = OnInternalFindObjectDeep(nOid);

        return result;
      }
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.InternalFindObjectDeep(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
    }

		/// <summary>
		/// This object's own id is never compared: only the children's searches and the hook are
		/// consulted, in that order.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
    {
			try
			{

				IObject result = null;

        if (_fieldForwardVoltageUpperLimit != null)
        {
          result = _fieldForwardVoltageUpperLimit.InternalFindServerObject(nServerObjectId);
          if (result != null)
            return result;
        }
        if (_fieldForwardVoltageLowerLimit != null)
        {
          result = _fieldForwardVoltageLowerLimit.InternalFindServerObject(nServerObjectId);
          if (result != null)
            return result;
        }

        result = OnInternalFindServerObject(nServerObjectId);

        return result;
      }
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.InternalFindServerObject(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
    }

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
			try
			{

				// The level is raised once here, so with a caller level of 0 both children and the
				// hook receive 1. The counter lets the callee detect cycles by depth.
				nHierarchyLevel++;

        // Resource children are shared objects, so they are not walked as part of this hierarchy.
        if (_fieldForwardVoltageUpperLimit != null && !_fieldForwardVoltageUpperLimit.IsResourceObject)
        {
          _fieldForwardVoltageUpperLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldForwardVoltageLowerLimit != null && !_fieldForwardVoltageLowerLimit.IsResourceObject)
        {
          _fieldForwardVoltageLowerLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }

        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.InternalGetChildServerObjects(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
    }

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
			try
			{

				// This object is added before its children, so the list reads parent first, then
				// the upper and lower limits, then the hook's additions.
				childObjects.Add(this);

        // Resource and named children are skipped; only plain owned sub-objects are collected.
        if (_fieldForwardVoltageUpperLimit != null && !_fieldForwardVoltageUpperLimit.IsResourceObject && !_fieldForwardVoltageUpperLimit.IsNamedObject)
        {
          _fieldForwardVoltageUpperLimit.InternalGetChildSubObjects(childObjects);
        }
        if (_fieldForwardVoltageLowerLimit != null && !_fieldForwardVoltageLowerLimit.IsResourceObject && !_fieldForwardVoltageLowerLimit.IsNamedObject)
        {
          _fieldForwardVoltageLowerLimit.InternalGetChildSubObjects(childObjects);
        }

        OnInternalGetChildSubObjects(childObjects);
      }
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.InternalGetChildSubObjects(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
    }

		/// <summary>
		/// Returns true as soon as this object, any part of a child's hierarchy, or a child itself
		/// matches nOid. Upper limit is checked before lower, and the custom hook decides when
		/// nothing matches.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
    {
			try
			{
				//search upward:
				if (this.OID == nOid)
				{
					return true;
				}

				//search hierarchy:
				if (_fieldForwardVoltageUpperLimit != null)
				{
					if (_fieldForwardVoltageUpperLimit.InternalIsReferencedInHierarchy(nOid))
						return true;
					if (_fieldForwardVoltageUpperLimit.OID == nOid)
						return true;
				}
				if (_fieldForwardVoltageLowerLimit != null)
				{
					if (_fieldForwardVoltageLowerLimit.InternalIsReferencedInHierarchy(nOid))
						return true;
					if (_fieldForwardVoltageLowerLimit.OID == nOid)
						return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Logger.DoLog("ElectricalEntityDiode.InternalIsReferencedInHierarchy(): Got exception!",  Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
}
