/*
 * Keeps a local proxy of a tray reserve record that lives in a remote service. Each instance
 * mirrors the record's fields and sends every change or live query over a typed channel that it
 * gets from its session. Constructors, Reload, setters and service methods all use the same
 * pattern: a TransactionScope, then a retry loop that checks whether the service is alive, hands
 * communication and socket failures to ReliableChannelHelper, and logs and rethrows anything else.
 * LoadData copies a server record into the fields. The notification handlers apply pushed changes
 * without a round trip. Setters record the previous value with RollbackManager, and IUndo.Undo
 * swaps it back, so both must agree on property ids and value types.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using Cyretix.As.Oib.SiplacePro.Proxy.ComInterop;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	using System;
	using System.Threading;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System.ServiceModel;

	using Cyretix.As.Oib.Common.Proxy.Logging;

	using AssociationId = Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId;
	using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
	using ObjectStereotype = Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype;
	using ProxyException = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions.ProxyException;

	/// <summary>
	/// An entity that tracks the usage of Feeder Trays in a SIPLACE Pro system.
	/// </summary>
	public sealed partial class TrayReserve : NonServerObjectBase, IReserve, IObject, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Cached TrayReserveType behind the Type property. LoadData leaves it null, and the Type
		/// getter fills it from _fieldTypeId on first read. Whenever the coupler's OID changes,
		/// this field is either replaced or cleared, so a cached object never outlives its OID.
		/// </summary>
		private TrayReserveType _fieldType;
		/// <summary>
		/// Feeder offset that this reserve owns. LoadData refreshes the existing instance in place
		/// when OID and object type match, and replaces it otherwise. LoadData clears it when the
		/// record has no offset, and a delete notification for its OID also clears it.
		/// </summary>
		private FeederOffset _fieldFeederOffset;
		/// <summary>
		/// Lazily resolved Component for _fieldComponentId. It follows the same pattern as
		/// _fieldType: LoadData nulls it, and it is resolved on first use from the coupler.
		/// </summary>
		private Component _fieldComponent;
		/// <summary>
		/// Verification attributes keyed by VerificationAttributeType. The notification and
		/// association constructors create it, or the first LoadData does. The Adding, Removing and
		/// Clearing handlers that forward edits to the service are attached in every case except a
		/// resource object created through LoadData.
		/// </summary>
		private DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> _fieldVerificationAttributes;
		/// <summary>
		/// Reserve type of the record, held through the IReserveType interface because LoadData may
		/// store a linear, tape-fixed or tray reserve type here.
		/// </summary>
		private IReserveType _fieldReserveType;
		/// <summary>
		/// Cached primitive values from here on mirror the server. LoadData, the setters after a
		/// successful call, update notifications and Undo write them, and the offset setters'
		/// business rule hooks also write the two offsets.
		/// </summary>
		private int _fieldID = 0;
		/// <summary>
		/// Holds only the OID of the linked TrayReserveType. Readers resolve an object from it only
		/// while IsLoaded is true, so an empty link costs no server lookup.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		private double _fieldOffsetX = 0;
		private double _fieldOffsetY = 0;
		private bool _fieldComponentIsFixed = false;
		private int _fieldCycleTime = 0;
		private int _fieldHeadWaitTime = 0;
		/// <summary>
		/// Component counterpart of _fieldTypeId. Component, InternalFindObjectDeep,
		/// InternalFindServerObject and InternalGetChildServerObjects resolve _fieldComponent from
		/// it.
		/// </summary>
		private readonly Coupler _fieldComponentId = new Coupler();
		#endregion Fields

		#region IDeserializationCallback

		/// <summary>
		/// A deserialized instance has no session yet, so it first binds to the session the
		/// framework prepares for deserialization, and only then can it use the cache and its
		/// parents.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			// The null check covers the case where no deserialization session is set. Only
			// resource objects enter the static non-server cache, which matches the end of
			// LoadData.
			if (this._session != null && this.IsResourceObject)
			{
				this._session.ObjectCache.AddStaticNonServer(this.OID, this);
			}
			// Parents are restored last, after the object is already registered under its OID.
			this.SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback

		#region Default Constructors
		/// <summary>
		/// Asks the service for a new tray reserve with no initial data and loads the returned
		/// record. It relies on the SessionInstance that the parameterless base constructor
		/// provides.
		/// </summary>
		[Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use TrayReserve(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public TrayReserve()
		{
			// Commit is reached only after the loop, so an exception that escapes the loop
			// disposes the scope without committing it.
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// retryCount is passed by ref to ForceCheckAlive and HandleCommunicationError, so
				// those helpers decide how many attempts remain. The loop ends on a successful
				// break or when the count reaches MaxNumberOfRetryAttempts.
				int retryCount = 0;
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A call is issued only while the session believes the service is alive,
						// or while the session is still initializing. Otherwise this pass only
						// probes the service.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							// Create() returns the server's new record, which LoadData copies in
							// and registers in the newly-created cache. Marking the service alive
							// afterwards lets later calls skip the probe.
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						// Communication failures count as transient. The helper receives the
						// counter and the session and decides whether another pass follows.
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception ends construction at once: it is logged and rethrown
						// unchanged, and the scope is not committed.
						Logger.DoLog("TrayReserve(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				// Runs after a successful break, and also when the retry budget is used up without
				// an escaping exception.
				scope.Commit();
			} 
		}

		/// <summary>
		/// Initializes a new instance of the TrayReserve class from a tray reserve type.
		/// </summary>
		/// <param name="initObj">The type the reserve is created from.</param>
		public TrayReserve(TrayReserveType initObj)
		{
			// The session comes from initObj, so a null initObj throws a NullReferenceException
			// before any service call. Otherwise the steps match the parameterless constructor.
			using (TransactionScope scope = new TransactionScope(initObj.SessionInstance))
			{
				int retryCount = 0;
				while (retryCount < initObj.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref retryCount);
						}
						else
						{
							// Passing the type's OID to Create lets the service create the reserve
							// for that tray reserve type. The record it returns is loaded as
							// usual.
							this.LoadData(this.GetChannel().Create(new Nullable<int>(initObj.OID)));
							initObj.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, initObj.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, initObj.SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayReserve(ProxyBiz.TrayReserveType initObj): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				scope.Commit();
			}
		}

		/// <summary>
		/// Initializes a new instance of the TrayReserve class.
		/// </summary>
		/// <param name="session">Session Instance for multiple connections support.</param>
		public TrayReserve(ProxyArch.Objects.Session session) : base(session)
		{
			// Same create-and-load sequence as the parameterless constructor, but bound to the
			// given session. Separate sessions can therefore serve separate adapters.
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				int retryCount = 0;
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayReserve(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				scope.Commit();
			}
		}

		/// <summary>
		/// Initializes a new instance of the TrayReserve class from a tray reserve type.
		/// </summary>
		/// <param name="initObj">The type the reserve is created from.</param>
		/// <param name="session">Session Instance for multiple connections support.</param>
		public TrayReserve(TrayReserveType initObj, ProxyArch.Objects.Session session) : base(session)
		{
			// Combines the explicit session with creation from initObj's OID. initObj must be
			// non-null because its OID is read inside the loop.
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				int retryCount = 0;
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							// Only the OID of initObj crosses the channel; the type object itself
							// stays local.
							this.LoadData(this.GetChannel().Create(new Nullable<int>(initObj.OID)));
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("TrayReserve(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				scope.Commit();
			}
		}

		#endregion Default Constructors

		#region TypeInitialization Constructors

		/// <summary>
		/// Wraps a server record that arrived as part of a parent's data, with no channel call.
		/// </summary>
		internal TrayReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve data,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
			base(session)
		{
			// SetParent runs before LoadData, so the feeder offset and verification attributes
			// that LoadData creates with this reserve as parent see an object whose parent is
			// already set.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// Registration with the parent's sub-object cache comes last, once the fields are
			// loaded.
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also stores the association under which the
		/// reserve hangs from its parent.
		/// </summary>
		internal TrayReserve(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve data,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			AssociationId aid,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session):
			base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// _aid is the value OnUpdatedAssociation later sends to the service.
			_aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy for a sub-object announced by a create notification, without a channel
		/// call. The notification goes to the base constructor, and the fields are filled only from
		/// any update it carries.
		/// </summary>
		internal TrayReserve(
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);
			// Sets the object type explicitly, because no data record is loaded here that could
			// supply it.
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserve);
			// A create notification may carry an update. When one is present, its packets are
			// applied before the collection exists and before the object counts as loaded.
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// Create the VerificationAttributes collection and ignore the internal/external state to prevent the NotSupportedException
			List<bool> isVAIntExt = new List<bool>();
			isVAIntExt.Add(false);
			// Always bound to the TrayReserve_m_spVerificationAttributes association, and the
			// three handlers are attached, so later edits to the collection are sent to the
			// service.
			_fieldVerificationAttributes = new DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, AssociationId.TrayReserve_m_spVerificationAttributes, false, isVAIntExt);
			// Register Callbacks
			_fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(this.OnVerificationAttributesAdding);
			_fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(this.OnVerificationAttributesRemoving);
			_fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(this.OnVerificationAttributesClearing);
			// IsLoaded is set before the cache registration. For a resource object, any later
			// LoadData then returns early.
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty sub-object proxy under parent for association aid, with no server call.
		/// Primitive fields keep their defaults and the couplers stay empty until LoadData or
		/// update notifications fill them.
		/// </summary>
		internal TrayReserve(
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, 
			AssociationId aid, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserve);
			// Create the VerificationAttributes collection and ignore the internal/external state to prevent the NotSupportedException
			List<bool> isIntExt = new List<bool>();
			isIntExt.Add(false);
			_fieldVerificationAttributes = new DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, AssociationId.TrayReserve_m_spVerificationAttributes, false, isIntExt);
			// Register Callbacks
			_fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(this.OnVerificationAttributesAdding);
			_fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(this.OnVerificationAttributesRemoving);
			_fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(this.OnVerificationAttributesClearing);
			// The association id is stored after the collection is set up and before the object is
			// marked loaded.
			_aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		#endregion TypeInitialization Constructors

		#region Reload (Rollback workaround)
		/// <summary>
		/// Reloads the object from the Server. All attributes and associations will be reloaded. 
		/// </summary>
		public override void Reload()
		{
			// Reload has no TransactionScope, unlike the constructors and setters. Each pass
			// either probes the service or fetches the record.
			int retryCount = 0;
			while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
					}
					else
					{
						// OID, ParentId and ServerObjectId are the triple that every channel call
						// in this class uses to address this object on the service.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
						// LoadData returns early for a resource object that is already loaded, so
						// for such an object Reload fetches the record but leaves the fields
						// unchanged.
						this.LoadData(data);
						this.SessionInstance.IsServiceAlive = true;
						break;   //success get outta here
					}
				}
				
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayReserve.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // end while
		}
		#endregion Reload (Rollback workaround)

		#region LoadData(Base)
		/// <summary>
		/// Entry point for callers that hold only the base data type. A record of any other type is
		/// ignored without error, because the as-cast yields null.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve;
			if (typedData != null)
				LoadData(typedData);
		}
		#endregion

		#region LoadData(TrayReserve)
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserve data)
		{
			// All field updates happen under LockObject, so two loads, or a load and other code
			// that takes the same lock, cannot interleave. The finally block releases the lock
			// even if loading throws.
			object lockObject = this.LockObject;
			Monitor.Enter(lockObject);
			try
			{
				Logger.DoLog("Loading TrayReserve with OID: {0}",data.OID);
				// An already loaded resource object is never overwritten by a later record.
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded stays false while the fields are half updated. If an exception occurs
				// before the end, it remains false.
				IsLoaded = false;

				// A negative OID is replaced only when the session's MapOids has an entry for it.
				// For example, data.OID -5 with MapOids[-5] = 1200 becomes 1200 in the record, and
				// SetOid uses 1200. A negative OID with no entry is kept as it is.
				if (data.OID < 0)
				{
					if (this.SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = this.SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				// The base class loads its part after the OID is final, so it sees the mapped
				// value.
				base.LoadData(data);
				// The newly-created cache is keyed by the possibly remapped OID.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);
				// Initialize couplers
				this._fieldID = data.ID;
				// Primitives are copied directly with no change check. A load therefore overwrites
				// any local value set since the last server round trip.
				this._fieldOffsetX = data.OffsetX;
				this._fieldOffsetY = data.OffsetY;
				this._fieldComponentIsFixed = data.ComponentIsFixed;
				this._fieldCycleTime = data.CycleTime;
				this._fieldHeadWaitTime = data.HeadWaitTime;
				// The coupler gets the new OID and the cached object is then nulled. A _fieldType
				// resolved for an older OID therefore cannot survive a reload.
				this._fieldTypeId.SetOID(data.Type, this.SessionInstance);
				_fieldType = null;  // Make sure we don't try to load the server object until it is actually needed.
				
				if (data.FeederOffset != null)
				{
					// The existing feeder offset is reused only when both OID and object type
					// match. It is then refreshed in place, so anyone holding a reference to it
					// sees the new data.
					if (_fieldFeederOffset != null
						&& _fieldFeederOffset.OID == data.FeederOffset.OID
						&& (int) _fieldFeederOffset.ObjectType == data.FeederOffset.ObjectType_Int)
					{
						_fieldFeederOffset.LoadData(data.FeederOffset);
					}
					else
					{
						// Otherwise the instance is looked up or created for the new record, with
						// this reserve as parent and the TrayReserve_m_spFeederOffset association.
						_fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset, FeederOffset>(SessionInstance, data.FeederOffset, this, AssociationId.TrayReserve_m_spFeederOffset, false);
					}
				}
				else
					_fieldFeederOffset = null;
				// Same coupler-then-clear sequence as for the type, so Component is resolved again
				// on next read.
				this._fieldComponentId.SetOID(data.Component, this.SessionInstance);
				_fieldComponent = null;  // Make sure we don't try to load the server object until it is actually needed.
				
				// On the first load the collection does not exist yet, so it is built and filled
				// from the record. Later loads take the else branch and reconcile the existing
				// entries.
				if (this._fieldVerificationAttributes == null)
				{
					List<bool> isIntExt = new List<bool>();
					// The one-element false list is the internal/external flag list, with the same
					// value the notification and association constructors pass.
					isIntExt.Add(false);
					if (this.IsResourceObject)
					{
						// Resource objects get a collection with no association id and no Adding,
						// Removing or Clearing handlers.
						this._fieldVerificationAttributes = new DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, false, isIntExt);
					}
					else
					{
						this._fieldVerificationAttributes = new DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute>(this.SessionInstance, this, AssociationId.TrayReserve_m_spVerificationAttributes, false, isIntExt);
						this._fieldVerificationAttributes.DictionaryAdding += new DictionaryChangeEvent(this.OnVerificationAttributesAdding);
						this._fieldVerificationAttributes.DictionaryRemoving += new DictionaryChangeEvent(this.OnVerificationAttributesRemoving);
						this._fieldVerificationAttributes.DictionaryClearing += new DictionaryChangeEvent(this.OnVerificationAttributesClearing);
					}
					// A null map leaves the new collection empty.
					if (data.VerificationAttributes_Int != null)
					{
						foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> de in data.VerificationAttributes_Int)
						{
							int iKey = de.Key;
							// Keys arrive as ints and are cast straight to the enum. C# does not
							// validate enum casts, so an int with no named member is still stored
							// under that numeric value.
							ProxyBizTypes.VerificationAttributeType vaKey = (ProxyBizTypes.VerificationAttributeType)iKey;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute vaValue = de.Value;
							// The attribute proxy is parented to the collection rather than to
							// this reserve, under the TrayReserve_m_spVerificationAttributes
							// association.
							VerificationAttribute newVA = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, vaValue, this._fieldVerificationAttributes, AssociationId.TrayReserve_m_spVerificationAttributes, false);
							// Filling from server data uses AddInternal, the same call every
							// server-driven change in this method uses.
							_fieldVerificationAttributes.AddInternal(vaKey, newVA);
						}
					}
				}
				else
				{
				// update the VA attributes
					if (data.VerificationAttributes_Int != null)
					{
						Dictionary<ProxyBizTypes.VerificationAttributeType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> itemsToBeChanged;
						// The helper compares the current entries with the incoming map. Its
						// return value lists entries to drop, and itemsToBeChanged lists keys
						// whose entries are replaced. For example, with current {A, B, C} and
						// incoming {B, C', D}: D is added, C is replaced if listed as changed, B
						// stays, and A is removed if the helper returns it.
						Dictionary<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum<ProxyBizTypes.VerificationAttributeType, VerificationAttribute, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute>(this._fieldVerificationAttributes, data.VerificationAttributes_Int, out itemsToBeChanged);
						// Update the ones we need to change...
						foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute> de in data.VerificationAttributes_Int)
						{
							int iKey = de.Key;
							ProxyBizTypes.VerificationAttributeType vaKey = (ProxyBizTypes.VerificationAttributeType)iKey;
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute vaValue = de.Value;
							// The proxy is fetched or created for every incoming entry, including
							// ones that are then left as they are.
							VerificationAttribute newVA = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VerificationAttribute, VerificationAttribute>(SessionInstance, vaValue, this._fieldVerificationAttributes, AssociationId.TrayReserve_m_spVerificationAttributes, false);
							// A key that is not present yet is always added, whatever the helper
							// reported for it.
							if (!this._fieldVerificationAttributes.ContainsKey(vaKey))
							{
								this._fieldVerificationAttributes.AddInternal(vaKey, newVA);
							}
							else
							{
								if (itemsToBeChanged.ContainsKey(vaKey))
								{
									// Just remove and re-add this one...
									this._fieldVerificationAttributes.RemoveInternal(vaKey);
									// Replacing a changed key takes two steps, a RemoveInternal
									// and then an AddInternal, with the newly fetched proxy.
									this._fieldVerificationAttributes.AddInternal(vaKey, newVA);
								}
								else
								{
									// No need to change this one!
								}
							}	
						}
						// Now remove the ones that need to go...
						foreach (KeyValuePair<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> kvp in itemsToBeRemoved)
						{
							// Removal runs only after the add and replace pass over the incoming
							// map.
							_fieldVerificationAttributes.RemoveInternal(kvp.Key);
						}
						// Now cleanup the removed...
						foreach (KeyValuePair<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> kvp in itemsToBeRemoved)
						{
							// Null values are skipped. Each other removed attribute keeps the
							// collection as its parent and is registered in the collection's
							// server sub-object cache, even though it is no longer a dictionary
							// entry.
							if (kvp.Value != null)
							{
								kvp.Value.SetParent(this._fieldVerificationAttributes, false, true);
								kvp.Value.AddToServerObjectSubObjectCache(this._fieldVerificationAttributes);
							}
						}
					}
					else
					{
						// On a later load, a null map clears every entry. On the first load, a
						// null map just leaves the collection empty.
						this._fieldVerificationAttributes.ClearInternal();
					}
				}
				
				// The integer object type of the record picks the concrete class, and the record
				// is cast to the matching contract type before the static cache lookup. For an
				// object type other than the three below, no branch matches and _fieldReserveType
				// keeps its previous value.
				if (data.ReserveType != null)
				{
					if(data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LinearReserveType)
						_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType, LinearReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data.ReserveType);
					if(data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TapeFixedReserveType)
						_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TapeFixedReserveType)data.ReserveType);
					if(data.ReserveType.ObjectType_Int == (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserveType)
						_fieldReserveType = ObjectInstanceHelper.GetOrCreateStatic<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType, TrayReserveType>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TrayReserveType)data.ReserveType);
				}
				else
					_fieldReserveType = null;
				
				// Resource objects are also put into the static non-server cache, as
				// OnDeserialization does.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
				}
				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.TrayReserve);
				// UpdateObjectType and OnLoadDataComplete both run before IsLoaded becomes true
				// again.
				this.OnLoadDataComplete(data);
				IsLoaded = true;
			}
			finally 
			{
				Monitor.Exit(lockObject);
			}
		}
		#endregion LoadData(TrayReserve)

		#region DictonaryProperty implementation VerificationAttributes
		/// <summary>
		/// Forwards an added entry to the service as the integer key plus the value's OID. The
		/// value must be a VerificationAttribute, or the cast throws.
		/// ValidateObjectSessionInstances is called on it first.
		/// </summary>
		private int OnVerificationAttributesAdding(Object sender, DictionaryChangeArgs args)
		{
			// Every handler here returns -1 and makes a single call with no retry loop. An
			// exception from the channel leaves the scope uncommitted and propagates to the code
			// that raised the event.
			int retry = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				this.ValidateObjectSessionInstances(args.Value);
				this.GetChannel().VerificationAttributes_IntAdd(this.OID, ParentId, ServerObjectId, (int)args.Key,((VerificationAttribute)args.Value).OID);
				scope.Commit();
			}
			return retry;
		}

		private int OnVerificationAttributesRemoving(Object sender, DictionaryChangeArgs args)
		{
			int retry = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{	
				// Only the key is sent; the service identifies the entry to remove from the key
				// alone.
				this.GetChannel().VerificationAttributes_IntRemove(this.OID, ParentId, ServerObjectId, (int)args.Key);
				scope.Commit();
			}
			return retry;
		}

		private int OnVerificationAttributesClearing(Object sender, DictionaryChangeArgs args)
		{
			int retry = -1;
			using (TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				// One call clears the whole map on the service, with no per-entry removals.
				this.GetChannel().VerificationAttributes_IntClear(this.OID, ParentId, ServerObjectId);
				scope.Commit();
			}
			return retry;
		}
		#endregion Dictionary VerificationAttributes

		#region Properties
		/// <summary>
		/// ID and the other primitive setters share one sequence: return early on an equal value,
		/// then make the service call, then record the rollback value, then write the field.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Identifies type equipment for download purposes.  For internal use.")]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ID
		{
			get	{ return this._fieldID;	}
			set
			{
				// Assigning the current value again returns before any transaction or service
				// call.
				if (_fieldID.Equals((int)value)) return;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								// The service is updated first, then the old value goes to
								// RollbackManager, and only then does the field change. A failed
								// call therefore leaves both the field and the rollback log
								// untouched.
								this.GetChannel().set_ID(this.OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldID, PropertyId.TrayReserve_ID, this);	// Add value to Memento Transaction Support
								_fieldID = value;
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:int ID: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// Type is a coupler property. The service and the coupler hold only the OID, and the
		/// object is resolved on demand.
		/// </summary>
		[Documentation("Use TypeRef object property to maintain a connection to a live 'type' object (e.g., IStationType for Station).")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public TrayReserveType Type
		{
			get
			{
				try
				{
					// The object is resolved on first read and only while the coupler is loaded.
					// With no link, the getter returns null without calling the resolver.
					if (this._fieldType == null)
					{
						if (this._fieldTypeId.IsLoaded)
							this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
					}
					return this._fieldType;
				}
				catch(Exception ex)
				{
					Logger.DoLog("TrayReserve:ProxyBiz.TrayReserveType Type: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Returns early in two cases: the value equals the cached object, or the link is
				// empty and null is requested. If the cached object is still null but the coupler
				// is loaded, even assigning the same type goes to the service, because only
				// _fieldType is compared.
				if ((this._fieldType != null && this._fieldType.Equals((TrayReserveType)value)) || (!this._fieldTypeId.IsLoaded && value == null)) return;
				// Validation runs outside the transaction and before any service call.
				this.ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								if (value != null)
								{
									// A non-null type is linked by OID through set_TypeRef. The
									// coupler is then updated before the rollback record, so
									// coupler and cached object change together.
									this.GetChannel().set_TypeRef(this.OID, ParentId, ServerObjectId,value.OID);
									this._fieldTypeId.SetOID(value.OID, this.SessionInstance);
									// The recorded value is the previous cached object, which may
									// be null if it was never resolved. Undo restores that object
									// and derives the coupler OID from it.
									RollbackManager.Set(_fieldType, PropertyId.TrayReserve_TypeRef, this);	// Add value to Memento Transaction Support
									this._fieldType = value;
								}
								else
								{
									// Clearing goes through set_Type with null and resets the
									// coupler to OID 0, which is also what Undo writes for a null
									// type.
									this.GetChannel().set_Type(this.OID, ParentId, ServerObjectId,null);
									this._fieldTypeId.SetOID(0, this.SessionInstance);
									RollbackManager.Set(_fieldType, PropertyId.TrayReserve_TypeRef, this);	// Add value to Memento Transaction Support
									this._fieldType = null;
								}
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:ProxyBiz.TrayReserveType Type: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// OffsetX is also written outside this setter, by the business rule hooks of SetOffset,
		/// SetVirtualOffsetVector and SetVirtualOffsetVectorX after their service calls.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			get	{ return this._fieldOffsetX;	}
			set
			{
				// Double.Equals compares exact values, so 1.0 followed by 1.0000001 still reaches
				// the service. NaN equals NaN under Double.Equals, so assigning NaN twice returns
				// early the second time.
				if (_fieldOffsetX.Equals((double)value)) return;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								// Same service-first, then rollback record, then field order as
								// the ID setter.
								this.GetChannel().set_OffsetX(this.OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetX, PropertyId.TrayReserve_OffsetX, this);	// Add value to Memento Transaction Support
								_fieldOffsetX = value;
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}
		
		
		/// <summary>
		/// The hooks of SetOffset, SetVirtualOffsetVector and SetVirtualOffsetVectorY also write
		/// OffsetY.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			get	{ return this._fieldOffsetY;	}
			set
			{
				// The exact equality check works as it does for OffsetX.
				if (_fieldOffsetY.Equals((double)value)) return;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().set_OffsetY(this.OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldOffsetY, PropertyId.TrayReserve_OffsetY, this);	// Add value to Memento Transaction Support
								_fieldOffsetY = value;
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}
		
		
		/// <summary>
		/// Only a real change of the flag costs a round trip, because of the early return below.
		/// </summary>
		[DefaultValue(false)]
		[Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool ComponentIsFixed
		{
			get	{ return this._fieldComponentIsFixed;	}
			set
			{
				// The boolean comparison means only a flip from true to false or back reaches the
				// service.
				if (_fieldComponentIsFixed.Equals((bool)value)) return;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().set_ComponentIsFixed(this.OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldComponentIsFixed, PropertyId.TrayReserve_ComponentIsFixed, this);	// Add value to Memento Transaction Support
								_fieldComponentIsFixed = value;
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:bool ComponentIsFixed: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}
		
		
		/// <summary>
		/// RangeValue is metadata on the property. The setter compares only against the current
		/// value and forwards any int to the service.
		/// </summary>
		[RangeValue(0, 360000)]
		[DefaultValue(0)]
		[Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CycleTime
		{
			get	{ return this._fieldCycleTime;	}
			set
			{
				// Unchanged values return early, exactly as for the other primitive properties.
				if (_fieldCycleTime.Equals((int)value)) return;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().set_CycleTime(this.OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldCycleTime, PropertyId.TrayReserve_CycleTime, this);	// Add value to Memento Transaction Support
								_fieldCycleTime = value;
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:int CycleTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}

		
		/// <summary>
		/// Despite the documentation text, the setter below sends new values to the service like
		/// any other primitive property.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int HeadWaitTime
		{
			get	{ return this._fieldHeadWaitTime;	}
			set
			{
				// Equal values skip the service; otherwise the service-first, rollback, field
				// order applies.
				if (_fieldHeadWaitTime.Equals((int)value)) return;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().set_HeadWaitTime(this.OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldHeadWaitTime, PropertyId.TrayReserve_HeadWaitTime, this);	// Add value to Memento Transaction Support
								_fieldHeadWaitTime = value;
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:int HeadWaitTime: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}


		/// <summary>
		/// No setter is exposed. The offset changes through PutFeederOffset or
		/// AssignComponentAndOffset, whose hooks call BusinessRuleReload, or through LoadData and
		/// notifications.
		/// </summary>
		[Documentation("Link to the FeederOffset object, which affects where SIPLACE Pro will look for a component in a feeder's reserve.  Not used by the Line Computer.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Composite)]
		public FeederOffset FeederOffset
		{
			// Returns the cached sub-object as is, with no lazy load.
			get
			{
				return this._fieldFeederOffset;
			}
		}
		
		
		/// <summary>
		/// Component has only a getter. To change the link, set ComponentObject or call
		/// AssignComponentAndOffset.
		/// </summary>
		[Documentation("The Component object stores pick-up information unique to a particular type of electronic/mechanical device to be mounted on a board.  Use this type of link to maintain a live connection to a component.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[DefaultValue(null)]
		[Model((bool)true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Component Component
		{
			get
			{
				// Unlike Type, a cached object is returned at once, and there is no try/catch
				// wrapper around the resolution.
				if (this._fieldComponent != null) return this._fieldComponent;
				// With an empty coupler the getter keeps returning null, and it tries again on the
				// next read.
				if (this._fieldComponentId.IsLoaded)
					this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
				return this._fieldComponent;
			}
		}


		/// <summary>
		/// The collection is exposed as is. Edits made through it reach the service only when the
		/// handlers are attached.
		/// </summary>
		[Documentation("Contains the map of VerificationAttributeTypes and the belonging values. This attributes have to be additionally verified by a setup verification system.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model((bool)true)]
		[CollectionType("VerificationAttributeType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
		[CollectionType("VerificationAttribute", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<ProxyBizTypes.VerificationAttributeType, VerificationAttribute> VerificationAttributes
		{
			get
			{
				// Null until a constructor or the first LoadData has created the collection.
				return this._fieldVerificationAttributes;
			}
		}
		
		
		/// <summary>
		/// ComponentObject is excluded from the model (Model false), and it talks to the service on
		/// every get and set.
		/// </summary>
		[Model((bool)false)]
		public Component ComponentObject
		{
			// Unlike Component, this getter asks the service on each read through
			// get_ComponentObjectNi. It never reads or writes _fieldComponent or its coupler.
			get { 
				Component objRetVal = null;
				int retryCount = 0;
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component tmpRetVal = this.GetChannel().get_ComponentObjectNi(this.OID, ParentId, ServerObjectId);
							// A null reply, or a loop that ends without a successful call, yields
							// null.
							if (tmpRetVal != null)
							{
								objRetVal = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(this.SessionInstance, tmpRetVal);
							}
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("TrayReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				return objRetVal;
			}
			set
			{
				// The setter first reads the current value from the service, which costs one extra
				// round trip. It returns early when that value equals value or when both are null.
				Component CurrentObject = this.ComponentObject;
				if ((CurrentObject != null && CurrentObject.Equals((Component)value)) || (CurrentObject == null && value == null)) return;
				this.ValidateObjectSessionInstances(value);
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								// A component is linked by OID through set_ComponentObjectRef, and
								// null goes through set_ComponentObject.
								if (value != null)
									this.GetChannel().set_ComponentObjectRef(this.OID, ParentId, ServerObjectId,value.OID);
								else
									this.GetChannel().set_ComponentObject(this.OID, ParentId, ServerObjectId,null);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:ProxyBiz.Component ComponentObject: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
				// The hook runs after the scope commits and calls BusinessRuleReload. The setter
				// itself never updates the cached _fieldComponent.
				this.OnBusinessRuleCheckSetComponentObject();
			}
		}
		
		
		/// <summary>
		/// Read-only view of whatever LoadData last resolved. A delete notification matching its
		/// OID sets it to null.
		/// </summary>
		[Documentation("Obtain the ReserveType object associated with the reserve")]
		[Model((bool)true)]
		public IReserveType ReserveType
		{
			get
			{
				return this._fieldReserveType;
			}
		}
		
		
		/// <summary>
		/// Orientation is not cached locally. Every read and write goes to the service.
		/// </summary>
		[Documentation("Orientation of the TrayReserve")]
		[Model((bool)false)]
		public ProxyBizTypes.Orientation90Degrees Orientation
		{
			get { 
				// Value0 is returned when the loop ends without a successful call.
				ProxyBizTypes.Orientation90Degrees objRetVal = ProxyBizTypes.Orientation90Degrees.Value0;
				int retryCount = 0;
				while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
						}
						else
						{
							// The service returns an int, which is cast to the enum without
							// checking that the value is defined.
							objRetVal = (ProxyBizTypes.Orientation90Degrees)this.GetChannel().get_Orientation_Int(this.OID, ParentId, ServerObjectId);
							this.SessionInstance.IsServiceAlive = true;
							break;

						}
					}
					catch (CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("TrayReserve:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				} // end while
				return objRetVal;
			}
			set
			{
				// No equality check and no rollback record here, so every assignment is sent, even
				// one that repeats the current orientation.
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().set_Orientation_Int(this.OID, ParentId, ServerObjectId,(int)value);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("TrayReserve:ProxyBizTypes.Orientation90Degrees Orientation: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					} // end while
					scope.Commit();
				}
			}
		}

		#endregion Properties

		#region Methods
		
		/// <summary>
		/// Reads the offset pair from the service, not from the cached _fieldOffsetX and
		/// _fieldOffsetY.
		/// </summary>
		public void GetOffset(out double pdX, out double pdY)
		{
			try
			{
				Double tmpPdX = 0;
				Double tmpPdY = 0;
				// C# requires out parameters to be assigned before the method can return, so they
				// start at zero.
				pdX = 0;
				pdY = 0;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								// The loop has no catch-all. Exceptions other than communication
								// and socket failures leave it at once and are logged by the outer
								// catch.
								this.GetChannel().GetOffset(this.OID, ParentId, ServerObjectId, out tmpPdX, out tmpPdY);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					// The values are copied out only after the loop, so a run without a successful
					// call reports zeros.
					pdX = (double)tmpPdX;
					pdY = (double)tmpPdY;
					scope.Commit();
				}
				
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// After the committed service call, OnSetOffsetBusinessRuleCheck copies dX and dY into the
		/// cached offset fields and marks this object with RequiresReloadOnRollback. No
		/// RollbackManager record is made for these fields.
		/// </summary>
		public void SetOffset(double dX, double dY)
		{
			try
			{
				Double tmpDX = (double)dX;
				Double tmpDY = (double)dY;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().SetOffset(this.OID, ParentId, ServerObjectId, tmpDX, tmpDY);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					scope.Commit();
				}
				
				// The hook runs outside the scope, so it is skipped if the call or the commit
				// throws.
				this.OnSetOffsetBusinessRuleCheck(dX, dY);
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		public void PutFeederOffset(FeederOffset pFeederOffset)
		{
			try
			{
				// A null offset is sent as an empty Nullable<int>, so the service receives no OID.
				Nullable<Int32> tmpPFeederOffset = pFeederOffset != null ? new Nullable<Int32>((int)pFeederOffset.OID) : new Nullable<int>();
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().PutFeederOffset(this.OID, ParentId, ServerObjectId, tmpPFeederOffset);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					scope.Commit();
				}
				
				// BusinessRuleReload runs only after a successful commit. The local
				// _fieldFeederOffset changes only when that reload, a later LoadData or a
				// notification supplies it.
				this.OnPutFeederOffsetBusinessRuleCheck(pFeederOffset);
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.PutFeederOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Same shape as GetOffset, but it fetches the virtual offset vector from the service, and
		/// zeros remain when no call succeeds.
		/// </summary>
		public void GetVirtualOffsetVector(out double pdX, out double pdY)
		{
			try
			{
				Double tmpPdX = 0;
				Double tmpPdY = 0;
				pdX = 0;
				pdY = 0;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().GetVirtualOffsetVector(this.OID, ParentId, ServerObjectId, out tmpPdX, out tmpPdY);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					pdX = (double)tmpPdX;
					pdY = (double)tmpPdY;
					scope.Commit();
				}
				
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.GetVirtualOffsetVector(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// The hook writes the same _fieldOffsetX and _fieldOffsetY as SetOffset. After
		/// SetVirtualOffsetVector(2.0, 3.0), OffsetX reads 2.0 and OffsetY reads 3.0 until the next
		/// load.
		/// </summary>
		public void SetVirtualOffsetVector(double dX, double dY)
		{
			try
			{
				Double tmpDX = (double)dX;
				Double tmpDY = (double)dY;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().SetVirtualOffsetVector(this.OID, ParentId, ServerObjectId, tmpDX, tmpDY);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					scope.Commit();
				}
				
				// Runs only after the committed call, and it also requests a reload on rollback.
				this.OnSetVirtualOffsetVectorBusinessRuleCheck(dX, dY);
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.SetVirtualOffsetVector(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Single-axis read from the service. It returns 0 when the loop ends without a successful
		/// call.
		/// </summary>
		public double GetVirtualOffsetVectorX()
		{
			try
			{
				Double tmpReturnValue = 0;
				Double tmpPdX = 0;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								tmpPdX = this.GetChannel().GetVirtualOffsetVectorX(this.OID, ParentId, ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					// The value is taken from tmpPdX only after the loop ends.
					tmpReturnValue = (double)tmpPdX;
					scope.Commit();
				}
				
				return tmpReturnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.GetVirtualOffsetVectorX(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// The hook updates only _fieldOffsetX. The cached Y value is left as it was.
		/// </summary>
		public void SetVirtualOffsetVectorX(double dX)
		{
			try
			{
				Double tmpDX = (double)dX;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().SetVirtualOffsetVectorX(this.OID, ParentId, ServerObjectId, tmpDX);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					scope.Commit();
				}
				
				// A reload on rollback is requested for this object, just as for the two-axis
				// setter.
				this.OnSetVirtualOffsetVectorXBusinessRuleCheck(dX);
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.SetVirtualOffsetVectorX(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Y counterpart of GetVirtualOffsetVectorX. It also returns 0 when no call succeeds.
		/// </summary>
		public double GetVirtualOffsetVectorY()
		{
			try
			{
				Double tmpReturnValue = 0;
				Double tmpPdY = 0;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								tmpPdY = this.GetChannel().GetVirtualOffsetVectorY(this.OID, ParentId, ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					tmpReturnValue = (double)tmpPdY;
					scope.Commit();
				}
				
				return tmpReturnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.GetVirtualOffsetVectorY(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// The hook updates only _fieldOffsetY and requests a reload on rollback.
		/// </summary>
		public void SetVirtualOffsetVectorY(double dY)
		{
			try
			{
				Double tmpDY = (double)dY;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								this.GetChannel().SetVirtualOffsetVectorY(this.OID, ParentId, ServerObjectId, tmpDY);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					scope.Commit();
				}
				
				// The hook is skipped if the service call or the commit throws.
				this.OnSetVirtualOffsetVectorYBusinessRuleCheck(dY);
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.SetVirtualOffsetVectorY(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Sends the component and feeder offset as OIDs, each as an empty nullable when null,
		/// along with the fixed flag. It returns the service's success flag after the hook.
		/// </summary>
		public bool AssignComponentAndOffset(Component pComponent, FeederOffset pFeederOffset, bool bIsFixed)
		{
			try
			{
				Nullable<Int32> tmpPComponent = pComponent != null ? new Nullable<Int32>((int)pComponent.OID) : new Nullable<int>();
				Nullable<Int32> tmpPFeederOffset = pFeederOffset != null ? new Nullable<Int32>((int)pFeederOffset.OID) : new Nullable<int>();
				Boolean tmpBIsFixed = bIsFixed;
				bool tmpReturnValue = false;
				bool tmpPbSuccess = false;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								// The success flag comes from the service. It stays false if no
								// call succeeds.
								tmpPbSuccess = this.GetChannel().AssignComponentAndOffset(this.OID, ParentId, ServerObjectId, tmpPComponent, tmpPFeederOffset, tmpBIsFixed);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					tmpReturnValue = tmpPbSuccess;
					scope.Commit();
				}
				
				// The hook calls BusinessRuleReload and returns proxyReturn unchanged, so the
				// caller gets exactly what the service reported.
				tmpReturnValue = this.OnAssignComponentAndOffsetBusinessRuleCheck(tmpReturnValue, pComponent, pFeederOffset, bIsFixed);
				return tmpReturnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.AssignComponentAndOffset(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Sends the start track, the shape's OID (or no value for a null shape) and the pickup
		/// angle, and returns the service's int. It returns 0 when no call succeeds.
		/// </summary>
		public int GetPUPValue(int lStartTrack, ComponentShape pComponentShape, double dPickupAngle)
		{
			try
			{
				Int32 tmpLStartTrack = (int)lStartTrack;
				Nullable<Int32> tmpPComponentShape = pComponentShape != null ? new Nullable<Int32>((int)pComponentShape.OID) : new Nullable<int>();
				Double tmpDPickupAngle = (double)dPickupAngle;
				Int32 tmpReturnValue = 0;
				Int32 tmpPulPostion = 0;
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int retryCount = 0;
					while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
							}
							else
							{
								// Nothing local is read or changed; the service computes the whole
								// result.
								tmpPulPostion = this.GetChannel().GetPUPValue(this.OID, ParentId, ServerObjectId, tmpLStartTrack, tmpPComponentShape, tmpDPickupAngle);
								this.SessionInstance.IsServiceAlive = true;
								break;

							}
						}
						catch (CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
						}
					} // end while
					tmpReturnValue = tmpPulPostion;
					scope.Commit();
				}
				
				return tmpReturnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("TrayReserve.GetPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion Methods

		#region Association Helpers
		/// <summary>
		/// Reports a changed association to the service, with _aid sent as an int. There is no
		/// TransactionScope here, and other exceptions are logged and rethrown.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			int retryCount = 0;
			while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
					}
					else
					{
						this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
						this.SessionInstance.IsServiceAlive = true;
						break;

					}
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayReserve.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // end while
		}
		#endregion Association Helpers

		#region ICommunicationObjectHelper implementation

		/// <summary>
		/// The typed contract is looked up by the name ITrayReserve on every call, so each channel
		/// use resolves through SessionManager for the current SessionInstance.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayReserve GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrayReserve>("ITrayReserve", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel object that the members here use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region NotificationProcessing
		/// <summary>
		/// Process notification of CreateSubObject.
		/// </summary>
		/// <param name="notificationCreate">The notification update</param>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// The association id in the notification decides which owned part receives the new
			// sub-object.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.TrayReserve_m_spFeederOffset:
					// A feeder offset is created only when none exists or the current one has OID
					// 0. An existing offset with a nonzero OID is kept, and the notification
					// changes nothing.
					if (_fieldFeederOffset == null || _fieldFeederOffset.OID == 0)
					{
						this._fieldFeederOffset = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FeederOffset>(SessionInstance, notificationCreate, this);
					}
					break;
				case AssociationId.TrayReserve_m_spVerificationAttributes:
					// Verification attributes handle their own create notifications inside the
					// collection.
					_fieldVerificationAttributes.ProcessCreateNotification(notificationCreate);
					break;
                // Any other association id goes to the custom hook.
                default:
                    this.OnCustomProcessCreateNotification(notificationCreate);
                    break;
				}
		}

		/// <summary>
		/// Process notification of DeleteSubObject.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The deleted sub object ID</param>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Owned parts are checked in a fixed order: feeder offset, verification attributes,
			// reserve type. The method returns true at the first match. The type and component
			// couplers are not checked here.
			if (_fieldFeederOffset != null)
			{
				if (_fieldFeederOffset.OID == nDeleteSubObjectOid)
				{
					// If the object has a named server parent, the sub-object is also removed from
					// that parent before the field is cleared.
					if (ServerParentNamed !=  null)
					{
						ServerParentNamed.RemoveSubObject(_fieldFeederOffset);
					}
					_fieldFeederOffset = null;
					return true;
				}
			}
			// The collection decides for itself whether the deleted OID belonged to one of its
			// entries.
			if (_fieldVerificationAttributes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldReserveType != null)
			{
				if (_fieldReserveType.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed !=  null)
					{
						ServerParentNamed.RemoveSubObject(_fieldReserveType);
					}
					_fieldReserveType = null;
					return true;
				}
			}
			// Returns false unless the custom hook claims the OID.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Process notification of Update.
		/// </summary>
		/// <param name="notificationUpdate">The notification update</param>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in list order, one property id each. SetVersionAndUpdate
			// receives the packet's version and writes into the field passed by ref.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.TrayReserve_ID:
						this.SetVersionAndUpdate<int>(PropertyId.TrayReserve_ID, version, ref this._fieldID, (int) packet.NewValue);
						break;
					case PropertyId.TrayReserve_TypeRef:
						// Reference packets carry an int OID, and the update gets both the cached
						// object and its coupler.
						this.SetVersionAndUpdateReference<TrayReserveType>(PropertyId.TrayReserve_TypeRef, version, ref this._fieldType, this._fieldTypeId, (int) packet.NewValue);
						break;
					case PropertyId.TrayReserve_OffsetX:
						this.SetVersionAndUpdate<double>(PropertyId.TrayReserve_OffsetX, version, ref this._fieldOffsetX, (double) packet.NewValue);
						break;
					case PropertyId.TrayReserve_OffsetY:
						this.SetVersionAndUpdate<double>(PropertyId.TrayReserve_OffsetY, version, ref this._fieldOffsetY, (double) packet.NewValue);
						break;
					case PropertyId.TrayReserve_ComponentIsFixed:
						this.SetVersionAndUpdate<bool>(PropertyId.TrayReserve_ComponentIsFixed, version, ref this._fieldComponentIsFixed, (bool) packet.NewValue);
						break;
					case PropertyId.TrayReserve_CycleTime:
						this.SetVersionAndUpdate<int>(PropertyId.TrayReserve_CycleTime, version, ref this._fieldCycleTime, (int) packet.NewValue);
						break;
					case PropertyId.TrayReserve_HeadWaitTime:
						this.SetVersionAndUpdate<int>(PropertyId.TrayReserve_HeadWaitTime, version, ref this._fieldHeadWaitTime, (int) packet.NewValue);
						break;
					case PropertyId.TrayReserve_FeederOffset:
						// The feeder offset packet value is cast straight to a FeederOffset
						// object, unlike the reference packets, which carry an OID.
						this.SetVersionAndUpdate<FeederOffset>(PropertyId.TrayReserve_FeederOffset, version, ref this._fieldFeederOffset, (FeederOffset) packet.NewValue);
						break;
					case PropertyId.TrayReserve_ComponentRef:
						this.SetVersionAndUpdateReference<Component>(PropertyId.TrayReserve_ComponentRef, version, ref this._fieldComponent, this._fieldComponentId, (int) packet.NewValue);
						break;
					default:
						// Property ids not listed here go to the custom hook, one packet at a
						// time.
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion NotificationProcessing

		#region Collection Helpers

		#region FindObject and Find ServerObject

		/// <summary>
		/// Finds an object in the hierarchy by <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.OID"/>. This method will iterate through all
		/// collections and return references to contained objects holding a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> interface to non-server
		/// sub objects, and however, only returns references to server objects that are currently loaded into the cache.
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>Found Object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
				// Adds debug and result logging around InternalFindObject. The finally block also
				// runs after an exception; objRetVal is then still null, so it logs "did not
				// find".
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objRetVal = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting TrayReserve[{1}]:FindObject({0})",
						nOid,
						this.OID);
				}

				try
				{
					objRetVal = this.InternalFindObject(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The type name is logged from the found object's runtime type.
					if (objRetVal != null)
					{
						Logger.DoLog("TrayReserve[{2}].FindObject({0}) found object type: {1}", nOid, objRetVal.GetType().Name, this.OID);
					}
					else
					{
						Logger.DoLog("TrayReserve[{1}].FindObject({0}) did not find Object", nOid, this.OID);
					}
				}
				return objRetVal;
			}

		/// <summary>
		/// Finds an object in the hierarchy by <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.OID"/>. This method will iterate through all
		/// collections and return references to contained objects holding a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/> interface to non-server
		/// sub objects. Unlike the omitted version of this method, only returns references to server objects that are currently loaded into the cache and
		/// <i><b>loads all children</b></i>.   
		/// <p><b>WARNING</b>: Traversing certain object types may be <u>extremely computationally expensive</u>.</p>
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>Found Object</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
				// Logging wrapper around InternalFindObjectDeep. It resolves couplers, so it may
				// create server objects as a side effect.
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objRetVal = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting TrayReserve[{1}]:FindObjectDeep({0})",
						nOid,
						this.OID);
				}

				try
				{
					objRetVal = this.InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (objRetVal != null)
					{
						Logger.DoLog("TrayReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objRetVal.GetType().Name, this.OID);
					}
					else
					{
						Logger.DoLog("TrayReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
					}
				}
				return objRetVal;
			}

		/// <summary>
		/// Gets all server object children in this sub tree that are a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
		/// and adds it to the dictionary. This will include all loaded server objects that are sub children (for NonServerObjectBase subclasses)
		/// as well as the server object itself if this instance is itself a server object.
		/// </summary>
		/// <param name="dictServerObjects">Dictionary to hold [hierarchyLevel, serverobject]</param>
		/// <param name="bOnlyIncludeLoaded">Toggles whether or not to include server objects that are not loaded</param>
		/// <param name="nHierarchyLevel">The hierarchy level of this object</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected up front because the finally block reads its Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayReserve[{2}]:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					this.OID);
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the total dictionary size, including entries the caller added before this
				// call.
				Logger.DoLog("TrayReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					this.OID,
					dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Gets all sub object children in this sub tree that are a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject"/>
		/// and adds it to the list. 
		/// </summary>
		/// <param name="childObjects">List of current objects</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before the recursive collection starts.
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gets the object of specified server OID
		/// </summary>
		/// <param name="nServerObjectId">The unique server id</param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
				// Logging wrapper around InternalFindServerObject. On an exception the finally
				// block runs before the rethrow.
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objRetVal = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting TrayReserve[{1}]:FindServerObject({0})",
						nServerObjectId,
						this.OID);
				}

				try
				{
					objRetVal = this.InternalFindServerObject(nServerObjectId);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrayReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (objRetVal != null)
					{
						Logger.DoLog("TrayReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objRetVal.GetType().Name, this.OID);
					}
					else
					{
						Logger.DoLog("TrayReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
					}
				}
				return objRetVal;
			}

		/// <summary>
		/// Determines if the <paramref name="nOid"/> object is referenced in the hierarchy below this object.
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>True if found</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Logging wrapper that returns InternalIsReferencedInHierarchy's result. The finally
			// block logs false when an exception occurred.
			bool bRetVal = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TrayReserve[{1}]:IsReferencedInHierarchy({0})",
					nOid,
					this.OID);
			}

			try
			{
				bRetVal = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("TrayReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.OID);
			}
			return bRetVal;
		}

		#endregion FindObject and Find ServerObject

		#endregion Collection Helpers

		#region Rollback/Undo implementation

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is used. The field and the stored value are
			// swapped, so applying the same operation again redoes the change. For example, if
			// OffsetX was recorded at 5.0 and is now 7.5, the field becomes 5.0 and prop.Value
			// becomes 7.5.
			UndoProperty prop = operation[0];
			PropertyId propId = prop.Id;
			object oldValue = prop.Value;

			switch (propId)
			{
				case PropertyId.TrayReserve_ID:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldID, "] Orig Value = [", oldValue, "]."), "Undo");
					object Get_fieldID = _fieldID; // Get Value for Memento
					// The cast must match the type RollbackManager.Set recorded, an int here. A
					// boxed value of another type throws InvalidCastException.
					_fieldID = (int)oldValue;
					oldValue = Get_fieldID; // Set Value for Memento
					break;
				case PropertyId.TrayReserve_TypeRef:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldType, "] Orig Value = [", oldValue, "]."), "Undo");
					TrayReserveType loc_fieldType = _fieldType; // Get Value for Memento
					// The coupler follows the restored object: its OID for a type, or 0 for null.
					// The Type getter then agrees with the restored link.
					_fieldType = (TrayReserveType)oldValue;
					if (_fieldType != null)
					{
						_fieldTypeId.SetOID(_fieldType.OID, this.SessionInstance);
					}
					else
					{
						_fieldTypeId.SetOID(0, this.SessionInstance);
					}
					oldValue = loc_fieldType; // Set Value for Memento
					break;
				case PropertyId.TrayReserve_OffsetX:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldOffsetX, "] Orig Value = [", oldValue, "]."), "Undo");
					double Get_fieldOffsetX = _fieldOffsetX; // Get Value for Memento
					_fieldOffsetX = (double)oldValue;
					oldValue = Get_fieldOffsetX; // Set Value for Memento
					break;
				case PropertyId.TrayReserve_OffsetY:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldOffsetY, "] Orig Value = [", oldValue, "]."), "Undo");
					double Get_fieldOffsetY = _fieldOffsetY; // Get Value for Memento
					_fieldOffsetY = (double)oldValue;
					oldValue = Get_fieldOffsetY; // Set Value for Memento
					break;
				case PropertyId.TrayReserve_ComponentIsFixed:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldComponentIsFixed, "] Orig Value = [", oldValue, "]."), "Undo");
					bool Get_fieldComponentIsFixed = _fieldComponentIsFixed; // Get Value for Memento
					_fieldComponentIsFixed = (bool)oldValue;
					oldValue = Get_fieldComponentIsFixed; // Set Value for Memento
					break;
				case PropertyId.TrayReserve_CycleTime:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldCycleTime, "] Orig Value = [", oldValue, "]."), "Undo");
					int Get_fieldCycleTime = _fieldCycleTime; // Get Value for Memento
					_fieldCycleTime = (int)oldValue;
					oldValue = Get_fieldCycleTime; // Set Value for Memento
					break;
				case PropertyId.TrayReserve_HeadWaitTime:
					Logger.DoLog(String.Concat("Object [", this.ObjectTypeName, "] OID [", this.OID, "] PropertyId [", propId, "] Value ] [", this._fieldHeadWaitTime, "] Orig Value = [", oldValue, "]."), "Undo");
					int Get_fieldHeadWaitTime = _fieldHeadWaitTime; // Get Value for Memento
					_fieldHeadWaitTime = (int)oldValue;
					oldValue = Get_fieldHeadWaitTime; // Set Value for Memento
					break;
							default:
					// Property ids without a case here go to OnCustomUndo, whose return value is
					// stored back as the memento.
					oldValue = this.OnCustomUndo(propId, oldValue);
					break;
						}

			// Set the before operation back on the stack
			prop.Value = oldValue;
		}
		#endregion

		#region Internal Helpers for the collections

		/// <summary>
		/// internal method, called from InternalFindObject
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			// Shallow search. It checks this object, then the feeder offset, the verification
			// collection and the reserve type, asking each recursively before comparing its own
			// OID. The type and component links are not consulted, so those server objects are
			// never returned here.
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;

				// is it me
				if (OID == nOid)
				{
					return this;
				}
 
				// ok not me so check if I have a feeder offset 
				if (this._fieldFeederOffset != null)
				{
					// The offset's subtree is searched before the offset's own OID is compared.
					objFound = ((InternalIObject)this._fieldFeederOffset).InternalFindObject(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the feeder offsetitself
						if (this._fieldFeederOffset.OID == nOid) 
						{
							return this._fieldFeederOffset;
						}
					}
				}
				// to avoid instantiation of the collection it will it only be tested
				// against null
				if (this._fieldVerificationAttributes != null)
				{
					objFound = ((InternalIObject)this._fieldVerificationAttributes).InternalFindObject(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the collection itself
						if (this._fieldVerificationAttributes.OID == nOid) 
						{
							return this._fieldVerificationAttributes;
						}
					}
				}
				// to avoid instantiation of the pointer it will it only be tested
				// against null
				if (this._fieldReserveType != null)
				{
					objFound = ((InternalIObject)this._fieldReserveType).InternalFindObject(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the referenced object itself
						if (this._fieldReserveType.OID == nOid) 
						{
							return this._fieldReserveType;
						}
					}
				}
									// Falls back to the custom hook, which returns null when
									// nothing is found.
									objFound = OnInternalFindObject(nOid);
													return objFound;

			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// internal method, called from InternalFindObjectDeep
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			// Differs from InternalFindObject in two ways: it first resolves the type and
			// component couplers, and it searches those objects too. Its order is type, feeder
			// offset, component, verification attributes, reserve type.
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;

				// is it me
				if (OID == nOid)
				{
					return this;
				}
 
				// in difference to the FindOject method we will make sure that the server object 
				// is fetched from the server
				if (this._fieldType == null && this._fieldTypeId.IsLoaded)
				{
					// The resolved type stays cached in _fieldType after the search.
					this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
				}
				// ok not me so check if I have a type
				if (this._fieldType != null)
				{
					objFound = ((InternalIObject)this._fieldType).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the type. Don't forget to test above if we fetch the server object
						if (this._fieldType.OID == nOid) 
						{
							return this._fieldType;
						}
					}
				}

				// ok not me so check if I have a feeder offset 
				if (this._fieldFeederOffset != null)
				{
					objFound = ((InternalIObject)this._fieldFeederOffset).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the feeder offsetitself
						if (this._fieldFeederOffset.OID == nOid) 
						{
							return this._fieldFeederOffset;
						}
					}
				}
				// in difference to the FindOject method we will make sure that the server object 
				// is fetched from the server
				if (this._fieldComponent == null && this._fieldComponentId.IsLoaded)
				{
					// Resolving here also fills _fieldComponent for later reads of Component.
					this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
				}
				// ok not me so check if I have a component
				if (this._fieldComponent != null)
				{
					objFound = ((InternalIObject)this._fieldComponent).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the component. Don't forget to test above if we fetch the server object
						if (this._fieldComponent.OID == nOid) 
						{
							return this._fieldComponent;
						}
					}
				}
				// to avoid instantiation of the collection it will it only be tested
				// against null
				if (this._fieldVerificationAttributes != null)
				{
					objFound = ((InternalIObject)this._fieldVerificationAttributes).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the collection itself
						if (this._fieldVerificationAttributes.OID == nOid) 
						{
							return this._fieldVerificationAttributes;
						}
					}
				}
				// to avoid instantiation of the pointer it will it only be tested
				// against null
				if (this._fieldReserveType != null)
				{
					objFound = ((InternalIObject)this._fieldReserveType).InternalFindObjectDeep(nOid);
					if (objFound != null)
					{
						return objFound;
					}
					else
					{
						// the query might be for the referenced object itself
						if (this._fieldReserveType.OID == nOid) 
						{
							return this._fieldReserveType;
						}
					}
				}
									objFound = OnInternalFindObjectDeep(nOid);
													return objFound;

			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// internal method, called from InternalFindServerObject
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				// Coupler OIDs are compared directly. A match on the type or component link
				// returns the resolved object without searching inside it. Owned parts are
				// searched recursively, but their own OIDs are not compared here.
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;

				// Checkout the coupler first.
				if (this._fieldTypeId.IsLoaded && this._fieldTypeId.OID == nServerObjectId)
				{
					if (this._fieldType == null)
					{
						this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
					}
					// We already know this is the server object, no need to continue...
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
					// The coupler match alone settles the result, so the owned parts are never
					// searched.
					return this._fieldType;
				}
				// The feeder offset is searched before the component coupler is compared.
				if (this._fieldFeederOffset != null)
				{
					objFound = ((InternalIObject)(this._fieldFeederOffset)).InternalFindServerObject(nServerObjectId);
					if (objFound != null) 
					{
						return objFound;
					}
				}
				// Checkout the coupler first.
				if (this._fieldComponentId.IsLoaded && this._fieldComponentId.OID == nServerObjectId)
				{
					// Resolved only on an OID match, so an unrelated search never loads the
					// component.
					if (this._fieldComponent == null)
					{
						this._fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
					}
					// We already know this is the server object, no need to continue...
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldComponent.ObjectType);
					return this._fieldComponent;
				}
				// to avoid instantiation of the collection it will it only be tested
				// against null
				if (this._fieldVerificationAttributes != null)
				{
					objFound = ((InternalIObject)this._fieldVerificationAttributes).InternalFindServerObject(nServerObjectId);
					if (objFound != null) 
					{
						return objFound;
					}
				}
				// to avoid instantiation of the pointer it will it only be tested
				// against null
				if (this._fieldReserveType != null)
				{
					objFound = ((InternalIObject)this._fieldReserveType).InternalFindServerObject(nServerObjectId);
					if (objFound != null) 
					{
						return objFound;
					}
				}
									objFound = OnInternalFindServerObject(nServerObjectId);
													return objFound;

			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// internal method, called from InternalGetChildServerObjects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once on entry, so children are recorded one level below the
				// caller's. For example, a call with 2 stores the type and component at 3, and
				// their own children recurse from 3.
				nHierarchyLevel++;

				// for all objects test the type
				if (!bOnlyIncludeLoaded)
				{
					// With bOnlyIncludeLoaded false, an unresolved type link is resolved so it can
					// be included. With true, only an object already cached in the field is
					// considered.
					if (_fieldType == null && this._fieldTypeId.IsLoaded)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TrayReserveType>(SessionInstance, _fieldTypeId);
					}
				}
				// Only a server object is added and descended into. A non-server type is skipped
				// entirely.
				if (this._fieldType != null && this._fieldType.IsServerObject)
				{
					// ContainsKey avoids Dictionary.Add's duplicate-key exception when the same
					// server object is reached by several paths. The first level recorded is kept.
					if (!dictServerObjects.ContainsKey(_fieldType))
					{
						dictServerObjects.Add(_fieldType, nHierarchyLevel);
					}
					((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// test the FeederOffset so we can pass the collection 

				// if it is non server
				if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject) // for server objects we do not need to go to sub items (to avoid endless recursion)
				{
					((InternalIObject)_fieldFeederOffset).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// for all objects test the type
				if (!bOnlyIncludeLoaded)
				{
					if (_fieldComponent == null && this._fieldComponentId.IsLoaded)
					{
						_fieldComponent = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Component>(SessionInstance, _fieldComponentId);
					}
				}
				// The component gets the same treatment as the type: it is added once and then
				// descended into.
				if (this._fieldComponent != null && this._fieldComponent.IsServerObject)
				{
					if (!dictServerObjects.ContainsKey(_fieldComponent))
					{
						dictServerObjects.Add(_fieldComponent, nHierarchyLevel);
					}
					((InternalIObject)_fieldComponent).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// test the VerificationAttributes so we can pass the collection 

				// if it is non server
				if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject) // for server objects we do not need to go to sub items (to avoid endless recursion)
				{
					((InternalIObject)_fieldVerificationAttributes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// test the pointer so we can go one deeper
				if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject)
				{
					((InternalIObject)_fieldReserveType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// internal method, called from InternalGetChildSubObjects
		/// </summary>
		/// <param name="childObjects"></param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added first, then the owned parts that are neither resource nor
				// named objects. The type and component links are never followed.
				childObjects.Add(this);

				// test the FeederOffset so we can pass the collection 
				// if it is non server
				if (_fieldFeederOffset != null && !_fieldFeederOffset.IsResourceObject && !_fieldFeederOffset.IsNamedObject) // for server and named objects we do not need to go to sub items (to avoid endless recursion)
				{
					((InternalIObject)_fieldFeederOffset).InternalGetChildSubObjects(childObjects);
				}

				// test the collection to see if there are any contained objects
				// we call it only if the collection is not null
				// for server objects or named objects we do not need to go to sub items (to avoid endless recursion)
				if (_fieldVerificationAttributes != null && !_fieldVerificationAttributes.IsResourceObject && !_fieldVerificationAttributes.IsNamedObject)
				{
					((InternalIObject)_fieldVerificationAttributes).InternalGetChildSubObjects(childObjects);
				}

				// test the pointer so we can go one deeper
				// for server and named objects we do not need to go to sub items (to avoid endless recursion)
				if (_fieldReserveType != null && !_fieldReserveType.IsResourceObject && !_fieldReserveType.IsNamedObject)
				{
					((InternalIObject)_fieldReserveType).InternalGetChildSubObjects(childObjects);
				}
				// The custom hook runs last, after the built-in parts.
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// internal method, called from InternalIsReferencedInHierarchy
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			// Returns true for this object's own OID, or for any match inside or on the type,
			// feeder offset, component, verification collection or reserve type. Couplers are not
			// resolved, so a link whose object is not cached never matches.
			try
			{

				// assumption: needed for delete scenarios.
				// do not test itself (but maybe it is asked by other objects?!)
				if (OID == nOid)
				{
					return true;
				}
				// Each part's subtree is checked before the part's own OID.
				if (this._fieldType != null) 
				{
					if (((InternalIObject)this._fieldType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					// the query might be for the referenced object itself
					if (this._fieldType.OID == nOid) 
					{
						return true;
					}
				}
				if (this._fieldFeederOffset != null) 
				{
					if (((InternalIObject)this._fieldFeederOffset).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					// the query might be for the referenced object itself
					if (this._fieldFeederOffset.OID == nOid) 
					{
						return true;
					}
				}
				if (this._fieldComponent != null) 
				{
					if (((InternalIObject)this._fieldComponent).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}

					// the query might be for the referenced object itself
					if (this._fieldComponent.OID == nOid) 
					{
						return true;
					}
				}
				// to avoid instantiation of the collection it will it only be tested
				// against null
				if (this._fieldVerificationAttributes != null)
				{
					if (((InternalIObject)this._fieldVerificationAttributes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					// the query might be for the collection itself
					if (this._fieldVerificationAttributes.OID == nOid) 
					{
						return true;
					}
				}
				// to avoid instantiation of the pointer it will it only be tested
				// against null
				if (this._fieldReserveType != null)
				{
					if (((InternalIObject)this._fieldReserveType).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					// the query might be for the referenced object itself
					if (this._fieldReserveType.OID == nOid) 
					{
						return true;
					}
				}
								// The custom hook decides the result when no built-in part
								// matches.
								return OnInternalIsReferencedInHierarchy(nOid);

			}
			catch (Exception ex)
			{
				Logger.DoLog("TrayReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Internal Helpers for the collections
	}
}
