using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Net.Sockets;
using System.ComponentModel;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using DT = Cyretix.As.Oib.SiplacePro.Contracts;
using O = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using N = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using OP = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using TP = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using BT = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using A = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable, sealed proxy object that owns three DictionaryProxy collections of CameraBlob
	/// values and keeps them in step with the service through the ICameraBlobContainer channel; it
	/// also implements IDeserializationCallback to rebind after deserialization, IProxy to expose
	/// its channel, and IUndo to route undo values through a custom hook.
	/// </summary>
	[Serializable]
	public sealed class CameraBlobContainer : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region deserialize callback
        /// <summary>
        /// Runs after the runtime has deserialized the whole object graph and reattaches the object
        /// to a live session, because a session is not part of the serialized state.
        /// </summary>
        void IDeserializationCallback.OnDeserialization (Object sender)
		{
			// The session must be set first, since the following check and the cache registration
			// both go through _session; if InitializingSessionForDeserialization yields null, the
			// cache step is skipped.
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if ((_session != null) && (IsResourceObject))
			{
				// Resource objects are put in the static non-server cache under their OID, which
				// is the same registration LoadData performs for them, so a deserialized instance
				// is found the same way as a loaded one.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session and cache registration are in
			// place.
			SetParentsAfterDeserialization();
		}
		#endregion

		#region construction
		/// <summary>Construct a CameraBlobContainer</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlobContainer(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public CameraBlobContainer() : base()
		{
			// Obsolete constructor that uses the default session and creates a new container on
			// the service, loading the returned contract into this proxy.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer()");

			// loopCount changes only through the ref calls to ReliableChannelHelper, so the loop
			// ends on success (break), on a rethrown non-communication exception, or when the
			// count reaches MaxNumberOfRetryAttempts; in that last case the constructor returns
			// without data loaded and without throwing anything of its own.
			int loopCount= 0;
			while(loopCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the service is marked dead and the session is not initializing, no
					// create call is attempted; the helper checks liveness and may advance
					// loopCount, and continue restarts the loop so the guard is tested again.
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						continue;
					}

					// Create() returns the new object's data contract, which LoadData copies in,
					// assigning the OID and building the three collections.
					LoadData(GetChannel().Create());

					// A successful round trip marks the service alive again, so later calls skip
					// the liveness check.
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(CommunicationException cex)
				{
					// Communication and socket failures are counted through loopCount by reference
					// and retried; any other exception is logged and rethrown at once, with no
					// retry.
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
				}
				catch(SocketException sockex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, sockex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("CameraBlobContainer(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>Construct a CameraBlobContainer</summary>
		public CameraBlobContainer(ProxyArch.Objects.Session session) : base(session)
		{
			// Constructor bound to an explicit session, which is required when more than one
			// adapter is connected; it creates the container on that session's service with the
			// same retry loop as the parameterless constructor.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer(ProxyArch.Session session)");

			// Same retry rules as above: the count changes only through ReliableChannelHelper, and
			// running out of attempts leaves the object unloaded without an exception.
			int loopCount= 0;
			while(loopCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						continue;
					}

					LoadData(GetChannel().Create());

					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
				}
				catch(SocketException sockex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, sockex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("CameraBlobContainer(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Builds a sub-object from data its parent already received. The parent is set before
		/// LoadData, and registration in the parent's sub-object cache comes after LoadData, which
		/// is where SetOid assigns the object's final OID.
		/// </summary>
		internal CameraBlobContainer(O.CameraBlobContainer data, IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true );

			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor but also records the association id, which
		/// OnUpdatedAssociation later sends to the service as an int.
		/// </summary>
		internal CameraBlobContainer(O.CameraBlobContainer data, IObject parent,TP.AssociationId  aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true );

			LoadData(data);

			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a sub-object from a server create notification instead of a data contract. No
		/// LoadData runs, so the collections are created empty here and the object is marked loaded
		/// at the end.
		/// </summary>
		internal CameraBlobContainer(IObject parent, N.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true );

			UpdateObjectType(TP.ObjectType.CameraBlobContainer);

			if (notificationCreate.NotificationUpdate != null)
			{
				// The embedded update is applied before the collections exist; this is harmless
				// because ProcessUpdateNotification only forwards packets to
				// OnCustomProcessUpdateNotification and never touches the collections.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			List<Boolean> keyChangeState;

			// keyChangeState holds one flag per key part, all false: three for the two three-part
			// dictionaries and two for CameraBlobs.
			keyChangeState = new List<Boolean>();
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			_fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, keyChangeState);
			// Wiring these handlers makes local Add, Remove and Clear on the collection call the
			// service; these handlers are attached whether or not the object is a resource object.
			_fieldLineCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnLineCameraBlobsAdding);
			_fieldLineCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnLineCameraBlobsRemoving);
			_fieldLineCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnLineCameraBlobsClearing);

			keyChangeState = new List<Boolean>();
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			_fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, keyChangeState);
			_fieldStationCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnStationCameraBlobsAdding);
			_fieldStationCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnStationCameraBlobsRemoving);
			_fieldStationCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnStationCameraBlobsClearing);

			keyChangeState = new List<Boolean>();
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			_fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, keyChangeState);
			_fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
			_fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
			_fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);

			// Marked loaded because the collections are complete (empty) and nothing is left to
			// fetch; this also keeps a later LoadData on a resource object from returning early
			// with null collections.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds a new, empty sub-object under a parent for the given association, with all three
		/// collections created empty and wired to the service handlers, and registers it in the
		/// parent's sub-object cache.
		/// </summary>
		internal CameraBlobContainer(IObject parent, TP.AssociationId  aid, ProxyArch.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true );

			UpdateObjectType(TP.ObjectType.CameraBlobContainer);

			List<Boolean> keyChangeState;

			keyChangeState = new List<Boolean>();
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			_fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, keyChangeState);
			_fieldLineCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnLineCameraBlobsAdding);
			_fieldLineCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnLineCameraBlobsRemoving);
			_fieldLineCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnLineCameraBlobsClearing);

			keyChangeState = new List<Boolean>();
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			_fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, keyChangeState);
			_fieldStationCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnStationCameraBlobsAdding);
			_fieldStationCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnStationCameraBlobsRemoving);
			_fieldStationCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnStationCameraBlobsClearing);

			keyChangeState = new List<Boolean>();
			keyChangeState.Add(false);
			keyChangeState.Add(false);
			_fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, keyChangeState);
			_fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
			_fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
			_fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);

			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		#endregion
		#region loaddata
		/// <summary>
		/// Entry point used when data arrives typed as the base contract; data of any other type,
		/// or null, leaves the object unchanged instead of throwing.
		/// </summary>
		internal override void LoadDataFromBase(DT.Data.Architecture.BaseClasses.ObjectBase data)
		{
			O.CameraBlobContainer derivedData;

			derivedData = data as O.CameraBlobContainer;
			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}
		#endregion
		#region loaddata
		/// <summary>
		/// Copies a contract into this proxy under LockObject. The first load creates the three
		/// collections and fills them; later loads merge into the existing collections so that
		/// objects the client already holds are kept. Each collection is handled by the same
		/// create-or-merge steps, followed by cache registration and completion.
		/// </summary>
		internal void LoadData(O.CameraBlobContainer data)
		{
			lock (LockObject)
			{
				// data must not be null: its OID is read here before any other check.
				Logger.DoLog("Loading CameraBlobContainer with OID: {0}",data.OID_Long);

				// A resource object that is already loaded is never refreshed, so Reload and
				// repeated loads have no effect on it.
				if ((IsLoaded) && (IsResourceObject))
				{
					return;
				}

				// IsLoaded stays false for the whole load and is set true only as the last step,
				// so if any step throws, the object is left marked not loaded.
				IsLoaded = false;

				// update the m_oid if the data object has a negtive m_oid
				// and we have a mapping from negative m_oid to real m_oid
				if (((long)data.OID_Long < 0) &&
					(SessionInstance.MapOids.ContainsKey((long)data.OID_Long)))
				{
					// The contract itself is rewritten: for example, data with OID -5 and a
					// MapOids entry from -5 to 1234 ends up with OID 1234 both in data and in this
					// object; a negative OID with no mapping is kept as is.
					data.OID_Long = SessionInstance.MapOids[(long)data.OID_Long];
				}

                // The OID is set before base.LoadData and before the cache registrations below,
                // which all use the final value.
                SetOid((long)data.OID_Long);

				base.LoadData(data);

				// Registered under the final OID, after any negative-to-real mapping above.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Make sure that we haven't already loaded or created these collections
				// so that we don't wipe out changes that the client already has in the
				// cache
				if (_fieldLineCameraBlobs == null)
				{

					// Three false flags, one per key part of the Identity, CameraType and
					// BlobVisionType key.
					List<Boolean> keyChangeState = new List<Boolean>();
					keyChangeState.Add(false);
					keyChangeState.Add(false);
					keyChangeState.Add(false);

					if (IsResourceObject)
					{
						// A resource object's collection has no association id and no event
						// handlers, so edits to it are not sent to the service.
						_fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, false, keyChangeState);
					}
					else
					{
						_fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, keyChangeState);
						_fieldLineCameraBlobs.DictionaryAdding  += new DictionaryChangeEvent(OnLineCameraBlobsAdding);
						_fieldLineCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnLineCameraBlobsRemoving);
						_fieldLineCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnLineCameraBlobsClearing);
					}

					// A null list in the contract leaves the new collection empty.
					if (data.LineCameraBlobs_Int != null)
					{
						foreach (var item in data.LineCameraBlobs_Int)
						{
							// Each key part is resolved to a proxy instance: the Identity through
							// the session's identity cache and the CameraType as a server object,
							// so equal contract keys map to the same shared proxy objects.
							Identity key_L1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(item.Key.Key.Key);
							CameraType key_L2 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<O.CameraType, CameraType>(SessionInstance, item.Key.Key.Value);
							// The enum part is carried as an int in the contract and cast back
							// here; the same value is sent as (int) in the service calls.
							BlobVisionType key_L3 = (BlobVisionType)item.Key.Value;
							// The value is resolved as a non-server object whose owner is this
							// collection under the LineCameraBlobs association.
							CameraBlob value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<O.CameraBlob, CameraBlob>(SessionInstance, item.Value, _fieldLineCameraBlobs, TP.AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);

							// AddInternal is used instead of Add so that filling from server data
							// goes through a separate internal path from the public Add that
							// raises DictionaryAdding.
							_fieldLineCameraBlobs.AddInternal(new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> (new KeyValuePair<Identity, CameraType> (key_L1, key_L2), key_L3), value, -1L);
						}
					}
				}
				else
				{
					if (data.LineCameraBlobs_Int != null)
					{

						// The removal list is computed against the collection before any incoming
						// entries are added, so it reflects the state the client held before this
						// load.
						List<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved3<Identity, CameraType, BlobVisionType, CameraBlob, DT.Data.Architecture.Objects.Identity, O.CameraType, int, O.CameraBlob>(ref _fieldLineCameraBlobs, data.LineCameraBlobs_Int);

						foreach (var item in data.LineCameraBlobs_Int)
						{
							Identity key_L1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(item.Key.Key.Key);
							CameraType key_L2 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<O.CameraType, CameraType>(SessionInstance, item.Key.Key.Value);
							BlobVisionType key_L3 = (BlobVisionType)item.Key.Value;
							CameraBlob value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<O.CameraBlob, CameraBlob>(SessionInstance, item.Value, _fieldLineCameraBlobs, TP.AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);
							KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> (new KeyValuePair<Identity, CameraType> (key_L1, key_L2), key_L3);
							// Only missing keys are added; a key already present keeps its current
							// entry, and the value resolved above is not put into the collection
							// for it. With current keys A and B and incoming keys B and C, C is
							// added, B is kept, and the keys listed by the helper are removed
							// next.
							if (_fieldLineCameraBlobs.ContainsKey(key) == false)
							{
								_fieldLineCameraBlobs.AddInternal(key, value, -1L);
							}
						}

						// Removals run after the adds, using the list captured before them.
						foreach (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key in itemsToBeRemoved)
						{
							_fieldLineCameraBlobs.RemoveInternal(key);
						}
					}
					else
					{
						// A null list on a reload empties the existing collection rather than
						// leaving stale entries.
						_fieldLineCameraBlobs.ClearInternal();
					}
				}

				// Make sure that we haven't already loaded or created these collections
				// so that we don't wipe out changes that the client already has in the
				// cache
				if (_fieldStationCameraBlobs == null)
				{

					// Same three-flag key state as for LineCameraBlobs; the station collection has
					// the same key shape.
					List<Boolean> keyChangeState = new List<Boolean>();
					keyChangeState.Add(false);
					keyChangeState.Add(false);
					keyChangeState.Add(false);

					if (IsResourceObject)
					{
						// As for the line collection, a resource object gets an unwired collection
						// with no association id.
						_fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, false, keyChangeState);
					}
					else
					{
						_fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, keyChangeState);
						_fieldStationCameraBlobs.DictionaryAdding  += new DictionaryChangeEvent(OnStationCameraBlobsAdding);
						_fieldStationCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnStationCameraBlobsRemoving);
						_fieldStationCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnStationCameraBlobsClearing);
					}

					// The station collection is filled exactly like the line collection, but owned
					// under the StationCameraBlobs association.
					if (data.StationCameraBlobs_Int != null)
					{
						foreach (var item in data.StationCameraBlobs_Int)
						{
							Identity key_L1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(item.Key.Key.Key);
							CameraType key_L2 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<O.CameraType, CameraType>(SessionInstance, item.Key.Key.Value);
							BlobVisionType key_L3 = (BlobVisionType)item.Key.Value;
							// The value's owner and association differ from the line branch, which
							// keeps blobs of the two collections attached to the right parent.
							CameraBlob value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<O.CameraBlob, CameraBlob>(SessionInstance, item.Value, _fieldStationCameraBlobs, TP.AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);

							_fieldStationCameraBlobs.AddInternal(new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> (new KeyValuePair<Identity, CameraType> (key_L1, key_L2), key_L3), value, -1L);
						}
					}
				}
				else
				{
					if (data.StationCameraBlobs_Int != null)
					{

						// Same pre-add removal list as for the line collection, computed by the
						// same three-part helper.
						List<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved3<Identity, CameraType, BlobVisionType, CameraBlob, DT.Data.Architecture.Objects.Identity, O.CameraType, int, O.CameraBlob>(ref _fieldStationCameraBlobs, data.StationCameraBlobs_Int);

						foreach (var item in data.StationCameraBlobs_Int)
						{
							Identity key_L1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(item.Key.Key.Key);
							CameraType key_L2 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<O.CameraType, CameraType>(SessionInstance, item.Key.Key.Value);
							BlobVisionType key_L3 = (BlobVisionType)item.Key.Value;
							CameraBlob value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<O.CameraBlob, CameraBlob>(SessionInstance, item.Value, _fieldStationCameraBlobs, TP.AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);
							KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> (new KeyValuePair<Identity, CameraType> (key_L1, key_L2), key_L3);
							// Existing keys keep their entries; only new keys are added.
							if (_fieldStationCameraBlobs.ContainsKey(key) == false)
							{
								_fieldStationCameraBlobs.AddInternal(key, value, -1L);
							}
						}

						foreach (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key in itemsToBeRemoved)
						{
							// Keys captured before the adds are removed here.
							_fieldStationCameraBlobs.RemoveInternal(key);
						}
					}
					else
					{
						// A null station list on reload clears the collection.
						_fieldStationCameraBlobs.ClearInternal();
					}
				}

				// Make sure that we haven't already loaded or created these collections
				// so that we don't wipe out changes that the client already has in the
				// cache
				if (_fieldCameraBlobs == null)
				{

					// Two flags only, because CameraBlobs is keyed by a CameraType and a
					// BlobVisionType with no Identity part.
					List<Boolean> keyChangeState = new List<Boolean>();
					keyChangeState.Add(false);
					keyChangeState.Add(false);

					if (IsResourceObject)
					{
						// Resource objects again get a collection with no association id and no
						// handlers.
						_fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, false, keyChangeState);
					}
					else
					{
						_fieldCameraBlobs = new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, keyChangeState);
						_fieldCameraBlobs.DictionaryAdding  += new DictionaryChangeEvent(OnCameraBlobsAdding);
						_fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
						_fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);
					}

					// Entries carry a two-part key, so Key.Key is the CameraType contract and
					// Key.Value is the enum as an int.
					if (data.CameraBlobs_Int != null)
					{
						foreach (var item in data.CameraBlobs_Int)
						{
							CameraType key_L1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<O.CameraType, CameraType>(SessionInstance, item.Key.Key);
							BlobVisionType key_L2 = (BlobVisionType)item.Key.Value;
							CameraBlob value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<O.CameraBlob, CameraBlob>(SessionInstance, item.Value, _fieldCameraBlobs, TP.AssociationId.CameraBlobContainer_m_spCameraBlobs, false);

							_fieldCameraBlobs.AddInternal(new KeyValuePair<CameraType, BlobVisionType> (key_L1, key_L2), value, -1L);
						}
					}
				}
				else
				{
					if (data.CameraBlobs_Int != null)
					{

						// The two-part key uses a different helper,
						// GetItemsToBeRemovedIObjectKeyAndEnumKey, but the rule is the same: the
						// list is computed before any adds.
						List<KeyValuePair<CameraType, BlobVisionType>> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<CameraType, BlobVisionType, CameraBlob, O.CameraType, int, O.CameraBlob>(ref _fieldCameraBlobs, data.CameraBlobs_Int);

						foreach (var item in data.CameraBlobs_Int)
						{
							CameraType key_L1 = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<O.CameraType, CameraType>(SessionInstance, item.Key.Key);
							BlobVisionType key_L2 = (BlobVisionType)item.Key.Value;
							CameraBlob value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<O.CameraBlob, CameraBlob>(SessionInstance, item.Value, _fieldCameraBlobs, TP.AssociationId.CameraBlobContainer_m_spCameraBlobs, false);
							KeyValuePair<CameraType, BlobVisionType> key = new KeyValuePair<CameraType, BlobVisionType> (key_L1, key_L2);
							// As in the other merges, a present key is left untouched.
							if (_fieldCameraBlobs.ContainsKey(key) == false)
							{
								_fieldCameraBlobs.AddInternal(key, value, -1L);
							}
						}

						foreach (KeyValuePair<CameraType, BlobVisionType> key in itemsToBeRemoved)
						{
							// Keys captured before the adds are removed last.
							_fieldCameraBlobs.RemoveInternal(key);
						}
					}
					else
					{
						// A null CameraBlobs list on reload clears the collection.
						_fieldCameraBlobs.ClearInternal();
					}
				}

				if (IsResourceObject)
				{
					// Resource objects also go into the static non-server cache, the same
					// registration OnDeserialization performs.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// The object type, the completion hook and then IsLoaded are set in that order, so
				// the hook runs while the object is still marked not loaded.
				UpdateObjectType(TP.ObjectType.CameraBlobContainer);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion
		#region reload
		/// <summary>Reload CameraBlobContainer (including sub-objects) from the server</summary>
		public override void Reload()
		{
			// Fetches this object again from the service by OID, parent id and server object id
			// and merges it in through LoadData, using the same retry rules as the constructors;
			// for a loaded resource object LoadData returns at once, so nothing changes.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer.Reload()");

			int loopCount= 0;
			while(loopCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						continue;
					}

					// ParentId_Long and ServerObjectId identify where the object lives on the
					// service; the result replaces nothing wholesale but is merged into the
					// existing collections.
					O.CameraBlobContainer data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

					LoadData(data);

					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
				}
				catch(SocketException sockex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, sockex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("CameraBlobContainer.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region property accessor
		/// <summary>
		/// Backing field for LineCameraBlobs; null until a constructor or LoadData creates it, and
		/// after that it is only merged into, never replaced.
		/// </summary>
		private DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob> _fieldLineCameraBlobs;

		/// <summary>Reference to the interface of ILineCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant for all Stations in the Line that is associated to this collection.</summary>
		[Model(true)]
		[A.Documentation("Reference to the interface of ILineCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant for all Stations in the Line that is associated to this collection.")]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, TP.ObjectStereotype.Identity, PropertyId.LineCameraBlobCollection_Token1)]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 2, TP.ObjectStereotype.StaticObject, PropertyId.LineCameraBlobCollection_Token2)]
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, TP.ObjectStereotype.Enum, PropertyId.LineCameraBlobCollection_Token3)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, TP.ObjectStereotype.Object, PropertyId.LineCameraBlobCollection_Token4)]
		[PropertyStereoType(OP.Types.PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob> LineCameraBlobs
		{
			get
			{
				// Returns the live collection, so callers edit it directly; it is null if the
				// object was never loaded, for example after the obsolete constructor ran out of
				// retries.
				return _fieldLineCameraBlobs;
			}
		}

		/// <summary>
		/// Backing field for StationCameraBlobs, with the same life cycle as the line collection
		/// field.
		/// </summary>
		private DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob> _fieldStationCameraBlobs;

		/// <summary>Reference to the interface of IStationCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant only for the Station that is associated to this collection.</summary>
		[Model(true)]
		[A.Documentation("Reference to the interface of IStationCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant only for the Station that is associated to this collection.")]
		[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, TP.ObjectStereotype.Identity, PropertyId.StationCameraBlobCollection_Token1)]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 2, TP.ObjectStereotype.StaticObject, PropertyId.StationCameraBlobCollection_Token2)]
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, TP.ObjectStereotype.Enum, PropertyId.StationCameraBlobCollection_Token3)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, TP.ObjectStereotype.Object, PropertyId.StationCameraBlobCollection_Token4)]
		[PropertyStereoType(OP.Types.PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<KeyValuePair<Identity, CameraType>, BlobVisionType, CameraBlob> StationCameraBlobs
		{
			get
			{
				// Returns the live station collection, null before the first load.
				return _fieldStationCameraBlobs;
			}
		}

		/// <summary>
		/// Backing field for CameraBlobs, keyed by CameraType and BlobVisionType; null until
		/// created.
		/// </summary>
		private DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> _fieldCameraBlobs;

		/// <summary>A blob is a large binary file for storing different image types.  Use this property to work with camera images.The blobs stored here are relevant for all Stations and Lines that the associated Component Shape may be downloaded to.</summary>
		[Model(true)]
		[A.Documentation("A blob is a large binary file for storing different image types.  Use this property to work with camera images.The blobs stored here are relevant for all Stations and Lines that the associated Component Shape may be downloaded to.")]
		[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, TP.ObjectStereotype.StaticObject, PropertyId.CameraBlobCollection_Token1)]
		[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, TP.ObjectStereotype.Enum, PropertyId.CameraBlobCollection_Token2)]
		[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, TP.ObjectStereotype.Object, PropertyId.CameraBlobCollection_Token3)]
		[PropertyStereoType(OP.Types.PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> CameraBlobs
		{
			get
			{
				// Returns the live CameraBlobs collection, null before the first load.
				return _fieldCameraBlobs;
			}
		}

		#endregion

		#region private methods
		#region save properties

		/// <summary>
		/// Handler for DictionaryAdding on LineCameraBlobs. It checks the key parts and the value
		/// with ValidateObjectSessionInstances, then sends the container ids, the Identity and
		/// CameraType OIDs, the enum as an int and the blob OID to the service. It returns -1 in
		/// every case, since retValue is not changed.
		/// </summary>
		private long OnLineCameraBlobsAdding(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                // args.Key is cast to the three-part key type; a key of another shape throws
                // InvalidCastException before anything is sent.
                KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> insKey = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key;
                ValidateObjectSessionInstances(insKey.Key.Key);
                ValidateObjectSessionInstances(insKey.Key.Value);
                ValidateObjectSessionInstances(args.Value);

				// args.Value is cast to CameraBlob only here, after the session check, to read its
				// OID.
				GetChannel().LineCameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (insKey.Key.Key.OID_Long), (insKey.Key.Value.OID_Long), (int)insKey.Value, ((CameraBlob)args.Value).OID_Long);

                // Commit is reached only if the service call did not throw; an exception leaves
                // the using block without committing the scope.
                tran.Commit();
            }

            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryRemoving on LineCameraBlobs; it sends the key's OIDs and enum
		/// value but not the removed blob, and does no session check. It returns -1 in every case.
		/// </summary>
		private long OnLineCameraBlobsRemoving(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
				KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> delKey = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key;

				GetChannel().LineCameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (delKey.Key.Key.OID_Long), (delKey.Key.Value.OID_Long), (int)delKey.Value);

                // Committed only after the remove call returned normally.
                tran.Commit();

            }
            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryClearing on LineCameraBlobs; only the container's own ids go to
		/// the service, which clears the collection as a whole.
		/// </summary>
		private long OnLineCameraBlobsClearing(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {

				GetChannel().LineCameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);

                tran.Commit();
            }

            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryAdding on StationCameraBlobs, identical in steps to the line
		/// handler but calling the station add operation.
		/// </summary>
		private long OnStationCameraBlobsAdding(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> insKey = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key;
                ValidateObjectSessionInstances(insKey.Key.Key);
                ValidateObjectSessionInstances(insKey.Key.Value);
                ValidateObjectSessionInstances(args.Value);

				// The argument order matches the line call: container ids, Identity OID,
				// CameraType OID, enum as int, then the blob OID.
				GetChannel().StationCameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (insKey.Key.Key.OID_Long), (insKey.Key.Value.OID_Long), (int)insKey.Value, ((CameraBlob)args.Value).OID_Long);

                tran.Commit();
            }

            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryRemoving on StationCameraBlobs; key OIDs and enum only, committed
		/// after the call succeeds, returns -1.
		/// </summary>
		private long OnStationCameraBlobsRemoving(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
				KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> delKey = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key;

				GetChannel().StationCameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (delKey.Key.Key.OID_Long), (delKey.Key.Value.OID_Long), (int)delKey.Value);

                tran.Commit();

            }
            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryClearing on StationCameraBlobs; sends only the container ids.
		/// </summary>
		private long OnStationCameraBlobsClearing(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {

				GetChannel().StationCameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);

                tran.Commit();
            }

            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryAdding on CameraBlobs; with a two-part key only the CameraType and
		/// the value are checked, and the service receives the CameraType OID, the enum as int and
		/// the blob OID.
		/// </summary>
		private long OnCameraBlobsAdding(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
                KeyValuePair<CameraType, BlobVisionType> insKey = (KeyValuePair<CameraType, BlobVisionType>)args.Key;
                ValidateObjectSessionInstances(insKey.Key);
                ValidateObjectSessionInstances(args.Value);

				GetChannel().CameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (insKey.Key.OID_Long), (int)insKey.Value, ((CameraBlob)args.Value).OID_Long);

                tran.Commit();
            }

            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryRemoving on CameraBlobs; sends the CameraType OID and the enum
		/// value, commits on success, returns -1.
		/// </summary>
		private long OnCameraBlobsRemoving(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {
				KeyValuePair<CameraType, BlobVisionType> delKey = (KeyValuePair<CameraType, BlobVisionType>)args.Key;

				GetChannel().CameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (delKey.Key.OID_Long), (int)delKey.Value);

                tran.Commit();

            }
            return retValue;
        }

		/// <summary>
		/// Handler for DictionaryClearing on CameraBlobs; sends only the container ids and commits
		/// if the call returns.
		/// </summary>
		private long OnCameraBlobsClearing(Object sender, DictionaryChangeArgs args)
        {
            long retValue = -1;
            using (ProxyArch.Objects.TransactionScope tran = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
            {

				GetChannel().CameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);

                tran.Commit();
            }

            return retValue;
        }

		#endregion
		#region saveassociation
		/// <summary>Save CameraBlobContainer's associations (object relations)</summary>
		/// <exception cref="CommunicationException">Error while communicating with the service</exception>
		protected override void OnUpdatedAssociation()
		{
			// Tells the service that the association this object belongs to has changed, sending
			// the stored association id as an int, with the same retry loop as Reload:
			// communication and socket errors are retried through the helper, and anything else is
			// logged and rethrown.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer.OnUpdatedAssociation()");

			int loopCount= 0;
			while(loopCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref loopCount);
						continue;
					}

					// ServerObjectId is passed in both the first and the third position here,
					// while the collection handlers pass OID_Long first.
					GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(CommunicationException cex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, cex, SessionInstance);
				}
				catch(SocketException sockex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref loopCount, sockex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("CameraBlobContainer.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion
		#region GetChannel
		ICameraBlobContainer GetChannel()
		{
			// The channel is looked up from SessionManager on every call by interface name and
			// session, and not stored in the object, so each call uses whatever channel that
			// session currently provides.
			return SessionManager.GetChannel<ICameraBlobContainer>("ICameraBlobContainer", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// Exposes the same channel through IProxy as a plain object.
			return (object)GetChannel();
		}
		#endregion
		#region process createnotification
		internal override void ProcessCreateNotification(N.NotificationCreateSubObject notificationCreate)
		{

			// Routes a create notification to the collection named by its association id; ids for
			// none of the three collections go to OnCustomProcessCreateNotification. The matching
			// collection must already exist, because it is used without a null check.
			switch (notificationCreate.AID_Int)
			{
				case (int)TP.AssociationId.CameraBlobContainer_m_spLineCameraBlobs:
                    _fieldLineCameraBlobs.ProcessCreateNotification(notificationCreate);
					break;
				case (int)TP.AssociationId.CameraBlobContainer_m_spStationCameraBlobs:
                    _fieldStationCameraBlobs.ProcessCreateNotification(notificationCreate);
					break;
				case (int)TP.AssociationId.CameraBlobContainer_m_spCameraBlobs:
                    _fieldCameraBlobs.ProcessCreateNotification(notificationCreate);
					break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
			}
		}
		#endregion
		#region process deletenotification
		internal override Boolean ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{

			// Each collection is asked in turn and the first one that reports the sub-object
			// handled ends the search; for example an OID found in StationCameraBlobs returns true
			// before CameraBlobs is checked. If none claims it, the custom hook decides the
			// result.
			if (_fieldLineCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldStationCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid)) return true;
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion
		#region process updatenotification
		internal override void ProcessUpdateNotification(N.NotificationUpdate notificationUpdate)
		{
			// Every packet goes to OnCustomProcessUpdateNotification, because this class has no
			// properties of its own to update; the switch has only a default branch.
			foreach (N.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet's int id is cast to PropertyId without a range check; unknown values
				// still reach the default branch.
				PropertyId propertyId = (PropertyId)packet.PropertyId_Int;

				switch (propertyId)
				{
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion
		#region find object methods

		#region FindObject

		/// <summary>Find an object</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overload widens the id to long and forwards, so both overloads give the same
			// result.
			return FindObject((long)nOid);
		}

		/// <summary>Find an object</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		public override IObject FindObject(long nOid)
		{
			// Wraps InternalFindObject with logging. The finally block logs the outcome even when
			// an exception escapes; in that case foundObject is still null and the log reports
			// that nothing was found.
			IObject foundObject = null;

			if(Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("CameraBlobContainer[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("CameraBlobContainer[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
		#endregion
		#region FindObjectDeep

		/// <summary>Find an object in the object tree</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			// Widens the int id and forwards to the long overload.
			return FindObjectDeep((long)nOid);
		}

		/// <summary>Find an object in the object tree</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			// Same wrapper pattern as FindObject, around the deep search.
			IObject foundObject = null;

			if(Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("CameraBlobContainer[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("CameraBlobContainer[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}
		#endregion
		#region GetChildServerObjects

		/// <summary>Get server objects of this object</summary>
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check must come before the try, because the finally block reads
			// dictServerObjects.Count and would throw on null.
			if( dictServerObjects == null )
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if(Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary's size after the call, which includes any entries the caller
				// had put in before.
				Logger.DoLog("CameraBlobContainer[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>Get child sub objects of this object</summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Checked up front so a null list fails with ArgumentNullException rather than inside
			// InternalGetChildSubObjects, which adds to it without a check.
			if(childObjects == null)
			{
				throw new ArgumentNullException( "childObjects" );
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
				return;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region FindServerObject

		/// <summary>Find a server object based on its ServerObjectId</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Widens the int server object id and forwards to the long overload.
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>Find a server object based on its ServerObjectId</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			// Same wrapper pattern as FindObject, around InternalFindServerObject.
			IObject foundObject = null;

			if(Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("CameraBlobContainer[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				else
					Logger.DoLog("CameraBlobContainer[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}
		#endregion
		#region IsReferencedInHierarchy

		/// <summary>Find if an object is referenced in the current hierarchy</summary>
		/// <returns>Returns true if the object is just an object reference, returns false if the object is a sub-object of a compostion or an aggregation</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(int nOid)
		{
			// Widens the int id and forwards to the long overload.
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>Find if an object is referenced in the current hierarchy</summary>
		/// <returns>Returns true if the object is just an object reference, returns false if the object is a sub-object of a compostion or an aggregation</returns>
		public override Boolean IsReferencedInHierarchy(long nOid)
		{
			// retValue starts false, so if InternalIsReferencedInHierarchy throws, the finally log
			// shows false before the exception propagates.
			Boolean retValue = false;

			if(Logger.IsDebugEnabled) Logger.DoLog("Starting CameraBlobContainer[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

			try
			{
				retValue = InternalIsReferencedInHierarchy(nOid);
				return retValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("CameraBlobContainer[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, OID_Long);
			}
		}
		#endregion
		#endregion


		#region undo
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is used; its value goes through
			// OnCustomUndo and the result is written back into that same UndoProperty, because
			// this class has no properties of its own to restore.
			UndoProperty undoProperty = operation[0];
			PropertyId propId = undoProperty.Id;
			object value = undoProperty.Value;
			value = OnCustomUndo(propId, value);
			undoProperty.Value = value;
		}
		#endregion
		#region internal find object methods

		#region InternalFind
		/// <summary>Find an object</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			// Widens the int id and forwards to the long overload.
			return InternalFindObject((long)nOid);
		}

		/// <summary>Find an object</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		public override IObject InternalFindObject(long nOid)
		{
			IObject foundObject;

			try
			{
				// Search order is this object, then each collection (its own OID, then its
				// contents), then OnInternalFindObject. For example, an id equal to
				// StationCameraBlobs' OID returns that collection without looking at CameraBlobs.
				if (OID_Long == nOid)
				{
					foundObject = this;
					return foundObject;
				}

				IObject retVal;
			
				retVal = null;

				if( _fieldLineCameraBlobs != null)
				{
					if(_fieldLineCameraBlobs.OID_Long == nOid)
					{
						foundObject = _fieldLineCameraBlobs;
						return foundObject;
					}
					else
					{
						// The collection is searched through the InternalIObject interface, so the
						// search goes past the collection's own OID into its entries.
						retVal = ((InternalIObject)_fieldLineCameraBlobs).InternalFindObject(nOid);
						if(retVal != null)
						{
							foundObject = retVal;
							return foundObject;
						}
					}
				}

				if( _fieldStationCameraBlobs != null)
				{
					if(_fieldStationCameraBlobs.OID_Long == nOid)
					{
						foundObject = _fieldStationCameraBlobs;
						return foundObject;
					}
					else
					{
						retVal = ((InternalIObject)_fieldStationCameraBlobs).InternalFindObject(nOid);
						if(retVal != null)
						{
							foundObject = retVal;
							return foundObject;
						}
					}
				}

				if( _fieldCameraBlobs != null)
				{
					if(_fieldCameraBlobs.OID_Long == nOid)
					{
						foundObject = _fieldCameraBlobs;
						return foundObject;
					}
					else
					{
						retVal = ((InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
						if(retVal != null)
						{
							foundObject = retVal;
							return foundObject;
						}
					}
				}

				// Reached only when no collection matched; the hook's result, possibly null,
				// becomes the answer.
				retVal = OnInternalFindObject(nOid);
				foundObject = retVal;
				return foundObject;
			}
			catch(Exception ex)
			{
				// Any exception from the search is logged here and rethrown unchanged.
				Logger.DoLog("CameraBlobContainer.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalFindDeep
		/// <summary>Find an object</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			// Widens the int id and forwards to the long overload.
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>Find an object</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject foundObject;
				// Deep search keeps the same order as InternalFindObject but calls
				// InternalFindObjectDeep on each collection, so the whole object tree under it is
				// searched.
				if (OID_Long == nOid)
				{
					return this;
				}
				foundObject = null;

				if( _fieldLineCameraBlobs != null)
				{
					if(_fieldLineCameraBlobs.OID_Long == nOid)
					{
						return _fieldLineCameraBlobs;
					}
					else
					{
						// A null result means the line collection's tree has no match, and the
						// search moves on to the station collection.
						foundObject = ((InternalIObject)_fieldLineCameraBlobs).InternalFindObjectDeep(nOid);
						if(foundObject != null)
						{
							return foundObject;
						}
					}
				}

				if( _fieldStationCameraBlobs != null)
				{
					if(_fieldStationCameraBlobs.OID_Long == nOid)
					{
						return _fieldStationCameraBlobs;
					}
					else
					{
						foundObject = ((InternalIObject)_fieldStationCameraBlobs).InternalFindObjectDeep(nOid);
						if(foundObject != null)
						{
							return foundObject;
						}
					}
				}

				if( _fieldCameraBlobs != null)
				{
					if(_fieldCameraBlobs.OID_Long == nOid)
					{
						return _fieldCameraBlobs;
					}
					else
					{
						foundObject = ((InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
						if(foundObject != null)
						{
							return foundObject;
						}
					}
				}

				// The custom hook is consulted last, after all three collections failed.
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalFindServerObject
		/// <summary>Find a server object based on its ServerObjectId</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			// Widens the int id and forwards to the long overload.
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>Find a server object based on its ServerObjectId</summary>
		/// <returns>Returns found object or NULL if not found</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// No comparison with this object's own id is made, because the container is a
				// non-server object; the search only delegates to the collections and then to the
				// hook.
				IObject foundObject;

				foundObject = null;

				if( _fieldLineCameraBlobs != null)
				{
					foundObject = ((InternalIObject)_fieldLineCameraBlobs).InternalFindServerObject(nServerObjectId);
					if(foundObject != null)
					{
						return foundObject;
					}
				}

				if( _fieldStationCameraBlobs != null)
				{
					foundObject = ((InternalIObject)_fieldStationCameraBlobs).InternalFindServerObject(nServerObjectId);
					if(foundObject != null)
					{
						return foundObject;
					}
				}

				if( _fieldCameraBlobs != null)
				{
					foundObject = ((InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
					if(foundObject != null)
					{
						return foundObject;
					}
				}

				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalGetChildServerObjects
		/// <summary>Recursively get all server objects referenced by this object</summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once and the same value goes to all three collections; the
				// int is passed by value, so a caller passing 2 keeps 2 while each collection
				// receives 3.
				nHierarchyLevel++;
				// Resource collections are skipped, so their server objects are not collected.
				if( _fieldLineCameraBlobs != null && _fieldLineCameraBlobs.IsResourceObject == false)
				{
					((InternalIObject)_fieldLineCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if( _fieldStationCameraBlobs != null && _fieldStationCameraBlobs.IsResourceObject == false)
				{
					((InternalIObject)_fieldStationCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				if( _fieldCameraBlobs != null && _fieldCameraBlobs.IsResourceObject == false)
				{
					((InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// The hook receives the raised level, like the collections.
				OnInternalGetChildServerObjects(
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					dictServerObjects
					);
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalGetChildSubObjects
		/// <summary>Recursively get all sub-objects referenced by this object</summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{

			try
			{
				// This object is added before its children, so the list runs parent first; no
				// check here stops this object from being added twice.
				childObjects.Add(this);

				// Collections that are resource or named objects are skipped, so only plain
				// sub-objects are collected.
				if( _fieldLineCameraBlobs != null && _fieldLineCameraBlobs.IsResourceObject == false && _fieldLineCameraBlobs.IsNamedObject == false)
				{
					((InternalIObject)_fieldLineCameraBlobs).InternalGetChildSubObjects(childObjects);
				}

				if( _fieldStationCameraBlobs != null && _fieldStationCameraBlobs.IsResourceObject == false && _fieldStationCameraBlobs.IsNamedObject == false)
				{
					((InternalIObject)_fieldStationCameraBlobs).InternalGetChildSubObjects(childObjects);
				}

				if( _fieldCameraBlobs != null && _fieldCameraBlobs.IsResourceObject == false && _fieldCameraBlobs.IsNamedObject == false)
				{
					((InternalIObject)_fieldCameraBlobs).InternalGetChildSubObjects(childObjects);
				}

				// The hook runs last and may add further objects after the collections' entries.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("CameraBlobContainer.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#region InternalIsReferencedInHierarchy
		// Internal function for checking if an object is referenced in the object tree
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean InternalIsReferencedInHierarchy(int nOid)
		{
			// Widens the int id and forwards to the long overload.
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		// Internal function for checking if an object is referenced in the object tree
		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// True for this object, for any collection's own OID, or for any match inside a
				// collection, checked in the fixed Line, Station, CameraBlobs order; otherwise the
				// hook decides.
				if (OID_Long == nOid)
				{
					return true;
				}

				if( _fieldLineCameraBlobs != null)
				{
					if(_fieldLineCameraBlobs.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						// A match inside the line collection ends the search with true before the
						// later collections are checked.
						if(((InternalIObject)_fieldLineCameraBlobs).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				if( _fieldStationCameraBlobs != null)
				{
					if(_fieldStationCameraBlobs.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if(((InternalIObject)_fieldStationCameraBlobs).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				if( _fieldCameraBlobs != null)
				{
					if(_fieldCameraBlobs.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						if(((InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				// Only when nothing below matched does OnInternalIsReferencedInHierarchy decide
				// the answer.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				// Any exception is logged and rethrown, so the public wrapper logs it a second
				// time.
				Logger.DoLog("CameraBlobContainer.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
		#endregion
		#endregion
	}
}
