/*
 * Keeps a client-side proxy of a pickup location's three offsets in step with a remote service
 * reached through a session channel. The constructors do one of two things. Some ask the service
 * to create the object, optionally with initial offsets. Others build it from data, a create
 * notification or a parent handed in by the session. The service-create constructors, the data
 * constructors and Reload all pass through LoadData, which fixes the OID, registers the object in
 * the session caches and copies the offsets into the private fields. Property setters push a
 * change to the service first, then record the old value with RollbackManager and update the
 * field, so Undo can later swap it back locally. Every remote call runs the same loop: hold
 * LockObject, retry up to the session's attempt limit, let ReliableChannelHelper handle
 * communication and socket errors, and log and rethrow anything else.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Transactions;
using System.ServiceModel;
using System.Linq;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
  // Type
  //
  /// <summary>
  /// Represents a location on the parent object that will be used by the child 
  /// object to place contents.
  /// </summary>
  [Serializable()]
  public sealed partial class PickupLocation : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
    #region private field declarations
    // property fields
    private double _fieldOffsetX;
    /// <summary>
    /// Together with _fieldOffsetX, these hold the local copies returned by the getters. They are
    /// written only by LoadData, the property setters after a successful service call, update
    /// notifications and Undo.
    /// </summary>
    private double _fieldOffsetY;
    private double _fieldOffsetZ;
    #endregion
    #region Constructors

    #region Public Constructors

    /// <summary>
    /// Initiates a local instance of  PickupLocation. 
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PickupLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PickupLocation(double? dOffsetX, double? dOffsetY, double? dOffsetZ)
      : base() {

      // SessionInstance here is whatever session base() chose, which is why this overload is
      // marked obsolete for multi-adapter use.
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation(dOffsetX,dOffsetY,dOffsetZ)");

      // This TransactionScope is the proxy's own type, not System.Transactions. Commit is reached
      // only if no exception escapes the retry loop; a rethrown exception leaves the using block
      // without committing.
      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _txScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
        // Counts failed attempts. It is passed by ref to ReliableChannelHelper, so only those
        // helpers move it toward MaxNumberOfRetryAttempts.
        int retry = 0;
        // The lock is held across every retry, so other calls on this object wait until the whole
        // create sequence ends.
        lock (LockObject) {
          // The loop ends on break after success, on a rethrown exception, or once retry reaches
          // the session limit.
          while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              // When the service is marked dead and the session is not initializing, a liveness
              // check replaces this attempt, and continue goes back to the loop test without
              // calling the service.
              if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                continue;
              }
              // A null argument leaves the matching field at the data contract's own default. For
              // example, (1.0, null, 2.5) sends OffsetX 1.0 and OffsetZ 2.5 and leaves OffsetY
              // untouched.
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation currentData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation();
              if (dOffsetX.HasValue) {
                currentData.OffsetX = dOffsetX.Value;
              }
              if (dOffsetY.HasValue) {
                currentData.OffsetY = dOffsetY.Value;
              }
              if (dOffsetZ.HasValue) {
                currentData.OffsetZ = dOffsetZ.Value;
              }
              // The service returns the created object's data, and LoadData assigns the OID,
              // registers the object in the caches and copies the three offsets locally.
              LoadData(GetChannel().CreateWithInitialData(currentData));
              // A successful round trip marks the service alive again, so later calls skip the
              // liveness check.
              SessionInstance.IsServiceAlive = true;
              break;
            } catch (System.ServiceModel.CommunicationException CommunicationException) {
              // Communication and socket failures are handed to the helper with the retry counter,
              // and the loop tries again.
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
            } catch (System.Net.Sockets.SocketException SocketException) {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
            } catch (Exception ex) {
              // Any other exception is logged and rethrown at once, with no retry.
              Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation(double? dOffsetX,double? dOffsetY,double? dOffsetZ): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
        // Commits only after the loop has finished without an exception escaping it.
        _txScope.Commit();
      }
    }

    /// <summary>
    /// Creates a local instance of  PickupLocation. 
    /// </summary>

    public PickupLocation(double? dOffsetX, double? dOffsetY, double? dOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session) {

      // Same create flow as the obsolete overload, but every SessionInstance use here refers to
      // the session passed to base.
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation(dOffsetX,dOffsetY,dOffsetZ)");

      // The scope is bound to the given session, so the commit applies to that session's work
      // only.
      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _txScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
        int retry = 0;
        lock (LockObject) {
          while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
            try {
              if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                continue;
              }
              // Unset offsets keep the data contract's defaults, as in the overload above.
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation currentData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation();
              if (dOffsetX.HasValue) {
                currentData.OffsetX = dOffsetX.Value;
              }
              if (dOffsetY.HasValue) {
                currentData.OffsetY = dOffsetY.Value;
              }
              if (dOffsetZ.HasValue) {
                currentData.OffsetZ = dOffsetZ.Value;
              }
              // CreateWithInitialData goes through the channel resolved for this session, so the
              // object is created on that session's service.
              LoadData(GetChannel().CreateWithInitialData(currentData));
              SessionInstance.IsServiceAlive = true;
              break;
            } catch (System.ServiceModel.CommunicationException CommunicationException) {
              // Recoverable errors feed the shared retry counter; only the helper changes it.
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
            } catch (System.Net.Sockets.SocketException SocketException) {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
            } catch (Exception ex) {
              Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation(double? dOffsetX,double? dOffsetY,double? dOffsetZ, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
        // Reached only if no exception escaped the loop.
        _txScope.Commit();
      }
    }

    /// <summary>
    /// Provides the deserialization callback event handler for the serializable object 
    /// and starts the object's initialization during deserialization.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender) {

      // Deserialized objects carry no live session. They are attached to the session reserved for
      // deserialization before any cache work.
      this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

      // Only resource objects are re-registered here, keyed by their deserialized OID, and only
      // when a session was actually set.
      if (( ( null != this._session ) && IsResourceObject )) {

        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      // Even if it's not server object, the Parent may be - 
      // it needs to fix the missing data starting with this object and upwards
      this.SetParentsAfterDeserialization();
    }
    #endregion

    ///<summary>This overload is used when creating an instance of the PickupLocation from the FDL using the default constructor.
    ///</summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use PickupLocation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public PickupLocation()
      : base() {

      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation()");

      // Unlike the offset constructors, this create runs without a TransactionScope. return leaves
      // both the loop and the lock at once.
      int retry = 0;
      lock (LockObject) {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
          try {
            // The liveness check replaces the create attempt while the service is marked dead and
            // the session is not initializing.
            if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
              continue;
            }
            // Create takes no initial data, so the offsets come entirely from what the service
            // returns.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            return;
          } catch (System.ServiceModel.CommunicationException CommunicationException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
          } catch (System.Net.Sockets.SocketException SocketException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
          } catch (Exception ex) {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }



    ///<summary>This overload is used when creating an instance of PickupLocation use a specific session.
    ///</summary>
    /// <param name="session">
    /// The session to set. Can be an instance of <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session"/>.
    /// </param>
    public PickupLocation(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session) {

      // Same flow as the parameterless constructor, bound to the supplied session through
      // base(session).
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation()");

      // Retry counting and error handling match the other create paths: only communication and
      // socket exceptions are retried.
      int retry = 0;
      lock (LockObject) {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
          try {
            if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
              continue;
            }
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            return;
          } catch (System.ServiceModel.CommunicationException CommunicationException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
          } catch (System.Net.Sockets.SocketException SocketException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
          } catch (Exception ex) {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }

    }

    ///<summary>This overload is used when creating an instance of PickupLocation from the DataClasses .
    ///</summary>
    internal PickupLocation(
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation data,
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session) {

      // Store parent to support containment hierarchy
      this.SetParent(parent, true, true);
      // LoadData runs after SetParent, so the parent link is already present when the OID is fixed
      // and the caches are filled.
      this.LoadData(data);
      // Registration with the parent's server object comes last, when this object already has its
      // OID from LoadData.
      AddToServerObjectSubObjectCache(parent);
    }


    ///<summary>This overload is used when creating an instance of PickupLocation from the DataClasses along with the AssociationId.
    ///</summary>
    internal PickupLocation(
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation data,
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session) {
      // Store parent to support containment hierarchy
      this.SetParent(parent, false, true);
      // Same as the data constructor above, except that SetParent gets false as its second
      // argument and the association id is kept.
      this.LoadData(data);
      // The association id is stored after loading. OnUpdatedAssociation later sends it to the
      // service as an Int32.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }


    ///<summary>This overload is used when creating an instance of PickupLocation from the Notification.Create event.
    ///</summary>
    internal PickupLocation(
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session, notificationCreate) {
      // Store parent to support containment hierarchy
      SetParent(parent, false, true);
      // The base constructor gets the notification, and the object type is then set explicitly to
      // PickupLocation.
      UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PickupLocation);
      // A create notification may carry an initial update. If it does, its packets set the offset
      // fields through the normal update path.
      if (notificationCreate.NotificationUpdate != null) {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // Marked loaded without any service call, because the state came from the notification.
      IsLoaded = true;
      // Add to server subobject list of the creator
      AddToServerObjectSubObjectCache(parent);

    }

    ///<summary>This overload is used when creating an instance of PickupLocation from its parent along with the AssociationId.
    ///</summary>

    internal PickupLocation(
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent,
                Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
        : base(session) {
      // Store parent to support containment hierarchy
      this.SetParent(parent, false, true);
      // update proper object type if a child class has been created (this is just the parent)
      UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PickupLocation);
      // No data is loaded here: the offsets keep their field defaults until a notification, Reload
      // or LoadData fills them.
      _aid = aid;
      IsLoaded = true;
      // Registers with the parent's server object sub-object cache, as every parent-based
      // constructor does at its end.
      AddToServerObjectSubObjectCache(parent);
    }
    #endregion

    #region Object Loading

    /// <summary>
    /// Lets base-class code load untyped data. Anything that is not a PickupLocation data object is
    /// ignored without error.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation data1 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation;
      if (data1 != null) {
        LoadData(data1);
      }
    }

    /// <summary>
    /// The single path that copies service data into this proxy. It runs under LockObject so it
    /// never overlaps a setter or a retry loop on the same object.
    /// </summary>
    internal void LoadData(
              Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation data) {

      lock (LockObject) {
        // Once a resource object is loaded, later loads are skipped. A Reload of such an object
        // therefore leaves its fields unchanged.
        if (IsLoaded && IsResourceObject) {
          return;
        }
        // This log call is not gated by IsDebugEnabled, so it is written on every load.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading PickupLocation with OID: {0}", data.OID_Long);
        // IsLoaded stays false from here until the end. If any step below throws, the object
        // remains marked as not loaded.
        IsLoaded = false;

        // Negative OIDs that have an entry in the session's map are swapped for the mapped value
        // before use. For example, an incoming -5 with MapOids[-5] = 1234 is stored as 1234, and
        // the data object is rewritten too.
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        // OID is unique, do not change 
        SetOid(data.OID_Long);
        // Base loading gets the data after the OID has been fixed, so it sees the mapped value.
        base.LoadData(data);

        // Every load registers the object in the session's newly-created non-server cache under
        // its current OID.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        // field initialization
        this._fieldOffsetX = data.OffsetX;
        this._fieldOffsetY = data.OffsetY;
        this._fieldOffsetZ = data.OffsetZ;

        // Resource objects are also placed in the static non-server cache.
        if (IsResourceObject) {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.PickupLocation);

        // The completion hook runs after the fields and caches are set but before IsLoaded becomes
        // true.
        OnLoadDataComplete(data);

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Fetches this object's current state from the service and reloads it through LoadData, using
    /// the same retry and lock pattern as the create paths.
    /// </summary>
    public override void Reload() {
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation.Reload()");
      int retry = 0;
      lock (LockObject) {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
          try {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
              continue;
            }
            // The object is addressed by its own OID, its parent's id and the owning server object
            // id.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PickupLocation currentData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
            // For a resource object that is already loaded, LoadData returns early, so the fetched
            // data is dropped.
            LoadData(currentData);
            SessionInstance.IsServiceAlive = true;
            return;
          } catch (System.ServiceModel.CommunicationException CommunicationException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
          } catch (System.Net.Sockets.SocketException SocketException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
          } catch (Exception ex) {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.Reload(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }
    #endregion

    #region Property Get Name Set

    /// <summary>
    /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
    /// </summary>
    [DefaultValue(0), RangeValue((Int32)(-10000), (Int32)(10000))]
    [PropertyStereoType(PropertyType.Primitive), Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Offset X [mm] for a PickupLocation accounts for where the component will be picked up along the X axis in the 'pocket' or area from which it will be picked up. Typically used when a component's dimensions prevent it from being well-situated in the pocket."), Model(true)]
    public double OffsetX {
      // Returns the cached value only; reading never calls the service.
      get {
        return this._fieldOffsetX;
      }
      set {
        // Unchanged values skip the service call. double.Equals also treats NaN as equal to NaN,
        // unlike ==.
        if (_fieldOffsetX.Equals(value)) {
          return;
        }

        // The scope wraps the remote set and the rollback record, and commits only after the loop
        // finishes without an exception.
        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _txScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
          int retry = 0;
          // The lock covers the service call and the field update, so concurrent setters on this
          // object are serialized.
          lock (LockObject) {
            while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                  continue;
                }
                // The service is updated first. If this call throws, neither the rollback record
                // nor the local field changes.
                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                // The value recorded is the old one. For example, changing 1.5 to 2.0 records 1.5
                // under PickupLocation_OffsetX, which Undo later restores.
                RollbackManager.Set(this._fieldOffsetX, PropertyId.PickupLocation_OffsetX, this);
                // The local field changes only after the service accepted the value and the old
                // value was recorded.
                this._fieldOffsetX = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (System.ServiceModel.CommunicationException CommunicationException) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
              } catch (System.Net.Sockets.SocketException SocketException) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
              } catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation:double OffsetX: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit is skipped whenever an exception leaves the loop.
          _txScope.Commit();
        }
      }
    }

    /// <summary>
    /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.
    /// </summary>
    [DefaultValue(0), RangeValue((Int32)(-10000), (Int32)(10000))]
    [PropertyStereoType(PropertyType.Primitive), Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine."), Model(true)]
    public double OffsetY {
      get {
        return this._fieldOffsetY;
      }
      set {
        // Same change check, service-first order and rollback recording as OffsetX, applied to the
        // Y offset.
        if (_fieldOffsetY.Equals(value)) {
          return;
        }

        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _txScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
          int retry = 0;
          lock (LockObject) {
            while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                  continue;
                }
                // Service call before the rollback record and the field write, so a failed call
                // leaves the local state untouched.
                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set(this._fieldOffsetY, PropertyId.PickupLocation_OffsetY, this);
                this._fieldOffsetY = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (System.ServiceModel.CommunicationException CommunicationException) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
              } catch (System.Net.Sockets.SocketException SocketException) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
              } catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation:double OffsetY: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          _txScope.Commit();
        }
      }
    }

    /// <summary>
    /// Offset Z vector relative to the parent object in mm's.
    /// </summary>
    [DefaultValue(0), RangeValue((Int32)(-10000), (Int32)(10000))]
    [PropertyStereoType(PropertyType.Primitive), Documentation("Offset Z vector relative to the parent object in mm's."), Model(true)]
    public double OffsetZ {
      get {
        return this._fieldOffsetZ;
      }
      set {
        // Same change check, service-first order and rollback recording as OffsetX, applied to the
        // Z offset.
        if (_fieldOffsetZ.Equals(value)) {
          return;
        }

        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _txScope = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
          int retry = 0;
          lock (LockObject) {
            while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
              try {
                if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                  continue;
                }
                // Service call before the rollback record and the field write, so a failed call
                // leaves the local state untouched.
                GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set(this._fieldOffsetZ, PropertyId.PickupLocation_OffsetZ, this);
                this._fieldOffsetZ = value;
                SessionInstance.IsServiceAlive = true;
                break;
              } catch (System.ServiceModel.CommunicationException CommunicationException) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
              } catch (System.Net.Sockets.SocketException SocketException) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
              } catch (Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation:double OffsetZ: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          _txScope.Commit();
        }
      }
    }



    /// <summary>
    /// Tells the service that this object's association changed, sending the stored _aid as an
    /// Int32 under the usual lock and retry loop.
    /// </summary>
    protected override void OnUpdatedAssociation() {
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation.OnUpdatedAssociation()");

      int retry = 0;
      lock (LockObject) {
        while (retry < SessionInstance.MaxNumberOfRetryAttempts) {
          try {
            if (!SessionInstance.IsServiceAlive &&  !SessionInstance.IsInitializing) {
              Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
              continue;
            }
            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
            SessionInstance.IsServiceAlive = true;
            return;
          } catch (System.ServiceModel.CommunicationException CommunicationException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, CommunicationException, SessionInstance);
          } catch (System.Net.Sockets.SocketException SocketException) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retry, SocketException, SessionInstance);
          } catch (Exception ex) {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// Resolves the service channel for this object's session each time, keyed by the interface
    /// name. The channel is not cached in this class.
    /// </summary>
    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPickupLocation GetChannel() {
      return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPickupLocation>("IPickupLocation", SessionInstance);
    }
    /// <summary>
    /// Exposes the same channel through the IProxy interface.
    /// </summary>
    object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
      return this.GetChannel();
    }


    #region Event handling

    /// <summary>
    /// Passes the create notification straight to the custom hook; no fields are changed here.
    /// </summary>
    internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
      int aid = notificationCreate.AID_Int;
      OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <summary>
    /// Whether a deleted sub-object was handled depends entirely on the custom hook's result.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {

      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Applies each packet in order. A later packet for the same property is applied after an
    /// earlier one.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket currentPacket in notificationUpdate.Packets) {
        // The packet's version goes to SetVersionAndUpdate together with the new value.
        int loadV = currentPacket.Version;

        // The integer property id is cast to PropertyId, and the matching offset field is updated
        // by reference.
        Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId currentPropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)
                      currentPacket.PropertyId_Int;
        switch (currentPropertyId) {
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetX: {
              // NewValue must be a boxed double. Any other boxed type makes the unboxing cast
              // throw InvalidCastException.
              this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetX,
                                          loadV,
                                          ref _fieldOffsetX,
                                          (System.Double)currentPacket.NewValue);

              break;
            }

          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetY: {
              this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetY,
                                          loadV,
                                          ref _fieldOffsetY,
                                          (System.Double)currentPacket.NewValue);

              break;
            }

          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetZ: {
              this.SetVersionAndUpdate<double>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetZ,
                                          loadV,
                                          ref _fieldOffsetZ,
                                          (System.Double)currentPacket.NewValue);

              break;
            }

          // Property ids that are not one of the three offsets are left to the custom update hook.
          default:
            OnCustomProcessUpdateNotification(currentPacket);
            break;
        }
      }
    }


    #endregion

    #region Internal methods for SubObject Navigation

    /// <summary>
    /// The int overload widens to long and defers to the long version.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Public wrapper around InternalFindObject that adds logging. Exceptions are logged and
    /// rethrown.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {

      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      // Only the start message is gated by IsDebugEnabled. The finally block below logs on every
      // call.
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation[{1}]:FindObject({0})", nOid, OID_Long);
      try {
        result = InternalFindObject(nOid);
        return result;
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.FindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      } finally {
        // An exception leaves result null, so the log then reports that no object was found.
        if (result != null)
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
        else
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{1}].FindObject({0}) did not find Object", nOid, OID_Long);

      }
    }


    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
      return FindObjectDeep((long)nOid);
    }

    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {

      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      try {
        result = InternalFindObjectDeep(nOid);
        return result;
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.FindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      } finally {
        if (result != null)
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
        else
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);

      }
    }


    /// <summary>
    /// Public wrapper that collects server objects below this one into the caller's dictionary,
    /// starting at the given hierarchy level.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {

      // Checked before the try block, so the finally block's Count call never sees a null
      // dictionary.
      if (dictServerObjects == null)
        throw new ArgumentNullException("dictServerObjects");

      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      try {

        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        return;
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.GetChildServerObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      } finally {
        // Logs the dictionary's total count, which includes any entries the caller had already put
        // in.
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Public wrapper that fills the caller's list with this object and its sub-objects. Exceptions
    /// are logged and rethrown.
    /// </summary>
    public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {

      if (childObjects == null)
        throw new ArgumentNullException("childObjects");

      try {

        // No logging here apart from the error path, unlike the other wrappers.
        InternalGetChildSubObjects(childObjects);
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.GetChildSubObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }


    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Public wrapper around InternalFindServerObject with the same logging pattern as FindObject.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {

      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      try {
        result = InternalFindServerObject(nServerObjectId);
        return result;
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.FindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      } finally {
        if (result != null)
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
        else
          Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);

      }
    }


    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid) {
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Returns whether nOid matches this object or anything the hook finds in its hierarchy. The
    /// finally block logs the result, which is still false if an exception occurred.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid) {
      bool result = false;
      if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting PickupLocation[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      try {
        result = InternalIsReferencedInHierarchy(nOid);
        return result;
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.IsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      } finally {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);

      }
    }

    #endregion

    #region Rollback

    /// <summary>
    /// Reverts one recorded property change locally, with no service call. Only the first entry of
    /// the operation is used.
    /// </summary>
    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
      // An operation with no entries would fail at this index.
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
      Object oldValue = property.Value;
      switch (propertyId) {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetX: {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "Object [" + ObjectTypeName +
                    "] OID [" + OID_Long +
                    "] PropertyId [" + propertyId +
                    "] Value ] [" + _fieldOffsetX.ToString() +
                    "] Orig Value = [" + oldValue + "].", "Undo");
            // Swaps the values: the current value is saved, and the recorded value becomes the
            // field. For example, a field at 2.0 with a recorded 1.5 ends at 1.5. The recorded
            // value must be a boxed double for the cast to succeed.
            System.Double fieldOffsetX = _fieldOffsetX;
            this._fieldOffsetX = (Double)oldValue;
            oldValue = fieldOffsetX;
            break;
          }

        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetY: {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "Object [" + ObjectTypeName +
                    "] OID [" + OID_Long +
                    "] PropertyId [" + propertyId +
                    "] Value ] [" + _fieldOffsetY.ToString() +
                    "] Orig Value = [" + oldValue + "].", "Undo");
            System.Double fieldOffsetY = _fieldOffsetY;
            this._fieldOffsetY = (Double)oldValue;
            oldValue = fieldOffsetY;
            break;
          }

        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.PickupLocation_OffsetZ: {
            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                    "Object [" + ObjectTypeName +
                    "] OID [" + OID_Long +
                    "] PropertyId [" + propertyId +
                    "] Value ] [" + _fieldOffsetZ.ToString() +
                    "] Orig Value = [" + oldValue + "].", "Undo");
            System.Double fieldOffsetZ = _fieldOffsetZ;
            this._fieldOffsetZ = (Double)oldValue;
            oldValue = fieldOffsetZ;
            break;
          }

        // Other property ids are passed to the custom undo hook.
        default:
          oldValue = OnCustomUndo(propertyId, oldValue);
          break;
      }
    }
    #endregion

    #region internal methods for Object Navigation

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Matches this object's own OID first. Any other id is left to OnInternalFindObject.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
      try {
        // A match with this object's own OID returns it immediately, without asking the hook.
        if (OID_Long == nOid)
          return this;

        return OnInternalFindObject(nOid);
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.InternalFindObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same self-match as InternalFindObject, then delegates to the deep-search hook.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
      try {
        if (OID_Long == nOid)
          return this;

        return OnInternalFindObjectDeep(nOid);
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.InternalFindObjectDeep(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }

    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// There is no comparison with this object's own id here: the result comes entirely from the
    /// hook.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
      try {
        return OnInternalFindServerObject(nServerObjectId);

      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.InternalFindServerObject(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Increments the level and passes it to the hook. Because nHierarchyLevel is passed by value,
    /// a caller passing 0 sees the hook receive 1 while its own variable stays 0.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {

      try {
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.InternalGetChildServerObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Adds this object before calling the hook, so it precedes its sub-objects in the list.
    /// </summary>
    public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
      try {
        // No duplicate check: adding this object twice to the same list leaves two entries.
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.InternalGetChildSubObjects(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }

    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid) {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Returns true at once when nOid is this object's own OID, and otherwise asks the hierarchy
    /// hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid) {

      try {
        if (OID_Long == nOid)
          return true;

        return OnInternalIsReferencedInHierarchy(nOid);
      } catch (Exception ex) {
        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("PickupLocation.InternalIsReferencedInHierarchy(): Got exception!",Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
        throw;
      }

    }
    #endregion



  }
}
