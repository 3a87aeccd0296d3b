namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
  using System;
  using System.ComponentModel;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.Common.Utilities;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using global::Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using ProxyArch = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using ProxyTypes = global::Cyretix.As.Oib.SiplacePro.Proxy.Types;
  
  /// <summary>
  /// Height measuring area grid proxy class.
  /// <para>Definition is located in ODB.</para>
  /// <para>Path: <b>HeightMeasuringAreaGrid</b></para>
  /// <para>PathUri: <b>/aom/HeightMeasuringAreaGrid</b></para>
  /// </summary>
  [Serializable]
  public sealed class HeightMeasuringAreaGrid : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Fields
    /// <summary>
    /// The default of 5 matches the DefaultValue attribute of AreaCountX. The declared range is 1
    /// to 500.
    /// </summary>
    private int                _fieldAreaCountX = 5;
    
    /// <summary>
    /// The default of 5 matches the DefaultValue attribute of AreaCountY. The declared range is 1
    /// to 500.
    /// </summary>
    private int                _fieldAreaCountY = 5;
    
    #endregion
    
    #region Deserialization
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
      // The session must be set first. The cache registration below reads _session, and the parent
      // links are restored after that.
      SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
      
      // register resource objects in the static cache of the session
      if (_session != null && IsResourceObject)
      {
        // This mirrors the resource registration in LoadData, because a deserialized object does
        // not go through LoadData.
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      
      // Parents are restored last, after the session and cache are in place.
      SetParentsAfterDeserialization();
    }
    #endregion // Deserialization
    
    #region Constructor
    /// <summary>
    /// Constructor to create a new <see cref="HeightMeasuringAreaGrid"/> object.
    /// <para>Definition is located in ODB.</para>
    /// <para>Path: <b>HeightMeasuringAreaGrid</b></para>
    /// <para>PathUri: <b>/aom/HeightMeasuringAreaGrid</b></para>
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use HeightMeasuringAreaGrid(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public HeightMeasuringAreaGrid()
    {
      // Create Log4NetRuntimeContextScope object
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("HeightMeasuringAreaGrid()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid()");
        }
      
        var nRetryAttempts = 0;
        
        // The lock serializes the server call with the other loads, setters and reloads on this
        // object.
        lock (LockObject)
        {          
          // Each pass either succeeds and returns, or advances nRetryAttempts through the helpers.
          // For example, with MaxNumberOfRetryAttempts = 3, three failed passes end the loop.
          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // When the service is marked dead and the session is not initializing, no call is
              // tried. ForceCheckAlive advances the counter through ref, and continue re-tests the
              // loop bound.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                continue;
              }
            
              // A new data contract is created on the server, and its values and OID are loaded
              // into this object.
              LoadData(GetChannel().Create());
              // set IsServiceAlive flag to 'true'
              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException communicationException)
            {
              // Communication and socket errors are counted and retried. Every other exception is
              // logged and rethrown at once.
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
            }
            catch (Exception exception)
            {
              Logger.DoLog("HeightMeasuringAreaGrid(): Got exception!", Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Constructor to create a new <see cref="HeightMeasuringAreaGrid"/> object.
    /// <para>Definition is located in ODB.</para>
    /// <para>Path: <b>HeightMeasuringAreaGrid</b></para>
    /// <para>PathUri: <b>/aom/HeightMeasuringAreaGrid</b></para>
    /// </summary>
    /// <param name="session"><see cref="ProxyArch.Session"/> object instance.</param>
    public HeightMeasuringAreaGrid(Session session)
    : base(session)
    {
      // Create Log4NetRuntimeContextScope object
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("HeightMeasuringAreaGrid(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid()");
        }
      
        var nRetryAttempts = 0;
        
        lock (LockObject)
        {          
          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                continue;
              }
            
              // Same retry pattern as the parameterless constructor, but on the session passed in.
              LoadData(GetChannel().Create());
              // set IsServiceAlive flag to 'true'
              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
            }
            catch (Exception exception)
            {
              Logger.DoLog("HeightMeasuringAreaGrid(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
      }
    }
    #endregion // Constructor
    
    #region InternalConstructor
    internal HeightMeasuringAreaGrid(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid data, IObject parent, ProxyArch.Session session)
    : base(session)
    {
      // The object is attached to its parent before its data is loaded, and it is cached under the
      // parent afterwards.
      SetParent(parent, true, true);
      LoadData(data);
      
      // update the parent Dictionary with the created object
      AddToServerObjectSubObjectCache(parent);
    }
    
    internal HeightMeasuringAreaGrid(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid data, IObject parent, AssociationId aid, ProxyArch.Session session)
    : base(session)
    {
      SetParent(parent, false, true);
      LoadData(data);
      // The association id is kept after loading. OnUpdatedAssociation later sends it to the
      // server.
      _aid = aid;
      
      // update the parent Dictionary with the created object
      AddToServerObjectSubObjectCache(parent);
    }
    
    /// <summary>
    /// Built from a create notification, with no server call. Values come only from the
    /// notification's update packet when one is present. Otherwise the field defaults stay in
    /// place.
    /// </summary>
    internal HeightMeasuringAreaGrid(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
    : base(session, notificationCreate)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ProxyTypes.ObjectType.HeightMeasuringAreaGrid);
      
      if (notificationCreate.NotificationUpdate != null)
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);

      // Marked loaded even though no data contract was read.
      IsLoaded = true;
      
      // update the parent Dictionary with the created object
      AddToServerObjectSubObjectCache(parent);
    }
    
    /// <summary>
    /// Nothing is read from the server here. AreaCountX and AreaCountY keep their defaults of 5
    /// until an update arrives.
    /// </summary>
    internal HeightMeasuringAreaGrid(IObject parent, AssociationId aid, ProxyArch.Session session)
    : base(session)
    {
      SetParent(parent, false, true);
      UpdateObjectType(ProxyTypes.ObjectType.HeightMeasuringAreaGrid);
      _aid = aid;

      IsLoaded = true;
      
      // update the parent Dictionary with the created object
      AddToServerObjectSubObjectCache(parent);
    }
    #endregion // InternalConstructor

    #region LoadData
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      // Data of any other contract type is ignored without an error.
      var derivedData = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid;
      
      if (derivedData != null)
        LoadData(derivedData);
    }

    internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HeightMeasuringAreaGrid data)
    {
      lock (LockObject)
      {
        // A resource object that is already loaded is never loaded again. Reload and later
        // LoadData calls leave its fields untouched.
        if (IsLoaded && IsResourceObject)
          return;
          
        Logger.DoLog("Loading HeightMeasuringAreaGrid with OID: {0}", data.OID_Long);
        
        // IsLoaded stays false for the whole load and is set back to true only as the last step.
        // If any step in between throws, the object is left marked as not loaded.
        IsLoaded = false;
        
        // Check if new OID is in SPI format
        var newOid = data.OID_Long;
        // A negative OID that has an entry in MapOids is swapped for the mapped OID. The data
        // contract is updated too, so SetOid and base.LoadData both see the mapped value. A
        // negative OID with no entry is used as it is.
        if (newOid < 0 && SessionInstance.MapOids.ContainsKey(newOid))
        {
          newOid = SessionInstance.MapOids[newOid];
          // Update the Oid the object value of the data contract object
          data.OID_Long = newOid;
        }
        
        // Set the received OID
        SetOid(data.OID_Long);
                
        // Call base class LoadData
        base.LoadData(data);

        // this object was created in the client and must be removed from the cache when AddServer() is called
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        // load new value attributes where type is a value type
        _fieldAreaCountX = data.AreaCountX;
        _fieldAreaCountY = data.AreaCountY;

        // check if this object is a resource object
        if (IsResourceObject)
        {
          // Resource objects are also registered in the session's static cache, keyed by the same
          // OID.
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        
        UpdateObjectType(ProxyTypes.ObjectType.HeightMeasuringAreaGrid);
        
        OnLoadDataComplete(data);
        
        IsLoaded = true;
      }
    }
    #endregion // LoadData

    #region Reload
    /// <summary>
    /// Reloads the attributes of the class from server database values.
    /// <para>Definition is located in ODB.</para>
    /// <para>Path: <b>HeightMeasuringAreaGrid</b></para>
    /// <para>PathUri: <b>/aom/HeightMeasuringAreaGrid</b></para>
    /// </summary>
    public override void Reload()
    {
      // Create Log4NetRuntimeContextScope object
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("Reload"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid.Reload()");
        }
      
        var nRetryAttempts = 0;
        
        lock (LockObject)
        {
          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                continue;
              }
              // The reload is addressed by this object's OID, its parent id and the owning server
              // object id.
              var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
              LoadData(data);
              // set IsServiceAlive flag to 'true'
              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
            }
            catch (Exception exception)
            {
              Logger.DoLog("HeightMeasuringAreaGrid.Reload(): Got exception!", Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
      }
    }
    #endregion // Reload

    #region Properties
    /// <summary>
    /// Number of areas in X direction.
    /// <para>Definition is located in ODB.</para>
    /// <para>Path: <b>HeightMeasuringAreaGrid.AreaCountX</b></para>
    /// <para>PathUri: <b>/aom/HeightMeasuringAreaGrid/AreaCountX</b></para>
    /// </summary>
    /// <value>Value of type <see cref="int"/>.</value>
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation(@"Number of areas in X direction.")]
    [DefaultValue (5)]
    [RangeValue(1, 500)]
    public int AreaCountX
    {
      get
      {
        return _fieldAreaCountX;
      }
      
      set
      {
        // Create Log4NetRuntimeContextScope object
        using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_int AreaCountX"))
        {
          // check if setter is called with the same value: if so -> ignore
          if (_fieldAreaCountX.Equals(value))
            return;
          
          // Create new commit transaction scope for attribute writes
          using (var transactionScope = new TransactionScope(SessionInstance))
          {
          
            var nRetryAttempts = 0;
          
            lock (LockObject)
            {
              while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    continue;
                  }
            
                  // The server is written before any local state is touched, so a failed call
                  // leaves this object unchanged.
                  GetChannel().set_AreaCountX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  // The old value is recorded for rollback only after the server call has
                  // returned. If set_AreaCountX_Long throws, the field stays unchanged and no
                  // rollback entry is written.
                  RollbackManager.Set(_fieldAreaCountX, PropertyId.HeightMeasuringAreaGrid_AreaCountX, this);
                  _fieldAreaCountX = value;
                  // set IsServiceAlive flag to 'true'
                  SessionInstance.IsServiceAlive = true;
                  // Break rather than return, so that control reaches transactionScope.Commit
                  // below. A return here would leave the write scope disposed without a commit.
                  break;
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                }
                catch (Exception exception)
                {
                  Logger.DoLog("HeightMeasuringAreaGrid:int AreaCountX: Got exception!", Logger.LogLevel.Error, exception);
                  // Any exception other than a communication or socket error leaves the using
                  // block before Commit. The transaction scope is then disposed uncommitted.
                  throw;
                }
              }
            }
            // Commit transaction scope for attribute writes
            transactionScope.Commit();
          }
        }
      }
    }

    /// <summary>
    /// Number of areas in Y direction.
    /// <para>Definition is located in ODB.</para>
    /// <para>Path: <b>HeightMeasuringAreaGrid.AreaCountY</b></para>
    /// <para>PathUri: <b>/aom/HeightMeasuringAreaGrid/AreaCountY</b></para>
    /// </summary>
    /// <value>Value of type <see cref="int"/>.</value>
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation(@"Number of areas in Y direction.")]
    [DefaultValue (5)]
    [RangeValue(1, 500)]
    public int AreaCountY
    {
      get
      {
        return _fieldAreaCountY;
      }
      
      set
      {
        // Create Log4NetRuntimeContextScope object
        using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("set_int AreaCountY"))
        {
          // check if setter is called with the same value: if so -> ignore
          if (_fieldAreaCountY.Equals(value))
            return;
          
          // Create new commit transaction scope for attribute writes
          using (var transactionScope = new TransactionScope(SessionInstance))
          {
          
            var nRetryAttempts = 0;
          
            lock (LockObject)
            {
              while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                    continue;
                  }
            
                  GetChannel().set_AreaCountY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                  // Same order as AreaCountX. The server is written first, then the rollback entry
                  // is recorded with the old value, and only then is the local field overwritten.
                  RollbackManager.Set(_fieldAreaCountY, PropertyId.HeightMeasuringAreaGrid_AreaCountY, this);
                  _fieldAreaCountY = value;
                  // set IsServiceAlive flag to 'true'
                  SessionInstance.IsServiceAlive = true;
                  // Break rather than return, so that the transaction scope below is committed.
                  break;
                }
                catch (CommunicationException communicationException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
                }
                catch (Exception exception)
                {
                  Logger.DoLog("HeightMeasuringAreaGrid:int AreaCountY: Got exception!", Logger.LogLevel.Error, exception);
                  throw;
                }
              }
            }
            // Commit transaction scope for attribute writes
            transactionScope.Commit();
          }
        }
      }
    }
    #endregion // Properties

    #region Associations
    #region Send updated associations methods
    protected override void OnUpdatedAssociation()
    {
      // Create Log4NetRuntimeContextScope object
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid.OnUpdatedAssociation()");
        }
      
        var nRetryAttempts = 0;
        
        lock (LockObject)
        {
          while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                continue;
              }
            
            // The association id is sent as an int, together with the owning server object id and
            // the parent id.
            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
            // set IsServiceAlive flag to 'true'
              SessionInstance.IsServiceAlive = true;
              return;
            }
            catch (CommunicationException communicationException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, communicationException, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException socketException)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, socketException, SessionInstance);
            }
            catch (Exception exception)
            {
              Logger.DoLog("HeightMeasuringAreaGrid.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
      }
    }
    #endregion // Send updated associations methods
    #endregion // Associations

    #region Remoting helpers
    private IHeightMeasuringAreaGrid GetChannel()
    {

      // The channel is requested from the session manager on every call, by interface name and for
      // this session.
      return SessionManager.GetChannel<IHeightMeasuringAreaGrid>("IHeightMeasuringAreaGrid", SessionInstance);
    }

    /// <summary>
    /// Returns the underlying proxy instance.
    /// </summary>
    /// <returns>Proxy instance as <see cref="Object"/>.</returns>
    Object IProxy.GetProxy()
    {
      return GetChannel();
    }
    #endregion // Remoting helpers

    #region Notification handling
    /// <summary>
    /// The notification is passed to the custom handler. This class has no create handling of its
    /// own.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      var aid = notificationCreate.AID_Int;
      
      OnCustomProcessCreateNotification(notificationCreate);
    }
    
    internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
      // This object owns no listed sub-objects, so deletion is left entirely to the custom
      // handler.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      // Packets are applied in the order they arrive. When two packets change the same property,
      // the version check in SetVersionAndUpdate decides which value stays.
      foreach (var nup in notificationUpdate.Packets)
      {
        var nVersion = nup.Version;
        switch ((PropertyId)nup.PropertyId_Int)
        {
          case PropertyId.HeightMeasuringAreaGrid_AreaCountX:
            // The version is handed over together with the new value. SetVersionAndUpdate decides
            // whether the field is overwritten. NewValue must be a boxed int, or the cast throws.
            SetVersionAndUpdate(PropertyId.HeightMeasuringAreaGrid_AreaCountX, nVersion, ref _fieldAreaCountX, (int)nup.NewValue);
            break;
            
          case PropertyId.HeightMeasuringAreaGrid_AreaCountY:
            SetVersionAndUpdate(PropertyId.HeightMeasuringAreaGrid_AreaCountY, nVersion, ref _fieldAreaCountY, (int)nup.NewValue);
            break;
  
          default:
            // Property ids that are not listed here are passed to the custom handler, not dropped.
            OnCustomProcessUpdateNotification(nup);
            break;
        }
      }
    }
    #endregion

    #region FindObject

    /// <summary>
    /// Finds a <see cref="IObject"/> by its OID in all server and sub objects of <see cref="HeightMeasuringAreaGrid"/>.
    /// </summary>
    /// <param name="nOid">OID of object to search for.</param>
    /// <returns>Returns a <see cref="IObject"/>, or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(Int32 nOid)
    {
      // The widening cast to Int64 keeps every Int32 value exactly.
      return FindObject((Int64)nOid);
    }

    /// <summary>
    /// Finds a <see cref="IObject"/> by its OID in all server and sub objects of <see cref="HeightMeasuringAreaGrid"/>.
    /// </summary>
    /// <param name="nOid">OID of object to search for.</param>
    /// <returns>Returns a <see cref="IObject"/>, or null if not found.</returns>
    public override IObject FindObject(Int64 nOid)
    {
      IObject ret = null;
    
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting HeightMeasuringAreaGrid[{1}]:FindObject({0})", nOid, OID_Long);
      }
      
      try
      {
        ret = InternalFindObject(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
      finally
      {
        // The finally block logs the result even when the search threw. In that case ret is still
        // null, so "did not find" is logged before the exception propagates.
        if (ret != null)
          Logger.DoLog("HeightMeasuringAreaGrid[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
        else
          Logger.DoLog("HeightMeasuringAreaGrid[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
      }
      
      return ret;
    }

    /// <summary>
    /// Finds a <see cref="IObject"/> by its OID in all server and sub objects of <see cref="HeightMeasuringAreaGrid"/> and all to the object owned sub objects.
    /// </summary>
    /// <param name="nOid">OID of object to search for.</param>
    /// <returns>Returns a <see cref="IObject"/>, or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(Int32 nOid)
    {
      return FindObjectDeep((Int64)nOid);
    }

    /// <summary>
    /// Finds a <see cref="IObject"/> by its OID in all server and sub objects of <see cref="HeightMeasuringAreaGrid"/> and all to the object owned sub objects.
    /// </summary>
    /// <param name="nOid">OID of object to search for.</param>
    /// <returns>Returns a <see cref="IObject"/>, or null if not found.</returns>
    public override IObject FindObjectDeep(Int64 nOid)
    {
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("FindObjectDeep"))
      {
        IObject ret = null;
    
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }
      
        try
        {
          ret = InternalFindObjectDeep(nOid);
        }
        catch (Exception exception)
        {
          Logger.DoLog("HeightMeasuringAreaGrid.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
          if (ret != null)
            Logger.DoLog("HeightMeasuringAreaGrid[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
          else
            Logger.DoLog("HeightMeasuringAreaGrid[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      
        return ret;
      }
    }
    #endregion // FindObject

    #region GetChildServerObjects
    /// <summary>
    /// Returns all server objects which are underneath this server object recursive in the object hierarchy.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">
    /// Defines if only loaded server objects in the hierarchy should be a part of the result.
    /// </param>
    /// <param name="nHierarchyLevel">Starting number of hierarchy level.</param>
    /// <param name="dictServerObjects">
    /// Dictionary which contains the result: key= <see cref="ServerObjectBase"/>, value= hierarchy level.
    /// </param>
    public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
    {
      // Create Log4NetRuntimeContextScope object
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
      {
        // Check if argument is null
        if (dictServerObjects == null)
          throw new ArgumentNullException("dictServerObjects");
        
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }
      
        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        catch (Exception exception)
        {
          Logger.DoLog("HeightMeasuringAreaGrid.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
          // The count covers all entries in the dictionary, including any the caller put there
          // before the call.
          Logger.DoLog("HeightMeasuringAreaGrid[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }
    #endregion // GetChildServerObjects

    #region GetChildSubObjects
    /// <summary>
    /// Returns all sub objects which are underneath this server object recursive in the sub object hierarchy.
    /// </summary>
    /// <param name="childObjects">List of sub objects.</param>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // Check if argument is null
      if (childObjects == null)
        throw new ArgumentNullException("childObjects");
      
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // GetChildSubObjects

    #region FindServerObject
    /// <summary>
    /// Finds a <see cref="ServerObjectBase"/> by its OID in all child server objects of <see cref="HeightMeasuringAreaGrid"/>.
    /// </summary>
    /// <param name="nServerObjectId">OID of server object to search for.</param>
    /// <returns>Returns a <see cref="ServerObjectBase"/>, or null if not found.</returns>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(Int32 nServerObjectId)
    {
      return FindServerObject((Int64)nServerObjectId);
    }

    /// <summary>
    /// Finds a <see cref="ServerObjectBase"/> by its OID in all child server objects of <see cref="HeightMeasuringAreaGrid"/>.
    /// </summary>
    /// <param name="nServerObjectId">OID of server object to search for.</param>
    /// <returns>Returns a <see cref="ServerObjectBase"/>, or null if not found.</returns>
    public override IObject FindServerObject(Int64 nServerObjectId)
    {
      IObject ret = null;
    
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting HeightMeasuringAreaGrid[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      
      try
      {
        ret = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
      finally
      {
        if (ret != null)
          Logger.DoLog("HeightMeasuringAreaGrid[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
        else
          Logger.DoLog("HeightMeasuringAreaGrid[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
      }
      return ret;
    }
    #endregion // FindServerObject
    #region IsReferencedInHierarchy
    /// <summary>
    /// Checks if a given <see cref="HeightMeasuringAreaGrid"/> or Object object is referenced downstream
    /// in the hierarchy this server object.
    /// </summary>
    /// <param name="nOid">OID of server object to check.</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(Int32 nOid)
    {
      return IsReferencedInHierarchy((Int64)nOid);
    }

    /// <summary>
    /// Checks if a given <see cref="HeightMeasuringAreaGrid"/> or Object object is referenced downstream
    /// in the hierarchy this server object.
    /// </summary>
    /// <param name="nOid">OID of server object to check.</param>
    public override Boolean IsReferencedInHierarchy(Int64 nOid)
    {
      using (var log4NetRuntimeContextScope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
      {
        Boolean ret = false;
    
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting HeightMeasuringAreaGrid[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }
      
        try
        {
          ret = InternalIsReferencedInHierarchy(nOid);
        }
        catch (Exception exception)
        {
          Logger.DoLog("HeightMeasuringAreaGrid.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
          throw;
        }
        finally
        {
          Logger.DoLog("HeightMeasuringAreaGrid[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
        }
        return ret;
      }
    }
    #endregion // IsReferencedInHierarchy
    
    #region Undo
    void IUndo.Undo(UndoOperation operation)
    {
      // Only the first entry of the undo operation is read. Any further entries are ignored by
      // this object.
      var nType = operation[0];
      var id = nType.Id;
      var value = nType.Value;

      // Both known properties swap the stored value with the current field. The field gets the
      // recorded value, and the local copy gets what the field held before. Unknown property ids
      // go to OnCustomUndo for derived implementations.
      switch (id)
      {
        case PropertyId.HeightMeasuringAreaGrid_AreaCountX:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAreaCountX + "] Orig Value = [" + value + "].", "Undo");
          {
            var currentValue = _fieldAreaCountX;
            // The stored value is unboxed with a direct int cast, so the rollback entry must hold
            // a boxed int. Any other boxed numeric type throws InvalidCastException.
            _fieldAreaCountX = (int)value;
            value = currentValue;
          }
          break;

        case PropertyId.HeightMeasuringAreaGrid_AreaCountY:
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldAreaCountY + "] Orig Value = [" + value + "].", "Undo");
          {
            var currentValue = _fieldAreaCountY;
            _fieldAreaCountY = (int)value;
            value = currentValue;
          }
          break;

        default:
          // needed for derived object implementations
          value = OnCustomUndo(id, value);
          break;
      }
    }
    #endregion // Undo
    
    #region Internal implementation
    #region InternalFindObject
    /// <summary>
    /// Implementation of FindObject.
    /// </summary>
    /// <param name="nOid">Oid of Object proxy instance to find</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(Int32 nOid)
    {
      return InternalFindObject((Int64)nOid);
    }

    /// <summary>
    /// Implementation of FindObject.
    /// </summary>
    /// <param name="nOid">Oid of Object proxy instance to find</param>
    public override IObject InternalFindObject(Int64 nOid)
    {
      try
      {
        // in first check whether the OID of the called object is the required object
        if (OID_Long == nOid)
          return this;
          
        return OnInternalFindObject(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // InternalFindObject
    
    #region InternalFindObjectDeep
    /// <summary>
    /// Implementation of FindObjectDeep.
    /// </summary>
    /// <param name="nOid">Oid of Object proxy instance to find</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(Int32 nOid)
    {
      return InternalFindObjectDeep((Int64)nOid);
    }

    /// <summary>
    /// Implementation of FindObjectDeep.
    /// </summary>
    /// <param name="nOid">Oid of Object proxy instance to find</param>
    public override IObject InternalFindObjectDeep(Int64 nOid)
    {
      try
      {
        // in first check whether the OID of the called object is the required object
        if (OID_Long == nOid)
          return this;
          
        return OnInternalFindObjectDeep(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // InternalFindObjectDeep
    
    #region InternalFindServerObject
    /// <summary>
    /// Implementation of FindServerObject.
    /// </summary>
    /// <param name="nServerObjectId">ServerObjectId of ServerObject proxy instance to find</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(Int32 nServerObjectId)
    {
      return InternalFindServerObject((Int64)nServerObjectId);
    }

    /// <summary>
    /// Implementation of FindServerObject.
    /// </summary>
    /// <param name="nServerObjectId">ServerObjectId of ServerObject proxy instance to find</param>
    public override IObject InternalFindServerObject(Int64 nServerObjectId)
    {
      // Unlike FindObject, there is no check against this object's own id here. Only the custom
      // server-object search is asked.
      try
      {        
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // InternalFindServerObject
    
    #region InternalGetChildServerObjects
    /// <summary>
    /// Implementation of GetChildServerObjects.
    /// </summary>
    /// <param name="bOnlyIncludeLoaded">Sets whether or not only loaded sub objects are included.</param>
    /// <param name="nHierarchyLevel">Numeric start value for hierarchy level.</param>
    /// <param name="dictServerObjects">Result as dictionary: [hierarchy level, server object]</param>
    public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
    {
      try
      {
        // Children are recorded one level deeper than the level passed in. For example, a call
        // with 0 files child server objects under level 1. The parameter is a copy, so the
        // caller's value is unchanged.
        nHierarchyLevel++;
        
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // InternalGetChildServerObjects

    #region InternalGetChildSubObjects
    /// <summary>
    /// Implementation of GetChildSubObjects.
    /// </summary>
    /// <param name="childObjects">List of sub objects.</param>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // add this object to list of child objects
        childObjects.Add(this);
        
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // InternalGetChildSubObjects
    #region InternalIsReferencedInHierarchy
    /// <summary>
    /// Implementation of IsReferencedInHierarchy.
    /// </summary>
    /// <param name="nOid">OID of ServerObjectBase or Object proxy instance to find</param>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
    {
      return InternalIsReferencedInHierarchy((Int64)nOid);
    }

    /// <summary>
    /// Implementation of IsReferencedInHierarchy.
    /// </summary>
    /// <param name="nOid">OID of ServerObjectBase or Object proxy instance to find</param>
    public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
    {
      try
      {
        // in first check whether the OID of the called object is the required object
        if (OID_Long == nOid)
          return true;
          
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception exception)
      {
        Logger.DoLog("HeightMeasuringAreaGrid.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }
    #endregion // InternalIsReferencedInHierarchy
    #endregion // Internal implementation
  }
}
