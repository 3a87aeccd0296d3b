/*
 * Client-side proxy for a container of camera blobs, which it keeps in step with a remote service
 * through a channel that the session supplies. Incoming data contracts go through LoadData, which
 * builds three dictionaries on first load and reconciles them entry by entry afterwards. When a
 * caller edits a dictionary, it raises Adding, Removing or Clearing events; the handlers forward
 * each change to the service inside a transaction scope. The constructors, Reload and
 * OnUpdatedAssociation share one retry loop, which probes the service while it is marked down and
 * otherwise makes a single call and stops. Server notifications and OID lookups visit the line,
 * station and general blob dictionaries in that order, then fall back to custom hooks.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Shared;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Declaration of the Class CameraBlobContainer
  /// </summary>
  [Serializable]
  public sealed class CameraBlobContainer : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Entries are keyed by an identity, a camera type and a vision type. The field is null until a
    /// constructor or the first LoadData creates it, so every search and traversal method below
    /// checks for null before using it.
    /// </summary>
    private DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob> _fieldLineCameraBlobs;
    /// <summary>
    /// Has the same three-part key shape as the line dictionary but a separate association id. Its
    /// change handlers call the Station* operations on the channel, so the two dictionaries are
    /// never mixed on the server.
    /// </summary>
    private DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob> _fieldStationCameraBlobs;
    /// <summary>
    /// Keyed only by camera type and vision type, with no identity part. Its own reconcile helper
    /// and its own channel operations therefore take one fewer key value than the other two
    /// dictionaries.
    /// </summary>
    private DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>, CameraBlob> _fieldCameraBlobs;

    /// <summary>
    /// Runs after serialization has rebuilt the fields. It binds this object to the session used
    /// for deserialization, puts resource objects back into the static cache, and then restores
    /// parent links of the contained objects.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // This must run first, because the null check below reads _session; if no initializing
      // session is set, the cache registration is skipped.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects are put in the static non-server cache, keyed by their OID; other
      // objects stay out of it here.
      if ((_session != null) && (IsResourceObject))
      {
        //Add to resource cache...
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      // Runs whether or not the cache step ran, so parent references are restored for every
      // deserialized instance.
      SetParentsAfterDeserialization();
    }


    /// <summary>
    /// Default CameraBlobContainer Constructor
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use CameraBlobContainer(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public CameraBlobContainer()
    {
      #region Write Diagnostic information to Log file

      // The constructor creates a new container on the service with Create() and loads the
      // returned data. If the loop ends because retryAttempts reached the session's limit, nothing
      // has been loaded and the three dictionary fields are still null.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("CameraBlobContainer()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer()");
        }

        #endregion

        // Only the helper calls change this counter, through ref; the successful path leaves the
        // loop with break. The loop therefore ends either on success or after the helpers have
        // advanced the counter to MaxNumberOfRetryAttempts.
        int retryAttempts = 0;
        // The whole retry sequence runs under the object's lock, so it cannot interleave with
        // LoadData or the change handlers on the same instance.
        lock (LockObject)
        {
          while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the service is marked down and the session is not initializing, each pass
              // only probes the service and makes no Create call. The probe receives the counter,
              // so repeated failed probes also use up attempts.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              }
              else
              {
                // A single remote call returns the data contract of the newly created container,
                // which LoadData then maps into this proxy.
                Contracts.Data.Business.Objects.CameraBlobContainer dataObj = GetChannel().Create();
                LoadData(dataObj);
                // Marking the service alive after a successful round trip lets later calls skip
                // the probe branch.
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException exc)
            {
              // WCF communication failures are passed to the helper with the counter. Unless the
              // helper throws, the loop tries again.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (SocketException exc)
            {
              // Socket failures are handled exactly like communication failures.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (Exception ex)
            {
              // Any other exception is logged and rethrown unchanged, which ends construction at
              // once without further retries.
              Logger.DoLog("CameraBlobContainer(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    //
    // Summary:
    //     Default CameraBlobContainer Constructor
    //
    // Parameters:
    //   session: Session object to be used for all SPI communictation
    public CameraBlobContainer(Session session)
      : base(session)
    {
      #region Write Diagnostic information to Log file

      // Same retry-and-create sequence as the parameterless constructor. It runs against the
      // session handed to the base constructor, so a process that talks to several adapters can
      // choose which one creates the object.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("CameraBlobContainer(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer(ProxyArch.Session session)");
        }

        #endregion

        int retryAttempts = 0;
        lock (LockObject)
        {
          while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // Same probe-only branch as above: it is taken while the service is marked down and
              // the session is not initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              }
              else
              {
                // Create is sent through the channel that belongs to the session given to this
                // constructor.
                Contracts.Data.Business.Objects.CameraBlobContainer dataObj = GetChannel().Create();
                LoadData(dataObj);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException exc)
            {
              // Failures go to the helper together with the explicit session, so its retry
              // bookkeeping is kept per session.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (Exception ex)
            {
              // Non-communication errors are logged under this constructor's name and rethrown.
              Logger.DoLog("CameraBlobContainer(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref = "CameraBlobContainer" /> class.
    /// </summary>
    internal CameraBlobContainer(Contracts.Data.Business.Objects.CameraBlobContainer data, IObject parent, Session session)
      : base(session)
    {
      // Wraps data the caller already holds, without a service call. The parent is set before
      // LoadData, and the object is added to the parent's sub-object cache only after loading has
      // finished.
      SetParent(parent, false, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref = "CameraBlobContainer" /> class.
    /// </summary>
    internal CameraBlobContainer(Contracts.Data.Business.Objects.CameraBlobContainer data, IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      // _aid is stored after LoadData. It records which association of the parent holds this
      // object, and OnUpdatedAssociation later sends it to the service as an int.
      SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Initializes a new instance of the <see cref = "CameraBlobContainer" /> class.
    /// </summary>
    internal CameraBlobContainer(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
      : base(session, notificationCreate)
    {
      // Built from a create notification rather than from a data contract. It applies any attached
      // update, creates all three dictionaries empty with their change handlers wired, and marks
      // the object loaded without fetching anything.
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.CameraBlobContainer);
      // ProcessUpdateNotification runs before the dictionary fields are assigned. That is safe
      // because it only hands packets to the custom hook and never touches the dictionaries.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      // The rights list for a dictionary has as many entries as its key has parts, here three for
      // identity, camera type and vision type. Every entry is false.
      List<bool> lineCameraBlobsAccessRights = new List<bool>();
      lineCameraBlobsAccessRights.Add(false);
      lineCameraBlobsAccessRights.Add(false);
      lineCameraBlobsAccessRights.Add(false);

      // Passing the association id ties this dictionary to the line-blob association. Without the
      // handlers wired below, edits made by callers would stay local and never reach the service.
      _fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
        SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs
        , false // Set on server
        , lineCameraBlobsAccessRights);

      // Each handler makes exactly one matching channel call, so these three subscriptions are
      // what keep server and proxy in step for this dictionary.
      _fieldLineCameraBlobs.DictionaryAdding += OnLineCameraBlobsAdding;
      _fieldLineCameraBlobs.DictionaryRemoving += OnLineCameraBlobsRemoving;
      _fieldLineCameraBlobs.DictionaryClearing += OnLineCameraBlobsClearing;

      // Three entries, again matching the three key parts of the station dictionary.
      List<bool> stationCameraBlobsAccessRights = new List<bool>();
      stationCameraBlobsAccessRights.Add(false);
      stationCameraBlobsAccessRights.Add(false);
      stationCameraBlobsAccessRights.Add(false);

      _fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
        SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs
        , false // Set on server
        , stationCameraBlobsAccessRights);

      // The station handlers mirror the line handlers but call the Station* channel operations.
      _fieldStationCameraBlobs.DictionaryAdding += OnStationCameraBlobsAdding;
      _fieldStationCameraBlobs.DictionaryRemoving += OnStationCameraBlobsRemoving;
      _fieldStationCameraBlobs.DictionaryClearing += OnStationCameraBlobsClearing;

      // Only two entries, because this dictionary's key has two parts: camera type and vision
      // type.
      List<bool> cameraBlobsAccessRights = new List<bool>();
      cameraBlobsAccessRights.Add(false);
      cameraBlobsAccessRights.Add(false);

      _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>, CameraBlob>(
        SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs
        , false // Set on server
        , cameraBlobsAccessRights);

      // These wire the general blob dictionary to the CameraBlobs_* channel operations.
      _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
      _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
      _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;

      // No LoadData call happens on this path. The object counts as loaded with empty
      // dictionaries, and later notifications or edits fill them.
      IsLoaded = true;
      // Registration happens last, so the parent's sub-object cache only ever sees a fully wired
      // instance.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Use this constructor only when creating a new CameraBlobContainer and you are not using a "create notification"
    /// Initializes a new instance of the <see cref = "CameraBlobContainer" /> class.
    /// </summary>
    internal CameraBlobContainer(IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      // Same setup as the notification constructor but without applying an update, and it also
      // records the association id. Use it only for a brand-new object that has no create
      // notification.
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.CameraBlobContainer);
      // Rights list for the line dictionary: three false entries, one per key part.
      List<bool> cone = new List<bool>();
      cone.Add(false);
      cone.Add(false);
      cone.Add(false);

      _fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
        SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs
        , false // Set on server
        , cone);

      _fieldLineCameraBlobs.DictionaryAdding += OnLineCameraBlobsAdding;
      _fieldLineCameraBlobs.DictionaryRemoving += OnLineCameraBlobsRemoving;
      _fieldLineCameraBlobs.DictionaryClearing += OnLineCameraBlobsClearing;

      // Rights list for the station dictionary, with the same three-entry shape.
      List<bool> ctwo = new List<bool>();
      ctwo.Add(false);
      ctwo.Add(false);
      ctwo.Add(false);

      _fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
        SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs
        , false // Set on server
        , ctwo);

      _fieldStationCameraBlobs.DictionaryAdding += OnStationCameraBlobsAdding;
      _fieldStationCameraBlobs.DictionaryRemoving += OnStationCameraBlobsRemoving;
      _fieldStationCameraBlobs.DictionaryClearing += OnStationCameraBlobsClearing;

      // Rights list for the general dictionary: two entries for its two-part key.
      List<bool> cthree = new List<bool>();
      cthree.Add(false);
      cthree.Add(false);

      _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>, CameraBlob>(
        SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs
        , false // Set on server
        , cthree);

      _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
      _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
      _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
      // The association id is set before IsLoaded and before cache registration, so it is already
      // in place when other code first finds the object.
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // The type test with as means that a null argument, or data of any other contract type, is
      // silently ignored and nothing is loaded.
      Contracts.Data.Business.Objects.CameraBlobContainer cameraBlobcontainerdata = data as Contracts.Data.Business.Objects.CameraBlobContainer;
      if (cameraBlobcontainerdata != null)
      {
        LoadData(cameraBlobcontainerdata);
      }
    }

    /// <summary>
    /// Loads the data of the object.
    /// </summary>
    /// <param name="data">Contains the information to be loaded</param>
    internal void LoadData(Contracts.Data.Business.Objects.CameraBlobContainer data)
    {
      // Runs entirely under the lock. Each dictionary is either created and filled, if still null,
      // or reconciled in place: keys present in the data are added, or replaced when the resolved
      // value is a different instance; keys the helper reports as stale are removed afterwards;
      // and a null data collection clears the dictionary. Every change uses the AddInternal,
      // RemoveInternal and ClearInternal methods.
      lock (LockObject)
      {
        // The log line is written before the early return, so it also appears for resource objects
        // whose load is skipped.
        Logger.DoLog("Loading CameraBlobContainer with OID: {0}", data.OID_Long);
        // Do not reload resource objects which are already loaded
        if ((IsLoaded == true) && (IsResourceObject))
        {
          // Leaving here keeps IsLoaded true and skips the OID mapping, cache registration and
          // OnLoadDataComplete, so such an object keeps its current contents.
          return;
        }

        // IsLoaded stays false until the last step. If anything below throws, the flag stays
        // false, because nothing resets it on the exception path.
        IsLoaded = false;

        // MapOids can supply a replacement for a negative OID. For example, if it maps -5 to 1234,
        // data.OID_Long is overwritten with 1234, so both the contract object and this proxy carry
        // 1234. Negative OIDs with no entry, and all non-negative OIDs, are kept as they are.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The OID is set before the base load and before the cache call below, because the cache
        // entry is keyed by OID_Long.
        SetOid(data.OID_Long);
        base.LoadData(data);
        // The object is registered under its final, possibly remapped, OID.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        // Update LineCameraBlobs property
        if (_fieldLineCameraBlobs == null)
        {
          // This rights list is used only when the dictionary is first created here; an existing
          // dictionary keeps its own.
          List<bool> LineCameraBlobsDictionaryLoadingRights = new List<bool>();
          LineCameraBlobsDictionaryLoadingRights.Add(false);
          LineCameraBlobsDictionaryLoadingRights.Add(false);
          LineCameraBlobsDictionaryLoadingRights.Add(false);
          // A resource object gets a dictionary with no association id and no handlers attached,
          // so this class forwards none of the edits made to it.
          if (IsResourceObject)
          {
            _fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
              SessionInstance, this, false, LineCameraBlobsDictionaryLoadingRights);
          }
          else
          {
            // A non-resource object gets the same association-bound dictionary and handlers that
            // the constructors create.
            _fieldLineCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
              SessionInstance, this, AssociationId.CameraBlobContainer_m_spLineCameraBlobs
              , false // Set on server
              , LineCameraBlobsDictionaryLoadingRights);

            _fieldLineCameraBlobs.DictionaryAdding += OnLineCameraBlobsAdding;
            _fieldLineCameraBlobs.DictionaryRemoving += OnLineCameraBlobsRemoving;
            _fieldLineCameraBlobs.DictionaryClearing += OnLineCameraBlobsClearing;
          }

          // A null line collection in the data leaves the new dictionary empty.
          if (data.LineCameraBlobs_Int != null)
          {
            // Each data entry nests its key three deep. kvp.Key.Key.Key is the identity,
            // kvp.Key.Key.Value the camera type and kvp.Key.Value the vision type as an int. Each
            // part is turned into its proxy counterpart before the proxy key is rebuilt.
            foreach (KeyValuePair<KeyValuePair<KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, int>, Contracts.Data.Business.Objects.CameraBlob> kvp in data.LineCameraBlobs_Int)
            {
              // The identity is resolved through the session's identity cache rather than built
              // directly from the contract.
              Identity identityKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
              Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType valueCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, kvp.Key.Key.Value);
              // The int is cast to the enum without a range check, so any integer the data carries
              // is accepted as a key part.
              BlobVisionType keyEnum = (BlobVisionType)kvp.Key.Value;
              Contracts.Data.Business.Objects.CameraBlob valueCameraBlob = kvp.Value;
              // The blob proxy is obtained with this dictionary as its parent and the line
              // association id, which links it to this collection.
              CameraBlob cameraBlobObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, valueCameraBlob, _fieldLineCameraBlobs, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);
              _fieldLineCameraBlobs.AddInternal(new KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>(new KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(identityKey, valueCameraType), keyEnum), cameraBlobObj, -1L);
            }
          }
        }
        else
        {
          //Remove the object from the Dictionary which is not used anymore
          if (data.LineCameraBlobs_Int != null)
          {
            // Stale keys are collected from the current dictionary and the incoming data before
            // anything changes. The removals are applied only after all additions and
            // replacements.
            List<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>> removeItemList =
              CollectionHelper.GetItemsToBeRemoved3<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType, CameraBlob, Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.CameraType, int, Contracts.Data.Business.Objects.CameraBlob>(ref _fieldLineCameraBlobs, data.LineCameraBlobs_Int);
            // Each incoming entry is resolved into proxy objects in the same way as in the
            // fresh-build path above.
            foreach (KeyValuePair<KeyValuePair<KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, int>, Contracts.Data.Business.Objects.CameraBlob> kvp in data.LineCameraBlobs_Int)
            {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identityKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
              Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType valueCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, kvp.Key.Key.Value);
              BlobVisionType keyEnum = (BlobVisionType)kvp.Key.Value;
              Contracts.Data.Business.Objects.CameraBlob valueCameraBlob = kvp.Value;
              CameraBlob cameraBlobObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, valueCameraBlob, _fieldLineCameraBlobs, AssociationId.CameraBlobContainer_m_spLineCameraBlobs, false);

              // The rebuilt proxy key is used both for the lookup and for any add or replace that
              // follows.
              KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, CameraType>, BlobVisionType>(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, CameraType>(identityKey, valueCameraType), keyEnum);

              // The containment test is done once and reused by both branches below.
              bool fieldContainsKey = _fieldLineCameraBlobs.ContainsKey(key);
              // For an existing key, nothing happens when the resolved blob is the same instance.
              // For example, if key (I, C, V) holds blob A and the data resolves to A again, the
              // entry is left alone; if it resolves to B, A's entry is removed and B is added.
              if ((fieldContainsKey) && (!ReferenceEquals(cameraBlobObj, _fieldLineCameraBlobs[key])))
              {
                _fieldLineCameraBlobs.RemoveInternal(key);
                _fieldLineCameraBlobs.AddInternal(key, cameraBlobObj, -1L);
              }
              else if (!fieldContainsKey)
              {
                // Keys that are not in the dictionary yet are simply added.
                _fieldLineCameraBlobs.AddInternal(key, cameraBlobObj, -1L);
              }
            }

            // Removing after the adds means a key reported as stale is dropped even if an earlier
            // step touched it.
            foreach (KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType> keyKvp in removeItemList)
            {
              _fieldLineCameraBlobs.RemoveInternal(keyKvp);
            }
          }
          else
          {
            // When the data carries no line collection at all, every existing entry is cleared.
            _fieldLineCameraBlobs.ClearInternal();
          }
        }

        // Update StationCameraBlobs property
        {
          // Same create-or-reconcile logic as for the line dictionary, applied to the station
          // dictionary with its own association id and handlers.
          if (_fieldStationCameraBlobs == null)
          {
            List<bool> StationCameraBlobsDictionaryLoadingRights = new List<bool>();
            StationCameraBlobsDictionaryLoadingRights.Add(false);
            StationCameraBlobsDictionaryLoadingRights.Add(false);
            StationCameraBlobsDictionaryLoadingRights.Add(false);
            if (IsResourceObject)
            {
              _fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
                SessionInstance, this, false, StationCameraBlobsDictionaryLoadingRights);
            }
            else
            {
              _fieldStationCameraBlobs = new DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob>(
                SessionInstance, this, AssociationId.CameraBlobContainer_m_spStationCameraBlobs
                , false // Set on server
                , StationCameraBlobsDictionaryLoadingRights);

              _fieldStationCameraBlobs.DictionaryAdding += OnStationCameraBlobsAdding;
              _fieldStationCameraBlobs.DictionaryRemoving += OnStationCameraBlobsRemoving;
              _fieldStationCameraBlobs.DictionaryClearing += OnStationCameraBlobsClearing;
            }

            // A null station collection leaves the newly created dictionary empty.
            if (data.StationCameraBlobs_Int != null)
            {
              foreach (KeyValuePair<KeyValuePair<KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, int>, Contracts.Data.Business.Objects.CameraBlob> kvp in data.StationCameraBlobs_Int)
              {
                Identity identityKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType valueCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, kvp.Key.Key.Value);
                BlobVisionType keyEnum = (BlobVisionType)kvp.Key.Value;
                Contracts.Data.Business.Objects.CameraBlob valueCameraBlob = kvp.Value;
                CameraBlob cameraBlobObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, valueCameraBlob, _fieldStationCameraBlobs, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);
                _fieldStationCameraBlobs.AddInternal(new KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>(new KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(identityKey, valueCameraType), keyEnum), cameraBlobObj, -1L);
              }
            }
          }
          else
          {
            //Remove the object from the Dictionary which is not used anymore
            if (data.StationCameraBlobs_Int != null)
            {
              // The same three-part removal helper is used, here against the station dictionary
              // and its data.
              List<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>> removeItemList =
                CollectionHelper.GetItemsToBeRemoved3<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType, CameraBlob, Contracts.Data.Architecture.Objects.Identity, Contracts.Data.Business.Objects.CameraType, int, Contracts.Data.Business.Objects.CameraBlob>(ref _fieldStationCameraBlobs, data.StationCameraBlobs_Int);
              foreach (KeyValuePair<KeyValuePair<KeyValuePair<Contracts.Data.Architecture.Objects.Identity, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType>, int>, Contracts.Data.Business.Objects.CameraBlob> kvp in data.StationCameraBlobs_Int)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity identityKey = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(kvp.Key.Key.Key);
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType valueCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, kvp.Key.Key.Value);
                BlobVisionType keyEnum = (BlobVisionType)kvp.Key.Value;
                Contracts.Data.Business.Objects.CameraBlob valueCameraBlob = kvp.Value;
                CameraBlob cameraBlobObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, valueCameraBlob, _fieldStationCameraBlobs, AssociationId.CameraBlobContainer_m_spStationCameraBlobs, false);

                KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, CameraType>, BlobVisionType> key = new KeyValuePair<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, CameraType>, BlobVisionType>(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity, CameraType>(identityKey, valueCameraType), keyEnum);

                // Entries are replaced only when the resolved blob is a different instance,
                // exactly as for the line dictionary.
                bool fieldContainsKey = _fieldStationCameraBlobs.ContainsKey(key);
                if ((fieldContainsKey) && (!ReferenceEquals(cameraBlobObj, _fieldStationCameraBlobs[key])))
                {
                  _fieldStationCameraBlobs.RemoveInternal(key);
                  _fieldStationCameraBlobs.AddInternal(key, cameraBlobObj, -1L);
                }
                else if (!fieldContainsKey)
                {
                  _fieldStationCameraBlobs.AddInternal(key, cameraBlobObj, -1L);
                }
              }

              foreach (KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType> keyKvp in removeItemList)
              {
                _fieldStationCameraBlobs.RemoveInternal(keyKvp);
              }
            }
            else
            {
              // A missing station collection in the data clears the dictionary.
              _fieldStationCameraBlobs.ClearInternal();
            }
          }
        }

        // Update CameraBlobs property
        {
          // Two-part-key variant. There is no identity lookup, and it uses a different helper to
          // find stale keys.
          if (_fieldCameraBlobs == null)
          {
            List<bool> CameraBlobsDictionaryLoadingRights = new List<bool>();
            CameraBlobsDictionaryLoadingRights.Add(false);
            CameraBlobsDictionaryLoadingRights.Add(false);
            if (IsResourceObject)
            {
              _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>, CameraBlob>(
                SessionInstance, this, false, CameraBlobsDictionaryLoadingRights);
            }
            else
            {
              _fieldCameraBlobs = new DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>, CameraBlob>(
                SessionInstance, this, AssociationId.CameraBlobContainer_m_spCameraBlobs
                , false // Set on server
                , CameraBlobsDictionaryLoadingRights);

              _fieldCameraBlobs.DictionaryAdding += OnCameraBlobsAdding;
              _fieldCameraBlobs.DictionaryRemoving += OnCameraBlobsRemoving;
              _fieldCameraBlobs.DictionaryClearing += OnCameraBlobsClearing;
            }

            if (data.CameraBlobs_Int != null)
            {
              foreach (KeyValuePair<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>, Contracts.Data.Business.Objects.CameraBlob> kvp in data.CameraBlobs_Int)
              {
                // The outer key here is the camera type itself, so kvp.Key.Key goes straight to
                // the server-object lookup.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType keyCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, kvp.Key.Key);
                BlobVisionType keyEnum = (BlobVisionType)kvp.Key.Value;
                Contracts.Data.Business.Objects.CameraBlob valueCameraBlob = kvp.Value;
                CameraBlob cameraBlobObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, valueCameraBlob, _fieldCameraBlobs, AssociationId.CameraBlobContainer_m_spCameraBlobs, false);
                _fieldCameraBlobs.AddInternal(new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>(keyCameraType, keyEnum), cameraBlobObj, -1L);
              }
            }
          }
          else
          {
            //Remove the object from the Dictionary which is not used anymore
            if (data.CameraBlobs_Int != null)
            {
              // The helper for a key made of an object and an enum reports the stale camera-type
              // and vision-type pairs.
              List<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>> removeItemList =
                CollectionHelper.GetItemsToBeRemovedIObjectKeyAndEnumKey<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType, CameraBlob, Contracts.Data.Business.Objects.CameraType, int, Contracts.Data.Business.Objects.CameraBlob>(ref _fieldCameraBlobs, data.CameraBlobs_Int);
              foreach (KeyValuePair<KeyValuePair<Contracts.Data.Business.Objects.CameraType, int>, Contracts.Data.Business.Objects.CameraBlob> kvp in data.CameraBlobs_Int)
              {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType keyCameraType = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>(SessionInstance, kvp.Key.Key);
                BlobVisionType keyEnum = (BlobVisionType)kvp.Key.Value;
                Contracts.Data.Business.Objects.CameraBlob valueCameraBlob = kvp.Value;
                CameraBlob cameraBlobObj = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.CameraBlob, CameraBlob>(SessionInstance, valueCameraBlob, _fieldCameraBlobs, AssociationId.CameraBlobContainer_m_spCameraBlobs, false);

                KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType> key = new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>(keyCameraType, keyEnum);

                // The key is made of the camera type and vision type only, so two entries that
                // differ only by an identity cannot both exist here.
                bool fieldContainsKey = _fieldCameraBlobs.ContainsKey(key);
                if ((fieldContainsKey) && (!ReferenceEquals(cameraBlobObj, _fieldCameraBlobs[key])))
                {
                  _fieldCameraBlobs.RemoveInternal(key);
                  _fieldCameraBlobs.AddInternal(key, cameraBlobObj, -1L);
                }
                else if (!fieldContainsKey)
                {
                  _fieldCameraBlobs.AddInternal(key, cameraBlobObj, -1L);
                }
              }

              foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType> keyKvp in removeItemList)
              {
                _fieldCameraBlobs.RemoveInternal(keyKvp);
              }
            }
            else
            {
              // A missing general collection in the data clears the dictionary.
              _fieldCameraBlobs.ClearInternal();
            }
          }
        }

        // Resource objects are also put in the static cache under the same OID that was used for
        // the newly-created cache above.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        // The object type is set after the dictionaries are filled, whichever path filled them.
        UpdateObjectType(ObjectType.CameraBlobContainer);
        // The completion hook runs before IsLoaded is set, so code in it still sees the object as
        // not loaded.
        OnLoadDataComplete(data);
        // Only now does the object count as loaded. This is also the state that makes a resource
        // object skip any later reload.
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reloads the contents of the CameraBlobContainer from the database.
    /// </summary>
    public override void Reload()
    {
      #region Write Diagnostic information to Log file

      // Fetches the current data by this object's OID, its parent id and its server object id,
      // then reconciles the dictionaries through LoadData. It uses the same retry loop as the
      // constructors. For a resource object that is already loaded, LoadData returns early, so the
      // fetch changes nothing locally.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer.Reload()");
        }

        #endregion

        int retryAttempts = 0;
        lock (LockObject)
        {
          while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              }
              else
              {
                // All three identifiers are read when each attempt starts, so a retry uses the
                // values current at that moment.
                Contracts.Data.Business.Objects.CameraBlobContainer dataObj = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                LoadData(dataObj);
                SessionInstance.IsServiceAlive = true;
                // One successful fetch ends the loop. Failures loop back through the helpers and
                // the probe branch.
                break;
              }
            }
            catch (CommunicationException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("CameraBlobContainer.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }


    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryAdding
    /// </summary>
    private long OnLineCameraBlobsAdding(Object sender, DictionaryChangeArgs args)
    {
      // Runs when a caller adds an entry to the line dictionary. It checks that every key part and
      // the value belong to this session, sends one add call and commits the scope. If the call
      // throws, Commit is skipped and the exception leaves the handler. Unlike the constructors,
      // it makes no retry.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnLineCameraBlobsAdding"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          // The event argument is cast to the exact nested key type, so a key of any other shape
          // throws InvalidCastException before any validation or remote call.
          KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType> key = (KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>)(args.Key);
          // The identity, the camera type and the blob value are each validated against this
          // object's session before any OID is sent.
          ValidateObjectSessionInstances(key.Key.Key);
          ValidateObjectSessionInstances(key.Key.Value);
          ValidateObjectSessionInstances(args.Value);
          lock (LockObject)
          {
            // For example, identity OID 10, camera type OID 20, a vision type whose int value is 3
            // and blob OID 40 are sent as 10, 20, 3 and 40, after this container's OID, parent id
            // and server object id.
            GetChannel().LineCameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key.Key.OID_Long, key.Key.Value.OID_Long, (int)key.Value, ((CameraBlob)args.Value).OID_Long);
          }
          // Commit is reached only after the remote call has returned normally.
          transactionScope.Commit();
        }
        // retVal is never changed, so every handler in this class returns -1.
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryRemoving
    /// </summary>
    private long OnLineCameraBlobsRemoving(Object sender, DictionaryChangeArgs args)
    {
      // Removal sends only the three key parts; the value being removed is neither validated nor
      // sent. The key parts are not validated against the session either.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnLineCameraBlobsRemoving"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType> key = (KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>)(args.Key);
          lock (LockObject)
          {
            // The vision type goes over the wire as its int value, matching the cast used when
            // loading.
            GetChannel().LineCameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key.Key.OID_Long, key.Key.Value.OID_Long, (int)key.Value);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryClearing
    /// </summary>
    private long OnLineCameraBlobsClearing(Object sender, DictionaryChangeArgs args)
    {
      // Clearing sends only the container's own identifiers, with no key data at all.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnLineCameraBlobsClearing"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            // One remote call empties the whole association on the server.
            GetChannel().LineCameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryAdding
    /// </summary>
    private long OnStationCameraBlobsAdding(Object sender, DictionaryChangeArgs args)
    {
      // Station counterpart of the line add handler. It performs the same validation, has the same
      // key shape and commits in the same way, but sends the add to the station operation.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnStationCameraBlobsAdding"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType> key = (KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>)(args.Key);
          ValidateObjectSessionInstances(key.Key.Key);
          ValidateObjectSessionInstances(key.Key.Value);
          ValidateObjectSessionInstances(args.Value);
          lock (LockObject)
          {
            // The argument order matches the line add: container ids, then identity, camera type,
            // vision type and blob OIDs.
            GetChannel().StationCameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key.Key.OID_Long, key.Key.Value.OID_Long, (int)key.Value, ((CameraBlob)args.Value).OID_Long);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryRemoving
    /// </summary>
    private long OnStationCameraBlobsRemoving(Object sender, DictionaryChangeArgs args)
    {
      // Station removal sends the three key parts only, without validation.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnStationCameraBlobsRemoving"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType> key = (KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>)(args.Key);
          lock (LockObject)
          {
            GetChannel().StationCameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key.Key.OID_Long, key.Key.Value.OID_Long, (int)key.Value);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryClearing
    /// </summary>
    private long OnStationCameraBlobsClearing(Object sender, DictionaryChangeArgs args)
    {
      // Station clearing sends only this container's identifiers.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnStationCameraBlobsClearing"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().StationCameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryAdding
    /// </summary>
    private long OnCameraBlobsAdding(Object sender, DictionaryChangeArgs args)
    {
      // Add handler for the two-part key. Only the camera type and the blob are validated, and the
      // service receives the camera type OID, the vision type as an int and the blob OID.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnCameraBlobsAdding"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType> key = (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>)(args.Key);
          ValidateObjectSessionInstances(key.Key);
          ValidateObjectSessionInstances(args.Value);
          lock (LockObject)
          {
            // For example, camera type OID 20, a vision type whose int value is 3 and blob OID 40
            // are sent as 20, 3 and 40 after the container ids.
            GetChannel().CameraBlobs_IntAdd_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key.OID_Long, (int)key.Value, ((CameraBlob)args.Value).OID_Long);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryRemoving
    /// </summary>
    private long OnCameraBlobsRemoving(Object sender, DictionaryChangeArgs args)
    {
      // Removal for the two-part key sends the camera type OID and the vision type int, without
      // validation.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnCameraBlobsRemoving"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType> key = (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>)(args.Key);
          lock (LockObject)
          {
            // There is no identity argument here, unlike the line and station removals.
            GetChannel().CameraBlobs_IntRemove_Long(OID_Long, ParentId_Long, ServerObjectId, key.Key.OID_Long, (int)key.Value);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Callback handler tied to {Dictionary}.DictionaryClearing
    /// </summary>
    private long OnCameraBlobsClearing(Object sender, DictionaryChangeArgs args)
    {
      // Clears the general blob association on the server with one call.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnCameraBlobsClearing"))
      {
        long retVal = -1;

        using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
        {
          lock (LockObject)
          {
            GetChannel().CameraBlobs_IntClear_Long(OID_Long, ParentId_Long, ServerObjectId);
          }
          transactionScope.Commit();
        }
        return retVal;
      }
    }

    /// <summary>
    /// Access the LineCameraBlobs property
    /// </summary>
    [Documentation("Reference to the interface of ILineCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant for all Stations in the Line that is associated to this collection.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType(@"Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.LineCameraBlobCollection_Token1)]
    [CollectionType(@"CameraType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.StaticObject, PropertyId.LineCameraBlobCollection_Token2)]
    [CollectionType(@"BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, ObjectStereotype.Enum, PropertyId.LineCameraBlobCollection_Token3)]
    [CollectionType(@"CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LineCameraBlobCollection_Token4)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob> LineCameraBlobs
    {
      get
      {
        // Returns the live field, so a caller's edits to it go through the handlers wired above.
        // It returns null until a constructor or LoadData has created the field.
        return _fieldLineCameraBlobs;
      }
    }

    /// <summary>
    /// Access the StationCameraBlobs property
    /// </summary>
    [Documentation("Reference to the interface of IStationCameraBlobCollection (cameras/blobs collection) : The blobs stored here are relevant only for the Station that is associated to this collection.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType(@"Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.StationCameraBlobCollection_Token1)]
    [CollectionType(@"CameraType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.StaticObject, PropertyId.StationCameraBlobCollection_Token2)]
    [CollectionType(@"BlobVisionType", CollectionTypeAttribute.PartType.Key, 3, ObjectStereotype.Enum, PropertyId.StationCameraBlobCollection_Token3)]
    [CollectionType(@"CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.StationCameraBlobCollection_Token4)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<KeyValuePair<KeyValuePair<Identity, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType>, BlobVisionType>, CameraBlob> StationCameraBlobs
    {
      get
      {
        // Returns the live station field, which is null until it is created.
        return _fieldStationCameraBlobs;
      }
    }

    /// <summary>
    /// Access the CameraBlobs property
    /// </summary>
    [Documentation("A blob is a large binary file for storing different image types.  Use this property to work with camera images.The blobs stored here are relevant for all Stations and Lines that the associated Component Shape may be downloaded to.")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [CollectionType(@"CameraType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.CameraBlobCollection_Token1)]
    [CollectionType(@"BlobVisionType", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Enum, PropertyId.CameraBlobCollection_Token2)]
    [CollectionType(@"CameraBlob", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CameraBlobCollection_Token3)]
    [PropertyStereoType(PropertyType.Collection)]
    public DictionaryProxy<KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType, BlobVisionType>, CameraBlob> CameraBlobs
    {
      get
      {
        // Returns the live field for the two-part key, which is null until it is created.
        return _fieldCameraBlobs;
      }
    }

    /// <summary>
    /// Used internally to announce that an association value has changed.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      #region Write Log Information

      // Tells the service that this object's association changed and passes _aid as an int, using
      // the same retry loop as Reload. No data comes back, and the local state is not touched.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        // Write information to Log file
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer.OnUpdatedAssociation()");
        }

        #endregion

        int retryAttempts = 0;
        lock (LockObject)
        {
          while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
              }
              else
              {
                // A successful call marks the service alive and leaves the loop.
                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (SocketException exc)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exc, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("CameraBlobContainer.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Access the actual remote object as a ICameraBlobContainer
    /// </summary>
    private ICameraBlobContainer GetChannel()
    {
      // Asked of the session manager on every call instead of being kept in a field, so each
      // remote operation uses the channel that the current session provides for this contract
      // name.
      return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraBlobContainer>("ICameraBlobContainer", SessionInstance);
    }

    /// <summary>
    /// This method allows to extract the contract instance behind the proxy instance
    /// </summary>
    /// <returns>Actual contract instance</returns>
    object IProxy.GetProxy()
    {
      // Hands out the same channel that this class uses for its own remote calls.
      return GetChannel();
    }

    /// <summary>
    /// Calls the appropriate CreateObject method for the object being notified about
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      // The raw association id is cast to the enum and the notification is routed to the matching
      // dictionary. All three dictionaries must already exist; a null field here throws
      // NullReferenceException.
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
        // Association ids that belong to none of the three dictionaries are left to the custom
        // hook.
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }

    /// <summary>
    /// Part of the ProcessDeleteSubObjectNotification entry point. Called to process the case of a 
    /// deleted sub-object.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      // The dictionaries are asked in a fixed order. The first one that reports handling the
      // deleted OID ends the search, and the later ones are not asked.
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
      // The custom hook decides the result only when none of the dictionaries claimed the OID.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Deals with notifications about the updates made to this object
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      // Every packet is passed to the custom hook in arrival order; nothing is applied directly
      // here.
      foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
      {
        OnCustomProcessUpdateNotification(updatePacket);
      }
    }

    /// <summary>
    /// Finds the server object or sub-object in the cache of server objects
    /// </summary>
    /// <param name="nOid">The OID to be found in the cache</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // Every int fits in a long, so the widening keeps the value exactly; for example 7 becomes
      // 7L.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Finds the server object or sub-object in the cache of server objects
    /// </summary>
    /// <param name="nOid">The OID to be found in the cache</param>
    public override IObject FindObject(long nOid)
    {
      // Wraps InternalFindObject with logging. The finally block logs the outcome on every exit;
      // on an exception foundObject is still null, so the log reports the object as not found
      // before the exception propagates.
      IObject foundObject = null;

      #region Write Log information
      //Write information to Log file
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObject({0})", nOid, OID_Long);
      }

      #endregion

      try
      {
        foundObject = InternalFindObject(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The found branch logs the runtime type name of the object that was found.
        if (foundObject != null)
        {
          Logger.DoLog("CameraBlobContainer[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("CameraBlobContainer[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
    }

    /// <summary>
    /// Finds server objects in the entire hierarchy of server objects
    /// </summary>
    /// <param name="nOid">The OID to be found</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      // Widens the int and forwards to the long overload.
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds server objects in the entire hierarchy of server objects
    /// </summary>
    /// <param name="nOid">The OID to be found</param>
    public override IObject FindObjectDeep(long nOid)
    {
      #region Write Log information

      // Logged wrapper around InternalFindObjectDeep, with the same found and not-found logging in
      // finally.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject foundObject = null;
        //Write information to Log file
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }

        #endregion
        try
        {
          foundObject = InternalFindObjectDeep(nOid);
          return foundObject;
        }
        catch (Exception ex)
        {
          Logger.DoLog("CameraBlobContainer.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          if (foundObject != null)
          {
            Logger.DoLog("CameraBlobContainer[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
          }
          else
          {
            Logger.DoLog("CameraBlobContainer[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }
      }
    }

    /// <summary>
    /// Used internall to retrieve a hierarchy of child server objects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Indicates whether or not to include unloaded objects.</param>
    /// <param name="nHierarchyLevel">Indicates the current depth down the containment hierarchy reached.</param>
    /// <param name="dictServerObjects">The dictionary populated with all the known server objects.</param>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      #region Write Log information

      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        #region Check input values

        // The null check runs before any logging or traversal, because both the recursive fill and
        // the count logged in finally need the dictionary.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }

        #endregion


        //Write information to Log file
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }

        #endregion
        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception ex)
        {
          Logger.DoLog("CameraBlobContainer.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // The count covers everything in the dictionary, including entries the caller had added
          // before this call.
          Logger.DoLog("CameraBlobContainer[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }

    /// <summary>
    /// Used internally to retrieve a list of all child proxy objects that are part of the containment
    /// hierarchy.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // The list is checked here because InternalGetChildSubObjects adds to it immediately.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        // The internal call adds this object first and then the eligible sub-objects.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds the server object in the entire hierarchy of server objects
    /// </summary>
    /// <param name="nServerObjectId">The Server Object OID to be found</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Widens the int and forwards to the long overload.
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Finds the server object in the entire hierarchy of server objects
    /// </summary>
    /// <param name="nServerObjectId">The Server Object OID to be found</param>
    public override IObject FindServerObject(long nServerObjectId)
    {
      // Logged wrapper around InternalFindServerObject, which searches only the contents of the
      // dictionaries.
      IObject foundObject = null;

      #region Write Log information
      //Write information to Log file
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting CameraBlobContainer[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }

      #endregion

      try
      {
        foundObject = InternalFindServerObject(nServerObjectId);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null)
        {
          Logger.DoLog("CameraBlobContainer[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("CameraBlobContainer[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
    }

    /// <summary>
    /// Determine if an object is reference in the entire hierarchy of server objects
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // Widens the int and forwards to the long overload.
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Determine if an object is reference in the entire hierarchy of server objects
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      #region Write Log information

      // Logged wrapper. retVal starts false, so the finally log reports false when the internal
      // check throws.
      using (Log4NetRuntimeContextScope log4netscope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool retVal = false;

        //Write information to Log file
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting CameraBlobContainer[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }

        #endregion

        try
        {
          retVal = InternalIsReferencedInHierarchy(nOid);
          return retVal;
        }
        catch (Exception ex)
        {
          Logger.DoLog("CameraBlobContainer.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // Logged on every exit, including when the internal check throws.
          Logger.DoLog("CameraBlobContainer[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
        }
      }
    }

    ///<summary>
    ///Interface implementaion IUndo
    ///</summary>
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is read and handled; any later entries are left
      // untouched by this method.
      UndoProperty undoProperty = operation[0];
      PropertyId propertyId = undoProperty.Id;
      object propertyValue = undoProperty.Value;
      // The custom hook may return a different value from the one it received.
      propertyValue = OnCustomUndo(propertyId, propertyValue);

      // The result is written back into the same undo entry, replacing its stored value.
      undoProperty.Value = propertyValue;
    }

    /// <summary>
    /// Finds this object or one of its sub-objects by OID without logging the search
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      // Widens the int and forwards to the long overload.
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Finds this object or one of its sub-objects by OID without logging the search
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      // Matches in this order: the object itself, then for each non-null dictionary its own OID
      // and then its contents, and finally the custom hook. For example, an OID equal to the
      // station dictionary's OID returns that dictionary before the general blobs are searched.
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }

        IObject foundObject = null;
        // Dictionaries that have not been created yet are skipped rather than searched.
        if (_fieldLineCameraBlobs != null)
        {
          if (_fieldLineCameraBlobs.OID_Long == nOid)
          {
            return _fieldLineCameraBlobs;
          }
          // The cast exposes the internal search on the dictionary, which looks at its contents.
          foundObject = ((InternalIObject)_fieldLineCameraBlobs).InternalFindObject(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldStationCameraBlobs != null)
        {
          if (_fieldStationCameraBlobs.OID_Long == nOid)
          {
            return _fieldStationCameraBlobs;
          }
          foundObject = ((InternalIObject)_fieldStationCameraBlobs).InternalFindObject(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldCameraBlobs != null)
        {
          if (_fieldCameraBlobs.OID_Long == nOid)
          {
            return _fieldCameraBlobs;
          }
          foundObject = ((InternalIObject)_fieldCameraBlobs).InternalFindObject(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        // The hook is reached only when nothing in this object or its dictionaries matched.
        return OnInternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds an object in the entire hierarchy below this object without logging the search
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds an object in the entire hierarchy below this object without logging the search
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      // Same order as InternalFindObject, but each dictionary is searched with its deep variant.
      try
      {
        IObject foundObject = null;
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
          foundObject = ((InternalIObject)_fieldLineCameraBlobs).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldStationCameraBlobs != null)
        {
          if (_fieldStationCameraBlobs.OID_Long == nOid)
          {
            return _fieldStationCameraBlobs;
          }
          foundObject = ((InternalIObject)_fieldStationCameraBlobs).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldCameraBlobs != null)
        {
          if (_fieldCameraBlobs.OID_Long == nOid)
          {
            return _fieldCameraBlobs;
          }
          foundObject = ((InternalIObject)_fieldCameraBlobs).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds a server object below this object without logging the search
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Finds a server object below this object without logging the search
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      // Unlike the other searches, this one never compares this object's OID or the dictionaries'
      // own OIDs. It only delegates to each non-null dictionary and then to the hook.
      try
      {
        IObject foundObject = null;
        if (_fieldLineCameraBlobs != null)
        {
          foundObject = ((InternalIObject)_fieldLineCameraBlobs).InternalFindServerObject(nServerObjectId);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldStationCameraBlobs != null)
        {
          foundObject = ((InternalIObject)_fieldStationCameraBlobs).InternalFindServerObject(nServerObjectId);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldCameraBlobs != null)
        {
          foundObject = ((InternalIObject)_fieldCameraBlobs).InternalFindServerObject(nServerObjectId);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        // The hook is reached only when no dictionary returned a match.
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Collects the child server objects of the sub-collections one level further down the hierarchy
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised once before any dictionary is visited, so all three receive the same
        // value; a call with level 2 passes 3 to each.
        nHierarchyLevel++;
        // Resource dictionaries are skipped, so their contents are never added to the
        // server-object dictionary from here.
        if (_fieldLineCameraBlobs != null && !_fieldLineCameraBlobs.IsResourceObject)
        {
          ((InternalIObject)_fieldLineCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldStationCameraBlobs != null && !_fieldStationCameraBlobs.IsResourceObject)
        {
          ((InternalIObject)_fieldStationCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldCameraBlobs != null && !_fieldCameraBlobs.IsResourceObject)
        {
          ((InternalIObject)_fieldCameraBlobs).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        // The hook receives the already-raised level.
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Adds this object and the sub-objects of its collections to the given list
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object goes into the list before its sub-objects, so a parent always comes before
        // its children.
        childObjects.Add(this);
        // Dictionaries that are resource or named objects are left out of the traversal entirely.
        if (_fieldLineCameraBlobs != null && !_fieldLineCameraBlobs.IsResourceObject && !_fieldLineCameraBlobs.IsNamedObject)
        {
          ((InternalIObject)_fieldLineCameraBlobs).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldStationCameraBlobs != null && !_fieldStationCameraBlobs.IsResourceObject && !_fieldStationCameraBlobs.IsNamedObject)
        {
          ((InternalIObject)_fieldStationCameraBlobs).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldCameraBlobs != null && !_fieldCameraBlobs.IsResourceObject && !_fieldCameraBlobs.IsNamedObject)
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
    /// Determines without logging whether an object is referenced below this object
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Determines without logging whether an object is referenced below this object
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      // Checks in the same order as InternalFindObject: this object, then each dictionary's OID
      // and contents, then the hook. It returns true on the first match.
      try
      {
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
        // The hook decides the result only when none of the dictionaries referenced the OID.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("CameraBlobContainer.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
  }
}
