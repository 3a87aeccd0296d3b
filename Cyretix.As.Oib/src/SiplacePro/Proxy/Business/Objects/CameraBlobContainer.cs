/*
 * Keeps a client-side proxy for a remote container of camera image blobs, held in three
 * dictionaries: two keyed by (Identity, CameraType, BlobVisionType) and one keyed by (CameraType,
 * BlobVisionType). The public constructors and Reload fetch a data contract from the remote
 * service through GetChannel inside a retry loop and pass it to LoadData. LoadData either fills
 * newly built dictionaries or reconciles existing ones against the contract. The internal
 * constructors build the proxy from data or a create notification supplied with a parent. Edits
 * made through the public dictionaries reach the service through the Adding, Removing and Clearing
 * handlers wired to each dictionary, and notification, find and hierarchy queries walk the three
 * dictionaries in the fixed order Line, Station, then general before falling back to the OnCustom
 * and OnInternal hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using cdsb = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// The CameraBlobContainer is a server or non-server object.  It serves to contain blobs (images).  The blobs are grouped in three categories of containment.  Each category applies to different client use-cases:
/// 1) blobs that are relevant for all Components, Stations and Lines.
/// 2) blobs that are relevant for all Stations in a particular Line.
/// 3) blobs that are relevant only for a particular Station.
/// </summary>
/// 
[Serializable()]
public sealed partial class CameraBlobContainer : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
{
	/// <summary>
	/// Runs after the serializer has rebuilt the whole object graph. The session must be bound
	/// first, because the cache registration below goes through _session; parent links are restored
	/// last.
	/// </summary>
	void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	{
		SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

		// Only resource objects are put in the static cache here. With no session bound, the
		// registration is skipped but parents are still restored.
		if ((null != _session) && IsResourceObject)

		{

			_session.ObjectCache.AddStaticNonServer(OID_Long, this);

		}

		SetParentsAfterDeserialization();
    }

    #region Constructor

	/// <summary>
	/// Creates a new container on the remote service. The session comes from the parameterless base
	/// constructor, so this works only when a single service connection exists, as the attribute
	/// states.
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlobContainer(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public CameraBlobContainer() 
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer()");
		}

		// nRetries is changed only through the by-ref helper calls below, so those calls are what
		// end the loop. If the loop runs out without success, the constructor returns with no data
		// loaded.
		int nRetries = 0;
		// The lock is held for the whole retry sequence, so no other locked member of this
		// instance can run while the remote call is being retried.
		lock (LockObject)
		{
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the session marks the service as down and is not initializing, a
					// liveness probe runs instead of the real call. The continue then re-tests the
					// loop bound, so a failing probe counts against the same retry budget.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;

					}
					// Create returns the data contract of the new remote container, and LoadData
					// turns it into this proxy's OID and dictionaries.
					var data = GetChannel().Create();
                    LoadData(data);
                    // A successful round trip marks the service as alive, so the next call on this
                    // session skips the probe above.
                    SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					// Communication and socket failures are retryable. The helper may advance
					// nRetries, after which the loop tries again while the count stays below the
					// session maximum.
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is logged and rethrown at once, without a retry, and the
					// lock is released as the exception leaves the lock block.
					Logger.DoLog("CameraBlobContainer(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}

	}

	/// <summary>
	/// Same create-and-retry sequence as the parameterless constructor, but the base is bound to
	/// the given session, so SessionInstance, the channel and the retry limit all come from it.
	/// </summary>
	public CameraBlobContainer(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	:base(session)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer(ProxyArch.Session session)");
		}

		int nRetries = 0;
		lock (LockObject)
		{
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;

					}
					var data = GetChannel().Create();
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("CameraBlobContainer(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}

	}



	/// <summary>
	/// Builds a proxy from data delivered along with its parent. The parent is set first, then the
	/// contract is loaded, and only then is the object registered in the parent's sub-object cache,
	/// so the cache sees the final OID.
	/// </summary>
	internal CameraBlobContainer(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	:base(session)
	{        
		SetParent(parent);
		LoadData(data);
        AddToServerObjectSubObjectCache(parent);
    }


	/// <summary>
	/// Same as the previous constructor, and it also records the association id that
	/// OnUpdatedAssociation later sends to the service.
	/// </summary>
	internal CameraBlobContainer(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	:base(session)
	{        
		SetParent(parent);
        LoadData(data);

        _aid = aid;
        AddToServerObjectSubObjectCache(parent);
    }

	/// <summary>
	/// Builds an object announced by a create notification, which carries no data contract. The
	/// object type is set explicitly, pending update packets are applied, and all three
	/// dictionaries start empty with their change handlers wired.
	/// </summary>
	internal CameraBlobContainer(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
	:base(session, notificationCreate)
	{        
		SetParent(parent);
		UpdateObjectType(ObjectType.CameraBlobContainer);
		// A create notification may come without an update part. When one is present, its packets
		// go through ProcessUpdateNotification and so end at the custom update hook.
		if (notificationCreate.NotificationUpdate != null)
		{
        	ProcessUpdateNotification(notificationCreate.NotificationUpdate);
        }


        #region initialize collections



        #region Create CameraBlob ( LineCameraBlobs ) Collection
        // Three false flags, matching the three parts of this dictionary's key. The two-part
        // CameraBlobs dictionary below gets two.
        List<bool> lstLazyLoadParams0 = new List<bool>();
        lstLazyLoadParams0.Add(false);
        lstLazyLoadParams0.Add(false);
        lstLazyLoadParams0.Add(false);
        // The association id given here is the same value ProcessCreateNotification uses to route
        // notifications to this dictionary.
        _fieldLineCameraBlobs = 
			new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, lstLazyLoadParams0);

		// From here on, adding to, removing from or clearing this dictionary through its public
		// operations calls the handlers below, which send the change to the service.
		_fieldLineCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnLineCameraBlobsAdding);
		_fieldLineCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnLineCameraBlobsRemoving);
		_fieldLineCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnLineCameraBlobsClearing);


        #endregion Create Map LineCameraBlobs Collection


        #region Create CameraBlob ( StationCameraBlobs ) Collection
        List<bool> lstLazyLoadParams1 = new List<bool>();
        lstLazyLoadParams1.Add(false);
        lstLazyLoadParams1.Add(false);
        lstLazyLoadParams1.Add(false);
        _fieldStationCameraBlobs = 
			new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, lstLazyLoadParams1);

		_fieldStationCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnStationCameraBlobsAdding);
		_fieldStationCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnStationCameraBlobsRemoving);
		_fieldStationCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnStationCameraBlobsClearing);


        #endregion Create Map StationCameraBlobs Collection


        #region Create CameraBlob ( CameraBlobs ) Collection
        List<bool> lstLazyLoadParams2 = new List<bool>();
        lstLazyLoadParams2.Add(false);
        lstLazyLoadParams2.Add(false);
        _fieldCameraBlobs = 
			new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, lstLazyLoadParams2);

		_fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
		_fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
		_fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);


        #endregion Create Map CameraBlobs Collection


        #endregion initialize collections

		// The empty dictionaries already represent the announced state, so the object counts as
		// loaded without any contract data.
		IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);

    }



    /// <summary>
    /// Builds an empty container for the given association. It is the same as the notification
    /// constructor without the update step, and _aid is stored after the dictionaries exist.
    /// </summary>
    internal CameraBlobContainer(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
    :base(session)
	{        
		SetParent(parent);
		UpdateObjectType(ObjectType.CameraBlobContainer);


        #region initialize collections



        #region Create CameraBlob ( LineCameraBlobs ) Collection
        List<bool> lstLazyLoadParams0 = new List<bool>();
        lstLazyLoadParams0.Add(false);
        lstLazyLoadParams0.Add(false);
        lstLazyLoadParams0.Add(false);
        _fieldLineCameraBlobs = 
			new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, lstLazyLoadParams0);

		_fieldLineCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnLineCameraBlobsAdding);
		_fieldLineCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnLineCameraBlobsRemoving);
		_fieldLineCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnLineCameraBlobsClearing);


        #endregion Create Map LineCameraBlobs Collection


        #region Create CameraBlob ( StationCameraBlobs ) Collection
        List<bool> lstLazyLoadParams1 = new List<bool>();
        lstLazyLoadParams1.Add(false);
        lstLazyLoadParams1.Add(false);
        lstLazyLoadParams1.Add(false);
        _fieldStationCameraBlobs = 
			new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, lstLazyLoadParams1);

		_fieldStationCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnStationCameraBlobsAdding);
		_fieldStationCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnStationCameraBlobsRemoving);
		_fieldStationCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnStationCameraBlobsClearing);


        #endregion Create Map StationCameraBlobs Collection


        #region Create CameraBlob ( CameraBlobs ) Collection
        List<bool> lstLazyLoadParams2 = new List<bool>();
        lstLazyLoadParams2.Add(false);
        lstLazyLoadParams2.Add(false);
        _fieldCameraBlobs = 
			new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, lstLazyLoadParams2);

		_fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
		_fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
		_fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);


        #endregion Create Map CameraBlobs Collection


        #endregion initialize collections

		// OnUpdatedAssociation sends this value to the service.
		_aid = aid;
		IsLoaded = true;
        AddToServerObjectSubObjectCache(parent);

   }
   
    #endregion Constructor

    #region Load base and subordinate data


	/// <summary>
	/// Only a CameraBlobContainer contract is loaded. Any other ObjectBase, or null, fails the
	/// as-cast and is ignored without an error.
	/// </summary>
	internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	{
		global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer realData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer;
		if (realData != null)
		{
			LoadData(realData);

		}
	}
        

	/// <summary>
	/// Copies a data contract into this proxy under LockObject. In order: optionally skip, remap
	/// the OID, load the base fields, register in the cache, build or reconcile each of the three
	/// dictionaries, then finish with the load-complete hook.
	/// </summary>
	internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlobContainer data)
	{
        lock (LockObject)
        {

           // This log call is not guarded by IsDebugEnabled and reads data.OID_Long, so a null
           // contract throws here while the lock is held.
           Logger.DoLog("Loading CameraBlobContainer with OID: {0}", data.OID_Long);

            // A resource object that is already loaded is never reloaded, so Reload has no effect
            // on it. Non-resource objects are reloaded on every call.
            if (((IsLoaded) && (IsResourceObject)))
            {
                return;
            }
            // IsLoaded stays false until the last step. If any step below throws, the object is
            // left marked as not loaded.
            IsLoaded = false;

            #region Remap possibly negativ OIDs
            // Negative OIDs that the session map knows are replaced in the incoming contract
            // itself. For example, with the map holding -5 → 812, data.OID_Long becomes 812 before
            // SetOid. Negative OIDs missing from the map are kept as they are.
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                data.OID_Long = SessionInstance.MapOids[data.OID_Long];
            #endregion


			// The OID is set before base.LoadData and the cache calls so that all of them see the
			// remapped value.
			SetOid(data.OID_Long);
            base.LoadData(data);


			// Registers the object as newly created under its final OID before the dictionaries
			// are filled, so the OID is already known to the cache while blobs are being resolved.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);


#region set members


#region Create CameraBlob ( LineCameraBlobs ) Map Collection
	// On first load, the dictionary is built and filled. A resource object gets a dictionary with
	// no association id and no change handlers, so edits to it are not forwarded by this class.
	// Any other object gets the fully wired form used by the constructors.
	if( _fieldLineCameraBlobs == null )
	{

	List<bool> lstLazyLoadParams0 = new List<bool>();
	lstLazyLoadParams0.Add(false);
	lstLazyLoadParams0.Add(false);
	lstLazyLoadParams0.Add(false);
	// The if/else covers only which dictionary is constructed. The fill loop further down runs for
	// both kinds.
	if (this.IsResourceObject)
	_fieldLineCameraBlobs = 
		       new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, false, lstLazyLoadParams0);
		else
		{


			_fieldLineCameraBlobs = 
				new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false, lstLazyLoadParams0);



			_fieldLineCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnLineCameraBlobsAdding);
			_fieldLineCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnLineCameraBlobsRemoving);
			_fieldLineCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnLineCameraBlobsClearing);
		}
		// A null collection in the contract leaves the new dictionary empty.
		if (data.LineCameraBlobs_Int != null)
		{
			foreach (global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> kvp in data.LineCameraBlobs_Int)
			{
				#region create key
				
				// The contract key is ((Identity, CameraType), Int32). The identity is resolved
				// through the session identity cache and the camera type through
				// GetOrCreateServer, so equal contract keys map to proxy keys built from the same
				// cached objects.
				Identity key1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
				
				CameraType key2 = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, kvp.Key.Key.Value);
				
				// A plain enum cast performs no range check, so any Int32 in the contract becomes
				// a BlobVisionType value, including values that are not defined members.
				BlobVisionType key3 = (BlobVisionType)kvp.Key.Value;
				
				KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>(new KeyValuePair<Identity, CameraType>(key1, key2), key3);
				#endregion create key
				
				#region create value
				
				// Resolves an existing proxy blob for this contract or creates one, tied to this
				// dictionary and the line association.
				CameraBlob value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, kvp.Value, _fieldLineCameraBlobs, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);
				
				
				#endregion create value


				// AddInternal is the call LoadData uses to fill the dictionary, unlike the public
				// operations that the change handlers are attached to.
				_fieldLineCameraBlobs.AddInternal(key, value);
			}
		}
	}
	else
	{
		// Map
        if (data.LineCameraBlobs_Int != null)
        {
			// Reconciles an already existing dictionary. The keys the helper selects for removal
			// are computed before any change is made and applied only after the add/replace pass,
			// so an entry is never removed while the incoming data is being walked. When the
			// contract's collection is null, the existing dictionary is cleared instead.
			List<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>> lstLineCameraBlobsRemove = CollectionHelper.GetItemsToBeRemoved3<Identity, CameraType, BlobVisionType, CameraBlob, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>(ref _fieldLineCameraBlobs, data.LineCameraBlobs_Int);
			foreach (global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> kvp in data.LineCameraBlobs_Int)
			{

				#region create key
				
				 Identity key1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
				
				 CameraType key2 = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, kvp.Key.Key.Value);
				
				BlobVisionType key3 = (BlobVisionType)kvp.Key.Value;
				
				KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>(new KeyValuePair<Identity, CameraType>(key1, key2), key3);
				#endregion create key
				
				#region create value
				
				CameraBlob value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, kvp.Value, _fieldLineCameraBlobs, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);

				#endregion create value

				// There are three cases. A key present with the same blob instance is left alone.
				// A key present with a different instance is removed and re-added with the new
				// one. An absent key is added. The comparison is by reference, so an equal but
				// distinct blob still replaces the old one.
				bool isInCal = _fieldLineCameraBlobs.ContainsKey(key);
				if (isInCal && !ReferenceEquals(value, _fieldLineCameraBlobs[key]))
				{
					_fieldLineCameraBlobs.RemoveInternal(key);
					_fieldLineCameraBlobs.AddInternal(key, value);

				}
				else if (!isInCal)
				{
					_fieldLineCameraBlobs.AddInternal(key, value);
				}

			}
			// Removals run last, after all incoming entries have been added or replaced.
			foreach (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key in lstLineCameraBlobsRemove)
			{
				_fieldLineCameraBlobs.RemoveInternal(key);
			}

		}
		else
			_fieldLineCameraBlobs.ClearInternal();

	}
#endregion

#region Create CameraBlob ( StationCameraBlobs ) Map Collection
	// Station dictionary, loaded by the same build-or-reconcile pattern as the line dictionary
	// above, with its own association id and handlers.
	if( _fieldStationCameraBlobs == null )
	{

	List<bool> lstLazyLoadParams1 = new List<bool>();
	lstLazyLoadParams1.Add(false);
	lstLazyLoadParams1.Add(false);
	lstLazyLoadParams1.Add(false);
	if (this.IsResourceObject)
	_fieldStationCameraBlobs = 
		       new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, false, lstLazyLoadParams1);
		else
		{


			_fieldStationCameraBlobs = 
				new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false, lstLazyLoadParams1);



			_fieldStationCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnStationCameraBlobsAdding);
			_fieldStationCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnStationCameraBlobsRemoving);
			_fieldStationCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnStationCameraBlobsClearing);
		}
		// A null station collection leaves the new dictionary empty.
		if (data.StationCameraBlobs_Int != null)
		{
			foreach (global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> kvp in data.StationCameraBlobs_Int)
			{
				#region create key
				
				Identity key1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
				
				// Key parts are resolved exactly as for the line dictionary: identity from the
				// cache, camera type from GetOrCreateServer, vision type by an unchecked cast.
				CameraType key2 = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, kvp.Key.Key.Value);
				
				BlobVisionType key3 = (BlobVisionType)kvp.Key.Value;
				
				KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>(new KeyValuePair<Identity, CameraType>(key1, key2), key3);
				#endregion create key
				
				#region create value
				
				// The value is resolved against the station dictionary and station association, so
				// a blob already known there is reused.
				CameraBlob value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, kvp.Value, _fieldStationCameraBlobs, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);
				
				
				#endregion create value


				_fieldStationCameraBlobs.AddInternal(key, value);
			}
		}
	}
	else
	{
		// Map
        if (data.StationCameraBlobs_Int != null)
        {
			// The station removal list is taken before the update pass and applied after it. A
			// null incoming collection clears the station dictionary.
			List<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>> lstStationCameraBlobsRemove = CollectionHelper.GetItemsToBeRemoved3<Identity, CameraType, BlobVisionType, CameraBlob, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>(ref _fieldStationCameraBlobs, data.StationCameraBlobs_Int);
			foreach (global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, Int32>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> kvp in data.StationCameraBlobs_Int)
			{

				#region create key
				
				 Identity key1 = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
				
				 CameraType key2 = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, kvp.Key.Key.Value);
				
				BlobVisionType key3 = (BlobVisionType)kvp.Key.Value;
				
				KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>(new KeyValuePair<Identity, CameraType>(key1, key2), key3);
				#endregion create key
				
				#region create value
				
				CameraBlob value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, kvp.Value, _fieldStationCameraBlobs, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);

				#endregion create value

				// Same keep, replace or add rule as for the line dictionary, comparing instances
				// by reference.
				bool isInCal = _fieldStationCameraBlobs.ContainsKey(key);
				if (isInCal && !ReferenceEquals(value, _fieldStationCameraBlobs[key]))
				{
					_fieldStationCameraBlobs.RemoveInternal(key);
					_fieldStationCameraBlobs.AddInternal(key, value);

				}
				else if (!isInCal)
				{
					_fieldStationCameraBlobs.AddInternal(key, value);
				}

			}
			// Stale station keys are removed only after all incoming entries have been applied.
			foreach (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> key in lstStationCameraBlobsRemove)
			{
				_fieldStationCameraBlobs.RemoveInternal(key);
			}

		}
		else
			_fieldStationCameraBlobs.ClearInternal();

	}
#endregion

#region Create CameraBlob ( CameraBlobs ) Map Collection
	// The general dictionary has a two-part key (CameraType, BlobVisionType) with no identity
	// part, so it is built with two lazy-load flags.
	if( _fieldCameraBlobs == null )
	{

	List<bool> lstLazyLoadParams2 = new List<bool>();
	lstLazyLoadParams2.Add(false);
	lstLazyLoadParams2.Add(false);
	if (this.IsResourceObject)
	_fieldCameraBlobs = 
		       new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, false, lstLazyLoadParams2);
		else
		{


			_fieldCameraBlobs = 
				new DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob>(SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs, false, lstLazyLoadParams2);



			_fieldCameraBlobs.DictionaryAdding += new DictionaryChangeEvent(OnCameraBlobsAdding);
			_fieldCameraBlobs.DictionaryRemoving += new DictionaryChangeEvent(OnCameraBlobsRemoving);
			_fieldCameraBlobs.DictionaryClearing += new DictionaryChangeEvent(OnCameraBlobsClearing);
		}
		if (data.CameraBlobs_Int != null)
		{
			foreach (global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> kvp in data.CameraBlobs_Int)
			{
				#region create key
				
				// The contract key here is (CameraType, Int32). Only the camera type needs
				// resolving, and the vision type is cast without a check.
				CameraType key1 = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, kvp.Key.Key);
				
				BlobVisionType key2 = (BlobVisionType)kvp.Key.Value;
				
				KeyValuePair<CameraType, BlobVisionType> key = new KeyValuePair<CameraType, BlobVisionType>(key1, key2);
				#endregion create key
				
				#region create value
				
				// The value is resolved against the general dictionary and its association id.
				CameraBlob value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, kvp.Value, _fieldCameraBlobs, AssociationId.CameraBlobContainer_m_spCameraBlobs, false);
				
				
				#endregion create value


				_fieldCameraBlobs.AddInternal(key, value);
			}
		}
	}
	else
	{
		// Map
        if (data.CameraBlobs_Int != null)
        {
			// Uses the helper for an object key plus an enum key, because this key has two parts
			// instead of three. The removal list is taken first and applied after the update pass.
			List<KeyValuePair<CameraType, BlobVisionType>> lstCameraBlobsRemove = CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<CameraType, BlobVisionType, CameraBlob, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob>(ref _fieldCameraBlobs, data.CameraBlobs_Int);
			foreach (global::System.Collections.Generic.KeyValuePair<global::System.Collections.Generic.KeyValuePair<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Int32>, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob> kvp in data.CameraBlobs_Int)
			{

				#region create key
				
				 CameraType key1 = ObjectInstanceHelper.GetOrCreateServer<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, CameraType>(SessionInstance, kvp.Key.Key);
				
				BlobVisionType key2 = (BlobVisionType)kvp.Key.Value;
				
				KeyValuePair<CameraType, BlobVisionType> key = new KeyValuePair<CameraType, BlobVisionType>(key1, key2);
				#endregion create key
				
				#region create value
				
				CameraBlob value = ObjectInstanceHelper.GetOrCreateNonserver<global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, kvp.Value, _fieldCameraBlobs, AssociationId.CameraBlobContainer_m_spCameraBlobs, false);

				#endregion create value

				// Keep, replace or add, decided by reference identity of the resolved blob, as in
				// the other two dictionaries.
				bool isInCal = _fieldCameraBlobs.ContainsKey(key);
				if (isInCal && !ReferenceEquals(value, _fieldCameraBlobs[key]))
				{
					_fieldCameraBlobs.RemoveInternal(key);
					_fieldCameraBlobs.AddInternal(key, value);

				}
				else if (!isInCal)
				{
					_fieldCameraBlobs.AddInternal(key, value);
				}

			}
			// Deferred removals for the general dictionary.
			foreach (KeyValuePair<CameraType, BlobVisionType> key in lstCameraBlobsRemove)
			{
				_fieldCameraBlobs.RemoveInternal(key);
			}

		}
		else
			_fieldCameraBlobs.ClearInternal();

	}
#endregion

#endregion set members


			// Resource objects are also put in the static cache, on top of the newly-created
			// registration made earlier in this method.
			if (this.IsResourceObject)
			{	
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// The object type is set and the completion hook receives the raw contract before
			// IsLoaded becomes true, so the hook runs while the object still reads as not loaded.
			UpdateObjectType(ObjectType.CameraBlobContainer);
			OnLoadDataComplete(data);
			IsLoaded = true;
		}
	}


    #endregion Load base and subordinate data

    #region Reload Data from Adapter

	/// <summary>
	/// Fetches the current server state of this object by OID, parent id and server object id,
	/// using the same liveness check and retry rules as the constructors. The result is fed through
	/// LoadData, which reconciles the existing dictionaries in place.
	/// </summary>
	public override void Reload()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer.Reload()");
		}

		int nRetries = 0;
		lock (LockObject)
		{
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;

					}
					// Reload_Long identifies the object by three ids. After a remap in LoadData,
					// OID_Long already holds the mapped value.
					var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("CameraBlobContainer.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}

			}
		}
	}

    #endregion Reload Data from Adapter
    #region Collection Delegates

    /// <summary>
    /// Forwards an addition to the line dictionary. Every key part and the value are checked
    /// against this session before the service is called, and the service receives the identity and
    /// camera type OIDs, the vision type as Int32, and the blob OID. If the call throws, Commit is
    /// skipped and the scope is disposed without a commit. The handler returns -1 in every case.
    /// </summary>
    private long OnLineCameraBlobsAdding(object sender, DictionaryChangeArgs args)
	{
long oid = -1;
	using (TransactionScope scope = new TransactionScope(SessionInstance))
	{
		KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> item = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key ;
	 	// Identity, camera type and blob are each checked separately, so a key built from another
	 	// session's objects is caught before the remote call.
	 	ValidateObjectSessionInstances(item.Key.Key);
		ValidateObjectSessionInstances(item.Key.Value);
		ValidateObjectSessionInstances(args.Value);
		lock (LockObject)
		{
			// Only the channel call is under LockObject; the transaction scope encloses the lock.
			GetChannel().LineCameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, item.Key.Key.OID_Long, item.Key.Value.OID_Long, (Int32)item.Value, ((CameraBlob)args.Value).OID_Long);
		}
	    scope.Commit();
	}
		return oid;
	}
	
	/// <summary>
	/// Forwards a removal from the line dictionary. It sends only the key parts, with no value and
	/// no session check, then commits. It returns -1.
	/// </summary>
	private long OnLineCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
	{
		long oid = -1;
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{
			KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> item = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key ;
			lock (LockObject)
			{
				GetChannel().LineCameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, item.Key.Key.OID_Long, item.Key.Value.OID_Long, (Int32)item.Value);
			}
		    scope.Commit();
		}
		return oid;
	}

	/// <summary>
	/// Forwards clearing of the line dictionary as a single call identified by this object's ids,
	/// then commits. It returns -1.
	/// </summary>
	private long OnLineCameraBlobsClearing(object sender, DictionaryChangeArgs args)
	{
		long oid = -1;
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{
			lock (LockObject)
			{
				GetChannel().LineCameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
			}
		    scope.Commit();
		}
		return oid;
	}

	/// <summary>
	/// Station counterpart of the line add handler, with the same session checks, argument order
	/// and -1 result.
	/// </summary>
	private long OnStationCameraBlobsAdding(object sender, DictionaryChangeArgs args)
	{
long oid = -1;
	using (TransactionScope scope = new TransactionScope(SessionInstance))
	{
		KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> item = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key ;
	 	ValidateObjectSessionInstances(item.Key.Key);
		ValidateObjectSessionInstances(item.Key.Value);
		ValidateObjectSessionInstances(args.Value);
		lock (LockObject)
		{
			GetChannel().StationCameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, item.Key.Key.OID_Long, item.Key.Value.OID_Long, (Int32)item.Value, ((CameraBlob)args.Value).OID_Long);
		}
	    scope.Commit();
	}
		return oid;
	}
	
	/// <summary>
	/// Station counterpart of the line remove handler: key parts only, no session check.
	/// </summary>
	private long OnStationCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
	{
		long oid = -1;
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{
			KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType> item = (KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>)args.Key ;
			lock (LockObject)
			{
				GetChannel().StationCameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, item.Key.Key.OID_Long, item.Key.Value.OID_Long, (Int32)item.Value);
			}
		    scope.Commit();
		}
		return oid;
	}

	/// <summary>
	/// Clears the station collection on the service in one call.
	/// </summary>
	private long OnStationCameraBlobsClearing(object sender, DictionaryChangeArgs args)
	{
		long oid = -1;
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{
			lock (LockObject)
			{
				GetChannel().StationCameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
			}
		    scope.Commit();
		}
		return oid;
	}

	/// <summary>
	/// Add handler for the two-part general dictionary. It checks the camera type and blob against
	/// the session and sends the camera type OID, the vision type as Int32 and the blob OID.
	/// </summary>
	private long OnCameraBlobsAdding(object sender, DictionaryChangeArgs args)
	{
long oid = -1;
	using (TransactionScope scope = new TransactionScope(SessionInstance))
	{
		KeyValuePair<CameraType, BlobVisionType> item = (KeyValuePair<CameraType, BlobVisionType>)args.Key ;
	 	ValidateObjectSessionInstances(item.Key);
		ValidateObjectSessionInstances(args.Value);
		lock (LockObject)
		{
			GetChannel().CameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, item.Key.OID_Long, (Int32)item.Value, ((CameraBlob)args.Value).OID_Long);
		}
	    scope.Commit();
	}
		return oid;
	}
	
	/// <summary>
	/// Removal from the general dictionary sends the camera type OID and the vision type only.
	/// </summary>
	private long OnCameraBlobsRemoving(object sender, DictionaryChangeArgs args)
	{
		long oid = -1;
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{
			KeyValuePair<CameraType, BlobVisionType> item = (KeyValuePair<CameraType, BlobVisionType>)args.Key ;
			lock (LockObject)
			{
				GetChannel().CameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, item.Key.OID_Long, (Int32)item.Value);
			}
		    scope.Commit();
		}
		return oid;
	}

	/// <summary>
	/// Clears the general collection on the service in one call, then commits the scope.
	/// </summary>
	private long OnCameraBlobsClearing(object sender, DictionaryChangeArgs args)
	{
		long oid = -1;
		using (TransactionScope scope = new TransactionScope(SessionInstance))
		{
			lock (LockObject)
			{
				GetChannel().CameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
			}
		    scope.Commit();
		}
		return oid;
	}

    #endregion Collection Delegates

    #region Attributes

    #region Reference Dictionary Properties
    #region Wrapper property and datamember for reference dictionary LineCameraBlobs
    /// <summary>
    /// Created by the internal association and notification constructors, or by the first LoadData.
    /// It stays null until one of these has run.
    /// </summary>
    private
	DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob> _fieldLineCameraBlobs;

	/// <summary>
	/// Returns the field directly with no lazy loading, so it is null before the first load.
	/// Changes made through it go to the service only if the handlers were wired, which is not the
	/// case for resource objects.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the interface of ILineCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant for all Stations in the Line that is associated to this collection.")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.LineCameraBlobCollection_Token1)]   
	[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.StaticObject, PropertyId.LineCameraBlobCollection_Token2)]   
	[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, ObjectStereotype.Enum, PropertyId.LineCameraBlobCollection_Token3)]   
	[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LineCameraBlobCollection_Token4)]   
	[PropertyStereoType(PropertyType.Collection)]
	public DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob> LineCameraBlobs
	{
		get
		{
            return _fieldLineCameraBlobs;
        }
	}


    #endregion Wrapper property and datamember for reference dictionary LineCameraBlobs

    #region Wrapper property and datamember for reference dictionary StationCameraBlobs
    /// <summary>
    /// Station dictionary field, with the same creation rules as the line field.
    /// </summary>
    private
	DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob> _fieldStationCameraBlobs;

	/// <summary>
	/// Returns the station dictionary as stored, null before the first load.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to the interface of IStationCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant only for the Station that is associated to this collection.")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.StationCameraBlobCollection_Token1)]   
	[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.StaticObject, PropertyId.StationCameraBlobCollection_Token2)]   
	[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, ObjectStereotype.Enum, PropertyId.StationCameraBlobCollection_Token3)]   
	[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationCameraBlobCollection_Token4)]   
	[PropertyStereoType(PropertyType.Collection)]
	public DictionaryProxy<KeyValuePair<KeyValuePair<Identity, CameraType>, BlobVisionType>, CameraBlob> StationCameraBlobs
	{
		get
		{
            return _fieldStationCameraBlobs;
        }
	}


    #endregion Wrapper property and datamember for reference dictionary StationCameraBlobs

    #region Wrapper property and datamember for reference dictionary CameraBlobs
    /// <summary>
    /// Two-part dictionary field, with the same creation rules as the other two.
    /// </summary>
    private
	DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> _fieldCameraBlobs;

	/// <summary>
	/// Returns the general dictionary as stored, null before the first load.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("A blob is a large binary file for storing different image types.  Use this property to work with camera images.The blobs stored here are relevant for all Stations and Lines that the associated Component Shape may be downloaded to.")]
	[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
	[Model(true)]
	[CollectionType("CameraType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.CameraBlobCollection_Token1)]   
	[CollectionType("BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Enum, PropertyId.CameraBlobCollection_Token2)]   
	[CollectionType("CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CameraBlobCollection_Token3)]   
	[PropertyStereoType(PropertyType.Collection)]
	public DictionaryProxy<KeyValuePair<CameraType, BlobVisionType>, CameraBlob> CameraBlobs
	{
		get
		{
            return _fieldCameraBlobs;
        }
	}


    #endregion Wrapper property and datamember for reference dictionary CameraBlobs

    #endregion Reference Dictionary Properties
    #endregion Attributes

	/// <summary>
	/// Updates the association of this object to all dependend objects.
	/// </summary>
	protected override void OnUpdatedAssociation()
	{
		// Reports this object's stored association id to the service, using the same liveness
		// check, retry and rethrow rules as the constructors.
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer.OnUpdatedAssociation()");
		}

		int nRetries = 0;
		lock (LockObject)
		{
			while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;

					}
					// _aid is cast to Int32 for the contract. It is set only by the constructors
					// that take an association id, otherwise it keeps whatever value it already
					// holds.
					GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)this._aid);
                    SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("CameraBlobContainer.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

	}

    #region Channel
	/// <summary>
	/// Get the remoting channel to the OIB.SIPLACE Pro Adapter.
	/// </summary>
	/// <returns>
	/// Service Channel is the remote channel.
	/// </returns>
	private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlobContainer GetChannel()
	{
		// The channel is looked up by contract name for this session on every call rather than
		// kept in a field, so each remote operation uses whatever channel the session manager
		// returns at that moment.
		return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlobContainer>("ICameraBlobContainer", SessionInstance);
	}

	/// <summary>
	/// Gives callers that know only IProxy access to the same channel this class uses.
	/// </summary>
	object IProxy.GetProxy()
	{
		return GetChannel();
	}

    #endregion Channel

    #region ProcessNotifications
	/// <summary>
	/// Routes a create notification by association id to the dictionary it belongs to. Ids not
	/// handled here go to the custom hook. The dictionaries must already exist, because the
	/// matching one is called without a null check.
	/// </summary>
	internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
	{
		switch ((AssociationId)notificationCreate.AID_Int)
		{ 
			case AssociationId.CameraBlobContainer_m_spLineCameraBlobs:
			 		_fieldLineCameraBlobs.ProcessCreateNotification(notificationCreate); 
			break;
			case AssociationId.CameraBlobContainer_m_spStationCameraBlobs:
			 		_fieldStationCameraBlobs.ProcessCreateNotification(notificationCreate); 
			break;
			case AssociationId.CameraBlobContainer_m_spCameraBlobs:
			 		_fieldCameraBlobs.ProcessCreateNotification(notificationCreate); 
			break;

			default:
			 OnCustomProcessCreateNotification(notificationCreate);
			 break;
		}
	}

	/// <summary>
	/// Offers the deleted OID to the line, station and general dictionaries in that order and stops
	/// at the first that handles it. Only when none does is the custom hook asked.
	/// </summary>
	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	{
		if (_fieldLineCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			return true;
		}

		if (_fieldStationCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			return true;
		}

		if (_fieldCameraBlobs.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
		{
			return true;
		}
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}

	/// <summary>
	/// No packet is handled by generated code here; every packet is passed to the custom hook in
	/// order.
	/// </summary>
	internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
	{
		foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
		{
			OnCustomProcessUpdateNotification(packet);
		}
    }
    #endregion ProcessNotifications

    #region FindObject Support

	/// <summary>
    /// Find a child object.
    /// </summary>
    /// <param name="nOid">The oid of the child object to find.</param>
    /// <returns>The found object</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObject(Int32 nOid)
	{
        // The Int32 OID is widened to long with no loss, so both overloads find the same objects.
        return FindObject((Int64) nOid);
    }

	/// <summary>
    /// Find a child object.
    /// </summary>
    /// <param name="nOid">The oid of the child object to find.</param>
    /// <returns>The found object</returns>
	public override IObject FindObject(long nOid)
	{
		// Wraps the shallow search with logging. The finally block logs the outcome even when the
		// search throws, in which case ret is still null and "did not find" is logged before the
		// exception continues.
		IObject ret = null;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObject({0})", nOid, OID_Long);
		}
		try
		{
			ret = InternalFindObject(nOid);
			return ret;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (ret != null)
			{
				Logger.DoLog("CameraBlobContainer[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("CameraBlobContainer[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
	}
	
	/// <summary>
    /// Find an object deep down the hierarchy.
    /// </summary>
    /// <param name="nOid">The oid of the object to find.</param>
    /// <returns>The found object</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObjectDeep(Int32 nOid)
	{
        return FindObjectDeep((Int64) nOid);
    }

	/// <summary>
    /// Find an object deep down the hierarchy.
    /// </summary>
    /// <param name="nOid">The oid of the object to find.</param>
    /// <returns>The found object</returns>
	public override IObject FindObjectDeep(long nOid)
	{
		// Logging wrapper around the deep search, with the same outcome logging in finally as
		// FindObject.
		IObject ret = null;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObjectDeep({0})", nOid, OID_Long);
		}
		try
		{
			ret = InternalFindObjectDeep(nOid);
			return ret;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (ret != null)
			{
				Logger.DoLog("CameraBlobContainer[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("CameraBlobContainer[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}
		}
	}

	/// <summary>
    /// Get a collection of all loaded objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Set true to only include the instances that are loaded</param>
    /// <param name="nHierarchyLevel">The current hierarchy level</param>
    /// <param name="dictServerObjects">Reference to the collection which is building</param>
	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
     {
	    // The null check runs before anything else because the finally block reads
	    // dictServerObjects.Count.
	    if (dictServerObjects == null)
	    {
		    throw new ArgumentNullException("dictServerObjects");
	    }

        if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
		}

	    try
	    {
           // The starting hierarchy level is passed through as given. The internal method
           // increments it before visiting the dictionaries.
           InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	    }
        catch (Exception ex)
        {
            Logger.DoLog("CameraBlobContainer.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
        finally
		{
			Logger.DoLog("CameraBlobContainer[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
		}
     }

	/// <summary>
    /// Get a collection of all loaded non server (sub) objects.
    /// </summary>
    /// <param name="childObjects">Reference to the collection which is building</param>
	public override void GetChildSubObjects(List<IObject> childObjects)
     {
	    // Null is rejected up front, because the internal method adds this object to the list
	    // straight away.
	    if (childObjects == null)
	    {
		    throw new ArgumentNullException("childObjects");
	    }
	    try
	    {
           InternalGetChildSubObjects(childObjects);
	    }
        catch (Exception ex)
        {
            Logger.DoLog("CameraBlobContainer.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
        }
     }
    /// <summary>
    /// Find a server object
    /// </summary>
    /// <param name="nServerObjectId">The server object id of the service instance</param>
    /// <returns>Found IObject instance.</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindServerObject(Int32 nServerObjectId)
	{
        return FindServerObject((Int64) nServerObjectId);
    }

    /// <summary>
    /// Find a server object
    /// </summary>
    /// <param name="nServerObjectId">The server object id of the service instance</param>
    /// <returns>Found IObject instance.</returns>
	public override IObject FindServerObject(long nServerObjectId)
	{
		// Logging wrapper around the server-object search, which looks only inside the
		// dictionaries and never matches this object itself.
		IObject ret = null;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		}
		try
		{
			ret = InternalFindServerObject(nServerObjectId);
			return ret;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (ret != null)
			{
				Logger.DoLog("CameraBlobContainer[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
			}
			else
			{
				Logger.DoLog("CameraBlobContainer[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}
	}

	/// <summary>
    /// Determines whether the specified Child Object is referenced by the hierarchy starting at this DAO.
    /// </summary>
    /// <param name="nOid">Object Id to search for.</param>
    /// <returns>Returns true if the Child Object is referenced by a DAO in the hierarchy starting at this DAO</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool IsReferencedInHierarchy(Int32 nOid)
	{
        return IsReferencedInHierarchy((Int64) nOid);
    }

	/// <summary>
    /// Determines whether the specified Child Object is referenced by the hierarchy starting at this DAO.
    /// </summary>
    /// <param name="nOid">Object Id to search for.</param>
    /// <returns>Returns true if the Child Object is referenced by a DAO in the hierarchy starting at this DAO</returns>
	public override bool IsReferencedInHierarchy(long nOid)
	{
		// bRet starts false, so when the search throws, the finally block logs false before the
		// exception continues.
		bool bRet = false;
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting CameraBlobContainer[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
		}
		try
		{
			bRet = InternalIsReferencedInHierarchy(nOid);
			return bRet;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			Logger.DoLog("CameraBlobContainer[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, OID_Long);
		}
	}

    #endregion FindObject Support

    #region Undo Support
    /// <summary>
    /// Only the first property of the operation is undone. The custom hook receives its id and
    /// current value, and whatever it returns is written back into that same property.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
        UndoProperty undoProperty = operation[0];
        PropertyId propertyId = undoProperty.Id;
        Object obj = undoProperty.Value;
        obj = OnCustomUndo(propertyId, obj);
        undoProperty.Value = obj;
    }

    #endregion Undo Support


	#region FindObject Support

	/// <summary>
    /// Find object without using UnsafeAddRef.
    /// </summary>
    /// <param name="nOid">The OID.</param>
    /// <returns>The found object or null.</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObject(Int32 nOid)
	{
        return InternalFindObject((Int64) nOid);
    }

	/// <summary>
    /// Find object without using UnsafeAddRef.
    /// </summary>
    /// <param name="nOid">The OID.</param>
    /// <returns>The found object or null.</returns>
	public override IObject InternalFindObject(long nOid)
	{
		try
		{
			// The search order is this object, then each dictionary's own OID, then the contents
			// of that dictionary, then the custom hook. For example, with an OID held only in the
			// station dictionary, the line search returns null and the station search returns the
			// match.
			if (OID_Long == nOid)
			{
				return this;
			}

			IObject nRet = null;
			if (_fieldLineCameraBlobs != null)
			{
				if (_fieldLineCameraBlobs.OID_Long == nOid)
				{
					return _fieldLineCameraBlobs;
				}
				// A dictionary that is still null is skipped, so searching before the first load
				// falls straight through to the custom hook.
				nRet = ((InternalIObject)_fieldLineCameraBlobs).InternalFindObject(nOid);
				if (nRet != null)
				{
					return nRet;
				}
			}
			if (_fieldStationCameraBlobs != null)
			{
				if (_fieldStationCameraBlobs.OID_Long == nOid)
				{
					return _fieldStationCameraBlobs;
				}
				nRet = ((InternalIObject)_fieldStationCameraBlobs).InternalFindObject(nOid);
				if (nRet != null)
				{
					return nRet;
				}
			}
			if (_fieldCameraBlobs != null)
			{
				if (_fieldCameraBlobs.OID_Long == nOid)
				{
					return _fieldCameraBlobs;
				}
				nRet = ((InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
				if (nRet != null)
				{
					return nRet;
				}
			}
			nRet = OnInternalFindObject(nOid);
			return nRet;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}
	

	/// <summary>
    /// Find object without using UnsafeAddRef.
    /// </summary>
    /// <param name="nOid">The OID.</param>
    /// <returns>The found object or null.</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObjectDeep(Int32 nOid)
	{
        return InternalFindObjectDeep((Int64) nOid);
    }

	/// <summary>
    /// Find object without using UnsafeAddRef.
    /// </summary>
    /// <param name="nOid">The OID.</param>
    /// <returns>The found object or null.</returns>
	public override IObject InternalFindObjectDeep(long nOid)
	{
		try
		{
			IObject nRet = null;
			// Same order as the shallow search, but each dictionary is asked for a deep search, so
			// matches further down its hierarchy are found too.
			if (OID_Long == nOid)
			{
				return this;
			}
			if (_fieldLineCameraBlobs != null)
			{
				if (_fieldLineCameraBlobs.OID_Long == nOid)
				{
					return _fieldLineCameraBlobs;
				}
				nRet = ((InternalIObject)_fieldLineCameraBlobs).InternalFindObjectDeep(nOid);
				if (nRet != null)
				{
					return nRet;
				}
			}
			if (_fieldStationCameraBlobs != null)
			{
				if (_fieldStationCameraBlobs.OID_Long == nOid)
				{
					return _fieldStationCameraBlobs;
				}
				nRet = ((InternalIObject)_fieldStationCameraBlobs).InternalFindObjectDeep(nOid);
				if (nRet != null)
				{
					return nRet;
				}
			}
			if (_fieldCameraBlobs != null)
			{
				if (_fieldCameraBlobs.OID_Long == nOid)
				{
					return _fieldCameraBlobs;
				}
				nRet = ((InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
				if (nRet != null)
				{
					return nRet;
				}
			}
			nRet = OnInternalFindObjectDeep(nOid);
			return nRet;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}
	/// <summary>
    /// Find the service instance by service object id.
    /// </summary>
    /// <param name="nServerObjectId">The server object id of the service instance</param>
    /// <returns>The found object or null.</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindServerObject(Int32 nServerObjectId)
	{
        return InternalFindServerObject((Int64) nServerObjectId);
    }

    /// <summary>
    /// Find the service instance by service object id.
    /// </summary>
    /// <param name="nServerObjectId">The server object id of the service instance</param>
    /// <returns>The found object or null.</returns>
	public override IObject InternalFindServerObject(long nServerObjectId)
	{
		try
		{
			// Unlike the OID searches, this object and the dictionaries' own ids are never
			// compared; only the dictionaries' contents and the custom hook can match.
			IObject ret = null;
			if (_fieldLineCameraBlobs != null)
			{
				ret = ((InternalIObject)_fieldLineCameraBlobs).InternalFindServerObject(nServerObjectId);
				if (ret != null)
				{
					return ret;
				}
			}
			if (_fieldStationCameraBlobs != null)
			{
				ret = ((InternalIObject)_fieldStationCameraBlobs).InternalFindServerObject(nServerObjectId);
				if (ret != null)
				{
					return ret;
				}
			}
			if (_fieldCameraBlobs != null)
			{
				ret = ((InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
				if (ret != null)
				{
					return ret;
				}
			}
			ret = OnInternalFindServerObject(nServerObjectId);
			return ret;
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
    /// List all loaded objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Set true to only include the instances that are loaded</param>
    /// <param name="nHierarchyLevel">The current hierarchy level</param>
    /// <param name="dictServerObjects">The input list</param>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
	{
		try
		{
			// The level is raised once before the dictionaries are visited, so all three see the
			// same level. Called with 0, each dictionary and the custom hook receive 1.
			nHierarchyLevel++;
			// Resource dictionaries are skipped, so their server objects are not collected from
			// here.
			if ((null != _fieldLineCameraBlobs) && (!_fieldLineCameraBlobs.IsResourceObject))
			{
				((InternalIObject)_fieldLineCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			if ((null != _fieldStationCameraBlobs) && (!_fieldStationCameraBlobs.IsResourceObject))
			{
				((InternalIObject)_fieldStationCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}

			if ((null != _fieldCameraBlobs) && (!_fieldCameraBlobs.IsResourceObject))
			{
				((InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}


			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}


	/// <summary>
    /// List all loaded  (sub) objects.
    /// </summary>
    /// <param name="childObjects">The input list</param>
	public override void InternalGetChildSubObjects(List<IObject> childObjects)
	{
		try
		{
			// This object goes into the list first, followed by the entries of each dictionary
			// that is neither a resource nor a named object.
			childObjects.Add(this);
			if ((null != _fieldLineCameraBlobs) && (!_fieldLineCameraBlobs.IsResourceObject) && (!_fieldLineCameraBlobs.IsNamedObject))
			{
				((InternalIObject)_fieldLineCameraBlobs).InternalGetChildSubObjects(childObjects);
			}

			if ((null != _fieldStationCameraBlobs) && (!_fieldStationCameraBlobs.IsResourceObject) && (!_fieldStationCameraBlobs.IsNamedObject))
			{
				((InternalIObject)_fieldStationCameraBlobs).InternalGetChildSubObjects(childObjects);
			}

			if ((null != _fieldCameraBlobs) && (!_fieldCameraBlobs.IsResourceObject) && (!_fieldCameraBlobs.IsNamedObject))
			{
				((InternalIObject)_fieldCameraBlobs).InternalGetChildSubObjects(childObjects);
			}


			OnInternalGetChildSubObjects(childObjects);
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}
	/// <summary>
    /// Determines whether the specified Child Object is referenced by the hierarchy starting at this DAO.
    /// </summary>
    /// <param name="nOid">Object Id to search for.</param>
    /// <returns>Returns true if the Child Object is referenced by a DAO in the hierarchy starting at this DAO</returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool InternalIsReferencedInHierarchy(Int32 nOid)
	{
        return InternalIsReferencedInHierarchy((Int64) nOid);
    }

	/// <summary>
    /// Determines whether the specified Child Object is referenced by the hierarchy starting at this DAO.
    /// </summary>
    /// <param name="nOid">Object Id to search for.</param>
    /// <returns>Returns true if the Child Object is referenced by a DAO in the hierarchy starting at this DAO</returns>
	public override bool InternalIsReferencedInHierarchy(long nOid)
	{
		try
		{
			// Returns true on the first match, in the same order as InternalFindObject. When
			// nothing matches, the custom hook decides.
			if (OID_Long == nOid)
			{
				return true;
			}
			if (_fieldLineCameraBlobs != null)
			{
				if (_fieldLineCameraBlobs.OID_Long == nOid)
				{
					return true;
				}
				// A match anywhere below a dictionary counts, not only among its direct entries.
				if (((InternalIObject)_fieldLineCameraBlobs).InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}
			}
			if (_fieldStationCameraBlobs != null)
			{
				if (_fieldStationCameraBlobs.OID_Long == nOid)
				{
					return true;
				}
				if (((InternalIObject)_fieldStationCameraBlobs).InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}
			}
			if (_fieldCameraBlobs != null)
			{
				if (_fieldCameraBlobs.OID_Long == nOid)
				{
					return true;
				}
				if (((InternalIObject)_fieldCameraBlobs).InternalIsReferencedInHierarchy(nOid))
				{
					return true;
				}
			}
			return OnInternalIsReferencedInHierarchy(nOid);
		}
		catch (Exception ex)
		{
			Logger.DoLog("CameraBlobContainer.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}
	#endregion FindObject Support

}
}
