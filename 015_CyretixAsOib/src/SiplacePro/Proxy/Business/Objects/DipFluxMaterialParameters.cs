/*
 * Client-side proxy for one set of dip flux material parameters kept on a remote server. Eight
 * values are cached in private fields, while four further values are read and written straight
 * through to the server on every access. Construction either asks the server to create the object
 * or wraps data or a notification handed in by a parent, and LoadData copies the returned contract
 * data into the fields. Every server call runs under the object's lock inside a retry loop that
 * checks session liveness and hands communication and socket errors to ReliableChannelHelper.
 * Cached setters update the server, then record the old value with RollbackManager, then assign;
 * IUndo.Undo and ProcessUpdateNotification later rewrite the same fields locally.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using DataEncodingPureSerializerProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.DataEncodingPureSerializerProxy;
using System.Collections.Generic;
using SPDataEncodingPureSerializerProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.DataEncodingPureSerializerProxy;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Serializable and an IDeserializationCallback, so after binary deserialization
  /// OnDeserialization reattaches the instance to a session and to its parents. The cached private
  /// fields below carry no NonSerialized marker, so their values are part of the serialized state.
  /// </summary>
  [Serializable]
  public sealed class DipFluxMaterialParameters 
    : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {

    #region Static Methods


    #endregion

    #region Class Constructor
    /// <summary>Initializes a new instance of the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxMaterialParameters"/> class.
    /// </summary>
    /// <param name='nCicatrizationTime'>initial value of CicatrizationTime. This value can be null to use server default.
    /// Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.
    /// Default value: 900000</param>
    /// <param name='nCuringTime'>initial value of CuringTime. This value can be null to use server default.
    /// The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.
    /// Default value: 120000</param>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DipFluxMaterialParameters(int? nCicatrizationTime, int? nCuringTime) 
    {
      #pragma warning disable 612

      // Each public operation first opens a named logging context scope, so log lines written
      // inside the block, including retry and error logs, run under the name given here until the
      // using block disposes the scope.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"DipFluxMaterialParameters"))
      {
        // The debug check comes before the start message, so that line is only written when debug
        // logging is on.
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters(nCicatrizationTime,nCuringTime)");
        }

        // The create call runs inside a session transaction. Commit is reached only when the lock
        // and retry loop are left without an exception; a rethrown exception leaves the scope
        // through Dispose without Commit.
        using (var transaction = new TransactionScope(SessionInstance))
        {
          // Attempt counter passed by reference to ReliableChannelHelper. The helpers, not this
          // loop, decide how far it advances, and the loop stops once it reaches
          // SessionInstance.MaxNumberOfRetryAttempts.
          var nAttemps = 0;

          // The instance lock is held for the whole retry loop, so setters and other members that
          // lock LockObject wait until the create finishes or fails. LoadData takes the same lock
          // again on the same thread, which C# Monitor locks allow.
          lock (LockObject)
          {
            while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
            {
              // One pass of the try is one attempt. Success reaches break, communication and
              // socket errors go to the helper and the loop runs again, and any other exception is
              // logged and rethrown at once without a retry.
              try
              {
                // check if session is alive before making any calls
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  // When the service is marked dead and the session is not initializing, no server
                  // call is made. ForceCheckAlive gets the counter by reference and continue
                  // restarts the loop, so the liveness test runs again before the real call.
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                  continue;
                }

                // get the underlying data object so we can pass it back to the channel
                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters();
                // Only arguments that carry a value are copied into the fresh contract object; a
                // null leaves that property as the new contract object set it. For example (null,
                // 60000) sends only CuringTime = 60000.
                if (nCicatrizationTime.HasValue) data.CicatrizationTime = (Int32)nCicatrizationTime;
                if (nCuringTime.HasValue) data.CuringTime = (Int32)nCuringTime;
                // CreateWithInitialData returns the server's contract object, and LoadData copies
                // its OID and values into this proxy. LoadData runs before the alive flag is set,
                // so an exception thrown inside it is handled like a failure of the server call.
                LoadData(GetChannel().CreateWithInitialData(data));
                // A completed call marks the service alive again, which lets later calls on this
                // session skip the ForceCheckAlive path.
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException cex)
              {
                // Communication and socket errors are not rethrown here; the helper gets the
                // counter by reference, and the loop condition decides whether another attempt
                // follows.
                ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
              }
              catch (System.Net.Sockets.SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
              }
              catch (Exception ex)
              {
                // Any other exception counts as non-retryable. It is logged at error level and
                // rethrown unchanged, leaving the loop, the lock and the transaction scope without
                // reaching Commit.
                Logger.DoLog(@"DipFluxMaterialParameters(int? nCicatrizationTime,int? nCuringTime): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Reached after a successful break, or when the attempt counter reaches the limit. In
          // the second case the loop has ended without LoadData having run.
          transaction.Commit();
        }
      }

      #pragma warning restore 612
    }
    /// <summary>Initializes a new instance of the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxMaterialParameters"/> class.
    /// </summary>
    /// <param name='nCicatrizationTime'>initial value of CicatrizationTime. This value can be null to use server default.
    /// Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.
    /// Default value: 900000</param>
    /// <param name='nCuringTime'>initial value of CuringTime. This value can be null to use server default.
    /// The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.
    /// Default value: 120000</param>
    /// <param name='session'>session reference to the object
    /// </param>
    public DipFluxMaterialParameters(int? nCicatrizationTime, int? nCuringTime, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      // base(session) binds this instance to the given session before anything else runs.
      // SessionInstance, the retry limit read by the loop and the channel lookup in GetChannel
      // therefore all use that session.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"DipFluxMaterialParameters"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters(nCicatrizationTime,nCuringTime)");
        }

        using (var transaction = new TransactionScope(SessionInstance))
        {
          var nAttemps = 0;

          lock (LockObject)
          {
            while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                // check if session is alive before making any calls
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                  continue;
                }

                // get the underlying data object so we can pass it back to the channel
                var data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters();
                // Example: passing (900000, null) sets only CicatrizationTime. 900000 ms is 900 s,
                // the same figure CicatrizationTimeSeconds declares as its default.
                if (nCicatrizationTime.HasValue) data.CicatrizationTime = (Int32)nCicatrizationTime;
                if (nCuringTime.HasValue) data.CuringTime = (Int32)nCuringTime;
                // As in the session-less overload, the server's reply, not the arguments, is what
                // ends up in the fields, because LoadData copies every cached value from the
                // returned contract object.
                LoadData(GetChannel().CreateWithInitialData(data));
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException cex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
              }
              catch (System.Net.Sockets.SocketException sex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog(@"DipFluxMaterialParameters(int? nCicatrizationTime,int? nCuringTime, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit closes the transaction opened around this create only after the locked retry
          // loop has been left normally.
          transaction.Commit();
        }
      }
    }
    /// <summary>
    /// Runs once the whole serialized graph is rebuilt. The proxy is first attached to
    /// Session.InitializingSessionForDeserialization. It is then registered in that session's
    /// static non-server cache under its OID, but only if _session is set and the object is a
    /// resource object. Parent links are restored last, so they are set on an object that already
    /// has a session.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(Object sender)
    {
      SetSessionInstance(Session.InitializingSessionForDeserialization);
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long,this);
      }

      SetParentsAfterDeserialization();
    }
    /// <summary>This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipFluxMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public DipFluxMaterialParameters()
    {
      #pragma warning disable 612

      // Session-less create without initial values. Unlike the overload that takes values, this
      // path opens no TransactionScope, so the Create call and LoadData run outside any session
      // transaction.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"DipFluxMaterialParameters()"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters()");
        }

        var nAttemps = 0;

        lock (LockObject)
        {
          while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // check if session is alive before making any calls
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                continue;
              }

              // get the underlying data object so we can pass it back to the channel
              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog(@"DipFluxMaterialParameters(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }

      #pragma warning restore 612
    }
    /// <summary>Initializes a new instance of the <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DipFluxMaterialParameters"/> class.
    /// </summary>
    /// <param name='session'>session reference to the object
    /// </param>
    public DipFluxMaterialParameters(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      // Session-bound counterpart of the parameterless create, also without a TransactionScope.
      // base(session) fixes SessionInstance before the loop reads MaxNumberOfRetryAttempts from
      // it.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"DipFluxMaterialParameters(ProxyArch.Session session)"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters()");
        }

        var nAttemps = 0;

        lock (LockObject)
        {
          while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // check if session is alive before making any calls
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                continue;
              }

              // get the underlying data object so we can pass it back to the channel
              LoadData(GetChannel().Create());
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog(@"DipFluxMaterialParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    /// <summary>
    /// Wraps contract data already fetched elsewhere, without calling the server. The parent is
    /// attached first, LoadData then copies the data and sets the OID, and registration in the
    /// parent's server-object sub-object cache runs last, after the OID is set.
    /// </summary>
    internal DipFluxMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters data, IObject parent, Session session)
      : base(session)
    {
      SetParent(parent,true,true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Like the previous internal constructor, but SetParent gets false as its first flag and the
    /// association id is stored in _aid after loading. OnUpdatedAssociation later sends that id to
    /// the server as an int.
    /// </summary>
    internal DipFluxMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
      : base(session)
    {
      SetParent(parent,false,true);
      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Builds the proxy from a create notification without loading contract data. The type is set
    /// explicitly, any update carried inside the create is applied through
    /// ProcessUpdateNotification, and IsLoaded is set true by hand. Fields not named in the
    /// embedded packets keep their initializer defaults; for example CuringTime stays 120000.
    /// </summary>
    internal DipFluxMaterialParameters(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
      : base(session,notificationCreate)
    {
      SetParent(parent,false,true);
      UpdateObjectType(ObjectType.DipFluxMaterialParameters);        

      // The embedded update may be absent; the object is then marked loaded with every cached
      // field still at its declared default.
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Empty proxy for an association: there is no data and no notification, so all eight cached
    /// fields keep their declared defaults, yet IsLoaded is set true. A later LoadData still copies
    /// data unless the object is also a resource object.
    /// </summary>
    internal DipFluxMaterialParameters(IObject parent, AssociationId aid, Session session)
      : base(session)
    {
      SetParent(parent,false,true);
      UpdateObjectType(ObjectType.DipFluxMaterialParameters);        
      
      _aid = aid;
      
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }
    #endregion

    #region Private Fields
    /// <summary>
    /// The initial values equal the DefaultValue attributes on the matching properties: 900000 ms,
    /// 120000 ms, 2, false, 4, 3, 3 and 0.5. They stay in effect until LoadData, an update
    /// notification, a setter or an undo replaces them, which matters for the constructors that
    /// mark the object loaded without data.
    /// </summary>
    private Int32 _fieldCicatrizationTime = 900000;
    private Int32 _fieldCuringTime = 120000;
    private Double _fieldDipMargin = 2;
    /// <summary>
    /// No initializer, so the C# default false applies, which matches the property's
    /// DefaultValue(false).
    /// </summary>
    private Boolean _fieldFluxLevelSensorEnabled ;
    /// <summary>
    /// The defaults put the warning threshold 4 above the empty threshold 3. Each setter changes
    /// only its own value, so the relation between the two limits depends on what callers and the
    /// server set.
    /// </summary>
    private Double _fieldFluxLevelWarningLimit = 4;
    private Double _fieldFluxLevelEmptyLimit = 3;
    private Int32 _fieldWarmUpCycleCountAfterRefill = 3;
    private Double _fieldRefillVolume = 0.5;
    #endregion

    /// <summary>
    /// Entry point for base-class code that holds only an ObjectBase. Data of any other type fails
    /// the as-cast and is ignored without error; matching data goes to the typed LoadData.
    /// </summary>
    internal override void LoadDataFromBase(ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters downCastedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters;
      if (downCastedData != null)  
      {
        LoadData(downCastedData);
      }
    }

    /// <summary>Loads the object from contract data. 
    /// </summary>
    internal new void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipFluxMaterialParameters data)
    {
      // code for lock
      lock (LockObject)
      {
        // An already loaded resource object is never reloaded from data. For such objects both
        // Reload and server-returned data leave the cached fields as they are.
        if (IsLoaded && IsResourceObject)
          return;
    	
        Logger.DoLog("Loading DipFluxMaterialParameters with OID: {0}", data.OID_Long);
        // IsLoaded stays false while the fields are being overwritten and becomes true only as the
        // last step, so an exception partway through leaves the object marked unloaded.
        IsLoaded = false;

        // Update OID in case of negative OIDs (for new) to what was saved in SessionInstance.MapOids
        if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];

        // Example: a new object whose temporary OID -7 is mapped to 4211 in MapOids is loaded as
        // OID 4211, and the mapped value is written back into the data object before SetOid. A
        // negative OID missing from the map, or any positive OID, is used as it is.
        SetOid(data.OID_Long);

        // Base data is loaded before this class's fields, and the proxy is then added to the
        // newly-created non-server cache under the OID just set.
        base.LoadData(data);
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        _fieldCicatrizationTime = data.CicatrizationTime;
        _fieldCuringTime = data.CuringTime;
        // The four measurement fields take the contract values through explicit Double casts,
        // while the Int32 and Boolean fields are assigned directly.
        _fieldDipMargin = (Double) data.DipMargin;
        _fieldFluxLevelSensorEnabled = data.FluxLevelSensorEnabled;
        _fieldFluxLevelWarningLimit = (Double) data.FluxLevelWarningLimit;
        _fieldFluxLevelEmptyLimit = (Double) data.FluxLevelEmptyLimit;
        _fieldWarmUpCycleCountAfterRefill = data.WarmUpCycleCountAfterRefill;
        _fieldRefillVolume = (Double) data.RefillVolume;
        // Resource objects are also placed in the static non-server cache, the same cache
        // OnDeserialization fills, once all fields are current.
        if (IsResourceObject)
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);

        UpdateObjectType(ObjectType.DipFluxMaterialParameters);
        // OnLoadDataComplete receives the data after the type and all fields are set, so an
        // override sees a fully populated proxy; IsLoaded turns true only after it returns.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }
		
    /// <summary>
    /// Gets a new instance of this object from the SiplacePro Server, loaded with current data from the Server.
    /// </summary>
    public override void Reload()
    {
      // Fetches current contract data by OID, parent id and server object id and passes it to
      // LoadData, without a TransactionScope. For a loaded resource object LoadData returns at
      // once, so the round trip still happens but the fields keep their previous values.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"Reload"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters.Reload()");
        }

        var nAttemps = 0;

        lock (LockObject)
        {
          while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // check if session is alive before making any calls
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                continue;
              }

              // get the underlying data object so we can pass it back to the channel
              var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, @ServerObjectId);
              LoadData(data);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog(@"DipFluxMaterialParameters.Reload(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }
    #region Public Properties

    /// <summary>
    /// Gets or sets the Int32 CicatrizationTime.
    /// </summary>
    /// <value>
    /// Value of the CicatrizationTime
    /// </value>
    /// <remarks>
    /// Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device. Default value: 900000
    /// </remarks>
    [DefaultValue(900000)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Time,in [milliseconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.")]
    [Model(true)]
    [RangeValue(1,86400000)]    
    public Int32 CicatrizationTime
    {
      get
      {
        return _fieldCicatrizationTime;
      }
      // RangeValue declares 1 to 86400000 ms, that is one millisecond to 24 hours. The setter
      // itself does not compare the value with that range before sending it.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int CicatrizationTime"))
        {
          // Writing the value already held returns before any transaction or server call, so no
          // rollback entry is recorded. Assigning 900000 to a freshly created default proxy does
          // nothing.
          if(_fieldCicatrizationTime.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // The order matters: the server is updated first, the old value then goes to
                  // RollbackManager, and only then does the field change. If the server call
                  // throws, neither the rollback record nor the field changes, so the proxy still
                  // matches the server.
                  GetChannel().set_CicatrizationTime_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  RollbackManager.Set(_fieldCicatrizationTime, PropertyId.DipFluxMaterialParameters_CicatrizationTime, this);
                  _fieldCicatrizationTime = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int CicatrizationTime: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // Commit follows the loop; an exception rethrown inside leaves the using block through
            // Dispose without committing.
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Int32 CuringTime.
    /// </summary>
    /// <value>
    /// Value of the CuringTime
    /// </value>
    /// <remarks>
    /// The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux. Default value: 120000
    /// </remarks>
    [DefaultValue(120000)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("The curing time defines the period of time in [milliseconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.")]
    [Model(true)]
    [RangeValue(20000,86400000)]    
    public Int32 CuringTime
    {
      get
      {
        return _fieldCuringTime;
      }
      // The declared range of 20000 to 86400000 ms is 20 s to 24 h, the same span as the 20 to
      // 86400 s declared on CuringTimeSeconds.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int CuringTime"))
        {
          // An equal value skips the server call, the transaction and the rollback entry.
          if(_fieldCuringTime.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  GetChannel().set_CuringTime_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  // RollbackManager receives the value from before the change along with this
                  // property's id; that id matches the CuringTime case in IUndo.Undo below.
                  RollbackManager.Set(_fieldCuringTime, PropertyId.DipFluxMaterialParameters_CuringTime, this);
                  _fieldCuringTime = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int CuringTime: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Double DipMargin.
    /// </summary>
    /// <value>
    /// Value of the DipMargin
    /// </value>
    /// <remarks>
    /// Defines a margin from the physical dip area to the usable dip area, depending on the used flux in [mm]. Default value: 2
    /// </remarks>
    [DefaultValue(2)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Defines a margin from the physical dip area to the usable dip area, depending on the used flux in [mm].")]
    [Model(true)]
    [RangeValue(0,100)]    
    public Double DipMargin
    {
      get
      {
        return _fieldDipMargin;
      }
      // Declared range 0 to 100 mm, default 2.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_double DipMargin"))
        {
          // Double.Equals compares exact values, so 2.0 and 2.0000001 count as different and
          // trigger a server call. Unlike the == operator, Equals also treats two NaN values as
          // equal, so repeated NaN writes are skipped.
          if(_fieldDipMargin.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // Casting a Double to double changes nothing, so the server receives exactly the
                  // number that is then stored in the field.
                  GetChannel().set_DipMargin_Long(OID_Long, ParentId_Long, @ServerObjectId, (double) value);
                  RollbackManager.Set(_fieldDipMargin, PropertyId.DipFluxMaterialParameters_DipMargin, this);
                  _fieldDipMargin = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:double DipMargin: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            // A successful write ends here with the transaction committed, the field updated and
            // the rollback entry recorded, in that order of effect.
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Boolean FluxLevelSensorEnabled.
    /// </summary>
    /// <value>
    /// Value of the FluxLevelSensorEnabled
    /// </value>
    /// <remarks>
    /// Switches the flux level sensor on and off. Default value: False
    /// </remarks>
    [DefaultValue(false)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Switches the flux level sensor on and off.")]
    [Model(true)]
    public Boolean FluxLevelSensorEnabled
    {
      get
      {
        return _fieldFluxLevelSensorEnabled;
      }
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_bool FluxLevelSensorEnabled"))
        {
          // Only a real toggle reaches the server; writing false to a default proxy is skipped.
          if(_fieldFluxLevelSensorEnabled.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  GetChannel().set_FluxLevelSensorEnabled_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  // The old Boolean goes to RollbackManager under this property's id, so the
                  // matching Undo case restores it.
                  RollbackManager.Set(_fieldFluxLevelSensorEnabled, PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled, this);
                  _fieldFluxLevelSensorEnabled = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:bool FluxLevelSensorEnabled: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Double FluxLevelWarningLimit.
    /// </summary>
    /// <value>
    /// Value of the FluxLevelWarningLimit
    /// </value>
    /// <remarks>
    /// Defines the fill level threshold in [mm] by when a warning message is issued. Default value: 4
    /// </remarks>
    [DefaultValue(4)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Defines the fill level threshold in [mm] by when a warning message is issued.")]
    [Model(true)]
    [RangeValue(0,1000)]    
    public Double FluxLevelWarningLimit
    {
      get
      {
        return _fieldFluxLevelWarningLimit;
      }
      // Declared range 0 to 1000 mm, default 4.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_double FluxLevelWarningLimit"))
        {
          if(_fieldFluxLevelWarningLimit.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // Server first, rollback record second, field third, as in every cached setter;
                  // a failed call leaves the local warning limit unchanged.
                  GetChannel().set_FluxLevelWarningLimit_Long(OID_Long, ParentId_Long, @ServerObjectId, (double) value);
                  RollbackManager.Set(_fieldFluxLevelWarningLimit, PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit, this);
                  _fieldFluxLevelWarningLimit = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:double FluxLevelWarningLimit: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Double FluxLevelEmptyLimit.
    /// </summary>
    /// <value>
    /// Value of the FluxLevelEmptyLimit
    /// </value>
    /// <remarks>
    /// Defines the fill level threshold in [mm] by when a the flux is treated as empty and must be refilled.. Default value: 3
    /// </remarks>
    [DefaultValue(3)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Defines the fill level threshold in [mm] by when a the flux is treated as empty and must be refilled..")]
    [Model(true)]
    [RangeValue(0,1000)]    
    public Double FluxLevelEmptyLimit
    {
      get
      {
        return _fieldFluxLevelEmptyLimit;
      }
      // Declared range 0 to 1000 mm, default 3.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_double FluxLevelEmptyLimit"))
        {
          if(_fieldFluxLevelEmptyLimit.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // Like the warning limit, this value is stored and sent without comparing it
                  // with FluxLevelWarningLimit.
                  GetChannel().set_FluxLevelEmptyLimit_Long(OID_Long, ParentId_Long, @ServerObjectId, (double) value);
                  RollbackManager.Set(_fieldFluxLevelEmptyLimit, PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit, this);
                  _fieldFluxLevelEmptyLimit = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:double FluxLevelEmptyLimit: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Int32 WarmUpCycleCountAfterRefill.
    /// </summary>
    /// <value>
    /// Value of the WarmUpCycleCountAfterRefill
    /// </value>
    /// <remarks>
    /// Number of warm up cycles, which have to be executed after a flux refill. Default value: 3
    /// </remarks>
    [DefaultValue(3)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Number of warm up cycles, which have to be executed after a flux refill.")]
    [Model(true)]
    [RangeValue(1,250)]    
    public Int32 WarmUpCycleCountAfterRefill
    {
      get
      {
        return _fieldWarmUpCycleCountAfterRefill;
      }
      // Declared range 1 to 250 cycles, default 3. WarmUpCycleCount, with default 30, is a
      // different value and is not cached.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int WarmUpCycleCountAfterRefill"))
        {
          if(_fieldWarmUpCycleCountAfterRefill.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  GetChannel().set_WarmUpCycleCountAfterRefill_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  RollbackManager.Set(_fieldWarmUpCycleCountAfterRefill, PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill, this);
                  // The field changes only after the server call and the rollback record have both
                  // succeeded.
                  _fieldWarmUpCycleCountAfterRefill = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int WarmUpCycleCountAfterRefill: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Double RefillVolume.
    /// </summary>
    /// <value>
    /// Value of the RefillVolume
    /// </value>
    /// <remarks>
    /// Volume which has to be refilled in case flux runs empty.[ml] Default value: 0.5
    /// </remarks>
    [DefaultValue(0.5)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Volume which has to be refilled in case flux runs empty.[ml]")]
    [Model(true)]
    [RangeValue(0.2,10)]    
    public Double RefillVolume
    {
      get
      {
        return _fieldRefillVolume;
      }
      // Declared range 0.2 to 10 ml, default 0.5.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_double RefillVolume"))
        {
          if(_fieldRefillVolume.Equals(value))
          {
            return;
          }

          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  GetChannel().set_RefillVolume_Long(OID_Long, ParentId_Long, @ServerObjectId, (double) value);
                  RollbackManager.Set(_fieldRefillVolume, PropertyId.DipFluxMaterialParameters_RefillVolume, this);
                  // Any value that passed the equality check above is stored here after the server
                  // accepted it; for example 0.5 to 1.0 records 0.5 for undo.
                  _fieldRefillVolume = value;

                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:double RefillVolume: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();
          }
        }
      }
    }
    /// <summary>
    /// Gets or sets the Int32 CicatrizationTimeSeconds.
    /// </summary>
    /// <value>
    /// Value of the CicatrizationTimeSeconds
    /// </value>
    /// <remarks>
    /// Time,in [seconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device. Default value: 900
    /// </remarks>
    [DefaultValue(900)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Time,in [seconds], which specifies when the dip flux surface needs to be processed (refreshed) by the dipping device.")]
    [Model(false)]
    [RangeValue(1,86400)]    
    public Int32 CicatrizationTimeSeconds
    {
      // This property has no cached field, so each read is a server round trip under the lock. The
      // result starts at default(Int32), so 0 is returned when SessionInstance is null or when the
      // attempts run out without a successful call.
      get
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"get_int CicatrizationTimeSeconds"))
        {
          var result = default(Int32);
          var nAttemps = 0;

          // With no session the getter makes no server call and falls through to return 0.
          if (SessionInstance != null)
          {            
            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // The server answers in seconds; with the default settings this is 900, matching
                  // CicatrizationTime's 900000 ms.
                  result = GetChannel().get_CicatrizationTimeSeconds_Long(OID_Long, ParentId_Long, @ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int CicatrizationTimeSeconds: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }            
          return result;                    
        }
      }
      // Unlike the cached properties, there is no equality short-cut and no RollbackManager entry,
      // so every write goes to the server and IUndo.Undo cannot restore it.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int CicatrizationTimeSeconds"))
        {
          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // After this write the cached CicatrizationTime in milliseconds is not
                  // recomputed here; it changes only when an update notification or LoadData
                  // delivers a new value.
                  GetChannel().set_CicatrizationTimeSeconds_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int CicatrizationTimeSeconds: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();            
          }          
        }
      }
    }
    /// <summary>
    /// Gets or sets the Int32 CuringTimeSeconds.
    /// </summary>
    /// <value>
    /// Value of the CuringTimeSeconds
    /// </value>
    /// <remarks>
    /// The curing time defines the period of time in [seconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux. Default value: 120
    /// </remarks>
    [DefaultValue(120)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("The curing time defines the period of time in [seconds], in which a component has to be placed on the board, starting with the moment when a component is dipped in the flux.")]
    [Model(false)]
    [RangeValue(20,86400)]    
    public Int32 CuringTimeSeconds
    {
      // Read through from the server on every access; 0 comes back when there is no session or no
      // attempt succeeds.
      get
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"get_int CuringTimeSeconds"))
        {
          var result = default(Int32);
          var nAttemps = 0;

          if (SessionInstance != null)
          {            
            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // With default settings the server reports 120, the seconds form of CuringTime's
                  // 120000 ms.
                  result = GetChannel().get_CuringTimeSeconds_Long(OID_Long, ParentId_Long, @ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int CuringTimeSeconds: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }            
          return result;                    
        }
      }
      // Each assignment is a server round trip, even when the value is unchanged, and it is not
      // recorded for undo.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int CuringTimeSeconds"))
        {
          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  // The cached CuringTime is not touched here; it follows only through
                  // notifications or LoadData.
                  GetChannel().set_CuringTimeSeconds_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int CuringTimeSeconds: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();            
          }          
        }
      }
    }
    /// <summary>
    /// Gets or sets the Int32 WarmUpCycleCount.
    /// </summary>
    /// <value>
    /// Value of the WarmUpCycleCount
    /// </value>
    /// <remarks>
    /// Number of warm up cycles, which have to be done before flux can be used. Default value: 30
    /// </remarks>
    [DefaultValue(30)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Number of warm up cycles, which have to be done before flux can be used.")]
    [Model(false)]
    [RangeValue(1,250)]    
    public Int32 WarmUpCycleCount
    {
      // Not cached: every read asks the server, and 0 is the fallback result when no session is
      // present or no attempt succeeds.
      get
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"get_int WarmUpCycleCount"))
        {
          var result = default(Int32);
          var nAttemps = 0;

          if (SessionInstance != null)
          {            
            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  result = GetChannel().get_WarmUpCycleCount_Long(OID_Long, ParentId_Long, @ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int WarmUpCycleCount: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }            
          return result;                    
        }
      }
      // Declared range 1 to 250 cycles, default 30. The write goes straight to the server inside a
      // transaction, with no local copy and no rollback entry.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int WarmUpCycleCount"))
        {
          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  GetChannel().set_WarmUpCycleCount_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int WarmUpCycleCount: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();            
          }          
        }
      }
    }
    /// <summary>
    /// Gets or sets the Int32 SqueegeeSpeed.
    /// </summary>
    /// <value>
    /// Value of the SqueegeeSpeed
    /// </value>
    /// <remarks>
    /// Speed of the squeegee in [mm/s] Default value: 200
    /// </remarks>
    [DefaultValue(200)]
    [PropertyStereoType(PropertyType.Primitive)]
    [Documentation("Speed of the squeegee in [mm/s]")]
    [Model(false)]
    [RangeValue(1,200)]    
    public Int32 SqueegeeSpeed
    {
      // Read through from the server; the declared default of 200 mm/s is also the top of the
      // declared range 1 to 200.
      get
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"get_int SqueegeeSpeed"))
        {
          var result = default(Int32);
          var nAttemps = 0;

          if (SessionInstance != null)
          {            
            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  result = GetChannel().get_SqueegeeSpeed_Long(OID_Long, ParentId_Long, @ServerObjectId);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int SqueegeeSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
          }            
          return result;                    
        }
      }
      // Writes go to the server on every call, without an equality check or undo support, and
      // Commit runs after the retry loop.
      set
      {
        using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"set_int SqueegeeSpeed"))
        {
          using (var transaction = new TransactionScope(SessionInstance))
          {
            var nAttemps = 0;

            lock (LockObject)
            {
              while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
              {
                try
                {
                  // check if session is alive before making any calls
                  if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                  {
                    ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                    continue;
                  }

                  GetChannel().set_SqueegeeSpeed_Long(OID_Long, ParentId_Long, @ServerObjectId, value);
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
                catch (CommunicationException cex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                  ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
                }
                catch (Exception ex)
                {
                  Logger.DoLog(@"DipFluxMaterialParameters:int SqueegeeSpeed: Got exception!", Logger.LogLevel.Error, ex);
                  throw;
                }
              }
            }
            transaction.Commit();            
          }          
        }
      }
    }
    
    #endregion

    #region Public Methods



    #endregion

    #region Association Methods

    /// <summary>
    /// Informs the server that the association of this object has changed.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      // Tells the server that this object's association changed, sending the server object id,
      // ParentId_Long and the association id in _aid cast to int. It runs under the same lock and
      // retry loop as the other calls, but without a TransactionScope.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"OnUpdatedAssociation"))
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters.OnUpdatedAssociation()");
        }

        var nAttemps = 0;

        lock (LockObject)
        {
          while (nAttemps < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // check if session is alive before making any calls
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref nAttemps);
                continue;
              }

              GetChannel().AssociationChanged_Int_Long(@ServerObjectId, ParentId_Long, @ServerObjectId, (int)_aid);
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException cex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,cex,SessionInstance);
            }
            catch (System.Net.Sockets.SocketException sex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref nAttemps,sex,SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog(@"DipFluxMaterialParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
      }
    }

    #endregion

    #region Private Methods

    private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IDipFluxMaterialParameters GetChannel()
    {
      // The channel is looked up from SessionManager on every call, keyed by the contract
      // interface name and this proxy's session. A retry after a communication error therefore
      // asks for the channel again instead of reusing a reference held in this class.
      IDipFluxMaterialParameters channelObject = SessionManager.GetChannel<IDipFluxMaterialParameters>("IDipFluxMaterialParameters",SessionInstance);
      return channelObject;
    }
    #endregion

    #region IProxy Members

    object IProxy.GetProxy()
    {
      // Exposes the same per-session channel used for all server calls, typed as object.
      return GetChannel();
    }
	
    #endregion

    #region Internal Methods


    #endregion

    #region Notification Methods


    /// <summary>
    /// Process Create Notification
    /// </summary>
    /// <param name="notificationCreate"></param>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      int nAid = notificationCreate.AID_Int;

      // All handling of the create notification is passed to the OnCustomProcessCreateNotification
      // hook; this method does nothing else with it.
      OnCustomProcessCreateNotification(notificationCreate);
    }

    internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
    {
      // Returns whatever the custom hook reports; this class adds no handling of its own for a
      // deleted sub-object.
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }


    /// <summary>
    /// Applies server-side changes one packet at a time. Each packet's PropertyId selects one of
    /// the eight cached fields, and SetVersionAndUpdate weighs the packet version against the
    /// version held for that property before overwriting the field by reference. Ids not listed
    /// here go to OnCustomProcessUpdateNotification.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      // loop all the properties in the notificationUpdate            
      // loop through packets, checking version and seeing whether we should update our local value
      foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets) 
      {
        // get the property version in the packet 
        int nProperty_Version = notificationUpdatePacket.Version;

        // for each property we have here  
        // if the "version" of the value we got from the server is <= the version for this property on this object
        //  then its either the same value we have got and sent back, or its out of date, be "benign", dont throw away user's change.
        // else the server version is newer, we have to update our internal value

        switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
        {

          case PropertyId.DipFluxMaterialParameters_CicatrizationTime:
          {
            // NewValue is unboxed with an exact-type cast, so the packet must carry a boxed Int32
            // here; a boxed value of another numeric type raises InvalidCastException.
            SetVersionAndUpdate<Int32>(PropertyId.DipFluxMaterialParameters_CicatrizationTime, nProperty_Version, ref _fieldCicatrizationTime, (Int32)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_CuringTime:
          {
            SetVersionAndUpdate<Int32>(PropertyId.DipFluxMaterialParameters_CuringTime, nProperty_Version, ref _fieldCuringTime, (Int32)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_DipMargin:
          {
            // Double packets must carry a boxed Double; a boxed Int32 such as 2 would not unbox to
            // Double.
            SetVersionAndUpdate<Double>(PropertyId.DipFluxMaterialParameters_DipMargin, nProperty_Version, ref _fieldDipMargin, (Double)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled:
          {
            // A Boolean packet unboxes only from a boxed Boolean; the field is passed by reference
            // so SetVersionAndUpdate can write it in place.
            SetVersionAndUpdate<Boolean>(PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled, nProperty_Version, ref _fieldFluxLevelSensorEnabled, (Boolean)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit:
          {
            SetVersionAndUpdate<Double>(PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit, nProperty_Version, ref _fieldFluxLevelWarningLimit, (Double)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit:
          {
            SetVersionAndUpdate<Double>(PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit, nProperty_Version, ref _fieldFluxLevelEmptyLimit, (Double)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill:
          {
            SetVersionAndUpdate<Int32>(PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill, nProperty_Version, ref _fieldWarmUpCycleCountAfterRefill, (Int32)notificationUpdatePacket.NewValue);
            break;
          }
          case PropertyId.DipFluxMaterialParameters_RefillVolume:
          {
            SetVersionAndUpdate<Double>(PropertyId.DipFluxMaterialParameters_RefillVolume, nProperty_Version, ref _fieldRefillVolume, (Double)notificationUpdatePacket.NewValue);
            break;
          }
          default:
            // Property ids not cached by this class, including ones this class does not know, are
            // left to the custom hook rather than dropped.
            OnCustomProcessUpdateNotification(notificationUpdatePacket);
            break;
        }
      }
    }
    #endregion

    #region IFindObject Members

    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // The int-to-long conversion keeps every int value, negative ones included, so the long
      // overload sees the same OID.
      return FindObject((long) nOid);
    }
    /// <summary>
    /// Finds any object already loaded that has the specified oid, or not loaded, but in the server that has its oid. 
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      // The result is logged in finally, which runs both on return and when InternalFindObject
      // throws. In the throwing case returnValue is still null, so the not-found line follows the
      // error line.
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting DipFluxMaterialParameters[{1}]:FindObject({0})", nOid, OID_Long);
      }
      try
      {
        returnValue = InternalFindObject(nOid);
        return returnValue;
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (returnValue != null)
        {
          Logger.DoLog(@"DipFluxMaterialParameters[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog(@"DipFluxMaterialParameters[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
    }

    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds any object contained that has the specified oid, not just in the Object itself but anywhere it contains and those child objects it contains etc. 
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      // Same pattern as FindObject inside a logging context scope: it logs the start when debug is
      // on, delegates to InternalFindObjectDeep, and logs the result in finally.
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"FindObjectDeep"))
      {
        IObject returnValue = null;
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters[{1}]:FindObjectDeep({0})", nOid, OID_Long);
        }
        try
        {
          returnValue = InternalFindObjectDeep(nOid);
          return returnValue;
        }
        catch (Exception ex)
        {
          Logger.DoLog(@"DipFluxMaterialParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          if (returnValue != null)
          {
            Logger.DoLog(@"DipFluxMaterialParameters[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
          }
          else
          {
            Logger.DoLog(@"DipFluxMaterialParameters[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
          }
        }
      }
    }
    
    public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"GetChildServerObjects"))
      {
        // dictServerObjects is checked before anything else because the finally block below reads
        // its Count.
        if (dictServerObjects == null)
        {
          throw new ArgumentNullException(@"dictServerObjects");
        }

        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
        }

        try
        {
          InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
          return;
        }
        catch (Exception ex)
        {
          Logger.DoLog(@"DipFluxMaterialParameters.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          // The logged count is the dictionary's size after the hooks ran, so it includes entries
          // that were already present when the method was called.
          Logger.DoLog(@"DipFluxMaterialParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
        }
      }
    }

    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // Unlike its sibling methods, this one opens no logging context scope and writes no start or
      // result log; it only checks for null and logs failures.
      if (childObjects == null)
      {
        throw new ArgumentNullException(@"childObjects");
      }

      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    
    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// Finds the server-owner of this object or server object with specified id. 
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      // This object itself is never matched here; the whole search is passed through
      // InternalFindServerObject to the OnInternalFindServerObject hook.
      IObject returnValue = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog(@"Starting DipFluxMaterialParameters[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      try
      {
        returnValue = InternalFindServerObject(nServerObjectId);
        return returnValue;
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (returnValue != null)
        {
          Logger.DoLog(@"DipFluxMaterialParameters[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog(@"DipFluxMaterialParameters[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
    }

    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Checks whether this object is referenced anywhere in hierarchy below, or whether this object has the Oid specified. 
    /// </summary>
    public override Boolean IsReferencedInHierarchy(long nOid)
    {
      using (Log4NetRuntimeContextScope runtimeContext = new Log4NetRuntimeContextScope(@"IsReferencedInHierarchy"))
      {
        // Starts as false, so if InternalIsReferencedInHierarchy throws, the finally block logs
        // false before the exception propagates.
        Boolean returnValue = false;
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog(@"Starting DipFluxMaterialParameters[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
        }
        try
        {
          returnValue = InternalIsReferencedInHierarchy(nOid);
          return returnValue;
        }
        catch (Exception ex)
        {
          Logger.DoLog(@"DipFluxMaterialParameters.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
        finally
        {
          Logger.DoLog(@"DipFluxMaterialParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
        }
      }
    }

    #endregion

    #region IUndo Members

    /// <summary>
    /// Reverses one recorded property change locally, without a server call. Only operation[0] is
    /// read: its Id picks the field and its Value, the old value RollbackManager stored, is unboxed
    /// back into the field. Example: CuringTime set from 120000 to 60000 recorded 120000, so undo
    /// puts 120000 back into _fieldCuringTime while orig takes 60000.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {
      UndoProperty uop1;
      uop1 = operation[0];

      var ip = uop1.Id;
      var orig = uop1.Value;
      switch (ip)
      {
          case PropertyId.DipFluxMaterialParameters_CicatrizationTime:
          {
            // The log line joins the current and stored values as text; a null stored value adds
            // empty text to the message.
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldCicatrizationTime + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldCicatrizationTime;
            // The unboxing cast requires the stored Value to be a boxed Int32, matching the Int32
            // field the CicatrizationTime setter hands to RollbackManager.
            _fieldCicatrizationTime = (Int32)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_CuringTime:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldCuringTime + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldCuringTime;
            _fieldCuringTime = (Int32)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_DipMargin:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldDipMargin + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldDipMargin;
            // A Double entry must come back as a boxed Double, as the DipMargin setter recorded
            // it.
            _fieldDipMargin = (Double)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_FluxLevelSensorEnabled:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldFluxLevelSensorEnabled + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldFluxLevelSensorEnabled;
            _fieldFluxLevelSensorEnabled = (Boolean)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_FluxLevelWarningLimit:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldFluxLevelWarningLimit + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldFluxLevelWarningLimit;
            _fieldFluxLevelWarningLimit = (Double)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_FluxLevelEmptyLimit:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldFluxLevelEmptyLimit + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldFluxLevelEmptyLimit;
            _fieldFluxLevelEmptyLimit = (Double)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_WarmUpCycleCountAfterRefill:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldWarmUpCycleCountAfterRefill + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldWarmUpCycleCountAfterRefill;
            _fieldWarmUpCycleCountAfterRefill = (Int32)orig;
            orig = tos;
            break;
          }
          case PropertyId.DipFluxMaterialParameters_RefillVolume:
          {
            Logger.DoLog(@"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ip + @"] Value ] [" + _fieldRefillVolume + @"] Orig Value = [" + (orig != null ? orig.ToString() : null) + @"]." ,@"Undo" );
            var tos = _fieldRefillVolume;
            _fieldRefillVolume = (Double)orig;
            orig = tos;
            break;
          }
          default:
            // Property ids not cached by this class go to OnCustomUndo together with the stored
            // value.
            orig = OnCustomUndo(ip, orig);
            break;
      }
    }
    #endregion


    #region Implemenation Methods
    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid);
    }
    /// <summary>
    /// This object's own OID is matched first and the OnInternalFindObject hook is asked only
    /// otherwise, so the hook never sees a query for this object's OID.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        if (this.OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObject(nOid); 
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long)nOid);
    }
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        // The deep search checks this object first as well and leaves everything below it to
        // OnInternalFindObjectDeep.
        if (this.OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObjectDeep(nOid); 
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // No self check is made, so only the hook can produce a result.
        return OnInternalFindServerObject(nServerObjectId); 
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }


    public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is incremented on the local copy before the hook runs. A call with level 0
        // reaches OnInternalGetChildServerObjects with 1, while the caller's variable stays 0.
        nHierarchyLevel++;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This object is added before any children the hook supplies, so it comes first in the
        // list. List.Add does not look for duplicates, so two calls with the same list add this
        // object twice.
        childObjects.Add(this);

        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// DEPRECATED - Please use the new overloaded method which uses OID of type long.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override Boolean InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    public override Boolean InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // A match on this object's own OID answers true at once; only otherwise does the hook
        // search the hierarchy below.
        if (this.OID_Long == nOid)
        {
          return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog(@"DipFluxMaterialParameters.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    #endregion

  }
}
