/*
 * Acts as a client-side proxy for a lead wraparound object that a remote service holds. It keeps
 * eight attributes in local fields and sends each change to the service over a channel that
 * belongs to the session. The public constructors ask the service to create the object, optionally
 * seeded with initial values, and then load the data the service returns. The internal
 * constructors build the proxy from data or notifications already received for a parent object.
 * Every remote call runs under the instance lock, inside a retry loop whose counter only the
 * reliable-channel helper advances. Update notifications and undo operations change the cached
 * fields directly, without calling the service.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.Serialization;

// Turn off "field XXX is never assigned to".  Proxies protect against invalid
// values - there is never the need to assign default values.
#pragma warning disable 0649

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  using Contracts.Data.Architecture.Notifications;
  using Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using Architecture.Attributes;
  using Architecture.BaseClasses;
  using Architecture.Collections;
  using Architecture.Interfaces;
  using Architecture.Objects;
  using Architecture.Rollback;
  using Architecture.Types;
  using Types;
  using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using LeadWraparoundData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound;
  using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;



  /// <summary>
  /// This class implements the client proxy for LeadWraparound with OID <see cref="ObjectType.LeadWraparound" />.
  /// Lead wraparound is a type of SMT lead, lead-type component which has leads bent partially around the component body.
  /// </summary>
  [Serializable]
  public sealed class LeadWraparound : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
  {
    #region Members

    /// <summary>
    /// Starts as default(Color), which is Color.Empty, and keeps that value until LoadData or an
    /// update notification assigns one.
    /// </summary>
    Color _fieldColor;
    /// <summary>
    /// Starts at -1, the low end of the -1 to 100 range that the Reflectivity property declares.
    /// </summary>
    int _fieldReflectivity = -1;
    /// <summary>
    /// These initial sizes and tolerances match the DefaultValue attributes of the properties. They
    /// remain only on instances built without LoadData, such as from a parent and association id,
    /// or when LoadData leaves early for a resource object that is already loaded.
    /// </summary>
    double _fieldSizeTolX = 0.20;
    double _fieldSizeTolY = 0.05;
    double _fieldWidth = 0.30;
    double _fieldLength = 1.60;
    /// <summary>
    /// Has no initializer, so it starts at 0.0, which matches DefaultValue(0) on NotchWidth.
    /// </summary>
    double _fieldNotchWidth;
    /// <summary>
    /// Boolean.Parse("true") gives the same true as the literal would, which matches
    /// DefaultValue(true) on FeatureIsBright.
    /// </summary>
    Boolean _fieldFeatureIsBright = Boolean.Parse ( "true" );

    #endregion Members

    #region Constructors
    /// <summary>
    /// Constructor with initial values. Note, that property <see cref="NonServerObjectBase.SessionInstance"/> will be NULL !!!
    /// This constructor only works when connecting to one SPI adapter.  Please use the LeadWraparound(ProxyArch.Session session)
    ///  constructor if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete ( "This constructor only works when connecting to one SPI adapter. Please use LeadWraparound(ProxyArch.Session session) if you are connecting to more than one adapter." )]
    public LeadWraparound ( Color? objColor, int? nReflectivity, double? dSizeTolX, double? dSizeTolY, double? dWidth, double? dLength, double? dNotchWidth, Boolean? bFeatureIsBright )
    {
      // The start message is built only when debug logging is on. The error message further down
      // is logged at Error level either way.
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength,dNotchWidth,bFeatureIsBright)" );
      }

      // The scope spans the whole creation. Commit is reached only if no exception leaves the
      // retry loop; otherwise the using block disposes the scope without Commit ever being called.
      using ( var scope = new TransactionScope ( SessionInstance ) )
      {
        // Holding LockObject keeps the remote create from interleaving with the other locked
        // members of this instance, including LoadData, which runs inside the lock here.
        lock ( LockObject )
        {
          // The loop never increments i itself; i moves only through the helpers that take it by
          // ref. Once it reaches MaxNumberOfRetryAttempts, the loop ends without an exception and
          // without anything created, and execution continues to Commit.
          for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              // The service is called when it is known to be alive, or while the session is still
              // initializing. Otherwise the helper is asked to check liveness, so a dead service
              // uses up attempts without a create call.
              if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
              }
              else
              {
                // Only the arguments that are not null are copied into the data contract; a null
                // argument leaves that member at the contract's own value. For example, passing
                // null everywhere except nReflectivity = 50 sends a contract in which only
                // Reflectivity is set explicitly.
                var baseFeaturePack = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound();
                if ( objColor != null ) { baseFeaturePack.Color = objColor.Value; }
                if ( nReflectivity != null ) { baseFeaturePack.Reflectivity = nReflectivity.Value; }
                if ( dSizeTolX != null ) { baseFeaturePack.SizeTolX = dSizeTolX.Value; }
                if ( dSizeTolY != null ) { baseFeaturePack.SizeTolY = dSizeTolY.Value; }
                if ( dWidth != null ) { baseFeaturePack.Width = dWidth.Value; }
                if ( dLength != null ) { baseFeaturePack.Length = dLength.Value; }
                if ( dNotchWidth != null ) { baseFeaturePack.NotchWidth = dNotchWidth.Value; }
                if ( bFeatureIsBright != null ) { baseFeaturePack.FeatureIsBright = bFeatureIsBright.Value; }

                // The service returns the data of the created object. LoadData copies it into the
                // fields, replaces a negative OID through MapOids when a mapping exists, and
                // registers this proxy in the session's object cache.
                LoadData ( GetChannel().CreateWithInitialData ( baseFeaturePack ) );
                // The service is marked alive only after the call succeeds, so later calls go
                // straight to the service instead of through the liveness check.
                SessionInstance.IsServiceAlive = true;
                // break leaves the retry loop, and Commit then runs after the lock has been
                // released.
                break;
              }
            }
            catch ( System.ServiceModel.CommunicationException cex )
            {
              // A communication failure goes to the helper together with the counter by ref, and
              // the loop then starts the same step again from the liveness check.
              ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
            }
            catch ( System.Net.Sockets.SocketException sex )
            {
              // A socket error takes the same retry path as a communication failure.
              ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
            }
            catch ( Exception ex )
            {
              // Any other exception is logged and rethrown with throw; so its stack trace stays
              // intact. No retry happens, and the scope is left uncommitted.
              Logger.DoLog ( "LeadWraparound(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength,double? dNotchWidth,bool? bFeatureIsBright): Got exception!", Logger.LogLevel.Error, ex );
              throw;
            }
          }
        }

        // Commit runs after the lock has been released, once for the whole creation.
        scope.Commit();
      }

    }

    /// <summary>
    /// Constructor with initial values for the given session.
    /// </summary>
    public LeadWraparound ( Color? objColor, int? nReflectivity, double? dSizeTolX, double? dSizeTolY, double? dWidth, double? dLength, double? dNotchWidth, Boolean? bFeatureIsBright, Session session ) : base ( session )
    {
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound(objColor,nReflectivity,dSizeTolX,dSizeTolY,dWidth,dLength,dNotchWidth,bFeatureIsBright)" );
      }

      // Follows the same sequence as the constructor above. The difference is that the session
      // passed in is handed to the base class, so SessionInstance, the retry limit and GetChannel
      // all refer to that session.
      using ( var scope = new TransactionScope ( SessionInstance ) )
      {
        lock ( LockObject )
        {
          // As above, the counter moves only through the ref calls to the reliable-channel helper.
          for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
          {
            try
            {
              if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
              {
                ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
              }
              else
              {
                // Same selective copy as above: each argument that is not null overrides one
                // member of the contract, and each null argument leaves that member untouched.
                var baseFeaturePack = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadWraparound();
                if ( objColor != null ) { baseFeaturePack.Color = objColor.Value; }
                if ( nReflectivity != null ) { baseFeaturePack.Reflectivity = nReflectivity.Value; }
                if ( dSizeTolX != null ) { baseFeaturePack.SizeTolX = dSizeTolX.Value; }
                if ( dSizeTolY != null ) { baseFeaturePack.SizeTolY = dSizeTolY.Value; }
                if ( dWidth != null ) { baseFeaturePack.Width = dWidth.Value; }
                if ( dLength != null ) { baseFeaturePack.Length = dLength.Value; }
                if ( dNotchWidth != null ) { baseFeaturePack.NotchWidth = dNotchWidth.Value; }
                if ( bFeatureIsBright != null ) { baseFeaturePack.FeatureIsBright = bFeatureIsBright.Value; }

                // LoadData runs inside the lock and before the service is marked alive. An
                // exception from LoadData itself is not a communication error, so it goes to the
                // general handler and is rethrown.
                LoadData ( GetChannel().CreateWithInitialData ( baseFeaturePack ) );
                SessionInstance.IsServiceAlive = true;
                break;
              }
            }
            catch ( System.ServiceModel.CommunicationException cex )
            {
              ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
            }
            catch ( System.Net.Sockets.SocketException sex )
            {
              ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
            }
            catch ( Exception ex )
            {
              // This message names the session parameter, which is the only way the log tells this
              // constructor apart from the one above.
              Logger.DoLog ( "LeadWraparound(System.Drawing.Color? objColor,int? nReflectivity,double? dSizeTolX,double? dSizeTolY,double? dWidth,double? dLength,double? dNotchWidth,bool? bFeatureIsBright, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
              throw;
            }
          }
        }

        scope.Commit();
      }

    }


    /// <summary>
    /// Provide the angle in degrees of the lead. Valid values are 0 or 90.
    /// </summary>
    [Documentation ( "Assign the angle of rotation (degrees)" )]
    [System.ComponentModel.DefaultValue ( 90d )]
    public double AngleDegrees
    {
      // Always returns 90, whatever the fields or the service hold. There is no setter, so callers
      // cannot change it.
      get { return 90; }
    }

    /// <summary>
    /// Specify the angle in radians to which a graphical object is rotated relative to its unrotated shape, in the direction
    /// of the positive X axis. Valid values are 0 or 1.570796326795
    /// </summary>
    [Documentation ( "Assign the angle of rotation (degrees)" )]
    [System.ComponentModel.DefaultValue ( 1.570796326795 )]
    public double Angle
    {
      // This value is 90 degrees expressed in radians (pi/2 to twelve decimals), the same fixed
      // rotation that AngleDegrees returns.
      get { return 1.570796326795; }
    }

    /// <summary>
    /// Serialization Callback
    /// </summary>
    void IDeserializationCallback.OnDeserialization ( object sender )
    {
      // A proxy that has just been deserialized has no live session. It is attached to the session
      // set aside for deserialization before anything below reads the session.
      SetSessionInstance ( Session.InitializingSessionForDeserialization );

      // Only resource objects are registered, keyed by their long OID, in the same static cache
      // that LoadData fills. Registration is skipped when no deserialization session is set.
      if ( _session != null && IsResourceObject )
      {
        _session.ObjectCache.AddStaticNonServer ( OID_Long, this );
      }

      // Parent links are restored last, after the session and the cache registration.
      SetParentsAfterDeserialization();

    }

    /// <summary>
    /// Default constructor. Note, that property <see cref="NonServerObjectBase.SessionInstance"/> will be NULL !!!
    /// This constructor only works when connecting to one SPI adapter.  Please use the LeadWraparound(ProxyArch.Session session)
    ///  constructor if you are connecting to more than one adapter.
    /// </summary>
    [Obsolete ( "This constructor only works when connecting to one SPI adapter. Please use LeadWraparound(ProxyArch.Session session) if you are connecting to more than one adapter." )]
    public LeadWraparound()
    {
      // Creates the object on the service with no initial values. Unlike the constructors that
      // take initial values, this one runs outside a transaction scope.
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound()" );
      }

      lock ( LockObject )
      {
        // The counter is advanced only by the helpers; when the attempts are used up, the
        // constructor ends normally without having loaded any data.
        for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            // While the service is neither alive nor initializing, each pass only asks the helper
            // to check liveness.
            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
            {
              ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
            }
            else
            {
              // Create() takes no values, so every field ends up with what the service returns in
              // place of the initial values above.
              LoadData ( GetChannel().Create() );
              SessionInstance.IsServiceAlive = true;
              // return, not break, because nothing needs to run after the loop in this
              // constructor.
              return;
            }
          }
          catch ( System.ServiceModel.CommunicationException cex )
          {
            // A communication failure lets the helper update the counter, and then the create is
            // tried again.
            ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
          }
          catch ( System.Net.Sockets.SocketException sex )
          {
            // A socket error is retried in the same way as a communication failure.
            ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
          }
          catch ( Exception ex )
          {
            // Any other failure is logged and rethrown from the constructor, so no instance
            // reaches the caller.
            Logger.DoLog ( "LeadWraparound(): Got exception!", Logger.LogLevel.Error, ex );
            throw;
          }
        }

      }

    }

    /// <summary>
    /// Constructor for the given session.
    /// </summary>
    public LeadWraparound ( Session session ) : base ( session )
    {
      // This start message has the same text as the default constructor's; only the error message
      // below differs.
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound()" );
      }

      lock ( LockObject )
      {
        // Same retry loop as the default constructor, but bound to the session passed in through
        // the base constructor.
        for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
            {
              // The liveness check consumes attempts through the ref counter until the service
              // answers or the limit is reached.
              ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
            }
            else
            {
              // The object is created on the given session's channel, and the returned data is
              // loaded under the lock.
              LoadData ( GetChannel().Create() );
              SessionInstance.IsServiceAlive = true;
              // Leaves the constructor directly once the create and the load have succeeded.
              return;
            }
          }
          catch ( System.ServiceModel.CommunicationException cex )
          {
            // A communication failure is retried after the helper has handled it.
            ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
          }
          catch ( System.Net.Sockets.SocketException sex )
          {
            // A socket error is retried in the same way.
            ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
          }
          catch ( Exception ex )
          {
            // Any other exception is logged with this constructor's signature and rethrown.
            Logger.DoLog ( "LeadWraparound(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex );
            throw;
          }
        }

      }

    }

    #endregion Constructors

    #region Construction with Callback ----
    /// <summary>
    /// Called by <see cref="ProcessCreateNotification"/> to construct the object (IObject=parent of this instance)
    /// </summary>
    internal LeadWraparound ( LeadWraparoundData data, IObject parent, Session session ) : base ( session )
    {
      // Builds the proxy from data already fetched for a parent. The parent is linked first, then
      // the data is loaded, then the proxy is added to the parent's sub-object cache. This is the
      // only constructor that passes true as the first flag to SetParent.
      SetParent ( parent, true, true );
      LoadData ( data );
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Called by <see cref="ProcessCreateNotification"/> to construct the object (IObject=parent of this instance)
    /// </summary>
    internal LeadWraparound ( LeadWraparoundData data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session ) : base ( session )
    {
      // Same order as the constructor above, plus it stores the association id in _aid, which
      // OnUpdatedAssociation later sends to the service as an int.
      SetParent ( parent, false, true );
      LoadData ( data );
      _aid = aid;
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Called by <see cref="ProcessCreateNotification"/> to construct the object (IObject=parent of this instance)
    /// </summary>
    internal LeadWraparound ( IObject parent, NotificationCreateSubObject notificationCreate, Session session ) : base ( session, notificationCreate )
    {
      // No LoadData runs here, so the object type must be set explicitly. The embedded update
      // notification then supplies the values it carries. Fields that the notification does not
      // mention keep their initial values.
      SetParent ( parent, false, true );
      UpdateObjectType ( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadWraparound );

      // A create notification may carry no update. In that case all eight fields stay at their
      // initial values.
      if ( notificationCreate.NotificationUpdate != null )
      {
        ProcessUpdateNotification ( notificationCreate.NotificationUpdate );
      }

      // Marks the proxy as loaded even though LoadData never ran, and only then adds it to the
      // parent's cache.
      IsLoaded = true;
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Called by <see cref="ProcessCreateNotification"/> to construct the object (IObject=parent of this instance)
    /// </summary>
    internal LeadWraparound ( IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session ) : base ( session )
    {
      // Used when neither data nor a notification is available. Only the parent, the type and the
      // association id are set, and all eight fields keep their initial values.
      SetParent ( parent, false, true );
      UpdateObjectType ( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadWraparound );
      _aid = aid;
      // Marked as loaded immediately, so a later LoadData on a resource object returns without
      // replacing these initial values.
      IsLoaded = true;
      AddToServerObjectSubObjectCache ( parent );
    }

    /// <summary>
    /// Loads the attributes from the specified base data object, if it holds
    /// the data of a lead wraparound.
    /// </summary>
    internal override void LoadDataFromBase ( ObjectBaseData data )
    {
      // The as-cast yields null for data of any other type, and such data is then ignored without
      // an exception.
      var leadData = data as LeadWraparoundData;

      if ( leadData != null )
      {
        // Hands matching data to the typed LoadData, which takes the instance lock.
        LoadData ( leadData );
      }

    }

    /// <summary>
    /// Loads all attributes from the specified data object
    /// </summary>
    internal void LoadData ( LeadWraparoundData data )
    {

      // The lock keeps a load from interleaving with setters, Reload or remote calls on the same
      // instance.
      lock ( LockObject )
      {
        // A resource object that is already loaded ignores further loads. For such an object,
        // Reload fetches the data from the service but leaves the fields unchanged.
        if ( IsLoaded && IsResourceObject )
        {
          return;
        }

        // This message is not guarded by IsDebugEnabled, so it is formatted on every load that
        // gets past the early return.
        Logger.DoLog ( "Loading LeadWraparound with OID: {0}", data.OID_Long );

        // IsLoaded stays false if anything below throws, so a failed load does not count as
        // loaded.
        IsLoaded = false;
        // Maps a negative OID to the one recorded for it in MapOids. For example, if data.OID_Long
        // is -7 and MapOids[-7] is 4711, both the data object and this proxy end up with 4711. A
        // negative OID with no mapping is kept as it is. The caller's data object is changed too.
        if ( data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey ( data.OID_Long ) )
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }

        // The cache registrations below are keyed by OID_Long, so the OID must be set before them.
        SetOid ( data.OID_Long );

        base.LoadData ( data );

        // The proxy is registered as newly created on every load that passes the early return,
        // under the OID that was possibly remapped.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated ( OID_Long, this );

        // All eight values are copied as received. The RangeValue attributes on the properties are
        // not checked here.
        _fieldColor = data.Color;
        _fieldReflectivity = data.Reflectivity;
        _fieldSizeTolX = data.SizeTolX;
        _fieldSizeTolY = data.SizeTolY;
        _fieldWidth = data.Width;
        _fieldLength = data.Length;
        _fieldNotchWidth = data.NotchWidth;
        _fieldFeatureIsBright = data.FeatureIsBright;
        // Resource objects also go into the static cache that OnDeserialization fills after a
        // deserialization.
        if ( IsResourceObject )
        {
          SessionInstance.ObjectCache.AddStaticNonServer ( OID_Long, this );
        }

        // The type is set before OnLoadDataComplete, so the hook sees the final object type.
        UpdateObjectType ( Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.LeadWraparound );
        OnLoadDataComplete ( data );
        // Set last, so IsLoaded becomes true only after every field and every cache entry is in
        // place.
        IsLoaded = true;
      }

    }

    #endregion Construction with Callback ----

    #region public methods ----
    /// <summary>
    /// Reloads all the Object's attributes from the service
    /// </summary>
    public override void Reload()
    {
      // Fetches the data again by OID, parent id and server object id, then applies it through
      // LoadData. No transaction scope or rollback entry is created, unlike the property setters.
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound.Reload()" );
      }

      lock ( LockObject )
      {
        // Same retry scheme as the constructors: the helpers advance the counter, and the loop
        // ends quietly once the attempts are used up.
        for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
            {
              ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
            }
            else
            {
              // All three ids are needed for the lookup. A negative OID in the returned data is
              // remapped by LoadData.
              var data = GetChannel().Reload_Long ( OID_Long, ParentId_Long, ServerObjectId );
              // For an already loaded resource object, LoadData returns at once, so this call
              // changes nothing locally.
              LoadData ( data );
              SessionInstance.IsServiceAlive = true;
              return;
            }
          }
          catch ( System.ServiceModel.CommunicationException cex )
          {
            // A communication failure during Reload is retried through the helper.
            ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
          }
          catch ( System.Net.Sockets.SocketException sex )
          {
            // A socket error is retried like a communication failure.
            ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
          }
          catch ( Exception ex )
          {
            // Any other failure is logged and rethrown; the fields keep their previous values.
            Logger.DoLog ( "LeadWraparound.Reload(): Got exception!", Logger.LogLevel.Error, ex );
            throw;
          }
        }

      }

    }

    #endregion public methods ----
    #region public properties ----

    /// <summary>
    /// Get/Set the "Color" attribute of the "LeadWraparound" object.
    /// </summary>
    [Documentation ( "Color of the lead." )]
    [System.ComponentModel.DefaultValue ( null )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    [SuppressMessage ( "Microsoft.Naming", "CA1721:PropertyNamesShouldNotMatchGetMethods" )]
    public Color Color
    {
      get { return _fieldColor; }

      set
      {
        // An equal value skips the remote call, the rollback entry and the transaction.
        // Color.Equals also compares whether a color is named, so Color.Red and FromArgb(255, 0,
        // 0) count as different and still trigger a call.
        if ( _fieldColor.Equals ( value ) )
        {
          return;
        }

        // Each assignment gets its own transaction scope, committed once the loop ends without an
        // exception.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                // Until the service is alive or the session is initializing, a pass only checks
                // liveness and does not send the value.
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // The service is updated first. If it throws, neither the rollback entry nor the
                  // local field changes.
                  GetChannel().set_Color_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The old value is recorded under this property id before the field is
                  // overwritten, so an undo receives the value to restore through IUndo.Undo.
                  RollbackManager.Set ( _fieldColor, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Color, this );
                  // The local field changes only after the service has accepted the value.
                  _fieldColor = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure leaves the field unchanged and retries the whole step.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is treated the same way as a communication failure.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown, so the scope below is never
                // committed.
                Logger.DoLog ( "LeadWraparound:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // If the attempts were used up without success, the scope is still committed, with no
          // change recorded.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "Reflectivity" attribute of the "LeadWraparound" object.
    /// </summary>
    [RangeValue ( -1, 100 )]
    [System.ComponentModel.DefaultValue ( ( int ) -1 )]
    [Documentation ( "Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision " +
                  "system.  Default = -1." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public int Reflectivity
    {
      get { return _fieldReflectivity; }

      set
      {
        // The -1 to 100 range in RangeValue is not checked in this setter, so any int that differs
        // from the current value is sent to the service.
        if ( _fieldReflectivity.Equals ( value ) )
        {
          return;
        }

        // One transaction per assignment, as for every property setter in this class.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // Sends the new value together with the three ids that identify this proxy on
                  // the service.
                  GetChannel().set_Reflectivity_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // Records the old int for undo before the assignment below.
                  RollbackManager.Set ( _fieldReflectivity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Reflectivity, this );
                  // Updates the cache only after the service call has returned.
                  _fieldReflectivity = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried; the field keeps its old value.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried in the same way.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown, with the field unchanged.
                Logger.DoLog ( "LeadWraparound:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the single property change.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "SizeTolX" attribute of the "LeadWraparound" object.
    /// </summary>
    [RangeValue ( 0, 100 )]
    [System.ComponentModel.DefaultValue ( 0.20 )]
    [Documentation ( "Permissible length tolerance of a component's leads permitted by the vision system (in mm's).  " +
                  "Excessively small tolerances result in unusually high rejection rates while larger tolerances can " +
                  "result in skewing." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public double SizeTolX
    {
      get { return _fieldSizeTolX; }

      set
      {
        // double.Equals compares exactly and treats NaN as equal to NaN. So 0.2 and 0.2000001 are
        // sent as a change, while assigning NaN twice makes only one call.
        if ( _fieldSizeTolX.Equals ( value ) )
        {
          return;
        }

        // Each tolerance change runs in its own transaction.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // The service sees the value before the local cache does.
                  GetChannel().set_SizeTolX_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The rollback entry keeps the previous tolerance for undo.
                  RollbackManager.Set ( _fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolX, this );
                  // Assigned only after the service call and the rollback record have both
                  // succeeded.
                  _fieldSizeTolX = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried with the counter handled by the helper.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried in the same way.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown.
                Logger.DoLog ( "LeadWraparound:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the tolerance change.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "SizeTolY" attribute of the "LeadWraparound" object.
    /// </summary>
    [RangeValue ( 0, 100 )]
    [System.ComponentModel.DefaultValue ( 0.05 )]
    [Documentation ( "Permissible width tolerance of a component's leads permitted by the vision system (in mm's).  " +
                  "Excessively small tolerances result in unusually high rejection rates while larger tolerances " +
                  "can result in skewing." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public double SizeTolY
    {
      get { return _fieldSizeTolY; }

      set
      {
        // Same exact comparison as SizeTolX: only a bit-for-bit different double leads to a remote
        // call.
        if ( _fieldSizeTolY.Equals ( value ) )
        {
          return;
        }

        // Each change runs in its own transaction.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // Sends the value first, so a failure here leaves both the cache and the
                  // rollback state untouched.
                  GetChannel().set_SizeTolY_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The previous value is recorded under the SizeTolY id so that undo can restore
                  // it.
                  RollbackManager.Set ( _fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolY, this );
                  // Updates the cache only after the call and the rollback record have succeeded.
                  _fieldSizeTolY = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown.
                Logger.DoLog ( "LeadWraparound:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the tolerance change.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "Width" attribute of the "LeadWraparound" object.
    /// </summary>
    [RangeValue ( 0, 300 )]
    [System.ComponentModel.DefaultValue ( 0.3 )]
    [Documentation ( "Overall width of a lead, which connects a component to a pad, in mm's." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public double Width
    {
      get { return _fieldWidth; }

      set
      {
        // The 0 to 300 range in RangeValue is not enforced here. The only filter is this exact
        // equality check.
        if ( _fieldWidth.Equals ( value ) )
        {
          return;
        }

        // Each change runs in its own transaction.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // Updates the width on the service for this OID, parent and server object.
                  GetChannel().set_Width_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The old width goes to the rollback manager before it is overwritten.
                  RollbackManager.Set ( _fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Width, this );
                  // Assigned only after the service call has succeeded.
                  _fieldWidth = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown.
                Logger.DoLog ( "LeadWraparound:double Width: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the width change.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "Length" attribute of the "LeadWraparound" object.
    /// </summary>
    [RangeValue ( 0, 300 )]
    [System.ComponentModel.DefaultValue ( 1.6 )]
    [Documentation ( "Overall length of a lead in mm's." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public double Length
    {
      get { return _fieldLength; }

      set
      {
        // An unchanged length returns at once, so assigning the same value repeatedly costs no
        // remote call.
        if ( _fieldLength.Equals ( value ) )
        {
          return;
        }

        // Each change runs in its own transaction.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // Updates the length on the service first.
                  GetChannel().set_Length_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The old length is recorded for undo under the Length property id.
                  RollbackManager.Set ( _fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Length, this );
                  // Assigned after the service call has succeeded.
                  _fieldLength = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown.
                Logger.DoLog ( "LeadWraparound:double Length: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the length change.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "NotchWidth" attribute of the "LeadWraparound" object.
    /// </summary>
    [RangeValue ( 0, 100 )]
    [System.ComponentModel.DefaultValue ( 0 )]
    [Documentation ( "LeadGullwing and LeadWrapAround may have a notch or a hole that should be considered by image processing. " +
                  "In this case, the 'Notch Width' attribute can be used to specify the approximate width of the notch." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public double NotchWidth
    {
      get { return _fieldNotchWidth; }

      set
      {
        // Zero is both the initial value and the DefaultValue, so assigning 0 to an instance that
        // has not been changed makes no remote call.
        if ( _fieldNotchWidth.Equals ( value ) )
        {
          return;
        }

        // Each change runs in its own transaction.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                // While the service is down and the session is not initializing, attempts are
                // spent only on liveness checks.
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // Updates the notch width on the service.
                  GetChannel().set_NotchWidth_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The previous notch width is recorded for undo.
                  RollbackManager.Set ( _fieldNotchWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_NotchWidth, this );
                  // Assigned after the service call has succeeded.
                  _fieldNotchWidth = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown.
                Logger.DoLog ( "LeadWraparound:double NotchWidth: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the notch width change.
          scope.Commit();
        }

      }

    }
    /// <summary>
    /// Get/Set the "FeatureIsBright" attribute of the "LeadWraparound" object.
    /// </summary>
    [System.ComponentModel.DefaultValue ( true )]
    [Documentation ( "Specifies if lead is brighter than background (contrast). Default direction of the contrast, true means bright." )]
    [Model ( true )]
    [PropertyStereoType ( PropertyType.Primitive )]
    public Boolean FeatureIsBright
    {
      get { return _fieldFeatureIsBright; }

      set
      {
        // Only a real flip from true to false, or from false to true, reaches the service.
        if ( _fieldFeatureIsBright.Equals ( value ) )
        {
          return;
        }

        // Each flip runs in its own transaction.
        using ( var scope = new TransactionScope ( SessionInstance ) )
        {
          lock ( LockObject )
          {
            for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
            {
              try
              {
                if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
                {
                  ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
                }
                else
                {
                  // Sends the new contrast flag to the service.
                  GetChannel().set_FeatureIsBright_Long ( OID_Long, ParentId_Long, ServerObjectId, value );
                  // The old flag is recorded for undo.
                  RollbackManager.Set ( _fieldFeatureIsBright, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_FeatureIsBright, this );
                  // Assigned after the service call has succeeded.
                  _fieldFeatureIsBright = value;
                  SessionInstance.IsServiceAlive = true;
                  break;
                }
              }
              catch ( System.ServiceModel.CommunicationException cex )
              {
                // A communication failure is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
              }
              catch ( System.Net.Sockets.SocketException sex )
              {
                // A socket error is retried.
                ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
              }
              catch ( Exception ex )
              {
                // Any other exception is logged and rethrown.
                Logger.DoLog ( "LeadWraparound:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex );
                throw;
              }
            }

          }

          // Commits the flag change.
          scope.Commit();
        }

      }

    }
    #endregion public properties ----

    #region protected & internal methods ----

    /// <summary>
    /// Association Changed
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      // Tells the service that the association has changed, sending the stored association id as
      // an int. No transaction scope or rollback entry is involved.
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound.OnUpdatedAssociation()" );
      }

      lock ( LockObject )
      {
        // Same retry loop: the helpers advance the counter, and the method returns quietly once
        // the attempts are used up.
        for ( var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
        {
          try
          {
            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing )
            {
              ReliableChannelHelper.ForceCheckAlive ( SessionInstance, ref i );
            }
            else
            {
              // ServerObjectId appears in both the first and third position of this call, and _aid
              // is cast from AssociationId to int.
              GetChannel().AssociationChanged_Int_Long ( ServerObjectId, ParentId_Long, ServerObjectId, ( int ) _aid );
              SessionInstance.IsServiceAlive = true;
              // Returns after the first successful notification to the service.
              return;
            }
          }
          catch ( System.ServiceModel.CommunicationException cex )
          {
            // A communication failure is retried.
            ReliableChannelHelper.HandleCommunicationError ( ref i, cex, SessionInstance );
          }
          catch ( System.Net.Sockets.SocketException sex )
          {
            // A socket error is retried.
            ReliableChannelHelper.HandleCommunicationError ( ref i, sex, SessionInstance );
          }
          catch ( Exception ex )
          {
            // Any other exception is logged and rethrown.
            Logger.DoLog ( "LeadWraparound.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex );
            throw;
          }
        }

      }

    }

    /// <summary>
    /// Every remote call in this class goes through here, fetching the channel by interface name
    /// from the current SessionInstance each time.
    /// </summary>
    private ILeadWraparound GetChannel()
    {
      return SessionManager.GetChannel<ILeadWraparound> ( "ILeadWraparound", SessionInstance );
    }

    /// <summary>
    /// The explicit IProxy implementation returns the raw channel, which gives callers the same
    /// channel these members use.
    /// </summary>
    object ProxyArch.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    /// <summary>
    /// Processes a "create" notification
    /// </summary>
    internal override void ProcessCreateNotification ( NotificationCreateSubObject notificationCreate )
    {
      var nAid = notificationCreate.AID_Int;
      // Handling of create notifications is left entirely to the custom hook.
      OnCustomProcessCreateNotification ( notificationCreate );
    }

    /// <summary>
    /// Processes a "delete" notification
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification ( long nDeleteSubObjectOid )
    {
      // Returns whatever the custom hook reports for the sub-object OID; this class does no
      // deletion of its own.
      return OnCustomProcessDeleteSubObjectNotification ( nDeleteSubObjectOid );
    }

    /// <summary>
    /// Processes an "update" notification
    /// </summary>
    internal override void ProcessUpdateNotification ( NotificationUpdate notificationUpdate )
    {
      // Packets are applied in the order they arrive; the packet's version goes to
      // SetVersionAndUpdate for each property except Color.
      foreach ( NotificationUpdatePacket packet in notificationUpdate.Packets )
      {
        // The packet version is read once and passed on with each versioned property update.
        int nVersion = packet.Version;
        switch ( ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId ) packet.PropertyId_Int )
        {
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Color:
          {
            // Color is taken from the packet's ColorValue and assigned directly, without passing
            // the version through SetVersionAndUpdate.
            _fieldColor = packet.ColorValue;
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Reflectivity:
          {
            // NewValue is unboxed with an exact cast. A boxed value of a different type, such as a
            // long for this int, throws InvalidCastException and stops processing of the remaining
            // packets.
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Reflectivity, nVersion, ref _fieldReflectivity, ( int ) packet.NewValue );
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolX:
          {
            // The double casts below need a boxed double; a boxed int would throw on unboxing.
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolX, nVersion, ref _fieldSizeTolX, ( double ) packet.NewValue );
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolY:
          {
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolY, nVersion, ref _fieldSizeTolY, ( double ) packet.NewValue );
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Width:
          {
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Width, nVersion, ref _fieldWidth, ( double ) packet.NewValue );
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Length:
          {
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Length, nVersion, ref _fieldLength, ( double ) packet.NewValue );
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_NotchWidth:
          {
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_NotchWidth, nVersion, ref _fieldNotchWidth, ( double ) packet.NewValue );
          }
          break;
          case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_FeatureIsBright:
          {
            // The flag is unboxed as Boolean and applied with its version, like the numeric
            // properties.
            SetVersionAndUpdate ( Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_FeatureIsBright, nVersion, ref _fieldFeatureIsBright, ( Boolean ) packet.NewValue );
          }
          break;
          default:
          {
            // Property ids not handled by this class go to the custom hook, so such ids never
            // throw here.
            OnCustomProcessUpdateNotification ( packet );
          }
          break;
        }
      }


    }

    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override IObject FindObject(int nOid)
    {
      // Widening int to long keeps the value exactly, including negative OIDs.
      return FindObject((long)nOid);
    }
    /// <summary>
    /// Looks up an object by OID, starting with this instance itself and then using the base hook.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      IObject foundObject = null;
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound[{1}]:FindObject({0})", nOid, OID_Long );
      }

      try
      {
        // The result is assigned before return, so the finally block below can see it.
        foundObject = InternalFindObject(nOid);
        return foundObject;
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.FindObject(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
      finally
      {
        // The finally block runs on success and on failure. After an exception, foundObject is
        // still null, so a "did not find" line follows the error log.
        if ( foundObject != null )
        {
          Logger.DoLog ( "LeadWraparound[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long );
        }
        else
        {
          Logger.DoLog ( "LeadWraparound[{1}].FindObject({0}) did not find Object", nOid, OID_Long );
        }
      }


    }



    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override IObject FindObjectDeep(int nOid)
    {
      // Widening to long keeps the value exactly.
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      // Same pattern as FindObject, but it calls the deep internal search.
      IObject foundObject = null;
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound[{1}]:FindObjectDeep({0})", nOid, OID_Long );
      }

      try
      {
        // Matches this instance's OID first, then uses the deep hook.
        foundObject = InternalFindObjectDeep(nOid);
        return foundObject;
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
      finally
      {
        // These result lines are logged whether or not debug logging is on.
        if ( foundObject != null )
        {
          Logger.DoLog ( "LeadWraparound[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long );
        }
        else
        {
          Logger.DoLog ( "LeadWraparound[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long );
        }
      }


    }



    /// <summary>
    /// Returns the child server objects of the current tree having the proper state property
    /// </summary>
    public override void GetChildServerObjects ( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects )
    {
      // The check comes before the try block because the finally block reads
      // dictServerObjects.Count, which would otherwise throw while handling the original failure.
      if ( dictServerObjects == null )
      {
        throw new ArgumentNullException ( "dictServerObjects" );
      }

      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long );
      }

      try
      {
        // Collects into the caller's dictionary, which therefore may already hold entries from
        // other objects.
        InternalGetChildServerObjects ( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
      finally
      {
        // Count covers the whole dictionary, including entries that were there before this call,
        // not only the ones added here.
        Logger.DoLog ( "LeadWraparound[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count );
      }




    }


    /// <summary>
    /// Returns the sub-objects of the current tree
    /// </summary>
    public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
     {
      // A null list is rejected before the internal method tries to add this instance to it.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }

      try
      {
        // Appends this instance and then whatever the hook contributes, in that order.
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadWraparound.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }


    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Widening keeps the server object id exactly.
      return FindServerObject((long)nServerObjectId);
    }
    /// <summary>
    /// Unlike FindObject, this looks up by server object id, and the internal method does not
    /// compare it with this instance's own OID.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      IObject foundObject = null;
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound[{1}]:FindServerObject({0})", nServerObjectId, OID_Long );
      }

      try
      {
        // Delegates entirely to the base hook through InternalFindServerObject.
        foundObject = InternalFindServerObject(nServerObjectId);
        return foundObject;
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
      finally
      {
        if ( foundObject != null )
        {
          Logger.DoLog ( "LeadWraparound[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long );
        }
        else
        {
          Logger.DoLog ( "LeadWraparound[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long );
        }
      }


    }

    /// <summary>
    /// Checks if the specified object is referenced by the current object
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override Boolean IsReferencedInHierarchy(int nOid)
    {
      // Widening keeps the OID exactly.
      return IsReferencedInHierarchy((long)nOid);
    }
    public override Boolean IsReferencedInHierarchy(long nOid)
    {
      // Starts false, so if the internal check throws, the finally block logs false before the
      // exception is rethrown.
      bool bIsReferenced = false;
      if ( Logger.IsDebugEnabled )
      {
        Logger.DoLog ( "Starting LeadWraparound[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long );
      }

      try
      {
        // Returns true at once when nOid is this instance's own OID.
        bIsReferenced = InternalIsReferencedInHierarchy(nOid);
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
      finally
      {
        // The result line is logged on every call, whatever the debug setting.
        Logger.DoLog ( "LeadWraparound[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long );
      }

      return bIsReferenced;
    }






    #endregion protected & internal methods ----

    #region IUndo Support
    /// <summary>
    /// Restores one property from the first entry of the undo operation. Only the local field
    /// changes; neither the service nor the rollback manager is called.
    /// </summary>
    void ProxyArch.Interfaces.IUndo.Undo ( UndoOperation operation )
    {
      // Only index 0 is read, so any further entries in the operation are not applied here.
      UndoProperty property = operation [ 0 ];

      var nPropertyId = property.Id;
      var originalValue =  property.Value;


      switch ( (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId )
      {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Color:
        {
          // Logs the current cached value and the recorded value before they are swapped.
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldColor;
          // The recorded value must be a boxed Color; a boxed value of any other type throws on
          // the cast.
          _fieldColor = ( Color ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Reflectivity:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldReflectivity + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldReflectivity;
          // The recorded value is unboxed as int, matching what the Reflectivity setter passed to
          // RollbackManager.Set.
          _fieldReflectivity = ( int ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolX:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldSizeTolX;
          // Unboxed as double, like the other size and tolerance values recorded by their setters.
          _fieldSizeTolX = ( double ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_SizeTolY:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldSizeTolY;
          _fieldSizeTolY = ( double ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Width:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldWidth + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldWidth;
          _fieldWidth = ( double ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_Length:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldLength + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldLength;
          _fieldLength = ( double ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_NotchWidth:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldNotchWidth + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldNotchWidth;
          _fieldNotchWidth = ( double ) originalValue;
          originalValue = temp;  
        }
        break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LeadWraparound_FeatureIsBright:
        {
          Logger.DoLog ( "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId + "] Value ] [" + _fieldFeatureIsBright + "] Orig Value = [" + originalValue + "].", "Undo" ); object temp = _fieldFeatureIsBright;
          // Unboxed as Boolean, matching the value the FeatureIsBright setter recorded.
          _fieldFeatureIsBright = ( Boolean ) originalValue;
          originalValue = temp;  
        }
        break;
        default:
        {
          // Property ids this class does not know go to the custom undo hook.
          originalValue = OnCustomUndo ( (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)nPropertyId, originalValue );
        }
        break;
      }
    }
    #endregion IUndo Support

    #region private methods ----

    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override IObject InternalFindObject(int nOid)
    {
      // Widening keeps the OID exactly.
      return InternalFindObject((long)nOid);
    }
    public override IObject InternalFindObject(long nOid)
    {
      try
      {
        // A matching OID returns this instance without consulting the hook.
        if ( OID_Long == nOid )
        {
          return this;
        }

        // For any other OID, the result comes from the base hook, which may be null.
        return OnInternalFindObject(nOid);
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
    }



    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      // Widening keeps the OID exactly.
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      try
      {
        // Checking its own OID first means the deep search finds this instance before it searches
        // any children.
        if ( OID_Long == nOid )
        {
          return this;
        }

        // Falls back to the deep hook for any other OID.
        return OnInternalFindObjectDeep(nOid);
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
    }






    /// <summary>
    /// Finds a child proxy object based on the OID
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      // Widening keeps the id exactly.
      return InternalFindServerObject((long)nServerObjectId);
    }
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      try
      {
        // There is no self-check here; server object ids are matched only by the hook.
        return OnInternalFindServerObject(nServerObjectId);
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
    }



    /// <summary>
    /// Returns the child server objects of the current tree having the proper state property
    /// </summary>
    public override void InternalGetChildServerObjects ( bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects )
    {
      try
      {
        // The level is incremented on the local copy before the hook runs. A call with 0 passes 1
        // to the hook, and the caller's variable stays 0.
        nHierarchyLevel++;
        // The hook adds entries to the caller's dictionary at the incremented level.
        OnInternalGetChildServerObjects ( bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects );
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }




    }


    /// <summary>
    /// Returns the sub-objects of the current tree having the proper state property
    /// </summary>
    public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
    {
      try
      {
        // This instance is added before its sub-objects, so it comes first in the list and its
        // descendants follow.
        childObjects.Add(this);

        // The hook appends any further sub-objects after this instance.
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("LeadWraparound.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }


    /// <summary>
    /// Checks if the specified object is referenced by the current object
    /// </summary>
    [Obsolete ( "Please use the new overloaded method which uses OID of type long." )]
    public override Boolean InternalIsReferencedInHierarchy(int nOid)
    {
      // Widening keeps the OID exactly.
      return InternalIsReferencedInHierarchy((long)nOid);
    }
    public override Boolean InternalIsReferencedInHierarchy(long nOid)
    {
      try
      {
        // An object counts as referenced in its own hierarchy, so its own OID returns true.
        if ( OID_Long == nOid )
        {
          return true;
        }

        // Other OIDs are answered by the base hook.
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch ( Exception ex )
      {
        Logger.DoLog ( "LeadWraparound.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex );
        throw;
      }
    }





    #endregion private methods ----

  }


  // Turn back on "field XXX is never assigned to"
#pragma warning restore 0649

}
