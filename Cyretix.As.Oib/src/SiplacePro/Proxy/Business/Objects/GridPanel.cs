/*
 * Keeps a local proxy of a grid panel whose state lives behind a remote service, and routes every
 * read and write that needs the server through a service channel from GetChannel. Each service
 * call sits inside the same guard: it takes LockObject, loops up to the session's retry limit,
 * lets ReliableChannelHelper handle communication and socket failures, and sets
 * SessionInstance.IsServiceAlive on success. Primitive values are kept in private fields, filled
 * by LoadData and served locally. The two references, PanelType and Inkspot, are held as a Coupler
 * OID plus a lazily resolved object. Setters record the old value with RollbackManager so
 * IUndo.Undo can swap it back, server notifications update fields through
 * ProcessUpdateNotification, and the Find and GetChild methods walk the two cached references
 * before deferring to base hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  #region Imports
  // 
  // Commonly used .Net Namespaces, Data Contracts and Attributes
  //
  using System;
  using System.Collections.Generic;
  using System.Runtime.Serialization;
  using System.ServiceModel;
  using System.ServiceModel.Channels;
  using System.ComponentModel;
  using System.Net.Sockets;
  using Cyretix.As.Oib.SiplacePro.Contracts;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
  using Cyretix.As.Oib.SiplacePro.Proxy.Types;
  using Cyretix.As.Oib.Common.Proxy.Logging;
  using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
  using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
  using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
  #endregion

  /// <summary>
  /// A serializable, sealed non-server object, addressed on the service by its own OID together
  /// with ParentId_Long and ServerObjectId. IDeserializationCallback is implemented so the session,
  /// cache entry and parent links can be rebuilt once the object graph has been deserialized.
  /// </summary>
  [Serializable]
  public sealed class GridPanel : NonServerObjectBase, 
                                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, 
                                  Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, 
                                  IDeserializationCallback
  {
    #region Fields

    /// <summary>
    /// Resolved PanelType object, or null when not yet resolved. LoadData sets it to null and
    /// stores only the OID in _fieldPanelTypeId, so the PanelType getter rebuilds it from the cache
    /// or the service on first access.
    /// </summary>
    private GridPanelType _fieldPanelType;
    /// <summary>
    /// Holds the OID of the referenced panel type. It is readonly, so only its content changes,
    /// through SetOID, which LoadData, the PanelType getter and setter, and notification updates
    /// call.
    /// </summary>
    private readonly Coupler _fieldPanelTypeId = new Coupler();
    /// <summary>
    /// Resolved Inkspot object, or null until the Inkspot getter resolves it from _fieldInkspotId.
    /// It works the same way as the PanelType pair.
    /// </summary>
    private FiducialPlacement _fieldInkspot;
    /// <summary>
    /// Holds the OID of the inkspot reference. SetOID(0, ...) is used when the inkspot is cleared.
    /// </summary>
    private readonly Coupler _fieldInkspotId = new Coupler();
    /// <summary>
    /// Local copies of primitive values; getters return these without a service call. They change
    /// only in LoadData, after a successful setter call, in ProcessUpdateNotification and in Undo.
    /// </summary>
    private double _fieldAngle;
    private double _fieldOffsetX;
    private double _fieldOffsetY;
    private bool _fieldOmit;
    private bool _fieldCountAsAssembledPCB;
    private double _fieldOffsetZ;
    #endregion
    
    #region Construction/Finalization
    /// <summary>
    /// This constructor should only be used when session is not used (calling with null), i.e. when using Single Adapter mode and not handling events, etc.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPanel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public GridPanel(Double? dAngle, Double? dOffsetX, Double? dOffsetY, Boolean? bOmit, GridPanelType objPanelType, Boolean? bCountAsAssembledPCB, FiducialPlacement objInkspot, Double? dOffsetZ) 
    { 
      // The guard means the debug message is written only when debug logging is on. The argument
      // text is a literal and is not evaluated with real values.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel(dAngle,dOffsetX,dOffsetY,bOmit,objPanelType==null?0:objPanelType.OID,bCountAsAssembledPCB,objInkspot==null?0:objInkspot.OID,dOffsetZ)");
      }

      // Commit is reached only when the loop ends without an exception escaping. An exception
      // rethrown from the catch below leaves the scope through the using block without Commit.
      using (TransactionScope txscope = new TransactionScope(SessionInstance))
      {
        // Counts attempts for this one operation. It is passed by ref to ForceCheckAlive and
        // HandleCommunicationError, so those helpers decide how it advances, and the while
        // condition stops the loop once it reaches MaxNumberOfRetryAttempts.
        int retryAttempt = 0;
        // All service-backed members of this instance lock the same LockObject, so construction,
        // loading, property writes and lazy reference resolution do not interleave on one
        // instance.
        lock (LockObject)
        {
          while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              // When the service is flagged as down and the session is not initializing, no
              // request is built. The helper checks the connection, and continue re-tests the loop
              // bound with the possibly advanced retry count.
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                continue;
              }
              // A fresh data contract is built on every attempt, so a retried attempt does not
              // carry over partial state from a failed one.
              Contracts.Data.Business.Objects.GridPanel objData = new Contracts.Data.Business.Objects.GridPanel();
              // Only arguments that are not null are copied. A null argument leaves the data
              // contract's own default in place, for example passing null for dAngle sends
              // whatever Angle the new contract already holds.
              if (dAngle != null)
              {
                objData.Angle = (Double)dAngle;
              }
              if (dOffsetX != null)
              {
                objData.OffsetX = (Double)dOffsetX;
              }
              if (dOffsetY != null)
              {
                objData.OffsetY = (Double)dOffsetY;
              }
              if (bOmit != null)
              {
                objData.Omit = (Boolean)bOmit;
              }
              // A reference is sent as two numbers: the referenced object's OID and the OID of its
              // server parent, or 0 when it has no ServerParent.
              if (objPanelType != null)
              {
                objData.PanelType_Long = objPanelType.OID_Long;
                objData.PanelType_ServerOID_Long = objPanelType.ServerParent != null ? objPanelType.ServerParent.OID_Long : 0;
              }
              if (bCountAsAssembledPCB != null)
              {
                objData.CountAsAssembledPCB = (Boolean)bCountAsAssembledPCB;
              }
              if (objInkspot != null)
              {
                objData.Inkspot_Long = objInkspot.OID_Long;
                objData.Inkspot_ServerOID_Long = objInkspot.ServerParent != null ? objInkspot.ServerParent.OID_Long : 0;
              }
              if (dOffsetZ != null)
              {
                objData.OffsetZ = (Double)dOffsetZ;
              }
              // The service creates the object from the initial data and returns its full data,
              // and LoadData copies that into the fields and registers this instance in the
              // session cache. The alive flag is set only after that succeeds.
              LoadData(GetChannel().CreateWithInitialData(objData));
              SessionInstance.IsServiceAlive = true;
              // break rather than return so that execution continues to the txscope.Commit after
              // the lock.
              break;
            }
            catch (CommunicationException ce)
            {
              // Communication and socket failures are handed to the helper with the retry counter,
              // and the loop goes round again. If every attempt fails this way, the loop ends
              // without throwing, so the constructor returns without LoadData having run.
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
            }
            catch (SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("GridPanel(double? dAngle,double? dOffsetX,double? dOffsetY,bool? bOmit,ProxyBiz.GridPanelType objPanelType,bool? bCountAsAssembledPCB,ProxyBiz.FiducialPlacement objInkspot,double? dOffsetZ): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }       
        txscope.Commit();     
      }
    }
    
    /// <summary>
    /// The same creation path as the constructor above, except that base(session) binds the
    /// instance to the given session, so SessionInstance, the channel and the cache all belong to
    /// that session.
    /// </summary>
    public GridPanel(Double? dAngle, Double? dOffsetX, Double? dOffsetY, Boolean? bOmit, GridPanelType objPanelType, Boolean? bCountAsAssembledPCB, FiducialPlacement objInkspot, Double? dOffsetZ, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
 base(session)
    { 
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel(dAngle,dOffsetX,dOffsetY,bOmit,objPanelType==null?0:objPanelType.OID,bCountAsAssembledPCB,objInkspot==null?0:objInkspot.OID,dOffsetZ)");
      }

      using (TransactionScope txscope = new TransactionScope(SessionInstance))
      {
        int retryAttempt = 0;
        lock (LockObject)
        {
          while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                continue;
              }
              Contracts.Data.Business.Objects.GridPanel objData = new Contracts.Data.Business.Objects.GridPanel();
              if (dAngle != null)
              {
                objData.Angle = (Double)dAngle;
              }
              if (dOffsetX != null)
              {
                objData.OffsetX = (Double)dOffsetX;
              }
              if (dOffsetY != null)
              {
                objData.OffsetY = (Double)dOffsetY;
              }
              if (bOmit != null)
              {
                objData.Omit = (Boolean)bOmit;
              }
              if (objPanelType != null)
              {
                objData.PanelType_Long = objPanelType.OID_Long;
                objData.PanelType_ServerOID_Long = objPanelType.ServerParent != null ? objPanelType.ServerParent.OID_Long : 0;
              }
              if (bCountAsAssembledPCB != null)
              {
                objData.CountAsAssembledPCB = (Boolean)bCountAsAssembledPCB;
              }
              if (objInkspot != null)
              {
                objData.Inkspot_Long = objInkspot.OID_Long;
                objData.Inkspot_ServerOID_Long = objInkspot.ServerParent != null ? objInkspot.ServerParent.OID_Long : 0;
              }
              if (dOffsetZ != null)
              {
                objData.OffsetZ = (Double)dOffsetZ;
              }
              LoadData(GetChannel().CreateWithInitialData(objData));
              SessionInstance.IsServiceAlive = true;
              break;
            }
            catch (CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
            }
            catch (SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("GridPanel(double? dAngle,double? dOffsetX,double? dOffsetY,bool? bOmit,ProxyBiz.GridPanelType objPanelType,bool? bCountAsAssembledPCB,ProxyBiz.FiducialPlacement objInkspot,double? dOffsetZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }       
        txscope.Commit();     
      }
    }

    /// <summary>
    /// Runs after deserialization. It first attaches the special deserialization session, because
    /// the cache registration and channel access that follow need a SessionInstance.
    /// </summary>
    void IDeserializationCallback.OnDeserialization(object sender)
    {
      //Set the session
      SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
      // Only resource objects go back into the static non-server cache, keyed by the OID that was
      // deserialized with the object. The _session null check skips this when no session could be
      // attached.
      if (_session != null && IsResourceObject)
      {
        _session.ObjectCache.AddStaticNonServer(OID_Long, this);
      }

      //Reset back references after deserialization.
      SetParentsAfterDeserialization();
    }

    /// <summary>
    /// This constructor should only be used when session is not used (calling with null), i.e. when using Single Adapter mode and not handling events, etc.
    /// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GridPanel(ProxyArch.Session session) if you are connecting to more than one adapter.")]
    public GridPanel()
    {
      // Unlike the initial-data constructors, this one opens no TransactionScope. It asks the
      // service for a new object with server defaults and leaves the loop with return on success.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel()");
      }

      int retryAttempt = 0;
      lock (LockObject)
      {
        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
              continue;
            }
            // Create takes no arguments. The returned data contract supplies every field,
            // including the OIDs of the references, which LoadData stores without resolving them.
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            return;
          }
          catch (CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
          }
          catch (SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("GridPanel(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }       
    }
    
    /// <summary>
    /// The session-bound version of the default constructor. The loop, error handling and LoadData
    /// path are the same, but they use the supplied session.
    /// </summary>
    public GridPanel(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
 base(session)
    { 
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel()");
      }

      int retryAttempt = 0;
      lock (LockObject)
      {
        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
              continue;
            }
            LoadData(GetChannel().Create());
            SessionInstance.IsServiceAlive = true;
            return;
          }
          catch (CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
          }
          catch (SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("GridPanel(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }       
    }

    /// <summary>
    /// This constructor should only be used by the framework.
    /// </summary>
    internal GridPanel(Contracts.Data.Business.Objects.GridPanel data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
 base(session)
    { 
      // Builds a proxy from data the framework already has, with no service call. The first
      // SetParent flag is true here and false in the other framework constructors.
      SetParent(parent, true, true);
      LoadData(data);
      // Registration in the parent's sub-object cache comes after LoadData, so the entry is keyed
      // with the OID that LoadData set, including any remapped negative OID.
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// This constructor should only be used by the framework.
    /// </summary>
    internal GridPanel(Contracts.Data.Business.Objects.GridPanel data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
 base(session)
    { 
      SetParent(parent, false, true);
      LoadData(data);
      // The association id is stored after loading. OnUpdatedAssociation later sends it to the
      // service as an int.
      _aid = aid;
      AddToServerObjectSubObjectCache(parent);
    }

    /// <summary>
    /// This constructor should only be used by the framework.
    /// </summary>
    internal GridPanel(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
 base(session, notificationCreate)
    { 
      // Built from a create notification, not from a data contract, so LoadData never runs. That
      // is why the object type is set explicitly and any embedded update is applied field by field
      // before the object is marked loaded.
      SetParent(parent, false, true);
      UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
      if (notificationCreate.NotificationUpdate != null)
      {
        ProcessUpdateNotification(notificationCreate.NotificationUpdate);
      }
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }  

    /// <summary>
    /// This constructor should only be used by the framework.
    /// </summary>
    internal GridPanel(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
 base(session)
    { 
      // Creates an empty, loaded placeholder under a parent with only an association id. All
      // fields keep their defaults until notifications or a Reload fill them.
      SetParent(parent, false, true);
      UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
      _aid = aid;
      IsLoaded = true;
      AddToServerObjectSubObjectCache(parent);
    }  
    #endregion

    #region BaseClassMethods
    
    /// <summary>
    /// Entry point used through the base class. A data object of any other type fails the as-cast
    /// and is ignored without an error.
    /// </summary>
    internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
    {
      Contracts.Data.Business.Objects.GridPanel objData = data as Contracts.Data.Business.Objects.GridPanel;
      if (objData != null)
      {
        LoadData(objData);
      }
    }

    /// <summary>
    /// Copies a data contract into this proxy and registers it in the session caches. The whole
    /// load runs under LockObject so readers never see half-loaded fields.
    /// </summary>
    internal void LoadData(Contracts.Data.Business.Objects.GridPanel data)    
    {
      lock (LockObject) 
      {
        // A resource object that is already loaded is never overwritten. Because Reload also goes
        // through here, a Reload on such an object fetches data and then discards it.
        if (IsLoaded && IsResourceObject)
        {
          return;
        }
        
        Logger.DoLog("Loading GridPanel with OID: {0}", data.OID_Long);
        // IsLoaded stays false from here until the end. If anything below throws, the object
        // remains marked as not loaded.
        IsLoaded = false;
        
        // A negative OID that has an entry in the session's MapOids is swapped for the mapped
        // value before use. For example, data arriving with OID -5 and a map entry -5 to 1200
        // makes this object OID 1200 everywhere below, and the data contract itself is changed
        // too.
        if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
        {
          data.OID_Long = SessionInstance.MapOids[data.OID_Long];
        }
        SetOid(data.OID_Long);
        base.LoadData(data);
        // Registration uses OID_Long as set just above, so the cache key is the remapped OID, not
        // the one the data arrived with.
        SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

        _fieldAngle = data.Angle;
        _fieldOffsetX = data.OffsetX;
        _fieldOffsetY = data.OffsetY;
        _fieldOmit = data.Omit;
        _fieldCountAsAssembledPCB = data.CountAsAssembledPCB;
        _fieldOffsetZ = data.OffsetZ;
        // Only the reference OIDs are kept, and the resolved objects are cleared. The next
        // PanelType or Inkspot get looks them up again, so a reload never leaves a stale object
        // next to a new OID.
        _fieldPanelTypeId.SetOID(data.PanelType_Long, SessionInstance);
        _fieldPanelType = null; 
        _fieldInkspotId.SetOID(data.Inkspot_Long, SessionInstance);
        _fieldInkspot = null; 
        // Resource objects are also put in the static non-server cache, the same cache
        // OnDeserialization fills.
        if (IsResourceObject)
        {
          SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
        }
        
        UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GridPanel);
        // The completion hook runs before IsLoaded turns true, so it still sees the object as
        // loading.
        OnLoadDataComplete(data);
        IsLoaded = true;
      }
    }

    /// <summary>
    /// Reloads the object from the server. This could be useful in some cases, i.e. when sub objects are modified not part of this proxy, but via other proxy implementations.
    /// 
    /// You need to call this method explicitly.
    /// </summary>
    public override void Reload()    
    {
      // Fetches the current server data by OID, ParentId and ServerObjectId and feeds it through
      // LoadData. It opens no TransactionScope and records nothing for rollback.
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel.Reload()");
      }

      int retryAttempt = 0;
      lock (LockObject)
      {
        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
              continue;
            }
            // The identifiers are read inside the lock on every attempt, so an OID changed by
            // another load on this instance is picked up on retry.
            Contracts.Data.Business.Objects.GridPanel objData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
            LoadData(objData);
            SessionInstance.IsServiceAlive = true;
            return;
          }
          catch (CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
          }
          catch (SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("GridPanel.Reload(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }
    #endregion

    #region Properties

    /// <summary>
    /// A double kept locally. The getter never calls the service, and the setter writes through the
    /// service before it changes the field.
    /// </summary>
    [DefaultValue(0)]
    [Documentation("Angle of the grid panel")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double Angle
    {
      get
      {
        return _fieldAngle;
      }
      set
      {
        // Writing the current value returns at once, with no service call and no rollback entry.
        // double.Equals treats NaN as equal to NaN, so setting NaN over NaN is also a no-op,
        // whereas 0.0 over -0.0 counts as equal too.
        if (_fieldAngle.Equals(value))
        {
          return;
        }
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                // The order matters: the service call runs first, and the old value is recorded
                // and the field changed only after it succeeds. A failed call leaves both the
                // local value and the rollback log untouched.
                GetChannel().set_Angle_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                // The old value is boxed as a double, which is the exact type Undo unboxes with
                // (Double)oValue.
                RollbackManager.Set((object)_fieldAngle, PropertyId.GridPanel_Angle, this);
                _fieldAngle = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:double Angle: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          // Commit runs after a successful break and also after the retry limit is used up. In the
          // second case the field keeps its old value.
          txscope.Commit();
        }
      }
    }

    [DefaultValue(0)]
    [Documentation("Offset of the grid panel in X direction.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetX
    {
      get
      {
        return _fieldOffsetX;
      }
      set
      {
        // Same write-through pattern as Angle, with the rollback entry keyed by
        // PropertyId.GridPanel_OffsetX.
        if (_fieldOffsetX.Equals(value))
        {
          return;
        }
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                // The service is updated before the local field, so a thrown exception leaves
                // _fieldOffsetX unchanged.
                GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set((object)_fieldOffsetX, PropertyId.GridPanel_OffsetX, this);
                _fieldOffsetX = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [DefaultValue(0)]
    [Documentation("Offset of the grid panel in Y direction")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetY
    {
      get
      {
        return _fieldOffsetY;
      }
      set
      {
        // Same write-through pattern as Angle, with the rollback entry keyed by
        // PropertyId.GridPanel_OffsetY.
        if (_fieldOffsetY.Equals(value))
        {
          return;
        }
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                // Remote write first; the rollback record and local update follow only if it
                // returns.
                GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set((object)_fieldOffsetY, PropertyId.GridPanel_OffsetY, this);
                _fieldOffsetY = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [DefaultValue(false)]
    [Documentation("True if the object will be skipped during placement process.  Default: False.  Note: Using an inkspot means the placement machine makes the decision to place/not place at runtime depending on whether it finds the inkspot or not.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool Omit
    {
      get
      {
        return _fieldOmit;
      }
      set
      {
        // A bool setter with the same pattern: an unchanged value returns early, otherwise the
        // service is updated and then the old bool is boxed for rollback.
        if (_fieldOmit.Equals(value))
        {
          return;
        }
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                // Only after this succeeds is the old value recorded with RollbackManager and
                // replaced.
                GetChannel().set_Omit_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set((object)_fieldOmit, PropertyId.GridPanel_Omit, this);
                _fieldOmit = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:bool Omit: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [Documentation("Reference to the GridPanelType")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Reference)]
    public GridPanelType PanelType
    {
      // Resolves the panel type lazily, in this order: the already resolved field, then the
      // session object cache by the stored OID, then the service. The whole resolution holds
      // LockObject and uses the same retry loop as the writes.
      get
      {
        int retryAttempt = 0;
        lock (LockObject)
        {
          while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                continue;
              }
              // Once resolved, later gets exit here. The alive check above still runs first, so
              // with the service flagged down a cached value can still trigger ForceCheckAlive.
              if (_fieldPanelType != null)
              {
                break;
              }
              // IsLoaded on the Coupler means an OID was stored, so the cache is searched by that
              // OID before asking the service.
              if (_fieldPanelTypeId.IsLoaded)
              {
                _fieldPanelType = SessionInstance.ObjectCache.GetSubObject<GridPanelType>(_fieldPanelTypeId.OID, false);
              }
              // The service is asked when no OID is stored or the cache had no object. If the
              // service returns null, the field stays null, so each later get on a panel without a
              // type repeats this request.
              if (_fieldPanelTypeId.IsEmpty || _fieldPanelType == null)
              {
                Contracts.Data.Business.Objects.GridPanelType objData = GetChannel().get_PanelTypeNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                if (objData != null)
                {
                  _fieldPanelTypeId.SetOID(objData.OID_Long, SessionInstance);
                  // The returned data becomes a proxy, either reused or new, with this panel as
                  // parent and ServerParentNamed as its named server parent. The stored OID is
                  // updated first so it matches the object.
                  _fieldPanelType = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.GridPanelType, GridPanelType>(SessionInstance, objData, this, ServerParentNamed);
                }
              }
              break;
            }
            catch (CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
            }
            catch (SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("GridPanel:ProxyBiz.GridPanelType PanelType: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
        // Read after the lock is released. The value may be null when no type is assigned or when
        // retries ran out.
        return _fieldPanelType;
      }
      set
      {
        // Skips the write when the same object is already resolved, or when clearing and no OID
        // was ever stored. Note the first test needs a resolved object: with an OID stored but not
        // yet resolved, setting the same type still goes to the service.
        if ((_fieldPanelType != null && _fieldPanelType.Equals(value)) || (!_fieldPanelTypeId.IsLoaded && value == null))
        {
          return;
        }
        // The new value must belong to this object's session. This check runs before any
        // transaction or service call.
        ValidateObjectSessionInstances(value);
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                if (value != null)
                {
                  // For an object with a negative OID and no server object id, the reference is
                  // sent with the assigned value's ServerObjectId in place of this object's own,
                  // which is 0.
                  if (OID_Long < 0 && ServerObjectId == 0)
                  {
                    GetChannel().set_PanelTypeRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                  }
                  else
                  {
                    GetChannel().set_PanelTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                  }
                  // The OID is stored before the rollback entry. RollbackManager receives the old
                  // object reference itself, not a boxed copy, which Undo later casts back to
                  // GridPanelType.
                  _fieldPanelTypeId.SetOID(value.OID_Long, SessionInstance);
                  RollbackManager.Set(_fieldPanelType, PropertyId.GridPanel_PanelType, this);
                  _fieldPanelType = value;
                }
                else
                {
                  // Clearing sends null, resets the stored OID to 0, records the old object for
                  // rollback and detaches it from the named server parent's sub-objects before
                  // dropping the local reference.
                  GetChannel().set_PanelType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                  _fieldPanelTypeId.SetOID(0, SessionInstance);
                  RollbackManager.Set(_fieldPanelType, PropertyId.GridPanel_PanelType, this);
                  if (ServerParentNamed != null)
                  {
                    ServerParentNamed.RemoveSubObject(_fieldPanelType);
                  }
                  _fieldPanelType = null;
                }
                // Reached only after the service accepted the change, so the alive flag reflects a
                // real round trip.
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:ProxyBiz.GridPanelType PanelType: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [DefaultValue(false)]
    [Documentation("Determines if the panel itself represents a PCB. It indicates, which panels are counted in the trace data.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public bool CountAsAssembledPCB
    {
      get
      {
        return _fieldCountAsAssembledPCB;
      }
      set
      {
        // A bool with the same write-through and early-return pattern as Omit.
        if (_fieldCountAsAssembledPCB.Equals(value))
        {
          return;
        }
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                // After the remote write succeeds, the old value is boxed for rollback and the new
                // one stored.
                GetChannel().set_CountAsAssembledPCB_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set((object)_fieldCountAsAssembledPCB, PropertyId.GridPanel_CountAsAssembledPCB, this);
                _fieldCountAsAssembledPCB = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:bool CountAsAssembledPCB: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [Documentation("Defines the inkspot of the grid panel. Null in case no inkspot is assigned")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [Model(true)]
    [PropertyStereoType(PropertyType.Aggregate)]
    public FiducialPlacement Inkspot
    {
      // Lazy resolution identical to PanelType: resolved field, then cache by stored OID, then
      // service. Null is a valid result, meaning no inkspot is assigned.
      get
      {
        int retryAttempt = 0;
        lock (LockObject)
        {
          while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
          {
            try
            {
              if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
              {
                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                continue;
              }
              if (_fieldInkspot != null)
              {
                break;
              }
              // When an OID is stored, the session cache is tried first, and only a miss falls
              // through to the service request.
              if (_fieldInkspotId.IsLoaded)
              {
                _fieldInkspot = SessionInstance.ObjectCache.GetSubObject<FiducialPlacement>(_fieldInkspotId.OID, false);
              }
              // An empty OID, or an OID the cache could not resolve, leads to a service request. A
              // null answer leaves the inkspot unresolved, so the request happens again on the
              // next get.
              if (_fieldInkspotId.IsEmpty || _fieldInkspot == null)
              {
                Contracts.Data.Business.Objects.FiducialPlacement objData = GetChannel().get_InkspotNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                if (objData != null)
                {
                  _fieldInkspotId.SetOID(objData.OID_Long, SessionInstance);
                  // The proxy for the returned data is created or reused with this panel as
                  // parent.
                  _fieldInkspot = ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.FiducialPlacement, FiducialPlacement>(SessionInstance, objData, this, ServerParentNamed);
                }
              }
              break;
            }
            catch (CommunicationException ce)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
            }
            catch (SocketException se)
            {
              ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
            }
            catch (Exception ex)
            {
              Logger.DoLog("GridPanel:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Logger.LogLevel.Error, ex);
              throw;
            }
          }
        }
        return _fieldInkspot;
      }
      set
      {
        // An unchanged, already resolved inkspot, or clearing an inkspot that was never stored,
        // returns without a service call.
        if ((_fieldInkspot != null && _fieldInkspot.Equals(value)) || (!_fieldInkspotId.IsLoaded && value == null))
        {
          return;
        }
        ValidateObjectSessionInstances(value);
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                if (value != null)
                {
                  // As with PanelType, a negative local OID with ServerObjectId 0 makes the call
                  // carry the new inkspot's ServerObjectId.
                  if (OID_Long < 0 && ServerObjectId == 0)
                  {
                    GetChannel().set_InkspotRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
                  }
                  else
                  {
                    GetChannel().set_InkspotRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                  }
                  // The OID is stored first, then the previous inkspot object is handed to
                  // RollbackManager, then the field is replaced.
                  _fieldInkspotId.SetOID(value.OID_Long, SessionInstance);
                  RollbackManager.Set(_fieldInkspot, PropertyId.GridPanel_Inkspot, this);
                  _fieldInkspot = value;
                }
                else
                {
                  // Removing the inkspot clears it on the server, resets the OID to 0 and removes
                  // the old inkspot from the named server parent's sub-objects.
                  GetChannel().set_Inkspot_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                  _fieldInkspotId.SetOID(0, SessionInstance);
                  RollbackManager.Set(_fieldInkspot, PropertyId.GridPanel_Inkspot, this);
                  if (ServerParentNamed != null)
                  {
                    ServerParentNamed.RemoveSubObject(_fieldInkspot);
                  }
                  _fieldInkspot = null;
                }
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:ProxyBiz.FiducialPlacement Inkspot: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [DefaultValue(0)]
    [Documentation("Offset of the grid panel in Z direction.")]
    [Model(true)]
    [PropertyStereoType(PropertyType.Primitive)]
    public double OffsetZ
    {
      get
      {
        return _fieldOffsetZ;
      }
      set
      {
        // A double with the same write-through pattern as Angle. An equal value, including NaN
        // over NaN, does nothing.
        if (_fieldOffsetZ.Equals(value))
        {
          return;
        }
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                // The service call precedes the rollback record and the field update, so only
                // successful writes become undoable.
                GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                RollbackManager.Set((object)_fieldOffsetZ, PropertyId.GridPanel_OffsetZ, this);
                _fieldOffsetZ = value;
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:double OffsetZ: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [Model(false)]
    public string Name
    {
      // The name is not cached locally, so each get is a service round trip. It returns null when
      // there is no session or when every retry failed on communication errors.
      get
      {
        string strName = null;
        int retryAttempt = 0;
        // Guarding on SessionInstance lets the getter return null for an object without a session,
        // where the loop condition would otherwise read MaxNumberOfRetryAttempts from null.
        if (SessionInstance != null)
        {
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                strName = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:string Name: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
        }
        return strName;
      }
      set
      {
        // The setter has no equality check and records nothing with RollbackManager, so every
        // assignment calls the service and a name change is not reversed by Undo.
        using (TransactionScope txscope = new TransactionScope(SessionInstance))
        {
          int retryAttempt = 0;
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:string Name: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
          txscope.Commit();
        }
      }
    }

    [DefaultValue(0)]
    [Documentation("Returns the overall grid panel height.")]
    [Model(false)]
    public double Height
    {
      // A read-only value computed by the service and never stored locally. It returns 0 when
      // there is no session or all retries failed, so a result of 0 does not by itself show that
      // the panel height is 0.
      get
      {
        double dHeight = 0d;
        int retryAttempt = 0;
        if (SessionInstance != null)
        {
          lock (LockObject)
          {
            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
            {
              try
              {
                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                {
                  ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                  continue;
                }
                dHeight = GetChannel().get_Height_Long(OID_Long, ParentId_Long, ServerObjectId);
                SessionInstance.IsServiceAlive = true;
                break;
              }
              catch (CommunicationException ce)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
              }
              catch (SocketException se)
              {
                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
              }
              catch (Exception ex)
              {
                Logger.DoLog("GridPanel:double Height: Got exception!", Logger.LogLevel.Error, ex);
                throw;
              }
            }
          }
        }
        return dHeight;
      }
    }
    #endregion

    /// <summary>
    /// Tells the service that this object's association changed, sending the stored _aid as an int.
    /// The first and third arguments are both ServerObjectId, as written.
    /// </summary>
    protected override void OnUpdatedAssociation()
    {
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel.OnUpdatedAssociation()");
      }

      int retryAttempt = 0;
      lock (LockObject)
      {
        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
        {
          try
          {
            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
            {
              ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
              continue;
            }
            // Like the property setters, this call opens no local state change. On success it only
            // marks the service alive and returns.
            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
            SessionInstance.IsServiceAlive = true;
            return;
          }
          catch (CommunicationException ce)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ce, SessionInstance);
          }
          catch (SocketException se)
          {
            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, se, SessionInstance);
          }
          catch (Exception ex)
          {
            Logger.DoLog("GridPanel.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
          }
        }
      }
    }
        
    #region Private helper methods
    /// <summary>
    /// Every service call goes through this. It fetches the channel for the "IGridPanel" contract
    /// from SessionManager for the current session on each call, so a session whose channel has
    /// been replaced is used without reconstructing the proxy.
    /// </summary>
    private Contracts.Service.Business.Objects.IGridPanel GetChannel()
    {
      return SessionManager.GetChannel<Contracts.Service.Business.Objects.IGridPanel>("IGridPanel", SessionInstance);
    }

    /// <summary>
    /// Explicit IProxy implementation that exposes the raw service channel to framework code.
    /// </summary>
    object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
    {
      return GetChannel();
    }

    #endregion

    /// <summary>
    /// The switch has only a default branch, so every create notification goes to the custom hook,
    /// whatever its association id.
    /// </summary>
    internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
    {
      int nAid = notificationCreate.AID_Int;
      switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)nAid)
      {
        default:
          OnCustomProcessCreateNotification(notificationCreate);
          break;
      }
    }

    /// <summary>
    /// Delete notifications are passed straight to the custom hook, and its result is returned.
    /// </summary>
    internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
    {
      return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
    }
    
    /// <summary>
    /// Applies server-pushed changes packet by packet. Each known property id updates its field
    /// through the version-aware helpers, and any other id goes to
    /// OnCustomProcessUpdateNotification.
    /// </summary>
    internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
    {
      foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
      {
        int nNewValueVersion = packet.Version;
        switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
        {
          case PropertyId.GridPanel_Angle :
            // NewValue is unboxed with an exact cast, so a packet carrying a boxed int, for
            // example, throws InvalidCastException and stops the loop.
            SetVersionAndUpdate<double>(PropertyId.GridPanel_Angle, nNewValueVersion, ref _fieldAngle, (double)packet.NewValue);
            break;
          case PropertyId.GridPanel_OffsetX :
            SetVersionAndUpdate<double>(PropertyId.GridPanel_OffsetX, nNewValueVersion, ref _fieldOffsetX, (double)packet.NewValue);
            break;
          case PropertyId.GridPanel_OffsetY :
            SetVersionAndUpdate<double>(PropertyId.GridPanel_OffsetY, nNewValueVersion, ref _fieldOffsetY, (double)packet.NewValue);
            break;
          case PropertyId.GridPanel_Omit :
            SetVersionAndUpdate<bool>(PropertyId.GridPanel_Omit, nNewValueVersion, ref _fieldOmit, (bool)packet.NewValue);
            break;
          case PropertyId.GridPanel_PanelType :
            // Reference properties arrive as a long OID. The helper receives both the object field
            // by ref and the Coupler, so it can update the stored OID and the resolved object
            // together.
            SetVersionAndUpdateReference<GridPanelType>(PropertyId.GridPanel_PanelType, nNewValueVersion, ref _fieldPanelType, _fieldPanelTypeId, (long)packet.NewValue);
            break;
          case PropertyId.GridPanel_CountAsAssembledPCB :
            SetVersionAndUpdate<bool>(PropertyId.GridPanel_CountAsAssembledPCB, nNewValueVersion, ref _fieldCountAsAssembledPCB, (bool)packet.NewValue);
            break;
          case PropertyId.GridPanel_Inkspot :
            SetVersionAndUpdateReference<FiducialPlacement>(PropertyId.GridPanel_Inkspot, nNewValueVersion, ref _fieldInkspot, _fieldInkspotId, (long)packet.NewValue);
            break;
          case PropertyId.GridPanel_OffsetZ :
            SetVersionAndUpdate<double>(PropertyId.GridPanel_OffsetZ, nNewValueVersion, ref _fieldOffsetZ, (double)packet.NewValue);
            break;
          default:
            // Property ids this class does not handle are forwarded, so custom extensions can
            // react to their own packets.
            OnCustomProcessUpdateNotification(packet);
            break;
        }
      }
    }
    
    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObject(int nOid)
    {
      // Compatibility overload that widens the int OID to long and uses the long version.
      return FindObject((long)nOid);
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found.
    /// </summary>
    public override IObject FindObject(long nOid)
    {
      // A thin logging wrapper around InternalFindObject. The finally block reports the outcome,
      // found type or not found, without the IsDebugEnabled guard used for the starting message.
      IObject foundObject = null;
  
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel[{1}]:FindObject({0})", nOid, OID_Long);
      }
      try
      {
        foundObject = InternalFindObject(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null)
        {
          Logger.DoLog("GridPanel[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("GridPanel[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
        }
      }
    }
    
    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindObjectDeep(int nOid)
    {
      // Widens the OID to long and delegates to the long overload.
      return FindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found.
    /// </summary>
    public override IObject FindObjectDeep(long nOid)
    {
      // Wraps InternalFindObjectDeep with start, outcome and error logging. Exceptions are logged
      // and rethrown unchanged.
      IObject foundObject = null;
  
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel[{1}]:FindObjectDeep({0})", nOid, OID_Long);
      }
      try
      {
        foundObject = InternalFindObjectDeep(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null)
        {
          Logger.DoLog("GridPanel[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("GridPanel[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
        }
      }
    }

    /// <summary>
    /// Retrieves all Server Objects that are children to this object.
    /// </summary>
    public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      // Checked before anything else because the finally block reads dictServerObjects.Count,
      // which would fail on null.
      if (dictServerObjects == null)
      {
        throw new ArgumentNullException("dictServerObjects");
      }
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
      }
      try
      {
        // The hierarchy level passed here is the caller's. The internal method increments it
        // before handing it to children.
        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

        return;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("GridPanel[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
      }
    }

    /// <summary>
    /// Retrieves all Non Server objects that are children to this object.
    /// </summary>
    public override void GetChildSubObjects(List<IObject> childObjects)
    {
      // The list must exist, since the internal method appends this object and its qualifying
      // children to it.
      if (childObjects == null)
      {
        throw new ArgumentNullException("childObjects");
      }
      try
      {
        InternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Returns the IObject of type IServerObject that has the OID specified, or null if not found.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject FindServerObject(int nServerObjectId)
    {
      // Widens the server object id to long and delegates to the long overload.
      return FindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Returns the IObject of type IServerObject that has the OID specified, or null if not found.
    /// </summary>
    public override IObject FindServerObject(long nServerObjectId)
    {
      // Logs around InternalFindServerObject. A null result is logged as not found rather than
      // treated as an error.
      IObject foundObject = null;
  
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
      }
      try
      {
        foundObject = InternalFindServerObject(nServerObjectId);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        if (foundObject != null)
        {
          Logger.DoLog("GridPanel[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
        }
        else
        {
          Logger.DoLog("GridPanel[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
        }
      }
    }

    /// <summary>
    /// Determines if any object in this object's deep hierarchy references the object with the OID passed in.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool IsReferencedInHierarchy(int nOid)
    {
      // Widens the OID to long and delegates to the long overload.
      return IsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Determines if any object in this object's deep hierarchy references the object with the OID passed in.
    /// </summary>
    public override bool IsReferencedInHierarchy(long nOid)
    {
      // The result starts as false so the finally log prints false when the internal call throws
      // before assigning it.
      bool result = false;
      if (Logger.IsDebugEnabled)
      {
        Logger.DoLog("Starting GridPanel[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
      }
      try
      {
        result = InternalIsReferencedInHierarchy(nOid);
        return result;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
      finally
      {
        Logger.DoLog("GridPanel[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
      }
    }

    /// <summary>
    /// Reverts one property from a rollback entry. Only operation[0] is read, and only local fields
    /// change; no service call is made. Each case swaps in the stored value, cast to the type the
    /// matching setter boxed it as.
    /// </summary>
    void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
    {
      UndoProperty property = operation[0];
      Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId nPropertyId = property.Id;
      object oValue = property.Value;
      switch (nPropertyId)
      {
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Angle :
          // The log line shows the current value before and the stored value it is replaced by.
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldAngle + "] Orig Value = [" + oValue + "].", "Undo");
          Double dAngle = _fieldAngle;
          // (Double)oValue unboxes the boxed double that the Angle setter gave RollbackManager. A
          // value of any other boxed type would throw here.
          _fieldAngle = (Double)oValue;
          oValue = dAngle;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetX :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + oValue + "].", "Undo");
          Double dOffsetX = _fieldOffsetX;
          _fieldOffsetX = (Double)oValue;
          oValue = dOffsetX;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetY :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + oValue + "].", "Undo");
          Double dOffsetY = _fieldOffsetY;
          _fieldOffsetY = (Double)oValue;
          oValue = dOffsetY;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Omit :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOmit + "] Orig Value = [" + oValue + "].", "Undo");
          bool bOmit = _fieldOmit;
          _fieldOmit = (Boolean)oValue;
          oValue = bOmit;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_PanelType :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + (_fieldPanelType == null ? null : _fieldPanelType.ToString()) + "] Orig Value = [" + oValue + "].", "Undo");
          // The current panel type is detached from the sub-object cache and its parent cleared,
          // but only if it is a different object from the one being restored, so restoring the
          // same instance does not detach it.
          if((_fieldPanelType != null) && (_fieldPanelType != (GridPanelType)oValue))
          {
            _fieldPanelType.RemoveFromSubObjectCacheAndSetParentNull();
          }
          GridPanelType objPanelType = _fieldPanelType;
          _fieldPanelType = (GridPanelType)oValue;
          // The restored panel type is reattached to this panel and re-added to the sub-object
          // cache. A null stored value simply leaves the reference empty.
          if(_fieldPanelType != null)
          {
            _fieldPanelType.SetParent((IObject)this, false, true);
            _fieldPanelType.AddToServerObjectSubObjectCache(this);
          }
          oValue = objPanelType;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_CountAsAssembledPCB :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldCountAsAssembledPCB + "] Orig Value = [" + oValue + "].", "Undo");
          bool bCountAsAssembledPCB = _fieldCountAsAssembledPCB;
          _fieldCountAsAssembledPCB = (Boolean)oValue;
          oValue = bCountAsAssembledPCB;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_Inkspot :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + (_fieldInkspot == null ? null : _fieldInkspot.ToString()) + "] Orig Value = [" + oValue + "].", "Undo");
          // As with PanelType, the current inkspot is detached only when it differs from the one
          // being restored.
          if((_fieldInkspot != null) && (_fieldInkspot != (FiducialPlacement)oValue))
          {
            _fieldInkspot.RemoveFromSubObjectCacheAndSetParentNull();
          }
          FiducialPlacement objInkspot = _fieldInkspot;
          _fieldInkspot = (FiducialPlacement)oValue;
          // The restored inkspot, if any, gets this panel as parent again and is re-added to the
          // sub-object cache.
          if(_fieldInkspot != null)
          {
            _fieldInkspot.SetParent((IObject)this, false, true);
            _fieldInkspot.AddToServerObjectSubObjectCache(this);
          }
          oValue = objInkspot;
          break;
        case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GridPanel_OffsetZ :
          Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + oValue + "].", "Undo");
          Double dOffsetZ = _fieldOffsetZ;
          _fieldOffsetZ = (Double)oValue;
          oValue = dOffsetZ;
          break;
        default:
          // Property ids without a case here are reverted by the custom hook.
          oValue = OnCustomUndo(nPropertyId, oValue);
          break;
      }
    }
    
    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found. Works on current sub/named object(s) only.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObject(int nOid)
    {
      // Widens the OID to long and delegates to the long overload.
      return InternalFindObject((long)nOid);
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found. Works on current sub/named object(s) only.
    /// </summary>
    public override IObject InternalFindObject(long nOid)
    {
      // Checks this object, then PanelType (itself, then its own search), then Inkspot, then the
      // custom hook, and returns the first match. Only already resolved references are searched; a
      // reference held as an OID only is not loaded for the search.
      try
      {
        if (OID_Long == nOid)
        {
          return this;
        }
        // For example, with OID 7 matching nothing in PanelType's search, the Inkspot branch is
        // tried next, and only if that also finds nothing does OnInternalFindObject decide the
        // result.
        IObject foundObject = null;
        if (_fieldPanelType != null)
        {
          if (_fieldPanelType.OID_Long == nOid)
          {
            return _fieldPanelType;
          }
          foundObject = ((InternalIObject)_fieldPanelType).InternalFindObject(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldInkspot != null)
        {
          if (_fieldInkspot.OID_Long == nOid)
          {
            return _fieldInkspot;
          }
          foundObject = ((InternalIObject)_fieldInkspot).InternalFindObject(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        foundObject = OnInternalFindObject(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found. Works on deep first level sub/named object(s).
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindObjectDeep(int nOid)
    {
      // Widens the OID to long and delegates to the long overload.
      return InternalFindObjectDeep((long)nOid);
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found. Works on deep first level sub/named object(s).
    /// </summary>
    public override IObject InternalFindObjectDeep(long nOid)
    {
      // Same order as InternalFindObject, but each child is searched with InternalFindObjectDeep,
      // so the whole subtree below the resolved references is covered.
      try
      {
        IObject foundObject = null;
        if (OID_Long == nOid)
        {
          return this;
        }
        if (_fieldPanelType != null)
        {
          if (_fieldPanelType.OID_Long == nOid)
          {
            return _fieldPanelType;
          }
          foundObject = ((InternalIObject)_fieldPanelType).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldInkspot != null)
        {
          if (_fieldInkspot.OID_Long == nOid)
          {
            return _fieldInkspot;
          }
          foundObject = ((InternalIObject)_fieldInkspot).InternalFindObjectDeep(nOid);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        foundObject = OnInternalFindObjectDeep(nOid);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found. Works on server objects with top level named object first and then to sub objects from there based on Aid.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override IObject InternalFindServerObject(int nServerObjectId)
    {
      // Widens the server object id to long and delegates to the long overload.
      return InternalFindServerObject((long)nServerObjectId);
    }

    /// <summary>
    /// Returns the IObject that has the OID specified, or null if not found. Works on server objects with top level named object first and then to sub objects from there based on Aid.
    /// </summary>
    public override IObject InternalFindServerObject(long nServerObjectId)
    {
      // Unlike the other searches, this one does not compare this object's own OID. It asks the
      // resolved PanelType and Inkspot in turn and then the custom hook.
      try
      {
        IObject foundObject = null;
        if (_fieldPanelType != null)
        {
          foundObject = ((InternalIObject)_fieldPanelType).InternalFindServerObject(nServerObjectId);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        if (_fieldInkspot != null)
        {
          foundObject = ((InternalIObject)_fieldInkspot).InternalFindServerObject(nServerObjectId);
          if (foundObject != null)
          {
            return foundObject;
          }
        }
        foundObject = OnInternalFindServerObject(nServerObjectId);
        return foundObject;
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Retrieves all Server Objects that are children to this object. Gets only server objects from the current hierarchy.
    /// </summary>
    public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
    {
      try
      {
        // The level is incremented on the local copy, so children see the caller's level plus one.
        // For example, a call with level 0 passes 1 to PanelType, Inkspot and the hook.
        nHierarchyLevel++;
        // Resource objects are skipped, so their server objects never appear in the dictionary
        // collected through this panel.
        if (_fieldPanelType != null && !_fieldPanelType.IsResourceObject)
        {
          ((InternalIObject)_fieldPanelType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        if (_fieldInkspot != null && !_fieldInkspot.IsResourceObject)
        {
          ((InternalIObject)_fieldInkspot).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
        }
        OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Retrieves all Non Server objects that are children to this object. Gets only non server objects from the current object.
    /// </summary>
    public override void InternalGetChildSubObjects(List<IObject> childObjects)
    {
      try
      {
        // This panel is added before its children, so the list runs parent first, then qualifying
        // PanelType descendants, then Inkspot descendants.
        childObjects.Add(this);
        // Resource and named objects are left out, because only plain sub-objects count as this
        // panel's own children here.
        if (_fieldPanelType != null && !_fieldPanelType.IsResourceObject && !_fieldPanelType.IsNamedObject)
        {
          ((InternalIObject)_fieldPanelType).InternalGetChildSubObjects(childObjects);
        }
        if (_fieldInkspot != null && !_fieldInkspot.IsResourceObject && !_fieldInkspot.IsNamedObject)
        {
          ((InternalIObject)_fieldInkspot).InternalGetChildSubObjects(childObjects);
        }
        OnInternalGetChildSubObjects(childObjects);
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }

    /// <summary>
    /// Determines if any object in this object's deep hierarchy references the object with the OID passed in.
    /// </summary>
    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
    public override bool InternalIsReferencedInHierarchy(int nOid)
    {
      // Widens the OID to long and delegates to the long overload.
      return InternalIsReferencedInHierarchy((long)nOid);
    }

    /// <summary>
    /// Determines if any object in this object's deep hierarchy references the object with the OID passed in.
    /// </summary>
    public override bool InternalIsReferencedInHierarchy(long nOid)
    {
      // Returns true when the OID is this panel, either resolved reference, or anything those
      // references report. Otherwise the custom hook decides. As in the searches, unresolved
      // references are not loaded.
      try
      {
        if (OID_Long == nOid)
        {
          return true;
        }
        if (_fieldPanelType != null)
        {
          if (_fieldPanelType.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldPanelType).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        if (_fieldInkspot != null)
        {
          if (_fieldInkspot.OID_Long == nOid)
          {
            return true;
          }
          if (((InternalIObject)_fieldInkspot).InternalIsReferencedInHierarchy(nOid))
          {
            return true;
          }
        }
        return OnInternalIsReferencedInHierarchy(nOid);
      }
      catch (Exception ex)
      {
        Logger.DoLog("GridPanel.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
        throw;
      }
    }
  }
}
