/*
 * Keeps a local copy of a remotely stored body object with angle, color, reflectivity, height and
 * diameter, and sends every change through a service channel looked up from the session on each
 * call. Six of the eight constructors end in LoadData, either after asking the service to create
 * the object or from data already received. LoadData assigns the OID, registers the object in the
 * session's object cache and fills the backing fields. Setters call the service, record the old
 * value with RollbackManager and only then update the field. Server notifications and IUndo.Undo
 * write the fields directly, and every remote call runs the same bounded retry loop under
 * LockObject.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DC = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ServiceContract = Cyretix.As.Oib.SiplacePro.Contracts.Service;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  [Serializable]
  public sealed partial class BodyVCyl: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
    #region Fields

    #region Fields - Properties

    /// <summary>
    /// Backing field for Angle. LoadData, the Angle setter, update notifications and Undo all write
    /// it directly; AngleDegrees reaches it only through Angle.
    /// </summary>
    private double _fieldAngle;

    /// <summary>
    /// Backing field for Color. Color is a struct, so this is default(Color) and never null until
    /// LoadData or a notification fills it.
    /// </summary>
    private System.Drawing.Color _fieldColor;

    /// <summary>
    /// Starts at -1, the same value as Reflectivity's DefaultValue attribute. An object built by
    /// the association-id constructor, which loads no data, therefore reports -1.
    /// </summary>
    private int _fieldReflectivity = - 1;

    /// <summary>
    /// The float literal 10f converts exactly to the double 10, which matches Height's
    /// DefaultValue(10).
    /// </summary>
    private double _fieldHeight = 10f;

    /// <summary>
    /// 5f converts exactly to 5.0, which matches Diameter's DefaultValue(5).
    /// </summary>
    private double _fieldDiameter = 5f;
    
    #endregion
    
    #endregion

    #region Constructor(s)

    /// <summary>
    /// Asks the service to create the object with optional starting values, using the session the
    /// base default constructor picked. Only arguments with HasValue are copied, so a null argument
    /// leaves the transfer object's own default. For example, BodyVCyl(null, null, 50, null, null)
    /// sends only Reflectivity 50. The local fields end up holding whatever the service returns,
    /// not the arguments.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyVCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public BodyVCyl(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dHeight, double? dDiameter)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl(dAngle,objColor,nReflectivity,dHeight,dDiameter)");
      }

      using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
      {
        int retryCount = 0;
        // LockObject is also taken by LoadData, Reload and the setters. C# locks are re-entrant on
        // the same thread, so the nested lock in LoadData called from here does not block.
        lock(LockObject)
        {
          // Nothing in this method increments retryCount. Only the helpers, which receive it by
          // reference, can move it toward the limit. The loop ends by break after success, by
          // rethrow of an unexpected exception, or when the limit is reached. In the last case it
          // falls through without any exception and scope.Commit below still runs.
          while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // While the session is flagged as not alive and is not initializing, no remote call
              // is attempted. The helper checks the connection, and continue re-tests the flag on
              // the next pass.
              if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                continue;
              }
              // A fresh transfer object is built on every attempt, so a retry never carries state
              // from a failed call.
              DC.Business.Objects.BodyVCyl initialData = new DC.Business.Objects.BodyVCyl();
              if(dAngle.HasValue)
              {
                initialData.Angle = dAngle.Value;
              }
              if(objColor.HasValue)
              {
                initialData.Color = objColor.Value;
              }
              if(nReflectivity.HasValue)
              {
                initialData.Reflectivity = nReflectivity.Value;
              }
              if(dHeight.HasValue)
              {
                initialData.Height = dHeight.Value;
              }
              if(dDiameter.HasValue)
              {
                initialData.Diameter = dDiameter.Value;
              }
              // LoadData takes the OID and values from the service's reply. The cache registration
              // in LoadData therefore uses the server-assigned identity.
              LoadData(GetChannel().CreateWithInitialData(initialData));
              // A completed call shows the service answered, so the alive flag is set again for
              // later callers that test it at the top of their loops.
              this.SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(System.ServiceModel.CommunicationException ex)
            {
              // Communication and socket failures go to the helper together with the counter, and
              // the loop then tries again.
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
            }
            catch(System.Net.Sockets.SocketException sockEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
            }
            catch(Exception exception)
            {
              // Any other exception is logged at Error level and rethrown. This leaves the using
              // block before scope.Commit, so the scope is disposed uncommitted.
              Logger.DoLog("BodyVCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight,double? dDiameter): Got exception!", Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
        // Reached after success or after the retry limit ran out without an exception.
        scope.Commit();
      }
    }
    
    /// <summary>
    /// Same creation path as the constructor above, but bound to the session passed through
    /// base(session) instead of the default one.
    /// </summary>
    public BodyVCyl(double? dAngle, System.Drawing.Color? objColor, int? nReflectivity, double? dHeight, double? dDiameter, ProxyArch.Session session)
      : base(session)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl(dAngle,objColor,nReflectivity,dHeight,dDiameter)");
      }

      using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
      {
        int retryCount = 0;
        lock(LockObject)
        {
          while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                continue;
              }
              DC.Business.Objects.BodyVCyl initialData = new DC.Business.Objects.BodyVCyl();
              if(dAngle.HasValue)
              {
                initialData.Angle = dAngle.Value;
              }
              if(objColor.HasValue)
              {
                initialData.Color = objColor.Value;
              }
              if(nReflectivity.HasValue)
              {
                initialData.Reflectivity = nReflectivity.Value;
              }
              if(dHeight.HasValue)
              {
                initialData.Height = dHeight.Value;
              }
              if(dDiameter.HasValue)
              {
                initialData.Diameter = dDiameter.Value;
              }
              LoadData(GetChannel().CreateWithInitialData(initialData));
              this.SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(System.ServiceModel.CommunicationException ex)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
            }
            catch(System.Net.Sockets.SocketException sockEx)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
            }
            catch(Exception exception)
            {
              Logger.DoLog("BodyVCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight,double? dDiameter, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
              throw;
            }
          }
        }
        scope.Commit();
      }
    }
    
    #endregion
    
    /// <summary>
    /// Has no backing field of its own. The getter scales Angle by Globals.RADTODEG. The setter
    /// scales by Globals.DEGTORAD and assigns through Angle, so a degree change passes through the
    /// same equality short-circuit, remote call and rollback record as Angle.
    /// </summary>
    [Documentation(@"Assign the angle of rotation (degrees)")]
    [DefaultValue(0.0)]
    public double AngleDegrees
    {
      get
      {
        return Globals.RADTODEG * Angle;
      }
      set
      {
        Angle = value * Globals.DEGTORAD;
      }
    }

    #region Methods

    #region IDeserializationCallback Members

    /// <summary>
    /// Runs once the whole serialized graph is rebuilt. The session is set first because the cache
    /// registration below reaches the cache through _session. Only resource objects are put back
    /// into the static cache, keyed by their deserialized OID, and parent links are restored last.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
      if(_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      this.SetParentsAfterDeserialization();
    }

    #endregion

    #region All other methods

    /// <summary>
    /// Asks the service for a new object with default values, using the default session. Unlike the
    /// initial-value constructors, this runs without a TransactionScope.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyVCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public BodyVCyl()
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl()");
      }

      int retryCount = 0;
      lock(LockObject)
      {
        while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
              continue;
            }
            LoadData(GetChannel().Create());
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
          }
          catch(Exception exception)
          {
            Logger.DoLog("BodyVCyl(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Default-value creation bound to the given session. It has the same retry loop as above and
    /// no TransactionScope.
    /// </summary>
    public BodyVCyl(ProxyArch.Session session)
      : base(session)
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl()");
      }

      int retryCount = 0;
      lock(LockObject)
      {
        while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
              continue;
            }
            LoadData(GetChannel().Create());
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
          }
          catch(Exception exception)
          {
            Logger.DoLog("BodyVCyl(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// Wraps data already received for a child of parent, with no remote call. The parent is set
    /// before LoadData, and the sub-object cache registration comes after it, so the object is
    /// registered under its final OID.
    /// </summary>
    internal BodyVCyl(DC.Business.Objects.BodyVCyl data, IObject parent, ProxyArch.Session session)
      : base(session)
    {
      this.SetParent(parent,true,true);
      LoadData(data);
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Like the previous constructor, but it keeps the association id and passes false as
    /// SetParent's second flag.
    /// </summary>
    internal BodyVCyl(DC.Business.Objects.BodyVCyl data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session)
      : base(session)
    {
      this.SetParent(parent,false,true);
      LoadData(data);
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Builds the object from a create notification, which the base constructor consumes. LoadData
    /// is not called here, so the object type is set explicitly. Any inline update packets are
    /// applied before IsLoaded is set.
    /// </summary>
    internal BodyVCyl(IObject parent, DC.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
      : base(session, notificationCreate)
    {
      this.SetParent(parent,false,true);

      UpdateObjectType(ObjectType.BodyVCyl);

      // Deal with inline updates (most likely for derived properties)
      if(notificationCreate.NotificationUpdate != null)
      {
        this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Loads no data at all. Fields keep their initializers: Angle 0, Reflectivity -1, Height 10,
    /// Diameter 5, Color default.
    /// </summary>
    internal BodyVCyl(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session)
      : base(session)
    {
      this.SetParent(parent,false,true);
      UpdateObjectType(ObjectType.BodyVCyl);
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// Entry point for base-typed data. A null value, or data of another type, fails the as-cast
    /// and is ignored without error.
    /// </summary>
    internal override void LoadDataFromBase(DC.Architecture.BaseClasses.ObjectBase data)
    {
      DC.Business.Objects.BodyVCyl inData = data as DC.Business.Objects.BodyVCyl;

      if(inData != null)
      {
        LoadData(inData);
      }
    }

    /// <summary>
    /// The common fill path for creation, wrapping and Reload. It runs under LockObject so readers
    /// holding the lock never see a half-filled object.
    /// </summary>
    internal void LoadData(DC.Business.Objects.BodyVCyl data)
    {   
      lock(LockObject)
      {
        // A resource object that is already loaded is shared and never refilled. Any later call,
        // including from Reload, returns here without touching the fields.
        if(IsLoaded && IsResourceObject)
        {
          return;
        }
        Logger.DoLog("Loading BodyVCyl with OID: {0}", data.OID_Long);
        // IsLoaded stays false while the fields are being replaced and is set true again only at
        // the very end.
        IsLoaded = false;
        // Negative OIDs are replaced through the session's MapOids when a mapping exists. For
        // example, data.OID_Long -5 with MapOids[-5] = 1234 becomes 1234. Note that the incoming
        // data object itself is modified. A negative OID with no mapping is kept as is.
        if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        // The OID is set before base.LoadData and the cache calls so that both cache entries use
        // the final value.
        SetOid(data.OID_Long);
        base.LoadData(data);
        // Every loaded object is recorded as newly created. Resource objects are additionally
        // placed in the static cache below.
        this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
        _fieldAngle = data.Angle;
        _fieldColor = data.Color;
        _fieldReflectivity = data.Reflectivity;
        _fieldHeight = data.Height;
        _fieldDiameter = data.Diameter;
        
        if(IsResourceObject)
        {
          this.SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }

        // The object type is set before OnLoadDataComplete, so the hook sees a fully typed object.
        UpdateObjectType(ObjectType.BodyVCyl);
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Fetches the current server state by OID, parent id and server object id, then applies it
    /// through LoadData. It uses the retry loop without a TransactionScope. For a loaded resource
    /// object, LoadData returns at once and the fetched values are not applied.
    /// </summary>
    public override void Reload()
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl.Reload()");
      }

      int retryCount = 0;
      lock(LockObject)
      {
        while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
              continue;
            }
            DC.Business.Objects.BodyVCyl result = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
            LoadData(result);
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
          }
          catch(Exception exception)
          {
            Logger.DoLog("BodyVCyl.Reload(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
          }
        }
      }
    }

    #endregion

    #region Properties - Public

    /// <summary>
    /// Setting the same value returns before any remote call or rollback entry. double.Equals
    /// treats NaN as equal to NaN, so repeating NaN also short-circuits. A changed value is sent
    /// inside a TransactionScope that commits only after the retry loop.
    /// </summary>
    [Documentation(@"Body angle, as expressed in radians for offset purposes. Default: 0.0"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
    public double Angle
    {
      get
      {
        return _fieldAngle;
      }
      set
      {
        if(_fieldAngle.Equals(value))
        {
          return;
        }

        using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          lock(LockObject)
          {
            while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                  continue;
                }
                // The service is called first. If the call throws, neither the rollback record nor
                // the field has changed yet.
                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                // The old value is recorded under its property id before the overwrite. IUndo.Undo
                // later switches on that id to restore it.
                RollbackManager.Set(_fieldAngle, PropertyId.BodyVCyl_Angle, this);
                _fieldAngle = value;
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
              }
              catch(Exception exception)
              {
                Logger.DoLog("BodyVCyl:double Angle: Got exception!", Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// System.Drawing.Color.Equals also compares known-color and name state, not only ARGB. A named
    /// color and an unnamed color with the same ARGB are therefore unequal and still trigger a
    /// remote call.
    /// </summary>
    [Documentation(@"Changes an object's color in SIPLACE Pro Desk."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue((string)null)]
    public System.Drawing.Color Color
    {
      get
      {
        return _fieldColor;
      }
      set
      {
        if(_fieldColor.Equals(value))
        {
          return;
        }

        using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          lock(LockObject)
          {
            while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                  continue;
                }
                // The order is remote set, then rollback record, then field. A failure in the
                // service call leaves local state untouched.
                GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set(_fieldColor, PropertyId.BodyVCyl_Color, this);
                _fieldColor = value;
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
              }
              catch(Exception exception)
              {
                Logger.DoLog("BodyVCyl:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Uses the same set pattern as Angle with an int comparison. For example, setting 20 while the
    /// field holds 20 makes no call, while 21 sends 21 and records 20 for rollback.
    /// </summary>
    [Documentation(@"Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(- 1), RangeValue(- 1, 100)]
    public int Reflectivity
    {
      get
      {
        return _fieldReflectivity;
      }
      set
      {
        if(_fieldReflectivity.Equals(value))
        {
          return;
        }

        using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          lock(LockObject)
          {
            while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                  continue;
                }
                // The value goes to the channel exactly as given.
                GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set(_fieldReflectivity, PropertyId.BodyVCyl_Reflectivity, this);
                _fieldReflectivity = value;
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
              }
              catch(Exception exception)
              {
                Logger.DoLog("BodyVCyl:int Reflectivity: Got exception!", Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Uses the same set pattern as Angle, applied to the height field.
    /// </summary>
    [Documentation(@"Height of specified object in mm's."), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(10), RangeValue(0, 300)]
    public double Height
    {
      get
      {
        return _fieldHeight;
      }
      set
      {
        if(_fieldHeight.Equals(value))
        {
          return;
        }

        using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          lock(LockObject)
          {
            while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                  continue;
                }
                // If the service call throws, _fieldHeight keeps its previous value and no
                // rollback entry exists for this attempt.
                GetChannel().set_Height_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set(_fieldHeight, PropertyId.BodyVCyl_Height, this);
                _fieldHeight = value;
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
              }
              catch(Exception exception)
              {
                Logger.DoLog("BodyVCyl:double Height: Got exception!", Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }

    /// <summary>
    /// Uses the same set pattern as Angle, applied to the diameter field.
    /// </summary>
    [Documentation(@"Object diameter as expressed in mm's"), Model(true), PropertyStereoType(PropertyType.Primitive), DefaultValue(5), RangeValue(0, 300)]
    public double Diameter
    {
      get
      {
        return _fieldDiameter;
      }
      set
      {
        if(_fieldDiameter.Equals(value))
        {
          return;
        }

        using(ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(this.SessionInstance))
        {
          int retryCount = 0;
          lock(LockObject)
          {
            while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
                  continue;
                }
                // Only after this call succeeds are the old diameter recorded and the new one
                // stored.
                GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set(_fieldDiameter, PropertyId.BodyVCyl_Diameter, this);
                _fieldDiameter = value;
                this.SessionInstance.IsServiceAlive = true;
                break;
              }
              catch(System.ServiceModel.CommunicationException ex)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
              }
              catch(System.Net.Sockets.SocketException sockEx)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
              }
              catch(Exception exception)
              {
                Logger.DoLog("BodyVCyl:double Diameter: Got exception!", Logger.LogLevel.Error, exception);
                throw;
              }
            }
          }
          scope.Commit();
        }
      }
    }
    #endregion

    #region Overridden from UnSafeBaseObject

    /// <summary>
    /// Tells the service that this object's association changed, passing _aid as an int. It changes
    /// no local field and uses the retry loop without a TransactionScope.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl.OnUpdatedAssociation()");
      }

      int retryCount = 0;
      lock(LockObject)
      {
        while(retryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if(!this.SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCount);
              continue;
            }
            
            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
            this.SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(System.ServiceModel.CommunicationException ex)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, this.SessionInstance);
          }
          catch(System.Net.Sockets.SocketException sockEx)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryCount, sockEx, this.SessionInstance);
          }
          catch(Exception exception)
          {
            Logger.DoLog("BodyVCyl.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
            throw;
          }
        }
      }
    }

    /// <summary>
    /// The channel is looked up by contract name on every call. Each pass of a retry loop calls
    /// this again and gets whatever channel the session manager holds at that moment.
    /// </summary>
    private ServiceContract.Business.Objects.IBodyVCyl GetChannel()
    {
      return ProxyArch.SessionManager.GetChannel<ServiceContract.Business.Objects.IBodyVCyl>("IBodyVCyl", this.SessionInstance);
    }

    /// <summary>
    /// Exposes the same per-call channel through IProxy.
    /// </summary>
    object IProxy.GetProxy()
    {
      return this.GetChannel();
    }

    /// <summary>
    /// Create notifications are handed entirely to the custom hook.
    /// </summary>
    internal override void ProcessCreateNotification(DC.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
    {
      int nAID = notificationCreate.AID_Int;

      OnCustomProcessCreateNotification(notificationCreate);
    }

    /// <summary>
    /// The return value is whatever the custom delete hook reports.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }

    /// <summary>
    /// Applies each packet in order. A later packet for the same property is processed after an
    /// earlier one.
    /// </summary>
    internal override void ProcessUpdateNotification(DC.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {

      foreach(DC.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int ver = packet.Version;

        switch((PropertyId)packet.PropertyId_Int)
        {

          case PropertyId.BodyVCyl_Angle:
            // The unboxing cast needs NewValue to box exactly a double; a boxed int here would
            // throw InvalidCastException. SetVersionAndUpdate receives the packet's version along
            // with the field by reference.
            this.SetVersionAndUpdate<double>(PropertyId.BodyVCyl_Angle, ver, ref _fieldAngle, (double)packet.NewValue);
            break;

          case PropertyId.BodyVCyl_Color:
            // Color is taken from the packet's ColorValue rather than NewValue, and no version is
            // passed.
            _fieldColor = packet.ColorValue;
            break;

          case PropertyId.BodyVCyl_Reflectivity:
            // Here NewValue must box exactly an int for the unboxing cast to succeed.
            this.SetVersionAndUpdate<int>(PropertyId.BodyVCyl_Reflectivity, ver, ref _fieldReflectivity, (int)packet.NewValue);
            break;
            
          case PropertyId.BodyVCyl_Height:
            this.SetVersionAndUpdate<double>(PropertyId.BodyVCyl_Height, ver, ref _fieldHeight, (double)packet.NewValue);
            break;

          case PropertyId.BodyVCyl_Diameter:
            this.SetVersionAndUpdate<double>(PropertyId.BodyVCyl_Diameter, ver, ref _fieldDiameter, (double)packet.NewValue);
            break;

          // Property ids this class does not handle go to the custom hook, one packet at a time.
          default:
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }

    /// <summary>
    /// Widens the int OID to long and forwards to the long overload.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      return FindObject((long) nOid);
    }

    /// <summary>
    /// Delegates to InternalFindObject. The finally block logs the outcome even after an exception;
    /// result is still null then, so "did not find" is logged after the error entry.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject result = null;
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl[{1}]:FindObject({0})", nOid, OID_Long);
      }
      
      try
      {
        result = InternalFindObject(nOid);
        return result;
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("BodyVCyl[{2}].FindObject({0}) found object type: {1}".FormatConsistently(nOid, result.GetType().Name,OID_Long)); 
        }
        else 
        {
          Logger.DoLog("BodyVCyl[{1}].FindObject({0}) did not find Object".FormatConsistently(nOid, OID_Long)); 
        }
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      return FindObjectDeep((long) nOid);
    }

    /// <summary>
    /// The deep variant, with the same logging and rethrow behaviour as FindObject.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      IObject result = null;
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }
      
      try
      {
        result = InternalFindObjectDeep(nOid);
        return result;
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("BodyVCyl[{2}].FindObjectDeep({0}) found object type: {1}".FormatConsistently(nOid, result.GetType().Name,OID_Long)); 
        }
        else 
        {
          Logger.DoLog("BodyVCyl[{1}].FindObjectDeep({0}) did not find Object".FormatConsistently(nOid, OID_Long)); 
        }
      }
    }

    /// <summary>
    /// The null check comes first so the finally block can safely read Count. The count includes
    /// entries the caller had already put in the dictionary. With OID 42 and three entries, the log
    /// reads "BodyVCyl[42]:GetChildServerObjects(True,0) returning 3 objects."
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      if(dictServerObjects == null)
      {
        throw new System.ArgumentNullException("dictServerObjects");
      }

      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }
      
      try
      {
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        return;
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    finally
      {
        Logger.DoLog("BodyVCyl[{2}]:".FormatConsistently(bOnlyIncludeLoaded, nHierarchyLevel, OID_Long) + "GetChildServerObjects({0},{1}) returning {3} objects.".FormatConsistently(bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count)); 
      }
    }

    /// <summary>
    /// The list must not be null. After the call it contains this object followed by whatever the
    /// hook adds.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      if(childObjects == null)
      {
        throw new System.ArgumentNullException("childObjects");
      }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
        catch(Exception exception)
        {
        Logger.DoLog("BodyVCyl.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      return FindServerObject((long) nServerObjectId);
    }

    /// <summary>
    /// Delegates to InternalFindServerObject and logs found or not found in finally.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject result = null;
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl[{1}]:".FormatConsistently(nServerObjectId,OID_Long) + "FindServerObject({0})".FormatConsistently(nServerObjectId));
      }
      
      try
      {
        result = InternalFindServerObject(nServerObjectId);
        return result;
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
      finally
      {
        if (result != null)
        {
          Logger.DoLog("BodyVCyl[{2}].FindServerObject({0}) found object type: {1}".FormatConsistently(nServerObjectId, result.GetType().Name,OID_Long)); 
        }
        else 
        {
          Logger.DoLog("BodyVCyl[{1}].FindServerObject({0}) did not find Object".FormatConsistently(nServerObjectId, OID_Long)); 
        }
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      return IsReferencedInHierarchy((long) nOid);
    }

    /// <summary>
    /// The logged result is false whenever the internal call throws, because the assignment never
    /// happens.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      bool result = false;
      if(Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting BodyVCyl[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }
      
      try
      {
        result = InternalIsReferencedInHierarchy(nOid);
        return result;
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
      finally
      {
        Logger.DoLog("BodyVCyl[{2}].IsReferencedInHierarchy({0}) returning: {1}".FormatConsistently(nOid, result,OID_Long)); 
      }
    }
    #endregion

    #region IUndo Members

    /// <summary>
    /// Uses only the first property in the operation. The stored original is written straight into
    /// the field, with no service call and no new RollbackManager entry. Each cast requires Value
    /// to box the field's exact type.
    /// </summary>
    void IUndo.Undo(UndoOperation operation)
    {

      UndoProperty undoProperty = operation[0];
      PropertyId nPropId = undoProperty.Id;
      object oCurrentVal,oOrigVal;
      oOrigVal = undoProperty.Value;

      switch(nPropId)
      {
        
        case PropertyId.BodyVCyl_Angle:
          oCurrentVal = _fieldAngle;
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + oCurrentVal.ToString() + "] Orig Value = [" + (oOrigVal != null ? oOrigVal.ToString() : null) + "].", "Undo");
          _fieldAngle = (double)oOrigVal;
          oOrigVal = oCurrentVal;
          break;

        case PropertyId.BodyVCyl_Color:
          oCurrentVal = _fieldColor;
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + oCurrentVal.ToString() + "] Orig Value = [" + (oOrigVal != null ? oOrigVal.ToString() : null) + "].", "Undo");
          _fieldColor = (System.Drawing.Color) oOrigVal;
          oOrigVal = oCurrentVal;
          break;

        case PropertyId.BodyVCyl_Reflectivity:
          oCurrentVal = _fieldReflectivity;
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + oCurrentVal.ToString() + "] Orig Value = [" + (oOrigVal != null ? oOrigVal.ToString() : null) + "].", "Undo");
          _fieldReflectivity = (int)oOrigVal;
          oOrigVal = oCurrentVal;
          break;

        case PropertyId.BodyVCyl_Height:
          oCurrentVal = _fieldHeight;
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + oCurrentVal.ToString() + "] Orig Value = [" + (oOrigVal != null ? oOrigVal.ToString() : null) + "].", "Undo");
          _fieldHeight = (double)oOrigVal;
          oOrigVal = oCurrentVal;
          break;

        case PropertyId.BodyVCyl_Diameter:
          oCurrentVal = _fieldDiameter;
          Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + nPropId.ToString() + "] Value ] [" + oCurrentVal.ToString() + "] Orig Value = [" + (oOrigVal != null ? oOrigVal.ToString() : null) + "].", "Undo");
          _fieldDiameter = (double)oOrigVal;
          oOrigVal = oCurrentVal;
          break;

        // Unknown property ids go to the custom undo hook with the stored value.
        default:
          oOrigVal = OnCustomUndo(nPropId, oOrigVal);
          break;
      }
    }

    #endregion

    #region INTERNAL Methods

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      return InternalFindObject((long)nOid); 
    }
    
    /// <summary>
    /// Returns this when the OID matches its own; otherwise the hook decides.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {

      try
      {
        if(OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObject(nOid);
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      return InternalFindObjectDeep((long) nOid);
    }

    /// <summary>
    /// Checks the OID against its own first, then the deep hook.
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {

      try
      {
        if(OID_Long == nOid)
        {
          return this;
        }
        return OnInternalFindObjectDeep(nOid);
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      return InternalFindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// The server object id is not compared with this object; the search goes straight to the hook.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        return OnInternalFindServerObject(nServerObjectId); 
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    /// <summary>
    /// The level is raised by one before the hook, so a call with 2 makes the hook see 3. Since the
    /// int is passed by value, the caller's own variable is unchanged.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        ++nHierarchyLevel;
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    /// <summary>
    /// This object is added before the hook runs, so it comes ahead of anything the hook appends.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        childObjects.Add(this);

        OnInternalGetChildSubObjects(childObjects);
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      return InternalIsReferencedInHierarchy((long) nOid);
    }

    /// <summary>
    /// A match on its own OID counts as referenced; otherwise the hook answers.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      
      try
      {
        if(OID_Long == nOid)
        {
          return true;
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch(Exception exception)
      {
        Logger.DoLog("BodyVCyl.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
        throw;
      }
    }

    #endregion

    #endregion
  }
} // End of Namespace
