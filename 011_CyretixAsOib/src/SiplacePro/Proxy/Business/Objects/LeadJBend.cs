/*
 * Keeps a client-side copy of one lead's color, reflectivity, two size tolerances, width and
 * length, and sends each change to a remote service channel fetched per call. Constructors create
 * the server object through Create or CreateWithInitialData and pass the returned data to
 * LoadData, which fills the fields and registers the object in the session's object cache.
 * Property setters call the service first, then record the old value with RollbackManager, then
 * update the field. Later changes arrive through ProcessUpdateNotification, and IUndo.Undo swaps
 * stored values back into the fields. Every remote call uses the same retry loop, driven by
 * SessionInstance's IsServiceAlive flag and its MaxNumberOfRetryAttempts limit.
 */
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
  using System;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

  /// <summary>
  /// This class represents the Proxy object that works on the client side.
  /// It follows a lazy model for updating/querying the server.
  /// The Service objects (which work on the server side) follow an aggresive strategy
  /// for updating the proxy objects.
  /// </summary>
  [Serializable()]
  public sealed partial class LeadJBend : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
  {
    
    /// <summary>
    /// Has no initializer, so it holds default(Color), which is Color.Empty, until LoadData, a
    /// setter, an update notification or an undo writes it.
    /// </summary>
    private System.Drawing.Color _fieldColor;
    /// <summary>
    /// These initial values match the DefaultValue attributes on the matching properties. They hold
    /// only while nothing has loaded data, for example in the constructor that takes an
    /// AssociationId, which marks the object loaded without copying any data.
    /// </summary>
    private int _fieldReflectivity = -1;
    private double _fieldSizeTolX = 0.2;
    private double _fieldSizeTolY = 0.05;
    private double _fieldWidth = 0.3;
    private double _fieldLength = 1.6;
    
    /// <summary>
    /// Works on the session the base class gives by default rather than on one passed in. Each
    /// argument left null is not sent, so the server object starts with whatever the contract
    /// object holds for that value after construction.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadJBend(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public LeadJBend(System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dWidth, System.Nullable<double> dLength)
    {
      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength)");
      }

      // The whole create runs inside one TransactionScope on the session. It is committed only
      // after the retry loop ends. If an unexpected exception escapes, the scope is disposed
      // without Commit.
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        // The loop header never increments ntr. Only ForceCheckAlive and HandleCommunicationError
        // receive it by ref. The loop ends on the break after a successful call, or when those
        // helpers move ntr up to MaxNumberOfRetryAttempts. If that limit is zero or less, the body
        // never runs and no server object is created.
        for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            // Don't allow it to continue if the server is dead and the session is not Initializing.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // While the service is marked dead and the session is not initializing, the create
              // is skipped. The helper re-checks the connection and may advance ntr, and continue
              // starts the next attempt.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
              continue;
            }

            Contracts.Data.Business.Objects.LeadJBend cObj = new Contracts.Data.Business.Objects.LeadJBend();

            // Only supplied values are copied into the contract object. For example, passing only
            // dWidth = 0.5 sends Width 0.5 and leaves the other five values as the contract object
            // was constructed.
            if (objColor.HasValue)
            {
              cObj.Color = objColor.Value;
            }
            if (nReflectivity.HasValue)
            {
              cObj.Reflectivity = nReflectivity.Value;
            }
            if (dSizeTolX.HasValue)
            {
              cObj.SizeTolX = dSizeTolX.Value;
            }
            if (dSizeTolY.HasValue)
            {
              cObj.SizeTolY = dSizeTolY.Value;
            }
            if (dWidth.HasValue)
            {
              cObj.Width = dWidth.Value;
            }
            if (dLength.HasValue)
            {
              cObj.Length = dLength.Value;
            }

            Contracts.Service.Business.Objects.ILeadJBend serviceObj = GetChannel();
            // The proxy is filled from the data the server returns, not from cObj. Any value the
            // server changes or fills in is what ends up in the fields.
            Contracts.Data.Business.Objects.LeadJBend dataObj = serviceObj.CreateWithInitialData(cObj);
            LoadData(dataObj);
            // A successful round trip marks the service alive again, so later calls skip the
            // ForceCheckAlive branch.
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            // Communication and socket failures count as retryable. The helper gets ntr by ref, so
            // it controls how many attempts remain, and the loop tries again.
            ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            // Any other exception is logged and rethrown at once, with no retry. The enclosing
            // using disposes the scope without reaching Commit.
            Logger.DoLog("LeadJBend(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        // Reached when the loop ends either way: after a successful break, or when ntr has reached
        // the limit without success.
        scope.Commit();
      }
    }
    
    /// <summary>
    /// Same create sequence as the constructor above, but the base is bound to the given session.
    /// Every SessionInstance use below refers to that session.
    /// </summary>
    public LeadJBend(System.Nullable<System.Drawing.Color> objColor, System.Nullable<int> nReflectivity, System.Nullable<double> dSizeTolX, System.Nullable<double> dSizeTolY, System.Nullable<double> dWidth, System.Nullable<double> dLength, Session session) : base(session)
    {
      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength)");
      }

      // The create is wrapped in a transaction on the given session and committed once the retry
      // loop exits.
      using (TransactionScope scope = new TransactionScope(SessionInstance))
      {
        for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            // Don't allow it to continue if the server is dead and the session is not Initializing.
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              // Same dead-service check as every remote call in this class: the helper may advance
              // ntr, and continue restarts the attempt.
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
              continue;
            }

            Contracts.Data.Business.Objects.LeadJBend cObj = new Contracts.Data.Business.Objects.LeadJBend();

            if (objColor.HasValue)
            {
              cObj.Color = objColor.Value;
            }
            if (nReflectivity.HasValue)
            {
              cObj.Reflectivity = nReflectivity.Value;
            }
            if (dSizeTolX.HasValue)
            {
              cObj.SizeTolX = dSizeTolX.Value;
            }
            if (dSizeTolY.HasValue)
            {
              cObj.SizeTolY = dSizeTolY.Value;
            }
            if (dWidth.HasValue)
            {
              cObj.Width = dWidth.Value;
            }
            if (dLength.HasValue)
            {
              cObj.Length = dLength.Value;
            }

            Contracts.Service.Business.Objects.ILeadJBend serviceObj = GetChannel();
            // CreateWithInitialData sends the optional values in one call, and LoadData then
            // adopts the server's returned state.
            Contracts.Data.Business.Objects.LeadJBend dataObj = serviceObj.CreateWithInitialData(cObj);
            LoadData(dataObj);
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch (System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
          }
          catch (System.Net.Sockets.SocketException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("LeadJBend(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        // Commit runs once the loop ends, whether by break or by ntr reaching the retry limit.
        scope.Commit();
      }
    }
    
    /// <summary>
    /// Assign the angle of rotation (degrees)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(90.0)]
		public double AngleDegrees {
      // Fixed at 90 with no setter. The value is never sent to or read from the server.
      get { return (double) 90; }
    }

    /// <summary>
    /// Assign the angle of rotation (degrees)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(1.570796326795)]
		public double Angle {
      // Fixed at the radian form of 90 degrees, π/2 to twelve decimals, so it agrees with
      // AngleDegrees. It has no setter and no server call.
      get { return (double) 1.570796326795; }
    }

    #region Serialization Code

    /// <summary>
    /// Runs after the serializer has rebuilt the object graph. The deserialized object is attached
    /// to the session marked for deserialization, and it is cached again only if it is a resource
    /// object.
    /// </summary>
    void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
    {
      // The session must be set first, because the next lines read _session and its ObjectCache.
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID, this);
      }
      // Parent links are restored last, after the object is attached to a session and possibly
      // cached.
      SetParentsAfterDeserialization();
    }

    #endregion

    #region Proxy CTORS

    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadJBend(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public LeadJBend()
    {
      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend()");
      }
      // Same retry pattern: the loop ends on break after LoadData succeeds, or when the helpers
      // push ntr up to the limit.
      for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // Don't allow it to continue if the server is dead and the session is not Initializing.
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
            continue;
          }

          // CreateResourceObject local only. 
          LoadData(GetChannel().Create());
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("LeadJBend(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Session-bound version of the empty create. The object comes back from Create() and is loaded
    /// through LoadData.
    /// </summary>
    public LeadJBend(Session session) : base(session)
    {
      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend()");
      }

      for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // Don't allow it to continue if the server is dead and the session is not Initializing.
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            // A dead service with a non-initializing session skips the create for this pass. The
            // helper decides whether ntr advances.
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
            continue;
          }

          // CreateResourceObject local only. 
          LoadData(GetChannel().Create());
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("LeadJBend(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }

    /// <summary>
    /// Builds a proxy from data already fetched for a child of parent, with no server call. The
    /// parent is set before LoadData, and the sub-object cache entry under parent is added only
    /// after the fields are filled.
    /// </summary>
    internal LeadJBend(Contracts.Data.Business.Objects.LeadJBend data, IObject parent, Session session) : base(session)
    {
      this.SetParent(parent, true, true);
      this.LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Same as the previous constructor but with an association id. _aid is assigned after LoadData
    /// and different flags are passed to SetParent.
    /// </summary>
    internal LeadJBend(Contracts.Data.Business.Objects.LeadJBend data, IObject parent, AssociationId aid, Session session) : base(session)
    {
      this.SetParent(parent, false, true);
      this.LoadData(data);
      this._aid = aid;
      this.AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the proxy from a server create notification instead of a data object. The base
    /// receives the notification, the object type is fixed to LeadJBend, and any nested update is
    /// applied to the fields.
    /// </summary>
    internal LeadJBend(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
    {
      this.SetParent(parent, false, true);
      UpdateObjectType(ObjectType.LeadJBend);
      // The nested update is optional. Without it, the fields keep their initializer values.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      // The object is marked loaded even though LoadData never ran on this path, so the LoadData
      // guard for loaded resource objects applies from here on.
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Creates a proxy that knows only its parent and association id. No data is copied, so every
    /// property reads its initializer value while IsLoaded is already true.
    /// </summary>
    internal LeadJBend(IObject parent, AssociationId aid, Session session) : base(session)
    {
      this.SetParent(parent, false, true);
      UpdateObjectType(ObjectType.LeadJBend);
      this._aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }


    #endregion

    #region LoadDataFromBase
    /// <summary>
    /// Entry point used with base-typed data. Data of any other concrete type fails the as cast and
    /// is ignored without error.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Contracts.Data.Business.Objects.LeadJBend specificData = data as Contracts.Data.Business.Objects.LeadJBend;
      if (specificData != null)
      {
        LoadData(specificData);
      }
    }
    #endregion

    #region LoadData
    /// <summary>
    /// Fills this proxy from a contract data object under LockObject. It maps a temporary OID, sets
    /// the OID, loads base properties, registers the object in the caches, copies the six fields
    /// and finally runs the completion hook.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.LeadJBend data)
    {
      lock (this.LockObject)
      {
        // A resource object loads only once: when one is already loaded, new data, including data
        // from Reload, is dropped.
        if (IsLoaded && IsResourceObject)
          return;

        Logger.DoLog("Loading LeadJBend with OID: {0}", data.OID);

        // IsLoaded stays false while the fields are half written. It turns true again only after
        // OnLoadDataComplete returns.
        IsLoaded = false;

        // Map the server provided oid to the proxy assigned oid if a mapping exists.
        if (data.OID < 0)
        {
          // Negative OIDs are looked up in MapOids before anything is cached. For example, if the
          // server returns OID -7 and MapOids maps -7 to 1234, data.OID becomes 1234 and the cache
          // entries use 1234. Negative OIDs with no mapping are kept as they are.
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[data.OID]; // For new objects... we only know proxy assigned oid, so let's update it before it gets added to the cache.
          }
        }

        // Set the OID!
        SetOid(data.OID);

        //////////////////////////////////////////
        // Populate the Base Object Properties
        //////////////////////////////////////////
        base.LoadData(data);

        // Add this object to the newly created objects cache.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
        
        /////////////////////////////////////////
        // SPECIFIC PROPERTIES
        /////////////////////////////////////////

          _fieldColor = data.Color;
          // Copies the six server values over any defaults or earlier values, with no change check
          // and no rollback entry.
          _fieldReflectivity = data.Reflectivity;
          _fieldSizeTolX = data.SizeTolX;
          _fieldSizeTolY = data.SizeTolY;
          _fieldWidth = data.Width;
          _fieldLength = data.Length;

        // If this is a resource object, add the data we sent to the server to the session!
        if (IsResourceObject)
        {
          // Resource objects are also stored in the static non-server cache under the OID set
          // above, the same cache that deserialization fills.
          SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
        }

        UpdateObjectType(ObjectType.LeadJBend);
        // The custom hook sees a fully populated object but runs while IsLoaded is still false and
        // the lock is held.
        OnLoadDataComplete(data);  // Custom program called now after object is all loaded.
        IsLoaded = true ; 
      }
    }

    #endregion

    #region Reload

    /// <summary>
    /// Fetches fresh data by OID, parent and server object ids, and passes it to LoadData inside
    /// the same retry loop. No TransactionScope is used here.
    /// </summary>
    public override void Reload()
    {
      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend.Reload()");
      }

      for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // Don't allow it to continue if the server is dead and the session is not Initializing.
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
            continue;
          }

          Contracts.Service.Business.Objects.ILeadJBend serviceObj = GetChannel();
          // All three ids identify this object to the service. The returned data still passes
          // through the LoadData guard, so a loaded resource object keeps its current fields.
          Contracts.Data.Business.Objects.LeadJBend data = serviceObj.Reload(OID, ParentId, ServerObjectId);
          LoadData(data);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("LeadJBend.Reload(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    #endregion
    
    #region Color (Property)[]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Color of the lead.")]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public System.Drawing.Color Color 
    {
      // Returns the cached field only. Reads never contact the server.
      get 
      {
        return _fieldColor;
      }
      set 
      {
        // Setting the current value returns at once: no transaction, no server call and no
        // rollback entry.
        if (_fieldColor.Equals(value)) return;

        // The server update and its rollback record share one TransactionScope, committed after
        // the retry loop.
        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // Don't allow it to continue if the server is dead and the session is not Initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
                continue;
              }

                Contracts.Service.Business.Objects.ILeadJBend proxy = GetChannel();
                // The server is updated first. If this call throws, no rollback entry is recorded
                // and the field keeps its old value.
                proxy.set_Color(OID, ParentId, ServerObjectId, value);
                // RollbackManager gets the old value before the field is overwritten. IUndo.Undo
                // later uses that value to restore the field.
                RollbackManager.Set(_fieldColor, PropertyId.LeadJBend_Color, this);
                _fieldColor = value;
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadJBend:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    } // Color
    #endregion
    
    #region Reflectivity (Property)[]
    /// <summary>
    /// The RangeValue of -1 to 100 is metadata here. This setter forwards any int without checking
    /// it.
    /// </summary>
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((int)-1, (int)100)]
    [System.ComponentModel.DefaultValue((int)-1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public int Reflectivity 
    {
      get 
      {
        return _fieldReflectivity;
      }
      set 
      {
        // Plain int equality. An unchanged value skips the remote call entirely.
        if (_fieldReflectivity.Equals(value)) return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // Don't allow it to continue if the server is dead and the session is not Initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
                continue;
              }

                Contracts.Service.Business.Objects.ILeadJBend proxy = GetChannel();
                // Same order as the Color setter: the service call, then the rollback record of
                // the old value, then the field update.
                proxy.set_Reflectivity(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldReflectivity, PropertyId.LeadJBend_Reflectivity, this);
                _fieldReflectivity = value;
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadJBend:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    } // Reflectivity
    #endregion
    
    #region SizeTolX (Property)[]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((double)0, (double)100)]
    [System.ComponentModel.DefaultValue((double)0.2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double SizeTolX 
    {
      get 
      {
        return _fieldSizeTolX;
      }
      set 
      {
        // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Setting either of
        // those pairs over the other causes no server call.
        if (_fieldSizeTolX.Equals(value)) return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // Don't allow it to continue if the server is dead and the session is not Initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
                continue;
              }

                Contracts.Service.Business.Objects.ILeadJBend proxy = GetChannel();
                // The value goes to the server unchanged. The 0 to 100 RangeValue is not checked
                // in this setter.
                proxy.set_SizeTolX(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldSizeTolX, PropertyId.LeadJBend_SizeTolX, this);
                _fieldSizeTolX = value;
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadJBend:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    } // SizeTolX
    #endregion
    
    #region SizeTolY (Property)[]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((double)0, (double)100)]
    [System.ComponentModel.DefaultValue((double)0.05)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double SizeTolY 
    {
      get 
      {
        return _fieldSizeTolY;
      }
      set 
      {
        // Same short-circuit as SizeTolX, including the NaN and signed-zero cases of
        // double.Equals.
        if (_fieldSizeTolY.Equals(value)) return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // Don't allow it to continue if the server is dead and the session is not Initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
                continue;
              }

                Contracts.Service.Business.Objects.ILeadJBend proxy = GetChannel();
                // The old tolerance is recorded for rollback only after the server accepts the new
                // one.
                proxy.set_SizeTolY(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldSizeTolY, PropertyId.LeadJBend_SizeTolY, this);
                _fieldSizeTolY = value;
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadJBend:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    } // SizeTolY
    #endregion
    
    #region Width (Property)[]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((double)0, (double)300)]
    [System.ComponentModel.DefaultValue((double)0.3)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Overall width of a lead, which connects a component to a pad, in mm's.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double Width 
    {
      get 
      {
        return _fieldWidth;
      }
      set 
      {
        // Width carries a RangeValue of 0 to 300 but is sent to the server as given.
        if (_fieldWidth.Equals(value)) return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // Don't allow it to continue if the server is dead and the session is not Initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
                continue;
              }

                Contracts.Service.Business.Objects.ILeadJBend proxy = GetChannel();
                // Server first, then rollback record, then local field, so a failed call leaves
                // both the field and the rollback log untouched.
                proxy.set_Width(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldWidth, PropertyId.LeadJBend_Width, this);
                _fieldWidth = value;
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadJBend:double Width: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    } // Width
    #endregion
    
    #region Length (Property)[]
    [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue((double)0, (double)300)]
    [System.ComponentModel.DefaultValue((double)1.6)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Overall length of a lead in mm's.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
    public double Length 
    {
      get 
      {
        return _fieldLength;
      }
      set 
      {
        // An unchanged length returns before any transaction is opened.
        if (_fieldLength.Equals(value)) return;

        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
          for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // Don't allow it to continue if the server is dead and the session is not Initializing.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
                continue;
              }

                Contracts.Service.Business.Objects.ILeadJBend proxy = GetChannel();
                // Same three-step order as the other setters. If the retry loop runs out, the
                // scope is still committed with no rollback entry recorded.
                proxy.set_Length(OID, ParentId, ServerObjectId, value);
                RollbackManager.Set(_fieldLength, PropertyId.LeadJBend_Length, this);
                _fieldLength = value;
                SessionInstance.IsServiceAlive = true;
                break;
            }
            catch (System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (System.Net.Sockets.SocketException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("LeadJBend:double Length: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
          scope.Commit();
        }
      }
    } // Length
    #endregion
    
    #region AID_Int (Property)[]
    #region Get Property
    
    /// <summary>
    /// Sends the current _aid to the service as an int whenever the association changes. No local
    /// field is touched and no TransactionScope is opened.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend.OnUpdatedAssociation()");
      }

      for (int ntr = 0; ntr < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          // Don't allow it to continue if the server is dead and the session is not Initializing.
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref ntr);
            continue;
          }

          Contracts.Service.Business.Objects.ILeadJBend serviceObj = GetChannel();
          // ServerObjectId and ParentId identify the object here, and the association goes as the
          // int value of _aid.
          serviceObj.AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)_aid);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch (System.ServiceModel.CommunicationException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (System.Net.Sockets.SocketException ex)
        {
          ReliableChannelHelper.HandleCommunicationError(ref ntr, ex, SessionInstance);
        }
        catch (Exception ex)
        {
          Logger.DoLog("LeadJBend.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
    #endregion // Get/Set
    #endregion
    

    /// <summary>
    /// Each call asks SessionManager for the service channel registered under this key for this
    /// session. The setters and lifecycle methods fetch it again on each attempt, not once per
    /// object.
    /// </summary>
    private Contracts.Service.Business.Objects.ILeadJBend GetChannel()
    {
      return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILeadJBend>("ILeadJBend", SessionInstance);
    }

    /// <summary>
    /// Exposes the same service channel through IProxy, as an untyped object.
    /// </summary>
    object IProxy.GetProxy()
    {
      return GetChannel();
    }

    #region Notifications

    /// <summary>
    /// Passes the whole create notification to the custom hook. No field of this object is changed
    /// here.
    /// </summary>
    internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      AssociationId aid = (AssociationId)notificationCreate.AID_Int;

      OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <summary>
    /// Whether a deleted sub-object was handled is decided by the custom hook alone.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    
    /// <summary>
    /// Applies each packet in order. When two packets target the same property, the later one is
    /// applied after the earlier one.
    /// </summary>
    internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
      {
        int thisVersion = updatePacket.Version;
        // Packets with property ids outside the six below fall through to the custom hook.
        switch ((PropertyId) updatePacket.PropertyId_Int)
        {
          case PropertyId.LeadJBend_Color: 
            // Color is taken from ColorValue and written directly, without the version comparison
            // used for the other properties and without a rollback entry.
            _fieldColor = updatePacket.ColorValue;
            break;
          case PropertyId.LeadJBend_Reflectivity: 
            // SetVersionAndUpdate receives the packet's version and the field by ref, so the base
            // decides whether the new value is stored. The cast unboxes NewValue, which throws
            // InvalidCastException if the boxed type is not exactly int.
            SetVersionAndUpdate<int>(PropertyId.LeadJBend_Reflectivity, thisVersion, ref _fieldReflectivity, (int) updatePacket.NewValue);
            break;
          case PropertyId.LeadJBend_SizeTolX: 
            // Unboxing to double requires a boxed double. A boxed int or float here throws
            // InvalidCastException instead of converting.
            SetVersionAndUpdate<double>(PropertyId.LeadJBend_SizeTolX, thisVersion, ref _fieldSizeTolX, (double) updatePacket.NewValue);
            break;
          case PropertyId.LeadJBend_SizeTolY: 
            SetVersionAndUpdate<double>(PropertyId.LeadJBend_SizeTolY, thisVersion, ref _fieldSizeTolY, (double) updatePacket.NewValue);
            break;
          case PropertyId.LeadJBend_Width: 
            SetVersionAndUpdate<double>(PropertyId.LeadJBend_Width, thisVersion, ref _fieldWidth, (double) updatePacket.NewValue);
            break;
          case PropertyId.LeadJBend_Length: 
            SetVersionAndUpdate<double>(PropertyId.LeadJBend_Length, thisVersion, ref _fieldLength, (double) updatePacket.NewValue);
            break;
          default:
            // Properties not handled by this class, such as those of the base class, go to the
            // custom hook.
            OnCustomProcessUpdateNotification(updatePacket);
            break;
        }
      }
    }
    #endregion
    #region Find Object
    /// <summary> 
    /// Gets ProxyArch.IObject instance by OID or null if not exists.
    /// NOTE: This method is overridden by every marked-as-ProxyArch.IObservable (ProxyArch.Attributes.Observable) business class.
    /// </summary>
    public override IObject FindObject(int nOid)
    {
      // Stays null if InternalFindObject throws, so the finally block then logs "did not find"
      // before the exception propagates.
      IObject result = null;

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend[{1}]:FindObject({0})", nOid, OID);
      }

      try
      {
        result = InternalFindObject(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // Log the results..
        if (result != null)
        {
          // These result logs run in every case, not only when debug logging is enabled.
          Logger.DoLog("LeadJBend[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("LeadJBend[{1}].FindObject({0}) did not find Object", nOid, OID);
        }
      }

      return result;
    }
    /// <summary> 
    /// Gets ProxyArch.IObject instance by OID or null if not exists.
    /// NOTE: This method is overridden by every marked-as-ProxyArch.IObservable (ProxyArch.Attributes.Observable) business class.
    /// </summary>
    public override IObject FindObjectDeep(int nOid)
    {
      // Same logging wrapper as FindObject, but over the deep search.
      IObject result = null;

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend[{1}]:FindObjectDeep({0})", nOid, OID);
      }

      try
      {
        result = InternalFindObjectDeep(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // Log the results..
        if (result != null)
        {
          Logger.DoLog("LeadJBend[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("LeadJBend[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
        }
      }

      return result;
    }
    #endregion
    #region GetChildServerObj
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // Checked before the try, so the finally block below can always read
      // dictServerObjects.Count.
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
      }

      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The count covers the whole dictionary, including entries the caller put in before this
        // call.
        Logger.DoLog("LeadJBend[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
      }
    }
    #endregion
    #region GetChildSubObjects
    public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
    {
      // A null list is rejected before InternalGetChildSubObjects tries to add to it.
      if (childObjects == null) throw new ArgumentNullException("childObjects");

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
    #region Find Server Object
    /// <summary> 
    /// Gets ProxyArch.Architecture.Interfaces.IObject instance by Server Id or null if not exists.
    /// NOTE: This method is overridden by every marked-as-ProxyArch.IObservable (ProxyArch.Attributes.Observable) business class.
    /// </summary>
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Null unless the base search finds a match. This class never compares its own ids in this
      // search.
      IObject result = null;

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend[{1}]:FindServerObject({0})", nServerObjectId, OID);
      }

      try
      {
        result = InternalFindServerObject(nServerObjectId);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // Log the results..
        if (result != null)
        {
          Logger.DoLog("LeadJBend[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
        }
        else
        {
          Logger.DoLog("LeadJBend[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
        }
      }

      return result;
    }
    #endregion
    #region IsReferencedInHierarchy
    /// <summary> 
    /// Checks to see if the given OID is contained within this object's hierarchy. This method lets one find out
    /// if a given object is referenced by this object.
    /// </summary>
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // Stays false if the inner check throws, and the finally block logs that false before the
      // exception propagates.
      bool result = false;

      if (Logger.IsDebugEnabled) {
        Logger.DoLog("Starting LeadJBend[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
      }

      try
      {
        result = InternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // Logged unconditionally, whatever the debug setting.
        Logger.DoLog("LeadJBend[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
      }

      return result;
    }
    #endregion
    #region Undo
    /// <summary>
    /// Restores one property from an undo record. Only the first entry of the operation is read,
    /// and only the local field is changed; the shown cases make no service call.
    /// </summary>
    void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
    {
      // An operation with no entries fails at this index, depending on the UndoOperation indexer.
      UndoProperty uP = operation[0];
      PropertyId prop = uP.Id;
      object undoValue = uP.Value;
      switch (prop)
      {
        case PropertyId.LeadJBend_Color: 
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldColor + "] Orig Value = [" + undoValue + "].", "Undo");
          object oc;
          oc = _fieldColor; 
          // The stored value must be a boxed Color. The unboxing casts in each case throw on a
          // mismatched type.
          _fieldColor = (System.Drawing.Color) undoValue;
          undoValue = oc;
          break;
        case PropertyId.LeadJBend_Reflectivity: 
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + undoValue + "].", "Undo");
          object od;
          od = _fieldReflectivity; 
          // Restores the int that RollbackManager.Set stored before the last successful
          // Reflectivity change.
          _fieldReflectivity = (int) undoValue;
          undoValue = od;
          break;
        case PropertyId.LeadJBend_SizeTolX: 
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + undoValue + "].", "Undo");
          object oe;
          oe = _fieldSizeTolX; 
          _fieldSizeTolX = (double) undoValue;
          undoValue = oe;
          break;
        case PropertyId.LeadJBend_SizeTolY: 
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + undoValue + "].", "Undo");
          object of;
          of = _fieldSizeTolY; 
          _fieldSizeTolY = (double) undoValue;
          undoValue = of;
          break;
        case PropertyId.LeadJBend_Width: 
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldWidth + "] Orig Value = [" + undoValue + "].", "Undo");
          object og;
          og = _fieldWidth; 
          _fieldWidth = (double) undoValue;
          undoValue = og;
          break;
        case PropertyId.LeadJBend_Length: 
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + prop + "] Value ] [" + _fieldLength + "] Orig Value = [" + undoValue + "].", "Undo");
          object oh;
          oh = _fieldLength; 
          _fieldLength = (double) undoValue;
          undoValue = oh;
          break;
        default:
          // Property ids not listed above are handled by the custom undo hook, which gets the
          // stored value.
          undoValue = OnCustomUndo(prop, undoValue);
          break;
      }
    }
    #endregion
    #region  InternalFindObject

    /// <summary> 
    /// NOTE: This method is overriden by every ProxyArch.Business class.
    /// </summary>  
    public override IObject InternalFindObject(int nOid)
    {
      try
      {
              // Matches this object by OID first, so a search for its own OID returns it without
              // consulting the base.
              if (this.OID == nOid)
              {
                  return this;
              }
              IObject oResult = null;
              // Any other OID is looked up by the base class, and its result, possibly null, is
              // returned unchanged.
              oResult = base.OnInternalFindObject(nOid);
              return oResult;
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    #region  InternalFindObjectDeep

    /// <summary> 
    /// NOTE: This method is overriden by every ProxyArch.Business class.
    /// </summary>  
    public override IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        IObject oResult=null;

              // Like InternalFindObject, it checks its own OID before delegating to the base deep
              // search.
              if (this.OID == nOid)
              {
                  return this;
              }
              oResult = base.OnInternalFindObjectDeep(nOid);
              return oResult;
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
    #region InternalFindServerObject 

    /// <summary> 
    /// NOTE: This method is overriden by every ProxyArch.Business class.
    /// </summary>  
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      try
      {
        IObject oResult = null;

              // Delegates the whole lookup to the base. This object's OID is not compared against
              // the server object id.
              oResult = base.OnInternalFindServerObject(nServerObjectId);
              return oResult;
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    #endregion
    #region InternalGetChildServerObj

    /// <summary> 
    /// NOTE: This method is overriden by every ProxyArch.Business class.
    /// </summary>  
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is a copy passed by value, so incrementing it affects only what the base sees.
        // A call with level 0 hands 1 to the base.
        nHierarchyLevel++;
              base.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
    #region InternalGetChildSubObjects

    /// <summary> 
    /// NOTE: This method is overriden by every ProxyArch.Business class.
    /// </summary>  
    public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
    {
      try
      {
        // This object is added before anything the base adds, so it comes first among the entries
        // from this call. Nothing here checks whether it is already in the list.
        childObjects.Add(this); base.OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
    #region InternalIsReferencedInHierarchy

    /// <summary> 
    /// NOTE: This method is overriden by every ProxyArch.Business class.
    /// </summary>  
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        // A hierarchy always counts its own root: asking about this object's own OID returns true
        // without consulting the base.
        if (this.OID == nOid)
              {
                  return true;
              }
        bool bResult = false;
              bResult = base.OnInternalIsReferencedInHierarchy(nOid);
              return bResult;
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadJBend.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion
  }
}
