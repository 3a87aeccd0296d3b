/*
 * A client-side proxy for one fiducial record held by a remote service. Each property setter first
 * sends the change over a typed service channel, then records the old value with RollbackManager,
 * then updates the local field. Construction either asks the server to create a record, with or
 * without initial values, or wraps data, a create notification or an association id supplied by a
 * parent, ending in LoadData or by setting IsLoaded directly. All server calls share one retry
 * pattern built on the session's liveness flag and ReliableChannelHelper. Update notifications and
 * Undo write fields directly with no server call, and the Type reference is held as an OID coupler
 * that is turned into an object only on demand.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Conversions;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Data.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using System.Security.Permissions;
using System.Runtime.Serialization;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// A sealed, serializable proxy that also implements IDeserializationCallback, IProxy (which
  /// hands out its service channel) and IUndo (which swaps recorded values back into fields).
  /// LoadData registers every loaded instance in the session's object cache as newly created, and
  /// resource objects are also added to its static non-server cache.
  /// </summary>
  [Serializable()]

  public sealed class Fiducial : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
  {
            /// <summary>
            /// The cached object for the Type reference. It stays null until the Type getter or a
            /// hierarchy walk resolves it from _fieldTypeId. LoadData clears it, so a changed OID
            /// is resolved again instead of leaving a stale object.
            /// </summary>
            private FiducialType _fieldType ;
    /// <summary>
    /// Holds the OID of the referenced type. The field is readonly, but its content changes through
    /// SetOID. The setter and Undo write OID 0 when the reference is cleared, and the coupler's
    /// IsLoaded decides whether any resolution is attempted.
    /// </summary>
    private readonly ProxyArch.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
            /// <summary>
            /// These are local copies of the server values. Their initializers match the
            /// DefaultValue attributes on the properties. They are the values kept by an instance
            /// built through the association-id constructor, which loads no data.
            /// </summary>
            private double _fieldOffsetX = 0;
            private double _fieldOffsetY = 0;
            private double _fieldAngle = 0;
            private bool _fieldOmit = false;
            /// <summary>
            /// 1.5 lies inside the RangeValue bounds of 0.1 to 5 declared on PositionTolerance. The
            /// setter itself forwards whatever value it is given to the server.
            /// </summary>
            private double _fieldPositionTolerance = 1.5;
            private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialPositionToleranceMode _fieldToleranceMode = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialPositionToleranceMode.UseFieldOfView;

    /// <summary>
    /// Each nullable argument without a value is left out of the transfer object, so that field
    /// keeps whatever the new transfer object holds by default. For example, passing only dOffsetX
    /// = 2.0 sends OffsetX 2.0 and untouched values for the rest. objType contributes only its OID.
    /// This overload is obsolete because it takes its session from the base class's parameterless
    /// constructor rather than from an argument.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Fiducial(FiducialType objType,  double? dOffsetX,  double? dOffsetY,  double? dAngle,  bool? bOmit,  double? dPositionTolerance,  ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode):base()
        {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)");
      }

      // Commit on the TransactionScope is reached only when no exception escapes the loop. The
      // loop has no increment of its own. It ends by break after a successful call, by a rethrow
      // of any exception other than CommunicationException or SocketException, or when
      // ForceCheckAlive or HandleCommunicationError advance retries through the ref argument up to
      // MaxNumberOfRetryAttempts.
      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
      {
        for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
        {
          try
          {
           // While the session is marked dead and is not initializing, no server call is
           // attempted. ForceCheckAlive receives the retry counter, and continue restarts the loop
           // so this check runs again before the create.
           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              continue;
            }

            // A fresh transfer object is built on each attempt, so a retry after a communication
            // failure resends the same inputs.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataTransferObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();

            if (objType != null)
            {
              dataTransferObject.Type = objType.OID;
            }
            if (dOffsetX.HasValue)
            {
              dataTransferObject.OffsetX = (double)dOffsetX;
            }
            if (dOffsetY.HasValue)
            {
              dataTransferObject.OffsetY = (double)dOffsetY;
            }
            if (dAngle.HasValue)
            {
              dataTransferObject.Angle = (double)dAngle;
            }
            if (bOmit.HasValue)
            {
              dataTransferObject.Omit = (bool)bOmit;
            }
            if (dPositionTolerance.HasValue)
            {
              dataTransferObject.PositionTolerance = (double)dPositionTolerance;
            }
  						// The enum travels as its integer value in ToleranceMode_Int. LoadData
  						// casts it back on the way in.
  						if (objToleranceMode.HasValue) 
            {
  							dataTransferObject.ToleranceMode_Int = (int)objToleranceMode;
  						}
            // CreateWithInitialData returns the record as the server created it. LoadData copies
            // that record into the fields, maps and sets the OID, and caches the object. Only
            // after this succeeds is the session marked alive and the loop left.
            LoadData(GetChannel().CreateWithInitialData(dataTransferObject));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(CommunicationException commEx)
          {
            // Communication and socket failures go to the helper together with the retry counter.
            // The loop then tries again unless the counter has reached the limit.
            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
          }
          catch(Exception ex)
          {
            // Any other failure is logged and rethrown at once, with no retry, so Commit is
            // skipped.
            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }

        scope.Commit();
      }

    }
    /// <summary>
    /// Follows the same steps as the obsolete overload above, but is bound to the given session
    /// through base(session). SessionInstance then refers to that session for the channel, the
    /// retry limit, the liveness flags and the cache.
    /// </summary>
    public Fiducial(FiducialType objType,  double? dOffsetX,  double? dOffsetY,  double? dAngle,  bool? bOmit,  double? dPositionTolerance,  ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode,  ProxyArch.Objects.Session session) : base(session)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle,bOmit,dPositionTolerance,(DataContractBizTypes.FiducialPositionToleranceMode)(int)objToleranceMode)");
      }

      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
      {
        for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
        {
          try
          {
           if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              continue;
            }

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataTransferObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();

            if (objType != null)
            {
              dataTransferObject.Type = objType.OID;
            }
            if (dOffsetX.HasValue)
            {
              dataTransferObject.OffsetX = (double)dOffsetX;
            }
            if (dOffsetY.HasValue)
            {
              dataTransferObject.OffsetY = (double)dOffsetY;
            }
            if (dAngle.HasValue)
            {
              dataTransferObject.Angle = (double)dAngle;
            }
            if (bOmit.HasValue)
            {
              dataTransferObject.Omit = (bool)bOmit;
            }
            if (dPositionTolerance.HasValue)
            {
              dataTransferObject.PositionTolerance = (double)dPositionTolerance;
            }
  						if (objToleranceMode.HasValue) 
            {
  							dataTransferObject.ToleranceMode_Int = (int)objToleranceMode;
  						}
            LoadData(GetChannel().CreateWithInitialData(dataTransferObject));
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(CommunicationException commEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle,bool? bOmit,double? dPositionTolerance,ProxyBizTypes.FiducialPositionToleranceMode? objToleranceMode, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }

        scope.Commit();
      }

    }
    /// <summary>
    /// A shorter create that sends only type, offsets and angle, leaving Omit, PositionTolerance
    /// and ToleranceMode to the server. Its loop tests only IsServiceAlive, not IsInitializing. The
    /// create call is therefore reached only while the session is marked alive, even during
    /// initialization.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Fiducial(FiducialType objType,  double? dOffsetX,  double? dOffsetY,  double? dAngle):base()
        {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)");
      }

      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
      {
        for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
        {
          try
          {
           if (!SessionInstance.IsServiceAlive)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              continue;
            }

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataTransferObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();

            if (objType != null)
            {
              dataTransferObject.Type = objType.OID;
            }
            if (dOffsetX.HasValue)
            {
              dataTransferObject.OffsetX = (double)dOffsetX;
            }
            if (dOffsetY.HasValue)
            {
              dataTransferObject.OffsetY = (double)dOffsetY;
            }
            if (dAngle.HasValue)
            {
              dataTransferObject.Angle = (double)dAngle;
            }
            LoadData(GetChannel().CreateWithInitialData(dataTransferObject));
            break;
          }
          catch(CommunicationException commEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }

        scope.Commit();
      }

    }
    /// <summary>
    /// The session-bound version of the four-value create. It uses the same liveness test on
    /// IsServiceAlive alone, and the same retry and commit handling as the overload above.
    /// </summary>
    public Fiducial(FiducialType objType,  double? dOffsetX,  double? dOffsetY,  double? dAngle,  ProxyArch.Objects.Session session) : base(session)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial(objType==null?0:objType.OID,dOffsetX,dOffsetY,dAngle)");
      }

      using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
      {
        for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
        {
          try
          {
           if (!SessionInstance.IsServiceAlive)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              continue;
            }

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial dataTransferObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial();

            if (objType != null)
            {
              dataTransferObject.Type = objType.OID;
            }
            if (dOffsetX.HasValue)
            {
              dataTransferObject.OffsetX = (double)dOffsetX;
            }
            if (dOffsetY.HasValue)
            {
              dataTransferObject.OffsetY = (double)dOffsetY;
            }
            if (dAngle.HasValue)
            {
              dataTransferObject.Angle = (double)dAngle;
            }
            LoadData(GetChannel().CreateWithInitialData(dataTransferObject));
            break;
          }
          catch(CommunicationException commEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog("Fiducial(ProxyBiz.FiducialType objType,double? dOffsetX,double? dOffsetY,double? dAngle, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }

        scope.Commit();
      }

    }
      
      /// <summary>
      /// A degree view over Angle with no field of its own. The getter scales the stored value by
      /// Globals.RADTODEG. The setter scales by Globals.DEGTORAD and assigns through the Angle
      /// setter, so a degree write makes the same server call, adds the same rollback entry and
      /// uses the same unchanged-value short cut. If DEGTORAD is π/180, setting 90 stores about
      /// 1.5708.
      /// </summary>
      [Documentation("Assign the angle of rotation (degrees)")]
      [System.ComponentModel.DefaultValue(0d)]
      public double AngleDegrees
      {
        get
        {
          return Globals.RADTODEG*Angle;
        }
        set
        {
          Angle = value*Globals.DEGTORAD;
        }
      }
      /// <summary>
      /// Runs only after SetOffset's server call has returned. It writes both offset fields
      /// directly, bypassing the OffsetX and OffsetY setters, so no per-property rollback entries
      /// are recorded. Instead, RequiresReloadOnRollback registers this whole object with the
      /// session.
      /// </summary>
      void OnSetOffsetBusinessRuleCheck( double dX,  double dY)
      {
          _fieldOffsetX = dX;
          _fieldOffsetY = dY;
          SessionInstance.RequiresReloadOnRollback(this);
      }
      /// <summary>
      /// Runs once the object graph has been deserialized. The session is assigned first because
      /// the cache registration below reads _session. A resource object is added to the static
      /// non-server cache only when that session is not null, and parent links are restored last.
      /// </summary>
      void IDeserializationCallback.OnDeserialization(object sender)
      {
          SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
          if (_session != null && IsResourceObject)
              _session.ObjectCache.AddStaticNonServer(OID, this);

          SetParentsAfterDeserialization();
      }
    /// <summary>
    /// Asks the server to create a record with its own defaults through Create and loads the
    /// result. Unlike the creating constructors that take values, no TransactionScope wraps this
    /// call.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Fiducial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public Fiducial()
        {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial()");
      }

      for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
            continue;
          }

          LoadData(GetChannel().Create());
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException commEx)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
        }
        catch(System.Net.Sockets.SocketException sockEx)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog("Fiducial(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }

    }
    /// <summary>
    /// The session-bound parameterless create. It uses the same retry loop and has no
    /// TransactionScope.
    /// </summary>
    public Fiducial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial()");
      }

      for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
            continue;
          }

          LoadData(GetChannel().Create());
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException commEx)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
        }
        catch(System.Net.Sockets.SocketException sockEx)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog("Fiducial(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }

    }
    /// <summary>
    /// Wraps a record that a parent already holds, so no server call is made. SetParent runs before
    /// LoadData, and AddToServerObjectSubObjectCache runs last, so the object is linked and filled
    /// before it is cached under the parent.
    /// </summary>
    internal Fiducial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial  data,  ProxyArch.Interfaces.IObject parent,  ProxyArch.Objects.Session session):base(session)
        {
      SetParent(parent, true, true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Like the previous wrapper, but passes false as the second SetParent flag and keeps the
    /// association id in _aid. OnUpdatedAssociation later sends that id to the server.
    /// </summary>
    internal Fiducial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial  data,  ProxyArch.Interfaces.IObject parent,  Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,  ProxyArch.Objects.Session session):base(session)
        {
      SetParent(parent,false, true);
      LoadData(data);
      _aid = aid;

      AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Builds the proxy from a create notification handed to the base constructor. A nested update
    /// notification, when present, is applied through ProcessUpdateNotification, so its packet
    /// values land in the fields. IsLoaded is then set without calling LoadData, so fields not
    /// covered by a packet keep their initializers.
    /// </summary>
    internal Fiducial(ProxyArch.Interfaces.IObject parent,  Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,  ProxyArch.Objects.Session session):base(session, notificationCreate)
        {
      SetParent(parent,false, true);
      UpdateObjectType(ObjectType.Fiducial);
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }

      IsLoaded = true;

	  AddToServerObjectSubObjectCache(parent);
    }
    /// <summary>
    /// Creates a placeholder that holds only its parent, object type and association id. No data is
    /// loaded and no server call is made. IsLoaded is set to true regardless, which for a resource
    /// object makes later LoadData calls return early.
    /// </summary>
    internal Fiducial(ProxyArch.Interfaces.IObject parent,  Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,  ProxyArch.Objects.Session session):base(session)
        {
      SetParent(parent,false, true);
      UpdateObjectType(ObjectType.Fiducial);
      _aid = aid;

      IsLoaded = true;

      AddToServerObjectSubObjectCache(parent);
    }
  
    /// <summary>
    /// Entry point used through the base class. The as-cast means a null or non-fiducial transfer
    /// object is ignored silently instead of throwing.
    /// </summary>
    internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial fiducialDTO = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial;
      if (fiducialDTO!=null)
      {
        LoadData( fiducialDTO );
      }
    }

      /// <summary>
      /// Copies a transfer object into this proxy. All work happens under LockObject, so concurrent
      /// loads of the same instance run one after another.
      /// </summary>
      internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial data)
        {
        lock (LockObject)
        {
          // A resource object that is already loaded keeps its current fields. This also makes
          // Reload and the creating constructors leave such an object unchanged.
          if (IsLoaded && IsResourceObject) // return, its data has been loaded already
          {
              return;
          }
        Logger.DoLog("Loading Fiducial with OID: {0}",  data.OID );
        // IsLoaded stays false for the whole copy and is set to true only at the end, so a failure
        // midway leaves the object marked as not loaded.
        IsLoaded = false;

        // A negative OID is replaced by its entry in the session's MapOids when one exists, and is
        // kept as is otherwise. For example, data.OID = -5 with MapOids[-5] = 1234 sets the OID to
        // 1234. The transfer object itself is also rewritten.
        if (data.OID < 0)
				{
          if (SessionInstance.MapOids.ContainsKey(data.OID))
          {
            data.OID = SessionInstance.MapOids[ data.OID ];
          }
        }

				// The OID is set before base.LoadData and before the cache insert, so both see the
				// mapped value.
				SetOid(data.OID);

        base.LoadData( data );

                // Every load registers the instance under its OID as a newly created non-server
                // object, not only the first load.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

_fieldOffsetX = data.OffsetX;

            _fieldOffsetY = data.OffsetY;

            _fieldAngle = data.Angle;

            _fieldOmit = data.Omit;

            _fieldPositionTolerance = data.PositionTolerance;

            // The cast from int performs no range check. An integer outside the enum's defined
            // members is stored as an undefined enum value without error.
            _fieldToleranceMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialPositionToleranceMode)data.ToleranceMode_Int;

                 // Only the OID of the type is recorded here. Clearing _fieldType makes the Type
                 // getter resolve the object again on next access.
                 _fieldTypeId.SetOID(data.Type, SessionInstance);
                _fieldType = null;

			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			}
        
              // The object type is set and OnLoadDataComplete runs before IsLoaded flips to true,
              // so that hook still sees the object as not loaded.
              UpdateObjectType(ObjectType.Fiducial);
              OnLoadDataComplete(data);
        IsLoaded = true;
        }
    }
    
    /// <summary>
    /// Fetches the current record by OID, ParentId and ServerObjectId, and passes it through
    /// LoadData. A loaded resource object therefore keeps its fields, because of the early return
    /// there. No TransactionScope is opened.
    /// </summary>
    public override void Reload()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial.Reload()");
      }

      for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; )
      {
        try
        {
          if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
          {
            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
            continue;
          }

          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial data = GetChannel().Reload( OID, ParentId, ServerObjectId );
          LoadData( data );
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException commEx)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
        }
        catch(System.Net.Sockets.SocketException sockEx)
        {
          ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
        }
        catch(Exception ex)
        {
          Logger.DoLog("Fiducial.Reload(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }
    }
        /// <summary>
        /// The Type reference. Reading it costs no server call, while writing it goes to the server
        /// inside a TransactionScope.
        /// </summary>
        [Documentation("Use TypeRef object property to maintain a connection to a live 'type' object.")]
      [System.ComponentModel.TypeConverterAttribute(typeof (System.ComponentModel.ExpandableObjectConverter))]
      [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
      [System.ComponentModel.DefaultValue(null)]
      [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
      public FiducialType Type
      {
      get 
        {
          try
          {

            // Lazy resolution: when nothing is cached but the coupler holds an OID, the object is
            // fetched or created from the coupler and kept. When the coupler is not loaded, the
            // getter returns null.
            if (_fieldType == null)
            {
              if (_fieldTypeId.IsLoaded)
              {
                _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);
              }
            }
            return _fieldType;
          }
          catch(Exception ex)
          {
            Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
        set 
        {
          // By C# precedence this reads as (cached type equals value) or (no OID recorded and null
          // requested). Either case returns without a server call or rollback entry. If a type is
          // recorded but not yet resolved, even the same type is sent to the server again.
          if (_fieldType != null && _fieldType.Equals(value) || !_fieldTypeId.IsLoaded && value == null)
          {
            return;
          }
          // Values from another session are checked before any server call.
          ValidateObjectSessionInstances(value);
          using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
          {
            for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

                // A non-null value is sent through set_TypeRef with its OID. Null goes through
                // set_Type and resets the coupler to OID 0.
                if (value != null)
                {
                  GetChannel().set_TypeRef(OID,ParentId,ServerObjectId,value.OID);
                  _fieldTypeId.SetOID(value.OID, SessionInstance);
                  // The previous cached object is recorded for rollback before _fieldType is
                  // overwritten. If the reference had never been resolved, the recorded old value
                  // is null.
                  RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
                }
                else
                {
                  GetChannel().set_Type(OID,ParentId,ServerObjectId,null);
                  _fieldTypeId.SetOID(0, SessionInstance);
                  RollbackManager.Set(_fieldType, PropertyId.Fiducial_TypeRef, this);
                }
                _fieldType = value;
                SessionInstance.IsServiceAlive = true;
                break;		
              }
              catch(CommunicationException commEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
              }
              catch(Exception ex)
              {
                Logger.DoLog("Fiducial:ProxyBiz.FiducialType Type: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }

            scope.Commit();
          }
        }
      }
        /// <summary>
        /// Offset in X. Like every primitive setter below, it returns early on an unchanged value
        /// and otherwise calls the server inside a TransactionScope with the shared retry loop.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public double OffsetX
      {
      get 
        {
           return _fieldOffsetX;
        }
        set 
        {
          // double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0. Writing -0.0 over
          // 0.0 therefore makes no server call.
          if (_fieldOffsetX.Equals(value))
          {
            return;
          }
          using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
          {
            for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

                  // The server call comes first. If it throws, neither the rollback entry nor the
                  // local field changes. The old value is recorded before the field is
                  // overwritten, so Undo can swap it back.
                  GetChannel().set_OffsetX(OID,ParentId,ServerObjectId,(double) value);
                  RollbackManager.Set(_fieldOffsetX, PropertyId.Fiducial_OffsetX, this);
                  _fieldOffsetX = value;
                  SessionInstance.IsServiceAlive = true;
                break;		
              }
              catch(CommunicationException commEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
              }
              catch(Exception ex)
              {
                Logger.DoLog("Fiducial:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }

            scope.Commit();
          }
        }
      }
        /// <summary>
        /// Offset in Y. It follows the same order of steps as OffsetX: early return, server call,
        /// rollback entry with the old value, then the local field.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.on ZENVERIX, OffsetX and OffsetY -- [0, 510]")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public double OffsetY
      {
      get 
        {
           return _fieldOffsetY;
        }
        set 
        {
          if (_fieldOffsetY.Equals(value))
          {
            return;
          }
          using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
          {
            for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

                  GetChannel().set_OffsetY(OID,ParentId,ServerObjectId,(double) value);
                  RollbackManager.Set(_fieldOffsetY, PropertyId.Fiducial_OffsetY, this);
                  _fieldOffsetY = value;
                  SessionInstance.IsServiceAlive = true;
                break;		
              }
              catch(CommunicationException commEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
              }
              catch(Exception ex)
              {
                Logger.DoLog("Fiducial:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }

            scope.Commit();
          }
        }
      }
      /// <summary>
      /// The stored angle, which AngleDegrees also reads and writes. Same pattern as the offsets.
      /// </summary>
      [System.ComponentModel.DefaultValue(0)]
      [Documentation("Angle as expressed in radians for offset purposes.")]
      [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public double Angle
      {
      get 
        {
           return _fieldAngle;
        }
        set 
        {
          if (_fieldAngle.Equals(value))
          {
            return;
          }
          using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
          {
            for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

                  GetChannel().set_Angle(OID,ParentId,ServerObjectId,(double) value);
                  RollbackManager.Set(_fieldAngle, PropertyId.Fiducial_Angle, this);
                  _fieldAngle = value;
                  SessionInstance.IsServiceAlive = true;
                break;		
              }
              catch(CommunicationException commEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
              }
              catch(Exception ex)
              {
                Logger.DoLog("Fiducial:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }

            scope.Commit();
          }
        }
      }
      /// <summary>
      /// The skip flag. Bool Equals avoids a server round trip when the flag is unchanged.
      /// </summary>
      [System.ComponentModel.DefaultValue(false)]
      [Documentation("True if the object will be skipped during placement process.  Default: False")]
      [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public bool Omit
      {
      get 
        {
           return _fieldOmit;
        }
        set 
        {
          if (_fieldOmit.Equals(value))
          {
            return;
          }
          using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
          {
            for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

                  GetChannel().set_Omit(OID,ParentId,ServerObjectId,value);
                  RollbackManager.Set(_fieldOmit, PropertyId.Fiducial_Omit, this);
                  _fieldOmit = value;
                  SessionInstance.IsServiceAlive = true;
                break;		
              }
              catch(CommunicationException commEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
              }
              catch(Exception ex)
              {
                Logger.DoLog("Fiducial:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }

            scope.Commit();
          }
        }
      }
        /// <summary>
        /// The tolerance value. RangeValue is metadata here, and the setter forwards any value to
        /// the server as given.
        /// </summary>
        [System.ComponentModel.DefaultValue(1.5)]
        [RangeValue(0.1, 5)]
        [Documentation("Value will only be evaluated if FiducialPlacement is of type fiducial (not inkspot) and if the ToleranceMode is either Limited or AllowMultipleMeasurement.")]
        [Model(true)]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
      public double PositionTolerance
      {
      get 
        {
           return _fieldPositionTolerance;
        }
        set 
        {
          if (_fieldPositionTolerance.Equals(value))
          {
            return;
          }
          using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
          {
            for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

                  GetChannel().set_PositionTolerance(OID,ParentId,ServerObjectId,(double) value);
                  RollbackManager.Set(_fieldPositionTolerance, PropertyId.Fiducial_PositionTolerance, this);
                  _fieldPositionTolerance = value;
                  SessionInstance.IsServiceAlive = true;
                break;		
              }
              catch(CommunicationException commEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
              }
              catch(Exception ex)
              {
                Logger.DoLog("Fiducial:double PositionTolerance: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }

            scope.Commit();
          }
        }
      }
        /// <summary>
        /// The measurement mode. It is stored as the enum locally but sent and received as its
        /// integer value.
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.FiducialPositionToleranceMode.UseFieldOfView)]
			 [ProxyArch.Attributes.Documentation("Determines how the station will measure a fiducial: Default 'FieldOfView': the station will perform one measurement and use the field of view of the PCB camera to detect the fiducial. In case there are other interfering structures near to the fiducial on the PCB it is possible to reduce the tolerance by setting the ToleranceMode to 'Limited'. In case position of fiducial is very inaccurate, the mode can be switched to 'Allow multiple measurement'. This will trigger a station running station software version 707 or higher to perform several measurements with the PCB camera to cover a larger area.")]
			 [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
			 public ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode 
			{
				get 
				{
					return _fieldToleranceMode;
				}
				set 
				{
					if (_fieldToleranceMode.Equals(value))
					{
						return;
					}
					using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
					{
						for (int retries = 0; retries  < SessionInstance.MaxNumberOfRetryAttempts ; )
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
									continue;
								}

									 // The enum goes over the wire as an int, matching how
									 // LoadData and the create constructors handle
									 // ToleranceMode_Int.
									 GetChannel().set_ToleranceMode_Int(OID,ParentId,ServerObjectId,(int)value);
                                                RollbackManager.Set(_fieldToleranceMode, PropertyId.Fiducial_ToleranceMode, this);
									 _fieldToleranceMode = value;
									 SessionInstance.IsServiceAlive = true;
								break;		
							}
							catch(CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
							}
							catch(System.Net.Sockets.SocketException sockEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("Fiducial:ProxyBizTypes.FiducialPositionToleranceMode ToleranceMode: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}

						scope.Commit();
					}
				}
			}

      //service functions
    
      public  void GetOffset(out  double  pdX, out  double  pdY)
      {
        // The outer try logs and rethrows anything escaping the retry loop. The inner loop catches
        // only communication and socket failures, so any other exception leaves at once and skips
        // Commit.
        try
        {
          // The out parameters must be assigned before use, so they start at 0. If the loop ends
          // without a successful call, the caller receives 0 and 0.
          double pdXtemp = 0;
          double pdYtemp = 0;
          pdX = 0;
          pdY = 0;
              using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
              {
          for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

              // The server computes both values and writes them into the temporaries. They are
              // copied to the out parameters only after the loop.
              GetChannel().GetOffset(OID,ParentId,ServerObjectId, out pdXtemp, out pdYtemp );
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(CommunicationException commEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
            }
            catch(System.Net.Sockets.SocketException sockEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
            }
          }
          pdX = pdXtemp;
          pdY = pdYtemp;
		  
          scope.Commit();
        }
        }
        catch(Exception ex)
        {
          Logger.DoLog("Fiducial.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }

      /// <summary>
      /// Sends both offsets in one server call, then updates the local copies through
      /// OnSetOffsetBusinessRuleCheck. Unlike the OffsetX and OffsetY setters, it has no
      /// unchanged-value check.
      /// </summary>
      public  void SetOffset( double  dX,  double  dY)
      {
        try
        {
          double dXtemp = dX;
          double dYtemp = dY;
              using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new TransactionScope(SessionInstance))
              {
          for(int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                  continue;
                }

              GetChannel().SetOffset(OID,ParentId,ServerObjectId, dXtemp, dYtemp );
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(CommunicationException commEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
            }
            catch(System.Net.Sockets.SocketException sockEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
            }
          }
          scope.Commit();
        }
        // Runs after Commit, outside the scope. A rethrown failure in the loop skips it, so the
        // local offsets change only after the server call returned.
        OnSetOffsetBusinessRuleCheck(dX,dY);
        }
        catch(Exception ex)
        {
          Logger.DoLog("Fiducial.SetOffset(): Got exception!", Logger.LogLevel.Error, ex);
          throw;
        }
      }

    
      /// <summary>
      /// Tells the server the association id held in _aid, as an int, using the shared retry loop
      /// without a TransactionScope.
      /// </summary>
      protected override void OnUpdatedAssociation( )
      {
        if (Logger.IsDebugEnabled)
        {
          Logger.DoLog("Starting Fiducial.OnUpdatedAssociation()");
        }

        for (int retries = 0; retries < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
              continue;
            }

            GetChannel().AssociationChanged_Int ( ServerObjectId, ParentId,  ServerObjectId, (int)_aid );
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(CommunicationException commEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, commEx, SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retries, sockEx, SessionInstance);
          }
          catch(Exception ex)
          {
            Logger.DoLog("Fiducial.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }

    
      /// <summary>
      /// Fetches a fresh typed channel named IFiducial for this object's session on every call, so
      /// each retry uses whatever channel SessionManager hands out at that moment.
      /// </summary>
      private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducial GetChannel()
      {
        return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFiducial>("IFiducial", SessionInstance);
      }
    
      /// <summary>
      /// Exposes the same channel through IProxy.
      /// </summary>
      object ProxyArch.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
      /// <summary>
      /// Passes the create notification on to the custom hook without changing any field here.
      /// </summary>
      internal override void  ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
      {
        AssociationId aid = (AssociationId) notificationCreate.AID_Int;
        OnCustomProcessCreateNotification(notificationCreate);
      }
      /// <summary>
      /// Returns whatever the custom hook decides about deleting the sub-object.
      /// </summary>
      internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
      {
        return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
      }
      /// <summary>
      /// Applies each packet in order. SetVersionAndUpdate receives the packet version together
      /// with the field by ref, so it decides whether that field is overwritten. No server call or
      /// rollback entry is made.
      /// </summary>
      internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
      {
        foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
        {
          int propertyVersion = notificationUpdatePacket.Version;
          // PropertyId_Int is cast to PropertyId with no check. An unknown value falls through to
          // the default branch.
          switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
          {
            //Properties
            case PropertyId.Fiducial_TypeRef:
              {
                // NewValue for the reference carries an OID as int. The coupler and the cached
                // object are passed together so both can be updated.
                SetVersionAndUpdateReference<FiducialType>(PropertyId.Fiducial_TypeRef, propertyVersion, ref _fieldType, _fieldTypeId , (int) notificationUpdatePacket.NewValue);
              	break;
              }
            case PropertyId.Fiducial_OffsetX:
              {
                // These casts are unboxings, so NewValue must hold exactly a double (or a bool for
                // Omit). A boxed int here would throw InvalidCastException.
                SetVersionAndUpdate<double>(PropertyId.Fiducial_OffsetX, propertyVersion, ref _fieldOffsetX,(double) notificationUpdatePacket.NewValue );
              	break;
              }
            case PropertyId.Fiducial_OffsetY:
              {
                SetVersionAndUpdate<double>(PropertyId.Fiducial_OffsetY, propertyVersion, ref _fieldOffsetY,(double) notificationUpdatePacket.NewValue );
              	break;
              }
            case PropertyId.Fiducial_Angle:
              {
                SetVersionAndUpdate<double>(PropertyId.Fiducial_Angle, propertyVersion, ref _fieldAngle,(double) notificationUpdatePacket.NewValue );
              	break;
              }
            case PropertyId.Fiducial_Omit:
              {
                SetVersionAndUpdate<bool>(PropertyId.Fiducial_Omit, propertyVersion, ref _fieldOmit,(bool) notificationUpdatePacket.NewValue );
              	break;
              }
            case PropertyId.Fiducial_PositionTolerance:
              {
                SetVersionAndUpdate<double>(PropertyId.Fiducial_PositionTolerance, propertyVersion, ref _fieldPositionTolerance,(double) notificationUpdatePacket.NewValue );
              	break;
              }
            case PropertyId.Fiducial_ToleranceMode:
              {
                SetVersionAndUpdate<ProxyBizTypes.FiducialPositionToleranceMode>(PropertyId.Fiducial_ToleranceMode, propertyVersion, ref _fieldToleranceMode, (ProxyBizTypes.FiducialPositionToleranceMode) notificationUpdatePacket.NewValue );
              	break;
              }
            // Packets for property ids without a case here are handed to the custom hook.
            default:
              OnCustomProcessUpdateNotification(notificationUpdatePacket);
              break;
          }
        }
      }
      /// <summary>
      /// A logging wrapper around InternalFindObject. Only a debug build of the log gets the start
      /// line.
      /// </summary>
      public  override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject( int  nOid)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject One = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial[{1}]:FindObject({0})", nOid,OID);
      }
      try
      {
        One = InternalFindObject(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        // The finally block also runs when the search throws. In that case One is still null and
        // "did not find" is logged before the exception continues.
        if (One != null)
        {
          Logger.DoLog("Fiducial[{2}].FindObject({0}) found object type: {1}", nOid, One.GetType().Name,OID);
        }
        else
        {
          Logger.DoLog("Fiducial[{1}].FindObject({0}) did not find Object",nOid,OID);
        }
      }
      return One;
    }

    /// <summary>
    /// A logging wrapper around InternalFindObjectDeep, with the same finally-logging behaviour as
    /// FindObject.
    /// </summary>
    public  override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep( int  nOid)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject One = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial[{1}]:FindObjectDeep({0})", nOid,OID);
      }
      try
      {
        One = InternalFindObjectDeep(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (One != null)
        {
          Logger.DoLog("Fiducial[{2}].FindObjectDeep({0}) found object type: {1}", nOid, One.GetType().Name,OID);
        }
        else
        {
          Logger.DoLog("Fiducial[{1}].FindObjectDeep({0}) did not find Object",nOid,OID);
        }
      }
      return One;
    }
    /// <summary>
    /// A logging wrapper that fills dictServerObjects with the referenced server objects and their
    /// hierarchy levels.
    /// </summary>
    public  override void GetChildServerObjects( bool  bOnlyIncludeLoaded,  int  nHierarchyLevel,  Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      // Checked before logging because the finally block reads dictServerObjects.Count.
      if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,OID);
      }
    
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("Fiducial[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
          bOnlyIncludeLoaded, nHierarchyLevel,OID,dictServerObjects.Count);
      }
    }
    /// <summary>
    /// Adds this object, plus whatever the hook adds, to childObjects. A null list is rejected up
    /// front.
    /// </summary>
    public  override void GetChildSubObjects( List<ProxyArch.Interfaces.IObject> childObjects)
    {
      if (childObjects == null) throw new ArgumentNullException("childObjects");
    
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// A logging wrapper around InternalFindServerObject.
    /// </summary>
    public  override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject( int  nServerObjectId)
    {
      Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject One = null;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial[{1}]:FindServerObject({0})", nServerObjectId,OID);
      }
      try
      {
        One = InternalFindServerObject(nServerObjectId);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (One != null)
        {
          Logger.DoLog("Fiducial[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, One.GetType().Name,OID);
        }
        else
        {
          Logger.DoLog("Fiducial[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID);
        }
      }
      return One;
    }
    /// <summary>
    /// A logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the result,
    /// which is false when the check throws.
    /// </summary>
    public  override bool IsReferencedInHierarchy( int  nOid)
    {
      bool bRet = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting Fiducial[{1}]:IsReferencedInHierarchy({0})", nOid,OID);
      }
      try
      {
        bRet = InternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("Fiducial[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet,OID);
      }
      return bRet;
    }

    

    /// <summary>
    /// Swaps one recorded value back into its field without any server call. Each case logs the
    /// current and the recorded value, assigns the recorded value, and keeps the previous one in
    /// objValue.
    /// </summary>
    void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
    {
      // Only the first property of the operation is used.
      UndoProperty property = operation[0];
      PropertyId id = property.Id;
      object objValue = property.Value;
      switch (id)
      {
        case PropertyId.Fiducial_TypeRef:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldType + "] Orig Value = [" + objValue + "].", "Undo");
		  Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType tmp_local = _fieldType;
		  _fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialType) objValue;        
		  // The coupler is kept in step with the restored object, with OID 0 when the restored
		  // reference is null, matching the setter's handling of null.
		  if (_fieldType != null)
		  { 
		    _fieldTypeId.SetOID(_fieldType.OID, SessionInstance);
		  } 
		  else
		  {
		    _fieldTypeId.SetOID(0, SessionInstance);               
		  }
		  objValue = tmp_local; 
		  break;
		}
        case PropertyId.Fiducial_OffsetX:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + objValue + "].", "Undo");
		  double tmp_local = _fieldOffsetX;
		  _fieldOffsetX = (double) objValue;        
		  objValue = tmp_local; 
		  break;
		}
        case PropertyId.Fiducial_OffsetY:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + objValue + "].", "Undo");
		  double tmp_local = _fieldOffsetY;
		  _fieldOffsetY = (double) objValue;        
		  objValue = tmp_local; 
		  break;
		}
        case PropertyId.Fiducial_Angle:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldAngle + "] Orig Value = [" + objValue + "].", "Undo");
		  double tmp_local = _fieldAngle;
		  _fieldAngle = (double) objValue;        
		  objValue = tmp_local; 
		  break;
		}
        case PropertyId.Fiducial_Omit:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOmit.ToString() + "] Orig Value = [" + objValue + "].", "Undo");
		  bool tmp_local = _fieldOmit;
		  _fieldOmit = (bool) objValue;        
		  objValue = tmp_local; 
		  break;
		}
        case PropertyId.Fiducial_PositionTolerance:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPositionTolerance + "] Orig Value = [" + objValue + "].", "Undo");
		  double tmp_local = _fieldPositionTolerance;
		  _fieldPositionTolerance = (double) objValue;        
		  objValue = tmp_local; 
		  break;
		}
        case PropertyId.Fiducial_ToleranceMode:
		{
		  Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldToleranceMode + "] Orig Value = [" + objValue + "].", "Undo");
		  Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialPositionToleranceMode tmp_local = _fieldToleranceMode;
		  _fieldToleranceMode = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FiducialPositionToleranceMode) objValue;        
		  objValue = tmp_local; 
		  break;
		}
        // Property ids not handled here go to OnCustomUndo.
        default:
          objValue = OnCustomUndo(id, objValue);
          break;
      }
    }
    /// <summary>
    /// A shallow search: matches this object's own OID and otherwise asks the hook. The Type
    /// reference is not searched here.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
    {
      try
      {
        if (OID == nOid)
        {
          return this;
        }
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oFound = null;
        oFound = OnInternalFindObject(nOid);
        return oFound;
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// A deep search in this order: own OID, then the type's subtree, then the type's own OID, then
    /// the hook.
    /// </summary>
    public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oFound = null;
        if (OID == nOid)
        {
          return this;
        }
        // Unlike InternalIsReferencedInHierarchy, this search resolves the type from the coupler
        // when needed, so it may create the type object.
        if ((_fieldType == null) && _fieldTypeId.IsLoaded)
        {
          _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);	
        }
        if (_fieldType != null)
        {
          oFound = ((ProxyArch.Interfaces.InternalIObject) _fieldType).InternalFindObjectDeep( nOid );
     		
          if (oFound != null)
          {
            return oFound;
          }
          if (_fieldType.OID == nOid)
          {
            return _fieldType;
          }
        }
        oFound = OnInternalFindObjectDeep( nOid );
        return oFound;
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Compares the coupler's OID with the requested server object id without resolving anything.
    /// The type object is fetched or created only on a match.
    /// </summary>
    public override  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject( int  nServerObjectId)
    {
      try
      {
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject oFound = null;
        if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
        {
          if (_fieldType == null)
          {
            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);	
          }
          Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
          return _fieldType;
        }
        oFound = OnInternalFindServerObject(nServerObjectId);
        return oFound;
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Adds the referenced type to dictServerObjects and recurses into it.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is raised before use. A call with level 0 records the type at level 1.
        ++nHierarchyLevel;
        // When only loaded objects are wanted, an unresolved type is skipped instead of being
        // created from the coupler.
        if (!bOnlyIncludeLoaded)
        {
          if ((_fieldType == null) && _fieldTypeId.IsLoaded)
          {
            _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<FiducialType>(SessionInstance, _fieldTypeId);	
          }
        }
        if (_fieldType != null && _fieldType.IsServerObject)
        {
          // Dictionary.Add would throw on a duplicate key. This check keeps the level of the first
          // visit, though the type is still recursed into each time.
          if (!dictServerObjects.ContainsKey(_fieldType))
          {
            dictServerObjects.Add(_fieldType, nHierarchyLevel);
          }
          ((ProxyArch.Interfaces.InternalIObject) _fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Adds this object first, then lets the hook add more to the same list.
    /// </summary>
    public override  void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
    {
      try
      {
        childObjects.Add(this);
        OnInternalGetChildSubObjects(childObjects);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
    /// <summary>
    /// Returns true when the OID is this object, anywhere under the already-resolved type, or the
    /// type itself, and otherwise asks the hook.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      try
      {
        if (OID == nOid)
        {
          return true;
        }
        // Only an already-cached type is checked. A reference still held only as an OID in the
        // coupler is not resolved here.
        if (_fieldType != null)
        {
           if (((ProxyArch.Interfaces.InternalIObject) _fieldType).InternalIsReferencedInHierarchy( nOid ))
     		  {
				    return true;
     		  }
     		  if (_fieldType.OID == nOid)
     		  {
				    return true;
     		  }
     		}
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception ex)
      {
        Logger.DoLog("Fiducial.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
  }
}
