/*
 * Client-side proxy for a dip flux material parameter object that lives on a remote service under
 * a parent object. It keeps the two millisecond timings in local fields and sends every other
 * property read and write straight to a typed service channel. Each remote call runs in the same
 * loop. While the session is flagged as not alive and not initializing, a liveness check is forced
 * instead of the call. A successful call marks the session alive and ends the loop. Communication
 * and socket errors go to ReliableChannelHelper until MaxNumberOfRetryAttempts is reached.
 * LoadData fills the fields from a data contract and registers the object in the session's
 * ObjectCache, while update notifications, cached setters and IUndo.Undo keep them in step
 * afterwards.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using System;
  using System.ComponentModel;
  using System.ServiceModel;
  using System.Net.Sockets;
  using System.Runtime.Serialization;
  using System.Collections.Generic;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;

  using RollbackManager = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.RollbackManager;

  /// <summary>Defines the DipFluxMaterialParameters class.
  /// </summary>
  [global::System.Serializable()]
  public sealed class DipFluxMaterialParameters : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Attributes

    /// <summary>
    /// Cached CicatrizationTime in milliseconds. The initial 900000 ms (15 minutes) equals the
    /// DefaultValue declared on the property and is kept until LoadData, the setter, an update
    /// notification or an undo replaces it.
    /// </summary>
    private int _fieldCicatrizationTime = (int)900000;
    /// <summary>
    /// Cached CuringTime in milliseconds. The initial 120000 ms (2 minutes) equals the DefaultValue
    /// declared on CuringTime and lies inside its declared range of 20000 to 86400000.
    /// </summary>
    private int _fieldCuringTime = (int)120000;
  
    #endregion

    #region Constructors

    /// <summary>
    /// Creates the object on the server through the session chosen by base(). Only arguments that
    /// have a value are copied into the outgoing contract; a null leaves that contract field at the
    /// contract's own initial value.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DipFluxMaterialParameters(Nullable<int> nCicatrizationTime,Nullable<int> nCuringTime)
      : base()
    {
	  // The start message is written only at debug level; the error log in the catch below is
	  // written at any level.
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters(nCicatrizationTime,nCuringTime)" );
	  }

      // The scope spans the whole retry loop, so the create call belongs to one session
      // transaction. Commit is reached only after the loop ends; a rethrown exception leaves the
      // using block before it.
      using (TransactionScope scope = new TransactionScope(this.SessionInstance))
      {
        // retryCount goes by ref to ReliableChannelHelper, which may advance it. The loop repeats
        // while it stays below MaxNumberOfRetryAttempts, and a successful call breaks out early.
        int retryCount = 0;
        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            // With the session flagged dead and not initializing, this pass only forces a liveness
            // check instead of calling the service. The next pass tests the flags again.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
            }
            else
            {
              // The contract type has the same simple name as this proxy class, hence the
              // qualified name.
              Contracts.Data.Business.Objects.DipFluxMaterialParameters data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters();
              // Example: nCicatrizationTime = 600000 with nCuringTime = null sets only
              // CicatrizationTime, so the server receives CuringTime at the contract's initial
              // value.
              if (nCicatrizationTime.HasValue)
              {
                data.CicatrizationTime = nCicatrizationTime.Value;
              }
              if (nCuringTime.HasValue)
              {
                data.CuringTime = nCuringTime.Value;
              }

          
              // The server returns the stored contract. LoadData copies its OID and both timings
              // into this proxy, so the cached fields hold what the server kept, not necessarily
              // the arguments.
              this.LoadData(GetChannel().CreateWithInitialData(data));
          
              // A successful call marks the service alive for every later call in this session.
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            // Communication and socket failures are both given to the helper with retryCount,
            // which decides through that count whether the loop tries again.
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            // Any other exception is logged and rethrown unchanged, so Commit below is not
            // reached.
            Logger.DoLog("DipFluxMaterialParameters(int? nCicatrizationTime,int? nCuringTime): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
        // Commits the session transaction opened for the create call after the loop ends.
        scope.Commit();
      }
    }

    /// <summary>
    /// Same creation path as the overload above, except base(session) binds this proxy to the given
    /// session, so SessionInstance, its retry limit and the channel all come from that session.
    /// </summary>
    public DipFluxMaterialParameters(Nullable<int> nCicatrizationTime,Nullable<int> nCuringTime,Session session)
      : base(session)
    {
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters(nCicatrizationTime,nCuringTime)" );
	  }

      using (TransactionScope scope = new TransactionScope(this.SessionInstance))
      {
        int retryCount = 0;
        while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
            }
            else
            {
              Contracts.Data.Business.Objects.DipFluxMaterialParameters data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters();
              if (nCicatrizationTime.HasValue)
              {
                data.CicatrizationTime = nCicatrizationTime.Value;
              }
              if (nCuringTime.HasValue)
              {
                data.CuringTime = nCuringTime.Value;
              }

          
              // LoadData replaces the cached timings with the values in the server's reply.
              this.LoadData(GetChannel().CreateWithInitialData(data));
          
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters(int? nCicatrizationTime,int? nCuringTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
        }
        // Commit runs once after the loop, for the whole creation.
        scope.Commit();
      }
    }

    /// <summary>
    /// Restores what the stream does not carry. The session is reassigned first because the cache
    /// registration below goes through _session, and parent links are rebuilt last for all
    /// children.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      // ProxyArch.Session should not be cached, re-assign..
      SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

      // Re-add in ObjectCache!
      if ( this._session != null && IsResourceObject ) 
      {  
        // Only resource objects are re-registered as static non-server entries, which matches the
        // registration LoadData performs for them.
        this._session.ObjectCache.AddStaticNonServer(OID, this);      
      }

      // All children need to have the correct parent, since that is not serialized..
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// Creates an object with server-chosen values through the default session. No TransactionScope
    /// wraps this creation, and success returns straight out of the constructor.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DipFluxMaterialParameters() : base()
    {
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters()" );
	  }

      // Same retry pattern as the other constructors. If the attempts run out, the loop ends and
      // the constructor finishes without loaded data.
      int retryCount = 0;
      while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
          }
          else
          {
            // Create takes no arguments, so both cached timings come entirely from the server's
            // reply.
            this.LoadData(GetChannel().Create());
          
            SessionInstance.IsServiceAlive = true;
            return;
          }
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("DipFluxMaterialParameters(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
    }

    /// <summary>
    /// Session-bound counterpart of the parameterless constructor: creation without initial values
    /// and without a transaction scope, using the given session's channel and retry limit.
    /// </summary>
    public DipFluxMaterialParameters(Session session) : base(session) 
    {
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters()" );
	  }

      int retryCount = 0;
      while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
          }
          else
          {
            // The returned contract is loaded exactly as in the other creation paths.
            this.LoadData(GetChannel().Create());
          
            SessionInstance.IsServiceAlive = true;
            return;
          }
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("DipFluxMaterialParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
    }

    /// <summary>
    /// Wraps a contract already received from the server as a child of parent, with no service
    /// call. It is the only internal constructor that passes true as the second SetParent argument.
    /// Registration in the parent's sub-object cache comes after LoadData, when the OID is set.
    /// </summary>
    internal DipFluxMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters data,IObject parent,Session session) : base(session) 
    {
      SetParent(parent, true /*svr*/, true);
      this.LoadData(data);
      
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Like the constructor above, but passes false to SetParent and records the association id in
    /// _aid. OnUpdatedAssociation later sends that id to the server.
    /// </summary>
    internal DipFluxMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters data,IObject parent,AssociationId aid,Session session) : base(session) 
    {
      SetParent(parent, false /*svr*/, true);
      this.LoadData(data);
      
      this._aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the proxy from a create notification handed to the base constructor. The object type
    /// is set explicitly because no contract is loaded. A nested update notification, if present,
    /// is applied through ProcessUpdateNotification; otherwise the timings keep their initial field
    /// values.
    /// </summary>
    internal DipFluxMaterialParameters(IObject parent,NotificationCreateSubObject notificationCreate,Session session) : base(session,notificationCreate) 
    {
      SetParent(parent, false /*svr*/, true);
      this.UpdateObjectType(ObjectType.DipFluxMaterialParameters);
      
      if (notificationCreate.NotificationUpdate != null)
      {
        this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // IsLoaded is set only after any nested update has been applied to the fields.
      IsLoaded=true;
      
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds an association child without data or notification. The timings keep the field
    /// initialisers, 900000 and 120000, and the object still counts as loaded.
    /// </summary>
    internal DipFluxMaterialParameters(IObject parent,AssociationId aid,Session session) : base(session)
    {
      SetParent(parent, false /*svr*/, true);
      this.UpdateObjectType(ObjectType.DipFluxMaterialParameters);
      
      this._aid = aid;
      IsLoaded=true;
      
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Entry point for base-typed contracts. The data is loaded only when it is this contract type;
    /// a null or any other type is ignored without error.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      if ((data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters)!= null)
      {
        LoadData(data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters);
      }
    }

    /// <summary>
    /// Copies a server contract into this proxy and registers it in the session caches. Every
    /// constructor that has a contract and Reload go through here.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.DipFluxMaterialParameters data)
    {
      // The whole load runs under LockObject, so callers that take the same lock never see a
      // half-loaded object.
      lock(LockObject)
      {
        // An already loaded resource object is never overwritten: both cache registrations and the
        // field copy are skipped. This also applies when the contract comes from Reload.
        if (IsLoaded && IsResourceObject)
          return;

        // Logged at any level, unlike the debug-only start messages elsewhere.
        Logger.DoLog("Loading DipFluxMaterialParameters with OID: {0}", data.OID);

        // IsLoaded stays false while the OID and fields change and turns true only at the end.
        this.IsLoaded = false;
        
        // A negative OID with an entry in SessionInstance.MapOids is replaced by the mapped value,
        // and the contract itself is changed as well. A negative OID without an entry is kept.
        // Example: if MapOids maps -3 to 1042, a contract with OID -3 loads as 1042.
        if (data.OID < 0)
        {
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID];
          }
        }
  
        // The OID is set before base.LoadData and the cache calls, because both cache
        // registrations use OID as their key.
        this.SetOid(data.OID);

        base.LoadData(data);
  
        
	    // Every load adds the object to the newly-created non-server cache; resource objects are
	    // also added as static entries just below.
	    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
        // Both timings are overwritten without a RollbackManager entry, so loading cannot be
        // undone through IUndo.
        _fieldCicatrizationTime = data.CicatrizationTime;
        _fieldCuringTime = data.CuringTime;
        
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
        }
  
        UpdateObjectType(ObjectType.DipFluxMaterialParameters);
        
        // OnLoadDataComplete receives the raw contract after the fields and type are set, but
        // before IsLoaded turns true.
        OnLoadDataComplete(data);
      
        IsLoaded=true;
      }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Fetches the current contract by OID, ParentId and ServerObjectId and hands it to LoadData.
    /// For a loaded resource object, LoadData returns early, so the fields stay as they were.
    /// </summary>
    public override void Reload()
    {
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters.Reload()" );
	  }

      int retryCount = 0;
      while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
          }
          else
          {
            Contracts.Data.Business.Objects.DipFluxMaterialParameters tempReturn = GetChannel().Reload(OID,ParentId,ServerObjectId);
            LoadData(tempReturn);
            
            SessionInstance.IsServiceAlive = true;
            return;
          }
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("DipFluxMaterialParameters.Reload(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
    }

    #endregion

    #region Properties


    /// <summary>
    /// The range and default are declared by attributes in milliseconds; this setter does not check
    /// the range and sends the value to the server as given.
    /// </summary>
    [RangeValue(1, 86400000)]
    [DefaultValue(900000)]
    [Documentation("Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CicatrizationTime
    {
      // Reads the cached field with no server call, so the value is only as fresh as the last
      // load, set, notification or undo.
      get
      {
        return _fieldCicatrizationTime;
	  }
      set
      {
          // Assigning the current value returns before any transaction or server call, so no
          // rollback entry is recorded.
          if (_fieldCicatrizationTime.Equals(value))
            return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
              // The server is updated first. If the call throws, neither the rollback entry nor
              // the cached field changes.
              GetChannel().set_CicatrizationTime(OID, ParentId, ServerObjectId, value);

              // The previous value is recorded under this property id before it is overwritten.
              // IUndo.Undo later receives it to restore the field.
              RollbackManager.Set(_fieldCicatrizationTime, PropertyId.DipFluxMaterialParameters_CicatrizationTime, this);
              _fieldCicatrizationTime = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters:int CicatrizationTime: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
				}
          // Commits the transaction once, after the retry loop.
          scope.Commit();
}
      }

    }


    /// <summary>
    /// Same cached write pattern as CicatrizationTime. The declared minimum is 20000 ms, and the
    /// setter does not check it.
    /// </summary>
    [RangeValue(20000, 86400000)]
    [DefaultValue(120000)]
    [Documentation("The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CuringTime
    {
      get
      {
        // Returns the cached field; no server round trip.
        return _fieldCuringTime;
	  }
      set
      {
          // An equal value skips the transaction, the server call and the rollback entry.
          if (_fieldCuringTime.Equals(value))
            return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
              // Server first, so a failed call leaves the field and the rollback log untouched.
              GetChannel().set_CuringTime(OID, ParentId, ServerObjectId, value);

              // The old CuringTime is recorded for undo before the new value is stored locally.
              RollbackManager.Set(_fieldCuringTime, PropertyId.DipFluxMaterialParameters_CuringTime, this);
              _fieldCuringTime = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters:int CuringTime: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
				}
          // The transaction commits only after the loop.
          scope.Commit();
}
      }

    }


    /// <summary>
    /// Second-based counterpart of CicatrizationTime, with no local field: each get and set is a
    /// server round trip, and neither touches _fieldCicatrizationTime. The declared limits are the
    /// millisecond ones divided by 1000, e.g. default 900 s against 900000 ms.
    /// </summary>
    [RangeValue(1, 86400)]
    [DefaultValue(900)]
    [Documentation("Time,in [seconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.")]
    [Model(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CicatrizationTimeSeconds
    {
        get
        {
          // default(int) is 0, and the getter returns that value if the loop ends without a
          // successful call.
          int retVal = default(int);
          int retryCount = 0;
          while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // Each read asks the server; nothing is cached, so two reads can differ.
                retVal = GetChannel().get_CicatrizationTimeSeconds(OID, ParentId, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("DipFluxMaterialParameters:int CicatrizationTimeSeconds: Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
          return retVal;
        }
      
      // No equality check and no RollbackManager entry here, so IUndo.Undo cannot restore this
      // property, and the cached millisecond field changes only through LoadData or an update
      // notification.
      set
        {
          using (TransactionScope scope = new TransactionScope(this.SessionInstance))
          {
            int retryCount = 0;
            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
              // The value goes to the server in seconds, as given.
              GetChannel().set_CicatrizationTimeSeconds(OID, ParentId, ServerObjectId, value);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters:int CicatrizationTimeSeconds: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
				}
          // Commits after the loop, as in the cached setters.
          scope.Commit();
}
      }

    }


    /// <summary>
    /// Uncached seconds view of curing time. The declared range of 20 to 86400 s corresponds to
    /// 20000 to 86400000 ms, and the default of 120 s corresponds to 120000 ms.
    /// </summary>
    [RangeValue(20, 86400)]
    [DefaultValue(120)]
    [Documentation("The curing time defines the period of time in [seconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.")]
    [Model(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int CuringTimeSeconds
    {
        get
        {
          int retVal = default(int);
          int retryCount = 0;
          while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // Read directly from the server on every access.
                retVal = GetChannel().get_CuringTimeSeconds(OID, ParentId, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("DipFluxMaterialParameters:int CuringTimeSeconds: Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
          return retVal;
        }
      
      set
        {
          using (TransactionScope scope = new TransactionScope(this.SessionInstance))
          {
            int retryCount = 0;
            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
              // Sent straight to the server; _fieldCuringTime stays as it was.
              GetChannel().set_CuringTimeSeconds(OID, ParentId, ServerObjectId, value);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters:int CuringTimeSeconds: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
				}
          scope.Commit();
}
      }

    }


    /// <summary>
    /// Warm-up cycle count, kept only on the server: every get and set is a round trip, with no
    /// local field and no undo entry. The declared range is 1 to 250, default 30.
    /// </summary>
    [RangeValue(1, 250)]
    [DefaultValue(30)]
    [Documentation("Number of warm up cycles, which have to be done before flux can be used.")]
    [Model(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int WarmUpCycleCount
    {
        get
        {
          int retVal = default(int);
          int retryCount = 0;
          while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // Each read is a fresh server value.
                retVal = GetChannel().get_WarmUpCycleCount(OID, ParentId, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("DipFluxMaterialParameters:int WarmUpCycleCount: Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
          return retVal;
        }
      
      set
        {
          using (TransactionScope scope = new TransactionScope(this.SessionInstance))
          {
            int retryCount = 0;
            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
              // The value is passed through unchecked against the declared range.
              GetChannel().set_WarmUpCycleCount(OID, ParentId, ServerObjectId, value);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters:int WarmUpCycleCount: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
				}
          scope.Commit();
}
      }

    }


    /// <summary>
    /// Squeegee speed, kept only on the server in the same way as WarmUpCycleCount: each access is
    /// a round trip, and no rollback entry is recorded. The declared range is 1 to 200, default
    /// 200.
    /// </summary>
    [RangeValue(1, 200)]
    [DefaultValue(200)]
    [Documentation("Speed of the squeegee in [mm/s]")]
    [Model(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    public int SqueegeeSpeed
    {
        get
        {
          int retVal = default(int);
          int retryCount = 0;
          while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
              }
              else
              {
                // No local copy exists, so each read asks the server.
                retVal = GetChannel().get_SqueegeeSpeed(OID, ParentId, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch (CommunicationException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (SocketException e)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
            }
            catch (Exception e)
            {
              Logger.DoLog("DipFluxMaterialParameters:int SqueegeeSpeed: Got exception!", Logger.LogLevel.Error, e);
              throw;
            }
          }
          return retVal;
        }
      
      set
        {
          using (TransactionScope scope = new TransactionScope(this.SessionInstance))
          {
            int retryCount = 0;
            while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                }
                else
                {
              // Written to the server without a local update or an undo record.
              GetChannel().set_SqueegeeSpeed(OID, ParentId, ServerObjectId, value);
              SessionInstance.IsServiceAlive = true;
              break;
            }
          }
          catch (CommunicationException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (SocketException e)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
          }
          catch (Exception e)
          {
            Logger.DoLog("DipFluxMaterialParameters:int SqueegeeSpeed: Got exception!", Logger.LogLevel.Error, e);
            throw;
          }
				}
          scope.Commit();
}
      }

    }
     
    #endregion


    /// <summary>
    /// This method is called when an association property within this object has been updated.
    /// </summary>
    protected override void OnUpdatedAssociation( )
    {
	  // Debug-only start message before telling the server that an association changed.
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters.OnUpdatedAssociation()" );
	  }

      int retryCount = 0;
      while (retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
          }
          else
          {
            // Passes ServerObjectId as both the first and the third argument, and the association
            // id stored in _aid as an int. _aid is assigned in this class only by the constructors
            // that take an AssociationId.
            GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
            
            SessionInstance.IsServiceAlive = true;
            return;
          }
        }
        catch (CommunicationException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (SocketException e)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, this.SessionInstance);
        }
        catch (Exception e)
        {
          Logger.DoLog("DipFluxMaterialParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
          throw;
        }
      }
    }
    
    /// <summary>
    /// Looks up the typed channel for this contract name from SessionManager for the current
    /// SessionInstance on every call. Nothing is stored in the proxy, so a session switch takes
    /// effect on the next call.
    /// </summary>
    private Contracts.Service.Business.Objects.IDipFluxMaterialParameters GetChannel()
    {
      return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IDipFluxMaterialParameters>(@"IDipFluxMaterialParameters", SessionInstance);
    }

    /// <summary>
    /// Gives IProxy callers the same channel GetChannel uses, typed as object.
    /// </summary>
    Object IProxy.GetProxy()
    {
      return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDipFluxMaterialParameters>(@"IDipFluxMaterialParameters", SessionInstance);
    }

    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            
      #pragma warning disable 642
      // Create notifications for this type are handled entirely by the custom hook.
      OnCustomProcessCreateNotification(notificationCreate);
      #pragma warning restore 642
    }
    
    internal override bool ProcessDeleteSubObjectNotification( int nDeleteSubObjectOid )
    {
      // Returns the hook's answer unchanged.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Applies the packets in their given order. The two cached properties go through
    /// SetVersionAndUpdate with the packet's version; every other property id goes to the custom
    /// hook.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach(NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
      {
        int version = notificationUpdatePacket.Version;
        switch (notificationUpdatePacket.PropertyId_Int)
        {
          case (int)PropertyId.DipFluxMaterialParameters_CicatrizationTime:
                  // NewValue is unboxed to int, so it must hold a boxed int; any other boxed type
                  // raises InvalidCastException.
                  SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_CicatrizationTime,version,ref _fieldCicatrizationTime, (int)notificationUpdatePacket.NewValue);
                  break;
          case (int)PropertyId.DipFluxMaterialParameters_CuringTime:
                  SetVersionAndUpdate(PropertyId.DipFluxMaterialParameters_CuringTime,version,ref _fieldCuringTime, (int)notificationUpdatePacket.NewValue);
                  break;
          default:
                  #pragma warning disable 642
                  OnCustomProcessUpdateNotification(notificationUpdatePacket);
                  #pragma warning restore 642
                  break;
        }
      }
    }

    /// <summary>
    /// Logs the start only at debug level and delegates to InternalFindObject. The result message
    /// in finally is written at any level, even when an exception escapes; in that case retVal is
    /// still null and the log reports nothing found.
    /// </summary>
    public override IObject FindObject(int nOid)
    {
	  IObject retVal = null;
	  
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:FindObject({0})" , nOid, OID);
	  }
	  
	  try
	  {

        retVal = this.InternalFindObject(nOid);
	  }
	  catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.FindObject(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
	  finally
	  {
	    if (retVal != null)
		{
		  Logger.DoLog("DipFluxMaterialParameters[{2}].FindObject({0}) found object type: {1}"  , nOid, retVal.GetType().Name, OID);
		}
		else
		{
		  Logger.DoLog("DipFluxMaterialParameters[{1}].FindObject({0}) did not find Object" , nOid, OID);
		}
	  }
	  
	  return retVal;
    }
    
    /// <summary>
    /// Same logging wrapper as FindObject, around InternalFindObjectDeep.
    /// </summary>
    public override IObject FindObjectDeep(int nOid)
    {
	  IObject retVal = null;
	  
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:FindObjectDeep({0})" , nOid, OID);
	  }
	  
	  try
	  {

        retVal = this.InternalFindObjectDeep(nOid);
	  }
	  catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
	  finally
	  {
	    if (retVal != null)
		{
		  Logger.DoLog("DipFluxMaterialParameters[{2}].FindObjectDeep({0}) found object type: {1}"  , nOid, retVal.GetType().Name, OID);
		}
		else
		{
		  Logger.DoLog("DipFluxMaterialParameters[{1}].FindObjectDeep({0}) did not find Object" , nOid, OID);
		}
	  }
	  
	  return retVal;
    }
    
    /// <summary>
    /// A null dictionary is rejected before any logging. The finally block logs
    /// dictServerObjects.Count, which after the call is the total entries in the dictionary,
    /// including any the caller put there first.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel,Dictionary<ServerObjectBase,int> dictServerObjects)
    {
      if (null == dictServerObjects)
        throw new ArgumentNullException("dictServerObjects");

	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters[{2}]:GetChildServerObjects({0},{1})"  , bOnlyIncludeLoaded, nHierarchyLevel, OID);
	  }
	  
	  try
	  {

        this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
	  finally
	  {
	    Logger.DoLog("DipFluxMaterialParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects."  , bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
	  }
	}
    
    /// <summary>
    /// Null is rejected first. Unlike the other wrappers, this one writes no start or result log,
    /// only the error log.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if (null == childObjects)
        throw new ArgumentNullException("childObjects");

      try
      {

        this.InternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    
    /// <summary>
    /// Logging wrapper around InternalFindServerObject, with the same finally-based result message
    /// as FindObject.
    /// </summary>
    public override IObject FindServerObject(int nServerObjectId)
    {
      IObject retVal = null;
      
      if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:FindServerObject({0})" , nServerObjectId, OID);
	  }
	  
	  try
	  {

        retVal = this.InternalFindServerObject(nServerObjectId);
	  }
	  catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
	  finally
	  {
	    if (retVal != null)
		{
		  Logger.DoLog("DipFluxMaterialParameters[{2}].FindServerObject({0}) found object type: {1}"  , nServerObjectId, retVal.GetType().Name, OID);
		}
		else
		{
		  Logger.DoLog("DipFluxMaterialParameters[{1}].FindServerObject({0}) did not find Object" , nServerObjectId, OID);
		}
	  }
	  
	  return retVal;
    }
    
    /// <summary>
    /// The finally block logs the boolean result at any level; if an exception escapes, it logs
    /// false.
    /// </summary>
    public override bool IsReferencedInHierarchy(int nOid)
    {
	  bool retVal = false;
	  
	  if (Logger.IsDebugEnabled)
	  {
	    Logger.DoLog("Starting DipFluxMaterialParameters[{1}]:IsReferencedInHierarchy({0})" , nOid, OID);
	  }
	  
	  try
	  {

        retVal = this.InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
	  finally
	  {
	    Logger.DoLog("DipFluxMaterialParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}"  , nOid, retVal, OID);
	  }
	  
	  return retVal;
    }

    /// <summary>
    /// Restores a cached field from a rollback record. Only the first UndoProperty of the operation
    /// is read. The two cached timings are written back directly, with no server call and no new
    /// rollback entry; any other id goes to OnCustomUndo. Example: after CicatrizationTime changes
    /// from 900000 to 600000, the record holds 900000, and Undo sets the field back to 900000.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty undoProperty = operation[0];
      PropertyId id = undoProperty.Id;
      object value = undoProperty.Value;
      
      switch (id)
      {
		case PropertyId.DipFluxMaterialParameters_CicatrizationTime:
		  // Logs the current field value next to the recorded one before they are swapped.
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCicatrizationTime + "] Orig Value = [" + value + "].", "Undo");
		  object cicatrizationTime = _fieldCicatrizationTime;
		  // The recorded value is unboxed to int, so it must be the int that RollbackManager.Set
		  // received in the setter.
		  _fieldCicatrizationTime = (int)value;
		  value = cicatrizationTime;
		  break;
		case PropertyId.DipFluxMaterialParameters_CuringTime:
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCuringTime + "] Orig Value = [" + value + "].", "Undo");
		  object curingTime = _fieldCuringTime;
		  // Only the local field changes; the server keeps whatever the setter sent.
		  _fieldCuringTime = (int)value;
		  value = curingTime;
		  break;
		  default:
		  // Property ids not cached here are left to OnCustomUndo.
		  value = OnCustomUndo(id, value);
		  break;
	  }
    }    
    

    #region IObject Recursion

    /// <summary>
    /// Returns this when the OID matches; otherwise the hook's result, which may be null.
    /// </summary>
    public override IObject InternalFindObject(int nOid)
    {
      try
      {
        if (OID == nOid)
        {
          return this;
        }
        
        IObject retVal = null;
              
        retVal = OnInternalFindObject(nOid);
        
        return  retVal;
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    
    /// <summary>
    /// The own-OID check comes first, so a match never reaches OnInternalFindObjectDeep.
    /// </summary>
    public override IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        IObject retVal = null;

        if (OID == nOid)
        {
          return this;
        }
        
        retVal = this.OnInternalFindObjectDeep(nOid);
        return retVal;
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    
    /// <summary>
    /// There is no own-id check here; the search goes straight to the hook.
    /// </summary>
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      try
      {
        IObject retVal = null;
        retVal = OnInternalFindServerObject(nServerObjectId);
        return retVal;
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel,Dictionary<ServerObjectBase,int> dictServerObjects)
    {
      try
      {
        // nHierarchyLevel is a value parameter, so the increment affects only the hook call.
        // Example: a caller passing 0 makes the hook see 1.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object is added before the hook adds its children, so the list starts with this
        // object.
        childObjects.Add(this);

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        // An OID match returns true without asking the hook.
        if (OID == nOid)
        {
	      return true;
	    }
	    
	    return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception e)
	  {
	    Logger.DoLog("DipFluxMaterialParameters.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
	    throw;
	  }
    }
    #endregion
  }
}
