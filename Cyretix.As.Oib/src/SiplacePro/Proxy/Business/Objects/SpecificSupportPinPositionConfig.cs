/*
 * Client-side proxy for a server-held support-pin configuration whose only state of its own is a
 * boolean Omit flag, kept locally in _fieldOmit. The public constructors, Reload, the Omit setter
 * and OnUpdatedAssociation reach the server through the channel from GetChannel. Each does so
 * inside the same retry loop while holding LockObject, and server results come back through
 * LoadData, which fixes the OID, registers the proxy in the session's object cache and copies
 * Omit. The internal constructors instead build the proxy from data or notifications already in
 * hand, and ProcessUpdateNotification and IUndo.Undo change _fieldOmit without any server call.
 * The lookup and hierarchy members wrap logging around Internal* versions, which test this
 * object's own OID and hand everything else to inherited On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>Defines a feeder specific pin configuration for support pins</summary>
  [global::System.Serializable]
  public sealed class SpecificSupportPinPositionConfig : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
  {
    /// <summary>
    /// Creates a new object on the server, with an optional initial Omit value, using the session
    /// picked by the parameterless base constructor. A null bOmit leaves the data object's Omit as
    /// its own constructor sets it. A value is copied in before the single CreateWithInitialData
    /// call, so the flag is set as part of creation rather than by a later setter round trip.
    /// </summary>
    [global::System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use SpecificSupportPinPositionConfig(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SpecificSupportPinPositionConfig(bool? bOmit)
      : base()
    {
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecificSupportPinPositionConfig(bOmit)");
      }
      // The transaction scope spans the whole retry loop. Commit below is reached only when the
      // loop exits without a rethrown exception, so an escaping failure leaves the scope disposed
      // without a commit.
      using (var ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
      {
        // The counter is passed by reference to the ReliableChannelHelper calls below, which are
        // the only places that can change it. The loop never increments it itself, so how many
        // passes run depends on those helpers.
        int nRetryAttempts = 0;
        // LockObject stays held for the whole server exchange. LoadData takes the same lock again
        // on this thread, which a C# lock allows because monitors are reentrant.
        lock (this.LockObject)
        {
          while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // When the session reports the service down and is not initializing, no server call
              // is made. The liveness check runs and the loop starts over, so the create is
              // attempted again only after the session state changes or the counter reaches the
              // limit.
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                continue;
              }
              var data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig();
              if (bOmit != null)
              {
                data.Omit = (bool)bOmit;
              }
              // The server answers with the created object's data. LoadData assigns the OID and
              // registers this proxy in the session cache before the next line marks the service
              // reachable.
              this.LoadData(GetChannel().CreateWithInitialData(data));
              // A successful call marks the service alive, so later loops on this session skip the
              // liveness check; break then ends retrying.
              this.SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (global::System.ServiceModel.CommunicationException exc)
            {
              // Communication and socket failures go to the shared helper together with the
              // counter, and the loop continues. Any other exception type is logged and rethrown
              // unchanged, which ends the loop and skips Commit.
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
            }
            catch (global::System.Net.Sockets.SocketException exc)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
            }
            catch (global::System.Exception exc)
            {
              global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig(bool? bOmit): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        // Reached once the loop ends, either through break after a successful create or because
        // the counter reached the session's MaxNumberOfRetryAttempts; only a rethrown exception
        // skips it.
        ts.Commit();
      }
    }

    /// <summary>
    /// Same creation path as the obsolete overload, except that the base constructor receives the
    /// explicit session. The retry limit, liveness flags, channel and cache used below therefore
    /// come through that session.
    /// </summary>
    public SpecificSupportPinPositionConfig(bool? bOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecificSupportPinPositionConfig(bOmit)");
      }
      using (var ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
      {
        int nRetryAttempts = 0;
        lock (this.LockObject)
        {
          while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
              {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                continue;
              }
              var data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig();
              // Only a non-null bOmit overrides the data object's default; null sends the default
              // to the server.
              if (bOmit != null)
              {
                data.Omit = (bool)bOmit;
              }
              // CreateWithInitialData returns the server's version of the new object, which
              // LoadData applies; the Omit value loaded is the one the server returned, not bOmit
              // itself.
              this.LoadData(GetChannel().CreateWithInitialData(data));
              this.SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (global::System.ServiceModel.CommunicationException exc)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
            }
            catch (global::System.Net.Sockets.SocketException exc)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
            }
            catch (global::System.Exception exc)
            {
              global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig(bool? bOmit, ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
              throw;
            }
          }
        }
        // As in the overload above, this runs after a break or after the counter reaches the
        // limit, but not after a rethrow.
        ts.Commit();
      }
    }

    /// <summary>This is the call back that's called on deserialization complete</summary>
    /// <param name="sender"></param>
    void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      // Runs after the serializer has rebuilt the fields. The proxy is first attached to the
      // session used for deserialization, then registered by its long OID in that session's static
      // non-server cache if it is a resource object, and finally its parent links are restored.
      // The registration reads _session, so it has to follow SetSessionInstance.
      this.SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
      if (this._session != null && this.IsResourceObject)
      {
        this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
      }
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Obsolete parameterless form that asks the server to create an object with default values.
    /// Unlike the bOmit overloads, no TransactionScope surrounds this create.
    /// </summary>
    [global::System.Obsolete(@"This constructor only works when connecting to one SPI adapter. Please use SpecificSupportPinPositionConfig(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public SpecificSupportPinPositionConfig()
      : base()
    {
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecificSupportPinPositionConfig()");
      }
      int nRetryAttempts = 0;

      lock (this.LockObject)
      {
        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
              continue;
            }
            // Create sends no initial data, so Omit ends up as whatever the server returns in the
            // loaded data.
            this.LoadData(GetChannel().Create());
            // Only a completed create and load marks the service alive; a communication failure
            // leaves that to the helper.
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (global::System.ServiceModel.CommunicationException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Net.Sockets.SocketException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Exception exc)
          {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Session-bound variant of the parameterless create: same retry loop and no transaction scope,
    /// but channel, retry limit and cache come through the given session.
    /// </summary>
    public SpecificSupportPinPositionConfig(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecificSupportPinPositionConfig()");
      }
      int nRetryAttempts = 0;

      lock (this.LockObject)
      {
        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
              continue;
            }
            // The result goes through LoadData, which re-enters LockObject on this thread and
            // registers the proxy under its new OID.
            this.LoadData(GetChannel().Create());
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (global::System.ServiceModel.CommunicationException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Net.Sockets.SocketException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Exception exc)
          {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig(ProxyArch.Session session): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Wraps data already in hand without any server call. The parent is set first, then LoadData
    /// fills the OID and Omit, and only after that, with the OID known, is the proxy added to the
    /// parent's sub-object cache.
    /// </summary>
    internal SpecificSupportPinPositionConfig(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      this.SetParent(parent, true, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as above, but the association id that ties this object to its parent is also stored.
    /// OnUpdatedAssociation later sends this value to the server as an int.
    /// </summary>
    internal SpecificSupportPinPositionConfig(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      this.SetParent(parent, false, true);
      LoadData(data);
      this._aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the proxy from a create notification, which the base constructor receives. The object
    /// type is set explicitly, and an embedded update notification, when present, is applied
    /// through ProcessUpdateNotification so that Omit reflects it. IsLoaded is then set without a
    /// server call; with no embedded update, _fieldOmit keeps its default false.
    /// </summary>
    internal SpecificSupportPinPositionConfig(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session, notificationCreate)
    {
      this.SetParent(parent, false, true);
      UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SpecificSupportPinPositionConfig);

      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      this.IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates a proxy bound to a parent and an association id with no data at all. This
    /// constructor assigns no OID and Omit stays false, yet IsLoaded is set to true, so a later
    /// LoadData on a resource object would return early.
    /// </summary>
    internal SpecificSupportPinPositionConfig(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      this.SetParent(parent, false, true);
      UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SpecificSupportPinPositionConfig);
      this._aid = aid;
      this.IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Entry point for base-class code that holds only the common data type. Data of any other type
    /// makes the as-cast yield null, and the call then does nothing.
    /// </summary>
    internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      var dataObject = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig;
      if (dataObject != null)
      {
        LoadData(dataObject);
      }
    }

    /// <summary>
    /// Copies server data into this proxy under LockObject. Constructors, Reload and
    /// LoadDataFromBase all route their data through here.
    /// </summary>
    internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SpecificSupportPinPositionConfig data)
    {
      lock (this.LockObject)
      {
        // Resource objects are loaded once. After the first completed load, later calls return
        // without touching the OID, the cache entries or Omit.
        if (this.IsLoaded && this.IsResourceObject)
        {
          return;
        }

        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Loading SpecificSupportPinPositionConfig with OID: {0}", data.OID_Long);

        // IsLoaded stays false until the last step, so if any step below throws, the object
        // remains marked as not loaded.
        this.IsLoaded = false;

        // A negative OID is looked up in the session's MapOids, and when it is found the mapped
        // value is written back into the data before use. For example, data.OID_Long = -5 with
        // MapOids[-5] = 1234 makes both the proxy and the base data use 1234; a negative OID
        // absent from the map is kept as is.
        if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
        }

        // SetOid comes before the cache registrations because both caches are keyed by OID_Long.
        SetOid(data.OID_Long);
        base.LoadData(data);
        this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
        this._fieldOmit = data.Omit;
        // Resource objects also go into the static non-server cache, the same cache
        // OnDeserialization fills.
        if (this.IsResourceObject)
        {
          this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
        }
        UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SpecificSupportPinPositionConfig);
        // The hook receives the data while IsLoaded is still false; IsLoaded becomes true only
        // after it returns.
        OnLoadDataComplete(data);
        this.IsLoaded = true;
      }
    }

    /// <summary>Reload this object from Server.</summary>
    public override void Reload()
    {
      // Fetches the current state from the server by OID, parent id and server object id, and
      // applies it through LoadData. For a resource object that is already loaded, LoadData
      // returns early, so the fetched data is not applied.
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecificSupportPinPositionConfig.Reload()");
      }
      int nRetryAttempts = 0;

      lock (this.LockObject)
      {
        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
              continue;
            }
            // The retry loop asks GetChannel for the channel again on each pass, so a pass after a
            // communication error does not reuse a channel held in a local variable.
            var data = GetChannel().Reload_Long(this.OID_Long, ParentId_Long, ServerObjectId);
            LoadData(data);
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (global::System.ServiceModel.CommunicationException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Net.Sockets.SocketException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Exception exc)
          {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.Reload(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("True if the object will be skipped during placement process.  Default: False.")]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    [global::System.ComponentModel.DefaultValue(false)]
    [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
    public bool Omit
    {
      get
      {
        // The getter returns the local value without a server call; it changes through LoadData,
        // the setter, update notifications and undo.
        return this._fieldOmit;
      }
      set
      {
        // Assigning the current value returns at once, with no server call, no rollback entry and
        // no transaction. For example, setting false while _fieldOmit is false does nothing.
        if (this._fieldOmit.Equals(value))
        {
          return;
        }

        // The server write and the rollback record share one transaction scope, which is committed
        // after the loop.
        using (var ts = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
        {
          int nRetryAttempts = 0;

          lock (this.LockObject)
          {
            while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                {
                  global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
                  continue;
                }


                // Order matters here. The server write comes first, so if it throws, no rollback
                // entry is recorded and the local field keeps its old value. Only after the write
                // succeeds is the old value handed to RollbackManager, which is what IUndo.Undo
                // later swaps back, and then the field is updated.
                GetChannel().set_Omit_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
                this.RollbackManager.Set(this._fieldOmit, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecificSupportPinPositionConfig_Omit, this);
                this._fieldOmit = value;
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (global::System.ServiceModel.CommunicationException exc)
              {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
              }
              catch (global::System.Net.Sockets.SocketException exc)
              {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
              }
              catch (global::System.Exception exc)
              {
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig:bool Omit: Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

                throw;
              }
            }
          }

          // Commit follows a break or a loop that ran out of attempts; a rethrown exception leaves
          // the transaction uncommitted.
          ts.Commit();
        }
      }
    }

    /// <summary>
    /// Tells the server that the stored association id applies, sending _aid as an int together
    /// with ServerObjectId and ParentId_Long. Only the server is told; no local state changes here.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SpecificSupportPinPositionConfig.OnUpdatedAssociation()");
      }
      int nRetryAttempts = 0;

      lock (this.LockObject)
      {
        while (nRetryAttempts < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
            {
              global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryAttempts);
              continue;
            }
            // Uses the same retry pattern as the other server calls: liveness check first, then a
            // single channel call, then marking the service alive.
            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)this._aid);
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (global::System.ServiceModel.CommunicationException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Net.Sockets.SocketException exc)
          {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, exc, this.SessionInstance);
          }
          catch (global::System.Exception exc)
          {
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.OnUpdatedAssociation(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Resolves the service channel on every call through SessionManager, keyed by the contract
    /// interface name and this proxy's session. Each retry pass therefore asks for the channel
    /// again.
    /// </summary>
    private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISpecificSupportPinPositionConfig GetChannel()
    {
      return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISpecificSupportPinPositionConfig>("ISpecificSupportPinPositionConfig", this.SessionInstance);
    }

    /// <summary>
    /// Exposes the same typed channel through IProxy as an untyped object.
    /// </summary>
    object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    /// <summary>
    /// Create notifications for sub-objects are passed to the inherited custom hook; this type
    /// holds no sub-object fields of its own.
    /// </summary>
    internal override void ProcessCreateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      var aid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
      OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <summary>
    /// Whether a sub-object deletion is handled is decided entirely by the custom hook, whose
    /// result is returned.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Applies server-pushed changes packet by packet, in order, with no server call and no
    /// rollback entry. An Omit packet goes to SetVersionAndUpdate together with the packet's
    /// version, and any other property id goes to the custom hook.
    /// </summary>
    internal override void ProcessUpdateNotification(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (var packet in notificationUpdate.Packets)
      {
        var version = packet.Version;

        switch(packet.PropertyId_Int)
        {
          case (int) global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecificSupportPinPositionConfig_Omit:
          {
            // The field is passed by reference so SetVersionAndUpdate can write it directly. The
            // unboxing cast needs NewValue to be a boxed bool; anything else throws
            // InvalidCastException, and the remaining packets are not processed.
            SetVersionAndUpdate(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecificSupportPinPositionConfig_Omit, version, ref this._fieldOmit, (bool)packet.NewValue);
            break;
          }
          default:
          {
            OnCustomProcessUpdateNotification(packet);
            break;
          }
        }
      }
    }

    /// <summary>
    /// The int overloads widen the id to long, which loses nothing, and defer to the long versions.
    /// </summary>
    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) { return FindObject((long)nOid); }
    /// <summary>
    /// Public wrapper that logs the start only when debug is on, delegates to InternalFindObject,
    /// and logs and rethrows any exception. The finally block reports whether an object was found;
    /// on an exception value is still null, so it also logs that nothing was found.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
    {
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value =  null;

      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting SpecificSupportPinPositionConfig[{1}]:FindObject({0})", nOid, this.OID_Long);
      }
      try
      {
        value = InternalFindObject(nOid);
        return value;
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
      finally
      {
        if (value != null)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{2}].FindObject({0}) found object type: {1}", nOid, value.GetType().Name, this.OID_Long);
        }
        else
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
        }
       }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) { return FindObjectDeep((long)nOid); }
    /// <summary>
    /// Same wrapper pattern as FindObject, applied to InternalFindObjectDeep.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
    {
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value =  null;

      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting SpecificSupportPinPositionConfig[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
      }
      try
      {
        value = InternalFindObjectDeep(nOid);
        return value;
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
      finally
      {
        if (value != null)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{2}].FindObjectDeep({0}) found object type: {1}", nOid, value.GetType().Name, this.OID_Long);
        }
        else
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
        }
       }
    }

    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      // A null dictionary is rejected before the try block because the finally block reads
      // dictServerObjects.Count.
      if (dictServerObjects == null)
      {
        throw new global::System.ArgumentNullException("dictServerObjects");
      }

      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting SpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
      }
      try
      {
        // The dictionary is filled in place by the internal method; its final count is logged in
        // finally even when an exception propagates.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        return;
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
      finally
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
      }
    }

    public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
      // The list is filled in place, so a null list is rejected before anything is added.
      if (childObjects == null)
      {
        throw new global::System.ArgumentNullException("childObjects");
      }

      try
      {
        // The list receives this object first, followed by whatever the hook adds.
        InternalGetChildSubObjects(childObjects);
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) { return FindServerObject((long)nServerObjectId); }
    /// <summary>
    /// Same wrapper pattern as FindObject, applied to InternalFindServerObject.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
    {
      global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject value =  null;

      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting SpecificSupportPinPositionConfig[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
      }
      try
      {
        value = InternalFindServerObject(nServerObjectId);
        return value;
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
      finally
      {
        if (value != null)
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, value.GetType().Name, this.OID_Long);
        }
        else
        {
          global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
        }
       }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid) { return IsReferencedInHierarchy((long)nOid); }
    /// <summary>
    /// Wrapper around InternalIsReferencedInHierarchy that logs the result in finally. When an
    /// exception escapes, the logged value is the initial false.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool value =  false;

      if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"Starting SpecificSupportPinPositionConfig[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
      }
      try
      {
        value = InternalIsReferencedInHierarchy(nOid);
        return value;
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
      finally
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(@"SpecificSupportPinPositionConfig[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, value, this.OID_Long);
       }
    }

    /// <summary>
    /// Reverts one property using the undo operation's first entry. For Omit, the recorded value
    /// (the one the setter gave RollbackManager) is written back to _fieldOmit directly, with no
    /// server call, no transaction and no new rollback entry. Example: after Omit changed from
    /// false to true, undo sets _fieldOmit back to false. Other property ids go to OnCustomUndo.
    /// </summary>
    void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
    {
      var undoProperty = operation[0];
      var pid = (global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)undoProperty.Id;
      var valueObj = undoProperty.Value; // Object to be assigned

      switch (pid)
      {
        case global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SpecificSupportPinPositionConfig_Omit:
          {
            // Logs both the current value and the value about to be restored before the swap.
            global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + this._fieldOmit.ToString() + "] Orig Value = [" + (valueObj != null? valueObj.ToString(): null) + "].", "Undo");
            var value = this._fieldOmit;
            // The unboxing cast requires the recorded value to be a boxed bool; a null value would
            // throw NullReferenceException here.
            this._fieldOmit = (bool)valueObj;
            valueObj = value;
            break;
          }
        default:
          {
            valueObj = OnCustomUndo(pid, valueObj);

            break;
          }
      }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) { return InternalFindObject((long)nOid); }
    /// <summary>
    /// Returns this object when the id equals its own OID, and otherwise the inherited hook's
    /// result, so this object is checked before anything below it.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
    {
      try
      {
        return this.OID_Long == nOid ? this : OnInternalFindObject(nOid);
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) { return InternalFindObjectDeep((long)nOid); }
    /// <summary>
    /// Same self-first test as InternalFindObject, with the deep search left to the hook.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        return this.OID_Long == nOid ? this : OnInternalFindObjectDeep(nOid);
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) { return InternalFindServerObject((long)nServerObjectId); }
    /// <summary>
    /// Unlike the other Internal lookups, this makes no comparison with this object's own id; the
    /// server-object search is left entirely to the hook.
    /// </summary>
    public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }

    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is incremented before the hook is called, so children are recorded one level
        // below the caller's value: passing 2 makes the hook see 3. The int is a by-value copy, so
        // the caller's variable is unchanged.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }

    public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
    {
      try
      {
        // This object is added before the hook runs, so it precedes anything the hook adds.
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);

      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }

    [global::System.Obsolete(@"Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid) { return InternalIsReferencedInHierarchy((long)nOid); }
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // True when nOid is this object's own OID. The || short-circuits, so the hook runs only
        // when the ids differ.
        return this.OID_Long == nOid || OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (global::System.Exception exc)
      {
        global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SpecificSupportPinPositionConfig.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);

        throw;
      }
    }
    /// <summary>
    /// Local copy of the Omit flag, defaulting to false to match the DefaultValue attribute. It is
    /// written by LoadData, by the Omit setter after a successful server write, by
    /// ProcessUpdateNotification and by IUndo.Undo, and it is serialized with the object.
    /// </summary>
    private bool _fieldOmit;
  }
}
