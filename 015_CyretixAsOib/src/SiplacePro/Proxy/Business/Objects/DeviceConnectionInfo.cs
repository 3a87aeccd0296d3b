/*
 * Client-side proxy for one device connection record with three values: a last-connect time, a
 * line control server identifier and a machine ID. The fields are filled by LoadData from a
 * data-contract object. That object comes from the service channel (the public constructors and
 * Reload), from a parent that already holds it, or from a create notification. Each setter sends
 * the new value through the channel first, then records the old value with the rollback manager,
 * then updates the local field, all inside a transaction scope; IUndo.Undo later writes a recorded
 * value back. Every remote call uses the same retry loop around the session's alive flag, and the
 * lookup overrides wrap Internal* methods that test this object's OID before handing off to On*
 * hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Net.Sockets;
  using System.ServiceModel;
  using System.Runtime.Serialization;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

  /// <summary>
  /// Serializable so the proxy can be serialized; after deserialization, IDeserializationCallback
  /// rebinds it to a session and to the caches.
  /// </summary>
  [Serializable]
  public sealed class DeviceConnectionInfo : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    /// <summary>
    /// Backing value for LastConnect; holds the default DateTime until LoadData, a setter, an
    /// update packet or an undo assigns it.
    /// </summary>
    private DateTime _fieldLastConnect;

    #region IDeserializationCallback Members

    /// <summary>
    /// Runs once the object graph is deserialized. The session must be bound first, because the
    /// cache registration below goes through _session.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // Binds to the session the framework has marked as the one deserializing objects, since a
      // deserialized proxy has no session of its own yet.
      SetSessionInstance(Session.InitializingSessionForDeserialization);

      // Only resource objects go into the static non-server cache, keyed by OID; if no
      // deserialization session is set, this step is skipped.
      if ((_session != null) && (IsResourceObject == true))
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      // Parent links are restored last, after the session and cache entries are in place.
      SetParentsAfterDeserialization();
    }

    #endregion

    #region PRIVATE properties instance variables.
    /// <summary>
    /// The fields start as an empty string. A load, a notification or an undo can set them to null.
    /// </summary>
    private string _fieldLineControlServerIdent = "";
    /// <summary>
    /// RangeValue(50) on MachineID and RangeValue(200) on LineControlServerIdent are attributes
    /// only; nothing here checks string length.
    /// </summary>
    private string _fieldMachineID = "";
    #endregion

    #region Constructors

    /// <summary>
    /// Asks the service to create a new record and loads what it returns. No session is passed to
    /// the base, so SessionInstance is whatever the base's parameterless constructor provides.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DeviceConnectionInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DeviceConnectionInfo()
    {
      // The scope object pushes a logging context name and removes it when the using block ends,
      // so every log line inside is tagged with this constructor.
      using (new Log4NetRuntimeContextScope("DeviceConnectionInfo()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo()"));
        }

        // Retry counter handed by ref to the ReliableChannelHelper calls; within this loop only
        // those helpers change it.
        int rcvCount = 0;

        // Holding LockObject keeps this remote call from interleaving with loads, reloads or
        // setters on the same object.
        lock (LockObject)
        {
          // The loop ends on success (return), on a rethrown non-communication exception, or when
          // the counter reaches the session's retry limit, in which case the constructor returns
          // without loading data.
          while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              //Call Check Alive
              if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
              {
                // While the session believes the service is down and is not initializing, no call
                // is attempted; the helper checks the connection and updates rcvCount.
                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
              }
              else
              {
                // Create() returns the new record's data contract; LoadData then takes its OID and
                // field values.
                LoadData(this.GetChannel().Create());
                // A completed round trip is proof the service answers, so the session's alive flag
                // is set for other callers.
                this.SessionInstance.IsServiceAlive = true;
                return;
              }
            }

            catch (CommunicationException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (SocketException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (Exception ex)
            {
              // Any other exception is not treated as transient: it is logged and rethrown at
              // once, with no further attempts.
              Logger.DoLog(string.Format("DeviceConnectionInfo(): Got exception!"), Logger.LogLevel.Error, ex);
              throw;
            }
          }

          //Dont Sleep here. The exception we are rethrowing will be caught else where
          return;
        }
      }
    }

    /// <summary>
    /// Same create-and-load flow as the obsolete constructor, but bound to the given session, so
    /// several sessions can each create records on their own connection.
    /// </summary>
    public DeviceConnectionInfo(Session session)
            : base(session)
    {
      // Retry, lock and error handling match the parameterless constructor; only the session
      // source differs.
      using (new Log4NetRuntimeContextScope("DeviceConnectionInfo(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo()"));
        }
        int rcvCount = 0;

        lock (LockObject)
        {
          while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              //Call Check Alive
              if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
              {
                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
              }
              else
              {
                LoadData(this.GetChannel().Create());
                this.SessionInstance.IsServiceAlive = true;
                return;
              }
            }

            catch (CommunicationException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (SocketException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (Exception ex)
            {
              Logger.DoLog(string.Format("DeviceConnectionInfo(ProxyArch.Session session): Got exception!"), Logger.LogLevel.Error, ex);
              throw;
            }
          }

          //Dont Sleep here. The exception we are rethrowing will be caught else where
          return;
        }
      }
    }

    /// <summary>
    /// Wraps data a parent already holds, with no remote call. LoadData runs before caching so that
    /// OID_Long is set by the time the parent's cache gets this object.
    /// </summary>
    internal DeviceConnectionInfo(Contracts.Data.Business.Objects.DeviceConnectionInfo data, IObject parent, Session session)
            : base(session)
    {
      SetParent(parent, true, true);
      LoadData(data);
      // Registers this sub-object under the parent; it must follow LoadData because the OID comes
      // from the data.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Like the previous constructor but with a different first SetParent flag and an association
    /// id. That id is stored after loading, and OnUpdatedAssociation later sends it.
    /// </summary>
    internal DeviceConnectionInfo(Contracts.Data.Business.Objects.DeviceConnectionInfo data, IObject parent, AssociationId aid, Session session)
            : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the object from a create notification instead of a data contract. The base takes the
    /// notification, and any initial property packets are applied through the normal update path.
    /// </summary>
    internal DeviceConnectionInfo(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.DeviceConnectionInfo);

      if (notificationCreate.NotificationUpdate != null)
      {
        // The embedded update carries the initial values, so it goes through
        // ProcessUpdateNotification and gets the same per-property handling as later updates.
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      // Marked loaded even if the notification held no update; the fields then keep their initial
      // values ("" and the default DateTime).
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Placeholder with only a parent and association id. No data is loaded, yet IsLoaded is set,
    /// so the fields keep their initial values until a notification or Reload changes them.
    /// </summary>
    internal DeviceConnectionInfo(IObject parent, AssociationId aid, Session session) : base(session)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ObjectType.DeviceConnectionInfo);
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    #endregion

    #region Loading / Reloading

    /// <summary>
    /// Entry point for base-typed data. Anything that is not a DeviceConnectionInfo contract is
    /// ignored without error.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Contracts.Data.Business.Objects.DeviceConnectionInfo _data = data as Contracts.Data.Business.Objects.DeviceConnectionInfo;

      if (_data != null)
      {
        LoadData(_data);
      }
    }

    /// <summary>
    /// Copies a data contract into this proxy under the lock. It resolves a temporary OID, lets the
    /// base load shared data, registers the object in the session caches, copies the three fields,
    /// then raises the completion hook.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.DeviceConnectionInfo data)
    {
      lock (LockObject)
      {
        // Once a resource object is loaded, it is never overwritten: later loads, including
        // Reload, leave its fields as they are.
        if (IsLoaded == true && IsResourceObject == true)
        {
          return;
        }

        Logger.DoLog(string.Format("Loading DeviceConnectionInfo with OID: {0}", data.OID_Long));

        // Cleared during the load and set again only at the end, so if any step throws, the object
        // stays marked as not loaded.
        IsLoaded = false;

        // check if we have to replace the temporary OID
        if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          // Negative OIDs are temporary; if the session has a mapping, the permanent OID replaces
          // them, e.g. -5 with MapOids{-5: 1200} becomes 1200. The passed-in data object is
          // changed as well.
          data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
        }

        // The OID must be set before base.LoadData and the cache calls below, since both rely on
        // OID_Long.
        SetOid(data.OID_Long);

        base.LoadData(data);

        // Every load registers the object as newly created non-server in the session's object
        // cache, under the possibly remapped OID.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

        _fieldLastConnect = data.LastConnect;
        // The strings are copied as received, so a null from the data contract becomes a null
        // field.
        _fieldLineControlServerIdent = data.LineControlServerIdent;
        _fieldMachineID = data.MachineID;

        if (this.IsResourceObject == true)
        {
          // Resource objects also go into the static cache, the same cache OnDeserialization uses.
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        UpdateObjectType(ObjectType.DeviceConnectionInfo);

        // The hook receives the original data after all fields are set, so it sees a fully loaded
        // object.
        OnLoadDataComplete(data);

        IsLoaded = true;
      }
    }

    /// <summary>
    /// Fetches a fresh copy by OID, parent id and server object id, then reloads through LoadData.
    /// For an already loaded resource object, the round trip still happens but LoadData leaves the
    /// fields unchanged.
    /// </summary>
    public override void Reload()
    {
      using (new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo.Reload()"));
        }
        int rcvCount = 0;

        lock (LockObject)
        {
          while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              //Call Check Alive
              if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
              {
                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
              }
              else
              {
                // The returned data goes through LoadData, so OID remapping and cache registration
                // happen again on each reload.
                Contracts.Data.Business.Objects.DeviceConnectionInfo data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                LoadData(data);
                this.SessionInstance.IsServiceAlive = true;
                return;
              }
            }

            catch (CommunicationException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (SocketException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (Exception ex)
            {
              Logger.DoLog(string.Format("DeviceConnectionInfo.Reload(): Got exception!"), Logger.LogLevel.Error, ex);
              throw;
            }


          }
          //Dont Sleep here. The exception we are rethrowing will be caught else where
          return;
        }
      }
    }
    #endregion

    #region Properties with get / set
    /// <summary>
    /// DefaultValue(null) is metadata only; the property itself is a non-nullable DateTime.
    /// </summary>
    [Documentation("Time of the last connection to the device.")]
    [DefaultValue((string)null)]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public DateTime LastConnect
    {
      get
      {
        return _fieldLastConnect;
      }
      // Setting an equal value returns before any transaction or remote call.
      set
      {
        using (new Log4NetRuntimeContextScope("set_System.DateTime LastConnect"))
        {
          if (_fieldLastConnect.Equals(value) == true)
          {
            return;
          }

          // The transaction commits only if the loop exits without an exception; if an exception
          // escapes, the scope is disposed without Commit.
          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            int rcvCount = 0;

            lock (LockObject)
            {
              while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  //Call Check Alive
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
                  }
                  else
                  {
                    // The server is updated first. If that call throws, no rollback entry is
                    // written and the local field keeps its old value.
                    this.GetChannel().set_LastConnect_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    // The old value is recorded with the rollback manager under this property's
                    // id, so IUndo.Undo can restore it later.
                    this.RollbackManager.Set(_fieldLastConnect, PropertyId.DeviceConnectionInfo_LastConnect, this);
                    _fieldLastConnect = value;
                    this.SessionInstance.IsServiceAlive = true;
                    // break rather than return, so execution reaches ts.Commit below. Commit also
                    // runs if the loop stops at the retry limit without having made the change.
                    break;
                  }
                }

                catch (CommunicationException ex)
                {
                  //Commincation Error, try again sleep Retry Connection Interval
                  ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
                }

                catch (SocketException ex)
                {
                  //Commincation Error, try again sleep Retry Connection Interval
                  ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
                }

                catch (Exception ex)
                {
                  Logger.DoLog(string.Format("DeviceConnectionInfo:System.DateTime LastConnect: Got exception!"), Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // Commit is inside the using block, so it happens before the scope is disposed.
            ts.Commit();
          }
        }
      }
    }

    [Documentation("Identification string of the line control server, which had the connection to the device.")]
    [RangeValue(200)]
    [DefaultValue("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public string LineControlServerIdent
    {
      get
      {
        return _fieldLineControlServerIdent;
      }
      set
      {
        // Flow matches the LastConnect setter: compare, open a transaction, retry the remote set,
        // record rollback, assign, commit.
        using (new Log4NetRuntimeContextScope("set_string LineControlServerIdent"))
        {
          // The static string.Equals is used, so a null stored field is compared safely; a null
          // value passed in counts as a change unless the field is null.
          if (string.Equals(_fieldLineControlServerIdent, value) == true)
          {
            return;
          }

          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            int rcvCount = 0;

            lock (LockObject)
            {
              while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  //Call Check Alive
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
                  }
                  else
                  {
                    // The value is sent as given, including null; no length check is made against
                    // RangeValue here.
                    this.GetChannel().set_LineControlServerIdent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    // The recorded old value may itself be null if a load or notification stored
                    // one.
                    this.RollbackManager.Set(_fieldLineControlServerIdent, PropertyId.DeviceConnectionInfo_LineControlServerIdent, this);
                    _fieldLineControlServerIdent = value;
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }

                catch (CommunicationException ex)
                {
                  //Commincation Error, try again sleep Retry Connection Interval
                  ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
                }

                catch (SocketException ex)
                {
                  //Commincation Error, try again sleep Retry Connection Interval
                  ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
                }

                catch (Exception ex)
                {
                  Logger.DoLog(string.Format("DeviceConnectionInfo:string LineControlServerIdent: Got exception!"), Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }
      }
    }

    [Documentation("MachineID of the station.")]
    [RangeValue(50)]
    [DefaultValue("")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public string MachineID
    {
      get
      {
        return _fieldMachineID;
      }
      set
      {
        // Same sequence as the LineControlServerIdent setter, applied to the machine ID field and
        // its property id.
        using (new Log4NetRuntimeContextScope("set_string MachineID"))
        {
          // The static string.Equals treats two nulls as equal, so assigning null over a null
          // field makes no remote call.
          if (string.Equals(_fieldMachineID, value) == true)
          {
            return;
          }

          using (TransactionScope ts = new TransactionScope(SessionInstance))
          {
            int rcvCount = 0;

            lock (LockObject)
            {
              while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  //Call Check Alive
                  if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
                  {
                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
                  }
                  else
                  {
                    // Remote set first; rollback and local assignment follow only after it
                    // returns.
                    this.GetChannel().set_MachineID_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                    this.RollbackManager.Set(_fieldMachineID, PropertyId.DeviceConnectionInfo_MachineID, this);
                    _fieldMachineID = value;
                    this.SessionInstance.IsServiceAlive = true;
                    break;
                  }
                }

                catch (CommunicationException ex)
                {
                  //Commincation Error, try again sleep Retry Connection Interval
                  ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
                }

                catch (SocketException ex)
                {
                  //Commincation Error, try again sleep Retry Connection Interval
                  ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
                }

                catch (Exception ex)
                {
                  Logger.DoLog(string.Format("DeviceConnectionInfo:string MachineID: Got exception!"), Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            ts.Commit();
          }
        }
      }
    }

    #endregion

    #region Critial association operations.

    /// <summary>
    /// Tells the service that this object's association id has changed. _aid is sent as an int,
    /// together with the server object id and the parent id; no local field is changed.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo.OnUpdatedAssociation()"));
        }
        int rcvCount = 0;

        lock (LockObject)
        {
          while (rcvCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              //Call Check Alive
              if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
              {
                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref rcvCount);
              }
              else
              {
                // The same retry rules apply: only communication and socket errors go to the retry
                // helper.
                this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                this.SessionInstance.IsServiceAlive = true;
                return;
              }
            }

            catch (CommunicationException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (SocketException ex)
            {
              //Commincation Error, try again sleep Retry Connection Interval
              ReliableChannelHelper.HandleCommunicationError(ref rcvCount, ex, this.SessionInstance);
            }

            catch (Exception ex)
            {
              Logger.DoLog(string.Format("DeviceConnectionInfo.OnUpdatedAssociation(): Got exception!"), Logger.LogLevel.Error, ex);
              throw;
            }
          }
          //Dont Sleep here. The exception we are rethrowing will be caught else where
          return;
        }
      }
    }

    #endregion

    #region Messaging Communication

    /// <summary>
    /// The channel is resolved from SessionManager on each call by contract name and session; this
    /// class keeps no reference to it.
    /// </summary>
    private IDeviceConnectionInfo GetChannel()
    {
      return SessionManager.GetChannel<IDeviceConnectionInfo>("IDeviceConnectionInfo", SessionInstance);
    }

    /// <summary>
    /// Exposes the same session-bound channel to code that works through IProxy.
    /// </summary>
    object IProxy.GetProxy()
    {
      return this.GetChannel();
    }

    #endregion

    #region Notification Handlers

    /// <summary>
    /// No type-specific create handling; everything is left to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <summary>
    /// The result is whatever the custom hook reports.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      bool rValue = false;

      rValue = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

      return rValue;
    }

    /// <summary>
    /// Applies server-side changes directly to the fields, packet by packet in order. Nothing here
    /// calls the channel, the rollback manager or a transaction.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        // The packet version is passed only to the string cases; the LastConnect case does not use
        // it.
        int _nVersion = packet.Version;

        switch ((PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.DeviceConnectionInfo_LastConnect:
            // LastConnect is assigned straight from the packet's DateTimeValue, without
            // SetVersionAndUpdate.
            _fieldLastConnect = packet.DateTimeValue;
            break;
          case PropertyId.DeviceConnectionInfo_LineControlServerIdent:
            // The string cases go through SetVersionAndUpdate with the property id and packet
            // version, writing to the field by ref.
            SetVersionAndUpdate<string>(PropertyId.DeviceConnectionInfo_LineControlServerIdent, _nVersion, ref _fieldLineControlServerIdent, (string)packet.NewValue);
            break;
          case PropertyId.DeviceConnectionInfo_MachineID:
            SetVersionAndUpdate<string>(PropertyId.DeviceConnectionInfo_MachineID, _nVersion, ref _fieldMachineID, (string)packet.NewValue);
            break;
          default:
            // Property ids this class does not know are passed to the custom hook, one packet at a
            // time.
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    #endregion

    #region IProxyObject Non Interface Base Class Implementation

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // The int overloads widen to long, which keeps every int OID unchanged.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Logging wrapper around InternalFindObject. The finally block logs the outcome each time; if
    /// an exception is thrown, obj is still null, so "did not find" is logged after the error.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject obj = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(string.Format("Starting DeviceConnectionInfo[{1}]:FindObject({0})", nOid, OID_Long));
      }

      try
      {
        obj = InternalFindObject(nOid);
        return obj;
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.FindObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }

      finally
      {
        if (obj != null)
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long));
        }
        else
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo[{1}].FindObject({0}) did not find Object", nOid, OID_Long));
        }
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Same wrapper as FindObject, but around the deep search and inside a logging context scope.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      using (new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject obj = null;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo[{1}]:FindObjectDeep({0})", nOid, OID_Long));
        }

        try
        {
          obj = InternalFindObjectDeep(nOid);
          return obj;
        }

        catch (Exception ex)
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo.FindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
          throw;
        }

        finally
        {
          if (obj != null)
          {
            Logger.DoLog(string.Format("DeviceConnectionInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long));
          }
          else
          {
            Logger.DoLog(string.Format("DeviceConnectionInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long));
          }
        }
      }
    }

    /// <summary>
    /// The dictionary is checked before any logging, so a null argument throws
    /// ArgumentNullException before the try block.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException("dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long));
        }

        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
          return;
        }

        catch (Exception ex)
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo.GetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
          throw;
        }

        finally
        {
          // The logged count is the dictionary's total size, which includes entries the caller
          // added earlier.
          Logger.DoLog(string.Format("DeviceConnectionInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count));
        }
      }
    }

    /// <summary>
    /// Validates the list, then lets InternalGetChildSubObjects add this object and its
    /// sub-objects.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
        return;
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.GetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Unlike FindObject, there is no match against this object's own id here; the internal method
    /// relies only on the hook.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject obj = null;

      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(string.Format("Starting DeviceConnectionInfo[{1}]:FindServerObject({0})", nServerObjectId, OID_Long));
      }

      try
      {
        obj = InternalFindServerObject(nServerObjectId);
        return obj;
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.FindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }

      finally
      {
        if (obj != null)
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long));
        }
        else
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long));
        }
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Logs the boolean result in finally; if an exception is thrown, the logged value is the
    /// initial false.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        bool rValue = false;

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(string.Format("Starting DeviceConnectionInfo[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long));
        }

        try
        {
          rValue = InternalIsReferencedInHierarchy(nOid);
          return rValue;
        }

        catch (Exception ex)
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo.IsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
          throw;
        }

        finally
        {
          Logger.DoLog(string.Format("DeviceConnectionInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rValue, OID_Long));
        }
      }
    }

    #endregion

    #region IUndo Members

    /// <summary>
    /// Restores a value recorded by a setter's RollbackManager.Set. Only the first UndoProperty in
    /// the operation is read, and it is matched by property id.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty undoProperty = operation[0];

      PropertyId propertyId = undoProperty.Id;
      object _nOriginalValue = undoProperty.Value;

      switch (propertyId)
      {
        case PropertyId.DeviceConnectionInfo_LastConnect:
          // The log line shows the current and the restored value, so the swap can be traced.
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLastConnect.ToString() + "] Orig Value = [" + (_nOriginalValue == null ? null : _nOriginalValue.ToString()) + "].", new string[] { "Undo" });
          object temp__nOriginalValue0 = _fieldLastConnect;
          // The stored original is cast back to DateTime and written to the field.
          _fieldLastConnect = (DateTime)_nOriginalValue;
          _nOriginalValue = temp__nOriginalValue0;
          break;
        case PropertyId.DeviceConnectionInfo_LineControlServerIdent:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldLineControlServerIdent + "] Orig Value = [" + (_nOriginalValue == null ? null : _nOriginalValue.ToString()) + "].", new string[] { "Undo" });
          string temp__nOriginalValue1 = _fieldLineControlServerIdent;
          // A null original is written back as null, which is one way the string fields can become
          // null.
          _fieldLineControlServerIdent = (string)_nOriginalValue;
          _nOriginalValue = temp__nOriginalValue1;
          break;
        case PropertyId.DeviceConnectionInfo_MachineID:
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + this._fieldMachineID + "] Orig Value = [" + (_nOriginalValue == null ? null : _nOriginalValue.ToString()) + "].", new string[] { "Undo" });
          string temp__nOriginalValue3 = _fieldMachineID;
          _fieldMachineID = (string)_nOriginalValue;
          _nOriginalValue = temp__nOriginalValue3;
          break;
        default:
          // Unknown property ids are undone by the custom hook, which gets the original value.
          _nOriginalValue = OnCustomUndo(propertyId, _nOriginalValue);
          break;
      }
    }

    #endregion

    #region NonSerializable overrides

    /// <summary>
    /// Finds a non-server object in the dictionary or checks the parents.
    /// </summary>
    /// <param name="nOid">The oid of the obect to find.</param>
    /// <returns>The object found or null if the object was not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      // Int OIDs are widened to long and searched the same way.
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Finds a non-server object in the dictionary or checks the parents.
    /// </summary>
    /// <param name="nOid">The oid of the obect to find.</param>
    /// <returns>The object found or null if the object was not found.</returns>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // This object matches itself by OID before the hook searches anything further.
        if (this.OID_Long == nOid)
        {
          return this;
        }

        return OnInternalFindObject(nOid);
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.InternalFindObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Finds a non-server object in an objects hierarchy.
    /// </summary>
    /// <param name="nOid">The oid of the obect to find.</param>
    /// <returns>The object found or null if the object was not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      // The int form widens and delegates to the long deep search.
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds a non-server object in an objects hierarchy.
    /// </summary>
    /// <param name="nOid">The oid of the obect to find.</param>
    /// <returns>The object found or null if the object was not found.</returns>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        // Self-match first, as in InternalFindObject; only a miss reaches the deep hook.
        if (this.OID_Long == nOid)
        {
          return this;
        }

        return OnInternalFindObjectDeep(nOid);
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.InternalFindObjectDeep(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// No self-match by server id; the hook alone decides the result.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        return OnInternalFindServerObject(nServerObjectId);
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.InternalFindServerObject(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised by one before the hook runs, so children see one level deeper, e.g.
        // a call with 2 passes 3. The caller's own variable is unchanged because the int is passed
        // by value.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.InternalGetChildServerObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object is appended before the hook adds anything, so it comes ahead of whatever the
        // hook appends.
        childObjects.Add(this as IObject);
        OnInternalGetChildSubObjects(childObjects);
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.InternalGetChildSubObjects(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // An OID equal to this object's own counts as referenced; otherwise the hook decides.
        if (this.OID_Long == nOid)
        {
          return true;
        }

        return OnInternalIsReferencedInHierarchy(nOid);
      }

      catch (Exception ex)
      {
        Logger.DoLog(string.Format("DeviceConnectionInfo.InternalIsReferencedInHierarchy(): Got exception!"), Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
  }
}
