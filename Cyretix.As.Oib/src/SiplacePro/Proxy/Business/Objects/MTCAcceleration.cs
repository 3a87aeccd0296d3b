using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
// AID Model Links
using Cyretix.As.Oib.SiplacePro.Proxy.Business;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
// SequenceId: 8918
// <NoPage>
// <Area>Highlevel Business Objects</Area>
// <SubArea>Business Objects</SubArea>
// <Stereotype>System</Stereotype>
/// <summary>Settings for acceleration factors of the MTC movements.</summary>
[Serializable()]
public sealed class MTCAcceleration: Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
{
  private double _fieldMaxCarrierYAccel = ((double)(1.5));
  private double _fieldMaxCarrierZAccel = ((double)(0.8));

  // SequenceId: 1309
  [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MTCAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
  /// <summary>Constructor to create a new instance of the MTCAcceleration object.</summary>
  /// <param name="dMaxCarrierYAccel">Initialization value for MaxCarrierYAccel. [optional]</param>
  /// <param name="dMaxCarrierZAccel">Initialization value for MaxCarrierZAccel. [optional]</param>
  public MTCAcceleration(Double? dMaxCarrierYAccel, Double? dMaxCarrierZAccel)
  {
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration(dMaxCarrierYAccel,dMaxCarrierZAccel)");

    // The whole create runs inside one session transaction. Commit is reached only when the loop
    // ends without an exception. Because of the outer lock, creates from other threads through the
    // obsolete overload run one at a time.
    using ( var ts = new TransactionScope (SessionInstance) )
    {
      int i = 0;
      lock(LockObject)
      {
        // The retry counter is never incremented in this loop. It changes only through the ref
        // argument passed to ReliableChannelHelper, so every retry path has to go through those
        // helpers or the loop never ends. If the attempts run out, the loop simply ends without
        // throwing, and the commit below still runs.
        while(i < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {

            // Carry over initialization variables
        
            if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
        
            // A fresh data contract object carries the initial values to the service. A null
            // argument leaves that field at the contract's own default instead of sending a value.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration();

            if(dMaxCarrierYAccel.HasValue)
              data.MaxCarrierYAccel = dMaxCarrierYAccel.Value;

            if(dMaxCarrierZAccel.HasValue)
              data.MaxCarrierZAccel = dMaxCarrierZAccel.Value;

            // The service creates the object and returns its data, and LoadData takes the OID and
            // field values from that reply. A failure here is retried only for communication and
            // socket errors.
            LoadData(GetChannel().CreateWithInitialData(data));

            // The service is marked alive only after a successful round trip, so the next call
            // skips the forced alive check.
            SessionInstance.IsServiceAlive = true;
            break;
          }
          catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
          catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
          catch(Exception x)
          {
            // Any exception other than a communication or socket error is logged and rethrown at
            // once, with no retry. The transaction is then disposed without a commit.
            Logger.DoLog("MTCAcceleration(double? dMaxCarrierYAccel,double? dMaxCarrierZAccel): Got exception!", Logger.LogLevel.Error, x);
            throw;
          }
        }
      }
      ts.Commit();
    }
  }

  // SequenceId: 10346
  /// <summary>Constructor to create a new instance of the MTCAcceleration object.</summary>
  /// <param name="dMaxCarrierYAccel">Initialization value for MaxCarrierYAccel. [optional]</param>
  /// <param name="dMaxCarrierZAccel">Initialization value for MaxCarrierZAccel. [optional]</param>
  /// <param name="session">As.Oib.SiplacePro.Proxy.Architecture.Objects.Session. The session object.</param>
  public MTCAcceleration(Double? dMaxCarrierYAccel, Double? dMaxCarrierZAccel,  Session session) : base ( session )
  {
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration(dMaxCarrierYAccel,dMaxCarrierZAccel)");

    // This overload runs the same sequence as the obsolete one but without taking LockObject.
    // Callers that share the object across threads must serialize access themselves.
    using ( var ts = new TransactionScope (SessionInstance) )
    {
      int i = 0;
      while(i < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {

          // Carry over initialization variables
        
          if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
        
          Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration();

          if(dMaxCarrierYAccel.HasValue)
            data.MaxCarrierYAccel = dMaxCarrierYAccel.Value;

          if(dMaxCarrierZAccel.HasValue)
            data.MaxCarrierZAccel = dMaxCarrierZAccel.Value;

          LoadData(GetChannel().CreateWithInitialData(data));

          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
        catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
        catch(Exception x)
        {
          Logger.DoLog("MTCAcceleration(double? dMaxCarrierYAccel,double? dMaxCarrierZAccel, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, x);
          throw;
        }
      }
      // This line is reached after a successful create or after the attempts run out. Only an
      // exception skips it.
      ts.Commit();
    }
  }

  // SequenceId: 9295
  void IDeserializationCallback.OnDeserialization(object sender)
  {
    // Set the session on the object
    SetSessionInstance(Session.InitializingSessionForDeserialization);
    
    // The session must be set before this check, because the static cache belongs to the session.
    // Only resource objects are registered again under their OID.
    if(_session != null && IsResourceObject == true)
      _session.ObjectCache.AddStaticNonServer(OID_Long, this);
    
    // Set parents and parent IDs
    SetParentsAfterDeserialization();
  }

  // SequenceId: 1292
  [Obsolete("This constructor only works when connecting to one SPI adapter. Please use MTCAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
  /// <summary>Constructor to create a new instance of the MTCAcceleration object.</summary>
  public MTCAcceleration()
  {
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration()");


    // Unlike the valued constructors, this parameterless create does not open a transaction. It
    // just asks the service for an object holding its defaults.
    int i = 0;
    lock(LockObject)
    {
      while(i < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
          LoadData(GetChannel().Create());

          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
        catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
        catch(Exception x)
        {
          Logger.DoLog("MTCAcceleration(): Got exception!", Logger.LogLevel.Error, x);
          throw;
        }
      }
    }
  }

  // SequenceId: 10328
  /// <summary>Constructor to create a new instance of the MTCAcceleration object.</summary>
  /// <param name="session">As.Oib.SiplacePro.Proxy.Architecture.Objects.Session. The session object.</param>
  public MTCAcceleration(Session session) : base ( session )
  {
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration()");


    int i = 0;
    lock(LockObject)
    {
      while(i < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
          LoadData(GetChannel().Create());

          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
        catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
        catch(Exception x)
        {
          Logger.DoLog("MTCAcceleration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, x);
          throw;
        }
      }
    }
  }

  // SequenceId: 1234
  internal MTCAcceleration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration data,
    IObject parent, Session session) : base ( session )
  {
    // Here the parent is attached before the data is loaded, so the parent id is already known
    // when LoadData registers the object in the caches.
    SetParent(parent, true, true);
    LoadData(data);

    AddToServerObjectSubObjectCache(parent);
  }

  // SequenceId: 10269
  internal MTCAcceleration(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration data,
    IObject parent, AssociationId aid, Session session) : base ( session )
  {
    // The second flag differs from the constructor without an association id. The association id
    // is stored only after LoadData, so loading cannot depend on it.
    SetParent(parent, false, true);
    LoadData(data);
    _aid = aid;

    AddToServerObjectSubObjectCache(parent);
  }

  // SequenceId: 1235
  internal MTCAcceleration(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base ( session, notificationCreate )
  {
    // The object is built from a server notification rather than a channel call. It counts as
    // loaded only after the optional update packets have been applied, so readers never see it
    // half filled.
    SetParent(parent, false, true);
    UpdateObjectType(ObjectType.MTCAcceleration);

    if(notificationCreate.NotificationUpdate != null)
      ProcessUpdateNotification(notificationCreate.NotificationUpdate);

    IsLoaded = true;

    AddToServerObjectSubObjectCache(parent);
  }

  // SequenceId: 10270
  internal MTCAcceleration(IObject parent, AssociationId aid, Session session) : base ( session )
  {
    // There is no data to load. The fields keep their initializer values of 1.5 and 0.8 until an
    // update notification or Reload replaces them.
    SetParent(parent, false, true);
    UpdateObjectType(ObjectType.MTCAcceleration);
    _aid = aid;
    IsLoaded = true;

    AddToServerObjectSubObjectCache(parent);
  }

  // SequenceId: 1245
  /// <summary>Load the _Obj from Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase.</summary>
  /// <param name="data">Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase. The _data to load in the object.</param>
  internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
  {
    // Data of any other contract type is ignored without an error, and the object stays as it was.
    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration _data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration;
    
    if(_data != null)
      LoadData(_data);
  }

  // SequenceId: 1708
  internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MTCAcceleration data)
  {
    lock (LockObject)
    {
      // A resource object that is already loaded is never overwritten, so reloads and
      // notifications carrying full data leave it unchanged.
      if (IsLoaded && IsResourceObject)
      {
        return;
      }
      Logger.DoLog("Loading MTCAcceleration with OID: {0}", data.OID_Long);
      // IsLoaded stays false while the fields are replaced and is set again only at the end of the
      // load. If the load throws partway, it stays false.
      IsLoaded = false;

      //Map the old OID to the new OID, do not remove for resubscription to work
      if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
        data.OID_Long= SessionInstance.MapOids[data.OID_Long];
        
      // The OID must be final before the cache calls below, which key on OID_Long. A negative
      // temporary OID that the session has already mapped is swapped for its mapped value first.
      SetOid(data.OID_Long);

      base.LoadData(data);

      // Add new instance to new instance cache
      SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

      //Obtain the _data
      _fieldMaxCarrierYAccel = data.MaxCarrierYAccel;
      // Values are copied as sent, with no check against RangeValue. A server value outside 0.1 to
      // 1.5 or 0.1 to 0.8 is accepted here.
      _fieldMaxCarrierZAccel = data.MaxCarrierZAccel;

      if (IsResourceObject)
      {
        // Add 'this' instance to static cache
        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
      }
      //update the object type for this instance
      UpdateObjectType(ObjectType.MTCAcceleration);

      // The completion hook runs before IsLoaded becomes true, so code in the hook still sees the
      // object as not loaded.
      OnLoadDataComplete(data);
      IsLoaded = true;
    }
  }

  // SequenceId: 1855
  /// <summary>Reload the object from the server.</summary>
  public override void Reload()
  {
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration.Reload()");


    int i = 0;
    lock(LockObject)
    {
      while(i < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }

          // The reload is addressed by OID, parent id and server object id together, so all three
          // must already be set.
          var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
          LoadData(data);

          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
        catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
        catch(Exception x)
        {
          Logger.DoLog("MTCAcceleration.Reload(): Got exception!", Logger.LogLevel.Error, x);
          throw;
        }
      }
    }
  }

  // SequenceId: 8920
  /// <summary>Describes the rate at which levels in a matrix tray changer move horizontally to facilitate component pick up.</summary>
  [PropertyStereoType((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive))]
  [DefaultValue(((double)(1.5)))]
  [RangeValue(((double)(0.1)), ((double)(1.5)))]
  [Model(true)]
  [Documentation("Describes the rate at which levels in a matrix tray changer move horizontally to facilitate component pick up.")]
  public double MaxCarrierYAccel
  {
    get
    {
      return _fieldMaxCarrierYAccel;
    }
    set
    {
      // Equals skips the server round trip and the undo entry when nothing changes. Unlike ==,
      // double.Equals treats NaN as equal to NaN, so setting NaN twice also does nothing.
      if(_fieldMaxCarrierYAccel.Equals(value) == true)
        return;
      using ( var ts = new TransactionScope (SessionInstance) )
      {
        int i = 0;
        lock(LockObject)
        {
          while(i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }

              // The order matters. The service is updated first, then the old value is recorded
              // for rollback, and only then is the field changed. If the server call throws,
              // neither the undo log nor the local value changes.
              GetChannel().set_MaxCarrierYAccel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
              RollbackManager.Set(_fieldMaxCarrierYAccel, PropertyId.MTCAcceleration_MaxCarrierYAccel, this);
              _fieldMaxCarrierYAccel = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
            catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
            catch(Exception x)
            {
              Logger.DoLog("MTCAcceleration:double MaxCarrierYAccel: Got exception!", Logger.LogLevel.Error, x);
              throw;
            }
          }
        }
        // Commit closes the transaction that the rollback entry above was recorded in.
        ts.Commit();
      }
    }
  }

  // SequenceId: 10707
  /// <summary>Describes the rate at which levels in a matrix tray changer move vertically to facilitate component pick up.</summary>
  [PropertyStereoType((global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive))]
  [DefaultValue(((double)(0.8)))]
  [RangeValue(((double)(0.1)), ((double)(0.8)))]
  [Model(true)]
  [Documentation("Describes the rate at which levels in a matrix tray changer move vertically to facilitate component pick up.")]
  public double MaxCarrierZAccel
  {
    get
    {
      return _fieldMaxCarrierZAccel;
    }
    set
    {
      if(_fieldMaxCarrierZAccel.Equals(value) == true)
        return;
      using ( var ts = new TransactionScope (SessionInstance) )
      {
        int i = 0;
        lock(LockObject)
        {
          while(i < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }

              // Same order as MaxCarrierYAccel: server first, then the rollback record with the
              // old value, then the field.
              GetChannel().set_MaxCarrierZAccel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
              RollbackManager.Set(_fieldMaxCarrierZAccel, PropertyId.MTCAcceleration_MaxCarrierZAccel, this);
              _fieldMaxCarrierZAccel = value;
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
            catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
            catch(Exception x)
            {
              Logger.DoLog("MTCAcceleration:double MaxCarrierZAccel: Got exception!", Logger.LogLevel.Error, x);
              throw;
            }
          }
        }
        ts.Commit();
      }
    }
  }

  // SequenceId: 1914
  protected override void OnUpdatedAssociation()
  {
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration.OnUpdatedAssociation()");
    

    int i = 0;
    lock(LockObject)
    {
      while(i < SessionInstance.MaxNumberOfRetryAttempts)
      {
        try
        {
          if ( !SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing ) { ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); continue; }
          // The association id is an enum cast to int for the wire call. ServerObjectId is passed
          // as both the first and the third argument.
          GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
          SessionInstance.IsServiceAlive = true;
          break;
        }
        catch(CommunicationException cx){ ReliableChannelHelper.HandleCommunicationError(ref i, cx, SessionInstance); }
        catch(System.Net.Sockets.SocketException sx){ ReliableChannelHelper.HandleCommunicationError(ref i, sx, SessionInstance); }
        catch(Exception x)
        {
          Logger.DoLog("MTCAcceleration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, x);
          throw;
        }
      }
    }
  }

  // SequenceId: 1301
  private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMTCAcceleration GetChannel()
  {
    // A channel is looked up for every call rather than cached, so each retry uses whatever
    // channel the session currently holds for this contract name.
    return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMTCAcceleration>("IMTCAcceleration", SessionInstance);
  }
  object IProxy.GetProxy()
  {
    return GetChannel();
  }

  // SequenceId: 9664
  /// <summary>Process the create notification of the current object.</summary>
  /// <param name="notificationCreate">Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject. The create notification received from the server.</param>
  internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
  {
    OnCustomProcessCreateNotification(notificationCreate);
  }

  // SequenceId: 9747
  /// <summary>Process the delete notification for one of the current object's sub objects.</summary>
  /// <param name="nDeleteSubObjectOid">Int64. The OID of the sub object to be deleted.</param>
  internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
  {
    bool ret = false;
   
    // No subobjects to delete
    ret = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    return ret;
  }

  // SequenceId: 9806
  /// <summary>Process the update notification of the current object.</summary>
  /// <param name="notificationUpdate">Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate. The update notification received from the server.</param>
  internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
  {
    // Packets are applied in order. When two packets carry the same property, SetVersionAndUpdate
    // decides by version which value stays.
    foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
    {
      Int32 version = packet.Version;
      
      switch((PropertyId)packet.PropertyId_Int)
      {
        case PropertyId.MTCAcceleration_MaxCarrierYAccel:
          // NewValue must be a boxed double. Unboxing a boxed value of any other numeric type with
          // this cast throws InvalidCastException.
          SetVersionAndUpdate<double>(PropertyId.MTCAcceleration_MaxCarrierYAccel, version, ref _fieldMaxCarrierYAccel, (double)packet.NewValue);
          break;
        case PropertyId.MTCAcceleration_MaxCarrierZAccel:
          SetVersionAndUpdate<double>(PropertyId.MTCAcceleration_MaxCarrierZAccel, version, ref _fieldMaxCarrierZAccel, (double)packet.NewValue);
          break;
        default:
          // Property ids this class does not know go to the custom hook instead of being dropped.
          OnCustomProcessUpdateNotification((NotificationUpdatePacket)packet);
          break;
      }
    }
  }

  // SequenceId: 10089
  /// <summary>Finds object by its OID (searching in recursively nested objects).</summary>
  /// <param name="nOid">Int32. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override IObject FindObject(int nOid)
  {
    // call overloaded method
    return FindObject((long)nOid);
  }

  /// <summary>Finds object by its OID (searching in recursively nested objects).</summary>
  /// <param name="nOid">Int64. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  public override IObject FindObject(long nOid)
  {
    // res stays null if the search throws, so the finally block then logs that nothing was found
    // before the exception propagates.
    IObject res = null;
    
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration[{1}]:FindObject({0})", nOid, OID_Long);

    try
    {
      res = InternalFindObject(nOid);
      return res;
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.FindObject(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
    finally
    {
      if(res != null)
        Logger.DoLog("MTCAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, res.GetType().Name, OID_Long);
      else
        Logger.DoLog("MTCAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
    }
  }

  // SequenceId: 10090
  /// <summary>Finds object by its OID (searching in recursively nested objects).</summary>
  /// <param name="nOid">Int32. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override IObject FindObjectDeep(int nOid)
  {
    // call overloaded method
    return FindObjectDeep((long)nOid);
  }

  /// <summary>Finds object by its OID (searching recursively in contained objects).</summary>
  /// <param name="nOid">Int64. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  public override IObject FindObjectDeep(long nOid)
  {
    IObject res = null;
    
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration[{1}]:FindObjectDeep({0})", nOid, OID_Long);

    try
    {
      res = InternalFindObjectDeep(nOid);
      return res;
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
    finally
    {
      if(res != null)
        Logger.DoLog("MTCAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, res.GetType().Name, OID_Long);
      else
        Logger.DoLog("MTCAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
    }
  }

  // SequenceId: 10091
  /// <summary>Recursively get all loaded child server object in a dictionary with hierarchy level information.</summary>
  /// <param name="bOnlyIncludeLoaded">Boolean. True to only include loaded objects, False to force loading  of new objects.</param>
  /// <param name="nHierarchyLevel">Int32. Number of hierarchy levels from the initial object.</param>
  /// <param name="dictServerObjects">Dictionary(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32). Dictionary containing the locked server objects.</param>
  public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
  {
    // The null check sits outside the try because the finally block reads dictServerObjects.Count.
    if(dictServerObjects == null)
      throw new ArgumentNullException("dictServerObjects");

    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

    try
    {
      InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
    finally
    {
      Logger.DoLog("MTCAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
    }
  }

  // SequenceId: 10092
  /// <summary>Recursively get all loaded child sub objects.</summary>
  /// <param name="childObjects">List(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject). List of loaded sub objects.</param>
  public override void GetChildSubObjects(List<IObject> childObjects)
  {
    if(childObjects == null)
      throw new ArgumentNullException("childObjects");
    
    try
    {
        InternalGetChildSubObjects(childObjects);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }

  // SequenceId: 10093
  /// <summary>Finds a server object in the direct child server objects collection by its Server Object ID.</summary>
  /// <param name="nServerObjectId">Int32. The Server Object ID.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The found object.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override IObject FindServerObject(int nServerObjectId)
  {
    // call overloaded method
    return FindServerObject((long)nServerObjectId);
  }

  /// <summary>Finds a server object in the direct child server objects collection by its Server Object ID.</summary>
  /// <param name="nServerObjectId">Int64. The Server Object ID.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The found object.</returns>
  public override IObject FindServerObject(long nServerObjectId)
  {
    IObject res = null;
    
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

    try
    {
      res = InternalFindServerObject(nServerObjectId);
      return res;
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.FindServerObject(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
    finally
    {
      if(res != null)
        Logger.DoLog("MTCAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, res.GetType().Name, OID_Long);
      else
        Logger.DoLog("MTCAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
    }
  }

  // SequenceId: 10094
  /// <summary>Find out if the passed OID is referenced in the OID hierarchy.</summary>
  /// <param name="nOid">Int32. The OID to find.</param>
  /// <returns>Boolean. True if OID is found.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override Boolean IsReferencedInHierarchy(int nOid)
  {
    // call overloaded method
    return IsReferencedInHierarchy((long)nOid);
  }

  /// <summary>Find out if the passed OID is referenced in the OID hierarchy.</summary>
  /// <param name="nOid">Int64. The OID to find.</param>
  /// <returns>Boolean. True if OID is found.</returns>
  public override Boolean IsReferencedInHierarchy(long nOid)
  {
    Boolean res = false;
    
    if(Logger.IsDebugEnabled) Logger.DoLog("Starting MTCAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

    try
    {
      res = InternalIsReferencedInHierarchy(nOid);
      return res;
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
    finally
    {
      Logger.DoLog("MTCAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, res, OID_Long);
    }
  }

  // SequenceId: 10095
  /// <summary>Undo Object.</summary>
  /// <param name="operation">Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation. The Operation to be undone.</param>
  void IUndo.Undo(UndoOperation operation)
  {
    // Only the first property of the operation is undone. The field is restored from the recorded
    // value without contacting the server.
    UndoProperty undoProp = operation[0];
    PropertyId id = undoProp.Id;
    object value = undoProp.Value;
    
    switch(id)
    { 
      case PropertyId.MTCAcceleration_MaxCarrierYAccel:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMaxCarrierYAccel.ToString() + "] Orig Value = [" + value + "].", "Undo");
        // The current value is swapped with the recorded one, so a later redo could restore it.
        // For example, undoing a change from 1.5 to 1.0 puts 1.5 back and leaves 1.0 in value.
        object _tmpMaxCarrierYAccel = _fieldMaxCarrierYAccel;
        // The recorded value must be a boxed double, as RollbackManager.Set stored it, or this
        // cast throws.
        _fieldMaxCarrierYAccel = (double)value;
        value = _tmpMaxCarrierYAccel;
        break;
      case PropertyId.MTCAcceleration_MaxCarrierZAccel:
        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMaxCarrierZAccel.ToString() + "] Orig Value = [" + value + "].", "Undo");
        object _tmpMaxCarrierZAccel = _fieldMaxCarrierZAccel;
        _fieldMaxCarrierZAccel = (double)value;
        value = _tmpMaxCarrierZAccel;
        break;

      default:
        value = OnCustomUndo(id, value);
        break;
    }
  }
   
  // SequenceId: 10096
  /// <summary>Finds object by its OID (searching in recursively nested objects).</summary>
  /// <param name="nOid">Int32. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override IObject InternalFindObject(int nOid)
  {
    // call overloaded method
    return InternalFindObject((long)nOid);
  }

  /// <summary>Finds object by its OID (searching in recursively nested objects).</summary>
  /// <param name="nOid">Int64. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  public override IObject InternalFindObject(long nOid)
  {
    try
    {
      // The object matches itself first. Only on a miss is the search passed to the hook.
      if(OID_Long == nOid)
        return this;
      return OnInternalFindObject(nOid);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }

  // SequenceId: 10097
  /// <summary>Finds object by its OID (searching recursively in contained objects).</summary>
  /// <param name="nOid">Int32. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override IObject InternalFindObjectDeep(int nOid)
  {
    // call overloaded method
    return InternalFindObjectDeep((long)nOid);
  }

  /// <summary>Finds object by its OID (searching recursively in contained objects).</summary>
  /// <param name="nOid">Int64. The OID to find.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The object found.</returns>
  public override IObject InternalFindObjectDeep(long nOid)
  {
    try
    {
      if(OID_Long == nOid)
        return this;
      return OnInternalFindObjectDeep(nOid);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }

  // SequenceId: 10098
  /// <summary>Finds a server object in the direct child server objects collection by its Server Object ID.</summary>
  /// <param name="nServerObjectId">Int32. The Server Object ID.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The found object.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override IObject InternalFindServerObject(int nServerObjectId)
  {
    // call overloaded method
    return InternalFindServerObject((long)nServerObjectId);
  }

  /// <summary>Finds a server object in the direct child server objects collection by its Server Object ID.</summary>
  /// <param name="nServerObjectId">Int64. The Server Object ID.</param>
  /// <returns>Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject. The found object.</returns>
  public override IObject InternalFindServerObject(long nServerObjectId)
  {
    try
    {
      return OnInternalFindServerObject(nServerObjectId);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }

  // SequenceId: 10099
  /// <summary>Recursively get child server objects.</summary>
  /// <param name="bOnlyIncludeLoaded">Boolean. True to only include loaded objects, False to force loading  of new objects.</param>
  /// <param name="nHierarchyLevel">Int32. Number of hierarchy levels from the initial object.</param>
  /// <param name="dictServerObjects">Dictionary(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32). Dictionary containing the locked server objects.</param>
  public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
  {
    try
    {
      // The level is raised before it is passed on. A call with level 0 reports children at level
      // 1.
      nHierarchyLevel ++;
      
      OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }

  // SequenceId: 10100
  /// <summary>Recursively get child sub objects.</summary>
  /// <param name="childObjects">List(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject). List containing the found objects.</param>
  public override void InternalGetChildSubObjects(List<IObject> childObjects)
  {
    try
    {
      // This object is added before its sub objects, so the list is in parent-first order.
      childObjects.Add(this);
      
      OnInternalGetChildSubObjects(childObjects);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }

  // SequenceId: 10101
  /// <summary>Find out if the passed OID is referenced in the OID hierarchy.</summary>
  /// <param name="nOid">Int32. The OID to find.</param>
  /// <returns>Boolean. True if OID is found.</returns>
  [Obsolete("Please use the new overloaded method which uses OID of type long.")]
  public override Boolean InternalIsReferencedInHierarchy(int nOid)
  {
    // call overloaded method
    return InternalIsReferencedInHierarchy((long)nOid);
  }

  /// <summary>Find out if the passed OID is referenced in the OID hierarchy.</summary>
  /// <param name="nOid">Int64. The OID to find.</param>
  /// <returns>Boolean. True if OID is found.</returns>
  public override Boolean InternalIsReferencedInHierarchy(long nOid)
  {
    try
    {
      // An OID equal to this object's own OID counts as referenced without asking the hook.
      if(OID_Long == nOid)
        return true;
      return OnInternalIsReferencedInHierarchy(nOid);
    }
    catch(Exception x)
    {
      Logger.DoLog("MTCAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, x);
      throw;
    }
  }
}	// End of class
}	// End of namespace
