/*
 * Keeps a client-side copy of a nozzle tip held by a remote service: six scalar settings plus two
 * keyed collections, one of feature groups keyed by string and one of camera blobs keyed by a
 * camera type and blob vision type pair. LoadData fills or merges this state from contract data.
 * The public constructors and Reload fetch that data from the service channel. Each scalar setter
 * sends the new value to the channel, with retry, before recording the old value for rollback and
 * storing the new one. Collection edits reach the service through the Adding, Removing and
 * Clearing handlers. Incoming notifications change fields and collections directly, and every
 * access to shared state is taken under LockObject.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Reflection;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using BusContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using LogLevel = Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Object interface to access vision technology NozzleTip.
	/// </summary>
	#region NozzleTipDIPF
	[Serializable()]
	public sealed partial class NozzleTipDIPF : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
		/// <summary>
		/// Cached copy of SizeX. LoadData, the SizeX setter, update notifications and Undo write
		/// it, and none of these writes range-checks the value.
		/// </summary>
		private double _fieldSizeX;
		private double _fieldSizeY;
		/// <summary>
		/// Stays null until LoadData or one of the notification constructors builds it, which is
		/// why every lookup method below checks it for null first.
		/// </summary>
		private DictionaryProxy<string, NozzleTipFeatureGroup> _fieldFeatureGroups;
		/// <summary>
		/// The key pairs a camera type object with a BlobVisionType enum value. On the wire the
		/// enum travels as an int, so LoadData and the camera-blob handlers convert between the two
		/// forms.
		/// </summary>
		private DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> _fieldCameraBlobs;
		private bool _fieldSuppressLimitCheck;
		private bool _fieldNozzlePositionRequired;
		/// <summary>
		/// Starts as true to match the DefaultValue(true) attribute on GeometryIncomplete. Any
		/// LoadData call overwrites it from the contract data.
		/// </summary>
		private bool _fieldGeometryIncomplete = true;
		/// <summary>
		/// Starts at 60 to match the DefaultValue(60) attribute on ChannelAreaMinTolerance.
		/// LoadData replaces it with the contract value.
		/// </summary>
		private int _fieldChannelAreaMinTolerance = 60;
		#endregion

		#region Method - OnDeserialization
		///  <summary>
		///  Called after deserialization to restore the session and the parent pointers.
		///  </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be restored first, because the cache registration below reads
			// _session and goes through the session's ObjectCache.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				// Only resource objects are put back into the static non-server cache under their
				// OID, the same registration LoadData makes for them.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, once the session and the cache entry are in place.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors
		#region NozzleTipDIPF()
		/// <summary>
		/// This constructor only works when connecting to one SPI adapter or, if connecting to more than one adapter, when the server instance ID syntax is used.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleTipDIPF(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleTipDIPF()
		{
		  // The log call is guarded by IsDebugEnabled so that the message is built only when debug
		  // logging is on.
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF()");
		  }

		  // Counts tries against MaxNumberOfRetryAttempts. The helpers get it by ref, so they
		  // decide how far each failure or liveness check moves it on.
		  int attempt = 0;
		  lock (LockObject)
		  {
			// LockObject is held for the whole retry loop, so no other locked member can touch
			// this object while the service call is pending.
			while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
			{
			  try
			  {
				// While the session marks the service as down and is not initializing, this asks
				// the helper to probe the service and then re-checks the loop condition without
				// calling the channel.
				if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
				{
				  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
				  continue;
				}
				
				// Create asks the service for a new object and returns its contract data. LoadData
				// then sets the OID and both collections from it.
				LoadData(GetChannel().Create());
				// A successful round trip marks the service as alive again, so the next caller
				// skips the liveness probe.
				SessionInstance.IsServiceAlive = true;
				break;
			  }
			  catch (CommunicationException exception)
			  {
				// Communication and socket failures go to the shared helper, and the loop then
				// tries again while attempts remain.
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
			  }
			  catch (SocketException exception2)
			  {
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
			  }
			  catch (Exception exception3)
			  {
				// Any other exception is logged and rethrown unchanged, which ends construction.
				Logger.DoLog("NozzleTipDIPF(): Got exception!", LogLevel.Error, exception3);
				throw;
			  }
			}
		  }
		}
		#endregion
		#region NozzleTipDIPF(Architecture.BaseClasses.Session session)
		/// <summary>
		/// Retrieving a NozzleTipDIPF.
		/// </summary>
		/// <param name="session">
		/// <para>[en]</para>
		/// - Retrieve instance of Session through <see cref="Session.Create"/>. 
		/// <para>[de]</para>
		/// - Mit <see cref="Session.Create"/> eine Session-Instanz holen. 
		/// </param>
		public NozzleTipDIPF(ProxyArch.Session session) :base(session)
		{
		  // Works the same way as the parameterless constructor, but base(session) binds the
		  // object to the given session, so SessionInstance, the channel and the caches all come
		  // from it.
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF()");
		  }

		  // The retry counter starts fresh for each constructed object.
		  int attempt = 0;
		  lock (LockObject)
		  {
			while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
			{
			  try
			  {
				if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
				{
				  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
				  continue;
				}
				
				// The returned contract data goes through the same LoadData path that Reload and
				// the internal constructors use.
				LoadData(GetChannel().Create());
				SessionInstance.IsServiceAlive = true;
				break;
			  }
			  catch (CommunicationException exception)
			  {
				// Socket errors are handled by the same helper call as WCF communication errors.
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
			  }
			  catch (SocketException exception2)
			  {
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
			  }
			  catch (Exception exception3)
			  {
				// The log message names this overload, which tells the two constructors apart in
				// logs.
				Logger.DoLog("NozzleTipDIPF(ProxyArch.Session session): Got exception!", LogLevel.Error, exception3);
				throw;
			  }
			}
		  }
		}
		#endregion

		#region InternalConstructors
		#region NozzleTipDIPF(BusContracts.NozzleTipDIPF data, Interfaces.IObject parent, Session session)
		/// <summary>
		/// internal used constructor for loading data from remote
		/// </summary>
		internal NozzleTipDIPF(BusContracts.NozzleTipDIPF data, IObject parent, ProxyArch.Session session): base(session)
		{
		  // Gives this object its parent before LoadData runs. This overload differs from the AID
		  // overload only in the first SetParent flag and in leaving _aid unset.
		  SetParent(parent, true, true);
		  // No service call is made here; the contract data came from a remote load done by the
		  // caller.
		  LoadData(data);
		  // Registration in the parent's sub-object cache comes after LoadData, by which point
		  // SetOid has given the object its OID.
		  AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region NozzleTipDIPF(BusContracts.NozzleTipDIPF data, Interfaces.IObject parent, AssociationId aid, Session session)
		/// <summary>
		/// internal used constructor for loading data from remote
		/// </summary>
		internal NozzleTipDIPF(BusContracts.NozzleTipDIPF data,  IObject parent, AssociationId aid, ProxyArch.Session session): base(session)
		{
		  // The parent is set with the first flag false, unlike the overload without an
		  // association id.
		  SetParent(parent, false, true);
		  LoadData(data);
		  // The association id is stored after loading. OnUpdatedAssociation later sends it to the
		  // service as an int.
		  _aid = aid;
		  AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region NozzleTipDIPF(Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
		/// <summary>
		/// internal constructor to creates a new instance of subobject from notification
		/// </summary>
		internal NozzleTipDIPF(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session): base(session, notificationCreate)
		{
		  // Builds a sub-object from a create notification: base(session, notificationCreate) gets
		  // the notification, and no data is fetched from the service.
		  SetParent(parent, false, true);
		  // LoadData is never called on this path, so the object type has to be set here
		  // explicitly.
		  UpdateObjectType(ObjectType.NozzleTipDIPF);

		  // A create notification may carry initial property values. When it does, they are
		  // applied through the same packet handling that later updates use.
		  if (notificationCreate.NotificationUpdate != null)
		  {
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		  }

		  // This list holds one flag, while the camera-blob collection below gets two, in step
		  // with its two-part key.
		  List<bool> useChanged = new List<bool>
		  {
			false
		  };
		  // The collection is tied to the feature-group association id, and its three handlers are
		  // attached at once, so edits made through FeatureGroups are sent to the service.
		  _fieldFeatureGroups = new DictionaryProxy<string, NozzleTipFeatureGroup>(SessionInstance, this, AssociationId.NozzleTipDIPF_m_spFeatureGroups, false, useChanged);
		  _fieldFeatureGroups.DictionaryAdding += OnFeatureGroupsAdding;
		  _fieldFeatureGroups.DictionaryRemoving += OnFeatureGroupsRemoving;
		  _fieldFeatureGroups.DictionaryClearing += OnFeatureGroupsClearing;
		  List<bool> useChanged1 = new List<bool>
		  {
			false,
 			false
		  };
		  // The camera-blob collection starts empty. Its entries arrive later through
		  // ProcessCreateNotification.
		  _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.NozzleTipDIPF_m_spCameraBlobs, false, useChanged1);
		  _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
		  _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
		  _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
		  // IsLoaded is set by hand because this path never runs LoadData, which is what normally
		  // sets it.
		  IsLoaded = true;
		  // Registration happens last, after both collections exist, so the parent's cache never
		  // holds a half-built object.
		  AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region NozzleTipDIPF(Interfaces.IObject parent, AssociationId aid, Session session)
		/// <summary>
		/// internal constructor to creates a new instance of subobject from notification
		/// </summary>
		internal NozzleTipDIPF(IObject parent, AssociationId aid, ProxyArch.Session session): base(session)
		{
		  // Like the notification constructor, but with no initial values: the scalars keep their
		  // field initializers, for example 60 for ChannelAreaMinTolerance and true for
		  // GeometryIncomplete.
		  SetParent(parent, false, true);
		  UpdateObjectType(ObjectType.NozzleTipDIPF);

		  List<bool> useChanged = new List<bool>
		  {
			false
		  };
		  // Same collection setup as the notification constructor, tied to the same association
		  // ids and handlers.
		  _fieldFeatureGroups = new DictionaryProxy<string, NozzleTipFeatureGroup>(SessionInstance, this, AssociationId.NozzleTipDIPF_m_spFeatureGroups, false, useChanged);
		  _fieldFeatureGroups.DictionaryAdding += OnFeatureGroupsAdding;
		  _fieldFeatureGroups.DictionaryRemoving += OnFeatureGroupsRemoving;
		  _fieldFeatureGroups.DictionaryClearing += OnFeatureGroupsClearing;
		  List<bool> useChanged1 = new List<bool>
		  {
			false,
 			false
		  };
		  _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.NozzleTipDIPF_m_spCameraBlobs, false, useChanged1);
		  _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
		  _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
		  _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
		  // The association id is kept so that OnUpdatedAssociation can report it later.
		  _aid = aid;
		  IsLoaded = true;
		  // The object joins the parent's sub-object cache only once it is fully set up.
		  AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#endregion
		#endregion

		#region Conversion methods
		/// <summary>
		/// The base class calls this with a general contract object. Only a
		/// BusContracts.NozzleTipDIPF is loaded, and any other type is silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
		  if (data is BusContracts.NozzleTipDIPF)
		  {
			LoadData((BusContracts.NozzleTipDIPF) data);
		  }
		}
		/// <summary>
		/// Fills internal values with given data
		/// </summary>
		/// <param name="data">object containing values to fill with</param>
		internal void LoadData(BusContracts.NozzleTipDIPF data)
		{
		  // All loading runs under LockObject, so setters, handlers and reloads cannot see a
		  // half-merged state.
		  lock (LockObject)
		  {
			// A resource object loads only once; later calls return at once, which also turns
			// Reload into a no-op for it. Other objects merge every time.
			if (IsLoaded && IsResourceObject)
			  return;

			// This log call is not guarded by IsDebugEnabled, so it is handed to the logger on
			// every load.
			Logger.DoLog("Loading NozzleTipDIPF with OID: {0}", data.OID_Long);

			// IsLoaded stays false while fields and collections change. If an exception interrupts
			// the load, it stays false.
			IsLoaded = false;

			// A negative OID is mapped through the session's MapOids when an entry exists. For
			// example, if MapOids maps -5 to 1234, data.OID_Long becomes 1234 before SetOid. An
			// unmapped negative OID is kept. The contract object itself is changed.
			if (data.OID_Long < 0)
			{
			  if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
			  {
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			  }
			}

			// The OID must be set before the base load and the cache registration below, because
			// both use OID_Long.
			SetOid(data.OID_Long);
			base.LoadData(data);
			// The object is registered as newly created under its final OID, after any remapping.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			// Scalar fields are copied straight from the contract. No rollback entry is written
			// and no change goes to the service.
			this._fieldSizeX = data.SizeX;
			this._fieldSizeY = data.SizeY;
			this._fieldGeometryIncomplete = data.GeometryIncomplete;
			this._fieldSuppressLimitCheck = data.SuppressLimitCheck;
			this._fieldChannelAreaMinTolerance = data.ChannelAreaMinTolerance;
			this._fieldNozzlePositionRequired = data.NozzlePositionRequired;

			// A null collection means this is the first load for this instance. Otherwise the else
			// branch merges into the existing collection so that its object identity is kept.
			if (_fieldFeatureGroups == null)
			{
			  List<bool> useChanged = new List<bool>
			  {
				false
			  };
			  // A resource object gets a collection with no association id and no handlers
			  // attached, so changes to it are not forwarded to the service by these handlers.
			  if (IsResourceObject)
			  {
				_fieldFeatureGroups = new DictionaryProxy<string, NozzleTipFeatureGroup>(SessionInstance, this, false, useChanged);
			  }
			  else
			  {
				_fieldFeatureGroups = new DictionaryProxy<string, NozzleTipFeatureGroup>(SessionInstance, this, AssociationId.NozzleTipDIPF_m_spFeatureGroups, false, useChanged);
				_fieldFeatureGroups.DictionaryAdding += OnFeatureGroupsAdding;
				_fieldFeatureGroups.DictionaryRemoving += OnFeatureGroupsRemoving;
				_fieldFeatureGroups.DictionaryClearing += OnFeatureGroupsClearing;
			  }
			  // A null FeatureGroups in the contract leaves the new collection empty rather than
			  // failing.
			  if (data.FeatureGroups != null)
			  {
				foreach (KeyValuePair<string, BusContracts.NozzleTipFeatureGroup> pair in data.FeatureGroups)
				{
				  string key = pair.Key;
				  BusContracts.NozzleTipFeatureGroup val = pair.Value;
				  // The helper returns the proxy for this contract item, with the collection as
				  // its parent and the feature-group association id.
				  NozzleTipFeatureGroup varval = ObjectInstanceHelper.GetOrCreateNonserver<BusContracts.NozzleTipFeatureGroup, NozzleTipFeatureGroup>(SessionInstance, val, _fieldFeatureGroups, AssociationId.NozzleTipDIPF_m_spFeatureGroups, false);
				  _fieldFeatureGroups.AddInternal(key, varval, -1);
				}
			  }
			}
			else
			{
			  // On a reload with data, local entries are matched against the contract instead of
			  // being cleared and rebuilt.
			  if (data.FeatureGroups != null)
			  {
				// The helper works out which local entries to drop and, through removedKeys, which
				// existing keys must be replaced.
				Dictionary<string, NozzleTipFeatureGroup> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, NozzleTipFeatureGroup, BusContracts.NozzleTipFeatureGroup>(_fieldFeatureGroups, data.FeatureGroups, out var removedKeys);
				foreach (KeyValuePair<string, BusContracts.NozzleTipFeatureGroup> pair1 in data.FeatureGroups)
				{
				  string key = pair1.Key;
				  BusContracts.NozzleTipFeatureGroup val = pair1.Value;
				  NozzleTipFeatureGroup valval = ObjectInstanceHelper.GetOrCreateNonserver<BusContracts.NozzleTipFeatureGroup, NozzleTipFeatureGroup>(SessionInstance, val, _fieldFeatureGroups, AssociationId.NozzleTipDIPF_m_spFeatureGroups, false);
				  // A key that is not yet present is added. A present key listed in removedKeys is
				  // replaced by removing it and adding the fresh proxy. Any other present key
				  // keeps its current value.
				  if (!_fieldFeatureGroups.ContainsKey(key))
				  {
					_fieldFeatureGroups.AddInternal(key, valval, -1);
				  }
				  else if (removedKeys.ContainsKey(key))
				  {
					_fieldFeatureGroups.RemoveInternal(key);
					_fieldFeatureGroups.AddInternal(key, valval, -1);
				  }
				}
				// Removals run after the additions, over the set the helper computed before the
				// loop.
				foreach (KeyValuePair<string, NozzleTipFeatureGroup> pair2 in itemsToBeRemoved)
				{
				  _fieldFeatureGroups.RemoveInternal(pair2.Key);
				}
				// Each removed item that is not null is then re-parented to the collection and put
				// back into the collection's sub-object cache.
				foreach (var memberItem in itemsToBeRemoved)
				{
				  if (memberItem.Value != null)
				  {
					memberItem.Value.SetParent(_fieldFeatureGroups, false, true);
					memberItem.Value.AddToServerObjectSubObjectCache(_fieldFeatureGroups);
				  }
				}
			  }
			  else
			  {
				// A null FeatureGroups on reload empties the local collection.
				_fieldFeatureGroups.ClearInternal();
			  }
			}


			if (_fieldCameraBlobs == null)
			{
			  List<bool> useChanged2 = new List<bool>
			  {
				false,
 				false
			  };
			  if (IsResourceObject)
			  {
				// As with feature groups, a resource object's camera-blob collection has no
				// association id and no handlers.
				_fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, false, useChanged2);
			  }
			  else
			  {
				_fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.NozzleTipDIPF_m_spCameraBlobs, false, useChanged2);
				_fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
				_fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
				_fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
			  }
			  if (data.CameraBlobs_Int != null)
			  {
				foreach (KeyValuePair<KeyValuePair<BusContracts.CameraType, int>, BusContracts.CameraBlob> pair in data.CameraBlobs_Int)
				{
				  KeyValuePair<BusContracts.CameraType, int> key = pair.Key;
				  BusContracts.CameraType cameraTypeData = key.Key;
				  // The camera type is resolved as a server object, not as a non-server
				  // sub-object, so the key holds the proxy the helper returns for that camera
				  // type.
				  CameraType cameraType = ObjectInstanceHelper.GetOrCreateServer<BusContracts.CameraType, CameraType>(SessionInstance, cameraTypeData);
				  key = pair.Key;
				  // The int part of the contract key is cast to the enum without a range check.
				  // For example, a contract key of (camera data, 2) becomes (camera proxy,
				  // (BlobVisionType)2).
				  BlobVisionType visionType = (BlobVisionType)key.Value;
				  BusContracts.CameraBlob blobData = pair.Value;
				  // The blob value is a non-server object parented to the camera-blob collection.
				  CameraBlob cameraBlob = ObjectInstanceHelper.GetOrCreateNonserver<BusContracts.CameraBlob, CameraBlob>(SessionInstance, blobData, _fieldCameraBlobs, AssociationId.NozzleTipDIPF_m_spCameraBlobs, false);
				  _fieldCameraBlobs.AddInternal(new KeyValuePair<CameraType, BlobVisionType>(cameraType, visionType), cameraBlob, -1);
				}
			  }
			}
			else
			{
			  if (data.CameraBlobs_Int != null)
			  {
				// The helper receives the field by ref and returns the keys that are no longer in
				// the contract data.
				List<KeyValuePair<CameraType, BlobVisionType>> removedKeys1 = CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<CameraType, BlobVisionType, CameraBlob, BusContracts.CameraType, int, BusContracts.CameraBlob>(ref _fieldCameraBlobs, data.CameraBlobs_Int);
				foreach (KeyValuePair<KeyValuePair<BusContracts.CameraType, int>, BusContracts.CameraBlob> pair1 in data.CameraBlobs_Int)
				{
				  KeyValuePair<BusContracts.CameraType, int> key = pair1.Key;
				  BusContracts.CameraType cameraTypeData = key.Key;
				  CameraType cameraType = ObjectInstanceHelper.GetOrCreateServer<BusContracts.CameraType, CameraType>(SessionInstance, cameraTypeData);
				  key = pair1.Key;
				  BlobVisionType visionType = (BlobVisionType)key.Value;
				  BusContracts.CameraBlob blobData = pair1.Value;
				  CameraBlob cameraBlob = ObjectInstanceHelper.GetOrCreateNonserver<BusContracts.CameraBlob, CameraBlob>(SessionInstance, blobData, _fieldCameraBlobs, AssociationId.NozzleTipDIPF_m_spCameraBlobs, false);
				  KeyValuePair<CameraType, BlobVisionType> pair = new KeyValuePair<CameraType, BlobVisionType>(cameraType, visionType);
				  bool containsKey = _fieldCameraBlobs.ContainsKey(pair);
				  // An existing key is replaced only when its blob is a different instance
				  // (reference inequality). The same instance is left as it is, and a missing key
				  // is added below.
				  if (containsKey && cameraBlob != _fieldCameraBlobs[pair])
				  {
					_fieldCameraBlobs.RemoveInternal(pair);
					_fieldCameraBlobs.AddInternal(pair, cameraBlob, -1);
				  }
				  if (!containsKey)
				  {
					_fieldCameraBlobs.AddInternal(pair, cameraBlob, -1);
				  }
				}
				// Stale keys are removed only after every key in the contract has been added or
				// updated.
				foreach (KeyValuePair<CameraType, BlobVisionType> itemToBeRemoved in removedKeys1)
				{
				  _fieldCameraBlobs.RemoveInternal(itemToBeRemoved);
				}
			  }
			  else
			  {
				// A null CameraBlobs_Int on reload empties the local collection.
				_fieldCameraBlobs.ClearInternal();
			  }
			}
			// Resource objects are also put in the static non-server cache, the same entry
			// OnDeserialization recreates.
			if (IsResourceObject)
			{
			  SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// The type is set, and the completion hook gets the raw data, before IsLoaded goes
			// true.
			UpdateObjectType(ObjectType.NozzleTipDIPF);
			OnLoadDataComplete(data);
			// Only now do other readers see the object as loaded.
			IsLoaded = true;
		  }
		}
		#endregion
		#region Service methods

		#region Reload
		/// <summary>
		/// Reload all data from SPI.
		/// </summary>
		public override void Reload()
		{
		  // Same retry pattern as the constructors, but it fetches this object's current data by
		  // its OID, parent id and server object id.
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF.Reload()");
		  }

		  int attempt = 0;
		  lock (LockObject)
		  {
			while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
			{
			  try
			  {
				if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
				{
				  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
				  continue;
				}
				
				// The object is identified by OID_Long, ParentId_Long and ServerObjectId, the same
				// triple that every setter and collection handler sends.
				BusContracts.NozzleTipDIPF data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
				// LoadData merges the reply into the existing collections. For an already loaded
				// resource object, this call returns without changing anything.
				LoadData(data);
				SessionInstance.IsServiceAlive = true;
				break;
			  }
			  catch (CommunicationException exception)
			  {
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
			  }
			  catch (SocketException exception2)
			  {
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
			  }
			  catch (Exception exception3)
			  {
				Logger.DoLog("NozzleTipDIPF.Reload(): Got exception!", LogLevel.Error, exception3);
				throw;
			  }
			}
		  }
		}
		#endregion
		#endregion
		#region Collection update methods
		#region OnFeatureGroupsAdding
		/// <summary>
		/// Runs when an entry is added to FeatureGroups, and it makes the same change on the
		/// service. Unlike the setters it has no retry loop, so a channel exception escapes and the
		/// transaction scope is disposed without Commit.
		/// </summary>
		long OnFeatureGroupsAdding(object sender, DictionaryChangeArgs args)
		{
		  // The return value is always -1; nothing here changes it.
		  long retVal = -1;
		  using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
		  {
			 // Checks that the added group belongs to this object's session before anything is
			 // sent.
			 ValidateObjectSessionInstances(args.Value   );
			lock (LockObject)
			{
			  // Sends the string key and the group's OID. A value that is not a
			  // NozzleTipFeatureGroup makes the cast throw InvalidCastException before the call.
			  GetChannel().FeatureGroupsAdd_Long( OID_Long,  ParentId_Long, ServerObjectId, (string)args.Key , ((NozzleTipFeatureGroup)args.Value).OID_Long );
			}
			 // Commit is reached only when the channel call returned normally.
			 td.Commit();
		  }
		  return retVal;
		}
		#endregion
		#region OnFeatureGroupsRemoving
		/// <summary>
		/// Runs when a feature group is removed. No session check is needed because nothing new
		/// enters the object graph.
		/// </summary>
		long OnFeatureGroupsRemoving(object sender, DictionaryChangeArgs args)
		{
		  long retVal = -1;
		  using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
		  {
			 
			lock (LockObject)
			{
			  // Only the key identifies the entry to remove on the service.
			  GetChannel().FeatureGroupsRemove_Long( OID_Long,  ParentId_Long, ServerObjectId, (string)args.Key  );
			}
			 td.Commit();
		  }
		  return retVal;
		}
		#endregion
		#region OnFeatureGroupsClearing
		/// <summary>
		/// Runs when FeatureGroups is cleared. A single channel call clears every entry on the
		/// service.
		/// </summary>
		long OnFeatureGroupsClearing(object sender, DictionaryChangeArgs args)
		{
		  long retVal = -1;
		  using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
		  {
			 
			lock (LockObject)
			{
			  GetChannel().FeatureGroupsClear_Long( OID_Long,  ParentId_Long, ServerObjectId  );
			}
			 td.Commit();
		  }
		  return retVal;
		}
		#endregion
		#region OnCameraBlobsAdding
		/// <summary>
		/// Runs when a camera blob is added. Both the camera type and the blob object are checked
		/// against this session.
		/// </summary>
		long OnCameraBlobsAdding(object sender, DictionaryChangeArgs args)
		{
		  long retVal = -1;
		  using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
		  {
			// The generic args.Key is cast back to the two-part key. Any other key type throws
			// InvalidCastException.
			KeyValuePair<CameraType, BlobVisionType> pair = (KeyValuePair<CameraType, BlobVisionType>)args.Key  ;
			 ValidateObjectSessionInstances(pair.Key);
			 ValidateObjectSessionInstances(args.Value   );
			lock (LockObject)
			{
			  // The key is sent as the camera type's OID plus the enum as an int, then the blob's
			  // OID. For example, a key of (camera with OID 42, (BlobVisionType)1) is sent as 42
			  // and 1.
			  GetChannel().CameraBlobs_IntAdd_Long( OID_Long,  ParentId_Long, ServerObjectId, pair.Key.OID_Long ,(int) pair.Value , ((CameraBlob)args.Value).OID_Long );
			}
			 td.Commit();
		  }
		  return retVal;
		}
		#endregion
		#region OnCameraBlobsRemoving
		/// <summary>
		/// Runs when a camera blob is removed. Only the key parts are sent.
		/// </summary>
		long OnCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
		{
		  long retVal = -1;
		  using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
		  {
			KeyValuePair<CameraType, BlobVisionType> pair = (KeyValuePair<CameraType, BlobVisionType>)args.Key  ;
			 
			lock (LockObject)
			{
			  // The same conversion as in the add handler: the camera type's OID and the vision
			  // type as an int.
			  GetChannel().CameraBlobs_IntRemove_Long( OID_Long,  ParentId_Long, ServerObjectId, pair.Key.OID_Long ,(int) pair.Value  );
			}
			 td.Commit();
		  }
		  return retVal;
		}
		#endregion
		#region OnCameraBlobsClearing
		/// <summary>
		/// Runs when CameraBlobs is cleared. A single channel call clears the service-side
		/// collection.
		/// </summary>
		long OnCameraBlobsClearing(object sender, DictionaryChangeArgs args)
		{
		  long retVal = -1;
		  using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
		  {
			 
			lock (LockObject)
			{
			  GetChannel().CameraBlobs_IntClear_Long( OID_Long,  ParentId_Long, ServerObjectId  );
			}
			 td.Commit();
		  }
		  return retVal;
		}
		#endregion
		#endregion
		#region Properties
		#region SizeX
		/// <summary>
		/// Size in X [mm].
		/// </summary>
		[RangeValue(0, 999)]
		[DefaultValue(0)]
		[Documentation(@"Size in X [mm]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX
		{
		  get
		  {
			// Returns the cached value without a service call.
			return _fieldSizeX ;
		  }
		  set
		  {
			// An unchanged value causes no service call and no rollback entry. double.Equals
			// treats NaN as equal to NaN, so setting NaN twice is also skipped.
			if (_fieldSizeX.Equals(value))
			  return;
			// The transaction scope encloses the whole retry loop, and Commit runs after the loop
			// ends.
			using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
			{
			  int attempt = 0;
			  lock (LockObject)
			  {
				while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
				{
				  try
				  {
					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
					{
					  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					  continue;
					}
					
					// The service is updated first. If this call throws, no rollback entry is
					// written and the field keeps its old value.
					GetChannel().set_SizeX_Long(OID_Long,  ParentId_Long, ServerObjectId, value);
					// Records the value before the change under its property id. IUndo.Undo gets
					// this value back later to restore the field.
					RollbackManager.Set(_fieldSizeX, PropertyId.NozzleTipDIPF_SizeX, this);
					// The cache is updated only after both the service call and the rollback
					// record have succeeded.
					_fieldSizeX = value;
					SessionInstance.IsServiceAlive = true;
					break;
				  }
				  catch (CommunicationException exception)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
				  }
				  catch (SocketException exception2)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
				  }
				  catch (Exception exception3)
				  {
            // Errors other than communication and socket errors are logged and rethrown, and the
            // scope is then disposed without reaching Commit.
            Logger.DoLog("NozzleTipDIPF:double SizeX: Got exception!", LogLevel.Error, exception3);
            throw;
				  }
				}
			  }
			  td.Commit();
			}
		  }
		}
		#endregion
		#region SizeY
		/// <summary>
		/// Size in Y [mm].
		/// </summary>
		[RangeValue(0, 999)]
		[DefaultValue(0)]
		[Documentation(@"Size in Y [mm]")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY
		{
		  get
		  {
			// Returns the cached value without a service call.
			return _fieldSizeY ;
		  }
		  set
		  {
			// Same rules as SizeX. The [0, 999] range in RangeValue is not checked in this setter;
			// the value goes to the service unchanged.
			if (_fieldSizeY.Equals(value))
			  return;
			using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
			{
			  int attempt = 0;
			  lock (LockObject)
			  {
				while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
				{
				  try
				  {
					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
					{
					  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					  continue;
					}
					
					// Service first, then the rollback record, then the field, for the same reason
					// as in SizeX.
					GetChannel().set_SizeY_Long(OID_Long,  ParentId_Long, ServerObjectId, value);
					RollbackManager.Set(_fieldSizeY, PropertyId.NozzleTipDIPF_SizeY, this);
					_fieldSizeY = value;
					SessionInstance.IsServiceAlive = true;
					break;
				  }
				  catch (CommunicationException exception)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
				  }
				  catch (SocketException exception2)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
				  }
				  catch (Exception exception3)
				  {
            // Unexpected errors are logged and rethrown, leaving the field unchanged.
            Logger.DoLog("NozzleTipDIPF:double SizeY: Got exception!", LogLevel.Error, exception3);
            throw;
				  }
				}
			  }
			  td.Commit();
			}
		  }
		}
		#endregion
		#region FeatureGroups
		/// <summary>
		/// The features of the nozzle tip which the vision system will measure, arranged in groups.
		/// </summary>
		[Documentation(@"The features of the nozzle tip which the vision system will measure, arranged in groups.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.NozzleTipFeatureGroupCollection_Token1)]
		[CollectionType("NozzleTipFeatureGroup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.NozzleTipFeatureGroupCollection_Token2)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<string, NozzleTipFeatureGroup> FeatureGroups
		{
		  get
		  {
			// Returns the live collection proxy, which is null until the object has been loaded or
			// constructed from a notification. Changes made through it reach the service through
			// the handlers above.
			return _fieldFeatureGroups;
		  }
		}
		#endregion
		#region CameraBlobs
		/// <summary>
		/// Contains the camera specific data needed by the vision system to measure the nozzle tip features. E.g. lightning and algorithmic parameters. The parameters are stored as a binary large object.
		/// </summary>
		[Documentation(@"Contains the camera specific data needed by the vision system to measure the nozzle tip features. E.g. lightning and algorithmic parameters. The parameters are stored as a binary large object.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.CameraBlobCollection_Token1)]
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Enum, PropertyId.CameraBlobCollection_Token2)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CameraBlobCollection_Token3)]
		[PropertyStereoType(PropertyType.Collection)]
		public DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> CameraBlobs
		{
		  get
		  {
			// Returns the live collection proxy. On a resource object no handlers are attached, so
			// edits made through it are not forwarded by this class.
			return _fieldCameraBlobs;
		  }
		}
		#endregion
		#region GeometryIncomplete
		/// <summary>
		/// In case the flag is set to true, the teaching of the Nozzle tip will be required.
		/// </summary>
		[Documentation(@"In case the flag is set to true, the teaching of the Nozzle tip will be required.")]
		[DefaultValue(true)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool GeometryIncomplete
		{
		  get
		  {
			// Returns the cached flag; it is true until data is loaded.
			return _fieldGeometryIncomplete ;
		  }
		  set
		  {
			// Setting the current value again is skipped, so no service call and no rollback entry
			// result.
			if (_fieldGeometryIncomplete.Equals(value))
			  return;
			using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
			{
			  int attempt = 0;
			  lock (LockObject)
			  {
				while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
				{
				  try
				  {
					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
					{
					  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					  continue;
					}
					
					// The flag goes to the service before the rollback record and the field
					// update, so a failed call changes nothing locally.
					GetChannel().set_GeometryIncomplete_Long(OID_Long,  ParentId_Long, ServerObjectId, value);
					RollbackManager.Set(_fieldGeometryIncomplete, PropertyId.NozzleTipDIPF_GeometryIncomplete, this);
					_fieldGeometryIncomplete = value;
					SessionInstance.IsServiceAlive = true;
					break;
				  }
				  catch (CommunicationException exception)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
				  }
				  catch (SocketException exception2)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
				  }
				  catch (Exception exception3)
				  {
            Logger.DoLog("NozzleTipDIPF:bool GeometryIncomplete: Got exception!", LogLevel.Error, exception3);
            throw;
				  }
				}
			  }
			  td.Commit();
			}
		  }
		}
		#endregion
		#region SuppressLimitCheck
		/// <summary>
		/// If activated, the Vision System will suppress limit checks on the feature dimensions.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"If activated, the Vision System will suppress limit checks on the feature dimensions.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool SuppressLimitCheck
		{
		  get
		  {
			// Returns the cached flag, false by default.
			return _fieldSuppressLimitCheck ;
		  }
		  set
		  {
			// Unchanged values are skipped before any transaction is opened.
			if (_fieldSuppressLimitCheck.Equals(value))
			  return;
			using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
			{
			  int attempt = 0;
			  lock (LockObject)
			  {
				while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
				{
				  try
				  {
					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
					{
					  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					  continue;
					}
					
					// Same order as the other setters: service call, then rollback record, then
					// field.
					GetChannel().set_SuppressLimitCheck_Long(OID_Long,  ParentId_Long, ServerObjectId, value);
					RollbackManager.Set(_fieldSuppressLimitCheck, PropertyId.NozzleTipDIPF_SuppressLimitCheck, this);
					_fieldSuppressLimitCheck = value;
					SessionInstance.IsServiceAlive = true;
					break;
				  }
				  catch (CommunicationException exception)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
				  }
				  catch (SocketException exception2)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
				  }
				  catch (Exception exception3)
				  {
            Logger.DoLog("NozzleTipDIPF:bool SuppressLimitCheck: Got exception!", LogLevel.Error, exception3);
            throw;
				  }
				}
			  }
			  td.Commit();
			}
		  }
		}
		#endregion
		#region ChannelAreaMinTolerance
		/// <summary>
		/// Defines the minimum required free area for each channel in percent. Values are from 0..100, default value is 60.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(60)]
		[Documentation(@"Defines the minimum required free area for each channel in percent. Values are from 0..100, default value is 60.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ChannelAreaMinTolerance
		{
		  get
		  {
			// Returns the cached percentage, 60 until loaded.
			return _fieldChannelAreaMinTolerance ;
		  }
		  set
		  {
			// The [0, 100] range in RangeValue is not checked here. For example, 150 is sent to
			// the service as 150, and only the service's reply decides whether it is accepted.
			if (_fieldChannelAreaMinTolerance.Equals(value))
			  return;
			using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
			{
			  int attempt = 0;
			  lock (LockObject)
			  {
				while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
				{
				  try
				  {
					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
					{
					  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					  continue;
					}
					
					// The tolerance is sent as an int. The field changes only after the call
					// returns.
					GetChannel().set_ChannelAreaMinTolerance_Long(OID_Long,  ParentId_Long, ServerObjectId, value);
					RollbackManager.Set(_fieldChannelAreaMinTolerance, PropertyId.NozzleTipDIPF_ChannelAreaMinTolerance, this);
					_fieldChannelAreaMinTolerance = value;
					SessionInstance.IsServiceAlive = true;
					break;
				  }
				  catch (CommunicationException exception)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
				  }
				  catch (SocketException exception2)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
				  }
				  catch (Exception exception3)
				  {
            Logger.DoLog("NozzleTipDIPF:int ChannelAreaMinTolerance: Got exception!", LogLevel.Error, exception3);
            throw;
				  }
				}
			  }
			  td.Commit();
			}
		  }
		}
		#endregion
		#region NozzlePositionRequired
		/// <summary>
		/// Specifies whether the position of the nozzle tip must be measured.
		/// </summary>
		[DefaultValue(false)]
		[Documentation(@"Specifies whether the position of the nozzle tip must be measured.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool NozzlePositionRequired
		{
		  get
		  {
			// Returns the cached flag, false by default.
			return _fieldNozzlePositionRequired ;
		  }
		  set
		  {
			// Unchanged values cause no round trip.
			if (_fieldNozzlePositionRequired.Equals(value))
			  return;
			using (ProxyArch.TransactionScope td = new ProxyArch.TransactionScope(SessionInstance))
			{
			  int attempt = 0;
			  lock (LockObject)
			  {
				while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
				{
				  try
				  {
					if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
					{
					  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
					  continue;
					}
					
					// Service call first, then rollback record, then field, as in the other
					// setters.
					GetChannel().set_NozzlePositionRequired_Long(OID_Long,  ParentId_Long, ServerObjectId, value);
					RollbackManager.Set(_fieldNozzlePositionRequired, PropertyId.NozzleTipDIPF_NozzlePositionRequired, this);
					_fieldNozzlePositionRequired = value;
					SessionInstance.IsServiceAlive = true;
					break;
				  }
				  catch (CommunicationException exception)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
				  }
				  catch (SocketException exception2)
				  {
					ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
				  }
				  catch (Exception exception3)
				  {
            Logger.DoLog("NozzleTipDIPF:bool NozzlePositionRequired: Got exception!", LogLevel.Error, exception3);
            throw;
				  }
				}
			  }
			  td.Commit();
			}
		  }
		}
		#endregion
		#endregion
		#region SendAssociationChanged
		/// <summary>
		/// Reports this object's association id to the service, using the same retry pattern as
		/// Reload.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF.OnUpdatedAssociation()");
		  }

		  int attempt = 0;
		  lock (LockObject)
		  {
			while (attempt < (int) SessionInstance.MaxNumberOfRetryAttempts)
			{
			  try
			  {
				if (!SessionInstance.IsServiceAlive && !(SessionInstance.IsInitializing))
				{
				  ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
				  continue;
				}
				
				// ServerObjectId is passed as the first argument, where the other calls pass
				// OID_Long, and _aid is passed as an int. For an object built without an
				// association id, _aid keeps whatever the base class set.
				GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
				SessionInstance.IsServiceAlive = true;
				break;
			  }
			  catch (CommunicationException exception)
			  {
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception, SessionInstance);
			  }
			  catch (SocketException exception2)
			  {
				ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref attempt, exception2, SessionInstance);
			  }
			  catch (Exception exception3)
			  {
				Logger.DoLog("NozzleTipDIPF.OnUpdatedAssociation(): Got exception!", LogLevel.Error, exception3);
				throw;
			  }
			}
		  }
		}
		#endregion

		#region SessionInstance
		/// <summary>
		/// Returns the service channel of the object.
		/// </summary>
		/// <returns>A service channel.</returns>
		private Contracts.Service.Business.Objects.INozzleTipDIPF GetChannel()
		{
		  // The channel is looked up through SessionManager on every call, by contract name and
		  // session, so each call uses the session's current channel.
		  return SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleTipDIPF>("INozzleTipDIPF", SessionInstance);
		}
		#endregion

		#region IProxy
		/// <summary>
		/// Returns internal proxy object.
		/// </summary>
		/// <returns>Proxy object.</returns>
		object IProxy.GetProxy()
		{
		  // Returns the typed service channel, looked up the same way as GetChannel.
		  return GetChannel();
		}
		#endregion
		#region OnNotification

		#region OnCreateSubObjectNotification
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
		  // Routes a create notification by its association id to the collection it belongs to.
		  // Any other id goes to the partial hook.
		  switch (notificationCreate.AID_Int)
		  {			
			case (int)AssociationId.NozzleTipDIPF_m_spFeatureGroups:
			  _fieldFeatureGroups.ProcessCreateNotification(notificationCreate);
			  break;			
			case (int)AssociationId.NozzleTipDIPF_m_spCameraBlobs:
			  _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
			  break;
			default:
			  // OnCustomProcessCreateNotification(BusContracts.Architecture.Notifications.NotificationCreateSubObject) can be implemented in partial parts of this class, to handle additional create notification
			  OnCustomProcessCreateNotification(notificationCreate);
			  break;
		  }
		}
		#endregion
		#region OnDeleteSubObjectNotification
		///  <summary>
		/// Forwards a sub object delete notification to the collections of this object.
		///  </summary>
		///  <param name="nDeleteSubObjectOid">OID of the deleted sub object.</param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
		  // The first collection that recognises the OID handles the deletion: feature groups
		  // first, then camera blobs, then the partial hook.
		  if (_fieldFeatureGroups.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
			return true;

		  if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) 
			return true;

		  // OnCustomProcessDeleteSubObjectNotification(int) can be implemented in partial parts of this class, to handle additional delete notification
		  return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
		#region OnUpdateNotification
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
		  // Each packet is handled in turn. The notification changes the cached fields directly,
		  // with no service call and no rollback record.
		  foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
		  {
			int version = packet.Version;
			switch (packet.PropertyId_Int)
			{
			  case (int) PropertyId.NozzleTipDIPF_SizeX:
				// The field is passed by ref together with the packet version, so
				// SetVersionAndUpdate decides whether the new value is applied. The unboxing cast
				// throws if NewValue is not exactly a double.
				this.SetVersionAndUpdate(PropertyId.NozzleTipDIPF_SizeX, version, ref _fieldSizeX, (double) packet.NewValue);
				break;
			  case (int) PropertyId.NozzleTipDIPF_SizeY:
				this.SetVersionAndUpdate(PropertyId.NozzleTipDIPF_SizeY, version, ref _fieldSizeY, (double) packet.NewValue);
				break;
			  case (int) PropertyId.NozzleTipDIPF_GeometryIncomplete:
				this.SetVersionAndUpdate(PropertyId.NozzleTipDIPF_GeometryIncomplete, version, ref _fieldGeometryIncomplete, (bool) packet.NewValue);
				break;
			  case (int) PropertyId.NozzleTipDIPF_SuppressLimitCheck:
				this.SetVersionAndUpdate(PropertyId.NozzleTipDIPF_SuppressLimitCheck, version, ref _fieldSuppressLimitCheck, (bool) packet.NewValue);
				break;
			  case (int) PropertyId.NozzleTipDIPF_ChannelAreaMinTolerance:
				// For example, a packet for this property that carries a boxed int 75 sets the
				// tolerance field to 75, subject to the version check. A boxed long would throw.
				this.SetVersionAndUpdate(PropertyId.NozzleTipDIPF_ChannelAreaMinTolerance, version, ref _fieldChannelAreaMinTolerance, (int) packet.NewValue);
				break;
			  case (int) PropertyId.NozzleTipDIPF_NozzlePositionRequired:
				this.SetVersionAndUpdate(PropertyId.NozzleTipDIPF_NozzlePositionRequired, version, ref _fieldNozzlePositionRequired, (bool) packet.NewValue);
				break;
			  default:
				// OnCustomProcessUpdateNotification(BusContracts.Architecture.Notifications.NotificationUpdatePacket) can be implemented in partial parts of this class, to handle additional update notification
				OnCustomProcessUpdateNotification(packet); 
				break;
			}
		  }
		}
		#endregion
		#endregion
		#region FindObject
		/// <summary>
		/// Search for specified object in own object tree.
		/// </summary>
		/// <param name="nOid">OID of the the object to search for.</param>
		/// <returns>The found object or <b>null</b>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widens the int OID to long and delegates to the long overload.
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Search for specified object in own object tree.
		/// </summary>
		/// <param name="nOid">OID of the the object to search for.</param>
		/// <returns>The found object or <b>null</b>.</returns>
		public override IObject FindObject(long nOid)
		{
		  IObject retVal = null;
		  if (Logger.IsDebugEnabled)
		  {
			// The object's own OID is logged next to the OID searched for, so nested searches can
			// be told apart in the log.
			Logger.DoLog("Starting NozzleTipDIPF[{1}]:FindObject({0})", nOid, OID_Long);
		  }
		  try
		  {
			// The actual search is InternalFindObject. This wrapper only adds logging.
			retVal = InternalFindObject(nOid);
			return retVal;
		  }
		  catch (Exception exception)
		  {
			Logger.DoLog("NozzleTipDIPF.FindObject(): Got exception!", LogLevel.Error, exception);
			throw;
		  }
		  finally
		  {
			// The finally block always logs. After an exception retVal is still null, so a "did
			// not find" line follows the error line.
			if (retVal != null)
			{
			  Logger.DoLog("NozzleTipDIPF[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
			}
			else
			{
			  Logger.DoLog("NozzleTipDIPF[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		  }
		}
		#endregion
		#region FindObjectDeep
		/// <summary>
		/// Search for specified object in own object tree.
		/// </summary>
		/// <param name="nOid">OID of the the object to search for.</param>
		/// <returns>The found object or <b>null</b>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Delegates to the long overload after widening the OID.
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Search for specified object in own object tree.
		/// </summary>
		/// <param name="nOid">OID of the the object to search for.</param>
		/// <returns>The found object or <b>null</b>.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
		  IObject retVal = null;
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF[{1}]:FindObjectDeep({0})", nOid, OID_Long);
		  }
		  try
		  {
			// Same wrapper pattern, around InternalFindObjectDeep.
			retVal = InternalFindObjectDeep(nOid);
			return retVal;
		  }
		  catch (Exception exception)
		  {
			Logger.DoLog("NozzleTipDIPF.FindObjectDeep(): Got exception!", LogLevel.Error, exception);
			throw;
		  }
		  finally
		  {
			if (retVal != null)
			{
			  Logger.DoLog("NozzleTipDIPF[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
			}
			else
			{
			  Logger.DoLog("NozzleTipDIPF[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		  }
		}
		#endregion
		#region GetChildServerObjects
		/// <summary>
		/// Returns all server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only direct child server objects already loaded to the client.</param>
		/// <param name="nHierarchyLevel">Hierarchy level.</param>
		/// <param name="dictServerObjects">Server object cache.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
  {
		  // The null check comes before the try block because the finally block reads
		  // dictServerObjects.Count.
		  if (dictServerObjects == null) {
			throw new ArgumentNullException("dictServerObjects");
		  }
		  if (Logger.IsDebugEnabled) {
			Logger.DoLog("Starting NozzleTipDIPF[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
		  }
		  try {
			// Results are added to the caller's dictionary in place. The count logged afterwards
			// includes any entries that were there before the call.
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		  }
		  catch (Exception exception) {
			Logger.DoLog("NozzleTipDIPF.GetChildServerObjects(): Got exception!", LogLevel.Error, exception);
			throw;
		  }
		  finally {
			Logger.DoLog("NozzleTipDIPF[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
		  }


		}
		#endregion
		#region GetChildSubObjects
		/// <summary>
		/// Returns all sub objects.
		/// </summary>
		/// <param name="childObjects">Summary of all sub objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Rejects null before delegating, since InternalGetChildSubObjects adds to the list
			// straight away.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
			  Logger.DoLog("NozzleTipDIPF.GetChildSubObjects(): Got exception!", LogLevel.Error, exception);
			  throw;
			}
		}
		#endregion
		#region FindServerObject
		/// <summary>
		/// Search for specified server object in own object tree.
		/// </summary>
		/// <param name="nServerObjectId">Server object ID to search for</param>
		/// <returns>Pointer to the found object or NULL</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Delegates to the long overload after widening the id.
			return FindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Search for specified server object in own object tree.
		/// </summary>
		/// <param name="nServerObjectId">Server object ID to search for</param>
		/// <returns>Pointer to the found object or NULL</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
		  IObject retVal = null;
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		  }
		  try
		  {
			// InternalFindServerObject searches only the two collections and the hook, never this
			// object itself.
			retVal = InternalFindServerObject(nServerObjectId);
			return retVal;
		  }
		  catch (Exception exception)
		  {
			Logger.DoLog("NozzleTipDIPF.FindServerObject(): Got exception!", LogLevel.Error, exception);
			throw;
		  }
		  finally
		  {
			if (retVal != null)
			{
			  Logger.DoLog("NozzleTipDIPF[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
			}
			else
			{
			  Logger.DoLog("NozzleTipDIPF[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		  }
		}
		#endregion
		#region IsReferencedInHierarchy
		/// <summary>
		/// Checks whether an OID exists in this object hierarchy.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>True, when an OID exists in this object hierarchy, otherwise False.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Delegates to the long overload after widening the OID.
			return IsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Checks whether an OID exists in this object hierarchy.
		/// </summary>
		/// <param name="nOid">The OID to search for.</param>
		/// <returns>True, when an OID exists in this object hierarchy, otherwise False.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
		  bool retVal = false;
		  if (Logger.IsDebugEnabled)
		  {
			Logger.DoLog("Starting NozzleTipDIPF[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
		  }
		  try
		  {
			// The finally block logs the result, even when it is false because an exception
			// occurred.
			retVal = InternalIsReferencedInHierarchy(nOid);
			return retVal;
		  }
		  catch (Exception exception)
		  {
			Logger.DoLog("NozzleTipDIPF.IsReferencedInHierarchy(): Got exception!", LogLevel.Error, exception);
			throw;
		  }
		  finally
		  {
			Logger.DoLog("NozzleTipDIPF[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
		  }
		}
		#endregion

		#region Undo
		/// <summary>
		/// Undo a previous change.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled. Its recorded value is the one
			// RollbackManager.Set stored before the change.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object oldValue = property.Value;

				// The field is restored directly. No service call is made, and no new rollback
				// record is written.
				switch (propertyId)
				{
				case PropertyId.NozzleTipDIPF_SizeX:
	  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + oldValue + "].", "Undo");
					  object _fieldSizeX_old = _fieldSizeX;
					  // The cast unboxes, so the stored value must be exactly a double. For
					  // example, a recorded 12.5 is written back as 12.5, whatever the current
					  // SizeX is.
					  _fieldSizeX = (double) oldValue;
					  oldValue = _fieldSizeX_old;
					  break;
				case PropertyId.NozzleTipDIPF_SizeY:
	  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + oldValue + "].", "Undo");
					  object _fieldSizeY_old = _fieldSizeY;
					  // Restores SizeY from the boxed double that the SizeY setter recorded.
					  _fieldSizeY = (double) oldValue;
					  oldValue = _fieldSizeY_old;
					  break;
				case PropertyId.NozzleTipDIPF_GeometryIncomplete:
	  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldGeometryIncomplete + "] Orig Value = [" + oldValue + "].", "Undo");
					  object _fieldGeometryIncomplete_old = _fieldGeometryIncomplete;
					  // Restores the flag the GeometryIncomplete setter recorded.
					  _fieldGeometryIncomplete = (bool) oldValue;
					  oldValue = _fieldGeometryIncomplete_old;
					  break;
				case PropertyId.NozzleTipDIPF_SuppressLimitCheck:
	  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSuppressLimitCheck + "] Orig Value = [" + oldValue + "].", "Undo");
					  object _fieldSuppressLimitCheck_old = _fieldSuppressLimitCheck;
					  // Restores the flag the SuppressLimitCheck setter recorded.
					  _fieldSuppressLimitCheck = (bool) oldValue;
					  oldValue = _fieldSuppressLimitCheck_old;
					  break;
				case PropertyId.NozzleTipDIPF_ChannelAreaMinTolerance:
	  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldChannelAreaMinTolerance + "] Orig Value = [" + oldValue + "].", "Undo");
					  object _fieldChannelAreaMinTolerance_old = _fieldChannelAreaMinTolerance;
					  // The value must be a boxed int, as the ChannelAreaMinTolerance setter
					  // records it.
					  _fieldChannelAreaMinTolerance = (int) oldValue;
					  oldValue = _fieldChannelAreaMinTolerance_old;
					  break;
				case PropertyId.NozzleTipDIPF_NozzlePositionRequired:
	  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNozzlePositionRequired + "] Orig Value = [" + oldValue + "].", "Undo");
					  object _fieldNozzlePositionRequired_old = _fieldNozzlePositionRequired;
					  // Restores the flag the NozzlePositionRequired setter recorded.
					  _fieldNozzlePositionRequired = (bool) oldValue;
					  oldValue = _fieldNozzlePositionRequired_old;
					  break;
				default:
					// Property ids this part does not know go to the partial hook.
					oldValue = OnCustomUndo(propertyId, oldValue); 
					break;
				}
		}
		#endregion

		#region InternalFind
		#region InternalFindObject
		/// <summary>
		/// Search for specified object in own object tree.
		/// </summary>
		/// <param name="nOid">OID of the the object to search for.</param>
		/// <returns>The found object or <b>null</b>.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Widens the OID and delegates to the long overload.
			return InternalFindObject((long) nOid);
		}

        /// <summary>
        /// Search for specified object in own object tree.
        /// </summary>
        /// <param name="nOid">OID of the the object to search for.</param>
        /// <returns>The found object or <b>null</b>.</returns>
        public override IObject InternalFindObject(long nOid)
	{
	  try
	  {
		// Checks this object first, then each collection's own OID, then inside that collection,
		// feature groups before camera blobs, and finally the partial hook.
		if (OID_Long == nOid)
		{
		  return this; // i.e. me
		}

		IObject oFindObject = null;
		if (_fieldFeatureGroups != null)
		{
		  // A match on the collection's own OID returns the collection itself. For example, asking
		  // for the FeatureGroups collection's OID returns the DictionaryProxy, not one of its
		  // entries.
		  if (_fieldFeatureGroups.OID_Long == nOid)
		  {
			return ((IObject)_fieldFeatureGroups); // i.e. my feature groups
		  }
		  oFindObject = ((InternalIObject)_fieldFeatureGroups).InternalFindObject(nOid); // into my feature groups
		  if (oFindObject != null)
			return oFindObject;
		}
		if (_fieldCameraBlobs != null)
		{
		  if (_fieldCameraBlobs.OID_Long == nOid)
		  {
			return ((IObject)_fieldCameraBlobs); // i.e. my camera blobs
		  }
		  oFindObject = ((InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid); // into my camera blobs
		  if (oFindObject != null)
			return oFindObject;
		}

		// OnInternalFindObject(long) can be implemented in partial parts of this class, to handle additional strategies on find notification.
		oFindObject = OnInternalFindObject(nOid);
		return oFindObject;
	  }
	  catch (Exception exception)
	  {
		Logger.DoLog("NozzleTipDIPF.InternalFindObject(): Got exception!", LogLevel.Error, exception);
		throw;
	  }
	}
	#endregion
	#region InternalFindObjectDeep
	/// <summary>
	/// Search for specified object in own object tree.
	/// </summary>
	/// <param name="nOid">OID of the the object to search for.</param>
	/// <returns>The found object or <b>null</b>.</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObjectDeep(int nOid)
	{
		// Widens the OID and delegates to the long overload.
		return InternalFindObjectDeep((long) nOid);
	}

        /// <summary>
        /// Search for specified object in own object tree.
        /// </summary>
        /// <param name="nOid">OID of the the object to search for.</param>
        /// <returns>The found object or <b>null</b>.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
	{
	  try
	  {
		IObject oFindObject = null;
		// Same order as InternalFindObject, but each collection is searched with
		// InternalFindObjectDeep.
		if (OID_Long == nOid)
		{
		  return this; // i.e. me
		}

		if (_fieldFeatureGroups != null)
		{
		  if (_fieldFeatureGroups.OID_Long == nOid)
		  {
			return ((IObject)_fieldFeatureGroups); // i.e. my feature groups
		  }
		  // A deep search into the feature groups; the first hit ends the search.
		  oFindObject = ((InternalIObject)_fieldFeatureGroups).InternalFindObjectDeep(nOid); // into my feature groups
		  if (oFindObject != null)
			return oFindObject;
		}
		if (_fieldCameraBlobs != null)
		{
		  if (_fieldCameraBlobs.OID_Long == nOid)
		  {
			return ((IObject)_fieldCameraBlobs); // i.e. my camera blobs
		  }
		  oFindObject = ((InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid); // into my camera blobs
		  if (oFindObject != null)
			return oFindObject;
		}

		// OnInternalFindObjectDeep(long) can be implemented in partial parts of this class, to handle additional strategies on finddeep notification.
		oFindObject = OnInternalFindObjectDeep(nOid);
		return oFindObject;
	  }
	  catch (Exception exception)
	  {
		Logger.DoLog("NozzleTipDIPF.InternalFindObjectDeep(): Got exception!", LogLevel.Error, exception);
		throw;
	  }
	}
	#endregion
	#region InternalFindServerObject
	/// <summary>
	/// Search for specified server object in own object tree.
	/// </summary>
	/// <param name="nServerObjectId">Server object ID to search for</param>
	/// <returns>Pointer to the found object or NULL</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindServerObject(int nServerObjectId)
	{
		// Widens the id and delegates to the long overload.
		return InternalFindServerObject((long) nServerObjectId);
	}

        /// <summary>
        /// Search for specified server object in own object tree.
        /// </summary>
        /// <param name="nServerObjectId">Server object ID to search for</param>
        /// <returns>Pointer to the found object or NULL</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
	{
	  try
	  {
		IObject oFindObject = null;

		// This object's own ids are not compared; only the collections and the hook are searched
		// for server objects.
		if( _fieldFeatureGroups != null)
		{
		  oFindObject = ((InternalIObject)_fieldFeatureGroups).InternalFindServerObject(nServerObjectId);
		  if (oFindObject != null)
			return oFindObject;
		}
		if( _fieldCameraBlobs != null)
		{
		  oFindObject = ((InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
		  if (oFindObject != null)
			return oFindObject;
		}

		// OnInternalFindServerObject(long) can be implemented in partial parts of this class, to handle additional strategies on find server object.
		oFindObject = OnInternalFindServerObject(nServerObjectId);
		return oFindObject;
	  }
	  catch (Exception exception)
	  {
		Logger.DoLog("NozzleTipDIPF.InternalFindServerObject(): Got exception!", LogLevel.Error, exception);
		throw;
	  }
	}
	#endregion
	#region InternalGetChildServerObjects
	/// <summary>
	/// Collects all relevant and navigatable server objects
	/// </summary>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
  {
	  try {
		// The level goes up before descending, so children see the caller's level plus one. For
		// example, a call with level 2 passes 3 to both collections and the hook.
		nHierarchyLevel++;
		// Resource collections are skipped, so their server objects are not collected here.
		if (_fieldFeatureGroups != null && !(_fieldFeatureGroups.IsResourceObject)) {
		  ((InternalIObject)_fieldFeatureGroups).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		if (_fieldCameraBlobs != null && !(_fieldCameraBlobs.IsResourceObject)) {
		  ((InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}

		// OnInternalGetChildServerObjects(bool, int) can be implemented in partial parts of this class, to handle additional strategies on get child server objects.
		OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	  }
	  catch (Exception exception) {
		Logger.DoLog("NozzleTipDIPF.InternalGetChildServerObjects(): Got exception!", LogLevel.Error, exception);
		throw;
	  }
	}
	#endregion
	#region InternalGetChildSubObjects
	/// <summary>
	/// Collects all relevant and navigatable sub objects
	/// </summary>
	public override void InternalGetChildSubObjects(List<IObject> childObjects)
	{
	  try
	  {
		// This object is added to the list before its children, which puts parents ahead of their
		// descendants.
		childObjects.Add(this);
		// Collections that are resource or named objects are not walked.
		if (_fieldFeatureGroups != null && !(_fieldFeatureGroups.IsResourceObject) && !(_fieldFeatureGroups.IsNamedObject))
		{
		  ((InternalIObject)_fieldFeatureGroups).InternalGetChildSubObjects(childObjects);
		}
		if (_fieldCameraBlobs != null && !(_fieldCameraBlobs.IsResourceObject) && !(_fieldCameraBlobs.IsNamedObject))
		{
		  ((InternalIObject)_fieldCameraBlobs).InternalGetChildSubObjects(childObjects);
		}

		// OnInternalGetChildSubObjects(List<IObject>) can be implemented in partial parts of this class, to handle additional strategies on get child sub objects.
		OnInternalGetChildSubObjects(childObjects);
		return; 
	  }
	  catch (Exception exception)
	  {
		Logger.DoLog("NozzleTipDIPF.InternalGetChildSubObjects(): Got exception!", LogLevel.Error, exception);
		throw;
	  }
	}
	#endregion
	#region InternalIsReferencedInHierarchy
	/// <summary>
	/// Checks whether an OID exists in own object tree.
	/// </summary>
	/// <param name="nOid">OID of the the object to search for.</param>
	/// <returns>True, when the OID exists in this object hierarchy, otherwise False.</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		// Widens the OID and delegates to the long overload.
		return InternalIsReferencedInHierarchy((long) nOid);
	}

        /// <summary>
        /// Checks whether an OID exists in own object tree.
        /// </summary>
        /// <param name="nOid">OID of the the object to search for.</param>
        /// <returns>True, when the OID exists in this object hierarchy, otherwise False.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
	{
	  try
	  {
		// Same search order as InternalFindObject, but it returns true or false instead of the
		// object.
		if (OID_Long == nOid)
		{
		  return true; // i.e. me
		}

		if( _fieldFeatureGroups != null)
		{
		  if (_fieldFeatureGroups.OID_Long == nOid)
		  {
			return true; // i.e. my feature groups
		  }
		  // A match anywhere inside the feature groups ends the search with true.
		  if (((InternalIObject)_fieldFeatureGroups).InternalIsReferencedInHierarchy(nOid)) // into my feature groups
			return true;
		}
		if( _fieldCameraBlobs != null)
		{
		  if (_fieldCameraBlobs.OID_Long == nOid)
		  {
			return true; // i.e. my camera blobs
		  }
		  // A match anywhere inside the camera blobs ends the search with true.
		  if (((InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid)) // into my camera blobs
			return true;
		}

		// OnInternalIsReferencedInHierarchy(long) can be implemented in partial parts of this class, to handle additional strategies on find notification.
		return OnInternalIsReferencedInHierarchy(nOid);
	  }
	  catch (Exception exception)
	  {
		// Exceptions are logged under this method's name and rethrown.
		Logger.DoLog("NozzleTipDIPF.InternalIsReferencedInHierarchy(): Got exception!", LogLevel.Error, exception);
		throw;
	  }
	}
	#endregion
	#endregion
	}
	#endregion
}
